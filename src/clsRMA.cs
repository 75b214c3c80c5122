/*
 * Holds one damaged-merchandise return request in memory and moves it between callers and SQL
 * Server stored procedures. The header values live in the fields below, which the constructor
 * starts at int.MinValue, decimal.MinValue, DateTime.MinValue or an empty string to mean "not
 * set", and the returned items live in one DataTable. Carregar, CarregarPedidoAprovacao or the
 * properties fill that state; Inserir and Alterar then read it back through GerarXml, which packs
 * the header and every item row into one XML string sent as a single parameter. The other public
 * methods call a procedure with their own arguments and return its DataSet, its first table or
 * nothing. Only AlterarPedidoAprovacao also reads fields, taking the request key and status from
 * them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Web;

using lormero.Negocio.Interfaces;

using lormero.AcessoDados;
namespace lormero.Negocio
{
    /// <summary>
    /// v_connectionstring, MinValueToNull and the CarregaDataRow helpers used below are members
    /// inherited through clsBase.
    /// </summary>
    public class clsRMA : clsBase, IclsRMA
    {
        #region CONSTANTES
        /// <summary>
        /// Names of the stored procedures run through SqlHelper. Methods that build SqlParameter
        /// arrays pass CommandType.StoredProcedure and name each parameter; methods that pass a
        /// plain object array give values only by their position in that array.
        /// </summary>
        protected string
            c_pr_pedido_devolucao_inclui = "pr_pedido_devolucao_inclui",
            c_pr_pedido_devolucao_altera = "pr_pedido_devolucao_altera",
            c_pr_pedido_devolucao_exclui = "pr_pedido_devolucao_exclui",
            c_pr_pedido_devolucao_seleciona = "pr_pedido_devolucao_seleciona",
            c_pr_pedido_devolucao_seleciona_paginada = "pr_pedido_devolucao_seleciona_paginada",
            c_pr_pedido_devolucao_item_motivo_seleciona = "pr_pedido_devolucao_item_motivo_seleciona",
            c_pr_pedido_devolucao_status_seleciona = "pr_pedido_devolucao_status_seleciona",
            c_pr_pedido_devolucao_aprovacao_altera = "pr_pedido_devolucao_aprovacao_altera",//<-- pr aprovocação 
            c_pr_pedido_devolucao_aprovacao_seleciona = "pr_pedido_devolucao_aprovacao_seleciona",//<-- pr aprovocação 
            c_pr_pedido_devolucao_aprovacao_seleciona_paginada = "pr_pedido_devolucao_aprovacao_seleciona_paginada",//<-- pr aprovocação 
            c_pr_pedido_devolucao_busca_produtos = "pr_pedido_devolucao_busca_produtos",
            c_pr_relatorio_cupom_pedido_devolucao = "pr_relatorio_cupom_pedido_devolucao",
            c_pr_relatorio_cupom_credito_cliente = "pr_relatorio_cupom_credito_cliente",
            c_pr_executivo_conta_seleciona = "pr_executivo_conta_seleciona";
        #endregion

        #region VARIÁVEIS PRIVADAS
        /// <summary>
        /// The constructor sets every one of these except v_ind_tipo_devolucao to int.MinValue, so
        /// a fresh object reports TipoDevolucao as 0 rather than the sentinel.
        /// </summary>
        protected int
            v_cd_retorno_mercadoria_avariada,
            v_cd_cliente,
            v_cd_executivo_conta,
            v_cd_pedido_devolucao_status,
            v_ind_tipo_devolucao;
        
        /// <summary>
        /// The constructor empties only the client names, the executive name, the observation, the
        /// invoice number and the approving user. Address, phone, CNPJ, state registration, sector
        /// and the four superior/representative fields stay null until Carregar or a setter fills
        /// them.
        /// </summary>
        protected string
            v_ds_razao_social_cliente,
            v_ds_nome_fantasia_cliente,
            v_ds_executivo_conta,
            v_ds_observacao,
            v_ds_setor,
            v_ds_endereco,
            v_nr_inscricao_estadual,
            v_nr_cnpj,
            v_nr_telefone,
            v_nr_nota_fiscal,
            v_cd_usuario_aprovacao,
            v_ds_email_representante, 
            v_ds_email_superior, 
            v_ds_nome_superior,
            v_ds_nome_representante;
        
        /// <summary>
        /// DateTime.MinValue marks an unset date; in this class v_dt_aprovacao has no property and
        /// changes only when a load method reads dt_aprovacao.
        /// </summary>
        protected DateTime
                    v_dt_devolucao_mercadoria_avariada,            
                    v_dt_aprovacao;
        
        /// <summary>
        /// These start false, are loaded by Carregar through CarregaDataRowBoolean and are written
        /// into the header XML by GerarXml.
        /// </summary>
        private bool 
                    v_fg_devolucao_troca,
                    v_fg_credito_posterior,
                    v_fg_estorno_comissao;

        /// <summary>
        /// v_fg_finalizado and v_fg_excluido have no property in this class and reach the header
        /// XML at their current value, which stays false unless something assigns them.
        /// </summary>
        protected bool
                    v_fg_envia_solicitacao,
                    v_fg_finalizado,
                    v_fg_excluido;

        /// <summary>
        /// Loaded with CarregaDataRowDecimal in Carregar and written by GerarXml as
        /// vlr_total_devolvido_cliente; it is decimal.MinValue until set.
        /// </summary>
        private decimal
                    v_vlr_total_devolvido_cliente;

        /// <summary>
        /// v_vl_total_itens is taken as given; nothing in this class recomputes it from the item
        /// rows.
        /// </summary>
        protected decimal
                    v_nr_desconto_mercadoria,
                    v_nr_percentual_desconto_cliente,
                    v_vl_total_itens;

        /// <summary>
        /// Each row's columns cd_retorno_mercadoria_avariada, cd_pedido_devolucao_item_motivo,
        /// cd_produto, vl_item, nr_quantidade_itens, nr_lote, cd_inventario, cd_pedido_venda and
        /// nr_nota_fiscal are read by name in GerarXml, so a table lacking any of them fails there
        /// once it has rows.
        /// </summary>
        protected DataTable v_dtItens;
        #endregion

        #region PROPRIEDADES
        public string NomeExecutivoConta { get { return v_ds_executivo_conta; } set { v_ds_executivo_conta = value; } }
        public int CodigoRetornoMercadoriaAvariada { get { return v_cd_retorno_mercadoria_avariada; } set { v_cd_retorno_mercadoria_avariada = value; } }
        public int CodigoCliente { get { return v_cd_cliente; } set { v_cd_cliente = value; } }
        public DateTime DataDevolucaoMercadoriaAvariada { get { return v_dt_devolucao_mercadoria_avariada; } set { v_dt_devolucao_mercadoria_avariada = value; } }
        public int CodigoExecutivoConta { get { return v_cd_executivo_conta; } set { v_cd_executivo_conta = value; } }
        public string Observacao { get { return v_ds_observacao; } set { v_ds_observacao = value; } }
        public decimal ValorTotalItens { get { return v_vl_total_itens; } set { v_vl_total_itens = value; } }
        public string RazaoSocialCliente { get { return v_ds_razao_social_cliente; } set { v_ds_razao_social_cliente = value; } }
        public string NomeFantasiaCliente { get { return v_ds_nome_fantasia_cliente; } set { v_ds_nome_fantasia_cliente = value; } }
        /// <summary>
        /// Backed by v_cd_pedido_devolucao_status, the value AlterarPedidoAprovacao sends, so set
        /// it before that call.
        /// </summary>
        public int CodigoStatusSolicitacao { get { return v_cd_pedido_devolucao_status; } set { v_cd_pedido_devolucao_status = value; } }
        public bool FlagEnviaSolicitacao { get { return v_fg_envia_solicitacao; } set { v_fg_envia_solicitacao = value; } }
        public decimal NumeroPercentualDescontoCliente { get { return v_nr_percentual_desconto_cliente; } set { v_nr_percentual_desconto_cliente = value; } }
        /// <summary>
        /// Kept as a string here, while the paginated Pesquisar takes the invoice number as an int.
        /// </summary>
        public string NumeroNotaFiscal { get { return v_nr_nota_fiscal; } set { v_nr_nota_fiscal = value; } }
        public string Endereco { get { return v_ds_endereco; } set { v_ds_endereco = value; } }
        public string InscricaoEstadual { get { return v_nr_inscricao_estadual; } set { v_nr_inscricao_estadual = value; } }
        public string Cnpj { get { return v_nr_cnpj; } set { v_nr_cnpj = value; } }
        public string Telefone { get { return v_nr_telefone; } set { v_nr_telefone = value; } }
        public string Setor { get { return v_ds_setor; } set { v_ds_setor = value; } }
        public decimal ValorTotalDevolvidoCliente { get { return v_vlr_total_devolvido_cliente; } set { v_vlr_total_devolvido_cliente = value; } }
        public bool EstornoComissao { get { return v_fg_estorno_comissao; } set { v_fg_estorno_comissao = value; } }
        public bool CreditoPosterior { get { return v_fg_credito_posterior; } set { v_fg_credito_posterior = value; } }
        public bool DevolucaoTroca { get { return v_fg_devolucao_troca; } set { v_fg_devolucao_troca = value; } }
        /// <summary>
        /// Stores the caller's table by reference; GerarXml reads that same table, so edits made to
        /// it afterwards change what Inserir or Alterar send.
        /// </summary>
        public DataTable DataTableItens { get { return v_dtItens; } set { v_dtItens = value; } }
        //propriedades do acesso de superior..
        public string EmailSuperior { get { return v_ds_email_superior; } set { v_ds_email_superior = value; } }
        public string NomeSuperior { get { return v_ds_nome_superior; } set { v_ds_nome_superior = value; } }
        public string EmailRepresentante { get { return v_ds_email_representante; } set { v_ds_email_representante = value; } }
        public string NomeRepresentante { get { return v_ds_nome_representante; } set { v_ds_nome_representante = value; } }
        /// <summary>
        /// GerarXml writes this on the header element and again on every item element.
        /// </summary>
        public int TipoDevolucao { get { return v_ind_tipo_devolucao; } set { v_ind_tipo_devolucao = value; } }
        /// <summary>
        /// String form of the approving user loaded from cd_usuario_aprovacao;
        /// AlterarPedidoAprovacao ignores it and takes the user as an int argument.
        /// </summary>
        public string CodigoUsuarioAprovacao { get { return v_cd_usuario_aprovacao; } set { v_cd_usuario_aprovacao = value; } }
        #endregion

        #region PRIVATE METODOS AUXILIARES
        /// <summary>
        /// Builds the single XML argument for Inserir and Alterar: a root xml element holding
        /// dados_pedido_devolucao with one dado_pedido_devolucao whose attributes carry the header
        /// fields, then dados_pedido_devolucao_produto with one dado_pedido_devolucao_produto per
        /// row of v_dtItens. With two item rows, for example, the result is one header element and
        /// two product elements under the same root.
        /// </summary>
        protected string GerarXml()
        {
            // Text collects in this in-memory buffer; WriteStartDocument is never called, so the
            // string has no XML declaration and starts at the root element.
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.WriteStartElement("xml");
            
            xmlWriter.WriteStartElement("dados_pedido_devolucao");
            xmlWriter.WriteStartElement("dado_pedido_devolucao");
            
            clsUtil.EscreverAtributo(xmlWriter, "cd_retorno_mercadoria_avariada", v_cd_retorno_mercadoria_avariada);
            clsUtil.EscreverAtributo(xmlWriter, "dt_devolucao_mercadoria_avariada", v_dt_devolucao_mercadoria_avariada);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nota_fiscal", v_nr_nota_fiscal);     
            clsUtil.EscreverAtributo(xmlWriter, "vl_total_itens", v_vl_total_itens);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_devolucao_status", v_cd_pedido_devolucao_status);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_aprovacao", v_cd_usuario_aprovacao);
            clsUtil.EscreverAtributo(xmlWriter, "dt_aprovacao", v_dt_aprovacao);
            clsUtil.EscreverAtributo(xmlWriter, "fg_excluido", v_fg_excluido);
            clsUtil.EscreverAtributo(xmlWriter, "fg_finalizado", v_fg_finalizado);
            clsUtil.EscreverAtributo(xmlWriter, "fg_devolucao_troca", v_fg_devolucao_troca);
            clsUtil.EscreverAtributo(xmlWriter, "fg_credito_posterior", v_fg_credito_posterior);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_total_devolvido_cliente", v_vlr_total_devolvido_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "fg_estorno_comissao", v_fg_estorno_comissao);                        
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_devolucao", v_ind_tipo_devolucao);
            
            // These two end calls close dado_pedido_devolucao and dados_pedido_devolucao; without
            // both, the product list would nest inside the header.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("dados_pedido_devolucao_produto");
            // An item table with no rows yields an empty dados_pedido_devolucao_produto element,
            // not a missing one.
            foreach (DataRow row in v_dtItens.Rows)
            {
                xmlWriter.WriteStartElement("dado_pedido_devolucao_produto");
                clsUtil.EscreverAtributo(xmlWriter, "cd_retorno_mercadoria_avariada", row["cd_retorno_mercadoria_avariada"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_devolucao_item_motivo", row["cd_pedido_devolucao_item_motivo"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_produto", row["cd_produto"]);
                // vl_item and nr_quantidade_itens go through Convert.ToDecimal, so a DBNull in
                // either throws InvalidCastException and a text value is parsed with the current
                // culture.
                clsUtil.EscreverAtributo(xmlWriter, "vl_item", Convert.ToDecimal(row["vl_item"]));
                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_itens", Convert.ToDecimal(row["nr_quantidade_itens"]));
                clsUtil.EscreverAtributo(xmlWriter, "nr_lote", row["nr_lote"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_inventario", row["cd_inventario"]);
                // Each item carries the header's return type, not a value from its own row.
                clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_devolucao", v_ind_tipo_devolucao);

                // The tests short-circuit left to right, so DBNull and the empty string are
                // rejected before Convert.ToInt32 runs, which would throw on either; int.MinValue
                // also counts as no order. Thus "" or int.MinValue omits the attribute, 4521
                // writes it, and a non-numeric string throws FormatException.
                if (row["cd_pedido_venda"] != DBNull.Value && !row["cd_pedido_venda"].ToString().Equals(String.Empty) && Convert.ToInt32(row["cd_pedido_venda"]) != Int32.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", row["cd_pedido_venda"]);
                }

                // Same three-step test for the item's invoice, so unlike the header's string
                // invoice, an item's nr_nota_fiscal must convert to an int whenever it is present.
                if (row["nr_nota_fiscal"] != DBNull.Value && !row["nr_nota_fiscal"].ToString().Equals(String.Empty) && Convert.ToInt32(row["nr_nota_fiscal"]) != Int32.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlWriter, "nr_nota_fiscal", row["nr_nota_fiscal"]);
                }
                
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            // Closes the root xml element opened first.
            xmlWriter.WriteEndElement();

            // Close flushes the writer's buffered output into stringWriter; reading the buffer
            // before this could give an incomplete document.
            xmlWriter.Close();

            return stringWriter.ToString();
        }
        #endregion

        #region CONSTRUTOR
        /// <summary>
        /// Sets keys, codes, amounts and dates to their type's MinValue and most names to empty,
        /// the sentinels that later pass through MinValueToNull. v_dtItens starts as an empty table
        /// with no columns, which GerarXml can serialize because it has no rows.
        /// </summary>
        public clsRMA()
        {
            v_cd_retorno_mercadoria_avariada = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_ds_razao_social_cliente = String.Empty;
            v_ds_nome_fantasia_cliente = String.Empty;
            v_dt_devolucao_mercadoria_avariada = DateTime.MinValue;            
            v_cd_executivo_conta = int.MinValue;
            v_ds_executivo_conta = String.Empty;
            v_ds_observacao = String.Empty;
            v_dt_aprovacao = DateTime.MinValue;
            v_cd_usuario_aprovacao = string.Empty;
            v_vl_total_itens = decimal.MinValue;
            v_nr_nota_fiscal = String.Empty;
            v_nr_desconto_mercadoria = decimal.MinValue;
            v_nr_percentual_desconto_cliente = decimal.MinValue;
            v_fg_envia_solicitacao = false;
            v_cd_pedido_devolucao_status = int.MinValue;
            v_fg_devolucao_troca = v_fg_credito_posterior = false;
            v_vlr_total_devolvido_cliente = decimal.MinValue;
            v_fg_estorno_comissao = false;
            v_dtItens = new DataTable();
        }
        #endregion
        #region METODOS PUBLICOS

        /// <summary>
        /// Serializes the current fields and item rows, runs the insert procedure and returns its
        /// DataSet unchanged; no value from that result is copied back into
        /// v_cd_retorno_mercadoria_avariada here.
        /// </summary>
        public DataSet Inserir(int codigoUsuario)
        {
            // Inicializa os parâmetros
            SqlParameter[] param = new SqlParameter[2];

            // Parâmetros obrigatórios
            param[0] = new SqlParameter("@xml_dados_pedido_devolucao", SqlDbType.NText);
            // GerarXml runs at call time, so the XML reflects the fields and DataTableItens as
            // they are at this moment.
            param[0].Value = GerarXml();
            param[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            param[1].Value = codigoUsuario;            

            // Converte todas as variáveis não utilizadas de int.MinValue para nulo
            MinValueToNull(param);

            // Executa a stored procedure
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_pedido_devolucao_inclui, param);
        }

        public void Alterar(int codigoUsuario)
        {
            // Inicializa os parâmetros
            SqlParameter[] param = new SqlParameter[2];

            // Parâmetros obrigatórios
            param[0] = new SqlParameter("@xml_dados_pedido_devolucao", SqlDbType.NText);
            param[0].Value = GerarXml();
            param[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            param[1].Value = codigoUsuario;

            // Converte todas as variáveis não utilizadas de int.MinValue para nulo
            MinValueToNull(param);

            // Executa a stored procedure
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_pedido_devolucao_altera, param);
        }

        /// <summary>
        /// Values go by position, so the array lists the record key before the user even though the
        /// method takes the user first; reordering either list breaks the call.
        /// </summary>
        public void Excluir(int codigoUsuario, int cd_retorno_mercadoria_avariada)
        {
            // Executa a stored procedure
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_pedido_devolucao_exclui,
                                    MinValueToNull(new object[] { cd_retorno_mercadoria_avariada, codigoUsuario }));
        }

        /// <summary>
        /// Runs the same procedure as Carregar but returns the raw DataSet and leaves this object's
        /// fields as they were.
        /// </summary>
        public DataSet Pesquisar(int cd_retorno_mercadoria_avariada)
        {
            // Executa a stored procedure
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_devolucao_seleciona, MinValueToNull(new object[] { cd_retorno_mercadoria_avariada }));
        }

        /// <summary>
        /// All ten values are sent by position in this exact order and pass through MinValueToNull,
        /// so an unused int filter can be given as int.MinValue; the page number, page size and
        /// sort expression are forwarded as given.
        /// </summary>
        public DataSet Pesquisar(int cd_retorno_mercadoria_avariada, int cd_cliente, int cd_executivo_conta, int cd_pedido_devolucao_status, int nr_nota_fiscal, DateTime dt_devolucao_mercadoria_avariada_inicio, DateTime dt_devolucao_mercadoria_avariada_fim, int pagenumber, int pagesize, string strsortexpression)
        {
            // Executa a stored procedure
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_devolucao_seleciona_paginada, 
                                            MinValueToNull(new object[] { cd_retorno_mercadoria_avariada, cd_cliente, cd_executivo_conta, cd_pedido_devolucao_status, nr_nota_fiscal, dt_devolucao_mercadoria_avariada_inicio, 
                                                                          dt_devolucao_mercadoria_avariada_fim, pagenumber, pagesize, strsortexpression }));
        }

        /// <summary>
        /// Expects at least three result tables: the header first, the items second and the
        /// superior/representative contacts third, and it throws at the Tables[1] or Tables[2]
        /// access if fewer come back. Each section is applied only when its table has rows, so an
        /// empty section keeps earlier values, the key included.
        /// </summary>
        public void Carregar(int codigoRetornoMercadoriaAvariada)
        {
            // Executa a stored procedure
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_devolucao_seleciona, MinValueToNull(new object[] { codigoRetornoMercadoriaAvariada }));
            // Atribui os valores encontrados nas variáveis da classe
            if (ds.Tables[0].Rows.Count > 0)
            {              
                // The key comes from the argument, not from the row, and is assigned only when a
                // header row exists.
                v_cd_retorno_mercadoria_avariada = codigoRetornoMercadoriaAvariada;
                // Every column below follows one pattern: DBNull becomes the field's sentinel
                // (int.MinValue, decimal.MinValue, DateTime.MinValue or an empty string), and any
                // other value is converted to the field's type.
                v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                // ds_nome_cliente fills the razão social field; NomeFantasiaCliente is not loaded
                // and keeps its prior value.
                v_ds_razao_social_cliente = ds.Tables[0].Rows[0]["ds_nome_cliente"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_nome_cliente"]);
                v_dt_devolucao_mercadoria_avariada = ds.Tables[0].Rows[0]["dt_devolucao_mercadoria_avariada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_devolucao_mercadoria_avariada"]);
                v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
                v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_nome_executivo_conta"]);
                v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_observacao"]);
                v_dt_aprovacao = ds.Tables[0].Rows[0]["dt_aprovacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_aprovacao"]);
                v_cd_usuario_aprovacao = ds.Tables[0].Rows[0]["cd_usuario_aprovacao"] == DBNull.Value ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["cd_usuario_aprovacao"]);
                v_vl_total_itens = ds.Tables[0].Rows[0]["vl_total_itens"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vl_total_itens"]);
                v_nr_nota_fiscal = ds.Tables[0].Rows[0]["nr_nota_fiscal"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_nota_fiscal"]);
                // The nr_perc_desconto column fills the client discount percentage.
                v_nr_percentual_desconto_cliente = ds.Tables[0].Rows[0]["nr_perc_desconto"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_desconto"]);
                v_cd_pedido_devolucao_status = ds.Tables[0].Rows[0]["cd_pedido_devolucao_status"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_devolucao_status"]);
                v_nr_telefone = ds.Tables[0].Rows[0]["nr_telefone"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_telefone"]);
                v_nr_cnpj = ds.Tables[0].Rows[0]["nr_cnpj"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_cnpj"]);
                v_nr_inscricao_estadual = ds.Tables[0].Rows[0]["nr_inscricao_estadual"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_inscricao_estadual"]);
                v_ds_endereco = ds.Tables[0].Rows[0]["ds_endereco"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_endereco"]);            
                // The ds_regiao column becomes the Setor value.
                v_ds_setor = ds.Tables[0].Rows[0]["ds_regiao"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_regiao"]);
                // These four use the inherited CarregaDataRow helpers instead of the inline DBNull
                // pattern.
                v_fg_devolucao_troca = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_devolucao_troca");
                v_fg_credito_posterior = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_credito_posterior");
                v_vlr_total_devolvido_cliente = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_total_devolvido_cliente");
                v_fg_estorno_comissao = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_estorno_comissao");
            }

            if (ds.Tables[1].Rows.Count > 0)
            {     
                // The DataSet's own table becomes the item table, so its columns must match what
                // GerarXml reads if the object is later saved; with no item rows the previous
                // table is kept.
                v_dtItens = ds.Tables[1];            
            }
                        
            if (ds.Tables[2].Rows.Count > 0)
            {
                // Only the first row of the third table is read.
                this.v_ds_nome_superior = ds.Tables[2].Rows[0]["ds_nome_superior"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[2].Rows[0]["ds_nome_superior"]);
                this.v_ds_email_superior = ds.Tables[2].Rows[0]["ds_email_superior"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[2].Rows[0]["ds_email_superior"]);
                this.v_ds_nome_representante = ds.Tables[2].Rows[0]["ds_nome_representante"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[2].Rows[0]["ds_nome_representante"]);
                this.v_ds_email_representante = ds.Tables[2].Rows[0]["ds_email_representante"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[2].Rows[0]["ds_email_representante"]);
            }
        }
        
        /// <summary>
        /// Returns the account-executive list for a dropdown.
        /// </summary>
        public DataSet CarregaComboExecutivoConta()
        {
            // Inicializa os parâmetros
            SqlParameter[] param = new SqlParameter[1];

            // Parâmetros obrigatórios: no executive code, so every account executive is listed
            param[0] = new SqlParameter("@p_cd_executivo_conta", SqlDbType.Int);
            param[0].Value = int.MinValue;

            // Converte todas as variáveis não utilizadas de int.MinValue para nulo
            MinValueToNull(param);

            // Executa a stored procedure
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_executivo_conta_seleciona, param);
        }

        /// <summary>
        /// Runs the status procedure with no parameters and returns its DataSet for a dropdown.
        /// </summary>
        public DataSet PreencheComboStatus()
        {
            // Executa a stored procedure
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_pedido_devolucao_status_seleciona);
        }

        /// <summary>
        /// Runs the item-reason procedure with no parameters and returns its DataSet for a
        /// dropdown.
        /// </summary>
        public DataSet PreencheComboMotivo()
        {
            // Executa a stored procedure
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_pedido_devolucao_item_motivo_seleciona);
        }

        /// <summary>
        /// Looks up products by sales order, invoice number and client, in that positional order,
        /// and returns only the first result table.
        /// </summary>
        public DataTable BuscarProdutosPvNf(int pCodigoPedidoVenda, int pNumeroNotaFiscal, int pCodigoCliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_devolucao_busca_produtos,
                                            MinValueToNull(new object[] { pCodigoPedidoVenda, pNumeroNotaFiscal, pCodigoCliente })).Tables[0];
        }


        #region Metodos para a Aprovação do Pedido de Devolução pelo Supervisor e Gerente
        /// <summary>
        /// Updates only the approval status: the key and status come from the fields, set by a load
        /// method or the properties, while the approving user comes from the argument. No XML or
        /// item rows are sent.
        /// </summary>
        public void AlterarPedidoAprovacao(int codigoUsuario)
        {
            SqlParameter[] param = new SqlParameter[3];

            param[0] = new SqlParameter("@cd_retorno_mercadoria_avariada", SqlDbType.Int);
            // On an object that was neither loaded nor given a key, this is still int.MinValue
            // when MinValueToNull runs.
            param[0].Value = this.v_cd_retorno_mercadoria_avariada;
            param[1] = new SqlParameter("@cd_pedido_devolucao_status", SqlDbType.Int);
            param[1].Value = this.v_cd_pedido_devolucao_status;
            param[2] = new SqlParameter("@cd_usuario_aprovacao", SqlDbType.Int);
            param[2].Value = codigoUsuario;

            MinValueToNull(param);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_pedido_devolucao_aprovacao_altera, param);
        }

        /// <summary>
        /// Uses the same element names as GerarXml but a different attribute set: the header adds
        /// the names and nr_desconto_mercadoria and drops the status, flags and return type, and
        /// each item writes cd_item with raw vl_item and quantity values, without decimal
        /// conversion.
        /// </summary>
        protected string GerarXmlPedidoAprovacao()
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);
            xmlWriter.WriteStartElement("xml");

            xmlWriter.WriteStartElement("dados_pedido_devolucao");
            xmlWriter.WriteStartElement("dado_pedido_devolucao");

            clsUtil.EscreverAtributo(xmlWriter, "cd_retorno_mercadoria_avariada", v_cd_retorno_mercadoria_avariada);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "ds_razao_social_cliente", v_ds_razao_social_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "dt_devolucao_mercadoria_avariada", v_dt_devolucao_mercadoria_avariada);
            clsUtil.EscreverAtributo(xmlWriter, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xmlWriter, "ds_executivo_conta", v_ds_executivo_conta);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlWriter, "dt_aprovacao", v_dt_aprovacao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_aprovacao", v_cd_usuario_aprovacao);
            clsUtil.EscreverAtributo(xmlWriter, "vl_total_itens", v_vl_total_itens);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nota_fiscal", v_nr_nota_fiscal);
            clsUtil.EscreverAtributo(xmlWriter, "nr_desconto_mercadoria", v_nr_desconto_mercadoria);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("dados_pedido_devolucao_produto");
            foreach (DataRow row in v_dtItens.Rows)
            {
                xmlWriter.WriteStartElement("dado_pedido_devolucao_produto");
                clsUtil.EscreverAtributo(xmlWriter, "cd_retorno_mercadoria_avariada", row["cd_retorno_mercadoria_avariada"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_devolucao_item_motivo", row["cd_pedido_devolucao_item_motivo"]);
                // Reads a cd_item column, while GerarXml reads cd_produto, so the two methods need
                // different item-table layouts.
                clsUtil.EscreverAtributo(xmlWriter, "cd_item", row["cd_item"]);
                clsUtil.EscreverAtributo(xmlWriter, "vl_item", row["vl_item"]);
                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_itens", row["nr_quantidade_itens"]);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

            xmlWriter.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Always requests page 1 with 10 rows sorted by the request date column, so callers cannot
        /// choose paging or order. The positional order here puts status before the executive and
        /// adds the logged-in user, unlike Pesquisar.
        /// </summary>
        public DataSet PesquisarPedidoAprovacao(int cd_retorno_mercadoria_avariada, int cd_cliente, int cd_pedido_devolucao_status, int cd_executivo_conta, int cd_usuario_logado, DateTime dt_devolucao_mercadoria_avariada_inicio, DateTime dt_devolucao_mercadoria_avariada_fim)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_devolucao_aprovacao_seleciona_paginada,
                                            MinValueToNull(new object[] { cd_retorno_mercadoria_avariada, cd_cliente, cd_pedido_devolucao_status, 
                                                                          cd_executivo_conta, cd_usuario_logado, dt_devolucao_mercadoria_avariada_inicio, 
                                                                          dt_devolucao_mercadoria_avariada_fim, 1, 10, "tb_pedido_devolucao.dt_devolucao_mercadoria_avariada" }));
            
        }

        /// <summary>
        /// Loads the header and items from the approval procedure. Unlike Carregar it checks no row
        /// counts, so an empty first table throws at Rows[0]. Contact, address, flag and superior
        /// fields are not read and keep their previous values.
        /// </summary>
        public void CarregarPedidoAprovacao(int codigoRetornoMercadoriaAvariada)
        {
            // Executa a stored procedure
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_devolucao_aprovacao_seleciona, MinValueToNull(new object[] { codigoRetornoMercadoriaAvariada }));
            // Atribui os valores encontrados nas variáveis da classe

            v_cd_retorno_mercadoria_avariada = codigoRetornoMercadoriaAvariada;
            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_razao_social_cliente = ds.Tables[0].Rows[0]["ds_nome_cliente"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_nome_cliente"]);
            v_dt_devolucao_mercadoria_avariada = ds.Tables[0].Rows[0]["dt_devolucao_mercadoria_avariada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_devolucao_mercadoria_avariada"]);
            v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_nome_executivo_conta"]);
            v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_observacao"]);
            v_dt_aprovacao = ds.Tables[0].Rows[0]["dt_aprovacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_aprovacao"]);
            v_cd_usuario_aprovacao = ds.Tables[0].Rows[0]["cd_usuario_aprovacao"] == DBNull.Value ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["cd_usuario_aprovacao"]);
            v_vl_total_itens = ds.Tables[0].Rows[0]["vl_total_itens"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vl_total_itens"]);
            v_nr_nota_fiscal = ds.Tables[0].Rows[0]["nr_nota_fiscal"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_nota_fiscal"]);
            v_nr_percentual_desconto_cliente = ds.Tables[0].Rows[0]["nr_perc_desconto"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_desconto"]);
            v_cd_pedido_devolucao_status = ds.Tables[0].Rows[0]["cd_pedido_devolucao_status"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_devolucao_status"]);
            // The second table replaces the item table outright, whether or not it has rows.
            v_dtItens = ds.Tables[1];
        }
        #endregion

        /// <summary>
        /// Returns only the first table of the return-coupon report for the given request.
        /// </summary>
        public DataTable RelatorioCupomPedidoDevolucao(int pCodigoPedidoDevolucao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_cupom_pedido_devolucao,
                                            MinValueToNull(new object[] { pCodigoPedidoDevolucao })).Tables[0];
        }

        /// <summary>
        /// Client and reference date are passed by position; only the first result table is
        /// returned.
        /// </summary>
        public DataTable RelatorioCreditoCliente(int cdCliente, DateTime dtReferencia)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_cupom_credito_cliente,
                                            MinValueToNull(new object[] { cdCliente, dtReferencia })).Tables[0];
        }
        #endregion        
    }
}
