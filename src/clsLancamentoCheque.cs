/*
 * Sends cheque and card payment entries for a sales order, or cheque entries for a purchase order,
 * to stored procedures and reads back the saved rows and the documents available for entry. The
 * caller fills the order-level properties and the DataTables, then calls Inserir. Inserir
 * serialises the tables into an XML string through GerarXml or GerarXmlCompra and passes it as a
 * procedure parameter. Numeric codes use Int32.MinValue as the "not set" value, both in the
 * constructor defaults and in Inserir's return when nothing comes back. The query methods pass a
 * single order code and return the procedure's DataSet or its first table.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using lormero.Paginas;
using System.Xml.XPath;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsLancamentoCheque : clsBase
    {
        /// <summary>
        /// Procedure names come in sale/purchase pairs. Inserir(int, int), ConsultaChequesLancados
        /// and PesquisaDocumentoParaLancamento call the sale procedures; Inserir(int),
        /// ConsultaChequesLancadosCompras and PesquisaDocumentoParaLancamentoCompra call the
        /// purchase ones.
        /// </summary>
        protected const string c_pr_inclui = "pr_pedido_venda_lancamento_cheque";
        protected const string c_pr_compra_inclui = "pr_pedido_compra_lancamento_cheque";
        protected const string c_pr_consulta_documentos_para_lancamento = "pr_pedido_venda_documentos_lancamento_cheque";
        protected const string c_pr_consulta_documentos_para_lancamento_compra = "pr_pedido_compra_documentos_lancamento_cheque";
        protected const string c_pr_pedido_venda_lancamento_cheque_consulta = "pr_pedido_venda_lancamento_cheque_consulta";
        protected const string c_pr_pedido_compra_lancamento_cheque_consulta = "pr_pedido_compra_lancamento_cheque_consulta";

        /// <summary>
        /// Cheque rows feed both XML builders, but the two builders read different column sets, so
        /// the table's columns must match the flow being used.
        /// </summary>
        private DataTable v_dt_lancamento_cheque;        
        /// <summary>
        /// Card rows are read only by GerarXml. The constructor does not create this table, so it
        /// must be assigned before the sale Inserir runs.
        /// </summary>
        private DataTable v_dt_lancamento_cartao_credito;        

        private bool v_fgValorLancadoExcedePedido;
        /// <summary>
        /// Only reaches the XML when both tables are empty; see GerarXml.
        /// </summary>
        private bool v_fg_excluir_tudo_cartao;
        private decimal v_vlrExcedenteLancamento;
        private int v_cd_pedido_venda_lancamento_cheque;
        private int v_cd_pedido_compra;
        private string v_ds_status_pedido_compra;
        private int v_cd_conta_contabil;
        private int v_cd_centro_custo;
        private int v_cd_banco;
        public int CodigoBanco
        {
            get { return v_cd_banco; }
            set { v_cd_banco = value; }
        }
        public int CodigoCentroCusto
        {
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }
        public int CodigoContaContabil
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }
        
        public string StatusPedidoCompra
        {
            get { return v_ds_status_pedido_compra; }
            set { v_ds_status_pedido_compra = value; }
        }
        
        
        public int CodigoPedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        public DataTable DtLancamentoCheque
        {
            get { return this.v_dt_lancamento_cheque; }
            set { this.v_dt_lancamento_cheque = value; }
        }
        
        public DataTable DtLancamentoCartaoCredito
        {
            get { return this.v_dt_lancamento_cartao_credito; }
            set { this.v_dt_lancamento_cartao_credito = value; }
        }

        public bool fgValorLancadoExcedePedido
        {
            get { return this.v_fgValorLancadoExcedePedido; }
            set { this.v_fgValorLancadoExcedePedido = value; }
        }

        public int cdPedidoVendaLancamentoCheque
        {
            get { return this.v_cd_pedido_venda_lancamento_cheque; }
            set { this.v_cd_pedido_venda_lancamento_cheque = value; }
        }

        public decimal vlrExcedenteLancamento
        {
            get { return v_vlrExcedenteLancamento; }
            set { v_vlrExcedenteLancamento = value; }
        }
        
        public bool ExcluirTudoCartao
        {
            get { return v_fg_excluir_tudo_cartao; }
            set { v_fg_excluir_tudo_cartao = value; }
        }

        /// <summary>
        /// Construtor da Classe clsLancamentoCheque
        /// </summary>
        public clsLancamentoCheque()
        {
            this.DtLancamentoCheque = new DataTable();
            this.v_fgValorLancadoExcedePedido = false;
            this.v_vlrExcedenteLancamento = 0;
            this.v_cd_pedido_venda_lancamento_cheque = 0;
            // These codes start at Int32.MinValue rather than 0, the same sentinel Inserir returns
            // when the procedure gives back no usable value.
            this.v_cd_pedido_compra = Int32.MinValue;
            this.v_ds_status_pedido_compra = string.Empty;
            this.v_cd_conta_contabil = Int32.MinValue;
            this.v_cd_centro_custo = Int32.MinValue;
            this.v_cd_banco = Int32.MinValue;
            this.v_fg_excluir_tudo_cartao = false;
        }
        
        /// <summary>
        /// Builds the XML for purchase orders. The order-level values go on one
        /// dado_lancamento_cheque element, which is closed before the rows. Each cheque row then
        /// becomes a sibling dados_lancamento_cheque element. With no rows, the document holds only
        /// the order-level element.
        /// </summary>
        protected virtual string GerarXmlCompra()
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlWriter sXml = new System.Xml.XmlTextWriter(sw);

            sXml.WriteStartElement("xml");
            sXml.WriteStartElement("dado_lancamento_cheque");

            clsUtil.EscreverAtributo(sXml, "cd_pedido_compra", this.v_cd_pedido_compra);
            clsUtil.EscreverAtributo(sXml, "ds_status_pedido_compra", this.v_ds_status_pedido_compra);
            clsUtil.EscreverAtributo(sXml, "vlr_excedente_lancamento", this.v_vlrExcedenteLancamento);
            clsUtil.EscreverAtributo(sXml, "cd_conta_contabil", this.v_cd_conta_contabil);
            clsUtil.EscreverAtributo(sXml, "cd_centro_custo", this.v_cd_centro_custo);
            clsUtil.EscreverAtributo(sXml, "cd_banco", this.v_cd_banco);

            sXml.WriteEndElement();

            // Rows need the purchase column cd_pedido_compra_lancamento_cheque; a missing column
            // makes the DataRow indexer throw.
            foreach (DataRow linha in this.DtLancamentoCheque.Rows)
            {
                sXml.WriteStartElement("dados_lancamento_cheque");

                clsUtil.EscreverAtributo(sXml, "cd_pedido_compra_lancamento_cheque", linha["cd_pedido_compra_lancamento_cheque"]);
                clsUtil.EscreverAtributo(sXml, "nr_banco", linha["nr_banco"]);
                clsUtil.EscreverAtributo(sXml, "nr_agencia", linha["nr_agencia"]);
                clsUtil.EscreverAtributo(sXml, "nr_conta", linha["nr_conta"]);
                clsUtil.EscreverAtributo(sXml, "nr_cheque", linha["nr_cheque"]);
                clsUtil.EscreverAtributo(sXml, "dt_cheque", linha["dt_cheque"]);
                clsUtil.EscreverAtributo(sXml, "vlr_cheque", linha["vlr_cheque"]);
                clsUtil.EscreverAtributo(sXml, "ds_emitente", linha["ds_emitente"]);
                clsUtil.EscreverAtributo(sXml, "nr_cpf", linha["nr_cpf"]);
                clsUtil.EscreverAtributo(sXml, "nr_cnpj", linha["nr_cnpj"]);
                clsUtil.EscreverAtributo(sXml, "cd_banco", linha["cd_banco"]);
                
                sXml.WriteEndElement();
            }
            // Closes the root xml element. Closing the writer flushes it into the StringWriter, so
            // ToString must come after Close.
            sXml.WriteEndElement();
            sXml.Close();

            return sw.ToString();
        }
        

        /// <summary>
        /// Builds the XML for sales orders. The root xml element holds one dados_lancamento_cheque
        /// per cheque row, followed by one dados_lancamento_cartao per card row. Unlike the
        /// purchase form, there is no separate order-level element: the excess flag and excess
        /// amount are repeated on every cheque element.
        /// </summary>
        protected virtual string GerarXml()
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlWriter sXml = new System.Xml.XmlTextWriter(sw);

            sXml.WriteStartElement("xml");

            foreach (DataRow linha in this.DtLancamentoCheque.Rows)
            {
                sXml.WriteStartElement("dados_lancamento_cheque");

                clsUtil.EscreverAtributo(sXml, "cd_pedido_venda_lancamento_cheque", linha["cd_pedido_venda_lancamento_cheque"]);
                // Comes from the object, not the row, so every cheque element in one call carries
                // the same flag and amount.
                clsUtil.EscreverAtributo(sXml, "fg_valor_lancado_excede_pedido", this.v_fgValorLancadoExcedePedido);
                clsUtil.EscreverAtributo(sXml, "vlr_excedente_lancamento", this.v_vlrExcedenteLancamento);
                clsUtil.EscreverAtributo(sXml, "nr_banco", linha["nr_banco"]);
                clsUtil.EscreverAtributo(sXml, "nr_agencia", linha["nr_agencia"]);
                clsUtil.EscreverAtributo(sXml, "nr_conta", linha["nr_conta"]);
                clsUtil.EscreverAtributo(sXml, "nr_cheque", linha["nr_cheque"]);
                clsUtil.EscreverAtributo(sXml, "dt_cheque", linha["dt_cheque"]);
                clsUtil.EscreverAtributo(sXml, "vlr_cheque", linha["vlr_cheque"]);
                clsUtil.EscreverAtributo(sXml, "ds_emitente", linha["ds_emitente"]);
                clsUtil.EscreverAtributo(sXml, "ds_documento_utilizado", linha["ds_documento_utilizado"]);
                clsUtil.EscreverAtributo(sXml, "fg_antecipado", linha["fg_antecipado"]);
                clsUtil.EscreverAtributo(sXml, "nr_cpf", linha["nr_cpf"]);
                clsUtil.EscreverAtributo(sXml, "nr_cnpj", linha["nr_cnpj"]);

                sXml.WriteEndElement();
            }

            foreach (DataRow linha in this.DtLancamentoCartaoCredito.Rows)
            {
                sXml.WriteStartElement("dados_lancamento_cartao");

                // An empty or Int32.MinValue key becomes -1; otherwise the text is parsed. For
                // example, DBNull gives "" and so -1, while "15" gives 15. Text that is not an
                // integer, such as "15.5", makes Int32.Parse throw.
                clsUtil.EscreverAtributo(sXml, "cd_pedido_venda_lancamento_cheque", (linha["cd_pedido_venda_lancamento_cheque"].ToString()== string.Empty || linha["cd_pedido_venda_lancamento_cheque"].ToString() == Int32.MinValue.ToString()) ? -1 : Int32.Parse(linha["cd_pedido_venda_lancamento_cheque"].ToString()));
                clsUtil.EscreverAtributo(sXml, "cd_pedido_venda", linha["cd_pedido_venda"]);
                clsUtil.EscreverAtributo(sXml, "nr_codigo_autorizacao", linha["nr_codigo_autorizacao"]);
                clsUtil.EscreverAtributo(sXml, "nr_tid", linha["nr_tid"]);
                clsUtil.EscreverAtributo(sXml, "nr_nsu", linha["nr_nsu"]);
                clsUtil.EscreverAtributo(sXml, "cd_tipo_doc", linha["cd_tipo_doc"]);
                clsUtil.EscreverAtributo(sXml, "cd_cond_fat", linha["cd_cond_fat"]);
                clsUtil.EscreverAtributo(sXml, "dt_pagamento", linha["dt_pagamento"]);
                clsUtil.EscreverAtributo(sXml, "vlr_pago", linha["vlr_pago"]);
                // Same mapping as the cheque key above: empty or MinValue text gives -1, any other
                // text is parsed as an integer.
                clsUtil.EscreverAtributo(sXml, "cd_conta_receber", (linha["cd_conta_receber"].ToString() == string.Empty || linha["cd_conta_receber"].ToString() == Int32.MinValue.ToString()) ? -1 : Int32.Parse(linha["cd_conta_receber"].ToString()));

                sXml.WriteEndElement();
            }

            // Only when both tables are empty does the flag become an attribute of the root xml
            // element. Once any child element has been written, XmlWriter no longer accepts
            // attributes on the root, so this case is the only one where it can be added.
            if (this.DtLancamentoCartaoCredito.Rows.Count == 0 && this.DtLancamentoCheque.Rows.Count == 0)
            {
                clsUtil.EscreverAtributo(sXml, "fg_excluir_tudo_cartao", this.v_fg_excluir_tudo_cartao);
            }
            
            sXml.WriteEndElement();
            sXml.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Returns the sale procedure's DataSet unchanged. The order code passes through
        /// MinValueToNull first.
        /// </summary>
        public DataSet ConsultaChequesLancados(int codigoPedidoVenda)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_venda_lancamento_cheque_consulta, MinValueToNull(codigoPedidoVenda));
        }

        public DataSet ConsultaChequesLancadosCompras(int codigoPedidoCompra)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_compra_lancamento_cheque_consulta, MinValueToNull(codigoPedidoCompra));
        }

        /// <summary>
        /// Saves the sale order's cheque and card entries in one procedure call, with the XML,
        /// order code and user code in that order. The result is column index 1 of the first row of
        /// the first table. DBNull there, no table, or no row all give Int32.MinValue.
        /// </summary>
        public int Inserir(int codigoPedido, int codigoUsuario)
        {
            DataSet ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui
                                          , MinValueToNull(GerarXml()
                                                           , codigoPedido
                                                           , codigoUsuario
                                                          )
                                         );
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return Convert.ToInt32((ds.Tables[0].Rows[0][1] == DBNull.Value) ? Int32.MinValue : ds.Tables[0].Rows[0][1]);
            return Int32.MinValue;

        }
        /// <summary>
        /// Purchase counterpart: the order code travels inside the XML (CodigoPedidoCompra), so
        /// only the user code follows it. CodigoPedidoCompra must be set first, or the XML carries
        /// the Int32.MinValue default. The result is read the same way as in the sale overload.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            DataSet ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_compra_inclui
                                          , MinValueToNull(GerarXmlCompra()
                                                           , codigoUsuario
                                                          )
                                         );
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return Convert.ToInt32((ds.Tables[0].Rows[0][1] == DBNull.Value) ? Int32.MinValue : ds.Tables[0].Rows[0][1]);
            return Int32.MinValue;

        }

        /// <summary>
        /// Returns only the first result table. If the procedure returns no result set, indexing
        /// Tables[0] throws instead of returning an empty table.
        /// </summary>
        public DataTable PesquisaDocumentoParaLancamentoCompra(int codigoPedidoCompra)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                                                c_pr_consulta_documentos_para_lancamento_compra,
                                                                  MinValueToNull(
                                                                                 codigoPedidoCompra
                                                                                )
                                                                ).Tables[0];
        }

        /// <summary>
        /// Same lookup for a sales order, with the same first-table rule.
        /// </summary>
        public DataTable PesquisaDocumentoParaLancamento(int codigoPedidoVenda)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, 
                                                                 c_pr_consulta_documentos_para_lancamento,
                                                                 MinValueToNull(
                                                                                codigoPedidoVenda
                                                                                )
                                                                ).Tables[0];
        }

    } //Fim da Classe

}
