using System;
using System.Data;
using System.Text;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// The slip model that the page renders (the banks using the system's own slip) and the
    /// fields of a read return file. The bar code follows the FEBRABAN layout: bank (3),
    /// currency 9, general check digit (modulo 11), due-date factor (4), value in cents (10) and
    /// the bank's 25-digit free field; the typeable line splits it into three fields checked
    /// with modulo 10, then the check digit, the factor and the value.
    /// </summary>
    public partial class clsModeloBoleto : clsBase
    {
        /// <summary>Session key of the logged company's code.</summary>
        private const string C_ADMIN_EMPRESA_CODIGO = "v_admin_empresa_codigo";

        #region Propriedades do boleto

        public int Banco { get; set; }
        public string Carteira { get; set; } = string.Empty;
        public string CodigoAgencia { get; set; } = string.Empty;
        public string NumeroContaCorrente { get; set; } = string.Empty;
        public string CodigoCedente { get; set; } = string.Empty;
        public string InicioNossoNumero { get; set; } = string.Empty;
        public string FimNossoNumero { get; set; } = string.Empty;
        public string NossoNumero { get; set; } = string.Empty;
        public string NumeroDocumento { get; set; } = string.Empty;
        /// <summary>Instalment number, three digits (the free field of bank 756 carries it).</summary>
        public string NumeroParcelas { get; set; } = string.Empty;
        public string ArquivoLicenca { get; set; } = string.Empty;
        public string NomeBeneficiario { get; set; } = string.Empty;
        public string CNPJBeneficiario { get; set; } = string.Empty;
        public string Endereco { get; set; } = string.Empty;
        public string NomeSacado { get; set; } = string.Empty;
        public string NomeCliente { get; set; } = string.Empty;
        public string CNPJSacado { get; set; } = string.Empty;
        public string CPFSacado { get; set; } = string.Empty;
        public string EnderecoSacado { get; set; } = string.Empty;
        public string BairroSacado { get; set; } = string.Empty;
        public string CidadeSacado { get; set; } = string.Empty;
        public string EstadoSacado { get; set; } = string.Empty;
        public string CepSacado { get; set; } = string.Empty;
        public string DataDocumento { get; set; } = string.Empty;
        public string DataVencimento { get; set; } = string.Empty;
        public double ValorDocumento { get; set; }
        public double PercentualJurosDiaAtraso { get; set; }
        public double ValorMultaAtraso { get; set; }
        public string TipoDocumentoCobranca { get; set; } = string.Empty;
        public string Instrucao { get; set; } = string.Empty;
        public string InstrucoesCaixa { get; set; } = string.Empty;
        public bool ProtestoDiasUteis { get; set; }
        public int DiasProtesto { get; set; }
        public string NomeDesconto1 { get; set; } = string.Empty;
        public string ValorDesconto1 { get; set; } = string.Empty;
        public string NomeCodigoDesconto1 { get; set; } = string.Empty;
        public string ValorCodigoDesconto1 { get; set; } = string.Empty;
        public string NomeDataLimiteDesconto1 { get; set; } = string.Empty;
        public string ValorDataLimiteDesconto1 { get; set; } = string.Empty;
        public bool CabecalhoAltera { get; set; }
        public string AlteracaoCabecalho { get; set; } = string.Empty;
        public string AlteracaoNome { get; set; } = string.Empty;
        public string Moeda { get; set; } = "R$";
        public string PreFixoBoleto { get; set; } = string.Empty;
        public string URLLogotipo { get; set; } = string.Empty;
        public string UrlLogoBanco { get; set; } = string.Empty;
        public string URLImagensCodigoBarras { get; set; } = string.Empty;
        public string LinhaDigitavel { get; set; } = string.Empty;
        /// <summary>The 44 digits of the bar code.</summary>
        public string CodigoBarras { get; set; } = string.Empty;
        /// <summary>The bar code in the characters of an interleaved 2 of 5 font.</summary>
        public string CodigoBarrasASCII { get; set; } = string.Empty;

        #endregion

        #region Propriedades do arquivo de retorno

        public string DiretorioRetorno { get; set; }
        public string ArquivoRetorno { get; set; }
        public int QuantidadeOcorrencias { get; set; }
        public string[] NumeroDocumentoImport { get; set; }
        public string[] NossoNumeroImport { get; set; }
        public string[] CodigoRetornoImport { get; set; }
        public string[] DescricaoRetornoImport { get; set; }
        public string[] DataOcorrenciaImport { get; set; }
        public double[] ValorPagoImport { get; set; }
        public double[] ValorPagoBoletoImport { get; set; }
        public string[] DataCreditoImport { get; set; }
        public bool[] PagamentoImport { get; set; }
        public double[] ValorPagoJurosImport { get; set; }
        public double[] ValorPagoMultaImport { get; set; }
        public double[] ValorCreditoImport { get; set; }
        public double[] ValorDescontoImport { get; set; }
        public string[] DataCreditoBradesco { get; set; }

        #endregion

        #region Carteira e nosso número

        /// <summary>
        /// The carteira as printed on the slip (digits only, "SIG14" gives "14") and, in
        /// strNNZeros, the zeros that fill the bank's nosso número.
        /// </summary>
        public string RetornaCarteira(string banco, string carteira, out string strNNZeros)
        {
            strNNZeros = new string('0', TamanhoNossoNumero(banco));
            string digitos = Digitos(carteira);
            return digitos == string.Empty ? carteira : digitos;
        }

        /// <summary>
        /// The nosso número of the slip from the sequence numero: padded to the bank's width (or
        /// to tamanho when the bank has none) with its check digit after a hyphen where the bank
        /// prints one. Bank 001 has none; 104 starts with its two carteira digits; Santander's
        /// (033, 353) and 637's carry their digit without a hyphen, as the registration and its
        /// callers read them (all but the last character are the sequence).
        /// </summary>
        public string RetornarNossoNumero(string banco, string carteira, int tamanho, string numero)
        {
            string seq = Digitos(numero);
            int largura = TamanhoNossoNumero(banco);
            if (largura == 0) largura = Math.Max(tamanho, seq.Length);
            seq = Ultimos(seq, largura);
            switch (banco)
            {
                case "033":
                case "353":
                case "637":
                    return seq + Modulo11(seq, 9, "0", "0", null);
                case "104":
                    seq = Ultimos(Digitos(carteira).PadLeft(2, '1'), 2) + seq;
                    return seq + "-" + Modulo11(seq, 9, "0", "0", null);
                case "237":
                    return seq + "-" + Modulo11(Ultimos(Digitos(carteira), 2) + seq, 7, "0", "P", null);
                case "341":
                    {
                        // Carteiras 126, 131, 146, 150 and 168 take the DAC of carteira and sequence alone.
                        string cart = Ultimos(Digitos(carteira), 3);
                        bool semConta = Array.IndexOf(new[] { "126", "131", "146", "150", "168" }, cart) >= 0;
                        return seq + "-" + Modulo10((semConta ? string.Empty : Ultimos(Digitos(CodigoAgencia), 4) + ContaItau()) + cart + seq);
                    }
                case "422":
                    // Safra: modulo 11, a remainder of 0 gives 1 and of 1 gives 0.
                    return seq + "-" + Modulo11(seq, 9, "1", "0", null);
                case "707":
                    // Daycoval: modulo 10 of agency, carteira and sequence.
                    return seq + "-" + Modulo10(Ultimos(Digitos(CodigoAgencia), 4) + Ultimos(Digitos(carteira), 3) + seq);
                case "748":
                    // Sicredi: modulo 11 of cooperative, posto and beneficiary (the cedente's last
                    // seven digits) and the year, byte and sequence.
                    return seq + "-" + Modulo11(Ultimos(Digitos(CodigoAgencia), 4) + Ultimos(Digitos(CodigoCedente), 7) + seq, 9, "0", "0", null);
                case "756":
                    return seq + "-" + DigitoSicoob(seq);
                default:
                    return seq;
            }
        }

        /// <summary>The bank's code with its check digit, as in the slip's header: 341-7, 001-9.</summary>
        public string RetornarPrefixo(string banco, string nossoNumero)
        {
            // Caixa prints 104-0 where the rule gives X.
            return banco + "-" + (banco == "104" ? "0" : Modulo11(banco, 9, "0", "X", null));
        }

        #endregion

        #region Código de barras e linha digitável

        /// <summary>
        /// The 43 digits of the bar code without its check digit: bank, currency, due-date factor,
        /// value in cents and the bank's free field.
        /// </summary>
        public string RetornaNumeracaoCodigoBarras(string banco, string carteira, string nossoNumero, string cedente, string dataVencimento, string valor)
        {
            long centavos = (long)Math.Round(Convert.ToDouble(valor) * 100);
            return banco + "9" + FatorVencimento(Convert.ToDateTime(dataVencimento)) + centavos.ToString("0000000000")
                + CampoLivre(banco, carteira, nossoNumero ?? string.Empty, Digitos(cedente));
        }

        /// <summary>The 44 digits of the bar code: the numbering with the general check digit at the fifth place.</summary>
        public string RetornarCodigoBarras(string numeracao)
        {
            return numeracao.Substring(0, 4) + DigitoGeral(numeracao) + numeracao.Substring(4);
        }

        /// <summary>
        /// The typeable line: bank, currency and free field 1-5 (+ modulo 10), free field 6-15
        /// (+ modulo 10), free field 16-25 (+ modulo 10), the general check digit, the factor and
        /// the value.
        /// </summary>
        public string GerarLinhaDigitável(string numeracao, string banco, string carteira, string nossoNumero, string cedente, string dataVencimento, string valor)
        {
            string livre = numeracao.Substring(18);
            string c1 = numeracao.Substring(0, 4) + livre.Substring(0, 5);
            string c2 = livre.Substring(5, 10);
            string c3 = livre.Substring(15, 10);
            c1 += Modulo10(c1);
            c2 += Modulo10(c2);
            c3 += Modulo10(c3);
            return c1.Substring(0, 5) + "." + c1.Substring(5) + " " + c2.Substring(0, 5) + "." + c2.Substring(5) + " "
                + c3.Substring(0, 5) + "." + c3.Substring(5) + " " + DigitoGeral(numeracao) + " " + numeracao.Substring(4, 14);
        }

        /// <summary>
        /// The bar code for an interleaved 2 of 5 font: a start character, one character a pair of
        /// digits (00-93 from "!", 94-99 from "Ã") and a stop character.
        /// </summary>
        public string RetornarCodigoBarrasASCII(string codigoBarras)
        {
            StringBuilder s = new StringBuilder();
            s.Append((char)203);
            for (int i = 0; i + 1 < codigoBarras.Length; i += 2)
            {
                int par = int.Parse(codigoBarras.Substring(i, 2));
                s.Append((char)(par <= 93 ? par + 33 : par + 101));
            }
            s.Append((char)204);
            return s.ToString();
        }

        #endregion

        /// <summary>
        /// The drawer company of the slip: its CNPJ (14 digits), a space and its name.
        /// </summary>
        public string SelecionaEmpresaSacadorAvalista(int codigoEmpresa)
        {
            DataRow dr = SqlHelper.ExecuteDataset(v_connectionstring, "pr_financeiro_seleciona_empresa_sacador_avalista",
                MinValueToNull(new object[] { codigoEmpresa })).Tables[0].Rows[0];
            return Digitos(dr["nr_cnpj"].ToString()).PadLeft(14, '0') + " " + dr["ds_razao_social"].ToString();
        }

        #region Cálculos

        /// <summary>Width of the bank's nosso número sequence, 0 where the bank's record decides it.</summary>
        private static int TamanhoNossoNumero(string banco)
        {
            switch (banco)
            {
                case "033": case "353": case "637": return 12;
                case "104": return 15;
                case "237": return 11;
                case "336": case "707": return 10;
                case "041": case "341": case "422": case "748": return 8;
                case "756": return 7;
                default: return 0;
            }
        }

        /// <summary>
        /// The bank's 25-digit free field, from the published layouts; other banks take the
        /// cedente and the nosso número, right-aligned.
        /// </summary>
        private string CampoLivre(string banco, string carteira, string nossoNumero, string cedente)
        {
            string agencia = Digitos(CodigoAgencia), cart = Digitos(carteira);
            // With and without the check digit that follows the hyphen.
            string nn = Digitos(nossoNumero);
            string semDigito = Digitos(nossoNumero.Split('-')[0]);
            switch (banco)
            {
                case "001":
                    // Convênio of 7 digits: six zeros, convênio, the 10-digit sequence, carteira.
                    return "000000" + Ultimos(cedente, 7) + Ultimos(nn, 10) + Ultimos(cart, 2);
                case "033":
                case "353":
                case "637":
                    // "9", beneficiary code, nosso número with its digit (13), IOF 0, carteira
                    // (637 collects on Santander's platform: its return carries this nosso número).
                    return "9" + Ultimos(cedente, 7) + Ultimos(nn, 13) + "0" + Ultimos(cart, 3);
                case "041":
                    {
                        // Banrisul: product 2 (slip issued by the beneficiary), 1, agency (4),
                        // beneficiary code (7), nosso número without its digits (8), 40, and the
                        // double check digit of the 23 before it.
                        string campo = "21" + Ultimos(agencia, 4) + Ultimos(cedente, 7) + Ultimos(semDigito, 8) + "40";
                        return campo + DuploDigitoBanrisul(campo);
                    }
                case "104":
                    {
                        // SIGCB: beneficiary code and its digit, the sequence in three pieces
                        // around the two carteira constants, and the field's digit.
                        string seq = Ultimos(semDigito, 17);
                        string benef = Ultimos(cedente, 6);
                        string campo = benef + Modulo11(benef, 9, "0", "0", null) + seq.Substring(2, 3) + seq.Substring(0, 1)
                            + seq.Substring(5, 3) + seq.Substring(1, 1) + seq.Substring(8, 9);
                        return campo + Modulo11(campo, 9, "0", "0", null);
                    }
                case "237":
                    // Agency, carteira, nosso número (11, no digit), account (7), 0.
                    return Ultimos(agencia, 4) + Ultimos(cart, 2) + Ultimos(semDigito, 11) + Ultimos(ContaSemDigito(), 7) + "0";
                case "336":
                    // C6: beneficiary code (12), nosso número (10), carteira (2), layout 3.
                    return Ultimos(cedente, 12) + Ultimos(semDigito, 10) + Ultimos(cart, 2) + "3";
                case "422":
                    // Safra: system 7, agency (5), account with its digit (9), nosso número with
                    // its digit (9), 2 for registered collection.
                    return "7" + Ultimos(agencia, 5) + Ultimos(Digitos(NumeroContaCorrente), 9) + Ultimos(nn, 9) + "2";
                case "707":
                    // Daycoval: agency (4), carteira (3), operation (the cedente, 7), nosso número
                    // with its digit (11).
                    return Ultimos(agencia, 4) + Ultimos(cart, 3) + Ultimos(cedente, 7) + Ultimos(nn, 11);
                case "748":
                    {
                        // Sicredi: registered collection 1, simple carteira 1, nosso número with its
                        // digit (9), cooperative (4), posto and beneficiary (7), 1 with a value,
                        // 0, and the field's modulo 11 digit.
                        string campo = "11" + Ultimos(nn, 9) + Ultimos(agencia, 4) + Ultimos(cedente, 7) + "10";
                        return campo + Modulo11(campo, 9, "0", "0", null);
                    }
                case "341":
                    {
                        // Carteira, nosso número and its DAC, agency, account and their DAC, 000.
                        string conta = ContaItau();
                        return Ultimos(cart, 3) + Ultimos(nn, 9) + Ultimos(agencia, 4) + conta + Modulo10(Ultimos(agencia, 4) + conta) + "000";
                    }
                case "756":
                    // Carteira, cooperative, modality 01, client code, nosso número with its
                    // digit, instalment.
                    return Ultimos(cart, 1) + Ultimos(agencia, 4) + "01" + Ultimos(cedente, 7) + Ultimos(nn, 8)
                        + Ultimos(Digitos(NumeroParcelas) == string.Empty ? "1" : Digitos(NumeroParcelas), 3);
                default:
                    return Ultimos(cedente + nn, 25);
            }
        }

        /// <summary>
        /// Banrisul's double check digit: modulo 10, then modulo 11 (weights 2 to 7) of the number
        /// with it; a remainder of 1 raises the first digit by one (10 gives 0) and the second is
        /// worked out again.
        /// </summary>
        private static string DuploDigitoBanrisul(string numero)
        {
            int primeiro = Convert.ToInt32(Modulo10(numero));
            while (true)
            {
                int resto = Soma11(numero + primeiro, 7) % 11;
                if (resto != 1) return primeiro.ToString() + (resto == 0 ? 0 : 11 - resto);
                primeiro = (primeiro + 1) % 10;
            }
        }

        /// <summary>Itaú's account: five digits without its check digit.</summary>
        private string ContaItau()
        {
            return Ultimos(ContaSemDigito(), 5);
        }

        /// <summary>The account's digits; a hyphen marks its check digit, which is left out.</summary>
        private string ContaSemDigito()
        {
            string conta = NumeroContaCorrente ?? string.Empty;
            int hifen = conta.IndexOf('-');
            return Digitos(hifen >= 0 ? conta.Substring(0, hifen) : conta);
        }

        /// <summary>Sicoob's digit: weights 3, 1, 9, 7 over cooperative (4), client (10) and sequence (7).</summary>
        private string DigitoSicoob(string seq)
        {
            string numero = Ultimos(Digitos(CodigoAgencia), 4) + Ultimos(Digitos(CodigoCedente), 10) + Ultimos(seq, 7);
            int[] pesos = { 3, 1, 9, 7 };
            int soma = 0;
            for (int i = 0; i < numero.Length; i++) soma += (numero[i] - '0') * pesos[i % 4];
            int resto = soma % 11;
            return (resto <= 1 ? 0 : 11 - resto).ToString();
        }

        /// <summary>Days from 07/10/1997; from 22/02/2025 (factor 10000) the count starts again at 1000.</summary>
        private static string FatorVencimento(DateTime vencimento)
        {
            int dias = (vencimento.Date - new DateTime(1997, 10, 7)).Days;
            return (dias > 9999 ? (dias - 1000) % 9000 + 1000 : dias).ToString("0000");
        }

        /// <summary>General check digit: modulo 11, weights 2 to 9; 0, 1 and 10 give 1.</summary>
        private static string DigitoGeral(string numeracao)
        {
            int resto = Soma11(numeracao, 9) % 11;
            int dv = 11 - resto;
            return (dv == 0 || dv == 1 || dv >= 10 ? 1 : dv).ToString();
        }

        /// <summary>Modulo 10, weights 2 and 1 from the right, the digits of each product added.</summary>
        private static string Modulo10(string numero)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--, peso = 3 - peso)
            {
                int p = (numero[i] - '0') * peso;
                soma += p / 10 + p % 10;
            }
            return ((10 - soma % 10) % 10).ToString();
        }

        /// <summary>
        /// Modulo 11 with weights 2 up to base from the right: 11 - remainder, with the texts for
        /// a result of 11 and of 10; restoUm, when given, is the digit of a remainder of 1.
        /// </summary>
        private static string Modulo11(string numero, int baseMaxima, string onze, string dez, string restoUm)
        {
            int resto = Soma11(numero, baseMaxima) % 11;
            if (resto == 1 && restoUm != null) return restoUm;
            int dv = 11 - resto;
            return dv == 11 ? onze : dv == 10 ? dez : dv.ToString();
        }

        private static int Soma11(string numero, int baseMaxima)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--, peso = peso == baseMaxima ? 2 : peso + 1)
                soma += (numero[i] - '0') * peso;
            return soma;
        }

        private static string Digitos(string texto)
        {
            StringBuilder s = new StringBuilder();
            foreach (char c in texto ?? string.Empty) if (char.IsDigit(c)) s.Append(c);
            return s.ToString();
        }

        /// <summary>The last n characters, left-padded with zeros.</summary>
        private static string Ultimos(string texto, int n)
        {
            return texto.Length > n ? texto.Substring(texto.Length - n) : texto.PadLeft(n, '0');
        }

        #endregion
    }
}
