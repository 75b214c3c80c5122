/*
 * Builds a product-client record, either empty or from a database row, and maps missing values to
 * sentinels: Int32.MinValue for codes, Decimal.MinValue for the price, and empty strings for text.
 */
using System;
using System.Data;

namespace lormero.Negocio.Segmento.Autopeca
{
    [Serializable()]
    public class clsProdutoCliente : Tinta.clsProdutoCliente, Negocio.Interfaces.IclsProdutoCliente
    {
         public clsProdutoCliente()
        {
            // Int32.MinValue marks an unset code, so callers must test for it rather than for
            // zero.
            v_cd_produto = System.Int32.MinValue;
            v_cd_cliente = System.Int32.MinValue;
            v_nr_codigo_cliente = string.Empty;
            v_ds_nome_fantasia = string.Empty;
            v_vlr_produto = System.Decimal.MinValue;
            v_nr_cnpj_cpf = string.Empty;

        }
        public clsProdutoCliente(DataRow dr)
        {
            //Inicializa variaveis com os valores default
            v_cd_produto = System.Int32.MinValue;
            v_cd_cliente = System.Int32.MinValue;
            v_nr_codigo_cliente = string.Empty;
            v_ds_nome_fantasia = string.Empty;
            v_nr_cnpj_cpf = string.Empty;


            // A DBNull column falls back to the same sentinel the empty constructor uses, while a
            // column absent from the row makes the DataRow indexer throw.
            v_cd_produto = dr["cd_produto"] == System.Convert.DBNull ? System.Int32.MinValue : System.Convert.ToInt32(dr["cd_produto"]);
            v_cd_cliente = dr["cd_cliente"] == System.Convert.DBNull ? System.Int32.MinValue : System.Convert.ToInt32(dr["cd_cliente"]);           
            v_nr_cnpj_cpf = dr["nr_cnpj_cpf"] == System.Convert.DBNull ? string.Empty: dr["nr_cnpj_cpf"].ToString();
            v_nr_codigo_cliente = dr["nr_codigo_cliente"] == System.Convert.DBNull ? string.Empty : dr["nr_codigo_cliente"].ToString();
            v_ds_nome_fantasia = dr["ds_nome_fantasia"] == System.Convert.DBNull ? string.Empty : dr["ds_nome_fantasia"].ToString();
            v_ds_descricao = dr["ds_descricao"] == System.Convert.DBNull ? string.Empty : dr["ds_descricao"].ToString();
            // The price is read through the shared clsBase helper rather than an inline DBNull
            // check.
            v_vlr_produto = clsBase.CarregaDataRowDecimal(dr, "vlr_produto");

        }

        
    }

}
