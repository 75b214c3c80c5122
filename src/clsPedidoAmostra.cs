/*
 * Holds a sample order with its header fields and two DataTables of raw-material and product
 * lines. It saves, loads, deletes and searches that order through stored procedures called with
 * SqlHelper. Saving turns the whole order into one XML string with GerarXml. Only when Entregue is
 * true does it add a second XML string of stock movements built by GeraXMLMovimentacao, so a
 * single procedure call carries the header, the lines and the stock effect. Carregar fills the
 * fields from three result tables, and GerarXml later walks those same line tables, so a load
 * followed by Alterar sends the existing line codes back.
 */
namespace lormero.Negocio
{
    using lormero.AcessoDados;
    using lormero.Negocio.Interfaces;
    using System;
    using System.Data;
    using System.IO;
    using System.Xml;

    public class clsPedidoAmostra : clsBase, IclsPedidoAmostra
    {
        private const string c_pr_inclui = "pr_pedido_amostra_inclui";
        private const string c_pr_altera = "pr_pedido_amostra_altera";
        private const string c_pr_seleciona = "pr_pedido_amostra_seleciona";
        private const string c_pr_seleciona_paginada = "pr_pedido_amostra_seleciona_paginada";
        private const string c_pr_exclui = "pr_pedido_amostra_exclui";
        /// <summary>
        /// Numeric fields use int.MinValue, written in the constructor as -2147483648, as the
        /// not-set value.
        /// </summary>
        private int v_cd_codigo_pedido_amostra;
        private int v_cd_executivo_conta;
        private int v_cd_cliente;
        private DateTime v_dt_solicitacao;
        private DataTable v_arr_materia_prima;
        private DataTable v_arr_produto;
        private string v_ds_observacoes;
        private bool v_ind_entregue;
        private DateTime v_dt_entrega;
        /// <summary>
        /// The constructor does not set the two name fields, so they stay null until Carregar fills
        /// them. They are never sent to the database.
        /// </summary>
        private string v_ds_nome_executivo;
        private string v_ds_nome_cliente;

        public int CodigoPedidoAmostra
        {
            get
            {
                return this.v_cd_codigo_pedido_amostra;
            }
            set
            {
                this.v_cd_codigo_pedido_amostra = value;
            }
        }

        public int CodigoExecutivoConta
        {
            get
            {
                return this.v_cd_executivo_conta;
            }
            set
            {
                this.v_cd_executivo_conta = value;
            }
        }

        public int CodigoCliente
        {
            get
            {
                return this.v_cd_cliente;
            }
            set
            {
                this.v_cd_cliente = value;
            }
        }

        public DateTime DataSolicitacao
        {
            get
            {
                return this.v_dt_solicitacao;
            }
            set
            {
                this.v_dt_solicitacao = value;
            }
        }

        public DataTable MateriaPrima
        {
            get
            {
                return this.v_arr_materia_prima;
            }
            set
            {
                this.v_arr_materia_prima = value;
            }
        }

        public DataTable Produto
        {
            get
            {
                return this.v_arr_produto;
            }
            set
            {
                this.v_arr_produto = value;
            }
        }

        public string Observacoes
        {
            get
            {
                return this.v_ds_observacoes;
            }
            set
            {
                this.v_ds_observacoes = value;
            }
        }

        public bool Entregue
        {
            get
            {
                return this.v_ind_entregue;
            }
            set
            {
                this.v_ind_entregue = value;
            }
        }

        public DateTime DataEntrega
        {
            get
            {
                return this.v_dt_entrega;
            }
            set
            {
                this.v_dt_entrega = value;
            }
        }

        public string NomeExecutivo
        {
            get
            {
                return this.v_ds_nome_executivo;
            }
            set
            {
                this.v_ds_nome_executivo = value;
            }
        }

        public string NomeCliente
        {
            get
            {
                return this.v_ds_nome_cliente;
            }
            set
            {
                this.v_ds_nome_cliente = value;
            }
        }

        /// <summary>
        /// Starts with empty DataTables that have no columns. Tables assigned through MateriaPrima
        /// and Produto must carry the column names that GerarXml and GeraXMLMovimentacao read, or
        /// the row indexers throw.
        /// </summary>
        public clsPedidoAmostra()
        {
            this.v_cd_codigo_pedido_amostra = -2147483648;
            this.v_cd_executivo_conta = -2147483648;
            this.v_cd_cliente = -2147483648;
            this.v_dt_solicitacao = DateTime.MinValue;
            this.v_arr_materia_prima = new DataTable();
            this.v_arr_produto = new DataTable();
            this.v_ds_observacoes = string.Empty;
            this.v_ind_entregue = false;
            this.v_dt_entrega = DateTime.MinValue;
        }

        /// <summary>
        /// Passes null as the third argument when the order is not delivered, so no movement XML is
        /// built. The user code comes in as a parameter, but GeraXMLMovimentacao still reads the
        /// inherited CodigoUsuario for each movement.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(base.v_connectionstring, "pr_pedido_amostra_inclui", MinValueToNull(new object[] { this.GerarXml(), codigoUsuario, ((this.v_ind_entregue)) ? this.GeraXMLMovimentacao() : null }));
        }

