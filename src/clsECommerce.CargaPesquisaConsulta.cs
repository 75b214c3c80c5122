/*
 * Loads lookup, customer, product, address, phone, contact, stock and order-status data from
 * stored procedures into the object's own fields, one query type at a time. Carregar runs the
 * procedure for a type, picks one row by its zero-based index and copies that row's columns into
 * fields, with a min-value or empty sentinel for nulls. Pesquisar returns the whole result set for
 * the type held in TipoConsulta, and the PesquisarEndereco, PesquisarTelefone and PesquisarContato
 * methods return the rows for the customer in v_cd_cliente. The address, phone, contact and stock
 * queries all read v_cd_cliente, so a customer has to be loaded or set before them.
 */
#region outs
using System;
using System.Data;
using System.Web;
using lormero.AcessoDados;
#endregion

namespace lormero.Negocio
{
  /// <summary>
  /// Each query type sets its own group of fields and leaves the rest as they were. A field that no
  /// case sets, or whose column was null, holds int.MinValue, decimal.MinValue, DateTime.MinValue or
  /// string.Empty.
  /// That is the same sentinel that MinValueToNull turns into a database null on the way back in.
  /// </summary>
  public partial class clsECommerce : clsBase
  {
    #region Métodos Virtuais Protegidos
    /// <summary>
    /// codigoProduto is used only as a zero-based row index into the first table of the result, not
    /// as a key sent to the database. Each call runs the procedure again and reads one row, so
    /// walking n rows costs n executions. An index past the last row makes the DataRowCollection
    /// indexer throw IndexOutOfRangeException. A strTipoConsulta that matches no case runs no query
    /// and changes no field.
    /// </summary>
    protected virtual void Carregar(int codigoProduto, string strTipoConsulta)
    {
      // Stays an empty DataSet with no tables when no case matches, so the Dispose at the end
      // still has an object to act on.
      DataSet ds = new DataSet();
      // The case labels are compared with ordinary case-sensitive string equality, so "Cliente" or
      // "produto " match nothing and leave every field as it was.
      switch (strTipoConsulta)
      {
        case "condicao_faturamento":
        {
          // new object[3] is an array of three null elements; the lookup procedures here get only
          // nulls as arguments, never a value taken from a field.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_condicao_faturamento
                                                                                       , MinValueToNull( new object[3] ));
          // Each field follows the same pattern: a DBNull column becomes the sentinel, otherwise
          // it is converted. Convert.ToInt32 throws OverflowException if the value is outside the
          // int range, and if the value is a non-integer number it rounds to even, so 2.5 becomes
          // 2 and 3.5 becomes 4.
          this.v_cd_condicao_faturamento = ( ds.Tables[0].Rows[codigoProduto]["cd_condicao_faturamento"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_condicao_faturamento"] ) : int.MinValue;
          // Text columns are passed through RetiraEspeciais before being stored, while a null
          // column skips that call and stores string.Empty directly.
          this.v_ds_condicao_faturamento = ( ds.Tables[0].Rows[codigoProduto]["ds_condicao_faturamento"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_condicao_faturamento"].ToString() ) : string.Empty;

          break;
        }
        case "unidade_medida":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_unidade_medida
                                                                                       , MinValueToNull( new object[2] ));
          this.v_cd_unidade_medida = ( ds.Tables[0].Rows[codigoProduto]["cd_unidade_medida"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_unidade_medida"] ) : int.MinValue;
          this.v_ds_unidade_medida = ( ds.Tables[0].Rows[codigoProduto]["ds_unidade_medida"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_unidade_medida"].ToString() ) : string.Empty;
          break;
        }
        case "uf_cidade":
        {
          // Unlike the other lookups, the state code is kept as text, so cd_uf is stored without
          // conversion and without RetiraEspeciais.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_uf_cidade
                                                                                       , MinValueToNull( new object[2] ));
          this.v_cd_uf = ( ds.Tables[0].Rows[codigoProduto]["cd_uf"] != DBNull.Value ) ? ds.Tables[0].Rows[codigoProduto]["cd_uf"].ToString() : string.Empty;
          this.v_ds_municipio = ( ds.Tables[0].Rows[codigoProduto]["ds_municipio"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_municipio"].ToString() ) : string.Empty;
          break;
        }
        case "marca_produto":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_marca_produto
                                                                                       , MinValueToNull( new object[2] ));
          this.v_cd_produto_marca = ( ds.Tables[0].Rows[codigoProduto]["cd_produto_marca"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto_marca"] ) : int.MinValue;
          this.v_ds_produto_marca = ( ds.Tables[0].Rows[codigoProduto]["ds_produto_marca"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_produto_marca"].ToString() ) : string.Empty;
          break;
        }
        case "grupo_produto":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_grupo_produto
                                                                                       , MinValueToNull( new object[2] ));
          this.v_cd_produto_grupo = ( ds.Tables[0].Rows[codigoProduto]["cd_produto_grupo"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto_grupo"] ) : int.MinValue;
          this.v_ds_produto_grupo = ( ds.Tables[0].Rows[codigoProduto]["ds_produto_grupo"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_produto_grupo"].ToString() ) : string.Empty;
          break;
        }
        case "cliente":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_clientes
                                                                                       , MinValueToNull( new object[2] ));

          // Loads the customer row only when its cd_cliente differs from the one loaded last, kept
          // in v_aux_cliente. With rows for customers 5, 5 and 7 read at indexes 0, 1 and 2, index
          // 0 loads customer 5, index 1 finds the same code and only sets v_aux_endereco to false,
          // and index 2 loads customer 7. So a repeated customer keeps every field from the
          // previous load.
          if( v_aux_cliente != Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_cliente"] ) )
          {
            // v_aux_endereco tells whether this call switched to a new customer: true after a
            // fresh load, false when the row repeated the customer already held.
            v_aux_endereco = true;

            // From here on the customer fields are replaced as one group, so after a switch none
            // of the previous customer's values survive in these fields.
            this.v_cd_cliente                                    = ( ds.Tables[0].Rows[codigoProduto]["cd_cliente"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_cliente"] ) : int.MinValue;
            this.v_ds_razao_social                               = ( ds.Tables[0].Rows[codigoProduto]["ds_razao_social"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_razao_social"].ToString() ) : string.Empty;
            this.v_ds_nome_fantasia                              = ( ds.Tables[0].Rows[codigoProduto]["ds_nome_fantasia"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_nome_fantasia"].ToString() ) : string.Empty;
            this.v_ds_web_site                                   = ( ds.Tables[0].Rows[codigoProduto]["ds_web_site"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_web_site"].ToString() ) : string.Empty;
            // The money and percentage fields in this block (vlr_*, nr_perc_desconto and
            // nr_percentual_vpc) are read as decimal, with decimal.MinValue when null, so 12.5
            // stays 12.5. nr_cpf and nr_cnpj are read as decimal too; the other number fields
            // are read with Convert.ToInt32.
            this.v_vlr_dolar                                     = ( ds.Tables[0].Rows[codigoProduto]["vlr_dolar"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_dolar"] ) : decimal.MinValue;
            // Counts and codes in this block go through Convert.ToInt32, so a null column becomes
            // int.MinValue and a value with a fraction is rounded as Convert does rather than
            // truncated.
            this.v_nr_tempo_empresa                              = ( ds.Tables[0].Rows[codigoProduto]["nr_tempo_empresa"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_tempo_empresa"] ) : int.MinValue;
            // The dots are removed first and the result then goes through RetiraEspeciais, so
            // "12.345.678" reaches that call as "12345678".
            this.v_nr_inscricao_estadual                         = ( ds.Tables[0].Rows[codigoProduto]["nr_inscricao_estadual"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["nr_inscricao_estadual"].ToString().Replace(".","") ) : string.Empty;
            // The default is decimal.MinValue, which the XML writer leaves out, as for the other
            // decimal fields.
            this.v_nr_cpf                                        = ( ds.Tables[0].Rows[codigoProduto]["nr_cpf"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_cpf"] ) : decimal.MinValue;
            this.v_nr_cnpj                                       = ( ds.Tables[0].Rows[codigoProduto]["nr_cnpj"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_cnpj"] ) : decimal.MinValue;
            this.v_cd_transportadora                             = ( ds.Tables[0].Rows[codigoProduto]["cd_transportadora"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_transportadora"] ) : int.MinValue;
            this.v_vlr_encargos                                  = ( ds.Tables[0].Rows[codigoProduto]["vlr_encargos"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_encargos"] ) : decimal.MinValue;
            this.v_cd_dia_semana_faturamento                     = ( ds.Tables[0].Rows[codigoProduto]["cd_dia_semana_faturamento"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_dia_semana_faturamento"] ) : int.MinValue;
            this.v_ds_observacoes                                = ( ds.Tables[0].Rows[codigoProduto]["ds_observacoes"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_observacoes"].ToString() ) : string.Empty;
            this.v_vlr_credito                                   = ( ds.Tables[0].Rows[codigoProduto]["vlr_credito"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_credito"] ) : decimal.MinValue;
            this.v_nr_inscricao_suframa                          = ( ds.Tables[0].Rows[codigoProduto]["nr_inscricao_suframa"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_inscricao_suframa"] ) : int.MinValue;
            this.v_nr_dia_mes_faturamento                        = ( ds.Tables[0].Rows[codigoProduto]["nr_dia_mes_faturamento"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_dia_mes_faturamento"] ) : int.MinValue;
            this.v_cd_banco                                      = ( ds.Tables[0].Rows[codigoProduto]["cd_banco"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_banco"] ) : int.MinValue;
            this.v_nr_perc_desconto                              = ( ds.Tables[0].Rows[codigoProduto]["nr_perc_desconto"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_perc_desconto"] ) : decimal.MinValue;
            this.v_ds_nome_motorista                             = ( ds.Tables[0].Rows[codigoProduto]["ds_nome_motorista"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_nome_motorista"].ToString() ) : string.Empty;
            this.v_nr_percentual_vpc                             = ( ds.Tables[0].Rows[codigoProduto]["nr_percentual_vpc"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_percentual_vpc"] ) : decimal.MinValue;
            this.v_nr_caixa1                                     = ( ds.Tables[0].Rows[codigoProduto]["nr_caixa1"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_caixa1"] ) : int.MinValue;
            this.v_nr_caixa2                                     = ( ds.Tables[0].Rows[codigoProduto]["nr_caixa2"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_caixa2"] ) : int.MinValue;
            this.v_nr_caixa3                                     = ( ds.Tables[0].Rows[codigoProduto]["nr_caixa3"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_caixa3"] ) : int.MinValue;
            this.v_vlr_taxa_minima                               = ( ds.Tables[0].Rows[codigoProduto]["vlr_taxa_minima"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_taxa_minima"] ) : decimal.MinValue;
            this.v_vlr_item_individual                           = ( ds.Tables[0].Rows[codigoProduto]["vlr_item_individual"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_item_individual"] ) : decimal.MinValue;
            this.v_nr_codigo_fornecimento                        = ( ds.Tables[0].Rows[codigoProduto]["nr_codigo_fornecimento"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_codigo_fornecimento"] ) : int.MinValue;

            // Recorded only after all fields are set, so if any conversion above throws,
            // v_aux_cliente keeps the old code and the next call with this row tries the full load
            // again.
            this.v_aux_cliente = this.v_cd_cliente;
          }
          else
            v_aux_endereco = false;

          break;
        }
        case "produto":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_produto
                                                                                       , MinValueToNull( new object[2] ));
          // The product case writes cd_unidade_medida, cd_produto_grupo and cd_produto_marca too,
          // overwriting whatever the unidade_medida, grupo_produto or marca_produto cases left in
          // those same fields.
          this.v_cd_produto                                   = ( ds.Tables[0].Rows[codigoProduto]["cd_produto"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto"] ) : int.MinValue;
          this.v_cd_situacao_tributaria                       = ( ds.Tables[0].Rows[codigoProduto]["cd_situacao_tributaria"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_situacao_tributaria"] ) : int.MinValue;
          this.v_cd_unidade_medida                            = ( ds.Tables[0].Rows[codigoProduto]["cd_unidade_medida"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_unidade_medida"] ) : int.MinValue;
          // Costs, prices, markup, tax percentages and weight in this case are read as decimal, so
          // 17.5 stays 17.5.
          this.v_vlr_custo_total                              = ( ds.Tables[0].Rows[codigoProduto]["vlr_custo_total"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_custo_total"] ) : decimal.MinValue;
          this.v_nr_perc_markup                               = ( ds.Tables[0].Rows[codigoProduto]["nr_perc_markup"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_perc_markup"] ) : decimal.MinValue;
          // Dates use Convert.ToDateTime, and a null date becomes DateTime.MinValue, the same
          // sentinel the class summary lists for the way back to the database.
          this.v_dt_inclusao                                  = ( ds.Tables[0].Rows[codigoProduto]["dt_inclusao"] != DBNull.Value ) ? Convert.ToDateTime( ds.Tables[0].Rows[codigoProduto]["dt_inclusao"] ) : DateTime.MinValue;
          this.v_dt_alteracao                                 = ( ds.Tables[0].Rows[codigoProduto]["dt_alteracao"] != DBNull.Value ) ? Convert.ToDateTime( ds.Tables[0].Rows[codigoProduto]["dt_alteracao"] ) : DateTime.MinValue;
          this.v_ds_classificao_fiscal                        = ( ds.Tables[0].Rows[codigoProduto]["ds_classificao_fiscal"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_classificao_fiscal"].ToString() ) : string.Empty;
          this.v_cd_executivo_conta                           = ( ds.Tables[0].Rows[codigoProduto]["cd_executivo_conta"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_executivo_conta"] ) : int.MinValue;
          this.v_ds_codigo_barra                              = ( ds.Tables[0].Rows[codigoProduto]["ds_codigo_barra"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_codigo_barra"].ToString() ) : string.Empty;
          this.v_vlr_ultimo_preco                             = ( ds.Tables[0].Rows[codigoProduto]["vlr_ultimo_preco"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_ultimo_preco"] ) : decimal.MinValue;
          this.v_dt_ultimo_aumento                            = ( ds.Tables[0].Rows[codigoProduto]["dt_ultimo_aumento"] != DBNull.Value ) ? Convert.ToDateTime( ds.Tables[0].Rows[codigoProduto]["dt_ultimo_aumento"] ) : DateTime.MinValue;
          this.v_nr_estoque_minimo                            = ( ds.Tables[0].Rows[codigoProduto]["nr_estoque_minimo"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_estoque_minimo"] ) : int.MinValue;
          this.v_nr_ipi                                       = ( ds.Tables[0].Rows[codigoProduto]["nr_ipi"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_ipi"] ) : decimal.MinValue;
          this.v_vlr_preco_venda                              = ( ds.Tables[0].Rows[codigoProduto]["vlr_preco_venda"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_preco_venda"] ) : decimal.MinValue;
          this.v_vlr_preco_venda_prazo                        = ( ds.Tables[0].Rows[codigoProduto]["vlr_preco_venda_prazo"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["vlr_preco_venda_prazo"] ) : decimal.MinValue;
          this.v_cd_produto_grupo                             = ( ds.Tables[0].Rows[codigoProduto]["cd_produto_grupo"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto_grupo"] ) : int.MinValue;
          this.v_cd_produto_marca                             = ( ds.Tables[0].Rows[codigoProduto]["cd_produto_marca"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto_marca"] ) : int.MinValue;
          this.v_nr_situacao_tributaria_substituicao          = ( ds.Tables[0].Rows[codigoProduto]["nr_situacao_tributaria_substituicao"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_situacao_tributaria_substituicao"] ) : int.MinValue;
          this.v_nr_perc_markup_prazo                         = ( ds.Tables[0].Rows[codigoProduto]["nr_perc_markup_prazo"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_perc_markup_prazo"] ) : decimal.MinValue;
          this.v_nr_ST_PIS                                    = ( ds.Tables[0].Rows[codigoProduto]["nr_ST_PIS"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_ST_PIS"] ) : int.MinValue;
          this.v_nr_ST_COFINS                                 = ( ds.Tables[0].Rows[codigoProduto]["nr_ST_COFINS"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_ST_COFINS"] ) : int.MinValue;
          this.v_nr_ST_IPI                                    = ( ds.Tables[0].Rows[codigoProduto]["nr_ST_IPI"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_ST_IPI"] ) : int.MinValue;
          this.v_nr_origem                                    = ( ds.Tables[0].Rows[codigoProduto]["nr_origem"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_origem"] ) : int.MinValue;
          this.v_nr_perc_iva                                  = ( ds.Tables[0].Rows[codigoProduto]["nr_perc_iva"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_perc_iva"] ) : decimal.MinValue;
          this.v_nr_perc_reducao_base_icms                    = ( ds.Tables[0].Rows[codigoProduto]["nr_perc_reducao_base_icms"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_perc_reducao_base_icms"] ) : decimal.MinValue;
          this.v_nr_modalidade_BC_ICMS                        = ( ds.Tables[0].Rows[codigoProduto]["nr_modalidade_BC_ICMS"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_modalidade_BC_ICMS"] ) : int.MinValue;
          this.v_cd_ncm                                       = ( ds.Tables[0].Rows[codigoProduto]["cd_ncm"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_ncm"] ) : int.MinValue;
          this.v_cd_operacao_fiscal                           = ( ds.Tables[0].Rows[codigoProduto]["cd_operacao_fiscal"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_operacao_fiscal"] ) : int.MinValue;
          this.v_cd_operacao_fiscal_outra_uf                  = ( ds.Tables[0].Rows[codigoProduto]["cd_operacao_fiscal_outra_uf"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_operacao_fiscal_outra_uf"] ) : int.MinValue;
          this.v_nr_perc_diferimento                          = ( ds.Tables[0].Rows[codigoProduto]["nr_perc_diferimento"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_perc_diferimento"] ) : decimal.MinValue;
          this.v_nr_qtde_embalagem                            = ( ds.Tables[0].Rows[codigoProduto]["nr_qtde_embalagem"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_qtde_embalagem"] ) : int.MinValue;
          this.v_nr_peso_produto                              = ( ds.Tables[0].Rows[codigoProduto]["nr_peso_produto"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_peso_produto"] ) : decimal.MinValue;

          break;
        }
        case "endereco":
        {
          // The address, phone and contact queries pass v_cd_cliente as their single argument, so
          // they return rows for whichever customer was last loaded or set; if it still holds
          // int.MinValue, MinValueToNull turns it into a database null.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_endereco
                                                                                       , MinValueToNull( new object[]{v_cd_cliente} ));
          this.v_ds_endereco = ( ds.Tables[0].Rows[codigoProduto]["ds_endereco"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_endereco"].ToString() ) : string.Empty;
          this.v_nr_numero = ( ds.Tables[0].Rows[codigoProduto]["nr_numero"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["nr_numero"].ToString() ) : string.Empty;
          this.v_ds_complemento = ( ds.Tables[0].Rows[codigoProduto]["ds_complemento"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_complemento"].ToString() ) : string.Empty;
          this.v_ds_bairro = ( ds.Tables[0].Rows[codigoProduto]["ds_bairro"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_bairro"].ToString() ) : string.Empty;
          // The postal code is read as decimal, so a null becomes decimal.MinValue rather than an
          // empty string like the other address parts.
          this.v_nr_cep = ( ds.Tables[0].Rows[codigoProduto]["nr_cep"] != DBNull.Value ) ? Convert.ToDecimal( ds.Tables[0].Rows[codigoProduto]["nr_cep"] ) : decimal.MinValue;
          this.v_ds_cidade = ( ds.Tables[0].Rows[codigoProduto]["ds_cidade"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_cidade"].ToString() ) : string.Empty;
          this.v_ds_UF = ( ds.Tables[0].Rows[codigoProduto]["ds_UF"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_UF"].ToString() ) : string.Empty;
          break;
        }
        case "telefone":
        {
          // Same customer argument as the address case, and the row index chooses one of that
          // customer's phone rows.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_telefone
                                                                                       , MinValueToNull( new object[]{v_cd_cliente} ));
          // All three phone parts are ints, so a null part becomes int.MinValue and a number
          // larger than int.MaxValue throws OverflowException in Convert.ToInt32.
          this.v_nr_DDI = ( ds.Tables[0].Rows[codigoProduto]["nr_DDI"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_DDI"] ) : int.MinValue;
          this.v_nr_DDD = ( ds.Tables[0].Rows[codigoProduto]["nr_DDD"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_DDD"] ) : int.MinValue;
          this.v_nr_telefone = ( ds.Tables[0].Rows[codigoProduto]["nr_telefone"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_telefone"] ) : int.MinValue;
          break;
        }
        case "contato":
        {
          // Returns contact rows for the customer in v_cd_cliente; the index picks one contact.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_contato
                                                                                       , MinValueToNull( new object[]{v_cd_cliente} ));
          this.v_ds_nome = ( ds.Tables[0].Rows[codigoProduto]["ds_nome"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_nome"].ToString() ) : string.Empty;
          this.v_ds_email = ( ds.Tables[0].Rows[codigoProduto]["ds_email"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_email"].ToString() ) : string.Empty;
          this.v_ds_cargo = ( ds.Tables[0].Rows[codigoProduto]["ds_cargo"] != DBNull.Value ) ? this.RetiraEspeciais( ds.Tables[0].Rows[codigoProduto]["ds_cargo"].ToString() ) : string.Empty;
          break;
        }
        case "estoqueconsulta":
        {
          // Stock is requested with the customer argument, and the case writes cd_produto,
          // cd_produto_grupo and cd_produto_marca, replacing what a product load left in those
          // fields.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_estoque_consulta
                                                                                       , MinValueToNull( new object[]{v_cd_cliente} ));
          this.v_cd_produto = ( ds.Tables[0].Rows[codigoProduto]["cd_produto"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto"] ) : int.MinValue;
          this.v_nr_quantidade_atual = ( ds.Tables[0].Rows[codigoProduto]["nr_quantidade_atual"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["nr_quantidade_atual"] ) : int.MinValue;
          this.v_cd_produto_grupo = ( ds.Tables[0].Rows[codigoProduto]["cd_produto_grupo"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto_grupo"] ) : int.MinValue;
          this.v_cd_produto_marca = ( ds.Tables[0].Rows[codigoProduto]["cd_produto_marca"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_produto_marca"] ) : int.MinValue;
          break;
        }
        case "statuspedido":
        {
          // The procedure gets two arguments, the constant 1 followed by v_codigoPedidoVenda, so
          // that field must be set before this case is used.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_retorna_status_pedido
                                                                                       , MinValueToNull( new object[]{1,v_codigoPedidoVenda} ));
          // Only the order code is copied from the row; a null code leaves int.MinValue.
          this.v_cd_pedido_venda = ( ds.Tables[0].Rows[codigoProduto]["cd_pedido_venda"] != DBNull.Value ) ? Convert.ToInt32( ds.Tables[0].Rows[codigoProduto]["cd_pedido_venda"] ) : int.MinValue;
          break;
        }
      }
      // The DataSet is disposed here because Carregar keeps only field values, never the rows, so
      // nothing else holds the result after the call.
      ds.Dispose();
    }

    /// <summary>
    /// Returns the whole result for the type in TipoConsulta instead of copying a row into fields;
    /// the caller owns the returned DataSet. The endereco, telefone, contato and statuspedido types
    /// have no case here, and any unmatched type returns an empty DataSet with no tables, so
    /// reading Tables[0] from it throws.
    /// </summary>
    protected virtual DataSet Pesquisar()
    {
      DataSet ds = new DataSet();
      // Reads this.TipoConsulta instead of taking a parameter, so that property has to be set
      // before the call. The lookup cases pass an empty argument array, where Carregar passes
      // arrays of nulls to the same procedures.
      switch (this.TipoConsulta)
      {
        case "condicao_faturamento":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_condicao_faturamento
                                                                                       , MinValueToNull( new object[]{} ));
          break;
        }
        case "unidade_medida":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_unidade_medida
                                                                                       , MinValueToNull( new object[]{} ));
          break;
        }
        case "uf_cidade":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_uf_cidade
                                                                                       , MinValueToNull( new object[]{} ));
          break;
        }
        case "marca_produto":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_marca_produto
                                                                                       , MinValueToNull( new object[]{} ));
          break;
        }
        case "grupo_produto":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_grupo_produto
                                                                                       , MinValueToNull( new object[]{} ));
          break;
        }
        case "cliente":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_clientes
                                                                                       , MinValueToNull( new object[]{} ));
          break;
        }
        case "produto":
        {
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_produto
                                                                                       , MinValueToNull( new object[]{} ));
          break;
        }
        case "estoqueconsulta":
        {
          // As in Carregar, stock is requested here with the customer argument.
          ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_estoque_consulta
                                                                                       , MinValueToNull( new object[]{v_cd_cliente} ));
          break;
        }
      }
      // Returned without disposing, unlike in Carregar, since the caller still reads the rows.
      return ds;
    }

    /// <summary>
    /// Returns the address rows for the customer in v_cd_cliente; the caller can use the row count
    /// to decide how far to index with Carregar("endereco").
    /// </summary>
    protected virtual DataSet PesquisarEndereco()
    {
      DataSet ds = new DataSet();
      ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_endereco
                                                                                   , MinValueToNull( new object[]{v_cd_cliente} ));
      return ds;
    }

    /// <summary>
    /// Same pattern as PesquisarEndereco, for the phone rows of the customer in v_cd_cliente.
    /// </summary>
    protected virtual DataSet PesquisarTelefone()
    {
      DataSet ds = new DataSet();
      ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_telefone
                                                                                   , MinValueToNull( new object[]{v_cd_cliente} ));
      return ds;
    }

    /// <summary>
    /// Same pattern again, for the contact rows of the customer in v_cd_cliente.
    /// </summary>
    protected virtual DataSet PesquisarContato()
    {
      DataSet ds = new DataSet();
      ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_lista_contato
                                                                                   , MinValueToNull( new object[]{v_cd_cliente} ));
      return ds;
    }
    #endregion  
  }
}
