/*
 * Inserir returns an int, and all writes take codigoUsuario. Carregar loads by codigoForecast.
 * Pesquisar comes as a DataTable and as a paged, sorted DataSet over the same five filters.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsForecastComercial
    {
        int Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoPedidoCompra, int codigoUsuario);
        DataTable Pesquisar( DateTime data_inicial, DateTime data_final, int codigoExecutivo, int codigoCliente, bool novonegocio );
        DataSet Pesquisar(DateTime data_inicial, DateTime data_final, int codigoExecutivo, int codigoCliente, bool novonegocio, int pageSize, int pageNumber, string strSortExpression);
        void Carregar( int codigoForecast );
    }
}
