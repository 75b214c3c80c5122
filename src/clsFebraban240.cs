/*
 * Produces and reads FEBRABAN 240-position bank files. GerarLote runs a procedure that builds a
 * batch, and GeraArquivoEnvio reads the records from a lot-selection procedure and writes one file
 * per bank: file header, then per lot a header, P/Q detail pairs and a trailer, then the file
 * trailer. ImportaArquivoRetorno reads a return file line by line, joins each T and U detail
 * segment, and marks the matching receivable instalment as received. Pesquisar lists records
 * through a paged procedure.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace lormero.Negocio
{
    public class clsFebraban240 : clsBase
    {
        #region Constantes

        protected string c_pr_seleciona_paginada = "pr_febraban_240_seleciona_paginada";
        protected string c_pr_gera_lote = "pr_febraban_240_gera_lote";
        protected string c_pr_importa_lote = "pr_febraban_240_importa_lote";
        protected string c_pr_seleciona_lote = "pr_febraban_240_seleciona_lote";

        #endregion

        #region Métodos

        /// <summary>
        /// Forwards the filters and paging values to the paged procedure and returns its dataset as
        /// is.
        /// </summary>
        public DataSet Pesquisar(DateTime dataDe, DateTime dataAte, int contaPagarReceber, int acaoGeracaoImportacao, int pageSize, int pageNumber, string strSortExpression)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(dataDe, dataAte, contaPagarReceber, acaoGeracaoImportacao, pageNumber, pageSize, strSortExpression));
        }

        /// <summary>
        /// Runs the batch procedure and returns its scalar result converted to int.
        /// </summary>
        public int GerarLote(int contaPagarReceber)
        {
            return Convert.ToInt32(lormero.AcessoDados.SqlHelper.ExecuteScalar(v_connectionstring, c_pr_gera_lote, MinValueToNull(contaPagarReceber)));
        }

        /// <summary>
        /// Expects the procedure to return seven tables. Table 0 holds file headers, 1 lot headers,
        /// 2 P segments, 3 Q segments, 4 lot trailers, 5 file trailers, and the first cell of table
        /// 6 goes into the file name.
        /// </summary>
        public void GeraArquivoEnvio(int contaPagarReceber, string path)
        {
            DataSet dsRegistros = new DataSet();

            dsRegistros = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_lote, MinValueToNull(contaPagarReceber));

            StringBuilder linha = new StringBuilder();

            // Writes one file per file-header row. File trailers are paired by position, so row i
            // of table 5 must belong to row i of table 0.
            for (int i = 0; i < dsRegistros.Tables[0].Rows.Count; i++)
            {
                //Dados para o Header do arquivo
                DataRow headerArquivo = dsRegistros.Tables[0].Rows[i];

                //Dados para o Trailler do arquivo
                DataRow trailerArquivo = dsRegistros.Tables[5].Rows[i];

                // The check runs before any file is written, so a missing directory throws without
                // output.
                if (!System.IO.Directory.Exists(path))
                    throw new Exception("Diretório " + path + " não encontrado.");

                // No separator is inserted, so path must end with one. For example, path
                // "C:\saida\", bank "123" and table 6 value "0005" give "C:\saida\2401230005.txt".
                string fullFileName = path + "240" + headerArquivo["nr_codigo_banco"].ToString() + dsRegistros.Tables[6].Rows[0][0].ToString() + ".txt";

                // Any earlier file with the same name is replaced.
                if (System.IO.File.Exists(fullFileName))
                    System.IO.File.Delete(fullFileName);

                using (System.IO.StreamWriter tw = new System.IO.StreamWriter(fullFileName))
                {
                    //HEADER ARQUIVO
                    linha = new StringBuilder();
                    // A line is every column's text joined in column order with no separators, so
                    // the procedure must deliver fields already padded to their fixed widths. A
                    // DBNull column adds an empty string and shortens the line.
                    foreach (object campo in headerArquivo.ItemArray)
                    {
                        linha.Append(campo.ToString());
                    }
                    tw.WriteLine(linha.ToString());
                    //FIM HEADER ARQUIVO

                    //Header Lote
                    DataRow[] dsHeaderLote = dsRegistros.Tables[1].Select("nr_codigo_banco = '" + headerArquivo["nr_codigo_banco"] + "'", "nr_codigo_lote");
                    //Trailler Lote
                    DataRow[] dsTraillerLote = dsRegistros.Tables[4].Select("nr_codigo_banco = '" + headerArquivo["nr_codigo_banco"] + "'", "nr_codigo_lote");

                    for (int j = 0; j < dsHeaderLote.Length; j++)
                    {
                        //HEADER LOTE
                        DataRow headerLote = dsHeaderLote[j];

                        //TRAILLER LOTE
                        DataRow traillerLote = dsTraillerLote[j];

                        //HEADER LOTE
                        linha = new StringBuilder();
                        foreach (object campo in headerLote.ItemArray)
                        {
                            linha.Append(campo.ToString());
                        }
                        tw.WriteLine(linha.ToString());
                        //FIM HEADER LOTE

                        //SEGMENTOS - 1 P + 1 Q
                        DataRow[] dsSegmentoP = dsRegistros.Tables[2].Select("nr_codigo_banco = '" + headerLote["nr_codigo_banco"] + "' AND nr_codigo_lote = '" + headerLote["nr_codigo_lote"] + "'", "nr_codigo_banco, nr_codigo_lote");
                        DataRow[] dsSegmentoQ = dsRegistros.Tables[3].Select("nr_codigo_banco = '" + headerLote["nr_codigo_banco"] + "' AND nr_codigo_lote = '" + headerLote["nr_codigo_lote"] + "'", "nr_codigo_banco, nr_codigo_lote");

                        // Each P line is followed at once by its Q line, and the Q selection must
                        // have at least as many rows as P.
                        for (int k = 0; k < dsSegmentoP.Length; k++)
                        {
                            //SEGMENTO P
                            DataRow segmentoP = dsSegmentoP[k];

                            //SEGMENTO Q
                            DataRow segmentoQ = dsSegmentoQ[k];

                            //SEGMENTO P
                            linha = new StringBuilder();
                            foreach (object campo in segmentoP.ItemArray)
                            {
                                linha.Append(campo.ToString());
                            }
                            tw.WriteLine(linha.ToString());
                            //FIM SEGMENTO P

                            //SEGMENTO Q
                                linha = new StringBuilder();
                                foreach (object campo in segmentoQ.ItemArray)
                                {
                                    linha.Append(campo.ToString());
                                }
                                tw.WriteLine(linha.ToString());
                            //FIM SEGMENTO Q
                        }

                        //TRAILLER LOTE
                        linha = new StringBuilder();
                        foreach (object campo in traillerLote.ItemArray)
                        {
                            linha.Append(campo.ToString());
                        }
                        tw.WriteLine(linha.ToString());
                        //FINAL TRAILLER LOTE
                    }

                    //TRAILLER ARQUIVO
                    linha = new StringBuilder();
                    foreach (object campo in trailerArquivo.ItemArray)
                    {
                        linha.Append(campo.ToString());
                    }
                    tw.WriteLine(linha.ToString());
                    //FIM TRAILLER ARQUIVO
                }
            }
        }

        /// <summary>
        /// Only contaPagarReceber equal to 1 is processed. Any other value opens and closes the
        /// file without reading it.
        /// </summary>
        public void ImportaArquivoRetorno(int contaPagarReceber, string pathFile, int codigoUsuarioLogado)
        {
            using (StreamReader sr = new StreamReader(pathFile))
            {
            string line = "";

            if (contaPagarReceber.Equals(1))
            {
                do
                {
                    line = sr.ReadLine();

                    //Nº REGISTRO HEADER - 1
					//Nº REGISTRO TRAILLER - 5
					//Nº REGISTRO DETALHE - 3
					
					int numeroRegistro = Convert.ToInt32(line.Substring(7, 1));
					
					//Detalhes da Conta a Receber recebida
					if (numeroRegistro != 0 && numeroRegistro != 1 && numeroRegistro != 2)
					{
						
						if (numeroRegistro == 3)
						{
							int codigoContaReceber = int.MinValue;
							int codigoContaReceberParcela = int.MinValue;
							int numeroLote = int.MinValue;
							decimal valorRecebido = Decimal.MinValue;
							DateTime dataRecebimento = DateTime.MinValue;
							
							// Two passes read two consecutive lines, reading the second only after
							// the first pass. Both checks run on each pass, so T and U may come in
							// either order, but they must be adjacent. If T is missing, the codes
							// stay MinValue.
							for (int i = 0; i < 2; i++)
							{
								string segmento = line.Substring(13, 1);
								
								if (segmento == "T")
								{
									// Lot number is taken from positions 4-7, receivable code from
									// 59-73 and instalment code from 106-130.
									numeroLote = Convert.ToInt32(line.Substring(3, 4));
									codigoContaReceber = Convert.ToInt32(line.Substring(58, 15));
									codigoContaReceberParcela = Convert.ToInt32(line.Substring(105, 25));
								}
								
								if (segmento == "U")
								{
									// Amount paid, positions 78-92: 13 integer digits plus 2 decimals,
									// e.g. "0000000012345" and "67" give 12345.67, read with the point
									// as decimal separator whatever the culture.
									valorRecebido = Convert.ToDecimal(line.Substring(77, 13) + "." + line.Substring(90, 2), System.Globalization.CultureInfo.InvariantCulture);
									// The date comes from positions 146-153 as two, two and four
									// digits joined with slashes. It is parsed with the current
									// culture, which decides whether the first pair is the day or
									// the month.
									dataRecebimento = Convert.ToDateTime(line.Substring(145, 2) + "/" +  line.Substring(147, 2) + "/" + line.Substring(149, 4));
								}
								
								if (i < 1)
								{
									line = sr.ReadLine();
								}
							}
							
							// Loads the receivable and updates only the first instalment whose
							// code matches. Alterar is called even when no instalment matched.
							lormero.Negocio.clsContaReceber objContaReceber = new clsContaReceber();
							objContaReceber.Carregar(codigoContaReceber);

							foreach (lormero.Negocio.clsContaReceberVencimento item in objContaReceber.ContaReceberVencimento)
							{
								if (item.CodigoContaReceberParcela == codigoContaReceberParcela)
								{
									item.ValorRecebido = valorRecebido;
									item.DataRecebimento = dataRecebimento;
									item.DataImportacao = DateTime.Now;
									item.NumeroLoteImportacao = numeroLote;
									item.Recebido = true;

									break;
								}
							}

							objContaReceber.Alterar(codigoUsuarioLogado, false);
						}
						else if (numeroRegistro == 4 || numeroRegistro == 5)
						{
							//Não faz nada!!
						}
						else if (numeroRegistro == 9)
						{
							// Clearing the line makes the loop condition false, so nothing after
							// the type 9 record is read.
							line = string.Empty;
						}
                    }

                } while (line != string.Empty);
            }
            }
        }


        #endregion
    }
}
