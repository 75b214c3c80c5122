/*
 * Fills in and formats the body of an NF-e invoice print (DANFE) built on ActiveReports 3, working
 * on the text already bound into the report's controls. The second group header's handler numbers
 * each page as "n/total" and reads values from the ASP.NET session through a Page instance. It
 * then builds the recipient address lines, applies masks to tax IDs, phones and the 44-digit
 * access key, fills blank totals with "0,00" and decides whether to show the logo. The detail
 * handler stretches a vertical rule to the row height and appends extra product text under the
 * description. TotalPaginas must be set before rendering, because the header handler only reads it
 * while the counter grows.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using DataDynamics.ActiveReports;
using lormero.Negocio;
using lormero.Web.Controls.UI;
using System.Web.UI;
using System.Web;

namespace braveLia.Relatorios
{
    public partial class CorpoNotaFiscal : DataDynamics.ActiveReports.ActiveReport3
    {
        #region Declaração das Variáveis
        /// <summary>
        /// Running page counter, reset to 0 in the constructor and raised once per run of
        /// groupHeader2_Format. It is never reset after that, so reusing the same instance for a
        /// second run keeps counting from where the last run stopped.
        /// </summary>
        private long _contadorPaginas;
        /// <summary>
        /// Total page count shown after the slash in label29; it is set by the caller through
        /// TotalPaginas and is never computed here.
        /// </summary>
        private long _totalPaginas;
        #endregion

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtcProd1;
        /// <summary>
        /// Product description cell; detail_Format appends txtInfAdProd's text to it on a new line.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtxProd1;
        private DataDynamics.ActiveReports.TextBox txtNCM1;
        private DataDynamics.ActiveReports.TextBox txtCFOP1;
        private DataDynamics.ActiveReports.TextBox txtuCom1;
        private DataDynamics.ActiveReports.GroupHeader groupHeader2;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.TextBox txtqCom1;
        private DataDynamics.ActiveReports.TextBox txtvUnCom1;
        private DataDynamics.ActiveReports.TextBox txtvProd1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line13;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Shape shape1;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.Line line15;
        private DataDynamics.ActiveReports.Line line17;
        private DataDynamics.ActiveReports.Line line18;
        private DataDynamics.ActiveReports.Line line19;
        private DataDynamics.ActiveReports.Line line20;
        private DataDynamics.ActiveReports.Line line21;
        private DataDynamics.ActiveReports.Line line22;
        private DataDynamics.ActiveReports.Line line23;
        private DataDynamics.ActiveReports.Line line24;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Line line25;
        /// <summary>
        /// Vertical rule that detail_Format resizes to the detail section's height on every row.
        /// </summary>
        private DataDynamics.ActiveReports.Line line26;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.Line line28;
        private DataDynamics.ActiveReports.Line line29;
        private DataDynamics.ActiveReports.Line line30;
        private DataDynamics.ActiveReports.Line line31;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        /// <summary>
        /// Access-key text; groupHeader2_Format strips separators from it, copies the raw digits to
        /// barcode1, and then replaces it with the masked form.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.Line line32;
        private DataDynamics.ActiveReports.Shape shape2;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Line line33;
        private DataDynamics.ActiveReports.Shape shape3;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.Shape shape5;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Label label27;
        /// <summary>
        /// Its text "0" is replaced with "ÚNICA" in groupHeader2_Format, unless the session company
        /// code is one of the excluded ones.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.Label label28;
        /// <summary>
        /// Receives the unmasked access key, so the barcode never carries the dots, slashes or
        /// hyphens of the printed text.
        /// </summary>
        private DataDynamics.ActiveReports.Barcode barcode1;
        private DataDynamics.ActiveReports.Shape shape6;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.GroupHeader groupHeader3;
        private DataDynamics.ActiveReports.GroupFooter groupFooter3;
        private DataDynamics.ActiveReports.Label label33;
        private DataDynamics.ActiveReports.Label label34;
        private DataDynamics.ActiveReports.Label label35;
        private DataDynamics.ActiveReports.Label label36;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.Shape shape7;
        private DataDynamics.ActiveReports.Line line36;
        private DataDynamics.ActiveReports.Line line37;
        private DataDynamics.ActiveReports.Label label37;
        private DataDynamics.ActiveReports.Label label38;
        private DataDynamics.ActiveReports.Label label39;
        private DataDynamics.ActiveReports.Label label40;
        private DataDynamics.ActiveReports.Label label42;
        private DataDynamics.ActiveReports.Label label41;
        private DataDynamics.ActiveReports.Line line35;
        private DataDynamics.ActiveReports.Line line38;
        private DataDynamics.ActiveReports.Line line39;
        private DataDynamics.ActiveReports.Line line40;
        private DataDynamics.ActiveReports.Line line41;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.Label label43;
        private DataDynamics.ActiveReports.Label label44;
        private DataDynamics.ActiveReports.Label label45;
        private DataDynamics.ActiveReports.Line line42;
        private DataDynamics.ActiveReports.Line line43;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.Label label46;
        private DataDynamics.ActiveReports.Label label47;
        private DataDynamics.ActiveReports.Label label48;
        private DataDynamics.ActiveReports.Label label52;
        private DataDynamics.ActiveReports.Line line44;
        private DataDynamics.ActiveReports.Line line46;
        private DataDynamics.ActiveReports.Line line48;
        private DataDynamics.ActiveReports.Label label49;
        private DataDynamics.ActiveReports.Label label50;
        private DataDynamics.ActiveReports.Label label51;
        private DataDynamics.ActiveReports.Line line45;
        private DataDynamics.ActiveReports.Line line47;
        private DataDynamics.ActiveReports.Line line49;
        private DataDynamics.ActiveReports.Label label53;
        private DataDynamics.ActiveReports.Label label54;
        private DataDynamics.ActiveReports.Label label55;
        private DataDynamics.ActiveReports.Line line50;
        private DataDynamics.ActiveReports.Line line51;
        private DataDynamics.ActiveReports.Line line52;
        private DataDynamics.ActiveReports.Label label56;
        private DataDynamics.ActiveReports.Label label57;
        private DataDynamics.ActiveReports.Label label58;
        private DataDynamics.ActiveReports.Line line53;
        private DataDynamics.ActiveReports.Line line54;
        private DataDynamics.ActiveReports.Shape shape8;
        private DataDynamics.ActiveReports.Label label59;
        private DataDynamics.ActiveReports.Label label60;
        private DataDynamics.ActiveReports.Label label61;
        private DataDynamics.ActiveReports.Label label63;
        private DataDynamics.ActiveReports.Label label64;
        private DataDynamics.ActiveReports.Label label65;
        private DataDynamics.ActiveReports.Line line56;
        private DataDynamics.ActiveReports.Line line57;
        private DataDynamics.ActiveReports.Line line58;
        private DataDynamics.ActiveReports.Line line59;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.Shape shape9;
        private DataDynamics.ActiveReports.Label label62;
        private DataDynamics.ActiveReports.Label label66;
        private DataDynamics.ActiveReports.Label label67;
        private DataDynamics.ActiveReports.Label label68;
        private DataDynamics.ActiveReports.Label label69;
        private DataDynamics.ActiveReports.Label label70;
        private DataDynamics.ActiveReports.Label label71;
        private DataDynamics.ActiveReports.Line line55;
        private DataDynamics.ActiveReports.Line line60;
        private DataDynamics.ActiveReports.Line line61;
        private DataDynamics.ActiveReports.Line line62;
        private DataDynamics.ActiveReports.Line line63;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.Label label72;
        private DataDynamics.ActiveReports.Shape shape10;
        private DataDynamics.ActiveReports.Shape shape11;
        private DataDynamics.ActiveReports.Label label73;
        private DataDynamics.ActiveReports.Label label74;
        private DataDynamics.ActiveReports.Label label75;
        private DataDynamics.ActiveReports.Label label76;
        private DataDynamics.ActiveReports.Line line64;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.Line line65;
        private DataDynamics.ActiveReports.Line line66;
        private DataDynamics.ActiveReports.Label label77;
        private DataDynamics.ActiveReports.Label label78;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.Label label79;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.Label label80;
        private DataDynamics.ActiveReports.Label label81;
        private DataDynamics.ActiveReports.Label label82;
        private DataDynamics.ActiveReports.Line line67;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line16;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.TextBox textBox6;
        /// <summary>
        /// Page-number label, written as "counter/total" on every header format.
        /// </summary>
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.Field teste;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox txtNumeroDuplicata1;
        private DataDynamics.ActiveReports.TextBox txtDataDuplicata1;
        private DataDynamics.ActiveReports.TextBox txtValorDuplicata1;
        private DataDynamics.ActiveReports.TextBox txtNumeroDuplicata2;
        private DataDynamics.ActiveReports.TextBox txtDataDuplicata2;
        private DataDynamics.ActiveReports.TextBox txtValorDuplicata2;
        private DataDynamics.ActiveReports.TextBox txtNumeroDuplicata3;
        private DataDynamics.ActiveReports.TextBox txtDataDuplicate3;
        private DataDynamics.ActiveReports.TextBox txtValorDuplicate3;
        private DataDynamics.ActiveReports.TextBox txtNumeroDuplicata4;
        private DataDynamics.ActiveReports.TextBox txtDataDuplicata4;
        private DataDynamics.ActiveReports.TextBox txtValorDuplicata4;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.Label label83;
        private DataDynamics.ActiveReports.Label label84;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.Line line34;
        private DataDynamics.ActiveReports.Line line68;
        private DataDynamics.ActiveReports.Line line69;
        private DataDynamics.ActiveReports.Line line70;
        private DataDynamics.ActiveReports.Line line71;
        private DataDynamics.ActiveReports.Line line72;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.Label label85;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.Line line73;
        private DataDynamics.ActiveReports.Line line74;
        private DataDynamics.ActiveReports.Line line27;
        private DataDynamics.ActiveReports.Line line75;
        private DataDynamics.ActiveReports.Line line76;
        private DataDynamics.ActiveReports.Line line77;
        /// <summary>
        /// Shows the session value "dados_uso_nfe", or is blanked when that value is absent.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox90;
        private DataDynamics.ActiveReports.Label label86;
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox textBox101;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox94;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox107;
        /// <summary>
        /// Logo picture; it is shown only when the configured CNPJ matches the issuer CNPJ in
        /// textBox2.
        /// </summary>
        private DataDynamics.ActiveReports.Picture picture1;
        private DataDynamics.ActiveReports.Line line78;
        /// <summary>
        /// Extra product information, joined to txtxProd1 per detail row instead of being printed
        /// on its own.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtInfAdProd;
        private DataDynamics.ActiveReports.TextBox txtTotTrib;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.TextBox textBox111;
        private DataDynamics.ActiveReports.TextBox textBox112;
        private DataDynamics.ActiveReports.TextBox textBox113;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.TextBox textBox115;
        private DataDynamics.ActiveReports.TextBox textBox116;
        private DataDynamics.ActiveReports.TextBox textBox117;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.Parameter parameter1;
        private DataDynamics.ActiveReports.SubReport subFatura;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox123;

        public long Paginas
        {
            // Read-only view of the counter. After a full run it equals the number of times the
            // header was formatted.
            get { return _contadorPaginas; }
        }

        /// <summary>
        /// Must be assigned before the report runs; otherwise label29 shows "n/0".
        /// </summary>
        public long TotalPaginas
        {
            get { return _totalPaginas; }
            set { _totalPaginas = value; }

        }


        /// <summary>
        /// Builds the designer layout, zeroes the page counter and switches the current thread to
        /// the pt-BR culture.
        /// </summary>
        public CorpoNotaFiscal()
        {

            InitializeComponent();
            _contadorPaginas = 0;
            // This changes the culture of the whole current thread, not only this report, so
            // number and date formatting done later on the same thread also uses the comma decimal
            // separator that matches the "0,00" defaults.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        }

        /// <summary>
        /// Runs for each second group header. It updates the page label and then rewrites many
        /// header and footer texts in place, so each step works on the text as bound at that
        /// moment.
        /// </summary>
        private void groupHeader2_Format(object sender, EventArgs e)
        {

            // The Page is created only to reach Session for the company code, the usage data and
            // the logo path.
            Page objPage = new Page();

            // The counter is raised before formatting, so the first header shows "1/" and not
            // "0/". With TotalPaginas = 3, the third run prints "3/3".
            _contadorPaginas++;
            label29.Text = _contadorPaginas.ToString() + "/" + _totalPaginas.ToString();

            // The listed codes keep a literal "0" instead of "ÚNICA".
            if (textBox7.Text == "0" && System.Convert.ToString(objPage.Session["v_admin_empresa_codigo"]) != "10005" && System.Convert.ToString(objPage.Session["v_admin_empresa_codigo"]) != "21" && System.Convert.ToString(objPage.Session["v_admin_empresa_codigo"]) != "38" && System.Convert.ToString(objPage.Session["v_admin_empresa_codigo"]) != "39" && System.Convert.ToString(objPage.Session["v_admin_empresa_codigo"]) != "44" && System.Convert.ToString(objPage.Session["v_admin_empresa_codigo"]) != "78")
            {
                textBox7.Text = "ÚNICA";
            }

            #region DADOS PARA USO DA NOTA

            // Writing an empty string in the else branch keeps an earlier value from staying in
            // the box when the session entry is missing.
            if (objPage.Session["dados_uso_nfe"] != null)
            {

                textBox90.Text = objPage.Session["dados_uso_nfe"].ToString();

            }
            else
            {
                textBox90.Text = "";
            }


            #endregion

            #region MONTATAR ENDEREÇO DESTINATARIO

            // Builds the first address line from textBox19 and textBox66, and adds " - " plus
            // textBox67 only when that is non-empty. For example "Rua A", "10" and "" give "Rua A,
            // 10".
            textBox65.Text = textBox19.Text + ", " + textBox66.Text + ((textBox67.Text != "") ? " - " + textBox67.Text : "");


            // Optional parts carry their own separators: the complement adds " - X - " and the CEP
            // adds " CEP: ". An empty complement leaves a single " - " between the number and the
            // next part.
            textBox9.Text = textBox11.Text + ", " + textBox12.Text + ((textBox13.Text != "") ? " - " + textBox13.Text + " - " : " - ") + textBox14.Text + " - " + textBox68.Text + " - " + textBox69.Text + ((textBox70.Text != "") ? " CEP: " + EditBox.Formatar(textBox70.Text, EditBox.FormatList.Cep) : "");

            // Upper-casing comes after both lines are built, so the literal separators and the
            // "CEP:" label are part of the final upper-case text.
            textBox65.Text = textBox65.Text.ToUpper();
            textBox9.Text = textBox9.Text.ToUpper();

            #endregion

            #region MÁSCARAS

            // The issuer CNPJ is reduced to digits first, so text that already has separators does
            // not get them twice under the CNPJ mask. Blank or null text is left as it is.
            if (textBox2.Text != null && textBox2.Text != "")
            {
                textBox2.Text = textBox2.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                textBox2.Text = EditBox.Formatar(textBox2.Text, EditBox.FormatList.Cnpj);
            }

            // Phone text that already contains a hyphen counts as formatted and is left alone, so
            // no second "Telefone: " or "PABX: " prefix is added.
            if (textBox92.Text != null && textBox92.Text != "" && textBox92.Text.IndexOf("-") < 0)
            {
                // Company code "57" gets a "PABX: " prefix and a fixed fax suffix. Every other
                // code gets a plain "Telefone: " prefix. A missing session value becomes an empty
                // string through Convert.ToString, so it takes the default branch.
                if (System.Convert.ToString(objPage.Session["v_admin_empresa_codigo"]) == "57")
                {
                    // Exactly 8 digits use the 8-digit phone mask. Any other length, including 10
                    // or 11 digits with an area code, uses the general phone mask.
                    if (textBox92.Text.Length == 8)
                    {
                        textBox92.Text = "PABX: " + EditBox.Formatar(textBox92.Text, EditBox.FormatList.Telefone8Digitos) + " FAX: (11) 5555-0100";
                    }
                    else
                    {
                        textBox92.Text = "PABX: " + EditBox.Formatar(textBox92.Text, EditBox.FormatList.Telefone) + " FAX: (11) 5555-0100";

                    }
                }
                else
                {
                    // Same length rule as the code-57 branch, without the fax suffix.
                    if (textBox92.Text.Length == 8)
                    {
                        textBox92.Text = "Telefone: " + EditBox.Formatar(textBox92.Text, EditBox.FormatList.Telefone8Digitos);
                    }
                    else
                    {
                        textBox92.Text = "Telefone: " + EditBox.Formatar(textBox92.Text, EditBox.FormatList.Telefone);
                    }

                }
            }

            // Strips separators, then picks a mask by digit count. Each mask groups digits in
            // threes from the right, with the leftover digits in the first group. For example 9
            // digits "123456789" become "123.456.789", and 14 digits become "12.345.678.901.234".
            if (textBox1.Text != null && textBox1.Text != "")
            {
                textBox1.Text = textBox1.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                string cpfFormatado = string.Empty;

                // The branches cover lengths 14 down to 9. Any other length, shorter or longer,
                // falls through to the 8-digit mask "##.###.###".
                if (textBox1.Text.Length == 14)
                {
                    cpfFormatado = EditBox.AplicaMascaras(textBox1.Text, "##.###.###.###.###");
                }
                else if (textBox1.Text.Length == 13)
                {
                    cpfFormatado = EditBox.AplicaMascaras(textBox1.Text, "####.###.###.###");
                }
                else if (textBox1.Text.Length == 12)
                {
                    cpfFormatado = EditBox.AplicaMascaras(textBox1.Text, "###.###.###.###");
                }
                else if (textBox1.Text.Length == 11)
                {
                    cpfFormatado = EditBox.AplicaMascaras(textBox1.Text, "#####.###.###");
                }
                else if (textBox1.Text.Length == 10)
                {
                    cpfFormatado = EditBox.AplicaMascaras(textBox1.Text, "####.###.###");
                }
                else if (textBox1.Text.Length == 9)
                {
                    cpfFormatado = EditBox.AplicaMascaras(textBox1.Text, "###.###.###");
                }
                else
                {
                    cpfFormatado = EditBox.AplicaMascaras(textBox1.Text, "##.###.###");
                }

                textBox1.Text = cpfFormatado;
            }

            // Unlike the other fields, this strip runs with no empty check, so a blank key goes on
            // to an empty barcode and to the access-key mask.
            textBox3.Text = textBox3.Text.Replace("-", "").Replace(".", "").Replace("/", "");



            // The barcode has to be set before textBox3 is overwritten with the masked text. Doing
            // it later would put the mask's punctuation into the barcode.
            barcode1.Text = textBox3.Text.Replace("NFe", "");
            // The mask has 44 placeholders, one per digit of the access key. Any "NFe" prefix is
            // removed first, so only the digits are masked.
            string numeroNFe = EditBox.AplicaMascaras(textBox3.Text.Replace("NFe", ""), "##.####.##.###.###/####-##-##-###-###.###.###-###.###.###-#");

            textBox3.Text = numeroNFe;

            // Recipient document: the same strip and length-based mask choice as textBox1. For
            // example 11 digits "12345678901" become "12345.678.901".
            if (textBox15.Text != null && textBox15.Text != "")
            {
                textBox15.Text = textBox15.Text.Replace("-", "").Replace(".", "").Replace("/", "");
                string cnpjCpfFormatado = string.Empty;

                if (textBox15.Text.Length == 14)
                {
                    cnpjCpfFormatado = EditBox.AplicaMascaras(textBox15.Text, "##.###.###.###.###");
                }
                else if (textBox15.Text.Length == 13)
                {
                    cnpjCpfFormatado = EditBox.AplicaMascaras(textBox15.Text, "####.###.###.###");
                }
                else if (textBox15.Text.Length == 12)
                {
                    cnpjCpfFormatado = EditBox.AplicaMascaras(textBox15.Text, "###.###.###.###");
                }
                else if (textBox15.Text.Length == 11)
                {
                    cnpjCpfFormatado = EditBox.AplicaMascaras(textBox15.Text, "#####.###.###");
                }
                else if (textBox15.Text.Length == 10)
                {
                    cnpjCpfFormatado = EditBox.AplicaMascaras(textBox15.Text, "####.###.###");
                }
                else if (textBox15.Text.Length == 9)
                {
                    cnpjCpfFormatado = EditBox.AplicaMascaras(textBox15.Text, "###.###.###");
                }
                else
                {
                    cnpjCpfFormatado = EditBox.AplicaMascaras(textBox15.Text, "##.###.###");
                }

                textBox15.Text = cnpjCpfFormatado;
            }

            // Eleven total fields default to "0,00" when blank or whitespace, so the printed
            // totals never show an empty cell. Text that is already present is not reformatted
            // here.
            if (textBox78.Text.Trim() == "")
            {
                textBox78.Text = "0,00";
            }
            if (textBox82.Text.Trim() == "")
            {
                textBox82.Text = "0,00";
            }
            if (textBox81.Text.Trim() == "")
            {
                textBox81.Text = "0,00";
            }
            if (textBox80.Text.Trim() == "")
            {
                textBox80.Text = "0,00";
            }
            if (textBox79.Text.Trim() == "")
            {
                textBox79.Text = "0,00";
            }
            if (textBox77.Text.Trim() == "")
            {
                textBox77.Text = "0,00";
            }
            if (textBox30.Text.Trim() == "")
            {
                textBox30.Text = "0,00";
            }
            if (textBox29.Text.Trim() == "")
            {
                textBox29.Text = "0,00";
            }
            if (textBox28.Text.Trim() == "")
            {
                textBox28.Text = "0,00";
            }
            if (textBox27.Text.Trim() == "")
            {
                textBox27.Text = "0,00";
            }
            if (textBox26.Text.Trim() == "")
            {
                textBox26.Text = "0,00";
            }
            #endregion

            #region IMAGEM LOGOMARCA EMPRESA

            // Everything in this block runs under one catch. If the configuration load, the
            // session path or the image file fails, the error message goes to the console and the
            // report keeps rendering with whatever visibility was set before the failure.
            try
            {


                clsConfiguracaoSistema objEmpresa = new clsConfiguracaoSistema();
                objEmpresa.Carregar();
                if (objEmpresa.NumeroCnpj.ToString().Replace("-", "").Replace(".", "").Replace("/", "") == textBox2.Text.ToString().Replace("-", "").Replace(".", "").Replace("/", ""))
                {
                    picture1.Visible = true;
                }
                else
                {
                    picture1.Visible = false;
                }

                // The image is loaded whether or not the picture is visible. A missing
                // "CaminhoImagem" entry makes ToString throw, and control jumps to the catch.
                picture1.Image = Image.FromFile(objPage.Session["CaminhoImagem"].ToString());
            }

            catch (Exception e2)
            {

                Console.Write(e2.Message);

            }
            #endregion
        }

        /// <summary>
        /// Runs for each detail row. The rule height must follow the section height so the column
        /// divider spans the whole row when the description grows.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            line26.Height = detail.Height;

            // The check is only for null, so an empty string still adds a trailing newline to the
            // description. A later rerun on the same control text would append the extra
            // information again.
            if (txtInfAdProd.Text != null)
            {
                txtxProd1.Text += '\n' + txtInfAdProd.Text;
            }
        }
    }
}
