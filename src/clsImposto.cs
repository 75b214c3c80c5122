/*
 * Builds empty ADO.NET DataSet schemas for a tax calculation and holds one decimal value,
 * diferimento. Dados returns the input shape: header values in dado_local, item rows in
 * dado_linha, service rows in dado_servico, and the frete, seguro, outras and valor_desconto
 * amounts in dado_outros. Impostos returns the result shape: per-item ICMS, IPI, PIS, COFINS,
 * ISSQN, IS, IBS and CBS figures in dado_linha, per-service figures in dado_servico, and invoice
 * totals in total_geral. Both getters create a new DataSet on every read and add no rows, so a
 * caller must keep the returned reference, fill it and pass it on.
 */
using System;
using System.Data;

namespace lormero.Negocio {
    public partial class clsImposto: Interfaces.IclsImposto {
        /// <summary>
        /// Backing store for diferimento. Because it is protected, other parts of this partial
        /// class or derived classes can write it without going through the setter. Neither getter
        /// below reads it, so its value is not copied into the diferimento columns of the tables
        /// they build.
        /// </summary>
        protected decimal v_diferimento;
        
        #region Especiais
        /// <summary>
        /// Input schema. Tables are added in the order dado_local, dado_linha, dado_servico,
        /// dado_outros, so Dados.Tables[1] is dado_linha and Tables[3] is dado_outros. Each read
        /// builds a new DataSet, so after obj.Dados.Tables[0].Rows.Add(...), a second read of
        /// obj.Dados shows zero rows in dado_local.
        /// </summary>
        public System.Data.DataSet Dados {
            get {
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Data.DataTable dt_data;
                // dt_data is reused for every table, so each table must be added to ds before the
                // variable is reassigned. After that, the earlier table can only be reached
                // through ds.Tables.
                dt_data = new System.Data.DataTable("dado_local");
                // No column here sets AllowDBNull to false or a DefaultValue, so any cell left
                // unset in a new row holds DBNull.Value. Casting such a cell straight to int or
                // decimal throws InvalidCastException, so readers need to check for DBNull first.
                dt_data.Columns.Add("codcliente", typeof(System.Int32));
                dt_data.Columns.Add("codfornecedor", typeof(System.Int32));
                dt_data.Columns.Add("uforigem", typeof(System.String));
                dt_data.Columns.Add("ufdestino", typeof(System.String));
                dt_data.Columns.Add("DI", typeof(System.String));
                dt_data.Columns.Add("nfComplementar", typeof(System.Int32));
                dt_data.Columns.Add("complementar", typeof(System.Boolean));
                dt_data.Columns.Add("fg_pre_faturamento", typeof(System.Int32));
                dt_data.Columns.Add("Destinacao", typeof(System.Int32));
                dt_data.Columns.Add("alqdesoneracaoicms", typeof(System.Decimal));
                // Table names must be unique within one DataSet. Adding a second table named
                // dado_local to ds would throw DuplicateNameException.
                ds.Tables.Add(dt_data);
                // Shares its name with the dado_linha table in Impostos, but the column list
                // differs. This one carries quantidade, valorunitario and rate inputs, while the
                // Impostos one carries computed bases and amounts. The two never sit in the same
                // DataSet, so the shared name does not clash.
                dt_data = new System.Data.DataTable("dado_linha");
                dt_data.Columns.Add("linha", typeof(System.Int32));
                dt_data.Columns.Add("tipo", typeof(System.Int32));
                dt_data.Columns.Add("codigo", typeof(System.Int32));
                dt_data.Columns.Add("origem_mercadoria", typeof(System.Int32));
                dt_data.Columns.Add("excecao_exterior", typeof(System.Int32));
                dt_data.Columns.Add("codigoservico", typeof(System.Int32));
                dt_data.Columns.Add("ncm", typeof(System.Int32));
                dt_data.Columns.Add("csticms", typeof(System.String));
                dt_data.Columns.Add("quantidade", typeof(System.Decimal));
                dt_data.Columns.Add("valorunitario", typeof(System.Decimal));
                dt_data.Columns.Add("cfop", typeof(System.Int32));
                dt_data.Columns.Add("adicao", typeof(System.Int32));
                dt_data.Columns.Add("diferimento", typeof(System.Decimal));
                dt_data.Columns.Add("vlr_excessao_tipi", typeof(System.Decimal));
                dt_data.Columns.Add("fg_excecao_fiscal", typeof(System.Boolean));
                dt_data.Columns.Add("fg_excecao_ipi", typeof(System.Boolean));
                dt_data.Columns.Add("fg_brinde", typeof(System.Boolean));
                dt_data.Columns.Add("codigokit", typeof(System.Int32));
                dt_data.Columns.Add("aliquotaipi", typeof(System.Decimal));
                dt_data.Columns.Add("aliquotaicms", typeof(System.Decimal));
                dt_data.Columns.Add("aliquotaicmsST", typeof(System.Decimal));
                dt_data.Columns.Add("lote", typeof(System.String));
                dt_data.Columns.Add("maodeobra", typeof(System.Boolean));
                dt_data.Columns.Add("codigocst", typeof(System.Int32));
                ds.Tables.Add(dt_data);
                // Service rows have their own table, with an integer cfop and a perciss rate. Like
                // dado_linha, it starts with linha, tipo and codigo.
                dt_data = new System.Data.DataTable("dado_servico");
                dt_data.Columns.Add("linha", typeof(System.Int32));
                dt_data.Columns.Add("tipo", typeof(System.Int32));
                dt_data.Columns.Add("codigo", typeof(System.Int32));
                dt_data.Columns.Add("quantidade", typeof(System.Decimal));
                dt_data.Columns.Add("valor", typeof(System.Decimal));
                dt_data.Columns.Add("perciss", typeof(System.Decimal));
                dt_data.Columns.Add("cfop", typeof(System.Int32));
                ds.Tables.Add(dt_data);
                // Has no linha column, so nothing in the schema ties its values to any item row.
                dt_data = new DataTable("dado_outros");
                dt_data.Columns.Add("tipo_frete", typeof(System.Int32));
                dt_data.Columns.Add("frete", typeof(System.Decimal));
                dt_data.Columns.Add("seguro", typeof(System.Decimal));
                dt_data.Columns.Add("outras", typeof(System.Decimal));
                dt_data.Columns.Add("valor_desconto", typeof(System.Decimal));
                dt_data.Columns.Add("padronizacao_nf_manual_cfop_sybedor", typeof(System.Boolean));
                dt_data.Columns.Add("cd_modalide_importacao", typeof(System.String));
                dt_data.Columns.Add("cd_pedido_venda_faturamento", typeof(System.String));

                // ds.Tables.Add makes ds the owner of each table. A table taken from one Dados
                // result cannot be added to another DataSet until it is removed from this one;
                // trying throws ArgumentException.
                ds.Tables.Add(dt_data);
                return ds;
            }
        }
        #endregion

