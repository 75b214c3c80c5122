using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.eNotas
{
    /// <summary>
    /// Client of the NFS-e gateway's REST API (JSON). Its address is the appSetting
    /// lormero.eNotas.url; each call names the company at the gateway and authenticates with the
    /// company's API key ("Authorization: Basic key").
    /// </summary>
    public class clseNotas
    {
        private static string Url(string caminho)
        {
            return ConfigurationManager.AppSettings["lormero.eNotas.url"].TrimEnd('/') + "/" + caminho;
        }

        private static string Enviar(string metodo, string caminho, string chave, string corpo)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url(caminho));
            req.Method = metodo;
            req.Accept = "application/json";
            req.Headers[HttpRequestHeader.Authorization] = "Basic " + chave;
            if (corpo != null)
            {
                byte[] dados = Encoding.UTF8.GetBytes(corpo);
                req.ContentType = "application/json; charset=utf-8";
                req.ContentLength = dados.Length;
                using (Stream s = req.GetRequestStream()) s.Write(dados, 0, dados.Length);
            }
            try
            {
                using (WebResponse resp = req.GetResponse())
                using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    return r.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (StreamReader r = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    throw new Exception("eNotas: " + r.ReadToEnd());
            }
        }

        /// <summary>
        /// Issues the invoice (its external id names the receivable and the order). Returns
        /// true with the gateway's invoice id in tid when the gateway accepts it; uf is the
        /// state of the service taker, as sent.
        /// </summary>
        public bool EmissaoNF(NFSe nfe, int codigoPedidoVenda, string idEmpresa, string token, out string tid, int codigoContaReceber, out string uf)
        {
            nfe.IdExterno = "CR" + codigoContaReceber + (codigoPedidoVenda > 0 ? "-PV" + codigoPedidoVenda : string.Empty);
            JObject resposta = JObject.Parse(Enviar("POST", "empresas/" + idEmpresa + "/nfes", token, JsonConvert.SerializeObject(nfe)));
            tid = (string)resposta["nfeId"] ?? string.Empty;
            uf = nfe.Cliente != null && nfe.Cliente.Endereco != null ? nfe.Cliente.Endereco.Uf : string.Empty;
            return tid != string.Empty;
        }

        /// <summary>The invoice with this gateway id, as the gateway's JSON.</summary>
        public string ConsultarNFSeIDGateway(string idEmpresa, string token, string tid)
        {
            return Enviar("GET", "empresas/" + idEmpresa + "/nfes/" + tid, token, null);
        }

        /// <summary>Cancels the consumer invoice (NFC-e) with this gateway id.</summary>
        public string CancelamentoNFCe(string idEmpresa, string token, string id)
        {
            return Enviar("DELETE", "empresas/" + idEmpresa + "/nfc-e/" + id, token, null);
        }
    }
}
