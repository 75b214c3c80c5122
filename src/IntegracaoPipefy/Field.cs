/*
 * Field is the JSON model of a Pipefy card field (name, value, report_value), and it also runs the
 * import of cards into sales orders. ConsultarCards, Atualizafasecard and DownloadAnexo each build
 * a GET query string from fixed integration credentials and pick the production or homologation
 * endpoint from clsParametrosSistema.AmbienteNFe. They then unwrap the Retorno envelope that
 * lerRetorno reads from the response. CargaRecebiveis pages through one phase's cards and hands
 * each card node to DescarregarParametros, which rebuilds the shared objPedido, finds or creates
 * the client, adds a single product line and rejects same-month duplicates. CargaRecebiveis then
 * inserts objPedido and, in production, moves the card to another phase. A failure on one card is
 * logged and written into a text summary rather than stopping the run, and DescarregarParametros
 * must run before each Inserir on the same instance because objPedido is shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.Data;
using System.Net;
using System.Collections.Specialized;

using System.IO;

namespace lormero.Negocio.IntegracaoPipefy
{
    /// <summary>
    /// Instances deserialized from card JSON only use the three properties; the instance that runs
    /// CargaRecebiveis also holds the order being built in objPedido, so one instance should not
    /// run two imports at the same time.
    /// </summary>
    public class Field
    {
        /// <summary>
        /// Backing fields for the JSON properties below; the properties store and return them with
        /// no checks, so a null from the JSON passes straight through.
        /// </summary>
        private string v_field_name;
        private string v_field_value;
        private string v_field_report_value;
        /// <summary>
        /// DescarregarParametros matches this against fixed labels after ToUpper, so case does not
        /// matter, but accents and the trailing colon some labels carry must match exactly.
        /// </summary>
        [JsonProperty("name")]
        public string Name
        {
            get { return v_field_name; }
            set { v_field_name = value; }
        }
        
        /// <summary>
        /// Raw field value, used as the fallback for a required field when report_value is empty,
        /// and the only value read from related client cards.
        /// </summary>
        [JsonProperty("value")]
        public string Value
        {
            get { return v_field_value; }
            set { v_field_value = value; }
        }
        
        /// <summary>
        /// Preferred over value for the required card fields; it is also the only value copied into
        /// the order note for fields that match no known label.
        /// </summary>
        [JsonProperty("report_value")]
        public string Report_value
        {
            get { return v_field_report_value; }
            set { v_field_report_value = value; }
        }
        /// <summary>
        /// This is the order under construction. DescarregarParametros fills it and CargaRecebiveis
        /// inserts it, and DescarregarParametros starts a new instance for every card in a run.
        /// </summary>
        private lormero.Negocio.Segmento.Terceirista.clsPedidoVenda objPedido = new lormero.Negocio.Segmento.Terceirista.clsPedidoVenda();
        private clsContaReceber objContaReceber = new clsContaReceber();

        /// <summary>
        /// Faz a consulta dos cards que estão na fase informada
        /// </summary>
        /// <param name="phaseId">Código da Fase Pipefy</param>
        /// <returns>retorna um objeto root com os cards consultados</returns>
        public lormero.Negocio.IntegracaoPipefy.Root ConsultarCards(int phaseId, string startCursor)
        {
            // Both outcomes go to the log through this object: level 0 with "OK" on success,
            // Critico with "NOK" on failure, each with the phase id in the detail text.
            clsSystax objSystax = new clsSystax();

            #region "Variaveis que serão passadas na URl "

            //CNPJ da empresa que esta integrando.

            string CNPJ = "32184221000153";

            //Token gerado no sistema.
            string token = "YOUR_INTEGRATION_TOKEN";

            //Código da empresa no sistema.
            int codigoEmpresa = 410;

            //Token da API do PIPEFY.
            string tokenPipefy = "YOUR_PIPEFY_API_TOKEN";

            #endregion

            #region "Consulta pedidos na Fase Novo"

            // The NF-e environment setting picks the host: production uses the main endpoint and
            // any other value the homologation one. The other two request methods choose their
            // host in the same way.
            string URL;

            if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
            {
                URL = "https://www.erp-integration.example/Integracao/api/integracaoPipefy";
            }
            else
            {
                URL = "https://homologacao.erp-integration.example/Integracao/api/integracaoPipefy";
            }



            // The parameters travel in the query string of a GET, in this insertion order.
            // startCursor is an empty string for the first page and the previous page's endCursor
            // after that.
            NameValueCollection formFields = new NameValueCollection();
            formFields.Add("CNPJ", CNPJ);
            formFields.Add("token", token);
            formFields.Add("codigoEmpresa", Convert.ToString(codigoEmpresa));
            formFields.Add("tokenPipefy", tokenPipefy);
            formFields.Add("phaseId", Convert.ToString(phaseId));
            formFields.Add("startCursor", Convert.ToString(startCursor));
            
            List<string> formParams = new List<string>();

            foreach (string key in formFields)
            {
                // Each value is percent-escaped with Uri.EscapeDataString, so a cursor containing
                // characters such as '=', '+' or '/' stays one parameter; a null value becomes an
                // empty string.
                formParams.Add(key + "=" + Uri.EscapeDataString(formFields[key] ?? string.Empty));
            }

            // Joins the pairs into one query, e.g. the last two become "phaseId=5&startCursor=" on
            // a first-page request for phase 5.
            string serializedPayload = string.Join("&", formParams.ToArray());


            // ServicePointManager is process-wide, so this restricts every later outbound
            // connection made through it in the application to TLS 1.1 or 1.2, not only this
            // request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            
            #endregion


            // Each call uses a fresh CookieContainer, so no cookies carry over from one request to
            // the next; redirects are followed automatically.
            HttpWebRequest request = WebRequest.Create(URL + "?" + serializedPayload) as HttpWebRequest;
            request.AllowAutoRedirect = true;
            request.CookieContainer = new CookieContainer();
            request.Method = "GET";

            #region "Clicando em Enviar dispara o Método lerRetorno, retorna a resposta do serviço"

            //verificando se foi executada a ação no serviço
            try
            {
                //Response

                var response = request.GetResponse() as HttpWebResponse;

                //Salvando a Resposta em uma string.

                string conteudoRetorno = lerRetorno(response);

                //Atribuindo a string em um objeto json

                Retorno retorno = new Retorno();
                Root root = new Root();

                // The service wraps its answer: Retorno carries a status code and ValorRetorno, a
                // JSON string that is deserialized a second time into Root. CodigoRetorno is not
                // examined here, so the result depends only on that second parse succeeding.
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<Retorno>(conteudoRetorno);

                root = Newtonsoft.Json.JsonConvert.DeserializeObject<Root>(retorno.ValorRetorno);

                objSystax.RegistraLog("PIPEFY", 0, System.DateTime.Now, "Integração Pipefy", "OK", "Cards consultados com sucesso", string.Empty, "Código do Fase: " + Convert.ToString(phaseId) + ".");

                return root;

                #endregion


            }
            catch (Exception erro)
            {
                // Any failure here (a WebException that GetResponse raises for an error status, a
                // read error or a JSON error) is logged as critical and rethrown as a plain
                // Exception with the same message, so callers see only Exception and not the
                // original type.
                objSystax.RegistraLog("PIPEFY", (int)clsSystax.eEventoLog.Critico, DateTime.Now, "Integração Pipefy", "NOK", "Não foi possível consultar os cards do pipefy que estão na fase: " + Convert.ToString(phaseId), erro.Message, "Código da Fase: " + Convert.ToString(phaseId));
                throw new Exception(erro.Message);
            }

        }

        /// <summary>
        /// Altera a fase do Card para o código informado, usado na consulta de contas a receber, para 
        /// podemos deixar os pedidos que serão faturados agrupados na fase contas a receber e ir movimentando os
        /// pedidos que forem faturados para a fase pagos.
        /// </summary>
        /// <param name="phaseId">Código da fase</param>
        /// <param name="cardId">Código do Card</param>
        /// <returns></returns>
        public bool Atualizafasecard(int phaseId, int cardId)
        {
            // Uses the same credentials and endpoint rule as ConsultarCards; phaseId is the
            // destination phase and cardId the card to move.
            clsSystax objSystax = new clsSystax();

            #region "Variaveis que serão passadas na URl "

            //CNPJ da empresa que esta integrando.

            string CNPJ = "32184221000153";

            //Token gerado no sistema.
            string token = "YOUR_INTEGRATION_TOKEN";

            //Código da empresa no sistema.
            int codigoEmpresa = 410;

            //Token da API do PIPEFY.
            string tokenPipefy = "YOUR_PIPEFY_API_TOKEN";

            #endregion

            #region "Consulta pedidos na Fase Novo"

            string URL;

            if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
            {
                URL = "https://www.erp-integration.example/Integracao/api/integracaoPipefy";
            }
            else
            {
                URL = "https://homologacao.erp-integration.example/Integracao/api/integracaoPipefy";
            }



            NameValueCollection formFields = new NameValueCollection();
            formFields.Add("CNPJ", CNPJ);
            formFields.Add("token", token);
            formFields.Add("codigoEmpresa", Convert.ToString(codigoEmpresa));
            formFields.Add("tokenPipefy", tokenPipefy);
            formFields.Add("phaseId", Convert.ToString(phaseId));
            formFields.Add("cardId", Convert.ToString(cardId));

            List<string> formParams = new List<string>();

            foreach (string key in formFields)
            {
                // Values are joined without escaping; here they are numbers or fixed strings.
                formParams.Add(key + "=" + formFields[key]);
            }

            string serializedPayload = string.Join("&", formParams.ToArray());


            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;


            #endregion

            HttpWebRequest request = WebRequest.Create(URL + "?" + serializedPayload) as HttpWebRequest;
            request.AllowAutoRedirect = true;
            request.CookieContainer = new CookieContainer();
            request.Method = "GET";

            #region "Clicando em Enviar dispara o Método lerRetorno, retorna a resposta do serviço"

            //verificando se foi executada a ação no serviço
            try
            {
                //Response

                var response = request.GetResponse() as HttpWebResponse;

                //Salvando a Resposta em uma string.

                string conteudoRetorno = lerRetorno(response);

                //Atribuindo a string em um objeto json

                Retorno retorno = new Retorno();

                // Only the envelope's code matters for this call; its ValorRetorno is not read.
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<Retorno>(conteudoRetorno);

                // A code of "1" counts as success and is logged. Any other code returns false with
                // no log entry, so the result is the only sign that the card did not move.
                if (retorno.CodigoRetorno == "1")
                {
                    objSystax.RegistraLog("PIPEFY", 0, System.DateTime.Now, "Integração Pipefy", "OK", "Card movido para a fase: " + Convert.ToString(phaseId) + " Com sucesso", string.Empty, "Código do Card: " + Convert.ToString(cardId) + ".");

                    return true;
                }
                else
                {
                    return false;
                }


                #endregion


            }
            catch (Exception erro)
            {
                // Transport and parse failures raise an exception, unlike a non-"1" code, which
                // returns false. The new exception adds a prefix to the message; CargaRecebiveis
                // catches it per card and only logs it.
                objSystax.RegistraLog("PIPEFY", (int)clsSystax.eEventoLog.Critico, DateTime.Now, "Integração Pipefy", "NOK", "Não foi possível alterar a fase do card: " + Convert.ToString(phaseId), erro.Message, "Código do Card: " + Convert.ToString(cardId) + ".");
                throw new Exception("Falha ao Alterar o Card de Fase: "+ erro.Message);
            }
        }
        
        /// <summary>
        /// Faz a consulta do card informado
        /// </summary>
        /// <param name="cardId">Código do Card Pipefy</param>
        /// <returns>retorna um objeto root com o card consultado</returns>
        public Root DownloadAnexo(int cardId)
        {
            // Looks up a single card by cardId with the same credentials and endpoint rule as the
            // other requests; the answer arrives in the same Retorno envelope.
            clsSystax objSystax = new clsSystax();

            #region "Variaveis que serão passadas na URl "

            //CNPJ da empresa que esta integrando.

            string CNPJ = "32184221000153";

            //Token gerado no sistema.
            string token = "YOUR_INTEGRATION_TOKEN";

            //Código da empresa no sistema.
            int codigoEmpresa = 410;

            //Token da API do PIPEFY.
            string tokenPipefy = "YOUR_PIPEFY_API_TOKEN";

            #endregion

            #region "Consulta pedidos na Fase Novo"

            string URL;

            if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
            {
                URL = "https://www.erp-integration.example/Integracao/api/integracaoPipefy";
            }
            else
            {
                URL = "https://homologacao.erp-integration.example/Integracao/api/integracaoPipefy";
            }



            NameValueCollection formFields = new NameValueCollection();
            formFields.Add("CNPJ", CNPJ);
            formFields.Add("token", token);
            formFields.Add("codigoEmpresa", Convert.ToString(codigoEmpresa));
            formFields.Add("tokenPipefy", tokenPipefy);
            formFields.Add("cardId", Convert.ToString(cardId));

            List<string> formParams = new List<string>();

            foreach (string key in formFields)
            {
                // Values are joined without escaping; cardId and the fixed strings are used as
                // they are.
                formParams.Add(key + "=" + formFields[key]);
            }

            string serializedPayload = string.Join("&", formParams.ToArray());


            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            #endregion


            HttpWebRequest request = WebRequest.Create(URL + "?" + serializedPayload) as HttpWebRequest;
            request.AllowAutoRedirect = true;
            request.CookieContainer = new CookieContainer();
            request.Method = "GET";

            #region "Clicando em Enviar dispara o Método lerRetorno, retorna a resposta do serviço"

            //verificando se foi executada a ação no serviço
            try
            {
                //Response

                var response = request.GetResponse() as HttpWebResponse;

                //Salvando a Resposta em uma string.

                string conteudoRetorno = lerRetorno(response);

                //Atribuindo a string em um objeto json

                Retorno retorno = new Retorno();
                Root root = new Root();

                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<Retorno>(conteudoRetorno);

                // ValorRetorno is parsed before CodigoRetorno is checked, and root is returned
                // whatever the code. The code only decides whether a success entry is written to
                // the log.
                root = Newtonsoft.Json.JsonConvert.DeserializeObject<Root>(retorno.ValorRetorno);

                if (retorno.CodigoRetorno == "1")
                {
                    objSystax.RegistraLog("PIPEFY", 0, System.DateTime.Now, "Integração Pipefy", "OK", "Card consultado com sucesso", string.Empty, "Código do Card: " + Convert.ToString(cardId) + ".");
                }

                return root;

                #endregion


            }
            catch (Exception erro)
            {
                objSystax.RegistraLog("PIPEFY", (int)clsSystax.eEventoLog.Critico, DateTime.Now, "Integração Pipefy", "NOK", "Não foi possível consultar o card: " + Convert.ToString(cardId), erro.Message, "Código do Card: " + Convert.ToString(cardId) + ".");
                // The rethrown message carries the same prefix text that Atualizafasecard uses.
                throw new Exception("Falha ao Alterar o Card de Fase: "+ erro.Message);
            }

        }
        /// <summary>
        /// Faz a consulta dos cards que estão na fase Recebiveis e descarrega os dados dos campos,
        /// para descarregar no objeto de contas a receber.
        /// </summary>
        /// <param name="codigoBanco">Código do banco da conta a receber</param>
        /// <param name="CodigoUsuario">Código do Usuário que esta inserindo na conta a receber</param>
        /// <param name="phaseID">Codigo da fase</param>
        /// <param name="strRetorno">Retorno da Conta a Receber</param>
        /// <returns></returns>
        public bool CargaRecebiveis(int codigoBanco, int CodigoUsuario, int phaseID, out string strRetorno)
        {
            // A second Field instance makes the HTTP calls. The order that DescarregarParametros
            // fills and Inserir saves lives in this instance's objPedido.
            Field objField = new Field();

            //Perguntando a Fase Recebivel, que inclui os cards dinamicamente
            Root root = objField.ConsultarCards(phaseID,"");

            #region "Atribuindo os dados Contas a Receber"

            // The log writer used for per-card failures and for failed phase moves.
            clsSystax objSystax = new clsSystax();
            // Collects one line per card, each ending in "<BR>", for both imported and failed
            // cards. It is returned through the out parameter even when some cards fail.
            strRetorno = string.Empty;

            //Variavel de controle de loop dos cards
            bool continua = true;

            // Variavel que guarda o código do card em processamento
            string strAguardandoAutorizacao = string.Empty;
            // Comma-terminated list of imported card ids, e.g. "101,102," after two successful
            // cards.
            string log = string.Empty;
            bool Aguardando = false;
            // The first ConsultarCards call sits outside this try, so its exception reaches the
            // caller directly. A failure fetching a later page is caught below and rethrown with
            // only its message.
            try
            {
                // Each pass processes one page of cards, and the pagination check at the end
                // decides whether another pass runs.
                while (continua)
                {
                    // Cards are handled in page order. Each one has its own try, so a bad card is
                    // reported and the remaining cards still run.
                    for (int i = 0; i < root.Data.Phase.Cards.Edges.Count; i++)
                    {
                        
                        // Any exception from the parameter load, the insert or the summary line of
                        // this card lands in the catch below and does not stop the loop.
                        try
                        {
                            // Set before any work on the card so that the catch below can name the
                            // card that failed.
                            strAguardandoAutorizacao = root.Data.Phase.Cards.Edges[i].Node.Id;

                            // False means the card's process belongs to the other company, and the
                            // card is skipped silently: nothing is inserted, logged or added to
                            // strRetorno. Validation failures throw instead and reach the catch.
                            bool retorno = DescarregarParametros(root.Data.Phase.Cards.Edges[i].Node, strAguardandoAutorizacao);

                            if (retorno)
                            {
                                // Saves the order that DescarregarParametros has just built in
                                // objPedido; the returned order number is quoted in the summary
                                // line.
                                int codigoPedido = objPedido.Inserir(1);

                                log = log + strAguardandoAutorizacao + ",";


                                #region "Descarregando os dados de retorno"



                                // A success adds a line such as "Card: 123 importado com sucesso.
                                // Número do Pedido de Venda: 45 <BR>".
                                strRetorno = strRetorno + "Card: " + strAguardandoAutorizacao + " importado com sucesso. Número do Pedido de Venda: " + codigoPedido + " <BR>";

                                #endregion

                                #region "Movendo o card para a fase pendente de faturamento"

                                // The card is moved only in production. In homologation it stays
                                // in its phase, so the same card is read again on the next run.
                                if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
                                {
                                    // A failure moving the card is logged and swallowed. The order
                                    // stays inserted and its success line stays in strRetorno
                                    // while the card remains in the source phase.
                                    try
                                    {
                                        //Movendo o card para a fase Contas Pendentes de Faturamento
                                        objField.Atualizafasecard(Convert.ToInt32(311296654), Convert.ToInt32(strAguardandoAutorizacao.ToString()));
                                    }
                                    catch (Exception errofase)
                                    {
                                        objSystax.RegistraLog("Pipefy", (int)clsSystax.eEventoLog.Critico, DateTime.Now, "Integração Pipefy Contas Receber", "NOK", "Não foi possível movimentar o Card.", errofase.Message, "Código do Card: " + strAguardandoAutorizacao.ToString() + ".");
                                    }
                                }

                                #endregion
                            }

                            #region "Catch"

                        }
                        catch (Exception erro)
                        {

                            // The exception message is appended to the summary, the failure is
                            // logged at level 1, and the for loop continues with the next card.
                            strRetorno = strRetorno + "Não foi possível importar o Card: " + strAguardandoAutorizacao + " Motivo: " + erro.Message + ". <BR>";

                            objSystax.RegistraLog("PIPEFY", 1, DateTime.Now, "Integração Pipefy Contas Receber", "NOK", "Não foi possível efetuar a importação do card: " + strAguardandoAutorizacao, erro.Message, "Código do Card: " + strAguardandoAutorizacao + ".");
                            
                        #endregion
                        }
                    }

                    // Paging follows the cursor that Pipefy returns: while hasNextPage is set, the
                    // next page is requested with endCursor and the while loop runs again.
                    if (root.Data.Phase.Cards.PageInfo.hasNextPage)
                    {
                        root = objField.ConsultarCards(phaseID, root.Data.Phase.Cards.PageInfo.endCursor.ToString());
                        // Outside production, continua turns false right after the next page is
                        // fetched, so the loop ends before that page's cards are read and only the
                        // first page is imported.
                        if(clsParametrosSistema.AmbienteNFe != (int)TipoAmbiente.Producao)
                        {
                            continua = false;
                        }
                    }
                    else
                    {
                        continua = false;
                    }
                }
            }
            catch (Exception erro)
            {
                // Anything that reaches here, such as a failed page fetch or a missing part of the
                // root.Data chain, is rethrown with only its message.
                throw new Exception(erro.Message);
            }
            #endregion

            // Returns true whenever the paging loop finishes, however many cards failed; the
            // per-card outcomes are available only in strRetorno.
            return true;
        }

        /// <summary>
        /// Faz a atribuição de parametros automaticos no pedido de venda.
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        private bool DescarregarParametros(Node Node, string idCard)
        {
            // The loaded configuration supplies the local company's CNPJ for the process check and
            // the contact position given to any new client.
            clsCliente objCliente = new clsCliente();
            clsConfiguracaoSistema objConfiguracaoSistema = new clsConfiguracaoSistema();
            objConfiguracaoSistema.Carregar();

            string strCNPJCliente = string.Empty;
            string strMensagemCard = string.Empty;
            string strNomeFantasia = string.Empty;
            string strRazaoSocial = string.Empty;

            // Fixed codes for the order's billing condition and for the client type of a newly
            // created client; the other defaults declared below are used only when a client is
            // created.
            int CondicaoFaturamento = 15;
            int CodigoTipoCliente = 56;
            //Moeda
            int TipoDolar = 0;

            //flag de frete
            bool Frete = false;

            //Flag de Envia Protesto
            bool envProtesto = false;

            //Variavel Codigo Cliente
            int codigoCliente = int.MinValue;

            //Codigo da Regiao
            int CodigoRegiao = 1;

            //Variaveis de busca de dados
            string CustoUnitario = string.Empty;
            // If a card has no "VALOR TOTAL DO SERVIÇO DESTA NOTA:" field at all, nothing throws
            // in the field loop. This value then stays empty, and its Convert.ToDecimal further
            // down throws FormatException, which fails the card.
            string ValorTotalServico = string.Empty;
            string Processo=string.Empty;
            
            // The bounds of the duplicate-order search window; they are set from today's date near
            // the end of the method.
            DateTime dataMinPedido = DateTime.MinValue;
            DateTime dataMaxPedido = DateTime.MinValue;
            bool EfetuaDescontoSTeIPI = false;

            //Validação Cliente
            bool CNPJClienteEncontrado = false;

            // Every exception inside is rethrown with only its message, which CargaRecebiveis
            // copies into the summary.
            try
            {
                #region "Atribuindo valores fixos para gerar o pedido"

                //Atribuindo os dados Ficticios enquanto não é possível a agregação dos records no card sales force.

                objPedido = new lormero.Negocio.Segmento.Terceirista.clsPedidoVenda();
                // Fixed header values for every imported order: billing condition 15, user 1,
                // average dollar rate and an Ecommerce flag of 1.
                objPedido.CodigoCondicaoFaturamento = CondicaoFaturamento;
                objPedido.CodigoUsuario = 1;
                objPedido.DolarFaturamento = clsPedidoVenda.eDolar.Medio;
                objPedido.Ecommerce = 1 ; 
                #endregion

                #region "Verificando os campos do Card de Sales Force, campos de nota Fixo e importando para variaveis"

                //PERCORRENDO TODOS OS CAMPOS
                foreach (Field campos in Node.Fields)
                {
                    #region "Lendo os campos do card"

                    #region "campos notas"

                    // report_value takes priority over value. A field that is present but has
                    // neither one throws and fails the card, before any client or order lookup.
                    if (campos.Name.ToUpper() == "CUSTO UNITÁRIO:")
                    {
                        if (string.IsNullOrEmpty(campos.Report_value))
                        {
                            if (string.IsNullOrEmpty(campos.Value))
                            {
                                throw new Exception("'Custo Unitário' não preenchido.");
                            }
                            else
                            {
                                CustoUnitario = campos.Value;
                            }
                        }
                        else
                        {
                            CustoUnitario = campos.Report_value;
                        }

                    }
                    else if (campos.Name.ToUpper() == "VALOR TOTAL DO SERVIÇO DESTA NOTA:")
                    {
                        if (string.IsNullOrEmpty(campos.Report_value))
                        {
                            if (string.IsNullOrEmpty(campos.Value))
                            {
                                throw new Exception("'Valor total do serviço desta nota' não preenchido.");
                            }
                            else
                            {
                                ValorTotalServico = campos.Value;
                            }
                        }
                        else
                        {
                            ValorTotalServico = campos.Report_value;
                        }

                    }
                    else if (campos.Name.ToUpper() == "ANEXAR NOTA FISCAL" || campos.Name.ToUpper()=="ANEXAR BOLETO:")
                    {
                        // Os anexos não são levados para o pedido
                    }
                    else if (campos.Name.ToUpper() == "PROCESSO")
                    {
                        // This label has no trailing colon, unlike the two amount labels above, so
                        // the text compared must match that difference.
                        if (string.IsNullOrEmpty(campos.Report_value))
                        {
                            if (string.IsNullOrEmpty(campos.Value))
                            {
                                throw new Exception("Campo de Processo não preenchido.");
                            }
                            else
                            {
                                Processo = campos.Value;
                            }
                        }
                        else
                        {
                            Processo = campos.Report_value;
                        }
                    }
                        #endregion
                    else if (!string.IsNullOrEmpty(campos.Report_value) && campos.Name.Replace(":", "").ToUpper() != "ANEXAR BOLETO")
                    {
                        // Any other field with a report_value becomes a line of the order note,
                        // e.g. "Produto: X / " followed by a newline, with colons removed from the
                        // name. Fields that carry only value are left out.
                        strMensagemCard = strMensagemCard + campos.Name.Replace(":", "") + ": " + campos.Report_value +" / " + System.Environment.NewLine;
                    }

                    #endregion

                }

                #endregion

                #region "Validando se a empresa corresponde ao processo do card"

                // Processo decides which company may import the card. Exactly "INSTITUTO" (a
                // case-sensitive match here) requires one configured CNPJ, and any other value,
                // empty included, requires the other. A mismatch returns false, which the caller
                // treats as a silent skip.
                if (Processo == "INSTITUTO")
                {
                    if (objConfiguracaoSistema.NumeroCnpj != "34521488000114")
                    {
                        return false;
                    }
                }
                else
                {
                    if (objConfiguracaoSistema.NumeroCnpj != "32184221000153")
                    {
                        return false;
                    }
                }


                #endregion

                #region "Validando Cliente"

                // The two intercompany processes, compared case-insensitively, use a fixed CNPJ as
                // the client and skip reading related cards. Since neither equals "INSTITUTO",
                // they pass the company check above only under the second CNPJ.
                if (Processo.ToUpper() == "INSTITUTO X ALICERCE" || Processo.ToUpper() == "ALICERCE X INSTITUTO")
                {
                    strCNPJCliente = "34521488000114";
                    CNPJClienteEncontrado = true;
                }
                else
                {

                    #region "Descarrega os dados do cliente"
                    // Otherwise the client comes from connected cards. For B2B these are the
                    // fields of the directly related cards; for any other process they are the
                    // related cards of each related card, one level deeper.
                    if (Node.Child_relations != null)
                    {

                        foreach (ChildRelation childRelation in Node.Child_relations)
                        {
                            

                            for (int j = 0; j < childRelation.Cards.Count; j++)
                            {

                                if (Processo.ToUpper() == "B2B")
                                {
                                    // In the B2B branch the loop over cards is not cut short, so
                                    // when several related cards carry a CNPJ, the last one read
                                    // within that relation wins. The break after the relation loop
                                    // then stops further relations.
                                    foreach (Field campos in childRelation.Cards[j].Fields)
                                    {
                                        switch (campos.Name.ToUpper())
                                        {
                                            case "NOME FANTASIA":
                                                strNomeFantasia = campos.Value.Trim();
                                                break;
                                            case "CNPJ":
                                                if (!string.IsNullOrEmpty(campos.Value))
                                                {
                                                    // Punctuation is stripped, e.g. "12.345.678/0001-90"
                                                    // becomes "12345678000190". Later a length of 11 is
                                                    // treated as a CPF and anything longer as a CNPJ.
                                                    strCNPJCliente = campos.Value.Replace(".", "").Replace("-", "").Replace(" ", "").Replace("/", "").Trim();
                                                    CNPJClienteEncontrado = true;
                                                }

                                                break;
                                            case "RAZÃO SOCIAL":
                                                if (!string.IsNullOrEmpty(campos.Value))
                                                {
                                                    strRazaoSocial = campos.Value.Trim();
                                                }

                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A related card with no ChildRelations is treated as an empty
                                    // list, so it contributes nothing.
                                    foreach (ChildRelation childRelation1 in childRelation.Cards[j].ChildRelations ?? Enumerable.Empty<ChildRelation>())
                                    {
                                        for (int k = 0; k < childRelation1.Cards.Count; k++)
                                        {
                                            if (childRelation.Cards[j].ChildRelations != null)
                                            {
                                                foreach (Field campos in childRelation1.Cards[k].Fields)
                                                {
                                                    switch (campos.Name.ToUpper())
                                                    {
                                                        case "NOME FANTASIA":
                                                            strNomeFantasia = campos.Value.Trim();
                                                            break;
                                                        case "CNPJ":
                                                            if (!string.IsNullOrEmpty(campos.Value))
                                                            {
                                                                strCNPJCliente = campos.Value.Replace(".", "").Replace("-", "").Replace(" ", "").Replace("/", "").Trim();
                                                                CNPJClienteEncontrado = true;
                                                            }
                                                            break;
                                                        case "RAZÃO SOCIAL":
                                                            if (!string.IsNullOrEmpty(campos.Value))
                                                            {
                                                                strRazaoSocial = campos.Value.Trim();
                                                            }
                                                            break;
                                                    }

                                                }
                                                // Once a CNPJ is found, these breaks leave each
                                                // nested loop in turn, so the first deeper card with
                                                // a non-empty CNPJ decides. Names already read from
                                                // earlier cards are kept.
                                                if (CNPJClienteEncontrado) { break;}
                                            }
                                        }
                                        if (CNPJClienteEncontrado) { break; }
                                    }
                                    if (CNPJClienteEncontrado) { break; }
                                }                            
                                
                            }
                            if (CNPJClienteEncontrado) { break; }
                        }
                    }
                    #endregion

                    
                }

                // Neither path produced a CNPJ, e.g. the card has no related cards or none of them
                // has a CNPJ filled in, so the card fails.
                if (!CNPJClienteEncontrado)
                {
                    throw new Exception("Não foi encontrado o CPF/CNPJ do cliente.");
                }
                #endregion

                #region "Validando se o cliente existe e importando o Pedido de venda"

                // The executive table is given explicit columns so that a code-2 row can be added
                // even when the client has no executives to copy.
                DataTable dtbCliente = new DataTable();
                DataTable dtbExecutivoConta = new DataTable();

                dtbExecutivoConta.Columns.Add("cd_executivo_conta", typeof(int));
                dtbExecutivoConta.Columns.Add("ds_nome_executivo_conta", typeof(string));
                dtbExecutivoConta.Columns.Add("nr_perc_comissao", typeof(decimal));


                // A length of 11 searches by CPF and a longer value by CNPJ; a value of 10
                // characters or fewer searches with both filters empty.
                dtbCliente = objCliente.Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, strCNPJCliente.Length == 11 ? strCNPJCliente : string.Empty, strCNPJCliente.Length > 11 ? strCNPJCliente : string.Empty, int.MinValue).Tables[0];

                if (dtbCliente.Rows.Count == 0)
                {
                    // Retried with an extra false argument only when the first search returns no
                    // rows.
                    dtbCliente = objCliente.Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, strCNPJCliente.Length == 11 ? strCNPJCliente : string.Empty, strCNPJCliente.Length > 11 ? strCNPJCliente : string.Empty, int.MinValue, false).Tables[0];
                }

                #region "dtbCliente.Rows.Count > 0"

                // Validando se já existe o cliente, caso exista ele vai adicionar o executivo de conta no cliente para que
                // seja possível importar o pedido de venda.

                if (dtbCliente.Rows.Count > 0)
                {
                    // When several rows match the document, the first row supplies the client code
                    // and names.
                    codigoCliente = Convert.ToInt32(dtbCliente.Rows[0]["cd_cliente"]);
                    objPedido.CodigoCliente = Convert.ToInt32(dtbCliente.Rows[0]["cd_cliente"]);
                    objPedido.RazaoSocialCliente = dtbCliente.Rows[0]["ds_razao_social"].ToString();
                    objPedido.NomeFantasiaCliente = dtbCliente.Rows[0]["ds_nome_fantasia"].ToString();

                    bool teste = false;
                    objCliente.carregar(codigoCliente);
                    // Executive code 2 is the one this import assigns to orders; the loop only
                    // checks whether the client already has it.
                    if (objCliente.ExecutivosConta.Rows.Count > 0)
                    {
                        dtbExecutivoConta = objCliente.ExecutivosConta.Copy();
                        for (int count = 0; count < objCliente.ExecutivosConta.Rows.Count; count++)
                        {

                            if (objCliente.ExecutivosConta.Rows[count]["cd_executivo_conta"].ToString() == "2") // Sales Force
                            {
                                teste = true;
                                break;
                            }
                        }


                    }
                    // When code 2 is missing, a row with 0% commission is appended to the copy of
                    // the existing executives and saved through Alterar, so the client keeps its
                    // other executives.
                    if (!teste)
                    {
                        DataRow drowCliente = dtbExecutivoConta.NewRow();
                        drowCliente["cd_executivo_conta"] = 2;
                        drowCliente["ds_nome_executivo_conta"] = "Sales Force";
                        drowCliente["nr_perc_comissao"] = 0;

                        dtbExecutivoConta.Rows.Add(drowCliente);
                        objCliente.ExecutivosConta = dtbExecutivoConta;
                        objCliente.CodigoUsuario = 1;
                        objCliente.Alterar();
                    }
                }
                else
                {

                    #region "Cliente nao existe, insere o cliente"

                    // For an unknown client, the record is created with a CPF or CNPJ chosen by
                    // length and a required trade name, whose absence fails the card. The legal
                    // name falls back to the trade name, and the defaults declared at the top fill
                    // the rest.
                    clsCliente objClieteInsert = new clsCliente();
                    objClieteInsert.CodigoUsuario = 1;

                    if (strCNPJCliente.Length == 11)
                    {
                        objClieteInsert.CPF = strCNPJCliente;
                    }
                    else
                    {
                        objClieteInsert.CNPJ = strCNPJCliente;
                    }
                    if (!string.IsNullOrEmpty(strNomeFantasia))
                    {
                        objClieteInsert.NomeFantasia = strNomeFantasia;
                    }
                    else
                    {
                        throw new Exception("Não foi possível encontrar o Nome Fantasia do Cliente.");
                    }
                    if (!string.IsNullOrEmpty(strRazaoSocial))
                    {
                        objClieteInsert.RazaoSocial = strRazaoSocial;
                    }
                    else
                    {
                        objClieteInsert.RazaoSocial = strNomeFantasia;
                    }

                    DataRow drowCliente = dtbExecutivoConta.NewRow();
                    drowCliente["cd_executivo_conta"] = 2;
                    drowCliente["ds_nome_executivo_conta"] = "Sales Force";
                    drowCliente["nr_perc_comissao"] = 0;

                    dtbExecutivoConta.Rows.Add(drowCliente);
                    objClieteInsert.ExecutivosConta = dtbExecutivoConta;

                    objClieteInsert.TipoCliente = CodigoTipoCliente;
                    objClieteInsert.CondicaoFaturamento = CondicaoFaturamento;
                    objClieteInsert.TipoFrete = Frete;
                    objClieteInsert.EnviaProtesto = envProtesto;
                    objClieteInsert.TipoDolar = TipoDolar;
                    objClieteInsert.CodigoRegiao = CodigoRegiao;
                    objClieteInsert.EfetuaDescontoSTeIPI = EfetuaDescontoSTeIPI;

                    // The address, contact and phone get placeholder values because the card
                    // carries none. The lookups below then find an address and a person for the
                    // new client.
                    clsEndereco objEnderecoInsert = new clsEndereco();
                    objEnderecoInsert.Endereco = "NAO INFORMADO";
                    objEnderecoInsert.TipoEndereco = 3;
                    objEnderecoInsert.Numero = "S/N";
                    objEnderecoInsert.Complemento = "NAO INFORMADO";
                    objEnderecoInsert.CEP = "00000000";
                    objEnderecoInsert.Bairro = "NAO INFORMADO";
                    objEnderecoInsert.Cidade = "NAO INFORMADO";
                    objEnderecoInsert.UF = "SP";

                    clsPessoa objPessoaInsert = new clsPessoa();
                    objPessoaInsert.Cargo = objConfiguracaoSistema.CodigoCargoEnvioNFe;
                    objPessoaInsert.Nome = strNomeFantasia;
                    objPessoaInsert.email = "naoinformado@naoinformado.com.br";

                    clsTelefone objTelefoneInsert = new clsTelefone();
                    objTelefoneInsert.DDI = 55;
                    objTelefoneInsert.DDD = 11;
                    objTelefoneInsert.Telefone = "999999999";
                    objTelefoneInsert.TipoTelefone = 1;
                    objPessoaInsert.Telefones.Add(objTelefoneInsert);
                    objEnderecoInsert.Pessoas.Add(objPessoaInsert);
                    objClieteInsert.Endereco.Add(objEnderecoInsert);

                    // The new client's code goes to the order and to the duplicate check below.
                    codigoCliente = objClieteInsert.Inserir();

                    objPedido.CodigoCliente = codigoCliente;

                    #endregion
                }
                #endregion

                #endregion

                #region "Inicio do processo de inserção do Pedido de venda"

                // The order is assigned executive 2 and opens in analysis with every release flag
                // off; the delivery date is set to now.
                objPedido.CodigoExecutivoConta = 2;
                objPedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;

                objPedido.Liberado = false;
                objPedido.LiberadoComercial = false;
                objPedido.LiberadoFinanceiro = false;
                objPedido.DataEntrega = DateTime.Now;

                clsEndereco objEndereco = new clsEndereco();
                // The client's first address and first person are used. A missing address or
                // person fails the card, while a missing phone only leaves CodigoTelefone unset.
                DataTable dtbEnderecoCliente = objEndereco.Pesquisar(objPedido.CodigoCliente);
                if (dtbEnderecoCliente.Rows.Count > 0)
                {
                    objPedido.CodigoEnderecoCliente = Convert.ToInt32(dtbEnderecoCliente.Rows[0]["cd_endereco"]);
                }
                else
                {
                    throw new Exception("Não Foi encontrado o endereço do Cliente");
                }

                clsPessoa objPessoa = new clsPessoa();
                DataTable dtbPessoaCliente = objPessoa.Pesquisar(int.MinValue, int.MinValue, objPedido.CodigoCliente, int.MinValue);
                if (dtbPessoaCliente.Rows.Count > 0)
                {
                    objPedido.CodigoPessoa = Convert.ToInt32(dtbPessoaCliente.Rows[0]["cd_pessoa"]);
                }
                else
                {
                    throw new Exception("Não foi encontrado uma pessoa para este cliente");
                }
                clsTelefone objTelefone = new clsTelefone();
                // Phones are looked up for that same first person.
                DataTable dtbTelefone = objTelefone.Pesquisar(Convert.ToInt32(dtbPessoaCliente.Rows[0]["cd_pessoa"]));
                if (dtbTelefone.Rows.Count > 0)
                {
                    objPedido.CodigoTelefone = Convert.ToInt32(dtbTelefone.Rows[0]["cd_telefone"]);
                }

                #endregion

                #region "Adicionando o produto"

                objPedido.PedidoVendaProduto = new System.Collections.ArrayList();
                lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto objPedidoVendaProduto = new lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto();

                // The amounts are expected as "1,234.56"; removing ',' and turning '.' into ','
                // gives "1234,56". Convert.ToDecimal reads this with the current culture, so it
                // becomes 1234.56 only where ',' is the decimal separator, such as pt-BR.
                CustoUnitario = CustoUnitario.Replace(",", "").Replace(".", ",");
                ValorTotalServico = ValorTotalServico.Replace(",", "").Replace(".", ",");

                objPedidoVendaProduto.CodigoPedidoVenda = objPedido.CodigoPedidoVenda;
                lormero.Negocio.Segmento.Terceirista.clsProduto objProduto = new lormero.Negocio.Segmento.Terceirista.clsProduto();
                // The product with code "100" is looked up and its first row used; an empty result
                // throws on Rows[0] and fails the card.
                System.Data.DataTable dtbProduto = objProduto.Pesquisar("100", null, null, decimal.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true).Tables[0];
                objPedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(dtbProduto.Rows[0]["cd_produto"]);
                objPedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(dtbProduto.Rows[0]["cd_produto"]);
                objPedidoVendaProduto.Brinde = false;
                objPedidoVendaProduto.Produto.NumeroCodigoProduto = dtbProduto.Rows[0]["nr_codigo_produto"].ToString();
                objPedidoVendaProduto.Produto.NomeProduto = dtbProduto.Rows[0]["ds_produto"].ToString();
                // The order has one unit at the service total, so the unit price, the line value
                // and the order total are all ValorTotalServico.
                objPedidoVendaProduto.Quantidade = 1;
                objPedidoVendaProduto.ValorAdicional = 0;
                objPedidoVendaProduto.ValorUnitario = Convert.ToDecimal(ValorTotalServico);
                objPedidoVendaProduto.ValorProduto = (Convert.ToDecimal(ValorTotalServico) * 1); ;
                objPedido.PedidoVendaProduto.Add(objPedidoVendaProduto);

                objPedido.ValorTotal = Convert.ToDecimal(ValorTotalServico);
                #endregion



                if (objPedido.DataEntrega == DateTime.MinValue)
                {
                    objPedido.DataEntrega = DateTime.Now;
                }

                // The note built from unmatched fields ends with "CardId: <id>", which ties the
                // order to its card.
                objPedido.ObservacaoExecutivo = strMensagemCard + "CardId: " + Node.Id.ToString();

                objPedido.ValorDolarFaturamento = 1;

                #region "Validação de outro pedido, com o mesmo valor, no mesmo mês e ano para não gerar vários pedidos errados"

                // The window runs from the first to the last day of the current month, e.g. day 1
                // to day 30 in a 30-day month.
                DateTime dtmHoje = DateTime.Today;
                dataMinPedido = new DateTime(dtmHoje.Year, dtmHoje.Month, 1);
                dataMaxPedido = new DateTime(dtmHoje.Year, dtmHoje.Month, System.DateTime.DaysInMonth(dtmHoje.Year, dtmHoje.Month));

                DataSet ds = new DataSet();
                // The client's orders this month with status Nulo are checked first; any row whose
                // vlr_total equals the new total fails the card as a duplicate.
                ds = objPedido.Pesquisar(codigoCliente, string.Empty, string.Empty, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Nulo, int.MinValue, int.MinValue, string.Empty, dataMinPedido, dataMaxPedido, int.MinValue, false);
                lormero.Negocio.Segmento.Terceirista.clsPedidoVenda Pedido = new lormero.Negocio.Segmento.Terceirista.clsPedidoVenda();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int countPedido = 0; countPedido < ds.Tables[0].Rows.Count; countPedido++)
                    {
                        if (Convert.ToDecimal(ds.Tables[0].Rows[countPedido]["vlr_total"]) == Convert.ToDecimal(ValorTotalServico))
                        {
                            throw new Exception("Já existe o mesmo valor cadastrado para o mesmo cliente esse mês.");
                        }
                    }
                }
                else
                {
                    // Only when that first search returns no rows is the same month searched again
                    // for Faturado orders, under the same equal-total rule.
                    ds = objPedido.Pesquisar(codigoCliente, string.Empty, string.Empty, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Faturado, int.MinValue, int.MinValue, string.Empty, dataMinPedido, dataMaxPedido, int.MinValue, false);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int countPedido = 0; countPedido < ds.Tables[0].Rows.Count; countPedido++)
                        {
                            Pedido.Carregar(Convert.ToInt32(ds.Tables[0].Rows[countPedido]["cd_pedido_venda"]));

                            if (Convert.ToDecimal(ds.Tables[0].Rows[countPedido]["vlr_total"]) == Convert.ToDecimal(ValorTotalServico))
                            {
                                throw new Exception("Já existe o mesmo valor cadastrado para o mesmo cliente esse mês.");
                            }
                        }
                    }
                }




                #endregion

            }
            catch (Exception erro)
            {
                throw new Exception(erro.Message);
            }

            // Reaching this point means objPedido holds a complete order, ready for the caller's
            // Inserir.
            return true;
        }

        /// <summary>
        /// Método que lê a resposta do serviço e retorna o conteúdo como texto.
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public string lerRetorno(WebResponse response)
        {
            string returnvalue = string.Empty;
            // The using block disposes the response stream after reading. The body is always
            // decoded as UTF-8, whatever charset the response declares.
            using (var stream = response.GetResponseStream())
            {
                try
                {
                    var reader = new System.IO.StreamReader(stream, Encoding.UTF8);
                    returnvalue = reader.ReadToEnd();

                }
                catch (Exception erro)
                {
                    throw new Exception(erro.Message);
                }

            }
            // Returns the whole body as text, ready for deserialization into Retorno.
            return returnvalue;
        }
    }
}
