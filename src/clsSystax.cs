using System;
using lormero.AcessoDados;
using System.Data.SqlClient;
using System.Data;

namespace lormero.Negocio
{
    /// <summary>
    /// Data access for the tax-rules integration. Each method runs one stored procedure named
    /// below, and database errors reach the caller as exceptions, since nothing here catches them.
    /// </summary>
    [Serializable]
    public class clsSystax : clsBase
    {
        /// <summary>
        /// Nome da Stored procedure que retorna as empresas cadastradas no Systax
        /// </summary>
        private const string c_pr_carregar_empresas_systax = "pr_admin_seleciona_systax";
        private const string c_pr_systax_seleciona_envio = "pr_systax_produto_seleciona_envio";
        private const string c_pr_systax_produto_historico_alteracao = "pr_systax_produto_atualiza";
        private const string c_pr_systax_gravacao_regra_fiscal = "pr_systax_gravacao_regra_fiscal";
        private const string c_pr_systax_consulta_ponteiro_cenario = "pr_systax_consulta_ponteiro_cenario";
        private const string c_pr_admin_systax_credenciais = "pr_admin_empresa_credenciais_systax";
        private const string c_pr_systax_mapa_seleciona = "pr_systax_mapa_seleciona";
        private const string c_pr_systax_mapa_grava = "pr_systax_grava_mapa";
        private const string c_pr_systax_mapa_produto_atualiza = "pr_systax_mapa_produto_atualiza";
        private const string c_pr_systax_selecao_pendencias = "pr_systax_mapa_pendencia_retorno_seleciona";
        private const string c_pr_grava_log_servico = "pr_grava_log_servico";
        private const string c_pr_zera_carga = "pr_systax_zera_carga";
        private const string c_pr_zera_mapa = "pr_systax_zera_mapas";
        private const string c_pr_zera_produto = "pr_systax_zera_produtos";
        private const string c_pr_reinicia_mapa = "pr_systax_reinicia_mapas";

        /// <summary>Kind of a service log row (pr_grava_log_servico): 0 an operation, 1 a failure.</summary>
        public enum LogTipo
        {
            OPERACAO = 0,
            EXCEPTION = 1
        }

        /// <summary>Severity of an integration event written with RegistraLog.</summary>
        public enum eEventoLog
        {
            Critico = 1
        }

