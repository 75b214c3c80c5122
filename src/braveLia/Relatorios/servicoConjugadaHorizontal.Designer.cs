namespace braveLia.Relatorios
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    partial class servicoConjugadaHorizontal
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
        private DataDynamics.ActiveReports.Detail detail = null;
        private DataDynamics.ActiveReports.PageFooter pageFooter = null;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1 = null;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1 = null;
        private DataDynamics.ActiveReports.Label lblCodServico = null;
        private DataDynamics.ActiveReports.Label lblCFOP = null;
        private DataDynamics.ActiveReports.Label lblAliqISS = null;
        private DataDynamics.ActiveReports.Label txtVlISS = null;
        private DataDynamics.ActiveReports.Label lblVlTotal = null;
        private DataDynamics.ActiveReports.Label lblVlUnit = null;
        private DataDynamics.ActiveReports.Label lblUnidade = null;
        private DataDynamics.ActiveReports.Label lblNCM = null;
        private DataDynamics.ActiveReports.Label lblDescricao = null;
        private DataDynamics.ActiveReports.Label lblQtde = null;
        private DataDynamics.ActiveReports.Line line1 = null;
        private DataDynamics.ActiveReports.Line line2 = null;
        private DataDynamics.ActiveReports.Line line3 = null;
        private DataDynamics.ActiveReports.Line line4 = null;
        private DataDynamics.ActiveReports.Line line5 = null;
        private DataDynamics.ActiveReports.Line line6 = null;
        private DataDynamics.ActiveReports.Line line7 = null;
        private DataDynamics.ActiveReports.Line line8 = null;
        private DataDynamics.ActiveReports.Line line9 = null;
        private DataDynamics.ActiveReports.Line line10 = null;
        private DataDynamics.ActiveReports.Line line11 = null;
        private DataDynamics.ActiveReports.Line line12 = null;
        private DataDynamics.ActiveReports.Line line13 = null;
        private DataDynamics.ActiveReports.Line line14 = null;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1 = null;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1 = null;
        private DataDynamics.ActiveReports.TextBox txtBaseCalcISSQN = null;
        private DataDynamics.ActiveReports.Label lblVlTotalServico = null;
        private DataDynamics.ActiveReports.Label lblBaseCalcISSQN = null;
        private DataDynamics.ActiveReports.Label lblVlISSQN = null;
        private DataDynamics.ActiveReports.TextBox txtIncsMunicipal = null;
        private DataDynamics.ActiveReports.TextBox txtVlTotalServico = null;
        private DataDynamics.ActiveReports.Label lblIncsMunicipal = null;
        private DataDynamics.ActiveReports.TextBox txtVlISSQN = null;
        private DataDynamics.ActiveReports.Line line85 = null;
        private DataDynamics.ActiveReports.Line line86 = null;
        private DataDynamics.ActiveReports.Line line87 = null;
        private DataDynamics.ActiveReports.Line line88 = null;
        private DataDynamics.ActiveReports.Line line90 = null;
        private DataDynamics.ActiveReports.Line line43 = null;
        private DataDynamics.ActiveReports.Line line89 = null;
        private DataDynamics.ActiveReports.Label label20 = null;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(servicoConjugadaHorizontal));
            DataDynamics.ActiveReports.DataSources.SqlDBDataSource sqlDBDataSource1 = new DataDynamics.ActiveReports.DataSources.SqlDBDataSource();
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.lblCodServico = new DataDynamics.ActiveReports.Label();
            this.lblCFOP = new DataDynamics.ActiveReports.Label();
            this.lblAliqISS = new DataDynamics.ActiveReports.Label();
            this.txtVlISS = new DataDynamics.ActiveReports.Label();
            this.lblVlTotal = new DataDynamics.ActiveReports.Label();
            this.lblUnidade = new DataDynamics.ActiveReports.Label();
            this.lblNCM = new DataDynamics.ActiveReports.Label();
            this.lblDescricao = new DataDynamics.ActiveReports.Label();
            this.lblQtde = new DataDynamics.ActiveReports.Label();
            this.lblVlUnit = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.line13 = new DataDynamics.ActiveReports.Line();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.txtBaseCalcISSQN = new DataDynamics.ActiveReports.TextBox();
            this.lblVlTotalServico = new DataDynamics.ActiveReports.Label();
            this.lblBaseCalcISSQN = new DataDynamics.ActiveReports.Label();
            this.lblVlISSQN = new DataDynamics.ActiveReports.Label();
            this.txtIncsMunicipal = new DataDynamics.ActiveReports.TextBox();
            this.txtVlTotalServico = new DataDynamics.ActiveReports.TextBox();
            this.lblIncsMunicipal = new DataDynamics.ActiveReports.Label();
            this.txtVlISSQN = new DataDynamics.ActiveReports.TextBox();
            this.line85 = new DataDynamics.ActiveReports.Line();
            this.line86 = new DataDynamics.ActiveReports.Line();
            this.line87 = new DataDynamics.ActiveReports.Line();
            this.line88 = new DataDynamics.ActiveReports.Line();
            this.line90 = new DataDynamics.ActiveReports.Line();
            this.line43 = new DataDynamics.ActiveReports.Line();
            this.line89 = new DataDynamics.ActiveReports.Line();
            this.label20 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lblCodServico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCFOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAliqISS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlISS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNCM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQtde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseCalcISSQN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlTotalServico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBaseCalcISSQN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlISSQN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncsMunicipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlTotalServico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncsMunicipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlISSQN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0.01041667F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.01041667F;
            this.pageFooter.Name = "pageFooter";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblCodServico,
            this.lblCFOP,
            this.lblAliqISS,
            this.txtVlISS,
            this.lblVlTotal,
            this.lblUnidade,
            this.lblNCM,
            this.lblDescricao,
            this.lblQtde,
            this.lblVlUnit,
            this.line1,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.line6,
            this.line7,
            this.line8,
            this.line9,
            this.line10,
            this.line11,
            this.line12,
            this.line13,
            this.line14});
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // lblCodServico
            // 
            this.lblCodServico.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCodServico.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCodServico.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCodServico.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCodServico.Border.RightColor = System.Drawing.Color.Black;
            this.lblCodServico.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCodServico.Border.TopColor = System.Drawing.Color.Black;
            this.lblCodServico.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCodServico.Height = 0.1875F;
            this.lblCodServico.HyperLink = null;
            this.lblCodServico.Left = 0.0625F;
            this.lblCodServico.Name = "lblCodServico";
            this.lblCodServico.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblCodServico.Text = "COD. SERVIÇO";
            this.lblCodServico.Top = 0.125F;
            this.lblCodServico.Width = 0.84F;
            // 
            // lblCFOP
            // 
            this.lblCFOP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCFOP.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCFOP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCFOP.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCFOP.Border.RightColor = System.Drawing.Color.Black;
            this.lblCFOP.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCFOP.Border.TopColor = System.Drawing.Color.Black;
            this.lblCFOP.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblCFOP.Height = 0.1875F;
            this.lblCFOP.HyperLink = null;
            this.lblCFOP.Left = 3.8125F;
            this.lblCFOP.Name = "lblCFOP";
            this.lblCFOP.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblCFOP.Text = "CFOP";
            this.lblCFOP.Top = 0.125F;
            this.lblCFOP.Width = 0.34F;
            // 
            // lblAliqISS
            // 
            this.lblAliqISS.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAliqISS.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblAliqISS.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAliqISS.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblAliqISS.Border.RightColor = System.Drawing.Color.Black;
            this.lblAliqISS.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblAliqISS.Border.TopColor = System.Drawing.Color.Black;
            this.lblAliqISS.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblAliqISS.Height = 0.2F;
            this.lblAliqISS.HyperLink = null;
            this.lblAliqISS.Left = 6.8125F;
            this.lblAliqISS.Name = "lblAliqISS";
            this.lblAliqISS.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblAliqISS.Text = "ALIQ. ISS";
            this.lblAliqISS.Top = 0.0625F;
            this.lblAliqISS.Width = 0.49F;
            // 
            // txtVlISS
            // 
            this.txtVlISS.Border.BottomColor = System.Drawing.Color.Black;
            this.txtVlISS.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISS.Border.LeftColor = System.Drawing.Color.Black;
            this.txtVlISS.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISS.Border.RightColor = System.Drawing.Color.Black;
            this.txtVlISS.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISS.Border.TopColor = System.Drawing.Color.Black;
            this.txtVlISS.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISS.Height = 0.1875F;
            this.txtVlISS.HyperLink = null;
            this.txtVlISS.Left = 6.1875F;
            this.txtVlISS.Name = "txtVlISS";
            this.txtVlISS.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.txtVlISS.Text = "VALOR ISS";
            this.txtVlISS.Top = 0.0625F;
            this.txtVlISS.Width = 0.64F;
            // 
            // lblVlTotal
            // 
            this.lblVlTotal.Border.BottomColor = System.Drawing.Color.Black;
            this.lblVlTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotal.Border.LeftColor = System.Drawing.Color.Black;
            this.lblVlTotal.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotal.Border.RightColor = System.Drawing.Color.Black;
            this.lblVlTotal.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotal.Border.TopColor = System.Drawing.Color.Black;
            this.lblVlTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotal.Height = 0.2F;
            this.lblVlTotal.HyperLink = null;
            this.lblVlTotal.Left = 5.5625F;
            this.lblVlTotal.Name = "lblVlTotal";
            this.lblVlTotal.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblVlTotal.Text = "V. TOTAL";
            this.lblVlTotal.Top = 0.0625F;
            this.lblVlTotal.Width = 0.64F;
            // 
            // lblUnidade
            // 
            this.lblUnidade.Border.BottomColor = System.Drawing.Color.Black;
            this.lblUnidade.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblUnidade.Border.LeftColor = System.Drawing.Color.Black;
            this.lblUnidade.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblUnidade.Border.RightColor = System.Drawing.Color.Black;
            this.lblUnidade.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblUnidade.Border.TopColor = System.Drawing.Color.Black;
            this.lblUnidade.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblUnidade.Height = 0.198F;
            this.lblUnidade.HyperLink = null;
            this.lblUnidade.Left = 4.1875F;
            this.lblUnidade.Name = "lblUnidade";
            this.lblUnidade.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblUnidade.Text = "UN";
            this.lblUnidade.Top = 0.125F;
            this.lblUnidade.Width = 0.2F;
            // 
            // lblNCM
            // 
            this.lblNCM.Border.BottomColor = System.Drawing.Color.Black;
            this.lblNCM.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblNCM.Border.LeftColor = System.Drawing.Color.Black;
            this.lblNCM.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblNCM.Border.RightColor = System.Drawing.Color.Black;
            this.lblNCM.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblNCM.Border.TopColor = System.Drawing.Color.Black;
            this.lblNCM.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblNCM.Height = 0.2F;
            this.lblNCM.HyperLink = null;
            this.lblNCM.Left = 3.0625F;
            this.lblNCM.Name = "lblNCM";
            this.lblNCM.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblNCM.Text = "NCM";
            this.lblNCM.Top = 0.125F;
            this.lblNCM.Width = 0.49F;
            // 
            // lblDescricao
            // 
            this.lblDescricao.Border.BottomColor = System.Drawing.Color.Black;
            this.lblDescricao.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblDescricao.Border.LeftColor = System.Drawing.Color.Black;
            this.lblDescricao.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblDescricao.Border.RightColor = System.Drawing.Color.Black;
            this.lblDescricao.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblDescricao.Border.TopColor = System.Drawing.Color.Black;
            this.lblDescricao.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblDescricao.Height = 0.1875F;
            this.lblDescricao.HyperLink = null;
            this.lblDescricao.Left = 0.8125F;
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Style = "ddo-char-set: 1; text-align: center; font-weight: bold; font-size: 7pt; ";
            this.lblDescricao.Text = "DESCRIÇÃO SERVIÇO";
            this.lblDescricao.Top = 0.125F;
            this.lblDescricao.Width = 2.26F;
            // 
            // lblQtde
            // 
            this.lblQtde.Border.BottomColor = System.Drawing.Color.Black;
            this.lblQtde.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblQtde.Border.LeftColor = System.Drawing.Color.Black;
            this.lblQtde.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblQtde.Border.RightColor = System.Drawing.Color.Black;
            this.lblQtde.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblQtde.Border.TopColor = System.Drawing.Color.Black;
            this.lblQtde.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblQtde.Height = 0.1979167F;
            this.lblQtde.HyperLink = null;
            this.lblQtde.Left = 4.375F;
            this.lblQtde.Name = "lblQtde";
            this.lblQtde.Style = "font-weight: bold; font-size: 6.75pt; ";
            this.lblQtde.Text = "QTD";
            this.lblQtde.Top = 0.125F;
            this.lblQtde.Width = 0.54F;
            // 
            // lblVlUnit
            // 
            this.lblVlUnit.Border.BottomColor = System.Drawing.Color.Black;
            this.lblVlUnit.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlUnit.Border.LeftColor = System.Drawing.Color.Black;
            this.lblVlUnit.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlUnit.Border.RightColor = System.Drawing.Color.Black;
            this.lblVlUnit.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlUnit.Border.TopColor = System.Drawing.Color.Black;
            this.lblVlUnit.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlUnit.Height = 0.2F;
            this.lblVlUnit.HyperLink = null;
            this.lblVlUnit.Left = 4.9375F;
            this.lblVlUnit.Name = "lblVlUnit";
            this.lblVlUnit.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblVlUnit.Text = "V. UNITARIO";
            this.lblVlUnit.Top = 0.125F;
            this.lblVlUnit.Width = 0.64F;
            // 
            // line1
            // 
            this.line1.Border.BottomColor = System.Drawing.Color.Black;
            this.line1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line1.Border.LeftColor = System.Drawing.Color.Black;
            this.line1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line1.Border.RightColor = System.Drawing.Color.Black;
            this.line1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line1.Border.TopColor = System.Drawing.Color.Black;
            this.line1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line1.Height = 0F;
            this.line1.Left = 0.0625F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.3125F;
            this.line1.Width = 7.3125F;
            this.line1.X1 = 0.0625F;
            this.line1.X2 = 7.375F;
            this.line1.Y1 = 0.3125F;
            this.line1.Y2 = 0.3125F;
            // 
            // line2
            // 
            this.line2.Border.BottomColor = System.Drawing.Color.Black;
            this.line2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line2.Border.LeftColor = System.Drawing.Color.Black;
            this.line2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line2.Border.RightColor = System.Drawing.Color.Black;
            this.line2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line2.Border.TopColor = System.Drawing.Color.Black;
            this.line2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line2.Height = 0F;
            this.line2.Left = 0.0625F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.0625F;
            this.line2.Width = 7.3125F;
            this.line2.X1 = 7.375F;
            this.line2.X2 = 0.0625F;
            this.line2.Y1 = 0.0625F;
            this.line2.Y2 = 0.0625F;
            // 
            // line3
            // 
            this.line3.Border.BottomColor = System.Drawing.Color.Black;
            this.line3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line3.Border.LeftColor = System.Drawing.Color.Black;
            this.line3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line3.Border.RightColor = System.Drawing.Color.Black;
            this.line3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line3.Border.TopColor = System.Drawing.Color.Black;
            this.line3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line3.Height = 0.25F;
            this.line3.Left = 7.375F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.0625F;
            this.line3.Width = 0F;
            this.line3.X1 = 7.375F;
            this.line3.X2 = 7.375F;
            this.line3.Y1 = 0.0625F;
            this.line3.Y2 = 0.3125F;
            // 
            // line4
            // 
            this.line4.Border.BottomColor = System.Drawing.Color.Black;
            this.line4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line4.Border.LeftColor = System.Drawing.Color.Black;
            this.line4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line4.Border.RightColor = System.Drawing.Color.Black;
            this.line4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line4.Border.TopColor = System.Drawing.Color.Black;
            this.line4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line4.Height = 0.25F;
            this.line4.Left = 0.0625F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.0625F;
            this.line4.Width = 0F;
            this.line4.X1 = 0.0625F;
            this.line4.X2 = 0.0625F;
            this.line4.Y1 = 0.0625F;
            this.line4.Y2 = 0.3125F;
            // 
            // line5
            // 
            this.line5.Border.BottomColor = System.Drawing.Color.Black;
            this.line5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line5.Border.LeftColor = System.Drawing.Color.Black;
            this.line5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line5.Border.RightColor = System.Drawing.Color.Black;
            this.line5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line5.Border.TopColor = System.Drawing.Color.Black;
            this.line5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line5.Height = 0.25F;
            this.line5.Left = 0.875F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.0625F;
            this.line5.Width = 0F;
            this.line5.X1 = 0.875F;
            this.line5.X2 = 0.875F;
            this.line5.Y1 = 0.0625F;
            this.line5.Y2 = 0.3125F;
            // 
            // line6
            // 
            this.line6.Border.BottomColor = System.Drawing.Color.Black;
            this.line6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line6.Border.LeftColor = System.Drawing.Color.Black;
            this.line6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line6.Border.RightColor = System.Drawing.Color.Black;
            this.line6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line6.Border.TopColor = System.Drawing.Color.Black;
            this.line6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line6.Height = 0.25F;
            this.line6.Left = 3.0625F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.0625F;
            this.line6.Width = 0F;
            this.line6.X1 = 3.0625F;
            this.line6.X2 = 3.0625F;
            this.line6.Y1 = 0.0625F;
            this.line6.Y2 = 0.3125F;
            // 
            // line7
            // 
            this.line7.Border.BottomColor = System.Drawing.Color.Black;
            this.line7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line7.Border.LeftColor = System.Drawing.Color.Black;
            this.line7.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line7.Border.RightColor = System.Drawing.Color.Black;
            this.line7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line7.Border.TopColor = System.Drawing.Color.Black;
            this.line7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line7.Height = 0.25F;
            this.line7.Left = 3.5625F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.0625F;
            this.line7.Width = 0F;
            this.line7.X1 = 3.5625F;
            this.line7.X2 = 3.5625F;
            this.line7.Y1 = 0.0625F;
            this.line7.Y2 = 0.3125F;
            // 
            // line8
            // 
            this.line8.Border.BottomColor = System.Drawing.Color.Black;
            this.line8.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line8.Border.LeftColor = System.Drawing.Color.Black;
            this.line8.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line8.Border.RightColor = System.Drawing.Color.Black;
            this.line8.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line8.Border.TopColor = System.Drawing.Color.Black;
            this.line8.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line8.Height = 0.25F;
            this.line8.Left = 3.8125F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.0625F;
            this.line8.Width = 0F;
            this.line8.X1 = 3.8125F;
            this.line8.X2 = 3.8125F;
            this.line8.Y1 = 0.0625F;
            this.line8.Y2 = 0.3125F;
            // 
            // line9
            // 
            this.line9.Border.BottomColor = System.Drawing.Color.Black;
            this.line9.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line9.Border.LeftColor = System.Drawing.Color.Black;
            this.line9.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line9.Border.RightColor = System.Drawing.Color.Black;
            this.line9.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line9.Border.TopColor = System.Drawing.Color.Black;
            this.line9.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line9.Height = 0.25F;
            this.line9.Left = 4.1875F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.0625F;
            this.line9.Width = 0F;
            this.line9.X1 = 4.1875F;
            this.line9.X2 = 4.1875F;
            this.line9.Y1 = 0.0625F;
            this.line9.Y2 = 0.3125F;
            // 
            // line10
            // 
            this.line10.Border.BottomColor = System.Drawing.Color.Black;
            this.line10.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line10.Border.LeftColor = System.Drawing.Color.Black;
            this.line10.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line10.Border.RightColor = System.Drawing.Color.Black;
            this.line10.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line10.Border.TopColor = System.Drawing.Color.Black;
            this.line10.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line10.Height = 0.25F;
            this.line10.Left = 4.375F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.0625F;
            this.line10.Width = 0F;
            this.line10.X1 = 4.375F;
            this.line10.X2 = 4.375F;
            this.line10.Y1 = 0.0625F;
            this.line10.Y2 = 0.3125F;
            // 
            // line11
            // 
            this.line11.Border.BottomColor = System.Drawing.Color.Black;
            this.line11.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line11.Border.LeftColor = System.Drawing.Color.Black;
            this.line11.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line11.Border.RightColor = System.Drawing.Color.Black;
            this.line11.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line11.Border.TopColor = System.Drawing.Color.Black;
            this.line11.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line11.Height = 0.25F;
            this.line11.Left = 4.9375F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.0625F;
            this.line11.Width = 0F;
            this.line11.X1 = 4.9375F;
            this.line11.X2 = 4.9375F;
            this.line11.Y1 = 0.0625F;
            this.line11.Y2 = 0.3125F;
            // 
            // line12
            // 
            this.line12.Border.BottomColor = System.Drawing.Color.Black;
            this.line12.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line12.Border.LeftColor = System.Drawing.Color.Black;
            this.line12.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line12.Border.RightColor = System.Drawing.Color.Black;
            this.line12.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line12.Border.TopColor = System.Drawing.Color.Black;
            this.line12.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line12.Height = 0.25F;
            this.line12.Left = 5.5625F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.0625F;
            this.line12.Width = 0F;
            this.line12.X1 = 5.5625F;
            this.line12.X2 = 5.5625F;
            this.line12.Y1 = 0.0625F;
            this.line12.Y2 = 0.3125F;
            // 
            // line13
            // 
            this.line13.Border.BottomColor = System.Drawing.Color.Black;
            this.line13.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line13.Border.LeftColor = System.Drawing.Color.Black;
            this.line13.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line13.Border.RightColor = System.Drawing.Color.Black;
            this.line13.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line13.Border.TopColor = System.Drawing.Color.Black;
            this.line13.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line13.Height = 0.25F;
            this.line13.Left = 6.1875F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0.0625F;
            this.line13.Width = 0F;
            this.line13.X1 = 6.1875F;
            this.line13.X2 = 6.1875F;
            this.line13.Y1 = 0.0625F;
            this.line13.Y2 = 0.3125F;
            // 
            // line14
            // 
            this.line14.Border.BottomColor = System.Drawing.Color.Black;
            this.line14.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line14.Border.LeftColor = System.Drawing.Color.Black;
            this.line14.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line14.Border.RightColor = System.Drawing.Color.Black;
            this.line14.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line14.Border.TopColor = System.Drawing.Color.Black;
            this.line14.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line14.Height = 0.25F;
            this.line14.Left = 6.8125F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0.0625F;
            this.line14.Width = 0F;
            this.line14.X1 = 6.8125F;
            this.line14.X2 = 6.8125F;
            this.line14.Y1 = 0.0625F;
            this.line14.Y2 = 0.3125F;
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0.02083333F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.PrintAtBottom = true;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Height = 0F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtBaseCalcISSQN,
            this.lblVlTotalServico,
            this.lblBaseCalcISSQN,
            this.lblVlISSQN,
            this.txtIncsMunicipal,
            this.txtVlTotalServico,
            this.lblIncsMunicipal,
            this.txtVlISSQN,
            this.line85,
            this.line86,
            this.line87,
            this.line88,
            this.line90,
            this.line43,
            this.line89,
            this.label20});
            this.groupFooter1.Height = 0.6145833F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format_1);
            // 
            // txtBaseCalcISSQN
            // 
            this.txtBaseCalcISSQN.Border.BottomColor = System.Drawing.Color.Black;
            this.txtBaseCalcISSQN.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtBaseCalcISSQN.Border.LeftColor = System.Drawing.Color.Black;
            this.txtBaseCalcISSQN.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtBaseCalcISSQN.Border.RightColor = System.Drawing.Color.Black;
            this.txtBaseCalcISSQN.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtBaseCalcISSQN.Border.TopColor = System.Drawing.Color.Black;
            this.txtBaseCalcISSQN.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtBaseCalcISSQN.DataField = "vlr_total_servicos";
            this.txtBaseCalcISSQN.Height = 0.148F;
            this.txtBaseCalcISSQN.Left = 5.114583F;
            this.txtBaseCalcISSQN.Name = "txtBaseCalcISSQN";
            this.txtBaseCalcISSQN.Style = "ddo-char-set: 1; text-align: right; font-size: 7pt; ";
            this.txtBaseCalcISSQN.Text = "txtBaseCalcISSQN";
            this.txtBaseCalcISSQN.Top = 0.40625F;
            this.txtBaseCalcISSQN.Width = 2.5F;
            // 
            // lblVlTotalServico
            // 
            this.lblVlTotalServico.Border.BottomColor = System.Drawing.Color.Black;
            this.lblVlTotalServico.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotalServico.Border.LeftColor = System.Drawing.Color.Black;
            this.lblVlTotalServico.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotalServico.Border.RightColor = System.Drawing.Color.Black;
            this.lblVlTotalServico.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotalServico.Border.TopColor = System.Drawing.Color.Black;
            this.lblVlTotalServico.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlTotalServico.Height = 0.148F;
            this.lblVlTotalServico.HyperLink = null;
            this.lblVlTotalServico.Left = 2.604167F;
            this.lblVlTotalServico.Name = "lblVlTotalServico";
            this.lblVlTotalServico.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblVlTotalServico.Text = "VALOR TOTAL DOS SERVIÇOS";
            this.lblVlTotalServico.Top = 0.25F;
            this.lblVlTotalServico.Width = 2.5F;
            // 
            // lblBaseCalcISSQN
            // 
            this.lblBaseCalcISSQN.Border.BottomColor = System.Drawing.Color.Black;
            this.lblBaseCalcISSQN.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblBaseCalcISSQN.Border.LeftColor = System.Drawing.Color.Black;
            this.lblBaseCalcISSQN.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblBaseCalcISSQN.Border.RightColor = System.Drawing.Color.Black;
            this.lblBaseCalcISSQN.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblBaseCalcISSQN.Border.TopColor = System.Drawing.Color.Black;
            this.lblBaseCalcISSQN.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblBaseCalcISSQN.Height = 0.148F;
            this.lblBaseCalcISSQN.HyperLink = null;
            this.lblBaseCalcISSQN.Left = 5.114583F;
            this.lblBaseCalcISSQN.Name = "lblBaseCalcISSQN";
            this.lblBaseCalcISSQN.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblBaseCalcISSQN.Text = "BASE DE CALCULO ISSQN";
            this.lblBaseCalcISSQN.Top = 0.25F;
            this.lblBaseCalcISSQN.Width = 2.5F;
            // 
            // lblVlISSQN
            // 
            this.lblVlISSQN.Border.BottomColor = System.Drawing.Color.Black;
            this.lblVlISSQN.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlISSQN.Border.LeftColor = System.Drawing.Color.Black;
            this.lblVlISSQN.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlISSQN.Border.RightColor = System.Drawing.Color.Black;
            this.lblVlISSQN.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlISSQN.Border.TopColor = System.Drawing.Color.Black;
            this.lblVlISSQN.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblVlISSQN.Height = 0.148F;
            this.lblVlISSQN.HyperLink = null;
            this.lblVlISSQN.Left = 7.625F;
            this.lblVlISSQN.Name = "lblVlISSQN";
            this.lblVlISSQN.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblVlISSQN.Text = "VALOR DO ISSQN";
            this.lblVlISSQN.Top = 0.25F;
            this.lblVlISSQN.Width = 2.49F;
            // 
            // txtIncsMunicipal
            // 
            this.txtIncsMunicipal.Border.BottomColor = System.Drawing.Color.Black;
            this.txtIncsMunicipal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtIncsMunicipal.Border.LeftColor = System.Drawing.Color.Black;
            this.txtIncsMunicipal.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtIncsMunicipal.Border.RightColor = System.Drawing.Color.Black;
            this.txtIncsMunicipal.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtIncsMunicipal.Border.TopColor = System.Drawing.Color.Black;
            this.txtIncsMunicipal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtIncsMunicipal.DataField = "nr_inscricao_municipal";
            this.txtIncsMunicipal.Height = 0.148F;
            this.txtIncsMunicipal.Left = 0F;
            this.txtIncsMunicipal.Name = "txtIncsMunicipal";
            this.txtIncsMunicipal.Style = "ddo-char-set: 1; font-size: 7pt; ";
            this.txtIncsMunicipal.Text = "txtIncsMunicipal";
            this.txtIncsMunicipal.Top = 0.4166667F;
            this.txtIncsMunicipal.Width = 2.58F;
            // 
            // txtVlTotalServico
            // 
            this.txtVlTotalServico.Border.BottomColor = System.Drawing.Color.Black;
            this.txtVlTotalServico.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlTotalServico.Border.LeftColor = System.Drawing.Color.Black;
            this.txtVlTotalServico.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlTotalServico.Border.RightColor = System.Drawing.Color.Black;
            this.txtVlTotalServico.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlTotalServico.Border.TopColor = System.Drawing.Color.Black;
            this.txtVlTotalServico.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlTotalServico.DataField = "vlr_total_servicos";
            this.txtVlTotalServico.Height = 0.148F;
            this.txtVlTotalServico.Left = 2.604167F;
            this.txtVlTotalServico.Name = "txtVlTotalServico";
            this.txtVlTotalServico.Style = "ddo-char-set: 1; text-align: right; font-size: 7pt; ";
            this.txtVlTotalServico.Text = "txtVlTotalServico";
            this.txtVlTotalServico.Top = 0.40625F;
            this.txtVlTotalServico.Width = 2.5F;
            // 
            // lblIncsMunicipal
            // 
            this.lblIncsMunicipal.Border.BottomColor = System.Drawing.Color.Black;
            this.lblIncsMunicipal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblIncsMunicipal.Border.LeftColor = System.Drawing.Color.Black;
            this.lblIncsMunicipal.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblIncsMunicipal.Border.RightColor = System.Drawing.Color.Black;
            this.lblIncsMunicipal.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblIncsMunicipal.Border.TopColor = System.Drawing.Color.Black;
            this.lblIncsMunicipal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.lblIncsMunicipal.Height = 0.148F;
            this.lblIncsMunicipal.HyperLink = null;
            this.lblIncsMunicipal.Left = 0F;
            this.lblIncsMunicipal.Name = "lblIncsMunicipal";
            this.lblIncsMunicipal.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.lblIncsMunicipal.Text = "INSCRIÇÃO MUNICIPAL";
            this.lblIncsMunicipal.Top = 0.25F;
            this.lblIncsMunicipal.Width = 2.58F;
            // 
            // txtVlISSQN
            // 
            this.txtVlISSQN.Border.BottomColor = System.Drawing.Color.Black;
            this.txtVlISSQN.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISSQN.Border.LeftColor = System.Drawing.Color.Black;
            this.txtVlISSQN.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISSQN.Border.RightColor = System.Drawing.Color.Black;
            this.txtVlISSQN.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISSQN.Border.TopColor = System.Drawing.Color.Black;
            this.txtVlISSQN.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.txtVlISSQN.DataField = "vlr_total_iss";
            this.txtVlISSQN.Height = 0.148F;
            this.txtVlISSQN.Left = 7.625F;
            this.txtVlISSQN.Name = "txtVlISSQN";
            this.txtVlISSQN.Style = "ddo-char-set: 1; text-align: right; font-size: 7pt; ";
            this.txtVlISSQN.Text = "txtVlISSQN";
            this.txtVlISSQN.Top = 0.40625F;
            this.txtVlISSQN.Width = 2.49F;
            // 
            // line85
            // 
            this.line85.Border.BottomColor = System.Drawing.Color.Black;
            this.line85.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line85.Border.LeftColor = System.Drawing.Color.Black;
            this.line85.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line85.Border.RightColor = System.Drawing.Color.Black;
            this.line85.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line85.Border.TopColor = System.Drawing.Color.Black;
            this.line85.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line85.Height = 0F;
            this.line85.Left = 0.01041667F;
            this.line85.LineWeight = 1F;
            this.line85.Name = "line85";
            this.line85.Top = 0.5833333F;
            this.line85.Width = 10.10875F;
            this.line85.X1 = 0.01041667F;
            this.line85.X2 = 10.11917F;
            this.line85.Y1 = 0.5833333F;
            this.line85.Y2 = 0.5833333F;
            // 
            // line86
            // 
            this.line86.Border.BottomColor = System.Drawing.Color.Black;
            this.line86.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line86.Border.LeftColor = System.Drawing.Color.Black;
            this.line86.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line86.Border.RightColor = System.Drawing.Color.Black;
            this.line86.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line86.Border.TopColor = System.Drawing.Color.Black;
            this.line86.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line86.Height = 0.3541667F;
            this.line86.Left = 10.11458F;
            this.line86.LineWeight = 1F;
            this.line86.Name = "line86";
            this.line86.Top = 0.21875F;
            this.line86.Width = 0F;
            this.line86.X1 = 10.11458F;
            this.line86.X2 = 10.11458F;
            this.line86.Y1 = 0.21875F;
            this.line86.Y2 = 0.5729167F;
            // 
            // line87
            // 
            this.line87.Border.BottomColor = System.Drawing.Color.Black;
            this.line87.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line87.Border.LeftColor = System.Drawing.Color.Black;
            this.line87.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line87.Border.RightColor = System.Drawing.Color.Black;
            this.line87.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line87.Border.TopColor = System.Drawing.Color.Black;
            this.line87.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line87.Height = 0.34375F;
            this.line87.Left = 7.625F;
            this.line87.LineWeight = 1F;
            this.line87.Name = "line87";
            this.line87.Top = 0.2291667F;
            this.line87.Width = 0F;
            this.line87.X1 = 7.625F;
            this.line87.X2 = 7.625F;
            this.line87.Y1 = 0.2291667F;
            this.line87.Y2 = 0.5729167F;
            // 
            // line88
            // 
            this.line88.Border.BottomColor = System.Drawing.Color.Black;
            this.line88.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line88.Border.LeftColor = System.Drawing.Color.Black;
            this.line88.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line88.Border.RightColor = System.Drawing.Color.Black;
            this.line88.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line88.Border.TopColor = System.Drawing.Color.Black;
            this.line88.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line88.Height = 0.35F;
            this.line88.Left = 5.1F;
            this.line88.LineWeight = 1F;
            this.line88.Name = "line88";
            this.line88.Top = 0.21875F;
            this.line88.Width = 0F;
            this.line88.X1 = 5.1F;
            this.line88.X2 = 5.1F;
            this.line88.Y1 = 0.21875F;
            this.line88.Y2 = 0.56875F;
            // 
            // line90
            // 
            this.line90.Border.BottomColor = System.Drawing.Color.Black;
            this.line90.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line90.Border.LeftColor = System.Drawing.Color.Black;
            this.line90.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line90.Border.RightColor = System.Drawing.Color.Black;
            this.line90.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line90.Border.TopColor = System.Drawing.Color.Black;
            this.line90.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line90.Height = 0.35F;
            this.line90.Left = 2.604167F;
            this.line90.LineWeight = 1F;
            this.line90.Name = "line90";
            this.line90.Top = 0.21875F;
            this.line90.Width = 0F;
            this.line90.X1 = 2.604167F;
            this.line90.X2 = 2.604167F;
            this.line90.Y1 = 0.21875F;
            this.line90.Y2 = 0.56875F;
            // 
            // line43
            // 
            this.line43.Border.BottomColor = System.Drawing.Color.Black;
            this.line43.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line43.Border.LeftColor = System.Drawing.Color.Black;
            this.line43.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line43.Border.RightColor = System.Drawing.Color.Black;
            this.line43.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line43.Border.TopColor = System.Drawing.Color.Black;
            this.line43.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line43.Height = 0F;
            this.line43.Left = 0F;
            this.line43.LineWeight = 1F;
            this.line43.Name = "line43";
            this.line43.Top = 0.21875F;
            this.line43.Width = 10.11917F;
            this.line43.X1 = 0F;
            this.line43.X2 = 10.11917F;
            this.line43.Y1 = 0.21875F;
            this.line43.Y2 = 0.21875F;
            // 
            // line89
            // 
            this.line89.Border.BottomColor = System.Drawing.Color.Black;
            this.line89.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line89.Border.LeftColor = System.Drawing.Color.Black;
            this.line89.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line89.Border.RightColor = System.Drawing.Color.Black;
            this.line89.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line89.Border.TopColor = System.Drawing.Color.Black;
            this.line89.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.line89.Height = 0.3645833F;
            this.line89.Left = 0F;
            this.line89.LineWeight = 1F;
            this.line89.Name = "line89";
            this.line89.Top = 0.25F;
            this.line89.Width = 0F;
            this.line89.X1 = 0F;
            this.line89.X2 = 0F;
            this.line89.Y1 = 0.25F;
            this.line89.Y2 = 0.6145833F;
            // 
            // label20
            // 
            this.label20.Border.BottomColor = System.Drawing.Color.Black;
            this.label20.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label20.Border.LeftColor = System.Drawing.Color.Black;
            this.label20.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label20.Border.RightColor = System.Drawing.Color.Black;
            this.label20.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label20.Border.TopColor = System.Drawing.Color.Black;
            this.label20.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label20.Height = 0.1476378F;
            this.label20.HyperLink = null;
            this.label20.Left = 0F;
            this.label20.Name = "label20";
            this.label20.Style = "ddo-char-set: 1; font-weight: bold; font-size: 7pt; ";
            this.label20.Text = "CALCULO DO ISSQN";
            this.label20.Top = 0.0625F;
            this.label20.Width = 1.673228F;
            // 
            // servicoConjugadaHorizontal
            // 
            this.MasterReport = false;
            sqlDBDataSource1.ConnectionString = "SERVER=(local);DATABASE=quasaza;Persist Security Info=false;USER ID=sa;PWD=<pa" +
                "ssword>";
            sqlDBDataSource1.SQL = "pr_segmento_terceirista_relatorio_ordem_producao 69";
            this.DataSource = sqlDBDataSource1;
            this.PageSettings.Margins.Bottom = 0.07874016F;
            this.PageSettings.Margins.Left = 0.03937008F;
            this.PageSettings.Margins.Right = 0.1968504F;
            this.PageSettings.Margins.Top = 0.03937008F;
            this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 10.30209F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                        "ize: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblCodServico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCFOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAliqISS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlISS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNCM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQtde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseCalcISSQN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlTotalServico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBaseCalcISSQN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVlISSQN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncsMunicipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlTotalServico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncsMunicipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlISSQN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
