/*
 * Extends the general quality item with a measured dimension: a tolerance band given by a lower
 * and an upper limit, a machine code and name, and a measurement frequency. An instance is built
 * empty or from a DataRow, read and changed through its properties, and written by GerarXml as one
 * dado_qualidade_item element. That element holds the inherited attributes followed by this
 * class's own. The empty constructor marks unset numbers with the MinValue of their type and unset
 * strings with empty, and the DataRow constructor starts from the same markers before loading.
 */
using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Segmento.Autopeca.Interfaces;

namespace lormero.Negocio.Segmento.Autopeca
{
    [Serializable]
    public class clsQualidadeItem : lormero.Negocio.clsQualidadeItem, IclsQualidadeItem
    {
        protected string v_ds_quota;
        /// <summary>
        /// Lower bound of the band, decimal.MinValue until set or loaded; v_nr_limite_superior
        /// below uses the same marker for the upper bound.
        /// </summary>
        protected decimal v_nr_limite_inferior;
        protected decimal v_nr_limite_superior;
        /// <summary>
        /// Machine code, exposed as CodigoMaquina and written to XML as
        /// cd_segmento_usinagem_maquina.
        /// </summary>
        protected int v_cd_segmento_usinagem_maquina;
        /// <summary>
        /// Machine name; DescricaoMaquina has no setter, so only the DataRow constructor fills it
        /// from the ds_maquina column.
        /// </summary>
        protected string v_ds_maquina;
        protected string v_ds_frequencia_medicao;

        public string Quota
        {
            get { return v_ds_quota; }
            set { v_ds_quota = value; }
        }
        public decimal LimiteInferior
        {
            get { return v_nr_limite_inferior; }
            set { v_nr_limite_inferior = value; }
        }
        public decimal LimiteSuperior
        {
            get { return v_nr_limite_superior; }
            set { v_nr_limite_superior = value; }
        }
        public int CodigoMaquina
        {
            get { return v_cd_segmento_usinagem_maquina; }
            set { v_cd_segmento_usinagem_maquina = value; }
        }
        public string DescricaoMaquina
        {
            get { return v_ds_maquina; }
        }
        public string FrequenciaMedicao
        {
            get { return v_ds_frequencia_medicao; }
            set { v_ds_frequencia_medicao = value; }
        }
        /// <summary>
        /// Sets every field, inherited ones included, to its unset marker. The base parameterless
        /// constructor runs first and also sets v_ind_tipo_analise_qualidade and
        /// v_ds_referencia_farmacopeia, which this body leaves as the base set them.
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
            this.v_ind_aprovado = lormero.Negocio.clsQualidadeItem.Aprovado.Nulo;

            this.v_ds_quota = string.Empty;
            this.v_nr_limite_inferior = decimal.MinValue;
            this.v_nr_limite_superior = decimal.MinValue;
            this.v_cd_segmento_usinagem_maquina = int.MinValue;
            this.v_ds_maquina = string.Empty;
            this.v_ds_frequencia_medicao = String.Empty;
        }
        /// <summary>
        /// Resets every field to the empty constructor's markers, then overwrites each from the
        /// column of the same name in dr. It never reads ind_tipo_analise_qualidade or
        /// ds_referencia_farmacopeia, so those keep the values from the base parameterless
        /// constructor, which C# calls implicitly here.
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
            this.v_ind_aprovado = lormero.Negocio.clsQualidadeItem.Aprovado.Nulo;

            this.v_ds_quota = string.Empty;
            this.v_nr_limite_inferior = decimal.MinValue;
            this.v_nr_limite_superior = decimal.MinValue;
            this.v_cd_segmento_usinagem_maquina = int.MinValue;
            this.v_ds_maquina = string.Empty;
            this.v_ds_frequencia_medicao = String.Empty;

            this.v_cd_qualidade = clsBase.CarregaDataRowInt(dr, "cd_qualidade");
            this.v_nr_ordem = clsBase.CarregaDataRowInt(dr, "nr_ordem");
            this.v_ds_caracteristica = clsBase.CarregaDataRowString(dr, "ds_caracteristica") ;
            this.v_ds_metodo = clsBase.CarregaDataRowString(dr, "ds_metodo");
            this.v_ds_especificacao = clsBase.CarregaDataRowString(dr, "ds_especificacao");
            this.v_ds_caracteristica_utilizada = clsBase.CarregaDataRowString(dr, "ds_caracteristica_utilizada");
            this.v_ds_especificacao_utilizada = clsBase.CarregaDataRowString(dr, "ds_especificacao_utilizada");
            this.v_ds_resultado = clsBase.CarregaDataRowString(dr, "ds_resultado");
            // The byte from ind_aprovado is cast straight to Aprovado, so a value outside 0 to 3
            // gives an unnamed enum value rather than an error.
            this.v_ind_aprovado = (lormero.Negocio.clsQualidadeItem.Aprovado)clsBase.CarregaDataRowByte(dr, "ind_aprovado");

            this.v_ds_quota = clsBase.CarregaDataRowString(dr, "ds_quota");
            this.v_nr_limite_inferior = clsBase.CarregaDataRowDecimal(dr, "nr_limite_inferior");
            this.v_nr_limite_superior = clsBase.CarregaDataRowDecimal(dr, "nr_limite_superior");
            this.v_cd_segmento_usinagem_maquina = clsBase.CarregaDataRowInt(dr, "cd_segmento_usinagem_maquina");
            this.v_ds_maquina = clsBase.CarregaDataRowString(dr, "ds_maquina");
            this.v_ds_frequencia_medicao = clsBase.CarregaDataRowString(dr, "ds_frequencia_medicao");
        }
        /// <summary>
        /// Declared new, so it hides the base GerarXml. A call through a base-typed reference runs
        /// the base version, which writes the two analysis attributes instead of the five written
        /// here.
        /// </summary>
        public new void GerarXml(XmlWriter writer)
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
            // The enum goes out as its number, for example Reprovado as 3.
            clsUtil.EscreverAtributo(writer, "ind_aprovado", Convert.ToInt16(this.v_ind_aprovado));

            // These five attributes follow the inherited ones inside the same element. Limits and
            // code are passed as held, MinValue markers included, and EscreverAtributo decides how
            // they appear.
            clsUtil.EscreverAtributo(writer, "ds_quota", this.v_ds_quota);
            clsUtil.EscreverAtributo(writer, "nr_limite_inferior", this.v_nr_limite_inferior);
            clsUtil.EscreverAtributo(writer, "nr_limite_superior", this.v_nr_limite_superior);
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", this.v_cd_segmento_usinagem_maquina);
            clsUtil.EscreverAtributo(writer, "ds_frequencia_medicao", this.v_ds_frequencia_medicao);
            writer.WriteEndElement();
        }
    }
}
