/*
 * CalculaImpostos takes and returns XML as strings, and Impostos exposes a get-only DataSet.
 */
using System;
using System.Data;
using lormero.Negocio;

namespace lormero.Negocio.Interfaces
{
    public interface IclsImposto
    {
        String CalculaImpostos(String xmlEntrada);
        DataSet Impostos { get; }
    }
}
