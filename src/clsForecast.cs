/*
 * Looks up forecast rows through SqlHelper on the inherited connection string. One overload
 * filters by raw-material code alone. The other adds supplier, forecast type, product, client and
 * product category filters, plus paging and a sort expression. Every argument passes through
 * MinValueToNull before it reaches the stored procedure.
 */
namespace lormero.Negocio
{
    #region Using

    using System.Data;
    using lormero.AcessoDados;

    #endregion Using

    #region lormero.Negocio.clsForecast

    public class clsForecast : clsBase, lormero.Negocio.Interfaces.IclsForecast
    {
        #region Constantes

        private const string c_pr_pesquisa = "pr_forecast_consulta";
        private const string c_pr_seleciona_paginada = "pr_forecast_consulta_paginada";

        #endregion Constantes
        
        #region Constructors

        public clsForecast()
        {

        }
        #endregion Constructors
        
        #region Métodos

        public DataTable Pesquisar(int codigoMateriaPrima)
        {
            // Only the first result table is returned, and Tables[0] throws if the procedure
            // yields no table at all.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pesquisa, MinValueToNull(codigoMateriaPrima)).Tables[0];
        }

        public DataSet Pesquisar(int codigoMateriaPrima, int codigoFornecedor, int tipoForecast, int codigoProduto,
            int codigoCliente, int codigoCategoriaProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            // The whole DataSet is returned, so any tables after the first stay available to the
            // caller.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(codigoMateriaPrima, codigoFornecedor, tipoForecast, codigoProduto,
                codigoCliente, codigoCategoriaProduto, pageNumber, pageSize, strSortExpression));
        }

        #endregion Métodos
    }
    #endregion lormero.Negocio.clsForecast
}
