/*
 * Declares the project-request contract, which consists mostly of overloads of Pesquisar and
 * PesquisarDesenvolvimento. The DataTable overloads take no paging; the DataSet overloads carry
 * pageSize, pageNumber and strSortExpression, and two of them end with nomeProjeto. The overloads
 * differ by dropping trailing flags or by typing codigoProjetoSolicitacao as int or string, so C#
 * picks one solely from the count and static types of the arguments. Carregar returns nothing, so
 * anything it loads can only be read back through the implementing object.
 */
using lormero.Negocio.Interfaces.Segmento;
using System;
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsSolicitacaoProjeto
    /// </summary>
    public interface IclsSolicitacaoProjeto
    {
        int Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoSolicitacaoProjeto, int codigoUsuario);
        /// <summary>
        /// This is the widest plain DataTable form. The next overloads drop bAprovacao, and the
        /// last drops bFinalizado as well.
        /// </summary>
        DataTable Pesquisar(int codigoCliente,int codigoExecutivoConta,DateTime dataEntrada,DateTime dataSubmissao,int tipoSolicitacao,int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao);
        /// <summary>
        /// Passing a string code instead of an int selects the overload further down that has the
        /// same bools. Omitting bAprovacao while keeping an int code lands on the overload right
        /// after this one.
        /// </summary>
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, int codigoProjetoSolicitacao);
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int codigoProjetoSolicitacao);
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado);
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao );
	    /// <summary>
	    /// Of the overloads shown, only this one and its string-code twin below take the decision
	    /// as clsSolicitacaoProjetoAprova.eTipoDecisao.
	    /// </summary>
	    DataSet Pesquisar(int codigoCliente,int codigoExecutivoConta,DateTime dataEntrada,DateTime dataSubmissao,int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, clsSolicitacaoProjetoAprova.eTipoDecisao tipodecisao, int codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression);
	    DataSet Pesquisar(int codigoCliente,int codigoExecutivoConta,DateTime dataEntrada,DateTime dataSubmissao,int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, int codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression);
	    /// <summary>
	    /// Worked case: after bFinalizado, (…, true, 5, 20, 1, sort) binds 5 to
	    /// codigoProjetoSolicitacao and 20 to pageSize here. (…, true, 20, 1, sort) instead binds
	    /// 20 to pageSize through the overload with no code. Adding or dropping one int shifts
	    /// every later meaning.
	    /// </summary>
	    DataSet Pesquisar(int codigoCliente,int codigoExecutivoConta,DateTime dataEntrada,DateTime dataSubmissao,int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression);
	    DataSet Pesquisar(int codigoCliente,int codigoExecutivoConta,DateTime dataEntrada,DateTime dataSubmissao,int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, int pageSize, int pageNumber, string strSortExpression);
	    DataSet Pesquisar(int codigoCliente,int codigoExecutivoConta,DateTime dataEntrada,DateTime dataSubmissao,int tipoSolicitacao, int tipoModeloProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression);
	    DataSet Pesquisar(int codigoCliente,int codigoExecutivoConta,DateTime dataEntrada,DateTime dataSubmissao,int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int pageSize, int pageNumber, string strSortExpression);
        DataTable PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado);
        DataTable PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int codigoProjetoSolicitacao);
        DataSet PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int pageSize, int pageNumber, string strSortExpression);
        DataSet PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string bPrioridadeNormal, int codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression);
	    void Carregar(int codigoSolicitacaoProjeto);
        DataTable PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string codigoProjetoSolicitacao);
        /// <summary>
        /// bPrioridadeNormal and codigoProjetoSolicitacao are both strings and adjacent, so
        /// swapping them compiles. This form also ends with nomeProjeto, which the int-code
        /// overload above lacks.
        /// </summary>
        DataSet PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string bPrioridadeNormal, string codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression, string nomeProjeto);
        DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, clsSolicitacaoProjetoAprova.eTipoDecisao tipodecisao, string codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression);
        DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, string codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression);
        DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string codigoProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression, string nomeProjeto);
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, string codigoProjetoSolicitacao);
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string codigoProjetoSolicitacao);
	    /// <summary>
	    /// It takes the same input as Inserir but returns a string instead of an int.
	    /// </summary>
	    string InserirString(int codigoUsuario);
    }
}
