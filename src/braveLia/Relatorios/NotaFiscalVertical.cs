/*
 * Lays out an electronic invoice in portrait on A4 paper with ActiveReports. The header binds one
 * record of the report's own XML data source (invoice number, series, issuer name). Each detail
 * pass builds a fresh CorpoNotaFiscalVertical subreport fed from the XML string in the web session
 * under "XML", one row per "//prod" node. The page footer can embed a servicoConjugada subreport
 * queried by the invoice number, and company codes read from the session toggle and restyle footer
 * labels. A caller sets TotalPaginas before running; it is handed to each subreport, and Paginas
 * reads the last subreport's count back after ReportEnd.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.DataSources;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Text;

namespace braveLia.Relatorios
{
    public class NotaFiscalVertical : DataDynamics.ActiveReports.ActiveReport3
	{
		#region Fields 

        /// <summary>
        /// Counts page header formats since ReportStart; any value above zero means the first page
        /// is done.
        /// </summary>
        long _lngContador = 0;
        /// <summary>
        /// Copied from the subreport in NotaFiscal_ReportEnd; stays 0 if no detail was ever
        /// formatted.
        /// </summary>
        private long _contadorPaginas = 0;
        /// <summary>
        /// Only forwarded to subreports, so it must be set before the report runs to have any
        /// effect.
        /// </summary>
        private long _totalPaginas = 0;
        /// <summary>
        /// Holds only the most recently built subreport, because detail_Format replaces it on every
        /// record.
        /// </summary>
        private CorpoNotaFiscalVertical _rpt;

        #endregion

        #region Constructors

        public NotaFiscalVertical()
		{
			InitializeComponent();

            // Changes the culture of the whole current thread, so number and date formatting of
            // any later work on this thread follows pt-BR, not just this report.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
		}

        #endregion

        #region Properties

        /// <summary>
        /// Meaningful only after the run ends, when NotaFiscal_ReportEnd has copied the subreport's
        /// count.
        /// </summary>
        public long Paginas
        {
            get { return _contadorPaginas; }
        }

        public long TotalPaginas
        {
            get { return _totalPaginas; }
            set { _totalPaginas = value; }
        }

        #endregion

        /// <summary>
        /// Runs per detail record and rebuilds the subreport each time. Both session keys must be
        /// present, because ToString on a missing entry throws NullReferenceException.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            _rpt = new CorpoNotaFiscalVertical();

            XMLDataSource XMLSource = new XMLDataSource();
            // A new Page is used only to reach the current request's session.
            Page p = new Page();
            XMLSource.LoadXML(p.Session["XML"].ToString());
            XMLSource.RecordsetPattern = "//prod";
            XMLSource.ValidateOnParse = false;
            _rpt.DataSource = XMLSource;
            _rpt.Parameters["parameter1"].Value = p.Session["fg_carga"].ToString();
            // Must be copied before the subreport is assigned and run, or it would see 0.
            _rpt.TotalPaginas = _totalPaginas;

            subReport1.Report = _rpt;
        }

        /// <summary>
        /// On the first call the counter is 0 and the footer keeps its visibility. From the second
        /// call on it is hidden, and nothing in this class sets it visible again during the run.
        /// </summary>
        private void pageHeader1_Format(object sender, System.EventArgs e)
        {
            if (0 != _lngContador)
            {
                pageFooter1.Visible = false;
            }

            _lngContador++;
        }

        /// <summary>
        /// Resets the counter so each run treats its first page header as the first page.
        /// </summary>
        private void NotaFiscal_ReportStart(object sender, System.EventArgs e)
        {
            _lngContador = 0;
        }

        /// <summary>
        /// Skipped if detail_Format never ran, which leaves the previous count in place.
        /// </summary>
        private void NotaFiscal_ReportEnd(object sender, System.EventArgs e)
        {
            if (_rpt != null)
            {
                _contadorPaginas = _rpt.Paginas;
            }
        }

        /// <summary>
        /// Runs for every footer that is formatted. The checks run in order, so a later branch
        /// overrides an earlier one: for code "45" the fornecedor block first hides lblmsg, then
        /// the last block restyles and shows it again.
        /// </summary>
        private void pageFooter1_Format(object sender, System.EventArgs e)
        {
            Page p = new Page();

            if (p.Session["v_admin_empresa_codigo"] != null)
            {
                if (System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("205") || System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("260")
                    || System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("204") || System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("208")
                    || System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("207") || System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("206")
                    || System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("262") || System.Convert.ToString(p.Session["v_admin_empresa_codigo"]).Equals("373"))
                    label4.Visible = false;
            }

            // The configuration is loaded again on every footer format rather than once per run.
            lormero.Negocio.clsConfiguracaoSistema config = new lormero.Negocio.clsConfiguracaoSistema();
            config.Carregar();

            if (config.NotaFiscalConjugada)
            {
                servicoConjugada _rpt3 = new servicoConjugada();
                lormero.Negocio.clsRelatorios sql3 = new lormero.Negocio.clsRelatorios();

            string strSQL3 = string.Empty;

            // Single quotes in the invoice number are doubled before it is placed in the procedure
            // call, so 12'3 becomes '12''3'. A null Text becomes an empty argument.
            strSQL3 = "pr_relatorio_nota_fiscal_conjugada_servico_detalhe '" + (label5.Text ?? string.Empty).Replace("'", "''") + "'";

            SqlDBDataSource ds3 = new SqlDBDataSource(sql3.ConexaoRelatorioSQL, strSQL3, 60);
            _rpt3.DataSource = ds3;

            subReport2.Report = _rpt3;
            }


            #region fornecedor
            if (System.Convert.ToString(p.Session["v_admin_empresa_codigo"])=="10005" || System.Convert.ToString(p.Session["v_admin_empresa_codigo"])=="10006")
                lblmsg.Visible = true;
            else
                lblmsg.Visible = false;
            #endregion fornecedor

            if (System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) == "10007")
            {
                label4.Alignment = TextAlignment.Center;
                label4.Text = "Form 155-Rev.01";
            }

            if (System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) == "45")
            {
                lblmsg.ForeColor = System.Drawing.Color.Black;
                lblmsg.BackColor = System.Drawing.Color.White;

                lblmsg.Text = "Visite nosso site: www.cliente.example";

                lblmsg.Visible = true;
            }
        }

        /// <summary>
        /// Runs when the header is formatted, after label11 has received its bound value, so it can
        /// replace that value.
        /// </summary>
        private void reportHeader1_Format(object sender, System.EventArgs e)
        {
            Page p = new Page();
            // label11 is bound to ide/serie. Series "0" prints as "ÚNICA" except for the listed
            // company codes.
            if (label11.Text == "0" 
                && System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) != "10005"
                && System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) != "21"
                && System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) != "38"
                && System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) != "39"
                && System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) != "69"
                && System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) != "68"
                && System.Convert.ToString(p.Session["v_admin_empresa_codigo"]) != "63"
                )
                    label11.Text = "ÚNICA";
        }

        /// <summary>
        /// Repeats the footer's combined-invoice setup: when the configuration flag is on, it
        /// queries the service detail for the number in label5 and attaches the result to
        /// subReport2.
        /// </summary>
        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            lormero.Negocio.clsConfiguracaoSistema config = new lormero.Negocio.clsConfiguracaoSistema();
            config.Carregar();

            if (config.NotaFiscalConjugada)
            {
                servicoConjugada _rpt3 = new servicoConjugada();
                lormero.Negocio.clsRelatorios sql3 = new lormero.Negocio.clsRelatorios();

                string strSQL3 = string.Empty;

                strSQL3 = "pr_relatorio_nota_fiscal_conjugada_servico_detalhe '" + (label5.Text ?? string.Empty).Replace("'", "''") + "'";

                SqlDBDataSource ds3 = new SqlDBDataSource(sql3.ConexaoRelatorioSQL, strSQL3, 60);
                _rpt3.DataSource = ds3;

                subReport2.Report = _rpt3;
            }
        }

        #region ActiveReports Designer generated code

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.SubReport subReport1;
        private DataDynamics.ActiveReports.PageHeader pageHeader1;
        private DataDynamics.ActiveReports.PageFooter pageFooter1;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.Shape shape4;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.Line line34;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Label lblmsg;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Line line8;
        public DataDynamics.ActiveReports.SubReport subReport2;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets every side to black with no line style, so the controls print without borders.
        /// </summary>
        private void SetBorder(DataDynamics.ActiveReports.ARControl control)
        {
            control.Border.BottomColor = System.Drawing.Color.Black;
            control.Border.BottomStyle = BorderLineStyle.None;
            control.Border.LeftColor = System.Drawing.Color.Black;
            control.Border.LeftStyle = BorderLineStyle.None;
            control.Border.RightColor = System.Drawing.Color.Black;
            control.Border.RightStyle = BorderLineStyle.None;
            control.Border.TopColor = System.Drawing.Color.Black;
            control.Border.TopStyle = BorderLineStyle.None;
        }

        /// <summary>
        /// Resources are applied first, so the position and size set afterwards override any values
        /// from the resource file. A null dataField leaves the label unbound, showing static text.
        /// </summary>
        private void SetLabel(System.ComponentModel.ComponentResourceManager resources, DataDynamics.ActiveReports.Label label, string name, string dataField, float height, float left, float top, float width)
        {
            SetBorder(label);
            resources.ApplyResources(label, name);
            if (dataField != null)
                label.DataField = dataField;
            label.Height = height;
            label.HyperLink = null;
            label.Left = left;
            label.Name = name;
            label.Top = top;
            label.Width = width;
        }

        /// <summary>
        /// X1/Y1/X2/Y2 are the endpoints, and left/top/width/height the bounding box. Callers pass
        /// matching values, and a zero width or height makes a vertical or horizontal line. Weight
        /// defaults to 1, and a caller may raise it afterwards, as line1 does.
        /// </summary>
        private void SetLine(DataDynamics.ActiveReports.Line line, string name, float x1, float y1, float x2, float y2, float left, float top, float width, float height)
        {
            SetBorder(line);
            line.Height = height;
            line.Left = left;
            line.LineWeight = 1F;
            line.Name = name;
            line.Top = top;
            line.Width = width;
            line.X1 = x1;
            line.X2 = x2;
            line.Y1 = y1;
            line.Y2 = y2;
        }

        /// <summary>
        /// Sizes are in inches. The A4 page of 8.267716 by 11.69291 inches is 210 by 297 mm, and
        /// each 0.1968504-inch margin is 5 mm. Unless a caller assigns another DataSource, the
        /// header binds the local XML file with pattern "//infNFe". The sections are added in print
        /// order: report header, page header, detail, page footer, report footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotaFiscalVertical));
            DataDynamics.ActiveReports.DataSources.XMLDataSource xmlDataSource1 = new DataDynamics.ActiveReports.DataSources.XMLDataSource();
            this.subReport1 = new DataDynamics.ActiveReports.SubReport();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.lblmsg = new DataDynamics.ActiveReports.Label();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.label31 = new DataDynamics.ActiveReports.Label();
            this.label32 = new DataDynamics.ActiveReports.Label();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.subReport2 = new DataDynamics.ActiveReports.SubReport();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            this.shape4 = new DataDynamics.ActiveReports.Shape();
            this.line34 = new DataDynamics.ActiveReports.Line();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblmsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // subReport1
            // 
            SetBorder(this.subReport1);
            this.subReport1.CloseBorder = false;
            this.subReport1.Height = 7.234252F;
            this.subReport1.Left = 0F;
            this.subReport1.Name = "subReport1";
            this.subReport1.Report = null;
            resources.ApplyResources(this.subReport1, "subReport1");
            this.subReport1.Top = 0F;
            this.subReport1.Width = 8.267716F;
            // 
            // label4, lblmsg
            // 
            SetLabel(resources, this.label4, "label4", null, 0.1968504F, 5.770833F, 2.0625F, 2.411418F);
            SetLabel(resources, this.lblmsg, "lblmsg", null, 0.1476378F, 0.02083333F, 2.0625F, 5.610237F);
            // 
            // textBox1
            // 
            SetBorder(this.textBox1);
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.DataField = "infAdic/infCpl";
            this.textBox1.DistinctField = null;
            this.textBox1.Height = 0.84375F;
            this.textBox1.Left = 0.03125F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.SummaryGroup = null;
            this.textBox1.Top = 1.125F;
            this.textBox1.Width = 4.53125F;
            // 
            // labels
            // 
            SetLabel(resources, this.label30, "label30", null, 0.1476378F, 0.02083333F, 0.9375F, 2.066929F);
            SetLabel(resources, this.label31, "label31", null, 0.1968504F, 4.708333F, 1F, 1.771654F);
            SetLabel(resources, this.label32, "label32", null, 0.1476378F, 0.02083333F, 0.8125F, 1.870079F);
            SetLabel(resources, this.label8, "label8", null, 0.1968504F, 7.332677F, 0.1968504F, 0.4429136F);
            SetLabel(resources, this.label6, "label6", null, 0.1968504F, 7.578741F, 0F, 0.5413384F);
            SetLabel(resources, this.label5, "label5", "ide/nNF", 0.1968504F, 7.775591F, 0.1968504F, 0.5413385F);
            SetLabel(resources, this.label10, "label10", null, 0.1476378F, 4.084646F, 0F, 3.198819F);
            SetLabel(resources, this.label1, "label1", null, 0.1476378F, 0F, 0F, 0.8858268F);
            SetLabel(resources, this.label2, "label2", null, 0.1476378F, 0.0492126F, 0.3444882F, 1.230315F);
            SetLabel(resources, this.label3, "label3", null, 0.1476378F, 1.919291F, 0.3444882F, 2.312992F);
            SetLabel(resources, this.label9, "label9", "emit/xNome", 0.1476378F, 0.8858268F, 0F, 3.198819F);
            SetLabel(resources, this.label7, "label7", null, 0.1968504F, 7.332677F, 0.3937008F, 0.4429136F);
            SetLabel(resources, this.label11, "label11", "ide/serie", 0.1968504F, 7.775591F, 0.3937008F, 0.5413385F);
            // 
            // subReport2
            // 
            SetBorder(this.subReport2);
            this.subReport2.CloseBorder = false;
            this.subReport2.Height = 0.7708333F;
            this.subReport2.Left = 0F;
            this.subReport2.Name = "subReport2";
            this.subReport2.Report = null;
            resources.ApplyResources(this.subReport2, "subReport2");
            this.subReport2.Top = 0F;
            this.subReport2.Width = 8.28125F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subReport1});
            this.detail.Height = 7.291667F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // line1
            // 
            SetLine(this.line1, "line1", 0F, 0.738189F, 8.366142F, 0.738189F, 0F, 0.738189F, 8.366142F, 0F);
            this.line1.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
            this.line1.LineWeight = 3F;
            // 
            // pageHeader1
            // 
            this.pageHeader1.Height = 0F;
            this.pageHeader1.Name = "pageHeader1";
            this.pageHeader1.Visible = false;
            this.pageHeader1.Format += new System.EventHandler(this.pageHeader1_Format);
            // 
            // pageFooter1
            // 
            this.pageFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblmsg,
            this.label4,
            this.shape4,
            this.textBox1,
            this.label30,
            this.label31,
            this.label32,
            this.line34,
            this.subReport2});
            this.pageFooter1.Height = 2.40625F;
            this.pageFooter1.Name = "pageFooter1";
            this.pageFooter1.Format += new System.EventHandler(this.pageFooter1_Format);
            // 
            // shape4
            // 
            SetBorder(this.shape4);
            this.shape4.Height = 1.0625F;
            this.shape4.Left = 0F;
            this.shape4.Name = "shape4";
            this.shape4.RoundingRadius = 9.999999F;
            this.shape4.Top = 0.9375F;
            this.shape4.Width = 8.260417F;
            // 
            // line34
            // 
            SetLine(this.line34, "line34", 4.583333F, 0.9375F, 4.583333F, 2F, 4.583333F, 0.9375F, 0F, 1.0625F);
            // 
            // reportHeader1
            // 
            this.reportHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label8,
            this.line1,
            this.label6,
            this.label5,
            this.label10,
            this.label1,
            this.label2,
            this.label3,
            this.label9,
            this.label7,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.line6,
            this.line7,
            this.label11,
            this.line8});
            this.reportHeader1.Height = 0.8177083F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Format += new System.EventHandler(this.reportHeader1_Format);
            // 
            // header lines
            // 
            SetLine(this.line2, "line2", 0F, 0.6397638F, 8.31693F, 0.6397638F, 0F, 0.6397638F, 8.31693F, 0F);
            SetLine(this.line3, "line3", 8.31693F, 0.6397638F, 8.31693F, 0F, 8.31693F, 0F, 0F, 0.6397638F);
            SetLine(this.line4, "line4", 0F, 0F, 8.31693F, 0F, 0F, 0F, 8.31693F, 0F);
            SetLine(this.line5, "line5", 0F, 0.3444882F, 7.332677F, 0.3444882F, 0F, 0.3444882F, 7.332677F, 0F);
            SetLine(this.line6, "line6", 0F, 0.6397638F, 0F, 0F, 0F, 0F, 0F, 0.6397638F);
            SetLine(this.line7, "line7", 7.332677F, 0.6397638F, 7.332677F, 0F, 7.332677F, 0F, 0F, 0.6397638F);
            SetLine(this.line8, "line8", 1.870079F, 0.6397638F, 1.870079F, 0.34375F, 1.870079F, 0.34375F, 0F, 0.2960138F);
            // 
            // reportFooter1
            // 
            this.reportFooter1.CanGrow = false;
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Visible = false;
            // 
            // NotaFiscalVertical
            // 
            this.MasterReport = false;
            xmlDataSource1.FileURL = "C:\\00000000000000000000000000000000000000000000-nfe.xml";
            xmlDataSource1.RecordsetPattern = "//infNFe";
            xmlDataSource1.ValidateOnParse = false;
            this.DataSource = xmlDataSource1;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.1968504F;
            this.PageSettings.Margins.Left = 0.1968504F;
            this.PageSettings.Margins.Right = 0.1968504F;
            this.PageSettings.Margins.Top = 0.1968504F;
            this.PageSettings.Orientation = PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 8.375F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportEnd += new System.EventHandler(this.NotaFiscal_ReportEnd);
            this.ReportStart += new System.EventHandler(this.NotaFiscal_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblmsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
