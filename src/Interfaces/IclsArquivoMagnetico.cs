/*
 * Holds one void GeraProsoft that takes an int Tipo, a date range and a path.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsArquivoMagnetico
    {
        void GeraProsoft(int Tipo, System.DateTime dataInicial, System.DateTime dataFinal, string path);

    }
}
