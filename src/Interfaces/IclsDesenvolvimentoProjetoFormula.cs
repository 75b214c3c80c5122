
/*
 * Inserir and Alterar return a string, while Excluir and Carregar take a record code and return
 * nothing.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsDesenvolvimentoProjetoFormula
    {
        string Inserir(int codigoUsuario);
        string Alterar(int codigoUsuario);
        void Excluir(int codigoDesenvolvimentoProjeto, int codigoUsuario);
        void Carregar(int codigoDesenvolvimentoProjeto);
    }
}
