/*
 * Moves data between local business classes and a remote e-commerce REST API: it imports products
 * and selected orders, and pushes products, stock levels, order states, tracking objects and
 * prices. Every call builds a URL from the Url base, a resource path and the query string kept in
 * Formato, sends it through the shared request field, and reads the body with LerRetorno. Import
 * methods page through search results with clsLojaIntegradaPaginacao until meta.next is empty,
 * then hand each object to its own Inserir. Several export methods rewrite Formato in place
 * between calls, so its current form decides which helper builds a valid URL. Failures whose
 * message contains "429", "633" or "time" are retried after a 61-second wait.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Data;
using lormero.Paginas;

namespace lormero.Negocio
{
    public class clsLojaIntegrada
    {
        /// <summary>
        /// Base address shared by every helper; controllers such as "/api/v1/produto" are appended
        /// directly, so they must start with a slash.
        /// </summary>
        protected const String Url = "https://" + "api.awsli.com.br";

        /// <summary>
        /// Query string carrying the format and both keys, e.g.
        /// "?format=json&amp;chave_api=K&amp;chave_aplicacao=A". Get, Put and Post append it as is;
        /// PutProdutos and PutJsonEstoque drop "format=json&amp;"; PutJson expects the
        /// "&amp;&amp;..." form that PutStatusPedidos and PutTabelaPreco switch it to, and it keeps
        /// whatever form the last of those left it in.
        /// </summary>
        protected String Formato;

        /// <summary>
        /// Holds only the latest request; every helper replaces it, so one instance must not be
        /// used from more than one thread at a time.
        /// </summary>
        protected HttpWebRequest request;

        #region Auxiliares



        public clsLojaIntegrada()
        {
            

            // Keys come from the statically loaded system configuration, so this constructor
            // serves the store configured for the running system.
            clsConfiguracaoSistema objConfig = clsStaticConfiguracaoSistema.objConfig;

            String chave_api = objConfig.ChaveApiLojaIntegrada;

            String chave_aplicacao = objConfig.ChaveAplicacaoLojaIntegrada;

            Formato = "?format=json&chave_api=" + chave_api + "&chave_aplicacao=" + chave_aplicacao;

        }
        public clsLojaIntegrada(String chaveAPI, String chaveAplicacao)
        {
            //Configuração para enviar pedidos do ecommerce para o sistema pois pode haver mais de uma integração rodando no mesmo servidor
            String chave_api = chaveAPI;

            String chave_aplicacao = chaveAplicacao;

            Formato = "?format=json&chave_api=" + chave_api + "&chave_aplicacao=" + chave_aplicacao;

        }

        /// <summary>
        /// Parametro is appended after Formato, so it must start with "&amp;". Example:
        /// Get("/api/v1/produto", "&amp;limit=20") requests Url +
        /// "/api/v1/produto?format=json&amp;chave_api=...&amp;chave_aplicacao=...&amp;limit=20".
        /// HTTP errors surface as a WebException from GetResponse.
        /// </summary>
        private String Get(String Controller, String Parametro)
        {
            request = (HttpWebRequest)WebRequest.Create(Url + Controller + Formato + Parametro);
            request.Credentials = CredentialCache.DefaultCredentials;
            request.ContentType = "application/json";

            return LerRetorno(request.GetResponse());
        }

        /// <summary>
        /// Serializes Objeto with Newtonsoft default settings, so every public property, null ones
        /// included, goes into the body.
        /// </summary>
        private String Put(String Controller, Object Objeto)
        {
            request = (HttpWebRequest)WebRequest.Create(Url + Controller + Formato);
            request.ContentType = "application/json";
            request.Method = "PUT";


            string jSon = Newtonsoft.Json.JsonConvert.SerializeObject(Objeto);

            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(jSon);
                streamWriter.Flush();
                streamWriter.Close();
            }

            // The response is requested once here only to catch HTTP errors, which are thrown to
            // the caller, as in PutProdutos and Post. When it succeeds, the request is sent a
            // second time below to read the body.
            try
            {
                request.GetResponse();
            }
            catch (System.Exception error)
            {
                throw;
            }

            return LerRetorno(request.GetResponse());
        }

        /// <summary>
        /// Same as Put except the URL omits "format=json&amp;", leaving
        /// "?chave_api=...&amp;chave_aplicacao=..."; used by the product export.
        /// </summary>
        private String PutProdutos(String Controller, Object Objeto)
        {
            request = (HttpWebRequest)WebRequest.Create(Url + Controller + Formato.Replace("format=json&", ""));
            request.ContentType = "application/json";
            request.Method = "PUT";


            string jSon = Newtonsoft.Json.JsonConvert.SerializeObject(Objeto);

            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(jSon);
                streamWriter.Flush();
                streamWriter.Close();
            }

            try
            {
                request.GetResponse();
            }
            catch (System.Exception error)
            {
                throw;
            }

            return LerRetorno(request.GetResponse());
        }

        /// <summary>
        /// Sends a prepared JSON string. The URL rewrite turns the "&amp;&amp;format=json&amp;..."
        /// form back into "?format=json&amp;...": with no "?" present the first replace does
        /// nothing, and the leading "&amp;&amp;" becomes "?". Callers therefore switch Formato to
        /// that form before calling.
        /// </summary>
        private String PutJson(String Controller, String Objeto)
        {
            request = (HttpWebRequest)WebRequest.Create(Url + Controller + Formato.Replace("?", "&").Replace("&&", "?"));
            request.ContentType = "application/json";
            request.Method = "PUT";


            string jSon = Objeto;

            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(jSon);
                streamWriter.Flush();
                streamWriter.Close();
            }

            return LerRetorno(request.GetResponse());
        }

        /// <summary>
        /// Sends a prepared JSON string with "format=json&amp;" removed from the query, like
        /// PutProdutos; it expects Formato in its "?" form.
        /// </summary>
        private String PutJsonEstoque(String Controller, String Objeto)
        {
            request = (HttpWebRequest)WebRequest.Create(Url + Controller + Formato.Replace("format=json&", ""));
            request.ContentType = "application/json";
            request.Method = "PUT";


            string jSon = Objeto;

            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(jSon);
                streamWriter.Flush();
                streamWriter.Close();
            }

            return LerRetorno(request.GetResponse());
        }

        /// <summary>
        /// Creates a resource from Objeto serialized with Newtonsoft defaults; errors thrown by
        /// GetResponse propagate to the caller.
        /// </summary>
        private String Post(String Controller, object Objeto)
        {
            request = (HttpWebRequest)WebRequest.Create(Url + Controller + Formato);
            request.ContentType = "application/json";
            request.Method = "POST";


            string jSon = Newtonsoft.Json.JsonConvert.SerializeObject(Objeto);

            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(jSon);
                streamWriter.Flush();
                streamWriter.Close();
            }

            try
            {
                request.GetResponse();
            }
            catch (System.Exception error)
            {
                throw;
            }

            return LerRetorno(request.GetResponse());
        }

        /// <summary>
        /// Reads the whole body as UTF-8 whatever charset the response declares, and disposes the
        /// stream once read.
        /// </summary>
        private String LerRetorno(WebResponse response)
        {
            string result;
                using (Stream stream = response.GetResponseStream())
                {
                    StreamReader sr = new System.IO.StreamReader(stream, Encoding.UTF8);
                    result = sr.ReadToEnd();
                }

            return result;
        }

        #endregion

        #region Gets

        /// <summary>
        /// url is a path appended to Url, such as the resource paths held in a product's
        /// categorias; the body must be a JSON object, since a top-level array cannot deserialize
        /// into the dictionary.
        /// </summary>
        public IDictionary<string, object> GetWithUrl(String url)
        {
            String retorno = Get(url, "");
            IDictionary<string, object> JSon = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, object>>(retorno);

            return JSon;
        }

        /// <summary>
        /// Returns the raw JSON so callers can deserialize it into their own types.
        /// </summary>
        public String GetWithUrlJson(String url)
        {
            String retorno = Get(url, "");

            return retorno;
        }

        /// <summary>
        /// Imports every remote product in pages of 20, then, per product, resolves category names
        /// and the full price, stores it locally with Inserir, and writes the local id back to the
        /// store for products that had no id_externo yet.
        /// </summary>
        public void GetProdutos(int usuario)
        {
            String retorno = Get("/api/v1/produto", "&limit=20");
            IDictionary<string, object> jSon = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, object>>(retorno);

            clsLojaIntegradaPaginacao meta = Newtonsoft.Json.JsonConvert.DeserializeObject<clsLojaIntegradaPaginacao>(jSon["meta"].ToString());

            List<clsProdutoLojaIntegrada> retornoProduto = new List<clsProdutoLojaIntegrada>();

            retornoProduto.AddRange(Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<clsProdutoLojaIntegrada>>(jSon["objects"].ToString()));


            // Paging: the next offset is offset + limit from the last meta, e.g. offset 0 and
            // limit 20 ask for offset 20, then 40; the loop stops once meta.next is null or empty.
            while (!string.IsNullOrEmpty(meta.next))
            {
                retorno = Get("/api/v1/produto", "&limit=20&offset=" + (meta.offset + meta.limit));
                jSon = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, object>>(retorno);

                meta = Newtonsoft.Json.JsonConvert.DeserializeObject<clsLojaIntegradaPaginacao>(jSon["meta"].ToString());
                retornoProduto.AddRange(Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<clsProdutoLojaIntegrada>>(jSon["objects"].ToString()));
            }

            foreach (clsProdutoLojaIntegrada produto in retornoProduto)
            {
                // produto.id must be set, since Value throws on a null id.
                int id = produto.id.Value;

                // Replaces each category resource path in place with that category's name, one GET
                // per category.
                for (int i = 0; i < produto.categorias.Length; i++)
                {
                    produto.categorias[i] = GetWithUrl(produto.categorias[i])["nome"].ToString();
                }

                IDictionary<string, Object> preco = GetWithUrl("/api/v1/produto_preco/" + produto.id);

                // The price arrives with a dot; swapping it for a comma makes Convert.ToDecimal
                // read "19.90" as 19.90 under a culture whose decimal separator is a comma. A null
                // price becomes 0.
                produto.cheio = preco["cheio"] == null ? 0 : Convert.ToDecimal(preco["cheio"].ToString().Replace(".",","));

                // Read before Inserir, so the check below sees whether the product was already
                // linked before this import.
                int? id_anterior = produto.id_externo;

                // The return value of Inserir feeds LimparParaExportar; the id_externo copied
                // below is what produto holds after both calls.
                produto.LimparParaExportar(produto.Inserir(usuario));

                if (id_anterior == null)
                {
                    // Re-reads the remote product so the PUT carries the store's current fields,
                    // changed only in id_externo and, when produto is active, ativo; an inactive
                    // produto leaves the remote ativo untouched.
                    clsProdutoLojaIntegrada produtoAtualizar = Newtonsoft.Json.JsonConvert.DeserializeObject<clsProdutoLojaIntegrada>(GetWithUrlJson("/api/v1/produto/" + produto.id));

                    produtoAtualizar.id_externo = produto.id_externo;

                    if(produto.ativo == true){
                        produtoAtualizar.ativo = true;
                    }
                    
                    Put("/api/v1/produto/" + produto.id, produtoAtualizar);
                }
            }
        }

        /// <summary>
        /// Imports orders updated in the last five days that match situacao_id 4, fetching each
        /// order's full detail and inserting it locally. Returns a text listing imported orders,
        /// failed orders, or both joined with " - ", and an empty string when there is neither.
        /// </summary>
        public String GetPedidoVenda(int codigoUsuario)
        {
            String retorno;

            List<clsPedidoVendaLojaIntegradaSimplificado> retornoPedido = new List<clsPedidoVendaLojaIntegradaSimplificado>();


              DateTime dataAtt;
              dataAtt = new DateTime();
              dataAtt = DateTime.Now;
              // Window start, e.g. a run on the 10th asks for orders updated since the 5th, by
              // date only (yyyy-MM-dd).
              dataAtt = dataAtt.AddDays(-5);

            // Loaded from storage here and read only for CodigoEmpresa in the paging loop.
            clsConfiguracaoSistema objConfig = new clsConfiguracaoSistema();

            objConfig.Carregar();

            retorno = "";


            //Pedidos por data de atualização e com situação de pagamento aprovado (id 4)
            retorno = Get("/api/v1/pedido/search", "&since_atualizado=" + dataAtt.ToString("yyyy-MM-dd") + "&limit=20&situacao_id=4");


            // RetiraEspeciais runs on the raw text before parsing, for the search pages and for
            // each order detail alike.
            IDictionary<string, object> jSon = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, object>>(clsUtil.RetiraEspeciais(retorno));

            clsLojaIntegradaPaginacao meta = Newtonsoft.Json.JsonConvert.DeserializeObject<clsLojaIntegradaPaginacao>(jSon["meta"].ToString());

            retornoPedido.AddRange(Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<clsPedidoVendaLojaIntegradaSimplificado>>(jSon["objects"].ToString()));


            while (!string.IsNullOrEmpty(meta.next))
            {

                //Pedidos por data de atualização e com situação de pagamento aprovado (id 4)
                if (objConfig.CodigoEmpresa == 297)
                {
                    retorno = Get("/api/v1/pedido/search", "&since_atualizado=" + dataAtt.ToString("yyyy-MM-dd") + "&limit=20&situacao_id=4&offset=" + (meta.offset + meta.limit));
                }
                else
                {
                    retorno = Get("/api/v1/pedido/search", "&since_atualizado=" + dataAtt.ToString("yyyy-MM-dd") + "&limit=20&situacao_id=4&offset=" + (meta.offset + meta.limit));
                }


                jSon = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, object>>(clsUtil.RetiraEspeciais(retorno));

                meta = Newtonsoft.Json.JsonConvert.DeserializeObject<clsLojaIntegradaPaginacao>(jSon["meta"].ToString());
                retornoPedido.AddRange(Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<clsPedidoVendaLojaIntegradaSimplificado>>(jSon["objects"].ToString()));
            }

            List<clsPedidoVendaLojaIntegrada> retornoPedidoSimp = new List<clsPedidoVendaLojaIntegrada>();

            // One GET per order by numero. A failure whose message contains "429", "633" or "time"
            // waits 61 seconds and retries the same order with no retry limit; any other failure
            // aborts the whole import before anything is inserted.
            for (int i = 0; i < retornoPedido.Count; i++)
            {
                bool result = false;
                do
                {
                    try
                    {
                        String resp = GetWithUrlJson("/api/v1/pedido/" + retornoPedido[i].numero);
                        retornoPedidoSimp.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<clsPedidoVendaLojaIntegrada>(clsUtil.RetiraEspeciais(resp)));
                    result = false;
                    }
                    catch(System.Exception error)
                    {
                        if (error.Message.Contains("429") || error.Message.Contains("633") || error.Message.Contains("time"))
                        {
                            System.Threading.Thread.Sleep(61000);
                            result = true;
                        }
                        else
                        {
                            throw error;
                        }
                    }
                } while (result);
            }

            new Ipadraopagina();

            String msg = String.Empty;
            String msgErro = String.Empty;
            // Each order is inserted on its own; a failure is recorded in msgErro and the loop
            // goes on. An order counts as imported only when the first row's cd_pedido_venda is
            // not "0"; otherwise it appears in neither text.
            foreach (clsPedidoVendaLojaIntegrada pedido in retornoPedidoSimp)
            {
                try
                {
                    DataTable dtbConsulta = pedido.Inserir(codigoUsuario);
                    if (dtbConsulta.Rows[0]["cd_pedido_venda"].ToString() != "0")
                        msg += " Código Pedido ERP: " + dtbConsulta.Rows[0]["cd_pedido_venda"] + " - Codigo Pedido Ecommerce: " + pedido.numero;
                }
                catch (Exception error)
                {
                    msgErro += " Pedido não importado, codigo: " + pedido.numero + " - " + error.Message;
                }
            }
            String msgRetorno = String.Empty;
            // Combines the two texts; when both are empty msgRetorno stays empty.
            if (String.IsNullOrEmpty(msg) & !String.IsNullOrEmpty(msgErro))
                msgRetorno = msgErro;
            if (!String.IsNullOrEmpty(msg) & String.IsNullOrEmpty(msgErro))
                msgRetorno = msg;
            if (!String.IsNullOrEmpty(msg) & !String.IsNullOrEmpty(msgErro))
                msgRetorno = msg + " - " +  msgErro;

            return msgRetorno;

        }
        #endregion

        /// <summary>
        /// Pushes every locally exported product: looks it up by sku with the keys passed in,
        /// creates it with Post when absent, otherwise overwrites it with PutProdutos, and returns
        /// one "&lt;br&gt;"-terminated line per product. The lookup URLs are built by hand without
        /// Formato, while Post and PutProdutos use Formato, so Formato must hold the same keys.
        /// </summary>
        public String PutProdutos(int usuario, String chave_api, String chave_aplicacao)
        {
            List<clsProdutoLojaIntegrada> listaProdutos = new List<clsProdutoLojaIntegrada>();

            listaProdutos = new clsProdutoLojaIntegrada().ExportarProdutos(usuario);

            String msg = string.Empty;

            foreach (clsProdutoLojaIntegrada produto in listaProdutos)
            {
                String cod = String.Empty;
                String id_externo = String.Empty;
                String nome = String.Empty;
                String ativo = String.Empty;
                String peso = String.Empty; // kg 3 casas decimais
                String profundidade = String.Empty;
                String altura = String.Empty;
                String largura = String.Empty;

                // Waits 3 seconds before each product, spacing the lookups and the write it sends;
                // there is no retry here, so any HTTP error ends the export.
                System.Threading.Thread.Sleep(3000);

                request = (HttpWebRequest)WebRequest.Create("https://api.awsli.com.br/v1/produto/?sku=" + produto.sku + "&chave_api=" + chave_api + "&chave_aplicacao=" + chave_aplicacao);
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Method = "GET";
                request.ContentType = "application/json";

                String response = LerRetorno(request.GetResponse());

                // Slashes in the local name become dashes; for an existing product the name is
                // later replaced by the store's name.
                produto.nome = produto.nome.Replace("/", "-");

                // The JSON is turned into XML under a "Produto" root so XPath can read it; each
                // element of the "objects" array becomes a Produto/objects node, and if several
                // match the sku the last id wins.
                XmlDocument xmlResponse = JsonConvert.DeserializeXmlNode(response, "Produto");

                foreach (XmlNode produtoNo in xmlResponse.SelectNodes("Produto/objects"))
                {
                    XmlNode idNo = produtoNo.SelectNodes("id")[0];
                    cod = idNo.InnerXml;

                    request = (HttpWebRequest)WebRequest.Create("https://api.awsli.com.br/v1/produto/" + cod + "?chave_api=" + chave_api + "&chave_aplicacao=" + chave_aplicacao);
                    request.Credentials = CredentialCache.DefaultCredentials;
                    request.Method = "GET";
                    request.ContentType = "application/json";
                    String produtoLojaIntegrada = LerRetorno(request.GetResponse());

                    String[] categorias = new String[0];

                    // A JSON array such as categorias becomes repeated categorias elements, whose
                    // text is copied into produto.categorias; with none, produto gets an empty
                    // array.
                    XmlDocument xmlResponseProduto = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(produtoLojaIntegrada, "Produto");
                    foreach (XmlNode produtoIten in xmlResponseProduto.SelectNodes("Produto"))
                    {
                        if (produtoIten.SelectNodes("categorias").Count > 0)
                        {
                            categorias = new String[produtoIten.SelectNodes("categorias").Count];
                            for (int i = 0; i < produtoIten.SelectNodes("categorias").Count; i++)
                            {
                                XmlNode catNo = produtoIten.SelectNodes("categorias")[i];
                                categorias[i] = catNo.InnerXml;
                            }
                        }
                        produto.categorias = categorias;


                        // Each of these elements must be present, since SelectNodes(...)[0]
                        // returns null for a missing one and reading InnerXml then throws; an
                        // empty element reads as string.Empty.
                        XmlNode id_externoNo = produtoIten.SelectNodes("id_externo")[0];
                        id_externo = id_externoNo.InnerXml;

                        XmlNode nomeNo = produtoIten.SelectNodes("nome")[0];
                        nome = nomeNo.InnerXml;

                        XmlNode ativoNo = produtoIten.SelectNodes("ativo")[0];
                        ativo = ativoNo.InnerXml;

                        XmlNode pesoNo = produtoIten.SelectNodes("peso")[0];
                        peso = pesoNo.InnerXml;

                        XmlNode profundidadeNo = produtoIten.SelectNodes("profundidade")[0];
                        profundidade = profundidadeNo.InnerXml;

                        XmlNode alturaNo = produtoIten.SelectNodes("altura")[0];
                        altura = alturaNo.InnerXml;

                        XmlNode larguraNo = produtoIten.SelectNodes("largura")[0];
                        largura = larguraNo.InnerXml;

                    }
                }

                // cod is declared inside the loop, so empty here means the sku search returned no
                // object.
                if (string.IsNullOrEmpty(cod))
                {
                    Post("/api/v1/produto", produto);

                    msg += " Produto " + produto.nome + " foi criado <br>";
                }
                else
                {
                    if (!String.IsNullOrEmpty(id_externo))
                    {
                        produto.id_externo = Convert.ToInt32(id_externo);
                    }
                    else
                    { 
                        produto.id_externo = null; 
                    }

                    // For an existing product the store's name, dimensions, weight, active flag
                    // and id replace the local values, so those go back unchanged and only the
                    // other fields carry local data. Dimensions must be whole numbers; weight, as
                    // in the price import, turns "0.350" into "0,350" for a comma-decimal culture.
                    produto.nome = nome;
                    produto.altura = altura == string.Empty ? 0 : Convert.ToInt32(altura);
                    produto.largura = largura == string.Empty ? 0 : Convert.ToInt32(largura);
                    produto.profundidade = profundidade == string.Empty ? 0 : Convert.ToInt32(profundidade);
                    produto.peso = peso == string.Empty ? 0 : Convert.ToDecimal(peso.Replace(".", ","));
                    produto.ativo = Convert.ToBoolean(ativo);
                    produto.id = Convert.ToInt32(cod);


                    PutProdutos("/api/v1/produto/" + cod, produto);

                    msg += " Produto " + produto.nome + " foi atualizado <br>" ;

                }
            }
            return msg;

        
        }
        /// <summary>
        /// Pushes stock quantities for the rows CriaArquivoEstoque returns for cd_produto: each
        /// row's store product is found by ds_sku and gets a PUT to its produto_estoque resource.
        /// Rows whose sku is not found are skipped without a message.
        /// </summary>
        public String PutEstoque(String chave_api, String chave_aplicacao, String cd_produto, Boolean fg_disponivel_site_cad_produto)
        {
            clsECommerce objECommerce = new clsECommerce();

            DataTable dtbConsulta = objECommerce.CriaArquivoEstoque(cd_produto, fg_disponivel_site_cad_produto).Tables[0];

            String cod = string.Empty;
            String idProduto = string.Empty;
            String msg = string.Empty;
            int tentativas = 0;
            foreach(DataRow row in dtbConsulta.Rows)
            {
                tentativas = 1;
                bool result = false;
                do
                {
                    try
                    {
                        String estoqueAtual = string.Empty;

                        // Column 2 holds the quantity; e.g. 12 becomes {"quantidade": "12"}, sent
                        // as a string.
                        if (Convert.ToInt32(row[2]) == 0)
                        {
                            estoqueAtual = "{\"quantidade\": \"0\"}";
                        }
                        else
                        {
                            estoqueAtual = "{\"quantidade\": \"" + Convert.ToInt32(row[2]) + "\"}";
                        }

                        request = (HttpWebRequest)WebRequest.Create("https://api.awsli.com.br/v1/produto/?sku=" + row["ds_sku"] + "&chave_api=" + chave_api + "&chave_aplicacao=" + chave_aplicacao);
                        request.Credentials = CredentialCache.DefaultCredentials;
                        request.Method = "GET";
                        request.ContentType = "application/json";

                        String response = LerRetorno(request.GetResponse());

                        XmlDocument xmlResponse = JsonConvert.DeserializeXmlNode(response, "Produto");

                        foreach (XmlNode produtoNo in xmlResponse.SelectNodes("Produto/objects"))
                        {
                            XmlNode idNo = produtoNo.SelectNodes("id")[0];
                            cod = idNo.InnerXml;
                        }

                        if (!string.IsNullOrEmpty(cod))
                        {
                            PutJsonEstoque("/api/v1/produto_estoque/" + cod, estoqueAtual);

                            msg += " Produto com o SKU: " + row["ds_sku"] + " teve o estoque atualizado <br/>";

                            // cod is shared across rows, so it is cleared after use; otherwise a
                            // later row whose search finds nothing would update this row's
                            // product.
                            cod = string.Empty;
                        }
                        result = false;
                    }
                    catch (System.Exception error)
                    {
                        // Retryable as in GetPedidoVenda, but capped per row: tentativas starts at
                        // 1 and grows before each 61-second wait, so attempts 1 to 5 are retried
                        // and the sixth failing attempt adds the message and rethrows, ending the
                        // whole run.
                        if (error.Message.Contains("429") || error.Message.Contains("633") || error.Message.Contains("time"))
                        {
                            if (tentativas < 6)
                            {
                            tentativas = tentativas + 1;
                            System.Threading.Thread.Sleep(61000);
                            result = true;
                            }
                            else
                            {
                                msg += " Produto com o SKU: " + row["ds_sku"] + " NÃO teve estoque atualizado devido problema de atualização na loja integrada (5 tentativas executadas).<br/>";
                                throw error;
                            }
                        }
                        else
                        {
                            throw error;
                        }
                    }
                } while (result);
            }
            return msg;
        }
        /// <summary>
        /// Pushes order states and tracking objects for the rows ExportasPedidos returns: column 1
        /// is the order number, column 2 the local status, column 3 the tracking object. A status
        /// of "7" or "5" maps to a state code PUT to situacao/pedido; then, when a tracking object
        /// exists, it is PUT to the order's first shipment.
        /// </summary>
        public void PutStatusPedidos(int usuario, int codigoEmpresa)
        {
            clsPedidoVendaLojaIntegrada objEcommercePedido = new clsPedidoVendaLojaIntegrada();

            DataTable dtbConsulta = objEcommercePedido.ExportasPedidos(usuario);

            foreach (DataRow rowSql in dtbConsulta.Rows)
            {
                String idStatus = string.Empty;// { "codigo": "pedido_enviado" };

                // For these two company codes, "7" counts as sent only once a tracking object is
                // present; for others it does regardless. Any other status leaves idStatus empty
                // and no state is sent. A DBNull column reads as an empty string here.
                if (codigoEmpresa.ToString() == "380" || codigoEmpresa.ToString() == "357")
                {
                    if (rowSql[2].ToString() == "7" && !string.IsNullOrEmpty(rowSql[3].ToString()))
                    {
                        idStatus = "pedido_enviado";
                    }
                    else if (rowSql[2].ToString() == "5")
                    {
                        idStatus = "pedido_em_separacao";
                    }
                }
                else if (rowSql[2].ToString() == "7")
                {
                    idStatus = "pedido_enviado";
                }
                else if (rowSql[2].ToString() == "5")
                {
                    idStatus = "pedido_em_separacao";
                }

                String jSonStatusEnvio = "{\"codigo\": \"" + idStatus + "\"}";

                // Puts Formato in the "&&" form PutJson needs; in later rows it often is already,
                // and the replace then does nothing.
                Formato = Formato.Replace("?", "&&");

                bool result = false;
                do
                {
                    try
                    {
                        if (!String.IsNullOrEmpty(idStatus))
                        {
                            PutJson("/api/v1/situacao/pedido/" + rowSql[1].ToString(), jSonStatusEnvio);
                        }
                        result = false;
                    }
                    catch (System.Exception error)
                    {
                        // Retryable failures wait 61 seconds and resend without limit; others end
                        // the run, with earlier rows already sent.
                        if (error.Message.Contains("429") || error.Message.Contains("633") || error.Message.Contains("time"))
                        {
                            System.Threading.Thread.Sleep(61000);
                            result = true;
                        }
                        else
                        {
                            throw error;
                        }
                    }
                } while (result);

                result = false;
                if (!String.IsNullOrEmpty(rowSql[3].ToString()))
                {
                    do
                    {
                        try
                        {
                            String idPedidoEnvio = string.Empty;

                            // GetWithUrlJson appends Formato as is, so it is switched back to "?"
                            // before the read, and to "&&" again before PutJson.
                            Formato = Formato.Replace("&&", "?");
                            String enviosLojaIntegrada = GetWithUrlJson("/api/v1/pedido/" + rowSql[1].ToString());
                            clsPedidoVendaLojaIntegrada pedidoEnvio = Newtonsoft.Json.JsonConvert.DeserializeObject<clsPedidoVendaLojaIntegrada>(clsUtil.RetiraEspeciais(enviosLojaIntegrada));

                            // Only the first shipment gets the tracking object; with no shipments
                            // nothing is sent and Formato stays in the "?" form until the next row
                            // switches it.
                            if (pedidoEnvio.envios.Length >= 1)
                            {
                                String jSon = "{\"objeto\": \"" + rowSql[3].ToString() + "\"}";
                                idPedidoEnvio = pedidoEnvio.envios[0]["id"].ToString();
                                Formato = Formato.Replace("?", "&&");
                                PutJson("/api/v1/pedido_envio/" + idPedidoEnvio, jSon);
                                result = false;
                            }
                            result = false;
                        }
                        catch (System.Exception error)
                        {
                            if (error.Message.Contains("429") || error.Message.Contains("633") || error.Message.Contains("time"))
                            {
                                System.Threading.Thread.Sleep(61000);
                                result = true;
                            }
                            else
                            {
                                throw error;
                            }
                        }
                    } while (result);
                }
            }
        }

        /// <summary>
        /// Pushes full prices from ExportaTabelaPreco: column 0 is the price and column 1 the id
        /// used in produto_preco. A local "19,90" becomes {"cheio": 19.90}, a JSON number. With no
        /// retry, the first HTTP error stops the loop.
        /// </summary>
        public void PutTabelaPreco()
        {
            clsProdutoLojaIntegrada objECommerceProduto = new clsProdutoLojaIntegrada();

            DataTable dtbConsulta = objECommerceProduto.ExportaTabelaPreco();

            foreach (DataRow rowSql in dtbConsulta.Rows)
            {

                String jSon = "{\"cheio\": " + rowSql[0].ToString().Replace(",",".") + "}";

                Formato = Formato.Replace("?", "&&");
                PutJson("/api/v1/produto_preco/" + rowSql[1], jSon);
            }
        }
    }

    /// <summary>
    /// Maps the "meta" block of a paged response; GetProdutos and GetPedidoVenda compute the next
    /// offset from offset and limit and stop when next is empty. Property names are the JSON keys
    /// Newtonsoft binds to.
    /// </summary>
    public class clsLojaIntegradaPaginacao
    {
        private int v_nr_limite;
        private String v_ds_next;
        private int v_nr_offset;
        private String v_ds_previous;
        private int v_nr_total;

        public int total_count
        {
            get { return v_nr_total; }
            set { v_nr_total = value; }
        }

        public String previous
        {
            get { return v_ds_previous; }
            set { v_ds_previous = value; }
        }

        public int offset
        {
            get { return v_nr_offset; }
            set { v_nr_offset = value; }
        }

        public String next
        {
            get { return v_ds_next; }
            set { v_ds_next = value; }
        }

        public int limit
        {
            get { return v_nr_limite; }
            set { v_nr_limite = value; }
        }

        public clsLojaIntegradaPaginacao()
        { }
    }
}
