/*
 * Adds two constructors to the inherited line class and otherwise relies on its base for fields
 * and behaviour. The parameterless constructor gives each listed field an initial value:
 * int.MinValue for codes, indicators and numbers, decimal.MinValue for quantities, rates and
 * amounts, and an empty string for text. The DataRow constructor skips that step and passes the
 * row straight to the inherited Carregar.
 */
using System;
using System.Data;

using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.TratamentoTermico
{
    /// <summary>
    /// Marks instances for .NET runtime serialization; inherited fields are included only if the
    /// base class is marked as well.
    /// </summary>
    [Serializable]
    public class clsFaturamentoLinha : lormero.Negocio.clsFaturamentoLinha, lormero.Negocio.Interfaces.IclsFaturamentoLinha
    {
        #region Construtores

        /// <summary>
        /// Uses the type minimum rather than zero, so a real zero quantity, rate or amount stays
        /// distinguishable from a field nobody has set.
        /// </summary>
        public clsFaturamentoLinha()
        {
            v_cd_produto = int.MinValue;
            v_cd_materia_prima = int.MinValue;
            v_cd_ingrediente = int.MinValue;
            v_cd_faturamento = int.MinValue;
            v_nr_codigo_item = string.Empty;
            v_ds_descricao_item = string.Empty;
            v_ds_clasificao_fiscal = string.Empty;
            v_ds_situacao_tributaria = string.Empty;
            v_ds_unidade = string.Empty;
            v_nr_quantidade = decimal.MinValue;
            v_vlr_unitario = decimal.MinValue;
            v_vlr_total = decimal.MinValue;
            v_nr_perc_icms = decimal.MinValue;
            v_nr_perc_ipi = decimal.MinValue;
            v_vlr_ipi = decimal.MinValue;
            v_ind_tipo = int.MinValue;
            v_ds_codigo_barras = string.Empty;
            v_nr_codigo_cfop = int.MinValue;
            v_nr_origem_mercadoria = int.MinValue;
            v_nr_modalidade_BC = int.MinValue;
            v_vlr_base_calculo_icms = decimal.MinValue;
            v_vlr_icms = decimal.MinValue;
            v_ind_modalidade_BC_substituicao_tributaria = int.MinValue;
            v_nr_perc_margem_valor_adicionado_ST = decimal.MinValue;
            v_nr_perc_reducao_BC_ICMS = decimal.MinValue;
            v_vlr_base_calculo_ICMS_ST = decimal.MinValue;
            v_nr_perc_aliquota_icms_ST = decimal.MinValue;
            v_vlr_ICMS_ST = decimal.MinValue;
            v_ds_situacao_tributaria_IPI = string.Empty;
            v_vlr_base_calculo_ipi = decimal.MinValue;
            v_ds_situacao_tributaria_PIS = string.Empty;
            v_vlr_base_calculo_PIS = decimal.MinValue;
            v_nr_aliquota_PIS = decimal.MinValue;
            v_vlr_PIS = decimal.MinValue;
            v_ds_situacao_tributaria_COFINS = string.Empty;
            v_vlr_base_calculo_COFINS = decimal.MinValue;
            v_nr_aliquota_COFINS = decimal.MinValue;
            v_vlr_COFINS = decimal.MinValue;
            v_vlr_base_calculo_II = decimal.MinValue;
            v_vlr_II = decimal.MinValue;
            v_nr_aliquota_II = decimal.MinValue;
            v_vlr_despesa_aduaneira = decimal.MinValue;
            v_IOF = decimal.MinValue;
            v_nr_perc_credito_icms_simples = decimal.MinValue;
            v_vlr_credito_icms_simples = decimal.MinValue;
            v_vlr_frete = decimal.MinValue;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor above, so any field that Carregar leaves
        /// unassigned keeps the value from the base constructor or the C# default, not MinValue.
        /// </summary>
        public clsFaturamentoLinha(DataRow dr)
        {
            Carregar(dr);
        }

        #endregion
    }
}
