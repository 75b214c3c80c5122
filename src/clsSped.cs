/*
 * Exports tax records returned by stored procedures into text files. GeraSpedFiscal and
 * GeraSpedPisCofins each run one procedure and write each row of each returned table as one
 * pipe-delimited line, cleaned by RetiraEspeciais. GeraBlocoKContimatic instead reads two tables
 * and writes them to two semicolon-separated CSV files, each with a header row. File names are
 * appended directly onto path, so path must already end in a directory separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using lormero.AcessoDados;
namespace lormero.Negocio
{
    public class clsSped : clsBase
    {
        /// <summary>
        /// Stored procedure names. Each public method runs one of them through
        /// SqlHelper.ExecuteDataset, passing its arguments through MinValueToNull, and the tables
        /// that come back decide the file layout.
        /// </summary>
        const string c_pr_gera_sped_fiscal = "pr_gera_sped_fiscal";
        const string c_pr_gera_sped_fiscal_PIS_COFINS = "pr_gera_sped_fiscal_PIS_COFINS";
        const string c_pr_gera_bloco_k_contimatic = "pr_gera_bloco_k_contimatic";

        /// <summary>
        /// Writes SPEDFISCAL.TXT under path, creating the directory if needed. A row with values A,
        /// B and C becomes |A|B|C|: a pipe before every value plus one closing pipe added after
        /// cleaning.
        /// </summary>
        public void GeraSpedFiscal(DateTime dataInicial, DateTime dataFinal, string path, string empresa, int Finalidade, int Inventario, string Motivo, int blocoK, int tipoDeArquivo)
        {
            var nomeArquivo = $"SPEDFISCAL.TXT";

            var ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gera_sped_fiscal, MinValueToNull(dataInicial, dataFinal, Finalidade, Inventario, Motivo, blocoK, tipoDeArquivo));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Any existing file of the same name is removed first, so each run leaves only the
            // records of this run.
            if (File.Exists(path + nomeArquivo))
            {
                File.Delete(path + nomeArquivo);
            }

            // Tables and rows are written in the order the procedure returns them, so the
            // procedure alone sets the record order in the file.
            using (StreamWriter sw = new StreamWriter(path + nomeArquivo))
            {
                for (int m = 0; m < ds.Tables.Count; m++)
                {
                    for (int i = 0; i < ds.Tables[m].Rows.Count; i++)
                    {
                        string linha = "";

                        //Tratamento de substituição de documento original por Inscrição Estadual
                        if (ds.Tables[m].Columns.Contains("COD_INS_SUBST"))
                        {
                            // When COD_DOC_OP holds a non-empty value, the row is written as its
                            // first six columns (indexes 0 to 5) in their own order.
                            if (ds.Tables[m].Rows[i][(ds.Tables[m].Columns["COD_DOC_OP"].Ordinal)] != DBNull.Value && ds.Tables[m].Rows[i][(ds.Tables[m].Columns["COD_DOC_OP"].Ordinal)].ToString() != string.Empty)
                            {
                                if (ds.Tables[m].Columns.Count >= 5)
                                {
                                    for (int h = 0; h <= 5; h++)
                                    {
                                        linha = linha + "|" + ds.Tables[m].Rows[i][h].ToString();
                                    }

                                    sw.WriteLine(RetiraEspeciais(linha) + "|");
                                }
                            }
                            else
                            {
                                // Otherwise only positions 0, 4, 5, 6 and 7 produce output, and
                                // the values for 4 to 6 are rotated. For columns a to h at indexes
                                // 0 to 7, the line is |a|g|e|f|h|. Columns 1 to 3 and anything
                                // past index 7 are left out.
                                for (int j = 0; j < ds.Tables[m].Columns.Count; j++)
                                {
                                    if (j == 0 || j == 4 || j == 5 || j == 6 || j == 7)
                                    {
                                        if (j == 4)
                                        {
                                            linha = linha + "|" + ds.Tables[m].Rows[i][6].ToString();
                                        }
                                        else if (j == 5)
                                        {
                                            linha = linha + "|" + ds.Tables[m].Rows[i][4].ToString();
                                        }
                                        else if (j == 6)
                                        {
                                            linha = linha + "|" + ds.Tables[m].Rows[i][5].ToString();
                                        }
                                        else
                                        {
                                            linha = linha + "|" + ds.Tables[m].Rows[i][j].ToString();
                                        }
                                    }
                                }
                                sw.WriteLine(RetiraEspeciais(linha) + "|");
                            }
                        }
                        else
                        {
                            // Tables without COD_INS_SUBST are written whole, with every column in
                            // ordinal order.
                            for (int j = 0; j < ds.Tables[m].Columns.Count; j++)
                            {
                                linha = linha + "|" + ds.Tables[m].Rows[i][j].ToString();
                            }
                            sw.WriteLine(RetiraEspeciais(linha) + "|");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes table 0 to BlocoKContimatic plus empresa plus .csv and table 1 to
        /// BlocoHContimatic plus empresa plus .csv under path, creating the directory if needed.
        /// The procedure must therefore return at least two tables.
        /// </summary>
        public void GeraBlocoKContimatic(DateTime dataInicial, DateTime dataFinal, string path, string empresa)
        {
            var ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gera_bloco_k_contimatic, MinValueToNull(dataInicial, dataFinal));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            var blocoK = $"BlocoKContimatic";
            var blocoH = $"BlocoHContimatic";

            var blocok = blocoK + empresa + ".csv";
            var blocoh = blocoH + empresa + ".csv";

            if (File.Exists(path + blocok))
            {
                File.Delete(path + blocok);
            }
            if(File.Exists(path + blocoh))
            {
                File.Delete(path + blocoh);
            }

            #region Montagem Header
            string headerLineK = string.Empty;
            string headerLineH = string.Empty;

            // The header is the column names, each followed by a semicolon, and the last semicolon
            // is then cut off by Remove. Each table therefore needs at least one column, because
            // Remove(-1) on an empty string throws.
            foreach (DataColumn colK in ds.Tables[0].Columns)
            {
                headerLineK += colK.ColumnName + ";";
            }
            headerLineK = headerLineK.Remove(headerLineK.Length - 1);

            foreach (DataColumn colH in ds.Tables[1].Columns)
            {
                headerLineH += colH.ColumnName + ";";
            }
            headerLineH = headerLineH.Remove(headerLineH.Length - 1);

            #endregion

            #region ContiMaticK
            // Both branches write the header, so a table with no rows still produces a header-only
            // file. Values go out through ToString without quoting, so a row holding 10 and X
            // becomes 10;X.
            if (ds.Tables[0].Rows.Count > 0)
            {
                using (StreamWriter sw = new StreamWriter(path + blocok))
                {
                    sw.WriteLine(headerLineK);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string line = string.Empty;
                        foreach (DataColumn col in ds.Tables[0].Columns)
                        {
                            // Each value gets a trailing semicolon, and the last one is removed
                            // after the loop, mirroring how the header is built.
                            line += dr[col.Ordinal].ToString() + ";";
                        }
                        line = line.Remove(line.Length - 1);
                        sw.WriteLine(line);
                    }
                }
            }
            else
            {
                using (StreamWriter sw = new StreamWriter(path + blocok))
                {
                    sw.WriteLine(headerLineK);
                }
            }
            #endregion

            #region ContiMaticH
            // Table 1 gets the same treatment as table 0 and goes to the H file.
            if (ds.Tables[1].Rows.Count > 0)
            {
                using (StreamWriter sw = new StreamWriter(path + blocoh))
                {
                    sw.WriteLine(headerLineH);
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        string line = string.Empty;
                        foreach (DataColumn col in ds.Tables[1].Columns)
                        {
                            line += dr[col.Ordinal].ToString() + ";";
                        }
                        line = line.Remove(line.Length - 1);
                        sw.WriteLine(line);
                    }
                }
            }
            else
            {
                using (StreamWriter sw = new StreamWriter(path + blocoh))
                {
                    sw.WriteLine(headerLineH);
                }
            }
            #endregion
        }

        /// <summary>
        /// Writes SPEDPISCOFINS.TXT in the same pipe-delimited layout as GeraSpedFiscal, without
        /// any column reshaping. A missing output directory raises an exception instead of being
        /// created, and this check runs only after the procedure has executed.
        /// </summary>
        public void GeraSpedPisCofins(DateTime dataInicial, DateTime dataFinal, string path, string empresa, int Finalidade, int Inventario)
        {
            var nomeArquivo = $"SPEDPISCOFINS.TXT";
            var ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gera_sped_fiscal_PIS_COFINS, MinValueToNull(dataInicial, dataFinal, Finalidade, Inventario));
            if (!Directory.Exists(path))
            {
                throw new Exception("Diretório de saída não encontrado.");
            }
            if (File.Exists(path + nomeArquivo))
            {
                File.Delete(path + nomeArquivo);
            }

            using (StreamWriter sw = new StreamWriter(path + nomeArquivo))
            {
                for (int m = 0; m < ds.Tables.Count; m++)
                {
                    for (int i = 0; i < ds.Tables[m].Rows.Count; i++)
                    {
                        string linha = "";
                        for (int j = 0; j < ds.Tables[m].Columns.Count; j++)
                        {
                            linha = linha + "|" + ds.Tables[m].Rows[i][j].ToString();
                        }
                        sw.WriteLine(RetiraEspeciais(linha) + "|");
                    }
                }
            }
        }


        #region "Private Functions"
        /// <summary>
        /// Flattens accented vowels and ç/Ç to plain letters, so "Ação" becomes "Acao". It then
        /// deletes tab, CR and LF, so a value containing a line break cannot split a record across
        /// lines. Because it runs on the whole assembled line, the pipe separators pass through
        /// unchanged.
        /// </summary>
        private string RetiraEspeciais(string Campo)
        {
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");
            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");
            //Retira Fim de Linha
            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");

            //Correção do °
            Campo = Campo.Replace("°", ":");
            // The degree sign is already ":" at this point; here every "&" turns into a space
            // before the "amp;" cleanup below.
            Campo = Campo.Replace("&", " ");
            // "&" has already become a space by this point, so "A&amp;B" comes out as "A B" rather
            // than "A&B".
            Campo = Campo.Replace("amp;", "");
            return Campo;
        }

        /// <summary>
        /// Left-pads Registros with zeros to Tamanho characters, so (42, 5) gives "00042". When the
        /// number already has Tamanho or more characters, the loop does not run, so (123456, 4)
        /// returns "123456" unchanged.
        /// </summary>
        protected string CompletarZeros(int Registros, int Tamanho)
        {
            string Zeros = "";
            for (int i = 0; i < Tamanho - Registros.ToString().Length; i++)
            {
                Zeros = Zeros + "0";
            }
            Zeros = Zeros + Registros.ToString();
            return Zeros;
        }
        #endregion
    }
}
