/*
 * Every method except PesquisarStringConexao takes a conexao string. A caller can therefore look
 * one up by codigoEmpresa first and then pass it to the import, type-lookup and logging calls.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsExtratoEletronico
    {
        DataTable IncluiConciliacaoCartaoCredito(string dadosArquivo, string conexao, string controleCredenciador);
        DataTable PesquisarStringConexao(int codigoEmpresa);
        DataTable PesquisaTipoExtrato(string conexao, string credenciador, string tipoExtrato);
        void RegistraLog(string nomeArquivo, string descErro, string credenciador, Boolean fg_processado, string conexao);
    }
}
