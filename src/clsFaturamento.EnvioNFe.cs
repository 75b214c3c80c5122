/*
 * Builds electronic tax documents for one bill and hands them on, either to a remote queueing
 * service or to the database. Each builder reads the same invoice-detail report and company
 * configuration. It writes XML into a StringWriter through an XmlTextWriter and cleans text with
 * RetiraEspeciais. EnviaNFeServico produces a municipal RPS request with a fixed-width signature
 * string, and EnviaNFe produces a product NF-e whose 44-digit access key comes from RetornaCodUF,
 * GeranumeroAleatorio and RetornaDV. EnviaNFSe stores a simpler service XML or only keeps it in
 * the session, and both RecuperaNFe overloads run a preparation procedure before resending through
 * EnviaNFe.
 */
#region Bibliotecas utilizadas

using System;
using System.Data;
using lormero.AcessoDados;

#endregion

namespace lormero.Negocio
{
    public partial class clsFaturamento : clsBase, lormero.Negocio.Interfaces.IclsFaturamento
    {
        /// <summary>
        /// The method returns true only when the service's reply string is empty. Missing
        /// configuration, a failed send and a non-empty reply all surface as exceptions, so callers
        /// should expect a throw rather than a false result on failure.
        /// </summary>
        public bool EnviaNFeServico(int codigoFaturamento, int codigoEmpresa, int codigoUsuario, bool AssinaNFe, bool SincronizaNFe, string PathCertificado)
        {
            // A fresh Page is used only to reach Session. Session is read only in the signed
            // branch, where the company name for the certificate path comes from it.
            System.Web.UI.Page page = new System.Web.UI.Page();

            // The first argument int.MinValue and the bill code select the report by faturamento.
            // EnviaNFe makes the same call with the same arguments.
            clsRelatorios relatorio = new clsRelatorios();
            // The returned DataSet is read table by table below, by position and not by name.
            DataSet ds = relatorio.PesquisarNotaFiscalDetalhe(
                int.MinValue,
                codigoFaturamento,
                false,
                codigoUsuario);

            //Verificar se a consulta retornou dados
            if (ds.Tables.Count == 0)
                return false;

            //Recuperar as tabelas do DataSet
            System.Data.DataTable dadosFaturamento = ds.Tables[0];
            // Indexes 1 to 7 assume the query returns at least eight tables. The earlier check
            // only guards against an empty DataSet.
            System.Data.DataTable dadosTomador = ds.Tables[1];
            // The issuer table is taken here but not read further in this method.
            System.Data.DataTable dadosPrestador = ds.Tables[2];
            // The service rows drive the code, rate, totals and the Discriminacao text.
            System.Data.DataTable dadosServico = ds.Tables[3];
            // The carrier table is taken here but no XML is written from it in this method.
            System.Data.DataTable dadosTransportadora = ds.Tables[4];
            // E-mail rows feed both the EmailTomador element and the semicolon list sent to the
            // service.
            System.Data.DataTable dadosEmail = ds.Tables[5];
            // The contingency table is taken here but not read further in this method.
            System.Data.DataTable dadosContingencia = ds.Tables[6];
            // The site table is taken here but not read further in this method.
            System.Data.DataTable dadosSite = ds.Tables[7];

            // A single reader serves both the service address and, in the signed branch, the
            // physical folder for the certificate.
            System.Configuration.AppSettingsReader AppRead = new System.Configuration.AppSettingsReader();

            //Instanciar o Web Service
            NFe.lormeRoNFe lormeroNFe = new lormero.Negocio.NFe.lormeRoNFe();

            // The service address is read before any XML is built, so a missing
            // "lormero.WebService" setting throws before anything else happens.
            lormeroNFe.Url = AppRead.GetValue(
                        "lormero.WebService",
                        typeof(string)).ToString();

            //Carregar dados do WebService.
            System.IO.StringWriter XmlWriter = new System.IO.StringWriter();
            // The XML goes into an in-memory StringWriter. Its text is later read with
            // XmlWriter.ToString().
            System.Xml.XmlWriter xml = new System.Xml.XmlTextWriter(XmlWriter);
            // Both loads must run before the header is written, because CabecalhoXml,
            // InscricaoMunicipal, NumeroSerieRPS, CidadeEmpresa, RetemISS and NumeroCnpj are all
            // read from config.
            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            // The NFe parameters are loaded for the given company before the general
            // configuration.
            config.CarregarParametrosNFe(codigoEmpresa);
            config.Carregar();

            // The declaration is written by hand as a processing instruction, with utf-8 declared
            // even though the text itself goes into a .NET string.
            xml.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            // PedidoEnvioRPS is the root element. It is closed by the last WriteEndElement after
            // the RPS element.
            xml.WriteStartElement("PedidoEnvioRPS");
            clsUtil.EscreverAtributo(xml, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            clsUtil.EscreverAtributo(xml, "xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            // The default namespace of the root comes from configuration. Cabecalho and RPS reset
            // it to empty below.
            clsUtil.EscreverAtributo(xml, "xmlns", config.CabecalhoXml);

            // The registration is kept as digits padded to eight characters. It is used both in
            // the signature and in InscricaoPrestador, so both always carry the same text.
            string InscricaoMunicipal = string.Empty;
            // A missing registration stops the method before the signature is built, and no remote
            // call is made.
            if (!String.IsNullOrEmpty(config.InscricaoMunicipal))
            {
                //Inserir zeros a esquerda para completar 8 caracteres (parâmetro exigido pela nova versão).
                InscricaoMunicipal = config.InscricaoMunicipal.Replace(".", "").Replace("-", "").PadLeft(8, '0');
            }
            else
            {
                // This exception is raised outside the try block below, so it reaches the caller
                // with this message as it is.
                throw new Exception("Falha enviando NFS-e de serviço: Não encontrada inscrição municipal.");
            }

            //Numero de serie para RPS
            string NumeroSerieRPS = string.Empty;
            // NumeroSerieRPS is converted with ToString before the emptiness check, so this branch
            // is taken only when that text is empty.
            if (!String.IsNullOrEmpty(config.NumeroSerieRPS.ToString()))
            {
                // The series text is used padded to five characters in the signature and unpadded
                // in SerieRPS.
                NumeroSerieRPS = config.NumeroSerieRPS.ToString();
            }
            else
            {
                throw new Exception("Falha enviando NFS-e de serviço: Numero de Serie RPS não encontrado.");
            }

            //Atribuição de valores para código de assinatura e VALOR NORMAL DO SERVIÇO
            string id = "0";
            // Every header field is read from row 0, so the faturamento, service and e-mail tables
            // must each have at least one row.
            id = dadosFaturamento.Rows[0]["NFS"].ToString();
            // The emission date feeds two formats: yyyyMMdd for the signature and yyyy-MM-dd for
            // DataEmissao.
            DateTime dataN = Convert.ToDateTime(dadosFaturamento.Rows[0]["dt_emissao"]);
            // For example, an emission on the 5th of March of some year prints as that year
            // followed by "0305", eight characters in all.
            string data = dataN.ToString(@"yyyyMMdd");
            // ret_fonte goes into the signature only. No XML element is written for it.
            string ret_fonte = "N"; //Fixo inex.
            // The NUL placeholder is always replaced by 'T' or 'F' in the comparison below.
            char TributacaoISS = '\0';
            // 'T' = Dentro do munic.
            // 'F' = Fora do munic.

            if (RetiraEspeciais(dadosFaturamento.Rows[0]["ds_cliente_municipio"].ToString().ToUpper()) == RetiraEspeciais(config.CidadeEmpresa).ToUpper())
                TributacaoISS = 'T';
            else
                TributacaoISS = 'F';


            // Only the first service row supplies the service code, so every service row is
            // assumed to share it.
            string cod_serv = dadosServico.Rows[0]["cd_servico"].ToString();
            // The rate uses the current culture's decimal text. With a comma-decimal culture, 2.5
            // prints as "2,5" and becomes "2.5".
            string aliquota_serv = Convert.ToDecimal(dadosServico.Rows[0]["nr_aliquota_ISS"]).ToString().Replace(".", "").Replace(",", ".");

            // The flag gives "S" or "N" for the signature, while the ISSRetido element below
            // writes the same flag as "true" or "false".
            string RetemISS = string.Empty;
            if (config.RetemISS) { RetemISS = "S"; } else { RetemISS = "N"; }

            //'2' = CNPJ, '1' = CPF

            //Calcular valor total de serviços (v_movimenta.vlr_preco * v_movimenta.qtd_solici).
            decimal valorTotalServicos = 0;
            // valorTotal holds only the current row's amount, so the same value is added to the
            // total and printed on that row's line.
            decimal valorTotal = 0;
            // The ISS sum is accumulated here but is not written to the XML in this method.
            decimal valorTotalISS = 0;
            // tbProd gains one fixed-width line per service row, in row order.
            string tbProd = "";
            string tbObsComerciais = "";
            string tbProdObs = "";

            // The loop runs over every service row. The header values above, however, come from
            // row 0 alone.
            for (int i = 0; i < dadosServico.Rows.Count; i++)
            {
                // A null total or null ISS value counts as zero, so a row with missing amounts
                // still produces a line.
                valorTotal = Convert.ToDecimal(dadosServico.Rows[i]["vlr_total"] == DBNull.Value ? 0 : dadosServico.Rows[i]["vlr_total"]);
                // For example, rows of 100 and 50.255 give 150.255 here, which is rounded to
                // 150.26 further on.
                valorTotalServicos = valorTotalServicos + valorTotal;

                //Calcular valor total de ISS (vlr_produto = v_movimenta.venc_percent * qtd_solici).
                valorTotalISS = valorTotalISS + Convert.ToDecimal(dadosServico.Rows[i]["vlr_ISS"] == DBNull.Value ? 0 : dadosServico.Rows[i]["vlr_ISS"]);
                // Each product description is padded with dots and cut to exactly 74 characters,
                // so the prices line up. Each line ends with "|", which stands in for a line break
                // in Discriminacao.
                tbProd = tbProd + (dadosServico.Rows[i]["ds_produto"].ToString() + new string('.', 75)).ToString().Substring(0, 74) + "R$ " + valorTotal.ToString("0.00") + "|"; ;
            }

            // The commercial notes and the observation are taken from the first service row only.
            tbObsComerciais = "|" + dadosServico.Rows[0]["ds_obs_comerciais"] + "||";
            // The layout is the product lines, then "|", the commercial notes, "||", "*" and the
            // first row's observation.
            tbProdObs = tbProd + tbObsComerciais + "*" + dadosServico.Rows[0]["ds_observacao"];

            // Rounding happens only on the total. Each row line prints its own value with two
            // decimals.
            decimal vlrTotalServicos = Math.Round(valorTotalServicos, 2);
            // With a comma-decimal culture, 1234.5 rounded to two places prints "1234,50" and
            // becomes "1234.50". The signature line then strips the point again.
            string valorServicos = vlrTotalServicos.ToString().Replace(".", "").Replace(",", ".");
            // Deductions are always zero. In the signature "0.00" loses its point and is padded to
            // fifteen zeros.
            string dedu = "";
            // The empty string set just above is overwritten at once with the fixed "0.00".
            dedu = "0.00";

            // A taker document with 14 digits after removing punctuation is a CNPJ ("2"). Any
            // other length is treated as a CPF ("1").
            string cpfOuCNPJ = dadosFaturamento.Rows[0]["ds_cliente_cnpj"].ToString().Replace(".", "").Replace("-", "").Replace("/", "").Trim().Length == 14 ? "2" : "1";

            // This builds the twelve fields of the signature string with fixed widths: 8 for the
            // municipal registration, 5 for the series (padded right with spaces), 12 for the RPS
            // number (zero-padded), 8 for the date, then one character each for taxation,
            // ret_fonte and ISS retention, 15 and 15 digits for the service value and deductions
            // (decimal point removed), 5 for the service code, 1 for the document type and 14 for
            // the taker's document. For example, a value of "150.00" becomes "000000000015000".
            String assinatura = String.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}",
                InscricaoMunicipal,
                NumeroSerieRPS.PadRight(5, ' '),
                id.PadLeft(12, '0'),
                data,
                TributacaoISS,
                ret_fonte,
                RetemISS,
                valorServicos.Replace(".", "").Replace(",", ".").PadLeft(15, '0'),
                dedu.Replace(".", "").Replace(",", ".").PadLeft(15, '0'),
                cod_serv.Replace(".", "").Replace(",", ".").PadLeft(5, '0'), // Código
                cpfOuCNPJ,
                dadosFaturamento.Rows[0]["ds_cliente_cnpj"].ToString().Replace(".", "").Replace("-", "").Replace("/", "").PadLeft(14, '0')

            );

            //Escrever dados para NFS-e. HEADER.
            xml.WriteStartElement("Cabecalho");
            // The header version is fixed at "1".
            clsUtil.EscreverAtributo(xml, "Versao", "1");
            // This writes an empty default namespace so that Cabecalho and RPS do not inherit the
            // namespace declared on PedidoEnvioRPS.
            clsUtil.EscreverAtributoBranco(xml, "xmlns", "");
            // The sender is identified by CNPJ only, taken from configuration rather than from the
            // report.
            xml.WriteStartElement("CPFCNPJRemetente");
            // Points, hyphens and slashes are removed, but no padding or length check is applied.
            xml.WriteElementString("CNPJ", config.NumeroCnpj.Replace(".", "").Replace("-", "").Replace("/", ""));
            // This closes CPFCNPJRemetente, and the next call closes Cabecalho.
            xml.WriteEndElement();
            // Cabecalho must be closed before RPS opens, because both are children of the root.
            xml.WriteEndElement();

            //Escrever dados para NFS-e. BODY DO DOCUMENTO.
            xml.WriteStartElement("RPS");
            // RPS also gets the empty namespace, for the same reason as Cabecalho.
            clsUtil.EscreverAtributoBranco(xml, "xmlns", "");
            // The signature string goes in as it was built, unsigned text with fixed-width fields.
            xml.WriteElementString("Assinatura", assinatura);
            // The RPS key repeats the registration, series and number that were packed into the
            // signature.
            xml.WriteStartElement("ChaveRPS");
            xml.WriteElementString("InscricaoPrestador", InscricaoMunicipal);
            xml.WriteElementString("SerieRPS", NumeroSerieRPS);
            // The number is written without the twelve-digit zero padding that the signature uses.
            xml.WriteElementString("NumeroRPS", id);
            xml.WriteEndElement();
            // Type and status are fixed, so this method only builds normal RPS records.
            xml.WriteElementString("TipoRPS", "RPS");
            // The same emission date as in the signature, printed with hyphens.
            xml.WriteElementString("DataEmissao", dataN.ToString("yyyy-MM-dd"));
            xml.WriteElementString("StatusRPS", "N");
            // 'T' or 'F' becomes a one-character string.
            xml.WriteElementString("TributacaoRPS", TributacaoISS.ToString());
            // This matches the value in the signature before its point was removed.
            xml.WriteElementString("ValorServicos", valorServicos);
            xml.WriteElementString("ValorDeducoes", dedu);
            // The code is written as read, while the signature strips points and pads it to five
            // characters.
            xml.WriteElementString("CodigoServico", cod_serv);
            // aliquota_serv comes from the first service row, converted as described where it is
            // computed.
            xml.WriteElementString("AliquotaServicos", aliquota_serv);
            // The boolean is lower-cased to produce "true" or "false".
            xml.WriteElementString("ISSRetido", config.RetemISS.ToString().ToLower());
            // The taker element name is chosen from the same 14-digit test that built cpfOuCNPJ.
            xml.WriteStartElement("CPFCNPJTomador");
            // Here the document is trimmed and unpadded. The signature uses the untrimmed text
            // padded to 14 characters.
            xml.WriteElementString(cpfOuCNPJ == "2" ? "CNPJ" : "CPF", dadosFaturamento.Rows[0]["ds_cliente_cnpj"].ToString().Replace(".", "").Replace("-", "").Replace("/", "").Trim());
            xml.WriteEndElement();
            // The name and address texts pass through RetiraEspeciais to drop accents and control
            // characters.
            xml.WriteElementString("RazaoSocialTomador", RetiraEspeciais(dadosFaturamento.Rows[0]["ds_cliente_razao_social"].ToString().Trim()));
            // The address block is written in full even when its columns are empty, because each
            // element is written unconditionally.
            xml.WriteStartElement("EnderecoTomador");
            // The street type is always "Rua", whatever the street really is.
            xml.WriteElementString("TipoLogradouro", "Rua");
            // The street name is trimmed and cleaned but not length-limited here.
            xml.WriteElementString("Logradouro", RetiraEspeciais(dadosFaturamento.Rows[0]["ds_cliente_endereco"].ToString().Trim()));
            // The house number is trimmed only. Accents and special characters are kept as they
            // are.
            xml.WriteElementString("NumeroEndereco", dadosFaturamento.Rows[0]["ds_cliente_endereco_numero"].ToString().Trim());
            // The complement is limited to 30 characters, counted after Trim.
            xml.WriteElementString("ComplementoEndereco", dadosFaturamento.Rows[0]["ds_cliente_endereco_complemento"].ToString().Trim().Length > 30 ? 
                                                              RetiraEspeciais(dadosFaturamento.Rows[0]["ds_cliente_endereco_complemento"].ToString().Trim().Substring(0, 30)) : 
                                                              RetiraEspeciais(dadosFaturamento.Rows[0]["ds_cliente_endereco_complemento"].ToString().Trim()));
            // The district is trimmed and cleaned with no length limit, unlike the complement
            // above it.
            xml.WriteElementString("Bairro", RetiraEspeciais(dadosFaturamento.Rows[0]["ds_cliente_bairro"].ToString().Trim()));
            // Cidade gets the municipality code column, not the municipality name.
            xml.WriteElementString("Cidade", dadosFaturamento.Rows[0]["cd_municipio_cliente"].ToString().Trim());
            // The state and postal code are written as trimmed text with no reformatting.
            xml.WriteElementString("UF", dadosFaturamento.Rows[0]["ds_cliente_UF"].ToString().Trim());
            // The postal code keeps any hyphen or punctuation stored in the column.
            xml.WriteElementString("CEP", dadosFaturamento.Rows[0]["ds_cliente_cep"].ToString().Trim());
            // This closes EnderecoTomador before the optional e-mail and the description.
            xml.WriteEndElement();
            // Only the first e-mail goes into the XML. The full list built below is passed
            // separately to the web service.
            if (dadosEmail.Rows.Count > 0)
                xml.WriteElementString("EmailTomador", dadosEmail.Rows[0]["ds_email"].ToString().Trim());
            // Line feeds turn into "|" here, before the whole document later goes through
            // RetiraEspeciais.
            xml.WriteElementString("Discriminacao", (tbProdObs.Replace("\n", "|")));
            // The first end closes RPS and the second closes the PedidoEnvioRPS root.
            xml.WriteEndElement();
            // After this the document is complete, and XmlWriter.ToString() below returns the full
            // text.
            xml.WriteEndElement();

            //Montar lista de e-mails do tomador separados por ponto e vírgula
            string emails = string.Empty;
            // With no e-mail rows the list stays empty and is sent as an empty string.
            if (dadosEmail.Rows.Count > 0)
            {
                // For example, rows "a@x" and "b@y" build "a@x;b@y;" before the trailing ";" is
                // cut.
                for (int j = 0; j < dadosEmail.Rows.Count; j++)
                    emails = emails + dadosEmail.Rows[j]["ds_email"].ToString() + ";";

                // This drops the trailing ";". It is reached only when at least one row exists, so
                // the string is never empty here.
                emails = emails.Substring(0, emails.Length - 1);
            }

            // The try covers signing, sending, synchronizing and checking the reply, so all their
            // failures reach the message parsing in the catch.
            try
            {
                // The service reply is kept here. An empty string is treated as success and any
                // other text as an error message.
                string aliquotaPorMunicipio = string.Empty;
                // The same key value is passed to both the signed and the unsigned service calls.
                string chaveCriptografada = "CHAVE_INTEGRACAO_NFE";

                // The unsigned path sends the cleaned XML directly and has no certificate or
                // Session dependency.
                if (AssinaNFe == false)
                {
                    // The whole serialized document goes through RetiraEspeciais. Entities the
                    // writer already escaped, such as "&amp;", come out unchanged because of the
                    // collapse steps in that method.
                    aliquotaPorMunicipio = lormeroNFe.IncluirNotaFiscalEletronicaNaoAssinadaServico(
                                codigoEmpresa, RetiraEspeciais(XmlWriter.ToString()), emails, chaveCriptografada);
                }
                else
                {
                    // The signed path starts from the same cleaned XML as the unsigned path.
                    string xmlnaoAssinado = RetiraEspeciais(XmlWriter.ToString());
                    // xmlAssinado is created but the signed text is kept in xmlnaoAssinado
                    // instead.
                    System.Xml.XmlDocument xmlAssinado = new System.Xml.XmlDocument();
                    // The stored certificate password is decrypted only when the certificate is
                    // opened below.
                    string vs_sis_chave_certificado = config.senhaCertificadoDigital;
                    // The certificate path is the configured physical folder, plus the session's
                    // company name with spaces removed, plus "\CERTIFICADO.pfx". The
                    // PathCertificado parameter is not used for this.
                    string caminhoArquCert = AppRead.GetValue(
                               "lormero.caminho.fisico",
                               typeof(string)).ToString() + page.Session["v_admin_empresa_nome"].ToString().Replace(" ", "") + "\\CERTIFICADO.pfx";

                    // Opening the certificate needs both the file at the built path and a correct
                    // decrypted password, or the constructor throws into the catch.
                    System.Security.Cryptography.X509Certificates.X509Certificate2 x509 =
                       new System.Security.Cryptography.X509Certificates.X509Certificate2(caminhoArquCert, Decrypt(vs_sis_chave_certificado, "<chave-secreta>", true));

                    // The signer receives the XML string and returns the signed string.
                    AssinaturaDigital assinaturaDigital = new AssinaturaDigital();
                    // The document is signed on the "infNFe" reference before being sent. The
                    // signed string is what is passed on, not the unsigned one.
                    xmlnaoAssinado = assinaturaDigital.Assinar(xmlnaoAssinado, "infNFe", x509);

                    // The signed call takes an extra false argument that the unsigned service call
                    // does not take.
                    aliquotaPorMunicipio = lormeroNFe.IncluirNotaFiscalEletronicaAssinada(
                                codigoEmpresa, xmlnaoAssinado, emails, false, chaveCriptografada);
                }

                // The result of the lot is read both before and after sending. The first read
                // clears pending returns, and the second fetches the status of the lot just sent.
                if (SincronizaNFe)
                {
                    //ENVIO E RECUPERACAO DE STATUS
                    lormero.Negocio.clsNotaFiscalEletronica notaFiscalEnviar = new lormero.Negocio.clsNotaFiscalEletronica();
                    // The environment flag goes in as 1 or 0 through Convert.ToInt32 of the
                    // boolean.
                    notaFiscalEnviar.RetornoResultadoLote(codigoEmpresa, String.Empty, Convert.ToInt32((config.UtilizandoHomologacao)), codigoUsuario);
                    // Lot sending runs only with SincronizaNFe. Otherwise the document just stays
                    // with the service.
                    notaFiscalEnviar.EnviarLote(codigoEmpresa, codigoUsuario);
                    // Because synchronization runs before the reply check, a failed inclusion
                    // still triggers a lot send and two status reads.
                    notaFiscalEnviar.RetornoResultadoLote(codigoEmpresa, String.Empty, Convert.ToInt32((config.UtilizandoHomologacao)), codigoUsuario);

                }

                //Verificar se houve erro ao comunicar com a NFe.
                if (aliquotaPorMunicipio == "")
                    return true;
                else
                    throw new Exception("(1)Problema enviando dados para módulo de NFe:" + aliquotaPorMunicipio);
            }
            catch (Exception err)
            {
                // The message is split on colons after turning apostrophes into colons, and the
                // seventh piece is taken as the failing field name. A message of fewer than nine
                // pieces is thrown again as it is.
                if (err.Message.Replace("'", ":").Split(new char[] { ':' }).Length < 9) throw;
                // For example, a message of "a:b:c:d:e:f:pICMSInter:g:7.00" gives "pICMSInter" at
                // index 6 and "7.00" at index 8.
                string encontraErro = err.Message.Replace("'", ":").Split(new char[] { ':' })[6];
                // The ninth piece is taken as the rejected value, which is placed in the readable
                // messages below.
                string valorErro = err.Message.Replace("'", ":").Split(new char[] { ':' })[8];
                // Each known field name maps to a readable message. Any other name gets a generic
                // text built around it.
                string msgErro = "";

                // Names are compared case-sensitively, so "cest" would fall to the generic
                // message.
                if (encontraErro == "pICMSInter")
                    msgErro = "A Alíquota Interestadual / Alíquota de Não Contribuinte está com o valor " + valorErro + ". Por gentileza, verifique o cadastro do NCM dos itens desta NF, ajuste e retorne para faturar novamente.";
                else if (encontraErro == "vFCPUFDest")
                    msgErro = "O Percentual de Fundo de Pobreza está com " + valorErro + ". Por gentileza, verifique o cadastro do NCM dos itens desta NF, ajuste e retorne para faturar novamente.";
                else if (encontraErro == "CEST")
                    msgErro = "O Código de Especificação da Situação Tributária - CEST - " + valorErro + " não é válido. Por gentileza, verifique o cadastro do NCM dos itens desta NF, ajuste e retorne para faturar novamente.";
                else if (encontraErro == "xtotal")
                    msgErro = "Verifique o CFOP deste faturamento está correto, retorne o Pedido de Venda e recalcule.";
                else if (encontraErro == "xLgr" || encontraErro == "nro" || encontraErro == "xCpl" || encontraErro == "xBairro" || encontraErro == "xMun" || encontraErro == "UF")
                    msgErro = "Valide o Endereço do Cliente e retorne o Pedido de Venda para faturar novamente.";
                else if (encontraErro == "IE")
                    msgErro = "IE do Destinatário Inválida. Verifique no cadastro do cliente e reenvie esta NF para o Painel.";
                else if (encontraErro == "cEnq")
                    msgErro = "O Código de Enquadramento do IPI" + valorErro + "é inválido. Por gentileza, verifique no cadastro do CFOP e retorne para faturar novamente.";
                else if (encontraErro == "CST")
                    msgErro = "O Código da Situação Tributária PIS/COFINS" + valorErro + "é inválido para esta operação. Por gentileza, verifique no cadastro do CFOP e retorne para faturar novamente.";
                else
                    msgErro = encontraErro + " Inválida. Retorne e faça o faturamento novamente.";

                // The new exception carries only the readable text. The original message and stack
                // are not kept in it.
                throw new Exception(msgErro);
            }

        }

