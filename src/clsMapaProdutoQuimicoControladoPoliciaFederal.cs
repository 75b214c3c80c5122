/*
 * Writes a text file from a stored procedure's result: every row of every returned table becomes
 * one line made of its columns joined and cleaned of accents and control characters. The value in
 * the second column of the first result row is stored in NumeroCNPJ and used in the file name.
 */
using System;
using System.Data.SqlClient;
using System.IO;

namespace lormero.Negocio
{
    public class clsMapaProdutoQuimicoControladoPoliciaFederal: clsBase
    {
        #region Constantes

        private const string c_pr_gera_arquivo_mapa_produtos_controlados = "pr_gera_arquivo_mapa_produtos_controlados";

        #endregion

        #region Atributos

        /// <summary>
        /// Set only as a side effect of GerarArquivoProdutoControlado.
        /// </summary>
        private string v_nr_cnpj;

        #endregion

        #region Propriedades
        public string NumeroCNPJ
        {
            get { return v_nr_cnpj; }
            set { v_nr_cnpj = value; }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// The month, year and four date strings are passed to the procedure in that order. path
        /// must end with a directory separator, since it is joined directly to the file name.
        /// </summary>
        public void GerarArquivoProdutoControlado(string mes, string ano
                                                  , string dataInicioMesAnterior, string dataFimMesAnterior, string dataInicialMesAnteriorAoAnterior, string dataFinalMesAnteriorAoAnterior
                                                  , string path, string empresa)
        {
            System.Data.DataSet dsResultado = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gera_arquivo_mapa_produtos_controlados
                                                                                           , MinValueToNull(
                                                                                              mes
                                                                                            , ano
                                                                                            , dataInicioMesAnterior, dataFimMesAnterior, dataInicialMesAnteriorAoAnterior, dataFinalMesAnteriorAoAnterior
                                                                                           )
                                                                                          );

            // Requires at least one row in the first table, or this read throws before any file is
            // touched.
            v_nr_cnpj = dsResultado.Tables[0].Rows[0][1].ToString();

            // Year comes before month. For example, ano "AAAA", mes "05" and value "X" give
            // "MAAAA05X.TXT".
            string strNomeArquivo = "M" + ano + mes + "" + dsResultado.Tables[0].Rows[0][1].ToString() + ".TXT";

            // verifica se o diretório de saída existe
            if (!System.IO.Directory.Exists(path))
                throw new Exception("Diretório de saída não encontrado.");

            // The output directory is checked before this step, and any existing file of the same
            // name is then replaced.
            if (System.IO.File.Exists(path + strNomeArquivo))
                System.IO.File.Delete(path + strNomeArquivo);

            using (System.IO.StreamWriter tw = new System.IO.StreamWriter((path + strNomeArquivo)))
            {
                // Tables, rows and columns are written in the order returned, with no separators.
                // The procedure therefore fixes both the line order and the field widths, and a
                // DBNull column adds nothing.
                for (int i = 0; i < dsResultado.Tables.Count; i++)
                {
                    for (int linha = 0; linha < dsResultado.Tables[i].Rows.Count; linha++)
                    {
                        string text = "";
                        for (int coluna = 0; coluna < dsResultado.Tables[i].Columns.Count; coluna++)
                        {
                            text += dsResultado.Tables[i].Rows[linha][coluna].ToString(); 
                        }

                        // Each row is cleaned before writing so it stays one line in the file.
                        tw.WriteLine(RetiraEspeciais(text));
                    }
                }
            }
        }
        #endregion

        #region Métodos protegidos
        /// <summary>
        /// Replaces accented vowels and cedillas with plain letters and removes tabs, carriage
        /// returns and line feeds. Embedded line breaks would otherwise split a row across lines,
        /// since WriteLine adds its own.
        /// </summary>
        private string RetiraEspeciais(string Campo)
        {
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");
            Campo = Campo.Replace("Ã", "A").Replace("ã", "a")
                         .Replace("Â", "A").Replace("â", "a")
                         .Replace("Á", "A").Replace("á", "a")
                         .Replace("À", "A").Replace("à", "a")
                         .Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e")
                         .Replace("É", "E").Replace("é", "e")
                         .Replace("È", "E").Replace("è", "e")
                         .Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i")
                         .Replace("Í", "I").Replace("í", "i")
                         .Replace("Ì", "I").Replace("ì", "i")
                         .Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o")
                         .Replace("Ô", "O").Replace("ô", "o")
                         .Replace("Ó", "O").Replace("ó", "o")
                         .Replace("Ò", "O").Replace("ò", "o")
                         .Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u")
                         .Replace("Ú", "U").Replace("ú", "u")
                         .Replace("Ù", "U").Replace("ù", "u")
                         .Replace("Ü", "U").Replace("ü", "u");

            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            Campo = Campo.Replace("°", ":");

            // & becomes a space first, and the next step removes "amp;", so "A&amp;B" becomes "A
            // amp;B" and then "A B". Any literal "amp;" text is removed as well.
            Campo = Campo.Replace("&", " ");

            Campo = Campo.Replace("amp;", "");

            return Campo;
        }

        /// <summary>
        /// Left-pads the number with zeros to Tamanho characters, so (42, 5) gives "00042". A
        /// number already at least that long is returned unpadded, so (123456, 5) gives "123456".
        /// </summary>
        protected string CompletarZeros(int Registros, int Tamanho)
        {
            string strRetorno = "";

            for (int i = 0; i < Tamanho - Registros.ToString().Length; i++)
            {
                strRetorno = strRetorno + "0";
            }

            strRetorno = strRetorno + Registros.ToString();

            return strRetorno;
        }
        #endregion
    }
}
