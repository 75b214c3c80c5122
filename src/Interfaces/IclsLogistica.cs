/*
 * Declares a single call, AtualizaSaidaVeiculo, keyed by nr_nota_fiscal; kmInicial and kmFinal are
 * typed as string, not as numbers.
 */
using System;

namespace lormero.Negocio.Interfaces
{
    public interface IclsLogistica
    {
        void AtualizaSaidaVeiculo(int nr_nota_fiscal, DateTime data_saida, string motorista, string conferente, string observacao, int codigousuario, string ajudante, string placa, string modelo, string kmInicial, string kmFinal);
    }
}
