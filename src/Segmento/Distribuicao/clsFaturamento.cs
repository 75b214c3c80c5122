/*
 * Points the base billing class at the distribution-segment stored procedures and runs automatic
 * billing as one procedure call whose first result row carries both outputs.
 */
namespace lormero.Negocio.Segmento.Distribuicao
{
    [System.Serializable]
    public class clsFaturamento : lormero.Negocio.clsFaturamento
    {
        public clsFaturamento()
        {
            // Sets the procedure names that base-class members read; Faturar below uses
            // c_pr_gera_automatico.
            c_pr_gera_automatico = "pr_segmento_distribuicao_faturamento_gera_automatico";
            c_pr_seleciona = "pr_faturamento_seleciona";
            c_pr_faturamento_pedido_venda_afim_seleciona = "pr_faturamento_pedido_venda_afim_seleciona";
        }
        public override int Faturar(int codigoUsuario, out int codigoFaturamento)
        {
            var ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gera_automatico, clsBase.MinValueToNull(new object[] { GerarXml(), codigoUsuario }));
            // The first table needs at least one row, or indexing it throws: column 1 is returned
            // as the billing code and column 0 as the method's result.
            codigoFaturamento = System.Convert.ToInt32(ds.Tables[0].Rows[0][1]);
            return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }
    }
}
