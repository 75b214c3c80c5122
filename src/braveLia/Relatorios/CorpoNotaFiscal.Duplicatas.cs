/*
 * Fills the installment fields of a report group header from session values and reformats several
 * identifier, postal and registration fields by stripping punctuation and applying masks chosen by
 * digit count. It also adjusts a total, increments a counter and shows or hides date fields based
 * on system configuration and the session's company code. detail_BeforePrint stretches the detail
 * band's vertical rules to the taller of two product text boxes. The three footer handlers are
 * empty, and Dispose only delegates to the base report.
 */
#region

using System;
using System.Web;
using System.Web.UI;
using DataDynamics.ActiveReports;
using lormero.Web.Controls.UI;

#endregion

namespace braveLia.Relatorios
{
    public partial class CorpoNotaFiscal : ActiveReport3
    {
        /// <summary>
        /// Runs when the group header is formatted, so each step below rewrites the header's
        /// controls right before rendering.
        /// </summary>
        private void groupHeader1_Format(object sender, EventArgs e)
        {
            // Session values are read through this new Page instance rather than a page passed
            // into the report.
            var oPage = new Page();

            // Each of the twelve installment keys must exist in session: a missing key returns
            // null and ToString throws, while an empty string simply leaves the text box
            // untouched.
            if (oPage.Session["NumeroDuplicata1"].ToString() != "")
            {
                txtNumeroDuplicata1.Value = oPage.Session["NumeroDuplicata1"].ToString();
            }
            if (oPage.Session["DataDuplicata1"].ToString() != "")
            {
                // Convert.ToDateTime parses with the current culture and the result is rewritten
                // as day/month/four-digit year.
                txtDataDuplicata1.Value = Convert.ToDateTime(oPage.Session["DataDuplicata1"]).ToString("dd/MM/yyyy");
            }
            if (oPage.Session["ValorDuplicata1"].ToString() != "")
            {
                // The value is parsed as decimal and printed with the current culture's default
                // format, not a fixed number of decimals.
                txtValorDuplicata1.Value = Convert.ToDecimal(oPage.Session["ValorDuplicata1"]).ToString();
            }

            if (oPage.Session["NumeroDuplicata2"].ToString() != "")
            {
                txtNumeroDuplicata2.Value = oPage.Session["NumeroDuplicata2"].ToString();
            }
            if (oPage.Session["DataDuplicata2"].ToString() != "")
            {
                txtDataDuplicata2.Value = Convert.ToDateTime(oPage.Session["DataDuplicata2"]).ToString("dd/MM/yyyy");
            }
            if (oPage.Session["ValorDuplicata2"].ToString() != "")
            {
                txtValorDuplicata2.Value = Convert.ToDecimal(oPage.Session["ValorDuplicata2"]).ToString();
            }



            if (oPage.Session["NumeroDuplicata3"].ToString() != "")
            {
                txtNumeroDuplicata3.Value = oPage.Session["NumeroDuplicata3"].ToString();
            }
            if (oPage.Session["DataDuplicata3"].ToString() != "")
            {
                txtDataDuplicate3.Value = Convert.ToDateTime(oPage.Session["DataDuplicata3"]).ToString("dd/MM/yyyy");
            }
            if (oPage.Session["ValorDuplicata3"].ToString() != "")
            {
                txtValorDuplicate3.Value = Convert.ToDecimal(oPage.Session["ValorDuplicata3"]).ToString();
            }





            if (oPage.Session["NumeroDuplicata4"].ToString() != "")
            {
                txtNumeroDuplicata4.Value = oPage.Session["NumeroDuplicata4"].ToString();
            }
            if (oPage.Session["DataDuplicata4"].ToString() != "")
            {
                txtDataDuplicata4.Value = Convert.ToDateTime(oPage.Session["DataDuplicata4"]).ToString("dd/MM/yyyy");
            }
            if (oPage.Session["ValorDuplicata4"].ToString() != "")
            {
                txtValorDuplicata4.Value = Convert.ToDecimal(oPage.Session["ValorDuplicata4"]).ToString();
            }

            if (textBox17.Text != null && textBox17.Text != "")
            {

                // Dashes, dots and slashes are removed so Formatar always receives bare digits,
                // even if the field already arrived formatted.
                textBox17.Text = textBox17.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                textBox17.Text = EditBox.Formatar(textBox17.Text, EditBox.FormatList.CNPJ);
            }


            if (textBox33.Text != null && textBox33.Text != "")
            {

                textBox33.Text = textBox33.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                // After stripping, 14 characters get the CNPJ format and 11 get CPF; any other
                // length keeps the stripped text unformatted.
                if (textBox33.Text.Length == 14)
                {
                    textBox33.Text = EditBox.Formatar(textBox33.Text, EditBox.FormatList.CNPJ);

                }
                else if (textBox33.Text.Length == 11)
                {
                    textBox33.Text = EditBox.Formatar(textBox33.Text, EditBox.FormatList.CPF);
                }
            }

            if (textBox21.Text != null && textBox21.Text != "")
            {
                textBox21.Text = textBox21.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                // Same stripping applies here before the CEP format.
                textBox21.Text = EditBox.Formatar(textBox21.Text, EditBox.FormatList.CEP);
            }

            if (textBox56.Text != null && textBox56.Text != "")
            {

                textBox56.Text = textBox56.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                textBox56.Text = EditBox.Formatar(textBox56.Text, EditBox.FormatList.CPF);
            }


            if (textBox83.Text != null && textBox83.Text != "")
            {

                textBox83.Text = textBox83.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                textBox83.Text = EditBox.Formatar(textBox83.Text, EditBox.FormatList.CPF);
            }


            if (textBox39.Text != null && textBox39.Text != "")
            {
                textBox39.Text = textBox39.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                string Mascara = string.Empty;

                // The mask is picked so its count of # symbols equals the digit count: 14, 13, 12,
                // 11, 10 and 9 each have their own mask, and the final fallback has 8 symbols.
                if (textBox39.Text.Length == 14)
                {
                    Mascara = EditBox.AplicaMascaras(textBox39.Text, "##.###.###.###.###");

                }
                else if (textBox39.Text.Length == 13)
                {
                    Mascara = EditBox.AplicaMascaras(textBox39.Text, "####.###.###.###");

                }
                else if (textBox39.Text.Length == 12)
                {
                    Mascara = EditBox.AplicaMascaras(textBox39.Text, "###.###.###.###");

                }
                else if (textBox39.Text.Length == 11)
                {
                    Mascara = EditBox.AplicaMascaras(textBox39.Text, "#####.###.###");

                }
                else if (textBox39.Text.Length == 10)
                {
                    Mascara = EditBox.AplicaMascaras(textBox39.Text, "####.###.###");

                }
                else if (textBox39.Text.Length == 9)
                {
                    Mascara = EditBox.AplicaMascaras(textBox39.Text, "###.###.###");
                }
                else
                {
                    // Any length outside 9 to 14, including 8, lands here.
                    Mascara = EditBox.AplicaMascaras(textBox39.Text, "##.###.###");

                }
                textBox39.Text = Mascara;
            }


            // Both addend boxes are hidden; they only feed the total computed below.
            textBox122.Visible = false;
            textBox123.Visible = false;
            // A blank total is shown as "0,00" and the sum is skipped.
            if (textBox29.Text.Trim() == "")
            {
                textBox29.Text = "0,00";
            }
            else if (textBox123.Text.Trim() != "" && textBox123.Text != "0,00")
            {
                // Both addends must parse as decimals with the current culture, or
                // Convert.ToDecimal throws; textBox122 is parsed even though only textBox123 was
                // checked.
                Decimal vltotal = Convert.ToDecimal(textBox122.Text) + Convert.ToDecimal(textBox123.Text);
                textBox29.Text = Convert.ToString(vltotal);
            }



            if (textBox24.Text != null && textBox24.Text != "")
            {

                textBox24.Text = textBox24.Text.Replace("-", "").Replace(".", "").Replace("/", "");

                // "ISENTO" has no dashes, dots or slashes, so it survives the stripping and is
                // kept without a mask.
                if (textBox24.Text == "ISENTO")
                {
                    this.textBox24.Text = textBox24.Text;
                }
                else if (textBox24.Text.Length == 14)
                {
                    // The same length-to-mask table as textBox39 is used here.
                    this.textBox24.Text = EditBox.AplicaMascaras(textBox24.Text, "##.###.###.###.###");
                }
                else if (textBox24.Text.Length == 13)
                {
                    this.textBox24.Text = EditBox.AplicaMascaras(textBox24.Text, "####.###.###.###");
                }
                else if (textBox24.Text.Length == 12)
                {
                    this.textBox24.Text = EditBox.AplicaMascaras(textBox24.Text, "###.###.###.###");
                }
                else if (textBox24.Text.Length == 11)
                {
                    this.textBox24.Text = EditBox.AplicaMascaras(textBox24.Text, "#####.###.###");
                }
                else if (textBox24.Text.Length == 10)
                {
                    this.textBox24.Text = EditBox.AplicaMascaras(textBox24.Text, "####.###.###");
                }
                else if (textBox24.Text.Length == 9)
                {
                    this.textBox24.Text = EditBox.AplicaMascaras(textBox24.Text, "###.###.###");
                }
                else
                {
                    // Lengths outside 9 to 14 fall back to the 8-symbol mask.
                    this.textBox24.Text = EditBox.AplicaMascaras(textBox24.Text, "##.###.###");
                }
            }


            // Acts as a running counter: each header format adds one, and a null value converts to
            // 0, so it first shows 1.
            int visibaleitem = 1 + Convert.ToInt32(textBox32.Value);
            textBox32.Value = visibaleitem;

            // The configuration is loaded before Versao310 is tested; only a non-empty Versao310
            // enables the date swap below.
            var oConfiguracaoSistema = new lormero.Negocio.clsConfiguracaoSistema();

            oConfiguracaoSistema.Carregar();

            if (oConfiguracaoSistema.Versao310 != string.Empty)
            {
                // DBNull.Value.ToString() is an empty string, so both tests check for blank text.
                if (this.textBox18.Text == "" || this.textBox18.Text == DBNull.Value.ToString())
                {
                    // When textBox18 is blank and textBox108 has text, textBox108 replaces it and
                    // is reformatted as a date.
                    if (textBox108.Text != string.Empty)
                    {
                        textBox108.Visible = true;
                        textBox18.Visible = false;
                        textBox18.Text = "";

                        string d = textBox108.Text;
                        textBox108.Text = Convert.ToDateTime(d).ToString("dd/MM/yyyy");

                    }

                    // This swap also depends only on textBox18 being blank, not on textBox91.
                    if (textBox109.Text != string.Empty)
                    {
                        textBox109.Visible = true;
                        textBox91.Visible = false;
                        textBox91.Text = "";

                        string d = textBox109.Text;
                        // textBox109 must contain a parsable date here, or Convert.ToDateTime
                        // throws.
                        textBox109.Text = Convert.ToDateTime(d).ToString("dd/MM/yyyy");
                    }
                }
            }
            // Runs after the swap, so for these three company codes it hides and clears textBox91
            // and textBox109 even if they were just shown.
            if ((System.Convert.ToString(oPage.Session["v_admin_empresa_codigo"]) == "10007") || (System.Convert.ToString(oPage.Session["v_admin_empresa_codigo"]) == "1") || (System.Convert.ToString(oPage.Session["v_admin_empresa_codigo"]) == "31"))
            {
                textBox91.Visible = textBox109.Visible = false;
                textBox91.Text = textBox109.Text = "";
            }


        }

