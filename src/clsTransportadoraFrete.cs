using System;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using System.Data.SqlClient;

namespace lormero.Negocio
{
    /// <summary>
    /// Freight rate of one region, transport mode and postal-code range. Int32.MinValue,
    /// Decimal.MinValue and String.Empty mark a field with no value, both in the parameterless
    /// constructor and when Carregar meets DBNull.
    /// </summary>
    public class clsTransportadoraFrete : clsBase, IclsTransportadoraFrete
    {

        #region Properties da classe
        /// <summary>
        /// Propriedade de leitura escrita com o código da tabela T_PTN_TRANSPORTADRA_FRETE
        /// </summary>
        protected int v_cd_transportadora_frete;
        /// <summary>
        /// Código da transportadora;
        /// </summary>
        protected int v_cd_transportadora;
        /// <summary>
        /// Código da Região de Frente;
        /// </summary>
        protected int v_cd_regiao;
        /// <summary>
        /// Modal de Transporte;
        /// </summary>
        protected int v_ind_tipo_modal;
        
        /// <summary>
        /// Fator de Cubagem;
        /// </summary>
        protected decimal v_vlr_fator_cubagem;
        /// <summary>
        /// Faixa de Cep Inicial;
        /// </summary>
        protected string v_nr_faixa_cep_inicial;
        /// <summary>
        /// Faixa de Cep Final;
        /// </summary>
        protected string v_nr_faixa_cep_final;
        /// <summary>
        /// Valor do Frete por Peso;
        /// </summary>
        protected decimal v_vlr_frete_peso;
        /// <summary>
        /// Valor do Frete por Cubagem;
        /// </summary>
        protected decimal v_vlr_frete_cubado;
        protected string c_pr_inclui = string.Empty;
        protected string c_pr_altera = string.Empty;
        protected string c_pr_exclui = string.Empty;
        protected string c_pr_seleciona_paginada = string.Empty;

        #endregion

        #region Construtoes da classe

        /// <summary>
        /// Construtor da Classe de Transportadora de Frete que recebe um Data COntainer
        /// </summary>
        /// <param name="dr"></param>
        public clsTransportadoraFrete(DataRow dr)
        {
            // Only Carregar runs here, so fields it does not read keep their declared
            // initializers, not the sentinels the parameterless constructor assigns.
            Carregar(dr);
        }

        /// <summary>
        /// Construtor da Classe de Transportadora de Frete sem Parametros
        /// </summary>
        public clsTransportadoraFrete()
        {
            c_pr_inclui = string.Empty;
            c_pr_altera = string.Empty;
            c_pr_exclui = string.Empty;
            c_pr_seleciona_paginada = string.Empty;
            // These sentinels match the ones Carregar uses for DBNull, so a new object and a row
            // full of nulls hold the same values.
            v_cd_transportadora_frete = Int32.MinValue;
            v_cd_transportadora = Int32.MinValue;
            v_cd_regiao = Int32.MinValue;
            v_ind_tipo_modal = Int32.MinValue;
            v_vlr_fator_cubagem = Decimal.MinValue;
            v_nr_faixa_cep_inicial = String.Empty;
            v_nr_faixa_cep_final = String.Empty;
            v_vlr_frete_peso = Decimal.MinValue;
            v_vlr_frete_cubado = Decimal.MinValue;
        }

        #endregion

        #region Getters and Setters da Classe

        /// <summary>
        /// Propriedade Codigo da Transportadora Frete
        /// </summary>
        public int CodigoTransportadoraFrete
        {
            get { return v_cd_transportadora_frete; }
            set { v_cd_transportadora_frete = value; }
        }

        /// <summary>
        /// Propriedade Codigo da Transportadora
        /// </summary>
        public int CodigoTransportadora
        {
            get { return v_cd_transportadora; }
            set { v_cd_transportadora = value; }
        }

        /// <summary>
        /// Propriedade Codigo da Regiao de Frete
        /// </summary>
        public int CodigoRegiao
        {
            get { return v_cd_regiao; }
            set { v_cd_regiao = value; }
        }

        /// <summary>
        /// Propriedade Codigo maodal de Transporte
        /// </summary>
        public int Modal
        {
            get { return v_ind_tipo_modal; }
            set { v_ind_tipo_modal = value; }
        }

