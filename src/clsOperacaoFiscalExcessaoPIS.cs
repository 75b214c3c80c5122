/*
 * Holds one PIS exception rule of a fiscal operation, keyed by operation, NCM, tax situation,
 * goods origin and UF, with two exception flags and a rate. An instance is built in one of two
 * ways: empty, with int.MinValue, decimal.MinValue and empty strings as unset markers, or filled
 * from a DataRow by Carregar. GerarXml then writes the same values as attributes of an
 * excessao_pis element into a writer the caller supplies. Its attribute names match the column
 * names that Carregar reads.
 */
namespace lormero.Negocio
{
    #region lormero.Negocio.clsOperacaoFiscalExcessaoPIS

    public class clsOperacaoFiscalExcessaoPIS : clsBase, lormero.Negocio.Interfaces.IclsOperacaoFiscalExcessaoPIS
    {
        #region Variáveis

        /// <summary>
        /// int.MinValue marks these code fields as unset until they are assigned or loaded from a
        /// row.
        /// </summary>
        protected int v_cd_operacao_fiscal;
        protected int v_cd_ncm;
        protected int v_cd_situacao_tributaria;
        protected string v_nr_situacao_tributaria;
        protected string v_ds_situacao_tributaria;
        protected int v_cd_icms_origem_mercadoria;
        protected string v_ds_uf;
        protected bool v_fg_excecao; 
        protected bool v_fg_excecao_mao_de_obra;
        protected System.Decimal v_nr_aliquota;

        #endregion Variáveis

        #region Propriedades
        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }

        public int CodigoNCM
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }

        public int CodigoSituacaoTributaria
        {
            get { return v_cd_situacao_tributaria; }
            set { v_cd_situacao_tributaria = value; }
        }

        /// <summary>
        /// Read-only: the situation number and description can only come from a DataRow, so they
        /// stay empty on an instance built with the parameterless constructor.
        /// </summary>
        public string NumeroSituacaoTributaria
        {
            get { return v_nr_situacao_tributaria; }
        }

        public string DescricaoSituacaoTributaria
        {
            get { return v_ds_situacao_tributaria; }
        }

        public int OrigemMercadoria
        {
            get { return v_cd_icms_origem_mercadoria; }
            set { v_cd_icms_origem_mercadoria = value; }
        }

        public string UF
        {
            get { return v_ds_uf; }
            set { v_ds_uf = value; }
        }

        public bool Excecao
        {
            get { return v_fg_excecao; }
            set { v_fg_excecao = value; }
        }
	
        public bool ExcecaoObra
        {
            get { return v_fg_excecao_mao_de_obra; }
            set { v_fg_excecao_mao_de_obra = value; }
        }

        public decimal PercentualAliquota
        {
            get { return v_nr_aliquota; }
            set { v_nr_aliquota = value; }
        }

        #endregion Propriedades

        public clsOperacaoFiscalExcessaoPIS()
        {
            v_cd_operacao_fiscal = int.MinValue;
            v_cd_ncm = int.MinValue;
            v_cd_situacao_tributaria = int.MinValue;
            v_nr_situacao_tributaria = string.Empty;
            v_ds_situacao_tributaria = string.Empty;
            v_cd_icms_origem_mercadoria = int.MinValue;
            v_ds_uf = string.Empty;
            v_fg_excecao = false;
            v_fg_excecao_mao_de_obra = false;
            // decimal.MinValue is the unset marker, so a real rate of zero stays distinguishable
            // from a rate that was never given.
            v_nr_aliquota = decimal.MinValue;
        }

        /// <summary>
        /// Every field comes from the row through Carregar, so none of the parameterless
        /// constructor's defaults apply to this instance.
        /// </summary>
        public clsOperacaoFiscalExcessaoPIS(System.Data.DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Writes a single element and leaves the writer open, so the caller must already have a
        /// document or parent element open and must close the writer itself. The ten
        /// EscreverAtributo calls sit between the start and end of excessao_pis, so whatever they
        /// write lands inside that element.
        /// </summary>
        public void GerarXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("excessao_pis");

            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_pis", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria_pis", v_ds_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria_pis", v_nr_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "ds_uf", v_ds_uf);
            clsUtil.EscreverAtributo(writer, "fg_excecao", v_fg_excecao);
            clsUtil.EscreverAtributo(writer, "fg_excecao_mao_de_obra", v_fg_excecao_mao_de_obra);
            clsUtil.EscreverAtributo(writer, "nr_aliquota", v_nr_aliquota);

            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Reads each field from its column using the inherited CarregaDataRow helper for that
        /// field's type. The tax-situation columns carry a _pis suffix that the field names drop.
        /// </summary>
        private void Carregar(System.Data.DataRow dr)
        {
            v_cd_operacao_fiscal = CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");
            v_cd_situacao_tributaria = CarregaDataRowInt(dr, "cd_situacao_tributaria_pis");
            v_nr_situacao_tributaria = CarregaDataRowString(dr, "nr_situacao_tributaria_pis");
            v_ds_situacao_tributaria = CarregaDataRowString(dr, "ds_situacao_tributaria_pis");
            v_cd_icms_origem_mercadoria = CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            v_ds_uf = CarregaDataRowString(dr, "ds_uf");
            v_fg_excecao = CarregaDataRowBoolean(dr, "fg_excecao"); 
            v_fg_excecao_mao_de_obra = CarregaDataRowBoolean(dr, "fg_excecao_mao_de_obra");
            v_nr_aliquota = CarregaDataRowDecimal(dr, "nr_aliquota");
        }
    }

    #endregion lormero.Negocio.clsOperacaoFiscalExcessaoPIS
}
