/*
 * Declares parameterless writes, a paged Pesquisar filtering by a string and a decimal, and three
 * Carregar overloads.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsEmbalagem
    {
        void Inserir();
        void Alterar();
        void Excluir();
        System.Data.DataSet Pesquisar(
            string ds_embalagem,
            decimal nr_capacidade,
            int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION);

        /// <summary>
        /// Each Carregar overload extends the previous one with extra arguments after
        /// cd_estoque_movimentacao, so the argument count picks the overload.
        /// </summary>
        void Carregar(int cd_estoque_movimentacao);
        void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC);
        void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC, int cd_estoque_movimentacao_qualidade);
    }
}
