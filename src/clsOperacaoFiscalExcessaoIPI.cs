/*
 * Carries the IPI fields of a fiscal-operation exception: operation, NCM, IPI tax situation,
 * classification code, goods origin, state, two exception flags and a rate. An instance is built
 * in one of two ways. It can be built empty, with int.MinValue, decimal.MinValue, empty strings
 * and false standing for "no value". It can also be filled from a DataRow whose column names match
 * the XML attribute names. GerarXml writes the instance as one excessao_ipi element into an
 * XmlWriter the caller owns, so the element can sit inside a larger document.
 */
using System.Data;
using System.Xml;

using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsOperacaoFiscalExcessaoIPI : clsBase, IclsOperacaoFiscalExcessaoIPI
    {
        #region Variáveis Internas

        protected int v_cd_operacao_fiscal;
        protected int v_cd_ncm;
        protected int v_cd_situacao_tributaria_ipi;
        protected string v_nr_situacao_tributaria_ipi;
        protected string v_ds_situacao_tributaria_ipi;
        protected int v_nr_codigo_enquadramento;
        protected int v_cd_icms_origem_mercadoria;
        protected string v_ds_uf;
        protected bool v_fg_excecao;
        protected bool v_fg_excecao_mao_de_obra;
        protected decimal v_nr_aliquota;

        #endregion

        #region Propriedades

        public int CodigoOperacaoFiscal
        {
            set { v_cd_operacao_fiscal = value; }
            get { return v_cd_operacao_fiscal; }
        }

        public int CodigoNCM
        {
            set { v_cd_ncm = value; }
            get { return v_cd_ncm; }
        }

        public int CodigoSituacaoTributariaIPI
        {
            set { v_cd_situacao_tributaria_ipi = value; }
            get { return v_cd_situacao_tributaria_ipi; }
        }

        /// <summary>
        /// Read-only: the situation number and description come only from the DataRow read in
        /// Carregar, and GerarXml does not write them, so they travel from the database to the
        /// caller but never back.
        /// </summary>
        public string NumeroSituacaoTributariaIPI
        {
            get { return v_nr_situacao_tributaria_ipi; }
        }

        public string DescricaoSituacaoTributariaIPI
        {
            get { return v_ds_situacao_tributaria_ipi; }
        }

        public int CodigoEnquadramentoIPI
        {
            set { v_nr_codigo_enquadramento = value; }
            get { return v_nr_codigo_enquadramento; }
        }

        public int OrigemMercadoria
        {
            set { v_cd_icms_origem_mercadoria = value; }
            get { return v_cd_icms_origem_mercadoria; }
        }

        public string UF
        {
            set { v_ds_uf = value; }
            get { return v_ds_uf; }
        }

        public bool Excecao
        {
            set { v_fg_excecao = value; }
            get { return v_fg_excecao; }
        }

        public bool ExcecaoObra
        {
            set { v_fg_excecao_mao_de_obra = value; }
            get { return v_fg_excecao_mao_de_obra; }
        }

        public decimal PercentualAliquota
        {
            set { v_nr_aliquota = value; }
            get { return v_nr_aliquota; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Marks each field as unset: int.MinValue for codes, decimal.MinValue for the rate, empty
        /// strings and false flags. Code reading an instance should treat these values as absent
        /// rather than as real data.
        /// </summary>
        public clsOperacaoFiscalExcessaoIPI()
        {
            v_cd_operacao_fiscal            = int.MinValue;
            v_cd_ncm                        = int.MinValue;
            v_cd_situacao_tributaria_ipi    = int.MinValue;
            v_nr_situacao_tributaria_ipi    = string.Empty;
            v_ds_situacao_tributaria_ipi    = string.Empty;
            v_nr_codigo_enquadramento       = int.MinValue;
            v_cd_icms_origem_mercadoria     = int.MinValue;
            v_ds_uf                         = string.Empty;
            v_fg_excecao                    = false;
            v_fg_excecao_mao_de_obra        = false;
            v_nr_aliquota                   = decimal.MinValue;
        }

        /// <summary>
        /// Skips the sentinel defaults of the other constructor; all eleven fields are assigned
        /// from the row by Carregar instead.
        /// </summary>
        public clsOperacaoFiscalExcessaoIPI(DataRow dr)
        {
            Carregar(dr);
        }

        #endregion

        public void GerarXml(XmlWriter writer)
        {
            // Opens excessao_ipi on the caller's writer and closes it at the end, leaving the
            // writer at the same nesting depth so the caller can write sibling elements or close
            // its own parent.
            writer.WriteStartElement("excessao_ipi");

            // Attribute names match the DataRow columns read in Carregar, including
            // nr_codigo_enquadramento_ipi for v_nr_codigo_enquadramento; the situation number and
            // description are not written.
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_ipi", v_cd_situacao_tributaria_ipi);
            clsUtil.EscreverAtributo(writer, "nr_codigo_enquadramento_ipi", v_nr_codigo_enquadramento);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "ds_uf", v_ds_uf);
            clsUtil.EscreverAtributo(writer, "fg_excecao", v_fg_excecao);
            clsUtil.EscreverAtributo(writer, "fg_excecao_mao_de_obra", v_fg_excecao_mao_de_obra);
            clsUtil.EscreverAtributo(writer, "nr_aliquota", v_nr_aliquota);
            
            writer.WriteEndElement();
        }

        /// <summary>
        /// Private and called only by the DataRow constructor, so an instance cannot be reloaded
        /// after construction.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            v_cd_operacao_fiscal            = CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_cd_ncm                        = CarregaDataRowInt(dr, "cd_ncm");
            v_cd_situacao_tributaria_ipi    = CarregaDataRowInt(dr, "cd_situacao_tributaria_ipi");
            v_nr_situacao_tributaria_ipi    = CarregaDataRowString(dr, "nr_situacao_tributaria_ipi");
            v_ds_situacao_tributaria_ipi    = CarregaDataRowString(dr, "ds_situacao_tributaria_ipi");
            v_nr_codigo_enquadramento       = CarregaDataRowInt(dr, "nr_codigo_enquadramento_ipi");
            v_cd_icms_origem_mercadoria     = CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            v_ds_uf                         = CarregaDataRowString(dr, "ds_uf");
            v_fg_excecao                    = CarregaDataRowBoolean(dr, "fg_excecao");
            v_fg_excecao_mao_de_obra        = CarregaDataRowBoolean(dr, "fg_excecao_mao_de_obra");
            v_nr_aliquota                   = CarregaDataRowDecimal(dr, "nr_aliquota");
        }

    }
}
