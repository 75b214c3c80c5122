/*
 * Holds one void GeraArquivo that takes two int codes, a date range, a path string and an arquivo
 * string.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsArquivoFornecedor
    {
        void GeraArquivo(int Fornecedor, int Tipo, System.DateTime DataInicial, System.DateTime DataFinal, string path, string arquivo);
    }
}
