/*
 * Declares the SAC protocol contract. Inserir has two int-returning overloads, one with an extra
 * retornaValor flag. GerarXml writes into a caller-supplied XmlWriter instead of returning text.
 * Searches by protocol return DataTables; history and the filtered search also have paged DataSet
 * forms.
 */
using lormero.Negocio.Interfaces.Segmento;
using System;
using System.Data;
using System.Xml;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsSAC
    /// </summary>
    public interface IclsSAC
    {
        int Inserir(int codigoUsuario);
        int Inserir(int codigoUsuario, bool retornaValor);
        void Alterar(int codigoUsuario);
	    void GerarXml(XmlWriter writer);
        void Excluir(int codigoProduto, int codigoUsuario);
        void Carregar(int nrSacProtocolo);
        DataTable Pesquisar(int nroProtocolo);
        DataTable PesquisarHistorico(int nroProtocolo);
        DataTable PesquisarCliente(int nroProtocolo);
        DataTable PesquisarTecnico(int codUsuario, DateTime dt_de, DateTime dt_ate);
        /// <summary>
        /// Both paged SAC searches put pageNumber before pageSize, unlike most paged searches in
        /// these interfaces.
        /// </summary>
        DataSet PesquisarHistorico (int nroProtocolo, int pageNumber, int pageSize, string strSortExpression);
        DataSet Pesquisar(DateTime dtDe,DateTime dtAte,int codigoMotivoContato,int codigoMotivoAnvisa,int codigoCliente,string codigoProduto,
            int nroProtocolo,string dsLote,string dsRegiao,int codigoSituacao,int codigoResultadoAnalise,
            int pageNumber, int pageSize, string strSortExpression);
    }
}
