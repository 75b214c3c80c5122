/*
 * Calls operations of a remote SOAP service over HTTP: it reads Pedido, Item_pedido,
 * Parcela_pedido, ClienteAvancado and Chaves data, and sends price, availability, stock, status
 * and to-do updates. Each operation appears three ways. A blocking method passes its arguments to
 * Invoke and casts the reply array. An Async pair follows, where the short overload only adds a
 * null userState. Last comes a private completion handler. The Async path creates its
 * SendOrPostCallback field on first use and hands it to InvokeAsync, which later calls the
 * handler; the handler wraps the untyped InvokeCompletedEventArgs into the typed arguments of a
 * matching Completed event.
 */
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;


namespace lormero.Negocio.ws_Tray {
    public partial class TrayWebServicewsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for fWSImportaClientePorCNPJAvancadoAsync. If no subscriber is
        /// attached to fWSImportaClientePorCNPJAvancadoCompleted, nothing is raised, so the reply
        /// and any error from the call go unseen.
        /// </summary>
        private void OnfWSImportaClientePorCNPJAvancadoOperationCompleted(object arg) {
            if ((this.fWSImportaClientePorCNPJAvancadoCompleted != null)) {
                // The cast holds because InvokeAsync passes an InvokeCompletedEventArgs as the
                // callback argument. Results is the reply array, Error is set when the call
                // failed, and Cancelled is set when it was stopped before finishing.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy. UserState is the object the caller passed to the Async
                // overload, which is how one subscriber can tell overlapping requests apart.
                this.fWSImportaClientePorCNPJAvancadoCompleted(this, new fWSImportaClientePorCNPJAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorPedidoAvancadowsdl#fWSImportaClientePorPedidoAvancado" +
            "", RequestNamespace="urn:fWSImportaClientePorPedidoAvancadowsdl", ResponseNamespace="urn:fWSImportaClientePorPedidoAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteAvancado[] fWSImportaClientePorPedidoAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string id_pedido) {
            // Invoke maps this array by position onto the parameters declared above, so pid_loja
            // goes first and id_pedido last. It sends one SOAP RPC request and blocks until the
            // reply. A SOAP fault from the service surfaces as a thrown SoapException, so the
            // return line below is not reached then. The login and password travel as ordinary
            // parameters in every call that takes them.
            object[] results = base.Invoke("fWSImportaClientePorPedidoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            // Index 0 holds the element marked by the return attribute. With no ref or out
            // parameters on this operation, nothing else is read from the array.
            return ((ClienteAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorPedidoAvancadoAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            // Same request with a null userState. Use the longer overload when several calls may
            // be in flight and the Completed handler must know which one finished.
            this.fWSImportaClientePorPedidoAvancadoAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorPedidoAvancadoAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            // The delegate is built on the first Async call and kept in the field, so later calls
            // reuse one SendOrPostCallback instead of allocating a new one each time.
            if ((this.fWSImportaClientePorPedidoAvancadoOperationCompleted == null)) {
                this.fWSImportaClientePorPedidoAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorPedidoAvancadoOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. When it ends,
            // the callback runs through the SynchronizationContext that was current at this call
            // when there is one, such as a Windows Forms UI thread. Otherwise it runs on a pool
            // thread.
            this.InvokeAsync("fWSImportaClientePorPedidoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSImportaClientePorPedidoAvancadoOperationCompleted, userState);
        }
        
        /// <summary>
        /// invokeArgs.Results is the same array the blocking fWSImportaClientePorPedidoAvancado
        /// reads, so element 0 is the ClienteAvancado[] reply for the given id_pedido.
        /// </summary>
        private void OnfWSImportaClientePorPedidoAvancadoOperationCompleted(object arg) {
            if ((this.fWSImportaClientePorPedidoAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaClientePorPedidoAvancadoCompleted(this, new fWSImportaClientePorPedidoAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaPedidosswsdl#fWSImportaPedidos", RequestNamespace="urn:fWSImportaPedidoswsdl", ResponseNamespace="urn:fWSImportaPedidoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Pedido[] fWSImportaPedidos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Eight arguments are sent in this order. The date and hour bounds and status_atual
            // are passed as raw text with no checking in this method, so their format is whatever
            // the service accepts. Only pid_loja is tagged xsd:integer.
            object[] results = this.Invoke("fWSImportaPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual});
            // The reply element is cast to Pedido[]. fWSImportaItensPedidos and
            // fWSImportaParcelasPedidos send the same eight arguments and differ only in operation
            // name and element type.
            return ((Pedido[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaPedidosAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Same request with a null userState.
            this.fWSImportaPedidosAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, status_atual, null);
        }
        
        /// <remarks/>
        public void fWSImportaPedidosAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSImportaPedidosOperationCompleted == null)) {
                this.fWSImportaPedidosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaPedidosOperationCompleted);
            }
            // The array must match the parameter order of fWSImportaPedidos, since the request is
            // built from it by position and the service reads the values by that order.
            this.InvokeAsync("fWSImportaPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual}, this.fWSImportaPedidosOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs on the context captured by InvokeAsync. fWSImportaPedidosAsync has already
        /// returned by then, so an exception thrown by a subscriber surfaces on that context and
        /// not at the call site.
        /// </summary>
        private void OnfWSImportaPedidosOperationCompleted(object arg) {
            if ((this.fWSImportaPedidosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaPedidosCompleted(this, new fWSImportaPedidosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaPedidoPorIdwsdl#fWSImportaPedidoPorId", RequestNamespace="urn:fWSImportaPedidoPorIdwsdl", ResponseNamespace="urn:fWSImportaPedidoPorIdwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Pedido fWSImportaPedidoPorId([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_pedido) {
            // Here id_pedido is tagged xsd:integer, while fWSImportaClientePorPedidoAvancado sends
            // its id_pedido as a plain string. The same text is therefore typed differently on the
            // wire in the two requests.
            object[] results = this.Invoke("fWSImportaPedidoPorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            // Unlike the range query, this operation yields a single Pedido, so index 0 is cast
            // straight to Pedido rather than to an array.
            return ((Pedido)(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaPedidoPorIdAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            // Same request with a null userState.
            this.fWSImportaPedidoPorIdAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
        
        /// <remarks/>
        public void fWSImportaPedidoPorIdAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSImportaPedidoPorIdOperationCompleted == null)) {
                this.fWSImportaPedidoPorIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaPedidoPorIdOperationCompleted);
            }
            // Four values are sent, with id_pedido last, matching fWSImportaPedidoPorId.
            this.InvokeAsync("fWSImportaPedidoPorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSImportaPedidoPorIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results element 0 in the event args is the single Pedido that the blocking form returns.
        /// </summary>
        private void OnfWSImportaPedidoPorIdOperationCompleted(object arg) {
            if ((this.fWSImportaPedidoPorIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaPedidoPorIdCompleted(this, new fWSImportaPedidoPorIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaItensPedidoswsdl#fWSImportaItensPedidos", RequestNamespace="urn:fWSImportaItensPedidoswsdl", ResponseNamespace="urn:fWSImportaItensPedidoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Item_pedido[] fWSImportaItensPedidos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Same eight-argument range filter as fWSImportaPedidos, so the same date, hour and
            // status_atual text can be reused for both calls.
            object[] results = this.Invoke("fWSImportaItensPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual});
            // The reply is an Item_pedido[] covering every order matched by the filter. Each
            // element carries no link to this call's arguments beyond what the service puts in it.
            return ((Item_pedido[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaItensPedidosAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Same request with a null userState.
            this.fWSImportaItensPedidosAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, status_atual, null);
        }
        
        /// <remarks/>
        public void fWSImportaItensPedidosAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSImportaItensPedidosOperationCompleted == null)) {
                this.fWSImportaItensPedidosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaItensPedidosOperationCompleted);
            }
            // Argument order matches fWSImportaItensPedidos; moving a date or hour changes which
            // bound the service applies.
            this.InvokeAsync("fWSImportaItensPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual}, this.fWSImportaItensPedidosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSImportaItensPedidosCompleted with the Item_pedido[] reply held in Results, or
        /// with Error set if the request failed.
        /// </summary>
        private void OnfWSImportaItensPedidosOperationCompleted(object arg) {
            if ((this.fWSImportaItensPedidosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaItensPedidosCompleted(this, new fWSImportaItensPedidosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaItensPedidoPorIdwsdl#fWSImportaItensPedidoPorId", RequestNamespace="urn:fWSImportaItensPedidoPorIdwsdl", ResponseNamespace="urn:fWSImportaItensPedidoPorIdwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Item_pedido[] fWSImportaItensPedidoPorId([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_pedido) {
            // The by-id form of the item query. id_pedido is typed xsd:integer, as in
            // fWSImportaPedidoPorId.
            object[] results = this.Invoke("fWSImportaItensPedidoPorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            // This returns Item_pedido[] like the range query, but for a single id_pedido.
            return ((Item_pedido[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaItensPedidoPorIdAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            // Same request with a null userState.
            this.fWSImportaItensPedidoPorIdAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
        
        /// <remarks/>
        public void fWSImportaItensPedidoPorIdAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSImportaItensPedidoPorIdOperationCompleted == null)) {
                this.fWSImportaItensPedidoPorIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaItensPedidoPorIdOperationCompleted);
            }
            // Four values go in, in the same order as in fWSImportaItensPedidoPorId.
            this.InvokeAsync("fWSImportaItensPedidoPorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSImportaItensPedidoPorIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results element 0 is the Item_pedido[] for the requested id_pedido.
        /// </summary>
        private void OnfWSImportaItensPedidoPorIdOperationCompleted(object arg) {
            if ((this.fWSImportaItensPedidoPorIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaItensPedidoPorIdCompleted(this, new fWSImportaItensPedidoPorIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaParcelasPedidoswsdl#fWSImportaParcelasPedidos", RequestNamespace="urn:fWSImportaParcelasPedidoswsdl", ResponseNamespace="urn:fWSImportaParcelasPedidoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Parcela_pedido[] fWSImportaParcelasPedidos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Same eight-argument filter as the Pedido and Item_pedido range queries. Only the
            // operation name and the element type of the reply differ.
            object[] results = this.Invoke("fWSImportaParcelasPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual});
            // The reply element is cast to Parcela_pedido[].
            return ((Parcela_pedido[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaParcelasPedidosAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Same request with a null userState.
            this.fWSImportaParcelasPedidosAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, status_atual, null);
        }
        
        /// <remarks/>
        public void fWSImportaParcelasPedidosAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSImportaParcelasPedidosOperationCompleted == null)) {
                this.fWSImportaParcelasPedidosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaParcelasPedidosOperationCompleted);
            }
            // Argument order matches fWSImportaParcelasPedidos.
            this.InvokeAsync("fWSImportaParcelasPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual}, this.fWSImportaParcelasPedidosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSImportaParcelasPedidosCompleted with the Parcela_pedido[] reply in Results, or
        /// with Error set if the request failed.
        /// </summary>
        private void OnfWSImportaParcelasPedidosOperationCompleted(object arg) {
            if ((this.fWSImportaParcelasPedidosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaParcelasPedidosCompleted(this, new fWSImportaParcelasPedidosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaParcelasPedidoPorIdwsdl#fWSImportaParcelasPedidoPorId", RequestNamespace="urn:fWSImportaParcelasPedidoPorIdwsdl", ResponseNamespace="urn:fWSImportaParcelasPedidoPorIdwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Parcela_pedido[] fWSImportaParcelasPedidoPorId([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_pedido) {
            // The by-id form of the Parcela_pedido query; id_pedido is typed xsd:integer.
            object[] results = this.Invoke("fWSImportaParcelasPedidoPorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            // The reply is cast to Parcela_pedido[] even though only one id_pedido was asked for.
            return ((Parcela_pedido[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaParcelasPedidoPorIdAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            // Same request with a null userState.
            this.fWSImportaParcelasPedidoPorIdAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
        
        /// <remarks/>
        public void fWSImportaParcelasPedidoPorIdAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSImportaParcelasPedidoPorIdOperationCompleted == null)) {
                this.fWSImportaParcelasPedidoPorIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaParcelasPedidoPorIdOperationCompleted);
            }
            // Four values go in, in the same order as in fWSImportaParcelasPedidoPorId.
            this.InvokeAsync("fWSImportaParcelasPedidoPorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSImportaParcelasPedidoPorIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results element 0 is the Parcela_pedido[] for the requested id_pedido.
        /// </summary>
        private void OnfWSImportaParcelasPedidoPorIdOperationCompleted(object arg) {
            if ((this.fWSImportaParcelasPedidoPorIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaParcelasPedidoPorIdCompleted(this, new fWSImportaParcelasPedidoPorIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSAtualizaPrecoProdutowsdl#fWSAtualizaPrecoProduto", RequestNamespace="urn:fWSAtualizaPrecoProdutowsdl", ResponseNamespace="urn:fWSAtualizaPrecoProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSAtualizaPrecoProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string is_grade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, string preco, string precopromo, string data_inicio, string data_termino) {
            // id_produto is ref, so its current value is sent in fifth place and is overwritten
            // after the reply. preco, precopromo and the two dates go as raw strings, with no
            // format or range checks here. is_grade is plain text, not typed integer.
            object[] results = this.Invoke("fWSAtualizaPrecoProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        is_grade,
                        id_produto,
                        preco,
                        precopromo,
                        data_inicio,
                        data_termino});
            // results[1] is the first ref or out value after the return value. Assigning it back
            // makes the caller's variable hold whatever id_produto the service echoed, which can
            // differ from what was sent or be null if the reply lacked it.
            id_produto = ((string)(results[1]));
            // The status element is the return value. Its text is passed through without being
            // interpreted here, so deciding success is left to the caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSAtualizaPrecoProdutoAsync(string pid_loja, string plogin, string psenha, string is_grade, string id_produto, string preco, string precopromo, string data_inicio, string data_termino) {
            // Same request with a null userState.
            this.fWSAtualizaPrecoProdutoAsync(pid_loja, plogin, psenha, is_grade, id_produto, preco, precopromo, data_inicio, data_termino, null);
        }
        
        /// <remarks/>
        public void fWSAtualizaPrecoProdutoAsync(string pid_loja, string plogin, string psenha, string is_grade, string id_produto, string preco, string precopromo, string data_inicio, string data_termino, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSAtualizaPrecoProdutoOperationCompleted == null)) {
                this.fWSAtualizaPrecoProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSAtualizaPrecoProdutoOperationCompleted);
            }
            // The async form takes id_produto by value, so no caller variable is updated. The
            // echoed id appears only in the Results handed to the Completed event, after the
            // status at index 0.
            this.InvokeAsync("fWSAtualizaPrecoProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        is_grade,
                        id_produto,
                        preco,
                        precopromo,
                        data_inicio,
                        data_termino}, this.fWSAtualizaPrecoProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results here holds both the status and the echoed id_produto, in that order.
        /// </summary>
        private void OnfWSAtualizaPrecoProdutoOperationCompleted(object arg) {
            if ((this.fWSAtualizaPrecoProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSAtualizaPrecoProdutoCompleted(this, new fWSAtualizaPrecoProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSAtualizaProdutoDisponivelwsdl#fWSAtualizaProdutoDisponivel", RequestNamespace="urn:fWSAtualizaProdutoDisponivelwsdl", ResponseNamespace="urn:fWSAtualizaProdutoDisponivelwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSAtualizaProdutoDisponivel([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string disponivel) {
            // Five values are sent. id_produto is ref and disponivel is tagged xsd:integer, so
            // disponivel goes as integer-typed text.
            object[] results = this.Invoke("fWSAtualizaProdutoDisponivel", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        disponivel});
            // The echoed id_produto at index 1 replaces the caller's value, as in
            // fWSAtualizaPrecoProduto.
            id_produto = ((string)(results[1]));
            // The status text at index 0 is returned unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSAtualizaProdutoDisponivelAsync(string pid_loja, string plogin, string psenha, string id_produto, string disponivel) {
            // Same request with a null userState.
            this.fWSAtualizaProdutoDisponivelAsync(pid_loja, plogin, psenha, id_produto, disponivel, null);
        }
        
        /// <remarks/>
        public void fWSAtualizaProdutoDisponivelAsync(string pid_loja, string plogin, string psenha, string id_produto, string disponivel, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSAtualizaProdutoDisponivelOperationCompleted == null)) {
                this.fWSAtualizaProdutoDisponivelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSAtualizaProdutoDisponivelOperationCompleted);
            }
            // As with the price update, the async form sends id_produto by value; the echoed id
            // arrives only through the Completed event's Results.
            this.InvokeAsync("fWSAtualizaProdutoDisponivel", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        disponivel}, this.fWSAtualizaProdutoDisponivelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSAtualizaProdutoDisponivelCompleted with status and id_produto in Results.
        /// </summary>
        private void OnfWSAtualizaProdutoDisponivelOperationCompleted(object arg) {
            if ((this.fWSAtualizaProdutoDisponivelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSAtualizaProdutoDisponivelCompleted(this, new fWSAtualizaProdutoDisponivelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSAtualizaEstoqueProdutowsdl#fWSAtualizaEstoqueProduto", RequestNamespace="urn:fWSAtualizaEstoqueProdutowsdl", ResponseNamespace="urn:fWSAtualizaEstoqueProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSAtualizaEstoqueProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string is_grade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string estoque, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string estoque_minimo) {
            // Seven values are sent. estoque and estoque_minimo are typed xsd:integer, is_grade is
            // plain text, and id_produto is ref and also typed integer.
            object[] results = this.Invoke("fWSAtualizaEstoqueProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        is_grade,
                        id_produto,
                        estoque,
                        estoque_minimo});
            // Overwrites the caller's id_produto with index 1 of the reply, which is the same ref
            // pattern as the other update calls.
            id_produto = ((string)(results[1]));
            // Returns the status element unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSAtualizaEstoqueProdutoAsync(string pid_loja, string plogin, string psenha, string is_grade, string id_produto, string estoque, string estoque_minimo) {
            // Same request with a null userState.
            this.fWSAtualizaEstoqueProdutoAsync(pid_loja, plogin, psenha, is_grade, id_produto, estoque, estoque_minimo, null);
        }
        
        /// <remarks/>
        public void fWSAtualizaEstoqueProdutoAsync(string pid_loja, string plogin, string psenha, string is_grade, string id_produto, string estoque, string estoque_minimo, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSAtualizaEstoqueProdutoOperationCompleted == null)) {
                this.fWSAtualizaEstoqueProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSAtualizaEstoqueProdutoOperationCompleted);
            }
            // Argument order matches fWSAtualizaEstoqueProduto; swapping estoque and
            // estoque_minimo would send one value in place of the other.
            this.InvokeAsync("fWSAtualizaEstoqueProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        is_grade,
                        id_produto,
                        estoque,
                        estoque_minimo}, this.fWSAtualizaEstoqueProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results carries the status at index 0 and the echoed id_produto at index 1.
        /// </summary>
        private void OnfWSAtualizaEstoqueProdutoOperationCompleted(object arg) {
            if ((this.fWSAtualizaEstoqueProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSAtualizaEstoqueProdutoCompleted(this, new fWSAtualizaEstoqueProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSAtualizaStatusPedidoswsdl#fWSAtualizaStatusPedidos", RequestNamespace="urn:fWSAtualizaStatusPedidoswsdl", ResponseNamespace="urn:fWSAtualizaStatusPedidoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSAtualizaStatusPedidos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, StatusPedidos[] lista_status, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id_pedido) {
            // lista_status is sent as one SOAP-encoded array, so several StatusPedidos go in a
            // single request. id_pedido is an out parameter, so it is not in this array and only
            // four values go out.
            object[] results = this.Invoke("fWSAtualizaStatusPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        lista_status});
            // C# requires every out parameter to be assigned before return. This line does that
            // from index 1, and a missing element simply yields null.
            id_pedido = ((string)(results[1]));
            // Returns the status text at index 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSAtualizaStatusPedidosAsync(string pid_loja, string plogin, string psenha, StatusPedidos[] lista_status) {
            // Same request with a null userState.
            this.fWSAtualizaStatusPedidosAsync(pid_loja, plogin, psenha, lista_status, null);
        }
        
        /// <remarks/>
        public void fWSAtualizaStatusPedidosAsync(string pid_loja, string plogin, string psenha, StatusPedidos[] lista_status, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSAtualizaStatusPedidosOperationCompleted == null)) {
                this.fWSAtualizaStatusPedidosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSAtualizaStatusPedidosOperationCompleted);
            }
            // The async request carries the same four values. With no out slot, the id comes back
            // only inside the Results given to the Completed event.
            this.InvokeAsync("fWSAtualizaStatusPedidos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        lista_status}, this.fWSAtualizaStatusPedidosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results holds the status and then the id that the blocking form writes to its out
        /// parameter.
        /// </summary>
        private void OnfWSAtualizaStatusPedidosOperationCompleted(object arg) {
            if ((this.fWSAtualizaStatusPedidosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSAtualizaStatusPedidosCompleted(this, new fWSAtualizaStatusPedidosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSChavesLojasswsdl#fWSChavesLojas", RequestNamespace="urn:fWSChavesLojasswsdl", ResponseNamespace="urn:fWSChavesLojasswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Chaves[] fWSChavesLojas(string token) {
            // This is the one operation here that takes no pid_loja, plogin or psenha. token is
            // its only argument, and the reply is cast to Chaves[].
            object[] results = this.Invoke("fWSChavesLojas", new object[] {
                        token});
            return ((Chaves[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSChavesLojasAsync(string token) {
            // Same request with a null userState.
            this.fWSChavesLojasAsync(token, null);
        }
        
        /// <remarks/>
        public void fWSChavesLojasAsync(string token, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSChavesLojasOperationCompleted == null)) {
                this.fWSChavesLojasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSChavesLojasOperationCompleted);
            }
            // The request array holds the token alone.
            this.InvokeAsync("fWSChavesLojas", new object[] {
                        token}, this.fWSChavesLojasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results element 0 is the Chaves[] reply.
        /// </summary>
        private void OnfWSChavesLojasOperationCompleted(object arg) {
            if ((this.fWSChavesLojasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSChavesLojasCompleted(this, new fWSChavesLojasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSAtualizaListaToDowsdl#fWSAtualizaListaToDo", RequestNamespace="urn:fWSAtualizaListaToDowsdl", ResponseNamespace="urn:fWSAtualizaListaToDowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSAtualizaListaToDo([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string entidade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id) {
            // entidade goes as plain text, while id is ref and typed xsd:integer, so it is sent as
            // the fifth value and then replaced from the reply.
            object[] results = this.Invoke("fWSAtualizaListaToDo", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        entidade,
                        id});
            // Overwrites the caller's id with reply index 1.
            id = ((string)(results[1]));
            // Returns the status text at index 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSAtualizaListaToDoAsync(string pid_loja, string plogin, string psenha, string entidade, string id) {
            // Same request with a null userState.
            this.fWSAtualizaListaToDoAsync(pid_loja, plogin, psenha, entidade, id, null);
        }
        
        /// <remarks/>
        public void fWSAtualizaListaToDoAsync(string pid_loja, string plogin, string psenha, string entidade, string id, object userState) {
            // The callback field is created on the first Async call and reused afterwards.
            if ((this.fWSAtualizaListaToDoOperationCompleted == null)) {
                this.fWSAtualizaListaToDoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSAtualizaListaToDoOperationCompleted);
            }
            // id is sent by value here, so the echoed id is available only through the Completed
            // event's Results.
            this.InvokeAsync("fWSAtualizaListaToDo", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        entidade,
                        id}, this.fWSAtualizaListaToDoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSAtualizaListaToDoCompleted with status and id in Results.
        /// </summary>
        private void OnfWSAtualizaListaToDoOperationCompleted(object arg) {
            if ((this.fWSAtualizaListaToDoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSAtualizaListaToDoCompleted(this, new fWSAtualizaListaToDoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSConsultaStatusPedidowsdl#fWSConsultaStatusPedido", RequestNamespace="urn:fWSConsultaStatusPedidowsdl", ResponseNamespace="urn:fWSConsultaStatusPedidowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSConsultaStatusPedido([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_pedido, out string status_pedido) {
            // Only four values are sent. id_pedido is ref, so it goes out and comes back, while
            // status_pedido is out and appears only in the reply.
            object[] results = this.Invoke("fWSConsultaStatusPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            // Reply slots follow the declared order: the return value first, then ref and out
            // parameters as listed. For example, a reply of {"s", "42", "p"} sets id_pedido to
            // "42" and status_pedido to "p", and returns "s". Swapping these two lines would put
            // each value into the wrong variable.
            id_pedido = ((string)(results[1]));
            status_pedido = ((string)(results[2]));
            // The status element at index 0 is returned. It is a separate value from status_pedido
            // at index 2.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSConsultaStatusPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            // Same request with a null userState.
            this.fWSConsultaStatusPedidoAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
    }
}
