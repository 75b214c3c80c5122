/*
 * Imports a bank statement file into one reconciliation header with a list of detail entries, then
 * saves it as XML through a stored procedure. ImportarArquivo reads fixed-width 240-column lines,
 * checks the header's bank, agency and account against the bank record from clsDominioBanco, and
 * takes balances and entries from record types 1, 3 and 5. ImportarArquivoOFX reads tag values and
 * derives the opening balance from the closing balance and the entries. Both fill a new
 * clsConciliacaoExtrato, not the current instance, and save through GravarRegistroConciliacao.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;


namespace lormero.Negocio
{
    public class clsConciliacaoExtrato : clsBase
    {
        /// <summary>
        /// The first two procedures receive the XML from GerarXml plus a user code, one to insert
        /// and one to alter. The other two take a single code and return datasets.
        /// </summary>
        const string c_pr_inclui = "pr_conciliacao_extrato_inclui";
        const string c_pr_conciliacao_altera = "pr_conciliacao_extrato_altera";
        const string c_pr_conciliacao_pendente_seleciona = "pr_conciliacao_extrato_consulta_pendentes";
        const string c_pr_carrega_itens_conciliacao = "pr_conciliacao_extrato_seleciona";

        int v_cd_banco;
        DateTime v_dt_carga_arquivo;
        DateTime v_dt_data_referenca;
        int v_cd_usuario_inclusao;
        DateTime v_dt_saldo_inicial;
        decimal v_vlr_saldo_inicial;
        string v_ind_situacao_saldo_inicial;
        string v_ind_posicao_saldo_inicial;
        DateTime v_dt_saldo_final;
        decimal v_vlr_saldo_final;
        string v_ind_situacao_saldo_final;
        string v_ind_posicao_saldo_final;
        decimal v_vlr_total_debitos;
        decimal v_vlr_total_creditos;
        decimal v_vlr_saldo_bloqueado_mais_24horas;
        decimal v_vlr_saldo_bloqueado_menos_24horas;
        decimal v_vlr_limite;
        /// <summary>
        /// Detail entries, each expected to be a clsConciliacaoExtratoDetalhe, because GerarXml
        /// casts every element to that type while iterating.
        /// </summary>
        ArrayList v_Conciliacao_Extrato_Detalhe;

        public int CodigoBanco { get { return v_cd_banco; } set { v_cd_banco = value; } }
        public DateTime DataCargaArquivo { get { return v_dt_carga_arquivo; } set { v_dt_carga_arquivo = value; } }
        public DateTime DataReferencia { get { return v_dt_data_referenca; } set { v_dt_data_referenca = value; } }
        public int CodigoUsuario { get { return v_cd_usuario_inclusao; } set { v_cd_usuario_inclusao = value; } }
        public DateTime DataSaldoInicial { get { return v_dt_saldo_inicial; } set { v_dt_saldo_inicial = value; } }
        public decimal ValorSaldoInicial { get { return v_vlr_saldo_inicial; } set { v_vlr_saldo_inicial = value; } }
        public string SituacaoSaldoInicial { get { return v_ind_situacao_saldo_inicial; } set { v_ind_situacao_saldo_inicial = value; } }
        public string PosicaoSaldoInicial { get { return v_ind_posicao_saldo_inicial; } set { v_ind_posicao_saldo_inicial = value; } }
        public DateTime DataSaldoFinal { get { return v_dt_saldo_final; } set { v_dt_saldo_final = value; } }
        public decimal ValorSaldoFinal { get { return v_vlr_saldo_final; } set { v_vlr_saldo_final = value; } }
        public string SituacaoSaldoFinal { get { return v_ind_situacao_saldo_final; } set { v_ind_situacao_saldo_final = value; } }
        public string PosicaoSaldoFinal { get { return v_ind_posicao_saldo_final; } set { v_ind_posicao_saldo_final = value; } }
        public decimal ValorTotalDebitos { get { return v_vlr_total_debitos; } set { v_vlr_total_debitos = value; } }
        public decimal ValorTotalCreditos { get { return v_vlr_total_creditos; } set { v_vlr_total_creditos = value; } }
        public decimal ValorSaldoBloqueadoMais24Horas { get { return v_vlr_saldo_bloqueado_mais_24horas; } set { v_vlr_saldo_bloqueado_mais_24horas = value; } }
        public decimal ValorSaldoBloqueadoMenos24Horas { get { return v_vlr_saldo_bloqueado_menos_24horas; } set { v_vlr_saldo_bloqueado_menos_24horas = value; } }
        public decimal ValorLimite { get { return v_vlr_limite; } set { v_vlr_limite = value; } }
        public ArrayList DetalheConciliacao { get { return v_Conciliacao_Extrato_Detalhe; } set { v_Conciliacao_Extrato_Detalhe = value; } }

        /// <summary>
        /// Sentinels mark unset values. ImportarArquivo relies on DateTime.MinValue in
        /// DataSaldoInicial, DataReferencia and DataSaldoFinal to keep only the first record of
        /// each kind.
        /// </summary>
        public clsConciliacaoExtrato()
        {
            v_cd_banco = int.MinValue;
            v_dt_carga_arquivo = DateTime.MinValue;
            v_dt_data_referenca = DateTime.MinValue;
            v_cd_usuario_inclusao = int.MinValue;
            v_dt_saldo_inicial = DateTime.MinValue;
            v_vlr_saldo_inicial = -1;
            v_ind_situacao_saldo_inicial = string.Empty;
            v_ind_posicao_saldo_inicial = string.Empty;
            v_dt_saldo_final = DateTime.MinValue;
            v_vlr_saldo_final = -1;
            v_ind_situacao_saldo_final = string.Empty;
            v_ind_posicao_saldo_final = string.Empty;
            v_vlr_total_debitos = -1;
            v_vlr_total_creditos = -1;
            v_vlr_saldo_bloqueado_mais_24horas = -1;
            v_vlr_saldo_bloqueado_menos_24horas = -1;
            v_vlr_limite = -1;
            v_Conciliacao_Extrato_Detalhe = new ArrayList();
        }

        /// <summary>
        /// Sends the whole header and its details as one XML string to the insert procedure,
        /// together with the user code.
        /// </summary>
        public void GravarRegistroConciliacao(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(this.GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Sends the same payload as GravarRegistroConciliacao, but to the alter procedure instead
        /// of the insert one.
        /// </summary>
        public void GravarConciliacao(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_conciliacao_altera, MinValueToNull(this.GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Builds xml &gt; dados_conciliacao_extrato &gt; dado_conciliacao, with the header values
        /// as attributes of dado_conciliacao. Each detail writes its own element inside it through
        /// its GerarXml.
        /// </summary>
        public string GerarXml()
        {
            StringWriter tex = new StringWriter();
            XmlWriter writer = new XmlTextWriter(tex);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_conciliacao_extrato");
            writer.WriteStartElement("dado_conciliacao");
            clsUtil.EscreverAtributo(writer, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(writer, "dt_carga_arquivo", v_dt_carga_arquivo);
            clsUtil.EscreverAtributo(writer, "dt_data_referencia", v_dt_data_referenca);
            clsUtil.EscreverAtributo(writer, "dt_saldo_inicial", v_dt_saldo_inicial);
            clsUtil.EscreverAtributo(writer, "vlr_saldo_inicial", v_vlr_saldo_inicial);
            clsUtil.EscreverAtributo(writer, "ind_situacao_saldo_inicial", v_ind_situacao_saldo_inicial);
            clsUtil.EscreverAtributo(writer, "ind_posicao_saldo_inicial", v_ind_posicao_saldo_inicial);
            clsUtil.EscreverAtributo(writer, "dt_saldo_final", v_dt_saldo_final);
            clsUtil.EscreverAtributo(writer, "vlr_saldo_final", v_vlr_saldo_final);
            clsUtil.EscreverAtributo(writer, "ind_situacao_saldo_final", v_ind_situacao_saldo_final);
            clsUtil.EscreverAtributo(writer, "ind_posicao_saldo_final", v_ind_posicao_saldo_final);
            clsUtil.EscreverAtributo(writer, "vlr_total_debitos", v_vlr_total_debitos);
            clsUtil.EscreverAtributo(writer, "vlr_total_creditos", v_vlr_total_creditos);
            clsUtil.EscreverAtributo(writer, "vlr_saldo_bloqueado_mais_24horas", v_vlr_saldo_bloqueado_mais_24horas);
            clsUtil.EscreverAtributo(writer, "vlr_saldo_bloqueado_menos_24horas", v_vlr_saldo_bloqueado_menos_24horas);
            clsUtil.EscreverAtributo(writer, "vlr_limite", v_vlr_limite);

            foreach (clsConciliacaoExtratoDetalhe item in v_Conciliacao_Extrato_Detalhe)
            {
                item.GerarXml(writer);
            }
            // The three end calls close dado_conciliacao, dados_conciliacao_extrato and xml in
            // that order, so the detail elements stay nested in dado_conciliacao.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            // Closing the writer flushes its buffered output into the StringWriter. Reading tex
            // before this point could return an incomplete document.
            writer.Close();
            return tex.ToString();
        }

        /// <summary>
        /// Returns the select procedure's dataset for one detail code unchanged.
        /// </summary>
        public DataSet CarregarItensAConciliar(int CodigoConciliacaoDetalhe)
        {
            DataSet ds = SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_carrega_itens_conciliacao,
                MinValueToNull(CodigoConciliacaoDetalhe));
            return ds;
        }

        /// <summary>
        /// Returns the pending reconciliations for one bank code directly from the procedure.
        /// </summary>
        public DataSet CarregarConciliacosPendentes(int CodigoBanco)
        {
            DataSet ds = SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_conciliacao_pendente_seleciona,
                MinValueToNull(CodigoBanco));
            return ds;
        }

        /// <summary>
        /// Returns an empty string on success, or a message ending in &lt;BR&gt; when only the save
        /// failed. Any parsing or validation failure is thrown instead, wrapped with the file path.
        /// </summary>
        public string ImportarArquivo(string CaminhoArquivo, int CodigoUSuario, int CodigoBanco)
        {
            string Mensagem = string.Empty;
            int TipoRegistro = 0;
            // bank, agencia and conta hold the registered values. Bank, Agencia and Conta,
            // declared further down, hold the values read from the file header.
            int bank = int.MinValue;
            long conta = 0;
            long agencia = 0;

            // The registered bank must exist. Both a missing table and an empty table throw before
            // the file is opened.
            clsDominioBanco Bco = new clsDominioBanco();
            DataSet ds = Bco.PesquisarBanco(CodigoBanco);
            if (ds.Tables.Count == 0) throw new Exception("Não encontrado informações sobre o banco informado(1).");
            if (ds.Tables[0].Rows.Count == 0) throw new Exception("Não encontrado informações sobre o banco informado(2).");

            // These are digit-only forms of the registered numbers: dashes and dots are removed,
            // and X is dropped from the agency but turned into 0 in the account. For example,
            // account 12345-6 becomes 123456.
            bank = Convert.ToInt32(ds.Tables[0].Rows[0]["nr_banco"].ToString().Trim().Replace("-", "").Replace(".", ""));
            agencia = Convert.ToInt64(ds.Tables[0].Rows[0]["nr_agencia"].ToString().Trim().Replace("-", "").Replace(".", "").Replace("X", ""));
            conta = Convert.ToInt64(ds.Tables[0].Rows[0]["nr_conta"].ToString().Trim().Replace("-", "").Replace(".", "").Replace("X", "0"));
            // Drops the last digit of the account, so 123456 becomes 12345. This is the value
            // compared with the account in the file header.
            conta = Convert.ToInt64(conta.ToString().Substring(0, (conta.ToString().Length)-1));

            // The reader is closed in the finally block below, including when validation throws.
            StreamReader fs = new StreamReader(CaminhoArquivo);
            int Bank = int.MinValue;
            long Conta = 0;
            long Agencia = 0;
            try
            {
                string strLinha = string.Empty;
                strLinha = fs.ReadLine();
                // The 240-column width is checked on the first line only.
                if (strLinha.Length != 240)
                    throw new Exception("Linha do Arquivo não contém 240 posições. Favor Verificar arquivo.");

                clsConciliacaoExtrato Conciliacao = new clsConciliacaoExtrato();
                // Each branch reads the next line itself, and the loop ends when ReadLine returns
                // null at the end of the file.
                while (strLinha != null)
                {

                    // The record type is the single character at index 7. Types 0, 1, 3 and 5 are
                    // handled, and any other line is skipped.
                    TipoRegistro = Convert.ToInt32(strLinha.Substring(7, 1));

                    if (TipoRegistro == 0)
                    {
                        // The header must have 2 at index 142; otherwise the file is rejected as
                        // not being a return file.
                        if (strLinha.Substring(142, 1) != "2")
                            throw new Exception("Arquivo é diferente de arquivo de retorno. Favor Verificar.");

                        // Bank and account must equal the registered values exactly. The agency
                        // only has to appear inside the registered agency text: file agency 01234
                        // parses to 1234, which matches a registered 12345.
                        Bank = Convert.ToInt32(strLinha.Substring(0, 3));
                        Agencia = Convert.ToInt64(strLinha.Substring(52, 5).Trim());
                        Conta = Convert.ToInt64(strLinha.Substring(58, 12).Trim().Replace(" ",""));
                        if (Bank != bank || Conta != conta || agencia.ToString().Contains(Agencia.ToString()) != true)
                            throw new Exception("Banco Selecionado não corresponde ao arquivo carregado (banco + Agencia + Conta). Favor verificar.");

                        // The header stores the load time and the selected bank's code, not the
                        // bank number read from the file.
                        Conciliacao.DataCargaArquivo = DateTime.Now;
                        Conciliacao.CodigoBanco = CodigoBanco;
                        strLinha = fs.ReadLine();
                    }
                    else if (TipoRegistro == 1)
                    {
                        // Only the first type 1 record sets the opening balance; later ones just
                        // advance the reader.
                        if (Conciliacao.DataSaldoInicial == DateTime.MinValue)
                        {
                            if (strLinha.Substring(8, 1) != "E" || strLinha.Substring(9, 2) != "04")//Arquivo meer ter codigo "E" na posição 9 (Tipo Operaçao = E) e "04" na posição 10 (Tipo Servico) para reconhecer que este é o registro com informações importantes.
                                throw new Exception("Arquivo não contém lote de Extrato, favor verificar o arquivo.");

                            // Dates are stored as ddMMyyyy starting at index 142 and are rebuilt
                            // as yyyy/MM/dd for Convert.ToDateTime. Record types 3 and 5 use the
                            // same layout.
                            Conciliacao.DataSaldoInicial = Convert.ToDateTime(strLinha.Substring(146, 4) + "/" + strLinha.Substring(144, 2) + "/" + strLinha.Substring(142, 2));
                            // An amount is 16 integer digits plus 2 cents digits: 0000000000012345
                            // and 67 become the text 12345,67. Convert.ToDecimal reads that comma
                            // as the decimal point only under a culture that uses it, such as
                            // pt-BR.
                            Conciliacao.ValorSaldoInicial = Convert.ToDecimal(Convert.ToString(Convert.ToInt32(strLinha.Substring(150, 16)).ToString() + "," + strLinha.Substring(166, 2).ToString()));
                            // The two characters after the amount are stored as the balance's
                            // situation and position indicators.
                            Conciliacao.SituacaoSaldoInicial = strLinha.Substring(168, 1).ToString();
                            Conciliacao.PosicaoSaldoInicial = strLinha.Substring(169, 1).ToString();
                        }
                        strLinha = fs.ReadLine();
                    }
                    else if (TipoRegistro == 3)
                    {
                        // The reference date comes from the first detail record only.
                        if (Conciliacao.DataReferencia == DateTime.MinValue)
                            Conciliacao.DataReferencia = Convert.ToDateTime(strLinha.Substring(146, 4) + "/" + strLinha.Substring(144, 2) + "/" + strLinha.Substring(142, 2));

                        clsConciliacaoExtratoDetalhe Detalhe = new clsConciliacaoExtratoDetalhe();

                        Detalhe.NaturezaLancamento = strLinha.Substring(108, 3);
                        Detalhe.TipoComplemento = strLinha.Substring(111, 2);
                        Detalhe.IsencaoCPMF = strLinha.Substring(133, 1);
                        // When the four year characters of the accounting date at index 134 are
                        // blank, the entry date at index 142 is used for it as well.
                        if (string.IsNullOrEmpty(strLinha.Substring(138, 4).Trim()) == false)
                        {
                            Detalhe.DataContabil = Convert.ToDateTime(strLinha.Substring(138, 4) + "/" + strLinha.Substring(136, 2) + "/" + strLinha.Substring(134, 2));
                        }
                        else
                        {
                            Detalhe.DataContabil = Convert.ToDateTime(strLinha.Substring(146, 4) + "/" + strLinha.Substring(144, 2) + "/" + strLinha.Substring(142, 2));
                        }
                        Detalhe.DataLancamento = Convert.ToDateTime(strLinha.Substring(146, 4) + "/" + strLinha.Substring(144, 2) + "/" + strLinha.Substring(142, 2));
                        Detalhe.ValorLancamento = Convert.ToDecimal(Convert.ToString(Convert.ToInt32(strLinha.Substring(150, 16)).ToString() + "," + strLinha.Substring(166, 2).ToString()));
                        Detalhe.TipoLancamento = strLinha.Substring(168, 1);
                        // The category is parsed as a number, so non-digit text in these three
                        // columns throws and aborts the whole import.
                        Detalhe.CategoriaLancamento = Convert.ToInt32(strLinha.Substring(169, 3));
                        Detalhe.CodigoHistorico = strLinha.Substring(172, 4).Trim();
                        Detalhe.Historico = strLinha.Substring(176, 25).Trim();
                        Detalhe.NumeroDocumento = strLinha.Substring(201, 6).Trim();
                        // For bank number 237, as read from the header, the complement is taken
                        // one column further right than for other banks.
                        if (Bank == 237)
                        {
                            Detalhe.ComplementoHistorico = strLinha.Substring(208, 25).Trim();
                        }
                        else
                        {
                            Detalhe.ComplementoHistorico = strLinha.Substring(207, 25).Trim();
                        }
                        // Details are kept in file order in the new header's list.
                        Conciliacao.DetalheConciliacao.Add(Detalhe);
                        strLinha = fs.ReadLine();                    
                    }
                    else if (TipoRegistro == 5)
                    {
                        // Only the first type 5 record sets the closing balance, using the same
                        // date and amount layout as the opening balance.
                        if (Conciliacao.DataSaldoFinal == DateTime.MinValue)
                        {
                            Conciliacao.DataSaldoFinal = Convert.ToDateTime(strLinha.Substring(146, 4) + "/" + strLinha.Substring(144, 2) + "/" + strLinha.Substring(142, 2));
                            Conciliacao.ValorSaldoFinal = Convert.ToDecimal(Convert.ToString(Convert.ToInt32(strLinha.Substring(150, 16)).ToString() + "," + strLinha.Substring(166, 2).ToString()));
                            Conciliacao.SituacaoSaldoFinal = strLinha.Substring(168, 1).ToString();
                            Conciliacao.PosicaoSaldoFinal = strLinha.Substring(169, 1).ToString();
                        }
                        strLinha = fs.ReadLine();
                    }
                    else
                    {
                        strLinha = fs.ReadLine();
                    }
                }

                // A failure while saving is returned as a message rather than thrown, so the
                // caller must check the returned string.
                try
                {
                    Conciliacao.GravarRegistroConciliacao(CodigoUSuario);
                }
                catch (Exception exGravar)
                {
                    Mensagem+= "Falha gravando arquivo de conciliação: " + exGravar.Message + "<BR>";
                }
            }
            catch (Exception exGeral)
            {
                // Every exception above, the validation messages included, is rethrown with the
                // file path prefixed. The original exception is not attached as an inner
                // exception.
                throw new Exception("Falha processando arquivo de conciliação: " + CaminhoArquivo + ": " + exGeral.Message);
            }
            finally
            {
                fs.Close();
            }

            return Mensagem;
        }
    
        /// <summary>
        /// Reads the whole file into memory and fills a new header and its details from tag values.
        /// It returns a success or failure message, and throws only for a missing bank record, a
        /// bank mismatch or a parsing error.
        /// </summary>
        public string ImportarArquivoOFX(string CaminhoArquivo, int CodigoUsuario, int CodigoBanco)
        {
            clsDominioBanco Bco = new clsDominioBanco();
            DataSet ds = Bco.PesquisarBanco(CodigoBanco);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                throw new Exception("Informações do banco não encontradas.");

            // Kept as text so it can be compared numerically with BANKID below.
            string numeroBancoInformado = ds.Tables[0].Rows[0]["nr_banco"].ToString().Trim();
            string conteudoArquivo = string.Empty;

            using (StreamReader sr = new StreamReader(CaminhoArquivo))
            {
                conteudoArquivo = sr.ReadToEnd();
            }

            clsConciliacaoExtrato Conciliacao = new clsConciliacaoExtrato();
            Conciliacao.DataCargaArquivo = DateTime.Now;
            Conciliacao.CodigoBanco = CodigoBanco;

            string bankIdNoArquivo = ExtrairValorTag(conteudoArquivo, "<BANKID>");
            // The bank check runs only when the file has a BANKID. Both values are compared as
            // integers, so 001 and 1 match.
            if (!string.IsNullOrEmpty(bankIdNoArquivo))
            {
                int b1 = Convert.ToInt32(bankIdNoArquivo);
                int b2 = Convert.ToInt32(numeroBancoInformado);
                if (b1 != b2)
                {
                    throw new Exception("O Banco no arquivo (" + bankIdNoArquivo + ") não confere com o banco selecionado (" + numeroBancoInformado + ")!");
                }
            }

            string dtStart = ExtrairValorTag(conteudoArquivo, "<DTSTART>");
            string dtEnd = ExtrairValorTag(conteudoArquivo, "<DTEND>");
            string dtAsOf = ExtrairValorTag(conteudoArquivo, "<DTASOF>");
            // A missing or short DTSTART gives DateTime.Now through ParseDataOFX. The closing date
            // prefers DTASOF and falls back to DTEND, and the reference date is the opening date.
            Conciliacao.DataSaldoInicial = ParseDataOFX(dtStart);
            Conciliacao.DataSaldoFinal =  !string.IsNullOrEmpty(dtAsOf) ? ParseDataOFX(dtAsOf) : ParseDataOFX(dtEnd);
            Conciliacao.DataReferencia = Conciliacao.DataSaldoInicial;

            // BALAMT is taken from its first occurrence in the whole file. The dot becomes a comma
            // before Convert.ToDecimal, the sign decides D or C, and the stored value is absolute.
            string balAmt = ExtrairValorTag(conteudoArquivo, "<BALAMT>");
            // If BALAMT is absent, saldoFinal keeps the constructor's -1, and the opening balance
            // below is derived from it.
            decimal saldoFinal = Conciliacao.ValorSaldoFinal;
            if (!string.IsNullOrEmpty(balAmt))
            {
                saldoFinal = Convert.ToDecimal(balAmt.Replace(".", ","));
                Conciliacao.ValorSaldoFinal = Math.Abs(saldoFinal);
                Conciliacao.SituacaoSaldoFinal = saldoFinal < 0 ? "D" : "C";
                Conciliacao.PosicaoSaldoFinal = Conciliacao.SituacaoSaldoFinal;
            }

            // Splitting on the opening tag leaves the text before the first transaction in element
            // 0, which the loop skips. Each later block runs up to the next transaction, so tag
            // searches stay within one transaction, except that the last block also holds the text
            // after it.
            string[] transacoes = conteudoArquivo.Split(new string[] { "<STMTTRN>" }, StringSplitOptions.None);

            decimal somaMovimentacoes = 0;
            for (int i = 1; i < transacoes.Length; i++)
            {
                string bloco = transacoes[i];

                clsConciliacaoExtratoDetalhe Detalhe = new clsConciliacaoExtratoDetalhe();

                string valorStr = ExtrairValorTag(bloco, "<TRNAMT>").Replace(".", ",");
                // The signed amount goes into the running sum, but the entry stores its absolute
                // value, with D for negative and C otherwise.
                decimal valor = Convert.ToDecimal(valorStr);
                somaMovimentacoes += valor;
                Detalhe.TipoLancamento = valor < 0 ? "D" : "C";
                Detalhe.ValorLancamento = Math.Abs(valor);

                // These fields have no OFX source here and always get the same fixed values.
                Detalhe.NaturezaLancamento = "CDS";
                Detalhe.TipoComplemento = "00";
                Detalhe.IsencaoCPMF = "S";
                Detalhe.CategoriaLancamento = 0;

                string dataPosted = ExtrairValorTag(bloco, "<DTPOSTED>");
                Detalhe.DataLancamento = ParseDataOFX(dataPosted);
                Detalhe.DataContabil = Detalhe.DataLancamento;

                // MEMO fills both the history and its complement; a missing MEMO leaves both
                // empty.
                Detalhe.Historico = ExtrairValorTag(bloco, "<MEMO>");
                Detalhe.ComplementoHistorico = Detalhe.Historico;

                string fitId = ExtrairValorTag(bloco, "<FITID>");
                // Only the last 10 characters of FITID are kept: ABC123456789012 becomes
                // 3456789012.
                Detalhe.NumeroDocumento = fitId.Length > 10 ? fitId.Substring(fitId.Length - 10) : fitId;

                Conciliacao.DetalheConciliacao.Add(Detalhe);
            }

            // The opening balance is the closing balance minus the signed sum of entries. Closing
            // 1000 with entries +300 and -50 gives 1000 - 250 = 750, stored as 750 with C. Closing
            // -200 with a sum of 100 gives -300, stored as 300 with D.
            decimal saldoInicial = saldoFinal - somaMovimentacoes;
            Conciliacao.ValorSaldoInicial = Math.Abs(saldoInicial);
            Conciliacao.SituacaoSaldoInicial = saldoInicial < 0 ? "D" : "C";
            Conciliacao.PosicaoSaldoInicial = Conciliacao.SituacaoSaldoInicial;

            // Save errors are turned into the returned message. The success text is returned only
            // after the insert procedure completes.
            try
            {
                Conciliacao.GravarRegistroConciliacao(CodigoUsuario);
                return "Arquivo importado com sucesso!";
            }
            catch (Exception ex)
            {
                return "Falha gravando arquivo: " + ex.Message;
            }
        }

        /// <summary>
        /// Uses only the first eight characters as yyyyMMdd, ignoring any time and time zone that
        /// follow. Empty or shorter input yields DateTime.Now, and an invalid month or day throws
        /// from the DateTime constructor.
        /// </summary>
        private DateTime ParseDataOFX(string dataStr)
        {
            if (string.IsNullOrEmpty(dataStr) || dataStr.Length < 8)
                return DateTime.Now; 

            int ano = Convert.ToInt32(dataStr.Substring(0, 4));
            int mes = Convert.ToInt32(dataStr.Substring(4, 2));
            int dia = Convert.ToInt32(dataStr.Substring(6, 2));
            return new DateTime(ano, mes, dia);
        }

        /// <summary>
        /// Finds the first occurrence of the tag and returns the trimmed text after it, up to the
        /// next &lt;, or else up to the next newline or the end. For example, &lt;TRNAMT&gt;-50.00
        /// followed by a newline and &lt;FITID&gt; gives -50.00. A missing tag gives an empty
        /// string.
        /// </summary>
        private string ExtrairValorTag(string bloco, string tag)
        {
            int idx = bloco.IndexOf(tag);
            if (idx == -1) return string.Empty;
            idx += tag.Length;
            int endIdx = bloco.IndexOf("<", idx);
            string valor = string.Empty;
            if (endIdx != -1)
            {
                valor = bloco.Substring(idx, endIdx - idx);
            }
            else
            {
                int quebraLinha = bloco.IndexOf("\n", idx);
                if (quebraLinha != -1)
                {
                    valor = bloco.Substring(idx, quebraLinha - idx);
                }
                else
                {
                    valor = bloco.Substring(idx);
                }
            }
            return valor.Trim();
        }
    }
}
