/*
 * Client-side calls to a remote SOAP store service, covering order status, product kits and
 * related products, wish and product lists, payment export, list searches and extra record data.
 * Each operation comes as up to three pieces. A blocking method calls Invoke and unpacks the
 * returned object array into the return value and any ref or out parameters. An async pair
 * forwards a null userState to a full overload, which creates its completion delegate on first use
 * and calls InvokeAsync. A private handler then turns the InvokeCompletedEventArgs into typed args
 * and raises the operation's event if anyone has subscribed. Every call sends the store id, login
 * and password first.
 */
namespace lormero.Negocio.ws_Tray {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    public partial class TrayWebServicewsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the status query without blocking the caller, so no value is returned here. The
        /// answer is delivered later through the completion handler and the completed event.
        /// </summary>
        public void fWSConsultaStatusPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            // The delegate is stored in an instance field and built only on the first async call.
            // Later calls reuse it, so only one delegate object exists per client.
            if ((this.fWSConsultaStatusPedidoOperationCompleted == null)) {
                this.fWSConsultaStatusPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSConsultaStatusPedidoOperationCompleted);
            }
            // Values go into the array in the same order as the operation's parameters. The
            // service matches them by position, so reordering them would send values under the
            // wrong element names. userState is handed back unchanged as UserState in the
            // completed event.
            this.InvokeAsync("fWSConsultaStatusPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSConsultaStatusPedidoOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync calls this when the request ends, whether it succeeded, failed or was
        /// cancelled. It runs through the synchronization context captured when the call started.
        /// If no handler is attached, the outcome is discarded, including any error.
        /// </summary>
        private void OnfWSConsultaStatusPedidoOperationCompleted(object arg) {
            if ((this.fWSConsultaStatusPedidoCompleted != null)) {
                // This cast holds because InvokeAsync passes its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results uses the same layout as the blocking call's array. Error and Cancelled
                // are passed on as well, so handlers should check them before reading any result.
                this.fWSConsultaStatusPedidoCompleted(this, new fWSConsultaStatusPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking order-status query sent as an RPC-style SOAP call with the action and
        /// namespaces given here. The response element named status becomes the return value.
        /// id_pedido is sent and then overwritten with what the server returns, and status_pedido
        /// is filled only from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSConcultaStatusPedidowsdl#fWSConcultaStatusPedido", RequestNamespace="urn:fWSConcultaStatusPedidowsdl", ResponseNamespace="urn:fWSConcultaStatusPedidowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSConcultaStatusPedido([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_pedido, out string status_pedido) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the method name. The call blocks until the reply arrives. A SOAP fault or
            // transport error is thrown as an exception, and then none of the assignments below
            // run.
            object[] results = this.Invoke("fWSConcultaStatusPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            // The result array holds the return value at index 0, followed by the ref and out
            // values in declaration order. Here that gives [0] status, [1] id_pedido and [2]
            // status_pedido. Any other type at these positions makes the cast throw
            // InvalidCastException.
            id_pedido = ((string)(results[1]));
            status_pedido = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that passes a null userState. With several calls in flight at once, a null
        /// state leaves the completed event no way to tell the replies apart.
        /// </summary>
        public void fWSConcultaStatusPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            this.fWSConcultaStatusPedidoAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
        
        /// <summary>
        /// id_pedido is passed by value here, because an async call cannot write back into a ref
        /// argument. The updated id and status are available only from the completed event's
        /// results.
        /// </summary>
        public void fWSConcultaStatusPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            // The completion delegate is built once and then reused for every later async status
            // query on this instance.
            if ((this.fWSConcultaStatusPedidoOperationCompleted == null)) {
                this.fWSConcultaStatusPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSConcultaStatusPedidoOperationCompleted);
            }
            // The same four values as the blocking call, in the same order. The completion
            // delegate and userState are passed with them.
            this.InvokeAsync("fWSConcultaStatusPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSConcultaStatusPedidoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the raw completion into the typed event for the status query. Nothing is
        /// raised when no handler is attached.
        /// </summary>
        private void OnfWSConcultaStatusPedidoOperationCompleted(object arg) {
            if ((this.fWSConcultaStatusPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The wrapped Results keep the blocking layout: status at [0], then the id and the
                // status value.
                this.fWSConcultaStatusPedidoCompleted(this, new fWSConcultaStatusPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that registers a compre_junto set of ProdutosKit items for id_produto.
        /// Many fields are C# strings but are declared as xsd:integer on the wire, so they should
        /// hold numeric text. data_inicial, data_final and desconto are sent as plain text with no
        /// format checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraCompreJuntowsdl#fWSCadastraCompreJunto", RequestNamespace="fWSCadastraCompreJuntowsdl", ResponseNamespace="fWSCadastraCompreJuntowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraCompreJunto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, string data_inicial, string data_final, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string brinde, ProdutosKit[] compre_junto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string quantidade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string ordem, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string tipo_desconto, string desconto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string frete_gratis, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id_compre_junto) {
            // Thirteen values are sent in signature order. The compre_junto array is serialized as
            // a SOAP-encoded array of ProdutosKit elements.
            object[] results = this.Invoke("fWSCadastraCompreJunto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        data_inicial,
                        data_final,
                        brinde,
                        compre_junto,
                        quantidade,
                        ordem,
                        tipo_desconto,
                        desconto,
                        frete_gratis});
            // [1] is the id_produto echoed by the server, and it replaces the caller's value
            // through the ref parameter. [2] is the new id_compre_junto.
            id_produto = ((string)(results[1]));
            id_compre_junto = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards every argument unchanged and adds a null userState.
        /// </summary>
        public void fWSCadastraCompreJuntoAsync(string pid_loja, string plogin, string psenha, string id_produto, string data_inicial, string data_final, string brinde, ProdutosKit[] compre_junto, string quantidade, string ordem, string tipo_desconto, string desconto, string frete_gratis) {
            this.fWSCadastraCompreJuntoAsync(pid_loja, plogin, psenha, id_produto, data_inicial, data_final, brinde, compre_junto, quantidade, ordem, tipo_desconto, desconto, frete_gratis, null);
        }
        
        /// <summary>
        /// id_produto travels by value here. Any id the server echoes back appears only in the
        /// completed event's results.
        /// </summary>
        public void fWSCadastraCompreJuntoAsync(string pid_loja, string plogin, string psenha, string id_produto, string data_inicial, string data_final, string brinde, ProdutosKit[] compre_junto, string quantidade, string ordem, string tipo_desconto, string desconto, string frete_gratis, object userState) {
            // Creates the completion delegate for this operation once per instance and reuses it
            // afterwards.
            if ((this.fWSCadastraCompreJuntoOperationCompleted == null)) {
                this.fWSCadastraCompreJuntoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraCompreJuntoOperationCompleted);
            }
            // The argument order must match the blocking method exactly, because the service reads
            // parameters by position.
            this.InvokeAsync("fWSCadastraCompreJunto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        data_inicial,
                        data_final,
                        brinde,
                        compre_junto,
                        quantidade,
                        ordem,
                        tipo_desconto,
                        desconto,
                        frete_gratis}, this.fWSCadastraCompreJuntoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completed event for the kit registration. If no handler is subscribed,
        /// the result and any error are dropped.
        /// </summary>
        private void OnfWSCadastraCompreJuntoOperationCompleted(object arg) {
            if ((this.fWSCadastraCompreJuntoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results follow the blocking layout: status, echoed id_produto, then
                // id_compre_junto.
                this.fWSCadastraCompreJuntoCompleted(this, new fWSCadastraCompreJuntoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Variant of the kit registration that adds a nome element right after data_final. The
        /// other parameters and the return layout are the same as the basic version.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraCompreJuntoAvancadowsdl#fWSCadastraCompreJuntoAvancado", RequestNamespace="fWSCadastraCompreJuntoAvancadowsdl", ResponseNamespace="fWSCadastraCompreJuntoAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraCompreJuntoAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, string data_inicial, string data_final, string nome, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string brinde, ProdutosKit[] compre_junto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string quantidade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string ordem, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string tipo_desconto, string desconto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string frete_gratis, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id_compre_junto) {
            // nome sits between data_final and brinde. Every argument after it is shifted by one
            // position compared with the basic call, so this order must be kept in the async
            // overload too.
            object[] results = this.Invoke("fWSCadastraCompreJuntoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        data_inicial,
                        data_final,
                        nome,
                        brinde,
                        compre_junto,
                        quantidade,
                        ordem,
                        tipo_desconto,
                        desconto,
                        frete_gratis});
            // The layout matches the basic call: [0] status, [1] echoed id_produto, [2]
            // id_compre_junto.
            id_produto = ((string)(results[1]));
            id_compre_junto = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that passes a null userState to the full overload.
        /// </summary>
        public void fWSCadastraCompreJuntoAvancadoAsync(string pid_loja, string plogin, string psenha, string id_produto, string data_inicial, string data_final, string nome, string brinde, ProdutosKit[] compre_junto, string quantidade, string ordem, string tipo_desconto, string desconto, string frete_gratis) {
            this.fWSCadastraCompreJuntoAvancadoAsync(pid_loja, plogin, psenha, id_produto, data_inicial, data_final, nome, brinde, compre_junto, quantidade, ordem, tipo_desconto, desconto, frete_gratis, null);
        }
        
        /// <summary>
        /// Takes the same fourteen operation arguments as the blocking call. id_produto cannot be
        /// updated in place here.
        /// </summary>
        public void fWSCadastraCompreJuntoAvancadoAsync(string pid_loja, string plogin, string psenha, string id_produto, string data_inicial, string data_final, string nome, string brinde, ProdutosKit[] compre_junto, string quantidade, string ordem, string tipo_desconto, string desconto, string frete_gratis, object userState) {
            // Creates the completion delegate the first time it is needed and keeps it for later
            // calls.
            if ((this.fWSCadastraCompreJuntoAvancadoOperationCompleted == null)) {
                this.fWSCadastraCompreJuntoAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraCompreJuntoAvancadoOperationCompleted);
            }
            // Keep nome in the seventh position so it lines up with the blocking call's array.
            this.InvokeAsync("fWSCadastraCompreJuntoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        data_inicial,
                        data_final,
                        nome,
                        brinde,
                        compre_junto,
                        quantidade,
                        ordem,
                        tipo_desconto,
                        desconto,
                        frete_gratis}, this.fWSCadastraCompreJuntoAvancadoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into fWSCadastraCompreJuntoAvancadoCompleted. Nothing is raised
        /// when no handler is attached.
        /// </summary>
        private void OnfWSCadastraCompreJuntoAvancadoOperationCompleted(object arg) {
            if ((this.fWSCadastraCompreJuntoAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraCompreJuntoAvancadoCompleted(this, new fWSCadastraCompreJuntoAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that links the produtos_relacionados array to id_produto. id_produto is
        /// sent and replaced by the server's echo, and id_produtos_relacionados comes only from the
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSRelacionaProdutowsdl#fWSRelacionaProduto", RequestNamespace="fWSRelacionaProdutowsdl", ResponseNamespace="fWSRelacionaProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSRelacionaProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, ProdutosRelacionados[] produtos_relacionados, out string id_produtos_relacionados) {
            // Sends the credentials, the product id and the array of ProdutosRelacionados, in that
            // order.
            object[] results = this.Invoke("fWSRelacionaProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        produtos_relacionados});
            // [1] is the echoed id_produto and [2] is id_produtos_relacionados. [0] holds the
            // status returned below.
            id_produto = ((string)(results[1]));
            id_produtos_relacionados = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState, for callers that run one call at a time.
        /// </summary>
        public void fWSRelacionaProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, ProdutosRelacionados[] produtos_relacionados) {
            this.fWSRelacionaProdutoAsync(pid_loja, plogin, psenha, id_produto, produtos_relacionados, null);
        }
        
        /// <summary>
        /// id_produto is passed by value, so the echoed id is available only in the completed
        /// event's results.
        /// </summary>
        public void fWSRelacionaProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, ProdutosRelacionados[] produtos_relacionados, object userState) {
            // Creates the completion delegate on first use and reuses it afterwards.
            if ((this.fWSRelacionaProdutoOperationCompleted == null)) {
                this.fWSRelacionaProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaProdutoOperationCompleted);
            }
            // Five values in the blocking call's order, followed by the callback and the caller's
            // state.
            this.InvokeAsync("fWSRelacionaProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        produtos_relacionados}, this.fWSRelacionaProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSRelacionaProdutoCompleted only when a handler is attached. Otherwise the
        /// outcome is lost.
        /// </summary>
        private void OnfWSRelacionaProdutoOperationCompleted(object arg) {
            if ((this.fWSRelacionaProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSRelacionaProdutoCompleted(this, new fWSRelacionaProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that registers a list from the DadosListaDesejos array. It has no ref
        /// parameter, only the out id, so the reply carries two values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraListaDesejoswsdl#fWSCadastraListaDesejos", RequestNamespace="urn:fWSCadastraListaDesejoswsdl", ResponseNamespace="urn:fWSCadastraListaDesejoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraListaDesejos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, DadosListaDesejos[] dados_lista, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id) {
            // The list data is sent as a SOAP-encoded array after the credentials.
            object[] results = this.Invoke("fWSCadastraListaDesejos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        dados_lista});
            // With a single out parameter the result array is [0] status and [1] id. No index 2 is
            // read.
            id = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSCadastraListaDesejosAsync(string pid_loja, string plogin, string psenha, DadosListaDesejos[] dados_lista) {
            this.fWSCadastraListaDesejosAsync(pid_loja, plogin, psenha, dados_lista, null);
        }
        
        /// <summary>
        /// Same four operation arguments. The new id is available only through the completed event.
        /// </summary>
        public void fWSCadastraListaDesejosAsync(string pid_loja, string plogin, string psenha, DadosListaDesejos[] dados_lista, object userState) {
            // Creates the completion delegate once per instance.
            if ((this.fWSCadastraListaDesejosOperationCompleted == null)) {
                this.fWSCadastraListaDesejosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraListaDesejosOperationCompleted);
            }
            // The argument order matches the blocking call.
            this.InvokeAsync("fWSCadastraListaDesejos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        dados_lista}, this.fWSCadastraListaDesejosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completed event when subscribed. The results hold status and id.
        /// </summary>
        private void OnfWSCadastraListaDesejosOperationCompleted(object arg) {
            if ((this.fWSCadastraListaDesejosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraListaDesejosCompleted(this, new fWSCadastraListaDesejosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the wish-list registration, but the array holds DadosListaProdutos items.
        /// The status is returned and a new id comes back through the out parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraListaProdutoswsdl#fWSCadastraListaProdutos", RequestNamespace="urn:fWSCadastraListaProdutoswsdl", ResponseNamespace="urn:fWSCadastraListaProdutoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraListaProdutos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, DadosListaProdutos[] dados_lista, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id) {
            // Sends the credentials followed by the product-list array.
            object[] results = this.Invoke("fWSCadastraListaProdutos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        dados_lista});
            // [1] is the id from the reply and [0] the status.
            id = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSCadastraListaProdutosAsync(string pid_loja, string plogin, string psenha, DadosListaProdutos[] dados_lista) {
            this.fWSCadastraListaProdutosAsync(pid_loja, plogin, psenha, dados_lista, null);
        }
        
        /// <summary>
        /// The id is available only through the completed event, since this overload has no out
        /// parameter.
        /// </summary>
        public void fWSCadastraListaProdutosAsync(string pid_loja, string plogin, string psenha, DadosListaProdutos[] dados_lista, object userState) {
            // Creates the completion delegate once and reuses it afterwards.
            if ((this.fWSCadastraListaProdutosOperationCompleted == null)) {
                this.fWSCadastraListaProdutosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraListaProdutosOperationCompleted);
            }
            // Four values in the blocking order.
            this.InvokeAsync("fWSCadastraListaProdutos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        dados_lista}, this.fWSCadastraListaProdutosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to fWSCadastraListaProdutosCompleted if anyone is listening.
        /// </summary>
        private void OnfWSCadastraListaProdutosOperationCompleted(object arg) {
            if ((this.fWSCadastraListaProdutosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraListaProdutosCompleted(this, new fWSCadastraListaProdutosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that sends id_lista as an input only and receives a status plus an out id.
        /// id_lista itself is never changed.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSExcluiListaDesejoswsdl#fWSExcluiListaDesejos", RequestNamespace="urn:fWSExcluiListaDesejoswsdl", ResponseNamespace="urn:fWSExcluiListaDesejoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSExcluiListaDesejos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_lista, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id) {
            // The credentials and id_lista are sent in that order.
            object[] results = this.Invoke("fWSExcluiListaDesejos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_lista});
            // [1] is the id from the reply and [0] the status.
            id = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSExcluiListaDesejosAsync(string pid_loja, string plogin, string psenha, string id_lista) {
            this.fWSExcluiListaDesejosAsync(pid_loja, plogin, psenha, id_lista, null);
        }
        
        /// <summary>
        /// Same arguments as the blocking call. The reply id is reached through the completed
        /// event.
        /// </summary>
        public void fWSExcluiListaDesejosAsync(string pid_loja, string plogin, string psenha, string id_lista, object userState) {
            // Creates the completion delegate once per instance.
            if ((this.fWSExcluiListaDesejosOperationCompleted == null)) {
                this.fWSExcluiListaDesejosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSExcluiListaDesejosOperationCompleted);
            }
            // Four values in the blocking order.
            this.InvokeAsync("fWSExcluiListaDesejos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_lista}, this.fWSExcluiListaDesejosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSExcluiListaDesejosCompleted only when a handler is attached.
        /// </summary>
        private void OnfWSExcluiListaDesejosOperationCompleted(object arg) {
            if ((this.fWSExcluiListaDesejosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSExcluiListaDesejosCompleted(this, new fWSExcluiListaDesejosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that targets one list item through idProdLista. It returns a status and
        /// fills the out id from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSExcluirProdutoListawsdl#fWSExcluirProdutoLista", RequestNamespace="urn:fWSExcluirProdutoListawsdl", ResponseNamespace="urn:fWSExcluirProdutoListawsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSExcluirProdutoLista([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string idProdLista, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id) {
            // Sends the credentials followed by idProdLista.
            object[] results = this.Invoke("fWSExcluirProdutoLista", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idProdLista});
            // [1] is the reply id and [0] the status.
            id = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSExcluirProdutoListaAsync(string pid_loja, string plogin, string psenha, string idProdLista) {
            this.fWSExcluirProdutoListaAsync(pid_loja, plogin, psenha, idProdLista, null);
        }
        
        /// <summary>
        /// Same four arguments as the blocking call.
        /// </summary>
        public void fWSExcluirProdutoListaAsync(string pid_loja, string plogin, string psenha, string idProdLista, object userState) {
            // Creates the completion delegate once and keeps it.
            if ((this.fWSExcluirProdutoListaOperationCompleted == null)) {
                this.fWSExcluirProdutoListaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSExcluirProdutoListaOperationCompleted);
            }
            // Four values in the blocking order.
            this.InvokeAsync("fWSExcluirProdutoLista", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idProdLista}, this.fWSExcluirProdutoListaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSExcluirProdutoListaCompleted when subscribed.
        /// </summary>
        private void OnfWSExcluirProdutoListaOperationCompleted(object arg) {
            if ((this.fWSExcluirProdutoListaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSExcluirProdutoListaCompleted(this, new fWSExcluirProdutoListaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the credentials and reads the response element pagamentos as an array of
        /// Pagamentos. It has no ref or out parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSExportaPagamentosPedidowsdl#fWSExportaPagamentosPedidowsdl", RequestNamespace="fWSExportaPagamentosPedidowsdl", ResponseNamespace="fWSExportaPagamentosPedidowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("pagamentos")]
        public Pagamentos[] fWSExportaPagamentosPedido([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha) {
            // Only three values are sent, since this operation takes no filter.
            object[] results = this.Invoke("fWSExportaPagamentosPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha});
            // With no out parameters, the array has just the return value, at index 0.
            return ((Pagamentos[])(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSExportaPagamentosPedidoAsync(string pid_loja, string plogin, string psenha) {
            this.fWSExportaPagamentosPedidoAsync(pid_loja, plogin, psenha, null);
        }
        
        /// <summary>
        /// Takes the credentials only, plus userState.
        /// </summary>
        public void fWSExportaPagamentosPedidoAsync(string pid_loja, string plogin, string psenha, object userState) {
            // Creates the completion delegate on first use.
            if ((this.fWSExportaPagamentosPedidoOperationCompleted == null)) {
                this.fWSExportaPagamentosPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSExportaPagamentosPedidoOperationCompleted);
            }
            // Three values followed by the callback and state.
            this.InvokeAsync("fWSExportaPagamentosPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha}, this.fWSExportaPagamentosPedidoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSExportaPagamentosPedidoCompleted. Its Results[0] holds the Pagamentos array.
        /// </summary>
        private void OnfWSExportaPagamentosPedidoOperationCompleted(object arg) {
            if ((this.fWSExportaPagamentosPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSExportaPagamentosPedidoCompleted(this, new fWSExportaPagamentosPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking search that filters by idLista and idCliente, both sent as xsd:integer text.
        /// The resultado element is read back as DadosBuscaListaVendas entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSBuscavendaListaswsdl#fWSBuscavendaListas", RequestNamespace="urn:fWSBuscavendaListaswsdl", ResponseNamespace="urn:fWSBuscavendaListaswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("resultado")]
        public DadosBuscaListaVendas[] fWSBuscavendaListas([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string idLista, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string idCliente) {
            // Both filters follow the credentials, idLista first. Swapping them would send each
            // value under the other element name.
            object[] results = this.Invoke("fWSBuscavendaListas", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idLista,
                        idCliente});
            // Only the return value is present, at index 0.
            return ((DadosBuscaListaVendas[])(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSBuscavendaListasAsync(string pid_loja, string plogin, string psenha, string idLista, string idCliente) {
            this.fWSBuscavendaListasAsync(pid_loja, plogin, psenha, idLista, idCliente, null);
        }
        
        /// <summary>
        /// Same five arguments as the blocking search.
        /// </summary>
        public void fWSBuscavendaListasAsync(string pid_loja, string plogin, string psenha, string idLista, string idCliente, object userState) {
            // Creates the completion delegate once per instance.
            if ((this.fWSBuscavendaListasOperationCompleted == null)) {
                this.fWSBuscavendaListasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSBuscavendaListasOperationCompleted);
            }
            // The filters keep the blocking call's order.
            this.InvokeAsync("fWSBuscavendaListas", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idLista,
                        idCliente}, this.fWSBuscavendaListasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSBuscavendaListasCompleted when a handler is attached.
        /// </summary>
        private void OnfWSBuscavendaListasOperationCompleted(object arg) {
            if ((this.fWSBuscavendaListasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSBuscavendaListasCompleted(this, new fWSBuscavendaListasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking search that filters only by idLista and returns DadosBuscaLista entries read
        /// from resultado.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSBuscaListaswsdl#fWSBuscaListas", RequestNamespace="urn:fWSBuscaListaswsdl", ResponseNamespace="urn:fWSBuscaListaswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("resultado")]
        public DadosBuscaLista[] fWSBuscaListas([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string idLista) {
            // Sends the credentials and idLista.
            object[] results = this.Invoke("fWSBuscaListas", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idLista});
            // The single return value sits at index 0.
            return ((DadosBuscaLista[])(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSBuscaListasAsync(string pid_loja, string plogin, string psenha, string idLista) {
            this.fWSBuscaListasAsync(pid_loja, plogin, psenha, idLista, null);
        }
        
        /// <summary>
        /// Same four arguments as the blocking search.
        /// </summary>
        public void fWSBuscaListasAsync(string pid_loja, string plogin, string psenha, string idLista, object userState) {
            // Creates the completion delegate on first use.
            if ((this.fWSBuscaListasOperationCompleted == null)) {
                this.fWSBuscaListasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSBuscaListasOperationCompleted);
            }
            // Four values in the blocking order.
            this.InvokeAsync("fWSBuscaListas", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idLista}, this.fWSBuscaListasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSBuscaListasCompleted when subscribed.
        /// </summary>
        private void OnfWSBuscaListasOperationCompleted(object arg) {
            if ((this.fWSBuscaListasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSBuscaListasCompleted(this, new fWSBuscaListasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the same DadosBuscaLista type as fWSBuscaListas, but reads it from an element
        /// named return. It also filters by idCliente and by the data_inicial and data_final text,
        /// which is not checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaListasDesejowsdl#fWSImportaListasDesejo", RequestNamespace="urn:fWSImportaListasDesejowsdl", ResponseNamespace="urn:fWSImportaListasDesejowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public DadosBuscaLista[] fWSImportaListasDesejo([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string idLista, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string idCliente, string data_inicial, string data_final) {
            // Seven values: the credentials, idLista, idCliente, then the two dates in that order.
            object[] results = this.Invoke("fWSImportaListasDesejo", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idLista,
                        idCliente,
                        data_inicial,
                        data_final});
            // The single return value sits at index 0.
            return ((DadosBuscaLista[])(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void fWSImportaListasDesejoAsync(string pid_loja, string plogin, string psenha, string idLista, string idCliente, string data_inicial, string data_final) {
            this.fWSImportaListasDesejoAsync(pid_loja, plogin, psenha, idLista, idCliente, data_inicial, data_final, null);
        }
        
        /// <summary>
        /// Same seven arguments as the blocking call.
        /// </summary>
        public void fWSImportaListasDesejoAsync(string pid_loja, string plogin, string psenha, string idLista, string idCliente, string data_inicial, string data_final, object userState) {
            // Creates the completion delegate once per instance.
            if ((this.fWSImportaListasDesejoOperationCompleted == null)) {
                this.fWSImportaListasDesejoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaListasDesejoOperationCompleted);
            }
            // The dates stay last so the positions match the blocking call.
            this.InvokeAsync("fWSImportaListasDesejo", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        idLista,
                        idCliente,
                        data_inicial,
                        data_final}, this.fWSImportaListasDesejoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSImportaListasDesejoCompleted when a handler is attached.
        /// </summary>
        private void OnfWSImportaListasDesejoOperationCompleted(object arg) {
            if ((this.fWSImportaListasDesejoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaListasDesejoCompleted(this, new fWSImportaListasDesejoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that sends campo and valor for a record named by id_registro and entidade.
        /// Both of those are ref, so the server's values replace the caller's after the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSDadosRecursosExtraswsdl#fWSDadosRecursosExtras", RequestNamespace="urn:fWSDadosRecursosExtraswsdl", ResponseNamespace="urn:fWSDadosRecursosExtraswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSDadosRecursosExtras([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_registro, ref string entidade, string campo, string valor) {
            // The order is the credentials, id_registro, entidade, campo, then valor.
            object[] results = this.Invoke("fWSDadosRecursosExtras", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_registro,
                        entidade,
                        campo,
                        valor});
            // After the status at [0], the ref values follow in declaration order: [1] id_registro
            // and [2] entidade.
            id_registro = ((string)(results[1]));
            entidade = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. id_registro and entidade are passed by value here, so
        /// any updated values come only from the completed event's results.
        /// </summary>
        public void fWSDadosRecursosExtrasAsync(string pid_loja, string plogin, string psenha, string id_registro, string entidade, string campo, string valor) {
            this.fWSDadosRecursosExtrasAsync(pid_loja, plogin, psenha, id_registro, entidade, campo, valor, null);
        }
    }
}
