/*
 * Declares formula records: Inserir returns an int, writes take codigoUsuario, Carregar loads by
 * codigoFormula, and two Pesquisar overloads return lists.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsFormulacao
    {
        int Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoFormula, int codigoUsuario);

        /// <summary>
        /// Only this DataTable overload takes both an int IDFormula and a string CodigoFormula;
        /// Custo and CustoAte are decimal.
        /// </summary>
        DataTable Pesquisar(int IDFormula, string CodigoFormula, string DescricaoFormula, string Projeto, int ProjetoPendente, int CodigoDescOlfativa, decimal Custo, decimal CustoAte, int CodigoCliente, int Finalizados);
        /// <summary>
        /// Compared with the DataTable overload, this DataSet overload drops IDFormula, replaces
        /// Projeto with CodigoProjetoSolicitacao and a briefing string, and adds paging, sort,
        /// CodigoCategoria and SubCategoria.
        /// </summary>
        DataSet Pesquisar(string CodigoFormula, string DescricaoFormula, int CodigoProjetoSolicitacao, string DescricaoProjetoSolicitacaoBriefing, int ProjetoPendente, int CodigoDescOlfativa, decimal Custo, decimal CustoAte, int CodigoCliente, int Finalizados, int pageSize, int pageNumber, string strSortExpression, int CodigoCategoria, int SubCategoria);
        void Carregar(int codigoFormula);
        
    }
}
