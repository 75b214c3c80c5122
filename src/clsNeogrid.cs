/*
 * Exports five reports from one stored procedure into pipe-delimited text files in a given
 * directory. GeraNeogrid loops over report indexes 0 to 4. Each pass builds a file name from a
 * prefix, the configured CNPJ digits and today's date, then calls the procedure with that index as
 * its last argument. It then replaces any existing file of that name and writes every row of every
 * returned table, each line cleaned by RetiraEspeciais. CompletarZeros is a separate left-padding
 * helper.
 */
using System;
using System.IO;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsNeogrid : clsBase
    {
        // procedures utilizadas
        private const string c_pr_gera_neogrid = "pr_relatorio_neogrid";

        /// <summary>
        /// Files are written one after another, so an exception in a later pass leaves the files of
        /// earlier passes on disk.
        /// </summary>
        public void GeraNeogrid(DateTime dataInicial, DateTime dataFinal, string path, string empresa, int codigoUsuario)
        {
            DataSet dsResult;
            string StrNomeArq;
        
            // The index picks the prefix (0 RELVEN, 1 RELPRO, 2 RELCLI, 3 RELEST, 4 VENDAS) and is
            // also sent to the procedure, so each file holds the result of the call made with its
            // own index.
            for (int nome = 0; nome < 5; nome++)
            {
                StrNomeArq = "";
                // Example: a CNPJ of 12.345.678/0001-90 gives RELVEN_12345678000190, then the
                // eight date digits and .txt.
                if (nome == 0)
                {
                    // The CNPJ has '/', '-' and '.' stripped, then the date is appended as
                    // yyyyMMdd, month and day zero-padded.
                    StrNomeArq = "RELVEN_" + clsStaticConfiguracaoSistema.objConfig.NumeroCnpj.ToString().Replace("/", "").Replace("-", "").Replace(".", "") + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                }
                if (nome == 1)
                {
                    StrNomeArq = "RELPRO_" + clsStaticConfiguracaoSistema.objConfig.NumeroCnpj.ToString().Replace("/", "").Replace("-", "").Replace(".", "") + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                }
                if (nome == 2)
                {
                    StrNomeArq = "RELCLI_" + clsStaticConfiguracaoSistema.objConfig.NumeroCnpj.ToString().Replace("/", "").Replace("-", "").Replace(".", "")  + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                }
                if (nome == 3)
                {
                    StrNomeArq = "RELEST_" + clsStaticConfiguracaoSistema.objConfig.NumeroCnpj.ToString().Replace("/", "").Replace("-", "").Replace(".", "")  + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                }
                if (nome == 4)
                {
                    StrNomeArq = "VENDAS_" + clsStaticConfiguracaoSistema.objConfig.NumeroCnpj.ToString().Replace("/", "").Replace("-", "").Replace(".", "") + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                }

                dsResult = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gera_neogrid, MinValueToNull(dataInicial, dataFinal, codigoUsuario, nome));

                // The directory is checked only after the procedure has run, so a missing
                // directory still costs one query but stops the method before any file is opened.
                if (!Directory.Exists(path))
                    throw new Exception("Diretório de saída não encontrado.");

                // Verifica se o arquivo já existe, se existir deleta o mesmo
                if (File.Exists(path + StrNomeArq))
                    File.Delete(path + StrNomeArq);

                // path and the name are joined by plain concatenation, so path needs a trailing
                // directory separator for the file to land inside the directory.
                StreamWriter objTxt = new StreamWriter(path + StrNomeArq);
                try
                {
                    // Rows of all result tables go into the same file in table order, with no
                    // header or marker between tables.
                    for (int numtabela = 0; numtabela < dsResult.Tables.Count; numtabela++)
                    {
                        for (int i = 0; i < dsResult.Tables[numtabela].Rows.Count; i++)
                        {
                            string linha = "";

                            for (int x = 0; x < dsResult.Tables[numtabela].Columns.Count; x++)
                            {
                                // Each field is prefixed with '|', and DBNull gives an empty
                                // string, so values A, null, B build "|A||B", which the write
                                // below ends as "|A||B|".
                                linha = linha + "|" + dsResult.Tables[numtabela].Rows[i][x].ToString();
                            }
                            // Cleaning runs on the whole joined line, and dropping tabs and line
                            // breaks keeps each row on one physical line.
                            objTxt.WriteLine(RetiraEspeciais(linha) + "|");
                        }
                    }
                }
                finally
                {
                    if (objTxt != null)
                        objTxt.Dispose();
                }

           }

        }

        /// <summary>
        /// Characters outside the listed replacements pass through unchanged. Example: "Café &amp;
        /// Cia" becomes "Cafe   Cia", the &amp; turning into a third space.
        /// </summary>
        private string RetiraEspeciais(string Campo)
        {
            // não permite caracteres especiais    
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");
            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");

            // retira tabulação e quebra de linha
            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");

            // coloca : no lugar de °
            Campo = Campo.Replace("°", ":");
            // Replacing '&' first means "&amp;" becomes " amp;", and the next line turns that into
            // a single space.
            Campo = Campo.Replace("&", " ");
            Campo = Campo.Replace("amp;", "");

            return Campo;
        }

        /// <summary>
        /// Left-pads Registros with zeros to Tamanho characters: 42 with Tamanho 5 gives "00042".
        /// If the number already has Tamanho or more characters the loop never runs, so 123456 with
        /// Tamanho 5 comes back as is.
        /// </summary>
        protected string CompletarZeros(int Registros, int Tamanho)
        {
            string zeros = "";

            for (int i = 0; i < Tamanho - Registros.ToString().Length; i++)
                zeros += "0";

            return zeros + Registros.ToString();
        }
    }
}
