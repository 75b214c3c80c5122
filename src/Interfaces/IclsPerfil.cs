/*
 * With no access modifier, this contract is internal; it covers inserting, updating, deleting and
 * listing profiles and loading every functionality.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Permission profiles.
    /// </summary>
    interface IclsPerfil
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Selecionar();
        DataTable CarregarTodasFuncionalidades();
    }
}
