/*
 * Carregar takes both codigoIngrediente and a dataOrcamento DateTime, and Alterar takes
 * codigoUsuario.
 */
using System;

namespace lormero.Negocio.Interfaces
{
    public interface IclsIngredienteOrcamento
    {
        void Alterar(int codigoUsuario);
        void Carregar(int codigoIngrediente, DateTime dataOrcamento);
    }
}
