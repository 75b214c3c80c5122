/*
 * Reads alert data and settings for email notifications by running stored procedures through
 * SqlHelper. The company listing uses the admin connection string inherited from clsBase. Every
 * other method runs against the connection string its caller passes, so one instance can serve
 * several company databases. The permission and address getters each re-run the configuration
 * procedure and read one column of its first row, with nothing cached between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
	public class clsAlertaEmail : clsBase
	{
		private const string c_pr_relatorio_alerta_estoque_minimo = "pr_relatorio_alerta_estoque_minimo";
		private const string c_pr_relatorio_listar_email_executivo_conta = "pr_relatorio_listar_email_executivo_conta";
        protected const string c_pr_pedidos_proximos_exclusao = "pr_pedidos_proximos_exclusao";
        /// <summary>
        /// Unlike the private constants above, these procedure names are protected instance fields,
        /// so a derived class can replace the procedure a method runs.
        /// </summary>
        protected string c_pr_empresa_admin_seleciona = "pr_empresa_admin_seleciona";
        protected string c_pr_produto_falta_estrutura_seleciona = "pr_produto_falta_estrutura_seleciona";
        protected string c_pr_carregar = "pr_configuracao_seleciona";
        protected string c_pr_verifica_funcionalidade = "pr_verifica_funcionalidade";

		public clsAlertaEmail()
		{
			
		}

		public virtual DataTable PesquisaTodasEmpresas()
		{
			// Only the first table of the result is returned, and any further result sets are
			// dropped.
			return SqlHelper.ExecuteDataset(v_connectionstring_admin, CommandType.StoredProcedure, c_pr_empresa_admin_seleciona).Tables[0];
		}

		public virtual DataSet PesquisaProdutosSemEstrutura(string conexao)
		{
			return SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_produto_falta_estrutura_seleciona);
		}

        public virtual DataTable PesquisaPedidosProximosDeExclusao(string conexao)
        {
            return SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_pedidos_proximos_exclusao).Tables[0];
        }
        public virtual DataTable PesquisaEmailVisitaExecutivoConta(string conexao)
        {
            return SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_relatorio_listar_email_executivo_conta).Tables[0];
        }

		public virtual bool RertornaPermissaoEnvioEmailFaltaEstrutura(string conexao)
		{
			// The configuration procedure must return at least one row. The column's text is
			// parsed by Convert.ToBoolean, which accepts only True or False in any case and throws
			// FormatException for anything else, including the empty text a DBNull gives.
			return Convert.ToBoolean(SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_carregar).Tables[0].Rows[0]["fg_permite_alerta_falta_estrutura_produto"].ToString());
		}

        public virtual bool RertornaPermissaoEnvioEmailAlertaEstoqueMinimo(string conexao)
        {
            return Convert.ToBoolean(SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_carregar).Tables[0].Rows[0]["fg_permite_alerta_estoque_minimo"].ToString());
        }
        public virtual bool RetornaPermissaoAlertaExecutivoContaVisista(string conexao)
        {
            return Convert.ToBoolean(SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_carregar).Tables[0].Rows[0]["fg_alerta_email_followup"].ToString());
        }

        public virtual string RertornaEmailAlertaEstoqueMinimo(string conexao)
        {
            return SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_carregar).Tables[0].Rows[0]["ds_email_envio_alerta_estoque_minimo"].ToString();
        }

        /// <summary>
        /// Reads the same fg_permite_alerta_estoque_minimo flag as the method above, as does the
        /// raw-material variant below.
        /// </summary>
        public virtual bool RertornaPermissaoEnvioEmailAlertaEstoqueMinimoProduto(string conexao)
        {
            return Convert.ToBoolean(SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_carregar).Tables[0].Rows[0]["fg_permite_alerta_estoque_minimo"].ToString());
        }
        public virtual bool RertornaPermissaoEnvioEmailAlertaEstoqueMinimoMateriaPrima(string conexao)
        {
            return Convert.ToBoolean(SqlHelper.ExecuteDataset(conexao, CommandType.StoredProcedure, c_pr_carregar).Tables[0].Rows[0]["fg_permite_alerta_estoque_minimo"].ToString());
        }

        public virtual bool RetornaPermissaoFuncionalidade(string conexao, int funcionalidade)
        {
            // Convert.ToBoolean on the scalar result gives false for a null reference and true for
            // any nonzero number.
            return Convert.ToBoolean(SqlHelper.ExecuteScalar(conexao, c_pr_verifica_funcionalidade, MinValueToNull(funcionalidade)));
        }
        public DataSet ConsultaEstoqueMinimo(string conexao, int tipoPesquisa)
        {
            DataSet dtsource;

            // Unlike the other queries, this returns the whole DataSet, so callers pick the table
            // themselves.
            dtsource = SqlHelper.ExecuteDataset(conexao, c_pr_relatorio_alerta_estoque_minimo, MinValueToNull(tipoPesquisa));

            return dtsource;
        }
	}
}