        #region Etapagem
        /// <summary>
        /// Result schema, built fresh on every read like Dados. Tables are added in the order
        /// dado_linha, dado_servico, total_geral, so Impostos.Tables[2] is total_geral.
        /// </summary>
        public System.Data.DataSet Impostos {
            get {
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Data.DataTable dt_data;
                // Per-item result row. It starts with linha and tipo as in the input dado_linha,
                // then groups of base, rate and amount columns for ICMS, ICMS-ST, IPI, II, PIS,
                // COFINS, ISSQN, IS, IBS and CBS, and ends with the line totals.
                dt_data = new System.Data.DataTable("dado_linha");
                dt_data.Columns.Add("linha", typeof(System.Int32));
                dt_data.Columns.Add("tipo", typeof(System.Int32));
                dt_data.Columns.Add("fg_brinde", typeof(System.Boolean));
                // sttributaria TAG <orig> + TAG <sttribut>
                dt_data.Columns.Add("sttributaria", typeof(System.String));
                dt_data.Columns.Add("unidade", typeof(System.String));
                dt_data.Columns.Add("codigo", typeof(System.Int32));
                dt_data.Columns.Add("codigokit", typeof(System.Int32));
                dt_data.Columns.Add("origem_mercadoria", typeof(System.Int32));
                dt_data.Columns.Add("codigoservico", typeof(System.Int32));
                dt_data.Columns.Add("ncm", typeof(System.Int32));
                dt_data.Columns.Add("codigoCFOP", typeof(System.String));
                dt_data.Columns.Add("diferimento", typeof(System.Decimal));
                dt_data.Columns.Add("nr_perc_credito_icms_simples", typeof(System.Decimal));
                dt_data.Columns.Add("vlr_credito_icms_simples", typeof(System.Decimal));
                dt_data.Columns.Add("vlr_frete", typeof(System.Decimal));
                dt_data.Columns.Add("vlr_despesa", typeof(System.Decimal));
                dt_data.Columns.Add("vlr_seguro", typeof(System.Decimal));
                dt_data.Columns.Add("bcicms", typeof(System.Decimal));
                dt_data.Columns.Add("icms", typeof(System.Decimal));
                dt_data.Columns.Add("bcicmssuframa", typeof(System.Decimal));
                dt_data.Columns.Add("icmssuframa", typeof(System.Decimal));
                dt_data.Columns.Add("bcicmsst", typeof(System.Decimal));
                dt_data.Columns.Add("icmsst", typeof(System.Decimal));
                dt_data.Columns.Add("aliquotaicms", typeof(System.Decimal));
                dt_data.Columns.Add("aliquotaicmssuframa", typeof(System.Decimal));
                dt_data.Columns.Add("aliquotaicmsST", typeof(System.Decimal));
                dt_data.Columns.Add("ICMSReducaoBase", typeof(System.Decimal));
                dt_data.Columns.Add("ICMSReducaoBaseST", typeof(System.Decimal));
                // These ten columns, from bcicmsufdestino to icmsremetente, have DefaultValue -1,
                // which DataColumn converts to decimal. A row made by NewRow therefore starts with
                // -1m here, while every other column starts as DBNull. Code that sums or tests
                // these cells must allow for -1 rather than null.
                dt_data.Columns.Add("bcicmsufdestino", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("aliquotaicmspobreza", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("bcicmspobreza", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("icmspobreza", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("bcicmspobrezaST", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("icmspobrezaST", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("aliquotaicmsinterestadual", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("aliquotaicmspartilhadestino", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("icmsdestino", typeof(System.Decimal)).DefaultValue = -1;
                dt_data.Columns.Add("icmsremetente", typeof(System.Decimal)).DefaultValue = -1;
                // From here on, columns have no default again and start as DBNull in a new row.
                dt_data.Columns.Add("ICMS_MVA", typeof(System.Decimal));
                dt_data.Columns.Add("modalidade_BC", typeof(System.Int32)); //tag <modBC>
                dt_data.Columns.Add("ind_modalidade_BC_substituicao_tributaria", typeof(System.Int32)); //tag <modBCST>
                dt_data.Columns.Add("aliquotaipi", typeof(System.Decimal));
                dt_data.Columns.Add("ipi", typeof(System.Decimal));
                dt_data.Columns.Add("bcipi", typeof(System.Decimal));
                dt_data.Columns.Add("descricao_ST_IPI", typeof(System.String));
                dt_data.Columns.Add("aliquotaii", typeof(System.Decimal));
                dt_data.Columns.Add("bcii", typeof(System.Decimal));
                dt_data.Columns.Add("ii", typeof(System.Decimal));
                dt_data.Columns.Add("IOF", typeof(System.Decimal));
                dt_data.Columns.Add("despesa_aduaneira", typeof(System.Decimal));
                dt_data.Columns.Add("outras_despesas", typeof(System.Decimal));
                dt_data.Columns.Add("bcpis", typeof(System.Decimal));
                dt_data.Columns.Add("aliquotapis", typeof(System.Decimal));
                dt_data.Columns.Add("pis", typeof(System.Decimal));
                dt_data.Columns.Add("bcpisst", typeof(System.Decimal));
                dt_data.Columns.Add("pisst", typeof(System.Decimal));
                dt_data.Columns.Add("descricao_ST_PIS", typeof(System.String));
                dt_data.Columns.Add("aliquotacofins", typeof(System.Decimal));
                dt_data.Columns.Add("bccofins", typeof(System.Decimal));
                dt_data.Columns.Add("cofins", typeof(System.Decimal));
                dt_data.Columns.Add("bccofinsst", typeof(System.Decimal));
                dt_data.Columns.Add("cofinsst", typeof(System.Decimal));
                dt_data.Columns.Add("descricao_ST_COFINS", typeof(System.String));
                dt_data.Columns.Add("aliquotaissqn", typeof(System.Decimal));
                dt_data.Columns.Add("bcissqn", typeof(System.Decimal));
                dt_data.Columns.Add("issqn", typeof(System.Decimal));
                dt_data.Columns.Add("cclasstribIS", typeof(System.String));
                dt_data.Columns.Add("aliquotais", typeof(System.Decimal));
                dt_data.Columns.Add("bcis", typeof(System.Decimal));
                dt_data.Columns.Add("is", typeof(System.Decimal));
                dt_data.Columns.Add("classificacao_tributaria_IS", typeof(System.String));
                dt_data.Columns.Add("aliquotaibs", typeof(System.Decimal));
                dt_data.Columns.Add("bcibs", typeof(System.Decimal));
                dt_data.Columns.Add("ibs", typeof(System.Decimal));
                dt_data.Columns.Add("classificacao_tributaria_IBS", typeof(System.String));
                dt_data.Columns.Add("ibsreducao", typeof(System.Decimal));
                dt_data.Columns.Add("ibsaliquotareducao", typeof(System.Decimal));
                dt_data.Columns.Add("aliquotacbs", typeof(System.Decimal));
                dt_data.Columns.Add("bccbs", typeof(System.Decimal));
                dt_data.Columns.Add("cbs", typeof(System.Decimal));
                dt_data.Columns.Add("classificacao_tributaria_CBS", typeof(System.String));
                dt_data.Columns.Add("cbsreducao", typeof(System.Decimal));
                dt_data.Columns.Add("cbsaliquotareducao", typeof(System.Decimal));
                // Per-line totals come last, followed by lote. lote is a string, as in the input
                // dado_linha table.
                dt_data.Columns.Add("totallinha", typeof(System.Decimal));
                dt_data.Columns.Add("valorunit", typeof(System.Decimal));
                dt_data.Columns.Add("totallinhaservico", typeof(System.Decimal));
                dt_data.Columns.Add("totallinhaissqn", typeof(System.Decimal));
                dt_data.Columns.Add("linhasuframa", typeof(System.Decimal));
                dt_data.Columns.Add("lote", typeof(System.String));
                ds.Tables.Add(dt_data);

                // Built like the tables above but held in its own variable. Here codigoservico and
                // codigoCFOP are Decimal while codcfop is Int32, so each must be unboxed to its
                // own type: (decimal)row["codigoCFOP"] but (int)row["codcfop"]. Unboxing to the
                // wrong type throws InvalidCastException.
                System.Data.DataTable DtSErvico = new System.Data.DataTable("dado_servico");
                DtSErvico.Columns.Add("linha", typeof(System.Int32));
                DtSErvico.Columns.Add("codigoservico", typeof(System.Decimal));
                DtSErvico.Columns.Add("codigoCFOP", typeof(System.Decimal));
                DtSErvico.Columns.Add("bcpis", typeof(System.Decimal));
                DtSErvico.Columns.Add("aliquotapis", typeof(System.Decimal));
                DtSErvico.Columns.Add("pis", typeof(System.Decimal));
                DtSErvico.Columns.Add("bcpisst", typeof(System.Decimal));
                DtSErvico.Columns.Add("pisst", typeof(System.Decimal));
                DtSErvico.Columns.Add("descricao_ST_PIS", typeof(System.String));
                DtSErvico.Columns.Add("aliquotacofins", typeof(System.Decimal));
                DtSErvico.Columns.Add("bccofins", typeof(System.Decimal));
                DtSErvico.Columns.Add("cofins", typeof(System.Decimal));
                DtSErvico.Columns.Add("bccofinsst", typeof(System.Decimal));
                DtSErvico.Columns.Add("cofinsst", typeof(System.Decimal));
                DtSErvico.Columns.Add("descricao_ST_COFINS", typeof(System.String));
                // The valor_retido columns for PIS, COFINS and CSLL have no base column of their
                // own. IRRF and retencao_previdencia each pair a base column with a value column.
                DtSErvico.Columns.Add("valor_retido_PIS", typeof(System.Decimal));
                DtSErvico.Columns.Add("valor_retido_COFINS", typeof(System.Decimal));
                DtSErvico.Columns.Add("valor_retido_CSLL", typeof(System.Decimal));
                DtSErvico.Columns.Add("base_calculo_IRRF", typeof(System.Decimal));
                DtSErvico.Columns.Add("valor_retido_IRRF", typeof(System.Decimal));
                DtSErvico.Columns.Add("base_calculo_retencao_previdencia", typeof(System.Decimal));
                DtSErvico.Columns.Add("valor_retencao_previdencia", typeof(System.Decimal));
                DtSErvico.Columns.Add("totallinhaservico", typeof(System.Decimal));
                DtSErvico.Columns.Add("totallinhaissqn", typeof(System.Decimal));
                DtSErvico.Columns.Add("codcfop", typeof(System.Int32));
                ds.Tables.Add(DtSErvico);

                // Invoice-level totals with no linha column. Nothing in the schema limits it to a
                // single row.
                System.Data.DataTable dttotal_geral = new System.Data.DataTable("total_geral");
                dttotal_geral.Columns.Add("bcicms", typeof(System.Decimal));
                dttotal_geral.Columns.Add("icms", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bcicmssuframa", typeof(System.Decimal));
                dttotal_geral.Columns.Add("icmssuframa", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bcicmsst", typeof(System.Decimal));
                dttotal_geral.Columns.Add("icmsst", typeof(System.Decimal));
                // Six of these totals default to -1, matching the same-named per-line columns in
                // dado_linha; the rest start as DBNull.
                dttotal_geral.Columns.Add("icmspobreza", typeof(System.Decimal)).DefaultValue = -1;
                dttotal_geral.Columns.Add("bcicmspobreza", typeof(System.Decimal)).DefaultValue = -1;
                dttotal_geral.Columns.Add("icmspobrezaST", typeof(System.Decimal)).DefaultValue = -1;
                dttotal_geral.Columns.Add("bcicmspobrezaST", typeof(System.Decimal)).DefaultValue = -1;
                dttotal_geral.Columns.Add("icmsdestino", typeof(System.Decimal)).DefaultValue = -1;
                dttotal_geral.Columns.Add("icmsremetente", typeof(System.Decimal)).DefaultValue = -1;
                dttotal_geral.Columns.Add("ipi", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bcii", typeof(System.Decimal));
                dttotal_geral.Columns.Add("ii", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bcpis", typeof(System.Decimal));
                dttotal_geral.Columns.Add("pis", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bcpisst", typeof(System.Decimal));
                dttotal_geral.Columns.Add("pisst", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bccofins", typeof(System.Decimal));
                dttotal_geral.Columns.Add("cofins", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bccofinsst", typeof(System.Decimal));
                dttotal_geral.Columns.Add("cofinsst", typeof(System.Decimal));
                dttotal_geral.Columns.Add("aliquotaissqn", typeof(System.Decimal));
                dttotal_geral.Columns.Add("bcissqn", typeof(System.Decimal));
                dttotal_geral.Columns.Add("issqn", typeof(System.Decimal));
                // No column here sets an Expression, so none of the totals is derived from the
                // others automatically. For example, total is not computed from totalprodutos and
                // totaldesconto; every value must be written by whoever fills the row.
                dttotal_geral.Columns.Add("total", typeof(System.Decimal));
                dttotal_geral.Columns.Add("totalprodutos", typeof(System.Decimal));
                dttotal_geral.Columns.Add("totaldesconto", typeof(System.Decimal));
                dttotal_geral.Columns.Add("totalfrete", typeof(System.Decimal));
                dttotal_geral.Columns.Add("msg_legal", typeof(System.String));
                dttotal_geral.Columns.Add("total_icms_st_cobrar", typeof(System.Decimal));
                dttotal_geral.Columns.Add("total_ipi_cobrar", typeof(System.Decimal));
                dttotal_geral.Columns.Add("total_cobrar", typeof(System.Decimal));
                dttotal_geral.Columns.Add("total_despesas", typeof(System.Decimal));
                dttotal_geral.Columns.Add("total_siscomex", typeof(System.Decimal));
                dttotal_geral.Columns.Add("inscricao_estadual_st", typeof(System.String));
                dttotal_geral.Columns.Add("bcis", typeof(System.String));
                dttotal_geral.Columns.Add("bcibs", typeof(System.String));
                dttotal_geral.Columns.Add("bccbs", typeof(System.String));
                ds.Tables.Add(dttotal_geral);
                // The set has no relations, primary keys or constraints. Duplicate linha values
                // are accepted, and the three tables are linked only by the values the caller
                // writes into them.
                return ds;
            }
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Plain get and set over v_diferimento with no range check. Any decimal, including zero or
        /// a negative value, is stored as given.
        /// </summary>
        public decimal diferimento { get { return v_diferimento; } set { v_diferimento = value; } }
        #endregion
    }
} //end of root namespace