        public void Alterar(int codigoUsuario)
        {
            // Sends the same three values as Inserir, and only the procedure name differs. Line
            // rows without a stored line code are written with int.MinValue.
            SqlHelper.ExecuteNonQuery(base.v_connectionstring, "pr_pedido_amostra_altera", MinValueToNull(new object[] { this.GerarXml(), codigoUsuario, ((this.v_ind_entregue)) ? this.GeraXMLMovimentacao() : null }));
        }

        /// <summary>
        /// Builds an xml root holding dados_estoque_movimentacao, with one movement per line, each
        /// written by a short-lived clsEstoque into the shared writer. WriteStartDocument is never
        /// called, so no XML declaration appears.
        /// </summary>
        private string GeraXMLMovimentacao()
        {
            StringWriter w = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(w);
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_estoque_movimentacao");
            // When the order is not delivered, the result is just the two empty wrapper elements.
            if (this.v_ind_entregue)
            {
                for (int i = 0; i < this.v_arr_materia_prima.Rows.Count; i++)
                {
                    // Each raw-material row becomes a sample movement with unit value 0 and
                    // TipoMovimentacao 0. A DBNull cd_materia_prima or nr_quantidade makes the
                    // Convert call throw.
                    new clsEstoque { Amostra = true, CodigoMateriaPrima = Convert.ToInt32(this.v_arr_materia_prima.Rows[i]["cd_materia_prima"]), CodigoUsuario = this.CodigoUsuario, ValorUnitario = 0M, Quantidade = Convert.ToDecimal(this.v_arr_materia_prima.Rows[i]["nr_quantidade"]), TipoMovimentacao = 0 }.GerarXmlMovimentacao(xmlWriter);
                }
                // Product rows come after all raw-material rows, so every raw-material movement
                // comes first in the output.
                for (int j = 0; j < this.v_arr_produto.Rows.Count; j++)
                {
                    new clsEstoque { Amostra = true, CodigoProduto = Convert.ToInt32(this.v_arr_produto.Rows[j]["cd_produto"]), CodigoUsuario = this.CodigoUsuario, ValorUnitario = 0M, Quantidade = Convert.ToDecimal(this.v_arr_produto.Rows[j]["nr_quantidade"]), TipoMovimentacao = 0 }.GerarXmlMovimentacao(xmlWriter);
                }
            }
            // The two end calls close dados_estoque_movimentacao and then xml. Close flushes the
            // writer, so the StringWriter holds the full text before ToString.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Close();
            return w.ToString();
        }

