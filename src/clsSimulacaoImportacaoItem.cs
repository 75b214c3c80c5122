/*
 * Base import simulation item: a data holder of fifteen protected fields exposed through get/set
 * properties without validation. An item is created either empty, with each field set to its
 * no-value marker by InicializarVariaveis, or from a DataRow, where CarregarDataRow reads each
 * field from the column of the same name. GerarXml is virtual and writes nothing here, so segment
 * classes override it to emit their element; the import simulation calls it on each item with a
 * shared writer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Xml.XPath;

namespace lormero.Negocio
{
    public class clsSimulacaoImportacaoItem : clsBase, Interfaces.IclsSimulacaoImportacaoItem
    {      
        /// <summary>
        /// The fields are protected so segment subclasses can read them directly when writing XML,
        /// as the Terceirista GerarXml does.
        /// </summary>
        protected int v_nr_index;
        protected int v_cd_ncm;        
        protected int v_cd_operacao_fiscal;
        protected decimal v_vlr_unitario;
        protected decimal v_nr_quantidade;       
        protected decimal v_vlr_total;
        protected decimal v_vlr_unitario_pis;
        protected decimal v_vlr_unitario_ipi;
        protected decimal v_vlr_unitario_icms;
        protected decimal v_vlr_unitario_st;
        protected decimal v_vlr_unitario_cofins;
        protected decimal v_vlr_unitario_ipi_st ;
        protected decimal v_vlr_unitario_euro;
        protected decimal v_nr_peso;
        protected string v_ds_descricao;

        #region Propriedades

        /// <summary>
        /// The properties are plain pass-throughs: any value, including the MinValue markers, is
        /// stored and returned unchanged.
        /// </summary>
        public int Index
        {
            get { return v_nr_index; }
            set { v_nr_index = value; }
        }
        public int CodigoNCM
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }
        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }
        public decimal ValorUnitario
        {
            get { return v_vlr_unitario; }
            set { v_vlr_unitario = value; }
        }
        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }
        public string Descricao
        {
            get { return v_ds_descricao; }
            set { v_ds_descricao = value; }
        }
        public decimal ValorTotal
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        public decimal ValorUnitarioPis
        {
            get { return v_vlr_unitario_pis; }
            set { v_vlr_unitario_pis = value; }
        }

        public decimal ValorUnitarioIpi
        {
            get { return v_vlr_unitario_ipi; }
            set { v_vlr_unitario_ipi = value; }
        }

        public decimal ValorUnitarioIcms
        {
            get { return v_vlr_unitario_icms; }
            set { v_vlr_unitario_icms = value; }
        }

        public decimal ValorUnitarioSt
        {
            get { return v_vlr_unitario_st; }
            set { v_vlr_unitario_st = value; }
        }

        public decimal ValorUnitarioCofins
        {
            get { return v_vlr_unitario_cofins; }
            set { v_vlr_unitario_cofins = value; }
        }

        public decimal ValorUnitarioIpiSt
        {
            get { return v_vlr_unitario_ipi_st; }
            set { v_vlr_unitario_ipi_st = value; }
        }

        public decimal ValorUnitarioEuro
        {
            get { return v_vlr_unitario_euro; }
            set { v_vlr_unitario_euro = value; }
        }

        public decimal Peso
        {
            get { return v_nr_peso; }
            set { v_nr_peso = value; }
        }
        #endregion
  
        /// <summary>
        /// The implicit clsBase constructor runs, then CarregarDataRow assigns all fifteen fields,
        /// so InicializarVariaveis is not needed on this path.
        /// </summary>
        public clsSimulacaoImportacaoItem(DataRow dr)
        {
            CarregarDataRow(dr);
        }

        /// <summary>
        /// Every field starts at its no-value marker, so a caller can tell a field it never set
        /// from a real 0.
        /// </summary>
        public clsSimulacaoImportacaoItem()
        {
            InicializarVariaveis();
        }

        /// <summary>
        /// The column names match the attribute names that the Terceirista GerarXml writes; how a
        /// missing column or DBNull is converted is left to the inherited CarregaDataRow helpers.
        /// </summary>
        protected void CarregarDataRow(DataRow dr)
        {
            v_nr_index = CarregaDataRowInt(dr, "nr_index");
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");
            v_cd_operacao_fiscal = CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_vlr_unitario = CarregaDataRowDecimal(dr, "vlr_unitario");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
            v_ds_descricao = CarregaDataRowString(dr, "ds_descricao");
            v_vlr_total = CarregaDataRowDecimal(dr, "vlr_total");

            v_vlr_unitario_pis = CarregaDataRowDecimal(dr, "vlr_unitario_pis");
            v_vlr_unitario_ipi = CarregaDataRowDecimal(dr, "vlr_unitario_ipi");
            v_vlr_unitario_icms = CarregaDataRowDecimal(dr, "vlr_unitario_icms");
            v_vlr_unitario_st = CarregaDataRowDecimal(dr, "vlr_unitario_st");
            v_vlr_unitario_cofins = CarregaDataRowDecimal(dr, "vlr_unitario_cofins");
            v_vlr_unitario_ipi_st = CarregaDataRowDecimal(dr, "vlr_unitario_ipi_st");
            v_vlr_unitario_euro = CarregaDataRowDecimal(dr, "vlr_unitario_euro");
            v_nr_peso = CarregaDataRowDecimal(dr, "nr_peso");

        }

        /// <summary>
        /// Gives each field its no-value marker: Int32.MinValue for the index and codes,
        /// decimal.MinValue for amounts, quantity and weight, and string.Empty for the description.
        /// A new field must be added both here and in CarregarDataRow; otherwise an item built one
        /// way would leave it at the type default of 0 or null.
        /// </summary>
        protected void InicializarVariaveis()
        {
            v_nr_index = Int32.MinValue;
            v_cd_ncm = Int32.MinValue;
            v_cd_operacao_fiscal = Int32.MinValue;
            v_vlr_unitario = decimal.MinValue;
            v_nr_quantidade = decimal.MinValue;
            v_ds_descricao = string.Empty;
            v_vlr_total = decimal.MinValue;
           
            v_vlr_unitario_pis = decimal.MinValue;
            v_vlr_unitario_ipi = decimal.MinValue;
            v_vlr_unitario_icms = decimal.MinValue;
            v_vlr_unitario_st = decimal.MinValue;
            v_vlr_unitario_cofins = decimal.MinValue;
            v_vlr_unitario_ipi_st = decimal.MinValue;
            v_nr_peso = decimal.MinValue;

            v_vlr_unitario_euro = decimal.MinValue;
        }

        /// <summary>
        /// Método para obter as informações deste objeto em XML
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
        }

        

    }
}
