/*
 * This part of the partial configuration class holds a private helper that hashes text with SHA-1
 * and returns it as Base64, plus three enums of fiscal and commission options.
 */
using System;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Data.SqlClient;
using System.Configuration.Provider;
using System.Security.Principal;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
        /// <summary>
        /// Encodes the text as UTF-8, hashes the bytes with SHA-1 and returns the 20-byte digest as
        /// a 28-character Base64 string; a null Value makes GetBytes throw.
        /// </summary>
        private string HashString(string Value)
        {
            // INFORMA O TIPO DO HASH
            System.Security.Cryptography.HashAlgorithm xhm = new System.Security.Cryptography.SHA1CryptoServiceProvider();

            // CONVERTE O VALOR
            byte[] xIn;
            xIn = System.Text.Encoding.UTF8.GetBytes(Value);

            // CALCULA O HASH DO VALOR
            byte[] xOut;
            xOut = xhm.ComputeHash(xIn);
            // The digest is already in xOut, so clearing the algorithm object here does not affect
            // the result.
            xhm.Clear();

            return Convert.ToBase64String(xOut);
        }

        public enum ApuracaoFiscal
        {
            /// <summary>
            /// The named options take the implicit values 0 to 4 (LucroPresumido = 0 … RPA = 4);
            /// Nulo uses Int32.MinValue, the same value the record classes start with for unset
            /// codes.
            /// </summary>
            LucroPresumido, LucroReal, Simples, SuperSimples, RPA, Nulo = Int32.MinValue
        }

        /// <summary>Base on which commissions are calculated.</summary>
        public enum enBaseCalculoComissao
        {
            ItemNota
        }

        /// <summary>How commissions are assessed.</summary>
        public enum enApuracaoComissao
        {
            Geral
        }        
    }
}
