/*
 * Holds one COFINS exception row for a fiscal operation, keyed by operation, NCM, tax situation,
 * merchandise origin and state, and writes it out as XML. An instance is either built empty, with
 * sentinel defaults, or filled from a DataRow through Carregar. Carregar reads the same column
 * names that GerarXml later writes as attributes. The class does no database access of its own; it
 * only carries values between a DataRow, its properties and an XmlWriter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using System.Xml;

namespace lormero.Negocio
{
    public class clsOperacaoFiscalExcessaoCOFINS : clsBase, Interfaces.IclsOperacaoFiscalExcessaoCOFINS
    {
        protected int v_cd_operacao_fiscal;
        protected int v_cd_ncm;
        protected int v_cd_situacao_tributaria;
        /// <summary>
        /// Within this class only Carregar assigns this field and v_ds_situacao_tributaria, since
        /// their properties have no setter.
        /// </summary>
        protected string v_nr_situacao_tributaria;
        protected string v_ds_situacao_tributaria;
        protected int v_cd_icms_origem_mercadoria;
        protected string v_ds_uf;
        protected bool v_fg_excecao;
        protected bool v_fg_excecao_mao_de_obra;
        /// <summary>
        /// An unset rate reads as Decimal.MinValue rather than zero, so code checking for a missing
        /// rate has to compare against MinValue.
        /// </summary>
        protected decimal v_nr_aliquota;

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

        /// <summary>
        /// Sets integer and decimal fields to their MinValue, strings to empty and flags to false,
        /// so properties read before assignment return these values rather than zero or null.
        /// </summary>
        public clsOperacaoFiscalExcessaoCOFINS()
        {
            v_cd_operacao_fiscal = Int32.MinValue;
            v_cd_ncm = Int32.MinValue;
            v_cd_situacao_tributaria = Int32.MinValue;
            v_nr_situacao_tributaria = String.Empty;
            v_ds_situacao_tributaria = String.Empty;
            v_cd_icms_origem_mercadoria = Int32.MinValue;
            v_ds_uf = String.Empty;
            v_fg_excecao = false;
            v_fg_excecao_mao_de_obra = false;
            v_nr_aliquota = Decimal.MinValue;
        }

        /// <summary>
        /// Skips the defaults of the parameterless constructor, which does no harm because Carregar
        /// assigns all ten fields from the row.
        /// </summary>
        public clsOperacaoFiscalExcessaoCOFINS(DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Writes a single excessao_cofins element holding all ten fields as attributes, named like
        /// the DataRow columns read in Carregar. The writer must be at a point where an element may
        /// start, and the element is closed before returning.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("excessao_cofins");

            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_cofins", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria_cofins", v_ds_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria_cofins", v_nr_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "ds_uf", v_ds_uf);
            clsUtil.EscreverAtributo(writer, "fg_excecao", v_fg_excecao);
            clsUtil.EscreverAtributo(writer, "fg_excecao_mao_de_obra", v_fg_excecao_mao_de_obra);
            clsUtil.EscreverAtributo(writer, "nr_aliquota", v_nr_aliquota);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Assigns all ten fields, one column each, through the typed CarregaDataRow helpers
        /// inherited from clsBase. The tax situation columns carry a _cofins suffix that the
        /// properties drop.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            v_cd_operacao_fiscal = CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");
            v_cd_situacao_tributaria = CarregaDataRowInt(dr, "cd_situacao_tributaria_cofins");
            v_nr_situacao_tributaria = CarregaDataRowString(dr, "nr_situacao_tributaria_cofins");
            v_ds_situacao_tributaria = CarregaDataRowString(dr, "ds_situacao_tributaria_cofins");
            v_cd_icms_origem_mercadoria = CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            v_ds_uf = CarregaDataRowString(dr, "ds_uf"); 
            v_fg_excecao = CarregaDataRowBoolean(dr, "fg_excecao");
            v_fg_excecao_mao_de_obra = CarregaDataRowBoolean(dr, "fg_excecao_mao_de_obra");
            v_nr_aliquota = CarregaDataRowDecimal(dr, "nr_aliquota");
        }
    }
}