        /// <summary>
        /// Before each detail row prints, sets every vertical rule to the taller of the two product
        /// text boxes so the column borders span the whole row.
        /// </summary>
        private void detail_BeforePrint(object sender, EventArgs e)
        {
            // Starting at 0 means maxHeight ends as the larger of the two heights.
            float maxHeight = 0f;

            if (txtcProd1.Height > maxHeight)
            {
                maxHeight = txtcProd1.Height;
            }

            if (txtxProd1.Height > maxHeight)
            {
                maxHeight = txtxProd1.Height;
            }

            // All sixteen lines receive the same height in one chained assignment.
            line26.Height =
            line11.Height =
            line20.Height =
            line22.Height =
            line5.Height =
            line17.Height =
            line75.Height =
            line18.Height =
            line76.Height =
            line16.Height =
            line15.Height =
            line24.Height =
            line19.Height =
            line73.Height =
            line21.Height =
            line23.Height = maxHeight;
            // Setting both Y coordinates to line26's top keeps line27 flat along the top edge of
            // the rules.
            line27.Y1 = line27.Y2 = line26.Y1;
        }

        /// <summary>
        /// No footer formatting is done; the handler is left empty.
        /// </summary>
        private void groupFooter3_Format(object sender, EventArgs e)
        {
        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
        }

        private void groupFooter2_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No extra resources are held, so disposal just passes through to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            base.Dispose(disposing);
        }
    }
}
