/*
 * Lays out and fills a service invoice (NFS-e) report, one detail record per RPS node of the XML
 * data source. The detail section's Format event runs detail_Format for each record. It writes the
 * provider block from the system configuration. When the session activity is 1 or 2 and
 * NotaFiscalConjugada is false, it reads the record's RPS number and series from hidden bound
 * fields and uses them to load the invoice, cancellation status, product, billing and client data.
 * It then sets the issue time and loads the logo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Web.UI;
using lormero.Negocio;

namespace braveLia.Relatorios
{
    public partial class NotaFiscalServico : DataDynamics.ActiveReports.ActiveReport3
    {
        public long Paginas
        {
            get { return _contadorPaginas; }
        }

        public long TotalPaginas
        {
            get { return _totalPaginas; }
            set { _totalPaginas = value; }
        }

        private long _lngContador = 0;
        private long _contadorPaginas = 0;
        private long _totalPaginas = 0;

        public NotaFiscalServico()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The culture is switched to pt-BR after InitializeComponent, so the Convert.ToInt32
            // and Convert.ToDecimal calls in detail_Format, and the bound values' output formats,
            // follow Brazilian conventions, with a comma as the decimal separator.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        }

        /// <summary>
        /// Several bound text boxes are created invisible (textBox3, textBox5, bairro, CEP, RPS
        /// number and series). Their values are only read here, to build visible text or to key the
        /// database lookups.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            this.PageSettings.Margins.Top = 2;
            clsConfiguracaoSistema ConfUsuario = new clsConfiguracaoSistema();
            ConfUsuario.Carregar();
            this.txtNomePrestador.Text = ConfUsuario.RazaoSocialEmpresa;
            this.txtEnderecoPrestador.Text = ConfUsuario.EnderecoEmpresa;
            this.txtMunicipioPrestador.Text = ConfUsuario.CidadeEmpresa;
            this.txtUFPrestador.Text = ConfUsuario.UFEmpresa;
            this.txtNumeroPrestador.Text = ConfUsuario.EnderecoNumero;
            this.txtComplementoPrestador.Text = ConfUsuario.EnderecoComplemento;
            this.txtCEPPrestador.Text = ConfUsuario.CEPEmpresa;
            this.txtCredAbatIPTU.Text = "0,00"; // campo fixo
            // Example: "Rua A" with number "10", complement "Sala 2" and CEP "01000-000" becomes
            // "Rua A 10, Sala 2 - CEP:01000-000".
            this.txtEnderecoPrestador.Text = this.txtEnderecoPrestador.Text + " " + this.txtNumeroPrestador.Text + ", " + this.txtComplementoPrestador.Text + " - CEP:" + this.txtCEPPrestador.Text;
            System.Web.UI.Page page = new System.Web.UI.Page();
            // A new Page is created only to reach the session state, and the session keys read
            // here decide whether the tomador and invoice details are filled at all.
            if ((page.Session["v_admin_empresa_atividade"].ToString() == "1") || (page.Session["v_admin_empresa_atividade"].ToString() == "2"))
            {
                if (!ConfUsuario.NotaFiscalConjugada)
                {
                    this.textBox4.Text = this.textBox4.Text + " " + this.textBox5.Text + ", " + this.textBox3.Text + " - " + this.txtBairroTomador.Text + " - CEP:" + this.txtCepTomador.Text;
                    int _CodigoEmpresa = Convert.ToInt32(page.Session["v_admin_empresa_codigo"]);
                    //Consulta Nota Fiscal Eletrônica para preencher campos
                    lormero.Negocio.clsNotaFiscalEletronica _objnfs = new lormero.Negocio.clsNotaFiscalEletronica();
                    // The RPS number and series come from hidden bound fields and are parsed as
                    // integers, so both must hold numeric text.
                    _objnfs.Carregar(_CodigoEmpresa, Convert.ToInt32(this.txtNumeroRPS.Text), Convert.ToInt32(this.txtNumeroSerieRPS.Text));

                    lormero.Negocio.clsNotaFiscalEletronica _objNotaCancelada = new lormero.Negocio.clsNotaFiscalEletronica();
                    _objNotaCancelada.CarregarStatusCancelamento(_CodigoEmpresa, this.txtNumeroRPS.Text);
                    // A status of 1 shows the large "Nota Cancelada" box over the services
                    // description area; any other value hides it and clears it.
                    if (Convert.ToInt32(_objNotaCancelada.StatusCancelamento) == 1)
                    {
                        this.txtCancelamento.Visible = true;
                        this.txtCancelamento.Text = "Nota Cancelada";
                    }
                    else
                    {
                        this.txtCancelamento.Visible = false;
                        this.txtCancelamento.Text = "";
                    }

                    // Pipe characters act as line separators, so "Item A|Item B" prints on two
                    // lines.
                    this.txtDiscriminacao1.Text = this.txtDiscriminacao1.Text.Replace("|", Environment.NewLine);
                    string nnf = _objnfs.NumeroNF.ToString();
                    if (nnf != "")
                    {
                        this.textBox9.Text = _objnfs.NumeroNF.ToString();
                    }
                    else
                    {
                        this.textBox9.Text = "";
                    }
                    this.txtCdVerificacao.Text = _objnfs.ProtocoloAutorizacao.ToString();
                    //Consulta Produto para preencher o campo código do serviço
                    lormero.Negocio.Segmento.Bebida.clsProduto _objProduto = new lormero.Negocio.Segmento.Bebida.clsProduto();
                    _objProduto.Carregar(this.txtNumeroRPS.Text);
                    // The service code keeps its bound value, and the product description is
                    // appended with newlines removed, e.g. "0101 - Consultoria".
                    this.txtCodigoServico1.Text = this.txtCodigoServico1.Text + " - " + _objProduto.DescricaoServico.Replace("\n", "");

                    lormero.Negocio.Segmento.Bebida.clsFaturamento _objfaturamento = new lormero.Negocio.Segmento.Bebida.clsFaturamento();
                    _objfaturamento.Carregar(Convert.ToInt32(this.txtNumeroRPS.Text));
                    this.txtObservacao.Value = _objfaturamento.Observacao.ToString().Replace("<\\br>",Environment.NewLine);

                    lormero.Negocio.clsCliente _objCliente = new lormero.Negocio.clsCliente();
                    _objCliente.carregar(Convert.ToInt32(_objfaturamento.CodigoCliente));
                    // int.MinValue is treated as "no municipal registration", which leaves the
                    // field blank.
                    if(Convert.ToInt32(_objCliente.InscricaoMunicipal)!= int.MinValue)
                    {
                        this.txtInscricaoMunicipalTomador.Text = _objCliente.InscricaoMunicipal.ToString();
                    }
                    else
                    {
                        this.txtInscricaoMunicipalTomador.Text = "";
                    }
                    // This box sits under the "Valor do ISS" column and gets services × rate /
                    // 100, e.g. 1000 × 5 / 100 = 50.
                    this.txtValorDeducoes2.Value = Convert.ToString((Convert.ToDecimal(this.txtValorServicos2.Value) * Convert.ToDecimal(this.txtAliquotaServicos1.Value)) / 100);
                }
            }
            this.txtMunicipio.Text = ConfUsuario.CidadeEmpresa.ToUpper();
            // The issue time shown is when the report is rendered, not a value from the XML.
            this.txtDtEmissao.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            System.Web.UI.Page pg = new System.Web.UI.Page();
            picture1.Image = Image.FromFile(pg.Session["CaminhoImagem"].ToString());
        }
    }
}
