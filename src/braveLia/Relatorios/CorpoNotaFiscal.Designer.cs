using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace braveLia.Relatorios
{
    /// <summary>
    /// Designer part of CorpoNotaFiscal (the landscape DANFE body): creates its sections and controls, binds the text boxes to
    /// the NF-e elements relative to each item (the report runs over //prod, so the invoice's own elements are read from
    /// ../../) and wires the handlers of CorpoNotaFiscal.cs and CorpoNotaFiscal.Duplicatas.cs.
    /// </summary>
    public partial class CorpoNotaFiscal
    {
        private static T Controle<T>(T controle, string name, string dataField) where T : ARControl
        {
            controle.Name = name;
            controle.DataField = dataField;
            return controle;
        }

        private void InitializeComponent()
        {
            this.detail = new Detail { Name = "detail" };
            this.groupHeader1 = new GroupHeader { Name = "groupHeader1" };
            this.groupFooter1 = new GroupFooter { Name = "groupFooter1" };
            this.groupHeader2 = new GroupHeader { Name = "groupHeader2" };
            this.groupFooter2 = new GroupFooter { Name = "groupFooter2" };
            this.groupHeader3 = new GroupHeader { Name = "groupHeader3" };
            this.groupFooter3 = new GroupFooter { Name = "groupFooter3" };
            this.txtcProd1 = Controle(new TextBox { Text = string.Empty }, "txtcProd1", "cProd");
            this.txtxProd1 = Controle(new TextBox { Text = string.Empty }, "txtxProd1", "xProd");
            this.txtNCM1 = Controle(new TextBox { Text = string.Empty }, "txtNCM1", "NCM");
            this.txtCFOP1 = Controle(new TextBox { Text = string.Empty }, "txtCFOP1", "CFOP");
            this.txtuCom1 = Controle(new TextBox { Text = string.Empty }, "txtuCom1", "uCom");
            this.txtqCom1 = Controle(new TextBox { Text = string.Empty }, "txtqCom1", "qCom");
            this.txtvUnCom1 = Controle(new TextBox { Text = string.Empty }, "txtvUnCom1", "vUnCom");
            this.txtvProd1 = Controle(new TextBox { Text = string.Empty }, "txtvProd1", "vProd");
            this.label2 = Controle(new Label { Text = string.Empty }, "label2", null);
            this.label6 = Controle(new Label { Text = string.Empty }, "label6", null);
            this.label7 = Controle(new Label { Text = string.Empty }, "label7", null);
            this.label8 = Controle(new Label { Text = string.Empty }, "label8", null);
            this.label9 = Controle(new Label { Text = string.Empty }, "label9", null);
            this.label10 = Controle(new Label { Text = string.Empty }, "label10", null);
            this.label11 = Controle(new Label { Text = string.Empty }, "label11", null);
            this.label13 = Controle(new Label { Text = string.Empty }, "label13", null);
            this.label14 = Controle(new Label { Text = string.Empty }, "label14", null);
            this.label15 = Controle(new Label { Text = string.Empty }, "label15", null);
            this.label16 = Controle(new Label { Text = string.Empty }, "label16", null);
            this.label17 = Controle(new Label { Text = string.Empty }, "label17", null);
            this.line1 = Controle(new Line(), "line1", null);
            this.line2 = Controle(new Line(), "line2", null);
            this.line3 = Controle(new Line(), "line3", null);
            this.line4 = Controle(new Line(), "line4", null);
            this.line6 = Controle(new Line(), "line6", null);
            this.line7 = Controle(new Line(), "line7", null);
            this.line8 = Controle(new Line(), "line8", null);
            this.line9 = Controle(new Line(), "line9", null);
            this.line10 = Controle(new Line(), "line10", null);
            this.line13 = Controle(new Line(), "line13", null);
            this.line14 = Controle(new Line(), "line14", null);
            this.shape1 = Controle(new Shape(), "shape1", null);
            this.line5 = Controle(new Line(), "line5", null);
            this.line12 = Controle(new Line(), "line12", null);
            this.line15 = Controle(new Line(), "line15", null);
            this.line17 = Controle(new Line(), "line17", null);
            this.line18 = Controle(new Line(), "line18", null);
            this.line19 = Controle(new Line(), "line19", null);
            this.line20 = Controle(new Line(), "line20", null);
            this.line21 = Controle(new Line(), "line21", null);
            this.line22 = Controle(new Line(), "line22", null);
            this.line23 = Controle(new Line(), "line23", null);
            this.line24 = Controle(new Line(), "line24", null);
            this.label4 = Controle(new Label { Text = string.Empty }, "label4", null);
            this.line25 = Controle(new Line(), "line25", null);
            this.line26 = Controle(new Line(), "line26", null);
            this.label5 = Controle(new Label { Text = string.Empty }, "label5", null);
            this.label12 = Controle(new Label { Text = string.Empty }, "label12", null);
            this.label18 = Controle(new Label { Text = string.Empty }, "label18", null);
            this.label19 = Controle(new Label { Text = string.Empty }, "label19", null);
            this.line28 = Controle(new Line(), "line28", null);
            this.line29 = Controle(new Line(), "line29", null);
            this.line30 = Controle(new Line(), "line30", null);
            this.line31 = Controle(new Line(), "line31", null);
            this.textBox1 = Controle(new TextBox { Text = string.Empty }, "textBox1", "../../emit/IE");
            this.textBox2 = Controle(new TextBox { Text = string.Empty }, "textBox2", "../../emit/CNPJ");
            this.textBox3 = Controle(new TextBox { Text = string.Empty }, "textBox3", "../../@Id");
            this.line32 = Controle(new Line(), "line32", null);
            this.shape2 = Controle(new Shape(), "shape2", null);
            this.label20 = Controle(new Label { Text = string.Empty }, "label20", null);
            this.textBox4 = Controle(new TextBox { Text = string.Empty }, "textBox4", "../../emit/xNome");
            this.label21 = Controle(new Label { Text = string.Empty }, "label21", null);
            this.line33 = Controle(new Line(), "line33", null);
            this.shape3 = Controle(new Shape(), "shape3", null);
            this.label22 = Controle(new Label { Text = string.Empty }, "label22", null);
            this.label23 = Controle(new Label { Text = string.Empty }, "label23", null);
            this.label24 = Controle(new Label { Text = string.Empty }, "label24", null);
            this.shape5 = Controle(new Shape(), "shape5", null);
            this.textBox5 = Controle(new TextBox { Text = string.Empty }, "textBox5", "../../ide/nNF");
            this.label27 = Controle(new Label { Text = string.Empty }, "label27", null);
            this.textBox7 = Controle(new TextBox { Text = string.Empty }, "textBox7", "../../ide/serie");
            this.label28 = Controle(new Label { Text = string.Empty }, "label28", null);
            this.barcode1 = Controle(new Barcode(), "barcode1", null);
            this.shape6 = Controle(new Shape(), "shape6", null);
            this.textBox8 = Controle(new TextBox { Text = string.Empty }, "textBox8", "../../ide/natOp");
            this.label33 = Controle(new Label { Text = string.Empty }, "label33", null);
            this.label34 = Controle(new Label { Text = string.Empty }, "label34", null);
            this.label35 = Controle(new Label { Text = string.Empty }, "label35", null);
            this.label36 = Controle(new Label { Text = string.Empty }, "label36", null);
            this.textBox16 = Controle(new TextBox { Text = string.Empty }, "textBox16", "../../dest/xNome");
            this.textBox18 = Controle(new TextBox { Text = string.Empty }, "textBox18", "../../ide/dEmi");
            this.shape7 = Controle(new Shape(), "shape7", null);
            this.line36 = Controle(new Line(), "line36", null);
            this.line37 = Controle(new Line(), "line37", null);
            this.label37 = Controle(new Label { Text = string.Empty }, "label37", null);
            this.label38 = Controle(new Label { Text = string.Empty }, "label38", null);
            this.label39 = Controle(new Label { Text = string.Empty }, "label39", null);
            this.label40 = Controle(new Label { Text = string.Empty }, "label40", null);
            this.label42 = Controle(new Label { Text = string.Empty }, "label42", null);
            this.label41 = Controle(new Label { Text = string.Empty }, "label41", null);
            this.line35 = Controle(new Line(), "line35", null);
            this.line38 = Controle(new Line(), "line38", null);
            this.line39 = Controle(new Line(), "line39", null);
            this.line40 = Controle(new Line(), "line40", null);
            this.line41 = Controle(new Line(), "line41", null);
            this.textBox20 = Controle(new TextBox { Text = string.Empty }, "textBox20", "../../dest/enderDest/xBairro");
            this.textBox21 = Controle(new TextBox { Text = string.Empty }, "textBox21", "../../dest/enderDest/CEP");
            this.label43 = Controle(new Label { Text = string.Empty }, "label43", null);
            this.label44 = Controle(new Label { Text = string.Empty }, "label44", null);
            this.label45 = Controle(new Label { Text = string.Empty }, "label45", null);
            this.line42 = Controle(new Line(), "line42", null);
            this.line43 = Controle(new Line(), "line43", null);
            this.textBox22 = Controle(new TextBox { Text = string.Empty }, "textBox22", "../../dest/enderDest/xMun");
            this.textBox23 = Controle(new TextBox { Text = string.Empty }, "textBox23", "../../dest/enderDest/UF");
            this.textBox24 = Controle(new TextBox { Text = string.Empty }, "textBox24", "../../transp/transporta/IE");
            this.label46 = Controle(new Label { Text = string.Empty }, "label46", null);
            this.label47 = Controle(new Label { Text = string.Empty }, "label47", null);
            this.label48 = Controle(new Label { Text = string.Empty }, "label48", null);
            this.label52 = Controle(new Label { Text = string.Empty }, "label52", null);
            this.line44 = Controle(new Line(), "line44", null);
            this.line46 = Controle(new Line(), "line46", null);
            this.line48 = Controle(new Line(), "line48", null);
            this.label49 = Controle(new Label { Text = string.Empty }, "label49", null);
            this.label50 = Controle(new Label { Text = string.Empty }, "label50", null);
            this.label51 = Controle(new Label { Text = string.Empty }, "label51", null);
            this.line45 = Controle(new Line(), "line45", null);
            this.line47 = Controle(new Line(), "line47", null);
            this.line49 = Controle(new Line(), "line49", null);
            this.label53 = Controle(new Label { Text = string.Empty }, "label53", null);
            this.label54 = Controle(new Label { Text = string.Empty }, "label54", null);
            this.label55 = Controle(new Label { Text = string.Empty }, "label55", null);
            this.line50 = Controle(new Line(), "line50", null);
            this.line51 = Controle(new Line(), "line51", null);
            this.line52 = Controle(new Line(), "line52", null);
            this.label56 = Controle(new Label { Text = string.Empty }, "label56", null);
            this.label57 = Controle(new Label { Text = string.Empty }, "label57", null);
            this.label58 = Controle(new Label { Text = string.Empty }, "label58", null);
            this.line53 = Controle(new Line(), "line53", null);
            this.line54 = Controle(new Line(), "line54", null);
            this.shape8 = Controle(new Shape(), "shape8", null);
            this.label59 = Controle(new Label { Text = string.Empty }, "label59", null);
            this.label60 = Controle(new Label { Text = string.Empty }, "label60", null);
            this.label61 = Controle(new Label { Text = string.Empty }, "label61", null);
            this.label63 = Controle(new Label { Text = string.Empty }, "label63", null);
            this.label64 = Controle(new Label { Text = string.Empty }, "label64", null);
            this.label65 = Controle(new Label { Text = string.Empty }, "label65", null);
            this.line56 = Controle(new Line(), "line56", null);
            this.line57 = Controle(new Line(), "line57", null);
            this.line58 = Controle(new Line(), "line58", null);
            this.line59 = Controle(new Line(), "line59", null);
            this.textBox26 = Controle(new TextBox { Text = string.Empty }, "textBox26", "../../total/ICMSTot/vBC");
            this.textBox27 = Controle(new TextBox { Text = string.Empty }, "textBox27", "../../total/ICMSTot/vICMS");
            this.textBox28 = Controle(new TextBox { Text = string.Empty }, "textBox28", "../../total/ICMSTot/vBCST");
            this.textBox29 = Controle(new TextBox { Text = string.Empty }, "textBox29", "../../total/ICMSTot/vST");
            this.textBox30 = Controle(new TextBox { Text = string.Empty }, "textBox30", "../../total/ICMSTot/vProd");
            this.shape9 = Controle(new Shape(), "shape9", null);
            this.label62 = Controle(new Label { Text = string.Empty }, "label62", null);
            this.label66 = Controle(new Label { Text = string.Empty }, "label66", null);
            this.label67 = Controle(new Label { Text = string.Empty }, "label67", null);
            this.label68 = Controle(new Label { Text = string.Empty }, "label68", null);
            this.label69 = Controle(new Label { Text = string.Empty }, "label69", null);
            this.label70 = Controle(new Label { Text = string.Empty }, "label70", null);
            this.label71 = Controle(new Label { Text = string.Empty }, "label71", null);
            this.line55 = Controle(new Line(), "line55", null);
            this.line60 = Controle(new Line(), "line60", null);
            this.line61 = Controle(new Line(), "line61", null);
            this.line62 = Controle(new Line(), "line62", null);
            this.line63 = Controle(new Line(), "line63", null);
            this.textBox31 = Controle(new TextBox { Text = string.Empty }, "textBox31", null);
            this.textBox32 = Controle(new TextBox { Value = 0 }, "textBox32", null);
            this.textBox33 = Controle(new TextBox { Text = string.Empty }, "textBox33", "../../dest/CNPJ");
            this.label72 = Controle(new Label { Text = string.Empty }, "label72", null);
            this.shape10 = Controle(new Shape(), "shape10", null);
            this.shape11 = Controle(new Shape(), "shape11", null);
            this.label73 = Controle(new Label { Text = string.Empty }, "label73", null);
            this.label74 = Controle(new Label { Text = string.Empty }, "label74", null);
            this.label75 = Controle(new Label { Text = string.Empty }, "label75", null);
            this.label76 = Controle(new Label { Text = string.Empty }, "label76", null);
            this.line64 = Controle(new Line(), "line64", null);
            this.textBox34 = Controle(new TextBox { Text = string.Empty }, "textBox34", "../../transp/transporta/xNome");
            this.textBox35 = Controle(new TextBox { Text = string.Empty }, "textBox35", "../../transp/modFrete");
            this.textBox36 = Controle(new TextBox { Text = string.Empty }, "textBox36", null);
            this.line65 = Controle(new Line(), "line65", null);
            this.line66 = Controle(new Line(), "line66", null);
            this.label77 = Controle(new Label { Text = string.Empty }, "label77", null);
            this.label78 = Controle(new Label { Text = string.Empty }, "label78", null);
            this.textBox37 = Controle(new TextBox { Text = string.Empty }, "textBox37", null);
            this.textBox38 = Controle(new TextBox { Text = string.Empty }, "textBox38", null);
            this.label79 = Controle(new Label { Text = string.Empty }, "label79", null);
            this.textBox39 = Controle(new TextBox { Text = string.Empty }, "textBox39", "../../dest/IE");
            this.label80 = Controle(new Label { Text = string.Empty }, "label80", null);
            this.label81 = Controle(new Label { Text = string.Empty }, "label81", null);
            this.label82 = Controle(new Label { Text = string.Empty }, "label82", null);
            this.line67 = Controle(new Line(), "line67", null);
            this.textBox40 = Controle(new TextBox { Text = string.Empty }, "textBox40", null);
            this.textBox41 = Controle(new TextBox { Text = string.Empty }, "textBox41", null);
            this.line11 = Controle(new Line(), "line11", null);
            this.line16 = Controle(new Line(), "line16", null);
            this.label25 = Controle(new Label { Text = string.Empty }, "label25", null);
            this.label26 = Controle(new Label { Text = string.Empty }, "label26", null);
            this.textBox6 = Controle(new TextBox { Text = string.Empty }, "textBox6", null);
            this.label29 = Controle(new Label { Text = string.Empty }, "label29", null);
            this.textBox15 = Controle(new TextBox { Text = string.Empty }, "textBox15", "../../emit/IEST");
            this.textBox42 = Controle(new TextBox { Text = string.Empty }, "textBox42", null);
            this.textBox43 = Controle(new TextBox { Text = string.Empty }, "textBox43", null);
            this.textBox44 = Controle(new TextBox { Text = string.Empty }, "textBox44", null);
            this.textBox45 = Controle(new TextBox { Text = string.Empty }, "textBox45", null);
            this.textBox46 = Controle(new TextBox { Text = string.Empty }, "textBox46", null);
            this.textBox47 = Controle(new TextBox { Text = string.Empty }, "textBox47", null);
            this.textBox48 = Controle(new TextBox { Text = string.Empty }, "textBox48", null);
            this.textBox49 = Controle(new TextBox { Text = string.Empty }, "textBox49", null);
            this.textBox50 = Controle(new TextBox { Text = string.Empty }, "textBox50", null);
            this.textBox51 = Controle(new TextBox { Text = string.Empty }, "textBox51", null);
            this.textBox52 = Controle(new TextBox { Text = string.Empty }, "textBox52", null);
            this.textBox53 = Controle(new TextBox { Text = string.Empty }, "textBox53", null);
            this.textBox54 = Controle(new TextBox { Text = string.Empty }, "textBox54", null);
            this.textBox121 = Controle(new TextBox { Text = string.Empty }, "textBox121", null);
            this.textBox55 = Controle(new TextBox { Text = string.Empty }, "textBox55", null);
            this.textBox120 = Controle(new TextBox { Text = string.Empty }, "textBox120", null);
            this.teste = new Field { Name = "teste" };
            this.textBox25 = Controle(new TextBox { Text = string.Empty }, "textBox25", null);
            this.textBox64 = Controle(new TextBox { Text = string.Empty }, "textBox64", null);
            this.textBox63 = Controle(new TextBox { Text = string.Empty }, "textBox63", null);
            this.textBox62 = Controle(new TextBox { Text = string.Empty }, "textBox62", null);
            this.textBox61 = Controle(new TextBox { Text = string.Empty }, "textBox61", null);
            this.textBox60 = Controle(new TextBox { Text = string.Empty }, "textBox60", null);
            this.textBox59 = Controle(new TextBox { Text = string.Empty }, "textBox59", null);
            this.textBox58 = Controle(new TextBox { Text = string.Empty }, "textBox58", null);
            this.textBox57 = Controle(new TextBox { Text = string.Empty }, "textBox57", null);
            this.textBox65 = Controle(new TextBox { Text = string.Empty }, "textBox65", null);
            this.textBox19 = Controle(new TextBox { Text = string.Empty }, "textBox19", "../../dest/enderDest/xLgr");
            this.textBox66 = Controle(new TextBox { Text = string.Empty }, "textBox66", "../../dest/enderDest/nro");
            this.textBox67 = Controle(new TextBox { Text = string.Empty }, "textBox67", "../../dest/enderDest/xCpl");
            this.textBox9 = Controle(new TextBox { Text = string.Empty }, "textBox9", null);
            this.textBox10 = Controle(new TextBox { Text = string.Empty }, "textBox10", null);
            this.textBox11 = Controle(new TextBox { Text = string.Empty }, "textBox11", "../../emit/enderEmit/xLgr");
            this.textBox12 = Controle(new TextBox { Text = string.Empty }, "textBox12", "../../emit/enderEmit/nro");
            this.textBox13 = Controle(new TextBox { Text = string.Empty }, "textBox13", "../../emit/enderEmit/xCpl");
            this.textBox14 = Controle(new TextBox { Text = string.Empty }, "textBox14", "../../emit/enderEmit/xBairro");
            this.textBox68 = Controle(new TextBox { Text = string.Empty }, "textBox68", "../../emit/enderEmit/xMun");
            this.textBox69 = Controle(new TextBox { Text = string.Empty }, "textBox69", "../../emit/enderEmit/UF");
            this.textBox70 = Controle(new TextBox { Text = string.Empty }, "textBox70", "../../emit/enderEmit/CEP");
            this.textBox71 = Controle(new TextBox { Text = string.Empty }, "textBox71", null);
            this.textBox72 = Controle(new TextBox { Text = string.Empty }, "textBox72", null);
            this.textBox73 = Controle(new TextBox { Text = string.Empty }, "textBox73", null);
            this.textBox74 = Controle(new TextBox { Text = string.Empty }, "textBox74", null);
            this.textBox75 = Controle(new TextBox { Text = string.Empty }, "textBox75", null);
            this.textBox76 = Controle(new TextBox { Text = string.Empty }, "textBox76", null);
            this.txtNumeroDuplicata1 = Controle(new TextBox { Text = string.Empty }, "txtNumeroDuplicata1", null);
            this.txtDataDuplicata1 = Controle(new TextBox { Text = string.Empty }, "txtDataDuplicata1", null);
            this.txtValorDuplicata1 = Controle(new TextBox { Text = string.Empty }, "txtValorDuplicata1", null);
            this.txtNumeroDuplicata2 = Controle(new TextBox { Text = string.Empty }, "txtNumeroDuplicata2", null);
            this.txtDataDuplicata2 = Controle(new TextBox { Text = string.Empty }, "txtDataDuplicata2", null);
            this.txtValorDuplicata2 = Controle(new TextBox { Text = string.Empty }, "txtValorDuplicata2", null);
            this.txtNumeroDuplicata3 = Controle(new TextBox { Text = string.Empty }, "txtNumeroDuplicata3", null);
            this.txtDataDuplicate3 = Controle(new TextBox { Text = string.Empty }, "txtDataDuplicate3", null);
            this.txtValorDuplicate3 = Controle(new TextBox { Text = string.Empty }, "txtValorDuplicate3", null);
            this.txtNumeroDuplicata4 = Controle(new TextBox { Text = string.Empty }, "txtNumeroDuplicata4", null);
            this.txtDataDuplicata4 = Controle(new TextBox { Text = string.Empty }, "txtDataDuplicata4", null);
            this.txtValorDuplicata4 = Controle(new TextBox { Text = string.Empty }, "txtValorDuplicata4", null);
            this.label3 = Controle(new Label { Text = string.Empty }, "label3", null);
            this.textBox77 = Controle(new TextBox { Text = string.Empty }, "textBox77", "../../total/ICMSTot/vFrete");
            this.label30 = Controle(new Label { Text = string.Empty }, "label30", null);
            this.label31 = Controle(new Label { Text = string.Empty }, "label31", null);
            this.label32 = Controle(new Label { Text = string.Empty }, "label32", null);
            this.label83 = Controle(new Label { Text = string.Empty }, "label83", null);
            this.label84 = Controle(new Label { Text = string.Empty }, "label84", null);
            this.textBox78 = Controle(new TextBox { Text = string.Empty }, "textBox78", "../../total/ICMSTot/vSeg");
            this.line34 = Controle(new Line(), "line34", null);
            this.line68 = Controle(new Line(), "line68", null);
            this.line69 = Controle(new Line(), "line69", null);
            this.line70 = Controle(new Line(), "line70", null);
            this.line71 = Controle(new Line(), "line71", null);
            this.line72 = Controle(new Line(), "line72", null);
            this.textBox79 = Controle(new TextBox { Text = string.Empty }, "textBox79", "../../total/ICMSTot/vDesc");
            this.textBox80 = Controle(new TextBox { Text = string.Empty }, "textBox80", "../../total/ICMSTot/vOutro");
            this.textBox81 = Controle(new TextBox { Text = string.Empty }, "textBox81", "../../total/ICMSTot/vIPI");
            this.textBox82 = Controle(new TextBox { Text = string.Empty }, "textBox82", "../../total/ICMSTot/vNF");
            this.textBox56 = Controle(new TextBox { Text = string.Empty }, "textBox56", null);
            this.textBox17 = Controle(new TextBox { Text = string.Empty }, "textBox17", "../../transp/transporta/CNPJ");
            this.textBox83 = Controle(new TextBox { Text = string.Empty }, "textBox83", null);
            this.label85 = Controle(new Label { Text = string.Empty }, "label85", null);
            this.textBox84 = Controle(new TextBox { Text = string.Empty }, "textBox84", null);
            this.textBox85 = Controle(new TextBox { Text = string.Empty }, "textBox85", null);
            this.textBox86 = Controle(new TextBox { Text = string.Empty }, "textBox86", null);
            this.textBox87 = Controle(new TextBox { Text = string.Empty }, "textBox87", null);
            this.textBox88 = Controle(new TextBox { Text = string.Empty }, "textBox88", null);
            this.textBox89 = Controle(new TextBox { Text = string.Empty }, "textBox89", null);
            this.textBox119 = Controle(new TextBox { Text = string.Empty }, "textBox119", "../../infAdic/infCpl");
            this.line73 = Controle(new Line(), "line73", null);
            this.line74 = Controle(new Line(), "line74", null);
            this.line27 = Controle(new Line(), "line27", null);
            this.line75 = Controle(new Line(), "line75", null);
            this.line76 = Controle(new Line(), "line76", null);
            this.line77 = Controle(new Line(), "line77", null);
            this.textBox90 = Controle(new TextBox { Text = string.Empty }, "textBox90", null);
            this.label86 = Controle(new Label { Text = string.Empty }, "label86", null);
            this.textBox91 = Controle(new TextBox { Text = string.Empty }, "textBox91", "../../ide/dSaiEnt");
            this.textBox92 = Controle(new TextBox { Text = string.Empty }, "textBox92", "../../emit/enderEmit/fone");
            this.textBox93 = Controle(new TextBox { Text = string.Empty }, "textBox93", null);
            this.textBox101 = Controle(new TextBox { Text = string.Empty }, "textBox101", null);
            this.textBox95 = Controle(new TextBox { Text = string.Empty }, "textBox95", null);
            this.textBox96 = Controle(new TextBox { Text = string.Empty }, "textBox96", null);
            this.textBox97 = Controle(new TextBox { Text = string.Empty }, "textBox97", null);
            this.textBox98 = Controle(new TextBox { Text = string.Empty }, "textBox98", null);
            this.textBox99 = Controle(new TextBox { Text = string.Empty }, "textBox99", null);
            this.textBox100 = Controle(new TextBox { Text = string.Empty }, "textBox100", null);
            this.textBox94 = Controle(new TextBox { Text = string.Empty }, "textBox94", null);
            this.textBox102 = Controle(new TextBox { Text = string.Empty }, "textBox102", null);
            this.textBox103 = Controle(new TextBox { Text = string.Empty }, "textBox103", null);
            this.textBox104 = Controle(new TextBox { Text = string.Empty }, "textBox104", null);
            this.textBox105 = Controle(new TextBox { Text = string.Empty }, "textBox105", null);
            this.textBox106 = Controle(new TextBox { Text = string.Empty }, "textBox106", null);
            this.textBox107 = Controle(new TextBox { Text = string.Empty }, "textBox107", null);
            this.picture1 = Controle(new Picture(), "picture1", null);
            this.line78 = Controle(new Line(), "line78", null);
            this.txtInfAdProd = Controle(new TextBox { Text = string.Empty }, "txtInfAdProd", "../infAdProd");
            this.txtTotTrib = Controle(new TextBox { Text = string.Empty }, "txtTotTrib", "../imposto/vTotTrib");
            this.textBox108 = Controle(new TextBox { Text = string.Empty }, "textBox108", "../../ide/dhEmi");
            this.textBox109 = Controle(new TextBox { Text = string.Empty }, "textBox109", "../../ide/dhSaiEnt");
            this.textBox110 = Controle(new TextBox { Text = string.Empty }, "textBox110", null);
            this.textBox111 = Controle(new TextBox { Text = string.Empty }, "textBox111", null);
            this.textBox112 = Controle(new TextBox { Text = string.Empty }, "textBox112", null);
            this.textBox113 = Controle(new TextBox { Text = string.Empty }, "textBox113", null);
            this.textBox114 = Controle(new TextBox { Text = string.Empty }, "textBox114", null);
            this.textBox115 = Controle(new TextBox { Text = string.Empty }, "textBox115", null);
            this.textBox116 = Controle(new TextBox { Text = string.Empty }, "textBox116", null);
            this.textBox117 = Controle(new TextBox { Text = string.Empty }, "textBox117", null);
            this.textBox118 = Controle(new TextBox { Text = string.Empty }, "textBox118", null);
            this.parameter1 = new Parameter { Key = "parameter1", DefaultValue = "False", Prompt = string.Empty };
            this.subFatura = Controle(new SubReport(), "subFatura", null);
            this.textBox122 = Controle(new TextBox { Text = string.Empty }, "textBox122", null);
            this.textBox123 = Controle(new TextBox { Text = string.Empty }, "textBox123", null);
            this.detail.Controls.AddRange(new ARControl[] {
                this.txtcProd1, this.txtxProd1, this.txtNCM1, this.txtCFOP1, this.txtuCom1, this.txtqCom1,
                this.txtvUnCom1, this.txtvProd1, this.line5, this.line15, this.line17, this.line18,
                this.line19, this.line20, this.line21, this.line22, this.line23, this.line24,
                this.line26, this.line11, this.line16, this.line73, this.line27, this.line75,
                this.line76, this.txtInfAdProd, this.txtTotTrib,
            });
            this.groupHeader1.Controls.AddRange(new ARControl[] {
                this.textBox16, this.textBox18, this.textBox20, this.textBox21, this.textBox22, this.textBox23,
                this.textBox24, this.textBox32, this.textBox33, this.textBox34, this.textBox35, this.textBox39,
                this.textBox19, this.textBox66, this.textBox67, this.txtNumeroDuplicata1, this.txtDataDuplicata1, this.txtValorDuplicata1,
                this.txtNumeroDuplicata2, this.txtDataDuplicata2, this.txtValorDuplicata2, this.txtNumeroDuplicata3, this.txtDataDuplicate3, this.txtValorDuplicate3,
                this.txtNumeroDuplicata4, this.txtDataDuplicata4, this.txtValorDuplicata4, this.textBox56, this.textBox17, this.textBox83,
                this.textBox91, this.textBox108, this.textBox109, this.subFatura, this.textBox122, this.textBox123,
            });
            this.groupHeader2.Controls.AddRange(new ARControl[] {
                this.label2, this.label6, this.label7, this.label8, this.label9, this.label10,
                this.label11, this.label13, this.label14, this.label15, this.label16, this.label17,
                this.line1, this.line2, this.line3, this.line4, this.line6, this.line7,
                this.line8, this.line9, this.line10, this.line13, this.line14, this.shape1,
                this.line12, this.label4, this.line25, this.label5, this.label12, this.label18,
                this.label19, this.line28, this.line29, this.line30, this.line31, this.textBox1,
                this.textBox2, this.textBox3, this.line32, this.shape2, this.label20, this.textBox4,
                this.label21, this.line33, this.shape3, this.label22, this.label23, this.label24,
                this.shape5, this.textBox5, this.label27, this.textBox7, this.label28, this.barcode1,
                this.shape6, this.textBox8, this.label33, this.label34, this.label35, this.label36,
                this.shape7, this.line36, this.line37, this.label37, this.label38, this.label39,
                this.label40, this.label42, this.label41, this.line35, this.line38, this.line39,
                this.line40, this.line41, this.label43, this.label44, this.label45, this.line42,
                this.line43, this.label46, this.label47, this.label48, this.label52, this.line44,
                this.line46, this.line48, this.label49, this.label50, this.label51, this.line45,
                this.line47, this.line49, this.label53, this.label54, this.label55, this.line50,
                this.line51, this.line52, this.label56, this.label57, this.label58, this.line53,
                this.line54, this.shape8, this.label59, this.label60, this.label61, this.label63,
                this.label64, this.label65, this.line56, this.line57, this.line58, this.line59,
                this.textBox26, this.textBox27, this.textBox28, this.textBox29, this.textBox30, this.shape9,
                this.label62, this.label66, this.label67, this.label68, this.label69, this.label70,
                this.label71, this.line55, this.line60, this.line61, this.line62, this.line63,
                this.textBox31, this.label72, this.shape10, this.shape11, this.label73, this.label74,
                this.label75, this.label76, this.line64, this.textBox36, this.line65, this.line66,
                this.label77, this.label78, this.textBox37, this.textBox38, this.label79, this.label80,
                this.label81, this.label82, this.line67, this.textBox40, this.textBox41, this.label25,
                this.label26, this.textBox6, this.label29, this.textBox15, this.textBox42, this.textBox43,
                this.textBox44, this.textBox45, this.textBox46, this.textBox47, this.textBox48, this.textBox49,
                this.textBox50, this.textBox51, this.textBox52, this.textBox53, this.textBox54, this.textBox121,
                this.textBox55, this.textBox120, this.textBox25, this.textBox64, this.textBox63, this.textBox62,
                this.textBox61, this.textBox60, this.textBox59, this.textBox58, this.textBox57, this.textBox65,
                this.textBox9, this.textBox10, this.textBox11, this.textBox12, this.textBox13, this.textBox14,
                this.textBox68, this.textBox69, this.textBox70, this.textBox71, this.textBox72, this.textBox73,
                this.textBox74, this.textBox75, this.textBox76, this.label3, this.textBox77, this.label30,
                this.label31, this.label32, this.label83, this.label84, this.textBox78, this.line34,
                this.line68, this.line69, this.line70, this.line71, this.line72, this.textBox79,
                this.textBox80, this.textBox81, this.textBox82, this.label85, this.textBox84, this.textBox85,
                this.textBox86, this.textBox87, this.textBox88, this.textBox89, this.line74, this.line77,
                this.textBox90, this.label86, this.textBox92, this.textBox93, this.textBox101, this.textBox95,
                this.textBox96, this.textBox97, this.textBox98, this.textBox99, this.textBox100, this.textBox94,
                this.textBox102, this.textBox103, this.textBox104, this.textBox105, this.textBox106, this.textBox107,
                this.picture1, this.line78, this.textBox110, this.textBox111, this.textBox112, this.textBox113,
                this.textBox114, this.textBox115, this.textBox116, this.textBox117, this.textBox118,
            });
            this.groupFooter1.Controls.AddRange(new ARControl[] {
                this.textBox119,
            });
            this.groupHeader2.Format += new System.EventHandler(this.groupHeader2_Format);
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            this.detail.Format += new System.EventHandler(this.detail_Format);
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
            this.groupFooter3.Format += new System.EventHandler(this.groupFooter3_Format);
            this.Parameters.Add(this.parameter1);
            this.PageSettings.Orientation = PageOrientation.Landscape;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader3);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooter2);
        }
    }
}
