/*
 * Defines the Bebida segment's invoice line item by extending the Tinta segment's line class and
 * adding no new fields or methods, only two constructors. The parameterless constructor resets
 * every inherited field to an "unset" value. The DataRow constructor fills the fields from a data
 * row through the inherited Carregar method instead.
 */
using System;
using System.Data;

namespace lormero.Negocio.Segmento.Bebida
{
    [Serializable]
    public class clsFaturamentoLinha : lormero.Negocio.Segmento.Tinta.clsFaturamentoLinha, lormero.Negocio.Interfaces.IclsFaturamentoLinha
    {
        /// <summary>
        /// Numeric fields get their type's MinValue and strings get empty, so a new line can tell
        /// an unset number from a real zero.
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
            // Multiplying two unset decimals here, such as MinValue times MinValue, throws
            // OverflowException, so quantity and unit price must be set before any product is
            // taken.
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
            v_nr_perc_credito_icms_simples = decimal.MinValue;
            v_vlr_credito_icms_simples = decimal.MinValue;
            v_vlr_frete = decimal.MinValue;
        }

        /// <summary>
        /// Skips the MinValue assignments above, so any field Carregar leaves untouched keeps
        /// whatever the base constructor set.
        /// </summary>
        public clsFaturamentoLinha(DataRow dr)
        {
            Carregar(dr);
        }
    }
}
