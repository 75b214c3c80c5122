/*
 * Plain value holders keep invoice keys, cargo quantities and dimensions, road modal data and
 * product data, and three of them serialize themselves into a caller-supplied XmlWriter. Numeric
 * and date fields start at their type's MinValue and strings at empty, and the code treats
 * MinValue as "not set". Each GerarXml writes exactly one self-contained element with its
 * attributes through clsUtil.EscreverAtributo, so the caller decides the parent element and the
 * order of siblings. clsDimensoesCarga and clsModalRodoviario have no XML output here.
 */
using System.Xml;
using System;
using System.Globalization;

namespace lormero.Negocio.ConhecimentoTransporte
{
    /// <summary>
    /// Carries a single key string, written as the nr_chave attribute of its own element.
    /// </summary>
    public class clsNotasFiscaisReferenciadas
    {
        private string v_nr_chave;

        public clsNotasFiscaisReferenciadas()
        {
            // Starting at empty keeps GerarXml from passing null unless a caller assigns null to
            // ChaveNF.
            v_nr_chave = string.Empty;
        }

        public string ChaveNF
        {
            get { return v_nr_chave; }
            set { v_nr_chave = value; }
        }

        /// <summary>
        /// Writes a start and end pair with nothing nested, so the writer must be at a point where
        /// an element is allowed, for example inside a parent opened by the caller.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_faturamento_nota_fiscal_referenciada");

            clsUtil.EscreverAtributo(writer, "nr_chave", v_nr_chave);

            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Cargo quantity with a unit code and a unit description, all written as attributes of one
    /// element.
    /// </summary>
    public class clsInformacoesCarga
    {
        private string v_cd_unidade_medida_sefaz;
        private decimal v_nr_quantidade;
        private string v_ds_unidade_medida;

        public clsInformacoesCarga()
        {
            // decimal.MinValue marks a quantity that was never set; GerarXml checks for it.
            v_nr_quantidade = decimal.MinValue;
            v_cd_unidade_medida_sefaz = string.Empty;
            v_ds_unidade_medida = string.Empty;
        }

