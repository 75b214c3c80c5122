/*
 * Inserir returns an int, and Carregar, PesquisarNotasNaoAssinadas, AtualizaStatus and
 * CancelarNota all take codigoEmpresaAdmin. Pesquisar is paged and sorted with a trailing tipoReq
 * argument.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography.X509Certificates;

namespace lormero.Negocio.Interfaces
{
    public interface IclsNotaFiscalEletronica
    {
        int Inserir();
        void Alterar(int codigoUsuario);
        void Carregar(int codigoEmpresaAdmin, int codigoCategoriaProduto);
        DataSet PesquisarNotasNaoAssinadas(int codigoEmpresaAdmin, int TipoNFe);
        DataSet Pesquisar(int codigoCliente, string numeroProtocolo, DateTime dataEmissaoDe, DateTime dataEmissaoAte, int numeroNotaFiscal, int codigoNotaFiscalEletronicaSituacao, Boolean NFentrada, string razaoSocial, int codigoNFEletornicaTipo, int pageSize, int pageNumber, string strSortExpression, int tipoReq);
        /// <summary>
        /// Returns clsNotaFiscalEletronica.NFeRetorno, a type nested in a concrete class, so any
        /// code that references this interface also depends on that class.
        /// </summary>
        clsNotaFiscalEletronica.NFeRetorno AtualizaStatus(int codigoEmpresaAdmin, int tpConexao);
        void CancelarNota(int codigoEmpresaAdmin, int codigoNotaFiscalEletronica, int codigoUsuario, string Justificativa);
    }
}
