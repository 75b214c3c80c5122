/*
 * Insert and alter of a compromisso take codigoUsuario, while delete and load take codigoFollowUp.
 * The two DataSet queries filter by executive, client and supplier codes plus dates.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsFollowUp
    {
        void InserirCompromisso(int codigoUsuario);
        void ExcluirCompromisso(int codigoFollowUp);
        void AlteraCompromisso(int codigoUsuario);
        DataSet PesquisarCompromissos(int codigoExecutivo, int codigoCliente, int codigoFornecedor, DateTime dataInicial, DateTime dataFinal, int tipoPesquisa);
        DataSet PesquisarCalendario(DateTime dataReferencia, int codigoCliente, int codigoExecutivo, int codigoFornecedor);
        void CarregarCompromisso(int codigoFollowUp);
    }
}
