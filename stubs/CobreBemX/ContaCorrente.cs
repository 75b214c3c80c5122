// Stand-in for CobreBemX, a licensed COM component (not served by any registry) that turns a bank
// account and its collection documents into a boleto page. Only the members that lormero.Negocio
// calls are here. The vendor's licence file (<banco>-<carteira>.conf) is a signed key that this
// stand-in has nothing to check against, so no licence ever loads: ArquivoLicenca reads back null
// and the caller refuses the slip ("Arquivo de licença não encontrado").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CobreBemX
{
    public class ContaCorrente
    {
        private string arquivoLicenca;
        private readonly List<IDocumentoCobranca> documentos = new List<IDocumentoCobranca>();

        public ContaCorrente()
        {
            PadroesBoleto = new PadroesBoleto();
            DocumentosCobranca = new DocumentosCobranca(documentos);
        }

        /// <summary>Path of the licence file; null when no licence is loaded, which is always.</summary>
        public string ArquivoLicenca
        {
            get { return null; }
            set { arquivoLicenca = value; }
        }

        public string CodigoAgencia { get; set; }
        public string NumeroContaCorrente { get; set; }
        public string CodigoCedente { get; set; }
        public string InicioNossoNumero { get; set; }
        public string FimNossoNumero { get; set; }
        /// <summary>Read from the licence in the component; empty here.</summary>
        public string NomeCedente { get; private set; } = string.Empty;
        public string CnpjCpfCedente { get; private set; } = string.Empty;
        public PadroesBoleto PadroesBoleto { get; private set; }
        public DocumentosCobranca DocumentosCobranca { get; private set; }

        /// <summary>
        /// The page of the indexed document: payer, dates, values, instructions, typeable line
        /// and bar code, all from the values handed in. The bank is the one the licence file
        /// names.
        /// </summary>
        public string get_GeraHTMLBoleto(int indice)
        {
            IDocumentoCobranca d = documentos[indice];
            string banco = System.IO.Path.GetFileName(arquivoLicenca ?? "000").Substring(0, 3);
            d.Calcular(banco, CodigoAgencia, NumeroContaCorrente);
            StringBuilder html = new StringBuilder("<table border=1 cellspacing=0 width=640>");
            html.AppendFormat("<tr><td colspan=2><img src=\"{0}\"> {1} - {2}</td></tr>", PadroesBoleto.PadroesBoletoEmail.URLLogotipo, banco, d.LinhaDigitavel);
            html.AppendFormat("<tr><td>Cedente</td><td>{0} {1}/{2}</td></tr>", NomeCedente, CodigoAgencia, CodigoCedente);
            html.AppendFormat("<tr><td>Sacado</td><td><font face=\"Arial\" size=2><b>{0}</b> {1}{2}<br>{3} - {4} - {5}/{6} - {7}</font></td></tr>",
                d.NomeSacado, d.CNPJSacado, d.CPFSacado, d.EnderecoSacado, d.BairroSacado, d.CidadeSacado, d.EstadoSacado, d.CepSacado);
            html.AppendFormat("<tr><td>Documento</td><td>{0} ({1}) de {2}, nosso número {3}</td></tr>", d.NumeroDocumento, d.TipoDocumentoCobranca, d.DataDocumento, d.NossoNumero);
            html.AppendFormat("<tr><td>Vencimento</td><td>{0}</td></tr><tr><td>Valor</td><td>{1:n2}</td></tr>", d.DataVencimento, d.ValorDocumento);
            html.AppendFormat("<tr><td>Instruções</td><td>{0}</td></tr>", (d.PadroesBoleto.InstrucoesCaixa ?? string.Empty).Replace(Environment.NewLine, "<br>"));
            html.AppendFormat("<tr><td colspan=2><img src=\"{0}barras.gif\" alt=\"{1}\"></td></tr></table>", PadroesBoleto.PadroesBoletoEmail.URLImagensCodigoBarras, d.CodigoBarras);
            return html.ToString();
        }
    }

    public class PadroesBoleto
    {
        public PadroesBoletoEmail PadroesBoletoEmail { get; } = new PadroesBoletoEmail();
        public string InstrucoesCaixa { get; set; }
    }

    public class PadroesBoletoEmail
    {
        public string URLLogotipo { get; set; }
        public string URLImagensCodigoBarras { get; set; }
    }

    /// <summary>COM collection: reading Add appends a new document and returns it.</summary>
    public class DocumentosCobranca
    {
        private readonly List<IDocumentoCobranca> itens;
        internal DocumentosCobranca(List<IDocumentoCobranca> itens) { this.itens = itens; }
        public IDocumentoCobranca Add
        {
            get { IDocumentoCobranca d = new IDocumentoCobranca(); itens.Add(d); return d; }
        }
    }

    /// <summary>A name and value the page template reads (discount fields and the like).</summary>
    public class MeuDado
    {
        public string Nome { get; set; }
        public string Valor { get; set; }
    }

    /// <summary>COM collection: Add is the last item, started anew whenever its Valor is set.</summary>
    public class MeusDados
    {
        private readonly List<MeuDado> itens = new List<MeuDado>();
        public MeuDado Add
        {
            get
            {
                if (itens.Count == 0 || itens[itens.Count - 1].Valor != null)
                    itens.Add(new MeuDado());
                return itens[itens.Count - 1];
            }
        }
    }

    // Named as the component's interface is named; the callers create it through DocumentosCobranca.Add.
    public class IDocumentoCobranca
    {
        public string NomeSacado { get; set; } = string.Empty;
        public string CNPJSacado { get; set; } = string.Empty;
        public string CPFSacado { get; set; } = string.Empty;
        public string EnderecoSacado { get; set; }
        public string BairroSacado { get; set; }
        public string CidadeSacado { get; set; }
        public string EstadoSacado { get; set; }
        public string CepSacado { get; set; }
        public string DataDocumento { get; set; }
        public string DataVencimento { get; set; }
        public string NumeroDocumento { get; set; }
        public string NossoNumero { get; set; } = string.Empty;
        public double ValorDocumento { get; set; }
        public double PercentualJurosDiaAtraso { get; set; }
        public double ValorMultaAtraso { get; set; }
        public string TipoDocumentoCobranca { get; set; }
        public bool ProtestoDiasUteis { get; set; }
        public int DiasProtesto { get; set; }
        public MeusDados MeusDados { get; } = new MeusDados();
        public PadroesBoleto PadroesBoleto { get; } = new PadroesBoleto();
        public string LinhaDigitavel { get; private set; } = string.Empty;
        public string CodigoBarras { get; private set; } = string.Empty;

        /// <summary>
        /// FEBRABAN bar code: bank, currency 9, check digit (modulo 11), due-date factor, value in
        /// cents and a 25-digit free field (agency, account and nosso número); the typeable line
        /// splits it into three fields with modulo 10 digits, then the check digit, factor and
        /// value.
        /// </summary>
        internal void Calcular(string banco, string agencia, string conta)
        {
            DateTime vencimento = DateTime.Parse(DataVencimento, CultureInfo.GetCultureInfo("pt-BR"));
            int dias = (vencimento - new DateTime(1997, 10, 7)).Days;
            string fator = (dias > 9999 ? (dias - 1000) % 9000 + 1000 : dias).ToString("0000");
            string valor = ((long)Math.Round(ValorDocumento * 100)).ToString("0000000000");
            string livre = Digitos(agencia) + Digitos(conta) + Digitos(NossoNumero);
            livre = livre.Length > 25 ? livre.Substring(livre.Length - 25) : livre.PadLeft(25, '0');
            string semDv = banco + "9" + fator + valor + livre;
            int resto = Modulo11(semDv);
            string dv = (resto == 0 || resto == 1 || resto == 10) ? "1" : (11 - resto).ToString();
            CodigoBarras = semDv.Substring(0, 4) + dv + semDv.Substring(4);
            string c1 = banco + "9" + livre.Substring(0, 5), c2 = livre.Substring(5, 10), c3 = livre.Substring(15, 10);
            LinhaDigitavel = c1.Substring(0, 5) + "." + c1.Substring(5) + Modulo10(c1) + " " + c2.Substring(0, 5) + "." + c2.Substring(5) + Modulo10(c2)
                + " " + c3.Substring(0, 5) + "." + c3.Substring(5) + Modulo10(c3) + " " + dv + " " + fator + valor;
        }

        private static string Digitos(string texto)
        {
            StringBuilder s = new StringBuilder();
            foreach (char c in texto ?? string.Empty) if (char.IsDigit(c)) s.Append(c);
            return s.ToString();
        }

        private static int Modulo10(string numero)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--, peso = 3 - peso)
            {
                int p = (numero[i] - '0') * peso;
                soma += p / 10 + p % 10;
            }
            return (10 - soma % 10) % 10;
        }

        private static int Modulo11(string numero)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1)
                soma += (numero[i] - '0') * peso;
            return soma % 11;
        }
    }
}