        /// <summary>
        /// The method returns true after inserting the XML as a pending service note, and false in
        /// mirror mode, where nothing is inserted.
        /// </summary>
        public bool EnviaNFSe(int codigoOrdemServico, int codigoUsuario, int codigoEmpresa)
        {
            // Session is read both for the mirror flag and to store results, so this method needs
            // an active session.
            System.Web.UI.Page page = new System.Web.UI.Page();

            // The mirror flag must be a value Convert.ToBoolean accepts, or the check throws
            // before any work.
            bool ehEspelho = false;
            // In mirror mode the XML is only kept in the session and is never inserted into the
            // database.
            if (page.Session["NFSEspelho"] != null && Convert.ToBoolean(page.Session["NFSEspelho"]))
            {
                ehEspelho = true;
            }

            // The order of service code comes first here and the bill argument is 0, the reverse
            // of the faturamento-based call in the other builders.
            clsRelatorios relatorio = new clsRelatorios();
            // Tables 0 to 3 are indexed without checking the table count, so a shorter result
            // throws here.
            DataSet ds = relatorio.PesquisarNotaFiscalDetalhe(codigoOrdemServico, 0, false, codigoUsuario);
            DataTable dadosFaturamento = ds.Tables[0];
            DataTable dadosTomador = ds.Tables[1];
            DataTable dadosPrestador = ds.Tables[2];
            DataTable dadosServico = ds.Tables[3];

            // This XML has no declaration or namespace, unlike the two other builders.
            System.IO.StringWriter XmlWriter = new System.IO.StringWriter();
            // All elements go into this StringWriter, and it is read only after the writer is
            // closed.
            System.Xml.XmlWriter xml = new System.Xml.XmlTextWriter(XmlWriter);

            // The configuration is loaded without the NFe parameters that the other builders load
            // first.
            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            config.Carregar();

            // Any failure inside, such as a missing row or column, becomes the generic error
            // raised by the catch.
            try
            {
                //Escrever dados da NFS-e.
                xml.WriteStartElement("nfe");
                // The note holds provider data, taker data, service data and totals in that order.
                xml.WriteStartElement("notaFiscal");
                xml.WriteStartElement("dadosPrestador");

                // The provider's registration comes from the issuer table, not from configuration.
                xml.WriteElementString("im", dadosPrestador.Rows[0]["nr_inscricao_municipal"].ToString());
                xml.WriteElementString("numeroNota", dadosFaturamento.Rows[0]["nr_nota_fiscal"].ToString());
                // The RPS number is always "0" in this XML.
                xml.WriteElementString("numeroRps", "0");
                // The date uses the default string form of the value, so its format follows the
                // current culture.
                xml.WriteElementString("dataEmissao", dadosFaturamento.Rows[0]["dt_emissao"].ToString());

                xml.WriteEndElement();
                xml.WriteStartElement("dadosTomador");

                // The taker's document type and number come as stored, with the number trimmed
                // only.
                xml.WriteElementString("tipoDoc", dadosTomador.Rows[0]["tipo_doc"].ToString());
                xml.WriteElementString("documento", dadosTomador.Rows[0]["nr_documento"].ToString().Trim());
                xml.WriteElementString("ie", dadosTomador.Rows[0]["nr_inscricao_estadual"].ToString());
                xml.WriteElementString("nomeTomador", dadosTomador.Rows[0]["ds_razao_social"].ToString());
                xml.WriteElementString("logradouro", dadosTomador.Rows[0]["ds_endereco"].ToString().Trim());
                xml.WriteElementString("numero", dadosTomador.Rows[0]["nr_numero"].ToString());
                // An empty complement is written as a single space rather than an empty element.
                xml.WriteElementString("complemento", dadosTomador.Rows[0]["ds_complemento"].ToString().Trim() == "" ? " " : dadosTomador.Rows[0]["ds_complemento"].ToString().Trim());
                xml.WriteElementString("bairro", dadosTomador.Rows[0]["ds_bairro"].ToString().Trim());
                xml.WriteElementString("uf", dadosTomador.Rows[0]["ds_UF"].ToString());
                xml.WriteElementString("cidade", dadosTomador.Rows[0]["ds_cidade"].ToString().Trim());
                xml.WriteElementString("cep", dadosTomador.Rows[0]["nr_cep"].ToString());
                // The taker e-mail goes both into this element and into the inserted record below.
                xml.WriteElementString("email", dadosTomador.Rows[0]["ds_email"].ToString());

                xml.WriteEndElement();
                xml.WriteStartElement("dadosServico");

                // dadosServico carries the provider's address fields, taken from the issuer table.
                xml.WriteElementString("logradouro", dadosPrestador.Rows[0]["ds_endereco"].ToString().Trim());
                xml.WriteElementString("numero", dadosPrestador.Rows[0]["nr_numero"].ToString());
                // The provider's complement follows the same rule as the taker's, with a single
                // space when empty.
                xml.WriteElementString("complemento", dadosPrestador.Rows[0]["ds_complemento"].ToString().Trim() == "" ? " " : dadosPrestador.Rows[0]["ds_complemento"].ToString().Trim());
                xml.WriteElementString("bairro", dadosPrestador.Rows[0]["ds_bairro"].ToString().Trim());
                xml.WriteElementString("uf", dadosPrestador.Rows[0]["ds_UF"].ToString());
                xml.WriteElementString("cidade", dadosPrestador.Rows[0]["ds_cidade"].ToString().Trim());
                xml.WriteElementString("cep", dadosPrestador.Rows[0]["nr_cep"].ToString());
                // The country is fixed as "Brasil".
                xml.WriteElementString("pais", "Brasil");

                xml.WriteEndElement();
                xml.WriteStartElement("detalheServico");
                xml.WriteStartElement("item");

                // Only row 0 of the service table becomes an item. Further service rows are not
                // written.
                xml.WriteElementString("descricao", dadosServico.Rows[0]["ds_produto"].ToString().Trim());
                // Amounts take the database's string form with the comma changed to a point, so no
                // rounding or fixed decimals are applied here.
                xml.WriteElementString("valor", dadosServico.Rows[0]["vlr_total"].ToString().Replace(",", "."));
                // The CNAE element gets the service classification code as stored.
                xml.WriteElementString("cnae", dadosServico.Rows[0]["cd_classificacao_servico"].ToString());
                xml.WriteElementString("codigo", dadosServico.Rows[0]["cd_servico"].ToString());
                xml.WriteElementString("aliquota", dadosServico.Rows[0]["vlr_aliquota"].ToString());
                xml.WriteEndElement();
                // Both discounts are fixed at "0.00".
                xml.WriteElementString("descontoIncondicional", "0.00");
                xml.WriteElementString("descontoCondicional", "0.00");
                // Tax amounts use the same comma-to-point conversion as valor, with no rounding.
                xml.WriteElementString("inss", dadosServico.Rows[0]["vlr_INSS"].ToString().Replace(",", "."));
                xml.WriteElementString("ir", dadosServico.Rows[0]["vlr_IRRF"].ToString().Replace(",", "."));
                xml.WriteElementString("csll", dadosServico.Rows[0]["vlr_CSLL"].ToString().Replace(",", "."));
                xml.WriteElementString("pisPasep", dadosServico.Rows[0]["vlr_PIS"].ToString().Replace(",", "."));
                xml.WriteElementString("cofins", dadosServico.Rows[0]["vlr_COFINS"].ToString().Replace(",", "."));
                // The material deduction is fixed at "0.00".
                xml.WriteElementString("deducaoMaterial", "0.00");
                // The ISS retention is fixed at "0" here, without consulting configuration.
                xml.WriteElementString("issRetido", "0");
                // The observation is trimmed but not cleaned with RetiraEspeciais.
                xml.WriteElementString("obs", dadosServico.Rows[0]["ds_observacao"].ToString().Trim());

                xml.WriteEndElement();
                xml.WriteStartElement("totais");

                // The deduction total is fixed at zero, so the calculation base equals the first
                // row's total.
                xml.WriteElementString("valorDeducao", "0.00");
                xml.WriteElementString("baseCalculo", dadosServico.Rows[0]["vlr_total"].ToString().Replace(",", "."));
                xml.WriteElementString("valorIss", dadosServico.Rows[0]["vlr_ISS"].ToString().Replace(",", "."));
                // The net value comes from its own column and is not computed from the amounts
                // above.
                xml.WriteElementString("valorLiquidoNota", dadosServico.Rows[0]["vlr_liquido_nota"].ToString().Replace(",", "."));

                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();

                // Close flushes the writer. XmlWriter.ToString() below depends on it having run.
                xml.Close();
            }
            catch (Exception)
            {
                // Any failure while reading the tables or writing elements ends up as this one
                // generic message. The inner detail is dropped.
                throw new Exception("Erro ao gerar XML da NFS. ");
            }

            // This session value is set in both modes, after the XML is built and before the mode
            // split.
            page.Session["DescServico"] = dadosServico.Rows[0]["cd_servico"].ToString() + " - " + dadosServico.Rows[0]["ds_servico"].ToString();

            // The note object is created even in mirror mode, where it is never used.
            lormero.Negocio.clsNotaFiscalEletronica notaEletronica = new lormero.Negocio.clsNotaFiscalEletronica();

            //Se não for NFS espelho, salvar o XML na base de dados.
            if (!ehEspelho)
            {
                try
                {
                    // Every property is set before Inserir, which saves the record as pending.
                    notaEletronica.CodigoEmpresaAdmin = codigoEmpresa;
                    // The recipient e-mail comes from the taker table, the same source as the
                    // email element.
                    notaEletronica.emailDestinatario = dadosTomador.Rows[0]["ds_email"].ToString();
                    // The stored XML is the raw writer text and does not pass through
                    // RetiraEspeciais, unlike the mirror copy.
                    notaEletronica.Xml = XmlWriter.ToString();
                    // The access key is a single space, since a service note built here has none.
                    notaEletronica.ChaveAcesso = " ";
                    // The emission type is fixed at 1.
                    notaEletronica.TipoEmissao = 1;
                    // The type and situation mark the record as a pending service note.
                    notaEletronica.CodigoNotaFiscalEletronicaTipo = clsNotaFiscalEletronica.Tipo.NFServico;
                    notaEletronica.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Pendente;
                    // The note number must convert to Int32, or the insert is not attempted and
                    // the wrapped error is thrown.
                    notaEletronica.NumeroNF = Convert.ToInt32(dadosFaturamento.Rows[0]["nr_nota_fiscal"]);
                    // The RPS number 0 matches the numeroRps element written above.
                    notaEletronica.NumeroRPS = 0;
                    // The record is flagged as signed even though no signing happens in this
                    // method.
                    notaEletronica.XmlAssinado = true;
                    // A failed insert is wrapped by the catch with the full exception text.
                    notaEletronica.Inserir();
                    // True means the XML was inserted.
                    return true;
                }
                catch (Exception e)
                {
                    // e.ToString() puts the type, message and stack of the inner error into the
                    // new message.
                    throw new Exception("Erro ao incluir nota fiscal de serviço, segue descrição do erro gerado: " + e.ToString());
                }
            }
            else
            {
                //Armazenar o XML na sessão da página
                page.Session["xmlNFeEspelho"] = RetiraEspeciais(XmlWriter.ToString());
                // False means the XML was only kept in the session.
                return false;
            }
        }