        /// <summary>
        /// Writes the header as dado_pedido_amostra and closes it before the lines. It then appends
        /// materia_prima and produto elements as siblings of the header inside
        /// dados_pedido_amostra. For example, two raw-material rows and one product row give
        /// dado_pedido_amostra, materia_prima, materia_prima, produto in that order.
        /// </summary>
        private string GerarXml()
        {
            StringWriter w = new StringWriter();
            XmlWriter writer = new XmlTextWriter(w);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_pedido_amostra");
            writer.WriteStartElement("dado_pedido_amostra");
            clsUtil.EscreverAtributo(writer, "cd_pedido_amostra", this.v_cd_codigo_pedido_amostra);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", this.v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "cd_cliente", this.v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "dt_solicitacao", this.v_dt_solicitacao);
            clsUtil.EscreverAtributo(writer, "ind_entregue", this.v_ind_entregue);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", this.v_ds_observacoes);
            clsUtil.EscreverAtributo(writer, "dt_entrega", this.v_dt_entrega);
            writer.WriteEndElement();
            // A null table is skipped and an empty one writes nothing. The constructor creates
            // empty tables, not null ones.
            if (this.v_arr_materia_prima != null)
            {
                for (int i = 0; i < this.v_arr_materia_prima.Rows.Count; i++)
                {
                    writer.WriteStartElement("materia_prima");
                    // A row not yet stored has DBNull in its line code and is written as
                    // int.MinValue. Each line also repeats the order code, which is int.MinValue
                    // for an order that was never loaded or set.
                    clsUtil.EscreverAtributo(writer, "cd_pedido_amostra_materia_prima", (this.v_arr_materia_prima.Rows[i]["cd_pedido_amostra_materia_prima"] == DBNull.Value) ? -2147483648 : Convert.ToInt32(this.v_arr_materia_prima.Rows[i]["cd_pedido_amostra_materia_prima"]));
                    clsUtil.EscreverAtributo(writer, "cd_materia_prima", Convert.ToInt32(this.v_arr_materia_prima.Rows[i]["cd_materia_prima"].ToString()));
                    clsUtil.EscreverAtributo(writer, "cd_pedido_amostra", this.v_cd_codigo_pedido_amostra);
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(this.v_arr_materia_prima.Rows[i]["nr_quantidade"]));
                    writer.WriteEndElement();
                }
            }
            if (this.v_arr_produto != null)
            {
                for (int j = 0; j < this.v_arr_produto.Rows.Count; j++)
                {
                    writer.WriteStartElement("produto");
                    clsUtil.EscreverAtributo(writer, "cd_pedido_amostra_produto", (this.v_arr_produto.Rows[j]["cd_pedido_amostra_produto"] == DBNull.Value) ? -2147483648 : Convert.ToInt32(this.v_arr_produto.Rows[j]["cd_pedido_amostra_produto"]));
                    clsUtil.EscreverAtributo(writer, "cd_produto", Convert.ToInt32(this.v_arr_produto.Rows[j]["cd_produto"]));
                    clsUtil.EscreverAtributo(writer, "cd_pedido_amostra", this.v_cd_codigo_pedido_amostra);
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(this.v_arr_produto.Rows[j]["nr_quantidade"]));
                    writer.WriteEndElement();
                }
            }
            // These two calls close dados_pedido_amostra and xml, matching the two outer start
            // calls.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
            return w.ToString();
        }

        /// <summary>
        /// Works from the codes passed in, not from the instance fields.
        /// </summary>
        public void Excluir(int codigoPedido, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(base.v_connectionstring, "pr_pedido_amostra_exclui", MinValueToNull(new object[] { codigoPedido, codigoUsuario }));
        }

        public DataTable Pesquisar(int cliente, int executivo, bool situacao, DateTime datainicial, DateTime datafinal)
        {
            // The first slot holds the order code that Carregar fills, and here it is always null.
            // Only the first result table is returned.
            return SqlHelper.ExecuteDataset(base.v_connectionstring, "pr_pedido_amostra_seleciona", MinValueToNull(new object[] { null, cliente, executivo, situacao, datainicial, datafinal })).Tables[0];
        }

        public DataSet Pesquisar(int cliente, int executivo, bool situacao, DateTime datainicial, DateTime datafinal, int pageSize, int pageNumber, string strSortExpression)
        {
            // pageNumber goes before pageSize in the array, the reverse of this method's own
            // parameter order, so keep that order when editing.
            return SqlHelper.ExecuteDataset(base.v_connectionstring, "pr_pedido_amostra_seleciona_paginada", MinValueToNull(new object[] { null, cliente, executivo, situacao, datainicial, datafinal, pageNumber, pageSize, strSortExpression }));
        }

        /// <summary>
        /// Expects three result tables: the header in Tables[0], raw-material lines in Tables[1]
        /// and product lines in Tables[2]. If no header row comes back, Rows[0] throws after the
        /// order code has already been assigned.
        /// </summary>
        public void Carregar(int codigoPedido)
        {
            DataSet set = SqlHelper.ExecuteDataset(base.v_connectionstring, "pr_pedido_amostra_seleciona", MinValueToNull(new object[] { codigoPedido, null, null, null, null, null }));
            this.v_cd_codigo_pedido_amostra = codigoPedido;
            this.v_cd_executivo_conta = (set.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value) ? -2147483648 : Convert.ToInt32(set.Tables[0].Rows[0]["cd_executivo_conta"]);
            this.v_cd_cliente = (set.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value) ? -2147483648 : Convert.ToInt32(set.Tables[0].Rows[0]["cd_cliente"]);
            this.v_dt_solicitacao = (set.Tables[0].Rows[0]["dt_solicitacao"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(set.Tables[0].Rows[0]["dt_solicitacao"]);
            this.v_ds_observacoes = (set.Tables[0].Rows[0]["ds_observacoes"] == DBNull.Value) ? string.Empty : set.Tables[0].Rows[0]["ds_observacoes"].ToString();
            // A DBNull delivery flag reads as false, so a later Inserir or Alterar builds no
            // movement XML.
            this.v_ind_entregue = (set.Tables[0].Rows[0]["ind_entregue"] != DBNull.Value) && Convert.ToBoolean(set.Tables[0].Rows[0]["ind_entregue"]);
            this.v_dt_entrega = (set.Tables[0].Rows[0]["dt_entrega"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(set.Tables[0].Rows[0]["dt_entrega"]);
            // The names come from ds_razao_social and ds_executivo_conta and fill NomeCliente and
            // NomeExecutivo.
            this.v_ds_nome_cliente = (set.Tables[0].Rows[0]["ds_razao_social"] == DBNull.Value) ? string.Empty : set.Tables[0].Rows[0]["ds_razao_social"].ToString();
            this.v_ds_nome_executivo = (set.Tables[0].Rows[0]["ds_executivo_conta"] == DBNull.Value) ? string.Empty : set.Tables[0].Rows[0]["ds_executivo_conta"].ToString();
            // The line tables are kept as returned, so their columns and line codes are what
            // GerarXml reads on a later Alterar.
            this.v_arr_materia_prima = set.Tables[1];
            this.v_arr_produto = set.Tables[2];
            set.Dispose();
        }
    }
}
