/*
 * Tinta-segment invoice line that declares no members of its own and only chooses how the
 * inherited fields start out. The parameterless constructor gives each listed field an empty
 * marker: Int32.MinValue for integers, decimal.MinValue for amounts and rates, and string.Empty
 * for text. The DataRow constructor leaves filling the object to the inherited Carregar.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Marks the type for .NET serialization; the inherited fields and base class must be
    /// serializable as well for that to succeed.
    /// </summary>
    [Serializable()]
    public class clsFaturamentoLinha : lormero.Negocio.clsFaturamentoLinha, lormero.Negocio.Interfaces.IclsFaturamentoLinha    
    {
        public clsFaturamentoLinha()
        {
            // MinValue here marks a field with no value rather than a real number; the expense
            // filter in the import simulation compares against the same marker, so a genuine zero
            // stays distinguishable from a missing value.
            v_cd_produto = Int32.MinValue;
            v_cd_materia_prima = Int32.MinValue;
            v_cd_ingrediente = Int32.MinValue;
            v_cd_faturamento = Int32.MinValue;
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
            v_ind_tipo = Int32.MinValue;
            v_ds_codigo_barras = string.Empty;
            v_nr_codigo_cfop = Int32.MinValue;
            v_vlr_custo_unitario = decimal.MinValue; 
            v_nr_origem_mercadoria = Int32.MinValue;     
            v_nr_modalidade_BC = Int32.MinValue;
            v_vlr_base_calculo_icms = decimal.MinValue;
            v_vlr_icms = decimal.MinValue;
            v_ind_modalidade_BC_substituicao_tributaria = Int32.MinValue;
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
            v_nr_aliquota_ISS = decimal.MinValue;
            v_nr_valor_ISS = decimal.MinValue;
            v_cd_servico = Int32.MinValue;
            v_vlr_despesa_aduaneira = decimal.MinValue;
            v_IOF = decimal.MinValue;
            v_nr_perc_credito_icms_simples = decimal.MinValue;
            v_vlr_credito_icms_simples = decimal.MinValue;
            v_vlr_frete = decimal.MinValue;
            v_vlr_despesas = decimal.MinValue;
            v_vlr_seguro = decimal.MinValue;
            v_despesas_aduaneira = decimal.MinValue;
            // The CBS, IBS and IS fields follow the same rule: every rate, base and amount starts
            // at decimal.MinValue and every classification or code text at string.Empty.
            v_nr_aliquota_cbs = decimal.MinValue;
            v_nr_aliquota_ibs = decimal.MinValue;
            v_nr_aliquota_is = decimal.MinValue;
            v_nr_codigo_rt_class_trib = string.Empty;
            v_vlr_base_calculo_is = decimal.MinValue;
            v_vlr_is = decimal.MinValue;
            v_ds_classificacao_tributaria_IS = string.Empty;
            v_vlr_base_calculo_ibs = decimal.MinValue;
            v_vlr_ibs = decimal.MinValue;
            v_ds_classificacao_tributaria_IBS = string.Empty;
            v_vlr_base_calculo_cbs = decimal.MinValue;
            v_vlr_cbs = decimal.MinValue;
            v_ds_classificacao_tributaria_CBS = string.Empty;
            v_codigo_beneficiario = string.Empty;
            v_nr_perc_reducao_ibs_cbs = decimal.MinValue;
            v_nr_aliquota_reducao_ibs = decimal.MinValue;
            v_nr_aliquota_reducao_cbs = decimal.MinValue;
            // The reference key and item number start empty too, so a line built this way and
            // never assigned keeps string.Empty and Int32.MinValue here.
            v_nr_chave_referencia = string.Empty;
            v_nr_item_referencia = Int32.MinValue;
        }

        /// <summary>
        /// Construtor, carregando os dados de um DataRow que é passado como parametro
        /// </summary>
        /// <param name="dr">DataRow com os dados</param>
        public clsFaturamentoLinha(DataRow dr)
        {
            // Only Carregar fills the object here, and none of the marker assignments above run,
            // so any field Carregar does not set keeps whatever value the inherited constructor
            // gave it.
            Carregar(dr);
        }
        
    }
}
