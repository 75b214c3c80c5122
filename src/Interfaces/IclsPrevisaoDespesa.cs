/*
 * Contract for an expense forecast that is searched by account, year and type, adjusted by a
 * percentage, saved for a user, copied between years and returned as XML.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsPrevisaoDespesa
    {
        /// <summary>
        /// ArrayList is untyped, so readers must cast each item and nothing stops a wrong type
        /// being added.
        /// </summary>
        System.Collections.ArrayList ItensPrevisao { get; set; }
        System.Data.DataTable Pesquisa(int codigoContaContabil, int ano, int tipo, int centroCusto);
        System.Data.DataSet Pesquisa(int codigoContaContabil, int ano, int tipo, int pageSize, int pageNumber, string strSortExpression);
        void Reajusta(int ano, decimal percentual, int codigoUsuario, int ContaContabil, int mes);
        void Grava(int codigoUsuario);
        void Copia(int anoOrigem, int anoDestino, decimal reajuste, int tipo, int codigoUsuario);
        void Atualiza(int ano);
        string GerarXml();
    }
}
