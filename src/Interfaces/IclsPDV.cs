/*
 * Contract for a record keyed by form code and month: it is loaded, saved for a user, deleted by
 * promoter and month, searched into tables, and written to a caller's XmlWriter.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsPDV
    {
        int Inserir(int codigoUsuario);
        int Inserir(int codigoUsuario, bool retornaValor);
        void Alterar(int codigoUsuario);
        void GerarXml(System.Xml.XmlWriter writer);
        void Excluir(int codigoPromotor, System.DateTime mes_ano, int codigoUsuario);
        System.Data.DataTable Pesquisar(int codigoFormulario);
        System.Data.DataSet Pesquisar(int codigoEC, int codigoUsuario, int codigoCliente, System.DateTime dtDe, System.DateTime dtAte, int fgAprovado, int pageNumber, int pageSize, string strSortExpression);
        void Carregar(int codigoFormulario, System.DateTime mes);
    }
}
