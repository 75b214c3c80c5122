/*
 * Moves data between two databases: the one reached through SqlHelper with v_connectionstring, and
 * the site's MySQL database, whose connection string comes from
 * clsConfiguracaoSistema.ConexaoSite. Carregar fills the product and category tables that Inserir
 * pushes to the site and GerarXml serializes. AtualizaEstoque fills the stock table that
 * InserirEstoque writes. CarregarPedido reads open site orders, flags them and registers their
 * customers, and InserirPedido then sends each order to the SqlHelper database as XML.
 * AtualizaStatusPedido copies the status of invoiced orders back to the site, and each loader must
 * run before its consumer on the same instance because they share the DataTable fields.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using MySql.Data.MySqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
   
    /// <summary>
    /// Keeps the working tables between calls; every method that talks to the site builds its own
    /// MySqlConnection and opens and closes it around each statement rather than sharing one.
    /// </summary>
    public class clsJoomla : clsBase
    {

        #region Atributos

        /// <summary>
        /// Product rows from the second result table of c_pr_ecommerce_seleciona_produto; Inserir
        /// reads cd_produto, ds_produto, cd_executivo_conta, categoria_produto and vlr_preco_venda
        /// from it, and GerarXml reads further columns.
        /// </summary>
        protected DataTable v_arr_produto;
        /// <summary>
        /// Category rows from the first result table of the same call; Inserir reads their
        /// categoria, pai and descricao columns.
        /// </summary>
        protected DataTable v_arr_categoria;
        /// <summary>
        /// Stock rows set by AtualizaEstoque; while this is still null, InserirEstoque does
        /// nothing.
        /// </summary>
        protected DataTable v_arr_estoque;
        /// <summary>
        /// Site orders read by CarregarPedido, sorted by order_id; row N here and row N of
        /// v_arr_cliente describe the same order.
        /// </summary>
        private DataTable v_arr_pedido;
        private DataTable v_arr_pedido_produto;
        /// <summary>
        /// Customer rows joined to orders; an order can appear on several consecutive rows here.
        /// </summary>
        private DataTable v_arr_cliente_pedido;
        /// <summary>
        /// Four codes per order, returned by c_pr_atualiza_cliente_erp, in the same row order as
        /// v_arr_pedido.
        /// </summary>
        private DataTable v_arr_cliente;
        /// <summary>
        /// Procedure names handed to SqlHelper; changing one retargets every call that uses that
        /// field.
        /// </summary>
        protected String c_pr_ecommerce_seleciona_produto = "pr_ecommerce_seleciona_produto";
        protected String c_pr_ecommerce_atualiza_estoque = "pr_ecommerce_atualiza_estoque";
        protected String c_pr_atualiza_cliente_erp = "pr_atualiza_cliente_erp";
        protected String c_pr_pedido_venda_inclui = "pr_pedido_venda_site_inclui";
        protected int v_cd_pedido_venda;
        protected String c_pr_ecommerce_seleciona_pedido_faturado = "pr_ecommerce_seleciona_pedido_faturado";

        #endregion

        #region Construtores

        #endregion

        #region Propriedades

        /// <summary>
        /// The setter replaces the same table that Inserir and GerarXml read, so a caller can
        /// supply rows without calling Carregar.
        /// </summary>
        public DataTable Produto
        {
            get { return v_arr_produto; }
            set { v_arr_produto = value; }
        }

        public DataTable Categoria
        {
            get { return v_arr_categoria; }
            set { v_arr_categoria = value; }
        }

        protected DataTable Pedido
        {
            get { return v_arr_pedido; }
            set { v_arr_pedido = value; }
        }

        protected DataTable PedidoProduto
        {
            get { return v_arr_pedido_produto; }
            set { v_arr_pedido_produto = value; }
        }

        protected DataTable ClientePedido
        {
            get { return v_arr_cliente_pedido; }
            set { v_arr_cliente_pedido = value; }
        }

        /// <summary>
        /// InserirPedido reads the field behind this property by row index, so replacing it changes
        /// the codes sent for each order.
        /// </summary>
        public DataTable Cliente
        {
            get { return v_arr_cliente; }
            set { v_arr_cliente = value; }
        }

        /// <summary>
        /// Invoiced orders loaded by AtualizaStatusPedido on each call; cd_pedido_venda_site holds
        /// the site order_id and ind_status_pedido_venda the status written back.
        /// </summary>
        private DataTable v_arr_pedido_venda;

        public DataTable PedidoVenda
        {
            get { return v_arr_pedido_venda; }
            set { v_arr_pedido_venda = value; }
        }
             


     
        #endregion

        #region Funções Públicas

        /// <summary>
        /// Replaces Cliente with an empty table, so codes from an earlier CarregarPedido run are
        /// dropped. The columns are typed int, so each value copied in from the procedure result
        /// must convert to int or be DBNull, or the row assignment throws.
        /// </summary>
        public void CarregarCliente()
        {
            Cliente = new DataTable();
            Cliente.Columns.Add("cd_cliente", typeof(int));
            Cliente.Columns.Add("cd_endereco", typeof(int));
            Cliente.Columns.Add("cd_pessoa", typeof(int));
            Cliente.Columns.Add("cd_telefone", typeof(int));

        }

        /// <summary>
        /// Both tables come from one procedure call and their positions matter: table 0 becomes
        /// categories and table 1 products. A result with fewer than two tables makes Tables[1]
        /// throw before either field is set.
        /// </summary>
        public void Carregar(int codigoProduto)
        {

            DataSet v_dts = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_seleciona_produto, MinValueToNull(codigoProduto));
            v_arr_produto = v_dts.Tables[1];
            v_arr_categoria = v_dts.Tables[0];
            // The DataSet is disposed once the fields hold its two tables.
            v_dts.Dispose();
        }

        /// <summary>
        /// Only loads stock rows; nothing reaches the site until InserirEstoque runs on the same
        /// instance.
        /// </summary>
        public virtual void AtualizaEstoque()
        {

            DataSet v_dts = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_ecommerce_atualiza_estoque);
            v_arr_estoque = v_dts.Tables[0];
            v_dts.Dispose();

        }

        /// <summary>
        /// Runs three reads with the same filter (status P, C or F and fg_baixado_site null), flags
        /// the orders read, then asks the SqlHelper database for customer codes for each order. A
        /// failed read closes the connection and rethrows. A MySqlException in the flagging step
        /// returns early, leaving Pedido and PedidoProduto filled but Cliente untouched.
        /// </summary>
        public virtual void CarregarPedido(Int32 CodigoUsuarioAdm)
        {

            MySqlConnection connection = null;
	        // The configuration is loaded again on every call, so a changed ConexaoSite takes
	        // effect without creating a new object.
	        clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
	        configuracao.Carregar();
            string connectionStr = configuracao.ConexaoSite;
            connection = new MySqlConnection(connectionStr);

            DataTable v_dtb_pedido = new DataTable();
            DataTable v_dtb_pedido_produto = new DataTable();
            DataTable v_dtb_cliente_pedido = new DataTable();


            try
            {
                // Closing in the catch as well as the try keeps the connection reusable for the
                // next block, since Open on an already open MySqlConnection throws.
                connection.Open();
                // Sorting by order_id here and in the customer query keeps Pedido row N and the
                // Nth distinct order of ClientePedido on the same order.
                String strSQLPedido = "SELECT * FROM `jos_vm_orders` where order_status in ('P','C','F') and fg_baixado_site is null order by order_id";
                MySqlCommand sqlCommand = new MySqlCommand(strSQLPedido, connection);
                MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter(sqlCommand);
                mysqlDataAd.Fill(v_dtb_pedido);
                Pedido = v_dtb_pedido;
                            
                connection.Close();

            }
            catch (Exception erro)
            {
                connection.Close();
                throw;
            }

            try
            {
                connection.Open();
                // This query filters on the item's own order_status, so an item appears only when
                // its row has P, C or F. The order is excluded through fg_baixado_site.
                // InserirPedido matches these rows to orders by their order_id column.
                String strSQLPedidoProduto = "SELECT * FROM jos_vm_order_item INNER JOIN jos_vm_orders ON jos_vm_order_item.order_id = "+
                    "jos_vm_orders.order_id WHERE jos_vm_order_item.order_status IN ('P','C','F') AND jos_vm_orders.fg_baixado_site is null";
                MySqlCommand sqlCommand = new MySqlCommand(strSQLPedidoProduto, connection);
                MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter(sqlCommand);
                mysqlDataAd.Fill(v_dtb_pedido_produto);
                PedidoProduto = v_dtb_pedido_produto;
                connection.Close();

            }
            catch (Exception erro)
            {
                connection.Close();
                throw;
            }

            try
            {
                connection.Open();
                // Because of the inner join, an order with no jos_vm_order_user_info row is absent
                // here. An order with several such rows appears on adjacent rows because of the
                // order by.
                String strSQLClientePedido = "SELECT `jos_vm_order_user_info`.first_name, `jos_vm_order_user_info`.last_name,`jos_vm_order_user_info`.phone_1,"+
                    " `jos_vm_order_user_info`.phone_2, `jos_vm_order_user_info`.fax, `jos_vm_order_user_info`.address_1, `jos_vm_order_user_info`.address_2,"+
                    " `jos_vm_order_user_info`.city, `jos_vm_order_user_info`.state, `jos_vm_order_user_info`.country, `jos_vm_order_user_info`.zip, "+
                    "`jos_vm_order_user_info`.user_email, `jos_vm_order_user_info`.vm_numero, `jos_vm_order_user_info`.vm_complemento, `jos_vm_orders`.order_id "+
                    "from `jos_vm_orders` inner join `jos_vm_order_user_info` on `jos_vm_orders`.order_id = `jos_vm_order_user_info`.order_id "+
                    "where `jos_vm_orders`.order_status in ('P','C','F') and jos_vm_orders.fg_baixado_site is null order by `jos_vm_orders`.order_id";
                MySqlCommand sqlCommand = new MySqlCommand(strSQLClientePedido, connection);
                MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter(sqlCommand);
                mysqlDataAd.Fill(v_dtb_cliente_pedido);
                ClientePedido = v_dtb_cliente_pedido;
                connection.Close();

            }
            catch (Exception erro)
            {
                connection.Close();
                throw;
            }

            /* baixa os pedidos*/
            try
            { 
                // This update flags only the orders read above that are still in P, C or F.
                String v_ids_pedido = "NULL";
                MySqlCommand mysqlCommand = new MySqlCommand();
                // Builds the IN list with one parameter per order. Parameters.Count is read before
                // AddWithValue on both lines, so text and parameter share an index: with two
                // orders the list becomes NULL,@order_id0,@order_id1. The leading NULL keeps the
                // list valid when no order was read; order_id in (NULL) matches no row, so nothing
                // is flagged.
                foreach (DataRow v_drw_pedido in v_dtb_pedido.Rows)
                {
                    v_ids_pedido += ",@order_id" + mysqlCommand.Parameters.Count;
                    mysqlCommand.Parameters.AddWithValue("@order_id" + mysqlCommand.Parameters.Count, v_drw_pedido["order_id"]);
                }
                mysqlCommand.CommandText = "update `jos_vm_orders` set fg_baixado_site = 1 where order_status in ('P','C','F') and order_id in (" + v_ids_pedido + ")";
                mysqlCommand.Connection = connection;
                MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter();
                connection.Open();
                // Once fg_baixado_site is 1, the order drops out of all three reads on later
                // calls. The flag is set before any customer or order procedure runs.
                mysqlCommand.ExecuteNonQuery();
                connection.Close();
            }
            catch (MySqlException mysqlEx)
            {
                connection.Close();
                return;
            }

            // One Cliente row is created per order, from its first ClientePedido row. InserirPedido reads Cliente row N
            // together with Pedido row N, so this loop must keep that count and order.
            if (v_arr_cliente_pedido.Rows.Count > 0)
            {
                // Runs only when there is at least one customer row, so with no orders Cliente
                // keeps whatever table it held before.
                CarregarCliente();
                for (int contador = 0; contador < v_arr_cliente_pedido.Rows.Count - 0; contador++)
                {
                    // Skips a row whose order_id, compared as text, equals the previous row's
                    // order_id. For example, rows for orders 7, 7, 9 produce two procedure calls,
                    // for 7 and 9. This depends on the query's order by placing duplicates next to
                    // each other.
                    if (contador > 0 && v_arr_cliente_pedido.Rows[contador]["order_id"].ToString() == v_arr_cliente_pedido.Rows[contador - 1]["order_id"].ToString())
                        continue;
                    // One procedure call per order. Its first result table is expected to
                    // hold at least one row with the four generated codes.
                    DataSet v_dts = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_atualiza_cliente_erp,
                   MinValueToNull((v_arr_cliente_pedido.Rows[contador]["first_name"] + " " + v_arr_cliente_pedido.Rows[contador]["last_name"]).Trim(),
                   v_arr_cliente_pedido.Rows[contador]["first_name"],
                   v_arr_cliente_pedido.Rows[contador]["phone_1"],
                   v_arr_cliente_pedido.Rows[contador]["phone_2"],
                   v_arr_cliente_pedido.Rows[contador]["fax"],
                   v_arr_cliente_pedido.Rows[contador]["address_1"],
                   v_arr_cliente_pedido.Rows[contador]["address_2"],
                   v_arr_cliente_pedido.Rows[contador]["city"],
                   v_arr_cliente_pedido.Rows[contador]["state"],
                   v_arr_cliente_pedido.Rows[contador]["country"],
                   v_arr_cliente_pedido.Rows[contador]["zip"],
                   v_arr_cliente_pedido.Rows[contador]["user_email"],
                   v_arr_cliente_pedido.Rows[contador]["vm_numero"],
                   v_arr_cliente_pedido.Rows[contador]["vm_complemento"],
                   CodigoUsuarioAdm));


                    // Takes the four codes from the first row of the procedure's first table. An
                    // empty table makes Rows[0] throw, ending the method with only the Cliente
                    // rows built so far.
                    DataRow v_drw_cliente = Cliente.NewRow();
                    v_drw_cliente["cd_cliente"] = v_dts.Tables[0].Rows[0]["cd_cliente"];
                    v_drw_cliente["cd_endereco"] = v_dts.Tables[0].Rows[0]["cd_endereco"];
                    v_drw_cliente["cd_pessoa"] = v_dts.Tables[0].Rows[0]["cd_pessoa"];
                    v_drw_cliente["cd_telefone"] = v_dts.Tables[0].Rows[0]["cd_telefone"];
                    Cliente.Rows.Add(v_drw_cliente);
                }

            }
           
        }

        /// <summary>
        /// Pushes the categories and products loaded by Carregar to the site. Categories are
        /// replaced as a whole. Each product is updated or inserted by sku, and then its category
        /// link and its price are updated or inserted by product_id. Carregar must run first,
        /// because v_arr_categoria is read without a null check.
        /// </summary>
        public virtual void Inserir(int codigoUsuario)
        {
            MySqlConnection connection = null;
            clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
            configuracao.Carregar();
            string connectionStr = configuracao.ConexaoSite;
            connection = new MySqlConnection(connectionStr);

            DataTable v_arr_dados_produto = new DataTable();
            DataTable v_arr_joomla = new DataTable();
            DataTable v_arr_dados_preco = new DataTable();
            DataTable v_arr_dados_categoria = new DataTable();
            DataTable v_arr_dados_outros = new DataTable();

            /*Início Categoria Produto*/
            if (v_arr_categoria.Rows.Count > 0)
            {
                // Both category tables are emptied only when categories were returned. A failed
                // delete is caught, the connection is closed, and the inserts still run.
                try
                {
                    connection.Open();
                    String strSQL = "delete from `jos_vm_category`";
                    MySqlCommand sqlCommand = new MySqlCommand(strSQL, connection);
                    MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter();
                    sqlCommand.ExecuteNonQuery();
                    connection.Close();

                }
                catch (Exception erro)
                {
                    connection.Close();
                }

                try
                {
                    connection.Open();
                    String strSQL = "delete from `jos_vm_category_xref`";
                    MySqlCommand sqlCommand = new MySqlCommand(strSQL, connection);
                    MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter();
                    sqlCommand.ExecuteNonQuery();
                    connection.Close();

                }
                catch (Exception erro)
                {
                    connection.Close();
                }

                for (int contador = 0; contador < v_arr_categoria.Rows.Count - 0; contador++)
                {


                    // category_id is the categoria code itself, so the ids are the same on both
                    // sides. Vendor 1, browse page gk_browse and 3 products per row are fixed for
                    // every category. Only the description is passed as a parameter; the id is
                    // embedded after Convert.ToInt32.
                    String sql = "insert into jos_vm_category(category_id, vendor_id, category_name, category_browsepage, products_per_row)" + "VAlUES(" + Convert.ToInt32(v_arr_categoria.Rows[contador]["categoria"]) + ",1," + "@descricao" + ",'gk_browse',3)";
                    MySqlCommand mysqlCommand = new MySqlCommand(sql, connection); 
                    mysqlCommand.Parameters.AddWithValue("@descricao", v_arr_categoria.Rows[contador]["descricao"].ToString());
                    MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter();
                    
                    try
                    {
                        connection.Open();
                        mysqlCommand.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch (MySqlException mysqlEx)
                    {
                        // A MySqlException on either category insert returns from Inserir, so the
                        // remaining categories and the whole product section are skipped.
                        connection.Close();
                        return;
                    }

                    // Links child categoria to parent pai; for example, categoria 12 with pai 3
                    // inserts the row (3, 12).
                    String sql2 = "insert into jos_vm_category_xref(category_parent_id,category_child_id)" + "VALUES(" + Convert.ToInt32(v_arr_categoria.Rows[contador]["pai"]) + "," + "@categoria" + ")";
                    MySqlCommand mysqlCommand2 = new MySqlCommand(sql2, connection); 
                    mysqlCommand2.Parameters.AddWithValue("@categoria", v_arr_categoria.Rows[contador]["categoria"].ToString());
                    MySqlDataAdapter mysqlDataAd2 = new MySqlDataAdapter();

                    try
                    {
                        connection.Open();
                        mysqlCommand2.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch (MySqlException mysqlEx)
                    {
                        connection.Close();
                        return;
                    }
                }

            }
            /*Fim Cadastro Categoria Produto*/


            /*inicio cadastro produto*/
            if (v_arr_produto != null)
            {
                // Products are processed in table order, and the failure handling differs by step.
                // A failed update of the product, its category link or its price, and a failed
                // price insert, use break and end the loop. A failed product insert uses continue
                // and moves to the next product. A failed category-link insert is ignored.
                for (int contador = 0; contador < v_arr_produto.Rows.Count - 0; contador++)
                {
                    // These tables are created fresh for each product because Fill appends rows.
                    // Reused tables would keep the previous product's rows, and Rows[0] would
                    // point at them.
                    v_arr_dados_produto = new DataTable();
                    v_arr_dados_preco = new DataTable();
                    v_arr_dados_categoria = new DataTable();
                    v_arr_dados_outros = new DataTable();
                    v_arr_joomla = new DataTable();


                    try
                    {
                        connection.Open();
                        // The sku is compared as a quoted string built from the int cd_produto;
                        // for example, cd_produto 123 gives where product_sku = '123'.
                        String strSQLProdSku = "Select product_sku from `jos_vm_product` where product_sku = " + "'" + Convert.ToInt32(v_arr_produto.Rows[contador]["cd_produto"]) + "'";
                        MySqlCommand commandProdSku = new MySqlCommand(strSQLProdSku, connection);
                        MySqlDataAdapter mysqlDataAdProd = new MySqlDataAdapter(commandProdSku);
                        mysqlDataAdProd.Fill(v_arr_dados_produto);
                        connection.Close();

                    }
                    catch (Exception erro)
                    {
                        connection.Close();
                    }

                    /*Alterar produto no joomla*/
                    if (v_arr_dados_produto.Rows.Count != 0)
                    {
                  
                        // vendor_id takes cd_executivo_conta and product_sku is rewritten to the
                        // same cd_produto text, so the row still matches the later sku lookups.
                        String strSQL = "update `jos_vm_product`" +
                        " set vendor_id = " + Convert.ToInt32(v_arr_produto.Rows[contador]["cd_executivo_conta"].ToString()) +
                        ", product_parent_id = '0'" +
                        ", product_sku = @product_sku" +
                        " , product_name = @product_name" +
                        " where `jos_vm_product`.`product_sku` = " + Convert.ToInt32(v_arr_produto.Rows[contador]["cd_produto"]) + "";


                        MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter();
                        MySqlCommand mysqlCommand = new MySqlCommand(strSQL, connection);
                        mysqlCommand.Parameters.AddWithValue("@product_sku", v_arr_produto.Rows[contador]["cd_produto"].ToString());
                        mysqlCommand.Parameters.AddWithValue("@product_name", v_arr_produto.Rows[contador]["ds_produto"].ToString());
                        try
                        {
                            connection.Open();
                            mysqlCommand.ExecuteNonQuery();
                            connection.Close();
                        }
                        catch (MySqlException mysqlEx)
                        {
                            connection.Close();
                            break;
                        }

                    }
                    else
                    /*caso não exista produto ele insere*/
                    {
                        // New products start with stock 0 and sales 0; InserirEstoque later sets
                        // product_in_stock through the same sku.
                        String sql2 = "Insert into jos_vm_product(vendor_id, product_parent_id, product_sku, product_in_stock, product_name, product_sales)" +
                        "VALUES(" + Convert.ToInt32(v_arr_produto.Rows[contador]["cd_executivo_conta"]) + ",'0'," + "'" + Convert.ToInt32(v_arr_produto.Rows[contador]["cd_produto"]) + "',0" + ",@product_name,0)";

                        MySqlCommand mysqlCommand2 = new MySqlCommand(sql2, connection);
                        mysqlCommand2.Parameters.AddWithValue("@product_name", v_arr_produto.Rows[contador]["ds_produto"].ToString());
                        MySqlDataAdapter mysqlDataAd2 = new MySqlDataAdapter();
                        try
                        {
                            connection.Open();
                            mysqlCommand2.ExecuteNonQuery();
                            connection.Close();
                        }
                        catch (MySqlException mysqlEx)
                        {
                            connection.Close();
                            continue;
                        }


                    }

                    try
                    {
                        connection.Open();
                        // Reads back the site product_id, which the category and price steps use
                        // as their key, whether the product was just inserted or updated.
                        String strSQLProduto = "Select product_id from `jos_vm_product` where product_sku = " + "'" + Convert.ToInt32(v_arr_produto.Rows[contador]["cd_produto"]) + "'";
                        MySqlCommand commandProdSku = new MySqlCommand(strSQLProduto, connection);
                        MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter(commandProdSku);
                        mysqlDataAd.Fill(v_arr_joomla);
                        connection.Close();

                    }
                    catch (Exception erro)
                    {
                        connection.Close();
                    }

                    try
                    {
                        // Looks for an existing category link for this product_id to choose
                        // between the update and the insert below.
                        connection.Open();
                        /*Inicio Tabela Categoria x Produto*/
                        String strSQLCategorias = "select product_id from `jos_vm_product_category_xref` where product_id = " + "'" + Convert.ToInt32(v_arr_joomla.Rows[0]["product_id"]) + "'";
                        MySqlCommand commandCategorias = new MySqlCommand(strSQLCategorias, connection);
                        MySqlDataAdapter mysqlDataAdCategorias = new MySqlDataAdapter(commandCategorias);
                        mysqlDataAdCategorias.Fill(v_arr_dados_categoria);
                        connection.Close();
                    }
                    catch (Exception erro)
                    {
                        connection.Close();
                    }

                    /* Atualizar */
                    if (v_arr_dados_categoria.Rows.Count > 0)
                    {
                        // Every link row of this product_id gets category_id categoria_produto;
                        // for example, product 55 moved from category 4 to 9 ends with the row (9,
                        // 55).
                        String strSQL = "update `jos_vm_product_category_xref` set category_id  = " + Convert.ToInt32(v_arr_produto.Rows[contador]["categoria_produto"].ToString()) +
                        ", product_id = " + Convert.ToInt32(v_arr_joomla.Rows[0]["product_id"]) +
                        " where `jos_vm_product_category_xref`.`product_id` = " + Convert.ToInt32(v_arr_dados_categoria.Rows[0]["product_id"]) + "";

                        MySqlDataAdapter mysqlDataAdCom = new MySqlDataAdapter();
                        MySqlCommand mysqlCommand = new MySqlCommand(strSQL, connection);
                        try
                        {
                            connection.Open();
                            mysqlCommand.ExecuteNonQuery();
                            connection.Close();
                        }
                        catch (MySqlException mysqlEx)
                        {
                            connection.Close();
                            break;
                        }

                    }
                    /*INSERT*/
                    else
                    {
                        String strSQL = "Insert into jos_vm_product_category_xref(category_id, product_id)" +
                        "VALUES(" + Convert.ToInt32(v_arr_produto.Rows[contador]["categoria_produto"]) + "," + Convert.ToInt32(v_arr_joomla.Rows[0]["product_id"]) + ")";

                        MySqlCommand mysqlCommand = new MySqlCommand(strSQL, connection);
                        MySqlDataAdapter mysqlDataAdCom = new MySqlDataAdapter();
                        try
                        {
                            connection.Open();
                            mysqlCommand.ExecuteNonQuery();
                            connection.Close();
                        }
                        catch (MySqlException mysqlEx)
                        {
                            connection.Close();
                        }


                    }
                    /*Fim Tabela Categoria x Produto*/

                    try
                    {
                        // Reads product_id by sku again; the price steps take it from this table
                        // rather than from v_arr_joomla.
                        connection.Open();
                        String strSQLProdSku = "select product_id from `jos_vm_product` where product_sku = " + "'" + Convert.ToInt32(v_arr_produto.Rows[contador]["cd_produto"]) + "'";
                        MySqlCommand commandProdSku = new MySqlCommand(strSQLProdSku, connection);
                        MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter(commandProdSku);
                        mysqlDataAd.Fill(v_arr_dados_outros);
                        connection.Close();
                    }
                    catch (Exception erro)
                    {
                        connection.Close();
                    }

                    try
                    {
                        connection.Open();
                        String strSQLPrecos = "select product_id from `jos_vm_product_price` where product_id = " + "'" + Convert.ToInt32(v_arr_dados_outros.Rows[0]["product_id"]) + "'";
                        MySqlCommand commandPrecos = new MySqlCommand(strSQLPrecos, connection);
                        MySqlDataAdapter mysqlDataAdPrec = new MySqlDataAdapter(commandPrecos);
                        mysqlDataAdPrec.Fill(v_arr_dados_preco);
                        connection.Close();
                    }
                    catch (Exception erro)
                    {
                        connection.Close();
                    }

                    /*caso seja necessário atualizar o preço*/
                    if (v_arr_dados_preco.Rows.Count > 0)
                    {
                        // Overwrites the price of the matching product_id. This branch converts
                        // vlr_preco_venda to decimal, while the insert branch passes the raw
                        // value.
                        String strSQL = "update `jos_vm_product_price` set product_price = @product_price" +
                        " where  product_id = @product_id";

                        MySqlCommand mysqlCommand = new MySqlCommand(strSQL, connection);
                        mysqlCommand.Parameters.AddWithValue("@product_price", Convert.ToDecimal(v_arr_produto.Rows[contador]["vlr_preco_venda"]));
                        mysqlCommand.Parameters.AddWithValue("@product_id", v_arr_dados_preco.Rows[0]["product_id"]);
                        MySqlDataAdapter mysqlDataAdCom = new MySqlDataAdapter();
                        try
                        {
                            connection.Open();
                            mysqlCommand.ExecuteNonQuery();
                            connection.Close();
                        }
                        catch (MySqlException mysqlEx)
                        {
                            connection.Close();
                            break;
                        }
                    }
                    else

                    /*caso produto não tenha preco*/
                    {
                        // A new price row always gets quantity range 0 to 0 and shopper group 5.
                        String strSQL = "Insert into jos_vm_product_price(product_id, product_price, price_quantity_start, price_quantity_end, shopper_group_id)" +
                        "VALUES(" + Convert.ToInt32(v_arr_dados_outros.Rows[0]["product_id"]) +
                        ",@product_price,0,0,5)";

                        MySqlCommand mysqlCommand = new MySqlCommand(strSQL, connection);
                        mysqlCommand.Parameters.AddWithValue("@product_price", v_arr_produto.Rows[contador]["vlr_preco_venda"]);
                        MySqlDataAdapter mysqlDataAdCom = new MySqlDataAdapter();
                        try
                        {
                            connection.Open();
                            mysqlCommand.ExecuteNonQuery();
                            connection.Close();
                        }
                        catch (MySqlException mysqlEx)
                        {
                            connection.Close();
                            break;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Writes each stock quantity loaded by AtualizaEstoque to the site product with the same
        /// sku, loading the configuration and creating a connection for every row. For example,
        /// cd_produto 45 with nr_quantidade_atual 10 sets product_in_stock to 10 where product_sku
        /// = 45. A MySqlException stops the remaining rows.
        /// </summary>
        public void InserirEstoque()
        {
            MySqlConnection connection = null;
           

            if (v_arr_estoque != null)
            {
                for (int contador = 0; contador < v_arr_estoque.Rows.Count - 0; contador++)
                {
                    String sql;

                    clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
                    configuracao.Carregar();
                    string connectionStr = configuracao.ConexaoSite;
                    connection = new MySqlConnection(connectionStr);

                    sql = "update `jos_vm_product` set product_in_stock = @product_in_stock" +
                        " where product_sku = " + Convert.ToInt32(v_arr_estoque.Rows[contador]["cd_produto"]) + "";

                    MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter();
                    MySqlCommand mysqlCommand = new MySqlCommand(sql, connection);
                    mysqlCommand.Parameters.AddWithValue("@product_in_stock", v_arr_estoque.Rows[contador]["nr_quantidade_atual"]);
                    try
                    {
                        connection.Open();
                        mysqlCommand.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch (MySqlException mysqlEx)
                    {
                        connection.Close();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends each order read by CarregarPedido as one XML document through
        /// c_pr_pedido_venda_inclui, with one ExecuteScalar per order. Order row N takes its
        /// customer codes from Cliente row N, so CarregarPedido must have completed with Cliente
        /// holding at least as many rows as Pedido, or Rows[linha] throws.
        /// </summary>
        public void InserirPedido(int codigoUsuario)
        {
            if (v_arr_pedido.Rows.Count > 0)
            {
                for (int linha = 0; linha < v_arr_pedido.Rows.Count; linha++)
                {
                    // The layout is an xml root, then dados_pedido_venda, then a dado_pedido_venda
                    // element whose attributes form the order header. Item elements are nested
                    // inside that header element, because it is still open when they are written.
                    // The writer is closed before writerString.ToString() so the text passed to
                    // the procedure is complete.
                    StringWriter writerString = new StringWriter();
                    XmlWriter writer = new XmlTextWriter(writerString);
                    writer.WriteStartElement("xml");
                    //escreve a tag do pai, dados_pedido_venda
                    writer.WriteStartElement("dados_pedido_venda");
                    //escreve a tag do filho respectivo
                    writer.WriteStartElement("dado_pedido_venda");
                    clsUtil.EscreverAtributo(writer, "cd_cliente", v_arr_cliente.Rows[linha]["cd_cliente"]);
                    clsUtil.EscreverAtributo(writer, "cd_endereco_cliente", v_arr_cliente.Rows[linha]["cd_endereco"]);
                    clsUtil.EscreverAtributo(writer, "cd_pessoa", v_arr_cliente.Rows[linha]["cd_pessoa"]);
                    clsUtil.EscreverAtributo(writer, "cd_telefone", v_arr_cliente.Rows[linha]["cd_telefone"]);
                    // The exchange indicator, exchange rate, status and commission are fixed for
                    // every order at 1, 1, 1 and 0.
                    clsUtil.EscreverAtributo(writer, "ind_dolar_faturamento", 1);
                    clsUtil.EscreverAtributo(writer, "vlr_dolar_faturamento", 1);
                    clsUtil.EscreverAtributo(writer, "ind_status_pedido_venda", 1);
                    clsUtil.EscreverAtributo(writer, "vlr_comissao", 0);
                    clsUtil.EscreverAtributo(writer, "vlr_total", v_arr_pedido.Rows[linha]["order_total"]);
                    // ind_pagamento receives the site order_status letter (P, C or F) unchanged.
                    clsUtil.EscreverAtributo(writer, "ind_pagamento", v_arr_pedido.Rows[linha]["order_status"]);
                    clsUtil.EscreverAtributo(writer, "cd_pedido_venda_site", v_arr_pedido.Rows[linha]["order_id"]);
                    //escreve a tag do filho respectivo
                    if (v_arr_pedido_produto.Rows.Count > 0)
                    {
                        // Every item row is scanned for each order and matched by order_id as
                        // text, so items need not be grouped; the work grows with orders times
                        // items.
                        for (int pedido_prod = 0; pedido_prod < v_arr_pedido_produto.Rows.Count; pedido_prod++)
                        {
                            if (v_arr_pedido.Rows[linha]["order_id"].ToString() == v_arr_pedido_produto.Rows[pedido_prod]["order_id"].ToString())
                            {
                                writer.WriteStartElement("dado_pedido_venda_produto");
                                clsUtil.EscreverAtributo(writer, "vlr_produto", v_arr_pedido_produto.Rows[pedido_prod]["product_final_price"]);
                                clsUtil.EscreverAtributo(writer, "vlr_unitario", v_arr_pedido_produto.Rows[pedido_prod]["product_item_price"]);
                                clsUtil.EscreverAtributo(writer, "nr_quantidade", v_arr_pedido_produto.Rows[pedido_prod]["product_quantity"]);
                                // cd_produto takes the site order_item_sku, which Inserir set from
                                // cd_produto.
                                clsUtil.EscreverAtributo(writer, "cd_produto", v_arr_pedido_produto.Rows[pedido_prod]["order_item_sku"]);
                                clsUtil.EscreverAtributo(writer, "ds_produto", v_arr_pedido_produto.Rows[pedido_prod]["order_item_name"]);
                                writer.WriteEndElement();
                            }
                        }
                    }

                    //fecha a tag do xml
                    writer.WriteEndElement();
                    //fecha a tag do xml
                    writer.WriteEndElement();
                    //fecha a tag do xml
                    writer.WriteEndElement();
                    //fecha o writer
                    writer.Close();
                    //invoca a procedure
                    SqlHelper.ExecuteScalar(v_connectionstring, c_pr_pedido_venda_inclui,
                 MinValueToNull(writerString.ToString(),
                 codigoUsuario));
                }

            }
        }

        /* Mudar o status do pedido no site*/
        public void AtualizaStatusPedido()
        {

            // Loads invoiced orders, then, for each one, sets the status in jos_vm_orders,
            // jos_vm_order_history and jos_vm_order_item to ind_status_pedido_venda in a single
            // multi-table update. The join conditions mean an order with no history row or no item
            // row is not updated at all.
            DataSet v_dts = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_ecommerce_seleciona_pedido_faturado);
            v_arr_pedido_venda = v_dts.Tables[0];
            v_dts.Dispose();

            MySqlConnection connection = null;

            if (v_arr_pedido_venda != null)
            {
                for (int contador = 0; contador < v_arr_pedido_venda.Rows.Count - 0; contador++)
                {
                    clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
                    configuracao.Carregar();
                    string connectionStr = configuracao.ConexaoSite;
                    connection = new MySqlConnection(connectionStr);

                    // For example, cd_pedido_venda_site 31 with status S sets S on the order row
                    // and on every history and item row of order 31. A MySqlException stops the
                    // remaining orders.
                    String strSQLProdSku = "update jos_vm_orders, jos_vm_order_history, jos_vm_order_item" +
                    " set jos_vm_orders.order_status = @order_status, jos_vm_order_history.order_status_code = @order_status" +
                    ", jos_vm_order_item.order_status = @order_status" +
                    " WHERE jos_vm_orders.order_id = jos_vm_order_history.order_id AND jos_vm_orders.order_id = jos_vm_order_item.order_id "+
                    " AND jos_vm_orders.order_id = " + Convert.ToInt32(v_arr_pedido_venda.Rows[contador]["cd_pedido_venda_site"]) + "";

                    MySqlDataAdapter mysqlDataAd = new MySqlDataAdapter();
                    MySqlCommand mysqlCommand = new MySqlCommand(strSQLProdSku, connection);
                    mysqlCommand.Parameters.AddWithValue("@order_status", v_arr_pedido_venda.Rows[contador]["ind_status_pedido_venda"]);
                    try
                    {
                        connection.Open();
                        mysqlCommand.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch (MySqlException mysqlEx)
                    {
                        connection.Close();
                        break;
                    }

                    
                }
            }
        }
        #endregion

        #region Funções Privadas

        #endregion

        #region Funções Virtuais

        /// <summary>
        /// retorna uma string de XML com todos os registros de produto da classe instanciada
        /// </summary>
        public virtual string GerarXml()
        {
            // Wraps the overload's output in an xml root and returns it as text; Carregar must
            // have filled v_arr_produto first.
            StringWriter writerString = new StringWriter();
            XmlWriter writer = new XmlTextWriter(writerString);

            writer.WriteStartElement("xml");

            GerarXml(writer);

            writer.WriteEndElement();
            writer.Close();

            return writerString.ToString();

        }

        /// <summary>
        /// escreve no writer todos os registros de produto da classe instanciada
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            // Writes one dado_produto element per product row, in table order. cd_categoria and
            // ds_categoria take the product row's categoria_produto and descricao, so the product
            // table must carry descricao as well.
            for (int contador = 0; contador < v_arr_produto.Rows.Count - 0; contador++)
            {
                DataRow row = v_arr_produto.Rows[contador];
                writer.WriteStartElement("dado_produto");
                clsUtil.EscreverAtributo(writer, "cd_produto", row["cd_produto"]);
                clsUtil.EscreverAtributo(writer, "nr_codigo_produto", row["nr_codigo_produto"]);
                clsUtil.EscreverAtributo(writer, "ds_produto", row["ds_produto"]);
                clsUtil.EscreverAtributo(writer, "ds_codigo_barra", row["ds_codigo_barra"]);
                clsUtil.EscreverAtributo(writer, "ds_unidade_medida", row["ds_unidade_medida"]);
                clsUtil.EscreverAtributo(writer, "cd_fornecedor", row["cd_fornecedor"]);
                clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", row["ds_nome_fantasia"]);
                clsUtil.EscreverAtributo(writer, "cd_categoria", row["categoria_produto"]);
                clsUtil.EscreverAtributo(writer, "ds_categoria", row["descricao"]);
                writer.WriteEndElement();
            }
        }

        #endregion

        #region Funções Estáticas

        #endregion

        #region Abaixo XML Pedido


        public void LerXML()
        {
            XmlDocument doc = new XmlDocument();

            DataSet dts = new DataSet();

            doc.Load(@"C:\\Users\\usuario.teste\\Desktop\\xml.xml");


        }

        #endregion

        

        
        }
}
