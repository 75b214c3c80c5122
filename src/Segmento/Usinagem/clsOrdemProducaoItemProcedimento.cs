/*
 * Holds one machining step of a production-order item (machine, sequence number, procedure text
 * and tooling project code). It can be filled from a data row and written as a single XML element
 * inside a larger document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Xml;
using lormero.Negocio;


namespace lormero.Negocio.Segmento.Usinagem
{
    public partial class clsOrdemProducaoItemProcedimento : clsBase
    {
        #region Propriedades

        protected int v_cd_ordem_producao_item;
        protected int v_cd_maquina;
        protected int v_nr_ordem;
        protected string v_ds_nome;
        protected string v_ds_maquina;
        protected string v_ds_procedimento;
        /// <summary>
        /// Tooling project code. Like the other codes, it holds int.MinValue when absent.
        /// </summary>
        protected int v_cd_projeto_desenvolvimento;

        public int CodigoOrdemProducaoItem
        {
            get { return v_cd_ordem_producao_item; }
            set { v_cd_ordem_producao_item = value; }
        }

        public int CodigoMaquina
        {
            get { return v_cd_maquina; }
            set { v_cd_maquina = value; }
        }

        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        public string NomeMaquina
        {
            // NomeMaquina is backed by v_ds_nome, which the row constructor loads from the ds_nome
            // column.
            get { return v_ds_nome; }
            set { v_ds_nome = value; }
        }

        public string DescricaoMaquina
        {
            get { return v_ds_maquina; }
            set { v_ds_maquina = value; }
        }

        public string Procedimento
        {
            get { return v_ds_procedimento; }
            set { v_ds_procedimento = value; }
        }

        /// <summary>
        /// [35488] Código do Ferramental associado a ordem de produção do item
        /// </summary>
        public int CodigoProjetoDesenvolvimento
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }
        #endregion

        /// <summary>
        /// Every field starts at its no-value sentinel: int.MinValue for numbers, an empty string
        /// for text, DateTime.MinValue for dates and false for the segmentation flag.
        /// </summary>
        public clsOrdemProducaoItemProcedimento()
        {
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_maquina = int.MinValue;
            v_nr_ordem = int.MinValue;
            v_ds_nome = string.Empty;
            v_ds_maquina = string.Empty;
            v_ds_procedimento = string.Empty;
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_dt_inicio = DateTime.MinValue;
            v_dt_final = DateTime.MinValue;
            v_nr_quantidade_produzida = Int32.MinValue;
            v_fg_segmentacao = false;
            v_nr_lote = Int32.MinValue;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the fields this constructor does not
        /// read (dates, produced quantity, segmentation flag and lot) keep their sentinels.
        /// </summary>
        public clsOrdemProducaoItemProcedimento(DataRow drOrdemProducaoItemProcedimento)
            : this()
        {

            v_cd_ordem_producao_item = CarregaDataRowInt(drOrdemProducaoItemProcedimento, "cd_ordem_producao_item");
            v_cd_maquina = CarregaDataRowInt(drOrdemProducaoItemProcedimento, "cd_maquina");

            v_nr_ordem = CarregaDataRowInt(drOrdemProducaoItemProcedimento, "nr_ordem");
            v_ds_nome = CarregaDataRowString(drOrdemProducaoItemProcedimento, "ds_nome");
            v_ds_maquina = CarregaDataRowString(drOrdemProducaoItemProcedimento, "ds_maquina");
            v_ds_procedimento = CarregaDataRowString(drOrdemProducaoItemProcedimento, "ds_procedimento");
            v_cd_projeto_desenvolvimento = CarregaDataRowInt(drOrdemProducaoItemProcedimento, "cd_projeto_desenvolvimento");
        }


        #region GerarXml

        /// <summary>
        /// Writes the step as one element of the parent XML.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            // Opens its element inside whatever element the caller has open, so the caller opens
            // and closes the parent. Only the codes, the order and the procedure text are written;
            // ds_nome and ds_maquina stay out of the XML.
            writer.WriteStartElement("dado_ordem_producao_item_procedimento");
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_maquina", v_cd_maquina);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "ds_procedimento", v_ds_procedimento);
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            writer.WriteEndElement();
        }
        #endregion

    }
}
