/*
 * Stores and reads a load assembly record and its linked sales orders through stored procedures
 * run by SqlHelper. The id and the order table held in the fields are shared by the write path:
 * Inserir and Alterar serialize them with GerarXml and send that XML with the user code. Carregar
 * fills both fields from the select procedure, so it must run, or PedidosCarga be set, before
 * GerarXml has orders to write. The delete and query methods take plain arguments and hand them to
 * MinValueToNull before the procedure call.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Cosmetico
{
    public class clsMontagemCarga : clsBase, IclsMontagemCarga
    {
        #region Constantes de Nome das Procedures

        private const string c_pr_exclui = "pr_montagem_carga_exclui";
        private const string c_pr_exclui_pedido_venda = "pr_montagem_carga_pedido_venda_exclui";

        #endregion

        #region Variaveis Locais

        protected int v_cd_montagem_carga;
        protected int v_cd_pedido_venda;

        protected string v_ds_pedido_venda;

        protected DataTable v_dt_pedido_venda;

        #endregion

        #region Propriedades

        public int IDMontagemCarga
        {
            get { return v_cd_montagem_carga; }
            set { v_cd_montagem_carga = value; }
        }

        public int IDPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        public string DescricaoPedidoVenda
        {
            get { return v_ds_pedido_venda; }
            set { v_ds_pedido_venda = value; }
        }

        public DataTable PedidosCarga
        {
            get { return v_dt_pedido_venda; }
            set { v_dt_pedido_venda = value; }
        }
        #endregion

        protected string c_pr_inclui = "pr_montagem_carga_inclui";
        protected string c_pr_altera = "pr_montagem_carga_altera";
        protected string c_pr_seleciona = "pr_montagem_carga_seleciona";
        protected string c_pr_seleciona_paginada = "pr_montagem_carga_seleciona_paginada";

        protected string c_pr_seleciona_pedido_venda = "pr_montagem_carga_pedido_venda_seleciona";
        protected string c_pr_seleciona_agrupado = "pr_montagem_carga_seleciona_agrupado";
        protected string c_pr_seleciona_pedidos = "pr_montagem_carga_seleciona_pedidos";

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public clsMontagemCarga()
        {
            // Ids start at int.MinValue rather than 0, the same value callers elsewhere in this
            // class hand to MinValueToNull.
            v_cd_montagem_carga = int.MinValue;
            v_cd_pedido_venda = int.MinValue;

            v_ds_pedido_venda = string.Empty;

            // Starts with an empty table, so GerarXml before any load writes only the root element
            // with no order children.
            v_dt_pedido_venda = new DataTable();
        }
        /// <summary>
        /// Insere um registro na base de dados
        /// </summary>
        /// <returns>Identificador do registro incluído</returns>
        public int Inserir(int codigoUsuario)
        {
            // Convert.ToInt32 turns a null scalar into 0 but throws if the procedure returns
            // DBNull.
            int resposta = Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui,
                                                                    MinValueToNull(GerarXml(),
                                                                    codigoUsuario)));

            return resposta;

        }
        /// <summary>
        /// Altera um registro na base de dados
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Writes one dados_montagem_carga element per row of PedidosCarga, each holding the same
        /// cd_montagem_carga and that row's cd_pedido_venda. For example, id 7 with rows for orders
        /// 10 and 11 gives two elements, (7, 10) and (7, 11). Every row must have a cd_pedido_venda
        /// column, or the row indexer throws.
        /// </summary>
        public string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlWriter.WriteStartElement("xml");

            for (int i = 0; i < v_dt_pedido_venda.Rows.Count; i++)
            {
                xmlWriter.WriteStartElement("dados_montagem_carga");

                clsUtil.EscreverAtributo(xmlWriter, "cd_montagem_carga", v_cd_montagem_carga);
                clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", v_dt_pedido_venda.Rows[i]["cd_pedido_venda"]);

                xmlWriter.WriteEndElement();
            }
            // Close ends the still-open root element and flushes the writer, so the string read
            // next is complete.
            xmlWriter.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Exclui um registro na base de dados
        /// </summary>
        public void Excluir(int codigoMontagemCarga, int codigoUsuario)
        {
            // Deletes by the id passed in, not the loaded v_cd_montagem_carga.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoMontagemCarga, codigoUsuario));
        }
        /// <summary>
        /// Exclui um registro na base de dados
        /// </summary>
        public void ExcluirPedidoVenda(int codigoMontagemCarga, int codigoPedidoVenda, int codigoUsuario)
        {
            // Removes one order from one load, keyed by both ids.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui_pedido_venda, MinValueToNull(codigoMontagemCarga, codigoPedidoVenda, codigoUsuario));
        }
        /// <summary>
        /// Busca os dados do registro na base de dados.
        /// </summary>
        public DataTable Pesquisar(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda)
        {
            // Returns only the first result table; Carregar reads the second table from the same
            // procedure.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoMontagemCarga, codigoCliente, codigoPedidoVenda)).Tables[0];
        }

        public DataSet Pesquisar(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda, int pageSize, int pageNumber, string strSortExpression)
        {
            // Parameters are positional, so pageNumber goes before pageSize here, unlike the
            // method signature; the order must match the procedure's.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoMontagemCarga, codigoCliente, codigoPedidoVenda, pageNumber, pageSize, strSortExpression));
        }
        public DataSet PesquisarAgrupado(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda)
        {
            // Returns the whole DataSet, so callers pick the tables they need.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_agrupado, MinValueToNull(codigoMontagemCarga, codigoCliente, codigoPedidoVenda));
        }

        public DataTable PesquisarPedidoVenda(int codigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_pedido_venda, MinValueToNull(codigoPedidoVenda)).Tables[0];
        }

        public DataTable PesquisarPedidos(int codigoNotaFiscal, int codigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_pedidos, MinValueToNull(codigoNotaFiscal, codigoPedidoVenda)).Tables[0];
        }
        /// <summary>
        /// Carrega os dados do registro na base de dados.
        /// </summary>
        public virtual void Carregar(int codigoMontagemCarga)
        {
            // Only the load id filters this call; the client and order filters are passed as null.
            DataSet dsSelecionar = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoMontagemCarga, null, null));

            v_cd_montagem_carga = codigoMontagemCarga;
            // Replaces PedidosCarga with the second result table, dropping any rows set earlier;
            // the procedure must return at least two tables.
            v_dt_pedido_venda = dsSelecionar.Tables[1];

            // The extracted table is still referenced by the field after the DataSet is disposed.
            dsSelecionar.Dispose();
        }
    }
}
