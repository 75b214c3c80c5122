using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsTabelaQualidade
    /// </summary>
    public interface IclsTabelaQualidade
    {
        /// <summary>
        /// No member takes arguments, so all data comes from object state.
        /// </summary>
        DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();

    }
}
