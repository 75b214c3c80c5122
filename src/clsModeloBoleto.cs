/*
 * Reads one bank return file into parallel arrays, one entry per occurrence, and exposes them
 * through the class's Import properties. The whole file becomes a single string and the occurrence
 * count comes from its trailer. A block chosen by the bank code then walks the detail records by
 * fixed character offsets, adding a constant step per record: 402 for most layouts, 484 for 756
 * and 041. Some blocks also branch on the session company code or on carteira. DiretorioRetorno
 * and ArquivoRetorno must be set before the call.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Collections.Generic;

namespace lormero.Negocio
{
    public partial class clsModeloBoleto : clsBase
    {
        #region METODOS

        /// <summary>
        /// Fills the Import properties from the file named by DiretorioRetorno and ArquivoRetorno.
        /// banco picks the layout block by exact string match. Each block is its own if, not an
        /// else-if chain, and the codes are distinct, so at most one block runs. An unmatched code
        /// still sizes every array by the trailer count but leaves all entries at their defaults:
        /// null strings, 0 amounts and false flags. carteira is read only in the 237 and 707
        /// blocks.
        /// </summary>
        public void CarregaArquivosRetorno(string banco, string carteira)
        {
            // The Page is used only to reach Session, which holds C_ADMIN_EMPRESA_CODIGO for the
            // 341, 237 and 756 blocks. The 341 and 237 blocks call ToString on that entry without
            // a null test, so a missing entry raises NullReferenceException as soon as one of them
            // reaches the test. The 756 block checks for null first and falls back to its
            // fixed-offset path.
            System.Web.UI.Page p = new System.Web.UI.Page();

            //variaveis para armazenar quantidade de registros e linha
            string cLine = String.Empty;
            // Scratch strings reused on every record. aux holds the occurrence code that drives
            // the switch, aux1 the occurrence date, aux3 the credit date, and aux2 the extra date
            // read only by the 237 block. Each is overwritten before use on every pass, so nothing
            // carries over from one record to the next.
            string aux = String.Empty;
            string aux1 = String.Empty;
            string aux2 = String.Empty;
            string aux3 = String.Empty;
            // dt receives each parsed date just before it is formatted back to text, and is
            // overwritten on every use.
            DateTime dt;
            // cStrLen is the total character count of the file and is used only to locate the
            // trailer. aux6 ends up as the number of loop passes.
            int cStrLen, aux6;

            //setando o stream do arquivo para leitura
            System.IO.StreamReader File = System.IO.File.OpenText(System.IO.Path.Combine(DiretorioRetorno, ArquivoRetorno));
            // The whole file, line breaks included, becomes one string. Every offset below is an
            // index into this string, not a line and column. The offsets only land on the right
            // fields if each record has exactly the length the block's step assumes, line break
            // included. One extra or missing character shifts every later read.
            cLine = File.ReadToEnd();
            // Convert.ToInt32 of an int returns it unchanged, so cStrLen is simply cLine.Length.
            cStrLen = Convert.ToInt32(cLine.Length);

            // The trailer position differs by layout. The 756 layout counts from a fixed distance
            // before the end of the string; every other banco, recognized or not, takes the last
            // six characters.
            if (banco == "756")
            {
                // Six characters starting 219 before the end. Example: in a 1000-character string
                // it reads indexes 781 to 786, and if they hold 000024 the value is 24. A string
                // shorter than 219 characters makes Substring throw ArgumentOutOfRangeException,
                // and non-digits make Convert.ToInt32 throw FormatException.
                aux6 = Convert.ToInt32(cLine.Substring(cStrLen - 219, 6));
                // Integer halving, matched to the loop below, which consumes 484 characters per
                // occurrence. Example: 24 becomes 12, and an odd 25 also becomes 12 because the
                // division truncates.
                aux6 = aux6 / 2;
                // Two counted entries are excluded because the loops never visit them: every loop
                // starts after the first block, never at index 0. Example: 12 becomes 10 passes.
                aux6 = aux6 - 2;
            }
            else
            {
                // The last six characters of the string must be digits. Example: content ending in
                // 000012 gives 12. If the string ends in a line break, those six characters are
                // not all digits and Convert.ToInt32 throws FormatException.
                aux6 = Convert.ToInt32(cLine.Substring(cStrLen - 6, 6));
                // Example: 12 − 2 = 10 detail records. A count of exactly 2 gives zero-length
                // arrays, so every loop is skipped and the properties receive empty arrays. A
                // count below 2 gives a negative length, and the array allocations below throw
                // OverflowException.
                aux6 = aux6 - 2;
            }
                

            // This one value sizes every array and bounds every loop. All arrays therefore have
            // the same length, and a given cont names the same record in each of them, which is
            // what lets callers read the properties side by side.
            QuantidadeOcorrencias = Convert.ToInt32(aux6);

            //inicializar os arrays com o numero de ocorrencias
            string[] vetor1 = new string[QuantidadeOcorrencias];				//numero documento
            string[] vetor2 = new string[QuantidadeOcorrencias];				//nosso numero
            string[] vetor3 = new string[QuantidadeOcorrencias];				//codigo do retorno
            // vetor4 stays null for any code that reaches a switch default, so callers can meet
            // null descriptions.
            string[] vetor4 = new string[QuantidadeOcorrencias];				//descricao do retorno
            string[] vetor5 = new string[QuantidadeOcorrencias];				//data de ocorrencia
            double[] vetor6 = new double[QuantidadeOcorrencias];				//valor pago
            // Only the 341 block writes vetor7. Under every other bank code all its entries stay
            // 0.
            double[] vetor7 = new double[QuantidadeOcorrencias];				//valor boleto
            string[] vetor8 = new string[QuantidadeOcorrencias];				//data de credito
            // Each block sets vetor9 from the rounded paid amount. The 637 block can clear it
            // again afterwards.
            bool[] vetor9 = new bool[QuantidadeOcorrencias];					//pagamento
            double[] vetor10 = new double[QuantidadeOcorrencias];				//valor juros
            // The width of the integer part read into vetor11 varies by block: five digits in 001,
            // 341, 237, 707, 756 and 041, eleven or more elsewhere.
            double[] vetor11 = new double[QuantidadeOcorrencias];				//valor multa
            double[] vetor12 = new double[QuantidadeOcorrencias];				//valor credito
            double[] vetor13 = new double[QuantidadeOcorrencias];				//valor desconto
            // Only the 237 block writes vetor14. Under every other bank code its entries stay
            // null.
            string[] vetor14 = new string[QuantidadeOcorrencias];				//data credito (Bradesco)

            // Each auxlineN holds the character index of one field in the current record. A block
            // sets them for the first detail record and adds the step after each read. The number
            // in a name does not tie it to the array of the same number, and the pairing changes
            // from block to block. auxlineTarifa is used only by 001, auxline12 only by 104, and
            // auxline11 only by 341 and 237.
            int auxline = 0, auxline1 = 0, auxline2 = 0, auxline3 = 0, auxline4 = 0, auxline5 = 0, auxline6 = 0, auxline7 = 0, auxline8 = 0,
                auxline9 = 0, auxline10 = 0, auxline11 = 0, auxline12 = 0, auxlineTarifa = 0;

            // 033 and 353 share one layout. Offsets point into the first detail record: 510 − 402
            // = 108, so the reads start 108 characters into the block beginning at index 402. The
            // block at 0 to 401 is never read by the loop.
            if (banco == "033" || banco == "353")
            {
                auxline = 510;
                auxline1 = 512;
                auxline2 = 518;
                auxline3 = 528;
                auxline4 = 655;
                auxline5 = 697;
                // auxline6 (577, 175 into the record) and auxline7 (603, 201 into the record) feed
                // vetor11 and vetor10 below. They do not feed vetor6 or vetor7.
                auxline6 = 577;
                auxline7 = 603;
                auxline8 = 642;
                auxline9 = 681;

                // One pass per detail record. Each offset advances by 402 right after its own
                // read, so the reads inside the pass can be reordered freely as long as each
                // offset still advances exactly once per pass.
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // This layout stores no return code. Every record gets the literal 000 in
                    // vetor3, while the two characters at auxline still choose the description in
                    // vetor4.
                    vetor3[cont] = "000";
                    // Ten characters at 518, 116 into the record, kept with their padding.
                    // Convert.ToString of a string returns the same text.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 10));
                    auxline2 += 402;
                    // Own number: eight characters at 528, 126 into the record.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 8));
                    auxline3 += 402;
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline8, 11) + "," + cLine.Substring(auxline8 + 11, 2));
                    // Rounding to two places keeps the stored value at cent precision. The parsed
                    // value already has two decimals, so 1234.56 stays 1234.56.
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline8 += 402;
                    // vetor12 from 681, 279 into the record, same 11 + 2 digit split.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline9, 11) + "," + cLine.Substring(auxline9 + 11, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline9 += 402;
                    // vetor10 from 603, 201 into the record.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline7, 11) + "," + cLine.Substring(auxline7 + 11, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline7 += 402;
                    // vetor11 from 577, 175 into the record.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline6, 11) + "," + cLine.Substring(auxline6 + 11, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline6 += 402;
                    // Paid amount from 655, 253 into the record. The flag just below depends on
                    // it.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 11) + "," + cLine.Substring(auxline4 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline4 += 402;
                    // Convert.ToInt32 on a double rounds to the nearest integer, ties to even. So
                    // 0.40 and 0.50 both give 0 and the record counts as unpaid, while 0.51 gives
                    // 1 and 1.50 gives 2, both paid. Amounts under half a unit therefore leave the
                    // flag false.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date: six characters at 512, 110 into the record, in day, month,
                    // two-digit year order.
                    aux1 = Convert.ToString(cLine.Substring(auxline1, 6));
                    // Inserts slashes, so ddMMyy becomes dd/MM/yy. string.Format receives an
                    // already built string of digits and slashes with no placeholders and returns
                    // it unchanged.
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    // Convert.ToDateTime parses with the current culture. Day-first reading and
                    // the century given to the two-digit year both come from that culture. Text
                    // that is not a valid date throws FormatException and stops the whole method.
                    dt = Convert.ToDateTime(aux1);
                    // Stored as dd/MM/yyyy with the century supplied by the parse. The slash in a
                    // custom format prints the culture's date separator, so the stored text
                    // follows the culture too.
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline1 += 402;
                    // Credit date: six characters at 697, 295 into the record.
                    aux3 = Convert.ToString(cLine.Substring(auxline5, 6));
                    // 000000 means no credit date. It skips the parse, which would throw on a zero
                    // month, and is stored as is, so vetor8 can hold the literal 000000 instead of
                    // a formatted date.
                    if (aux3.ToString() != "000000")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(4, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline5 += 402;
                    // Two-character occurrence code at 510, 108 into the record. It only chooses
                    // the vetor4 text here, since vetor3 already holds 000.
                    aux = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;

                    // Maps the occurrence code to its description. A code with no case leaves
                    // vetor4[cont] null, writes a line to the console and lets the loop go on to
                    // the next record. Neither vetor9 nor any amount depends on which case
                    // matched.
                    switch (aux)
                    {
                        case ("01"):
                            {
                                vetor4[cont] = "Título não existe";
                                break;
                            }

                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Título Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Título Rejeitada";
                                break;
                            }

                        case ("04"):
                            {
                                vetor4[cont] = "Transferência para carteira Simples";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "Transferência para Carteira Penhor /Desconto";
                                break;
                            }

                        case ("06"):
                            {
                                // A liquidation code does not set vetor9. That flag was already
                                // decided from the amount alone.
                                vetor4[cont] = "Liquidação";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Liquidação por Conta";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Liquidação por Saldo";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixa Automática";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Título Baixado Conforme Instrução";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "títulos em carteira ( em ser)";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Abatimento Concedido";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Alteração de Vencimento";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Confirmação de Protesto";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "Título Baixado/Liquidado";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "Liquidado em Cartório";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "Título Enviado a Cartório";
                                break;
                            }

                        case ("22"):
                            {
                                vetor4[cont] = "Título Retirado do Cartório";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Custas de Cartório";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "Título Protestado";
                                break;
                            }

                        case ("26"):
                            {
                                vetor4[cont] = "Sustar Protesto";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "Cancelar Título Protestado";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Título DDA Reconhecido pelo Pagador";
                                break;
                            }

                        case ("36"):
                            {
                                vetor4[cont] = "Título DDA Não Reconhecido pelo Pagador";
                                break;
                            }

                        case ("37"):
                            {
                                vetor4[cont] = "Título DDA Recusado pela CIP";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Não Protestar (antes de iniciar o ciclo de protesto)";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "Espécie de Título Não Permite a Instrução";
                                break;
                            }

                        case ("61"):
                            {
                                vetor4[cont] = "Confirmação de Alteração do Valor Nominal do Título";
                                break;
                            }

                        case ("62"):
                            {
                                vetor4[cont] = "Confirmação de Alteração do Valor ou Percentual mínimo";
                                break;
                            }

                        case ("63"):
                            {
                                vetor4[cont] = "Confirmação de Alteração do Valor ou Percentual máximo";
                                break;
                            }

                        case ("93"):
                            {
                                vetor4[cont] = "Baixa Operacional Enviado pela CIP";
                                break;
                            }

                        case ("94"):
                            {
                                vetor4[cont] = "Cancelamento da Baixa Operacional Enviado pela CIP";
                                break;
                            }

                        default:
                            {
                                // The console line is the only sign of an unknown code apart from
                                // the null description; no exception is thrown and no array marks
                                // the record.
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 104 layout. The return code is three characters wide and the own number seventeen.
            // Amount positions differ from 033 even where the step is the same.
            if (banco == "104")
            {
                // auxline12 (481, 79 into the record) exists only in this block and feeds vetor3.
                auxline12 = 481;
                auxline = 510;
                auxline1 = 512;
                auxline2 = 518;
                auxline3 = 458;
                auxline4 = 655;
                auxline5 = 695;
                auxline6 = 681;
                auxline7 = 668;
                auxline8 = 642;
                auxline9 = 629;
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Three characters at 481 with leading and trailing spaces trimmed, so a
                    // padded value such as " 12" is stored as 12.
                    vetor3[cont] = (Convert.ToString(cLine.Substring(auxline12, 3)).Trim());
                    auxline12 += 402;
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 10));
                    auxline2 += 402;
                    // Own number: seventeen characters at 458, 56 into the record.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 17));
                    auxline3 += 402;
                    // Discount: 11 + 2 digits at 642, 240 into the record.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline8, 11) + "," + cLine.Substring(auxline8 + 11, 2));
                    // The discount here is rounded to two decimal places, as the other
                    // amounts are. Example: 12.35 stays 12.35.
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline8 += 402;
                    // vetor12 from 629, 227 into the record. That is thirteen characters before
                    // the discount field, so the two fields sit back to back.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline9, 11) + "," + cLine.Substring(auxline9 + 11, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline9 += 402;
                    // vetor10 from 668, 266 into the record, directly after the discount's
                    // thirteen characters.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline7, 11) + "," + cLine.Substring(auxline7 + 11, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline7 += 402;
                    // vetor11 from 681, 279 into the record, directly after the vetor10 field.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline6, 11) + "," + cLine.Substring(auxline6 + 11, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline6 += 402;
                    // Paid amount from 655, 253 into the record, the same place as in the 033
                    // block.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 11) + "," + cLine.Substring(auxline4 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline4 += 402;
                    // Paid flag: true when the amount rounded to an integer is nonzero, so 0.40
                    // stays false.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512, 110 into the record.
                    aux1 = Convert.ToString(cLine.Substring(auxline1, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline1 += 402;
                    // Credit date at 695, 293 into the record, two characters earlier than the 697
                    // used by 033.
                    aux3 = Convert.ToString(cLine.Substring(auxline5, 6));
                    if (aux3.ToString() != "000000")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(4, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline5 += 402;
                    // Occurrence code at 510. In this block it drives only the description, while
                    // vetor3 holds the separate three-character field read at 481.
                    aux = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;

                    // Descriptions for this layout. The match is an exact, case-sensitive string
                    // comparison, so the non-numeric code A4 matches only in upper case.
                    switch (aux)
                    {
                        case ("01"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("02"):
                            {
                                vetor4[cont] = "Baixa Manual Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Abatimento Concedido";
                                break;
                            }

                        case ("04"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "Vencimento Alterado";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Uso da Empresa Alterado";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Prazo de Protesto Alterado";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Prazo de Devolução Alterado";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Alteração Confirmada";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Alteração com reemissão de boleto confirmada";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "Alteração da opção de Protesto para Devolução Confirmada";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Alteração da opção de Devolução para Protesto Confirmada";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Em Ser";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "Liquidação";
                                break;
                            }

                        case ("22"):
                            {
                                vetor4[cont] = "Liquidação em Cartório";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Baixa por Devolução";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "Baixa por Protesto";
                                break;
                            }

                        case ("26"):
                            {
                                vetor4[cont] = "Título enviado para Cartório";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "Sustação de Protesto";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Estorno de Protesto";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "Estorno de Sustação de Protesto";
                                break;
                            }

                        case ("30"):
                            {
                                vetor4[cont] = "Alteração de Título";
                                break;
                            }

                        case ("31"):
                            {
                                vetor4[cont] = "Tarifa sobre Título Vencido";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "Outras Tarifas de Alteração";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "Estorno de Baixa / Liquidação";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "Tarifas Diversas - valor total das tarifas cobradas, " +
                                            "exceto a de liquidação.";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Liquidação On-line";
                                break;
                            }

                        case ("36"):
                            {
                                vetor4[cont] = "Estorno de Liquidação On-line";
                                break;
                            }

                        case ("37"):
                            {
                                vetor4[cont] = "Transferência para a cobrança simples";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Transferência para a cobrança descontada";
                                break;
                            }

                        case ("51"):
                            {
                                vetor4[cont] = "Reconhecido pelo pagador DDA";
                                break;
                            }

                        case ("52"):
                            {
                                vetor4[cont] = "Não reconhecido pelo pagador DDA";
                                break;
                            }

                        case ("53"):
                            {
                                vetor4[cont] = "Recusado no DDA";
                                break;
                            }

                        case ("99"):
                            {
                                // Positions 80 to 82 counted from 1 are indexes 79 to 81 of the
                                // record, and 402 + 79 = 481: exactly the three characters this
                                // block already trims into vetor3.
                                vetor4[cont] = "Rejeição do Título – Código rejeição informado nas pos 80 a 82";
                                break;
                            }

                        // The only non-numeric key among this block's cases.
                        case ("A4"):
                            {
                                vetor4[cont] = "Pagador DDA";
                                break;
                            }

                        // Unknown codes leave vetor4 null; vetor3 still holds the trimmed
                        // three-character field.
                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 001 layout: the document number is 25 characters and the own number 17. vetor12
            // comes from its own offset, auxlineTarifa.
            if (banco == "001")
            {
                auxline = 509;
                auxline1 = 510;
                auxline2 = 512;
                auxline3 = 440;
                auxline4 = 465;
                auxline5 = 655;
                auxline6 = 577;
                auxline7 = 583;
                auxline8 = 668;
                auxline9 = 642;
                // auxlineTarifa starts at 722, 320 into the record, and is read as 10 + 2 digits
                // into vetor12.
                auxlineTarifa = 722;
                
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // vetor3 takes indexes 509 and 510, while the switch key below takes 510 and
                    // 511, so the two share one character.
                    vetor3[cont] = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;
                    // Twenty-five characters at 440, 38 into the record. They end at 464, just
                    // before the own number starts at 465.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline3, 25));
                    auxline3 += 402;
                    // Own number: seventeen characters at 465, 63 into the record.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline4, 17));
                    auxline4 += 402;
                    // Discount: 11 + 2 digits at 642.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline9, 11) + "," + cLine.Substring(auxline9 + 11, 2));
                    // The discount is rounded to two decimal places in this layout as well.
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline9 += 402;
                    // Ten integer digits here, one fewer than most amounts. Example: 0000001234
                    // and 56 give 1234.56.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxlineTarifa, 10) + "," + cLine.Substring(auxlineTarifa + 10, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxlineTarifa += 402;
                    // vetor10 from 668, 266 into the record.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline8, 11) + "," + cLine.Substring(auxline8 + 11, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline8 += 402;
                    // vetor11 has only 5 + 2 digits at 583, 181 into the record, so its largest
                    // value is 99999.99.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline7, 5) + "," + cLine.Substring(auxline7 + 5, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline7 += 402;
                    // Paid amount from 655, 253 into the record.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline5, 11) + "," + cLine.Substring(auxline5 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline5 += 402;
                    // Paid flag from the rounded amount, the same rule as the other blocks.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512.
                    aux1 = Convert.ToString(cLine.Substring(auxline2, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline2 += 402;
                    // Credit date at 577, 175 into the record.
                    aux3 = Convert.ToString(cLine.Substring(auxline6, 6));
                    // A zero credit date is kept as the text 000000; any other value must parse as
                    // a date or the method throws.
                    if (aux3.ToString() != "000000")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(4, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline6 += 402;
                    // Switch key: two characters at 510, one past where vetor3 started.
                    aux = Convert.ToString(cLine.Substring(auxline1, 2));
                    auxline1 += 402;

                    // 001 descriptions. Codes without a case leave vetor4 null.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Confirmação de Entrada de Boleto";
                                break;
                            }

                        case ("03"):
                            {
                                // The reason mentioned in this text is not copied into any array
                                // by this block.
                                vetor4[cont] = "Comando recusado (Motivo indicado na posição 087/088)";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "Liquidado sem registro (carteira 17-tipo4)";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação Normal";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Liquidação por Conta/Parcial";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Liquidação por Saldo";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixa de Titulo";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Baixa Solicitada";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "Boletos em Ser (constara somente do arquivo de existência de cobrança, " +
                                    "fornecido mediante solicitação do cliente)";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Abatimento Concedido";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Alteração de Vencimento do boleto";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Liquidação em Cartório";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "Confirmação de alteração de juros de mora";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirmação de recebimento de instruções para protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Débito em Conta";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "Alteração do Nome do Sacado";
                                break;
                            }

                        case ("22"):
                            {
                                vetor4[cont] = "Alteração do Endereço do Sacado";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Indicação de encaminhamento a cartório";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Sustar Protesto";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "Dispensar Juros de mora";
                                break;
                            }

                        case ("26"):
                            {
                                vetor4[cont] = "Alteração do número do boleto dado pelo Cedente (Seu número) – 10 e 15 posições";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Manutenção de titulo vencido";
                                break;
                            }

                        case ("31"):
                            {
                                vetor4[cont] = "Conceder desconto";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "Não conceder desconto";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "Retificar desconto";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "Alterar data para desconto";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Cobrar Multa";
                                break;
                            }

                        case ("36"):
                            {
                                vetor4[cont] = "Dispensar Multa";
                                break;
                            }

                        case ("37"):
                            {
                                vetor4[cont] = "Dispensar Indexador";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Dispensar prazo limite para recebimento";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "Alterar prazo limite para recebimento";
                                break;
                            }

                        case ("41"):
                            {
                                vetor4[cont] = "Alteração do número do controle do participante (25 posições)";
                                break;
                            }

                        case ("42"):
                            {
                                vetor4[cont] = "Alteração do número do documento do sacado (CNPJ/CPF)";
                                break;
                            }

                        case ("44"):
                            {
                                vetor4[cont] = "Boleto pago com cheque devolvido";
                                break;
                            }

                        case ("46"):
                            {
                                vetor4[cont] = "Boleto pago com cheque, aguardando compensação";
                                break;
                            }

                        case ("47"):
                            {
                                vetor4[cont] = "Alteração de valor nominal do boleto";
                                break;
                            }

                        case ("72"):
                            {
                                vetor4[cont] = "Alteração de tipo de cobrança (específico para boletos das carteiras 11 e 17)";
                                break;
                            }

                        case ("73"):
                            {
                                vetor4[cont] = "Confirmação de Instrução de Parâmetro de Pagamento Parcial";
                                break;
                            }

                        case ("85"):
                            {
                                vetor4[cont] = "Inclusão de Negativação";
                                break;
                            }

                        case ("86"):
                            {
                                vetor4[cont] = "Exclusão de Negativação";
                                break;
                            }

                        case ("93"):
                            {
                                vetor4[cont] = "Baixa Operacional";
                                break;
                            }

                        case ("96"):
                            {
                                vetor4[cont] = "Despesas de Protesto";
                                break;
                            }

                        case ("97"):
                            {
                                vetor4[cont] = "Despesas de Sustação de Protesto";
                                break;
                            }

                        case ("98"):
                            {
                                vetor4[cont] = "Débito de Custas Antecipadas";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 341 layout. auxline1 and auxline2 both start at 510, so vetor3 and the switch key
            // hold the same two characters. auxline8 and auxline9 both start at 668. It is the
            // only block that fills vetor7 and the only one that turns a blank credit date into
            // zeros.
            if (banco == "341")
            {
                auxline = 464;
                auxline1 = 510;
                auxline2 = 510;
                auxline3 = 512;
                auxline4 = 518;
                auxline5 = 554;
                auxline6 = 642;
                auxline7 = 655;
                auxline8 = 668;
                auxline9 = 668;
                auxline10 = 681;
                auxline11 = 697;

                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Return code: two characters at 510, 108 into the record.
                    vetor3[cont] = Convert.ToString(cLine.Substring(auxline1, 2));
                    auxline1 += 402;
                    // Document number: twenty-five characters at 518, 116 into the record.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline4, 25));
                    auxline4 += 402;
                    // Own number: eight characters at 464, 62 into the record.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline, 8));
                    auxline += 402;
                    // Discount: 11 + 2 digits at 642.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline6, 11) + "," + cLine.Substring(auxline6 + 11, 2));
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline6 += 402;
                    // vetor12 as 10 + 2 digits at 681, 279 into the record.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline10, 10) + "," + cLine.Substring(auxline10 + 10, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline10 += 402;
                    // vetor10 as 11 + 2 digits at 668.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline9, 11) + "," + cLine.Substring(auxline9 + 11, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline9 += 402;
                    // vetor11 as 5 + 2 digits from the same index 668, so it reads the first seven
                    // of the thirteen characters vetor10 just used. Example: 0000012345678 gives
                    // 123456.78 in vetor10 and 00000,12, that is 0.12, in vetor11.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline8, 5) + "," + cLine.Substring(auxline8 + 5, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline8 += 402;
                    // Paid amount from 655, 253 into the record.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline7, 11) + "," + cLine.Substring(auxline7 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline7 += 402;
                    // vetor7 from 554, 152 into the record. No other block writes vetor7.
                    vetor7[cont] = Convert.ToDouble(cLine.Substring(auxline5, 11) + "," + cLine.Substring(auxline5 + 11, 2));
                    vetor7[cont] = Math.Round(vetor7[cont], 2);
                    auxline5 += 402;
                    // Occurrence date at 512. aux1 keeps the formatted value because the
                    // credit-date step below may copy it.
                    aux1 = Convert.ToString(cLine.Substring(auxline3, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline3 += 402;
                    // Credit date: six characters at 697, 295 into the record.
                    aux3 = Convert.ToString(cLine.Substring(auxline11, 6));
                    // Exactly six spaces are turned into 000000, so a blank credit date takes the
                    // zero path and is stored as 000000. Any other mix of spaces and digits goes
                    // on to the date parse.
                    if (aux3.ToString() == "      ")
                        aux3 = aux3.Replace(" ", "0");
                    if (aux3.ToString() != "000000")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(4, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                        // For these three session company codes the formatted credit date is
                        // replaced by the occurrence date in aux1. This sits inside the nonzero
                        // branch, so a zero or blank credit field still stays 000000. The session
                        // entry must exist here or ToString throws.
                        if (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "355" ||
                            p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "354" || p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "375") {
                            aux3 = aux1;
                        }
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline11 += 402;
                    // Switch key at 510, the same two characters as vetor3. Here vetor9 is decided
                    // after the key is read, but it still depends only on vetor6.
                    aux = Convert.ToString(cLine.Substring(auxline2, 2));
                    auxline2 += 402;
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // 341 descriptions. The table is the longest in the method, and a code without
                    // a case leaves vetor4 null.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "ENTRADA CONFIRMADA COM POSSIBILIDADE DE MENSAGEM";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "ENTRADA REJEITADA";
                                break;
                            }

                        case ("04"):
                            {
                                vetor4[cont] = "ALTERAÇÃO DE DADOS – NOVA ENTRADA OU ALTERAÇÃO/EXCLUSÃO DE DADOS ACATADA";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "ALTERAÇÃO DE DADOS – BAIXA";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "LIQUIDAÇÃO NORMAL";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "LIQUIDAÇÃO PARCIAL – COBRANÇA INTELIGENTE (B2B)";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "LIQUIDAÇÃO EM CARTÓRIO";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "BAIXA SIMPLES";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "BAIXA POR TER SIDO LIQUIDADO";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "EM SER (SÓ NO RETORNO MENSAL)";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "ABATIMENTO CONCEDIDO";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "ABATIMENTO CANCELADO";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "VENCIMENTO ALTERADO";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "BAIXAS REJEITADAS";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "INSTRUÇÕES REJEITADAS";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "ALTERAÇÃO/EXCLUSÃO DE DADOS REJEITADOS";
                                break;
                            }

                        case ("18"):
                            {
                                vetor4[cont] = "COBRANÇA CONTRATUAL – INSTRUÇÕES/ALTERAÇÕES REJEITADAS/PENDENTES";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "CONFIRMA RECEBIMENTO DE INSTRUÇÃO DE PROTESTO";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "CONFIRMA RECEBIMENTO DE INSTRUÇÃO DE SUSTAÇÃO DE PROTESTO /TARIFA";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "CONFIRMA RECEBIMENTO DE INSTRUÇÃO DE NÃO PROTESTAR";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "TÍTULO ENVIADO A CARTÓRIO/TARIFA";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "INSTRUÇÃO DE PROTESTO REJEITADA / SUSTADA / PENDENTE";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "ALEGAÇÕES DO PAGADOR";
                                break;
                            }

                        case ("26"):
                            {
                                vetor4[cont] = "TARIFA DE AVISO DE COBRANÇA";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "TARIFA DE EXTRATO POSIÇÃO (B40X)";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "TARIFA DE RELAÇÃO DAS LIQUIDAÇÕES";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "TARIFA DE MANUTENÇÃO DE TÍTULOS VENCIDOS";
                                break;
                            }

                        case ("30"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFAS (PARA ENTRADAS E BAIXAS)";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "BAIXA POR TER SIDO PROTESTADO";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "CUSTAS DE PROTESTO";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "CUSTAS DE SUSTAÇÃO";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "CUSTAS DE CARTÓRIO DISTRIBUIDOR";
                                break;
                            }

                        case ("36"):
                            {
                                vetor4[cont] = "CUSTAS DE EDITAL";
                                break;
                            }

                        case ("37"):
                            {
                                vetor4[cont] = "TARIFA DE EMISSÃO DE BOLETO/TARIFA DE ENVIO DE DUPLICATA";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "TARIFA DE INSTRUÇÃO";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "TARIFA DE OCORRÊNCIAS";
                                break;
                            }

                        case ("40"):
                            {
                                vetor4[cont] = "TARIFA MENSAL DE EMISSÃO DE BOLETO/TARIFA MENSAL DE ENVIO DE DUPLICATA";
                                break;
                            }

                        // Codes 41, 42 and 43 all yield the same text, so vetor4 cannot tell them
                        // apart; vetor3 still holds the raw code.
                        case ("41"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFAS – EXTRATO DE POSIÇÃO (B4EP/B4OX)";
                                break;
                            }

                        case ("42"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFAS – EXTRATO DE POSIÇÃO (B4EP/B4OX)";
                                break;
                            }

                        case ("43"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFAS – EXTRATO DE POSIÇÃO (B4EP/B4OX)";
                                break;
                            }

                        case ("44"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFAS – OUTRAS OCORRÊNCIAS";
                                break;
                            }

                        case ("45"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFAS – PROTESTO";
                                break;
                            }

                        case ("46"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFAS – SUSTAÇÃO DE PROTESTO";
                                break;
                            }

                        case ("47"):
                            {
                                vetor4[cont] = "BAIXA COM TRANSFERÊNCIA PARA DESCONTO";
                                break;
                            }

                        case ("48"):
                            {
                                vetor4[cont] = "CUSTAS DE SUSTAÇÃO JUDICIAL";
                                break;
                            }

                        case ("51"):
                            {
                                vetor4[cont] = "TARIFA MENSAL REF A ENTRADAS BANCOS CORRESPONDENTES NA CARTEIRA";
                                break;
                            }

                        case ("52"):
                            {
                                vetor4[cont] = "TARIFA MENSAL BAIXAS NA CARTEIRA";
                                break;
                            }

                        case ("53"):
                            {
                                vetor4[cont] = "TARIFA MENSAL BAIXAS EM BANCOS CORRESPONDENTES NA CARTEIRA";
                                break;
                            }

                        case ("54"):
                            {
                                vetor4[cont] = "TARIFA MENSAL DE LIQUIDAÇÕES NA CARTEIRA";
                                break;
                            }

                        case ("55"):
                            {
                                vetor4[cont] = "TARIFA MENSAL DE LIQUIDAÇÕES EM BANCOS CORRESPONDENTES NA CARTEIRA";
                                break;
                            }

                        case ("56"):
                            {
                                vetor4[cont] = "CUSTAS DE IRREGULARIDADE";
                                break;
                            }

                        case ("57"):
                            {
                                vetor4[cont] = "INSTRUÇÃO CANCELADA";
                                break;
                            }

                        case ("59"):
                            {
                                vetor4[cont] = "BAIXA POR CRÉDITO EM C/C ATRAVÉS DO SISPAG";
                                break;
                            }

                        case ("60"):
                            {
                                vetor4[cont] = "ENTRADA REJEITADA CARNÊ";
                                break;
                            }

                        case ("61"):
                            {
                                vetor4[cont] = "TARIFA EMISSÃO AVISO DE MOVIMENTAÇÃO DE TÍTULOS (2154)";
                                break;
                            }

                        case ("62"):
                            {
                                vetor4[cont] = "DÉBITO MENSAL DE TARIFA – AVISO DE MOVIMENTAÇÃO DE TÍTULOS (2154)";
                                break;
                            }

                        case ("63"):
                            {
                                vetor4[cont] = "TÍTULO SUSTADO JUDICIALMENTE";
                                break;
                            }

                        case ("64"):
                            {
                                vetor4[cont] = "ENTRADA CONFIRMADA COM RATEIO DE CRÉDITO";
                                break;
                            }

                        case ("65"):
                            {
                                vetor4[cont] = "PAGAMENTO COM CHEQUE – AGUARDANDO COMPENSAÇÃO";
                                break;
                            }

                        case ("69"):
                            {
                                vetor4[cont] = "CHEQUE DEVOLVIDO";
                                break;
                            }

                        case ("71"):
                            {
                                vetor4[cont] = "ENTRADA REGISTRADA, AGUARDANDO AVALIAÇÃO";
                                break;
                            }

                        case ("72"):
                            {
                                vetor4[cont] = "BAIXA POR CRÉDITO EM C/C ATRAVÉS DO SISPAG SEM TÍTULO CORRESPONDENTE";
                                break;
                            }

                        case ("73"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DE ENTRADA NA COBRANÇA SIMPLES – ENTRADA NÃO " +
                                    "ACEITA NA COBRANÇA CONTRATUAL";
                                break;
                            }

                        case ("74"):
                            {
                                vetor4[cont] = "INSTRUÇÃO DE NEGATIVAÇÃO EXPRESSA REJEITADA";
                                break;
                            }

                        case ("75"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DE RECEBIMENTO DE INSTRUÇÃO DE ENTRADA EM NEGATIVAÇÃO EXPRESSA";
                                break;
                            }

                        case ("76"):
                            {
                                vetor4[cont] = "CHEQUE COMPENSADO";
                                break;
                            }

                        case ("77"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DE RECEBIMENTO DE INSTRUÇÃO DE EXCLUSÃO DE" +
                                        " ENTRADA EM NEGATIVAÇÃO EXPRESSA";
                                break;
                            }

                        case ("78"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DE RECEBIMENTO DE INSTRUÇÃO DE CANCELAMENTO DE NEGATIVAÇÃO EXPRESSA";
                                break;
                            }

                        case ("79"):
                            {
                                vetor4[cont] = "NEGATIVAÇÃO EXPRESSA INFORMACIONAL";
                                break;
                            }

                        case ("80"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DE ENTRADA EM NEGATIVAÇÃO EXPRESSA – TARIFA";
                                break;
                            }

                        case ("82"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DO CANCELAMENTO DE NEGATIVAÇÃO EXPRESSA – TARIFA";
                                break;
                            }

                        case ("83"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DE EXCLUSÃO DE ENTRADA EM NEGATIVAÇÃO EXPRESSA POR " +
                                        "LIQUIDAÇÃO – TARIFA";
                                break;
                            }

                        case ("85"):
                            {
                                vetor4[cont] = "TARIFA POR BOLETO (ATÉ 03 ENVIOS) COBRANÇA ATIVA ELETRÔNICA";
                                break;
                            }

                        case ("86"):
                            {
                                vetor4[cont] = "TARIFA EMAIL COBRANÇA ATIVA ELETRÔNICA";
                                break;
                            }

                        case ("87"):
                            {
                                vetor4[cont] = "TARIFA SMS COBRANÇA ATIVA ELETRÔNICA";
                                break;
                            }

                        case ("88"):
                            {
                                vetor4[cont] = "TARIFA MENSAL POR BOLETO (ATÉ 03 ENVIOS) COBRANÇA ATIVA ELETRÔNICA";
                                break;
                            }

                        case ("89"):
                            {
                                vetor4[cont] = "TARIFA MENSAL EMAIL COBRANÇA ATIVA ELETRÔNICA";
                                break;
                            }

                        case ("90"):
                            {
                                vetor4[cont] = "TARIFA MENSAL SMS COBRANÇA ATIVA ELETRÔNICA";
                                break;
                            }

                        case ("91"):
                            {
                                vetor4[cont] = "TARIFA MENSAL DE EXCLUSÃO DE ENTRADA DE NEGATIVAÇÃO EXPRESSA";
                                break;
                            }

                        case ("92"):
                            {
                                vetor4[cont] = "TARIFA MENSAL DE CANCELAMENTO DE NEGATIVAÇÃO EXPRESSA";
                                break;
                            }

                        case ("93"):
                            {
                                vetor4[cont] = "TARIFA MENSAL DE EXCLUSÃO DE NEGATIVAÇÃO EXPRESSA POR LIQUIDAÇÃO";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 237 layout, the only block with per-company changes driven by session: skipped
            // records for some codes, a shifted credit-date position for others. carteira moves
            // the own-number read, and only this block fills vetor14.
            if (banco == "237")
            {
                // auxline and auxline1 both start at 510, so vetor3 and the switch key match.
                auxline = 510;
                auxline1 = 510;
                auxline2 = 512;
                auxline3 = 518;
                // auxline4 (430, 28 into the record) is only the position of the five-character
                // marker checked for company codes 570, 571, 572 and 573. For other codes it is
                // never read or advanced.
                auxline4 = 430;
                auxline5 = 472;
                auxline6 = 655;
                // auxline7 (548, 146 into the record) is the credit-date position, and the shift
                // below may move it.
                auxline7 = 548;
                auxline8 = 668;
                auxline9 = 603;
                auxline10 = 642;
                auxline11 = 681;

                // For codes 543, 556, 559 and 607 the credit-date index moves 149 later before the
                // loop starts, from 548 to 697 for the first record. Each pass only adds 402 to
                // it, so the shift holds for every record.
                if ((p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "543") || (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "556") ||
                     (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "559") || (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "607"))
                {
                    auxline7 = auxline7 + 149;
                }

                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // For these four company codes, a record whose five characters at auxline4
                    // read qrpix in any letter case is skipped. The session is read on every pass,
                    // so the entry must exist.
                    if ((p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "570") || (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "571") ||
                        (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "572") || (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "573"))
                    {
                        string qrpix = cLine.Substring(auxline4, 5);

                        // ToLower makes the test case-insensitive, so QRPIX and QrPix also skip
                        // the record.
                        if (qrpix.ToLower().Equals("qrpix"))
                        {
                            // A skipped record must still move every offset by 402, or all later
                            // reads would stay on it. The slot at cont keeps its defaults (null
                            // text, 0 amounts, false flag), and the skip still uses one of the
                            // QuantidadeOcorrencias passes.
                            auxline += 402;
                            auxline1 += 402;
                            auxline2 += 402;
                            auxline3 += 402;
                            auxline4 += 402;
                            auxline5 += 402;
                            auxline6 += 402;
                            auxline7 += 402;
                            auxline8 += 402;
                            auxline9 += 402;
                            auxline10 += 402;
                            auxline11 += 402;
                            continue;
                        }
                        else
                        {
                            // For records that are not skipped only the marker offset advances
                            // here; each field offset advances after its own read below.
                            auxline4 += 402;
                        }
                    }

                    // Return code at 510, 108 into the record.
                    vetor3[cont] = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;
                    // Document number: ten characters at 518.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline3, 10));
                    auxline3 += 402;


                    // With carteira 09 the eleven-character own number is read one character
                    // later, from 473 instead of 472 for the first record. Both paths advance
                    // auxline5 by the same 402.
                    if (carteira == "09")
                    {
                        vetor2[cont] = Convert.ToString(cLine.Substring(auxline5 + 1, 11));
                        auxline5 += 402;
                    }
                    else
                    {
                        vetor2[cont] = Convert.ToString(cLine.Substring(auxline5, 11));
                        auxline5 += 402;
                    }

                    // Discount: 11 + 2 digits at 642.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline10, 11) + "," + cLine.Substring(auxline10 + 11, 2));
                    // The discount is rounded to two decimal places in this layout.
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline10 += 402;
                    // vetor12 as 10 + 2 digits at 681.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline11, 10) + "," + cLine.Substring(auxline11 + 10, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline11 += 402;
                    // vetor10 from 603, 201 into the record.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline9, 11) + "," + cLine.Substring(auxline9 + 11, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline9 += 402;
                    // vetor11 as 5 + 2 digits at 668, so at most 99999.99.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline8, 5) + "," + cLine.Substring(auxline8 + 5, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline8 += 402;
                    // Paid amount from 655.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline6, 11) + "," + cLine.Substring(auxline6 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline6 += 402;
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512.
                    aux1 = Convert.ToString(cLine.Substring(auxline2, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline2 += 402;
                    // Credit date from auxline7: 548 for the first record, or 697 under the shift
                    // above.
                    aux3 = Convert.ToString(cLine.Substring(auxline7, 6));
                    // Only a field that is neither 000000 after trimming nor entirely spaces is
                    // parsed. Six spaces or 000000 are stored exactly as read, spaces included, so
                    // vetor8 can hold blank text.
                    if (aux3.Trim().ToString() != "000000" && aux3.Replace(" ", "") != "")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(4, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }

                    // Company 636 replaces the credit date with the field 149 characters past
                    // auxline7. 636 is not among the shifted codes, so that is 697 for the first
                    // record. Blank or zero text is stored raw, and anything else is reformatted.
                    if (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "636")
                    {
                        aux2 = Convert.ToString(cLine.Substring(auxline7 + 149, 6));
                        if (aux2.Trim() != string.Empty && aux2.Trim().ToString() != "000000")
                        {
                            aux2 = Convert.ToString(string.Format(aux2.Substring(0, 2) + "/" + aux2.Substring(2, 2) + "/" + aux2.Substring(4, 2)));
                            aux2 = Convert.ToDateTime(aux2).ToString("dd/MM/yyyy");
                        }
                        aux3 = Convert.ToString(aux2);
                    }

                    vetor8[cont] = Convert.ToString(aux3);
                    // vetor14 always comes from the later position. For the shifted codes auxline7
                    // already includes the 149; for the rest 149 is added here. With the first
                    // record both branches read index 697.
                    if ((p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "543") || (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "556") ||
                     (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "559") || (p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "607"))
                    {
                        aux2 = Convert.ToString(cLine.Substring(auxline7, 6));
                        if (aux2.Trim() != string.Empty && aux2.Trim().ToString() != "000000")
                        {
                            aux2 = Convert.ToString(string.Format(aux2.Substring(0, 2) + "/" + aux2.Substring(2, 2) + "/" + aux2.Substring(4, 2)));
                            aux2 = Convert.ToDateTime(aux2).ToString("dd/MM/yyyy");
                        }
                        // For the shifted codes vetor8 and vetor14 come from the same characters,
                        // so they hold the same text.
                        vetor14[cont] = Convert.ToString(aux2);
                    }
                    else
                    {
                        aux2 = Convert.ToString(cLine.Substring(auxline7 + 149, 6));
                        if (aux2.Trim() != string.Empty && aux2.Trim().ToString() != "000000")
                        {
                            aux2 = Convert.ToString(string.Format(aux2.Substring(0, 2) + "/" + aux2.Substring(2, 2) + "/" + aux2.Substring(4, 2)));
                            aux2 = Convert.ToDateTime(aux2).ToString("dd/MM/yyyy");
                        }
                        vetor14[cont] = Convert.ToString(aux2);
                    }
                    // auxline7 advances only after every read that uses it (the credit date, the
                    // 636 override and vetor14), so all of them see the same record.
                    auxline7 += 402;
                    // Switch key at 510, the same characters as vetor3.
                    aux = Convert.ToString(cLine.Substring(auxline1, 2));
                    auxline1 += 402;

                    // 237 descriptions. Codes with no case leave vetor4 null.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Rejeitada";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação Normal";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Conf. Exc. Cadastro Pagador Débito";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Rej. Ped. Exc. Cadastro de Pagador Débito";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixado Automat. via Arquivo";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Baixado conforme instruções da Agência";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "Em Ser - Arquivo de Títulos Pendentes";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Abatimento Concedido";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Vencimento Alterado";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Liquidação em Cartório";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "Título Pago em Cheque - Vinculado";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "Liquidação após Baixa ou Título não Registrado";
                                break;
                            }

                        case ("18"):
                            {
                                vetor4[cont] = "Acerto de Depositária";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirmação Receb. Inst. de Protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução Sustação de Protesto";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "Acerto do Controle do Participante";
                                break;
                            }

                        case ("22"):
                            {
                                vetor4[cont] = "Título com Pagamento Cancelado";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Entrada do Título em Cartório";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Entrada Rejeitada por CEP Irregular";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "Confirmação Receb.Inst.de Protesto Falimentar";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "Baixa Rejeitada";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Débito de Tarifas/Custas";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "Ocorrências do Pagador";
                                break;
                            }

                        case ("30"):
                            {
                                vetor4[cont] = "Alteração de Outros Dados Rejeitados";
                                break;
                            }

                        case ("31"):
                            {
                                vetor4[cont] = "Confirmado Inclusão Cadastro Pagador";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "Instrução Rejeitada";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "Confirmação Pedido Alteração Outros Dados";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "Retirado de Cartório e Manutenção Carteira";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Desagendamento do Débito Automático";
                                break;
                            }


                        case ("37"):
                            {
                                vetor4[cont] = "Rejeitado Inclusão Cadastro Pagador";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Confirmado Alteração Pagador";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "Rejeitado Alteração Cadastro Pagador";
                                break;
                            }

                        case ("40"):
                            {
                                vetor4[cont] = "Estorno de Pagamento";
                                break;
                            }

                        case ("55"):
                            {
                                vetor4[cont] = "Sustado Judicial";
                                break;
                            }

                        case ("68"):
                            {
                                vetor4[cont] = "Acerto dos Dados do Rateio de Crédito";
                                break;
                            }

                        case ("69"):
                            {
                                vetor4[cont] = "Cancelamento de Rateio";
                                break;
                            }

                        case ("73"):
                            {
                                vetor4[cont] = "Confirmação Receb. Pedido de Negativação";
                                break;
                            }

                        case ("74"):
                            {
                                vetor4[cont] = "Confir Pedido de Excl de Negat";
                                break;
                            }
                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 707 layout: the same field widths and description table as 237, with its own offsets
            // and no session-based branches, so it never reads the session.
            if (banco == "707")
            {
                auxline = 510;
                auxline1 = 510;
                auxline2 = 512;
                auxline3 = 518;
                // auxline4 (472, 70 into the record) is the own-number position in this block.
                auxline4 = 472;
                auxline5 = 554;
                auxline6 = 548;
                auxline7 = 668;
                auxline8 = 603;
                auxline9 = 642;
                auxline10 = 681;
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Return code at 510; auxline1 starts at the same index, so the switch key
                    // matches it.
                    vetor3[cont] = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline3, 10));
                    auxline3 += 402;


                    // As in 237, carteira 09 reads the eleven-character own number one character
                    // later.
                    if (carteira == "09")
                    {
                        vetor2[cont] = Convert.ToString(cLine.Substring(auxline4 + 1, 11));
                        auxline4 += 402;
                    }
                    else
                    {
                        vetor2[cont] = Convert.ToString(cLine.Substring(auxline4, 11));
                        auxline4 += 402;
                    }

                    // Discount: 11 + 2 digits at 642.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline9, 11) + "," + cLine.Substring(auxline9 + 11, 2));
                    // The discount is rounded to two decimal places here as well.
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline9 += 402;
                    // vetor12 as 10 + 2 digits at 681.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline10, 10) + "," + cLine.Substring(auxline10 + 10, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline10 += 402;
                    // vetor10 from 603.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline8, 11) + "," + cLine.Substring(auxline8 + 11, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline8 += 402;
                    // vetor11 as 5 + 2 digits at 668.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline7, 5) + "," + cLine.Substring(auxline7 + 5, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline7 += 402;
                    // Paid amount from 554, 152 into the record, not the 655 used by most of the
                    // 402-step blocks.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline5, 11) + "," + cLine.Substring(auxline5 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline5 += 402;
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512.
                    aux1 = Convert.ToString(cLine.Substring(auxline2, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline2 += 402;
                    // Credit date at 548, 146 into the record, with no company shift.
                    aux3 = Convert.ToString(cLine.Substring(auxline6, 6));
                    // Blank or 000000 fields are stored as read; the rest are reformatted to
                    // dd/MM/yyyy.
                    if (aux3.Trim().ToString() != "000000" && aux3.Replace(" ", "") != "")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(4, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline6 += 402;
                    // Switch key at 510.
                    aux = Convert.ToString(cLine.Substring(auxline1, 2));
                    auxline1 += 402;

                    // Same texts and codes as the 237 table.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Rejeitada";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação Normal";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Conf. Exc. Cadastro Pagador Débito";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Rej. Ped. Exc. Cadastro de Pagador Débito";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixado Automat. via Arquivo";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Baixado conforme instruções da Agência";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "Em Ser - Arquivo de Títulos Pendentes";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Abatimento Concedido";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Vencimento Alterado";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Liquidação em Cartório";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "Título Pago em Cheque - Vinculado";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "Liquidação após Baixa ou Título não Registrado";
                                break;
                            }

                        case ("18"):
                            {
                                vetor4[cont] = "Acerto de Depositária";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirmação Receb. Inst. de Protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução Sustação de Protesto";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "Acerto do Controle do Participante";
                                break;
                            }

                        case ("22"):
                            {
                                vetor4[cont] = "Título com Pagamento Cancelado";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Entrada do Título em Cartório";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Entrada Rejeitada por CEP Irregular";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "Confirmação Receb.Inst.de Protesto Falimentar";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "Baixa Rejeitada";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Débito de Tarifas/Custas";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "Ocorrências do Pagador";
                                break;
                            }

                        case ("30"):
                            {
                                vetor4[cont] = "Alteração de Outros Dados Rejeitados";
                                break;
                            }

                        case ("31"):
                            {
                                vetor4[cont] = "Confirmado Inclusão Cadastro Pagador";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "Instrução Rejeitada";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "Confirmação Pedido Alteração Outros Dados";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "Retirado de Cartório e Manutenção Carteira";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Desagendamento do Débito Automático";
                                break;
                            }


                        case ("37"):
                            {
                                vetor4[cont] = "Rejeitado Inclusão Cadastro Pagador";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Confirmado Alteração Pagador";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "Rejeitado Alteração Cadastro Pagador";
                                break;
                            }

                        case ("40"):
                            {
                                vetor4[cont] = "Estorno de Pagamento";
                                break;
                            }

                        case ("55"):
                            {
                                vetor4[cont] = "Sustado Judicial";
                                break;
                            }

                        case ("68"):
                            {
                                vetor4[cont] = "Acerto dos Dados do Rateio de Crédito";
                                break;
                            }

                        case ("69"):
                            {
                                vetor4[cont] = "Cancelamento de Rateio";
                                break;
                            }

                        case ("73"):
                            {
                                vetor4[cont] = "Confirmação Receb. Pedido de Negativação";
                                break;
                            }

                        case ("74"):
                            {
                                vetor4[cont] = "Confir Pedido de Excl de Negat";
                                break;
                            }
                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 756 layout: a 484-character step per occurrence, eight-character dates, and for
            // company 517 a paid amount taken from separately split lines.
            if (banco == "756")
            {
                // auxline and auxline1 both start at 499, 15 into the block that begins at 484.
                // auxline9 and auxline10 share 743.
                auxline = 499;
                auxline1 = 499;
                auxline2 = 542;
                auxline3 = 521;
                auxline4 = 565;
                auxline5 = 863;
                auxline6 = 871;
                auxline7 = 758;
                auxline8 = 818;
                auxline9 = 743;
                auxline10 = 743;

                // The content is split into lines on CRLF or LF, used only by the company 517
                // path. StringSplitOptions.None keeps empty entries, so no line is dropped.
                string[] linhas = cLine.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                List<string> linhasU = new List<string>();

                foreach (string linha in linhas)
                {
                    // A line is kept when its character at index 13 is U. The length check stops
                    // Substring throwing on short or empty lines. linhasU keeps file order, which
                    // is the order occurrences will consume it.
                    if (linha.Length >= 14 && linha.Substring(13, 1) == "U")
                    {
                        linhasU.Add(linha);
                    }
                }

                // indexLinhaU moves through linhasU one step for each occurrence that takes the
                // company 517 path.
                int indexLinhaU = 0;


                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Return code at 499.
                    vetor3[cont] = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 484;
                    // Fifteen characters at 542, 58 into the block.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 15));
                    auxline2 += 484;
                    // Twenty characters at 521, 37 into the block.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 20));
                    auxline3 += 484;

                    // Company 517 takes the paid amount from the U lines instead of the fixed
                    // offset. The null test means a missing session entry takes the fixed-offset
                    // path rather than throwing.
                    if (p.Session[C_ADMIN_EMPRESA_CODIGO] != null && p.Session[C_ADMIN_EMPRESA_CODIGO].ToString() == "517")
                    {
                        // Regime de Caixa
                        double valorPagoRecebido = 0;
                        // If there are fewer U lines than occurrences, the extra occurrences keep
                        // 0 and so end with vetor9 false.
                        if (indexLinhaU < linhasU.Count)
                        {
                            string linhaU = linhasU[indexLinhaU];
                            string strValorRecebidoCaixa = linhaU.Substring(77, 15); // Os 15 primeiros caracteres pós a posição 77
                            // The fifteen characters split into 13 integer and 2 decimal digits.
                            // Example: 000000001234556 gives 0000000012345,56, that is 12345.56
                            // under a comma-decimal culture.
                            valorPagoRecebido = Convert.ToDouble(strValorRecebidoCaixa.Substring(0, 13)
                                + "," + strValorRecebidoCaixa.Substring(13, 2));
                            valorPagoRecebido = Math.Round(valorPagoRecebido, 2);
                            // The pre-increment and the assignment together add exactly one.
                            indexLinhaU = ++indexLinhaU;
                        }

                        vetor6[cont] = valorPagoRecebido;
                    }
                    else
                    {
                        // Regime de Competência
                        vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 13) + "," + cLine.Substring(auxline4 + 13, 2));
                        vetor6[cont] = Math.Round(vetor6[cont], 2);
                        // Only this path advances auxline4. The U-line path never reads it, so the
                        // two paths never share that offset.
                        auxline4 += 484;
                    }
                    
                    // Paid flag from the rounded amount, whichever path produced it.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }
                    // Discount is 15 + 2 digits at 758 in this layout.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline7, 15) + "," + cLine.Substring(auxline7 + 15, 2));
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline7 += 484;
                    // vetor12 as 10 + 2 digits at 818.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline8, 10) + "," + cLine.Substring(auxline8 + 10, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline8 += 484;
                    // vetor10 as 13 + 2 digits at 743.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline9, 13) + "," + cLine.Substring(auxline9 + 13, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline9 += 484;
                    // vetor11 as 5 + 2 digits from the same 743, so it reads the first seven
                    // characters of the field vetor10 just used.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline10, 5) + "," + cLine.Substring(auxline10 + 5, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline10 += 484;
                    // Occurrence date: eight characters at 863 in day, month, four-digit year
                    // order.
                    aux1 = Convert.ToString(cLine.Substring(auxline5, 8));
                    // Only characters 6 and 7 of the year are kept, giving dd/MM/yy. The century
                    // is then supplied by the culture's two-digit-year rule during the parse.
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(6, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline5 += 484;
                    // Credit date: eight characters at 871.
                    aux3 = Convert.ToString(cLine.Substring(auxline6, 8));
                    // A zero date is stored as its raw eight characters. Any other value goes
                    // through the same two-digit-year rebuild.
                    if (aux3.Trim().ToString() != "00000000")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(6, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline6 += 484;
                    // Switch key at 499, the same characters as vetor3.
                    aux = Convert.ToString(cLine.Substring(auxline1, 2));
                    auxline1 += 484;

                    // TrimStart drops leading spaces. The cases are two-digit strings, so a value
                    // such as " 6" becomes 6, matches nothing and reaches default.
                    switch (aux.TrimStart())
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Rejeitada";
                                break;
                            }


                        case ("04"):
                            {
                                vetor4[cont] = "Transferência de Carteira/Enrada";
                                break;
                            }


                        case ("05"):
                            {
                                vetor4[cont] = "Transferência de Carteira/Baixa";
                                break;
                            }


                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação Normal";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Conf. Exc. Cadastro Pagador Débito";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Rej. Ped. Exc. Cadastro de Pagador Débito";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixado Automat. via Arquivo";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Baixado conforme instruções da Agência";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "Em Ser - Arquivo de Títulos Pendentes";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Abatimento Concedido";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Vencimento Alterado";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Liquidação em Cartório";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "Título Pago em Cheque - Vinculado";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "Liquidação após Baixa ou Título não Registrado";
                                break;
                            }

                        case ("18"):
                            {
                                vetor4[cont] = "Acerto de Depositária";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirmação Receb. Inst. de Protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução Sustação de Protesto";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "Acerto do Controle do Participante";
                                break;
                            }

                        case ("22"):
                            {
                                vetor4[cont] = "Título com Pagamento Cancelado";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Entrada do Título em Cartório";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Entrada Rejeitada por CEP Irregular";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "Confirmação Receb.Inst.de Protesto Falimentar";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "Baixa Rejeitada";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Débito de Tarifas/Custas";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "Ocorrências do Pagador";
                                break;
                            }

                        case ("30"):
                            {
                                vetor4[cont] = "Alteração de Outros Dados Rejeitados";
                                break;
                            }

                        case ("31"):
                            {
                                vetor4[cont] = "Confirmado Inclusão Cadastro Pagador";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "Instrução Rejeitada";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "Confirmação Pedido Alteração Outros Dados";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "Retirado de Cartório e Manutenção Carteira";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Desagendamento do Débito Automático";
                                break;
                            }


                        case ("37"):
                            {
                                vetor4[cont] = "Rejeitado Inclusão Cadastro Pagador";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Confirmado Alteração Pagador";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "Rejeitado Alteração Cadastro Pagador";
                                break;
                            }

                        case ("40"):
                            {
                                vetor4[cont] = "Estorno de Pagamento";
                                break;
                            }

                        case ("48"):
                            {
                                vetor4[cont] = "Confirmação de instrução de transferência de carteira/modalidade de cobrança";
                                break;
                            }

                        case ("55"):
                            {
                                vetor4[cont] = "Sustado Judicial";
                                break;
                            }

                        case ("68"):
                            {
                                vetor4[cont] = "Acerto dos Dados do Rateio de Crédito";
                                break;
                            }

                        case ("69"):
                            {
                                vetor4[cont] = "Cancelamento de Rateio";
                                break;
                            }

                        case ("73"):
                            {
                                vetor4[cont] = "Confirmação Receb. Pedido de Negativação";
                                break;
                            }

                        case ("74"):
                            {
                                vetor4[cont] = "Confir Pedido de Excl de Negat";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 637 layout. auxline4 and auxline5 both start at 655, so vetor6 and vetor12 get the
            // same amount. This block never writes vetor10, so its entries stay 0.
            if (banco == "637")
            {
                auxline = 510;
                auxline1 = 512;
                auxline2 = 518;
                auxline3 = 496;
                auxline4 = 655;
                auxline5 = 655;
                auxline6 = 787;
                auxline7 = 668;
                auxline8 = 642;
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // vetor3 and the switch key both read auxline, which advances only once, after
                    // the later read, so both hold the same two characters.
                    vetor3[cont] = Convert.ToString(cLine.Substring(auxline, 2));
                    // Document number: ten characters at 518.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 10));
                    auxline2 += 402;
                    // Own number: thirteen characters at 496, 94 into the record.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 13));
                    auxline3 += 402;
                    // Discount: 11 + 2 digits at 642.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline8, 11) + "," + cLine.Substring(auxline8 + 11, 2));
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline8 += 402;
                    // vetor11 as 11 + 2 digits at 668.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline7, 11) + "," + cLine.Substring(auxline7 + 11, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline7 += 402;
                    // vetor12 from 655, the same characters parsed for the paid amount next.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline5, 11) + "," + cLine.Substring(auxline5 + 11, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline5 += 402;
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 11) + "," + cLine.Substring(auxline4 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline4 += 402;
                    // Paid flag from the rounded amount. The code check below can still clear it.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512.
                    aux1 = Convert.ToString(cLine.Substring(auxline1, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline1 += 402;
                    // Credit date at 787, 385 into the record.
                    aux3 = Convert.ToString(cLine.Substring(auxline6, 6));
                    if (aux3.ToString() != "000000")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(4, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline6 += 402;
                    // Same index as vetor3 above; auxline advances only here.
                    aux = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;
                    // Codes 03, 15 and 16 clear the paid flag whatever the amount. Example: code
                    // 03 with 150.00 ends with vetor9 false.
                    if (aux == "03" || aux == "15" || aux == "16")
                    {
                        vetor9[cont] = false;
                    }

                    // 637 descriptions. The flag override above does not depend on whether the
                    // code has a case here.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Rejeitada";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "Campo Livre Alterado";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação Normal";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Liquidação em Cartório";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixa Automática";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Baixa por ter sido liquidado";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Confirma Abatimento";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Vencimento Alterado";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Baixa Rejeitada";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "Instrução Rejeitada";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirma Recebimento de Ordem de Protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Confirma Recebimento de Ordem de Sustação";
                                break;
                            }

                        case ("22"):
                            {
                                vetor4[cont] = "Seu número alterado";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Título enviado para cartório";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Confirma recebimento de ordem de não protestar";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Débito de Tarifas/Custas – Correspondentes ";
                                break;
                            }

                        case ("40"):
                            {
                                vetor4[cont] = "Tarifa de Entrada (debitada na Liquidação)";
                                break;
                            }

                        case ("43"):
                            {
                                vetor4[cont] = "Baixado por ter sido protestado";
                                break;
                            }

                        case ("96"):
                            {
                                vetor4[cont] = "Tarifa Sobre Instruções – Mês anterior";
                                break;
                            }

                        case ("97"):
                            {
                                vetor4[cont] = "Tarifa Sobre Baixas – Mês Anterior";
                                break;
                            }

                        case ("98"):
                            {
                                vetor4[cont] = "Tarifa Sobre Entradas – Mês Anterior";
                                break;
                            }

                        case ("99"):
                            {
                                vetor4[cont] = "Tarifa Sobre Instruções de Protesto/Sustação – Mês Anterior";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 748 layout: the return code is fixed to 000, and the discount, vetor12 and vetor10
            // use 13 + 2 digits. The credit date is an eight-character year-first field.
            if (banco == "748")
            {
                auxline = 510;
                auxline1 = 512;
                auxline2 = 518;
                auxline3 = 449;
                auxline4 = 655;
                auxline5 = 730;
                auxline6 = 681;
                auxline7 = 668;
                auxline8 = 642;
                auxline9 = 629;
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Fixed 000, as in the 033 block; only the description reflects the code.
                    vetor3[cont] = "000";
                    // Document number: ten characters at 518.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 10));
                    auxline2 += 402;
                    // Own number: eight characters at 449, 47 into the record.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 8));
                    auxline3 += 402;
                    // Discount as 13 + 2 digits at 642, so fields up to fifteen characters.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline8, 13) + "," + cLine.Substring(auxline8 + 13, 2));
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline8 += 402;
                    // vetor12 as 13 + 2 digits at 629. It ends at 643, overlapping the discount's
                    // first two characters.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline9, 13) + "," + cLine.Substring(auxline9 + 13, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline9 += 402;
                    // vetor10 as 13 + 2 digits at 668.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline7, 13) + "," + cLine.Substring(auxline7 + 13, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline7 += 402;
                    // vetor11 as 11 + 2 digits at 681.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline6, 11) + "," + cLine.Substring(auxline6 + 11, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline6 += 402;
                    // Paid amount as 11 + 2 digits at 655.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 11) + "," + cLine.Substring(auxline4 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline4 += 402;
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512.
                    aux1 = Convert.ToString(cLine.Substring(auxline1, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline1 += 402;
                    // Credit date: eight characters at 730, 328 into the record.
                    aux3 = Convert.ToString(cLine.Substring(auxline5, 8));
                    // 00000000 or eight spaces are stored as read; anything else is parsed.
                    if (aux3.ToString() != "00000000" && aux3 != string.Empty && aux3.ToString() != "        ")
                    {
                        // The field is read as yyyyMMdd and rebuilt day first: characters 6–7,
                        // then 4–5, then 0–3, giving dd/MM/yyyy for the parse.
                        aux3 = Convert.ToString(string.Format(aux3.Substring(6, 2) + "/" + aux3.Substring(4, 2) + "/" + aux3.Substring(0, 4)));
                        dt = Convert.ToDateTime(aux3);
                        // Stored year first as yyyy/MM/dd, unlike the day-first text other blocks
                        // put in vetor8. The slash prints the culture's date separator.
                        aux3 = dt.ToString("yyyy/MM/dd");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline5 += 402;
                    // Switch key at 510.
                    aux = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;

                    // 748 descriptions. Codes without a case leave vetor4 null.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Rejeitada";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação Normal";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "ntenção de pagamento";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixado automaticamente via arquivo";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Baixado conforme instruções da cooperativa";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Abatimento concedido";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Vencimento Alterado";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Liquidação em cartório";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "Liquidação após baixa";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirmação de recebimento de instrução de protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Confirmação de recebimento de instrução de sustação de protesto";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Entrada de título em cartório";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Entrada rejeitada por CEP irregular";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "Baixa rejeitada";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Tarifa ";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "Rejeição do pagador";
                                break;
                            }

                        case ("30"):
                            {
                                vetor4[cont] = "Alteração rejeitada";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "Instrução rejeitada";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "Confirmação de pedido de alteraç]ao de outros dados";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "Retirada de cartório e manutenção em carteira";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Aceite do pagador";
                                break;
                            }

                        case ("78"):
                            {
                                vetor4[cont] = "Confirmação de recebimento de pedido de negativação";
                                break;
                            }

                        case ("79"):
                            {
                                vetor4[cont] = "Confirmação de recebimento de pedido de exclusão de negativação";
                                break;
                            }

                        case ("80"):
                            {
                                vetor4[cont] = "Confirmação de entrada de negativação ";
                                break;
                            }

                        case ("81"):
                            {
                                vetor4[cont] = "Entrada de negativação rejeitada";
                                break;
                            }

                        case ("82"):
                            {
                                vetor4[cont] = "Confirmação de exclusão de negativação ";
                                break;
                            }

                        case ("83"):
                            {
                                vetor4[cont] = "Exclusão de negativação rejeitada";
                                break;
                            }

                        case ("84"):
                            {
                                vetor4[cont] = "Exclusão de negativação por outros motivos ";
                                break;
                            }

                        case ("85"):
                            {
                                vetor4[cont] = "Ocorrência informacional por outros motivos";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 336 uses exactly the 748 offsets, widths and year-first credit date; only the
            // description table differs.
            if (banco == "336")
            {
                auxline = 510;
                auxline1 = 512;
                auxline2 = 518;
                auxline3 = 449;
                auxline4 = 655;
                auxline5 = 730;
                auxline6 = 681;
                auxline7 = 668;
                auxline8 = 642;
                auxline9 = 629;
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Fixed 000, as in 748.
                    vetor3[cont] = "000";
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 10));
                    auxline2 += 402;
                    // Own number: eight characters at 449.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 8));
                    auxline3 += 402;
                    // Discount as 13 + 2 digits at 642.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline8, 13) + "," + cLine.Substring(auxline8 + 13, 2));
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline8 += 402;
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline9, 13) + "," + cLine.Substring(auxline9 + 13, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline9 += 402;
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline7, 13) + "," + cLine.Substring(auxline7 + 13, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline7 += 402;
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline6, 11) + "," + cLine.Substring(auxline6 + 11, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline6 += 402;
                    // Paid amount from 655.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 11) + "," + cLine.Substring(auxline4 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline4 += 402;
                    // Paid flag from the rounded amount.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512.
                    aux1 = Convert.ToString(cLine.Substring(auxline1, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline1 += 402;
                    // Eight-character credit date at 730, handled as in 748.
                    aux3 = Convert.ToString(cLine.Substring(auxline5, 8));
                    if (aux3.ToString() != "00000000" && aux3 != string.Empty && aux3.ToString() != "        ")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(6, 2) + "/" + aux3.Substring(4, 2) + "/" + aux3.Substring(0, 4)));
                        dt = Convert.ToDateTime(aux3);
                        // Year-first output, as in 748.
                        aux3 = dt.ToString("yyyy/MM/dd");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline5 += 402;
                    // Switch key at 510.
                    aux = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;

                    // 336 descriptions.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Rejeitada";
                                break;
                            }

                        case ("04"):
                            {
                                vetor4[cont] = "Alteração de Dados (Entrada)";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "Alteração de Dados (Baixa)";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação Normal";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Liquidação após Baixa";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Liquidação em Cartório";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixa Simples";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "Baixa comandada do cliente arquivo";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Abatimento concedido";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Abatimento Cancelado";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Vencimento Alterado";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Liquidação em cartório";
                                break;
                            }

                        case ("16"):
                            {
                                vetor4[cont] = "Instrução rejeitada";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "Alterações de dados rejeitados";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirmação instrução de protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Confirmação instrução de sustação de protesto";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "Confirma instrução de não protestar";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Protesto enviado a cartório";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "Sacado nao retirou boleto eletronicamente,enviado para correio";
                                break;
                            }

                        case ("32"):
                            {
                                vetor4[cont] = "Baixa por ter sido protestado";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Alegações do sacado";
                                break;
                            }

                        case ("36"):
                            {
                                vetor4[cont] = "Custas de Edital";
                                break;
                            }

                        case ("37"):
                            {
                                vetor4[cont] = "Custas de sustação judicial";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Título sustado judicialmente";
                                break;
                            }

                        case ("65"):
                            {
                                vetor4[cont] = "Pagamento com Cheque - Aguardando compensação";
                                break;
                            }

                        case ("69"):
                            {
                                vetor4[cont] = "Cancelamento de Liquidação por Cheque Devolvido";
                                break;
                            }

                        case ("71"):
                            {
                                vetor4[cont] = "Protesto cancelado pelo Cartório";
                                break;
                            }

                        case ("72"):
                            {
                                vetor4[cont] = "Baixa Operacional";
                                break;
                            }

                        case ("74"):
                            {
                                vetor4[cont] = "Cancelamento da Baixa Operacional";
                                break;
                            }

                        case ("75"):
                            {
                                vetor4[cont] = "Pagamento Parcial";
                                break;
                            }

                        case ("90"):
                            {
                                vetor4[cont] = "Instrução de Protesto Rejeitada";
                                break;
                            }

                        case ("95"):
                            {
                                vetor4[cont] = "Troca Uso Empresa";
                                break;
                            }

                        case ("96"):
                            {
                                vetor4[cont] = " Emissão Extrato Mov. Carteira";
                                break;
                            }

                        case ("97"):
                            {
                                vetor4[cont] = "Tarifa de sustação de protesto";
                                break;
                            }

                        case ("98"):
                            {
                                vetor4[cont] = "Tarifa de protesto";
                                break;
                            }

                        case ("99"):
                            {
                                vetor4[cont] = "Custas de protesto";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 422 again repeats the 748 offsets, widths and date handling, with its own
            // description table.
            if (banco == "422")
            {
                auxline = 510;
                auxline1 = 512;
                auxline2 = 518;
                auxline3 = 449;
                auxline4 = 655;
                auxline5 = 730;
                auxline6 = 681;
                auxline7 = 668;
                auxline8 = 642;
                auxline9 = 629;
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Fixed 000, as in 748.
                    vetor3[cont] = "000";
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 10));
                    auxline2 += 402;
                    // Own number: eight characters at 449.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 8));
                    auxline3 += 402;
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline8, 13) + "," + cLine.Substring(auxline8 + 13, 2));
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline8 += 402;
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline9, 13) + "," + cLine.Substring(auxline9 + 13, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline9 += 402;
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline7, 13) + "," + cLine.Substring(auxline7 + 13, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline7 += 402;
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline6, 11) + "," + cLine.Substring(auxline6 + 11, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline6 += 402;
                    // Paid amount from 655.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 11) + "," + cLine.Substring(auxline4 + 11, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline4 += 402;
                    // Paid flag from the rounded amount.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Occurrence date ddMMyy at 512.
                    aux1 = Convert.ToString(cLine.Substring(auxline1, 6));
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(4, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline1 += 402;
                    // Eight-character credit date at 730, handled as in 748.
                    aux3 = Convert.ToString(cLine.Substring(auxline5, 8));
                    if (aux3.ToString() != "00000000" && aux3 != string.Empty && aux3.ToString() != "        ")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(6, 2) + "/" + aux3.Substring(4, 2) + "/" + aux3.Substring(0, 4)));
                        dt = Convert.ToDateTime(aux3);
                        // Year-first output, as in 748.
                        aux3 = dt.ToString("yyyy/MM/dd");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline5 += 402;
                    // Switch key at 510.
                    aux = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 402;

                    // 422 descriptions. Codes 38 and 43 give the same text, so only vetor4 cannot
                    // tell them apart.
                    switch (aux)
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "ENTRADA CONFIRMADA";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "ENTRADA REJEITADA";
                                break;
                            }

                        case ("04"):
                            {
                                vetor4[cont] = "TRANSFERÊNCIA DE CARTEIRA (ENTRADA)";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "TRANSFERÊNCIA DE CARTEIRA (BAIXA)";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "LIQUIDAÇÃO NORMAL";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "TITULO BAIXADO AUTOMATICAMENTE";
                                break;
                            }

                        case ("10"):
                            {
                                vetor4[cont] = "TITULO BAIXADO CONFORME SOLICITAÇÃO";
                                break;
                            }

                        case ("11"):
                            {
                                vetor4[cont] = "TÍTULOS EM SER (PARA ARQUIVO MENSAL)";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "ABATIMENTO CONCEDIDO";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "ABATIMENTO CANCELADO";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "VENCIMENTO ALTERADO";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "LIQUIDAÇÃO EM CARTÓRIO";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO INSTRUÇÃO DE PROTESTO";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO SUSTAR PROTESTO";
                                break;
                            }

                        case ("21"):
                            {
                                vetor4[cont] = "TRANSFERÊNCIA DE BENEFICIÁRIO";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "TÍTULO ENVIADO A CARTÓRIO";
                                break;
                            }

                        case ("36"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO ENVIO DE E-MAIL/SMS";
                                break;
                            }

                        case ("37"):
                            {
                                vetor4[cont] = "ENVIO DE E-MAIL/SMS REJEITADO";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "INTENÇÃO DE PAGAMENTO";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "CANCELAMENTO INTENÇÃO DE PAGAMENTO";
                                break;
                            }

                        case ("40"):
                            {
                                vetor4[cont] = "BAIXA DE TÍTULO PROTESTADO";
                                break;
                            }

                        case ("41"):
                            {
                                vetor4[cont] = "LIQUIDAÇÃO DE TÍTULO BAIXADO";
                                break;
                            }

                        case ("42"):
                            {
                                vetor4[cont] = "DESPESA DE CARTÓRIO";
                                break;
                            }

                        case ("43"):
                            {
                                vetor4[cont] = "INTENÇÃO DE PAGAMENTO";
                                break;
                            }

                        case ("44"):
                            {
                                vetor4[cont] = "ACEITE DO TÍTULO DDA PELO PAGADOR";
                                break;
                            }

                        case ("45"):
                            {
                                vetor4[cont] = "NÃO ACEITE DO TÍTULO DDA PELO PAGADOR";
                                break;
                            }

                        case ("50"):
                            {
                                vetor4[cont] = "BAIXA POR RECEBIMENTO DE QR CODE PIX";
                                break;
                            }

                        case ("51"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO ALTERAÇÃO DO VALOR NOMINAL DO TÍTULO";
                                break;
                            }

                        case ("52"):
                            {
                                vetor4[cont] = "ACERTO DE DATA DE EMISSAO";
                                break;
                            }

                        case ("53"):
                            {
                                vetor4[cont] = "ACERTO DE COD ESPECIE DOCTO";
                                break;
                            }

                        case ("54"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO ALTERACAO SEU NUMERO";
                                break;
                            }

                        case ("56"):
                            {
                                vetor4[cont] = "INSTRUÇÃO NEGATIVAÇÃO ACEITA";
                                break;
                            }

                        case ("57"):
                            {
                                vetor4[cont] = "INSTRUÇÃO BAIXA DE NEGATIVAÇÃO ACEITA";
                                break;
                            }

                        case ("58"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO RECEBIMENTO INSTRUÇÃO NÃO NEGATIVAR";
                                break;
                            }

                        case ("77"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DISPENSA DE JUROS";
                                break;
                            }

                        case ("84"):
                            {
                                vetor4[cont] = "CANCELAMENTO DE INSTRUÇÃO DE DIAS DE BAIXA/DEVOLUÇÃO";
                                break;
                            }

                        case ("85"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO ALTERAÇÃO DE DESCONTO";
                                break;
                            }

                        case ("86"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO CANCELAMENTO DE DESCONTO";
                                break;
                            }

                        case ("87"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO ALTERAÇÃO DE JUROS";
                                break;
                            }

                        case ("89"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DISPENSA DE MULTA";
                                break;
                            }

                        case ("93"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO ALTERAÇÃO DE MULTA";
                                break;
                            }

                        case ("95"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DA ALTERAÇÃO DO VALOR MÍNIMO/PERCENTUAL";
                                break;
                            }

                        case ("96"):
                            {
                                vetor4[cont] = "CONFIRMAÇÃO DA ALTERAÇÃO DO VALOR MÁXIMO/PERCENTUAL";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Codigo de ocorrencia nao reconhecido");
                                break;
                            }
                    }
                }
            }

            // 041 uses the 756 offsets and 484 step, except that the discount starts at 756
            // instead of 758. It has no session check and always reads the paid amount at the
            // fixed offset.
            if (banco == "041")
            {
                auxline = 499;
                auxline1 = 499;
                auxline2 = 542;
                auxline3 = 521;
                auxline4 = 565;
                auxline5 = 863;
                auxline6 = 871;
                auxline7 = 756;
                auxline8 = 818;
                auxline9 = 743;
                auxline10 = 743;
                for (int cont = 0; cont < QuantidadeOcorrencias; cont++)
                {
                    // Return code at 499; auxline1 starts there too, so the switch key matches.
                    vetor3[cont] = Convert.ToString(cLine.Substring(auxline, 2));
                    auxline += 484;
                    // Fifteen characters at 542.
                    vetor1[cont] = Convert.ToString(cLine.Substring(auxline2, 15));
                    auxline2 += 484;
                    // Twenty characters at 521.
                    vetor2[cont] = Convert.ToString(cLine.Substring(auxline3, 20));
                    auxline3 += 484;
                    // Paid amount as 13 + 2 digits at 565, 81 into the block.
                    vetor6[cont] = Convert.ToDouble(cLine.Substring(auxline4, 13) + "," + cLine.Substring(auxline4 + 13, 2));
                    vetor6[cont] = Math.Round(vetor6[cont], 2);
                    auxline4 += 484;
                    // Paid flag from the rounded amount.
                    if (Convert.ToInt32(vetor6[cont]) != 0)
                    {
                        vetor9[cont] = true;
                    }
                    else
                    {
                        vetor9[cont] = false;
                    }

                    // Discount as 15 + 2 digits at 756, two characters before the 756 block's
                    // discount position.
                    vetor13[cont] = Convert.ToDouble(cLine.Substring(auxline7, 15) + "," + cLine.Substring(auxline7 + 15, 2));
                    vetor13[cont] = Math.Round(vetor13[cont], 2);
                    auxline7 += 484;
                    // vetor12 as 10 + 2 digits at 818.
                    vetor12[cont] = Convert.ToDouble(cLine.Substring(auxline8, 10) + "," + cLine.Substring(auxline8 + 10, 2));
                    vetor12[cont] = Math.Round(vetor12[cont], 2);
                    auxline8 += 484;
                    // vetor10 as 13 + 2 digits at 743.
                    vetor10[cont] = Convert.ToDouble(cLine.Substring(auxline9, 13) + "," + cLine.Substring(auxline9 + 13, 2));
                    vetor10[cont] = Math.Round(vetor10[cont], 2);
                    auxline9 += 484;
                    // vetor11 as 5 + 2 digits from the same 743.
                    vetor11[cont] = Convert.ToDouble(cLine.Substring(auxline10, 5) + "," + cLine.Substring(auxline10 + 5, 2));
                    vetor11[cont] = Math.Round(vetor11[cont], 2);
                    auxline10 += 484;
                    aux1 = Convert.ToString(cLine.Substring(auxline5, 8));
                    // Two-digit year from characters 6 and 7, as in 756.
                    aux1 = Convert.ToString(string.Format(aux1.Substring(0, 2) + "/" + aux1.Substring(2, 2) + "/" + aux1.Substring(6, 2)));
                    dt = Convert.ToDateTime(aux1);
                    aux1 = dt.ToString("dd/MM/yyyy");
                    vetor5[cont] = Convert.ToString(aux1);
                    auxline5 += 484;
                    aux3 = Convert.ToString(cLine.Substring(auxline6, 8));
                    // A zero credit date is stored as its raw eight characters.
                    if (aux3.Trim().ToString() != "00000000")
                    {
                        aux3 = Convert.ToString(string.Format(aux3.Substring(0, 2) + "/" + aux3.Substring(2, 2) + "/" + aux3.Substring(6, 2)));
                        dt = Convert.ToDateTime(aux3);
                        aux3 = dt.ToString("dd/MM/yyyy");
                    }
                    vetor8[cont] = Convert.ToString(aux3);
                    auxline6 += 484;
                    // Switch key at 499.
                    aux = Convert.ToString(cLine.Substring(auxline1, 2));
                    auxline1 += 484;

                    // TrimStart as in 756, so keys with a leading space cannot match a two-digit
                    // case.
                    switch (aux.TrimStart())
                    {
                        case ("02"):
                            {
                                vetor4[cont] = "Entrada Confirmada";
                                break;
                            }

                        case ("03"):
                            {
                                vetor4[cont] = "Entrada Rejeitada";
                                break;
                            }


                        case ("04"):
                            {
                                vetor4[cont] = "Transferência de Carteira/Entrada";
                                break;
                            }

                        case ("05"):
                            {
                                vetor4[cont] = "Transferência de Carteira/Baixa";
                                break;
                            }

                        case ("06"):
                            {
                                vetor4[cont] = "Liquidação";
                                break;
                            }

                        case ("07"):
                            {
                                vetor4[cont] = "Confirmação do Recebimento da Instrução de Desconto";
                                break;
                            }

                        case ("08"):
                            {
                                vetor4[cont] = "Confirmação do Recebimento do Cancelamento do Desconto";
                                break;
                            }

                        case ("09"):
                            {
                                vetor4[cont] = "Baixa";
                                break;
                            }


                        case ("11"):
                            {
                                vetor4[cont] = "Títulos em Carteira (Em Ser)";
                                break;
                            }

                        case ("12"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução de Abatimento";
                                break;
                            }

                        case ("13"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução de Cancelamento Abatimento";
                                break;
                            }

                        case ("14"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução Alteração de Vencimento";
                                break;
                            }

                        case ("15"):
                            {
                                vetor4[cont] = "Franco de Pagamento";
                                break;
                            }

                        case ("17"):
                            {
                                vetor4[cont] = "Liquidação Após Baixa ou Liquidação Título Não Registrado";
                                break;
                            }

                        case ("19"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução de Protesto";
                                break;
                            }

                        case ("20"):
                            {
                                vetor4[cont] = "Confirmação Recebimento Instrução de Sustação/Cancelamento de Protesto";
                                break;
                            }

                        case ("23"):
                            {
                                vetor4[cont] = "Remessa a Cartório (Confirmação da Entrada em Cartório)";
                                break;
                            }

                        case ("24"):
                            {
                                vetor4[cont] = "Retirada de Cartório e Manutenção em Carteira";
                                break;
                            }

                        case ("25"):
                            {
                                vetor4[cont] = "Protestado e Baixado (Baixa por Ter Sido Protestado)";
                                break;
                            }

                        case ("26"):
                            {
                                vetor4[cont] = "Instrução Rejeitada";
                                break;
                            }

                        case ("27"):
                            {
                                vetor4[cont] = "Confirmação do Pedido de Alteração de Outros Dados";
                                break;
                            }

                        case ("28"):
                            {
                                vetor4[cont] = "Débito de Tarifas/Custas";
                                break;
                            }

                        case ("29"):
                            {
                                vetor4[cont] = "Ocorrências do Pagador";
                                break;
                            }

                        case ("30"):
                            {
                                vetor4[cont] = "Alteração de Dados Rejeitada";
                                break;
                            }

                        case ("33"):
                            {
                                vetor4[cont] = "Confirmação da Alteração dos Dados do Rateio de Crédito";
                                break;
                            }

                        case ("34"):
                            {
                                vetor4[cont] = "Confirmação do Cancelamento dos Dados do Rateio de Crédito";
                                break;
                            }

                        case ("35"):
                            {
                                vetor4[cont] = "Confirmação do Desagendamento do Débito Automático";
                                break;
                            }

                        case ("36"):
                            {
                                vetor4[cont] = "Confirmação de envio de e-mail/SMS";
                                break;
                            }

                        case ("37"):
                            {
                                vetor4[cont] = "Envio de e-mail/SMS rejeitado";
                                break;
                            }

                        case ("38"):
                            {
                                vetor4[cont] = "Confirmação de alteração do Prazo Limite de Recebimento";
                                break;
                            }

                        case ("39"):
                            {
                                vetor4[cont] = "Confirmação de Dispensa de Prazo Limite de Recebimento";
                                break;
                            }

                        case ("40"):
                            {
                                vetor4[cont] = "Confirmação da alteração do número do título dado pelo Beneficiário";
                                break;
                            }

                        case ("41"):
                            {
                                vetor4[cont] = "Confirmação da alteração do número controle do Participante";
                                break;
                            }

                        case ("42"):
                            {
                                vetor4[cont] = "Confirmação da alteração dos dados do Pagador";
                                break;
                            }

                        case ("43"):
                            {
                                vetor4[cont] = "Confirmação da alteração dos dados do Sacador/Avalista";
                                break;
                            }

                        case ("44"):
                            {
                                vetor4[cont] = "Título pago com cheque devolvido";
                                break;
                            }

                        case ("45"):
                            {
                                vetor4[cont] = "Título pago com cheque compensado";
                                break;
                            }

                        case ("46"):
                            {
                                vetor4[cont] = "Instrução para cancelar protesto confirmada";
                                break;
                            }

                        case ("47"):
                            {
                                vetor4[cont] = "Instrução para protesto para fins falimentares confirmada";
                                break;
                            }

                        case ("48"):
                            {
                                vetor4[cont] = "Confirmação de instrução de transferência de carteira/modalidade de cobrança";
                                break;
                            }

                        case ("49"):
                            {
                                vetor4[cont] = "Alteração de contrato de cobrança";
                                break;
                            }

                        case ("50"):
                            {
                                vetor4[cont] = "Título pago com cheque pendente de liquidação";
                                break;
                            }

                        case ("51"):
                            {
                                vetor4[cont] = "Título DDA reconhecido pelo Pagador";
                                break;
                            }

                        case ("52"):
                            {
                                vetor4[cont] = "Título DDA não reconhecido pelo Pagador";
                                break;
                            }

                        case ("53"):
                            {
                                vetor4[cont] = "Título DDA recusado pela CIP";
                                break;
                            }

                        case ("54"):
                            {
                                vetor4[cont] = "Confirmação da Instrução de Baixa de Título Negativado sem Protesto";
                                break;
                            }

                        case ("55"):
                            {
                                vetor4[cont] = "Confirmação de Pedido de Dispensa de Multa";
                                break;
                            }

                        case ("56"):
                            {
                                vetor4[cont] = "Confirmação do Pedido de Cobrança de Multa";
                                break;
                            }

                        case ("57"):
                            {
                                vetor4[cont] = "Confirmação do Pedido de Alteração de Cobrança de Juros";
                                break;
                            }

                        case ("58"):
                            {
                                vetor4[cont] = "Confirmação do Pedido de Alteração do Valor/Data de Desconto";
                                break;
                            }

                        case ("59"):
                            {
                                vetor4[cont] = "Confirmação do Pedido de Alteração do Beneficiário do Título";
                                break;
                            }

                        case ("60"):
                            {
                                vetor4[cont] = "Confirmação do Pedido de Dispensa de Juros de Mora";
                                break;
                            }

                        case ("61"):
                            {
                                vetor4[cont] = "Confirmação de Alteração do Valor Nominal do Título";
                                break;
                            }

                        case ("63"):
                            {
                                vetor4[cont] = "Título Sustado Judicialmente";
                                break;
                            }

                        case ("64"):
                            {
                                vetor4[cont] = "Confirmação de alteração do valor mínimo/percentual";
                                break;
                            }

                        case ("65"):
                            {
                                vetor4[cont] = "Confirmação de alteração do valor máximo/percentual";
                                break;
                            }

                        default:
                            {
                                Console.WriteLine("Código de ocorrência não reconhecido");
                                break;
                            }
                    }
                }
            }

            // The arrays are published only after the chosen block has finished. Arrays that block
            // never filled are still assigned, with default entries.
            NumeroDocumentoImport = vetor1;
            NossoNumeroImport = vetor2;
            DescricaoRetornoImport = vetor4;
            CodigoRetornoImport = vetor3;
            DataOcorrenciaImport = vetor5;
            ValorPagoImport = vetor6;
            DataCreditoImport = vetor8;
            // PagamentoImport reflects the rounded paid amount, plus the code override in the 637
            // block only.
            PagamentoImport = vetor9;
            ValorPagoJurosImport = vetor10;
            // ValorPagoBoletoImport receives vetor7, which only the 341 block fills.
            ValorPagoBoletoImport = vetor7;
            ValorPagoMultaImport = vetor11;
            ValorCreditoImport = vetor12;
            ValorDescontoImport = vetor13;
            // DataCreditoBradesco receives vetor14, filled only by the 237 block; under other
            // codes every entry is null.
            DataCreditoBradesco = vetor14;

            //fechando o stream do arquivo
            File.Close();
        }
        #endregion
    }
}