        /// <summary>
        /// This overload passes signing, synchronization and the certificate path straight through
        /// to EnviaNFe.
        /// </summary>
        public void RecuperaNFe(int codigoFaturamento, int codigoEmpresaAdmin, int codigoUsuario, bool AssinaNFe, bool SincronizaNFe, string PathCertificado)
        {
            // Errors from both the procedure and EnviaNFe are rethrown with a "Falha recuperando
            // NF-e:" prefix, and only the inner message is kept.
            try
            {
                // The stored procedure runs before the resend, so the faturamento is prepared
                // before EnviaNFe reads it.
                SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_faturamento_recupera_nfe,
                    new object[] { codigoFaturamento, codigoEmpresaAdmin, codigoUsuario });

                // EnviaNFe's boolean result is discarded, so a false return from an empty report
                // goes unnoticed here.
                EnviaNFe(codigoFaturamento, codigoEmpresaAdmin, codigoUsuario, AssinaNFe, SincronizaNFe, PathCertificado);

            }
            catch (Exception err)
            {
                // The wrapping keeps the message text only, not the inner exception object.
                throw new Exception("Falha recuperando NF-e: " + err.Message);
            }
        }

        /// <summary>
        /// This overload runs the same procedure and the same argument order as the overload above.
        /// </summary>
        public void RecuperaNFe(int codigoFaturamento, int codigoEmpresaAdmin, int codigoUsuario)
        {
            // The wrapping below matches the other overload.
            try
            {
                // The three values are passed without MinValueToNull, unlike the procedure calls
                // in the billing methods.
                SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_faturamento_recupera_nfe,
                    new object[] { codigoFaturamento, codigoEmpresaAdmin, codigoUsuario });

                // This overload always sends unsigned and without synchronization.
                EnviaNFe(codigoFaturamento, codigoEmpresaAdmin, codigoUsuario, false, false, string.Empty);
            }
            catch (Exception err)
            {
                // The message prefix matches the other overload, so callers cannot tell the two
                // apart from the text.
                throw new Exception("Falha recuperando NF-e: " + err.Message);
            }
        }

        //AUXILIARES
        public string RetornaCodUF(string UF)
        {
            // Each state abbreviation maps to a two-digit numeric code, so the access key and cUF
            // always get two characters. The match is case-sensitive and exact.
            if (UF == "AC")
                return "12";
            // Each branch returns, so the plain if here behaves the same as the else-if chain
            // after it.
            if (UF == "AL")
                return "27";
            else if (UF == "AM")
                return "13";
            else if (UF == "AP")
                return "16";
            else if (UF == "BA")
                return "29";
            else if (UF == "CE")
                return "23";
            else if (UF == "DF")
                return "53";
            else if (UF == "ES")
                return "32";
            else if (UF == "GO")
                return "52";
            else if (UF == "MA")
                return "21";
            else if (UF == "MT")
                return "51";
            else if (UF == "MS")
                return "50";
            else if (UF == "MG")
                return "31";
            else if (UF == "PA")
                return "15";
            else if (UF == "PB")
                return "25";
            else if (UF == "PR")
                return "41";
            else if (UF == "PE")
                return "26";
            else if (UF == "PI")
                return "22";
            else if (UF == "RJ")
                return "33";
            else if (UF == "RS")
                return "43";
            else if (UF == "RN")
                return "24";
            else if (UF == "RO")
                return "11";
            else if (UF == "RR")
                return "14";
            else if (UF == "SC")
                return "42";
            else if (UF == "SP")
                return "35";
            else if (UF == "SE")
                return "28";
            else if (UF == "TO")
                return "17";
            else
                return "35";
        }

        /// <summary>
        /// This builds a code string from the current seconds (2 digits), the state code (2), two
        /// characters from the sine of the day of the year, and up to three characters of a random
        /// number. Every "-" becomes "5".
        /// </summary>
        public string GeranumeroAleatorio(string UFemp)
        {
            // The random piece is at least two characters long, as traced below.
            string NumeroAleatorio;
            // A new Random object is created on every call.
            System.Random ObjNr = new Random();

            // The lower bound allows negative numbers, so the "-" sign can become part of the
            // three characters kept.
            NumeroAleatorio = ObjNr.Next(-100, Int32.MaxValue).ToString();

            // Only one zero is added, so "7" becomes "07" and the piece can be shorter than three
            // characters.
            if (NumeroAleatorio.Length < 3)
                NumeroAleatorio = "0" + NumeroAleatorio;
            else if (NumeroAleatorio.Length > 3)
                NumeroAleatorio = NumeroAleatorio.Substring(0, 3);

            // dt1 supplies only the seconds. The day of the year is read from a second
            // DateTime.Now call.
            DateTime dt1 = DateTime.Now;

            // The shortest result is 8 characters (2 for seconds, 2 for the state, 2 for the sine
            // and 2 for the random piece), so EnviaNFe's Substring(0, 8) always has enough. For
            // day 1, Sin(1) is 0.84, so "0" plus "0.84" gives "00". For day 4, Sin(4) is negative,
            // giving "0-", which becomes "05".
            return Convert.ToString(dt1.ToString("ss") +
                                RetornaCodUF(UFemp) +
                                Convert.ToString("0" + Math.Sin(DateTime.Now.DayOfYear).ToString()).Substring(0, 2) +
                                NumeroAleatorio).Replace("-", "5");
        }

        /// <summary>
        /// This is a modulo-11 check digit over the first 43 digits of the key. The precondition is
        /// at least 43 numeric characters, or Substring or ToInt32 throws.
        /// </summary>
        public string RetornaDV(string chaveAcesso)
        {
            // The array is sized by the whole key, but only its first 43 slots are filled from the
            // digits.
            int[] chaveProcessada = new int[chaveAcesso.Length];
            // i indexes the array while y walks the key backwards.
            int i = 0;

            // The digits are read right to left, so the weights 2 to 9 start at the rightmost
            // digit and repeat.
            for (int y = 43; y > 0; y--)
            {
                // For a key ending in "...58", slot 0 gets 8 and slot 1 gets 5.
                chaveProcessada[i] = Convert.ToInt32(chaveAcesso.Substring(y - 1, 1));
                i = i + 1;
            }

            // The weight counter starts at 2 for the rightmost digit.
            i = 2;

            // If the key is longer than 43, the extra array slots stay zero and add nothing to the
            // sum.
            for (int y = 0; y < chaveProcessada.Length; y++)
            {
                // Slot 0 is multiplied by 2, slot 7 by 9, and slot 8 by 2 again, so the weights
                // cycle 2 to 9.
                chaveProcessada[y] = chaveProcessada[y] * i;
                if (i == 9) { i = 2; }
                else { i = i + 1; }
            }

            // i is reused as the running sum of the weighted digits.
            i = 0;

            // Every slot is added, including any zero slots past 43.
            for (int y = 0; y < chaveProcessada.Length; y++)
                i = i + chaveProcessada[y];

            // The remainder always falls in 0 to 10.
            i = i % 11;
            // For example, a sum of 100 gives 100 % 11 = 1 and 11 - 1 = 10, which becomes 0. A
            // remainder of 0 gives 11, which also becomes 0.
            i = 11 - i;

            // Both 10 and 11 map to 0, so the result is always a single digit.
            if (i > 9) { i = 0; }
            // The digit is returned as a one-character string to append to the 43-digit key.
            return i.ToString();
        }

        /// <summary>
        /// This replaces accented letters with plain ones, removes tabs and line feeds, and turns
        /// apostrophes and acute accents into spaces. A null input throws.
        /// </summary>
        private string RetiraEspeciais(string Campo)
        {
            // Each Replace is an ordinal, case-sensitive swap, so only the listed accented forms
            // are changed.
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");
            // The A group covers the tilde, circumflex, acute, grave and diaeresis forms in both
            // cases.
            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");
            // Tabs, carriage returns and line feeds are removed outright, not replaced by spaces,
            // so words on separate lines join together.
            Campo = Campo.Replace("\t", "").Replace("\r", "").Replace("\n", "");

            // Both degree and ordinal signs become ":".
            Campo = Campo.Replace("°", ":");
            // This second sign looks similar but is a different character from the degree sign
            // replaced just above.
            Campo = Campo.Replace("º", ":");

            // The ampersand steps must stay in this order. First any "&amp;amp;" already present
            // is collapsed. Then every "&" is escaped, which turns an existing "&amp;" into
            // "&amp;amp;", and the next step collapses it back. For example "A & B" becomes "A
            // &amp; B", while "&amp;" ends up unchanged as "&amp;".
            Campo = Campo.Replace("&amp;amp;", "&amp;");
            // Every ampersand is escaped here, including those inside entities such as "&lt;",
            // which become "&amp;lt;".
            Campo = Campo.Replace("&", "&amp;");
            // This collapse undoes the double escape that the previous step creates for an
            // existing "&amp;".
            Campo = Campo.Replace("&amp;amp;", "&amp;");
            // Two adjacent ampersands end up as one: "&&" becomes "&amp;&amp;" and then "&amp;".
            Campo = Campo.Replace("&amp;&amp;", "&amp;");

            // Doubled acute accents are replaced first, so "´´" becomes one space rather than two.
            Campo = Campo.Replace("´´", " ").Replace("´", " ");
            // Apostrophes follow the same rule, with "''" becoming a single space.
            Campo = Campo.Replace("''", " ").Replace("'", " ");

            // The plus-minus sign becomes the two characters "+-".
            Campo = Campo.Replace("±", "+-");

            // Only the em dash immediately followed by ";" is removed. A lone em dash stays.
            Campo = Campo.Replace("—;", "");
            // Likewise, only the no-break space followed by ";" is removed.
            Campo = Campo.Replace("\u00A0;", "");

            // The cleaned text can be longer than the input, because "&" grows into "&amp;".
            return Campo;
        }

        /// <summary>
        /// Without the flag, the client option is passed as false.
        /// </summary>
        public void GravaXML(string xml, int v_ind_movimentacao)
        {
            // This forwards the XML and movement indicator to GravaXMLOriginal.
            GravaXMLOriginal(xml, v_ind_movimentacao, false);
        }

        public void GravaXML(string xml, int v_ind_movimentacao, bool v_fg_cliente)
        {
            // The three-argument overload passes the client flag through unchanged.
            GravaXMLOriginal(xml, v_ind_movimentacao, v_fg_cliente);
        }

        /// <summary>
        /// Builds the billing's product NF-e (layout 4.00, model 55) from the invoice detail report
        /// (clsRelatorios.PesquisarNotaFiscalDetalhe: 0 billing and recipient, 2 issuer, 3 items, 4 carrier, 5 e-mails,
        /// 6 contingency, 8 instalments), works out its access key and hands it to the queue through the lormeRoNFe
        /// service the way EnviaNFeServico does for the RPS: signed (IncluirNotaFiscalEletronicaAssinada) or not
        /// (IncluirNotaFiscalEletronicaNaoAssinada). With SincronizaNFe the lot is sent and its return read at once.
        /// </summary>
        public bool EnviaNFe(int codigoFaturamento, int codigoEmpresaAdmin, int codigoUsuario, bool AssinaNFe, bool SincronizaNFe, string PathCertificado)
        {
            // Session is read only in the signed branch, to build the certificate path.
            System.Web.UI.Page page = new System.Web.UI.Page();

            clsRelatorios relatorio = new clsRelatorios();
            // The same report call as in EnviaNFeServico, keyed by the bill code.
            DataSet ds = relatorio.PesquisarNotaFiscalDetalhe(int.MinValue, codigoFaturamento, false, codigoUsuario);
            // Unlike EnviaNFeServico, an empty header table also returns false. Tables 2 to 6 are
            // still indexed without a count check.
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return false;

            // Every header value below is read from this single row.
            DataRow nota = ds.Tables[0].Rows[0];
            // The issuer's first row supplies the key's state and CNPJ as well as the emit block.
            DataRow emitente = ds.Tables[2].Rows[0];
            DataTable itens = ds.Tables[3];
            DataTable transportadora = ds.Tables[4];
            DataTable emails = ds.Tables[5];
            DataTable contingencia = ds.Tables[6];
            // Without a ninth table, an empty table stands in, so the cobr block is skipped and
            // payment is written as "90".
            DataTable parcelas = ds.Tables.Count > 8 ? ds.Tables[8] : new DataTable();

            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            config.CarregarParametrosNFe(codigoEmpresaAdmin);
            config.Carregar();

            // Access key: cUF, AAMM, CNPJ, model, series, number, emission type, numeric code and check digit.
            string uf = emitente["ds_UF"].ToString();
            // SoNumeros keeps digits only, for example "12.345.678/0001-90" becomes
            // "12345678000190".
            string cnpjEmitente = SoNumeros(emitente["nr_cnpj"].ToString());
            // A null emission date falls back to the current time, which then feeds both the key's
            // year-month and dhEmi.
            DateTime emissao = nota["dt_emissao"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(nota["dt_emissao"]);
            // A null series falls back to the configured series number.
            string serie = nota["nr_serie"] == DBNull.Value ? config.NumeroSerieNotaFiscal.ToString() : nota["nr_serie"].ToString();
            string numero = nota["nr_nota_fiscal"].ToString();
            // The emission type is "1" unless the first contingency row has a non-null value.
            string tpEmis = contingencia.Rows.Count > 0 && contingencia.Rows[0]["nr_tpemissao"] != DBNull.Value ? contingencia.Rows[0]["nr_tpemissao"].ToString() : "1";
            // Only the first eight characters are kept, which covers seconds, state, the sine
            // piece and two random characters.
            string cNF = GeranumeroAleatorio(uf).Substring(0, 8);
            // The widths are 2 + 4 + 14 + 2 + 3 + 9 + 1 + 8 = 43 digits. PadLeft never truncates,
            // so a longer CNPJ, series or number lengthens the key, and RetornaDV then reads only
            // its first 43 characters.
            string chave = RetornaCodUF(uf) + emissao.ToString("yyMM") + cnpjEmitente.PadLeft(14, '0') + "55"
                + serie.PadLeft(3, '0') + numero.PadLeft(9, '0') + tpEmis + cNF;
            // RetornaDV needs at least 43 numeric characters, and a non-digit in the key makes it
            // throw.
            string cDV = RetornaDV(chave);
            // The finished key has 44 characters when every part had its nominal width.
            chave = chave + cDV;

            System.IO.StringWriter XmlWriter = new System.IO.StringWriter();
            System.Xml.XmlWriter xml = new System.Xml.XmlTextWriter(XmlWriter);
            // As in EnviaNFeServico, the declaration is written as a processing instruction.
            xml.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            // The NFe element carries the portal namespace, and infNFe inherits it.
            xml.WriteStartElement("NFe", "http://www.portalfiscal.inf.br/nfe");
            xml.WriteStartElement("infNFe");
            // The Id is "NFe" plus the key, and it is the element that the signer references.
            xml.WriteAttributeString("Id", "NFe" + chave);
            xml.WriteAttributeString("versao", "4.00");

            // The recipient's state drives idDest and the dest address.
            string ufDestinatario = nota["ds_cliente_UF"].ToString();
            xml.WriteStartElement("ide");
            xml.WriteElementString("cUF", RetornaCodUF(uf));
            xml.WriteElementString("cNF", cNF);
            xml.WriteElementString("natOp", Limita(RetiraEspeciais(nota["ds_natureza_operacao"].ToString()), 60));
            xml.WriteElementString("mod", "55");
            // Convert.ToInt32 drops leading zeros, so "001" becomes "1". A non-numeric series
            // throws.
            xml.WriteElementString("serie", Convert.ToInt32(serie).ToString());
            // The number gets the same treatment, for example "000123" becomes "123".
            xml.WriteElementString("nNF", Convert.ToInt32(numero).ToString());
            // The "zzz" specifier adds the local offset, for example "-03:00".
            xml.WriteElementString("dhEmi", emissao.ToString("yyyy-MM-dd'T'HH:mm:sszzz"));
            // Only an explicit 0 gives "0". A null or any other value gives "1".
            xml.WriteElementString("tpNF", nota["ind_movimentacao"] != DBNull.Value && Convert.ToInt32(nota["ind_movimentacao"]) == 0 ? "0" : "1");
            // For example, an issuer in SP and a recipient in RJ give "2", the same state gives
            // "1", and "EX" gives "3".
            xml.WriteElementString("idDest", ufDestinatario == "EX" ? "3" : (ufDestinatario == uf ? "1" : "2"));
            xml.WriteElementString("cMunFG", emitente["cd_municipio"].ToString());
            xml.WriteElementString("tpImp", "1");
            xml.WriteElementString("tpEmis", tpEmis);
            xml.WriteElementString("cDV", cDV);
            // Homologation gives "2" and production gives "1".
            xml.WriteElementString("tpAmb", config.UtilizandoHomologacao ? "2" : "1");
            // Only a non-null true flag gives "2".
            xml.WriteElementString("finNFe", nota["fg_complementar"] != DBNull.Value && Convert.ToBoolean(nota["fg_complementar"]) ? "2" : "1");
            // A 14-digit document gives "0" and any other length gives "1".
            xml.WriteElementString("indFinal", SoNumeros(nota["ds_cliente_cnpj"].ToString()).Length == 14 ? "0" : "1");
            xml.WriteElementString("indPres", "9");
            xml.WriteElementString("procEmi", "0");
            xml.WriteElementString("verProc", "lormero");
            // tpEmis differs from "1" only when a contingency row supplied it, so row 0 exists
            // here.
            if (tpEmis != "1")
            {
                // A null contingency date makes Convert.ToDateTime return its minimum value rather
                // than throw.
                xml.WriteElementString("dhCont", Convert.ToDateTime(contingencia.Rows[0]["dt_contingencia"]).ToString("yyyy-MM-dd'T'HH:mm:sszzz"));
                xml.WriteElementString("xJust", Limita(RetiraEspeciais(contingencia.Rows[0]["ds_justificativa"].ToString()), 256));
            }
            xml.WriteEndElement();

            xml.WriteStartElement("emit");
            xml.WriteElementString("CNPJ", cnpjEmitente);
            // Names are cleaned, then cut to 60 characters.
            xml.WriteElementString("xNome", Limita(RetiraEspeciais(emitente["ds_razao_social"].ToString().Trim()), 60));
            // Issuer and recipient addresses share one writer, so they get the same limits and
            // defaults.
            EscreverEndereco(xml, "enderEmit", emitente["ds_endereco"], emitente["nr_numero"], emitente["ds_complemento"], emitente["ds_bairro"],
                emitente["cd_municipio"], emitente["ds_cidade"], uf, emitente["nr_cep"], emitente["ds_fone"]);
            // The issuer IE is written as digits only, even when it is empty.
            xml.WriteElementString("IE", SoNumeros(emitente["nr_inscricao_estadual"].ToString()));
            // A null CRT defaults to "3".
            xml.WriteElementString("CRT", emitente["nr_crt"] == DBNull.Value ? "3" : emitente["nr_crt"].ToString());
            xml.WriteEndElement();

            string documentoDestinatario = SoNumeros(nota["ds_cliente_cnpj"].ToString());
            string ieDestinatario = SoNumeros(nota["ds_cliente_ie"].ToString());
            xml.WriteStartElement("dest");
            // Only 11 digits count as a CPF. Any other length, including empty, is written as
            // CNPJ.
            xml.WriteElementString(documentoDestinatario.Length == 11 ? "CPF" : "CNPJ", documentoDestinatario);
            xml.WriteElementString("xNome", Limita(RetiraEspeciais(nota["ds_cliente_razao_social"].ToString().Trim()), 60));
            EscreverEndereco(xml, "enderDest", nota["ds_cliente_endereco"], nota["ds_cliente_endereco_numero"], nota["ds_cliente_endereco_complemento"],
                nota["ds_cliente_bairro"], nota["cd_municipio_cliente"], nota["ds_cliente_municipio"], ufDestinatario, nota["ds_cliente_cep"], nota["ds_cliente_fone"]);
            // An IE with no digits gives "9" and omits the IE element. Otherwise "1" is written
            // and the IE follows.
            xml.WriteElementString("indIEDest", ieDestinatario == string.Empty ? "9" : "1");
            if (ieDestinatario != string.Empty)
                xml.WriteElementString("IE", ieDestinatario);
            // Only the first e-mail, and only when it is not blank, goes into dest.
            if (emails.Rows.Count > 0 && emails.Rows[0]["ds_email"].ToString().Trim() != string.Empty)
                xml.WriteElementString("email", emails.Rows[0]["ds_email"].ToString().Trim());
            xml.WriteEndElement();

            // Each item row becomes one det element, numbered from 1.
            for (int i = 0; i < itens.Rows.Count; i++)
            {
                DataRow item = itens.Rows[i];
                xml.WriteStartElement("det");
                xml.WriteAttributeString("nItem", (i + 1).ToString());
                xml.WriteStartElement("prod");
                xml.WriteElementString("cProd", item["nr_codigo_produto"].ToString());
                string ean = item["ds_codigo_barras"].ToString().Trim();
                // A blank barcode is written as "SEM GTIN" in both cEAN and cEANTrib.
                xml.WriteElementString("cEAN", ean == string.Empty ? "SEM GTIN" : ean);
                // The description is cut to 120 characters after cleaning.
                xml.WriteElementString("xProd", Limita(RetiraEspeciais(item["ds_produto"].ToString().Trim()), 120));
                // For example, "8471.30" becomes "847130", then "84713000". A longer code is cut
                // to 8 digits.
                xml.WriteElementString("NCM", SoNumeros(item["ds_clasificao_fiscal"].ToString()).PadRight(8, '0').Substring(0, 8));
                xml.WriteElementString("CFOP", item["nr_codigo_cfop"].ToString());
                xml.WriteElementString("uCom", item["ds_unidade"].ToString());
                // Quantities get 4 decimals and unit prices 10, both in invariant culture.
                xml.WriteElementString("qCom", Valor(item["nr_quantidade"], "0.0000"));
                xml.WriteElementString("vUnCom", Valor(item["vlr_unitario"], "0.0000000000"));
                xml.WriteElementString("vProd", Valor(item["vlr_total"], "0.00"));
                xml.WriteElementString("cEANTrib", ean == string.Empty ? "SEM GTIN" : ean);
                xml.WriteElementString("uTrib", item["ds_unidade"].ToString());
                xml.WriteElementString("qTrib", Valor(item["nr_quantidade"], "0.0000"));
                xml.WriteElementString("vUnTrib", Valor(item["vlr_unitario"], "0.0000000000"));
                xml.WriteElementString("indTot", "1");
                xml.WriteEndElement();

                xml.WriteStartElement("imposto");
                string cstIcms = item["ds_situacao_tributaria"].ToString().Trim();
                // The last two characters are kept, for example "041" gives "41" and "1" gives
                // "01".
                cstIcms = cstIcms.Length > 2 ? cstIcms.Substring(cstIcms.Length - 2) : cstIcms.PadLeft(2, '0');
                xml.WriteStartElement("ICMS");
                // Only "00" uses the ICMS00 group. Every other code goes into ICMS40.
                xml.WriteStartElement(cstIcms == "00" ? "ICMS00" : "ICMS40");
                xml.WriteElementString("orig", item["nr_origem_mercadoria"] == DBNull.Value ? "0" : item["nr_origem_mercadoria"].ToString());
                // Inside ICMS40, "41" and "50" are kept and any other code is written as "40".
                xml.WriteElementString("CST", cstIcms == "00" ? "00" : (cstIcms == "41" || cstIcms == "50" ? cstIcms : "40"));
                // The base, rate and value are written only for the taxed group.
                if (cstIcms == "00")
                {
                    xml.WriteElementString("modBC", "3");
                    xml.WriteElementString("vBC", Valor(item["vlr_base_calculo_icms"], "0.00"));
                    xml.WriteElementString("pICMS", Valor(item["nr_perc_icms"], "0.00"));
                    xml.WriteElementString("vICMS", Valor(item["vlr_icms"], "0.00"));
                }
                // The first end closes the ICMS00 or ICMS40 group and the second closes ICMS.
                xml.WriteEndElement();
                xml.WriteEndElement();
                // The IPI block appears only for a positive IPI value. A null value counts as 0,
                // so it is skipped.
                if (NumeroDecimal(item["vlr_ipi"]) > 0)
                {
                    xml.WriteStartElement("IPI");
                    // The enquadramento code is fixed at "999".
                    xml.WriteElementString("cEnq", "999");
                    xml.WriteStartElement("IPITrib");
                    // A null IPI CST defaults to "50".
                    xml.WriteElementString("CST", item["ds_situacao_tributaria_IPI"] == DBNull.Value ? "50" : item["ds_situacao_tributaria_IPI"].ToString());
                    xml.WriteElementString("vBC", Valor(item["vlr_base_calculo_ipi"], "0.00"));
                    xml.WriteElementString("pIPI", Valor(item["nr_perc_ipi"], "0.00"));
                    xml.WriteElementString("vIPI", Valor(item["vlr_ipi"], "0.00"));
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }
                // PIS and COFINS use the same writer, which switches on the CST code.
                EscreverPisCofins(xml, "PIS", item["ds_situacao_tributaria_PIS"], item["vlr_base_calculo_PIS"], item["nr_aliquota_PIS"], item["vlr_PIS"]);
                EscreverPisCofins(xml, "COFINS", item["ds_situacao_tributaria_COFINS"], item["vlr_base_calculo_COFINS"], item["nr_aliquota_COFINS"], item["vlr_COFINS"]);
                xml.WriteEndElement();
                // The extra product information is optional and limited to 500 characters.
                if (item["ds_informacao_adicional_produto"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("infAdProd", Limita(RetiraEspeciais(item["ds_informacao_adicional_produto"].ToString().Trim()), 500));
                xml.WriteEndElement();
            }

            // Totals come from the header row, not from summing the item lines.
            xml.WriteStartElement("total");
            xml.WriteStartElement("ICMSTot");
            xml.WriteElementString("vBC", Valor(nota["vlr_base_icms"], "0.00"));
            xml.WriteElementString("vICMS", Valor(nota["vlr_icms"], "0.00"));
            // The federal and fund totals written as constants are always "0.00".
            xml.WriteElementString("vICMSDeson", "0.00");
            xml.WriteElementString("vFCP", "0.00");
            xml.WriteElementString("vBCST", Valor(nota["vlr_base_icms_substituicao"], "0.00"));
            xml.WriteElementString("vST", Valor(nota["vlr_icms_substituicao"], "0.00"));
            xml.WriteElementString("vFCPST", "0.00");
            xml.WriteElementString("vFCPSTRet", "0.00");
            xml.WriteElementString("vProd", Valor(nota["vlr_total_prod"], "0.00"));
            xml.WriteElementString("vFrete", Valor(nota["vlr_frete"], "0.00"));
            xml.WriteElementString("vSeg", Valor(nota["vlr_seguro"], "0.00"));
            xml.WriteElementString("vDesc", Valor(nota["vlr_total_desconto"], "0.00"));
            xml.WriteElementString("vII", "0.00");
            xml.WriteElementString("vIPI", Valor(nota["vlr_ipi"], "0.00"));
            xml.WriteElementString("vIPIDevol", "0.00");
            xml.WriteElementString("vPIS", Valor(nota["vlr_PIS"], "0.00"));
            xml.WriteElementString("vCOFINS", Valor(nota["vlr_COFINS"], "0.00"));
            xml.WriteElementString("vOutro", Valor(nota["vlr_despesas"], "0.00"));
            xml.WriteElementString("vNF", Valor(nota["vlr_total_nf"], "0.00"));
            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.WriteStartElement("transp");
            // A null freight indicator gives "9".
            xml.WriteElementString("modFrete", nota["ind_frete"] == DBNull.Value ? "9" : nota["ind_frete"].ToString());
            // Only the first carrier row is used. Its CNPJ, IE, address, city and UF are each
            // written only when not blank.
            if (transportadora.Rows.Count > 0)
            {
                DataRow t = transportadora.Rows[0];
                xml.WriteStartElement("transporta");
                string documentoTransportadora = SoNumeros(t["nr_cnpj"].ToString());
                if (documentoTransportadora != string.Empty)
                    xml.WriteElementString(documentoTransportadora.Length == 11 ? "CPF" : "CNPJ", documentoTransportadora);
                xml.WriteElementString("xNome", Limita(RetiraEspeciais(t["ds_razao_social"].ToString().Trim()), 60));
                if (SoNumeros(t["nr_inscricao_estadual"].ToString()) != string.Empty)
                    xml.WriteElementString("IE", SoNumeros(t["nr_inscricao_estadual"].ToString()));
                if (t["ds_endereco"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("xEnder", Limita(RetiraEspeciais(t["ds_endereco"].ToString().Trim()), 60));
                if (t["ds_cidade"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("xMun", RetiraEspeciais(t["ds_cidade"].ToString().Trim()));
                if (t["ds_uf"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("UF", t["ds_uf"].ToString().Trim());
                xml.WriteEndElement();
            }
            // Volumes are written only for a positive quantity.
            if (NumeroDecimal(nota["nr_quantidade"]) > 0)
            {
                xml.WriteStartElement("vol");
                // Convert.ToInt32 of a decimal rounds half to even, so 2.5 gives 2 and 3.5 gives
                // 4.
                xml.WriteElementString("qVol", Convert.ToInt32(NumeroDecimal(nota["nr_quantidade"])).ToString());
                if (nota["ds_especie"].ToString().Trim() != string.Empty) xml.WriteElementString("esp", nota["ds_especie"].ToString().Trim());
                if (nota["ds_marca"].ToString().Trim() != string.Empty) xml.WriteElementString("marca", nota["ds_marca"].ToString().Trim());
                if (nota["ds_numero"].ToString().Trim() != string.Empty) xml.WriteElementString("nVol", nota["ds_numero"].ToString().Trim());
                // Weights get three decimals, for example 12.5 becomes "12.500".
                xml.WriteElementString("pesoL", Valor(nota["nr_peso_liquido"], "0.000"));
                xml.WriteElementString("pesoB", Valor(nota["nr_peso_bruto"], "0.000"));
                xml.WriteEndElement();
            }
            // This closes transp.
            xml.WriteEndElement();

            // The billing block appears only when instalment rows exist.
            if (parcelas.Rows.Count > 0)
            {
                xml.WriteStartElement("cobr");
                xml.WriteStartElement("fat");
                // The bill number is the note number without leading zeros.
                xml.WriteElementString("nFat", Convert.ToInt32(numero).ToString());
                xml.WriteElementString("vOrig", Valor(nota["vlr_total_nf"], "0.00"));
                xml.WriteElementString("vDesc", "0.00");
                // vLiq equals vOrig, since the discount is fixed at zero.
                xml.WriteElementString("vLiq", Valor(nota["vlr_total_nf"], "0.00"));
                xml.WriteEndElement();
                for (int i = 0; i < parcelas.Rows.Count; i++)
                {
                    xml.WriteStartElement("dup");
                    // Duplicates are numbered "001", "002" and so on, in row order.
                    xml.WriteElementString("nDup", (i + 1).ToString("000"));
                    // A null due date makes Convert.ToDateTime return its minimum value.
                    xml.WriteElementString("dVenc", Convert.ToDateTime(parcelas.Rows[i]["dt_parcela"]).ToString("yyyy-MM-dd"));
                    xml.WriteElementString("vDup", Valor(parcelas.Rows[i]["vlr_parcela"], "0.00"));
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            xml.WriteStartElement("pag");
            xml.WriteStartElement("detPag");
            // With instalments the code is "15" and vPag is the note total. Otherwise "90" is
            // written with "0.00".
            xml.WriteElementString("tPag", parcelas.Rows.Count > 0 ? "15" : "90");
            xml.WriteElementString("vPag", parcelas.Rows.Count > 0 ? Valor(nota["vlr_total_nf"], "0.00") : "0.00");
            xml.WriteEndElement();
            xml.WriteEndElement();

            // The free-text note is optional and limited to 5000 characters.
            if (nota["ds_observacao"].ToString().Trim() != string.Empty)
            {
                xml.WriteStartElement("infAdic");
                xml.WriteElementString("infCpl", Limita(RetiraEspeciais(nota["ds_observacao"].ToString().Trim()), 5000));
                xml.WriteEndElement();
            }

            // These close infNFe and then NFe.
            xml.WriteEndElement();
            xml.WriteEndElement();
            // Close flushes the writer, so the ToString calls below see the complete document.
            xml.Close();

            // Unlike EnviaNFeServico, no trailing separator is added. Blank e-mail rows still add
            // an empty entry.
            string emailsDestinatario = string.Empty;
            // For example, "a@x" and "b@y" give "a@x;b@y".
            foreach (DataRow e in emails.Rows)
                emailsDestinatario += (emailsDestinatario == string.Empty ? string.Empty : ";") + e["ds_email"].ToString();

            System.Configuration.AppSettingsReader AppRead = new System.Configuration.AppSettingsReader();
            NFe.lormeRoNFe lormeroNFe = new lormero.Negocio.NFe.lormeRoNFe();
            // A missing service setting throws here, after the XML is fully built.
            lormeroNFe.Url = AppRead.GetValue("lormero.WebService", typeof(string)).ToString();
            // The same key value is passed to both service calls below.
            string chaveCriptografada = "CHAVE_INTEGRACAO_NFE";
            string retorno;
            // Here the XML is sent without a whole-document RetiraEspeciais pass. Text fields were
            // cleaned one by one as they were written.
            if (AssinaNFe == false)
            {
                retorno = lormeroNFe.IncluirNotaFiscalEletronicaNaoAssinada(codigoEmpresaAdmin, XmlWriter.ToString(), emailsDestinatario, false, chaveCriptografada);
            }
            else
            {
                // The certificate path joins the folder setting, the session's company name
                // without spaces, and "/CERTIFICADO.pfx".
                string caminhoArquCert = AppRead.GetValue("lormero.caminho.fisico", typeof(string)).ToString()
                    + page.Session["v_admin_empresa_nome"].ToString().Replace(" ", "") + "/CERTIFICADO.pfx";
                System.Security.Cryptography.X509Certificates.X509Certificate2 x509 =
                    new System.Security.Cryptography.X509Certificates.X509Certificate2(caminhoArquCert, Decrypt(config.senhaCertificadoDigital, "<chave-secreta>", true));
                // The signer references "infNFe", the element that carries the Id attribute.
                string xmlAssinado = new AssinaturaDigital().Assinar(XmlWriter.ToString(), "infNFe", x509);
                retorno = lormeroNFe.IncluirNotaFiscalEletronicaAssinada(codigoEmpresaAdmin, xmlAssinado, emailsDestinatario, false, chaveCriptografada);
            }
            // A non-empty reply throws before synchronization, so a failed inclusion sends no lot.
            if (retorno != string.Empty)
                throw new Exception("(1)Problema enviando dados para módulo de NFe:" + retorno);

            // The synchronization order matches EnviaNFeServico: read returns, send the lot, read
            // returns again.
            if (SincronizaNFe)
            {
                lormero.Negocio.clsNotaFiscalEletronica notaFiscalEnviar = new lormero.Negocio.clsNotaFiscalEletronica();
                notaFiscalEnviar.RetornoResultadoLote(codigoEmpresaAdmin, String.Empty, Convert.ToInt32((config.UtilizandoHomologacao)), codigoUsuario);
                notaFiscalEnviar.EnviarLote(codigoEmpresaAdmin, codigoUsuario);
                notaFiscalEnviar.RetornoResultadoLote(codigoEmpresaAdmin, String.Empty, Convert.ToInt32((config.UtilizandoHomologacao)), codigoUsuario);
            }
            // True is returned only after the service accepted the document and any
            // synchronization ran.
            return true;
        }

        /// <summary>
        /// The arguments are raw column values, and ToString turns DBNull into an empty string.
        /// </summary>
        private void EscreverEndereco(System.Xml.XmlWriter xml, string elemento, object logradouro, object numero, object complemento, object bairro,
            object codigoMunicipio, object municipio, string uf, object cep, object fone)
        {
            xml.WriteStartElement(elemento);
            xml.WriteElementString("xLgr", Limita(RetiraEspeciais(logradouro.ToString().Trim()), 60));
            // A blank number is written as "S/N".
            xml.WriteElementString("nro", numero.ToString().Trim() == string.Empty ? "S/N" : numero.ToString().Trim());
            // The complement element is left out entirely when blank.
            if (complemento.ToString().Trim() != string.Empty)
                xml.WriteElementString("xCpl", Limita(RetiraEspeciais(complemento.ToString().Trim()), 60));
            xml.WriteElementString("xBairro", Limita(RetiraEspeciais(bairro.ToString().Trim()), 60));
            xml.WriteElementString("cMun", codigoMunicipio.ToString());
            xml.WriteElementString("xMun", RetiraEspeciais(municipio.ToString().Trim()));
            xml.WriteElementString("UF", uf);
            // For example, "01310-100" gives "01310100", and a short value is zero-padded on the
            // left.
            xml.WriteElementString("CEP", SoNumeros(cep.ToString()).PadLeft(8, '0'));
            // The country code and name are fixed.
            xml.WriteElementString("cPais", "1058");
            xml.WriteElementString("xPais", "BRASIL");
            // The phone element appears only when it has digits.
            if (SoNumeros(fone.ToString()) != string.Empty)
                xml.WriteElementString("fone", SoNumeros(fone.ToString()));
            xml.WriteEndElement();
        }

        private static void EscreverPisCofins(System.Xml.XmlWriter xml, string tributo, object cst, object baseCalculo, object aliquota, object valor)
        {
            // A null or blank CST gives "07", and short codes are zero-padded, so "1" becomes
            // "01".
            string codigo = cst == DBNull.Value || cst.ToString().Trim() == string.Empty ? "07" : cst.ToString().Trim().PadLeft(2, '0');
            xml.WriteStartElement(tributo);
            // Only "01" and "02" write base, rate and value. Every other code writes the NT group
            // with the CST alone.
            if (codigo == "01" || codigo == "02")
            {
                xml.WriteStartElement(tributo + "Aliq");
                xml.WriteElementString("CST", codigo);
                xml.WriteElementString("vBC", Valor(baseCalculo, "0.00"));
                // The rate gets four decimals, for example 1.65 becomes "1.6500".
                xml.WriteElementString("p" + tributo, Valor(aliquota, "0.0000"));
                xml.WriteElementString("v" + tributo, Valor(valor, "0.00"));
            }
            else
            {
                xml.WriteStartElement(tributo + "NT");
                xml.WriteElementString("CST", codigo);
            }
            // These close the Aliq or NT group and then the tax element.
            xml.WriteEndElement();
            xml.WriteEndElement();
        }

        private static decimal NumeroDecimal(object valor)
        {
            // Null and DBNull both give 0, and any other value must convert to decimal or this
            // throws.
            return valor == null || valor == DBNull.Value ? 0m : Convert.ToDecimal(valor);
        }

        private static string Valor(object valor, string formato)
        {
            // Invariant culture keeps the point separator, so 1234.5 with "0.00" gives "1234.50".
            return NumeroDecimal(valor).ToString(formato, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string SoNumeros(string texto)
        {
            // A null input yields an empty string.
            return System.Text.RegularExpressions.Regex.Replace(texto ?? string.Empty, @"[^\d]", "");
        }

        private static string Limita(string texto, int tamanho)
        {
            // For example, a limit of 5 turns "abcdefg" into "abcde". A null text throws.
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }
    }
}
