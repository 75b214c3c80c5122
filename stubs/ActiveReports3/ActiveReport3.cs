// Stand-in for DataDynamics ActiveReports 3, the commercial report renderer (not served by any package registry)
// that the DANFE and RPS reports in src/braveLia/Relatorios are written for. It holds only the members those
// reports and clsNotaFiscalEletronica call, and renders nothing: Run() walks the report the way the reports rely
// on (ReportStart; the report header; a page header; for each record of the data source its fields bound into
// the controls' DataField, then the detail's Format and BeforePrint; the footers; ReportEnd; a subreport runs
// inside the section that holds it) and keeps each visible text of a page, and PdfExport writes those texts as
// the lines of a plain PDF. One run makes one page. SqlDBDataSource holds its query and yields no records.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    public enum BorderLineStyle { None, Solid, Dash, Dot }
    public enum LineStyle { Solid, Dash, Dot }
    public enum TextAlignment { Left, Center, Right, Justify }

    public class Border
    {
        public Color BottomColor, LeftColor, RightColor, TopColor;
        public BorderLineStyle BottomStyle, LeftStyle, RightStyle, TopStyle;
    }

    public abstract class ARControl : Component, ISupportInitialize
    {
        private Border border = new Border();
        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public string DataField { get; set; }
        public string Style { get; set; }
        public object Tag { get; set; }
        public Border Border { get { return border; } }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The text the control shows on the page; null for lines, shapes and pictures.</summary>
        internal virtual string Texto { get { return null; } }
        internal virtual void Vincular(string valor) { }
    }

    public class Label : ARControl
    {
        public string Text { get; set; }
        public string HyperLink { get; set; }
        public TextAlignment Alignment { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        internal override string Texto { get { return Text; } }
        internal override void Vincular(string valor) { Text = valor; }
    }

    public class TextBox : ARControl
    {
        private object valor;
        public string Text { get; set; }
        public string HyperLink { get; set; }
        public string OutputFormat { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool MultiLine { get; set; } = true;
        public string SummaryGroup { get; set; }
        public string DistinctField { get; set; }
        public TextAlignment Alignment { get; set; }
        /// <summary>
        /// OutputFormat is never applied here. A bound or assigned value shows as Convert.ToString
        /// of it, in the current culture, whereas ActiveReports formats the value with
        /// OutputFormat. SummaryGroup and DistinctField are kept, but no summary is ever computed.
        /// </summary>
        public object Value { get { return valor ?? Text; } set { valor = value; Text = value == null ? null : Convert.ToString(value); } }
        internal override string Texto { get { return Text; } }
        internal override void Vincular(string valor) { Value = valor; }
    }

    public class Barcode : ARControl
    {
        public string Text { get; set; }
        /// <summary>
        /// The barcode's text goes onto the page as a line of plain text, whereas ActiveReports
        /// draws it as bars.
        /// </summary>
        internal override string Texto { get { return Text; } }
        internal override void Vincular(string valor) { Text = valor; }
    }

    public class Line : ARControl
    {
        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }
        public float LineWeight { get; set; } = 1F;
        public LineStyle LineStyle { get; set; }
        public Color LineColor { get; set; }
    }

    public class Shape : ARControl
    {
        public float LineWeight { get; set; } = 1F;
        public LineStyle LineStyle { get; set; }
        public float RoundingRadius { get; set; }
    }

    public class Picture : ARControl
    {
        public Image Image { get; set; }
        public Stream ImageData { get; set; }
        public string HyperLink { get; set; }
        public float LineWeight { get; set; }
    }

    public class SubReport : ARControl
    {
        public ActiveReport3 Report { get; set; }
        public bool CloseBorder { get; set; }
        public string ReportName { get; set; }
    }

    public class ControlCollection : List<ARControl>
    {
        public void AddRange(ARControl[] controles) { base.AddRange(controles); }
    }

    public abstract class Section : Component, ISupportInitialize
    {
        private ControlCollection controls = new ControlCollection();
        public string Name { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public float ColumnSpacing { get; set; }
        public bool PrintAtBottom { get; set; }
        public Color BackColor { get; set; }
        public ControlCollection Controls { get { return controls; } }
        public event EventHandler Format;
        public event EventHandler BeforePrint;
        public event EventHandler AfterPrint;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Binds the record, raises Format, runs the subreports, raises BeforePrint and keeps the visible texts.</summary>
        internal void Imprimir(XmlNode registro, List<string> pagina)
        {
            foreach (ARControl c in controls)
                if (registro != null && !string.IsNullOrEmpty(c.DataField))
                {
                    XmlNode no = registro.SelectSingleNode(c.DataField);
                    c.Vincular(no == null ? string.Empty : no.InnerText);
                }
            if (Format != null) Format(this, EventArgs.Empty);
            foreach (ARControl c in controls)
            {
                SubReport s = c as SubReport;
                if (s != null && s.Report != null && s.Visible && Visible)
                {
                    s.Report.Run();
                    pagina.AddRange(s.Report.Document.Pages.Count > 0 ? s.Report.Document.Pages[0].Textos : new List<string>());
                }
            }
            if (BeforePrint != null) BeforePrint(this, EventArgs.Empty);
            if (Visible)
                foreach (ARControl c in controls)
                    if (c.Visible && !string.IsNullOrEmpty(c.Texto)) pagina.Add(c.Texto);
            if (AfterPrint != null) AfterPrint(this, EventArgs.Empty);
        }
    }

    public class ReportHeader : Section { }
    public class ReportFooter : Section { }
    public class PageHeader : Section { }
    public class PageFooter : Section { }
    public class Detail : Section { }
    public class GroupHeader : Section { public string DataField { get; set; } }
    public class GroupFooter : Section { }

    public class SectionCollection : List<Section> { }

    public class Field { public string Name { get; set; } public object Value { get; set; } }

    public class Parameter
    {
        public string Key { get; set; }
        public object Value { get; set; }
        public string DefaultValue { get; set; }
        public string Prompt { get; set; }
        public bool PromptUser { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter this[string chave]
        {
            get { return Find(p => p.Key == chave); }
        }
    }

    public class Margins
    {
        public float Top { get; set; }
        public float Bottom { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
    }

    public class PageSettings
    {
        private Margins margins = new Margins();
        public Margins Margins { get { return margins; } }
        public PageOrientation Orientation { get; set; }
        public float PaperHeight { get; set; }
        public float PaperWidth { get; set; }
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public bool DefaultPaperSize { get; set; } = true;
    }

    public class ActiveReport3 : Component, ISupportInitialize
    {
        private SectionCollection sections = new SectionCollection();
        private ParameterCollection parameters = new ParameterCollection();
        private PageSettings pageSettings = new PageSettings();
        private DDCssLib.StyleSheet styleSheet = new DDCssLib.StyleSheet();
        private global::DataDynamics.ActiveReports.Document.Document document = new global::DataDynamics.ActiveReports.Document.Document();

        public object DataSource { get; set; }
        public float PrintWidth { get; set; }
        public bool MasterReport { get; set; }
        public SectionCollection Sections { get { return sections; } }
        public ParameterCollection Parameters { get { return parameters; } }
        public PageSettings PageSettings { get { return pageSettings; } }
        public DDCssLib.StyleSheet StyleSheet { get { return styleSheet; } }
        public global::DataDynamics.ActiveReports.Document.Document Document { get { return document; } }
        public event EventHandler ReportStart;
        public event EventHandler ReportEnd;
        public void BeginInit() { }
        public void EndInit() { }

        public void Run() { Run(false); }

        public void Run(bool syncDocument)
        {
            document.Pages.Clear();
            if (ReportStart != null) ReportStart(this, EventArgs.Empty);
            List<XmlNode> registros = new List<XmlNode>();
            XMLDataSource xml = DataSource as XMLDataSource;
            if (xml != null) foreach (XmlNode n in xml.Registros()) registros.Add(n);
            XmlNode primeiro = registros.Count > 0 ? registros[0] : null;
            XmlNode ultimo = registros.Count > 0 ? registros[registros.Count - 1] : null;
            PaginaDocumento pagina = new PaginaDocumento();
            // Group headers print once, bound to the first record, and group footers print once,
            // bound to the last. ActiveReports instead starts a new group each time the value of
            // GroupHeader.DataField changes between records.
            foreach (Section s in Secoes<ReportHeader, PageHeader, GroupHeader>()) s.Imprimir(primeiro, pagina.Textos);
            foreach (XmlNode registro in registros)
                foreach (Section s in Secoes<Detail, Detail, Detail>()) s.Imprimir(registro, pagina.Textos);
            foreach (Section s in Secoes<GroupFooter, PageFooter, ReportFooter>()) s.Imprimir(ultimo, pagina.Textos);
            document.Pages.Add(pagina);
            if (ReportEnd != null) ReportEnd(this, EventArgs.Empty);
        }

        private List<Section> Secoes<A, B, C>()
        {
            List<Section> lista = new List<Section>();
            foreach (Type t in new Type[] { typeof(A), typeof(B), typeof(C) })
                foreach (Section s in sections)
                    if (s.GetType() == t && !lista.Contains(s)) lista.Add(s);
            return lista;
        }
    }
}

namespace DataDynamics.ActiveReports.Document
{
    public enum PageOrientation { Default, Portrait, Landscape }

    public class Printer { public string PrinterName { get; set; } }

    public class PaginaDocumento { public readonly List<string> Textos = new List<string>(); }

    public class PagesCollection : List<PaginaDocumento> { }

    public class Document
    {
        private Printer printer = new Printer();
        private PagesCollection pages = new PagesCollection();
        public Printer Printer { get { return printer; } }
        public PagesCollection Pages { get { return pages; } }
    }
}

namespace DataDynamics.ActiveReports.DataSources
{
    public class XMLDataSource
    {
        private string texto;
        public string FileURL { get; set; }
        public string RecordsetPattern { get; set; }
        public bool ValidateOnParse { get; set; }
        public void LoadXML(string xml) { texto = xml; }

        /// <summary>The nodes that RecordsetPattern selects in the loaded XML (or the file at FileURL).</summary>
        internal XmlNodeList Registros()
        {
            XmlDocument doc = new XmlDocument();
            if (texto != null) doc.LoadXml(texto);
            else if (File.Exists(FileURL ?? string.Empty)) doc.Load(FileURL);
            else return doc.ChildNodes;
            return doc.SelectNodes(RecordsetPattern ?? "/*");
        }
    }

    public class SqlDBDataSource
    {
        public SqlDBDataSource() { }
        public SqlDBDataSource(string connectionString, string sql, int commandTimeout)
        {
            ConnectionString = connectionString; SQL = sql; CommandTimeout = commandTimeout;
        }
        public string ConnectionString { get; set; }
        public string SQL { get; set; }
        public int CommandTimeout { get; set; }
    }
}

namespace DataDynamics.ActiveReports.Export.Pdf
{
    public class PdfExport
    {
        /// <summary>Writes one PDF page a document page, each text a line in Helvetica.</summary>
        public void Export(Document.Document document, string filePath)
        {
            List<string> objetos = new List<string>();
            objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objetos.Add(null);
            objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            List<string> kids = new List<string>();
            foreach (Document.PaginaDocumento pagina in document.Pages)
            {
                StringBuilder conteudo = new StringBuilder("BT /F1 9 Tf 11 TL 30 810 Td");
                foreach (string texto in pagina.Textos)
                    foreach (string linha in texto.Split('\n'))
                        conteudo.Append(" (" + linha.TrimEnd('\r').Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*");
                conteudo.Append(" ET");
                objetos.Add("<< /Length " + Encoding.GetEncoding(28591).GetByteCount(conteudo.ToString()) + " >>\nstream\n" + conteudo + "\nendstream");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objetos.Count + " 0 R >>");
                kids.Add(objetos.Count + " 0 R");
            }
            objetos[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";

            Encoding ansi = Encoding.GetEncoding(28591);
            using (FileStream arquivo = new FileStream(filePath, FileMode.Create))
            {
                List<long> posicoes = new List<long>();
                byte[] b = ansi.GetBytes("%PDF-1.4\n");
                arquivo.Write(b, 0, b.Length);
                for (int i = 0; i < objetos.Count; i++)
                {
                    posicoes.Add(arquivo.Position);
                    b = ansi.GetBytes((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                    arquivo.Write(b, 0, b.Length);
                }
                StringBuilder xref = new StringBuilder("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long p in posicoes) xref.Append(p.ToString("0000000000") + " 00000 n \n");
                xref.Append("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + arquivo.Position + "\n%%EOF\n");
                b = ansi.GetBytes(xref.ToString());
                arquivo.Write(b, 0, b.Length);
            }
        }
    }
}

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public StyleSheetRule(string declaracoes, string nome) : this(declaracoes, nome, null) { }
        public StyleSheetRule(string declaracoes, string nome, string baseadaEm)
        {
            Declaracoes = declaracoes; Nome = nome; BaseadaEm = baseadaEm;
        }
        public string Declaracoes { get; private set; }
        public string Nome { get; private set; }
        public string BaseadaEm { get; private set; }
    }

    public class StyleSheet : System.Collections.Generic.List<StyleSheetRule> { }
}