        /// <summary>
        /// Propriedade valor do Fator
        /// </summary>
        public decimal ValorFator
        {
            get { return v_vlr_fator_cubagem; }
            set { v_vlr_fator_cubagem = value; }
        }

        /// <summary>
        /// Propriedade numero de Faixa de Cep Inicial
        /// </summary>
        public string NumeroFaixaCepInicial
        {
            get { return v_nr_faixa_cep_inicial; }
            set { v_nr_faixa_cep_inicial = value; }
        }

        /// <summary>
        /// Propriedade numero de Faixa de Cep Final
        /// </summary>
        public string NumeroFaixaCepFinal
        {
            get { return v_nr_faixa_cep_final; }
            set { v_nr_faixa_cep_final = value; }
        }

        /// <summary>
        /// Propriedade do valor do Frete do Peso
        /// </summary>
        public decimal ValorFretePeso
        {
            get { return v_vlr_frete_peso; }
            set { v_vlr_frete_peso = value; }
        }

        /// <summary>
        /// Propriedade valor do Frete Cibado
        /// </summary>
        public decimal ValorFreteCubado
        {
            get { return v_vlr_frete_cubado; }
            set { v_vlr_frete_cubado = value; }
        }

        #endregion
        /// <summary>
        /// Writes one dado_transportadora_frete element and nothing around it. The caller owns the
        /// writer and must open any parent element and the document, and close them. Attributes
        /// come out in the fixed order listed.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_transportadora_frete");
            clsUtil.EscreverAtributo(writer, "cd_transportadora_frete", v_cd_transportadora_frete);
            clsUtil.EscreverAtributo(writer, "cd_regiao", v_cd_regiao);
            clsUtil.EscreverAtributo(writer, "ind_tipo_modal", v_ind_tipo_modal);
            clsUtil.EscreverAtributo(writer, "vlr_fator_cubagem", v_vlr_fator_cubagem);
            clsUtil.EscreverAtributo(writer, "nr_faixa_cep_inicial", v_nr_faixa_cep_inicial);
            clsUtil.EscreverAtributo(writer, "nr_faixa_cep_final", v_nr_faixa_cep_final);
            clsUtil.EscreverAtributo(writer, "vlr_frete_peso", v_vlr_frete_peso);
            clsUtil.EscreverAtributo(writer, "vlr_frete_cubado", v_vlr_frete_cubado);
            writer.WriteEndElement();
        }

        #region Metados da Classe

        /// <summary>
        /// Metodo para Carregar um frete de transportadora nesta classe a partir de um Data Container
        /// </summary>
        /// <param name="dr"></param>
        public void Carregar(DataRow dr)
        {
            // Every column read here must exist in the row's table, or the DataRow indexer throws
            // before any later field is set. A non-numeric or out-of-range value makes Convert
            // throw at that point.
            v_cd_transportadora_frete = (dr["cd_transportadora_frete"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_transportadora_frete"]));
            v_cd_transportadora = (dr["cd_transportadora"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_transportadora"]));
            v_cd_regiao = (dr["cd_regiao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_regiao"]));
            v_ind_tipo_modal = (dr["ind_tipo_modal"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["ind_tipo_modal"]));
            // Decimal.MinValue is the no-value mark for all three amounts, so zero stays a real
            // price or factor.
            v_vlr_fator_cubagem = (dr["vlr_fator_cubagem"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_fator_cubagem"]));
            // The postal-code bounds stay text. A number would lose the leading zero of a value
            // like "01000000".
            v_nr_faixa_cep_inicial = (dr["nr_faixa_cep_inicial"] == DBNull.Value ? String.Empty : dr["nr_faixa_cep_inicial"].ToString());
            v_nr_faixa_cep_final = (dr["nr_faixa_cep_final"] == DBNull.Value ? String.Empty : dr["nr_faixa_cep_final"].ToString());
            v_vlr_frete_peso = (dr["vlr_frete_peso"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_frete_peso"]));
            v_vlr_frete_cubado = (dr["vlr_frete_cubado"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_frete_cubado"]));
        }

        #endregion

    }
}
