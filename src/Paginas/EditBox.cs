using System.Text;

namespace lormero.Web.Controls.UI
{
    /// <summary>
    /// Text box of the web project's controls (not in this repository): only the members that the business layer
    /// calls, the value typed in and the formatting of documents, postcodes and phones for display.
    /// </summary>
    public class EditBox : System.Web.UI.WebControls.TextBox
    {
        public enum FormatList
        {
            CNPJ,
            Cnpj,
            CPF,
            CEP,
            Cep,
            Telefone,
            Telefone8Digitos
        }

        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>Formats the digits of a value for display: CNPJ, CPF, CEP, phone with area code, 8-digit phone.</summary>
        public static string Formatar(string valor, FormatList formato)
        {
            switch (formato)
            {
                case FormatList.CNPJ:
                case FormatList.Cnpj:
                    return AplicaMascaras(valor, "##.###.###/####-##");
                case FormatList.CPF:
                    return AplicaMascaras(valor, "###.###.###-##");
                case FormatList.CEP:
                case FormatList.Cep:
                    return AplicaMascaras(valor, "#####-###");
                case FormatList.Telefone8Digitos:
                    return AplicaMascaras(valor, "####-####");
                default:
                    return AplicaMascaras(valor, "(##) ####-####");
            }
        }

        /// <summary>Puts the digits of a value into the '#' places of a mask; the mask's other characters stay.</summary>
        public static string AplicaMascaras(string valor, string mascara)
        {
            StringBuilder digitos = new StringBuilder();
            foreach (char c in valor ?? string.Empty)
            {
                if (char.IsDigit(c))
                    digitos.Append(c);
            }
            StringBuilder saida = new StringBuilder();
            int i = 0;
            foreach (char m in mascara)
            {
                if (i >= digitos.Length)
                    break;
                saida.Append(m == '#' ? digitos[i++] : m);
            }
            return saida.ToString();
        }
    }
}
