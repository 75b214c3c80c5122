using System.Data;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio.Empresas.Solvatec
{
    /// <summary>
    /// Summary description for clsProduto.
    /// </summary>
    [System.Serializable]
    public class clsProduto : lormero.Negocio.Segmento.Tinta.clsProduto, lormero.Negocio.Interfaces.IclsProduto
    {
        /// <summary>
        /// The parameterless constructor points paged search at the company procedure; the DataRow
        /// constructor leaves the inherited procedure name in place.
        /// </summary>
        public clsProduto()
        {
            c_pr_seleciona_paginada = "pr_empresa_solvatec_produto_seleciona_paginada";
            InicializaVariaveis();
        }

        public clsProduto(DataRow dr)
        {
            InicializaVariaveis();
            CarregarDados(dr);
        }

        /// <summary>
        /// Empty, but both constructors call it, so shared setup added here reaches both.
        /// </summary>
        private void InicializaVariaveis()
        {
        }

        /// <summary>
		/// Este método retorna dados da Produto de acordo com o parâmetros passados
		/// </summary>
		/// <param name="codigoNumeroProduto">Código dos números dos Produto</param>
		/// <param name="nomeProduto">Nome de Produto</param>
		/// <param name="valorCusto">Valor de Custo da Produto</param>
		/// <param name="codigoCliente">Tipo de código de cliente</param>
		/// <param name="tipo">Tipo de filtro a ser selecionado</param>
		/// <param name="statusProduto">Verificação se o produto é ativo ou não</param>
        /// <param name="pageSize">Número de páginas</param>
        /// <param name="pageNumber">Número da página</param>
		/// <returns>DataSet</returns>        
        public DataSet Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto, bool statusProduto, int pageSize, int pageNumber, string strSortExpression, int codigoCliente, int tipo)
        {
            // Argument order must match the procedure's parameter order: the second slot always
            // receives an empty string, and statusProduto is sent as 1 or 0.
            return SqlHelper.ExecuteDataset(v_connectionstring
                                            , c_pr_seleciona_paginada
                                            , MinValueToNull(new object[]{
                                                                            codigoNumeroProduto
                                                                            , string.Empty
                                                                            , nomeProduto
                                                                            , valorCusto
                                                                            , codigoCliente
                                                                            , statusProduto == true ? 1 : 0
                                                                            , tipo
                                                                            , pageSize
                                                                            , pageNumber
                                                                            , strSortExpression})
                                            );
        }
    }
}
