/*
 * Builds accounting-entry export files from stored-procedure results and writes them into a given
 * directory. GeraArquivoExportacaoContabil chooses the file name and layout from the admin company
 * code held in the web session and from the report kind, then calls one of two procedures through
 * SqlHelper. If either of the first two result tables is empty, it returns 'tabela vazia' without
 * touching the disk. Otherwise it deletes any old file of the same name and writes either plain
 * lines or semicolon-separated rows. GeraArquivoExportacaoContabilQuestor repeats those steps with
 * a fixed name format and one procedure, and RetiraEspeciais flattens text for the plain-line
 * layout.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using lormero.AcessoDados;
using System.IO;
using System.Data;
using System.Globalization;
using System.Web.UI;

namespace lormero.Negocio
{
    /// <summary>
    /// v_connectionstring and MinValueToNull are not declared here and come from clsBase. Both
    /// public methods return the generated file name, not the full path, or the marker 'tabela
    /// vazia'.
    /// </summary>
    public class clsExportacaoLancamentosContabeis : clsBase
    {
        /// <summary>
        /// Used by the NORMAL report kind and by the Questor export; the other report kind names
        /// its procedure inline.
        /// </summary>
        public const string c_pr_exportacao_lancamentos_contabeis = "pr_exportacao_lancamentos_contabeis";

        public clsExportacaoLancamentosContabeis()
		{

		}

        /// <summary>
        /// path must end with a directory separator, because the name is appended by plain
        /// concatenation. Only the exact tipo '.TXT' selects plain lines; any other extension
        /// selects a semicolon layout with a header. tipoRelatorio 'NORMAL', in any case, selects
        /// the filtered procedure.
        /// </summary>
        public string GeraArquivoExportacaoContabil(int nr_ano, int nr_mes, int codigoUsuarioLogado, string path, string tipo, DateTime dtpPesqDe, DateTime dtpPesqAte, bool rblsTipoData, DateTime dataVencimentoDe, DateTime dataVencimentoAte, DateTime dataInclusaoDe, DateTime dataInclusaoAte, DateTime dataAlteracaoDe, DateTime dataAlteracaoAte, string tipoRelatorio)
        {
            string serie = string.Empty;
                      
            // The company code is read from session through a new Page, so this needs a current
            // request with session state. A missing v_admin_empresa_codigo entry makes ToString
            // throw.
            Page p = new Page();
            // For these company codes the name encodes the search: Competencia when rblsTipoData
            // is true, otherwise Conciliacao. Then come the start and end dates as dd-MM-yyyy
            // joined by 'A', and last the extension.
            if ( p.Session["v_admin_empresa_codigo"].ToString() ==  "609"
                
                 || p.Session["v_admin_empresa_codigo"].ToString() == "611"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "612"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "613"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "614"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "615"
                 )
            {
                serie = (rblsTipoData ? "Competencia" : "Conciliacao") + dtpPesqDe.ToString("dd-MM-yyyy") + "A" + dtpPesqAte.ToString("dd-MM-yyyy") + tipo.ToString();
            }
            else
            {
                // Code 593 gets a fixed name, so each export replaces the earlier file in the same
                // directory.
                if (p.Session["v_admin_empresa_codigo"].ToString() == "593")
                {
                    serie = "ExportacaoLancamentosContabeis" + tipo.ToString();

                }
                else
                {
                    // Keeps the year's third and fourth digits, so 2019 gives '19'. nr_ano needs
                    // at least four digits, or Substring throws.
                    string ano = nr_ano.ToString().Substring(2, 2);

                    // The month is padded to three characters: 7 gives '007' and 11 gives '011',
                    // which yields names such as '007.M19.TXT'.
                    if (nr_mes.ToString().Length > 1)
                    {
                        serie = ("0" + nr_mes.ToString()) + ".M" + (ano.ToString()) + tipo.ToString();
                    }
                    else
                    {
                        serie = ("00" + nr_mes.ToString()) + ".M" + (ano.ToString()) + tipo.ToString();
                    }
                }
            }

            DataSet ds;
            // The twelve arguments are positional, so their order must follow the procedure's
            // parameters.
            if (tipoRelatorio.ToUpper().Equals("NORMAL"))
            {
                ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_exportacao_lancamentos_contabeis,
                                           MinValueToNull(new object[] { 
					                         nr_ano
                                            ,nr_mes
                                            ,codigoUsuarioLogado
                                            ,dtpPesqDe
                                            ,dtpPesqAte
                                            , rblsTipoData
                                            ,dataVencimentoDe
                                            ,dataVencimentoAte
                                            ,dataInclusaoDe
                                            ,dataInclusaoAte
                                            ,dataAlteracaoDe
                                            ,dataAlteracaoAte
				                        }));
            }
            else
            {
                // This call passes only year and month, so the user, the date filters and
                // rblsTipoData have no effect on this path.
                ds = SqlHelper.ExecuteDataset(v_connectionstring, "pr_exportacao_lancamentos_contabeis_glandata",
                                           MinValueToNull(new object[] { 
					                         nr_ano
                                            ,nr_mes
				                        }));
            }

            // Runs before the directory check, so an empty result never needs the directory to
            // exist. Callers must compare the return value with this marker text.
            if (ds.Tables[0].Rows.Count == 0 || ds.Tables[1].Rows.Count == 0)
            {
                serie = "tabela vazia";
                return serie;
            }

            // A missing directory is raised as an error; the directory is not created.
            if (!Directory.Exists(path))
            {
                throw new Exception("Diretório de saída não encontrado.");
            }

            // Removes a same-named file from an earlier run before the new one is written.
            if (File.Exists(path + serie))
            {
                File.Delete(path + serie);
            }

            // StreamWriter's default UTF-8 is used here, while the semicolon layouts use
            // ISO-8859-1. Each row's first column becomes one line after RetiraEspeciais.
            if (tipo.ToString() == ".TXT")
            {
                using (StreamWriter outfile = new StreamWriter(path + serie))
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        string sNomeColuna = "";
                        sNomeColuna += ds.Tables[0].Rows[i][0].ToString();
                        outfile.WriteLine(this.RetiraEspeciais(sNomeColuna));
                    }

                    // The second table's lines follow the first's only for the non-NORMAL
                    // procedure.
                    if (!tipoRelatorio.ToUpper().Equals("NORMAL"))
                    {
                        for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                        {
                            string sNomeColuna = "";
                            sNomeColuna += ds.Tables[1].Rows[i][0].ToString();
                            outfile.WriteLine(this.RetiraEspeciais(sNomeColuna));
                        }
                    }
                }
            }
            else
            {
                // The columns depend on the company code. Header and data lines all end with ';'
                // so their field counts match.
                string sNomeColunaG = string.Empty;

                if (p.Session["v_admin_empresa_codigo"].ToString() == "593")
                {
                    sNomeColunaG = "codigo_empresa;lote;dt_lancamento;documento;conta_contabil;ds_centro_custo;ind_debito_credito;ds_historico_lancamento;VAZIO;codigo_moeda;vlr_lancamento;sequencia_lancamento;codigo_projeto;codigo_fornecedor;codigo_cliente;numero_titulo;nr_historico_padrao;nr_conta_gerencial_natureza;ds_conta_gerencial_natureza;";

                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        using (StreamWriter outfile = new StreamWriter(path + serie, false, Encoding.GetEncoding("ISO-8859-1")))
                        {
                            outfile.WriteLine(sNomeColunaG);

                            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                            {

                                // An apostrophe is put before dt_lancamento and before the
                                // sequence number. The sequence is the row index plus one, padded
                                // to two digits: row 0 gives '01', row 9 gives '10' and row 99
                                // gives '100'.
                                outfile.WriteLine(ds.Tables[1].Rows[i]["codigo_empresa"].ToString() + ";"
                                                   + ds.Tables[1].Rows[i]["lote"].ToString() + ";"
                                                    + "'" + ds.Tables[1].Rows[i]["dt_lancamento"].ToString()
                                                     + ";" + ds.Tables[1].Rows[i]["documento"].ToString()
                                                      + ";" + ds.Tables[1].Rows[i]["conta_contabil"].ToString()
                                                        + ";" + ds.Tables[1].Rows[i]["ds_centro_custo"].ToString()
                                                          + ";" + ds.Tables[1].Rows[i]["ind_debito_credito"].ToString()
                                                           + ";" + ds.Tables[1].Rows[i]["ds_historico_lancamento"].ToString()
                                                            + ";" + ds.Tables[1].Rows[i]["VAZIO"].ToString()
                                                             + ";" + ds.Tables[1].Rows[i]["codigo_moeda"].ToString()
                                                              + ";" + ds.Tables[1].Rows[i]["vlr_lancamento"].ToString()
                                                               + ";'" +
                                                                (Convert.ToString(i + 1).Length == 1 ? "0" + Convert.ToString(i + 1)
                                                            : Convert.ToString(i + 1))
                                                                     + ";" + ds.Tables[1].Rows[i]["codigo_projeto"].ToString()
                                                                        + ";" + ds.Tables[1].Rows[i]["codigo_fornecedor"].ToString()
                                                                              + ";" + ds.Tables[1].Rows[i]["codigo_cliente"].ToString()
                                                                               + ";" + ds.Tables[1].Rows[i]["numero_titulo"].ToString()
                                                                                + ";" + ds.Tables[1].Rows[i]["nr_historico_padrao"].ToString()
                                                                                   + ";" + ds.Tables[1].Rows[i]["nr_conta_gerencial_natureza"].ToString()
                                                                                    + ";" + ds.Tables[1].Rows[i]["ds_conta_gerencial_natureza"].ToString() + ";");
                            }
                        }
                    }
                }
                else
                {
                    if (p.Session["v_admin_empresa_codigo"].ToString() == "609"
                     || p.Session["v_admin_empresa_codigo"].ToString() == "611"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "612"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "613"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "614"
                 || p.Session["v_admin_empresa_codigo"].ToString() == "615"
                    )
                    {
                        // true gives the competence layout with one amount column. false gives the
                        // conciliation layout, which adds the bank account and the payment amount.
                        if (rblsTipoData)//data competencia
                        {
                            sNomeColunaG = "Data Lançamento;Data Competência;Conta Contabil Despesa;Centro de Custo Despesa;Valor da NF;num. da NF;Fornecedor;Historico do Lancamento;";

                            if (ds.Tables[1].Rows.Count > 0)
                            {
                                using (StreamWriter outfile = new StreamWriter(path + serie, false, Encoding.GetEncoding("ISO-8859-1")))
                                {
                                    outfile.WriteLine(sNomeColunaG);

                                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                                    {

                                        // The amount text is read with the invariant culture,
                                        // where the dot is the decimal point, and written as 'N2'
                                        // in pt-BR, so '1234.5' becomes '1.234,50'. A null value
                                        // becomes empty text and makes decimal.Parse throw.
                                        outfile.WriteLine(""
                                                           + ds.Tables[1].Rows[i]["dt_lancamento"].ToString()
                                                           + ";" + ds.Tables[1].Rows[i]["dt_competencia"].ToString()
                                                            + ";" + ds.Tables[1].Rows[i]["nr_conta_contabil_despesa"].ToString()
                                                             + ";" + ds.Tables[1].Rows[i]["ds_centro_custo"].ToString()
                                                              + ";" + decimal.Parse(ds.Tables[1].Rows[i]["vlr_total"].ToString(),
                                                                System.Globalization.CultureInfo.InvariantCulture).ToString("N2", new System.Globalization.CultureInfo("pt-BR"))
                                                               + ";" + ds.Tables[1].Rows[i]["nr_nota_fiscal"].ToString()
                                                                + ";" + ds.Tables[1].Rows[i]["codigo_fornecedor"].ToString()
                                                                + ";" + ds.Tables[1].Rows[i]["ds_historico_lancamento"].ToString() + ";");
                                    }
                                }
                            }
                        }
                        else
                        {
                            sNomeColunaG = "Data Lançamento;Data Competência;Conta Contabil Banco;Conta Contabil Despesa;Centro de Custo Despesa;Valor do Pagamento;Valor da NF;num. da NF;Fornecedor;Historico do Lancamento;";

                            if (ds.Tables[1].Rows.Count > 0)
                            {
                                using (StreamWriter outfile = new StreamWriter(path + serie, false, Encoding.GetEncoding("ISO-8859-1")))
                                {
                                    outfile.WriteLine(sNomeColunaG);

                                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                                    {

                                        // vlr_total_pgto and vlr_total both get the same
                                        // conversion. The field order must follow this branch's
                                        // header.
                                        outfile.WriteLine(""
                                                           + ds.Tables[1].Rows[i]["dt_lancamento"].ToString()
                                                           + ";" + ds.Tables[1].Rows[i]["dt_competencia"].ToString()
                                                            + ";" + ds.Tables[1].Rows[i]["nr_conta_contabil_banco"].ToString()
                                                            + ";" + ds.Tables[1].Rows[i]["nr_conta_contabil_despesa"].ToString()
                                                             + ";" + ds.Tables[1].Rows[i]["ds_centro_custo"].ToString()
                                                              + ";" + decimal.Parse(ds.Tables[1].Rows[i]["vlr_total_pgto"].ToString(),
                                                                System.Globalization.CultureInfo.InvariantCulture).ToString("N2", new System.Globalization.CultureInfo("pt-BR"))
                                                               + ";" + decimal.Parse(ds.Tables[1].Rows[i]["vlr_total"].ToString(),
                                                                System.Globalization.CultureInfo.InvariantCulture).ToString("N2", new System.Globalization.CultureInfo("pt-BR"))
                                                               + ";" + ds.Tables[1].Rows[i]["nr_nota_fiscal"].ToString()
                                                               + ";" + ds.Tables[1].Rows[i]["codigo_fornecedor"].ToString()
                                                                + ";" + ds.Tables[1].Rows[i]["ds_historico_lancamento"].ToString() + ";");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        #region glandata
                        // The default layout for every company code not handled above.
                        sNomeColunaG = "nr_lancamento;dt_recebimento_pagamento;nr_conta_reduzida_debito;nr_conta_reduzida_credito;vlr_valor;nr_historico_padrao;ds_complemento;ds_conta_centro_de_custo_debito;ds_conta_centro_de_custo_credito;";

                        if (ds.Tables[1].Rows.Count > 0)
                        {
                            using (StreamWriter outfile = new StreamWriter(path + serie, false, Encoding.GetEncoding("ISO-8859-1")))
                            {
                                outfile.WriteLine(sNomeColunaG);

                                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                                {

                                    // Values are written as ToString returns them, in header
                                    // order, one line per row of the second table.
                                    outfile.WriteLine(ds.Tables[1].Rows[i]["nr_lancamento"].ToString() + ";"
                                                       + ds.Tables[1].Rows[i]["dt_recebimento_pagamento"].ToString()
                                                        + ";" + ds.Tables[1].Rows[i]["nr_conta_reduzida_debito"].ToString()
                                                           + ";" + ds.Tables[1].Rows[i]["nr_conta_reduzida_credito"].ToString()
                                                            + ";" + ds.Tables[1].Rows[i]["vlr_valor"].ToString()
                                                             + ";" + ds.Tables[1].Rows[i]["nr_historico_padrao"].ToString()
                                                              + ";" + ds.Tables[1].Rows[i]["ds_complemento"].ToString()
                                                               + ";" + ds.Tables[1].Rows[i]["ds_conta_centro_de_custo_debito"].ToString()
                                                                + ";" + ds.Tables[1].Rows[i]["ds_conta_centro_de_custo_credito"].ToString() + ";");
                                }
                            }
                        }
                        #endregion glandata
                    }

                }
            }

            return serie;
        }

        /// <summary>
        /// Uses the month/year name format, the empty marker, the directory check and the deletion
        /// seen above, but reads no session. The text layout writes the third result table and the
        /// semicolon layout the fourth. The procedure must therefore return at least three or four
        /// tables for those paths.
        /// </summary>
        public string GeraArquivoExportacaoContabilQuestor(int nr_ano, int nr_mes, int codigoUsuarioLogado, string path, string tipo)
        {
            string serie;
            string ano = nr_ano.ToString().Substring(2, 2);

            if (nr_mes.ToString().Length > 1)
            {
                serie = ("0" + nr_mes.ToString()) + ".M" + (ano.ToString()) + tipo.ToString();
            }
            else
            {
                serie = ("00" + nr_mes.ToString()) + ".M" + (ano.ToString()) + tipo.ToString();
            }

            // Only three positional arguments, unlike the twelve of the NORMAL call.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_exportacao_lancamentos_contabeis,
                                       MinValueToNull(new object[] { 
					                         nr_ano
                                            ,nr_mes
                                            ,codigoUsuarioLogado
				                        }));

            if (ds.Tables[0].Rows.Count == 0 || ds.Tables[1].Rows.Count == 0)
            {
                serie = "tabela vazia";
                return serie;
            }

            if (!Directory.Exists(path))
            {
                throw new Exception("Diretório de saída não encontrado.");
            }

            if (File.Exists(path + serie))
            {
                File.Delete(path + serie);
            }

            if (tipo.ToString() == ".TXT")
            {
                using (StreamWriter outfile = new StreamWriter(path + serie))
                {
                    // Lines are written as returned, without RetiraEspeciais.
                    for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                    {
                        string sNomeColuna = "";
                        sNomeColuna += ds.Tables[2].Rows[i][0].ToString();
                        outfile.WriteLine(sNomeColuna);
                    }
                }
            }
            else
            {
                string sNomeColunaG = string.Empty;

                sNomeColunaG = "nr_documento;dt_recebimento_pagamento;nr_lancamento;nr_conta_reduzida_debito;nr_conta_reduzida_credito;vlr_valor;nr_historico_padrao;ds_complemento;";

                // The check looks at the second table while the loop reads the fourth, so an empty
                // fourth table yields a file with only the header.
                if (ds.Tables[1].Rows.Count > 0)
                {
                    using (StreamWriter outfile = new StreamWriter(path + serie, false, Encoding.GetEncoding("ISO-8859-1")))
                    {
                        outfile.WriteLine(sNomeColunaG);

                        for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                        {

                            outfile.WriteLine(ds.Tables[3].Rows[i]["nr_documento"].ToString() + ";"
                                               + ds.Tables[3].Rows[i]["dt_recebimento_pagamento"].ToString()
                                                + ";" + ds.Tables[3].Rows[i]["nr_lancamento"].ToString()
                                                   + ";" + ds.Tables[3].Rows[i]["nr_conta_reduzida_debito"].ToString()
                                                    + ";" + ds.Tables[3].Rows[i]["nr_conta_reduzida_credito"].ToString()
                                                     + ";" + ds.Tables[3].Rows[i]["vlr_valor"].ToString()
                                                      + ";" + ds.Tables[3].Rows[i]["nr_historico_padrao"].ToString()
                                                       + ";" + ds.Tables[3].Rows[i]["ds_complemento"].ToString() + ";");
                        }
                    }
                }
            }

            return serie;
        }

        /// <summary>
        /// Retira os caracteres especiais dos campos do layout do Expert mudando para o seu correspondente sem o caractere especial
        /// exemplo: À = A, Ç = C, ã = a, ü = u
        /// </summary>
        /// <param name="Campo">Campo</param>
        /// <returns>Campo sem caracteres especiais</returns>
        private string RetiraEspeciais(string Campo)
        {
            // Maps accented vowels and ç to plain letters and removes tabs and line breaks, so one
            // value stays on one output line.
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");
            // Replace matches exact characters, so each accented letter is listed in upper and
            // lower case. Letters not listed, such as ñ, pass through unchanged.
            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a")
            .Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E")
            .Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I")
            .Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O")
            .Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U")
            .Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");
            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            // Turns 'N°' into 'N:'.
            Campo = Campo.Replace("°", ":");
            // "&" must be replaced before "amp;" is removed, so "&amp;" becomes a single space.
            // Any literal "amp;" in the text is also dropped.
            Campo = Campo.Replace("&", " ");
            Campo = Campo.Replace("amp;", "");
            // Only the '.TXT' layout of GeraArquivoExportacaoContabil calls this method.
            return Campo;
        }

    }
}
