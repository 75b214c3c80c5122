/*
 * Builds a sales-order XML document from the order, customer, address, item and installment data
 * held in the instance's v_ fields, and passes it with a user code to stored procedures that
 * record the order. Most other methods are thin wrappers that run one stored procedure through
 * SqlHelper and return its DataSet, its first table or nothing. Overloads that take a conexao
 * string run against that connection; the rest use the instance's v_connectionstring, and the
 * company lookups use clsBase.v_connectionstring_admin. The static Incluir serializes integration
 * credentials to XML and saves them, and RetornaInformacoesEcommerce fetches company data over
 * HTTP GET, deserializes it from JSON and returns it as a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using lormero.AcessoDados;
using System.Data.SqlClient;
using lormero.Paginas;
using System.Net;
using System.Collections.Specialized;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio
{
    public partial class clsECommerce : clsBase
    {
        #region PLATAFORMA MAGENTO EM ESTABELECIMENTO PARCEIRO

        #region MÉTODOS CRIAÇÃO ARQUIVO XML PEDIDO VENDA WEBSERVICE

        /// <summary>
        /// Reads only instance state, so every v_ field and the tables v_dtEndereco and
        /// v_dtItemEcommerceMagento must be filled before the call. The result nests as notas &gt;
        /// pedidoVenda &gt; (dadosIdentificacaoPedidoVenda, dadosCliente &gt;
        /// dadosEnderecoCliente*, dadosProdutoServico*, dadoPagamento*), with every value written
        /// as an attribute. No XML declaration is written, because WriteStartDocument is never
        /// called.
        /// </summary>
        public virtual string GerarXmlPedidoWebservice()
        {
            // The writer fills this StringWriter, and its text becomes the return value once the
            // writer is closed.
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("notas");

            #region DADOS PEDIDO

            // pedidoVenda stays open until the second-to-last WriteEndElement, so items and
            // payments become its children.
            writer.WriteStartElement("pedidoVenda");

            writer.WriteStartElement("dadosIdentificacaoPedidoVenda");

            clsUtil.EscreverAtributo(writer, "dt_pedido", v_dt_pedido);
            clsUtil.EscreverAtributo(writer, "nr_pedido", v_id_incremento);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "vlr_desconto", v_vlr_desconto);
            clsUtil.EscreverAtributo(writer, "vlr_taxa_frete", v_vlr_taxa_frete);
            clsUtil.EscreverAtributo(writer, "ds_meio_pagamento", v_ds_meio_pagamento);
            clsUtil.EscreverAtributo(writer, "dt_atualizacao", v_dt_atualizacao);
            clsUtil.EscreverAtributo(writer, "nr_dias_entrega", v_nr_dias_entrega);
            clsUtil.EscreverAtributo(writer, "ind_origem_pedido_ecommerce", v_ind_origem_pedido_ecommerce);
            clsUtil.EscreverAtributo(writer, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(writer, "ds_tipo_pagamento", v_ds_tipo_pagamento);
            clsUtil.EscreverAtributo(writer, "ds_operadora_pagamento", v_ds_operadora_pagamento);
            clsUtil.EscreverAtributo(writer, "tipo_servico_frete", v_tipo_servico_frete);
            clsUtil.EscreverAtributo(writer, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(writer, "cd_vendedor", v_cd_vendedor);
            clsUtil.EscreverAtributo(writer, "ds_observacao_comercial", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "cd_transportadora", v_cd_transportadoraPedido);
            // This closes only the identification element, so dadosCliente that follows is a
            // sibling inside pedidoVenda.
            writer.WriteEndElement();


            #endregion

            #region DADOS CLIENTE

            // dadosCliente is not closed here. Its attributes must all be written before the
            // address children below, because an XmlWriter cannot add attributes to an element
            // once it has child content.
            writer.WriteStartElement("dadosCliente");

            clsUtil.EscreverAtributo(writer, "tipo_pessoa", v_tipo_pessoa);
            clsUtil.EscreverAtributo(writer, "nr_cpf", v_nr_cpf_ecommerce);
            clsUtil.EscreverAtributo(writer, "nr_cnpj", v_nr_cnpj_ecommerce);
            clsUtil.EscreverAtributo(writer, "nr_ie", v_nr_ie);
            clsUtil.EscreverAtributo(writer, "ds_razao_social", v_ds_razao_social_ecommerce);
            clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", v_ds_nome_fantasia_ecommerce);
            clsUtil.EscreverAtributo(writer, "nr_telefone", v_nr_telefone_ecommerce);
            clsUtil.EscreverAtributo(writer, "nr_ddd", v_nr_DDD_ecommerce);
            clsUtil.EscreverAtributo(writer, "email", v_ds_email_ecommerce);
            clsUtil.EscreverAtributo(writer, "fg_tipo_cliente_ecommerce", v_fg_tipo_cliente_ecommerce);
            clsUtil.EscreverAtributo(writer, "ds_nome_contato", v_ds_nome_contato_ecommerce);
            #endregion

            // Each address row becomes one child element of dadosCliente, so a client with two
            // rows, for example a delivery and a billing address, gets two dadosEnderecoCliente
            // elements. The table is not null-checked, unlike v_dtParcelas.
            for (Int32 v = 0; v < v_dtEndereco.Rows.Count; v++)
            {
                writer.WriteStartElement("dadosEnderecoCliente");

                clsUtil.EscreverAtributo(writer, "nr_cep", v_dtEndereco.Rows[v]["nr_cep"]);
                clsUtil.EscreverAtributo(writer, "ds_endereco", v_dtEndereco.Rows[v]["ds_endereco"]);
                clsUtil.EscreverAtributo(writer, "ds_bairro", v_dtEndereco.Rows[v]["ds_bairro"]);
                clsUtil.EscreverAtributo(writer, "nr_endereco", v_dtEndereco.Rows[v]["nr_endereco"]);
                clsUtil.EscreverAtributo(writer, "ds_cidade", v_dtEndereco.Rows[v]["ds_cidade"]);
                clsUtil.EscreverAtributo(writer, "ds_complemento", v_dtEndereco.Rows[v]["ds_complemento"]);
                clsUtil.EscreverAtributo(writer, "tipo_endereco", v_dtEndereco.Rows[v]["tipo_endereco"]);
                clsUtil.EscreverAtributo(writer, "ds_UF", v_dtEndereco.Rows[v]["ds_UF"]);

                writer.WriteEndElement();
            }
            // Closes dadosCliente, after its address children.
            writer.WriteEndElement();

            #region DADOS ITENSORDER -- ITENS DO PEDIDO

            // One dadosProdutoServico element per item row. With zero rows the order is still
            // written, with no item elements.
            for (Int32 j = 0; j < v_dtItemEcommerceMagento.Rows.Count; j++)
            {
                writer.WriteStartElement("dadosProdutoServico");
                clsUtil.EscreverAtributo(writer, "ds_sku", v_dtItemEcommerceMagento.Rows[j]["ds_sku"]);
                clsUtil.EscreverAtributo(writer, "nr_quantidade", v_dtItemEcommerceMagento.Rows[j]["nr_quantidade"]);
                clsUtil.EscreverAtributo(writer, "vlr_preco_unitario", v_dtItemEcommerceMagento.Rows[j]["vlr_preco_unitario"]);
                clsUtil.EscreverAtributo(writer, "vlr_desconto_produto", v_dtItemEcommerceMagento.Rows[j]["vlr_desconto_produto"]);
                clsUtil.EscreverAtributo(writer, "fg_brinde", v_dtItemEcommerceMagento.Rows[j]["fg_brinde"]);
                writer.WriteEndElement();
            }

            #endregion




            // Only the installment table is optional. When it is null, no dadoPagamento elements
            // are written; an empty table gives the same output.
            if (v_dtParcelas != null)
            {
                #region DADOS PAGAMENTO PEDIDO

                for (Int32 i = 0; i < v_dtParcelas.Rows.Count; i++)
                {
                    writer.WriteStartElement("dadoPagamento");
                    clsUtil.EscreverAtributo(writer, "vlr_parcela", v_dtParcelas.Rows[i]["vlr_parcela"]);
                    clsUtil.EscreverAtributo(writer, "nr_parcela", v_dtParcelas.Rows[i]["nr_parcela"]);
                    clsUtil.EscreverAtributo(writer, "nr_codigo_tid", v_dtParcelas.Rows[i]["nr_codigo_tid"]);
                    clsUtil.EscreverAtributo(writer, "nr_codigo_autorizacao", v_dtParcelas.Rows[i]["nr_codigo_autorizacao"]);
                    clsUtil.EscreverAtributo(writer, "nr_nsu", v_dtParcelas.Rows[i]["nr_nsu"]);
                    writer.WriteEndElement();
                }
                #endregion
            }



            // The two closing calls end pedidoVenda and then the root notas. Dropping either one
            // leaves the document unbalanced.
            writer.WriteEndElement();


            writer.WriteEndElement();
            // Closing flushes the writer into sw; reading sw before this point could miss buffered
            // output.
            writer.Close();
            return sw.ToString();

        }

        #endregion

        #region MÉTODOS INCLUSÃO PEDIDO VENDA WEBSERVICE

        /// <summary>
        /// Stores an order whose XML comes from GeraXmlPedidoFTP. The two values go to the
        /// procedure in the order XML, then user.
        /// </summary>
        public void InserePedidoVendaFTP(int codigoUsuario)
        {
            object[] v = new object[2];
            v[0] = GeraXmlPedidoFTP();
            v[1] = codigoUsuario;

            // ExecuteScalar is used here only for its effect, since the returned value is
            // discarded.
            SqlHelper.ExecuteScalar(v_connectionstring
                                        , c_pr_ecommerce_pedido_venda_inclui
                                        , MinValueToNull(v));
        }

        /// <summary>
        /// Same pattern as InserePedidoVendaFTP, but the caller supplies the XML already built.
        /// </summary>
        public void InserePedidoVendaWebService(string XMLWebService, int codigoUsuario)
        {
            object[] v = new object[2];
            v[0] = XMLWebService;
            v[1] = codigoUsuario;

            SqlHelper.ExecuteScalar(v_connectionstring
                                        , c_pr_ecommerce_pedido_venda_webservice_inclui
                                        , MinValueToNull(v));
        }

        /// <summary>
        /// Builds the XML from the current instance state and returns the first table the Magento
        /// insert procedure produces. An overload below runs the same steps against a given
        /// connection.
        /// </summary>
        public DataTable InserePedidoVendaWebServiceMagento(int codigoUsuario)
        {
            object[] v = new object[2];
            v[0] = GerarXmlPedidoWebservice();
            v[1] = codigoUsuario;

            // Tables[0] assumes the procedure returns at least one result set.
            return SqlHelper.ExecuteDataset(v_connectionstring
                                        , c_pr_pedido_venda_webservice_magento_inclui
                                        , MinValueToNull(v)).Tables[0];
        }

        #endregion

        #region MÉTODOS INCLUSÃO PRODUTO FTP

        /// <summary>
        /// Sends the product XML from GeraXmlProdutoFTP with the user code in one call; the scalar
        /// result is ignored.
        /// </summary>
        public void InsereProdutoFTP(int codigoUsuario)
        {
            SqlHelper.ExecuteScalar(v_connectionstring
                                        , c_pr_ecommerce_produto_inclui
                                        , MinValueToNull(new object[2] { GeraXmlProdutoFTP(), codigoUsuario }));
        }

        #endregion

        #region MÉTODOS CRIAÇÃO ARQUIVO PRODUTO FTP

        /// <summary>
        /// Returns the stock-balance data set. The first value is always null, the second carries
        /// the product code, and the third the site-availability flag.
        /// </summary>
        public DataSet CriaArquivoEstoque(string cd_produto, bool fg_disponivel_site_cad_produto)
        {
            // An empty code puts Int32.MinValue in the product slot instead of a parsed number, so
            // no conversion is attempted.
            if (cd_produto == string.Empty)
            {
                return SqlHelper.ExecuteDataset(v_connectionstring
                                    , c_pr_ecommerce_estoque_saldo
                                    , MinValueToNull(new object[3] { null, Int32.MinValue, fg_disponivel_site_cad_produto }));
            }

            // Convert.ToInt64 throws FormatException for text such as "12A". A null cd_produto
            // does not match string.Empty above and converts to 0 here.
            return SqlHelper.ExecuteDataset(v_connectionstring
                                    , c_pr_ecommerce_estoque_saldo
                                    , MinValueToNull(new object[3]{null, Convert.ToInt64(cd_produto), fg_disponivel_site_cad_produto}));

        }

        /// <summary>
        /// Uses the same stock-balance procedure, with the inventory and product codes as the only
        /// two values.
        /// </summary>
        public DataSet criaArquivosEstoqueTray(int codigoInventario,int codigoProduto)
        {
                return SqlHelper.ExecuteDataset(v_connectionstring
                                    , c_pr_ecommerce_estoque_saldo
                                    , MinValueToNull(new object[2] { codigoInventario, codigoProduto }));

        }

        /// <summary>
        /// This one and CriaArquivoEstoqueDlojaVirtual below take no parameters; each runs its own
        /// platform-specific stock procedure on the instance connection.
        /// </summary>
        public DataSet CriaArquivoEstoqueWoocommerce()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_estoque_saldo_woocommerce);
        }

        public DataSet CriaArquivoEstoqueDlojaVirtual()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_estoque_saldo_d_loja_integrada);
        }




        /// <summary>
        /// The order code is passed as a string here, while ConsultaPedidoWebservice passes an int
        /// to the same procedure.
        /// </summary>
        public DataSet ConsultaPedido(string codigoPedido)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                                , c_pr_pedido_venda_consulta
                                                , MinValueToNull(new object[1] { codigoPedido }));
        }

        /// <summary>
        /// Returns only the first table; RetornoProdutoWebserviceDataSet below runs the same
        /// procedure with the same values and keeps every table.
        /// </summary>
        public DataTable RetornoProdutoWebservice(int tipo, int tipoPlataformaEcommerce)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                                 , c_pr_produto_servico_webservice_seleciona
                                                 , MinValueToNull(new object[2] { tipo, tipoPlataformaEcommerce })).Tables[0];
        }

        /// <summary>
        /// Passes the platform indicator as the single value and returns the whole DataSet.
        /// </summary>
        public DataSet RetornoContaReceberWebservice(int ind_plataforma_consulta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                                 , c_pr_cliente_salesforce_conta_receber
                                                 , MinValueToNull(new object[1] { ind_plataforma_consulta }));
        }

        public DataTable RetornoPedidosWebservice()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                                , c_pr_exportar_pedido_salesforce).Tables[0];
        }

        public DataTable RetornoPedidosWebserviceTray()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                                , c_pr_exportar_pedido_venda_tray_corp).Tables[0];
        }

        public DataSet RetornoProdutoWebserviceDataSet(int tipo, int tipoPlataformaEcommerce)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                                 , c_pr_produto_servico_webservice_seleciona
                                                 , MinValueToNull(new object[2] { tipo, tipoPlataformaEcommerce }));
        }

        /// <summary>
        /// Runs the return-status procedure with the returned XML and the user, then turns the
        /// resulting DataSet into a string through GeraXMLRetornoPedidos. CarregaRetornoPedidos
        /// returns that DataSet without the conversion.
        /// </summary>
        public virtual string CarregaXMLRetornoPedidos(string XMLRetorno, int user)
        {
            DataSet ds = new DataSet();

            ds = SqlHelper.ExecuteDataset(v_connectionstring
                                                , c_pr_pedido_venda_webservice_retorna_status
                                                , MinValueToNull(new object[2] { XMLRetorno, user }));

            return GeraXMLRetornoPedidos(ds);
        }

        public virtual DataSet CarregaRetornoPedidos(string XMLRetorno, int user)
        {
            DataSet ds = new DataSet();

            return SqlHelper.ExecuteDataset(v_connectionstring
                                                , c_pr_pedido_venda_webservice_retorna_status
                                                , MinValueToNull(new object[2] { XMLRetorno, user }));

        }

        /// <summary>
        /// Reads the "retorno" column of the first row of the first table. Convert.ToBoolean
        /// accepts only "True" or "False" in any case, so a value such as "1" throws
        /// FormatException, and an empty result throws IndexOutOfRangeException.
        /// </summary>
        public virtual bool ConsultaProduto(int codigoProduto, int tipo)
        {

            return Convert.ToBoolean(SqlHelper.ExecuteDataset(v_connectionstring
                , c_pr_produto_consulta
                , MinValueToNull(new object[2] { codigoProduto, tipo })).Tables[0].Rows[0]["retorno"].ToString());

        }



        #endregion

        #endregion

        # region MÉTODOS ASSINATURA

        /// <summary>
        /// Same steps as the single-argument overload, but against the given connection string, so
        /// it still depends on the instance's order fields.
        /// </summary>
        public DataTable InserePedidoVendaWebServiceMagento(int codigoUsuario, string conexao)
        {
            object[] v = new object[2];
            v[0] = GerarXmlPedidoWebservice();
            v[1] = codigoUsuario;

            return SqlHelper.ExecuteDataset(conexao
                                        , c_pr_pedido_venda_webservice_magento_inclui
                                        , MinValueToNull(v)).Tables[0];
        }

        /// <summary>
        /// Connection-specific version of InserePedidoVendaWebService; the order of values and the
        /// procedure are unchanged.
        /// </summary>
        public void InserePedidoVendaWebService(string XMLWebService, int codigoUsuario, string conexao)
        {
            object[] v = new object[2];
            v[0] = XMLWebService;
            v[1] = codigoUsuario;

            SqlHelper.ExecuteScalar(conexao
                                        , c_pr_ecommerce_pedido_venda_webservice_inclui
                                        , MinValueToNull(v));
        }

        /// <summary>
        /// Links a product to its identifier on an e-commerce platform. The three values go in the
        /// order product, identifier, platform.
        /// </summary>
        public void InsereIdProdutoWebService(int cd_produto, string id_ecommerce, int id_plataforma)
        {
            SqlHelper.ExecuteScalar(v_connectionstring
                                        , c_pr_produto_id_ecommerce_inclui
                                        , MinValueToNull(new object[3] { cd_produto, id_ecommerce, id_plataforma }));
        }

        /// <summary>
        /// Runs the stock-balance procedure on the given connection with no parameter values,
        /// unlike CriaArquivoEstoque.
        /// </summary>
        public DataSet AtualizaEstoqueWebservice(string conexao)
        {
            return SqlHelper.ExecuteDataset(conexao
                                    , c_pr_ecommerce_estoque_saldo);
        }

        public DataSet ConsultaPedidoWebservice(int codigoPedido, string conexao)
        {
            return SqlHelper.ExecuteDataset(conexao
                                                , c_pr_pedido_venda_consulta
                                                , MinValueToNull(new object[1] { codigoPedido }));
        }

        public DataTable RetornoProdutoWebservice(string conexao, int tipo, int tipoPlataformaEcommerce)
        {
            return SqlHelper.ExecuteDataset(conexao
                                                 , c_pr_produto_servico_webservice_seleciona
                                                 , MinValueToNull(new object[2] { tipo, tipoPlataformaEcommerce })).Tables[0];
        }

        /// <summary>
        /// Returns the configuration data set; RetornaPermissaoUtilizarServicoIntegracao reads the
        /// same procedure for one flag.
        /// </summary>
        public DataSet CarregaParametros(string conexao)
        {
            return SqlHelper.ExecuteDataset(conexao
                                                      , c_pr_carregar);
        }

        /// <summary>
        /// Writes an error text tied to an order code. ExecuteNonQuery returns nothing to the
        /// caller.
        /// </summary>
        public void RegistraLog(string conexao, string dsErro, int codigoPedido)
        {
            SqlHelper.ExecuteNonQuery(conexao
                                                , c_registra_log
                                                , MinValueToNull(new object[] { dsErro, codigoPedido}));
        }

        /// <summary>
        /// Reads fg_utiliza_servico_integracao_ecommerce from the first row. This throws if the
        /// procedure returns no rows or a value other than "True" or "False".
        /// </summary>
        public virtual bool RetornaPermissaoUtilizarServicoIntegracao(string conexao)
        {
            return Convert.ToBoolean(SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, clsECommerce.c_pr_carregar).Tables[0].Rows[0]["fg_utiliza_servico_integracao_ecommerce"].ToString());
        }

        /// <summary>
        /// Connection-specific version of CarregaXMLRetornoPedidos: it runs the same status
        /// procedure, then formats the result with GeraXMLRetornoPedidos.
        /// </summary>
        public virtual string CarregaXMLRetornoPedidos(string conexao, string xmlRetorno, int codigoUsuario)
        {
            DataSet ds = new DataSet();

            ds = SqlHelper.ExecuteDataset(conexao
                                                , c_pr_pedido_venda_webservice_retorna_status
                                                , MinValueToNull(new object[2] { xmlRetorno, codigoUsuario }));

            return GeraXMLRetornoPedidos(ds);
        }

        /// <summary>
        /// The result comes from the object-array call at the end, in the same way as the
        /// instance-connection overload, including its exceptions on empty or non-boolean results.
        /// </summary>
        public virtual bool ConsultaProduto(string conexao, int codigoProduto, int tipo)
        {
            SqlParameter[] v = new SqlParameter[2];

            v[0] = new SqlParameter("@cdProduto", SqlDbType.Int);
            v[0].Value = codigoProduto;
            v[1] = new SqlParameter("@tipoProduto", SqlDbType.Int);
            v[1].Value = tipo;

            return Convert.ToBoolean(SqlHelper.ExecuteDataset(conexao
                , c_pr_produto_consulta
                , MinValueToNull(new object[2] { codigoProduto, tipo })).Tables[0].Rows[0]["retorno"].ToString());

        }

        public virtual DataTable PesquisarStringConexao(int codigoEmpresa)
        {
            SqlParameter[] v = new SqlParameter[1];

            v[0] = new SqlParameter("@cd_empresa", SqlDbType.Int);
            v[0].Value = codigoEmpresa;

            // Tables[0] assumes the procedure returns a result set; a company with no match yields
            // an empty table, not null.
            return SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin
                                            ,CommandType.StoredProcedure
                                            ,c_pr_string_conexao_seleciona
                                            ,v).Tables[0];
        }

        /// <summary>
        /// Lists every company from the admin connection; the procedure takes no parameters.
        /// </summary>
        public virtual DataTable PesquisaTodasEmpresas()
        {
            return SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin
                                            ,CommandType.StoredProcedure
                                            ,c_pr_empresa_admin_seleciona).Tables[0];
        }

        /// <summary>
        /// Folds Portuguese accented letters to plain ASCII, removes tabs and line breaks, dots and
        /// hyphens, and rewrites a few symbols. For example, "São Paulo-SP." becomes "Sao PauloSP".
        /// A null Campo throws NullReferenceException at the first Replace.
        /// </summary>
        public string RetiraEspeciais(string Campo)
        {
            // Each chain maps both cases separately, so capitals stay capitals: "Ção" becomes
            // "Cao".
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");

            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");

            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");

            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");

            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");

            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");

            // Control characters are removed rather than turned into spaces, so "linha\nnova"
            // becomes "linhanova".
            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");

            // The degree sign becomes a colon, for example "12°" becomes "12:".
            Campo = Campo.Replace("°", ":");
            // "&" becomes a space before "amp;" is removed. Together they turn "A&amp;B" into "A
            // B".
            Campo = Campo.Replace("&", " ");
            Campo = Campo.Replace("amp;", "");
            // "Nº 10" becomes "N 10"; only these two exact spellings are matched.
            Campo = Campo.Replace("Nº", "N").Replace("nº", "n");

            Campo = Campo.Replace("&amp;", "@");
            // Dots and hyphens are removed last, so "12.345-678" becomes "12345678".
            Campo = Campo.Replace(".", "");
            Campo = Campo.Replace("-", "");
            return Campo;
        }




        #endregion

        #region MÉTODOS ASSINATURA PARCEIRO

        /// <summary>
        /// Inserts an order for a partner company from XML the caller supplies, and returns the
        /// first table from the procedure.
        /// </summary>
        public DataTable InserePedidoVendaWebServiceMELTATRA(string XMLWebService, int codigoUsuario)
        {
            object[] v = new object[2];
            v[0] = XMLWebService;
            v[1] = codigoUsuario;

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_empresa_pnr_ecommerce_pedido_venda_webservice_inclui
                                                                        , MinValueToNull(v)).Tables[0];
        }

        #endregion

        #region MÉTODOS NOVO LORMERO

        /// <summary>
        /// Opens a log entry for an e-commerce action and returns the procedure's first table. The
        /// cast is redundant because Tables[0] is already a DataTable.
        /// </summary>
        public DataTable LogEcommerceInclui(string dsAcaoMetodo, Boolean fgInicio, int cdUsuarioInclusao)
        {
            return (DataTable)SqlHelper.ExecuteDataset(v_connectionstring
                                                        , this.c_pr_log_ecommerce_inclui
                                                        , MinValueToNull(new object[3] { dsAcaoMetodo, fgInicio, cdUsuarioInclusao })).Tables[0];
        }

        /// <summary>
        /// Updates an existing log entry, identified by cdLogEcommerce, with the success flag and
        /// message.
        /// </summary>
        public void LogEcommerceAltera(int cdLogEcommerce, Boolean fgSucesso, string dsMensagem)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring
                                        , this.c_pr_log_ecommerce_altera
                                        , MinValueToNull(new object[3] { cdLogEcommerce, fgSucesso, dsMensagem }));
        }

        /// <summary>
        /// Replaces the PlataformasEcommerce property with the first table from the platform
        /// procedure, so readers see the new data only after this call.
        /// </summary>
        public void CarregaPlataformas()
        {
            this.PlataformasEcommerce = SqlHelper.ExecuteDataset(v_connectionstring,this.c_pr_plataforma_ecommerce_seleciona).Tables[0];
        }

        /// <summary>
        /// Replaces the DadosWebService property with the configuration for one platform; a later
        /// call for another platform overwrites it.
        /// </summary>
        public void CarregaDadosWebService(int cd_plataforma)
        {
            this.DadosWebService = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_dados_webservice_ecommerce_seleciona
                                                                       , MinValueToNull(new object[1] { cd_plataforma})).Tables[0];
        }

        /// <summary>
        /// Static, so it uses clsBase.v_static_connectionstring and a literal procedure name
        /// instead of instance state. Every kept row of dt becomes one webservices element under a
        /// root named xml, and the whole batch is sent in one call with the user code.
        /// </summary>
        public static void Incluir(DataTable dt, int cd_usuario)
        {
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("xml");

            foreach (DataRow row in dt.Rows)
            {
                // A row is skipped only when both login and key are empty, so a row with just a
                // key, for example, is still saved.
                if (!string.IsNullOrEmpty(row["ds_login_webservice"].ToString()) || !string.IsNullOrEmpty(row["ds_chave_webservice"].ToString()))
                {
                    writer.WriteStartElement("webservices");
                    // An empty or DBNull code is sent as 0; DBNull.ToString() returns an empty
                    // string, so a new row gets 0 here.
                    clsUtil.EscreverAtributo(writer, "cd_dados_integracao_ecommerce", row["cd_dados_integracao_ecommerce"].ToString() == string.Empty ? 0 : row["cd_dados_integracao_ecommerce"]);
                    clsUtil.EscreverAtributo(writer, "ds_url_webservice", row["ds_url_webservice"].ToString());
                    clsUtil.EscreverAtributo(writer, "ds_login_webservice", row["ds_login_webservice"].ToString());
                    clsUtil.EscreverAtributo(writer, "ds_chave_webservice", row["ds_chave_webservice"].ToString());
                    clsUtil.EscreverAtributo(writer, "ds_indentificador_webservice", row["ds_indentificador_webservice"].ToString());
                    clsUtil.EscreverAtributo(writer, "cd_plataforma_ecommerce", row["cd_plataforma_ecommerce"].ToString());
                    clsUtil.EscreverAtributo(writer, "cd_centro_custo", row["cd_centro_custo"].ToString());
                    clsUtil.EscreverAtributo(writer, "ds_refresh_token", row["ds_refresh_token"].ToString());
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
            writer.Close();

            // Closing the writer before sw.ToString() ensures the complete XML is sent.
            SqlHelper.ExecuteNonQuery(clsBase.v_static_connectionstring
                                       , "pr_dados_integracao_ecommerce_incluir"
                                       , MinValueToNull(new object[2] { sw.ToString(), cd_usuario }));
        }

        /// <summary>
        /// Sends the five values in the order product, user, status, platform product code,
        /// integration-data code.
        /// </summary>
        public void AtualizacaoSituacaoPublicacao(int codigoProduto, int codigoUsuarioAlteracao, int CodigoStatusPublicacao, string codigoProdutoPlataforma, int codigoProdutoDadoIntegracaoEcommerce)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring
                                        , this.c_pr_atualizacao_publicacao
                                        , MinValueToNull(new object[5] { codigoProduto, codigoUsuarioAlteracao, CodigoStatusPublicacao, codigoProdutoPlataforma, codigoProdutoDadoIntegracaoEcommerce}));
        }

        /// <summary>
        /// Returns the first table of publications filtered by product, platform and
        /// integration-data code.
        /// </summary>
        public DataTable SelecionaPublicacoes(int CodigoProduto, int CodigoPlataforma, int codigoProdutoDadoIntegracaoEcommerce)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                                        , this.c_pr_ecommerce_seleciona_publicacoes
                                        , MinValueToNull(new object[3] { CodigoProduto, CodigoPlataforma, codigoProdutoDadoIntegracaoEcommerce}))
                                        .Tables[0];
        }

        /// <summary>
        /// Sends a GET with the configured integration token, company and product to an endpoint
        /// chosen by AmbienteNFe, and deserializes the JSON into Root. Tabela is merged into the
        /// result and Tabela1 is added as "Table2". An empty Tabela returns an empty DataSet after
        /// logging, and any exception is logged and rethrown.
        /// </summary>
        public DataSet RetornaInformacoesEcommerce(int codigoEmpresa, int codigoProduto)
        {
            clsSystax s = new clsSystax();
            clsConfiguracaoSistema objConfigSistemaEcommerce = clsStaticConfiguracaoSistema.objConfig;
            DataSet ds =  new DataSet();
            string url                  = string.Empty;
            string token = string.Empty;

            token = objConfigSistemaEcommerce.TokenIntegracaoAPIlormeRo;
            try
            {

                // An AmbienteNFe value of 1 selects the production host; any other value selects
                // the homologation host.
                if (clsParametrosSistema.AmbienteNFe == 1)
                {
                    url = "https://www.portal-erp.example/Integracao/api/Empresa";
                }
                else
                {
                    url = "https://homologacao.portal-erp.example/Integracao/api/Empresa";
                }

                // The query string is built by hand as key=value pairs joined with "&", in the
                // order they are added here.
                NameValueCollection dados = new NameValueCollection();
                dados.Add("token", token);
                dados.Add("codigoEmpresa", Convert.ToString(codigoEmpresa));
                dados.Add("codigoProduto", Convert.ToString(codigoProduto));
                List<string> pairs = new List<string>();
                foreach (string key in dados)
                {
                    pairs.Add(key + "=" + dados[key]);
                }
                string queryString = string.Join("&", pairs.ToArray());
                // This sets the protocol list process-wide through ServicePointManager, so other
                // requests in the process are affected too.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest request = WebRequest.Create(url + "?" + queryString) as HttpWebRequest;
                request.AllowAutoRedirect = true;
                request.CookieContainer = new CookieContainer();

                request.Method = "GET";

                // GetResponse throws WebException for HTTP error statuses, which falls into the
                // catch below.
                WebResponse response = request.GetResponse() as HttpWebResponse;

                string json = lerRetorno(response);
                Root data = new Root();
                // If the JSON has no Tabela array, data.Tabela is null and the Count check throws,
                // ending in the catch block.
                data = Newtonsoft.Json.JsonConvert.DeserializeObject<Root>(json);

                DataTable dt, dt1;
                // Tabela1 is converted only when Tabela has rows, so an empty Tabela skips both
                // tables.
                if (data.Tabela.Count > 0)
                {
                    dt = new DataTable();
                    dt = this.ToDataTable<Tabela>(data.Tabela);

                    dt1 = new DataTable();
                    dt1 = this.ToDataTable<Tabela1>(data.Tabela1);

                    ds.Merge(dt);

                    // The second table is renamed before Add; without a distinct name, Add would
                    // fail if it matched the name of the merged first table.
                    dt1.TableName = "Table2";

                    ds.Tables.Add(dt1);

                    s.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Consulta dados eCommerce", "OK", "Informações eCommerce consultadas com sucesso", "Empresa: " + codigoEmpresa.ToString(), "");
                }
                else
                {
                    s.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Consulta dados eCommerce", "NOK", "Falha ao consultar as informações eCommerce", "Empresa: " + codigoEmpresa.ToString(), "");
                }

            }
            catch (Exception ex)
            {
                // The failure is logged with the exception message, then a new exception is thrown
                // that carries the same message after a fixed prefix.
                s.RegistraLog("ECOMMERCE", 2, DateTime.Now, "Consulta dados eCommerce", "NOK", "Falha ao consultar as informações eCommerce", ex.Message, "Empresa: " + codigoEmpresa.ToString());
                throw new Exception("Falha ao consultar as informações eCommerce " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Reads the whole response body as UTF-8 text. The using block disposes the response
        /// stream even when reading fails.
        /// </summary>
        public string lerRetorno(WebResponse response)
        {
            // string com o retorno da requisição
            String webRetorno = string.Empty;

            using (Stream responseStream = response.GetResponseStream())
            {
                // cria um StreamReader Para ler a resposta (usando codificação padrão UTF8);
                try
                {
                    // Le informações do Stream
                    StreamReader readStream = new StreamReader(responseStream, Encoding.UTF8);
                    // ReadToEnd loads the full body into memory, so the entire payload must fit in
                    // a single string.
                    webRetorno = readStream.ReadToEnd();
                }
                catch (Exception e)
                {
                    // Read errors surface as a plain Exception carrying only the original message.
                    throw new Exception(e.Message);
                }
                return webRetorno;
            }
        }

        #endregion
    }
}
