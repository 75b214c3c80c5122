/*
 * Holds one quality check: characteristic, method and specification, the characteristic and
 * specification actually used, a result and an approval state, plus an analysis type and a
 * ReferenciaFarmacopeia text. An instance is built empty or from a DataRow, read and changed
 * through its properties, and written by GerarXml as one dado_qualidade_item element with one
 * attribute per field. Numeric fields use int.MinValue to mean not set. The Autopeca subclass in
 * this document reuses these protected fields and adds its own.
 */
using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;


namespace lormero.Negocio
{
    [Serializable]
    public class clsQualidadeItem : clsBase, IclsQualidadeItem
    {
        /// <summary>
        /// Backed by a byte and written to XML as its number, 0 to 3. Nulo is the value both
        /// constructors set before any loading.
        /// </summary>
        public enum Aprovado : byte { Nulo = 0, Aprovado = 1, Restricao = 2, Reprovado = 3}

        /// <summary>
        /// int.MinValue here, in v_nr_ordem and in v_ind_tipo_analise_qualidade means not set.
        /// </summary>
        protected int v_cd_qualidade;
        protected int v_nr_ordem;
        protected string v_ds_caracteristica;
        protected string v_ds_metodo;
        protected string v_ds_especificacao;
        protected string v_ds_caracteristica_utilizada;
        protected string v_ds_especificacao_utilizada;
        protected string v_ds_resultado;
        protected Aprovado v_ind_aprovado;
        /// <summary>
        /// Optional in the data: loaded only when the row's table has the column, and written to
        /// XML as 0 while it still holds int.MinValue.
        /// </summary>
        protected int v_ind_tipo_analise_qualidade;
        protected string v_ds_referencia_farmacopeia;

        public int Ordem
        {
            get { return this.v_nr_ordem; }
            set { this.v_nr_ordem = value; }
        }
        public int CodigoQualidade
        {
            get { return this.v_cd_qualidade; }
            set { this.v_cd_qualidade = value; }
        }

