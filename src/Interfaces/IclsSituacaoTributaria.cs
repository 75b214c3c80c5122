using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsSituacaoTributaria
    /// </summary>
    internal interface IclsSituacaoTributaria
    {

        /// <summary>
        /// Internal, so it is not visible outside this assembly.
        /// </summary>
        DataSet Pesquisar();
    }
}
