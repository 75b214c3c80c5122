/*
 * Declares parameterless writes and unpaged and paged Pesquisar. PesquisarNomeUtilizadoExato takes
 * a code, a description, a nomeExato flag and cd_projeto_solicitacao.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsDominioBase
    {
        System.Data.DataSet Pesquisar();
        System.Data.DataSet Pesquisar(int intPage, int intPageCount, string strSortExpression);
        System.Data.DataSet PesquisarNomeUtilizadoExato(int codigo, string descricao, bool nomeExato, int cd_projeto_solicitacao);
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
