/*
 * Same shape as IclsCentroCusto, except that Inserir returns a DataTable, PesquisarPlanoConta
 * replaces PesquisarCentroCusto, and there is a settable TipoContaContabil.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsContaContabil
    {
        System.Data.DataTable Inserir();
        void Alterar();
        void Excluir();
        System.Data.DataSet Pesquisar();
        System.Data.DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);
        /// <summary>
        /// Same signature as carregaNo in IclsCentroCusto.
        /// </summary>
        void carregaNo(System.Data.DataSet ds, bool _blnInicial, int _iTipo, System.Data.DataTable dtTemp);

        System.Data.DataSet PesquisarPlanoConta();
        System.Data.DataSet PesquisarPlanoConta(int pageSize, int pageNumber, string strSortExpression);

        int TipoContaContabil { get; set; }
    }
}
