/*
 * Write calls take the user code, and GerarXml returns a string. Excluir and Carregar take a code.
 * The paged Pesquisar filters by two strings and two date ranges.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsDI
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        string GerarXml();
        void Excluir(int codigoDI, int codigoUsuario);

        DataSet Pesquisar(string numeroDI,
            System.DateTime dataregistroinicial,
            System.DateTime dataregistrofinal,
            System.DateTime datadesembaracoinicial,
            System.DateTime datadesembaracofinal,
            string numeroReferencia,
            int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoDI);
    }
}
