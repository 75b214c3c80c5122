/*
 * Each of the four String methods has a Dados counterpart with the same name and argument. The
 * Dados methods return DataTable, except DadosForecastVendas, which returns a DataSet.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsGrafico
    {
        String MateriasPrimasMaisVendidas();
        String OrcadoRealizado(int ano);
        String ForecastVendas(DateTime mes);
        String ABCClientes();
        DataTable DadosMateriasPrimasMaisVendidas();
        DataTable DadosOrcadoRealizado(int ano);
        DataTable DadosABCClientes();
        DataSet DadosForecastVendas(DateTime mes);
    }
}
