/*
 * Normalizes free text for electronic invoice fields and loads the signing certificate from disk.
 * RetiraEspeciais folds accented Portuguese letters and a few symbols to plain ASCII, strips tabs
 * and line breaks, and escapes ampersands as "&amp;". RetiraEspeciaisCCe first swaps further
 * punctuation for spaces or words, then runs RetiraEspeciais over the result.
 */
using System;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica
    {

        public string RetiraEspeciais(string Campo)
        {
            // A null argument throws at this first Replace, and an empty string comes back empty.
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");
            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");
            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            Campo = Campo.Replace("´´", "''").Replace("´", "'");
            Campo = Campo.Replace("ª", "a");
            Campo = Campo.Replace("º", "o");
            Campo = Campo.Replace("°", "o");
            // "§" expands to a whole word, so the output can be longer than the input.
            Campo = Campo.Replace("§", "Paragrafo");

            // Collapses any already-escaped "&amp;amp;" first, so text that arrives partly escaped
            // is not escaped twice by the next step.
            Campo = Campo.Replace("&amp;amp;", "&amp;");
            // Every ampersand is escaped here, including ones that began an existing "&amp;",
            // which is why the two passes below fold the result back to a single "&amp;".
            Campo = Campo.Replace("&", "&amp;");
            // Worked case: "A&amp;B" became "A&amp;amp;B" in the step above and folds back to
            // "A&amp;B" here.
            Campo = Campo.Replace("&amp;amp;", "&amp;");
            // Two adjacent raw ampersands, "&&", escape to "&amp;&amp;" and collapse here to a
            // single "&amp;".
            Campo = Campo.Replace("&amp;&amp;", "&amp;");

            return Campo;
        }

        public string RetiraEspeciaisCCe(string retificacao)
        {
            // These swaps run before RetiraEspeciais, so "°" and "º" end up as ":" rather than
            // "o", "ª" becomes a space, and "&" becomes a space, which leaves no ampersand for the
            // later escaping.
            retificacao = retificacao.Replace(";", " - ");
            retificacao = retificacao.Replace("%", "(porcento)");
            retificacao = retificacao.Replace("'", " ");
            retificacao = retificacao.Replace("#", " ");
            retificacao = retificacao.Replace("°", ":");
            retificacao = retificacao.Replace("º", ":");
            retificacao = retificacao.Replace("§", "(Paragrafo)");
            retificacao = retificacao.Replace("&", " ");
            retificacao = retificacao.Replace("¨", " ");
            retificacao = retificacao.Replace("*", "x");
            retificacao = retificacao.Replace("¬", " ");
            retificacao = retificacao.Replace("ª", " ");
            retificacao = retificacao.Replace("£", " ");
            // Carriage returns become spaces here, while line feeds are removed without a space by
            // RetiraEspeciais.
            retificacao = retificacao.Replace("\r", " ");
            retificacao = retificacao.Replace("\r", " ");
            retificacao = this.RetiraEspeciais(retificacao);

            return retificacao;
        }

        private X509Certificate RetornaCertificado()
        {
            X509Certificate Cert = null;
            try
            {
                // "LORMERO.CER" is appended after a backslash to the configured folder setting.
                Cert = X509Certificate.CreateFromSignedFile(v_appSettings.GetValue("lormero.nfe.caminho.fisico", typeof(System.String)) + @"\LORMERO.CER");
                return Cert;
            }
            catch (Exception ex)
            {
                // Any failure in reading the setting or the file surfaces as a plain Exception
                // with the original message after this prefix.
                throw new Exception("Falha retornando dados do certificado digital(1):" + ex.Message.ToString());
            }
        }
        
        public bool DisparaEmail(int codigoNotafiscalEletronica, bool cancelamento, int codigoEmpresaAdmin)
        {
            // Passes three empty strings for the extra parameters of the six-argument overload.
            return DisparaEmail(codigoNotafiscalEletronica, cancelamento, codigoEmpresaAdmin, string.Empty, string.Empty, string.Empty);
        }        
    }
}
