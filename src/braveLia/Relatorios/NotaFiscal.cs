/*
 * Builds the landscape invoice: each detail Format loads a fresh item body from the session's
 * invoice XML into the subreport, passes it the page total set beforehand, and at ReportEnd copies
 * the body's page count into Paginas. Set TotalPaginas before running, and read Paginas only after
 * the run ends.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.DataSources;
using System.Web.UI;

namespace braveLia.Relatorios
{
    /// <summary>
    /// The landscape DANFE (used when clsConfiguracaoSistema.ModeloDANFeRetrato is off): one detail per infNFe of its
    /// XML data source, whose subreport is CorpoNotaFiscal over the invoice's items (//prod of Session["XML"]), as
    /// NotaFiscalVertical does for the portrait layout with CorpoNotaFiscalVertical.
    /// </summary>
    public class NotaFiscal : DataDynamics.ActiveReports.ActiveReport3
    {
        private long _contadorPaginas = 0;
        private long _totalPaginas = 0;
        private CorpoNotaFiscal _rpt;

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.SubReport subReport1;
        private DataDynamics.ActiveReports.PageFooter pageFooter1;
        private DataDynamics.ActiveReports.TextBox textBox1;

        public NotaFiscal()
        {
            InitializeComponent();
            // Sets pt-BR on the current thread, so number and date formatting during the run
            // follows that culture, and the change stays on the thread afterwards.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        }

        /// <summary>Pages the body counted in its last run (filled at ReportEnd).</summary>
        public long Paginas
        {
            get { return _contadorPaginas; }
        }

        /// <summary>Total shown in the body's page label; set before Run.</summary>
        public long TotalPaginas
        {
            get { return _totalPaginas; }
            set { _totalPaginas = value; }
        }

        private void detail_Format(object sender, System.EventArgs e)
        {
            // A new body is built on every Format, so _rpt, and later Paginas, reflect only the
            // last detail formatted.
            _rpt = new CorpoNotaFiscal();

            XMLDataSource XMLSource = new XMLDataSource();
            Page p = new Page();
            // If Session["XML"] or Session["fg_carga"] is missing, ToString throws a
            // NullReferenceException.
            XMLSource.LoadXML(p.Session["XML"].ToString());
            XMLSource.RecordsetPattern = "//prod";
            XMLSource.ValidateOnParse = false;
            _rpt.DataSource = XMLSource;
            _rpt.Parameters["parameter1"].Value = p.Session["fg_carga"].ToString();
            _rpt.TotalPaginas = _totalPaginas;

            subReport1.Report = _rpt;
        }

        private void NotaFiscal_ReportEnd(object sender, System.EventArgs e)
        {
            // If no detail was formatted, _rpt stays null and Paginas stays 0.
            if (_rpt != null)
            {
                _contadorPaginas = _rpt.Paginas;
            }
        }

        private void InitializeComponent()
        {
            this.detail = new DataDynamics.ActiveReports.Detail { Name = "detail" };
            this.subReport1 = new DataDynamics.ActiveReports.SubReport { Name = "subReport1" };
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter { Name = "pageFooter1" };
            this.textBox1 = new DataDynamics.ActiveReports.TextBox { Name = "textBox1", DataField = "infAdic/infCpl" };
            this.detail.Controls.Add(this.subReport1);
            this.detail.Format += new System.EventHandler(this.detail_Format);
            this.pageFooter1.Controls.Add(this.textBox1);
            this.PageSettings.Orientation = PageOrientation.Landscape;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter1);
            this.ReportEnd += new System.EventHandler(this.NotaFiscal_ReportEnd);
        }
    }
}
