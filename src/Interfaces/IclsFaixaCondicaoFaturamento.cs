/*
 * Declares parameterless Inserir, Alterar and Excluir, an unfiltered Selecionar, and
 * SelecionaPaginada filtering by vlr_min, vlr_max and cd_faturamento.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsFaixaCondicaoFaturamento
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Selecionar();
        DataSet SelecionaPaginada(decimal vlr_min, decimal vlr_max, int cd_faturamento);
    }
}
