/*
 * Builds a boleto (bank payment slip) for one receivable installment and, for some bank and
 * company setups, registers it with a bank web API. VisualizarBoleto first reloads the
 * installment's stored bank, customer, due date, amounts and nosso número when reissuing, then
 * reads the bank row and uses its fg_utiliza_boleto_proprio flag to choose one of two paths. One
 * path fills a clsModeloBoleto and leaves it in the session for rendering elsewhere. The other
 * fills a ContaCorrente component and patches the HTML it generates with string replacements. Both
 * paths run the same steps in order: customer lookup, instruction and penalty setup, installment
 * update and optional API registration. Data-building failures return a message with empty
 * outputs, certificate and API failures are thrown, and an empty return string means success.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using lormero.Negocio;
using CobreBemX;
using System.Web.UI;
using lormero.Negocio.Interfaces;
using lormero.Negocio.Segmento.Terceirista;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using lormero.Negocio.objSantanderTicket;
using lormero.Negocio.objSantanderBoleto;
using Newtonsoft.Json;
using System.Linq;
using System.Globalization;
using lormero.Negocio.clsBancoAPI;
using lormero.Web.Controls.UI;

namespace lormero.Negocio
{
    #region " Classes "
	public partial class clsContaReceber : clsBase, IclsContaReceber
	{
		#region Métodos

		/// <summary>
		/// Visualizar Boleto.
		/// </summary>
		/// <param name="codigoBanco">codigoBanco.</param>
		/// <param name="codigoCliente">codigoCliente.</param>
		/// <param name="dataVenc">dataVenc.</param>
		/// <param name="valor">valor.</param>
		/// <param name="numeroDocumento">numeroDocumento.</param>
		/// <param name="numeroDocumentoParcela">numeroDocumentoParcela.</param>
		/// <param name="codigoContaReceberParcela">codigoContaReceberParcela.</param>
		/// <param name="reemissao">reemissao.</param>
		/// <param name="valorDesconto">valorDesconto.</param>
		/// <param name="codigoContaReceber">código do conta receber.</param>
		/// <param name="HTMLBoleto">HTMLBoleto.</param>
		/// <param name="LinhaDigitavel">LinhaDigitavel.</param>
		/// <returns>Retorna a mensagem de erro, ou vazio quando o boleto foi gerado.</returns>
		public string VisualizarBoleto(int codigoBanco
			, int codigoCliente
			, DateTime dataVenc
			, decimal valor
			, string numeroDocumento
			, string numeroDocumentoParcela
			, int codigoContaReceberParcela
			, bool reemissao
			, decimal valorDesconto
			, int codigoContaReceber
			, int codigoEmpresaAdmin
			, bool MontagemCarga
			, string PastaEmpresa
			, string CaminhoLogotipo
			, string CaminhoVirtual
			, int CodigoUsuarioLogado
			, string CaminhoFisico
			, int codigoEndereco
			, string instrucao
			, out string HTMLBoleto
			, out string LinhaDigitavel)
		{
			// cb is reused for every bank lookup, so its Codigo must be set again before each
			// Pesquisar call, or the previous bank's row comes back.
			clsDominioBanco cb = new clsDominioBanco();
			// oBol is the rendering component used only when the bank does not use its own boleto
			// model; the model path sets it to null without using it.
			ContaCorrente oBol = new ContaCorrente();
			clsRelatorios relatorioAjax = new clsRelatorios();
			clsContaReceber cContaReceber = new clsContaReceber();
			// cConfig is the shared static system configuration, and it supplies the beneficiary
			// address, penalties, discounts, fees and instruction text for both paths.
			clsConfiguracaoSistema cConfig = clsStaticConfiguracaoSistema.objConfig;
			clsModeloBoleto clsModelo = new clsModeloBoleto();
			// p exists only to reach Session, which carries the stub flag, the sacador avalista
			// company, multiple-boleto lists and the company folder used by the API paths.
			Page p = new Page();
			string Codigo = string.Empty; 
			string linhaDigitavelBoleto = string.Empty;
			
			 // certificado stays empty unless one of the certificate-loading blocks for bank code
			 // 10 runs; only the ticket and collection web service calls attach it.
			 X509Certificate2 certificado = new X509Certificate2();


			// syc and syl both write through RegistraLog with a category, a level, a timestamp, a
			// title, a code and detail text; the level is 1 for most failures, 2 for detailed-data
			// and HTML failures, and 0 for successes.
			clsSystax syc = new clsSystax();
			clsSystax syl = new clsSystax();

			string nossoNumeroBoleto = "";
			string numeroDocumentoReemissao = "";
			string enderecos = string.Empty;
			string htmlBoleto;
			DataTable dtBanco = new DataTable();
			DataTable dtCBanco;
			IDocumentoCobranca pDocumento;
			DataSet dsCliente;
			DataSet dsContaReceberParcela;

			// On reissue, the installment's stored data replaces the bank, customer, due date,
			// document number, value and discount passed by the caller, so the caller's values for
			// these parameters are ignored.
			if (reemissao)
			{
				if (MontagemCarga)
				{
					// PesquisarDadosBoletoReemissao reads the installment by its code; every later
					// read uses only the first row of the first table, so an empty result throws
					// instead of returning a message.
					dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);

					// When called for load assembly, a reissue requires an existing nosso número.
					// Without one, the method returns a message naming the document, and both
					// outputs are empty.
					if (dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString().Equals(""))
					{
						HTMLBoleto = string.Empty;
						LinhaDigitavel = string.Empty;
						return string.Concat("Gere um boleto no Contas a Receber do Documento: ", dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString(), ".");
					}
					else
					{
						// Each column is converted from its string form. A DBNull becomes an empty
						// string, and Convert.ToInt32 or Convert.ToDateTime then throws outside
						// any try block, so the exception reaches the caller.
						codigoBanco = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_banco"].ToString());
						codigoCliente = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_cliente"].ToString());
						dataVenc = Convert.ToDateTime(dsContaReceberParcela.Tables[0].Rows[0]["dt_parcela"].ToString());
						numeroDocumento = dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString();
						// nr_documento_Reemissao later becomes the printed document number on
						// reissue, and the model path also parses the installment number from it.
						numeroDocumentoReemissao = Convert.ToString(dsContaReceberParcela.Tables[0].Rows[0]["nr_documento_Reemissao"].ToString());
						nossoNumeroBoleto = dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString();
						valor = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_parcela"].ToString());
						// The stored boleto discount replaces valorDesconto, so the -1 check below
						// also applies to reissued values.
						valorDesconto = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_desconto_boleto"].ToString());
					}
				}
				else
				{
					// Without load assembly there is no empty nosso número check. An empty stored
					// value is carried through and later used as the reissue nosso número.
					dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);
					codigoBanco = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_banco"].ToString());
					codigoCliente = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_cliente"].ToString());
					dataVenc = Convert.ToDateTime(dsContaReceberParcela.Tables[0].Rows[0]["dt_parcela"].ToString());
					numeroDocumento = dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString();
					numeroDocumentoReemissao = Convert.ToString(dsContaReceberParcela.Tables[0].Rows[0]["nr_documento_Reemissao"].ToString());
					nossoNumeroBoleto = dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString();
					valor = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_parcela"].ToString());
					valorDesconto = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_desconto_boleto"].ToString());
				}
			}
			// The bank lookup must come after the reissue block because that block may replace
			// codigoBanco with the bank stored on the installment.
			cb.Codigo = codigoBanco;
			dtBanco = cb.Pesquisar().Tables[0];

			// fg_utiliza_boleto_proprio chooses the path. When true, a clsModeloBoleto is built
			// and the method returns early. When false, the code after this block drives the
			// ContaCorrente component.
			if (Convert.ToBoolean(dtBanco.Rows[0]["fg_utiliza_boleto_proprio"]))
			{
				// Rounds the value to cents with Math.Round's default to-even rule for decimal.
				// For example, 10.005 becomes 10.00 and 10.015 becomes 10.02.
				valor = Math.Round(valor, 2);
				// For company 277 the beneficiary address also includes the complement. Each part
				// is upper-cased, and the parts are separated by three spaces.
				if (codigoEmpresaAdmin == 277)
				{
					enderecos = string.Concat(cConfig.EnderecoEmpresa.ToUpper(), ",   ", 
                        cConfig.EnderecoNumero.ToUpper(), "   ",
						cConfig.EnderecoComplemento.ToUpper(), "   ",
						cConfig.BairroEmpresa.ToUpper(), "   ", cConfig.CidadeEmpresa.ToUpper(), "   ", cConfig.UFEmpresa.ToUpper(), "   ", 
						cConfig.CEPEmpresa.ToUpper(), "   ");
				}
				else
				{
					enderecos = string.Concat(cConfig.EnderecoEmpresa.ToUpper(), ",   ", cConfig.EnderecoNumero.ToUpper(), "   ", cConfig.BairroEmpresa.ToUpper(), "   ", cConfig.CidadeEmpresa.ToUpper(), "   ", cConfig.UFEmpresa.ToUpper(), "   ",
						cConfig.CEPEmpresa.ToUpper(), "   ");
				}

				// The beneficiary name, CNPJ and address all come from the system configuration,
				// not from the bank row.
				clsModelo.NomeBeneficiario = Convert.ToString(cConfig.RazaoSocialEmpresa);
				clsModelo.CNPJBeneficiario = Convert.ToString(cConfig.NumeroCnpj);
				clsModelo.Endereco = Convert.ToString(enderecos);
				// A discount of -1 stands for no discount and becomes 0, so the later discount
				// checks, which require a value above 0, skip it.
				if (valorDesconto == -1)
				{
					valorDesconto = 0;
				}
				// The reissue data is loaded again with the same early return for a missing nosso
				// número, and the model path's later steps use these values.
				if (reemissao)
				{
					if (MontagemCarga)
					{
						dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);

						if (dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString().Equals(""))
						{
							HTMLBoleto = string.Empty;
							LinhaDigitavel = string.Empty;
							return string.Concat("Gere um boleto no Contas a Receber do Documento: ", dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString(), ".");
						}
						else
						{
							codigoBanco = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_banco"].ToString());
							codigoCliente = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_cliente"].ToString());
							dataVenc = Convert.ToDateTime(dsContaReceberParcela.Tables[0].Rows[0]["dt_parcela"].ToString());
							numeroDocumento = dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString();
							numeroDocumentoReemissao = Convert.ToString(dsContaReceberParcela.Tables[0].Rows[0]["nr_documento_Reemissao"].ToString());
							nossoNumeroBoleto = dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString();
							valor = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_parcela"].ToString());
							valorDesconto = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_desconto_boleto"].ToString());
						}
					}
					else
					{
						dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);
						codigoBanco = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_banco"].ToString());
						codigoCliente = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_cliente"].ToString());
						dataVenc = Convert.ToDateTime(dsContaReceberParcela.Tables[0].Rows[0]["dt_parcela"].ToString());
						numeroDocumento = dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString();
						numeroDocumentoReemissao = Convert.ToString(dsContaReceberParcela.Tables[0].Rows[0]["nr_documento_Reemissao"].ToString());
						nossoNumeroBoleto = dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString();
						valor = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_parcela"].ToString());
						valorDesconto = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_desconto_boleto"].ToString());
					}
				}
                
                // A client certificate is loaded only for companies 410, 444 and 422 when the bank
                // code is 10. Each of these companies has its own PFX file path.
                if ((codigoEmpresaAdmin == 410 || codigoEmpresaAdmin == 444 || codigoEmpresaAdmin == 422) && codigoBanco == 10)
                {
                    var pwd = "<CERTIFICATE_PASSWORD>";

                    var pathCert = string.Empty;
                    if (codigoEmpresaAdmin == 410)
                    {
                        pathCert = @"C:\inetpub\wwwroot\e-Gestao\lormero.Paginas\Empresas\ESCOLAMODELO\Escola_Modelo.pfx";
                    }
                    else if (codigoEmpresaAdmin == 444)
                    {
                        pathCert = @"C:\inetpub\wwwroot\e-Gestao\lormero.Paginas\Empresas\FUNDACAOMODELO\CERTIFICADO.pfx";
                    }
                    else if (codigoEmpresaAdmin == 422)
                    {
                        pathCert = @"C:\inetpub\wwwroot\e-Gestao\lormero.Paginas\Empresas\GALMETOR\CERTIFICADO.pfx";
                    }

                    // A missing certificate file is logged and thrown, not returned as a message,
                    // so the caller must handle the exception.
                    if (! System.IO.File.Exists(pathCert))
                    {
                        syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", string.Empty, "Falha localizando arquivo do certificado digital na emissão do boleto", pathCert);
                        throw new Exception("Falha localizando arquivo do certificado digital na emissão do boleto.");
                    }

                    try
                    {
                        // X509Certificate2 opens the PFX with the password. Any load failure is
                        // logged together with the path and rethrown with the original message
                        // appended.
                        certificado = new X509Certificate2(pathCert, pwd);

                    }
                    catch (Exception excecaoCerificado)
                    {
                        syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha abrindo certificado digital na emissão do boleto: ", excecaoCerificado.Message, pathCert);
                        throw new Exception("Falha abrindo certificado digital na emissão do boleto: " + excecaoCerificado.Message);
                    }
                }

				// Any failure while reading the bank row or filling the basic model fields is
				// logged. The method then returns "Falha montando dados basicos" with both outputs
				// empty.
				try
				{
					cb.Codigo = codigoBanco;
					dtCBanco = cb.Pesquisar().Tables[0];
					// Stores the bank's stub-printing flag in the session; Convert.ToBoolean
					// throws if the column is DBNull.
					p.Session["fg_imprime_canhoto_boleto"] = Convert.ToBoolean(dtCBanco.Rows[0]["fg_imprime_canhoto_boleto"]);
				
					// Instrucao starts as the bank's own instruction text. The interest and fine
					// block below replaces it when any penalty is configured.
					clsModelo.Instrucao = dtCBanco.Rows[0]["ds_instrucoes"].ToString();
					// The license file sits in the company folder and is named after the bank and
					// carteira numbers. For example, bank 237 with carteira 09 gives 237-09.conf.
					clsModelo.ArquivoLicenca = Path.Combine(CaminhoFisico + PastaEmpresa, dtCBanco.Rows[0]["nr_banco"].ToString() + "-" + dtCBanco.Rows[0]["nr_carteira"].ToString() + ".conf");

					string strNNZeros = "";

					// RetornaCarteira maps the bank number and carteira to the carteira code that
					// the model uses.
					Codigo = clsModelo.RetornaCarteira(Convert.ToString(dtCBanco.Rows[0]["nr_banco"].ToString()), Convert.ToString(dtCBanco.Rows[0]["nr_carteira"].ToString()), out strNNZeros);

					clsModelo.Carteira = Convert.ToString(Codigo);
					// The bank logo is the bank number plus .jpg under images/boleto. For example,
					// bank 033 gives /images/boleto/033.jpg.
					clsModelo.UrlLogoBanco = CaminhoVirtual + "/images/boleto/" + dtCBanco.Rows[0]["nr_banco"].ToString() + ".jpg";

					var tamanhoNossoNumero = 0;
					var tamanhoCodigoCedente = 0;
					var tamanhoContaCorrente = 0;
					var tamanhoCodigoAgencia = 0;
					// The length of the bank's current nr_nosso_numero sets the width of the nosso
					// número range and of the number that RetornarNossoNumero builds.
					tamanhoNossoNumero = (dtCBanco.Rows[0]["nr_nosso_numero"].ToString()).Length;

					// When sacador avalista is enabled and the session names its company, that
					// company's bank row supplies the agency, account and cedente. If no such row
					// is found, the main bank row supplies them.
					if (clsStaticConfiguracaoSistema.objConfig.UtilizaSacadorAvalista && p.Session["SessaoCodigoEmpresaSacadorAvalista"] != null)
					{
						DataRow drbSacadorAvalista = cb.SelecionaBancoSacadorAvalista(int.Parse(p.Session["SessaoCodigoEmpresaSacadorAvalista"].ToString()));
						if (drbSacadorAvalista != null && drbSacadorAvalista.ItemArray.Length > 0)
						{
							tamanhoCodigoCedente = drbSacadorAvalista["nr_cedente"].ToString().Length;
							tamanhoContaCorrente = drbSacadorAvalista["nr_conta"].ToString().Length;
							tamanhoCodigoAgencia = drbSacadorAvalista["nr_agencia"].ToString().Length;

							clsModelo.CodigoAgencia = (drbSacadorAvalista["nr_agencia"].ToString()).PadLeft(tamanhoCodigoAgencia, Convert.ToChar("0"));
							clsModelo.NumeroContaCorrente = (drbSacadorAvalista["nr_conta"].ToString()).PadLeft(tamanhoContaCorrente, Convert.ToChar("0"));
							clsModelo.CodigoCedente = (drbSacadorAvalista["nr_cedente"].ToString()).PadLeft(tamanhoCodigoCedente, Convert.ToChar("0"));
						}
						else
						{
							tamanhoCodigoCedente = (dtCBanco.Rows[0]["nr_cedente"].ToString()).Length;
							tamanhoContaCorrente = (dtCBanco.Rows[0]["nr_conta"].ToString()).Length;
							tamanhoCodigoAgencia = (dtCBanco.Rows[0]["nr_agencia"].ToString()).Length;

							clsModelo.CodigoAgencia = (dtCBanco.Rows[0]["nr_agencia"].ToString()).PadLeft(tamanhoCodigoAgencia, Convert.ToChar("0"));
							clsModelo.NumeroContaCorrente = (dtCBanco.Rows[0]["nr_conta"].ToString()).PadLeft(tamanhoContaCorrente, Convert.ToChar("0"));
							clsModelo.CodigoCedente = (dtCBanco.Rows[0]["nr_cedente"].ToString()).PadLeft(tamanhoCodigoCedente, Convert.ToChar("0"));
						}
					}
					else
					{
						tamanhoCodigoCedente = (dtCBanco.Rows[0]["nr_cedente"].ToString()).Length;
						tamanhoContaCorrente = (dtCBanco.Rows[0]["nr_conta"].ToString()).Length;
						tamanhoCodigoAgencia = (dtCBanco.Rows[0]["nr_agencia"].ToString()).Length;

						clsModelo.CodigoAgencia = (dtCBanco.Rows[0]["nr_agencia"].ToString()).PadLeft(tamanhoCodigoAgencia, Convert.ToChar("0"));
						clsModelo.NumeroContaCorrente = (dtCBanco.Rows[0]["nr_conta"].ToString()).PadLeft(tamanhoContaCorrente, Convert.ToChar("0"));
						clsModelo.CodigoCedente = (dtCBanco.Rows[0]["nr_cedente"].ToString()).PadLeft(tamanhoCodigoCedente, Convert.ToChar("0"));
					}

					// The range spans every value of that width. For example, a width of 8 gives
					// 00000001 to 99999999.
					clsModelo.InicioNossoNumero = "1".PadLeft(tamanhoNossoNumero, Convert.ToChar("0"));
					clsModelo.FimNossoNumero = "9".PadLeft(tamanhoNossoNumero, Convert.ToChar("9"));
					// On reissue, the stored nosso número is reformatted. On first issue, the
					// number is built from numeroDocumento.
					if (reemissao)
					{
						clsModelo.NossoNumero = clsModelo.RetornarNossoNumero(Convert.ToString(dtCBanco.Rows[0]["nr_banco"].ToString()), Convert.ToString(dtCBanco.Rows[0]["nr_carteira"].ToString()), tamanhoNossoNumero, nossoNumeroBoleto.ToString());
					}
					else
					{
						clsModelo.NossoNumero = clsModelo.RetornarNossoNumero(Convert.ToString(dtCBanco.Rows[0]["nr_banco"].ToString()), Convert.ToString(dtCBanco.Rows[0]["nr_carteira"].ToString()), tamanhoNossoNumero, numeroDocumento.ToString());
					}
					
					if (codigoEmpresaAdmin != 131 && codigoEmpresaAdmin != 132)
					{
						clsModelo.URLLogotipo = CaminhoVirtual + "/" + CaminhoLogotipo;
					}
					
					if (dtCBanco.Rows[0]["nr_banco"].ToString() == "422")
					{
						if (codigoEmpresaAdmin == 300 || codigoEmpresaAdmin == 286 || codigoEmpresaAdmin == 416)
						{
							clsModelo.URLLogotipo = CaminhoVirtual + "/images/boleto/422.jpg";
						}
					}
					clsModelo.URLLogotipo = CaminhoVirtual + "/" + CaminhoLogotipo;
					
					// Barcode images are read from the images/boleto folder under the virtual
					// path.
					clsModelo.URLImagensCodigoBarras = CaminhoVirtual + "/images/boleto/";
					
				}
				catch (Exception exc3)
				{
					// Basic-data failures are logged at level 1, and the caller gets the exception
					// message after a fixed prefix.
					syl.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha montando dados do boleto", exc3.Message, string.Empty);
					HTMLBoleto = string.Empty;
					LinhaDigitavel = string.Empty;
					return "Falha montando dados basicos: " + exc3.Message;
				}

				try
				{
					// Customer data is looked up by installment code, not by codigoCliente. A
					// failure returns "Falha Recuperando dados do cliente" with both outputs
					// empty.
					dsCliente = cContaReceber.PesquisarDadosCliente(codigoContaReceberParcela, false, CodigoUsuarioLogado);
				}
				catch (Exception exc2)
				{
					HTMLBoleto = string.Empty;
					LinhaDigitavel = string.Empty;
					syl.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha recuperando dados do cliente", exc2.Message, string.Empty);
					return "Falha Recuperando dados do cliente: " + exc2.Message;
				}
				try
				{
					// The payer line depends on the company. Companies 300 and 286 show name,
					// CNPJ, street, number, city and state. The listed group shows only the name.
					// Companies 607 and 673 add the customer code in front. All others show name,
					// street and number.
					if (codigoEmpresaAdmin == 300 || codigoEmpresaAdmin == 286)
					{
						clsModelo.NomeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString() + " - CNPJ: " + dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString() + " - " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + " " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString() + " - " + dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString() + " - " + dsCliente.Tables[0].Rows[0]["ds_cliente_uf"].ToString();
					}
					else if (codigoEmpresaAdmin == 330 || codigoEmpresaAdmin == 185 || codigoEmpresaAdmin == 402 || codigoEmpresaAdmin == 258 || codigoEmpresaAdmin == 410 || codigoEmpresaAdmin == 368
                        || codigoEmpresaAdmin == 517 || codigoEmpresaAdmin == 628 || codigoEmpresaAdmin == 629 || codigoEmpresaAdmin ==519)
					{
						clsModelo.NomeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString();
					}
					else if (codigoEmpresaAdmin == 607 || codigoEmpresaAdmin == 673)
					{
						// On reissue, codigoCliente here is the customer code stored on the
						// installment, not the code the caller passed.
						clsModelo.NomeSacado = codigoCliente.ToString() + " - " + dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString() + " " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString();
					}
					else
					{
						clsModelo.NomeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString() + " " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString();
					}
					clsModelo.NomeCliente = Convert.ToString(clsModelo.NomeSacado);
					// The raw document is trimmed. If it is longer than 11 characters it is
					// formatted as a CNPJ; otherwise as a CPF. For example, 14 digits give a CNPJ
					// and 11 digits give a CPF. Only one of CNPJSacado and CPFSacado is set.
					if (dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Length > 11)
					{
						clsModelo.CNPJSacado = EditBox.Formatar(dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", ""), EditBox.FormatList.CNPJ);
					}
					else
					{
						clsModelo.CPFSacado = EditBox.Formatar(dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", "").Trim(), EditBox.FormatList.CPF);
					}
					clsModelo.EnderecoSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString();
					clsModelo.BairroSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim();
					clsModelo.CidadeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim();
					clsModelo.EstadoSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_uf"].ToString().Trim();
					clsModelo.CepSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_CEP"].ToString().Trim();
					// Both dates use the current culture's short date format. The API branches
					// later parse DataVencimento back with DateTime.Parse, so the formatting and
					// the parsing rely on the same culture.
					clsModelo.DataDocumento = System.DateTime.Now.ToShortDateString();
					clsModelo.DataVencimento = dataVenc.ToShortDateString();
					// Reissues print the stored reissue document number; first issues print the
					// installment number passed by the caller.
					if (reemissao)
					{
						clsModelo.NumeroDocumento = numeroDocumentoReemissao;
					}
					else
					{
						clsModelo.NumeroDocumento = numeroDocumentoParcela;
					}
					// ValorDocumento starts as the rounded installment value. The boleto fee below
					// is added to it before any percentage fine is computed.
					clsModelo.ValorDocumento = Convert.ToDouble(valor);
					// A discount is recorded only when the configuration allows discounts and the
					// value is positive, as code 1 with the due date as the limit date.
					if (cConfig.PermiteConcederDescontoBoleto && valorDesconto > 0)
					{
						clsModelo.NomeDesconto1 = "ValorDesconto1";
						clsModelo.ValorDesconto1 = string.Format("{0:#.00}", valorDesconto);
						clsModelo.NomeCodigoDesconto1 = "CodigoDesconto1";
						clsModelo.ValorCodigoDesconto1 = "1";
						clsModelo.NomeDataLimiteDesconto1 = "DataLimiteDesconto1";
						clsModelo.ValorDataLimiteDesconto1 = dataVenc.ToShortDateString();
					}
					// The daily interest rate is the monthly rate over 30. For example, 3% a month
					// gives 0.1% a day. Without the interest and fine policy, the rate stays at
					// the model's default.
					if (cConfig.UtilizaPoliticaJurosMultaPagBoleto)
					{
						clsModelo.PercentualJurosDiaAtraso = Convert.ToDouble(cConfig.JurosMensal) / 30;
					}
					
					// The installment is read again even on first issue, because the cashier
					// instructions come from its ds_instrucoes and ds_instrucoes_caixa columns.
					dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);

					// Cashier instructions are the installment's instructions, a newline, and the
					// installment's cashier instructions. A DBNull column contributes an empty
					// string.
					clsModelo.InstrucoesCaixa = (dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes"] == DBNull.Value ? string.Empty : dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes"].ToString()) + Environment.NewLine + (dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes_caixa"] == DBNull.Value ? string.Empty : dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes_caixa"].ToString());

					// The bank's instructions are then appended with no separator. If the bank has
					// none, the configured cashier instruction is appended instead.
					if (dtCBanco.Rows[0]["ds_instrucoes"].ToString() != string.Empty)
					{
						clsModelo.InstrucoesCaixa += dtCBanco.Rows[0]["ds_instrucoes"].ToString();
					}
					else {
						clsModelo.InstrucoesCaixa += cConfig.InstrucaoCaixa;
					}
					// With boleto charging on, the configured fee (-1 counts as 0) is rounded to 2
					// places and added to the document value. For example, 100.00 plus a fee of
					// 2.50 gives 102.50.
					if (cConfig.CobrancaBoleto)
					{
						clsModelo.ValorDocumento += Convert.ToDouble(this.ReturnValueMoney((cConfig.ValorBoleto != -1 ? cConfig.ValorBoleto : 0), 2));
					}
					// A DBNull document type defaults to DM; otherwise the bank row's type is used
					// as stored.
					if (dtCBanco.Rows[0]["ds_tipo_documento"] == DBNull.Value)
					{
						clsModelo.TipoDocumentoCobranca = "DM";
					}
					else
					{

						clsModelo.TipoDocumentoCobranca = dtCBanco.Rows[0]["ds_tipo_documento"].ToString();
					}
					// A fixed fine is set first. A percentage fine, when also configured,
					// overwrites it. For example, 2% on 102.50 gives 2.05.
					if (cConfig.Multa > 0 && cConfig.UtilizaPoliticaJurosMultaPagBoleto)
					{
						clsModelo.ValorMultaAtraso = Convert.ToDouble(cConfig.Multa);
					}
					if (cConfig.NumeroPercentualMultaBoleto > 0 && cConfig.UtilizaPoliticaJurosMultaPagBoleto)
					{
						clsModelo.ValorMultaAtraso = clsModelo.ValorDocumento * Convert.ToDouble(cConfig.NumeroPercentualMultaBoleto / 100);
					}
					// For customers flagged for protest, the configured number of protest days is
					// used, counted as calendar days.
					if (Convert.ToBoolean(dsCliente.Tables[0].Rows[0]["fg_envio_protesto"]))
					{
						clsModelo.ProtestoDiasUteis = false;
						clsModelo.DiasProtesto = cConfig.DiasProtesto;
                    }
				}
				catch (Exception exc)
				{
					// Failures while filling detailed data are logged at level 2 and returned with
					// both outputs empty.
					syl.RegistraLog("BOLETO", 2, DateTime.Now, "Problema gerando boleto", "00", "Falha montando dados detalhado do boleto", exc.Message, string.Empty);
					HTMLBoleto = string.Empty;
					LinhaDigitavel = string.Empty;
                    return "Falha motnando estrutura do boleto: " + exc.Message;
				}

                // cr and dom serve the installment updates and the API branches below.
                // dom.ConsultaBanco loads the bank flags, including UtilizaEmissaoViaAPI.
                clsContaReceber cr = new clsContaReceber();
                clsDominioBanco dom = new clsDominioBanco();
                dom.ConsultaBanco(codigoBanco);

                try
                {
                    // Banks without API emission have the installment marked as received right
                    // away. API banks are marked only after a successful registration further
                    // down.
                    if (dom.UtilizaEmissaoViaAPI == false)
                    {
                        cr.Carregar(codigoContaReceber);

                        // The receivable is loaded in full, and only the vencimento whose
                        // installment code matches is flagged before Alterar saves the whole
                        // receivable.
                        foreach (clsContaReceberVencimento liberacaodoc in cr.ContaReceberVencimento)
                        {
                            if (liberacaodoc.CodigoContaReceberParcela == codigoContaReceberParcela)
                            {
                                liberacaodoc.DocumentoRecebido = true;
                            }
                        }

                        cr.Alterar(CodigoUsuarioLogado, false);
                    }
                }
                catch (Exception ex)
                {
                    // A failed update is logged and returned as "Falha atualizando boleto"; no
                    // boleto data is handed back.
                    syl.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha gerando contas a receber associado ao boleto.", ex.Message, string.Empty);

                    HTMLBoleto = string.Empty;
                    LinhaDigitavel = string.Empty;
                    return "Falha atualizando boleto: " + ex.Message;
                }

				try
				{
					// A few company, bank and carteira combinations get a replaced header text,
					// and their customer line repeats the payer name followed by a CNPJ. The HTML
					// in these strings is rendered as markup by the model.
					if (codigoEmpresaAdmin == 277 && dtCBanco.Rows[0]["nr_banco"].ToString() == "104" &&
						dtCBanco.Rows[0]["nr_carteira"].ToString() == "SIG14")
					{
						clsModelo.CabecalhoAltera = true;
						clsModelo.AlteracaoCabecalho = "Pagável preferencialmente nas Casas Lotéricas, Agências da Caixa e Rede Bancária PREFERENCIALMENTE NAS CASAS LOTÉRICAS ATÉ O VALOR LIMITE.";
						clsModelo.NomeCliente = clsModelo.NomeSacado.ToString() + "<br />" + clsModelo.NomeSacado.ToString() + "&nbsp;&nbsp;CNPJ: " + clsModelo.CNPJSacado.ToString();
					}
					
					if (codigoEmpresaAdmin == 205 && dtCBanco.Rows[0]["nr_banco"].ToString() == "001" &&
						dtCBanco.Rows[0]["nr_carteira"].ToString() == "17")
					{
						clsModelo.CabecalhoAltera = true;
						clsModelo.AlteracaoCabecalho = "Até o vencimento pagável em qualquer banco do sistema de compensação  Pagável em qualquer banco até o vencimento. Após, atualize o boleto no site bb.com.br.";
						clsModelo.NomeCliente = clsModelo.NomeSacado.ToString() + "<br />" + clsModelo.NomeSacado.ToString() + "&nbsp;&nbsp;CNPJ: " + clsModelo.CNPJSacado.ToString();
					}

					if (codigoEmpresaAdmin == 416 && dtCBanco.Rows[0]["nr_banco"].ToString() == "422")
					{
						clsModelo.CabecalhoAltera = true;
						clsModelo.AlteracaoCabecalho = "Até o vencimento pagável em qualquer banco do sistema de compensação Pagável em qualquer Banco do Sistema de Compensação.";
						clsModelo.NomeCliente = "<b>" + clsModelo.NomeSacado.ToString() + " </b><br />" + clsModelo.NomeSacado.ToString() + "&nbsp;&nbsp;CNPJ: " + clsModelo.CNPJSacado.ToString();
					}

					// Chooses the instruction text. With monthly interest, the text gives the
					// fine, computed from the percentage or taken as the fixed amount, and the
					// daily interest in money. Without interest, only the fine is given. With
					// neither, the bank instruction is kept.
					if (cConfig.JurosMensal > 0)
					{
						if (cConfig.NumeroPercentualMultaBoleto > 0)
						{
							// Company 246 prints a fixed 3% monthly interest text followed by the
							// configured cashier instruction, instead of a computed daily amount.
							if (codigoEmpresaAdmin == 246)
							{
								clsModelo.Instrucao = "<b>Após o Vencimento Cobrar Multa de R$" + Math.Round(Convert.ToDouble(cConfig.NumeroPercentualMultaBoleto) * clsModelo.ValorDocumento / 100, 2) + " e cobrança de Juros de 3% ao Mes</b><br>";
								clsModelo.Instrucao += cConfig.InstrucaoCaixa;
							}
							else {
								// Money amounts come from the document value. For example, a 2%
								// fine on 250.00 gives 5.00, and a 0.1% daily rate gives 0.25 a
								// day, each rounded to 2 places.
								clsModelo.Instrucao = "<b>Após o Vencimento Cobrar Multa de R$" + Math.Round(Convert.ToDouble(cConfig.NumeroPercentualMultaBoleto) * clsModelo.ValorDocumento / 100, 2) + " e Juros de R$" + Math.Round(clsModelo.PercentualJurosDiaAtraso * clsModelo.ValorDocumento / 100, 2) + " ao Dia</b><br>";
								clsModelo.Instrucao += cConfig.InstrucaoCaixa;
							}
						}
						else
						{
							if (cConfig.Multa > 0)
							{
								// A fixed fine is printed through ToString, so its decimal
								// separator follows the current culture.
								clsModelo.Instrucao = "<b>Após o Vencimento Cobrar Multa de R$" + cConfig.Multa.ToString() + " e Juros de R$" + Math.Round(clsModelo.PercentualJurosDiaAtraso * clsModelo.ValorDocumento / 100, 2) + " ao Dia</b><br>";
							}
							else {
								clsModelo.Instrucao = "<b>Após o Vencimento Cobrar Juros de R$" + Math.Round(clsModelo.PercentualJurosDiaAtraso * clsModelo.ValorDocumento / 100, 2) + " ao Dia</b><br>";
							}
						}
					}
					else if (cConfig.NumeroPercentualMultaBoleto > 0 || cConfig.Multa > 0)
					{
						if (cConfig.NumeroPercentualMultaBoleto > 0)
						{
							clsModelo.Instrucao = "<b>Após o Vencimento Cobrar Multa de R$" + Math.Round(Convert.ToDouble(cConfig.NumeroPercentualMultaBoleto) * clsModelo.ValorDocumento / 100, 2) + "</b><br>";
						}
						else {
							clsModelo.Instrucao = "<b>Após o Vencimento Cobrar Multa de R$" + cConfig.Multa.ToString() + "</b><br>";
						}
					}

					// For bank 422 the instruction is replaced by the daily interest line alone. A
					// protest line is added only for protest-flagged customers when protest days
					// are positive and the carteira is 01.
					if (dtCBanco.Rows[0]["nr_banco"].ToString() == "422")
					{
						clsModelo.Instrucao = "<b>Após o Vencimento Cobrar Juros de " + Math.Round(clsModelo.PercentualJurosDiaAtraso * clsModelo.ValorDocumento / 100, 2) + " ao Dia</b><br>";
						if (Convert.ToBoolean(dsCliente.Tables[0].Rows[0]["fg_envio_protesto"]))
						{
							clsModelo.ProtestoDiasUteis = false;
							if (clsModelo.DiasProtesto > 0 && Convert.ToString(dtCBanco.Rows[0]["nr_carteira"].ToString()) == "01")
							{
								clsModelo.Instrucao += "<b>Protestar após " + Convert.ToString(clsModelo.DiasProtesto) + " dias vencidos</b><br>";
							}
						}
					}

					// When discounts are allowed, the receivable, its customer and its sales
					// order, if any, are loaded to find a discount-until-due-date percentage.
					if (cConfig.PermiteConcederDescontoBoleto)
					{
						// -1000 marks "no percentage found"; the text is only added when a
						// positive percentage is found.
						decimal PcDescontoAteVenc = -1000;
						clsCliente objCliente = new clsCliente();
						clsContaReceber objConta = new clsContaReceber();
						Segmento.Terceirista.clsPedidoVenda objPedido = new Segmento.Terceirista.clsPedidoVenda();

						// The customer code is read from the receivable loaded here, so it is
						// available with or without API emission.
                        objConta.Carregar(codigoContaReceber);
						objCliente.carregar(Convert.ToInt32(objConta.CodigoCliente));

						// The sales order is loaded only when the receivable has one. The order's
						// percentage wins when positive, and otherwise the customer's percentage
						// is used.
						if (objConta.PedidoVenda > 0)
							objPedido.Carregar(objConta.PedidoVenda);

						if (objPedido.DescontoAteVencimento > 0)
						{
							PcDescontoAteVenc = objPedido.DescontoAteVencimento;
						}
						else
						{
							PcDescontoAteVenc = objCliente.DescontoAteVencimento;
						}

						if (PcDescontoAteVenc > 0)
						{
							// For example, a 5 percent discount produces a line promising 5% off
							// until the printed due date.
							clsModelo.Instrucao += "<b>Até " + Convert.ToString(clsModelo.DataVencimento) + " conceder desconto de " + Convert.ToString(PcDescontoAteVenc) + "% </b><br>";
						}
						else if (cConfig.DescontoBoletoVencimento != -1000 && cConfig.DescontoBoletoVencimento > 0)
						{
							clsModelo.Instrucao += "<b>Até " + Convert.ToString(clsModelo.DataVencimento) + " conceder desconto de " + Convert.ToString(cConfig.DescontoBoletoVencimento) + "% </b><br>";
						}
					}

					// SelecionaEmpresaSacadorAvalista returns one string. Its first 14 characters
					// are the CNPJ, the character at index 14 is skipped, and the rest is the
					// company name. The string must be at least 15 characters long, or Substring
					// throws.
					if (clsStaticConfiguracaoSistema.objConfig.UtilizaSacadorAvalista && p.Session["SessaoCodigoEmpresaSacadorAvalista"] != null)
					{
						clsModeloBoleto m = new clsModeloBoleto();
						String empresa = m.SelecionaEmpresaSacadorAvalista(int.Parse(p.Session["SessaoCodigoEmpresaSacadorAvalista"].ToString()));
						String cnpjSacadoerAvalista = empresa.Substring(0, 14);
						// Formats 14 digits in groups of 2, 3, 3, 4 and 2. For example,
						// 12345678000199 becomes 12.345.678/0001-99.
						String cnpjFormatadoSacadorAvalista = cnpjSacadoerAvalista.Substring(0, 2) + "." + cnpjSacadoerAvalista.Substring(2, 3) + "." + cnpjSacadoerAvalista.Substring(5, 3) + "/" + cnpjSacadoerAvalista.Substring(8, 4) + "-" + cnpjSacadoerAvalista.Substring(12, 2);
						String nomeEmpresaSacadorAvalista = empresa.Substring(15);

						clsModelo.Instrucao += "Sacador avalista: " + nomeEmpresaSacadorAvalista + " CNPJ: " + cnpjFormatadoSacadorAvalista;
					}

					// Companies 351 and 346 on bank 033 with carteira ECR use R$ as the currency
					// and 033-7 as the printed prefix.
					if (codigoEmpresaAdmin == 351 || codigoEmpresaAdmin == 346)
					{
						if (dtCBanco.Rows[0]["nr_banco"].ToString() == "033" &&
							dtCBanco.Rows[0]["nr_carteira"].ToString() == "ECR")
						{
							clsModelo.Moeda = "R$";
							clsModelo.PreFixoBoleto = "033-7";
						}
					}

					// For bank 237 with carteira 09, companies 304 and 238 get a replaced header
					// and a sacador avalista line with the configured company name, CNPJ and
					// address. Company 238 also gets fixed beneficiary text.
					if (codigoEmpresaAdmin == 304 && dtCBanco.Rows[0]["nr_banco"].ToString() == "237" && dtCBanco.Rows[0]["nr_carteira"].ToString() == "09")
					{
						clsModelo.AlteracaoCabecalho = "Pagável preferencialmente em qualquer agência BRADESCO Pagável preferencialmente na rede Bradesco ou Bradesco Expresso";
						clsModelo.AlteracaoNome = "Sacador/Avalista&nbsp;&nbsp;<b>" + cConfig.RazaoSocialEmpresa + " - CNPJ: " + cConfig.NumeroCnpj + "<br>" + enderecos + "</b>";
					}
					else if (codigoEmpresaAdmin == 238 && dtCBanco.Rows[0]["nr_banco"].ToString() == "237" && dtCBanco.Rows[0]["nr_carteira"].ToString() == "09")
					{
						clsModelo.NomeBeneficiario = "CYNOVEX TECNOLOGIA S/A UNICRED FLORIANOPOLIS";
						clsModelo.CNPJBeneficiario = "11.111.111/0001-11 022.222.222/0002-22 <BR> Rua Exemplo, 100, Centro CEP: 00000-000 - Cidade Exemplo - UF";

						clsModelo.AlteracaoCabecalho = "Pagável preferencialmente em qualquer agência BRADESCO Pagável preferencialmente na rede Bradesco ou Bradesco Expresso";
						clsModelo.AlteracaoNome = "Sacador/Avalista&nbsp;&nbsp;<b>" + cConfig.RazaoSocialEmpresa + " - CNPJ: " + cConfig.NumeroCnpj + "<br>" + enderecos + "</b>";
					}

					// Company 235 on bank 341 has a fixed prefix placed before the configured
					// company name.
					if (codigoEmpresaAdmin == 235 && dtCBanco.Rows[0]["nr_banco"].ToString().Equals("341"))
					{
						clsModelo.NomeBeneficiario = "ZALVEDOR COSMETICOS" + cConfig.RazaoSocialEmpresa;
					}
				}
				catch (Exception exc)
				{
					syl.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha detalhando informações de multa e juros", exc.Message, string.Empty);
					HTMLBoleto = string.Empty;
					LinhaDigitavel = string.Empty;
					return "Falha adicionando informações no boleto: " + exc.Message;
				}
				
				//Emissão via API Banco
				if (codigoEmpresaAdmin == 410 && codigoBanco == 10 && reemissao == false)
				{
					lormero.Negocio.objSantanderTicket.TicketEndpointService ticketservice = new lormero.Negocio.objSantanderTicket.TicketEndpointService();
					ticketservice.Url = "https://ymbdlb.santander.com.br/dl-ticket-services/TicketEndpointService";

					try
					{
						// The client certificate loaded earlier authenticates the ticket request.
						// If no certificate block ran, an empty certificate is attached.
						ticketservice.ClientCertificates.Add(certificado);

						lormero.Negocio.objSantanderTicket.ticketRequest ts_ticketRequest = new lormero.Negocio.objSantanderTicket.ticketRequest();
						// The ticket request carries an expiry of 100, a system code, and the
						// boleto data as key and value pairs in a fixed array order.
						ts_ticketRequest.expiracao = 100;
						ts_ticketRequest.sistema = "YMB";

                        lormero.Negocio.objSantanderTicket.ticketRequestEntry entry0 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry0.key = "CONVENIO.COD-BANCO"; entry0.value = "0033";

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry1 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry1.key = "CONVENIO.COD-CONVENIO";
						// The agreement code is the cedente with hyphens removed, padded with
						// zeros to 9 digits. For example, 1234567-8 becomes 012345678.
						entry1.value = dtCBanco.Rows[0]["nr_cedente"].ToString().Trim().Replace("-", "").PadLeft(9, Convert.ToChar("0"));

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry2 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry2.key = "PAGADOR.TP-DOC";
						// The payer document type uses the same length test as the CPF and CNPJ
						// formatting above: longer than 11 characters gives 02, otherwise 01.
						if (dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Length > 11)
						{
							entry2.value = "02";
						}
						else
						{
							entry2.value = "01";
						}

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry3 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry3.key = "PAGADOR.NUM-DOC";
						if (dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Length > 11)
						{
							// Document numbers are sent as 15 digits. A 14-digit CNPJ gets one
							// leading zero, and an 11-digit CPF gets four.
							entry3.value = "0" + dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", "");
						}
						else
						{
							entry3.value = "0000" + dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", "").Trim();
						}


						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry4 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry4.key = "PAGADOR.NOME";
						// The name and the street plus number are cut to 40 characters, the
						// district to 30 and the city to 20. Shorter values are sent as they are.
						if (dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString().Length > 40)
						{
							entry4.value = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString().Substring(0, 40);
						}
						else
						{
							entry4.value = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString();
						}


						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry5 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry5.key = "PAGADOR.ENDER";
						if (Convert.ToString(dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString()).Length > 40)
						{
							entry5.value = Convert.ToString(dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString()).Substring(0, 40);
						}
						else
						{
							entry5.value = Convert.ToString(dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString());
						}

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry6 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry6.key = "PAGADOR.BAIRRO";
						if (dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim().Length > 30)
						{
							entry6.value = dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim().Substring(0, 30);
						}
						else
						{
							entry6.value = dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim();
						}

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry7 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry7.key = "PAGADOR.CIDADE";
						if (dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim().Length > 20)
						{
							entry7.value = dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim().Substring(0, 20);
						}
						else
						{
							entry7.value = dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim();
						}

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry8 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry8.key = "PAGADOR.UF";
						entry8.value = dsCliente.Tables[0].Rows[0]["ds_cliente_uf"].ToString().Trim();

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry9 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry9.key = "PAGADOR.CEP";
						entry9.value = dsCliente.Tables[0].Rows[0]["ds_cliente_CEP"].ToString().Trim();

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry10 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						// The nosso número sent is the one the model built; both branches of the
						// condition send the same value.
						entry10.key = "TITULO.NOSSO-NUMERO";
						if (reemissao)
						{
							entry10.value = clsModelo.NossoNumero;
						}
						else
						{
							entry10.value = clsModelo.NossoNumero;
						}

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry11 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry11.key = "TITULO.SEU-NUMERO";
						entry11.value = clsModelo.NumeroDocumento;

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry12 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry12.key = "TITULO.DT-VENCTO";
						// Both dates are sent as ddMMyyyy, and the issue date is the current day.
						entry12.value = dataVenc.ToString("ddMMyyyy");

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry13 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry13.key = "TITULO.DT-EMISSAO";
						entry13.value = System.DateTime.Now.ToString("ddMMyyyy");

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry14 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry14.key = "TITULO.ESPECIE";
						entry14.value = "04";

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry15 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry15.key = "TITULO.VL-NOMINAL";
						// Builds the nominal value as digits without a separator. The text after a
						// comma or dot is padded to 2 digits, and a value with no separator gets
						// 00. For example, 150,5 becomes 15050 and 150 becomes 15000.
						string txValorDocumento = valor.ToString();

						if (txValorDocumento.IndexOf(".") > -1 || txValorDocumento.IndexOf(",") > -1)
						{
							if (txValorDocumento.IndexOf(",") > -1)
							{
								String _decimais = "";
								_decimais = txValorDocumento.Substring(txValorDocumento.IndexOf(",") + 1).Trim();
								if (_decimais.Length < 2)
								{
									_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
								}
								txValorDocumento = txValorDocumento.Substring(0, txValorDocumento.IndexOf(",")) + _decimais;
							}
							else if (txValorDocumento.IndexOf(".") > -1)
							{
								String _decimais = "";
								_decimais = txValorDocumento.Substring(txValorDocumento.IndexOf(".") + 1).Trim();
								if (_decimais.Length < 2)
								{
									_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
								}
								txValorDocumento = txValorDocumento.Substring(0, txValorDocumento.IndexOf(".")) + _decimais;
							}
						}
						else
						{
							txValorDocumento = txValorDocumento + "00";
						}
						// The value is then padded with zeros to 15 digits. For example, 15050
						// becomes 000000000015050.
						entry15.value = txValorDocumento.PadLeft(15, Convert.ToChar("0"));

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry16 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry16.key = "TITULO.PC-MULTA";



                        lormero.Negocio.objSantanderTicket.ticketRequestEntry entry17 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry17.key = "TITULO.QT-DIAS-MULTA";
						// With a fixed fine and the policy on, the fine is sent as a percentage of
						// the value with 2 decimals and no separator. For example, 2.00 on 100.00
						// gives 2.00%, sent as 00200, and the fine days field gets 05.
						if (cConfig.Multa > 0 && cConfig.UtilizaPoliticaJurosMultaPagBoleto)
						{
							decimal PercentualMulta = 0;

							PercentualMulta = Decimal.Round(cConfig.Multa / valor * 100, 2);

							string txPercentualMulta = PercentualMulta.ToString();

							if (txPercentualMulta.IndexOf(".") > -1 || txPercentualMulta.IndexOf(",") > -1)
							{
								if (txPercentualMulta.IndexOf(",") > -1)
								{
									String _decimais = "";
									_decimais = txPercentualMulta.Substring(txPercentualMulta.IndexOf(",") + 1).Trim();
									if (_decimais.Length < 2)
									{
										_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
									}
									txPercentualMulta = txPercentualMulta.Substring(0, txPercentualMulta.IndexOf(",")) + _decimais;
									// The percentage digits are padded with zeros to 5 characters.
									// For example, 200 becomes 00200.
									txPercentualMulta = txPercentualMulta.PadLeft(5, Convert.ToChar("0"));
								}
								else if (txPercentualMulta.IndexOf(".") > -1)
								{
									String _decimais = "";
									_decimais = txPercentualMulta.Substring(txPercentualMulta.IndexOf(".") + 1).Trim();
									if (_decimais.Length < 2)
									{
										_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
									}
									txPercentualMulta = txPercentualMulta.Substring(0, txPercentualMulta.IndexOf(".")) + _decimais;
									txPercentualMulta = txPercentualMulta.PadLeft(5, Convert.ToChar("0"));
								}
							}
							else
							{
								txPercentualMulta = txPercentualMulta + "00";
							}
							entry16.value = txPercentualMulta;
							entry17.value = "05";
						}
						else
						{
							// Without a fine policy, the fine is sent as zeros and its day count
							// as 00.
							entry16.value = "00000";
							entry17.value = "00";
						}

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry18 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry18.key = "TITULO.TP-DESC";
						// Discount type and value, protest type and days are sent as zeros. The
						// write-off days are 90 and the payment type is 1, with the same values
						// for every boleto.
						entry18.value = "0";

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry19 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry19.key = "TITULO.VL-DESC";
						entry19.value = "000000000000000";

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry20 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry20.key = "TITULO.TP-PROTESTO";
						entry20.value = "0";

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry21 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry21.key = "TITULO.QT-DIAS-PROTESTO";
						entry21.value = "0";

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry22 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry22.key = "TITULO.QT-DIAS-BAIXA";
						entry22.value = "90";

						lormero.Negocio.objSantanderTicket.ticketRequestEntry entry23 = new lormero.Negocio.objSantanderTicket.ticketRequestEntry();
						entry23.key = "TITULO.TP-PAGAMENTO";
						entry23.value = "1";

						ts_ticketRequest.dados = new lormero.Negocio.objSantanderTicket.ticketRequestEntry[] {entry0,
                            entry1,
                            entry2,
							entry3,
							entry4,
							entry5,
							entry6,
							entry7,
							entry8,
							entry9,
							entry10,
							entry11,
							entry12,
							entry13,
							entry14,
							entry15,
							entry16,
							entry17,
							entry18,
							entry19,
							entry20,
							entry21,
							entry22,
							entry23};

						// create returns a ticket, which the title registration call below must
						// carry; the registration cannot run without it.
						lormero.Negocio.objSantanderTicket.ticketResponse ResponseTicket = ticketservice.create(ts_ticketRequest);

						var CobrancaSantanderService = new lormero.Negocio.objSantanderBoleto.CobrancaV3EndpointService();
						CobrancaSantanderService.Url = "https://ymbcash.santander.com.br/ymbsrv/CobrancaV3EndpointService";
						CobrancaSantanderService.ClientCertificates.Add(certificado);
						lormero.Negocio.objSantanderBoleto.tituloGenericRequest tituloventure = new lormero.Negocio.objSantanderBoleto.tituloGenericRequest();
						// The registration request is dated today in ddMMyyyy and carries the
						// station code and the ticket just received.
						tituloventure.dtNsu = System.DateTime.Now.ToString("ddMMyyyy");
						tituloventure.estacao = "<SANTANDER_STATION_A>";
                        tituloventure.ticket = ResponseTicket.ticket;

						// The environment comes from the first 28 characters of the database
						// connection setting. Any prefix other than the fixed one selects the test
						// NSU and ambiente T. The setting must be at least 28 characters long, or
						// Substring throws.
						var chavecnab = new System.Configuration.AppSettingsReader();
						var ds_Hash = chavecnab.GetValue("lormero.ConexaoBaseDeDados", typeof(System.String)).ToString().Substring(0, 28);

						if (!ds_Hash.Equals("<PRODUCTION_CONNECTION_PREFIX>"))
						{
							tituloventure.nsu = "TST00000000000100002";
							tituloventure.tpAmbiente = "T";
						}
						else
						{
							tituloventure.nsu = "00000000000000000002";
							tituloventure.tpAmbiente = "P";
						}

						// registraTitulo returns a situacao code. 00 means the title was
						// registered; any other value is treated as a failure.
						lormero.Negocio.objSantanderBoleto.tituloGenericResponse responseTitulo = CobrancaSantanderService.registraTitulo(tituloventure);

						if (responseTitulo.situacao != "00")
						{
							// Logs are keyed by the nosso número without its last character, read
							// as a number. For example, 0000012345 becomes 1234.
							syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto via API Santander", "00", string.Empty, "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro + " - Ambiente: " + responseTitulo.tpAmbiente, Convert.ToInt64(clsModelo.NossoNumero.Substring(0, clsModelo.NossoNumero.Length - 1)).ToString());

							// On failure, a tracking record of type 156 holds the code, the
							// description and the ambiente. If inserting it fails, that error is
							// logged and thrown instead of the registration error.
							clsRastreamento objRastreamento = new clsRastreamento();
							objRastreamento.CodigoTipoRastreamento = 156;
							objRastreamento.CodigoContaReceberParcela = codigoContaReceberParcela;
							try
							{
								objRastreamento.DescricaoRastreamento = "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro +
								" - Ambiente: " + responseTitulo.tpAmbiente;
								objRastreamento.Inserir(CodigoUsuarioLogado);
							}
							catch (Exception exc)
							{
								syl.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Problema gerando rastreamento da falha do registro do boleto via API", "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro +
								" - Ambiente: " + responseTitulo.tpAmbiente + " " + exc.Message, Convert.ToInt64(clsModelo.NossoNumero.Substring(0, clsModelo.NossoNumero.Length - 1)).ToString());
								throw new Exception("Problema gerando rastreamento da falha do registro do boleto via API: " + "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro +
								" - Ambiente: " + responseTitulo.tpAmbiente + " " + exc.Message);
							}

							throw new Exception("Problema no registro do boleto API Santander: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro);
						}

						// On success the log is written at level 0, and AtualizaStatus marks the
						// nosso número as registered via API, with DateTime.MinValue and -1000 as
						// the remaining arguments.
						syc.RegistraLog("BOLETO", 0, DateTime.Now, "Boleto Gerado com sucesso: API Santander", "00", "codigo: " + responseTitulo.situacao + " - descricao: " + responseTitulo.descricaoErro + " Ambiente: " + responseTitulo.tpAmbiente, "Registrado API Santander", Convert.ToInt64(clsModelo.NossoNumero.Substring(0, clsModelo.NossoNumero.Length - 1)).ToString());
						AtualizaStatus(codigoBanco, Convert.ToInt64(clsModelo.NossoNumero.Substring(0, clsModelo.NossoNumero.Length - 1)).ToString(), Convert.ToInt32(clsContaReceberVencimento.EnvioArquivo.RegistroViaAPI), DateTime.MinValue, -1000, CodigoUsuarioLogado);
					}
					catch (Exception exc2)
					{
						syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", string.Empty, exc2.Message, string.Empty);
						throw new Exception(exc2.Message);
					}
				}

				{
					clsModelo.Carteira = Convert.ToString(dtCBanco.Rows[0]["nr_carteira"].ToString());
					clsModelo.Banco = Convert.ToInt32(dtCBanco.Rows[0]["nr_banco"].ToString());


					DataSet dtdadosbanco = cContaReceber.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);
					var NossoNumeroBanco = 0;
					// The installment number is the part of nr_documento_Reemissao after
					// nr_documento and one more character, up to the first slash. For example,
					// 1234 and 1234-2/5 give 2, padded to 002.
					NossoNumeroBanco = Convert.ToInt32(dtdadosbanco.Tables[0].Rows[0]["nr_documento"].ToString().Length + 1);
					var txtNossoNumeroBanco = Convert.ToString(dtdadosbanco.Tables[0].Rows[0]["nr_documento_Reemissao"]).Substring(NossoNumeroBanco);
					var apQuebraNumParcela = txtNossoNumeroBanco.Split('/');


					clsModelo.NumeroParcelas = apQuebraNumParcela[0].PadLeft(3, '0');


					// The barcode numbering is built from the bank, carteira, nosso número,
					// cedente, due date and value. The digitable line, the barcode and its ASCII
					// form are derived from it.
					string x_strNumeracaoCodigoBarras = clsModelo.RetornaNumeracaoCodigoBarras(Convert.ToString(dtCBanco.Rows[0]["nr_banco"].ToString()), Convert.ToString(dtCBanco.Rows[0]["nr_carteira"].ToString()), Convert.ToString(clsModelo.NossoNumero), Convert.ToString(dtCBanco.Rows[0]["nr_cedente"].ToString()), Convert.ToString(clsModelo.DataVencimento), Convert.ToString(clsModelo.ValorDocumento));
					clsModelo.LinhaDigitavel = clsModelo.GerarLinhaDigitável(Convert.ToString(x_strNumeracaoCodigoBarras), Convert.ToString(dtCBanco.Rows[0]["nr_banco"].ToString()), Convert.ToString(dtCBanco.Rows[0]["nr_carteira"].ToString()), Convert.ToString(clsModelo.NossoNumero), Convert.ToString(dtCBanco.Rows[0]["nr_cedente"].ToString()), Convert.ToString(clsModelo.DataVencimento), Convert.ToString(clsModelo.ValorDocumento));
					
					// For bank 41 the cedente code is set to the raw bank-row value, replacing the
					// one chosen above.
					if (clsModelo.Banco == 41)
					{
						clsModelo.CodigoCedente = Convert.ToString(dtCBanco.Rows[0]["nr_cedente"].ToString());
					}

					clsModelo.PreFixoBoleto = clsModelo.RetornarPrefixo(Convert.ToString(dtCBanco.Rows[0]["nr_banco"].ToString()), Convert.ToString(clsModelo.NossoNumero));
					clsModelo.CodigoBarras = clsModelo.RetornarCodigoBarras(Convert.ToString(x_strNumeracaoCodigoBarras));
					clsModelo.CodigoBarrasASCII = clsModelo.RetornarCodigoBarrasASCII(Convert.ToString(clsModelo.CodigoBarras));

					// On the model path HTMLBoleto is null. The caller must read the model from
					// the session, while LinhaDigitavel is returned directly.
					HTMLBoleto = null;
					LinhaDigitavel = clsModelo.LinhaDigitavel;
					oBol = null;
					// When the session has a Multiplos entry, each model is added to a list under
					// GeracaoBoletoMultiplo. Otherwise the single model replaces GeracaoBoleto.
					if (p.Session["Multiplos"] != null)
					{
						if (p.Session["GeracaoBoletoMultiplo"] == null)
						{
							p.Session["GeracaoBoletoMultiplo"] = new List<clsModeloBoleto>();
						}

						// If GeracaoBoletoMultiplo holds something other than a model list, it is
						// replaced by a new list that starts with this model.
						if (p.Session["GeracaoBoletoMultiplo"] is List<clsModeloBoleto>)
						{
							((List<clsModeloBoleto>)p.Session["GeracaoBoletoMultiplo"]).Add(clsModelo);
						}
						else
						{
							p.Session["GeracaoBoletoMultiplo"] = null;
							p.Session["GeracaoBoletoMultiplo"] = new List<clsModeloBoleto>();
							((List<clsModeloBoleto>)p.Session["GeracaoBoletoMultiplo"]).Add(clsModelo);
						}
					}
					else
					{
						p.Session["GeracaoBoleto"] = clsModelo;
					}
				}

                // Bank 001 with API emission registers the boleto through the bank connection
                // class, for the matching installment only.
                if (dom.UtilizaEmissaoViaAPI && dtCBanco.Rows[0]["nr_banco"].ToString() == "001")
                {
                    cr.Carregar(codigoContaReceber);

                    foreach (clsContaReceberVencimento liberacaodoc in cr.ContaReceberVencimento)
                    {
                        if (liberacaodoc.CodigoContaReceberParcela == codigoContaReceberParcela)
                        {
                            // An installment already marked as sent stops the loop, so opening it
                            // again does not register it twice.
                            if (liberacaodoc.SituacaoRegistro == clsContaReceberVencimento.EnvioArquivo.Enviado)
                                break;

                            var sistemaHomologacao = false;
                            var cConfiguracaoSistema = new clsConfiguracaoSistema();
                            var hosThisAdress = CaminhoVirtual;

                            // A virtual path containing HOMOLOGA or LOCAL, in any case, selects
                            // the homologation environment, which uses test credentials and a
                            // fixed test payer.
                            if (hosThisAdress.ToString().ToUpper().Contains("HOMOLOGA") || hosThisAdress.ToString().ToUpper().Contains("LOCAL"))
                            {
                                sistemaHomologacao = true;
                            }
                            else
                            {
                                sistemaHomologacao = false;
                            }

                            lormero.Negocio.ws_BancoBrasil.ConexaoBB ws_conexao = new lormero.Negocio.ws_BancoBrasil.ConexaoBB();
                            lormero.Negocio.ws_BancoBrasil.clsBancoBrasilAPI dadosApi = new lormero.Negocio.ws_BancoBrasil.clsBancoBrasilAPI();
                            cConfiguracaoSistema = new clsConfiguracaoSistema();
                            cConfiguracaoSistema.Carregar();

                            // The system configuration must have an API row for this bank;
                            // otherwise the method throws with a request to fill in the bank
                            // settings.
                            if (cConfiguracaoSistema.dtApiBanco.Rows.Count == 0 || cConfiguracaoSistema.dtApiBanco.Select("cd_banco = " + codigoBanco).Length == 0)
                                throw new Exception("Favor preencher configurações do Banco na aba Config. Seg.");

                            DataRow drApiBanco = cConfiguracaoSistema.dtApiBanco.Select("cd_banco = " + codigoBanco)[0];

                            // The agreement number must parse as an int. The carteira comes from
                            // the model, and the variation, modality, acceptance and title type
                            // are fixed values.
                            dadosApi.numeroConvenio = int.Parse(drApiBanco["nr_convenio"].ToString());
                            dadosApi.numeroCarteira = clsModelo.Carteira;
                            dadosApi.numeroVariacaoCarteira = 19;
                            dadosApi.codigoModalidade = 1;
                            dadosApi.dataEmissao = DateTime.Now.ToString("dd.MM.yyyy");
                            // Dates are sent as dd.MM.yyyy, parsed back from the model's short
                            // date string.
                            dadosApi.dataVencimento = DateTime.Parse(clsModelo.DataVencimento).ToString("dd.MM.yyyy");
                            dadosApi.valorOriginal = Math.Round(clsModelo.ValorDocumento, 2);
                            dadosApi.codigoAceite = "A";
                            dadosApi.codigoTipoTitulo = 2;
                            dadosApi.descricaoTipoTitulo = clsModelo.TipoDocumentoCobranca;
                            dadosApi.indicadorPermissaoRecebimentoParcial = "N";
                            // The beneficiary title number is cut to 15 characters, with slashes
                            // turned into hyphens and letters upper-cased. For example, nf123/2
                            // becomes NF123-2.
                            dadosApi.numeroTituloBeneficiario = clsModelo.NumeroDocumento.Length > 15 ? clsModelo.NumeroDocumento.Substring(0, 15).Replace("/", "-").ToUpper() : clsModelo.NumeroDocumento.Replace("/", "-").ToUpper();
                            // The client title number is 000, then the agreement, then the nosso
                            // número padded to 10. For example, agreement 1234567 with nosso
                            // número 42 gives 00012345670000000042.
                            dadosApi.numeroTituloCliente = "000" + dadosApi.numeroConvenio.ToString() + clsModelo.NossoNumero.PadLeft(10, '0');
                            // The message is the instruction text with <b>, </b> and <br> removed,
                            // upper-cased and cut to 165 characters.
                            dadosApi.mensagemBloquetoOcorrencia = clsModelo.Instrucao.Replace("<b>", "").Replace("</b>", "").Replace("<br>", "").Length > 165 ? clsModelo.Instrucao.Replace("<b>", "").Replace("</b>", "").Replace("<br>", "").ToUpper().Substring(0, 165) : clsModelo.Instrucao.Replace("<b>", "").Replace("</b>", "").Replace("<br>", "").ToUpper();

                            // Daily interest is sent as a money amount (type 1) and only when the
                            // rounded amount is positive. For example, 0.1% a day on 300.00 gives
                            // 0.30.
                            if (clsModelo.PercentualJurosDiaAtraso > 0)
                            {
                                lormero.Negocio.ws_BancoBrasil.Juros jurosAPI = new lormero.Negocio.ws_BancoBrasil.Juros();
                                jurosAPI.tipo = 1;
                                jurosAPI.valor = Convert.ToDecimal(Math.Round(clsModelo.PercentualJurosDiaAtraso * clsModelo.ValorDocumento / 100, 2));

                                if (jurosAPI.valor > 0)
                                    dadosApi.jurosMora = jurosAPI;
                            }

                            // A fixed fine is sent as type 1 and a percentage fine as type 2. Both
                            // start the day after the due date, and the fixed fine takes priority
                            // when both are configured.
                            if (cConfiguracaoSistema.Multa > 0)
                            {
                                lormero.Negocio.ws_BancoBrasil.Multa multaAPI = new lormero.Negocio.ws_BancoBrasil.Multa();
                                multaAPI.tipo = 1;
                                multaAPI.data = DateTime.Parse(clsModelo.DataVencimento).Date.Add(TimeSpan.FromDays(1)).ToString("dd.MM.yyyy");
                                multaAPI.valor = cConfiguracaoSistema.Multa;

                                if (multaAPI.valor > 0)
                                    dadosApi.multa = multaAPI;
                            }
                            else if (cConfiguracaoSistema.NumeroPercentualMultaBoleto > 0)
                            {
                                lormero.Negocio.ws_BancoBrasil.Multa multaAPI = new lormero.Negocio.ws_BancoBrasil.Multa();
                                multaAPI.tipo = 2;
                                multaAPI.data = DateTime.Parse(clsModelo.DataVencimento).Date.Add(TimeSpan.FromDays(1)).ToString("dd.MM.yyyy");
                                multaAPI.porcentagem = cConfiguracaoSistema.NumeroPercentualMultaBoleto;

                                if (multaAPI.porcentagem > 0)
                                    dadosApi.multa = multaAPI;
                            }

                            lormero.Negocio.ws_BancoBrasil.Pagador pagador = new lormero.Negocio.ws_BancoBrasil.Pagador();
                            // The payer type is 1 when no CNPJ was set, meaning a CPF payer, and 2
                            // otherwise. Homologation always sends type 2 with the fixed test
                            // document and name.
                            pagador.tipoInscricao = (sistemaHomologacao == true ? 2 : (string.IsNullOrEmpty(clsModelo.CNPJSacado) ? 1 : 2));
                            // Document digits go through Int64, so leading zeros are dropped. For
                            // example, 012.345.678-90 is sent as 1234567890.
                            pagador.numeroInscricao = sistemaHomologacao == true ? "74910037000193" : (string.IsNullOrEmpty(clsModelo.CNPJSacado) ? Convert.ToInt64(clsModelo.CPFSacado.Replace(".", "").Replace("/", "").Replace("-", "")).ToString() : Convert.ToInt64(clsModelo.CNPJSacado.Replace(".", "").Replace("/", "").Replace("-", "")).ToString());
                            pagador.nome = sistemaHomologacao == true ? "PAGADOR EXEMPLO LTDA" : clsModelo.NomeSacado;
                            pagador.endereco = clsModelo.EnderecoSacado;
                            // The CEP is sent without dots and hyphens, and the state is
                            // upper-cased; the other address fields are sent as stored.
                            pagador.cep = clsModelo.CepSacado.Replace(".", "").Replace("-", "");
                            pagador.cidade = clsModelo.CidadeSacado;
                            pagador.bairro = clsModelo.BairroSacado;
                            pagador.uf = clsModelo.EstadoSacado.ToUpper();
                            dadosApi.pagador = pagador;

                            lormero.Negocio.ws_BancoBrasil.clsConfiguracaoAPI configuracaoAPI = new lormero.Negocio.ws_BancoBrasil.clsConfiguracaoAPI();
                            configuracaoAPI.Homologacao = sistemaHomologacao;
                            // The client ID, secret and app key come from the homologation or
                            // production columns of the bank's API row.
                            configuracaoAPI.ClientID = sistemaHomologacao == true ? drApiBanco["ds_client_id_homologacao"].ToString() : drApiBanco["ds_client_id_producao"].ToString();
                            configuracaoAPI.ClientSecret = sistemaHomologacao == true ? drApiBanco["ds_client_secret_homologacao"].ToString() : drApiBanco["ds_client_secret_producao"].ToString();
                            configuracaoAPI.AppKey = sistemaHomologacao == true ? drApiBanco["ds_client_app_key_homologacao"].ToString() : drApiBanco["ds_client_app_key_producao"].ToString();

                            // A saved token is reused while the current time is not past its
                            // stored expiry. Otherwise geraComando stays true, and the token
                            // returned by the call is saved afterwards.
                            var geraComando = true;
                            if (drApiBanco["dt_limite_expiracao_token"].ToString() != string.Empty)
                            {
                                if (DateTime.Now <= DateTime.Parse(drApiBanco["dt_limite_expiracao_token"].ToString()))
                                {
                                    geraComando = false;
                                    configuracaoAPI.Token = drApiBanco["ds_token"].ToString();
                                }
                            }

                            // jaLogouErro stops the catch block below from logging again an error
                            // that the status check already logged before throwing.
                            bool jaLogouErro = false;
                            try
                            {
                                // CriarBoleto returns a JSON text that is deserialized into a
                                // response carrying the status, message, token and token expiry.
                                string respostaCadastroBoleto = ws_conexao.CriarBoleto(dadosApi, configuracaoAPI);

                                lormero.Negocio.clsBancoAPI.clsBancoBrasilAPI dadosBBapi = Newtonsoft.Json.JsonConvert.DeserializeObject<lormero.Negocio.clsBancoAPI.clsBancoBrasilAPI>(respostaCadastroBoleto);

                                // The new token and its expiry are saved before the status check,
                                // so a fresh token is kept even when the registration is rejected.
                                if (geraComando)
                                {
                                    clsRelatorios rel = new clsRelatorios();
                                    rel.ExecutarComandoStringSemProcSemRetorno("update tb_configuracao_sistema_banco set ds_token = '" + (dadosBBapi.Token ?? string.Empty).Replace("'", "''") + "', dt_limite_expiracao_token = '" + dadosBBapi.DataHoraExpericaoToken.Value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "' WHERE cd_banco = " + codigoBanco);
                                }
                                // Statuses from 400 to 599 are errors. They are logged, recorded
                                // as tracking type 156 with the bank's message, and thrown.
                                if ((int)dadosBBapi.Status >= 400 && (int)dadosBBapi.Status <= 599) // se o número estiver entre 400 e 599 é algum status de erro
                                {
                                    jaLogouErro = true;
                                    syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha enviando boleto via API", dadosBBapi.Message, string.Empty);

                                    clsRastreamento objRastreamento = new clsRastreamento();
                                    objRastreamento.CodigoTipoRastreamento = 156;
                                    objRastreamento.CodigoContaReceberParcela = codigoContaReceberParcela;
                                    objRastreamento.DescricaoRastreamento = "Erro Geração de Boleto via API -" + dadosBBapi.Message;
                                    objRastreamento.Inserir(CodigoUsuarioLogado);

                                    throw new Exception("Falha enviando boleto via API: " + dadosBBapi.Message);
                                }

                                clsDominioBanco dp = new clsDominioBanco();
                                // The next nosso número is generated only after a successful
                                // registration, so a rejected call leaves the bank's numbering
                                // unchanged.
                                dp.GeraNossoNumero(codigoBanco);

                                // The success log replaces the token in the response text with ***
                                // before storing it.
                                syc.RegistraLog("BOLETO", 0, DateTime.Now, "Boleto Gerado com sucesso: API Banco do Brasil", "00", "codigo:  - descricao: " + (string.IsNullOrEmpty(dadosBBapi.Token) ? respostaCadastroBoleto : respostaCadastroBoleto.Replace(dadosBBapi.Token, "***")) + " Ambiente: " + (sistemaHomologacao == true ? "Homologação" : "Produção"), "Registrado API Banco do Brasil", Convert.ToInt64(clsModelo.NossoNumero).ToString());
                                // The installment's boleto data is updated first, and then its
                                // status is marked as registered via API under the nosso número
                                // read as a number.
                                AtualizaBoletoIndividual(codigoContaReceberParcela, DateTime.Parse(clsModelo.DataVencimento), codigoBanco, clsModelo.NossoNumero, codigoEndereco, instrucao, CodigoUsuarioLogado);
                                AtualizaStatus(codigoBanco, Convert.ToInt64(clsModelo.NossoNumero).ToString(), Convert.ToInt32(clsContaReceberVencimento.EnvioArquivo.RegistroViaAPI), DateTime.MinValue, -1000, CodigoUsuarioLogado);

                                // The installment is marked as received and as sent, and Alterar
                                // saves it. The sent mark makes the check above skip it on later
                                // calls.
                                liberacaodoc.DocumentoRecebido = true;
                                liberacaodoc.SituacaoRegistro = clsContaReceberVencimento.EnvioArquivo.Enviado;

                                cr.Alterar(CodigoUsuarioLogado, false);

                                // A tracking record of type 155 notes the successful API emission;
                                // failures use type 156.
                                clsRastreamento objRastreamentoSucesso = new clsRastreamento();
                                objRastreamentoSucesso.CodigoTipoRastreamento = 155;
                                objRastreamentoSucesso.CodigoContaReceberParcela = codigoContaReceberParcela;
                                objRastreamentoSucesso.DescricaoRastreamento = "Boleto emitido e enviado ao Banco - via API";
                                objRastreamentoSucesso.Inserir(CodigoUsuarioLogado);

                                // Only one installment is handled, so the loop ends after the
                                // first successful registration.
                                break;
                            }
                            catch (Exception e1)
                            {
                                // Any error in the call or in the saves is logged once and
                                // rethrown with an Erro: prefix.
                                if(jaLogouErro == false)
                                    syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha enviando boleto via API", e1.Message, string.Empty);

                                throw new Exception("Erro:" + e1.Message);
                            }
                        }
                    }
                }

                // Bank 341 with API emission follows the same flow: skip installments already
                // sent, choose the environment, require an API row, reuse the token, register,
                // then save.
                if (dom.UtilizaEmissaoViaAPI && dtCBanco.Rows[0]["nr_banco"].ToString() == "341")
                {
                    cr.Carregar(codigoContaReceber);

                    foreach (clsContaReceberVencimento liberacaodoc in cr.ContaReceberVencimento)
                    {
                        if (liberacaodoc.CodigoContaReceberParcela == codigoContaReceberParcela)
                        {
                            if (liberacaodoc.SituacaoRegistro == clsContaReceberVencimento.EnvioArquivo.Enviado)
                                break;

                            var sistemaHomologacao = false;
                            var cConfiguracaoSistema = new clsConfiguracaoSistema();
                            var hosThisAdress = CaminhoVirtual;

                            if (hosThisAdress.ToString().ToUpper().Contains("HOMOLOGA") || hosThisAdress.ToString().ToUpper().Contains("LOCAL"))
                            {
                                sistemaHomologacao = true;
                            }
                            else
                            {
                                sistemaHomologacao = false;
                            }

                            lormero.Negocio.ws_Itau.ConexaoItau ws_conexao = new lormero.Negocio.ws_Itau.ConexaoItau();
                            lormero.Negocio.ws_Itau.clsItau dadosApi = new lormero.Negocio.ws_Itau.clsItau();
                            clsDominioBanco cbanco = new clsDominioBanco();
                            // A separate bank query supplies the agency, account, carteira and
                            // nosso número that are sent to this API.
                            cbanco.ConsultaBanco(codigoBanco);
                            cConfiguracaoSistema = new clsConfiguracaoSistema();
                            cConfiguracaoSistema.Carregar();

                            if (cConfiguracaoSistema.dtApiBanco.Rows.Count == 0 || cConfiguracaoSistema.dtApiBanco.Select("cd_banco = " + codigoBanco).Length == 0)
                                throw new Exception("Favor preencher configurações do Banco na aba Config. Seg.");

                            DataRow drApiBanco = cConfiguracaoSistema.dtApiBanco.Select("cd_banco = " + codigoBanco)[0];

                            // In homologation the request runs the validation step; in production
                            // it runs the effective registration.
                            dadosApi.EtapaProcessoBoleto = sistemaHomologacao == true ? "validacao" : "efetivacao";

                            lormero.Negocio.ws_Itau.Beneficiario beneficiario = new lormero.Negocio.ws_Itau.Beneficiario();
                            // The beneficiary ID is the agency padded to 4 digits plus the account
                            // without hyphens padded to 8. For example, 123 and 4567-8 give
                            // 012300045678.
                            beneficiario.IdBeneficiario = cbanco.Agencia.PadLeft(4, '0') + cbanco.Conta.Replace("-","").PadLeft(8, '0');
                            dadosApi.Beneficiario = beneficiario;

                            lormero.Negocio.ws_Itau.DadoBoleto boleto = new lormero.Negocio.ws_Itau.DadoBoleto();

                            // The instrument, boleto type, species code and issue date
                            // (yyyy-MM-dd) are fixed or taken from today.
                            boleto.DescricaoInstrumentoCobranca = "boleto";
                            boleto.TipoBoleto = "a vista";
                            boleto.CodigoCarteira = cbanco.Carteira;
                            boleto.CodigoEspecie = "01";
                            boleto.DataEmissao = DateTime.Now.ToString("yyyy-MM-dd");
                            lormero.Negocio.ws_Itau.Pagador pagador = new lormero.Negocio.ws_Itau.Pagador();
                            lormero.Negocio.ws_Itau.Pessoa pessoa = new lormero.Negocio.ws_Itau.Pessoa();
                            lormero.Negocio.ws_Itau.TipoPessoa tipoPessoa = new lormero.Negocio.ws_Itau.TipoPessoa();
                            lormero.Negocio.ws_Itau.Endereco endereco = new lormero.Negocio.ws_Itau.Endereco();
                            // The payer name is cut to 50 characters. The type is F, with a CPF,
                            // when no CNPJ was set, and J, with a CNPJ, otherwise; the document is
                            // sent without dots, slashes and hyphens.
                            pessoa.NomePessoa = clsModelo.NomeSacado.Length > 50 ? clsModelo.NomeSacado.Substring(0, 50) : clsModelo.NomeSacado;
                            tipoPessoa.CodigoTipoPessoa = string.IsNullOrEmpty(clsModelo.CNPJSacado) ? "F" : "J";
                            if (tipoPessoa.CodigoTipoPessoa == "F")
                                tipoPessoa.NumeroCadastroPessoaFisica = clsModelo.CPFSacado.Replace(".", "").Replace("/", "").Replace("-", "");
                            else
                                tipoPessoa.NumeroCadastroNacionalPessoaJuridica = clsModelo.CNPJSacado.Replace(".", "").Replace("/", "").Replace("-", "");

                            pessoa.TipoPessoa = tipoPessoa;
                            pagador.Pessoa = pessoa;
                            // The street is cut to 45 characters, the district to 15 and the city
                            // to 20.
                            endereco.NomeLogradouro = clsModelo.EnderecoSacado.Length > 45 ? clsModelo.EnderecoSacado.Substring(0, 45) : clsModelo.EnderecoSacado; ;
                            endereco.NomeBairro = clsModelo.BairroSacado.Length > 15 ? clsModelo.BairroSacado.Substring(0, 15) : clsModelo.BairroSacado; ;
                            endereco.NomeCidade = clsModelo.CidadeSacado.Length > 20 ? clsModelo.CidadeSacado.Substring(0, 20) : clsModelo.CidadeSacado; ;
                            endereco.SiglaUF = clsModelo.EstadoSacado.ToUpper();
                            endereco.NumeroCEP = clsModelo.CepSacado.Replace(".", "").Replace("-", "");

                            pagador.Endereco = endereco;
                            boleto.Pagador = pagador;

                            lormero.Negocio.ws_Itau.DadosIndividuaisBoleto dadosIndividuaisBoleto = new lormero.Negocio.ws_Itau.DadosIndividuaisBoleto();
                            // The nosso número sent comes from the separate bank query, not from
                            // the model.
                            dadosIndividuaisBoleto.NumeroNossoNumero = cbanco.NossoNumero;
                            dadosIndividuaisBoleto.DataVencimento = DateTime.Parse(clsModelo.DataVencimento).ToString("yyyy-MM-dd");
                            // Values are sent as cents padded to 17 digits. For example, 150.75
                            // becomes 15075, then 00000000000015075.
                            long valorLong = (long)Math.Round(clsModelo.ValorDocumento * 100, 0);
                            dadosIndividuaisBoleto.ValorTitulo = valorLong.ToString().PadLeft(17,'0');
                            // The own number is cut to 10 characters, with slashes turned into
                            // hyphens and letters upper-cased.
                            dadosIndividuaisBoleto.TextoSeuNumero = clsModelo.NumeroDocumento.Length > 10 ? clsModelo.NumeroDocumento.Substring(0, 10).Replace("/", "-").ToUpper() : clsModelo.NumeroDocumento.Replace("/", "-").ToUpper();
                            lormero.Negocio.ws_Itau.DadosIndividuaisBoleto[] dadosIndividuaisBoletoVetor = new lormero.Negocio.ws_Itau.DadosIndividuaisBoleto[] { dadosIndividuaisBoleto };
                            boleto.DadosIndividuaisBoleto = dadosIndividuaisBoletoVetor;

                            // Interest code 93 is sent with the daily amount. Without a daily
                            // rate, code 05 is sent.
                            if (clsModelo.PercentualJurosDiaAtraso > 0)
                            {
                                lormero.Negocio.ws_Itau.Juros juros = new lormero.Negocio.ws_Itau.Juros();
                                juros.CodigoTipoJuros = "93";
                                // Daily interest is the daily percentage (the monthly one over 30)
                                // applied to the document value. For example, 1% a day on 200.00
                                // gives 2.00, sent as cents (200). An amount of 0.01 or less is not sent.
                                double jrs = Math.Round(clsModelo.PercentualJurosDiaAtraso * clsModelo.ValorDocumento / 100, 2);
                                if (jrs > 0.01)
                                {
                                    valorLong = (long)Math.Round(jrs * 100, 0);
                                    juros.ValorJuros = valorLong.ToString().PadLeft(17, '0');
                                    boleto.Juros = juros;
                                }
                            }
                            else
                            {
                                lormero.Negocio.ws_Itau.Juros juros = new lormero.Negocio.ws_Itau.Juros();
                                juros.CodigoTipoJuros = "05"; //Isento
                                boleto.Juros = juros;
                            }

                            // A fixed fine uses code 01, a percentage fine code 02, and no fine
                            // code 03. A fixed fine takes priority when both are configured.
                            if (cConfiguracaoSistema.Multa > 0)
                            {
                                lormero.Negocio.ws_Itau.Multa multa = new lormero.Negocio.ws_Itau.Multa();
                                multa.CodigoTipoMulta = "01"; //Valor Fixo		
                                // The fixed fine is sent in cents. For example, a fine of 2.50
                                // is sent as 250.
                                valorLong = (long)Math.Round(cConfiguracaoSistema.Multa * 100, 0);
                                multa.ValorMulta = valorLong.ToString().PadLeft(17, '0');

                                boleto.Multa = multa;

                            }
                            else if (cConfiguracaoSistema.NumeroPercentualMultaBoleto > 0)
                            {
                                lormero.Negocio.ws_Itau.Multa multa = new lormero.Negocio.ws_Itau.Multa();
                                multa.CodigoTipoMulta = "02";
                                // The percentage is multiplied by 1000 and padded to 12 digits.
                                // For example, 2% becomes 2000, then 000000002000.
                                valorLong = (long)Math.Round(cConfiguracaoSistema.NumeroPercentualMultaBoleto * 1000, 0);
                                multa.PercentualMulta = valorLong.ToString().PadLeft(12, '0');
                                boleto.Multa = multa;
                            }
                            else
                            {
                                lormero.Negocio.ws_Itau.Multa multa = new lormero.Negocio.ws_Itau.Multa();
                                multa.CodigoTipoMulta = "03"; //Não há multa		
                                boleto.Multa = multa;
                            }

                            lormero.Negocio.ws_Itau.RecebimentoDivergente recebimentoDivergente = new lormero.Negocio.ws_Itau.RecebimentoDivergente();
                            // Divergent-payment authorization is always sent as code 01.
                            recebimentoDivergente.CodigoTipoAutorizacao = "01";
                            boleto.RecebimentoDivergente = recebimentoDivergente;

                            dadosApi.DadoBoleto = boleto;

                            lormero.Negocio.ws_Itau.clsConfiguracaoAPI configuracaoAPI = new lormero.Negocio.ws_Itau.clsConfiguracaoAPI();

                            var chavecnab = new System.Configuration.AppSettingsReader();
                            configuracaoAPI.Homologacao = sistemaHomologacao;
                            configuracaoAPI.ClientID = sistemaHomologacao == true ? drApiBanco["ds_client_id_homologacao"].ToString() : drApiBanco["ds_client_id_producao"].ToString();
                            configuracaoAPI.ClientSecret = sistemaHomologacao == true ? drApiBanco["ds_client_secret_homologacao"].ToString() : drApiBanco["ds_client_secret_producao"].ToString();
                            configuracaoAPI.AppKey = sistemaHomologacao == true ? drApiBanco["ds_client_app_key_homologacao"].ToString() : drApiBanco["ds_client_app_key_producao"].ToString();
                            // The certificate folder is built from the lormero.caminho.fisico app
                            // setting plus the company folder taken from the session. The session
                            // key v_admin_empresa_pasta must be set, or ToString on null throws.
                            configuracaoAPI.CaminhoFisicoArquivo = Path.Combine(chavecnab.GetValue("lormero.caminho.fisico", typeof(System.String)).ToString() + p.Session["v_admin_empresa_pasta"].ToString(), "Bancos", "Itau") + Path.DirectorySeparatorChar;
                            // DsPasta also comes from the company folder in the session, so that
                            // session key is needed twice.
                            configuracaoAPI.DsPasta = p.Session["v_admin_empresa_pasta"].ToString();

                            // Token reuse follows the same rule as the bank 001 branch, using the
                            // same API row columns.
                            var geraComando = true;
                            if (drApiBanco["dt_limite_expiracao_token"].ToString() != string.Empty)
                            {
                                if (DateTime.Now <= DateTime.Parse(drApiBanco["dt_limite_expiracao_token"].ToString()))
                                {
                                    geraComando = false;
                                    configuracaoAPI.Token = drApiBanco["ds_token"].ToString();
                                }
                            }

                            bool jaLogouErro = false;
                            try
                            {
                                // The JSON response is deserialized into clsBancoItauAPI, which
                                // carries the status, message and token fields.
                                string respostaCadastroBoleto = ws_conexao.CriarBoleto(dadosApi, configuracaoAPI);

                                clsBancoItauAPI dadosBanco = JsonConvert.DeserializeObject<clsBancoItauAPI>(respostaCadastroBoleto);

                                if (geraComando)
                                {
                                    clsRelatorios rel = new clsRelatorios();
                                    // As in the bank 001 branch, the token is saved before the
                                    // status check.
                                    rel.ExecutarComandoStringSemProcSemRetorno("update tb_configuracao_sistema_banco set ds_token = '" + (dadosBanco.Token ?? string.Empty).Replace("'", "''") + "', dt_limite_expiracao_token = '" + dadosBanco.DataHoraExpericaoToken.Value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "' WHERE cd_banco = " + codigoBanco);
                                }
                                if ((int)dadosBanco.Status >= 400 && (int)dadosBanco.Status <= 599) // se o número estiver entre 400 e 599 é algum status de erro
                                {
                                    jaLogouErro = true; syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha enviando boleto via API", dadosBanco.Message, string.Empty);

                                    clsRastreamento objRastreamento = new clsRastreamento();
                                    objRastreamento.CodigoTipoRastreamento = 156;
                                    objRastreamento.CodigoContaReceberParcela = codigoContaReceberParcela;
                                    objRastreamento.DescricaoRastreamento = "Erro Geração de Boleto via API -" + dadosBanco.Message;
                                    objRastreamento.Inserir(CodigoUsuarioLogado);

                                    throw new Exception("Falha enviando boleto via API: " + dadosBanco.Message);
                                }

                                clsDominioBanco dp = new clsDominioBanco();
                                dp.GeraNossoNumero(codigoBanco);

                                // The log and the status update use the model's nosso número with
                                // hyphens removed, read as a number. For example, 12345678-9
                                // becomes 123456789.
                                syc.RegistraLog("BOLETO", 0, DateTime.Now, "Boleto Gerado com sucesso: API Banco Itau", "00", "codigo:  - descricao: " + (string.IsNullOrEmpty(dadosBanco.Token) ? respostaCadastroBoleto : respostaCadastroBoleto.Replace(dadosBanco.Token, "***")) + " Ambiente: " + (sistemaHomologacao == true ? "Homologação" : "Produção"), "Registrado API Banco Itau", Convert.ToInt64(clsModelo.NossoNumero.Replace("-","")).ToString());

                                AtualizaBoletoIndividual(codigoContaReceberParcela, DateTime.Parse(clsModelo.DataVencimento), codigoBanco, clsModelo.NossoNumero, codigoEndereco, instrucao, CodigoUsuarioLogado);
                                AtualizaStatus(codigoBanco, Convert.ToInt64(clsModelo.NossoNumero.Replace("-", "")).ToString(), Convert.ToInt32(clsContaReceberVencimento.EnvioArquivo.RegistroViaAPI), DateTime.MinValue, -1000, CodigoUsuarioLogado);

                                // Flags and tracking match the bank 001 branch: received, sent,
                                // saved, then tracking type 155.
                                liberacaodoc.DocumentoRecebido = true;
                                liberacaodoc.SituacaoRegistro = clsContaReceberVencimento.EnvioArquivo.Enviado;

                                cr.Alterar(CodigoUsuarioLogado, false);

                                clsRastreamento objRastreamentoSucesso = new clsRastreamento();
                                objRastreamentoSucesso.CodigoTipoRastreamento = 155;
                                objRastreamentoSucesso.CodigoContaReceberParcela = codigoContaReceberParcela;
                                objRastreamentoSucesso.DescricaoRastreamento = "Boleto emitido e enviado ao Banco - via API";
                                objRastreamentoSucesso.Inserir(CodigoUsuarioLogado);

                                break;
                            }
                            catch (Exception e2)
                            {
                                if(jaLogouErro == false)
                                    syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha enviando boleto via API", e2.Message, string.Empty);

                                throw new Exception("Erro:" + e2.Message);
                            }
                        }
                    }
                }
                // The model path ends here with an empty string, which means success.
                return "";
            }

            // The component path starts here and applies the same rounding and beneficiary address
            // rules as the model path.
            valor = Math.Round(valor, 2);
			if (codigoEmpresaAdmin == 277)
			{
				enderecos = string.Concat(cConfig.EnderecoEmpresa.ToUpper(), ",   ",
					cConfig.EnderecoNumero.ToUpper(),"   "
                    , cConfig.EnderecoComplemento.ToUpper()
                    ,"   ", 
					cConfig.BairroEmpresa.ToUpper(), "   ", cConfig.CidadeEmpresa.ToUpper(), "   ", cConfig.UFEmpresa.ToUpper(), "   ",
					cConfig.CEPEmpresa.ToUpper(), "   ");
			}
			else
			{
				enderecos = string.Concat(cConfig.EnderecoEmpresa.ToUpper(), ",   ", cConfig.EnderecoNumero.ToUpper(), "   ", cConfig.BairroEmpresa.ToUpper(), "   ", cConfig.CidadeEmpresa.ToUpper(), "   ", cConfig.UFEmpresa.ToUpper(), "   ",
					cConfig.CEPEmpresa.ToUpper(), "   ");
			}
			// The -1 discount rule applies here as well.
			if (valorDesconto == -1)
			{
				valorDesconto = 0;
			}
			// The reissue load runs again on this path, with the same early return for load
			// assembly when the nosso número is missing.
			if (reemissao)
			{
				if (MontagemCarga)
				{
					dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);

					if (dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString().Equals(""))
					{
						HTMLBoleto = string.Empty;
						LinhaDigitavel = string.Empty;
						return string.Concat("Gere um boleto no Contas a Receber do Documento: ", dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString(), ".");
					}
					else
					{
						codigoBanco = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_banco"].ToString());
						codigoCliente = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_cliente"].ToString());
						dataVenc = Convert.ToDateTime(dsContaReceberParcela.Tables[0].Rows[0]["dt_parcela"].ToString());
						numeroDocumento = dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString();
						numeroDocumentoReemissao = Convert.ToString(dsContaReceberParcela.Tables[0].Rows[0]["nr_documento_Reemissao"].ToString());
						nossoNumeroBoleto = dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString();
						valor = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_parcela"].ToString());
						valorDesconto = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_desconto_boleto"].ToString());
					}
				}
				else
				{
					dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);
					codigoBanco = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_banco"].ToString());
					codigoCliente = Convert.ToInt32(dsContaReceberParcela.Tables[0].Rows[0]["cd_cliente"].ToString());
					dataVenc = Convert.ToDateTime(dsContaReceberParcela.Tables[0].Rows[0]["dt_parcela"].ToString());
					numeroDocumento = dsContaReceberParcela.Tables[0].Rows[0]["nr_documento"].ToString();
					numeroDocumentoReemissao = Convert.ToString(dsContaReceberParcela.Tables[0].Rows[0]["nr_documento_Reemissao"].ToString());
					nossoNumeroBoleto = dsContaReceberParcela.Tables[0].Rows[0]["nr_nosso_numero"].ToString();
					valor = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_parcela"].ToString());
					valorDesconto = Convert.ToDecimal(dsContaReceberParcela.Tables[0].Rows[0]["vlr_desconto_boleto"].ToString());
				}
			}
			
			// The certificate rule matches the model path: companies 410, 444 and 422 with bank
			// code 10 load their PFX, or the method throws.
			if ((codigoEmpresaAdmin == 410 || codigoEmpresaAdmin == 444 || codigoEmpresaAdmin == 422) && codigoBanco == 10)
			{
				var pwd = "<CERTIFICATE_PASSWORD>";

				var pathCert = string.Empty;
				if (codigoEmpresaAdmin == 410)
				{
					pathCert = @"C:\inetpub\wwwroot\e-Gestao\lormero.Paginas\Empresas\ESCOLAMODELO\Escola_Modelo.pfx";
				}
				else if (codigoEmpresaAdmin == 444)
				{
					pathCert = @"C:\inetpub\wwwroot\e-Gestao\lormero.Paginas\Empresas\FUNDACAOMODELO\CERTIFICADO.pfx";
				}
				else if (codigoEmpresaAdmin == 422)
				{
					pathCert = @"C:\inetpub\wwwroot\e-Gestao\lormero.Paginas\Empresas\GALMETOR\CERTIFICADO.pfx";
				}

				if (!File.Exists(pathCert))
				{
					syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", string.Empty, "Falha localizando arquivo do certificado digital na emissão do boleto", pathCert);
					throw new Exception("Falha localizando arquivo do certificado digital na emissão do boleto.");
				}

				try
				{
					certificado = new X509Certificate2(pathCert, pwd);

				}
				catch (Exception excecaoCerificado)
				{
					syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha abrindo certificado digital na emissão do boleto: ", excecaoCerificado.Message, pathCert);
					throw new Exception("Falha abrindo certificado digital na emissão do boleto: " + excecaoCerificado.Message);
				}
			}
			
			
			// Failures while reading the bank or setting up the component are logged and returned
			// as "Falha montando dados basicos".
			try
			{
				cb.Codigo = codigoBanco;
				dtCBanco = cb.Pesquisar().Tables[0];
				// The license path is built the same way as on the model path, for example
				// 237-09.conf in the company folder.
				oBol.ArquivoLicenca = Path.Combine(CaminhoFisico + PastaEmpresa, dtCBanco.Rows[0]["nr_banco"].ToString() + "-" + dtCBanco.Rows[0]["nr_carteira"].ToString() + ".conf");
				// If the component reports no license file, the folder is logged and named in the
				// returned message.
				if (oBol.ArquivoLicenca == null)
				{
					syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Arquivo de licena de boleto não encontrado.", CaminhoFisico + PastaEmpresa, string.Empty);
					HTMLBoleto = string.Empty;
					LinhaDigitavel = string.Empty;
					return "Arquivo de licença não encontrado no caminho: \n" + CaminhoFisico + PastaEmpresa;
				}

				var tamanhoCodigoAgencia = 0;
				var tamanhoNossoNumero = 0;
				var tamanhoCodigoCedente = 0;
				var tamanhoContaCorrente = 0;
				tamanhoNossoNumero = (dtCBanco.Rows[0]["nr_nosso_numero"].ToString()).Length;

				tamanhoCodigoCedente = (dtCBanco.Rows[0]["nr_cedente"].ToString()).Length;
				tamanhoContaCorrente = (dtCBanco.Rows[0]["nr_conta"].ToString()).Length;
				tamanhoCodigoAgencia = (dtCBanco.Rows[0]["nr_agencia"].ToString()).Length;

				oBol.CodigoAgencia = (dtCBanco.Rows[0]["nr_agencia"].ToString()).PadLeft(tamanhoCodigoAgencia, Convert.ToChar("0"));
				oBol.NumeroContaCorrente = (dtCBanco.Rows[0]["nr_conta"].ToString()).PadLeft(tamanhoContaCorrente, Convert.ToChar("0"));
				oBol.CodigoCedente = (dtCBanco.Rows[0]["nr_cedente"].ToString()).PadLeft(tamanhoCodigoCedente, Convert.ToChar("0"));
				// The nosso número range is all values with the bank's current number width, as on
				// the model path.
				oBol.InicioNossoNumero = "1".PadLeft(tamanhoNossoNumero, Convert.ToChar("0"));
				oBol.FimNossoNumero = "9".PadLeft(tamanhoNossoNumero, Convert.ToChar("9"));
				
				// Companies other than 131 and 132 get the company logo. For bank 422, companies
				// 300, 286 and 416 use the bank logo instead.
				if (codigoEmpresaAdmin != 131 && codigoEmpresaAdmin != 132)
				{
					oBol.PadroesBoleto.PadroesBoletoEmail.URLLogotipo = CaminhoVirtual + "/" + CaminhoLogotipo;
				}
				
				if (dtCBanco.Rows[0]["nr_banco"].ToString() == "422")
				{
					if (codigoEmpresaAdmin == 300 || codigoEmpresaAdmin == 286 || codigoEmpresaAdmin == 416)
					{
						oBol.PadroesBoleto.PadroesBoletoEmail.URLLogotipo = CaminhoVirtual + "/images/boleto/422.jpg";
					}
				}
				
				oBol.PadroesBoleto.PadroesBoletoEmail.URLImagensCodigoBarras = CaminhoVirtual + "/images/boleto/";
				// Each access to DocumentosCobranca.Add gives the document that the later fields
				// fill and that the HTML generation renders.
				pDocumento = oBol.DocumentosCobranca.Add;
				
			}
			catch (Exception exc3)
			{
				syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha montando dados do boleto", exc3.Message, string.Empty);
				HTMLBoleto = string.Empty;
				LinhaDigitavel = string.Empty;
				return "Falha montando dados basicos: " + exc3.Message;
			}

			try
			{
				// Customer data comes from the installment code, as on the model path, and a
				// failure is returned as a message.
				dsCliente = cContaReceber.PesquisarDadosCliente(codigoContaReceberParcela, false, CodigoUsuarioLogado);
			}
			catch (Exception exc2)
			{
				HTMLBoleto = string.Empty;
				LinhaDigitavel = string.Empty;
				syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha recuperando dados do cliente", exc2.Message, string.Empty);
				return "Falha Recuperando dados do cliente: " + exc2.Message;
			}
			try
			{
				// The payer-name rules differ slightly from the model path: the short-name list
				// has other codes, and there is no variant with the customer code in front.
				if (codigoEmpresaAdmin == 300 || codigoEmpresaAdmin == 286)
				{
					pDocumento.NomeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString() + 
                        " - CNPJ: " + dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString() + " - " +
                        dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + " " +
                        dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString() + 
                        " - " + dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString() + 
                        " - " + dsCliente.Tables[0].Rows[0]["ds_cliente_uf"].ToString();
				}
				else if (codigoEmpresaAdmin == 330 || codigoEmpresaAdmin == 185 || codigoEmpresaAdmin==402 || codigoEmpresaAdmin==258 || codigoEmpresaAdmin==410
                    || codigoEmpresaAdmin == 368 || codigoEmpresaAdmin == 589 || codigoEmpresaAdmin == 621 || codigoEmpresaAdmin == 617 || codigoEmpresaAdmin == 472
                    || codigoEmpresaAdmin == 517 || codigoEmpresaAdmin == 628 || codigoEmpresaAdmin == 629)
				{
					pDocumento.NomeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString();
				}
				else
				{
					pDocumento.NomeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString() + " " +
						dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " +
						dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString();
				}
				// The CNPJ or CPF is chosen by the same raw-length test as on the model path.
				if (dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Length > 11)
				{
					pDocumento.CNPJSacado = EditBox.Formatar(dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", ""), EditBox.FormatList.CNPJ);
				}
				else
				{
					pDocumento.CPFSacado = EditBox.Formatar(dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", "").Trim(), EditBox.FormatList.CPF);
				}
				pDocumento.EnderecoSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString();
				pDocumento.BairroSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim();
				pDocumento.CidadeSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim();
				pDocumento.EstadoSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_uf"].ToString().Trim();
				pDocumento.CepSacado = dsCliente.Tables[0].Rows[0]["ds_cliente_CEP"].ToString().Trim();
				pDocumento.DataDocumento = System.DateTime.Now.ToShortDateString();
				pDocumento.DataVencimento = dataVenc.ToShortDateString();
				// On reissue the stored nosso número is used as it is. On first issue it is the
				// document number read as Int64.
				if (reemissao)
				{
					pDocumento.NumeroDocumento = numeroDocumentoReemissao;
					pDocumento.NossoNumero = nossoNumeroBoleto;
				}
				else
				{
					pDocumento.NumeroDocumento = numeroDocumentoParcela;
					// For example, numeroDocumento 000123 gives nosso número 123. A non-numeric
					// value throws and returns the detailed-data failure message.
					pDocumento.NossoNumero = Convert.ToInt64(numeroDocumento).ToString();
				}
				pDocumento.ValorDocumento = Convert.ToDouble(valor);
				if (cConfig.PermiteConcederDescontoBoleto && valorDesconto > 0)
				{
					// The discount is passed as three name and value pairs (amount formatted #.00,
					// code 1, limit date) through MeusDados.Add.
					pDocumento.MeusDados.Add.Nome = "ValorDesconto1";
					pDocumento.MeusDados.Add.Valor = string.Format("{0:#.00}", valorDesconto);
					pDocumento.MeusDados.Add.Nome = "CodigoDesconto1";
					pDocumento.MeusDados.Add.Valor = "1";
					pDocumento.MeusDados.Add.Nome = "DataLimiteDesconto1";
					pDocumento.MeusDados.Add.Valor = dataVenc.ToShortDateString();
				}
				// The daily rate, cashier instructions, fee, document type, fine and protest
				// follow the same rules and order as on the model path.
				if (cConfig.UtilizaPoliticaJurosMultaPagBoleto)
				{
					pDocumento.PercentualJurosDiaAtraso = Convert.ToDouble(cConfig.JurosMensal) / 30;
				}
				
				dsContaReceberParcela = this.PesquisarDadosBoletoReemissao(codigoContaReceberParcela, CodigoUsuarioLogado);

				pDocumento.PadroesBoleto.InstrucoesCaixa = (dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes"] == DBNull.Value ? string.Empty : dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes"].ToString()) + Environment.NewLine + (dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes_caixa"] == DBNull.Value ? string.Empty : dsContaReceberParcela.Tables[0].Rows[0]["ds_instrucoes_caixa"].ToString());

				if (dtCBanco.Rows[0]["ds_instrucoes"].ToString() != string.Empty)
				{
					pDocumento.PadroesBoleto.InstrucoesCaixa += dtCBanco.Rows[0]["ds_instrucoes"].ToString();
				}
				else {
					pDocumento.PadroesBoleto.InstrucoesCaixa += cConfig.InstrucaoCaixa;
				}
				if (cConfig.CobrancaBoleto)
				{
					pDocumento.ValorDocumento += Convert.ToDouble(this.ReturnValueMoney((cConfig.ValorBoleto != -1 ? cConfig.ValorBoleto : 0), 2));
				}
				if (dtCBanco.Rows[0]["ds_tipo_documento"] == DBNull.Value)
				{
					pDocumento.TipoDocumentoCobranca = "DM";
				}
				else
				{

					pDocumento.TipoDocumentoCobranca = dtCBanco.Rows[0]["ds_tipo_documento"].ToString();
				}
				if (cConfig.Multa > 0 && cConfig.UtilizaPoliticaJurosMultaPagBoleto)
				{
					pDocumento.ValorMultaAtraso = Convert.ToDouble(cConfig.Multa);
				}
				if (cConfig.NumeroPercentualMultaBoleto > 0 && cConfig.UtilizaPoliticaJurosMultaPagBoleto)
				{
					// When a percentage fine is set, it is computed on the value after the fee, so
					// it replaces any fixed fine set just before.
					pDocumento.ValorMultaAtraso = pDocumento.ValorDocumento * Convert.ToDouble(cConfig.NumeroPercentualMultaBoleto / 100);
				}
				if (Convert.ToBoolean(dsCliente.Tables[0].Rows[0]["fg_envio_protesto"]))
				{
					pDocumento.ProtestoDiasUteis = false;
					pDocumento.DiasProtesto = cConfig.DiasProtesto;
				}
			}
			catch (Exception exc)
			{
				syc.RegistraLog("BOLETO", 2, DateTime.Now, "Problema gerando boleto", "00", "Falha montando dados detalhado do boleto", exc.Message, string.Empty);
				HTMLBoleto = string.Empty;
				LinhaDigitavel = string.Empty;
                return "Falha motnando estrutura do boleto: " + exc.Message;
			}
			try
			{
				// The component generates the HTML for the boleto. Its digitable line is then kept
				// with spaces, dots and hyphens removed.
				htmlBoleto = oBol.get_GeraHTMLBoleto(0);

				linhaDigitavelBoleto = pDocumento.LinhaDigitavel.Replace(" ", "").Replace(".", "").Replace("-", "");
			}
			catch (Exception exc)
			{
				HTMLBoleto = string.Empty;
				LinhaDigitavel = string.Empty;
				syc.RegistraLog("BOLETO", 2, DateTime.Now, "Problema gerando boleto", "00", "Falha gerando HTML do boleto", exc.Message, string.Empty);
				return "Falha gerando boleto: " + exc.Message;
			}
			// After the HTML is generated, the installment is marked as received and saved. A
			// failure returns "Falha atualizando boleto".
			clsContaReceber contaReceberBoleto = new clsContaReceber();
			string codigoBarraNumber = Convert.ToString(pDocumento.CodigoBarras);
			try
			{
				contaReceberBoleto.Carregar(codigoContaReceber);

				foreach (clsContaReceberVencimento liberacaodoc in contaReceberBoleto.ContaReceberVencimento)
				{
					if (liberacaodoc.CodigoContaReceberParcela == codigoContaReceberParcela)
					{
                        liberacaodoc.DocumentoRecebido = true;
					}
				}

				contaReceberBoleto.Alterar(CodigoUsuarioLogado, false);
			}
			catch (Exception ex)
			{
				syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha gerando contas a receber associado ao boleto.", ex.Message, string.Empty);

				HTMLBoleto = string.Empty;
				LinhaDigitavel = string.Empty;
				return "Falha atualizando boleto: " + ex.Message;
			}
			// Every patch below is a plain text Replace on the generated HTML. When the exact
			// fragment is not found, the HTML is left unchanged and no error is raised.
			try
			{
				// For company 277 on bank 104 with carteira SIG14, the payment-place text is
				// replaced and the payer's CNPJ is appended after the bold name.
				if (codigoEmpresaAdmin == 277 && dtCBanco.Rows[0]["nr_banco"].ToString() == "104" &&
					dtCBanco.Rows[0]["nr_carteira"].ToString() == "SIG14")
				{
					htmlBoleto = htmlBoleto.Replace("Pagável preferencialmente nas Casas Lotéricas, Agências da Caixa e Rede Bancária", "PREFERENCIALMENTE NAS CASAS LOTÉRICAS ATÉ O VALOR LIMITE.");
					htmlBoleto = htmlBoleto.Replace("size=2><b>" + pDocumento.NomeSacado.ToString(), "size=2><b>" + pDocumento.NomeSacado.ToString() + "&nbsp;&nbsp;CNPJ: " + pDocumento.CNPJSacado.ToString());
				}
				
				// Company 205 on bank 001 with carteira 17, and company 416 on bank 422, get their
				// own payment-place wording and the payer's CNPJ after the name.
				if (codigoEmpresaAdmin == 205 && dtCBanco.Rows[0]["nr_banco"].ToString() == "001" &&
					dtCBanco.Rows[0]["nr_carteira"].ToString() == "17")
				{
					htmlBoleto = htmlBoleto.Replace("Até o vencimento pagável em qualquer banco do sistema de compensação", "Pagável em qualquer banco até o vencimento. Após, atualize o boleto no site bb.com.br.");
					htmlBoleto = htmlBoleto.Replace("size=2><b>" + pDocumento.NomeSacado.ToString(), "size=2><b>" + pDocumento.NomeSacado.ToString() + "&nbsp;&nbsp;CNPJ: " + pDocumento.CNPJSacado.ToString());
				}

				if (codigoEmpresaAdmin == 416 && dtCBanco.Rows[0]["nr_banco"].ToString() == "422")
				{
					htmlBoleto = htmlBoleto.Replace("Até o vencimento pagável em qualquer banco do sistema de compensação", "Pagável em qualquer Banco do Sistema de Compensação.");
					htmlBoleto = htmlBoleto.Replace("size=2><b>" + pDocumento.NomeSacado.ToString(), "size=2><b>" + pDocumento.NomeSacado.ToString() + "&nbsp;&nbsp;CNPJ: " + pDocumento.CNPJSacado.ToString());
				}

				// For bank 422, an empty instruction cell is replaced with a table that states the
				// daily interest amount. For example, 0.1% on 300.00 gives 0.30.
				if (dtCBanco.Rows[0]["nr_banco"].ToString() == "422")
				{
					htmlBoleto = htmlBoleto.Replace("<td width=100% height=100 colspan=5 valign=top><font face=\"Times New Roman\" size=2>&nbsp;</font></td>",
						
							"<td valign=top width=562 colspan=6 rowspan=4>"+
							  "<table border=0 cellpadding=0 cellspacing=0 width=100%>"+

								"<tr>"+
									"<td align=left valign=top width=100%>"+
									"<font face=\"Times New Roman\" size=1>"+
									"<b>Instruções (texto de responsabilidade do beneficiário)</b></font></td>"+
								"</tr>"+
								"<tr>"+
									"<td align=left valign=top width=100%>"+
										"<font face=\"Times New Roman\" size=1>"+
										"<b>Após o Vencimento Cobrar Juros de " + Math.Round(pDocumento.PercentualJurosDiaAtraso * pDocumento.ValorDocumento / 100, 2) + " ao Dia</b><br>" +
										"</font>" +
									"</td>" +
								"</tr>" +
							  "</table>" +
							"</td>");
				}

				// Companies 351 and 346 on bank 033 with carteira ECR get a delivery-receipt
				// table, filled from the component and the document, inserted at the start of the
				// body.
				if (codigoEmpresaAdmin == 351 || codigoEmpresaAdmin == 346)
				{
					if (dtCBanco.Rows[0]["nr_banco"].ToString() == "033" &&
						dtCBanco.Rows[0]["nr_carteira"].ToString() == "ECR")
					{
						string boleto2033 = "<table border=0 cellpadding=0 cellspacing=0 border=0 height=38 width=640><tr>" +
 " <td valign=bottom width=149><p align=center><img src=\"https://www.lormero.example/sistema/images/boleto/033.jpg\" width=\"149\" height=\"38\"></p></td>" +
"<td valign=\"bottom\" width=\"180\">" +
"<p align=center><font face=\"Times New Roman\" size=5>|</font><font face=\"Times New Roman\" size=4><b>033-7</b></font><font face=\"Times New Roman\" size=5>|</font></p></td>" +
"<td valign=bottom width=460><p align=right><font face=\"Times New Roman\" size=3>&nbsp;&nbsp;&nbsp;&nbsp;Comprovante de Entrega</font></td>" +
"</tr></table>" +
"<table border=1 cellpadding=1 cellspacing=0 width=640 style=\"border-bottom: none;\">" +
"<tr>" +
"<td colspan=3 width=320><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Beneficiário</font></td></tr><tr><td width=100%><font size=2><b><#NomeCedente></b></font></td></tr></table></td>" +
"<td width=168><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Agência/Código Beneficiário</font></td></tr><tr><td width=100%><p align=center><font size=2><b><#AgenciaCodigoCedente></b></font></td></tr></table></td>" +
"</tr>" +
"<tr>" +
"<td width=320 colspan=3><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Pagador</font></td></tr><tr><td width=100%><font size=2><b><#NomeSacado></b></font></td></tr></table></td>" +
		"<td width=146><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Nosso Número</font></td></tr><tr><td width=100%><p align=center><font size=2><b><#NossoNumeroExibicao></b></font></td></tr></table></td>" +
"</tr>" +
"<tr>" +
"<td width=146><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Vencimento</font></td></tr><tr><td width=100%><p align=center><font size=2><b><#Vencimento></b></font></td></tr></table></td>" +
"<td width=168><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Número do Documento</font></td></tr><tr><td width=100%><p align=center><font size=2><b><#NumeroDocumento></b></font></td></tr></table></td>" +
"<td width=66><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Espécie</font></td></tr><tr><td width=100%><p align=center><font size=2><b><#Moeda></b></font></td></tr></table></td>" +
"<td width=168><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Valor do Documento</font></td></tr><tr><td width=100%><p align=center><font size=2><b><#ValorDocumentoExibicao></b></font></td></tr></table></td>" +
	"</tr>" +
"<table border=1 cellpadding=1 cellspacing=0 width=640 style=\"border-bottom: none; border-top: none;\">" +
"<tr>" +
"<td width=23%><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Recebemos o Titulo</font></td></tr><tr><td width=100%><p align=left><font size=2><b>com as características acima</b></font></td></tr></table></td>" +
"<td width=10%><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Data</font></td></tr><tr><td width=100%><p align=left><font size=2><b>&nbsp;</b></font></td></tr></table></td>" +
"<td width=15%><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Assinatura</font></td></tr><tr><td width=100%><p align=left><font size=2><b>&nbsp;</b></font></td></tr></table></td>" +
"<td width=10%><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Data</font></td></tr><tr><td width=100%><p align=left><font size=2><b>&nbsp;</b></font></td></tr></table></td>" +
"<td width=15%><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Assinatura</font></td></tr><tr><td width=100%><p align=left><font size=2><b>&nbsp;</b></font></td></tr></table></td>" +
"</tr>" +
	"</table>" +
"<table border=1 cellpadding=1 cellspacing=0 width=640 style=\"border-top: none;\">" +
"<tr>" +
"<td width=80%><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Local de Pagamento</font></td></tr><tr><td width=100%><p align=left><font size=2><b>PAGAR PREFERENCIALMENTE NO GRUPO SANTANDER</b></font></td></tr></table></td>" +
"<td width=20%><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font size=1>Data do Processamento</font></td></tr><tr><td width=100%><p align=center><font size=2><b><#Data></b></font></td></tr></table></td>" +
"</tr>" +
"</table>" +
	"</table>" +
"<table border=0 cellpadding=0 cellspacing=0 width=640><tr><td nowrap height=25 valign=bottom><font face=\"Times New Roman\" size=1>---------------------------------------------------------------------------------------------------------------------------------------------------------------- Corte Aqui ------------------------------</font></td></tr></table>" +
"";

				// Each <#...> marker is replaced once with the matching value. The beneficiary
				// CNPJ is formatted through EditBox.
				boleto2033 = boleto2033.Replace("<#NomeCedente>", oBol.NomeCedente + " - CNPJ: " + EditBox.Formatar(oBol.CnpjCpfCedente.ToString(), EditBox.FormatList.CNPJ));
					boleto2033 = boleto2033.Replace("<#AgenciaCodigoCedente>", oBol.CodigoAgencia + "/" + oBol.CodigoCedente);
					boleto2033 = boleto2033.Replace("<#NossoNumeroExibicao>", pDocumento.NossoNumero);
					boleto2033 = boleto2033.Replace("<#NomeSacado>", pDocumento.NomeSacado);
					boleto2033 = boleto2033.Replace("<#Vencimento>", pDocumento.DataVencimento);
					boleto2033 = boleto2033.Replace("<#NumeroDocumento>", pDocumento.NumeroDocumento);
					boleto2033 = boleto2033.Replace("<#Moeda>", "R$");
					// The value uses the n2 format of the current culture, so 1234.5 appears with
					// a group separator and 2 decimals.
					boleto2033 = boleto2033.Replace("<#ValorDocumentoExibicao>", string.Format("{0:n2}",Convert.ToDecimal(pDocumento.ValorDocumento)).ToString());
					boleto2033 = boleto2033.Replace("<#Data>", pDocumento.DataDocumento);

				htmlBoleto = htmlBoleto.Replace("<body>", "<body> <table border=0 cellpadding=0 cellspacing=0 width=640>" +
						boleto2033 +
						"</table>");
						}
				}
				
				// For bank 237 with carteira 09, company 304 gets a replaced payment-place text,
				// the sacador avalista line and the CIP cell removed.
				if (codigoEmpresaAdmin == 304 && dtCBanco.Rows[0]["nr_banco"].ToString() == "237" && dtCBanco.Rows[0]["nr_carteira"].ToString() == "09")
				{
					htmlBoleto = htmlBoleto.Replace("Pagável preferencialmente em qualquer agência BRADESCO", "Pagável preferencialmente na rede Bradesco ou Bradesco Expresso");
					htmlBoleto = htmlBoleto.Replace("Sacador/Avalista&nbsp;&nbsp;<b></b>", "Sacador/Avalista&nbsp;&nbsp;<b>" + cConfig.RazaoSocialEmpresa + " - CNPJ: " + cConfig.NumeroCnpj + "<br>" + enderecos + "</b>");

					htmlBoleto = htmlBoleto.Replace("<td valign=top width=3 style=\"border-width:2;border-style:solid;border-color:white white white black;\">&nbsp;</td><td valign=top width=27><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td align=left valign=top width=100%><font face=\"Times New Roman\" size=1>CIP</font></td></tr><tr><td align=center valign=middle width=100%><font face=\"Times New Roman\" size=1><b>000</b></font></td></tr></table></td>", "");
					htmlBoleto = htmlBoleto.Replace("size=1><b>8650</b></font>", "size=1><b>00018</b></font>");
				}
				else if (codigoEmpresaAdmin == 238 && dtCBanco.Rows[0]["nr_banco"].ToString() == "237" && dtCBanco.Rows[0]["nr_carteira"].ToString() == "09")
				{

					htmlBoleto = htmlBoleto.Replace("CYNOVEX TECNOLOGIA S/A", "UNICRED FLORIANOPOLIS");
					htmlBoleto = htmlBoleto.Replace("11.111.111/0001-11", "022.222.222/0002-22 <BR> Rua Exemplo, 100, Centro CEP: 00000-000 - Cidade Exemplo - UF");

					htmlBoleto = htmlBoleto.Replace("Pagável preferencialmente em qualquer agência BRADESCO", "Pagável preferencialmente na rede Bradesco ou Bradesco Expresso");
					htmlBoleto = htmlBoleto.Replace("Sacador/Avalista&nbsp;&nbsp;<b></b>", "Sacador/Avalista&nbsp;&nbsp;<b>" + cConfig.RazaoSocialEmpresa + " - CNPJ: " + cConfig.NumeroCnpj + "<br>" + enderecos + "</b>");
					htmlBoleto = htmlBoleto.Replace("<td valign=top width=3 style=\"border-width:2;border-style:solid;border-color:white white white black;\">&nbsp;</td><td valign=top width=27><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td align=left valign=top width=100%><font face=\"Times New Roman\" size=1>CIP</font></td></tr><tr><td align=center valign=middle width=100%><font face=\"Times New Roman\" size=1><b>000</b></font></td></tr></table></td>", "");
				}
				else
				{
					// All other setups get an "Endereço Beneficiário" row inserted before two
					// exact fragments. These fragments contain \r\n, so they only match HTML with
					// CRLF line breaks.
					htmlBoleto = htmlBoleto.Replace("<tr>\r\n<td width=356 colspan=3><table border=0 cellpadding=0 cellspacing=0 width=100%>\r\n<tr>\r\n<td width=100%><font face=\"Times New Roman\" size=1>", "<tr>" +
						"<td width=356 colspan=5>" +
						"<table border=0 cellpadding=0 cellspacing=0 width=100%>" +
						"<tr>" +
						"<td align=left valign=top width=100%><font face=\"Times New Roman\" size=1>Endereço Beneficiário</font></td>" +
						"</tr><tr><td align=left valign=middle width=100%><font face=\"Times New Roman\" size=1><b>" + enderecos + "</b></font></td></tr></table></td></tr><tr>" +
						"<td width=356 colspan=3><table border=0 cellpadding=0 cellspacing=0 width=100%>" +
						"<tr>" +
						"<td width=100%><font face=\"Times New Roman\" size=1>");
					htmlBoleto = htmlBoleto.Replace("<tr>\r\n<td valign=top width=95><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td align=left valign=top width=100%><font face=\"Times New Roman\" size=1>Data Documento", "<tr>" +
						"<td colspan=7 valign=top width=562>" +
						"<table border=0 cellpadding=0 cellspacing=0 width=100%>" +
						"<tr>" +
						"<td align=left valign=top width=100%><font face=\"Times New Roman\" size=1>Endereço Beneficiário</font></td>" +
						"</tr><tr><td align=left valign=middle width=100%><font face=\"Times New Roman\" size=1><b>" + enderecos + "</b></font></td></tr></table></td></tr><tr>" +
						"<td valign=top width=95><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td align=left valign=top width=100%><font face=\"Times New Roman\" size=1>Data Documento");
				}
				
				// A positive discount fills the two empty discount cells, formatted #.00. For
				// example, 12.5 shows as 12.50 with the current culture's separator.
				if (cConfig.PermiteConcederDescontoBoleto)
				{
					if (valorDesconto > 0)
					{
						htmlBoleto = htmlBoleto.Replace(@"<td width=100%><font face=""Times New Roman"" size=1>(-) Desconto</font></td>  " + System.Environment.NewLine +
							@"</tr>" + System.Environment.NewLine +
							@"<tr>" + System.Environment.NewLine +
							@"<td width=100%><p align=center><font face=""Times New Roman"" size=2><b>&nbsp;</b></font></td>"
						, @"<td width=100%><font face=""Times New Roman"" size=1>(-) Desconto</font></td>" + System.Environment.NewLine +
							@"</tr>" + System.Environment.NewLine +
							@"<tr>" + System.Environment.NewLine +
							@"<td width=100%><p align=center><font face=""Times New Roman"" size=2><b>" + String.Format("{0:#.00}", valorDesconto) + "</b></font></td>");

						htmlBoleto = htmlBoleto.Replace(@"<td valign=top width=168><font face=""Times New Roman"" size=1>(-) Desconto&nbsp;&nbsp;<b>&nbsp;</b></font></td></tr>", @"<td valign=top width=168><font face=""Times New Roman"" size=1>(-) Desconto&nbsp;&nbsp;<b>" + String.Format("{0:#.00}", valorDesconto) + "</b></font></td></tr>");
					}
				}
				// A print button, hidden when printing by an @media print rule, is added at the
				// top of the body. For companies 351 and 346 outside load assembly, it is inserted
				// at <body>; otherwise at <body> followed by two CRLFs.
				if (codigoEmpresaAdmin == 351 || codigoEmpresaAdmin == 346)
				{
					if(MontagemCarga == false)
					{
						htmlBoleto = htmlBoleto.Replace("<body>", @"<body>
<form> <input class=""no-print"" type=""button"" value=""Clique aqui para imprimir"" onclick=""window.print();return false;"" /> </form> <table border=0 cellpadding=0 cellspacing=0 width=640><tr><td nowrap height=25 valign=bottom><font face=""Times New Roman"" size=1>---------------------------------------------------------------------------------------------------------------------------------------------------------------- Corte Aqui ------------------------------</font></td></tr></table>

");
						htmlBoleto = htmlBoleto.Replace("</style>", "@media print{ .no-print, .no-print *{display: none !important;}}</style>");
					}else {
						htmlBoleto = htmlBoleto.Replace("<body>\r\n\r\n", "<body>\r\n\r\n<form> <input class=\"no-print\" type=\"button\" value=\"Clique aqui para imprimir\" onclick=\"window.print();return false;\" /> </form> <table border=0 cellpadding=0 cellspacing=0 width=640><tr><td nowrap height=25 valign=bottom><font face=\"Times New Roman\" size=1>---------------------------------------------------------------------------------------------------------------------------------------------------------------- Corte Aqui ------------------------------</font></td></tr></table>\r\n\r\n");
						htmlBoleto = htmlBoleto.Replace("</style>", "@media print{ .no-print, .no-print *{display: none !important;}}</style>");
					}
				}else {
					htmlBoleto = htmlBoleto.Replace("<body>\r\n\r\n", "<body>\r\n\r\n<form> <input class=\"no-print\" type=\"button\" value=\"Clique aqui para imprimir\" onclick=\"window.print();return false;\" /> </form> <table border=0 cellpadding=0 cellspacing=0 width=640><tr><td nowrap height=25 valign=bottom><font face=\"Times New Roman\" size=1>---------------------------------------------------------------------------------------------------------------------------------------------------------------- Corte Aqui ------------------------------</font></td></tr></table>\r\n\r\n");
					htmlBoleto = htmlBoleto.Replace("</style>", "@media print{ .no-print, .no-print *{display: none !important;}}</style>");
				}
				
				// For company 235 on bank 341, the fixed prefix in the HTML is replaced by the
				// configured company name.
				if (codigoEmpresaAdmin == 235 && dtCBanco.Rows[0]["nr_banco"].ToString().Equals("341"))
				{
					htmlBoleto = htmlBoleto.Replace("ZALVEDOR COSMETICOS", cConfig.RazaoSocialEmpresa);
				}
				// A <center> tag inserted right after <head> centers the page.
				htmlBoleto = htmlBoleto.Replace("<head>", "<head><center>");
				
				// When the bank prints a stub, a receipt section with the beneficiary, value,
				// document number, due date and payer is appended before </body>.
				if (Convert.ToBoolean(dtCBanco.Rows[0]["fg_imprime_canhoto_boleto"]))
				{
					htmlBoleto = htmlBoleto.Replace("</body>",
						"<td width=230 valign=top><p align=center><font face=\"Times New Roman\" size=1>Autenticação Mecânica</font></td></tr></table><table border=0 cellpadding=0 cellspacing=0 width=640><tr><td nowrap height=25 valign=bottom><font face=\"Times New Roman\" size=1>---------------------------------------------------------------------------------------------------------------------------------------------------------------- Corte Aqui ------------------------------</font></td></tr></table><table border=1 cellpadding=1 cellspacing=0 width=640><tr id=\"tr1\" runat=\"server\">" +
							"<td colspan=3 width=356>" +
							"<table border=0 cellpadding=0 cellspacing=0 width=100%><tr>" +
							"<td colspan=6 valign=top width=562><font face=\"Times New Roman\" size=2>Recebemos de " + oBol.NomeCedente + ", boleto de cobrança de acordo com os dados mencionados ao lado &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></td>" +
							"</tr>" +
							"</table>" +
							"</td>" +
							"<td width=132><table border=0 cellpadding=0 cellspacing=0 width=100%><tr><td width=100%><font face=\"Times New Roman\" size=1>(=) Valor do Documento</font></td></tr>" +
							"<tr><td width=100%>" +
							"<p align=center><font face=\"Times New Roman\" size=2><b>" + Convert.ToDecimal(pDocumento.ValorDocumento) + "<br><br></b></font></p>" +
							"</td></tr></table></td><td width=132>" +
							"<table border=0 cellpadding=0 cellspacing=0 width=100%><tr>" +
							"<td width=100%><font face=\"Times New Roman\" size=1>Número do Documento</font></td>" +
							"</tr><tr><td width=100%>" +
							"<p align=center><font face=\"Times New Roman\" size=2><b>" + Convert.ToString(pDocumento.NumeroDocumento) + "<br><br></b></font></p>" +
							"</td></tr></table></td>" +
							"</tr>" +
							"<tr><td width=152>" +
							"<table border=0 cellpadding=0 cellspacing=0 width=100%><tr>" +
							"<td width=100%><font face=\"Times New Roman\" size=1>Data de Recebimento</font></td>" +
							"</tr><tr><td width=100%>" +
							"<p align=center><font face=\"Times New Roman\" size=2><b>__/__/____<br><br></b></font></p></td></tr></table>" +
							"</td><td width=356 colspan=3>" +
							"<table border=0 cellpadding=0 cellspacing=0 width=100%><tr>" +
							"<td width=100%><font face=\"Times New Roman\" size=1>Identificação e assinatura do recebedor</font>" +
							"</td></tr><tr><td width=100%><font face=\"Times New Roman\" size=2><b><br />.....................................................................<br><br></b></font>" +
							"</td></tr></table></td><td width=100><table border=0 cellpadding=0 cellspacing=0 width=100%><tr>" +
							"<td width=100%><font face=\"Times New Roman\" size=1>Vencimento</font></td>" +
							"</tr>" +
							"<tr><td width=100%>" +
							"<p align=center><font face=\"Times New Roman\" size=2><b>" + Convert.ToString(pDocumento.DataVencimento) + "<br><br></b></font>" +
							"</td></tr>" +
							"</table></td></tr><tr>" +
							"<td width=640 colspan=7 valign=bottom><table border=0 cellpadding=0 cellspacing=0 width=100%><tr>" +
							"<td width=562><font face=\"Times New Roman\" size=1>Destinatário</font></td>" +
							"</tr><tr><td width=100%>" +
							"<p align=center><font face=\"Times New Roman\" size=2><b>&nbsp;&nbsp;" + Convert.ToString(pDocumento.NomeSacado) + "<br><br></b></font></p></td>" +
							"</tr></table>" +
							"</td></tr></table></body>");
				}
			}
			catch (Exception exc)
			{
				// Failures while patching the HTML are logged and returned; the HTML is not handed
				// back.
				syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Falha detalhando informações de multa e juros", exc.Message, string.Empty);
				HTMLBoleto = string.Empty;
				LinhaDigitavel = string.Empty;
				return "Falha adicionando informações no boleto: " + exc.Message;
			}
			
			//Geração de Boleto Atravez da API
			if ((codigoEmpresaAdmin == 410 || codigoEmpresaAdmin == 422 || codigoEmpresaAdmin == 444) && codigoBanco == 10 && reemissao == false)
			{
				TicketEndpointService ticketservice = new TicketEndpointService();
				ticketservice.Url = "https://ymbdlb.santander.com.br/dl-ticket-services/TicketEndpointService";

				try
				{
					ticketservice.ClientCertificates.Add(certificado);

					ticketRequest ts_ticketRequest = new ticketRequest();
					ts_ticketRequest.expiracao = 100;
					ts_ticketRequest.sistema = "YMB";

					ticketRequestEntry entry0 = new ticketRequestEntry();
					entry0.key = "CONVENIO.COD-BANCO"; entry0.value = "0033";

					ticketRequestEntry entry1 = new ticketRequestEntry();
					entry1.key = "CONVENIO.COD-CONVENIO";
					entry1.value = dtCBanco.Rows[0]["nr_cedente"].ToString().Trim().Replace("-", "").PadLeft(9, Convert.ToChar("0"));

					ticketRequestEntry entry2 = new ticketRequestEntry();
					entry2.key = "PAGADOR.TP-DOC";
					if (dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Length > 11)
					{
						entry2.value = "02";
					}
					else
					{
						entry2.value = "01";
					}

					ticketRequestEntry entry3 = new ticketRequestEntry();
					entry3.key = "PAGADOR.NUM-DOC";
					if (dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Length > 11)
					{
						entry3.value = "0" + dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", "");
					}
					else
					{
						entry3.value = "0000" + dsCliente.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString().Trim().Replace(".", "").Replace("-", "").Replace("/", "").Trim();
					}


					ticketRequestEntry entry4 = new ticketRequestEntry();
					entry4.key = "PAGADOR.NOME";
					if (dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString().Length > 40)
					{
						entry4.value = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString().Substring(0, 40);
					}
					else
					{
						entry4.value = dsCliente.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString();
					}


					ticketRequestEntry entry5 = new ticketRequestEntry();
					entry5.key = "PAGADOR.ENDER";
					if (Convert.ToString(dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString()).Length > 40)
					{
						entry5.value = Convert.ToString(dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString()).Substring(0, 40);
					}
					else
					{
						entry5.value = Convert.ToString(dsCliente.Tables[0].Rows[0]["ds_cliente_endereco"].ToString() + ", " + dsCliente.Tables[0].Rows[0]["ds_cliente_endereco_numero"].ToString());
					}

					ticketRequestEntry entry6 = new ticketRequestEntry();
					entry6.key = "PAGADOR.BAIRRO";
					if (dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim().Length > 30)
					{
						entry6.value = dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim().Substring(0, 30);
					}
					else
					{
						entry6.value = dsCliente.Tables[0].Rows[0]["ds_cliente_bairro"].ToString().Trim();
					}

					ticketRequestEntry entry7 = new ticketRequestEntry();
					entry7.key = "PAGADOR.CIDADE";
					if (dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim().Length > 20)
					{
						entry7.value = dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim().Substring(0, 20);
					}
					else
					{
						entry7.value = dsCliente.Tables[0].Rows[0]["ds_cliente_municipio"].ToString().Trim();
					}

					ticketRequestEntry entry8 = new ticketRequestEntry();
					entry8.key = "PAGADOR.UF";
					entry8.value = dsCliente.Tables[0].Rows[0]["ds_cliente_uf"].ToString().Trim();

					ticketRequestEntry entry9 = new ticketRequestEntry();
					entry9.key = "PAGADOR.CEP";
					entry9.value = dsCliente.Tables[0].Rows[0]["ds_cliente_CEP"].ToString().Trim();

					ticketRequestEntry entry10 = new ticketRequestEntry();
					entry10.key = "TITULO.NOSSO-NUMERO";
					// Here the nosso número and own number come from the component document, not
					// from a model.
					if (reemissao)
					{
						entry10.value = pDocumento.NossoNumero;
					}
					else
					{
						entry10.value = pDocumento.NossoNumero;
					}

					ticketRequestEntry entry11 = new ticketRequestEntry();
					entry11.key = "TITULO.SEU-NUMERO";
					entry11.value = pDocumento.NumeroDocumento;

					ticketRequestEntry entry12 = new ticketRequestEntry();
					entry12.key = "TITULO.DT-VENCTO";
					entry12.value = dataVenc.ToString("ddMMyyyy");

					ticketRequestEntry entry13 = new ticketRequestEntry();
					entry13.key = "TITULO.DT-EMISSAO";
					entry13.value = System.DateTime.Now.ToString("ddMMyyyy");

					ticketRequestEntry entry14 = new ticketRequestEntry();
					entry14.key = "TITULO.ESPECIE";
					entry14.value = "04";

					ticketRequestEntry entry15 = new ticketRequestEntry();
					entry15.key = "TITULO.VL-NOMINAL";
					// The nominal value is built with the same rule as on the model path, for
					// example 150,5 giving 000000000015050.
					string dd = valor.ToString();

					if (dd.IndexOf(".") > -1 || dd.IndexOf(",") > -1)
					{
						if (dd.IndexOf(",") > -1)
						{
							String _decimais = "";
							_decimais = dd.Substring(dd.IndexOf(",") + 1).Trim();
							if (_decimais.Length < 2)
							{
								_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
							}
							dd = dd.Substring(0, dd.IndexOf(",")) + _decimais;
						}
						else if (dd.IndexOf(".") > -1)
						{
							String _decimais = "";
							_decimais = dd.Substring(dd.IndexOf(".") + 1).Trim();
							if (_decimais.Length < 2)
							{
								_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
							}
							dd = dd.Substring(0, dd.IndexOf(".")) + _decimais;
						}
					}
					else
					{
						dd = dd + "00";
					}
					entry15.value = dd.PadLeft(15, Convert.ToChar("0"));

					ticketRequestEntry entry16 = new ticketRequestEntry();
					entry16.key = "TITULO.PC-MULTA";

					

					ticketRequestEntry entry17 = new ticketRequestEntry();
					entry17.key = "TITULO.QT-DIAS-MULTA";
					// The fine percentage is computed from the fixed fine and the value, as on the
					// model path; for example, 2.00 on 100.00 is sent as 00200.
					if (cConfig.Multa > 0 && cConfig.UtilizaPoliticaJurosMultaPagBoleto)
					{
						decimal multa = 0;

						multa = decimal.Round(cConfig.Multa / valor * 100, 2);

						string dm = multa.ToString();

						if (dm.IndexOf(".") > -1 || dm.IndexOf(",") > -1)
						{
							if (dm.IndexOf(",") > -1)
							{
								String _decimais = "";
								_decimais = dm.Substring(dm.IndexOf(",") + 1).Trim();
								if (_decimais.Length < 2)
								{
									_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
								}
								dm = dm.Substring(0, dm.IndexOf(",")) + _decimais;
								dm = dm.PadLeft(5, Convert.ToChar("0"));
							}
							else if (dm.IndexOf(".") > -1)
							{
								String _decimais = "";
								_decimais = dm.Substring(dm.IndexOf(".") + 1).Trim();
								if (_decimais.Length < 2)
								{
									_decimais = _decimais.PadRight(2, Convert.ToChar("0"));
								}
								dm = dm.Substring(0, dm.IndexOf(".")) + _decimais;
								dm = dm.PadLeft(5, Convert.ToChar("0"));
							}
						}
						else
						{
							dm = dm + "00";
						}
						entry16.value = dm;
						entry17.value = "05";
					}
					else
					{
						entry16.value = "00000";
						entry17.value = "00";
					}

					ticketRequestEntry entry18 = new ticketRequestEntry();
					entry18.key = "TITULO.TP-DESC";
					entry18.value = "0";

					ticketRequestEntry entry19 = new ticketRequestEntry();
					entry19.key = "TITULO.VL-DESC";
					entry19.value = "000000000000000";

					ticketRequestEntry entry20 = new ticketRequestEntry();
					entry20.key = "TITULO.TP-PROTESTO";
					entry20.value = "0";

					ticketRequestEntry entry21 = new ticketRequestEntry();
					entry21.key = "TITULO.QT-DIAS-PROTESTO";
					entry21.value = "0";

					ticketRequestEntry entry22 = new ticketRequestEntry();
					entry22.key = "TITULO.QT-DIAS-BAIXA";
					entry22.value = "90";

					ticketRequestEntry entry23 = new ticketRequestEntry();
					entry23.key = "TITULO.TP-PAGAMENTO";
					entry23.value = "1";

					ts_ticketRequest.dados = new ticketRequestEntry[] {entry0,
                        entry1,
                        entry2,
							entry3,
							entry4,
							entry5,
							entry6,
							entry7,
							entry8,
							entry9,
							entry10,
							entry11,
							entry12,
							entry13,
							entry14,
							entry15,
							entry16,
							entry17,
							entry18,
							entry19,
							entry20,
							entry21,
							entry22,
							entry23};

					ticketResponse ResponseTicket = ticketservice.create(ts_ticketRequest);

					var CobrancaSantanderService = new lormero.Negocio.objSantanderBoleto.CobrancaV3EndpointService();
					CobrancaSantanderService.Url = "https://ymbcash.santander.com.br/ymbsrv/CobrancaV3EndpointService";
					CobrancaSantanderService.ClientCertificates.Add(certificado);
					lormero.Negocio.objSantanderBoleto.tituloGenericRequest tituloventure = new lormero.Negocio.objSantanderBoleto.tituloGenericRequest();
					tituloventure.dtNsu = System.DateTime.Now.ToString("ddMMyyyy");
					// Each company sends its own station code. Any other company would leave the
					// station unset, but the condition above admits only these three.
					if (codigoEmpresaAdmin == 410)
					{
						tituloventure.estacao = "<SANTANDER_STATION_A>";
					}
					else if (codigoEmpresaAdmin == 422)
					{
						tituloventure.estacao = "<SANTANDER_STATION_B>";
					}
					else if (codigoEmpresaAdmin == 444)
					{
						tituloventure.estacao = "<SANTANDER_STATION_C>";
					}
					tituloventure.ticket = ResponseTicket.ticket;

					var chavecnab = new System.Configuration.AppSettingsReader();
					// The environment test is the same 28-character prefix check: test NSU and
					// ambiente T unless the prefix matches.
					var ds_Hash = chavecnab.GetValue("lormero.ConexaoBaseDeDados", typeof(System.String)).ToString().Substring(0, 28);

					if (!ds_Hash.Equals("<PRODUCTION_CONNECTION_PREFIX>"))
					{
						tituloventure.nsu = "TST00000000000100002";
						tituloventure.tpAmbiente = "T";
					}
					else
					{
						tituloventure.nsu = "00000000000000000002";
						tituloventure.tpAmbiente = "P";
					}

					tituloGenericResponse responseTitulo = CobrancaSantanderService.registraTitulo(tituloventure);
					
					// A non-00 situacao is logged, recorded as tracking type 156 and thrown, using
					// the document's nosso número without its last character.
					if (responseTitulo.situacao != "00")
					{
						syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto via API Santander", "00", string.Empty, "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro + " - Ambiente: " + responseTitulo.tpAmbiente, Convert.ToInt64(pDocumento.NossoNumero.Substring(0, pDocumento.NossoNumero.Length - 1)).ToString());

						clsRastreamento objRastreamento = new clsRastreamento();
						objRastreamento.CodigoTipoRastreamento = 156;
						objRastreamento.CodigoContaReceberParcela = codigoContaReceberParcela;
						try
						{
							objRastreamento.DescricaoRastreamento = "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro +
							" - Ambiente: " + responseTitulo.tpAmbiente;
							objRastreamento.Inserir(CodigoUsuarioLogado);
						}
						catch (Exception exc)
						{
							syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", "Problema gerando rastreamento da falha do registro do boleto via API", "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro +
							" - Ambiente: " + responseTitulo.tpAmbiente + " " + exc.Message, Convert.ToInt64(pDocumento.NossoNumero.Substring(0, pDocumento.NossoNumero.Length - 1)).ToString());
							throw new Exception("Problema gerando rastreamento da falha do registro do boleto via API: " + "Codigo: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro +
							" - Ambiente: " + responseTitulo.tpAmbiente + " " + exc.Message);
						}

						throw new Exception("Problema no registro do boleto API Santander: " + responseTitulo.situacao + " - Descrição: " + responseTitulo.descricaoErro);
					}

					syc.RegistraLog("BOLETO", 0, DateTime.Now, "Boleto Gerado com sucesso: API Santander", "00", "codigo: " + responseTitulo.situacao + " - descricao: " + responseTitulo.descricaoErro + " Ambiente: " + responseTitulo.tpAmbiente, "Registrado API Santander", Convert.ToInt64(pDocumento.NossoNumero.Substring(0, pDocumento.NossoNumero.Length - 1)).ToString());
					// On success the nosso número, without its last character, is marked as
					// registered via API.
					AtualizaStatus(codigoBanco, Convert.ToInt64(pDocumento.NossoNumero.Substring(0, pDocumento.NossoNumero.Length - 1)).ToString(), Convert.ToInt32(clsContaReceberVencimento.EnvioArquivo.RegistroViaAPI), DateTime.MinValue, -1000, CodigoUsuarioLogado);
				}
				catch (Exception exc2)
				{
					syc.RegistraLog("BOLETO", 1, DateTime.Now, "Problema gerando boleto", "00", string.Empty, exc2.Message, string.Empty);
					throw new Exception(exc2.Message);
				}
			}
						
			// Load assembly adds a print button and a cut line right after <body>.
			if (MontagemCarga)
			{
				htmlBoleto = htmlBoleto.Replace("<body>", "<body>" + System.Environment.NewLine +
					@"<form> <input class=""no-print"" type=""button"" value=""Clique aqui para imprimir"" onclick=""window.print();return false;"" /> </form> <table border =0 cellpadding=0 cellspacing=0 width=640><tr><td nowrap height=25 valign=bottom><font face=""Times New Roman"" size=1>---------------------------------------------------------------------------------------------------------------------------------------------------------------- Corte Aqui ------------------------------</font></td></tr></table>" + System.Environment.NewLine);
			}

			// On the component path, the patched HTML and the digitable line with only its digits
			// are returned, and an empty string means success.
			HTMLBoleto = htmlBoleto;
			LinhaDigitavel = linhaDigitavelBoleto;
			oBol = null;
			return "";
		}

		#endregion
	}
    #endregion
}
