/*
 * Exports supplier data to a flat text file, one file per call. GeraArquivo picks a stored
 * procedure and a six-letter file-name prefix from Tipo, loads the procedure's result sets, and
 * clears older files with that prefix from the target folder. It then writes every row as one line
 * of concatenated column values, passing each line through RetiraEspeciais. The connection string
 * and MinValueToNull come from clsBase.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using lormero.AcessoDados;
using System.IO;

namespace lormero.Negocio.Segmento.Bebida
{
    public class clsArquivoFornecedor : clsBase , Interfaces.IclsArquivoFornecedor
    {

        /// <summary>
        /// The target file is always created fresh, after any file in the folder that starts with
        /// the chosen prefix has been deleted.
        /// </summary>
        public void GeraArquivo(int Fornecedor, int Tipo, System.DateTime DataInicial, System.DateTime DataFinal, string path, string arquivo)
        {
            string prefixo = "";
            string procedure = "";

            DataSet ds;

            // Tipo values 1 to 5 each select one procedure and one prefix. For example, Tipo 3
            // runs pr_gerar_arquivo_estoque and uses the prefix ESTOQU.
            if (Tipo == 1)
            {
                prefixo = "VENDAS";
                procedure = "pr_gerar_arquivo_vendas";
            }
            if (Tipo == 2)
            {
                prefixo = "CLIENT";
                procedure = "pr_gerar_arquivo_clientes";
            }
            if (Tipo == 3)
            {
                prefixo = "ESTOQU";
                procedure = "pr_gerar_arquivo_estoque";
            }
            if (Tipo == 4)
            {
                prefixo = "FORCAV";
                procedure = "pr_gerar_arquivo_forca_vendas";
            }
            if (Tipo == 5)
            {
                prefixo = "PRODUT";
                procedure = "pr_gerar_arquivo_produtos";
            }

            // The procedure must return at least two result sets, or three when Tipo is 5. The
            // writing code below indexes Tables[1], and Tables[2] for Tipo 5, without checking.
            ds = SqlHelper.ExecuteDataset(v_connectionstring, procedure, MinValueToNull(Fornecedor, DataInicial, DataFinal));
            

            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            string sname = "";
            string[] Arquivos = System.IO.Directory.GetFiles(path);
            for (int x = 0; x < Arquivos.Length; x++)
            {
                // The bare file name, after the last separator of either kind (Windows or Mono).
                sname = Arquivos[x].Substring(Arquivos[x].LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                // The match is case-sensitive and uses only the first six characters. With Tipo 1,
                // "VENDAS0101.txt" is deleted, but "vendas0101.txt" and "VENDA.txt" are kept.
                if (sname.Length >= 6 && sname.Substring(0, 6) == prefixo)
                {
                    System.IO.File.Delete(Arquivos[x]);
                }

                sname = "";
            }           
            
            // path and arquivo are joined with no separator, so path must already end with one.
            // Otherwise the file lands beside the folder under a merged name.
            using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(path + arquivo))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string linha = "";
                    // Column values are joined with no delimiter, so the layout depends entirely
                    // on the procedure's column widths and order. A null column (DBNull) adds an
                    // empty string.
                    for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    {

                        linha = linha + ds.Tables[0].Rows[i][j].ToString() ;

                    }
                    // Pipes are removed here, and RetiraEspeciais removes line breaks. Each data
                    // row therefore becomes exactly one line.
                    outfile.WriteLine(RetiraEspeciais(linha.Replace("|","")));
                }
                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    string linha = "";
                    for (int j = 0; j < ds.Tables[1].Columns.Count; j++)
                    {

                        linha = linha + ds.Tables[1].Rows[i][j].ToString();
                    }
                    outfile.WriteLine(RetiraEspeciais(linha.Replace("|", "")));
                }
                // Only the products export (Tipo 5) writes a third result set, after the first
                // two.
                if (Tipo == 5)
                {
                    for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                    {
                        string linha = "";
                        for (int j = 0; j < ds.Tables[2].Columns.Count; j++)
                        {

                            linha = linha + ds.Tables[2].Rows[i][j].ToString();
                        }
                        outfile.WriteLine(RetiraEspeciais(linha.Replace("|", "")));
                    }
                }
            }            
        }

        /// <summary>
        /// Swaps accented Portuguese vowels and ç for plain letters and removes tabs and line
        /// breaks. It also turns the degree sign into a colon and &amp; into a space. For example,
        /// "Pão &amp; Água" becomes "Pao   Agua", with three spaces.
        /// </summary>
        private string RetiraEspeciais(string Campo)
        {
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");

            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");

            // Removing these characters keeps a value containing a newline from splitting one
            // record across two lines of the file.
            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");

            Campo = Campo.Replace("°", ":");

            Campo = Campo.Replace("°", ":");
            Campo = Campo.Replace("&", " ");

            return Campo;
        }

        /// <summary>
        /// Maps a two-letter Brazilian state code to the state's full name, keeping its accents.
        /// Matching is exact, so only uppercase codes are recognised.
        /// </summary>
        protected string RetornaDescricaoUF(string UF)
        {

            if (UF == "AC") return "Acre";
            if (UF == "AL") return "Alagoas";
            if (UF == "AM") return "Amazonas";
            if (UF == "AP") return "Amapá";
            if (UF == "BA") return "Bahia";
            if (UF == "CE") return "Ceará";
            if (UF == "DF") return "Distrito Federal";
            if (UF == "ES") return "Espírito Santo";
            if (UF == "GO") return "Goiás";
            if (UF == "MA") return "Maranhão";
            if (UF == "MT") return "Mato Grosso";
            if (UF == "MS") return "Mato Grosso do Sul";
            if (UF == "MG") return "Minas Gerais";
            if (UF == "PA") return "Pará";
            if (UF == "PB") return "Paraíba";
            if (UF == "PR") return "Paraná";
            if (UF == "PE") return "Pernambuco";
            if (UF == "PI") return "Piauí";
            if (UF == "RJ") return "Rio de Janeiro";
            if (UF == "RS") return "Rio Grande do Sul";
            if (UF == "RN") return "Rio Grande do Norte";
            if (UF == "RO") return "Rondônia";
            if (UF == "RR") return "Roraima";
            if (UF == "SC") return "Santa Catarina";
            if (UF == "SP") return "São Paulo";
            if (UF == "SE") return "Sergipe";
            if (UF == "TO") return "Tocantins";

            // Any code not listed, including null, lowercase or empty input, falls back to São
            // Paulo.
            return "São Paulo";
        }
    }
}
