/*
 * Proxy methods that call a remote SOAP service over HTTP to fetch customer records, one operation
 * per search style: by date and time window plus status, by date and time window only, by id, by
 * e-mail, by CPF and by CNPJ, each in a plain and an "Avancado" form that returns a different
 * record type. Every call sends pid_loja, plogin and psenha first, then the filter values, all as
 * strings. Each operation has a blocking method that hands an argument array to the base class
 * Invoke and casts the first result, and an event-based pair that starts InvokeAsync with a
 * completion callback created on first use. The completion callbacks shown unwrap the base class's
 * InvokeCompletedEventArgs and raise the matching Completed event, so async callers receive
 * results only by subscribing to those events.
 */
namespace lormero.Negocio.ws_Tray {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class TrayWebServicewsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClienteswsdl#fWSImportaClientes", RequestNamespace="urn:fWSImportaClienteswsdl", ResponseNamespace="urn:fWSImportaClienteswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Cliente[] fWSImportaClientes([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Blocks the calling thread until the reply arrives. The string must equal this C#
            // method's name, because the base class finds the SOAP attributes above through that
            // name; renaming the method alone breaks the call at run time. The array must follow
            // the parameter order, since RPC encoding writes each value as an element named after
            // its parameter. A SOAP fault from the server surfaces as an exception here. The date
            // and hour strings go out exactly as passed, with no parsing or formatting on this
            // side.
            object[] results = this.Invoke("fWSImportaClientes", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual});
            // The method has no ref or out parameters, so the results array carries only the reply
            // element named "return" at index 0; the cast turns that deserialized object into the
            // Cliente[] the signature promises.
            return ((Cliente[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientesAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Passing null as the user state means the Completed event reports a null UserState;
            // callers that start several of these calls at once should use the overload below with
            // a distinct state object so each reply can be matched to its request.
            this.fWSImportaClientesAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, status_atual, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientesAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual, object userState) {
            // The callback delegate is built on the first async call and kept in the field, so
            // later calls reuse the same instance instead of allocating a new one each time.
            if ((this.fWSImportaClientesOperationCompleted == null)) {
                this.fWSImportaClientesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientesOperationCompleted);
            }
            // Returns at once. The base class sends the request in the background and, when it
            // ends, posts the stored callback through the synchronization context captured here,
            // so in a UI program the Completed event runs on the thread that started the call. The
            // argument array follows the same order rule as the blocking form.
            this.InvokeAsync("fWSImportaClientes", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual}, this.fWSImportaClientesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion data as a plain object; the callback is only ever
        /// registered for this operation, so the cast below always meets an
        /// InvokeCompletedEventArgs.
        /// </summary>
        private void OnfWSImportaClientesOperationCompleted(object arg) {
            // With no handler attached, the completion is dropped silently, including any error
            // from the call, so subscribe to the Completed event before starting the async call.
            if ((this.fWSImportaClientesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw Results array, the Error, the Cancelled flag and the caller's
                // UserState unchanged into the operation's typed event arguments, with this proxy
                // as sender; a handler should check Error and Cancelled before reading the result.
                this.fWSImportaClientesCompleted(this, new fWSImportaClientesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientesAvancadowsdl#fWSImportaClientesAvancado", RequestNamespace="urn:fWSImportaClientesAvancadowsdl", ResponseNamespace="urn:fWSImportaClientesAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteAvancado[] fWSImportaClientesAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Same eight arguments as fWSImportaClientes, but the attribute above gives a
            // different SOAP action and namespace, so the server answers with the richer record
            // and the reply is read as ClienteAvancado. The name string must still match this
            // method's C# name.
            object[] results = this.Invoke("fWSImportaClientesAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual});
            // Index 0 holds the lone return value; casting to ClienteAvancado[] rather than
            // Cliente[] matches this method's declared return type, and a mismatch would throw an
            // InvalidCastException.
            return ((ClienteAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientesAvancadoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Delegates to the state-taking overload with null, so concurrent calls started
            // through this overload cannot be told apart in the event.
            this.fWSImportaClientesAvancadoAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, status_atual, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientesAvancadoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual, object userState) {
            // Each operation keeps its own callback field, so completions for the plain and
            // Avancado queries never share a delegate and each raises only its own event.
            if ((this.fWSImportaClientesAvancadoOperationCompleted == null)) {
                this.fWSImportaClientesAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientesAvancadoOperationCompleted);
            }
            // The operation name here ties the background request to this method's attributes in
            // the same way as the blocking call; both strings must change together if the method
            // is renamed.
            this.InvokeAsync("fWSImportaClientesAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual}, this.fWSImportaClientesAvancadoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientesAvancadoOperationCompleted(object arg) {
            // If nobody listens to fWSImportaClientesAvancadoCompleted, the reply and any error
            // are discarded.
            if ((this.fWSImportaClientesAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four completion values in the Avancado-specific event arguments so
                // handlers get the result typed for this query.
                this.fWSImportaClientesAvancadoCompleted(this, new fWSImportaClientesAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientesComPedidowsdl#fWSImportaClientesComPedido", RequestNamespace="urn:fWSImportaClientesComPedidowsdl", ResponseNamespace="urn:fWSImportaClientesComPedidowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Cliente[] fWSImportaClientesComPedido([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Takes the same date, hour and status_atual filters as fWSImportaClientes and returns
            // the same Cliente record type; only the SOAP action and namespace in the attribute
            // differ, and those decide which server operation answers.
            object[] results = this.Invoke("fWSImportaClientesComPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual});
            // Reads the single return element at index 0 as Cliente[], the same shape the other
            // plain queries return, so one handling path can serve all of them.
            return ((Cliente[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientesComPedidoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Null user state again; use the next overload with a unique object when several of
            // these calls run at the same time.
            this.fWSImportaClientesComPedidoAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, status_atual, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientesComPedidoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual, object userState) {
            // First async call of this operation creates the delegate; it stays in the field for
            // the life of the proxy instance.
            if ((this.fWSImportaClientesComPedidoOperationCompleted == null)) {
                this.fWSImportaClientesComPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientesComPedidoOperationCompleted);
            }
            // Starts the request without waiting; the eight values are sent in the same order as
            // in the blocking call.
            this.InvokeAsync("fWSImportaClientesComPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual}, this.fWSImportaClientesComPedidoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientesComPedidoOperationCompleted(object arg) {
            // No subscriber means no notification, so failures of this async call go unnoticed
            // unless a handler is attached.
            if ((this.fWSImportaClientesComPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw completion data to the ComPedido event arguments with this proxy
                // as sender.
                this.fWSImportaClientesComPedidoCompleted(this, new fWSImportaClientesComPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientesComPedidoAvancadowsdl#fWSImportaClientesComPedidoAvancado", RequestNamespace="urn:fWSImportaClientesComPedidoAvancadowsdl", ResponseNamespace="urn:fWSImportaClientesComPedidoAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteAvancado[] fWSImportaClientesComPedidoAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Combines the ComPedido filter set with the Avancado reply shape: eight string
            // arguments in, ClienteAvancado[] out, under its own SOAP action and namespace.
            object[] results = this.Invoke("fWSImportaClientesComPedidoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual});
            // The cast to ClienteAvancado[] matches the declared return type of this Avancado
            // operation.
            return ((ClienteAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientesComPedidoAvancadoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual) {
            // Forwards with a null user state, so the event cannot tell one of these calls from
            // another.
            this.fWSImportaClientesComPedidoAvancadoAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, status_atual, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientesComPedidoAvancadoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, string status_atual, object userState) {
            // Lazily creates this operation's callback; later calls find the field set and skip
            // creation.
            if ((this.fWSImportaClientesComPedidoAvancadoOperationCompleted == null)) {
                this.fWSImportaClientesComPedidoAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientesComPedidoAvancadoOperationCompleted);
            }
            // Queues the request in the background; the callback posts back through the caller's
            // synchronization context when the call ends.
            this.InvokeAsync("fWSImportaClientesComPedidoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final,
                        status_atual}, this.fWSImportaClientesComPedidoAvancadoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientesComPedidoAvancadoOperationCompleted(object arg) {
            // Without a handler on fWSImportaClientesComPedidoAvancadoCompleted the result is
            // dropped.
            if ((this.fWSImportaClientesComPedidoAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion values in this operation's typed event arguments before
                // raising the event.
                this.fWSImportaClientesComPedidoAvancadoCompleted(this, new fWSImportaClientesComPedidoAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientesSemDadosPedidowsdl#fWSImportaClientesSemPedido", RequestNamespace="urn:fWSImportaClientesSemDadosPedidowsdl", ResponseNamespace="urn:fWSImportaClientesSemDadosPedidowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteSemDadosPedido[] fWSImportaClientesSemDadosPedido([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final) {
            // Takes seven arguments, not eight: there is no status_atual, so the array ends with
            // hora_final. The SOAP action in the attribute names a server operation that differs
            // from this method's name; the attribute sets what goes on the wire, while the string
            // here must match the C# method name for the lookup to work, so the two strings are
            // independent.
            object[] results = this.Invoke("fWSImportaClientesSemDadosPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final});
            // The reply element at index 0 is read as ClienteSemDadosPedido[], a record type used
            // only by this query.
            return ((ClienteSemDadosPedido[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientesSemDadosPedidoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final) {
            // Seven filter values plus a null user state go to the overload below.
            this.fWSImportaClientesSemDadosPedidoAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientesSemDadosPedidoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, object userState) {
            // Same once-only creation of the callback as the other operations, using this
            // operation's own field.
            if ((this.fWSImportaClientesSemDadosPedidoOperationCompleted == null)) {
                this.fWSImportaClientesSemDadosPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientesSemDadosPedidoOperationCompleted);
            }
            // The async argument array must match the seven-parameter list exactly; adding
            // status_atual here without a matching parameter would break serialization.
            this.InvokeAsync("fWSImportaClientesSemDadosPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final}, this.fWSImportaClientesSemDadosPedidoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientesSemDadosPedidoOperationCompleted(object arg) {
            // If no handler is attached, the reply and any error are lost.
            if ((this.fWSImportaClientesSemDadosPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the SemDadosPedido event arguments from the raw completion values and
                // raises the event.
                this.fWSImportaClientesSemDadosPedidoCompleted(this, new fWSImportaClientesSemDadosPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientesSemDadosPedidoAvancadowsdl#fWSImportaClientesSemPedidoAvancado", RequestNamespace="urn:fWSImportaClientesSemDadosPedidoAvancadowsdl", ResponseNamespace="urn:fWSImportaClientesSemDadosPedidoAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteSemDadosPedidoAvancado[] fWSImportaClientesSemDadosPedidoAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final) {
            // Seven arguments like fWSImportaClientesSemDadosPedido, again with a SOAP action name
            // in the attribute that differs from the C# name; the reply is deserialized as the
            // Avancado form of that record.
            object[] results = this.Invoke("fWSImportaClientesSemDadosPedidoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final});
            // Casts the single return value to ClienteSemDadosPedidoAvancado[], matching the
            // declared return type.
            return ((ClienteSemDadosPedidoAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientesSemDadosPedidoAvancadoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final) {
            // Null user state; callers running overlapping requests should pass their own state
            // object instead.
            this.fWSImportaClientesSemDadosPedidoAvancadoAsync(pid_loja, plogin, psenha, data_inicial, data_final, hora_inicial, hora_final, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientesSemDadosPedidoAvancadoAsync(string pid_loja, string plogin, string psenha, string data_inicial, string data_final, string hora_inicial, string hora_final, object userState) {
            // Creates the callback only once per proxy instance for this operation.
            if ((this.fWSImportaClientesSemDadosPedidoAvancadoOperationCompleted == null)) {
                this.fWSImportaClientesSemDadosPedidoAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientesSemDadosPedidoAvancadoOperationCompleted);
            }
            // Sends the seven values in the background in parameter order, with no status filter.
            this.InvokeAsync("fWSImportaClientesSemDadosPedidoAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        data_inicial,
                        data_final,
                        hora_inicial,
                        hora_final}, this.fWSImportaClientesSemDadosPedidoAvancadoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientesSemDadosPedidoAvancadoOperationCompleted(object arg) {
            // A missing subscriber means this completion is silently discarded.
            if ((this.fWSImportaClientesSemDadosPedidoAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the SemDadosPedidoAvancado typed arguments and this proxy
                // as sender.
                this.fWSImportaClientesSemDadosPedidoAvancadoCompleted(this, new fWSImportaClientesSemDadosPedidoAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorIdwsdl#fWSImportaClientePorId", RequestNamespace="urn:fWSImportaClientePorIdwsdl", ResponseNamespace="urn:fWSImportaClientePorIdwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Cliente[] fWSImportaClientePorId([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_cliente) {
            // Lookup by a single customer: only four arguments, with id_cliente, like pid_loja,
            // typed as the XML Schema integer. The serializer carries that type as a string
            // because it has no fixed range, so the id is passed as decimal digits in text form.
            // The reply is still an array.
            object[] results = this.Invoke("fWSImportaClientePorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente});
            // The result is an array even for a single id, so callers must handle zero, one or
            // more elements rather than assume exactly one.
            return ((Cliente[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorIdAsync(string pid_loja, string plogin, string psenha, string id_cliente) {
            // Passes the id with a null user state to the overload below.
            this.fWSImportaClientePorIdAsync(pid_loja, plogin, psenha, id_cliente, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorIdAsync(string pid_loja, string plogin, string psenha, string id_cliente, object userState) {
            // Lazily builds this operation's callback and keeps it for reuse.
            if ((this.fWSImportaClientePorIdOperationCompleted == null)) {
                this.fWSImportaClientePorIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorIdOperationCompleted);
            }
            // Four values in order: pid_loja, plogin, psenha, then the id; the order must match
            // the parameters.
            this.InvokeAsync("fWSImportaClientePorId", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente}, this.fWSImportaClientePorIdOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientePorIdOperationCompleted(object arg) {
            // Without a handler the lookup result and any error are dropped.
            if ((this.fWSImportaClientePorIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the completion values into the PorId event arguments.
                this.fWSImportaClientePorIdCompleted(this, new fWSImportaClientePorIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorIdAvancadowsdl#fWSImportaClientePorIdAvancado", RequestNamespace="urn:fWSImportaClientePorIdAvancadowsdl", ResponseNamespace="urn:fWSImportaClientePorIdAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteAvancado[] fWSImportaClientePorIdAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_cliente) {
            // Same four arguments and integer-typed id as fWSImportaClientePorId, but the
            // attribute routes the call to the Avancado operation, so records come back as
            // ClienteAvancado.
            object[] results = this.Invoke("fWSImportaClientePorIdAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente});
            // Index 0 holds the Avancado array; as with the plain form, it may hold any number of
            // records.
            return ((ClienteAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorIdAvancadoAsync(string pid_loja, string plogin, string psenha, string id_cliente) {
            // Forwards with null state, so concurrent lookups cannot be matched to their ids in
            // the event.
            this.fWSImportaClientePorIdAvancadoAsync(pid_loja, plogin, psenha, id_cliente, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorIdAvancadoAsync(string pid_loja, string plogin, string psenha, string id_cliente, object userState) {
            if ((this.fWSImportaClientePorIdAvancadoOperationCompleted == null)) {
                // Created once per proxy and reused for every later call of this operation.
                this.fWSImportaClientePorIdAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorIdAvancadoOperationCompleted);
            }
            // Starts the request in the background with the four values in parameter order.
            this.InvokeAsync("fWSImportaClientePorIdAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente}, this.fWSImportaClientePorIdAvancadoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientePorIdAvancadoOperationCompleted(object arg) {
            // An unsubscribed event means the reply is ignored.
            if ((this.fWSImportaClientePorIdAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the Avancado by-id event with the raw values wrapped in its typed
                // arguments.
                this.fWSImportaClientePorIdAvancadoCompleted(this, new fWSImportaClientePorIdAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorEmailwsdl#fWSImportaClientePorEmail", RequestNamespace="urn:fWSImportaClientePorEmailwsdl", ResponseNamespace="urn:fWSImportaClientePorEmailwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Cliente[] fWSImportaClientePorEmail([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string email) {
            // The e-mail goes out as an ordinary string element with no DataType, so the text is
            // sent exactly as given; any trimming or case handling happens on the server side or
            // nowhere.
            object[] results = this.Invoke("fWSImportaClientePorEmail", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        email});
            // The reply is read as a Cliente[] array, so more than one record can come back for
            // the same address.
            return ((Cliente[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorEmailAsync(string pid_loja, string plogin, string psenha, string email) {
            // Null user state; pass the address itself or another unique object through the next
            // overload if several searches overlap.
            this.fWSImportaClientePorEmailAsync(pid_loja, plogin, psenha, email, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorEmailAsync(string pid_loja, string plogin, string psenha, string email, object userState) {
            if ((this.fWSImportaClientePorEmailOperationCompleted == null)) {
                // This operation's callback is built on first use only.
                this.fWSImportaClientePorEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorEmailOperationCompleted);
            }
            // Sends the four values without blocking; the reply arrives later through the
            // callback.
            this.InvokeAsync("fWSImportaClientePorEmail", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        email}, this.fWSImportaClientePorEmailOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientePorEmailOperationCompleted(object arg) {
            // Results of this search are lost if no handler is attached.
            if ((this.fWSImportaClientePorEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion values in the by-email event arguments.
                this.fWSImportaClientePorEmailCompleted(this, new fWSImportaClientePorEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorEmailAvancadowsdl#fWSImportaClientePorEmailAvancado", RequestNamespace="urn:fWSImportaClientePorEmailAvancadowsdl", ResponseNamespace="urn:fWSImportaClientePorEmailAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteAvancado[] fWSImportaClientePorEmailAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string email) {
            // Same e-mail search as fWSImportaClientePorEmail, with the SOAP action and namespace
            // of the Avancado operation and a ClienteAvancado[] reply.
            object[] results = this.Invoke("fWSImportaClientePorEmailAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        email});
            // Casts the single return value to the Avancado array type declared by the signature.
            return ((ClienteAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorEmailAvancadoAsync(string pid_loja, string plogin, string psenha, string email) {
            // Forwards with a null user state.
            this.fWSImportaClientePorEmailAvancadoAsync(pid_loja, plogin, psenha, email, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorEmailAvancadoAsync(string pid_loja, string plogin, string psenha, string email, object userState) {
            if ((this.fWSImportaClientePorEmailAvancadoOperationCompleted == null)) {
                // Lazy, one-time creation of this operation's callback.
                this.fWSImportaClientePorEmailAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorEmailAvancadoOperationCompleted);
            }
            // Queues the request; order of the four values matches the parameters.
            this.InvokeAsync("fWSImportaClientePorEmailAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        email}, this.fWSImportaClientePorEmailAvancadoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientePorEmailAvancadoOperationCompleted(object arg) {
            // No handler means the completion, including any error, is ignored.
            if ((this.fWSImportaClientePorEmailAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the Avancado by-email event with this proxy as sender.
                this.fWSImportaClientePorEmailAvancadoCompleted(this, new fWSImportaClientePorEmailAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorCPFwsdl#fWSImportaClientePorCPF", RequestNamespace="urn:fWSImportaClientePorCPFwsdl", ResponseNamespace="urn:fWSImportaClientePorCPFwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Cliente[] fWSImportaClientePorCPF([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string cpf) {
            // Unlike id_cliente, cpf carries no integer DataType, so it is sent as plain text and
            // keeps whatever punctuation or leading zeros the caller includes.
            object[] results = this.Invoke("fWSImportaClientePorCPF", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cpf});
            // The reply is read as a Cliente[] array, so callers must handle an empty result or
            // several records rather than assume exactly one.
            return ((Cliente[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCPFAsync(string pid_loja, string plogin, string psenha, string cpf) {
            // Passes the cpf with a null user state to the full overload.
            this.fWSImportaClientePorCPFAsync(pid_loja, plogin, psenha, cpf, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCPFAsync(string pid_loja, string plogin, string psenha, string cpf, object userState) {
            if ((this.fWSImportaClientePorCPFOperationCompleted == null)) {
                // Creates this operation's callback on the first async call only.
                this.fWSImportaClientePorCPFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorCPFOperationCompleted);
            }
            // Starts the CPF search in the background with the four values in order.
            this.InvokeAsync("fWSImportaClientePorCPF", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cpf}, this.fWSImportaClientePorCPFOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientePorCPFOperationCompleted(object arg) {
            // Without a subscriber the search result is dropped.
            if ((this.fWSImportaClientePorCPFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion values in the by-CPF event arguments and raises the event.
                this.fWSImportaClientePorCPFCompleted(this, new fWSImportaClientePorCPFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorCPFAvancadowsdl#fWSImportaClientePorCPFAvancado", RequestNamespace="urn:fWSImportaClientePorCPFAvancadowsdl", ResponseNamespace="urn:fWSImportaClientePorCPFAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteAvancado[] fWSImportaClientePorCPFAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string cpf) {
            // Same CPF search routed by the attribute to the Avancado operation; the reply is
            // deserialized as ClienteAvancado.
            object[] results = this.Invoke("fWSImportaClientePorCPFAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cpf});
            // Casts index 0 to ClienteAvancado[] to match the declared return type.
            return ((ClienteAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCPFAvancadoAsync(string pid_loja, string plogin, string psenha, string cpf) {
            // Null user state; use the next overload to tag overlapping calls.
            this.fWSImportaClientePorCPFAvancadoAsync(pid_loja, plogin, psenha, cpf, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCPFAvancadoAsync(string pid_loja, string plogin, string psenha, string cpf, object userState) {
            if ((this.fWSImportaClientePorCPFAvancadoOperationCompleted == null)) {
                // Created once and kept in the field for later calls.
                this.fWSImportaClientePorCPFAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorCPFAvancadoOperationCompleted);
            }
            // Sends the request without blocking; the completion comes back through the stored
            // callback.
            this.InvokeAsync("fWSImportaClientePorCPFAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cpf}, this.fWSImportaClientePorCPFAvancadoOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientePorCPFAvancadoOperationCompleted(object arg) {
            // A missing handler means the reply is discarded.
            if ((this.fWSImportaClientePorCPFAvancadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the Avancado by-CPF event with the typed arguments built from the raw
                // values.
                this.fWSImportaClientePorCPFAvancadoCompleted(this, new fWSImportaClientePorCPFAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorCNPJwsdl#fWSImportaClientePorCNPJ", RequestNamespace="urn:fWSImportaClientePorCNPJwsdl", ResponseNamespace="urn:fWSImportaClientePorCNPJwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public Cliente[] fWSImportaClientePorCNPJ([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string cnpj) {
            // cnpj is sent as plain text, like cpf, with no integer type, so the caller's
            // formatting reaches the server unchanged.
            object[] results = this.Invoke("fWSImportaClientePorCNPJ", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cnpj});
            // Index 0 is read as a Cliente[] array; the number of records returned is up to the
            // server.
            return ((Cliente[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCNPJAsync(string pid_loja, string plogin, string psenha, string cnpj) {
            // Forwards with a null user state to the overload below.
            this.fWSImportaClientePorCNPJAsync(pid_loja, plogin, psenha, cnpj, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCNPJAsync(string pid_loja, string plogin, string psenha, string cnpj, object userState) {
            if ((this.fWSImportaClientePorCNPJOperationCompleted == null)) {
                // The callback for this operation is built on first use and reused afterwards.
                this.fWSImportaClientePorCNPJOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorCNPJOperationCompleted);
            }
            // Starts the CNPJ search in the background with the four values in parameter order.
            this.InvokeAsync("fWSImportaClientePorCNPJ", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cnpj}, this.fWSImportaClientePorCNPJOperationCompleted, userState);
        }
        
        private void OnfWSImportaClientePorCNPJOperationCompleted(object arg) {
            // Without a handler on fWSImportaClientePorCNPJCompleted the result is dropped.
            if ((this.fWSImportaClientePorCNPJCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion values in the by-CNPJ event arguments and raises the event.
                this.fWSImportaClientePorCNPJCompleted(this, new fWSImportaClientePorCNPJCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaClientePorCNPJAvancadowsdl#fWSImportaClientePorCNPJAvancado", RequestNamespace="urn:fWSImportaClientePorCNPJAvancadowsdl", ResponseNamespace="urn:fWSImportaClientePorCNPJAvancadowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ClienteAvancado[] fWSImportaClientePorCNPJAvancado([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string cnpj) {
            // Same four arguments as fWSImportaClientePorCNPJ, sent to the Avancado operation
            // named in the attribute; the reply comes back as ClienteAvancado records.
            object[] results = this.Invoke("fWSImportaClientePorCNPJAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cnpj});
            // Casts the single return value to ClienteAvancado[], the type this signature
            // declares.
            return ((ClienteAvancado[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCNPJAvancadoAsync(string pid_loja, string plogin, string psenha, string cnpj) {
            // Null user state; callers with several searches in flight should pass distinct state
            // objects instead.
            this.fWSImportaClientePorCNPJAvancadoAsync(pid_loja, plogin, psenha, cnpj, null);
        }
        
        /// <remarks/>
        public void fWSImportaClientePorCNPJAvancadoAsync(string pid_loja, string plogin, string psenha, string cnpj, object userState) {
            if ((this.fWSImportaClientePorCNPJAvancadoOperationCompleted == null)) {
                // As in the other operations, this callback is created only on the first async
                // call and is reused afterwards.
                this.fWSImportaClientePorCNPJAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaClientePorCNPJAvancadoOperationCompleted);
            }
            // Returns immediately; the stored callback runs through the captured synchronization
            // context once the request finishes or fails.
            this.InvokeAsync("fWSImportaClientePorCNPJAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cnpj}, this.fWSImportaClientePorCNPJAvancadoOperationCompleted, userState);
        }
    }
}
