/*
 * Carregar takes codigoMateriaPrima together with a dataOrcamento DateTime, and Alterar takes
 * codigoUsuario.
 */
using System;

namespace lormero.Negocio.Interfaces
{
    public interface IclsMateriaPrimaOrcamento
    {
        void Alterar(int codigoUsuario);
        void Carregar(int codigoMateriaPrima, DateTime dataOrcamento);
    }
}
