/*
 * Reads a pipe-delimited text file of K records into objects, then writes one record type from
 * them to a comma-separated file that Excel can open. ParseSpedFiscalFile reads the file line by
 * line and switches on the first field. Parent records (K230, K250, K210, K291, K301) go into the
 * returned list. Child lines (K235, K255, K215, K292, K275) are attached to the most recent parent
 * of the matching type. GenerateCsvFile must be given that list. It overwrites each item's
 * TipoRegistroCsv with a numeric code and then flattens each parent and its children into rows,
 * writing the parent's columns only on the first child row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// Holds no instance state: the record models are nested types, and parsing and writing go
    /// through the two static methods.
    /// </summary>
    public class ExportacaoBlocoK
    {
        #region Classes Base e Interfaces Comuns
        /// <summary>
        /// Quotes a value so that any commas inside it, such as the decimal comma in a quantity
        /// like 5,000, stay within one CSV column. Null becomes an empty quoted field.
        /// </summary>
        public static string FormatForCsv(string value)
        {
            string safeValue = value == null ? string.Empty : value;
            // Inner quotes are doubled and CR and LF are dropped, so each record stays on one
            // physical line. For example, the value 12"A becomes "12""A", and a null becomes "".
            return "\"" + safeValue.Replace("\"", "\"\"").Replace("\r", "").Replace("\n", "") + "\"";
        }

        /// <summary>
        /// Shared base of the record models; ParseSpedFiscalFile holds its current parent in a
        /// variable of this type and tests it with pattern matching.
        /// </summary>
        public abstract class BaseKItem { protected BaseKItem() { } }

        /// <summary>
        /// Element type of the list that ParseSpedFiscalFile returns and GenerateCsvFile consumes;
        /// the writer picks each row layout by testing the concrete type.
        /// </summary>
        public interface ISpedKItem { }
        #endregion

        #region Classes de Modelo de Dados para Bloco K
        /// <summary>
        /// Produced item, parsed from a K230 line, with its consumed inputs parsed from the K235
        /// lines that follow it.
        /// </summary>
        public class ItemK230 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _codItemProduzido;
            private List<InsumoK235> _insumosK235;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string CodItemProduzido { get => _codItemProduzido; set => _codItemProduzido = value; }
            public List<InsumoK235> InsumosK235 { get => _insumosK235; set => _insumosK235 = value; }
            /// <summary>
            /// The "K230" value lasts only until GenerateCsvFile replaces it with "1". The list
            /// starts empty so the parser can Add to it without a null check.
            /// </summary>
            public ItemK230() { _tipoRegistroCsv = "K230"; _insumosK235 = new List<InsumoK235>(); }
        }
        /// <summary>
        /// One consumed input of a K230; only CodInsumo and QuantidadeK235 are filled from the
        /// line, and Perda is left as an empty string.
        /// </summary>
        public class InsumoK235
        {
            private string _codInsumo; private string _quantidadeK235; private string _perda;
            public string CodInsumo { get => _codInsumo; set => _codInsumo = value; }
            public string QuantidadeK235 { get => _quantidadeK235; set => _quantidadeK235 = value; }
            public string Perda { get => _perda; set => _perda = value; }
            /// <summary>
            /// Builds one six-column row in which only the first input of a group repeats the
            /// produced code. With mesAno 03/24, the first input gives 1,03/24,"P1","I1","10",""
            /// and the second gives 1,03/24,,"I2","4","".
            /// </summary>
            public string ToCsvLine(string mesAno, ItemK230 parentK230, bool isFirstInsumo)
            {
                string mainCodItemProduzido = isFirstInsumo ? FormatForCsv(parentK230.CodItemProduzido) : "";
                return $"{parentK230.TipoRegistroCsv},{mesAno},{mainCodItemProduzido},{FormatForCsv(this.CodInsumo)},{FormatForCsv(this.QuantidadeK235)},{FormatForCsv(this.Perda)}";
            }
        }
        /// <summary>
        /// Item parsed from a K250 line, with its K255 components nested inside it.
        /// </summary>
        public class ItemK250 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _codItem; private string _quantidade;
            private List<InsumoK255> _insumosK255;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string CodItem { get => _codItem; set => _codItem = value; }
            public string Quantidade { get => _quantidade; set => _quantidade = value; }
            public List<InsumoK255> InsumosK255 { get => _insumosK255; set => _insumosK255 = value; }
            public ItemK250() { _tipoRegistroCsv = "K250"; _insumosK255 = new List<InsumoK255>(); }
            /// <summary>
            /// Gives the same six-column shape that GenerateCsvFile writes inline for a K250 with
            /// no components, leaving the two component columns empty.
            /// </summary>
            public string ToCsvLine(string mesAno) { return $"{TipoRegistroCsv},{mesAno},{FormatForCsv(CodItem)},{FormatForCsv(Quantidade)},,"; }
        }
        /// <summary>
        /// A component of a K250. GenerateCsvFile writes only CodInsumo and Quantidade, so
        /// TpEstoque and CnpjParticip never reach the CSV.
        /// </summary>
        public class InsumoK255
        {
            private string _codInsumo; private string _quantidade; private string _tpEstoque; private string _cnpjParticip;
            public string CodInsumo { get => _codInsumo; set => _codInsumo = value; }
            public string Quantidade { get => _quantidade; set => _quantidade = value; }
            public string TpEstoque { get => _tpEstoque; set => _tpEstoque = value; }
            public string CnpjParticip { get => _cnpjParticip; set => _cnpjParticip = value; }
        }
        /// <summary>
        /// Parsed from a K210 line; the target items from the K215 lines that follow it are nested
        /// in ItensK215.
        /// </summary>
        public class ItemK210 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _dataRegistro; private string _codItemOrigem;
            private string _qtddOrigem; private string _identOS; private string _dataIniOS; private string _dataFimOS;
            private List<ItemK215> _itensK215;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string DataRegistro { get => _dataRegistro; set => _dataRegistro = value; }
            public string CodItemOrigem { get => _codItemOrigem; set => _codItemOrigem = value; }
            public string QtddOrigem { get => _qtddOrigem; set => _qtddOrigem = value; }
            public string IdentOS { get => _identOS; set => _identOS = value; }
            public string DataIniOS { get => _dataIniOS; set => _dataIniOS = value; }
            public string DataFimOS { get => _dataFimOS; set => _dataFimOS = value; }
            public List<ItemK215> ItensK215 { get => _itensK215; set => _itensK215 = value; }
            public ItemK210() { _tipoRegistroCsv = "K210"; _itensK215 = new List<ItemK215>(); }
            /// <summary>
            /// Produces eight columns, the last left empty, matching the row GenerateCsvFile writes
            /// for a K210 without K215 children.
            /// </summary>
            public string ToCsvLine(string mesAno) { return $"{TipoRegistroCsv},{mesAno},{FormatForCsv(CodItemOrigem)},{FormatForCsv(QtddOrigem)},{FormatForCsv(IdentOS)},{FormatForCsv(DataIniOS)},{FormatForCsv(DataFimOS)},"; }
        }
        public class ItemK215 // Para Componentes de Desmontagem
        {
            /// <summary>
            /// Filled from field 1 of a K215 line, and written as the eighth column of the K210 row
            /// it belongs to.
            /// </summary>
            private string _codItemDest; public string CodItemDest { get => _codItemDest; set => _codItemDest = value; }
        }
        /// <summary>
        /// Parsed from a K260 line; it has no children and is written as a single row through
        /// ToCsvLine.
        /// </summary>
        public class ItemK260 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _data; private string _codItemOrigem;
            private string _codItemDestino; private string _qtdeOrig; private string _quantDest;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string Data { get => _data; set => _data = value; }
            public string CodItemOrigem { get => _codItemOrigem; set => _codItemOrigem = value; }
            public string CodItemDestino { get => _codItemDestino; set => _codItemDestino = value; }
            public string QtdeOrig { get => _qtdeOrig; set => _qtdeOrig = value; }
            public string QuantDest { get => _quantDest; set => _quantDest = value; }
            public ItemK260() { _tipoRegistroCsv = "K260"; }
            public string ToCsvLine(string mesAno)
            {
                string fData = FormatForCsv(this.Data);
                string fCodItemOrigem = FormatForCsv(this.CodItemOrigem);
                string fCodItemDestino = FormatForCsv(this.CodItemDestino);
                string fQtdeOrig = FormatForCsv(this.QtdeOrig);
                string fQuantDest = FormatForCsv(this.QuantDest);
                // Unlike the other layouts, the record date comes before mesAno here, so the
                // second column holds Data and the third holds the month.
                return $"{TipoRegistroCsv},{fData},{mesAno},{fCodItemOrigem},{fCodItemDestino},{fQtdeOrig},{fQuantDest}";
            }
        }
        /// <summary>
        /// Parsed from a K220 line. Several of its properties are filled with empty strings by the
        /// parser, and GenerateCsvFile builds its 11-column row inline rather than through a
        /// ToCsvLine method.
        /// </summary>
        public class ItemK220 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _codItem; private string _codDocOs; private string _qtd;
            private string _dtIni; private string _dtFin; private string _dtSaida; private string _codItemInsumo; private string _qtdInsumo;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string CodItem { get => _codItem; set => _codItem = value; }
            public string CodDocOs { get => _codDocOs; set => _codDocOs = value; }
            public string Qtd { get => _qtd; set => _qtd = value; }
            public string DtIni { get => _dtIni; set => _dtIni = value; }
            public string DtFin { get => _dtFin; set => _dtFin = value; }
            public string DtSaida { get => _dtSaida; set => _dtSaida = value; }
            public string CodItemInsumo { get => _codItemInsumo; set => _codItemInsumo = value; }
            public string QtdInsumo { get => _qtdInsumo; set => _qtdInsumo = value; }
            public ItemK220() { _tipoRegistroCsv = "K220"; }
        }
        public class ItemK221
        {
            private string _codItemOri;
            private string _qtdOri;
            private string _indMod;
            public string CodItemOri { get => _codItemOri; set => _codItemOri = value; }
            public string QtdOri { get => _qtdOri; set => _qtdOri = value; }
            public string IndMod { get => _indMod; set => _indMod = value; }
        }
        /// <summary>
        /// Parsed from a K291 line; the K292 lines that follow it are nested in ItensK292.
        /// </summary>
        public class ItemK291 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _dtReg; private string _codItem; private string _qtd;
            private List<ItemK292> _itensK292;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string DtReg { get => _dtReg; set => _dtReg = value; }
            public string CodItem { get => _codItem; set => _codItem = value; }
            public string Qtd { get => _qtd; set => _qtd = value; }
            public List<ItemK292> ItensK292 { get => _itensK292; set => _itensK292 = value; }
            public ItemK291() { _tipoRegistroCsv = "K291"; _itensK292 = new List<ItemK292>(); }
        }
        /// <summary>
        /// Only ever added to a K291's ItensK292 by the parser and never to the top-level list. For
        /// that reason its TipoRegistroCsv stays null unless other code sets it.
        /// </summary>
        public class ItemK292 : BaseKItem, ISpedKItem
        {
            private string _dtCons; private string _codItemBas; private string _qtdBas; private string _indMvto;
            private string _tipoRegistroCsv;
            public string DtCons { get => _dtCons; set => _dtCons = value; }
            public string CodItemBas { get => _codItemBas; set => _codItemBas = value; }
            public string QtdBas { get => _qtdBas; set => _qtdBas = value; }
            public string IndMvto { get => _indMvto; set => _indMvto = value; }
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
        }
        /// <summary>
        /// Parsed from a K301 line, holding the period start and end; the K275 lines that follow it
        /// are collected in ItensK275.
        /// </summary>
        public class ItemK301 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _dtIniApur; private string _dtFimApur;
            private List<ItemK275> _itensK275;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string DtIniApur { get => _dtIniApur; set => _dtIniApur = value; }
            public string DtFimApur { get => _dtFimApur; set => _dtFimApur = value; }
            public List<ItemK275> ItensK275 { get => _itensK275; set => _itensK275 = value; }
            public ItemK301() { _tipoRegistroCsv = "K301"; _itensK275 = new List<ItemK275>(); }
        }
        /// <summary>
        /// DtCorr and CodItemFor are filled by the parser but are not among the columns that
        /// GenerateCsvFile writes for K301.
        /// </summary>
        public class ItemK275 : BaseKItem // Parent is ItemK301
        {
            private string _dtCorr; private string _codItem; private string _qtdCorrPos;
            private string _qtdCorrNeg; private string _indOrigCorr; private string _codItemFor; private string _codInsSubst;
            public string DtCorr { get => _dtCorr; set => _dtCorr = value; }
            public string CodItem { get => _codItem; set => _codItem = value; }
            public string QtdCorrPos { get => _qtdCorrPos; set => _qtdCorrPos = value; }
            public string QtdCorrNeg { get => _qtdCorrNeg; set => _qtdCorrNeg = value; }
            public string IndOrigCorr { get => _indOrigCorr; set => _indOrigCorr = value; }
            public string CodItemFor { get => _codItemFor; set => _codItemFor = value; }
            public string CodInsSubst { get => _codInsSubst; set => _codInsSubst = value; }
        }
        /// <summary>
        /// Parsed from a K302 line; it has no children and is written as one row through ToCsvLine.
        /// </summary>
        public class ItemK302 : BaseKItem, ISpedKItem
        {
            private string _tipoRegistroCsv; private string _dtReg; private string _codItem;
            private string _qtdReduzida; private string _qtdGanhos;
            public string TipoRegistroCsv { get => _tipoRegistroCsv; set => _tipoRegistroCsv = value; }
            public string DtReg { get => _dtReg; set => _dtReg = value; }
            public string CodItem { get => _codItem; set => _codItem = value; }
            public string QtdReduzida { get => _qtdReduzida; set => _qtdReduzida = value; }
            public string QtdGanhos { get => _qtdGanhos; set => _qtdGanhos = value; }
            public ItemK302() { _tipoRegistroCsv = "K302"; }
            public string ToCsvLine(string mesAno)
            {
                string fDtReg = FormatForCsv(DtReg);
                string fCodItem = FormatForCsv(CodItem);
                string fQtdReduzida = FormatForCsv(QtdReduzida);
                string fQtdGanhos = FormatForCsv(QtdGanhos);
                // Produces six columns in the order type code, month, date, item, reduced quantity
                // and gains. A missing quantity becomes "" rather than an empty column.
                return $"{TipoRegistroCsv},{mesAno},{fDtReg},{fCodItem},{fQtdReduzida},{fQtdGanhos}";
            }
        }
        #endregion

        #region Métodos de Parsing e Geração de CSV
        /// <summary>
        /// Returns the top-level records in file order. Each child line is attached to the nearest
        /// preceding parent of its own type, provided that no unrecognised line comes in between.
        /// Throws FileNotFoundException before opening anything if the path does not exist.
        /// </summary>
        public static List<ISpedKItem> ParseSpedFiscalFile(string caminhoArquivoTxtOriginal)
        {
            List<ISpedKItem> itens = new List<ISpedKItem>();
            // The last accepted K230, K250, K210, K260, K220, K291, K301 or K302. A parent line
            // that fails its length check leaves this unchanged, so the children that follow still
            // attach to the earlier parent.
            BaseKItem parentForLevelling = null;

            if (!File.Exists(caminhoArquivoTxtOriginal))
                throw new FileNotFoundException("Erro: O arquivo de dados principal não foi encontrado no caminho: " + caminhoArquivoTxtOriginal + ". Por favor, gere o Bloco K primeiro.");

            // Opened with StreamReader's default UTF-8 reading, which also honours a byte order
            // mark, and disposed when the loop ends.
            using (StreamReader reader = new StreamReader(caminhoArquivoTxtOriginal))
            {
                string linha;
                while ((linha = reader.ReadLine()) != null)
                {
                    // Only truly empty lines are skipped. A line of spaces reaches the switch with
                    // an empty type and falls to the default case, which clears the current
                    // parent.
                    if (string.IsNullOrEmpty(linha)) continue;
                    string lineTrimStart = linha.TrimStart(new char[] { '|' });
                    string lineTrimEnd = lineTrimStart.TrimEnd(new char[] { '|' });
                    // All leading and trailing pipes are removed before splitting. For example,
                    // |K230|01032024|31032024|OP1|P1|10| gives K230, 01032024, 31032024, OP1, P1
                    // and 10, with the type at index 0. Empty fields at the end of a line vanish,
                    // which is why later fields are read behind length tests.
                    string[] campos = lineTrimEnd.Split(new char[] { '|' });
                    if (campos.Length == 0) continue;
                    // The match is exact and case-sensitive, so k230 or K230 with extra characters
                    // falls to the default case.
                    string registroType = campos[0].Trim();

                    // Inside this switch, continue moves straight to the next line of the while
                    // loop and skips the rest of the case, whereas break only leaves the switch.
                    switch (registroType)
                    {
                        case "K230":
                            // Needs at least five fields, since the produced item is read from
                            // index 4.
                            if (campos.Length <= 4) continue; // Mínimo REG + DT_INI + DT_FIN + COD_DOC_OP + COD_ITEM (SPED Index 4)
                            {
                                ItemK230 k230 = new ItemK230();
                                k230.CodItemProduzido = campos[4].Trim();
                                itens.Add(k230);
                                parentForLevelling = k230;
                                break;
                            }
                        case "K235":
                            // A K235 is kept only when the current parent is a K230. After a K250
                            // or any other parent it is dropped, and the current parent stays as
                            // it is.
                            if (!(parentForLevelling is ItemK230 parentK230)) continue;
                            if (campos.Length <= 3) continue; // Mínimo REG + DT + COD_INS + QTD_SPED (SPED Index 3)
                            {
                                InsumoK235 insumoK235 = new InsumoK235();
                                insumoK235.CodInsumo = campos[2].Trim(); // SPED Index 2
                                insumoK235.QuantidadeK235 = campos[3].Trim(); // SPED Index 3
                                insumoK235.Perda = ""; // Não extraído
                                parentK230.InsumosK235.Add(insumoK235);
                                break;
                            }
                        case "K250":
                            if (campos.Length <= 2) continue; // Mínimo REG + DT + COD_ITEM (SPED Index 2)
                            {
                                ItemK250 k250 = new ItemK250();
                                k250.CodItem = campos[2].Trim(); // SPED Index 2
                                // The quantity is optional because a trailing empty field is lost
                                // when the pipes are trimmed, so a line ending at the item code
                                // gives a three-field array.
                                k250.Quantidade = campos.Length > 3 ? campos[3].Trim() : ""; // SPED Index 3
                                itens.Add(k250); parentForLevelling = k250; break;
                            }
                        case "K255":
                            if (!(parentForLevelling is ItemK250 parentK250)) continue;
                            if (campos.Length <= 3) continue; // Mínimo REG + DT + COD_INS + QTD_SPED (SPED Index 3); COD_INS_SUBST, the last field, is usually empty
                            {
                                InsumoK255 insumoK255 = new InsumoK255();
                                insumoK255.CodInsumo = campos[2].Trim(); // SPED Index 2
                                insumoK255.Quantidade = campos[3].Trim(); // SPED Index 3
                                // The stock type is fixed to "1" and never read from the line.
                                insumoK255.TpEstoque = "1"; // IND_EST, não extraído diretamente mas inferido como '1' no SPED de K250/K255 BR
                                insumoK255.CnpjParticip = ""; // CNPJ_PARTICIP, não extraído
                                parentK250.InsumosK255.Add(insumoK255);
                                break;
                            }
                        case "K210": // Campos: REG+DT_INI+DT_FIN+DOC_ORIG+COD_ITEM_ORIG+QTD_ORIG (6 campos para SPED K210 Min.)
                            // Needs six fields, since indexes 1 to 5 are all read.
                            if (campos.Length <= 5) continue;
                            {
                                ItemK210 k210 = new ItemK210();
                                k210.DataRegistro = campos[1].Trim();      // SPED Index 1 -> DT_INI
                                k210.CodItemOrigem = campos[4].Trim();     // SPED Index 4 -> COD_ITEM_ORIG
                                k210.QtddOrigem = campos[5].Trim();        // SPED Index 5 -> QTD_ORIG
                                k210.IdentOS = campos[3].Trim();           // SPED Index 3 -> DOC_ORIG
                                // DataIniOS repeats the value already put in DataRegistro, and
                                // both come from field 1.
                                k210.DataIniOS = campos[1].Trim();         // Usando DT_INI
                                k210.DataFimOS = campos[2].Trim();         // SPED Index 2 -> DT_FIN
                                itens.Add(k210); parentForLevelling = k210; break;
                            }
                        case "K215": // Campos: REG+COD_ITEM_DEST (perda opcional)
                            if (!(parentForLevelling is ItemK210 parentK210)) continue;
                            // A K215 needs a K210 as current parent and at least the type plus one
                            // field.
                            if (campos.Length <= 1) continue;
                            {
                                ItemK215 k215 = new ItemK215();
                                k215.CodItemDest = campos[1].Trim(); // SPED Index 1
                                parentK210.ItensK215.Add(k215);
                                break;
                            }
                        case "K260": // Campos: REG+DOC_ORIG+COD_ITEM_ORIG+DT_INI+QTD_ORIG+DT_SAIDA+QTD_SAIDA (7 campos para K260 Min.)
                            // Needs five fields. QuantDest is filled only when a seventh field
                            // survives the trimming; otherwise it stays empty.
                            if (campos.Length <= 4) continue;
                            {
                                ItemK260 k260 = new ItemK260();
                                k260.Data = campos[3].Trim();              // SPED Index 3 -> DT_INI
                                k260.CodItemOrigem = campos[2].Trim();     // SPED Index 2 -> COD_ITEM_ORIG
                                // Both origin and destination take field 2, so the two item
                                // columns of a K260 row always hold the same code.
                                k260.CodItemDestino = campos[2].Trim() ;     // SPED Index 2 -> COD_ITEM_ORIG (repetido para destino)
                                k260.QtdeOrig = campos[4].Trim();          // SPED Index 4 -> QTD_ORIG
                                k260.QuantDest = campos.Length > 6 ? campos[6].Trim() : "";         // SPED Index 6 -> QTD_SAIDA
                                itens.Add(k260); parentForLevelling = k260; break;
                            }
                        case "K220":
                            // Requires six fields, although only indexes 1, 2 and 4 are copied
                            // into the record.
                            if (campos.Length <= 5) continue;
                            {
                                ItemK220 k220 = new ItemK220();
                                k220.CodItem = campos[2].Trim();         // COD_ITEM_DEST (SPED Index 2)
                                k220.CodDocOs = "";
                                k220.Qtd = campos[4].Trim();             // QTD_SAIDA (SPED Index 4)
                                k220.DtIni = campos[1].Trim();           // DT (SPED Index 1)
                                // DtIni and DtFin both take field 1, so the two date columns of a
                                // K220 row hold the same value.
                                k220.DtFin = campos[1].Trim();           // DT (SPED Index 1)
                                k220.DtSaida = "";
                                k220.CodItemInsumo = "";
                                k220.QtdInsumo = "";
                                itens.Add(k220);parentForLevelling = k220; break;
                            }
                        case "K291":
                            // Needs the date and the item; the quantity is optional for the same
                            // trailing-pipe reason as in K250.
                            if (campos.Length <= 2) continue;
                            {
                                ItemK291 k291 = new ItemK291();
                                k291.DtReg = campos[1].Trim();
                                k291.CodItem = campos[2].Trim();
                                k291.Qtd = campos.Length > 3 ? campos[3].Trim() : "";
                                itens.Add(k291); parentForLevelling = k291;break;
                            }
                        case "K292":
                            // A K292 is attached only while the current parent is a K291, and it
                            // needs fields 1 to 4.
                            if (!(parentForLevelling is ItemK291 parentK291)) continue;
                            if (campos.Length <= 4) continue;
                            {
                                ItemK292 k292 = new ItemK292();
                                k292.DtCons = campos[1].Trim();
                                k292.CodItemBas = campos[2].Trim();
                                k292.QtdBas = campos[3].Trim();
                                k292.IndMvto = campos[4].Trim();
                                parentK291.ItensK292.Add(k292); break;
                            }
                        case "K301":
                            if (campos.Length <= 2) continue; // Mínimo REG + DT_INI + DT_FIN (SPED Index 1, 2) - Minimum SPED fields: REG, DT_INI, DT_FIN
                            {
                                ItemK301 k301 = new ItemK301();
                                k301.DtIniApur = campos[1].Trim(); // SPED Index 1
                                k301.DtFimApur = campos[2].Trim(); // SPED Index 2
                                itens.Add(k301); parentForLevelling = k301;break;
                            }
                        case "K275":
                            if (!(parentForLevelling is ItemK301 parentK301)) continue;
                            if (campos.Length <= 6) continue; // Mínimo REG + DT_CORR + COD_ITEM + QTD_CORR_POS + QTD_CORR_NEG + IND_ORIG_CORR + COD_ITEM_FOR (SPED Fields 0-6)
                            {
                                ItemK275 k275 = new ItemK275();
                                k275.DtCorr = campos[1].Trim();       // SPED Index 1
                                k275.CodItem = campos[2].Trim();      // SPED Index 2
                                k275.QtdCorrPos = campos[3].Trim();   // SPED Index 3
                                k275.QtdCorrNeg = campos[4].Trim();   // SPED Index 4
                                k275.IndOrigCorr = campos[5].Trim();  // SPED Index 5
                                k275.CodItemFor = campos[6].Trim();   // SPED Index 6
                                k275.CodInsSubst = campos.Length > 7 ? campos[7].Trim() : ""; // SPED Index 7 (opcional)
                                parentK301.ItensK275.Add(k275); break;
                            }
                        case "K302":
                            // Needs at least four fields, so QtdReduzida is always read here.
                            // QtdGanhos is empty when the trimmed line has exactly four fields.
                            if (campos.Length <= 3) continue; // Mínimo REG + DT + COD_ITEM (SPED Index 1, 2)
                            {
                                ItemK302 k302 = new ItemK302();
                                k302.DtReg = campos[1].Trim(); // SPED Index 1
                                k302.CodItem = campos[2].Trim(); // SPED Index 2
                                k302.QtdReduzida = campos.Length > 3 ? campos[3].Trim() : ""; // SPED Index 3
                                k302.QtdGanhos = campos.Length > 4 ? campos[4].Trim() : ""; // SPED Index 4
                                itens.Add(k302); parentForLevelling = k302; break;
                            }
                        // Every other record type, including the header and closing lines of the
                        // block, clears the parent. This way, children that appear after an
                        // unrelated record are not attached to an older parent.
                        default:
                            parentForLevelling = null; // Resetar se não for um registro principal reconhecido
                            break;
                    }
                }
            }
            // Child records live only inside their parents' lists, so the count of this list is
            // the number of accepted parent lines.
            return itens;
        }

        /// <summary>
        /// Writes only the records whose type matches tipoFixoParaBotao and skips all the others. A
        /// value that matches no branch still produces a file holding just the separator line and
        /// the header. Returns the full path that was written.
        /// </summary>
        public static string GenerateCsvFile(string outputPath, string fileNameWithoutExtension, string header, List<ISpedKItem> items, DateTime dataSelecionada, string tipoFixoParaBotao)
        {
            // The extension is always .csv, and any existing file at this path is replaced.
            string saveTo = Path.Combine(outputPath, fileNameWithoutExtension + ".csv");
            // In the custom format, the slash is replaced by the current culture's date separator.
            // For March 2024 under a culture that uses slashes, the result is 03/24. The value is
            // written without quoting.
            string mesAno = dataSelecionada.ToString("MM/yy").ToLower();

            // UTF8Encoding(true) writes a byte order mark, and append set to false truncates an
            // existing file. The header is written exactly as passed in, with no quoting.
            using (StreamWriter writer = new StreamWriter(saveTo, false, new UTF8Encoding(true)))
            {
                // Força o Excel a identificar a vírgula como separador
                writer.WriteLine("sep=,");

                // Escreve o cabeçalho
                writer.WriteLine(header);

                // This loop changes the caller's objects: TipoRegistroCsv becomes a digit from 1
                // to 9 and is never restored. Code that reads the property after this call sees
                // the digit, not the record name.
                foreach (ISpedKItem item in items)
                {
                    // Tipagem de linha antes de processar (para o ToCsvLine e toda a estrutura)
                    if (item is ItemK230 k230) k230.TipoRegistroCsv = "1";
                    else if (item is ItemK250 k250) k250.TipoRegistroCsv = "2";
                    else if (item is ItemK210 k210) k210.TipoRegistroCsv = "6";
                    else if (item is ItemK260 k260) k260.TipoRegistroCsv = "3";
                    else if (item is ItemK220 k220) k220.TipoRegistroCsv = "4";
                    else if (item is ItemK291 k291) k291.TipoRegistroCsv = "5";
                    else if (item is ItemK292 k292) k292.TipoRegistroCsv = "7";
                    else if (item is ItemK301 k301) k301.TipoRegistroCsv = "8";
                    else if (item is ItemK302 k302) k302.TipoRegistroCsv = "9";

                    // Aplicação do nivelamento baseada no tipo
                    if (item is ItemK230 k230_item)
                    {
                        // Set to false after the first input, so only one row in each group
                        // carries the produced item's code.
                        bool isFirstInsumo = true;
                        // K230 rows, with or without insumos, are written only when K230 is
                        // selected.
                        if (tipoFixoParaBotao == "K230" && k230_item.InsumosK235 != null && k230_item.InsumosK235.Count > 0)
                        {
                            // One row is written per input, through InsumoK235.ToCsvLine, which
                            // reads the code and type from the parent passed to it.
                            foreach (var insumo in k230_item.InsumosK235)
                            {
                                writer.WriteLine(insumo.ToCsvLine(mesAno, k230_item, isFirstInsumo));
                                isFirstInsumo = false; // Apenas o primeiro insumo repete o produzido
                            }
                        }
                        else if (tipoFixoParaBotao == "K230")
                        {
                            // A K230 with no inputs still gets one row of the same six-column
                            // width, with the three input columns left empty.
                            writer.WriteLine($"{k230_item.TipoRegistroCsv},{mesAno},{FormatForCsv(k230_item.CodItemProduzido)},,,");
                        }
                    }
                    else if (item is ItemK250 k250_item)
                    {
                        bool isFirstComponente = true;
                        if (tipoFixoParaBotao == "K250" && k250_item.InsumosK255 != null && k250_item.InsumosK255.Count > 0)
                        {
                            foreach (var componente in k250_item.InsumosK255)
                            {
                                // The item and its quantity appear only on the first component
                                // row. Later rows leave those two columns empty, so that in a
                                // spreadsheet a group reads as one block.
                                string mainCodItem = isFirstComponente ? FormatForCsv(k250_item.CodItem) : "";
                                string mainQuant = isFirstComponente ? FormatForCsv(k250_item.Quantidade) : "";
                                writer.WriteLine($"{k250_item.TipoRegistroCsv},{mesAno},{mainCodItem},{mainQuant},{FormatForCsv(componente.CodInsumo)},{FormatForCsv(componente.Quantidade)}");
                                isFirstComponente = false;
                            }
                        }
                        else if (tipoFixoParaBotao == "K250")
                        {
                            // A K250 with no components writes one row whose two component columns
                            // are left empty, matching ItemK250.ToCsvLine.
                            writer.WriteLine($"{k250_item.TipoRegistroCsv},{mesAno},{FormatForCsv(k250_item.CodItem)},{FormatForCsv(k250_item.Quantidade)},,");
                        }
                    }
                    else if (item is ItemK210 k210_item)
                    {
                        bool isFirstComponenteDesmont = true;
                        if (tipoFixoParaBotao == "K210" && k210_item.ItensK215 != null && k210_item.ItensK215.Count > 0)
                        {
                            foreach (var parsedK215 in k210_item.ItensK215)
                            {
                                // The five origin columns are filled only on the first K215 row.
                                // Each following row repeats only the type code and month and adds
                                // its own target item in the eighth column.
                                string c0 = isFirstComponenteDesmont ? FormatForCsv(k210_item.CodItemOrigem) : "";
                                string c1 = isFirstComponenteDesmont ? FormatForCsv(k210_item.QtddOrigem) : "";
                                string c2 = isFirstComponenteDesmont ? FormatForCsv(k210_item.IdentOS) : "";
                                string c3 = isFirstComponenteDesmont ? FormatForCsv(k210_item.DataIniOS) : "";
                                string c4 = isFirstComponenteDesmont ? FormatForCsv(k210_item.DataFimOS) : "";
                                writer.WriteLine($"{k210_item.TipoRegistroCsv},{mesAno},{c0},{c1},{c2},{c3},{c4},{FormatForCsv(parsedK215.CodItemDest)}");
                                isFirstComponenteDesmont = false;
                            }
                        }
                        else if (tipoFixoParaBotao == "K210")
                        {
                            // Without K215 children, the row ends with an empty eighth column, so
                            // it keeps the width of the rows written with children.
                            writer.WriteLine($"{k210_item.TipoRegistroCsv},{mesAno},{FormatForCsv(k210_item.CodItemOrigem)},{FormatForCsv(k210_item.QtddOrigem)},{FormatForCsv(k210_item.IdentOS)},{FormatForCsv(k210_item.DataIniOS)},{FormatForCsv(k210_item.DataFimOS)},");
                        }
                    }
                    else if (item is ItemK260 k260_item && tipoFixoParaBotao == "K260")
                    {
                        // No other item type reaches this branch, because the type test comes
                        // before the selection test. A K260 under another selection falls through
                        // the remaining branches without matching any of them.
                        writer.WriteLine(k260_item.ToCsvLine(mesAno)); // Usando ToCsvLine para K260
                    }
                    else if (item is ItemK220 k220_item)
                    {
                        if (tipoFixoParaBotao == "K220")
                        {
                            // Always eleven columns, the last empty. The four fields the parser
                            // sets to empty strings come out as "" in their columns.
                            writer.WriteLine($"{k220_item.TipoRegistroCsv},{mesAno},{FormatForCsv(k220_item.CodItem)},{FormatForCsv(k220_item.CodDocOs)},{FormatForCsv(k220_item.Qtd)},{FormatForCsv(k220_item.DtIni)},{FormatForCsv(k220_item.DtFin)},{FormatForCsv(k220_item.DtSaida)},{FormatForCsv(k220_item.CodItemInsumo)},{FormatForCsv(k220_item.QtdInsumo)},");
                        }
                    }
                    else if (item is ItemK291 k291_item)
                    {
                        bool isFirstK292 = true;
                        // K291 rows leave out mesAno: the second column holds the record's own
                        // date, unlike most other layouts.
                        if (tipoFixoParaBotao == "K291" && k291_item.ItensK292 != null && k291_item.ItensK292.Count > 0)
                        {
                            foreach (var subK292 in k291_item.ItensK292)
                            {
                                string mainDt = isFirstK292 ? FormatForCsv(k291_item.DtReg) : "";
                                string mainCodItem = isFirstK292 ? FormatForCsv(k291_item.CodItem) : "";
                                string mainQtd = isFirstK292 ? FormatForCsv(k291_item.Qtd) : "";
                                // Eight columns: the parent date, item and quantity appear only on
                                // the first row, followed by the K292 date, item, quantity and
                                // movement indicator.
                                writer.WriteLine($"{k291_item.TipoRegistroCsv},{mainDt},{mainCodItem},{mainQtd},{FormatForCsv(subK292.DtCons)},{FormatForCsv(subK292.CodItemBas)},{FormatForCsv(subK292.QtdBas)},{FormatForCsv(subK292.IndMvto)}");
                                isFirstK292 = false;
                            }
                        }
                        else if (tipoFixoParaBotao == "K291")
                        {
                            // A K291 without K292 children writes its three own fields and four
                            // empty columns, keeping the eight-column width.
                            writer.WriteLine($"{k291_item.TipoRegistroCsv},{FormatForCsv(k291_item.DtReg)},{FormatForCsv(k291_item.CodItem)},{FormatForCsv(k291_item.Qtd)},,,,");
                        }
                    }
                    else if (item is ItemK302 k302_item && tipoFixoParaBotao == "K302")
                    {
                        writer.WriteLine(k302_item.ToCsvLine(mesAno)); // Usando ToCsvLine para K302
                    }
                    else if (item is ItemK301 k301_item)
                    {
                        // As with the other grouped types, K301 rows, with or without children,
                        // are emitted solely when K301 is selected.
                        if (tipoFixoParaBotao == "K301")
                        {
                            // Tracks the first K275 row, which is the only one that carries the
                            // period start and end.
                            bool isFirstK275 = true;
                            if (k301_item.ItensK275 != null && k301_item.ItensK275.Count > 0)
                            {
                                foreach (var subK275 in k301_item.ItensK275)
                                {
                                    string mainDtIniApur = isFirstK275 ? FormatForCsv(k301_item.DtIniApur) : "";
                                    string mainDtFimApur = isFirstK275 ? FormatForCsv(k301_item.DtFimApur) : "";
                                    // Thirteen columns. Columns 3, 4, 7 and 8 are always empty,
                                    // the period dates go in columns 5 and 6, and the K275
                                    // indicator, item, positive quantity, negative quantity and
                                    // substitute input go in columns 9 to 13.
                                    writer.WriteLine($"{k301_item.TipoRegistroCsv},{mesAno},,,{mainDtIniApur},{mainDtFimApur},,,{FormatForCsv(subK275.IndOrigCorr)},{FormatForCsv(subK275.CodItem)},{FormatForCsv(subK275.QtdCorrPos)},{FormatForCsv(subK275.QtdCorrNeg)},{FormatForCsv(subK275.CodInsSubst)}");
                                    isFirstK275 = false;
                                }
                            }
                            else
                            {
                                // Escreve uma linha principal do K301 se não há detalhes de K275.
                                string mainDtIniApur = FormatForCsv(k301_item.DtIniApur);
                                string mainDtFimApur = FormatForCsv(k301_item.DtFimApur);
                                // Keeps the thirteen-column width with every K275 column empty, so
                                // that a K301 without corrections still lines up with the rows
                                // written with them.
                                writer.WriteLine($"{k301_item.TipoRegistroCsv},{mesAno},,,{mainDtIniApur},{mainDtFimApur},,,,,,,");
                            }
                        }
                    }
                }
            }
            // The path is built with Path.Combine, so it is absolute only when outputPath is.
            return saveTo;
        }
        #endregion
    }
}
