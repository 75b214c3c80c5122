namespace braveLia.Relatorios
{
    public partial class NotaFiscalServico
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Shape shape1;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.Shape shape2;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox txtDtEmissao;
        private DataDynamics.ActiveReports.Shape shape3;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.TextBox txtCdVerificacao;
        private DataDynamics.ActiveReports.Shape shape4;
        private DataDynamics.ActiveReports.Shape shape5;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Shape shape6;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.Shape shape7;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Shape shape8;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.Shape shape9;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.Shape shape10;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.Shape shape11;
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.TextBox txtMunicipio;
        private DataDynamics.ActiveReports.TextBox txtNomePrestador;
        private DataDynamics.ActiveReports.TextBox txtEnderecoPrestador;
        private DataDynamics.ActiveReports.TextBox txtMunicipioPrestador;
        private DataDynamics.ActiveReports.TextBox txtUFPrestador;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.TextBox txtCredAbatIPTU;
        private DataDynamics.ActiveReports.Picture picture1;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtEmailTomador1;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox txtRazaoSocialTomador1;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox txtValorServicos1;
        private DataDynamics.ActiveReports.TextBox txtValorDeducoes1;
        private DataDynamics.ActiveReports.TextBox txtAliquotaServicos1;
        private DataDynamics.ActiveReports.TextBox txtValorDeducoes2;
        private DataDynamics.ActiveReports.TextBox txtValorServicos2;
        private DataDynamics.ActiveReports.TextBox txtCodigoServico1;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox txtNumeroPrestador;
        private DataDynamics.ActiveReports.TextBox txtComplementoPrestador;
        private DataDynamics.ActiveReports.TextBox txtCepTomador;
        private DataDynamics.ActiveReports.TextBox txtBairroTomador;
        private DataDynamics.ActiveReports.TextBox txtDiscriminacao1;
        private DataDynamics.ActiveReports.Label lblInscricaoTomador;
        private DataDynamics.ActiveReports.TextBox txtNumeroRPS;
        private DataDynamics.ActiveReports.TextBox txtNumeroSerieRPS;
        private DataDynamics.ActiveReports.TextBox txtCEPPrestador;
        private DataDynamics.ActiveReports.TextBox txtObservacao;
        private DataDynamics.ActiveReports.TextBox txtCancelamento;
        private DataDynamics.ActiveReports.TextBox txtInscricaoMunicipalTomador;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private const string EstiloTitulo = "ddo-char-set: 1; text-align: center; font-weight: bold; font-size: 11pt; vertical-align: middle; ";
        private const string EstiloCabecalhoCaixa = "ddo-char-set: 0; font-size: 8.25pt; vertical-align: middle; ";
        private const string EstiloValor = "ddo-char-set: 1; font-size: 7pt; ";
        private const string EstiloNegrito = "font-weight: bold; ";
        private const string EstiloNegritoCharSet = "ddo-char-set: 1; font-weight: bold; ";
        private const string EstiloNegritoMedio = "font-weight: bold; font-size: 9.75pt; ";
        private const string EstiloNumeroDireita = "ddo-char-set: 1; text-align: right; font-weight: bold; font-size: 8pt; ";
        private const string EstiloCentroNegrito = "text-align: center; font-weight: bold; ";

        private static void ConfigurarControle(DataDynamics.ActiveReports.ARControl controle, string nome, float esquerda, float topo, float largura, float altura)
        {
            controle.Border.BottomColor = System.Drawing.Color.Black;
            controle.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            controle.Border.LeftColor = System.Drawing.Color.Black;
            controle.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            controle.Border.RightColor = System.Drawing.Color.Black;
            controle.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            controle.Border.TopColor = System.Drawing.Color.Black;
            controle.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            controle.Name = nome;
            controle.Left = esquerda;
            controle.Top = topo;
            controle.Width = largura;
            controle.Height = altura;
        }

        private static void ConfigurarForma(DataDynamics.ActiveReports.Shape forma, string nome, float esquerda, float topo, float largura, float altura)
        {
            ConfigurarControle(forma, nome, esquerda, topo, largura, altura);
            forma.RoundingRadius = 9.999999f;
        }

        private static void ConfigurarRotulo(DataDynamics.ActiveReports.Label rotulo, string nome, float esquerda, float topo, float largura, float altura, string estilo, string texto)
        {
            ConfigurarControle(rotulo, nome, esquerda, topo, largura, altura);
            rotulo.HyperLink = null;
            rotulo.Style = estilo;
            rotulo.Text = texto;
        }

        private static void ConfigurarCampo(DataDynamics.ActiveReports.TextBox campo, string nome, string campoDados, float esquerda, float topo, float largura, float altura, string estilo, string texto)
        {
            ConfigurarControle(campo, nome, esquerda, topo, largura, altura);
            if (campoDados != null)
            {
                campo.DataField = campoDados;
            }
            campo.Style = estilo;
            campo.Text = texto;
        }

        private static void ConfigurarLinhaVertical(DataDynamics.ActiveReports.Line linha, string nome, float x, float topo, float altura)
        {
            ConfigurarControle(linha, nome, x, topo, 0f, altura);
            linha.LineWeight = 1f;
            linha.X1 = x;
            linha.X2 = x;
            linha.Y1 = topo + altura;
            linha.Y2 = topo;
        }

        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NotaFiscalServico));
            DataDynamics.ActiveReports.DataSources.XMLDataSource xmlDataSource = new DataDynamics.ActiveReports.DataSources.XMLDataSource();
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.shape5 = new DataDynamics.ActiveReports.Shape();
            this.shape6 = new DataDynamics.ActiveReports.Shape();
            this.shape7 = new DataDynamics.ActiveReports.Shape();
            this.shape9 = new DataDynamics.ActiveReports.Shape();
            this.shape4 = new DataDynamics.ActiveReports.Shape();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.shape1 = new DataDynamics.ActiveReports.Shape();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.shape2 = new DataDynamics.ActiveReports.Shape();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.txtDtEmissao = new DataDynamics.ActiveReports.TextBox();
            this.shape3 = new DataDynamics.ActiveReports.Shape();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.txtCdVerificacao = new DataDynamics.ActiveReports.TextBox();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.label14 = new DataDynamics.ActiveReports.Label();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.label17 = new DataDynamics.ActiveReports.Label();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label20 = new DataDynamics.ActiveReports.Label();
            this.label21 = new DataDynamics.ActiveReports.Label();
            this.shape8 = new DataDynamics.ActiveReports.Shape();
            this.label22 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.shape10 = new DataDynamics.ActiveReports.Shape();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.label27 = new DataDynamics.ActiveReports.Label();
            this.label28 = new DataDynamics.ActiveReports.Label();
            this.shape11 = new DataDynamics.ActiveReports.Shape();
            this.label29 = new DataDynamics.ActiveReports.Label();
            this.txtMunicipio = new DataDynamics.ActiveReports.TextBox();
            this.txtNomePrestador = new DataDynamics.ActiveReports.TextBox();
            this.txtEnderecoPrestador = new DataDynamics.ActiveReports.TextBox();
            this.txtMunicipioPrestador = new DataDynamics.ActiveReports.TextBox();
            this.txtUFPrestador = new DataDynamics.ActiveReports.TextBox();
            this.label30 = new DataDynamics.ActiveReports.Label();
            this.txtCredAbatIPTU = new DataDynamics.ActiveReports.TextBox();
            this.picture1 = new DataDynamics.ActiveReports.Picture();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmailTomador1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtRazaoSocialTomador1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.txtValorServicos1 = new DataDynamics.ActiveReports.TextBox();
            this.txtValorDeducoes1 = new DataDynamics.ActiveReports.TextBox();
            this.txtAliquotaServicos1 = new DataDynamics.ActiveReports.TextBox();
            this.txtValorDeducoes2 = new DataDynamics.ActiveReports.TextBox();
            this.txtValorServicos2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCodigoServico1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroPrestador = new DataDynamics.ActiveReports.TextBox();
            this.txtComplementoPrestador = new DataDynamics.ActiveReports.TextBox();
            this.txtCepTomador = new DataDynamics.ActiveReports.TextBox();
            this.txtBairroTomador = new DataDynamics.ActiveReports.TextBox();
            this.txtDiscriminacao1 = new DataDynamics.ActiveReports.TextBox();
            this.lblInscricaoTomador = new DataDynamics.ActiveReports.Label();
            this.txtNumeroRPS = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroSerieRPS = new DataDynamics.ActiveReports.TextBox();
            this.txtCEPPrestador = new DataDynamics.ActiveReports.TextBox();
            this.txtObservacao = new DataDynamics.ActiveReports.TextBox();
            this.txtCancelamento = new DataDynamics.ActiveReports.TextBox();
            this.txtInscricaoMunicipalTomador = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();

            System.ComponentModel.ISupportInitialize[] componentes = new System.ComponentModel.ISupportInitialize[]
            {
                this.label1, this.label2, this.label3, this.label4, this.label5, this.txtDtEmissao, this.label6, this.txtCdVerificacao,
                this.label7, this.label8, this.label9, this.label10, this.label11, this.label12, this.label13, this.label14,
                this.label15, this.label16, this.label17, this.label18, this.label20, this.label21, this.label22, this.label23,
                this.label24, this.label25, this.label26, this.label27, this.label28, this.label29, this.txtMunicipio,
                this.txtNomePrestador, this.txtEnderecoPrestador, this.txtMunicipioPrestador, this.txtUFPrestador, this.label30,
                this.txtCredAbatIPTU, this.picture1, this.textBox1, this.textBox2, this.txtEmailTomador1, this.textBox4, this.textBox5,
                this.txtRazaoSocialTomador1, this.textBox6, this.textBox7, this.textBox8, this.txtValorServicos1, this.txtValorDeducoes1,
                this.txtAliquotaServicos1, this.txtValorDeducoes2, this.txtValorServicos2, this.txtCodigoServico1, this.textBox9,
                this.textBox3, this.txtNumeroPrestador, this.txtComplementoPrestador, this.txtCepTomador, this.txtBairroTomador,
                this.txtDiscriminacao1, this.lblInscricaoTomador, this.txtNumeroRPS, this.txtNumeroSerieRPS, this.txtCEPPrestador,
                this.txtObservacao, this.txtCancelamento, this.txtInscricaoMunicipalTomador
            };
            foreach (System.ComponentModel.ISupportInitialize componente in componentes)
            {
                componente.BeginInit();
            }
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // pageHeader
            //
            this.pageHeader.Height = 0f;
            this.pageHeader.Name = "pageHeader";
            //
            // detail
            //
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.shape5, this.shape6, this.shape7, this.shape9, this.shape4, this.label1, this.label2, this.label3,
                this.shape1, this.label4, this.shape2, this.label5, this.txtDtEmissao, this.shape3, this.label6, this.txtCdVerificacao,
                this.label7, this.label8, this.label9, this.label10, this.label11, this.label12, this.label13, this.label14,
                this.label15, this.label16, this.label17, this.label18, this.label20, this.label21, this.shape8, this.label22,
                this.label23, this.shape10, this.line1, this.label24, this.line2, this.label25, this.line3, this.label26,
                this.line4, this.label27, this.label28, this.shape11, this.label29, this.txtMunicipio, this.txtNomePrestador,
                this.txtEnderecoPrestador, this.txtMunicipioPrestador, this.txtUFPrestador, this.label30, this.txtCredAbatIPTU,
                this.picture1, this.textBox1, this.textBox2, this.txtEmailTomador1, this.textBox4, this.textBox5,
                this.txtRazaoSocialTomador1, this.textBox6, this.textBox7, this.textBox8, this.txtValorServicos1,
                this.txtValorDeducoes1, this.txtAliquotaServicos1, this.txtValorDeducoes2, this.txtValorServicos2,
                this.txtCodigoServico1, this.textBox9, this.textBox3, this.txtNumeroPrestador, this.txtComplementoPrestador,
                this.txtCepTomador, this.txtBairroTomador, this.txtDiscriminacao1, this.lblInscricaoTomador, this.txtNumeroRPS,
                this.txtNumeroSerieRPS, this.txtCEPPrestador, this.txtObservacao, this.txtCancelamento, this.txtInscricaoMunicipalTomador});
            this.detail.Height = 9f;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            //
            // molduras
            //
            ConfigurarForma(this.shape5, "shape5", 0f, 1.3125f, 7.5625f, 1.5f);
            ConfigurarForma(this.shape6, "shape6", 0f, 2.8125f, 7.5625f, 1.5f);
            ConfigurarForma(this.shape7, "shape7", 0f, 4.3125f, 7.5625f, 1.8125f);
            ConfigurarForma(this.shape9, "shape9", 0f, 6.5f, 7.5625f, 0.5f);
            ConfigurarForma(this.shape4, "shape4", 0f, 0f, 7.5625f, 1.3125f);
            ConfigurarForma(this.shape1, "shape1", 6.0625f, 0f, 1.5f, 0.4375f);
            ConfigurarForma(this.shape2, "shape2", 6.0625f, 0.4375f, 1.5f, 0.4375f);
            ConfigurarForma(this.shape3, "shape3", 6.0625f, 0.875f, 1.5f, 0.4375f);
            ConfigurarForma(this.shape8, "shape8", 0f, 6.125f, 7.5625f, 0.375f);
            ConfigurarForma(this.shape10, "shape10", 0f, 7f, 7.5625f, 0.5f);
            ConfigurarForma(this.shape11, "shape11", 0f, 7.5f, 7.5625f, 1.1875f);
            //
            // rotulos
            //
            ConfigurarRotulo(this.label1, "label1", 1.125f, 0.0625f, 3.25f, 0.3125f,
                "ddo-char-set: 1; text-align: center; font-weight: bold; font-size: 15pt; vertical-align: middle; ", "PREFEITURA DO MUNICÍPIO DE");
            ConfigurarRotulo(this.label2, "label2", 1.9375f, 0.375f, 3.5625f, 0.25f,
                "ddo-char-set: 1; text-align: center; font-weight: bold; font-size: 10pt; vertical-align: middle; ", "SECRETARIA MUNICIPAL DE FINANÇAS");
            ConfigurarRotulo(this.label3, "label3", 1.5f, 0.625f, 4.4375f, 0.25f,
                "ddo-char-set: 1; text-align: center; font-weight: bold; font-size: 12pt; vertical-align: middle; ", "NOTA FISCAL DE SERVIÇOS ELETRÔNICA - NFS-e");
            ConfigurarRotulo(this.label4, "label4", 6.125f, 0f, 0.875f, 0.125f, EstiloCabecalhoCaixa, "Número da Nota");
            ConfigurarRotulo(this.label5, "label5", 6.125f, 0.4375f, 1.3125f, 0.125f, EstiloCabecalhoCaixa, "Data e Hora da Emissão ");
            ConfigurarRotulo(this.label6, "label6", 6.125f, 0.875f, 1.3125f, 0.125f, EstiloCabecalhoCaixa, "Código de Verificação");
            ConfigurarRotulo(this.label7, "label7", 2.8125f, 1.375f, 1.75f, 0.1875f, EstiloTitulo, "Prestador de Serviços");
            ConfigurarRotulo(this.label8, "label8", 0.0625f, 1.75f, 0.75f, 0.1875f, "", "CPF/CNPJ:");
            ConfigurarRotulo(this.label9, "label9", 0.0625f, 2f, 1.3125f, 0.1875f, "", "Nome/Razão Social:");
            ConfigurarRotulo(this.label10, "label10", 0.0625f, 2.25f, 0.6875f, 0.1875f, "", "Endereço:");
            ConfigurarRotulo(this.label11, "label11", 0.0625f, 2.5f, 0.6875f, 0.1875f, "", "Município:");
            ConfigurarRotulo(this.label12, "label12", 3.5625f, 1.75f, 1.25f, 0.1875f, "", "Inscrição Municipal:");
            ConfigurarRotulo(this.label13, "label13", 4.4375f, 2.5f, 0.3125f, 0.1875f, "", "UF:");
            ConfigurarRotulo(this.label14, "label14", 2.8125f, 2.875f, 1.75f, 0.1875f, EstiloTitulo, "Tomador de Serviços");
            ConfigurarRotulo(this.label15, "label15", 0.0625f, 3.5f, 0.75f, 0.1875f, "", "CPF/CNPJ:");
            ConfigurarRotulo(this.label16, "label16", 0.0625f, 3.25f, 1.3125f, 0.1875f, "", "Nome/Razão Social:");
            ConfigurarRotulo(this.label17, "label17", 0.0625f, 3.75f, 0.6875f, 0.1875f, "", "Endereço:");
            ConfigurarRotulo(this.label18, "label18", 0.0625f, 4f, 0.6875f, 0.1875f, "", "Município:");
            ConfigurarRotulo(this.label20, "label20", 3.5625f, 4f, 0.3125f, 0.1875f, "", "UF:");
            ConfigurarRotulo(this.label21, "label21", 2.6875f, 4.4375f, 2.1875f, 0.1875f, EstiloTitulo, "Discriminação dos Serviços");
            ConfigurarRotulo(this.label22, "label22", 1.875f, 6.1875f, 2.1875f, 0.1875f, EstiloTitulo, "VALOR TOTAL DA NOTA = ");
            ConfigurarRotulo(this.label23, "label23", 0.0625f, 6.5f, 1.1875f, 0.1875f, "font-size: 9pt; ", "Código do Serviço");
            ConfigurarRotulo(this.label24, "label24", 0.25f, 7f, 1.375f, 0.1875f, EstiloValor, "Valor Total das Deduções(R$)");
            ConfigurarRotulo(this.label25, "label25", 2.0625f, 7f, 0.9375f, 0.1875f, EstiloValor, "Base de Cálculo(R$)");
            ConfigurarRotulo(this.label26, "label26", 3.5f, 7f, 0.625f, 0.1875f, EstiloValor, "Aliquota(%)");
            ConfigurarRotulo(this.label27, "label27", 4.5f, 7f, 0.8125f, 0.1875f, EstiloValor, "Valor do ISS (R$)");
            ConfigurarRotulo(this.label28, "label28", 5.8125f, 7f, 1.5f, 0.1875f, EstiloValor, "Crédito para Abatimento do IPTU");
            ConfigurarRotulo(this.label29, "label29", 2.75f, 7.5625f, 2.1875f, 0.1875f, EstiloTitulo, "Outras Informações");
            ConfigurarRotulo(this.label30, "label30", 4.5625f, 4f, 0.4375f, 0.1875f, "", "email:");
            ConfigurarRotulo(this.lblInscricaoTomador, "lblInscricaoTomador", 3.375f, 3.5f, 1.25f, 0.1875f,
                "ddo-char-set: 1; font-weight: normal; font-size: 10pt; font-family: Arial; ", "Inscrição Múnicipal:");
            //
            // linhas
            //
            ConfigurarLinhaVertical(this.line1, "line1", 1.875f, 7f, 0.5f);
            ConfigurarLinhaVertical(this.line2, "line2", 3.3125f, 7f, 0.5f);
            ConfigurarLinhaVertical(this.line3, "line3", 4.375f, 7f, 0.5f);
            ConfigurarLinhaVertical(this.line4, "line4", 5.6875f, 7f, 0.5f);
            //
            // campos
            //
            ConfigurarCampo(this.txtDtEmissao, "txtDtEmissao", null, 6.125f, 0.625f, 1.375f, 0.1875f, EstiloCentroNegrito, "txtDtEmissao");
            ConfigurarCampo(this.txtCdVerificacao, "txtCdVerificacao", null, 6.125f, 1.0625f, 1.375f, 0.1875f, EstiloCentroNegrito, null);
            ConfigurarCampo(this.txtMunicipio, "txtMunicipio", null, 4.4375f, 0.0625f, 1.5625f, 0.3125f,
                "ddo-char-set: 1; text-align: left; font-weight: bold; font-size: 15pt; vertical-align: middle; ", "txtMunicipio");
            ConfigurarCampo(this.txtNomePrestador, "txtNomePrestador", null, 1.4375f, 2f, 6f, 0.1875f, EstiloNegrito, "txtNomePrestador");
            ConfigurarCampo(this.txtEnderecoPrestador, "txtEnderecoPrestador", null, 0.8125f, 2.25f, 6.625f, 0.1875f, EstiloNegrito, "txtEnderecoPrestador");
            ConfigurarCampo(this.txtMunicipioPrestador, "txtMunicipioPrestador", null, 0.8125f, 2.5f, 2.75f, 0.1875f, EstiloNegrito, "txtMunicipioPrestador");
            ConfigurarCampo(this.txtUFPrestador, "txtUFPrestador", null, 4.8125f, 2.5f, 0.5625f, 0.1875f, EstiloNegrito, "txtUFPrestador");
            ConfigurarCampo(this.txtCredAbatIPTU, "txtCredAbatIPTU", null, 5.8125f, 7.25f, 1.625f, 0.1875f, EstiloNumeroDireita, "txtCredAbatIPTU");
            this.txtCredAbatIPTU.OutputFormat = resources.GetString("txtCredAbatIPTU.OutputFormat");
            //
            // picture1
            //
            ConfigurarControle(this.picture1, "picture1", 0.0625f, 0.0625f, 1f, 1.1875f);
            this.picture1.Image = null;
            this.picture1.ImageData = null;
            this.picture1.LineWeight = 0f;

            ConfigurarCampo(this.textBox1, "textBox1", "EnderecoTomador/Cidade", 0.875f, 4f, 2.5625f, 0.1875f, EstiloNegritoCharSet, "EnderecoTomador/Cidade");
            ConfigurarCampo(this.textBox2, "textBox2", "EnderecoTomador/UF", 3.9375f, 4f, 0.4375f, 0.1875f, EstiloNegritoCharSet, "EnderecoTomador/UF");
            ConfigurarCampo(this.txtEmailTomador1, "txtEmailTomador1", "EmailTomador", 5f, 4.020833f, 2.4375f, 0.1875f,
                "ddo-char-set: 1; font-weight: bold; font-size: 8pt; ", "txtEmailTomador1");
            ConfigurarCampo(this.textBox4, "textBox4", "EnderecoTomador/Logradouro", 0.8125f, 3.75f, 6.625f, 0.1875f, EstiloNegritoCharSet, "EnderecoTomador/Logradouro");
            ConfigurarCampo(this.textBox5, "textBox5", "EnderecoTomador/NumeroEndereco", 3f, 3.75f, 0.625f, 0.1875f, EstiloNegritoCharSet, "EnderecoTomador/NumeroEndereco");
            this.textBox5.Visible = false;
            ConfigurarCampo(this.txtRazaoSocialTomador1, "txtRazaoSocialTomador1", "RazaoSocialTomador", 1.4375f, 3.25f, 6f, 0.1875f, EstiloNegritoCharSet, "txtRazaoSocialTomador1");
            ConfigurarCampo(this.textBox6, "textBox6", "CPFCNPJTomador/CNPJ", 0.875f, 3.5f, 2.5f, 0.1875f, EstiloNegritoCharSet, "CPFCNPJTomador/CNPJ");
            ConfigurarCampo(this.textBox7, "textBox7", "ChaveRPS/InscricaoPrestador", 4.8125f, 1.75f, 2.625f, 0.1875f, EstiloNegritoCharSet, "ChaveRPS/InscricaoPrestador");
            ConfigurarCampo(this.textBox8, "textBox8", "../Cabecalho/CPFCNPJRemetente/CNPJ", 0.8125f, 1.75f, 2.25f, 0.1875f, EstiloNegritoCharSet, "../Cabecalho/CPFCNPJRemetente/CNPJ");
            ConfigurarCampo(this.txtValorServicos1, "txtValorServicos1", "ValorServicos", 4.072917f, 6.1875f, 1.6875f, 0.1875f,
                "ddo-char-set: 1; font-weight: bold; font-size: 11pt; ", "txtValorServicos1");
            this.txtValorServicos1.OutputFormat = resources.GetString("txtValorServicos1.OutputFormat");
            ConfigurarCampo(this.txtValorDeducoes1, "txtValorDeducoes1", "ValorDeducoes", 0.1875f, 7.25f, 1.625f, 0.1875f, EstiloNumeroDireita, "txtValorDeducoes1");
            this.txtValorDeducoes1.OutputFormat = resources.GetString("txtValorDeducoes1.OutputFormat");
            ConfigurarCampo(this.txtAliquotaServicos1, "txtAliquotaServicos1", "AliquotaServicos", 3.4375f, 7.25f, 0.875f, 0.1875f, EstiloNumeroDireita, "txtAliquotaServicos1");
            this.txtAliquotaServicos1.OutputFormat = resources.GetString("txtAliquotaServicos1.OutputFormat");
            ConfigurarCampo(this.txtValorDeducoes2, "txtValorDeducoes2", "ValorDeducoes", 4.4375f, 7.25f, 1.1875f, 0.1875f, EstiloNumeroDireita, "txtValorDeducoes2");
            this.txtValorDeducoes2.OutputFormat = resources.GetString("txtValorDeducoes2.OutputFormat");
            ConfigurarCampo(this.txtValorServicos2, "txtValorServicos2", "ValorServicos", 2f, 7.25f, 1.25f, 0.1875f, EstiloNumeroDireita, "txtValorServicos2");
            this.txtValorServicos2.OutputFormat = resources.GetString("txtValorServicos2.OutputFormat");
            ConfigurarCampo(this.txtCodigoServico1, "txtCodigoServico1", "CodigoServico", 0.0625f, 6.677083f, 7.4375f, 0.1875f, EstiloNegritoMedio, "txtCodigoServico1");
            ConfigurarCampo(this.textBox9, "textBox9", null, 6.125f, 0.1875f, 1.375f, 0.1875f,
                "ddo-char-set: 1; text-align: center; font-weight: bold; ", "Numero da Nota");
            ConfigurarCampo(this.textBox3, "textBox3", "EnderecoTomador/ComplementoEndereco", 3.6875f, 3.75f, 1.25f, 0.1875f, EstiloNegritoCharSet, "EnderecoTomador/ComplementoEndereco");
            this.textBox3.Visible = false;
            ConfigurarCampo(this.txtNumeroPrestador, "txtNumeroPrestador", null, 4.3125f, 2.1875f, 0.5625f, 0.1875f, EstiloNegritoMedio, "txtNumeroPrestador");
            this.txtNumeroPrestador.Visible = false;
            ConfigurarCampo(this.txtComplementoPrestador, "txtComplementoPrestador", null, 4.9375f, 2.1875f, 1.3125f, 0.1875f, EstiloNegritoMedio, "txtComplementoPrestador");
            this.txtComplementoPrestador.Visible = false;
            ConfigurarCampo(this.txtCepTomador, "txtCepTomador", "EnderecoTomador/CEP", 6.0625f, 3.75f, 1f, 0.1979167f, EstiloNegritoMedio, "EnderecoTomador/CEP");
            this.txtCepTomador.Visible = false;
            ConfigurarCampo(this.txtBairroTomador, "txtBairroTomador", "EnderecoTomador/Bairro", 5f, 3.75f, 1f, 0.1979167f, EstiloNegritoMedio, "EnderecoTomador/Bairro");
            this.txtBairroTomador.Visible = false;
            ConfigurarCampo(this.txtDiscriminacao1, "txtDiscriminacao1", "Discriminacao", 0.125f, 4.6875f, 7.3125f, 0.25f, "", "txtDiscriminacao1");
            ConfigurarCampo(this.txtNumeroRPS, "txtNumeroRPS", "ChaveRPS/NumeroRPS", 4.75f, 1.4375f, 1f, 0.1979167f, EstiloNegritoMedio, "ChaveRPS/NumeroRPS");
            this.txtNumeroRPS.Visible = false;
            ConfigurarCampo(this.txtNumeroSerieRPS, "txtNumeroSerieRPS", "ChaveRPS/SerieRPS", 6.125f, 1.4375f, 1f, 0.1979167f, "", "ChaveRPS/SerieRPS");
            this.txtNumeroSerieRPS.Visible = false;
            ConfigurarCampo(this.txtCEPPrestador, "txtCEPPrestador", null, 6.3125f, 2.1875f, 1f, 0.1979167f, EstiloNegritoMedio, "txtCEPPrestador");
            this.txtCEPPrestador.Visible = false;
            ConfigurarCampo(this.txtObservacao, "txtObservacao", null, 0.125f, 7.875f, 7.3125f, 0.1875f, "", "txtObservacao");
            ConfigurarCampo(this.txtCancelamento, "txtCancelamento", null, 0.125f, 4.75f, 7.3125f, 1.3125f,
                "text-align: center; font-size: 20.25pt; vertical-align: middle; ", " Nota Cancelada");
            this.txtCancelamento.Visible = false;
            ConfigurarCampo(this.txtInscricaoMunicipalTomador, "txtInscricaoMunicipalTomador", null, 4.6875f, 3.510417f, 1.375f, 0.1875f, EstiloNegritoMedio, "txtInscricaoMunicipalTomador");
            //
            // pageFooter
            //
            this.pageFooter.Height = 0f;
            this.pageFooter.Name = "pageFooter";
            //
            // NotaFiscalServico
            //
            this.MasterReport = false;
            xmlDataSource.FileURL = "C:\\NFServico.xml";
            xmlDataSource.RecordsetPattern = "//RPS";
            xmlDataSource.ValidateOnParse = false;
            this.DataSource = xmlDataSource;
            this.PageSettings.PaperHeight = 11.69f;
            this.PageSettings.PaperWidth = 8.27f;
            this.PrintWidth = 7.6875f;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 204; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            foreach (System.ComponentModel.ISupportInitialize componente in componentes)
            {
                componente.EndInit();
            }
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
