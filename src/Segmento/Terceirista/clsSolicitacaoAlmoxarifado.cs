/*
 * Keeps one request, a header plus a list of item lines, in step with the database through stored
 * procedures called by SqlHelper. Incluir turns the header and items into an XML document with
 * GerarXml and sends it with the user code to the insert procedure. Carregar reads the header from
 * the first result table and the items from the second, and Excluir deletes by the code that
 * Carregar set. Pesquisar is static and runs the paged search on the static connection string.
 * Itens must hold a list before Incluir runs, either set by the caller or filled by Carregar.
 */
using System;
using System.Collections.Generic;
using lormero.AcessoDados;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsSolicitacaoAlmoxarifado : clsBase
    {
        /// <summary>
        /// Names of the stored procedures that each method calls, one per operation.
        /// </summary>
        protected const string c_pr_inclui = "pr_requisicao_almoxarifado_incluir";
        protected const string c_pr_seleciona_paginada = "pr_requisicao_almoxarifado_seleciona_paginada";
        protected const string c_pr_seleciona = "pr_requisicao_almoxarifado_seleciona";
        protected const string c_pr_excluir = "pr_requisicao_almoxarifado_excluir";

        //private
        private int v_cd_solicitacaoAlmoxarifado;
        private DateTime dt_data_inclusao;
        private string v_ds_departamento;
        private int v_cd_cliente;
        private string v_ds_observacao;
        private bool v_fg_excluido;
        /// <summary>
        /// Stays null until Carregar or the Itens setter assigns it, and GerarXml enumerates it
        /// directly.
        /// </summary>
        private List<clsSolicitacaoAlmoxarifadoItem> v_itens;

        //Properties
        public List<clsSolicitacaoAlmoxarifadoItem> Itens
        {
            get { return v_itens; }
            set { v_itens = value; }
        }
        public bool Excluido
        {
            get { return v_fg_excluido; }
            set { v_fg_excluido = value; }
        }

        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public string Departamento
        {
            get { return v_ds_departamento; }
            set { v_ds_departamento = value; }
        }

        public DateTime DataInclusao
        {
            get { return dt_data_inclusao; }
            set { dt_data_inclusao = value; }
        }

        public int CodigoSolicitacaoAlmoxarifado
        {
            get { return v_cd_solicitacaoAlmoxarifado; }
            set { v_cd_solicitacaoAlmoxarifado = value; }
        }
        //Methods
        public int Incluir(int codigoUsuario)
        {
            // The new code is read from the first column of the first row of the first table,
            // turned to a string and then to an int, so an empty result throws instead of
            // returning.
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)).Tables[0].Rows[0][0].ToString());
        }
        public void Excluir(int codigoUsuario)
        {
            // This object's own code identifies the request to delete, followed by the user code.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_excluir, MinValueToNull(v_cd_solicitacaoAlmoxarifado, codigoUsuario));
        }
        /// <summary>
        /// It is static, so it uses the static connection string; the four values go to the
        /// procedure by position: code, sort expression, page number, page size.
        /// </summary>
        public static DataSet Pesquisar(int Codigo, string strSortExpression, int pageNumber, int pageSize)
        {
            return SqlHelper.ExecuteDataset(v_static_connectionstring, c_pr_seleciona_paginada, MinValueToNull(Codigo, strSortExpression, pageNumber, pageSize));
        }
        public void Carregar(int Codigo)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(Codigo));

            // With no header row the method returns early and leaves every field, Itens included,
            // as it was, so a failed load is only visible through the unchanged values.
            if (ds.Tables[0].Rows.Count == 0)
                return;

            // The code is stored only after a row is found, which gives Excluir its target.
            v_cd_solicitacaoAlmoxarifado = Codigo;
            // A null column becomes a sentinel instead of throwing: int.MinValue here,
            // DateTime.MinValue for the date and an empty string for the texts.
            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            dt_data_inclusao = ds.Tables[0].Rows[0]["dt_data_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_data_inclusao"]);
            v_ds_departamento = ds.Tables[0].Rows[0]["ds_departamento"] == Convert.DBNull ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_departamento"]);
            v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == Convert.DBNull ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_observacao"]);
            // The && test runs first, so Convert.ToBoolean never receives DBNull, and a null flag
            // reads as false.
            v_fg_excluido = ds.Tables[0].Rows[0]["fg_excluido"] != Convert.DBNull && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_excluido"]);

            // A new list replaces any earlier one, so calling Carregar twice does not duplicate
            // items; the second result table must exist for the loop below.
            Itens = new List<clsSolicitacaoAlmoxarifadoItem>();
            clsSolicitacaoAlmoxarifadoItem objRequisicaoItem;
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                objRequisicaoItem = new clsSolicitacaoAlmoxarifadoItem();
                // Each item takes the requested code from the argument, not from a column.
                objRequisicaoItem.CodigoSolicitacaoAlmoxarifado = Codigo;
                // Null quantities become decimal.MinValue, the same way the header's int and date
                // fields are handled.
                objRequisicaoItem.QuantidadeFaturada = dr["nr_quantidade_faturada"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade_faturada"]);
                objRequisicaoItem.Quantidade = dr["nr_quantidade"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
                objRequisicaoItem.QuantidadeDevolvida = dr["nr_quantidade_devolvida"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade_devolvida"]);
                objRequisicaoItem.Produto = dr["fg_produto"] != Convert.DBNull && Convert.ToBoolean(dr["fg_produto"]);
                objRequisicaoItem.CodigoItem = dr["cd_codigo_item"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_codigo_item"]);
                objRequisicaoItem.Lote = dr["nr_lote"] == Convert.DBNull ? string.Empty : dr["nr_lote"].ToString();
                Itens.Add(objRequisicaoItem);
            }

        }
        /// <summary>
        /// Puts the request inside a root element named xml, giving xml, then requisicao holding
        /// dados and itens, with one item per line.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("xml");
            GerarXml(writer);
            writer.WriteEndElement();
            // Close flushes the writer into the StringWriter, so the text must be read only after
            // this call.
            writer.Close();
            return sw.ToString();
        }
        /// <summary>
        /// The dados element carries observation, department, deleted flag and client; the request
        /// code and DataInclusao are not written, and neither is each item's request code.
        /// </summary>
        private void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("requisicao");
            writer.WriteStartElement("dados");
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "ds_departamento", v_ds_departamento);
            clsUtil.EscreverAtributo(writer, "fg_excluido", v_fg_excluido);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            writer.WriteEndElement();
            writer.WriteStartElement("itens");
            foreach (clsSolicitacaoAlmoxarifadoItem objRequisicaoItem in v_itens)
            {
                writer.WriteStartElement("item");
                clsUtil.EscreverAtributo(writer, "cd_codigo_item", objRequisicaoItem.CodigoItem);
                clsUtil.EscreverAtributo(writer, "fg_produto", objRequisicaoItem.Produto);
                clsUtil.EscreverAtributo(writer, "nr_quantidade", objRequisicaoItem.Quantidade);
                clsUtil.EscreverAtributo(writer, "nr_quantidade_devolvida", objRequisicaoItem.QuantidadeDevolvida);
                clsUtil.EscreverAtributo(writer, "nr_quantidade_faturada", objRequisicaoItem.QuantidadeFaturada);
                clsUtil.EscreverAtributo(writer, "nr_lote", objRequisicaoItem.Lote);
                writer.WriteEndElement();
            }
            // The first end closes itens, the second closes requisicao; the root is closed by the
            // caller.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
    /// <summary>
    /// Holds the data of one item line; Carregar fills every field, and GerarXml writes all of them
    /// except CodigoSolicitacaoAlmoxarifado.
    /// </summary>
    public class clsSolicitacaoAlmoxarifadoItem
    {
        private int v_cd_solicitacaoAlmoxarifado;
        private int v_cd_codigo_item;
        private bool v_fg_produto;
        private decimal v_nr_quantidade;
        private decimal v_nr_quantidade_faturada;
        private decimal v_nr_quantidade_devolvida;
        private string v_nr_lote;

        public decimal QuantidadeDevolvida
        {
            get { return v_nr_quantidade_devolvida; }
            set { v_nr_quantidade_devolvida = value; }
        }
        

        public decimal QuantidadeFaturada
        {
            get { return v_nr_quantidade_faturada; }
            set { v_nr_quantidade_faturada = value; }
        }
        

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }
        
        public bool Produto
        {
            get { return v_fg_produto; }
            set { v_fg_produto = value; }
        }
        

        public int CodigoItem
        {
            get { return v_cd_codigo_item; }
            set { v_cd_codigo_item = value; }
        }
        

        public int CodigoSolicitacaoAlmoxarifado
        {
            get { return v_cd_solicitacaoAlmoxarifado; }
            set { v_cd_solicitacaoAlmoxarifado = value; }
        }

        public string Lote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }
    }
    
}