        public string Caracteristica
        {
            get { return this.v_ds_caracteristica; }
            set { this.v_ds_caracteristica = value; }
        }
        public string Metodo
        {
            get { return this.v_ds_metodo; }
            set { this.v_ds_metodo = value; }
        }
        public string Especificacao
        {
            get { return this.v_ds_especificacao; }
            set { this.v_ds_especificacao = value; }
        }
        public string CaracteristicaUtilizada
        {
            get { return this.v_ds_caracteristica_utilizada; }
            set { this.v_ds_caracteristica_utilizada = value; }
        }
        public string EspecificacaoUtilizada
        {
            get { return this.v_ds_especificacao_utilizada; }
            set { this.v_ds_especificacao_utilizada = value; }
        }
        public string Resultado
        {
            get { return this.v_ds_resultado; }
            set { this.v_ds_resultado = value; }
        }
        public Aprovado Aprovacao
        {
            get { return this.v_ind_aprovado; }
            set { this.v_ind_aprovado = value; }
        }
        public int TipoAnaliseQualidade
        {
            get { return this.v_ind_tipo_analise_qualidade; }
            set { this.v_ind_tipo_analise_qualidade = value; }
        }
        public string ReferenciaFarmacopeia
        {
            get { return this.v_ds_referencia_farmacopeia; }
            set { this.v_ds_referencia_farmacopeia = value; }
        }
        /// <summary>
        /// Sets each field to its unset marker. The Autopeca subclass relies on this constructor
        /// running first for the two fields it never sets itself.
        /// </summary>
        public clsQualidadeItem()
        {
            this.v_cd_qualidade = int.MinValue;
            this.v_nr_ordem = int.MinValue;
            this.v_ds_caracteristica = string.Empty;
            this.v_ds_metodo = string.Empty;
            this.v_ds_especificacao = string.Empty;
            this.v_ds_caracteristica_utilizada = string.Empty;
            this.v_ds_especificacao_utilizada = string.Empty;
            this.v_ds_resultado = string.Empty;
            this.v_ind_aprovado = clsQualidadeItem.Aprovado.Nulo;
            this.v_ind_tipo_analise_qualidade = int.MinValue;
            this.v_ds_referencia_farmacopeia = string.Empty;
        }
        /// <summary>
        /// Resets the fixed fields, then loads each from the column of the same name. The last two
        /// columns are checked for, so the same constructor accepts query results with or without
        /// them.
        /// </summary>
        public clsQualidadeItem(DataRow dr)
        {
            this.v_cd_qualidade = int.MinValue;
            this.v_nr_ordem = int.MinValue;
            this.v_ds_caracteristica = string.Empty;
            this.v_ds_metodo = string.Empty;
            this.v_ds_especificacao = string.Empty;
            this.v_ds_caracteristica_utilizada = string.Empty;
            this.v_ds_especificacao_utilizada = string.Empty;
            this.v_ds_resultado = string.Empty;
            this.v_ind_aprovado = clsQualidadeItem.Aprovado.Nulo;
            this.v_ind_tipo_analise_qualidade = int.MinValue;
            this.v_cd_qualidade = clsBase.CarregaDataRowInt(dr, "cd_qualidade");
            this.v_nr_ordem = clsBase.CarregaDataRowInt(dr, "nr_ordem");
            this.v_ds_caracteristica = clsBase.CarregaDataRowString(dr, "ds_caracteristica") ;
            this.v_ds_metodo = clsBase.CarregaDataRowString(dr, "ds_metodo");
            this.v_ds_especificacao = clsBase.CarregaDataRowString(dr, "ds_especificacao");
            this.v_ds_caracteristica_utilizada = clsBase.CarregaDataRowString(dr, "ds_caracteristica_utilizada");
            this.v_ds_especificacao_utilizada = clsBase.CarregaDataRowString(dr, "ds_especificacao_utilizada");
            this.v_ds_resultado = clsBase.CarregaDataRowString(dr, "ds_resultado");
            // Cast without a range check, so, for example, a stored 5 yields an Aprovado value
            // with no name.
            this.v_ind_aprovado = (clsQualidadeItem.Aprovado)clsBase.CarregaDataRowByte(dr, "ind_aprovado");
            if (dr.Table.Columns.Contains("ind_tipo_analise_qualidade"))
            {
                this.v_ind_tipo_analise_qualidade = clsBase.CarregaDataRowInt(dr, "ind_tipo_analise_qualidade");
            }
            if (dr.Table.Columns.Contains("ds_referencia_farmacopeia"))
            {
                this.v_ds_referencia_farmacopeia = clsBase.CarregaDataRowString(dr, "ds_referencia_farmacopeia");
            }
        }
        /// <summary>
        /// Not virtual, so the Autopeca subclass hides it rather than overriding it, and the
        /// version that runs depends on the reference type used at the call.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_qualidade_item");
            clsUtil.EscreverAtributo(writer, "cd_qualidade", this.v_cd_qualidade);
            clsUtil.EscreverAtributo(writer, "nr_ordem", this.v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "ds_caracteristica", this.v_ds_caracteristica);
            clsUtil.EscreverAtributo(writer, "ds_metodo", this.v_ds_metodo);
            clsUtil.EscreverAtributo(writer, "ds_especificacao", this.v_ds_especificacao);
            clsUtil.EscreverAtributo(writer, "ds_caracteristica_utilizada", this.v_ds_caracteristica_utilizada);
            clsUtil.EscreverAtributo(writer, "ds_especificacao_utilizada", this.v_ds_especificacao_utilizada);
            clsUtil.EscreverAtributo(writer, "ds_resultado", this.v_ds_resultado);
            clsUtil.EscreverAtributo(writer, "ind_aprovado", Convert.ToInt16(this.v_ind_aprovado));
            // int.MinValue is mapped to 0 before the Int16 conversion, which would overflow on it.
            // For example, MinValue writes 0 and 2 writes 2, while any value above 32767 makes
            // Convert.ToInt16 throw an OverflowException.
            clsUtil.EscreverAtributo(writer, "ind_tipo_analise_qualidade", Convert.ToInt16(this.v_ind_tipo_analise_qualidade == int.MinValue ? 0 : this.v_ind_tipo_analise_qualidade));
            clsUtil.EscreverAtributo(writer, "ds_referencia_farmacopeia", this.v_ds_referencia_farmacopeia);
            writer.WriteEndElement();
        }
    }
}
