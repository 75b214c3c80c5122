using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// Download of the documents the national environment holds for the company (DF-e distribution, NFeDistribuicaoDFe
    /// and CTeDistribuicaoDFe): the request by last NSU, by one NSU or by access key, and the unpacking of each docZip.
    /// The services' addresses come from the appSettings lormero.nfe.DistribuicaoDFe and lormero.cte.DistribuicaoDFe.
    /// </summary>
    public partial class clsNotaFiscalEletronica
    {
        /// <summary>Asks for the company's NF-e documents; throws with SEFAZ's xMotivo unless documents were found (138).</summary>
        private XmlDocument sendRequestSearchAllNFe(TypeSearchSefaz tipo, string valor)
        {
            return sendRequestSearchAll(tipo, valor, "nfe", "1.01", "lormero.nfe.DistribuicaoDFe",
                "http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe", "nfeDistDFeInteresse", "nfeDadosMsg", "consChNFe", "chNFe");
        }

        /// <summary>Asks for the company's CT-e documents, as sendRequestSearchAllNFe.</summary>
        private XmlDocument sendRequestSearchAllCTe(TypeSearchSefaz tipo, string valor)
        {
            return sendRequestSearchAll(tipo, valor, "cte", "1.00", "lormero.cte.DistribuicaoDFe",
                "http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe", "cteDistDFeInteresse", "cteDadosMsg", "consChCTe", "chCTe");
        }

        private XmlDocument sendRequestSearchAll(TypeSearchSefaz tipo, string valor, string documento, string versao, string chaveUrl,
            string nsWsdl, string operacao, string parametro, string consultaChave, string elementoChave)
        {
            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            config.Carregar();
            string ns = "http://www.portalfiscal.inf.br/" + documento;

            XmlDocument pedido = new XmlDocument();
            XmlElement dist = pedido.CreateElement("distDFeInt", ns);
            dist.SetAttribute("versao", versao);
            pedido.AppendChild(dist);
            dist.AppendChild(pedido.CreateElement("tpAmb", ns)).InnerText = config.UtilizandoHomologacao ? "2" : "1";
            dist.AppendChild(pedido.CreateElement("cUFAutor", ns)).InnerText = RetornaCodUF(config.UFEmpresa);
            dist.AppendChild(pedido.CreateElement("CNPJ", ns)).InnerText = config.NumeroCnpj.Replace(".", "").Replace("/", "").Replace("-", "");
            XmlElement consulta;
            switch (tipo)
            {
                case TypeSearchSefaz.NSU:
                    consulta = (XmlElement)dist.AppendChild(pedido.CreateElement("consNSU", ns));
                    consulta.AppendChild(pedido.CreateElement("NSU", ns)).InnerText = valor.PadLeft(15, '0');
                    break;
                case TypeSearchSefaz.ChaveNFE:
                    consulta = (XmlElement)dist.AppendChild(pedido.CreateElement(consultaChave, ns));
                    consulta.AppendChild(pedido.CreateElement(elementoChave, ns)).InnerText = valor;
                    break;
                default:
                    consulta = (XmlElement)dist.AppendChild(pedido.CreateElement("distNSU", ns));
                    consulta.AppendChild(pedido.CreateElement("ultNSU", ns)).InnerText = (valor == null || valor == string.Empty ? "0" : valor).PadLeft(15, '0');
                    break;
            }

            XmlDocument envelope = new XmlDocument();
            envelope.LoadXml("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + operacao + " xmlns=\"" + nsWsdl
                + "\"><" + parametro + ">" + pedido.OuterXml + "</" + parametro + "></" + operacao + "></soap:Body></soap:Envelope>");

            AppSettingsReader appSettings = new AppSettingsReader();
            HttpWebRequest requisicao = CriaWebRequest(appSettings.GetValue(chaveUrl, typeof(string)).ToString(), nsWsdl + "/" + operacao);
            // The national environment identifies the company by its certificate (mutual TLS).
            requisicao.ClientCertificates.Add(new X509Certificate2(appSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString()
                + config.PastaEmpresa + "/CERTIFICADO.pfx", clsBase.Decrypt(config.senhaCertificadoDigital, "<chave-secreta>", true)));
            InsereXMLnoWebRequest(envelope, requisicao);

            XmlDocument retorno = new XmlDocument();
            using (WebResponse resposta = requisicao.GetResponse())
            using (Stream corpo = resposta.GetResponseStream())
                retorno.Load(corpo);

            XmlNode cStat = retorno.GetElementsByTagName("cStat", ns).Item(0);
            XmlNode xMotivo = retorno.GetElementsByTagName("xMotivo", ns).Item(0);
            if (cStat == null || cStat.InnerText != "138")
                throw new Exception(xMotivo == null ? "Sem resposta da distribuição de DF-e" : xMotivo.InnerText);
            return retorno;
        }

        /// <summary>Turns a docZip (base64 of a gzip of the UTF-8 XML) back into the XML text.</summary>
        private string DescompactarRetorno(string docZip)
        {
            using (GZipStream gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(docZip)), CompressionMode.Decompress))
            using (StreamReader leitor = new StreamReader(gzip, Encoding.UTF8))
                return leitor.ReadToEnd();
        }
    }
}
