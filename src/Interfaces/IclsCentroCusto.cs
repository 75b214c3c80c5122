/*
 * Declares parameterless Inserir, Alterar and Excluir and two query pairs, each with an unpaged
 * and a paged form. It also has carregaNo, which takes a DataSet, a bool, an int and a DataTable.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsCentroCusto
    {
        void Inserir();
        void Alterar();
        void Excluir();
        System.Data.DataSet Pesquisar();
        System.Data.DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);
        void carregaNo(System.Data.DataSet ds, bool _blnInicial, int _iTipo, System.Data.DataTable dtTemp);

        /// <summary>
        /// Mirrors the Pesquisar pair, with the same unpaged and paged shapes.
        /// </summary>
        System.Data.DataSet PesquisarCentroCusto();
        System.Data.DataSet PesquisarCentroCusto(int pageSize, int pageNumber, string strSortExpression);
    }
}
