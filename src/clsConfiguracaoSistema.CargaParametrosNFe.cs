/*
 * Loads one administrative company's web-service endpoint addresses into fields of this
 * configuration object. It runs a stored procedure on the admin connection and takes this object's
 * connection string from the first row of the first result table. It then builds and loads a
 * second clsConfiguracaoSistema only to read UFEmpresa. The fg_ambiente_nfe flag picks the homol
 * or prod column family, and UFEmpresa picks whether the v_ws_nfe_scan_* fields come from the scan
 * or svcrs columns of the second result table. Nothing is returned: callers read the outcome from
 * the fields set here, and a result with no rows leaves every field as it was.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
        #region [ Metodos ]

        /// <summary>
        /// Fills v_connectionstring, v_fg_homologacao and the endpoint fields from a single
        /// procedure call. The result must hold at least two tables, each with a first row.
        /// Tables[1].Rows[0] is read without a check of its own, so once the first guard passes, a
        /// missing second table or row raises an exception. Exceptions from the database call or
        /// from Convert are not caught here and reach the caller.
        /// </summary>
        public void CarregarParametrosNFe(Int32 codigoEmpresaAdmin)
        {
            // codigoEmpresaAdmin goes through MinValueToNull before it is sent as the only
            // procedure parameter. The call runs on v_connectionstring_admin, and
            // v_connectionstring is overwritten from this result further down.
            DataSet v_dataset = SqlHelper.ExecuteDataset(v_connectionstring_admin
                                                       , c_pr_carregar_nfe, MinValueToNull(codigoEmpresaAdmin));

            // A null dataset, zero tables or an empty first table skips every assignment below, so
            // the fields keep whatever they held before the call. Only the first table's row count
            // is tested; the second table is assumed present whenever this test passes.
            if (v_dataset != null && v_dataset.Tables.Count > 0 && v_dataset.Tables[0].Rows.Count > 0)
            {
                // The ds_banco column of the first row becomes this object's connection string. If
                // the column is DBNull, ToString yields an empty string rather than throwing.
                v_connectionstring = v_dataset.Tables[0].Rows[0]["ds_banco"].ToString();
                // A separate instance is built here, and UFEmpresa is the only member read from it
                // below. That value drives the scan or svcrs choice in both environment branches.
                clsConfiguracaoSistema v_objConfiguracaoSistema = new clsConfiguracaoSistema();
                // Carregar has to run before either branch compares UFEmpresa. The instance is not
                // kept past the end of this method.
                v_objConfiguracaoSistema.Carregar();

                // A false fg_ambiente_nfe selects the homol columns, and true selects the prod
                // columns. Convert.ToBoolean accepts a boolean or numeric value, or the strings
                // "True" and "False". It throws on DBNull, so this column must not be null for the
                // method to finish.
                if (Convert.ToBoolean(v_dataset.Tables[0].Rows[0]["fg_ambiente_nfe"]) == false)
                {
                    // v_fg_homologacao is the inverse of the stored flag: fg_ambiente_nfe false
                    // gives true here.
                    v_fg_homologacao = true;
                    // An exact, case-sensitive comparison against 16 two-letter codes. Any other
                    // text, including lowercase or space-padded values, falls through to the svcrs
                    // branch. Example: with UFEmpresa "SP" the fields below read the
                    // ds_ws_nfe_homol_scan_* columns, while "BA" reads the ds_ws_nfe_homol_svcrs_*
                    // columns.
                    if (v_objConfiguracaoSistema.UFEmpresa.ToString() == "AC" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "AL" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "AP" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "DF" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "ES" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "MG" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "PB" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RJ" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RN" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RO" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RR" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RS" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "SC" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "SE" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "SP" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "TO") 
                    {

                        // Every scan field reads row 0 of Tables[1], not Tables[0]. A DBNull
                        // column leaves string.Empty in the field rather than null.
                        v_ws_nfe_scan_NfeRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NfeRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NfeRecepcao"].ToString();
                        v_ws_nfe_scan_NfeRetRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NfeRetRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NfeRetRecepcao"].ToString();
                        // NfeCancelamento and NfeInutilizacao scan fields are cleared in both UF
                        // branches and both environments. No column is read for them, whatever the
                        // tables hold.
                        v_ws_nfe_scan_NfeCancelamento = string.Empty;
                        v_ws_nfe_scan_NfeInutilizacao = string.Empty;
                        v_ws_nfe_scan_nfeConsultaNF = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_nfeConsultaNF"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_nfeConsultaNF"].ToString();
                        v_ws_nfe_scan_NfeStatusServico = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NfeStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NfeStatusServico"].ToString();
                        // v_ws_cce_scan_RecepcaoEvento takes the NFeRecepcaoEvento column of
                        // whichever family this branch chose.
                        v_ws_cce_scan_RecepcaoEvento = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NFeRecepcaoEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NFeRecepcaoEvento"].ToString();
                        // The Autorizacao and RetAutorizacao pair comes from the same homol scan
                        // family as the other fields in this branch.
                        v_ws_nfe_scan_NFeAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NFeAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NFeAutorizacao"].ToString();
                        v_ws_nfe_scan_NFeRetAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NFeRetAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_scan_NFeRetAutorizacao"].ToString();
                    }
                    else
                    {
                        // Same target fields as the scan branch, now filled from the
                        // ds_ws_nfe_homol_svcrs_* columns. Callers therefore see one set of
                        // v_ws_nfe_scan_* fields and cannot tell from them which family was
                        // chosen.
                        v_ws_nfe_scan_NfeRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NfeRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NfeRecepcao"].ToString();
                        v_ws_nfe_scan_NfeRetRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NfeRetRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NfeRetRecepcao"].ToString();
                        // Cleared here as well, matching the scan branch, so these two fields are
                        // empty after every successful load.
                        v_ws_nfe_scan_NfeCancelamento = string.Empty;
                        v_ws_nfe_scan_NfeInutilizacao = string.Empty;
                        v_ws_nfe_scan_nfeConsultaNF = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_nfeConsultaNF"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_nfeConsultaNF"].ToString();
                        v_ws_nfe_scan_NfeStatusServico = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NfeStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NfeStatusServico"].ToString();
                        // Event endpoint from the svcrs family, stored in the same
                        // v_ws_cce_scan_RecepcaoEvento field the scan branch uses.
                        v_ws_cce_scan_RecepcaoEvento = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NFeRecepcaoEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NFeRecepcaoEvento"].ToString();
                        v_ws_nfe_scan_NFeAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NFeAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NFeAutorizacao"].ToString();
                        v_ws_nfe_scan_NFeRetAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NFeRetAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_svcrs_NFeRetAutorizacao"].ToString();
                    }
                    



                    //CTe.
                    v_ws_cte_sefaz_CteRecepcao = v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteRecepcao"].ToString();
                    // The CTe fields read row 0 of Tables[0] and are set for every UF. Only the
                    // contingency switch above and the sec pair below take their values from
                    // Tables[1].
                    v_ws_cte_sefaz_CteQrCode = v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteQrCode"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteQrCode"].ToString();
                    v_ws_cte_sefaz_CteConsultaCT = v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteConsultaCT"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteConsultaCT"].ToString();
                    v_ws_cte_sefaz_CteEvento = v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteEvento"].ToString();
                    // The last CTe field in this branch; the prod branch fills the same five
                    // fields from the matching prod columns.
                    v_ws_cte_sefaz_CteStatusServico = v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_homol_sefaz_CteStatusServico"].ToString();

                    // The sec pair reads the homol columns of Tables[1] and does not depend on
                    // UFEmpresa.
                    v_ws_nfe_sec_envia = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_sec_envia"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_sec_envia"].ToString();
                    v_ws_nfe_sec_consulta = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_sec_consulta"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_homol_sec_consulta"].ToString();

                    // The sefaz NFe fields take the homol columns of Tables[0]. They are filled
                    // alongside the contingency fields chosen above, not instead of them.
                    v_ws_nfe_sefaz_NfeRecepcao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeRecepcao"].ToString();
                    v_ws_nfe_sefaz_NfeRetRecepcao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeRetRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeRetRecepcao"].ToString();
                    v_ws_nfe_sefaz_NfeCancelamento = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeCancelamento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeCancelamento"].ToString();
                    v_ws_nfe_sefaz_NfeInutilizacao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeInutilizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeInutilizacao"].ToString();
                    // Each of these lines writes a distinct field, so their order within the block
                    // has no effect on the result.
                    v_ws_nfe_sefaz_nfeConsultaNF = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_nfeConsultaNF"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_nfeConsultaNF"].ToString();
                    v_ws_nfe_sefaz_NfeStatusServico = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NfeStatusServico"].ToString();
                    // The cadastro consultation endpoint has no scan or svcrs counterpart, so it
                    // is set only from Tables[0].
                    v_ws_nfe_sefaz_NFeCadconsultaCadastro = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeCadconsultaCadastro"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeCadconsultaCadastro"].ToString();
                    // The sefaz event field pairs with v_ws_cce_scan_RecepcaoEvento above; each
                    // holds the NFeRecepcaoEvento endpoint from its own table.
                    v_ws_cce_sefaz_RecepcaoEvento = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeRecepcaoEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeRecepcaoEvento"].ToString();

                    //NFSe
                    v_ws_nfse_prefeitura_nfse_envioRPS = v_dataset.Tables[0].Rows[0]["ds_ws_nfse_homol_prefeitura_nfse_envioRPS"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfse_homol_prefeitura_nfse_envioRPS"].ToString();
                    // RPS envio and cancelamento use the homol prefeitura columns in this branch.
                    v_ws_nfse_prefeitura_nfse_cancelamentoRPS = v_dataset.Tables[0].Rows[0]["ds_ws_nfse_homol_prefeitura_nfse_cancelamentoRPS"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfse_homol_prefeitura_nfse_cancelamentoRPS"].ToString();
                    // ds_ws_nfse_cabecalho_xml_municipio has no homol or prod part in its name. It
                    // is read from the same column in both environments, so this field does not
                    // change with fg_ambiente_nfe.
                    v_ws_nfse_cabecalho_xml_municipio = v_dataset.Tables[0].Rows[0]["ds_ws_nfse_cabecalho_xml_municipio"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfse_cabecalho_xml_municipio"].ToString();

                    // The sefaz Autorizacao pair comes after the NFSe block. Because each line
                    // writes its own field, this position does not change the outcome.
                    v_ws_nfe_sefaz_NFeAutorizacao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeAutorizacao"].ToString();
                    v_ws_nfe_sefaz_NFeRetAutorizacao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeRetAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_homol_sefaz_NFeRetAutorizacao"].ToString();

                    // In this branch the v_ds_ws_nfce_prod_* fields receive homol columns, so
                    // their names do not show which environment they hold; v_fg_homologacao does.
                    // These lines go through clsBase.CarregaDataRowString instead of the inline
                    // DBNull test used above.
                    v_ds_ws_nfce_prod_sefaz_NFceAutorizacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_homol_sefaz_NFceAutorizacao");
                    v_ds_ws_nfce_prod_sefaz_NFceRetAutorizacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_homol_sefaz_NFceRetAutorizacao");
                    v_ds_ws_nfce_prod_sefaz_NfceInutilizacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_homol_sefaz_NfceInutilizacao");
                    v_ds_ws_nfce_prod_sefaz_nfceConsultaNF = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_homol_sefaz_nfceConsultaNF");
                    v_ds_ws_nfce_prod_sefaz_NfceRecepcao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_homol_sefaz_NfceRecepcao");
                    // The last of the six nfce fields; all six come from row 0 of Tables[0].
                    v_ds_ws_nfce_prod_sefaz_NfceStatusServico = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_homol_sefaz_NfceStatusServico");

                    // These four NFSe fields read the ds_ws_nfse_prod_prefeitura_* columns even in
                    // the homol branch. Their values are therefore the same whatever
                    // fg_ambiente_nfe holds.
                    v_ds_ws_nfse_prod_prefeitura_NfseStatusServico = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseStatusServico");
                    // The field name itself carries Homologacao, and it is loaded in both
                    // environments next to its Producao counterpart.
                    v_ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao");
                    v_ds_ws_nfse_prod_prefeitura_NfseCancelamento = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseCancelamento");
                    v_ds_ws_nfse_prod_prefeitura_NfseEnvioProducao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseEnvioProducao");

                    // Both nfce key URLs, prod and hom, are loaded in either branch. Neither one
                    // is selected here.
                    v_ds_url_prod_chave_nfce = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_url_prod_chave_nfce");
                    v_ds_url_hom_chave_nfce = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_url_hom_chave_nfce");
                }
                else
                {
                    // A true fg_ambiente_nfe clears v_fg_homologacao and sends every
                    // environment-dependent field below to its prod column.
                    v_fg_homologacao = false;
                    // The same 16-code list as the homol branch. If a UF is added to or removed
                    // from one list, the other needs the same change, or that UF will use
                    // different contingency families in homol and prod.
                    if (v_objConfiguracaoSistema.UFEmpresa.ToString() == "AC" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "AL" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "AP" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "DF" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "ES" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "MG" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "PB" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RJ" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RN" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RO" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RR" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "RS" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "SC" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "SE" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "SP" ||
                        v_objConfiguracaoSistema.UFEmpresa.ToString() == "TO") 
                    {
                        // Production scan columns from row 0 of Tables[1], written to the same
                        // fields the homol branch fills.
                        v_ws_nfe_scan_NfeRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NfeRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NfeRecepcao"].ToString();
                        v_ws_nfe_scan_NfeRetRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NfeRetRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NfeRetRecepcao"].ToString();
                        v_ws_nfe_scan_NfeCancelamento = string.Empty;
                        v_ws_nfe_scan_NfeInutilizacao = string.Empty;
                        // As in homol, consultation and status come from the scan family while
                        // cancelamento and inutilizacao stay empty.
                        v_ws_nfe_scan_nfeConsultaNF = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_nfeConsultaNF"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_nfeConsultaNF"].ToString();
                        v_ws_nfe_scan_NfeStatusServico = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NfeStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NfeStatusServico"].ToString();
                        // Event endpoint for the prod scan family, stored in
                        // v_ws_cce_scan_RecepcaoEvento.
                        v_ws_cce_scan_RecepcaoEvento = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NFeRecepcaoEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NFeRecepcaoEvento"].ToString();
                        v_ws_nfe_scan_NFeAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NFeAutoriza"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NFeAutoriza"].ToString();
                        v_ws_nfe_scan_NFeRetAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NFeRetAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_scan_NFeRetAutorizacao"].ToString();
                    }
                    else
                    {
                        // UFs outside the list read the ds_ws_nfe_prod_svcrs_* columns in
                        // production.
                        v_ws_nfe_scan_NfeRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NfeRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NfeRecepcao"].ToString();
                        v_ws_nfe_scan_NfeRetRecepcao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NfeRetRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NfeRetRecepcao"].ToString();
                        // Cleared here as in the other three branch combinations; no column is
                        // ever read for these two fields.
                        v_ws_nfe_scan_NfeCancelamento = string.Empty;
                        v_ws_nfe_scan_NfeInutilizacao = string.Empty;
                        v_ws_nfe_scan_nfeConsultaNF = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_nfeConsultaNF"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_nfeConsultaNF"].ToString();
                        v_ws_nfe_scan_NfeStatusServico = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NfeStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NfeStatusServico"].ToString();
                        v_ws_cce_scan_RecepcaoEvento = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NFeRecepcaoEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NFeRecepcaoEvento"].ToString();
                        // The prod svcrs Autorizacao pair, written into the same v_ws_nfe_scan_*
                        // fields as the scan branch.
                        v_ws_nfe_scan_NFeAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NFeAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NFeAutorizacao"].ToString();
                        v_ws_nfe_scan_NFeRetAutorizacao = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NFeRetAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_svcrs_NFeRetAutorizacao"].ToString();
                    }

                    //CTe.
                    v_ws_cte_sefaz_CteRecepcao = v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteRecepcao"].ToString();
                    // The prod CTe columns of Tables[0] fill the same five fields the homol branch
                    // fills.
                    v_ws_cte_sefaz_CteQrCode = v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteQrCode"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteQrCode"].ToString();
                    v_ws_cte_sefaz_CteConsultaCT = v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteConsultaCT"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteConsultaCT"].ToString();
                    v_ws_cte_sefaz_CteEvento = v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteEvento"].ToString();
                    // Status service is the last CTe endpoint set here.
                    v_ws_cte_sefaz_CteStatusServico = v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_cte_prod_sefaz_CteStatusServico"].ToString();

                    // The prod sec pair from Tables[1], again independent of UFEmpresa.
                    v_ws_nfe_sec_envia = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_sec_envia"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_sec_envia"].ToString();
                    v_ws_nfe_sec_consulta = v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_sec_consulta"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[1].Rows[0]["ds_ws_nfe_prod_sec_consulta"].ToString();

                    // The prod sefaz NFe columns of Tables[0], set for every UF.
                    v_ws_nfe_sefaz_NfeRecepcao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeRecepcao"].ToString();
                    v_ws_nfe_sefaz_NfeRetRecepcao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeRetRecepcao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeRetRecepcao"].ToString();
                    v_ws_nfe_sefaz_NfeCancelamento = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeCancelamento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeCancelamento"].ToString();
                    v_ws_nfe_sefaz_NfeInutilizacao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeInutilizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeInutilizacao"].ToString();
                    v_ws_nfe_sefaz_nfeConsultaNF = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_nfeConsultaNF"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_nfeConsultaNF"].ToString();
                    v_ws_nfe_sefaz_NfeStatusServico = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeStatusServico"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NfeStatusServico"].ToString();
                    // Cadastro consultation is set only from the sefaz prod column, with no
                    // contingency counterpart.
                    v_ws_nfe_sefaz_NFeCadconsultaCadastro = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeCadconsultaCadastro"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeCadconsultaCadastro"].ToString();
                    // Prod event endpoint for sefaz; its contingency counterpart was set in the UF
                    // branch above.
                    v_ws_cce_sefaz_RecepcaoEvento = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeRecepcaoEvento"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeRecepcaoEvento"].ToString();

                    //NFSe
                    v_ws_nfse_prefeitura_nfse_envioRPS = v_dataset.Tables[0].Rows[0]["ds_ws_nfse_prod_prefeitura_nfse_envioRPS"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfse_prod_prefeitura_nfse_envioRPS"].ToString();
                    // RPS envio and cancelamento use the prod prefeitura columns.
                    v_ws_nfse_prefeitura_nfse_cancelamentoRPS = v_dataset.Tables[0].Rows[0]["ds_ws_nfse_prod_prefeitura_nfse_cancelamentoRPS"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfse_prod_prefeitura_nfse_cancelamentoRPS"].ToString();
                    // The same un-prefixed header column as the homol branch, so both environments
                    // load one value.
                    v_ws_nfse_cabecalho_xml_municipio = v_dataset.Tables[0].Rows[0]["ds_ws_nfse_cabecalho_xml_municipio"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfse_cabecalho_xml_municipio"].ToString();

                    // The prod sefaz Autorizacao pair, written after the NFSe block as in the
                    // homol branch.
                    v_ws_nfe_sefaz_NFeAutorizacao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeAutorizacao"].ToString();
                    v_ws_nfe_sefaz_NFeRetAutorizacao = v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeRetAutorizacao"] == System.DBNull.Value ? string.Empty : v_dataset.Tables[0].Rows[0]["ds_ws_nfe_prod_sefaz_NFeRetAutorizacao"].ToString();

                    // In production the v_ds_ws_nfce_prod_* fields get the prod columns, which
                    // matches their names. They are read through clsBase.CarregaDataRowString.
                    v_ds_ws_nfce_prod_sefaz_NFceAutorizacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_prod_sefaz_NFceAutorizacao");
                    v_ds_ws_nfce_prod_sefaz_NFceRetAutorizacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_prod_sefaz_NFceRetAutorizacao");
                    v_ds_ws_nfce_prod_sefaz_NfceInutilizacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_prod_sefaz_NfceInutilizacao");
                    v_ds_ws_nfce_prod_sefaz_nfceConsultaNF = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_prod_sefaz_nfceConsultaNF");
                    v_ds_ws_nfce_prod_sefaz_NfceRecepcao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_prod_sefaz_NfceRecepcao");
                    // The last nfce field; all six are read from row 0 of Tables[0].
                    v_ds_ws_nfce_prod_sefaz_NfceStatusServico = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfce_prod_sefaz_NfceStatusServico");

                    // The same four prefeitura columns as the homol branch. Here the Producao line
                    // comes before Cancelamento, but each line writes its own field, so the result
                    // is the same.
                    v_ds_ws_nfse_prod_prefeitura_NfseStatusServico = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseStatusServico");
                    v_ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao");
                    v_ds_ws_nfse_prod_prefeitura_NfseEnvioProducao = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseEnvioProducao");
                    v_ds_ws_nfse_prod_prefeitura_NfseCancelamento = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_ws_nfse_prod_prefeitura_NfseCancelamento");

                    // The hom and prod URL lines run in the reverse order of the homol branch.
                    // This has no effect, since each line writes a separate field from its own
                    // column.
                    v_ds_url_hom_chave_nfce = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_url_hom_chave_nfce");
                    v_ds_url_prod_chave_nfce = clsBase.CarregaDataRowString(v_dataset.Tables[0].Rows[0], "ds_url_prod_chave_nfce");
                }

            }
        }

        #endregion
    }
}