        public string DescricaoUnidade
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        public string CodigoUnidade
        {
            get { return v_cd_unidade_medida_sefaz; }
            set { v_cd_unidade_medida_sefaz = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_faturamento_informacoes_carga");

            // An unset quantity is written as the fixed text "0.0000". Any other value uses four
            // decimals with the invariant culture, so the separator is always a dot whatever the
            // thread culture, e.g. 12.5 becomes "12.5000" and 1.23456 becomes "1.2346".
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade == decimal.MinValue ? "0.0000" : v_nr_quantidade.ToString("F4", CultureInfo.InvariantCulture));
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida_sefaz", v_cd_unidade_medida_sefaz);
            clsUtil.EscreverAtributo(writer, "ds_unidade_medida", v_ds_unidade_medida);

            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Holds three measures that start as decimal.MinValue; nothing in this class formats or
    /// serializes them.
    /// </summary>
    public class clsDimensoesCarga
    {
        private decimal v_nr_altura;
        private decimal v_nr_largura;
        private decimal v_nr_profundidade;

        public clsDimensoesCarga()
        {
            v_nr_altura = decimal.MinValue;
            v_nr_largura = decimal.MinValue;
            v_nr_profundidade = decimal.MinValue;
        }

        public decimal Altura
        {
            get { return v_nr_altura; }
            set { v_nr_altura = value; }
        }

        public decimal Largura
        {
            get { return v_nr_largura; }
            set { v_nr_largura = value; }
        }

        public decimal Profundidade
        {
            get { return v_nr_profundidade; }
            set { v_nr_profundidade = value; }
        }
    }

    /// <summary>
    /// Number, series, issue date, registration and contact values, defaulting to MinValue or
    /// empty; there is no XML method, so readers must check the sentinels themselves.
    /// </summary>
    public class clsModalRodoviario
    {
        private int v_nr_serie;
        private int v_nr_numero;
        private DateTime v_dt_emissao;
        private string v_nr_cnpj;
        private int v_nr_codigo_interno;
        private string v_nr_inscricao_estadual;
        private string v_nr_telefone;

        public clsModalRodoviario()
        {
            v_nr_serie = int.MinValue;
            v_nr_numero = int.MinValue;
            v_dt_emissao = DateTime.MinValue;
            v_nr_cnpj = string.Empty;
            v_nr_codigo_interno = int.MinValue;
            v_nr_inscricao_estadual = string.Empty;
            v_nr_telefone = string.Empty;
        }

        public int NumeroSerie
        {
            get { return v_nr_serie; }
            set { v_nr_serie = value; }
        }

        public int Numero
        {
            get { return v_nr_numero; }
            set { v_nr_numero = value; }
        }

        public DateTime DataEmissao
        {
            get { return v_dt_emissao; }
            set { v_dt_emissao = value; }
        }

        public string CNPJ
        {
            get { return v_nr_cnpj; }
            set { v_nr_cnpj = value; }
        }

        public int CodigoInterno
        {
            get { return v_nr_codigo_interno; }
            set { v_nr_codigo_interno = value; }
        }

        public string InscricaoEstadual
        {
            get { return v_nr_inscricao_estadual; }
            set { v_nr_inscricao_estadual = value; }
        }

        public string Telefone
        {
            get { return v_nr_telefone; }
            set { v_nr_telefone = value; }
        }
    }

    /// <summary>
    /// Product line data with ten fields, of which GerarXml writes only code, number code,
    /// description and total value.
    /// </summary>
    public class clsDadosProduto
    {
        private int v_cd_produto;
        private string v_nr_codigo_produto;
        private string v_ds_produto;
        private decimal v_nr_quantidade;
        private int v_cd_unidade_medida;
        private string v_ds_unidade_medida;
        private string v_ds_especie;
        private decimal v_vlr_unitario;
        private decimal v_vlr_total;
        private decimal v_nr_peso_aferido;

        /// <summary>
        /// Every numeric field starts at its MinValue sentinel and every string at empty, including
        /// the unit description assigned last.
        /// </summary>
        public clsDadosProduto()
        {
            v_cd_produto = int.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_nr_quantidade = decimal.MinValue;
            v_cd_unidade_medida = int.MinValue;
            v_ds_especie = string.Empty;
            v_vlr_unitario = decimal.MinValue;
            v_vlr_total = decimal.MinValue;
            v_nr_peso_aferido = decimal.MinValue;
            v_ds_unidade_medida = string.Empty;
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public int UnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }

        public string DescUnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        public string Especie
        {
            get { return v_ds_especie; }
            set { v_ds_especie = value; }
        }

        public decimal ValorUnitario
        {
            get { return v_vlr_unitario; }
            set { v_vlr_unitario = value; }
        }

        public decimal ValorTotal
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        public decimal PesoAferido
        {
            get { return v_nr_peso_aferido; }
            set { v_nr_peso_aferido = value; }
        }

        /// <summary>
        /// Emits one element whose four attributes come from CodigoProduto, NumeroCodigoProduto,
        /// DescricaoProduto and ValorTotal; quantity, unit, species, unit price and weight are not
        /// written.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_faturamento_produto");

            // The cast selects the EscreverAtributo overload that takes object; how an unset code
            // (int.MinValue) appears depends on that overload.
            clsUtil.EscreverAtributo(writer, "cd_produto", (object)v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            // ValorTotal is written under the name vlr_carga with two decimals and the invariant
            // culture, e.g. 1234.5 becomes "1234.50". There is no sentinel check here, so an unset
            // total is written as decimal.MinValue with two decimals.
            clsUtil.EscreverAtributo(writer, "vlr_carga", v_vlr_total.ToString("F2", CultureInfo.InvariantCulture));

            writer.WriteEndElement();
        }
    }
}
