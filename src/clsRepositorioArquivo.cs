/*
 * Keeps the keys of a file repository entry, such as production order, product, raw material,
 * purchase order, requisition, supplier and budget, plus a table of file rows. GerarXml turns the
 * keys and each row into one XML string that Inserir and both Alterar overloads send to their
 * procedures. The first Carregar filters by the given codes and the saved budget, fills the
 * product, supplier and budget fields from the second result table, and returns the first one.
 * Unset codes hold Int32.MinValue, and every call passes its values through MinValueToNull from
 * clsBase.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using System.IO;
using System.Web;

namespace lormero.Negocio
{
    [Serializable]
    public class clsRepositorioArquivo : clsBase
    {
        #region Constants

        /// <summary>
        /// Inserir uses the include procedure, both Alterar overloads use the alter procedure, and
        /// both Carregar overloads use the select procedure.
        /// </summary>
        protected const string c_pr_inclui = "pr_repositorio_arquivos_inclui";
        protected const string c_pr_altera = "pr_repositorio_arquivos_altera";
        protected const string c_pr_seleciona = "pr_repositorio_arquivos_seleciona";

        #endregion
        #region Private fields

        protected int v_cd_ordem_producao;
        /// <summary>
        /// GerarXml reads the columns nr_posicao_ordem_producao, ds_posicao_ordem_producao,
        /// ds_arquivo, ds_filename, cd_repositorio_arquivos and fg_anexa_arquivos_email by name
        /// from each row, so a table without one of them throws ArgumentException.
        /// </summary>
        protected DataTable dtItens;
        protected int v_cd_produto;
        protected string v_ds_produto;
        protected string v_nr_codigo_produto;
        protected int v_cd_pedido_compra;
        protected int v_cd_pedido_compra_materia_prima;
        protected int v_cd_pedido_compra_produto;
        protected int v_cd_materia_prima;
        protected int v_cd_requisicao_compra;
        protected int v_cd_fornecedor;
        protected string v_ds_fornecedor;
        protected int v_cd_orcamento;
        /// <summary>
        /// Budget used as the filter in the first Carregar; it is set only by the constructor and
        /// the Orcamento setter, so a load that replaces v_cd_orcamento leaves this value
        /// unchanged.
        /// </summary>
        protected int v_cd_orcamento_pesquisa;

        #endregion

        #region Properties

        /// <summary>
        /// Codigo da ordem de producao
        /// </summary>
        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }

        /// <summary>
        /// Datatable com os dados das posicoes
        /// </summary>
        public DataTable DtItens
        {
            get { return dtItens; }
            set { dtItens = value; }
        }

        /// <summary>
        /// Codigo do produto
        /// </summary>
        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        /// <summary>
        /// Codigo da Materia Prima
        /// </summary>
        public int CodigoMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        /// <summary>
        /// Numero Codigo do produto
        /// </summary>
        public string NrCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        /// <summary>
        /// Descricao do produto
        /// </summary>
        public string DescProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        /// <summary>
        /// Get e Set Codigo do Pedido de Compra
        /// </summary>
        public int PedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        /// <summary>
        /// Get e Set Codigo do Pedido de Compra da materia prima
        /// </summary>
        public int PedidoCompraMp
        {
            get { return v_cd_pedido_compra_materia_prima; }
            set { v_cd_pedido_compra_materia_prima = value; }
        }

        /// <summary>
        /// Get e Set Codigo do Pedido de Compra do produto
        /// </summary>
        public int PedidoCompraProd
        {
            get { return v_cd_pedido_compra_produto; }
            set { v_cd_pedido_compra_produto = value; }
        }

        /// <summary>
        /// Get e Set do codigo da requisicao de compra
        /// </summary>
        public int CodigoReqCompra
        {
            get { return v_cd_requisicao_compra; }
            set { v_cd_requisicao_compra = value; }
        }

        /// <summary>
        /// Get e Set do codigo do Fornecedor
        /// </summary>
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        /// <summary>
        /// Get e Set descricao do Fornecedor
        /// </summary>
        public string DescFornecedor
        {
            get { return v_ds_fornecedor; }
            set { v_ds_fornecedor = value; }
        }

        /// <summary>
        /// Get e Set do codigo do Orcamento
        /// </summary>
        public int Orcamento
        {
            get { return v_cd_orcamento; }
            // Setting the property writes both budget fields, so Orcamento = 7 makes the next
            // Carregar filter by 7. The getter returns v_cd_orcamento, which that Carregar may
            // overwrite with the budget it reads.
            set { v_cd_orcamento = value; v_cd_orcamento_pesquisa = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Starts every code at Int32.MinValue and every text at empty; dtItens starts as an empty
        /// table, so GerarXml then writes only the key attributes and no dado_arquivo elements.
        /// </summary>
        public clsRepositorioArquivo()
        {
            v_cd_ordem_producao = Int32.MinValue;
            dtItens = new DataTable();
            v_cd_produto = Int32.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            v_cd_pedido_compra = Int32.MinValue;
            v_cd_pedido_compra_materia_prima = Int32.MinValue;
            v_cd_pedido_compra_produto = Int32.MinValue;
            v_cd_materia_prima = Int32.MinValue;
            v_cd_fornecedor = Int32.MinValue;
            v_cd_requisicao_compra = Int32.MinValue;
            v_ds_fornecedor = String.Empty;
            v_cd_orcamento = Int32.MinValue;
            v_cd_orcamento_pesquisa = Int32.MinValue;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Produces xml &gt; dados_arquivos, with the key codes as attributes and one dado_arquivo
        /// child per row. v_cd_pedido_compra is not written; only the raw material and product
        /// purchase order codes are. Being virtual, a subclass's version is the one Inserir and
        /// Alterar send.
        /// </summary>
        protected virtual string GerarXml()
        {

            StringWriter sw = new StringWriter();
            XmlWriter xmlDoc = new XmlTextWriter(sw);

            xmlDoc.WriteStartElement("xml");
            xmlDoc.WriteStartElement("dados_arquivos");

            // The key attributes must come before the loop, because no attribute can be added to
            // dados_arquivos after its first child element starts.
            clsUtil.EscreverAtributo(xmlDoc, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(xmlDoc, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(xmlDoc, "cd_pedido_compra_materia_prima", v_cd_pedido_compra_materia_prima);
            clsUtil.EscreverAtributo(xmlDoc, "cd_pedido_compra_produto", v_cd_pedido_compra_produto);
            clsUtil.EscreverAtributo(xmlDoc, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(xmlDoc, "cd_requisicao_compra", v_cd_requisicao_compra);
            clsUtil.EscreverAtributo(xmlDoc, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xmlDoc, "cd_orcamento", v_cd_orcamento );

            // Rows are written in table order; each one becomes a dado_arquivo element whose six
            // attributes come from that row.
            foreach (DataRow drItem in dtItens.Rows)
            {
                xmlDoc.WriteStartElement("dado_arquivo");

                clsUtil.EscreverAtributo(xmlDoc, "nr_posicao_ordem_producao", drItem["nr_posicao_ordem_producao"]);
                clsUtil.EscreverAtributo(xmlDoc, "ds_posicao_ordem_producao", drItem["ds_posicao_ordem_producao"]);
                clsUtil.EscreverAtributo(xmlDoc, "ds_arquivo", drItem["ds_arquivo"]);
                clsUtil.EscreverAtributo(xmlDoc, "ds_filename", drItem["ds_filename"]);
                clsUtil.EscreverAtributo(xmlDoc, "cd_repositorio_arquivos", drItem["cd_repositorio_arquivos"]);
                clsUtil.EscreverAtributo(xmlDoc, "fg_anexa_arquivos_email", drItem["fg_anexa_arquivos_email"]);

                xmlDoc.WriteEndElement();
            }

            // Closes dados_arquivos and then xml, matching the two elements opened at the top.
            xmlDoc.WriteEndElement();
            xmlDoc.WriteEndElement();

            // Close flushes pending output into sw, so the string returned next is complete.
            xmlDoc.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Returns the file rows from the first result table. The second table, when present, is
        /// read as header data describing the product, purchase order, supplier and budget.
        /// </summary>
        public DataTable Carregar(int codigoOrdemProducao, int codigoProduto, int codigoPedidoCompraMp, int codigoPedidoCompraProd, int codigoMateriaPrima, int codigoReqCompra, int codigoFornecedor)
        {

            // Parameter order must match the procedure: the second position is filled with
            // String.Empty, and the budget is the one set through Orcamento, not an argument.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducao, String.Empty, codigoProduto, codigoPedidoCompraMp, codigoPedidoCompraProd, codigoMateriaPrima, codigoReqCompra, codigoFornecedor, v_cd_orcamento_pesquisa));

            // Only the first header row is read, and only if one exists; with no rows the
            // descriptive fields keep their previous values.
            if (ds.Tables[1].Rows.Count > 0)
            {
                // DBNull becomes an empty string, which matches the constructor default for text
                // fields.
                v_nr_codigo_produto = ds.Tables[1].Rows[0]["nr_codigo_produto"] == DBNull.Value ? String.Empty : ds.Tables[1].Rows[0]["nr_codigo_produto"].ToString();
                v_ds_produto = ds.Tables[1].Rows[0]["ds_produto"] == DBNull.Value ? String.Empty : ds.Tables[1].Rows[0]["ds_produto"].ToString();
                v_cd_pedido_compra = CarregaDataRowInt(ds.Tables[1].Rows[0], "cd_pedido_compra");
                v_cd_fornecedor = CarregaDataRowInt(ds.Tables[1].Rows[0], "cd_fornecedor");
                v_ds_fornecedor = ds.Tables[1].Rows[0]["ds_nome_fantasia"] == DBNull.Value ? String.Empty : ds.Tables[1].Rows[0]["ds_nome_fantasia"].ToString();
                // The loaded budget is not the one a later call filters by.
                v_cd_orcamento = CarregaDataRowInt(ds.Tables[1].Rows[0], "cd_orcamento" );
            }
                        

            return ds.Tables[0];
        }

        /// <summary>
        /// Sends only the production order and position number to the select procedure and returns
        /// its first table, without reading any header table or changing this object's fields.
        /// </summary>
        public DataTable Carregar(int codigoOrdemProducao, int numeroPosicaoOrdemProducao, int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducao, numeroPosicaoOrdemProducao)).Tables[0];
        }

        /// <summary>
        /// Serializes the current keys and dtItens and inserts them with the user code, so DtItens
        /// and the code properties must be set first.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Same as calling the two-argument overload with existeDiretorio set to false.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario, false));
        }

        public void Alterar(int codigoUsuario, bool existeDiretorio)
        {
            // The flag is passed to the alter procedure as a third argument after the XML and the
            // user code.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario, existeDiretorio));
        }

        #endregion

    }
}
