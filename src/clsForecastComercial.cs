/*
 * Represents a commercial forecast: header values such as customer, account executive, contact,
 * total and date, plus a DataTable of product lines. Inserir and Alterar both serialize the
 * current state with GerarXml and send that XML string, with the user code, to a stored procedure.
 * Carregar fills the fields back from the select procedure and takes its second result table, when
 * present, as the product table. The search methods call the same select procedure, or the paged
 * one, with filters and return its tables. Procedure names sit in protected fields set by the
 * constructor, and unset numbers and dates hold MinValue defaults.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsForecastComercial : clsBase, IclsForecastComercial
    {
        /// <summary>
        /// Procedure names used by every database call below; they are protected, so a derived
        /// class constructor can assign others before any call.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_exclui;

        protected int v_cd_forecast;
        protected int v_cd_cliente;
        protected Decimal v_vlr_total;
        protected int v_cd_executivo_conta;
        protected int v_cd_pessoa;
        protected int v_cd_telefone;
        protected String v_ds_observacoes;
        protected Boolean v_fg_novo_negocio;
        protected DateTime v_dt_forecast;
        protected String v_ds_nomeCliente;
        protected String v_ds_nomeExecutivo;
        /// <summary>
        /// Product lines. GerarXml reads each row's cd_produto, nr_quantidade, dt_desejada,
        /// dt_previsao_faturamento, nr_codigo_requisicao_compra, dt_pcp and fg_pedido_gerado
        /// columns, and Carregar may replace the whole table.
        /// </summary>
        protected DataTable v_arr_produto;
        protected bool v_fg_repetir_final_ano;
        protected bool v_fg_utiliza_indexacao_cambial;
        protected String v_ds_nome_contato;
        protected String v_ds_telefone;

        public clsForecastComercial()
        {
            c_pr_inclui = "pr_forecast_inclui";
            c_pr_altera = "pr_forecast_altera";
            c_pr_seleciona = "pr_forecast_seleciona";
            c_pr_seleciona_paginada = "pr_forecast_seleciona_paginada";
            c_pr_exclui = "pr_forecast_exclui";

            v_cd_forecast = int.MinValue;
            v_cd_cliente = int.MinValue;
            // Starts as an empty table, so GerarXml writes no produto elements until rows are
            // added or Carregar supplies them.
            v_arr_produto = new DataTable();
            v_vlr_total = Decimal.MinValue;
            v_cd_executivo_conta = int.MinValue;
            v_cd_pessoa = int.MinValue;
            v_cd_telefone = int.MinValue;
            v_ds_observacoes = String.Empty;
            v_fg_novo_negocio = false;
            v_dt_forecast = DateTime.MinValue;
            v_ds_nomeCliente = String.Empty;
            v_ds_nomeExecutivo = String.Empty;
            v_fg_repetir_final_ano = false;
            v_fg_utiliza_indexacao_cambial = false;
            v_ds_nome_contato = String.Empty;
            v_ds_telefone = String.Empty;
        }

        /// <summary>
        /// Read-only; only Carregar sets it, from the ds_nome_fantasia column.
        /// </summary>
        public String NomeCliente
        {
            get { return v_ds_nomeCliente; }
        }
        public String NomeExecutivo
        {
            get { return v_ds_nomeExecutivo; }
            set { v_ds_nomeExecutivo = value; }
        }
        public String NomeContato
        {
            get { return v_ds_nome_contato; }
            set { v_ds_nome_contato = value; }
        }
        public String NumeroTelefone
        {
            get { return v_ds_telefone; }
            set { v_ds_telefone = value; }
        }
        public int CodigoForecast
        {
            get { return v_cd_forecast; }
            set { v_cd_forecast = value; }
        }
        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        /// <summary>
        /// The setter accepts null, in which case GerarXml skips the product loop.
        /// </summary>
        public DataTable produtos
        {
            get { return v_arr_produto; }
            set { v_arr_produto = value; }
        }
        public decimal ValorTotal
        {
            get
            {
                return v_vlr_total;
            }
            set { v_vlr_total = value; }
        }
        public int CodigoExecutivoConta
        {
            get
            {
                return v_cd_executivo_conta;
            }
            set { v_cd_executivo_conta = value; }
        }
        public int CodigoPessoa
        {
            get
            {
                return v_cd_pessoa;
            }
            set { v_cd_pessoa = value; }
        }
        public int CodigoTelefone
        {
            get
            {
                return v_cd_telefone;
            }
            set { v_cd_telefone = value; }
        }
        public string Observacoes
        {
            get
            {
                return v_ds_observacoes;
            }
            set { v_ds_observacoes = value; }
        }
        public bool NovoNegocio
        {
            get
            {
                return v_fg_novo_negocio;
            }
            set { v_fg_novo_negocio = value; }
        }
        public DateTime DataForecast
        {
            get { return v_dt_forecast; }
            set { v_dt_forecast = value; }
        }        
        public Boolean RepetirFinalAno
        {
            get { return this.v_fg_repetir_final_ano; }
            set { this.v_fg_repetir_final_ano = value; }
        }
        public Boolean UtilizaIndexacaoCambial
        {
            get { return this.v_fg_utiliza_indexacao_cambial; }
            set { this.v_fg_utiliza_indexacao_cambial = value; }
        }

        /// <summary>
        /// Sends the XML from GerarXml plus the user code to the insert procedure and converts the
        /// returned scalar to int. A product row with a null date or quantity makes GerarXml throw
        /// before the database is reached.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            return Convert.ToInt32(
                        SqlHelper.ExecuteScalar(
                            this.v_connectionstring,
                            this.c_pr_inclui,
                            MinValueToNull(this.GerarXml(),codigoUsuario)));
        }

        /// <summary>
        /// Sends the same XML as Inserir to the update procedure; the forecast code reaches the
        /// procedure only as the cd_forecast attribute inside that XML.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(
                this.v_connectionstring,
                this.c_pr_altera,
                MinValueToNull(this.GerarXml(),codigoUsuario));
        }

        /// <summary>
        /// Builds an xml root holding dados_forecast, which holds one empty dado_forecast header
        /// element followed by one produto element for each product row. No XML declaration is
        /// written.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter writer = (XmlWriter)new XmlTextWriter(sw);
            
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_forecast");
            writer.WriteStartElement("dado_forecast");
            clsUtil.EscreverAtributo(writer, "cd_forecast", v_cd_forecast);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", v_ds_observacoes);
            // This flag goes out as the int 0 or 1, while the next two flags are passed as bool.
            clsUtil.EscreverAtributo(writer, "fg_novo_negocio", Convert.ToInt32(v_fg_novo_negocio));
            clsUtil.EscreverAtributo(writer, "dt_forecast", v_dt_forecast);
            clsUtil.EscreverAtributo(writer, "fg_repetir_final_ano", v_fg_repetir_final_ano);
            clsUtil.EscreverAtributo(writer, "fg_utiliza_indexacao_cambial", v_fg_utiliza_indexacao_cambial);
            writer.WriteEndElement();

            if (v_arr_produto != null)
            {
                for (int i = 0; i < v_arr_produto.Rows.Count; i++)
                {
                    writer.WriteStartElement("produto");
                    clsUtil.EscreverAtributo(writer, "cd_produto", Convert.ToInt32(v_arr_produto.Rows[i]["cd_produto"]));
                    // Quantities and dates go through ToString and are parsed back using the
                    // current culture. A DBNull cell becomes an empty string, on which Convert
                    // throws FormatException.
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDouble(v_arr_produto.Rows[i]["nr_quantidade"].ToString()));
                    clsUtil.EscreverAtributo(writer, "dt_desejada", Convert.ToDateTime(v_arr_produto.Rows[i]["dt_desejada"].ToString()));
                    clsUtil.EscreverAtributo(writer, "dt_previsao_faturamento", Convert.ToDateTime(v_arr_produto.Rows[i]["dt_previsao_faturamento"].ToString()));
                    // The only product column that accepts DBNull: it is written as an empty
                    // string.
                    clsUtil.EscreverAtributo(writer, "nr_codigo_requisicao_compra", v_arr_produto.Rows[i]["nr_codigo_requisicao_compra"].ToString());
                    clsUtil.EscreverAtributo(writer, "dt_pcp", Convert.ToDateTime(v_arr_produto.Rows[i]["dt_pcp"].ToString()));
                    // Converted to bool, then to 1 or 0; a DBNull cell throws InvalidCastException
                    // here.
                    clsUtil.EscreverAtributo(writer, "fg_pedido_gerado", Convert.ToInt32(Convert.ToBoolean((v_arr_produto.Rows[i]["fg_pedido_gerado"]))));
                    writer.WriteEndElement();
                }
            }
            // These close dados_forecast and xml. Close must come before sw.ToString so the
            // writer's buffered text reaches the StringWriter.
            writer.WriteEndElement(); 
            writer.WriteEndElement();
            writer.Close();
            
            return sw.ToString();
        }
        

        /// <summary>
        /// Passes the first argument, named codigoPedidoCompra, as the key to the delete procedure,
        /// together with the user code.
        /// </summary>
        public void Excluir(int codigoPedidoCompra, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(
                this.v_connectionstring,
                this.c_pr_exclui, 
                MinValueToNull(codigoPedidoCompra, codigoUsuario));
        }

        /// <summary>
        /// Filtered search on the select procedure, returning only the first result table. The
        /// sixth slot, which Carregar uses for the forecast code, is null here.
        /// </summary>
        public DataTable Pesquisar(DateTime data_inicial, DateTime data_final, int codigoExecutivo, int codigoCliente, Boolean novonegocio)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring,
                this.c_pr_seleciona,
                MinValueToNull(data_inicial, data_final, codigoExecutivo, codigoCliente, novonegocio, null)).Tables[0];
        }

        /// <summary>
        /// Same procedure and filters, but with a forecast code in the sixth slot. It returns the
        /// whole DataSet, so extra tables such as the product table Carregar reads stay available.
        /// </summary>
        public DataSet PesquisarProd(DateTime data_inicial, DateTime data_final, int codigoExecutivo, int codigoCliente, Boolean novonegocio,int codigoForecast)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring,
                 this.c_pr_seleciona,
                 MinValueToNull(data_inicial, data_final, codigoExecutivo, codigoCliente, novonegocio, codigoForecast));
        }

        /// <summary>
        /// The paged procedure receives pageNumber before pageSize, the reverse of this method's
        /// parameter order, followed by the sort expression.
        /// </summary>
        public DataSet Pesquisar(DateTime data_inicial, DateTime data_final, int codigoExecutivo, int codigoCliente, Boolean novonegocio, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring,
                this.c_pr_seleciona_paginada,
                MinValueToNull(data_inicial, data_final, codigoExecutivo, codigoCliente, novonegocio, null, pageNumber, pageSize, strSortExpression));
        }

        /// <summary>
        /// Calls the select procedure with all five filters null and only the forecast code, then
        /// copies row 0 of table 0. At least one row is required, since with none Rows[0] throws
        /// IndexOutOfRangeException. cd_forecast comes from the argument, not from the row.
        /// </summary>
        public virtual void Carregar(int codigoForecast)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona, MinValueToNull(null, null, null, null, null, codigoForecast));

            this.v_cd_forecast = codigoForecast;
            this.v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            this.v_vlr_total = ds.Tables[0].Rows[0]["vlr_total"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total"]);
            this.v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            this.v_cd_pessoa = ds.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
            this.v_cd_telefone = ds.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
            this.v_ds_observacoes = ds.Tables[0].Rows[0]["ds_observacoes"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_observacoes"].ToString();
            // Unlike the columns above, fg_novo_negocio and dt_forecast have no DBNull check, so a
            // null in either throws InvalidCastException.
            this.v_fg_novo_negocio = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_novo_negocio"]);
            this.v_dt_forecast = Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_forecast"]);
            this.v_ds_nomeCliente = ds.Tables[0].Rows[0]["ds_nome_fantasia"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia"].ToString();
            this.v_ds_nomeExecutivo = ds.Tables[0].Rows[0]["executivo_conta"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["executivo_conta"].ToString();
            this.v_ds_nome_contato = ds.Tables[0].Rows[0]["ds_nome_contato"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_contato"].ToString();
            this.v_ds_telefone = ds.Tables[0].Rows[0]["ds_telefone"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_telefone"].ToString();
            // Optional columns: if the result lacks the column or holds DBNull, the field keeps
            // its current value, which is false after construction.
            this.v_fg_repetir_final_ano = ds.Tables[0].Columns.Contains("fg_repetir_final_ano") && ds.Tables[0].Rows[0]["fg_repetir_final_ano"] != DBNull.Value ? Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_repetir_final_ano"]) : this.v_fg_repetir_final_ano;
            this.v_fg_utiliza_indexacao_cambial = ds.Tables[0].Columns.Contains("fg_utiliza_indexacao_cambial") && ds.Tables[0].Rows[0]["fg_utiliza_indexacao_cambial"] != DBNull.Value ? Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_utiliza_indexacao_cambial"]) : this.v_fg_utiliza_indexacao_cambial;

            // A second result table replaces the product table by reference. Without one, the
            // existing product rows stay as they were, for example the empty table from the
            // constructor.
            if (ds.Tables.Count > 1)
            {
                this.v_arr_produto = ds.Tables[1];
            }
            ds.Dispose();
        }
    }
}