        public clsSystax()
        {

        }
        /// <summary>
        /// Carrega as empresas cadastradas que pertence a empresa admin atual
        /// </summary>
        /// <param name="codigoEmpresaAdmin"></param>
        /// <returns></returns>
        public DataSet CarregaEmpresasSystax(int codigoEmpresaAdmin)
        {
            // Companies are read through the admin connection, as are credentials, while product,
            // map, rule and log procedures use the regular connection.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring_admin,
                                                       c_pr_carregar_empresas_systax,
                                                       MinValueToNull(codigoEmpresaAdmin));
            return ds;
        }
        /// <summary>
        /// Seleciona todos os produtos que não foram enviados para a Systax
        /// </summary>
        /// <returns></returns>
        public DataSet SelecionaProdutosEnvio(int codigoEmpresaAdmin)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_systax_seleciona_envio);
            return ds;
        }
        /// <summary>
        /// Atualiza status de produto após integração Systax
        /// </summary>
        /// <param name="CodigoHistoricoProduto">pk do produto</param>
        /// <param name="Ativar"></param>
        /// <param name="Desativar"></param>
        /// <param name="SystaxEnvio"></param>
        /// <param name="SystaxRetorno"></param>
        /// <param name="codigoRetorno"></param>
        /// <param name="Retorno"></param>
        /// <returns></returns>
        public bool AtualizaStatusProdutoRetornoSystax(int CodigoHistoricoProduto, int Ativar, int Desativar, DateTime SystaxEnvio, DateTime SystaxRetorno, string codigoRetorno, string Retorno)
        {
            // Values are passed without parameter names, so their order has to follow the
            // procedure's parameter list.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_systax_produto_historico_alteracao, MinValueToNull(CodigoHistoricoProduto, Ativar, Desativar, SystaxEnvio, SystaxRetorno, codigoRetorno, Retorno));
            // Always true once the call returns, so callers never see false here; a failed update
            // arrives as an exception.
            return true;
        }
        public bool GravaRegraFiscal(int CodigoEmpresaAdmin, string RegrasFiscais)
        {
            // Expects at least one result set with a row and a "retorno" column. An empty result
            // throws instead of giving false, and a null "retorno" makes Convert.ToBoolean throw.
            bool Retorno = Convert.ToBoolean(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_systax_gravacao_regra_fiscal, MinValueToNull(CodigoEmpresaAdmin, RegrasFiscais)).Tables[0].Rows[0]["retorno"]);
            return Retorno;
        }
        public string ConsultaPonteiroCenario(string IDCenario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_systax_consulta_ponteiro_cenario, MinValueToNull(IDCenario));
            // A missing result set or row gives an empty string, and a null first column converts
            // to an empty string as well, so callers cannot tell these cases apart.
            if (ds.Tables.Count > 0)
                if (ds.Tables[0].Rows.Count > 0)
                    return Convert.ToString(ds.Tables[0].Rows[0][0]);
                else
                    return "";
            else
                return "";
        }

        public void GravaCredenciais(int codigoEmpresaAdmin, string usuarioSystax, string senhaSystax, string CodigoEmpresaSystax)
        {
            // Goes to the admin connection, like the company list.
            SqlHelper.ExecuteNonQuery(v_connectionstring_admin, c_pr_admin_systax_credenciais, MinValueToNull(codigoEmpresaAdmin, usuarioSystax, senhaSystax, CodigoEmpresaSystax));
        }

        public DataTable MapaSeleciona(bool ProdutosNaoEnviados, bool ProdutosNaoRetornados, string CodigoProduto, string CodigoMateriaPrima)
        {
            // Only the first result set is kept. If the procedure returns none, Tables[0] throws.
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_systax_mapa_seleciona, MinValueToNull(ProdutosNaoEnviados, ProdutosNaoRetornados, CodigoProduto, CodigoMateriaPrima)).Tables[0];
            return dt;
        }

        public DataSet MapaSelecionaPendencias()
        {
            // Runs with no parameters, so everything the procedure returns comes back.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_systax_selecao_pendencias);
            return ds;
        }
        /// <summary>
        /// Grava retorno mapa de composição Systax
        /// </summary>
        /// <param name="strMapa"></param>
        /// <param name="codigoUsuarioAdmin"></param>
        /// <returns></returns>
        public bool MapaGrava(string strMapa, int codigoUsuarioAdmin)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_systax_mapa_grava, MinValueToNull(strMapa, codigoUsuarioAdmin));
            // Always true once the call returns; failures come only as exceptions.
            return true;
        }
        /// <summary>
        /// Atualiza data de envio do mapa para Systax
        /// </summary>
        /// <param name="CodigoMapaSystaxProduto"></param>
        /// <param name="EnviadoSystax"></param>
        /// <returns></returns>
        public bool MapaProdutoAtualiza(int CodigoMapaSystaxProduto, DateTime EnviadoSystax)
        {
            // Always true once the call returns; failures come only as exceptions.
            SqlHelper.ExecuteNonQuery(v_connectionstring,c_pr_systax_mapa_produto_atualiza, MinValueToNull(CodigoMapaSystaxProduto, EnviadoSystax));
            return true;
        }
        /// <summary>
        /// Registra Log das integrações
        /// </summary>
        /// <param name="NomeServico">nome do processo para filtro nos logs</param>
        /// <param name="Tipo">tipo de correção/erro</param>
        /// <param name="DataRegistro">data de registro do processo</param>
        /// <param name="TituloLog">título da resposta</param>
        /// <param name="CodigoRetorno">retorno de action ws</param>
        /// <param name="DescricaoRetorno">descrição de retorno de action ws</param>
        /// <param name="DescricaoDetalhadaLog">catch exceptions - primeiro nível</param>
        /// <param name="CodigoItem">código primary key de produto/mapa</param>
        public void RegistraLog(string NomeServico, int Tipo, DateTime DataRegistro, string TituloLog, string CodigoRetorno, string DescricaoRetorno, string DescricaoDetalhadaLog, string CodigoItem)
        {
            // A failure while writing the log is thrown to the caller, so a log call inside a
            // catch block can raise a second exception.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_grava_log_servico, MinValueToNull(NomeServico, Tipo, DataRegistro, TituloLog, CodigoRetorno, DescricaoRetorno, DescricaoDetalhadaLog, CodigoItem));
        }

        /// <summary>
        /// Each reset passes only the user code, so the procedure alone decides which rows are
        /// cleared.
        /// </summary>
        public void ZerarCarga(int codigoUsuarioAlteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_zera_carga, MinValueToNull(codigoUsuarioAlteracao));
        }
        public void ZerarMapa(int codigoUsuarioAlteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_zera_mapa, MinValueToNull(codigoUsuarioAlteracao));
        }
        public void ZerarProduto(int codigoUsuarioAlteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_zera_produto, MinValueToNull(codigoUsuarioAlteracao));
        }
        public void ReiniciarMapa(int codigoUsuarioAlteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_reinicia_mapa, MinValueToNull(codigoUsuarioAlteracao));
        }
    }
}
