/*
 * Runs development-project queries and commands through stored procedures. The queries are
 * searches by request, briefing and project, plus version-history reads for the project, its
 * machines and its quality data. The commands copy a formula, swap a raw material, delete a
 * version or update an Anvisa standard. Most procedure names sit in protected fields set at
 * construction, so segment subclasses replace them in their own constructors before any call, as
 * the Autopeca class does for the search. Every call builds its argument list with
 * clsBase.MinValueToNull and hands it to SqlHelper with the inherited connection string.
 */
using System;
using lormero.Negocio.Interfaces;
using System.Data;
using lormero.AcessoDados;
using System.Collections;

namespace lormero.Negocio
{
    public class clsDesenvolvimentoProjeto : clsBase, IclsDesenvolvimentoProjeto
    {
        /// <summary>
        /// Created empty in the constructor, so the getter returns null only if a caller sets it to
        /// null; no method here reads or changes its contents.
        /// </summary>
        private ArrayList v_cd_projeto_desenvolvimento_formula;

        public ArrayList DesenvolvimentoProjetoFormula
        {
            get { return v_cd_projeto_desenvolvimento_formula; }
            set { v_cd_projeto_desenvolvimento_formula = value; }
        }
        
        /// <summary>
        /// Not const, so a derived constructor can replace it; Pesquisar also compares it with the
        /// cosmetic procedure name to choose the argument count.
        /// </summary>
        protected string c_pr_seleciona = "pr_projeto_desenvolvimento_seleciona";
        protected string c_pr_seleciona_historico = "pr_projeto_desenvolvimento_versao_seleciona";
        protected string c_pr_seleciona_historico_maquina = "pr_projeto_desenvolvimento_maquina_versao_seleciona";
        protected string c_pr_seleciona_historico_qualidade = "pr_projeto_desenvolvimento_qualidade_versao_seleciona";
        
        protected string c_pr_copia_projeto = "pr_projeto_desenvolvimento_copia_projeto";
        protected string c_pr_troca_materia_prima = "pr_projeto_desenvolvimento_troca_materia_prima";
        protected string c_pr_versao_exclui = "pr_projeto_desenvolvimento_versao_exclui";

        public clsDesenvolvimentoProjeto()
        {
            v_cd_projeto_desenvolvimento_formula = new ArrayList();
        }

        public DataSet Pesquisar(int codigoProjetoSolicitacao, int codigoSolicitacaoProjetoBriefing)
        {
            // The cosmetic search procedure gets a fourth argument, sent as null, and any other
            // name gets three; e.g. Autopeca's name does not match, so it is called with (request,
            // briefing, null).
            if (c_pr_seleciona.Equals("pr_segmento_cosmetico_projeto_desenvolvimento_seleciona"))
            {
                return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                clsBase.MinValueToNull(codigoProjetoSolicitacao, codigoSolicitacaoProjetoBriefing, null, null));
            }
            else
            {
                // This overload has no project code, so that slot is filled with null.
                return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                clsBase.MinValueToNull(codigoProjetoSolicitacao, codigoSolicitacaoProjetoBriefing, null));
            }
        }

        public DataSet Pesquisar(int codigoProjetoSolicitacao, int codigoSolicitacaoProjetoBriefing, int codigoProjetoDesenvolvimento)
        {
            if (c_pr_seleciona.Equals("pr_segmento_cosmetico_projeto_desenvolvimento_seleciona"))
            {
                return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                clsBase.MinValueToNull(codigoProjetoSolicitacao, codigoSolicitacaoProjetoBriefing, codigoProjetoDesenvolvimento, null));
            }
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
            clsBase.MinValueToNull(codigoProjetoSolicitacao, codigoSolicitacaoProjetoBriefing, codigoProjetoDesenvolvimento));
        }

        public DataSet PesquisarHistorico(int codigoProjetoDesenvolvimento, int codigoVersao)
        {
            // Version reads pass the project and version codes in that order; the three history
            // methods differ only in the procedure field used.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_historico,
                clsBase.MinValueToNull(codigoProjetoDesenvolvimento, codigoVersao));
        }

        public DataSet PesquisarHistoricoMaquina(int codigoProjetoDesenvolvimento, int codigoVersao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_historico_maquina,
                clsBase.MinValueToNull(codigoProjetoDesenvolvimento, codigoVersao));
        }
        public DataSet PesquisarHistoricoQualidade(int codigoProjetoDesenvolvimento, int codigoVersao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_historico_qualidade,
                clsBase.MinValueToNull(codigoProjetoDesenvolvimento, codigoVersao));
        }

        /// <summary>
        /// Values are passed without names, so argument order is the only link to the procedure:
        /// origin, destination, user.
        /// </summary>
        public void CopiaFormula(int codigoProdutoOrigem, int codigoProdutoDestino, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_copia_projeto,
                clsBase.MinValueToNull(codigoProdutoOrigem, codigoProdutoDestino, codigoUsuario));
        }

        public void TrocaMateriaPrima(int codigoProduto, int codigoMateriaPrimaOrigem, int codigoMateriaPrimaDestino
            , int codigoProdutoOrigem, int codigoProdutoDestino, int codigoUsuario)
        {
            // Six ints in this order: product, origin and destination raw material, origin and
            // destination product, user; swapping two of them still compiles but changes the
            // meaning.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_troca_materia_prima,
                clsBase.MinValueToNull(codigoProduto, codigoMateriaPrimaOrigem, codigoMateriaPrimaDestino
                , codigoProdutoOrigem, codigoProdutoDestino, codigoUsuario));
        }
                
        public void ExcluirVersao(int codigoProjetoDesenvolvimento, int codigoVersao, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_versao_exclui,
                clsBase.MinValueToNull(codigoProjetoDesenvolvimento, codigoVersao, codigoUsuario));
        }
        public void AtualizarPadraoAnvisa(int codigoProjetoDesenvolvimento, int codigoVersao, int codigoUsuario)
        {
            // The procedure name is a literal rather than a field, so segment subclasses cannot
            // redirect it by assigning in their constructor.
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_segmento_terceirista_projeto_desenvolvimento_altera_padrao_anvisa",
                clsBase.MinValueToNull(codigoProjetoDesenvolvimento, codigoVersao, codigoUsuario));
        }
    }
}
