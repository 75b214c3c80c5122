/*
 * Builds a postal shipping manifest for one sales order, reserves one tracking label per product
 * line, and closes the manifest through SOAP calls to the postal web service. EmiteEtiqueta drives
 * the flow. montaXmlRest turns the order, the customer and the company configuration into a
 * DadosEnvio object. montaXmlSoap turns that object into a correioslog XML document, calling
 * solicitaEtiquetas once per product line; solicitaEtiquetas then calls
 * geraDigitoVerificadorEtiquetas to complete each label. The finished XML is saved to disk and
 * sent to fechaPlpVariosServicos, whose reply gives the manifest number. Company-wide values such
 * as the posting card, contract, service code and SIGEP password all come from
 * clsStaticConfiguracaoSistema.objConfig.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using lormero.Paginas;
using System.Linq;
using System.Web.UI;
using System.Data;

namespace lormero.Negocio.CorreiosAPI
{
    using lormero.Negocio.Segmento.Terceirista;

    /// <summary>
    /// Inherits RetiraEspeciais and Session from Ipadraopagina, and both are used below:
    /// RetiraEspeciais cleans every free-text field, and Session.SessionID names the saved XML
    /// file.
    /// </summary>
    public class Root : Ipadraopagina
    {
        private string urlRoot = "https://api.correios.com.br";
        private string url = "https://api.correios.com.br" + "/prepostagem/v1/prepostagens";
        /// <summary>
        /// Read from the static configuration when each instance is constructed, so a configuration
        /// change after that point is not seen by an existing instance.
        /// </summary>
        private string numeroContrato = clsStaticConfiguracaoSistema.objConfig.NumeroContrato;

        /// <summary>
        /// Issues labels for order codigoPedido. It loads the order, builds the data and the XML
        /// (which reserves labels over the network), saves the XML, and closes the manifest. It
        /// returns the manifest number in PLP and, in etiquetasRet, one {product code, full label}
        /// pair per product line. NFe is only read when the order status is Faturado. A
        /// WebException from the close call is rethrown as a plain Exception that carries only its
        /// message.
        /// </summary>
        public void EmiteEtiqueta(int codigoPedido, string NFe, out List<string[]> etiquetasRet, out string PLP)
        {

            clsPedidoVenda objPedidoVenda = new clsPedidoVenda();
            // The loaded order is passed to both builders below: its product lines, status,
            // addresses and document type drive everything that follows.
            objPedidoVenda.Carregar(codigoPedido);
            string result = string.Empty;

            // fazendo a montagem do XML
            List<string> etiquetas;
            List<string[]> etiquetasRet1;
            XmlDocument xmlBonito;
            // montaXmlRest must run first because its DadosEnvio result supplies the sender and
            // recipient fields of the XML. etiquetas receives the labels without check digit,
            // which are used in listaEtiquetas below. etiquetasRet1 receives the full labels
            // paired with product codes, in product-line order.
            montaXmlSoap(NFe, montaXmlRest(objPedidoVenda), objPedidoVenda, out etiquetas, out xmlBonito, out etiquetasRet1);

            Page page = new Page();
            AppSettingsReader settingsReader = new AppSettingsReader();
            // The path is the configured physical root, then the session's company folder with
            // spaces and hyphens removed, then etiqueta_correios\xml\ and the session ID. For
            // example, root R and folder "Loja X-1" give R +
            // "LojaX1\etiqueta_correios\xml\<sessionId>.xml". There is one file name per session,
            // so a later issue in the same session overwrites the earlier file.
            string localPath = settingsReader.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + page.Session["v_admin_empresa_pasta"].ToString().Replace(" ", "").Replace("-", "") + @"\etiqueta_correios\xml\" + Session.SessionID + ".xml";
            string directory = Path.GetDirectoryName(localPath);

            // File.WriteAllText does not create folders, so the directory is created first;
            // CreateDirectory also builds any missing parent folders in the path.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // The XML is written before the close call, so the file stays on disk even when that
            // call or its response parsing fails.
            File.WriteAllText(localPath, xmlBonito.InnerXml.ToString());

            // The whole document, declaration included, is wrapped in CDATA so its markup travels
            // as the text of the <xml> parameter instead of being read as part of the SOAP
            // envelope.
            string xmlFormatado = "<![CDATA[" + xmlBonito.OuterXml + "]]>";

            string listaEtiquetas = "";
            // Emits one listaEtiquetas element per reserved label, in product-line order, with
            // every space removed. These are the labels without check digit that solicitaEtiquetas
            // returned through semDv; an order without product lines adds none.
            for (int i = 0; i < etiquetas.Count; i++)
            {
                listaEtiquetas += @"<listaEtiquetas>" + etiquetas[i].Replace(" ", "") + "</listaEtiquetas>";

            }

            // montar a requisição
            string soapUrl = "https://apphom.correios.com.br/SigepMasterJPA/AtendeClienteService/AtendeCliente?wsdl";

            // The posting card number fills both idPlpCliente and cartaoPostagem. The user is the
            // fixed text sigep, as in the label calls, and the password comes from SenhaSIGEP. All
            // values are concatenated into the envelope as they stand.
            string soapRequest = @"
            <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:web=""http://cliente.bean.master.sigep.bsb.correios.com.br/"">
                <soapenv:Header/>
                <soapenv:Body>
                    <web:fechaPlpVariosServicos>
                        <xml>" + xmlFormatado + @"</xml>
                        <idPlpCliente>" + clsStaticConfiguracaoSistema.objConfig.CartaoPostagem + @"</idPlpCliente>
                        <cartaoPostagem>" + clsStaticConfiguracaoSistema.objConfig.CartaoPostagem + @"</cartaoPostagem>" +
                            listaEtiquetas +
                        @"<usuario>sigep</usuario>
                        <senha>" + clsStaticConfiguracaoSistema.objConfig.SenhaSIGEP + @"</senha>
                    </web:fechaPlpVariosServicos>
                </soapenv:Body>
            </soapenv:Envelope>";

            // Criação da requisição
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(soapUrl);
            // The body is written to the request stream before GetResponse. Opening or writing
            // that stream happens outside the try below, so a failure there reaches the caller as
            // the original exception rather than the wrapped one.
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            using (Stream requestStream = request.GetRequestStream())
            {
                byte[] soapBytes = Encoding.UTF8.GetBytes(soapRequest);
                requestStream.Write(soapBytes, 0, soapBytes.Length);
            }

            // Envio da requisição e recebimento da resposta
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // Only WebException is converted here, and only its message is kept; the original
                // exception is not attached as the inner exception.
                throw new Exception("Erro ao chamar enviar o XML:" + ex.Message);
            }

            XmlDocument xmlDoc5 = new XmlDocument();
            // LoadXml throws XmlException if the response body is not well-formed XML, and that
            // exception is not caught in this method.
            xmlDoc5.LoadXml(result);
            XmlNodeList resultNode5 = xmlDoc5.GetElementsByTagName("return");


            string PLP1 = string.Empty;

            if (resultNode5 != null)
            {
                // The manifest number is the text of the first <return> element up to any comma.
                // For example, "12345,ok" gives "12345", and text without a comma is kept whole.
                PLP1 = resultNode5.Item(0).InnerXml;
                if (PLP1.Contains(","))
                {
                    PLP1 = PLP1.Substring(0, PLP1.IndexOf(","));
                }

            }

            // Both out parameters are assigned only at the end, so if any step above throws, the
            // caller receives neither.
            PLP = PLP1;
            etiquetasRet = etiquetasRet1;


        }

        

        /// <summary>
        /// Builds the correioslog document in a fixed order: file header, a plp block with only the
        /// posting card filled, the sender block, the payment code, then one objeto_postal per
        /// order product line. Each product line triggers solicitaEtiquetas, so N lines mean N
        /// label requests before returning. An order with no product lines yields a document
        /// without objeto_postal and empty label lists. The root element is attached to the
        /// document only after the loop.
        /// </summary>
        public void montaXmlSoap(string NFe, DadosEnvio objXml, clsPedidoVenda objPedidoVenda, out List<string> etiquetas, out XmlDocument xml, out List<string[]> etiquetasRet1) {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> etiquetas1 = new List<string>();
            List<string[]> etiquetasRet = new List<string[]>();

            // The declaration must be the document's first child, so it is appended before the
            // root, which is added last.
            XmlDeclaration declaration = xmlDoc.CreateXmlDeclaration("1.0", "ISO-8859-1", null);
            xmlDoc.AppendChild(declaration);

            XmlElement correioslog = xmlDoc.CreateElement("correioslog");

            XmlElement tipo_arquivo = xmlDoc.CreateElement("tipo_arquivo");
            tipo_arquivo.InnerText = "Postagem";
            correioslog.AppendChild(tipo_arquivo);
            XmlElement versao_arquivo = xmlDoc.CreateElement("versao_arquivo");
            versao_arquivo.InnerText = "2.3";
            correioslog.AppendChild(versao_arquivo);

            //PLP
            XmlElement plp = xmlDoc.CreateElement("plp");
            // id_plp, valor_global and the two unit fields are emitted as empty elements; only
            // cartao_postagem in this block carries a value.
            XmlElement id_plp = xmlDoc.CreateElement("id_plp");
            plp.AppendChild(id_plp);
            XmlElement valor_global = xmlDoc.CreateElement("valor_global");
            plp.AppendChild(valor_global);
            XmlElement mcu_unidade_postagem = xmlDoc.CreateElement("mcu_unidade_postagem");
            plp.AppendChild(mcu_unidade_postagem);
            XmlElement nome_unidade_postagem = xmlDoc.CreateElement("nome_unidade_postagem");
            plp.AppendChild(nome_unidade_postagem);
            XmlElement cartao_postagem = xmlDoc.CreateElement("cartao_postagem");
            cartao_postagem.InnerText = clsStaticConfiguracaoSistema.objConfig.CartaoPostagem;
            plp.AppendChild(cartao_postagem);
            correioslog.AppendChild(plp);

            //Dados remetente
            XmlElement remetente = xmlDoc.CreateElement("remetente");
            XmlElement numero_contrato = xmlDoc.CreateElement("numero_contrato");
            numero_contrato.InnerText = clsStaticConfiguracaoSistema.objConfig.NumeroContrato;
            remetente.AppendChild(numero_contrato);
            XmlElement numero_diretoria = xmlDoc.CreateElement("numero_diretoria");
            numero_diretoria.InnerText = "72";
            remetente.AppendChild(numero_diretoria);
            XmlElement codigo_administrativo = xmlDoc.CreateElement("codigo_administrativo");
            codigo_administrativo.InnerText = clsStaticConfiguracaoSistema.objConfig.CodAdministrativo;
            remetente.AppendChild(codigo_administrativo);
            XmlElement nome_remetente = xmlDoc.CreateElement("nome_remetente");
            // A name longer than 50 characters is cut to its first 49, while a name of exactly 50
            // is kept. For example, 51 characters become 49. The street (logradouro) uses the same
            // rule, and the complement uses 30 and 29.
            nome_remetente.InnerText = objXml.Remetente.Nome.Length > 50 ? objXml.Remetente.Nome.Substring(0, 49) : objXml.Remetente.Nome;
            remetente.AppendChild(nome_remetente);
            XmlElement logradouro_remetente = xmlDoc.CreateElement("logradouro_remetente");
            logradouro_remetente.InnerText = objXml.Remetente.Endereco.Logradouro.Length > 50 ? objXml.Remetente.Endereco.Logradouro.Substring(0, 49) : objXml.Remetente.Endereco.Logradouro;
            remetente.AppendChild(logradouro_remetente);
            XmlElement numero_remetente = xmlDoc.CreateElement("numero_remetente");
            numero_remetente.InnerText = objXml.Remetente.Endereco.Numero;
            remetente.AppendChild(numero_remetente);
            XmlElement complemento_remetente = xmlDoc.CreateElement("complemento_remetente");
            complemento_remetente.InnerText = objXml.Remetente.Endereco.Complemento.Length > 30 ? objXml.Remetente.Endereco.Complemento.Substring(0, 29) : objXml.Remetente.Endereco.Complemento;
            remetente.AppendChild(complemento_remetente);
            XmlElement bairro_remetente = xmlDoc.CreateElement("bairro_remetente");
            bairro_remetente.InnerText = objXml.Remetente.Endereco.Bairro;
            remetente.AppendChild(bairro_remetente);
            XmlElement cep_remetente = xmlDoc.CreateElement("cep_remetente");
            cep_remetente.InnerText = objXml.Remetente.Endereco.CEP;
            remetente.AppendChild(cep_remetente);
            XmlElement cidade_remetente = xmlDoc.CreateElement("cidade_remetente");
            cidade_remetente.InnerText = objXml.Remetente.Endereco.Cidade;
            remetente.AppendChild(cidade_remetente);
            XmlElement uf_remetente = xmlDoc.CreateElement("uf_remetente");
            uf_remetente.InnerText = objXml.Remetente.Endereco.UF;
            remetente.AppendChild(uf_remetente);
            XmlElement telefone_remetente = xmlDoc.CreateElement("telefone_remetente");
            telefone_remetente.InnerText = objXml.Remetente.Telefone;
            remetente.AppendChild(telefone_remetente);
            XmlElement fax_remetente = xmlDoc.CreateElement("fax_remetente");
            fax_remetente.InnerText = "";
            remetente.AppendChild(fax_remetente);
            XmlElement email_remetente = xmlDoc.CreateElement("email_remetente");
            email_remetente.InnerText = objXml.Remetente.Email;
            remetente.AppendChild(email_remetente);
            XmlElement celular_remetente = xmlDoc.CreateElement("celular_remetente");
            // montaXmlRest sets both DddCelular and Celular to empty strings, so for data built
            // there this element is empty.
            string tel2Rem = objXml.Remetente.DddCelular + objXml.Remetente.Celular;
            celular_remetente.InnerText = tel2Rem;
            remetente.AppendChild(celular_remetente);
            XmlElement cpf_cnpj_remetente = xmlDoc.CreateElement("cpf_cnpj_remetente");
            // A null value becomes empty; otherwise dots, slashes and hyphens are removed, so
            // "12.345.678/0001-90" becomes "12345678000190".
            cpf_cnpj_remetente.InnerText = objXml.Remetente.CpfCnpj == null ? "" : objXml.Remetente.CpfCnpj.Replace(".", "").Replace("/", "").Replace("-", "");
            remetente.AppendChild(cpf_cnpj_remetente);
            XmlElement ciencia_conteudo_proibido = xmlDoc.CreateElement("ciencia_conteudo_proibido");
            ciencia_conteudo_proibido.InnerText = "S";
            remetente.AppendChild(ciencia_conteudo_proibido);
            correioslog.AppendChild(remetente);

            XmlElement forma_pagamento = xmlDoc.CreateElement("forma_pagamento");
            clsTipoDocumento objTipoDocumento4 = new clsTipoDocumento();
            // The payment code is 4 only when the first row of the order's document type, looked
            // up by CodigoTipoDocumento, has a description exactly equal to "CARTÃO DE CRÉDITO". A
            // missing table, an empty result or any other text gives 5. The comparison is ordinal,
            // so case and accents must match.
            DataSet dts4 = objTipoDocumento4.Pesquisar(objPedidoVenda.CodigoTipoDocumento, string.Empty);
            if (dts4.Tables.Count > 0)
            {
                if (dts4.Tables[0].Rows.Count > 0)
                {
                    if (dts4.Tables[0].Rows[0]["ds_tipo_documento"].ToString() == "CARTÃO DE CRÉDITO")
                    {
                        forma_pagamento.InnerText = "4";
                    }
                    else
                    {
                        forma_pagamento.InnerText = "5";
                    }
                }
                else
                {
                    forma_pagamento.InnerText = "5";
                }
            }
            else
            {
                forma_pagamento.InnerText = "5";
            }
            correioslog.AppendChild(forma_pagamento);

            // Each product line gets its own objeto_postal, appended to the root at once, so
            // objects follow the order's product sequence and come after forma_pagamento.
            for (int i2 = 0; i2 < objPedidoVenda.PedidoVendaProduto.Count; i2++)
            {
                clsPedidoVendaProduto objPVProd3 = (clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[i2];
                clsProduto produto4 = (clsProduto)objPVProd3.Produto;

                XmlElement objeto_postal = xmlDoc.CreateElement("objeto_postal");
                correioslog.AppendChild(objeto_postal);

                XmlElement numero_etiqueta = xmlDoc.CreateElement("numero_etiqueta");


                string resultNode5;
                string semDv;

                // Reserves one label per iteration. semDv, the label without check digit, goes to
                // the list sent to the close call. resultNode5, the label with check digit, goes
                // into numero_etiqueta and into the returned {product code, label} pair. A failed
                // request throws and aborts the whole document.
                solicitaEtiquetas("sigep", clsStaticConfiguracaoSistema.objConfig.SenhaSIGEP, out resultNode5, out semDv);
                etiquetas1.Add(semDv);

                string[] etiquetasRetItem = new string[] { produto4.CodigoProduto.ToString(), resultNode5 };
                etiquetasRet.Add(etiquetasRetItem);

                numero_etiqueta.InnerText = resultNode5;
                objeto_postal.AppendChild(numero_etiqueta);
                XmlElement sscc = xmlDoc.CreateElement("sscc");
                objeto_postal.AppendChild(sscc);
                XmlElement codigo_objeto_cliente = xmlDoc.CreateElement("codigo_objeto_cliente");
                objeto_postal.AppendChild(codigo_objeto_cliente);
                XmlElement codigo_servico_postagem = xmlDoc.CreateElement("codigo_servico_postagem");
                codigo_servico_postagem.InnerText = clsStaticConfiguracaoSistema.objConfig.CodigoServico;
                objeto_postal.AppendChild(codigo_servico_postagem);
                XmlElement cubagem = xmlDoc.CreateElement("cubagem");
                cubagem.InnerText = "0,00";
                objeto_postal.AppendChild(cubagem);

                // The value -1 is treated as no weight and replaced by 1 on the product object
                // itself, so the change stays on that object after this method.
                if (produto4.PesoEmbalagem == -1)
                {
                    produto4.PesoEmbalagem = 1;
                }
                XmlElement peso = xmlDoc.CreateElement("peso");
                // The weight is package weight times served quantity, formatted in the current
                // culture. Text longer than 5 characters is cut to the larger of 4 and the length
                // of its whole part. For example, 1.234567 gives "1.23", while 123456.7 keeps
                // "123456". Text of 5 characters or fewer, such as "0.9", is kept whole.
                peso.InnerText = Convert.ToString(produto4.PesoEmbalagem * objPVProd3.QuantidadeAtendida).Length > 5 ? Convert.ToString(produto4.PesoEmbalagem * objPVProd3.QuantidadeAtendida).Substring(0, Math.Max(4, Convert.ToString(decimal.Truncate(produto4.PesoEmbalagem * objPVProd3.QuantidadeAtendida)).Length)) : Convert.ToString(produto4.PesoEmbalagem * objPVProd3.QuantidadeAtendida);
                objeto_postal.AppendChild(peso);
                XmlElement rt1 = xmlDoc.CreateElement("rt1");
                objeto_postal.AppendChild(rt1);
                XmlElement rt2 = xmlDoc.CreateElement("rt2");
                objeto_postal.AppendChild(rt2);
                XmlElement restricao_anac = xmlDoc.CreateElement("restricao_anac");
                objeto_postal.AppendChild(restricao_anac);

                XmlElement destinatario = xmlDoc.CreateElement("destinatario");
                objeto_postal.AppendChild(destinatario);
                XmlElement nome_destinatario = xmlDoc.CreateElement("nome_destinatario");
                // The recipient name uses the same cut as the sender name: more than 50 characters
                // become the first 49.
                nome_destinatario.InnerText = objXml.Destinatario.Nome.Length > 50 ? objXml.Destinatario.Nome.Substring(0, 49) : objXml.Destinatario.Nome;
                destinatario.AppendChild(nome_destinatario);
                XmlElement telefone_destinatario = xmlDoc.CreateElement("telefone_destinatario");
                // Telephone and mobile are the area code and number joined. montaXmlRest leaves
                // each part empty unless it has the expected length, so an invalid part
                // contributes nothing.
                telefone_destinatario.InnerText = objXml.Destinatario.DddTelefone + objXml.Destinatario.Telefone;
                destinatario.AppendChild(telefone_destinatario);
                XmlElement celular_destinatario = xmlDoc.CreateElement("celular_destinatario");
                celular_destinatario.InnerText = objXml.Destinatario.DddCelular + objXml.Destinatario.Celular;
                destinatario.AppendChild(celular_destinatario);
                XmlElement email_destinatario = xmlDoc.CreateElement("email_destinatario");
                email_destinatario.InnerText = objXml.Destinatario.Email;
                destinatario.AppendChild(email_destinatario);
                XmlElement logradouro_destinatario = xmlDoc.CreateElement("logradouro_destinatario");
                logradouro_destinatario.InnerText = objXml.Destinatario.Endereco.Logradouro;
                destinatario.AppendChild(logradouro_destinatario);
                XmlElement complemento_destinatario = xmlDoc.CreateElement("complemento_destinatario");
                complemento_destinatario.InnerText = objXml.Destinatario.Endereco.Complemento;
                destinatario.AppendChild(complemento_destinatario);
                XmlElement numero_end_destinatario = xmlDoc.CreateElement("numero_end_destinatario");
                numero_end_destinatario.InnerText = objXml.Destinatario.Endereco.Numero;
                destinatario.AppendChild(numero_end_destinatario);
                XmlElement cpf_cnpj_destinatario = xmlDoc.CreateElement("cpf_cnpj_destinatario");
                cpf_cnpj_destinatario.InnerText = objXml.Destinatario.CpfCnpj;
                destinatario.AppendChild(cpf_cnpj_destinatario);

                XmlElement nacional = xmlDoc.CreateElement("nacional");
                objeto_postal.AppendChild(nacional);
                XmlElement bairro_destinatario = xmlDoc.CreateElement("bairro_destinatario");
                // A district longer than 30 characters is cut to its first 29; other recipient
                // address fields are copied whole.
                bairro_destinatario.InnerText = objXml.Destinatario.Endereco.Bairro.Length > 30 ? objXml.Destinatario.Endereco.Bairro.Substring(0, 29) : objXml.Destinatario.Endereco.Bairro;
                nacional.AppendChild(bairro_destinatario);
                XmlElement cidade_destinatario = xmlDoc.CreateElement("cidade_destinatario");
                cidade_destinatario.InnerText = objXml.Destinatario.Endereco.Cidade;
                nacional.AppendChild(cidade_destinatario);
                XmlElement uf_destinatario = xmlDoc.CreateElement("uf_destinatario");
                uf_destinatario.InnerText = objXml.Destinatario.Endereco.UF;
                nacional.AppendChild(uf_destinatario);
                XmlElement cep_destinatario = xmlDoc.CreateElement("cep_destinatario");
                cep_destinatario.InnerText = objXml.Destinatario.Endereco.CEP;
                nacional.AppendChild(cep_destinatario);
                XmlElement codigo_usuario_postal = xmlDoc.CreateElement("codigo_usuario_postal");
                nacional.AppendChild(codigo_usuario_postal);
                XmlElement centro_custo_cliente = xmlDoc.CreateElement("centro_custo_cliente");
                nacional.AppendChild(centro_custo_cliente);

                // For an invoiced order, the invoice is loaded from NFe on every product line and
                // its number is written. Otherwise numero_nota_fiscal is still emitted, empty, so
                // the element sequence is the same in both cases.
                if (objPedidoVenda.StatusPedidoVenda == clsPedidoVenda.eStatusPedidoVenda.Faturado)
                {
                    clsNotaFiscalEletronica objNotaFiscal = new clsNotaFiscalEletronica();
                    objNotaFiscal.Carregar(NFe);
                    XmlElement numero_nota_fiscal = xmlDoc.CreateElement("numero_nota_fiscal");
                    numero_nota_fiscal.InnerText = objNotaFiscal.NumeroNF.ToString();
                    nacional.AppendChild(numero_nota_fiscal);
                }
                else
                {
                    XmlElement numero_nota_fiscal = xmlDoc.CreateElement("numero_nota_fiscal");
                    nacional.AppendChild(numero_nota_fiscal);
                }
                XmlElement serie_nota_fiscal = xmlDoc.CreateElement("serie_nota_fiscal");
                nacional.AppendChild(serie_nota_fiscal);
                XmlElement valor_nota_fiscal = xmlDoc.CreateElement("valor_nota_fiscal");
                nacional.AppendChild(valor_nota_fiscal);
                XmlElement natureza_nota_fiscal = xmlDoc.CreateElement("natureza_nota_fiscal");
                nacional.AppendChild(natureza_nota_fiscal);

                XmlElement descricao_objeto = xmlDoc.CreateElement("descricao_objeto");
                // A product name longer than 20 characters is cut to its first 19 before
                // RetiraEspeciais runs. The cut counts the original characters, so the result can
                // end up shorter than 19.
                string nomeProd = produto4.NomeProduto.Length > 20 ? base.RetiraEspeciais(produto4.NomeProduto.Substring(0, 19)) : base.RetiraEspeciais(produto4.NomeProduto);
                descricao_objeto.InnerText = nomeProd;
                nacional.AppendChild(descricao_objeto);
                XmlElement valor_a_cobrar = xmlDoc.CreateElement("valor_a_cobrar");
                nacional.AppendChild(valor_a_cobrar);


                XmlElement servico_adicional = xmlDoc.CreateElement("servico_adicional");

                // Additional service codes come from this fixed array. Each code becomes its own
                // codigo_servico_adicional, followed by a single valor_declarado holding one
                // space.
                string[] servicoAdc1 = new string[] { "025" };

                foreach (string servicoAdc in servicoAdc1)
                {
                    XmlElement codigo_servico_adicional = xmlDoc.CreateElement("codigo_servico_adicional");
                    codigo_servico_adicional.InnerText = servicoAdc;
                    servico_adicional.AppendChild(codigo_servico_adicional);
                }

                XmlElement valor_declarado = xmlDoc.CreateElement("valor_declarado");
                valor_declarado.InnerText = " ";
                servico_adicional.AppendChild(valor_declarado);
                objeto_postal.AppendChild(servico_adicional);

                XmlElement dimensao_objeto = xmlDoc.CreateElement("dimensao_objeto");

                XmlElement tipo_objeto = xmlDoc.CreateElement("tipo_objeto");
                tipo_objeto.InnerText = "002";
                dimensao_objeto.AppendChild(tipo_objeto);

                // A -1 in any dimension is replaced by 1 on the product object, the same way as
                // the weight, before the size is computed.
                if (produto4.NumeroCubagemAltura == -1)
                {
                    produto4.NumeroCubagemAltura = 1;
                }

                if (produto4.NumeroCubagemLargura == -1)
                {
                    produto4.NumeroCubagemLargura = 1;
                }
                if (produto4.NumeroCubagemComprimento == -1)
                {
                    produto4.NumeroCubagemComprimento = 1;
                }

                // Each dimension is multiplied by the served quantity and rounded to one decimal.
                // For example, a height of 12.34 with quantity 1 gives "12.3", and 10 with
                // quantity 2 gives "20". The text uses the current culture's decimal separator.
                string dimensao_altura = Convert.ToString(Math.Round(produto4.NumeroCubagemAltura * objPVProd3.QuantidadeAtendida, 1));
                string dimensao_comprimento = Convert.ToString(Math.Round(produto4.NumeroCubagemComprimento * objPVProd3.QuantidadeAtendida, 1));
                string dimensao_largura = Convert.ToString(Math.Round(produto4.NumeroCubagemLargura * objPVProd3.QuantidadeAtendida, 1));

                // These two arrays are read by the same index, so the values and element names
                // must stay in the same order: height, width, length, then a diameter fixed at
                // "0".
                string[] dimensoes = new string[] { dimensao_altura, dimensao_largura, dimensao_comprimento, "0" };
                string[] dimensoesName = new string[] { "dimensao_altura", "dimensao_largura", "dimensao_comprimento", "dimensao_diametro" };
                for (int i6 = 0; i6 < dimensoes.Length; i6++)
                {
                    XmlElement dimensao = xmlDoc.CreateElement(dimensoesName[i6]);

                    dimensao.InnerText = dimensoes[i6];
                    dimensao_objeto.AppendChild(dimensao);

                }
                objeto_postal.AppendChild(dimensao_objeto);

                XmlElement data_postagem_sara = xmlDoc.CreateElement("data_postagem_sara");
                objeto_postal.AppendChild(data_postagem_sara);
                XmlElement status_processamento = xmlDoc.CreateElement("status_processamento");
                status_processamento.InnerText = "0";
                objeto_postal.AppendChild(status_processamento);
                XmlElement numero_comprovante_postagem = xmlDoc.CreateElement("numero_comprovante_postagem");
                objeto_postal.AppendChild(numero_comprovante_postagem);
                XmlElement valor_cobrado = xmlDoc.CreateElement("valor_cobrado");
                objeto_postal.AppendChild(valor_cobrado);
            }

            xmlDoc.AppendChild(correioslog);
            etiquetasRet1 = etiquetasRet;
            xml = xmlDoc;
            etiquetas = etiquetas1;
        }

        /// <summary>
        /// Sends one label to the geraDigitoVerificadorEtiquetas operation and returns the inner
        /// XML of the first &lt;return&gt; element of the reply. solicitaEtiquetas uses the result
        /// to fill the label's blank. The arguments are interpolated into the envelope as they
        /// stand. A WebException is rethrown as a plain Exception carrying its message.
        /// </summary>
        public string geraDigitoVerificadorEtiquetas(string etiqueta, string usuario, string senha)
        {

            string url = "https://apphom.correios.com.br/SigepMasterJPA/AtendeClienteService/AtendeCliente?wsdl";

            string result = "";

            string soapRequest = $@"
            <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:web=""http://cliente.bean.master.sigep.bsb.correios.com.br/"">
                <soapenv:Header/>
                <soapenv:Body>
                    <web:geraDigitoVerificadorEtiquetas>
                        <etiquetas>{etiqueta}</etiquetas>
                        <usuario>{usuario}</usuario>
                        <senha>{senha}</senha>
                    </web:geraDigitoVerificadorEtiquetas>
                </soapenv:Body>
            </soapenv:Envelope>";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";

            // Define os dados da solicitação
            using (Stream requestStream = request.GetRequestStream())
            {
                byte[] soapBytes = Encoding.UTF8.GetBytes(soapRequest);
                requestStream.Write(soapBytes, 0, soapBytes.Length);
            }

            // Envia a solicitação e obtém a resposta
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    result = reader.ReadToEnd();
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result);
                XmlNodeList resultNode = xmlDoc.GetElementsByTagName("return");
                if (resultNode != null)
                {
                    string result1 = resultNode.Item(0).InnerXml;


                    return result1;
                }
                else
                {
                    // Caso não tenha encontrado o nó <return> com a etiqueta
                    throw new Exception("Nenhuma etiqueta encontrada.");
                }
            }
            catch (WebException ex)
            {
                // Trata exceções aqui
                throw new Exception("Erro ao chamar o serviço: " + ex.Message);
            }
        }

        /// <summary>
        /// Requests exactly one label (qtdEtiquetas 1) for the configured company and completes it
        /// with a second call to geraDigitoVerificadorEtiquetas. Because the caller invokes it once
        /// per product line, each product costs two round trips. Both out values are set only on
        /// success; any failure throws.
        /// </summary>
        public void solicitaEtiquetas(string usuario, string senha, out string etiqueta, out string etiquetaSemDV)
        {


            string url = "https://apphom.correios.com.br/SigepMasterJPA/AtendeClienteService/AtendeCliente?wsdl";

            string result = "";

            // The identifier is the configured CNPJ with hyphens, dots and slashes removed;
            // tipoDestinatario and idServico are fixed values in the envelope.
            string soapRequest = $@"
            <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:web=""http://cliente.bean.master.sigep.bsb.correios.com.br/"">
                <soapenv:Header/>
                <soapenv:Body>
                    <web:solicitaEtiquetas>
                        <tipoDestinatario>C</tipoDestinatario>
                        <identificador>" + clsStaticConfiguracaoSistema.objConfig.NumeroCnpj.Replace("-", "").Replace(".", "").Replace("/", "") + $@"</identificador>
                        <idServico>108934</idServico>
                        <qtdEtiquetas>1</qtdEtiquetas>
                        <usuario>{usuario}</usuario>
                        <senha>{senha}</senha>
                    </web:solicitaEtiquetas>
                </soapenv:Body>
            </soapenv:Envelope>";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";

            // Define os dados da solicitação
            using (Stream requestStream = request.GetRequestStream())
            {
                byte[] soapBytes = Encoding.UTF8.GetBytes(soapRequest);
                requestStream.Write(soapBytes, 0, soapBytes.Length);
            }

            // Envia a solicitação e obtém a resposta
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    result = reader.ReadToEnd();
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result);
                XmlNodeList resultNode = xmlDoc.GetElementsByTagName("return");
                if (resultNode != null)
                {
                    string resultNode1 = resultNode.Item(0).InnerXml;
                    // The reply text is cut at its first comma, keeping only what precedes it;
                    // text without a comma is kept whole.
                    if (resultNode1.Contains(","))
                    {
                        resultNode1 = resultNode1.Substring(0, resultNode1.IndexOf(","));
                    }

                    // etiquetaSemDV keeps any spaces as returned; EmiteEtiqueta removes them
                    // before sending the label in listaEtiquetas.
                    etiquetaSemDV = resultNode1;

                    string teste = geraDigitoVerificadorEtiquetas(resultNode1, usuario, senha);

                    // Every space in the label is replaced by the returned check-digit text. For
                    // example, "AB1234 BR" with "5" becomes "AB12345BR".
                    resultNode1 = resultNode1.Replace(" ", teste);

                    etiqueta = resultNode1;
                }
                else
                {
                    // Caso não tenha encontrado o nó <return> com a etiqueta
                    throw new Exception("Nenhuma etiqueta encontrada.");
                }
            }
            catch (WebException ex)
            {
                // Trata exceções aqui
                throw new Exception("Erro ao chamar o serviço: " + ex.Message);
            }

        }



        /// <summary>
        /// Copies the company configuration (sender), the customer and delivery address
        /// (recipient), and the order lines into a new DadosEnvio. Null text fields become empty
        /// strings, and free text passes through RetiraEspeciais. montaXmlSoap reads the Remetente
        /// and Destinatario parts of the result.
        /// </summary>
        public DadosEnvio montaXmlRest(clsPedidoVenda objPedidoVenda)
        {

            DadosEnvio dadosEnvio = new DadosEnvio();
            clsCliente objCliente = new clsCliente();
            clsEndereco objEnd = new clsEndereco();
            clsConfiguracaoSistema configEmpresa = clsStaticConfiguracaoSistema.objConfig;

            string[] telefoneDest = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };

            // Uses the delivery address unless its code is int.MinValue or 0, in which case the
            // customer's own address is used. The chosen code also selects which customer address
            // supplies the email and phones below.
            int codEndEntr = objPedidoVenda.CodigoEnderecoEntrega == int.MinValue || objPedidoVenda.CodigoEnderecoEntrega == 0 ? objPedidoVenda.CodigoEnderecoCliente : objPedidoVenda.CodigoEnderecoEntrega;

            objCliente.carregar(objPedidoVenda.CodigoCliente);
            objEnd.Carregar(codEndEntr);


            dadosEnvio.IdCorreios = "";
            dadosEnvio.Remetente.Nome = configEmpresa.NomeFantasia == null ? "" : configEmpresa.NomeFantasia; //nome empresa
            // The company phone is split only when it is exactly 10 characters: the first 2 are
            // the area code and the other 8 the number, so "1133334444" gives "11" and "33334444".
            // Any other length leaves both parts empty.
            dadosEnvio.Remetente.DddTelefone = configEmpresa.TelefoneEmpresa.Length != 10 ? "" : configEmpresa.TelefoneEmpresa.Substring(0, 2);
            dadosEnvio.Remetente.Telefone = configEmpresa.TelefoneEmpresa.Length != 10 ? "" : configEmpresa.TelefoneEmpresa.Substring(2, configEmpresa.TelefoneEmpresa.Length - 2);
            dadosEnvio.Remetente.DddCelular = "";
            dadosEnvio.Remetente.Celular = "";
            dadosEnvio.Remetente.Email = configEmpresa.EmailEmpresa == null ? "" : configEmpresa.EmailEmpresa;
            dadosEnvio.Remetente.CpfCnpj = configEmpresa.NumeroCnpj == null ? "" : configEmpresa.NumeroCnpj.Replace("-", "").Replace(".", "").Replace("/", ""); //cnpj empresa
            dadosEnvio.Remetente.DocumentoEstrangeiro = "";
            dadosEnvio.Remetente.Observacao = objPedidoVenda.ObservacaoComercial == null ? "" : base.RetiraEspeciais(objPedidoVenda.ObservacaoComercial);
            dadosEnvio.Remetente.Endereco.CEP = configEmpresa.CEPEmpresa == null ? "" : configEmpresa.CEPEmpresa.Replace("-", "").Trim(); //endereco empresa
            dadosEnvio.Remetente.Endereco.Logradouro = configEmpresa.EnderecoEmpresa == null ? "" : base.RetiraEspeciais(configEmpresa.EnderecoEmpresa);
            dadosEnvio.Remetente.Endereco.Numero = configEmpresa.EnderecoNumero == null ? "" : configEmpresa.EnderecoNumero;
            dadosEnvio.Remetente.Endereco.Complemento = configEmpresa.EnderecoComplemento == null ? "" : base.RetiraEspeciais(configEmpresa.EnderecoComplemento);
            dadosEnvio.Remetente.Endereco.Bairro = configEmpresa.BairroEmpresa == null ? "" : base.RetiraEspeciais(configEmpresa.BairroEmpresa);
            dadosEnvio.Remetente.Endereco.Cidade = configEmpresa.CidadeEmpresa == null ? "" : base.RetiraEspeciais(configEmpresa.CidadeEmpresa);
            dadosEnvio.Remetente.Endereco.UF = configEmpresa.UFEmpresa == null ? "" : configEmpresa.UFEmpresa;
            dadosEnvio.Remetente.Endereco.Pais = "Brasil";

            //dados cliente
            string emailDestinatario = string.Empty;
            // Walks every person at the customer address whose code matches codEndEntr, collecting
            // the recipient's email and phones from them.
            foreach (clsEndereco endereco in objCliente.Endereco)
            {
                if (endereco.Codigo == codEndEntr)
                {

                    foreach (clsPessoa pessoa in endereco.Pessoas)
                    {
                        // The email of the first person who has one is kept; later people's emails
                        // are ignored once a non-empty value is found.
                        if (string.IsNullOrEmpty(emailDestinatario))
                        {
                            emailDestinatario = pessoa.email;
                        }

                        foreach (clsTelefone telefone in pessoa.Telefones)
                        {
                            // For each person, the loop stops at the first phone typed CELULAR or
                            // COMERCIAL, so only one of the two slots is filled per person. A
                            // later person's match overwrites the slot it hits.
                            if (telefone.DescricaoTipoTelefone.ToString().ToUpper() == "CELULAR")
                            {
                                telefoneDest[0] = telefone.DDD == int.MinValue ? "" : telefone.DDD.ToString();
                                telefoneDest[1] = telefone.Telefone == string.Empty ? "" : telefone.Telefone.Replace("-", "");
                                break;
                            }
                            else if (telefone.DescricaoTipoTelefone.ToString().ToUpper() == "COMERCIAL")
                            {
                                telefoneDest[2] = telefone.DDD == int.MinValue ? "" : telefone.DDD.ToString();
                                telefoneDest[3] = telefone.Telefone == string.Empty ? "" : telefone.Telefone.Replace("-", "");
                                break;
                            }
                        }
                    }
                }
            }

            dadosEnvio.Destinatario.Nome = base.RetiraEspeciais(objCliente.NomeFantasia);
            // Phone parts are kept only at the expected length: area codes 2, landline 8 and
            // mobile 9 characters. For example, "98765-4321" becomes "987654321" above and is
            // kept, while an 8-digit mobile is dropped.
            dadosEnvio.Destinatario.DddTelefone = telefoneDest[2].Length != 2 ? "" : telefoneDest[2];
            dadosEnvio.Destinatario.Telefone = telefoneDest[3].Length != 8 ? "" : telefoneDest[3];
            dadosEnvio.Destinatario.DddCelular = telefoneDest[0].Length != 2 ? "" : telefoneDest[0];
            dadosEnvio.Destinatario.Celular = telefoneDest[1].Length != 9 ? "" : telefoneDest[1];
            dadosEnvio.Destinatario.DocumentoEstrangeiro = "";
            dadosEnvio.Destinatario.Observacao = "";
            dadosEnvio.Destinatario.Email = emailDestinatario;
            // Uses the CPF with dots and hyphens removed when it is present; when the CPF is null
            // or empty, it uses the CNPJ with hyphens, dots and slashes removed.
            dadosEnvio.Destinatario.CpfCnpj = objCliente.CPF == null || objCliente.CPF == "" ? objCliente.CNPJ.Replace("-", "").Replace(".", "").Replace("/", "") : objCliente.CPF.Replace("-", "").Replace(".", "");
            dadosEnvio.Destinatario.Endereco.CEP = objEnd.CEP == null ? "" : objEnd.CEP.Replace("-", "");
            dadosEnvio.Destinatario.Endereco.Logradouro = objEnd.Endereco == null ? "" : base.RetiraEspeciais(objEnd.Endereco);
            dadosEnvio.Destinatario.Endereco.Numero = objEnd.Numero == null ? "" : objEnd.Numero;
            dadosEnvio.Destinatario.Endereco.Complemento = objEnd.Complemento == null ? "" : base.RetiraEspeciais(objEnd.Complemento);
            dadosEnvio.Destinatario.Endereco.Bairro = objEnd.Bairro == null ? "" : base.RetiraEspeciais(objEnd.Bairro);
            dadosEnvio.Destinatario.Endereco.Cidade = objEnd.Cidade == null ? "" : base.RetiraEspeciais(objEnd.Cidade);
            dadosEnvio.Destinatario.Endereco.UF = objEnd.UF == null ? "" : objEnd.UF;
            dadosEnvio.Destinatario.Endereco.Pais = "Brasil";



            dadosEnvio.CodigoServico = clsStaticConfiguracaoSistema.objConfig.CodigoServico;
            dadosEnvio.PrecoServico = string.Empty;
            dadosEnvio.PrecoPrePostagem = string.Empty;
            dadosEnvio.NumeroCartaoPostagem = clsStaticConfiguracaoSistema.objConfig.CartaoPostagem;

            ServicoAdicional servicoAdicional = new ServicoAdicional();
            servicoAdicional.CodigoServicoAdicional = "";
            servicoAdicional.TipoServicoAdicional = "";
            servicoAdicional.NomeServicoAdicional = "";
            servicoAdicional.ValorServicoAdicional = "";
            servicoAdicional.ValorDeclarado = "";
            servicoAdicional.SiglaServicoAdicional = "";
            servicoAdicional.OrientacaoEntregaVizinho = "";
            servicoAdicional.TipoCheckList = "";
            // A single additional-service entry is added with every field empty.
            dadosEnvio.ListaServicoAdicional.Add(servicoAdicional);
            ItemDeclaracaoConteudo item;

            for (int i = 0; i < objPedidoVenda.PedidoVendaProduto.Count; i++)
            {
                clsPedidoVendaProduto objPVProd = (clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[i];
                clsProduto produto = (clsProduto)objPVProd.Produto;
                // Content items are listed only for orders not yet invoiced, one per product line.
                // The name is cut to 59 characters when longer than 60, the quantity text to 11
                // characters, and the unit value is rounded to 2 decimals.
                if (objPedidoVenda.StatusPedidoVenda != clsPedidoVenda.eStatusPedidoVenda.Faturado)
                {

                    item = new ItemDeclaracaoConteudo();

                    item.Conteudo = produto.NomeProduto.Length > 60 ? base.RetiraEspeciais(produto.NomeProduto.Substring(0, 59)) : base.RetiraEspeciais(produto.NomeProduto);
                    item.Quantidade = objPVProd.QuantidadeAtendida.ToString().Length > 11 ? objPVProd.QuantidadeAtendida.ToString().Substring(0, 11) : objPVProd.QuantidadeAtendida.ToString();
                    item.Valor = Math.Round(objPVProd.ValorUnitario, 2).ToString();
                    dadosEnvio.ItensDeclaracaoConteudo.Add(item);
                }
            }


            // An invoiced order gets exactly one content item with all fields empty instead of the
            // per-product items.
            if (objPedidoVenda.StatusPedidoVenda == clsPedidoVenda.eStatusPedidoVenda.Faturado)
            {
                ItemDeclaracaoConteudo item2 = new ItemDeclaracaoConteudo();
                item2.Conteudo = "";
                item2.Quantidade = "";
                item2.Valor = "";
                dadosEnvio.ItensDeclaracaoConteudo.Add(item2);
            }

            // The weight text is cut to its first 5 characters when it is longer than 6, but never
            // inside its whole part.
            dadosEnvio.PesoInformado = objPedidoVenda.PesoBrutoPedido.ToString().Length > 6 ? objPedidoVenda.PesoBrutoPedido.ToString().Substring(0, Math.Max(5, decimal.Truncate(objPedidoVenda.PesoBrutoPedido).ToString().Length)) : objPedidoVenda.PesoBrutoPedido.ToString();
            dadosEnvio.CodigoFormatoObjetoInformado = "2";
            dadosEnvio.DiametroInformado = "";
            dadosEnvio.NcmObjeto = "";
            dadosEnvio.RfidObjeto = "";
            dadosEnvio.CienteObjetoNaoProibido = "1";
            dadosEnvio.IdAtendimento = "";
            dadosEnvio.SolicitarColeta = "N";
            dadosEnvio.CodigoObjeto = "";
            // Both the planned posting date and the reverse-logistics validity are today's date,
            // formatted as dd/MM/yyyy.
            dadosEnvio.DataPrevistaPostagem = DateTime.Now.ToString("dd/MM/yyyy");
            dadosEnvio.Observacao = "";
            dadosEnvio.ModalidadePagamento = "1";
            dadosEnvio.LogisticaReversa = "N";
            dadosEnvio.DataValidadeLogReversa = DateTime.Now.ToString("dd/MM/yyyy");


            string bodyJson = JsonConvert.SerializeObject(dadosEnvio);
            return dadosEnvio;
        }
    }
}
