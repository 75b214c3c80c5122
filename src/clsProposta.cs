/*
 * Represents a commercial proposal and moves it between the database and memory through stored
 * procedures whose names are set in the constructor. Carregar runs the select procedure and
 * spreads its result set over scalar fields, two ArrayLists of item and payment objects, and
 * several DataTables. Inserir and Alterar go the other way: GerarXml serializes that state into
 * one XML string, which is sent as a procedure argument. AlterarItensPedidoCompra likewise
 * serializes only the purchase-order item table. Unset values are carried as int.MinValue, -1,
 * DateTime.MinValue, an empty string or false, the same values Carregar assigns when a column is
 * DBNull. Every call passes its arguments through MinValueToNull from clsBase.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.Collections;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// Instances are mutable and reusable. The public properties expose the same fields that
    /// Carregar overwrites and GerarXml reads, so setting a property before Inserir or Alterar
    /// changes what is sent.
    /// </summary>
    public class clsProposta : clsBase, Interfaces.IclsProposta        
    {
        #region Constantes
            /// <summary>
            /// Stored procedure names. They are protected fields assigned in the constructor rather
            /// than constants, so a subclass can point the same methods at other procedures by
            /// reassigning them.
            /// </summary>
            protected string c_pr_inclui;
            protected string c_pr_altera;
            protected string c_pr_seleciona;
            protected string c_pr_exclui;
            protected string c_pr_seleciona_paginada;
            protected string c_pr_atualiza_quantidade_atendida;
            protected string c_pr_altera_itens_pedido_compra;
        #endregion
            
        #region Variaveis
            protected int v_cd_proposta_comercial;
            protected string v_ds_proposta;
            protected int v_ind_situacao_proposta;        
            protected DateTime v_dt_proposta;
            protected int v_cd_produto;
            protected int v_cd_cliente;
            /// <summary>
            /// Must contain only clsPropostaItem objects, because GerarXml casts each element in
            /// its foreach and any other type throws InvalidCastException there. Carregar fills it
            /// from result tables 1 and 4.
            /// </summary>
            protected ArrayList v_itens_proposta;
            /// <summary>
            /// The same rule applies here for clsPropostaPagamento objects; Carregar fills this
            /// list from result table 3.
            /// </summary>
            protected ArrayList v_pagamento_proposta;
            protected decimal v_nr_potencia_instalada;
            protected decimal v_nr_cotacao_dolar_indicativo;
            protected int v_nr_revisao;
            protected bool v_fg_tipo_moeda;
            protected bool v_fg_tipo_proposta;
            protected bool v_fg_gerou_conta_receber;
            protected DateTime v_dt_inclusao;
            protected decimal v_vlr_investimento_total_importacao_brl;
            protected decimal v_vlr_investimento_total_nacional_brl;
            protected decimal v_vlr_total_gerador_solar_brl;
            protected decimal v_vlr_total_brl_wp;
            protected int v_nr_nota_fiscal;
            /// <summary>
            /// The DataTable fields start as empty tables with no columns, so their Rows can be
            /// enumerated before Carregar runs. Carregar replaces them with result tables 1 to 7.
            /// </summary>
            protected DataTable v_dt_valores_totais;
            protected int v_cd_pedido_venda;
            protected int v_cd_executivo_conta;
            protected DataTable v_dt_produto_final;
            protected DataTable v_dt_valores;
            protected DataTable v_dt_itens_pedido_compra;
            protected DataTable v_dt_estrutura;
            protected DataTable v_dt_itens_proposta;
            protected DataTable v_dt_eventos_pagamento;

        #endregion

        #region get/set
        public DataTable Estrutura
        {
            get { return v_dt_estrutura; }
            set { v_dt_estrutura = value; }
        }

        public DataTable dtItensProposta
        {
            get { return v_dt_itens_proposta; }
            set { v_dt_itens_proposta = value; }
        }

        public DataTable dtEventosPagamento
        {
            get { return v_dt_eventos_pagamento; }
            set { v_dt_eventos_pagamento = value; }
        }
        
        public int CodigoExecutivoConta
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }

        public DataTable ValoresTotais
        {
            get { return v_dt_valores_totais; }
            set { v_dt_valores_totais = value; }
        }

        public DataTable ProdutoFinal
        {
            get { return v_dt_produto_final; }
            set { v_dt_produto_final = value; }
        }

        public int NumeroNF
        {
            get { return v_nr_nota_fiscal; }
            set { v_nr_nota_fiscal = value; }
        }

        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }
           
        public decimal ValorTotalBrlWp
        {
            get { return v_vlr_total_brl_wp; }
            set { v_vlr_total_brl_wp = value; }
        }

        public decimal ValorTotalInvestimentoImportacao
        {
            get { return v_vlr_investimento_total_importacao_brl; }
            set { v_vlr_investimento_total_importacao_brl = value; }
        }

        public decimal ValorTotalInvestimentoNacional
        {
            get { return v_vlr_investimento_total_nacional_brl; }
            set { v_vlr_investimento_total_nacional_brl = value; }
        }

        public decimal ValorTotalGeradorSolar
        {
            get { return v_vlr_total_gerador_solar_brl; }
            set { v_vlr_total_gerador_solar_brl = value; }
        }

        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }

        public int Revisao
        {
            get { return v_nr_revisao; }
            set { v_nr_revisao = value; }
        }

        public ArrayList PagamentoProposta
        {
            get { return v_pagamento_proposta; }
            set { v_pagamento_proposta = value; }
        }

        public ArrayList ItensProposta
        {
            get { return v_itens_proposta; }
            set { v_itens_proposta = value; }
        }

        public decimal CotacaoDolarIndicativo
        {
            get { return v_nr_cotacao_dolar_indicativo; }
            set { v_nr_cotacao_dolar_indicativo = value; }
        }

        public bool TipoMoeda
        {
            get { return v_fg_tipo_moeda; }
            set { v_fg_tipo_moeda = value; }
        }

        public bool GerouContaReceber
        {
            get { return v_fg_gerou_conta_receber; }
            set { v_fg_gerou_conta_receber = value; }
        }

        public bool TipoProposta
        {
            get { return v_fg_tipo_proposta; }
            set { v_fg_tipo_proposta = value; }
        }

        public decimal PotenciaInstalada
        {
            get { return v_nr_potencia_instalada; }
            set { v_nr_potencia_instalada = value; }
        }

        public int CodigoProposta
        {
            get { return v_cd_proposta_comercial; }
            set { v_cd_proposta_comercial = value; }
        }

        public string DescricaoProposta
        {
            get { return v_ds_proposta; }
            set { v_ds_proposta = value; }
        }

        public int IndSituacaoProposta
        {
            get { return v_ind_situacao_proposta; }
            set { v_ind_situacao_proposta = value; }
        }
                
        public DateTime DataProposta
        {
            get { return v_dt_proposta; }
            set { v_dt_proposta = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public DataTable dtValores
        {
            get { return v_dt_valores; }
            set { v_dt_valores = value; }
        }

        public DataTable dtItensPedidoCompra
        {
            get { return v_dt_itens_pedido_compra; }
            set { v_dt_itens_pedido_compra = value; }
        }
        
        #endregion

        #region Construtor
        /// <summary>
        /// The defaults here are the same sentinels Carregar writes for DBNull columns, so a new
        /// object and one loaded from null columns serialize alike.
        /// </summary>
        public clsProposta()
            : base ()
        {
            c_pr_inclui = "pr_proposta_inclui";
            c_pr_altera = "pr_proposta_altera";
            c_pr_seleciona = "pr_proposta_seleciona";
            c_pr_exclui = "pr_proposta_exclui";
            c_pr_seleciona_paginada = "pr_proposta_seleciona_paginada";
            c_pr_atualiza_quantidade_atendida = "pr_proposta_atualiza_quantidade_atendida";
            c_pr_altera_itens_pedido_compra = "pr_proposta_altera_itens_pedido_compra";
            
            v_cd_proposta_comercial = int.MinValue;
            v_ds_proposta = String.Empty;
            v_ind_situacao_proposta = int.MinValue;            
            v_cd_produto = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_itens_proposta = new ArrayList();
            v_pagamento_proposta = new ArrayList();
            v_dt_inclusao = DateTime.MinValue;
            v_dt_proposta = DateTime.MinValue;
            v_nr_potencia_instalada = -1;
            v_nr_cotacao_dolar_indicativo = -1;
            v_fg_tipo_moeda = false;
            v_fg_tipo_proposta = false;
            v_nr_revisao = int.MinValue;
            v_fg_gerou_conta_receber = false;
            v_vlr_investimento_total_importacao_brl = -1;
            v_vlr_investimento_total_nacional_brl = -1;
            v_vlr_total_gerador_solar_brl = -1;
            v_vlr_total_brl_wp = -1;
            v_nr_nota_fiscal = int.MinValue;
            v_dt_valores_totais = new DataTable();
            v_cd_pedido_venda = int.MinValue;
            v_cd_executivo_conta = int.MinValue;
            v_dt_produto_final = new DataTable();
            v_dt_valores = new DataTable();
            v_dt_itens_pedido_compra = new DataTable();
            v_dt_estrutura = new DataTable();
            v_dt_itens_proposta = new DataTable();
            v_dt_eventos_pagamento = new DataTable();
        }
        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Works only from its arguments and neither reads nor changes the object's fields. Only
        /// position links these values to the procedure's parameters, so the argument order must
        /// follow the parameter order.
        /// </summary>
        public virtual void AtualizaQuantidadeAtendida(decimal quantidade, int codigoProposta, int codigoProduto, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza_quantidade_atendida
                , MinValueToNull(quantidade, codigoProposta, codigoProduto, codigoUsuario));
        }

        /// <summary>
        /// Sends the current contents of v_dt_itens_pedido_compra, so that table must be filled
        /// first, either by Carregar from result table 7 or through the dtItensPedidoCompra
        /// property. With an empty table it still sends the two wrapper elements, with no children.
        /// </summary>
        public virtual void AlterarItensPedidoCompra(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera_itens_pedido_compra
                , MinValueToNull(GerarXmlItensPedidoCompra(), codigoUsuario));
        }

        /// <summary>
        /// Builds xml &gt; dados_proposta_item_pedido_compra with one
        /// dado_proposta_item_pedido_compra per row, carrying the ten listed columns as attributes.
        /// Each column named here must exist in the table, or the row indexer throws
        /// ArgumentException.
        /// </summary>
        protected virtual string GerarXmlItensPedidoCompra()
        {
            StringWriter xmlString = new StringWriter();
            XmlWriter writer = new XmlTextWriter(xmlString);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_proposta_item_pedido_compra");


            if (v_dt_itens_pedido_compra.Rows.Count > 0)
            {
                foreach (DataRow objdr in v_dt_itens_pedido_compra.Rows)
                {
                    writer.WriteStartElement("dado_proposta_item_pedido_compra");
                    // A DBNull cell converts to an empty string. The test therefore swaps in
                    // int.MinValue for integer columns, and -1 for the decimal columns below,
                    // before Convert runs. For example, a null cd_pedido_compra is written as
                    // int.MinValue instead of reaching Convert.ToInt32, which throws on DBNull.
                    clsUtil.EscreverAtributo(writer, "cd_pedido_compra", Convert.ToInt32(objdr["cd_pedido_compra"].ToString() == "" ? int.MinValue : objdr["cd_pedido_compra"]));
                    clsUtil.EscreverAtributo(writer, "cd_proposta_comercial", Convert.ToInt32(objdr["cd_proposta_comercial"].ToString() == "" ? int.MinValue : objdr["cd_proposta_comercial"]));
                    clsUtil.EscreverAtributo(writer, "cd_produto", Convert.ToInt32(objdr["cd_produto"].ToString() == "" ? int.MinValue : objdr["cd_produto"]));
                    clsUtil.EscreverAtributo(writer, "cd_produto_proposta", Convert.ToInt32(objdr["cd_produto_proposta"].ToString() == "" ? int.MinValue : objdr["cd_produto_proposta"]));
                    // Text columns are written as they are; a DBNull cell becomes an empty string
                    // here.
                    clsUtil.EscreverAtributo(writer, "ds_produto", objdr["ds_produto"].ToString());
                    clsUtil.EscreverAtributo(writer, "nr_codigo_produto", objdr["nr_codigo_produto"].ToString());
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(objdr["nr_quantidade"].ToString() == "" ? -1 : objdr["nr_quantidade"]));
                    clsUtil.EscreverAtributo(writer, "nr_quantidade_atendida", Convert.ToDecimal(objdr["nr_quantidade_atendida"].ToString() == "" ? -1 : objdr["nr_quantidade_atendida"]));
                    clsUtil.EscreverAtributo(writer, "vlr_unitario", Convert.ToDecimal(objdr["vlr_unitario"].ToString() == "" ? -1 : objdr["vlr_unitario"]));
                    clsUtil.EscreverAtributo(writer, "vlr_total", Convert.ToDecimal(objdr["vlr_total"].ToString() == "" ? -1 : objdr["vlr_total"]));

                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
            writer.WriteEndElement();

            // Close also writes out anything the writer still holds. The StringWriter can still be
            // read afterwards, because StringWriter.ToString works after it is closed.
            writer.Close();

            return xmlString.ToString();
        }

        /// <summary>
        /// Builds xml &gt; dados_proposta, which contains these elements in order. First comes
        /// dado_proposta, with the header fields as attributes. Next come dados_proposta_item, with
        /// one child per item, and dados_proposta_item_valores, but only when v_dt_valores has
        /// rows. Last comes dados_proposta_pagamento, with one child per payment. The item and
        /// payment children are written on this same writer by those classes' own GerarXml methods.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter xmlString = new StringWriter();
            XmlWriter writer = new XmlTextWriter(xmlString);
            
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_proposta");
            writer.WriteStartElement("dado_proposta");

            clsUtil.EscreverAtributo(writer, "cd_proposta_comercial", v_cd_proposta_comercial);
            clsUtil.EscreverAtributo(writer, "ds_proposta", v_ds_proposta);
            clsUtil.EscreverAtributo(writer, "ind_situacao_proposta", v_ind_situacao_proposta);
            clsUtil.EscreverAtributo(writer, "dt_proposta", v_dt_proposta);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "nr_potencia_instalada", v_nr_potencia_instalada);
            clsUtil.EscreverAtributo(writer, "nr_cotacao_dolar_indicativo", v_nr_cotacao_dolar_indicativo);
            clsUtil.EscreverAtributo(writer, "fg_tipo_moeda", v_fg_tipo_moeda);
            clsUtil.EscreverAtributo(writer, "fg_tipo_proposta", v_fg_tipo_proposta);
            clsUtil.EscreverAtributo(writer, "fg_gerou_conta_receber", v_fg_gerou_conta_receber);
            clsUtil.EscreverAtributo(writer, "nr_revisao", v_nr_revisao);
            clsUtil.EscreverAtributo(writer, "vlr_investimento_total_importacao_brl", v_vlr_investimento_total_importacao_brl);
            clsUtil.EscreverAtributo(writer, "vlr_investimento_total_nacional_brl", v_vlr_investimento_total_nacional_brl);
            clsUtil.EscreverAtributo(writer, "vlr_total_gerador_solar_brl", v_vlr_total_gerador_solar_brl);
            clsUtil.EscreverAtributo(writer, "vlr_total_brl_wp", v_vlr_total_brl_wp);
            clsUtil.EscreverAtributo(writer, "nr_nota_fiscal", v_nr_nota_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            
            // Closes dado_proposta only. dados_proposta stays open until the second-to-last
            // WriteEndElement at the end, and the last one closes xml.
            writer.WriteEndElement();
            writer.WriteStartElement("dados_proposta_item");

            foreach (clsPropostaItem objPropostaItem in v_itens_proposta)
            {
                objPropostaItem.GerarXml(writer);
            }
            writer.WriteEndElement();
            // Unlike the item and payment sections, this section is left out entirely, not written
            // empty, when there are no value rows. Null cells get the same empty-string sentinel
            // swap as in GerarXmlItensPedidoCompra.
            if (v_dt_valores.Rows.Count > 0)
            {
                writer.WriteStartElement("dados_proposta_item_valores");
                foreach (DataRow objdr in v_dt_valores.Rows)
                {
                    writer.WriteStartElement("dado_proposta_item_valores");
                    clsUtil.EscreverAtributo(writer, "cd_dominio_categoria_produto", Convert.ToInt32(objdr["cd_dominio_categoria_produto"].ToString() == "" ? int.MinValue : objdr["cd_dominio_categoria_produto"]));
                    clsUtil.EscreverAtributo(writer, "ds_dominio_categoria_produto", objdr["ds_dominio_categoria_produto"].ToString());
                    clsUtil.EscreverAtributo(writer, "vlr_total", Convert.ToDecimal(objdr["vlr_total"].ToString() == "" ? -1 : objdr["vlr_total"]));
                    clsUtil.EscreverAtributo(writer, "ds_moeda", objdr["ds_moeda"].ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteStartElement("dados_proposta_pagamento");

            foreach (clsPropostaPagamento objPropostaPagamento in v_pagamento_proposta)
            {
                objPropostaPagamento.GerarXml(writer);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.Close();

            return xmlString.ToString();
        }
      
        /// <summary>
        /// Expects the select procedure to return at least eight tables. Table 0 holds the header
        /// fields; tables 1 and 4 hold the items; table 3 holds the payments; tables 2, 5, 6 and 7
        /// hold the values, totals, final-product and purchase-order item tables. Tables 2, 5, 6
        /// and 7 are indexed before anything else, so fewer tables throw IndexOutOfRangeException.
        /// Table 0 must have a row, or the header reads throw too.
        /// </summary>
        public virtual void Carregar(int codigoProposta)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                , MinValueToNull(codigoProposta));

            DataTable dtProdutoFinal = ds.Tables[6];
            DataTable dtValoresTotais = ds.Tables[5];
            DataTable dtValores = ds.Tables[2];
            DataTable dtItensPedidoCompra = ds.Tables[7];

            // Each header column is compared to DBNull and replaced with the same sentinel the
            // constructor uses. A missing column name throws ArgumentException.
            v_cd_proposta_comercial = ds.Tables[0].Rows[0]["cd_proposta_comercial"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_proposta_comercial"]);
            v_nr_revisao = ds.Tables[0].Rows[0]["nr_revisao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_revisao"]);
            v_ds_proposta = ds.Tables[0].Rows[0]["ds_proposta"] == Convert.DBNull ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_proposta"]);
            v_ind_situacao_proposta = ds.Tables[0].Rows[0]["ind_situacao_proposta"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_situacao_proposta"]);
            v_dt_proposta = ds.Tables[0].Rows[0]["dt_proposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_proposta"]);
            v_cd_produto = ds.Tables[0].Rows[0]["cd_produto"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            v_nr_potencia_instalada = ds.Tables[0].Rows[0]["nr_potencia_instalada"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_potencia_instalada"]);
            v_nr_cotacao_dolar_indicativo = ds.Tables[0].Rows[0]["nr_cotacao_dolar_indicativo"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_cotacao_dolar_indicativo"]);
            v_dt_inclusao = ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"]);
            v_fg_tipo_moeda = ds.Tables[0].Rows[0]["fg_tipo_moeda"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_tipo_moeda"]);
            v_fg_tipo_proposta = ds.Tables[0].Rows[0]["fg_tipo_proposta"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_tipo_proposta"]);
            v_fg_gerou_conta_receber = ds.Tables[0].Rows[0]["fg_gerou_conta_receber"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_gerou_conta_receber"]);
            v_vlr_investimento_total_importacao_brl = ds.Tables[0].Rows[0]["vlr_investimento_total_importacao_brl"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_investimento_total_importacao_brl"]);
            v_vlr_investimento_total_nacional_brl = ds.Tables[0].Rows[0]["vlr_investimento_total_nacional_brl"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_investimento_total_nacional_brl"]);
            v_vlr_total_gerador_solar_brl = ds.Tables[0].Rows[0]["vlr_total_gerador_solar_brl"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_gerador_solar_brl"]);
            v_vlr_total_brl_wp = ds.Tables[0].Rows[0]["vlr_total_brl_wp"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_brl_wp"]);
            v_nr_nota_fiscal = ds.Tables[0].Rows[0]["nr_nota_fiscal"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_nota_fiscal"]);
            v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);
            v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);

            // When called with int.MinValue, only the header fields above are refreshed. The item
            // and payment lists and every DataTable field keep what they held.
            if (codigoProposta != int.MinValue)
            {
                // Items and payments are replaced, not appended, so calling Carregar again on the
                // same instance reloads them.
                v_itens_proposta = new ArrayList();
                v_pagamento_proposta = new ArrayList();
                foreach (DataRow objdr in ds.Tables[1].Rows)
                {
                    clsPropostaItem objPropostaItem = new clsPropostaItem(objdr);
                    v_itens_proposta.Add(objPropostaItem);
                }

                foreach (DataRow objdr in ds.Tables[3].Rows)
                {
                    clsPropostaPagamento objPropostaPagamento = new clsPropostaPagamento(objdr);

                    v_pagamento_proposta.Add(objPropostaPagamento);
                }
                // Rows of the structure table are added as further clsPropostaItem objects after
                // the regular items. If the table has a column named vazio, the loop stops at its
                // first row and adds none. The table is kept in v_dt_estrutura in either case.
                foreach (DataRow objdr in ds.Tables[4].Rows)
                {
                    if (ds.Tables[4].Columns.Contains("vazio"))
                        break;
                    clsPropostaItem objPropostaItem = new clsPropostaItem(objdr);
                    v_itens_proposta.Add(objPropostaItem);
                }
                v_dt_estrutura = ds.Tables[4];
                v_dt_itens_proposta = ds.Tables[1];
                v_dt_eventos_pagamento = ds.Tables[3];
                v_dt_valores = dtValores;
                v_dt_itens_pedido_compra = dtItensPedidoCompra;
                v_dt_valores_totais = dtValoresTotais;
                v_dt_produto_final = dtProdutoFinal;
            }
            ds.Dispose();
            dtItensPedidoCompra.Dispose();
            dtProdutoFinal.Dispose();
            dtValoresTotais.Dispose();
            dtValores.Dispose();
        }
        
        /// <summary>
        /// Sends the whole proposal as one XML string and returns the procedure's scalar result
        /// converted to int. If that scalar is null, Convert.ToInt32 returns 0.
        /// </summary>
        public virtual int Inserir(int codigoUsuario)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui
                , MinValueToNull(GerarXml(), codigoUsuario)));
        }

        /// <summary>
        /// Unlike Inserir, it reads a dataset and returns the first cell of its first table,
        /// mapping DBNull to int.MinValue. An empty first table throws when Rows[0] is read.
        /// </summary>
        public virtual int Alterar(int codigoUsuario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera
                , MinValueToNull(GerarXml(), codigoUsuario));

            if(ds.Tables[0].Rows[0][0] == DBNull.Value)
                return int.MinValue;
            else
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Takes the key as an argument instead of using v_cd_proposta_comercial, so the object
        /// does not need to be loaded first.
        /// </summary>
        public virtual void Excluir(int codigoProposta, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui
                , MinValueToNull(codigoProposta, codigoUsuario));
        }

        #endregion

        #region Enums

        /// <summary>
        /// These numeric values are what Pesquisar sends as the status filter. Nulo carries
        /// int.MinValue, the same sentinel the class uses for unset integer fields.
        /// </summary>
        public enum eStatusProposta
        { 
            Digitacao = 0,
            Reprovada = 1,
            Negociacao = 2,
            Aprovada = 3,
            Nulo = int.MinValue
        }

        #endregion
        
        #region Métodos de instancia
        /// <summary>
        /// Returns the procedure's DataSet to the caller without touching this object's fields. The
        /// status enum is sent as its integer value, so eStatusProposta.Aprovada goes as 3 and Nulo
        /// as int.MinValue. The arguments are positional, so their order must stay aligned with the
        /// paginated procedure's parameters.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, eStatusProposta statusproposta, string nomeProposta, int codigoProposta, int codigoExecutivoConta, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada
                , MinValueToNull(codigoCliente, Convert.ToInt32(statusproposta), nomeProposta, codigoProposta, codigoExecutivoConta, pageSize, pageNumber, strSortExpression));
        }

        #endregion 
    }
}
