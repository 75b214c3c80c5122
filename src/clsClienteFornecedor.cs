/*
 * Reads and writes client–supplier links through stored procedures, using the inherited connection
 * string, CodigoUsuario and MinValueToNull. The instance fields serve both as search filters for
 * Pesquisar and as the row sent by Inserir, Alterar and Excluir, so callers set the properties
 * before calling those methods. int.MinValue and decimal.MinValue are the starting values, and the
 * Carregar overloads write the same sentinel back wherever the database returns DBNull. A separate
 * static path turns a supplier DataTable into nested XML elements.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsClienteFornecedor:clsBase, IclsClienteFornecedor
    {
        #region Membros de IclsClienteFornecedor

        private int v_cd_cliente;
        private int v_cd_fornecedor;
        private decimal v_vlr_limite_credito;
        private decimal v_vlr_credito_disponivel;

        /// <summary>
        /// Pesquisar uses the non-paginated procedure; PesquisarClientesFornecedores and the
        /// parameterless Carregar use the paginated one.
        /// </summary>
        private string v_pr_cliente_fornecedor_seleciona_paginada = "pr_cliente_fornecedor_seleciona_paginada";
        private string v_pr_cliente_fornecedor_seleciona = "pr_cliente_fornecedor_seleciona";
        private string v_pr_inclui = "pr_cliente_fornecedor_inclui";
        private string v_pr_altera = "pr_cliente_fornecedor_altera";
        private string v_pr_exclui = "pr_cliente_fornecedor_exclui";

        protected DataTable v_dt_fornecedor;


        /// <summary>
        /// Puts every field at its MinValue sentinel, so a fresh instance matches the state
        /// Carregar leaves for columns that come back as DBNull.
        /// </summary>
        public clsClienteFornecedor()
        {
            v_cd_cliente = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_vlr_limite_credito = decimal.MinValue;
            v_vlr_credito_disponivel = decimal.MinValue;

            v_cd_cliente = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_vlr_limite_credito = decimal.MinValue;
            

        }

        public int CodigoCliente
        {
            get
            {
                return v_cd_cliente;
            }
            set
            {
                v_cd_cliente = value;
            }
        }

        public int CodigoFornecedor
        {
            get
            {
                return v_cd_fornecedor;
            }
            set
            {
                v_cd_fornecedor = value;
            }
        }

        public decimal ValorLimiteCredito
        {
            get
            {
                return v_vlr_limite_credito;
            }
            set
            {
                v_vlr_limite_credito = value;
            }
        }

        public decimal CreditoDisponivel
        {
            get
            {
                return v_vlr_credito_disponivel;
            }
            set
            {
                v_vlr_credito_disponivel = value;
            }
        }

        /// <summary>
        /// Holds a supplier table for callers; GeraXMLFornecedor is static and takes its table as
        /// an argument, so it does not read this property.
        /// </summary>
        public DataTable Fornecedor
        {
            get { return v_dt_fornecedor; }
            set { v_dt_fornecedor = value; }
        }


        /// <summary>
        /// Filters on the current client code, supplier code and credit limit; the result is
        /// returned as the procedure produced it.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            parameters[0].Value = v_cd_cliente;
            parameters[1] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parameters[1].Value = v_cd_fornecedor;
            parameters[2] = new SqlParameter("@vlr_limite_credito", SqlDbType.Decimal);
            parameters[2].Value = v_vlr_limite_credito;

            // Called only after all three values are assigned, since it receives the finished
            // array.
            MinValueToNull(parameters);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_cliente_fornecedor_seleciona, parameters);
        }

        /// <summary>
        /// Takes the same three filters from its arguments instead of the fields, adds page and
        /// page count, and calls the paginated procedure; instance state is left unchanged.
        /// </summary>
        public DataSet PesquisarClientesFornecedores(int _CodigoCliente, int _CodigoFornecedor, decimal _ValorLimiteCredito, int _page, int _pagecount)
        {
            SqlParameter[] parameters = new SqlParameter[5];
            parameters[0] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            parameters[0].Value = _CodigoCliente;
            parameters[1] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parameters[1].Value = _CodigoFornecedor;
            parameters[2] = new SqlParameter("@vlr_limite_credito", SqlDbType.Decimal);
            parameters[2].Value = _ValorLimiteCredito;

            parameters[3] = new SqlParameter("@PAGE", SqlDbType.VarChar);
            parameters[3].Value = _page;
            parameters[4] = new SqlParameter("@PAGECOUNT", SqlDbType.VarChar);
            parameters[4].Value = _pagecount;

            MinValueToNull(parameters);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_cliente_fornecedor_seleciona_paginada, parameters);
        }

        /// <summary>
        /// Writes a fornecedores element with one fornecedor child per row, in row order. A null
        /// table writes nothing, and an empty table writes an empty fornecedores element. The
        /// writer must be at a point where an element may start.
        /// </summary>
        public static void GeraXMLFornecedor(XmlWriter writer, DataTable dt_fornecedor)
        {
            if (dt_fornecedor != null)
            {
                writer.WriteStartElement("fornecedores");
                for (int i = 0; i < dt_fornecedor.Rows.Count; i++)
                {
                    writer.WriteStartElement("fornecedor");
                    GeraXML(writer, dt_fornecedor.Rows[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Adds the three columns as attributes of the element the caller has just opened, so it
        /// must run between WriteStartElement and WriteEndElement. A DBNull column becomes an empty
        /// string through ToString.
        /// </summary>
        private static void GeraXML(XmlWriter writer, DataRow dr_cliente_fornecedor)
        {
            clsUtil.EscreverAtributo(writer, "cd_cliente", dr_cliente_fornecedor["cd_cliente"].ToString());
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", dr_cliente_fornecedor["cd_fornecedor"].ToString());
            // A decimal printed under a culture that uses a comma separator, such as 1500,50, is
            // written as 1500.50. A value that already uses a period is left unchanged.
            clsUtil.EscreverAtributo(writer, "vlr_limite_credito", dr_cliente_fornecedor["vlr_limite_credito"].ToString().Replace(",", "."));
        }


        /// <summary>
        /// Runs the paginated procedure with no parameters and copies the first row of the first
        /// table into the fields. A null DataSet or an empty first table leaves every field as it
        /// was. CreditoDisponivel is not touched.
        /// </summary>
        public void Carregar()
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_cliente_fornecedor_seleciona_paginada);

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    v_cd_cliente = (ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                    v_cd_fornecedor = (ds.Tables[0].Rows[0]["cd_fornecedor"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
                    v_vlr_limite_credito = (ds.Tables[0].Rows[0]["vlr_limite_credito"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_limite_credito"]);
                }
            }
        }

        public void Carregar(int codigoCliente)
        {
            // Passes the client code with nulls for supplier and limit. The array is handed to
            // MinValueToNull before the call, like the parameter arrays elsewhere in the class.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, v_pr_cliente_fornecedor_seleciona, MinValueToNull(new object[] { codigoCliente, null, null }));

            // The client code comes from the argument, not the result. The next lines read Rows[0]
            // without checking the count, so an empty result throws IndexOutOfRangeException after
            // v_cd_cliente has already been overwritten.
            v_cd_cliente = codigoCliente;
            v_cd_fornecedor = (ds.Tables[0].Rows[0]["cd_fornecedor"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
            v_vlr_limite_credito = (ds.Tables[0].Rows[0]["vlr_limite_credito"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_limite_credito"]);

            ds.Dispose();
        }

        /// <summary>
        /// Sends the current fields plus CodigoUsuario as the inserting user; any field still at
        /// its sentinel goes through MinValueToNull with the rest.
        /// </summary>
        public void Inserir()
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            parameters[0].Value = v_cd_cliente;
            parameters[1] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parameters[1].Value = v_cd_fornecedor;
            parameters[2] = new SqlParameter("@vlr_limite_credito", SqlDbType.Decimal);
            parameters[2].Value = v_vlr_limite_credito;
            parameters[3] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parameters[3].Value = CodigoUsuario;
            MinValueToNull(parameters);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, parameters);
        }

        public void Alterar()
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            parameters[0].Value = v_cd_cliente;
            parameters[1] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parameters[1].Value = v_cd_fornecedor;
            parameters[2] = new SqlParameter("@vlr_limite_credito", SqlDbType.Decimal);
            parameters[2].Value = v_vlr_limite_credito;
            parameters[3] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parameters[3].Value = CodigoUsuario;
            MinValueToNull(parameters);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, parameters);
        }

        public void Excluir()
        {
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            parameters[0].Value = v_cd_cliente;
            parameters[1] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parameters[1].Value = v_cd_fornecedor;
            parameters[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parameters[2].Value = CodigoUsuario;
            MinValueToNull(parameters);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, parameters);
        }
        #endregion
    }
}
