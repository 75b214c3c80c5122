/*
 * Client proxy over a SOAP web service: each remote operation is exposed as a blocking method
 * built on Invoke and as an event-based pair built on InvokeAsync, with a private handler that
 * turns the raw completion into a typed Completed event. The blocking methods send their arguments
 * as an object array and unpack the returned object array by position into a return value or out
 * parameters. The async overloads resolve the operation by the same name string, so each string
 * must stay equal to the name of the attribute-carrying method it refers to. Each operation caches
 * its completion delegate in a per-instance field, created on first async use and reused
 * afterwards.
 */
namespace lormero.Negocio.ws_Vtex
{
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Starts the operation without blocking; the result reaches callers only through the
        /// ClientGetAllFromCreatedDateAndIdCompleted event, raised by the handler below once the
        /// response, an error or a cancellation arrives.
        /// </summary>
        public void ClientGetAllFromCreatedDateAndIdAsync(System.DateTime dateCreated, bool dateCreatedSpecified, System.Nullable<int> startingClientId, bool startingClientIdSpecified, int topRows, bool topRowsSpecified, object userState)
        {
            // The SendOrPostCallback is built lazily once per client instance and reused for every
            // later call of this operation, so repeated calls don't allocate a new delegate.
            if (this.ClientGetAllFromCreatedDateAndIdOperationCompleted == null)
            {
                this.ClientGetAllFromCreatedDateAndIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientGetAllFromCreatedDateAndIdOperationCompleted);
            }
            // The argument array must list the values in the exact order of the operation's
            // parameters, Specified flags included, because InvokeAsync matches them by position;
            // userState is handed back unchanged in the event args and must be unique among calls
            // still pending on this instance.
            this.InvokeAsync("ClientGetAllFromCreatedDateAndId", new object[] { dateCreated, dateCreatedSpecified, startingClientId, startingClientIdSpecified, topRows, topRowsSpecified }, this.ClientGetAllFromCreatedDateAndIdOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when InvokeAsync finishes; under the event-based async pattern it is posted through
        /// the synchronization context captured at the start of the call, so the event is raised on
        /// that context (for example a UI thread).
        /// </summary>
        private void OnClientGetAllFromCreatedDateAndIdOperationCompleted(object arg)
        {
            // With no subscriber the response is simply dropped; nothing else observes it or any
            // error it carries.
            if (this.ClientGetAllFromCreatedDateAndIdCompleted != null)
            {
                // The base class always passes an InvokeCompletedEventArgs here, holding the
                // results array, any exception, the cancelled flag and the caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The typed event args receive the raw results array and read their values from
                // it, so the element order must match the operation's outputs.
                this.ClientGetAllFromCreatedDateAndIdCompleted(this, new ClientGetAllFromCreatedDateAndIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document/literal wrapped binding: the arguments travel as children of one wrapper
        /// element named after the operation, and the SOAP action string is what the service
        /// dispatches on, so it must match the service contract exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/ClientRewardGet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClientRewardGet(int clientId, [System.Xml.Serialization.XmlIgnore] bool clientIdSpecified, out decimal ClientRewardGetResult, [System.Xml.Serialization.XmlIgnore] out bool ClientRewardGetResultSpecified)
        {
            // Invoke blocks until the response arrives, throws on a SOAP fault or transport error,
            // and returns the return value followed by out parameters in declaration order; here
            // index 0 is the reward and index 1 its Specified flag.
            object[] results = this.Invoke("ClientRewardGet", new object[] { clientId, clientIdSpecified });
            // The decimal is unboxed directly; when the flag below is false the value carries no
            // information from the service and should not be trusted as a real reward of zero.
            ClientRewardGetResult = (decimal)results[0];
            // Tells whether the response actually contained the reward element, following the
            // XmlSerializer rule that a false Specified member means the paired element was
            // absent.
            ClientRewardGetResultSpecified = (bool)results[1];
        }

        /// <summary>
        /// Convenience overload with a null userState, for callers that never need to tell
        /// concurrent calls apart in the completion event.
        /// </summary>
        public void ClientRewardGetAsync(int clientId, bool clientIdSpecified)
        {
            this.ClientRewardGetAsync(clientId, clientIdSpecified, null);
        }

        /// <summary>
        /// Same pattern as the other async operations: lazily build the callback, then queue the
        /// request; the outcome arrives only through ClientRewardGetCompleted.
        /// </summary>
        public void ClientRewardGetAsync(int clientId, bool clientIdSpecified, object userState)
        {
            // Created once and cached, so every async ClientRewardGet call on this instance shares
            // the same callback delegate.
            if (this.ClientRewardGetOperationCompleted == null)
            {
                this.ClientRewardGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientRewardGetOperationCompleted);
            }
            // The clientIdSpecified flag travels with the id; passing false makes the serializer
            // omit the id element, so the service sees no client id at all.
            this.InvokeAsync("ClientRewardGet", new object[] { clientId, clientIdSpecified }, this.ClientRewardGetOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for ClientRewardGet; it forwards the results array untouched, and the
        /// typed event args read the reward from it.
        /// </summary>
        private void OnClientRewardGetOperationCompleted(object arg)
        {
            // Skipped when nobody subscribed, in which case the response, including any error, is
            // discarded silently.
            if (this.ClientRewardGetCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The error and cancelled flag from the base class pass straight through, so
                // subscribers must check them before reading the result.
                this.ClientRewardGetCompleted(this, new ClientRewardGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The CPF/CNPJ string has no Specified flag because a reference type can express absence
        /// itself; with IsNullable true a null value is sent as a nil element rather than being
        /// left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/ClientRewardGetByCPF", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClientRewardGetByCPF([System.Xml.Serialization.XmlElement(IsNullable = true)] string cpfCnpj, out decimal ClientRewardGetByCPFResult, [System.Xml.Serialization.XmlIgnore] out bool ClientRewardGetByCPFResultSpecified)
        {
            // Only one argument goes out, but two values come back: the reward at index 0 and its
            // Specified flag at index 1.
            object[] results = this.Invoke("ClientRewardGetByCPF", new object[] { cpfCnpj });
            ClientRewardGetByCPFResult = (decimal)results[0];
            // False means the response carried no reward element, so the decimal above holds only
            // its default value.
            ClientRewardGetByCPFResultSpecified = (bool)results[1];
        }

        /// <summary>
        /// Delegates with a null userState; results come back through
        /// ClientRewardGetByCPFCompleted.
        /// </summary>
        public void ClientRewardGetByCPFAsync(string cpfCnpj)
        {
            this.ClientRewardGetByCPFAsync(cpfCnpj, null);
        }

        /// <summary>
        /// The cached callback and the name string "ClientRewardGetByCPF" tie this call to the
        /// attribute of the blocking method of the same name.
        /// </summary>
        public void ClientRewardGetByCPFAsync(string cpfCnpj, object userState)
        {
            if (this.ClientRewardGetByCPFOperationCompleted == null)
            {
                this.ClientRewardGetByCPFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientRewardGetByCPFOperationCompleted);
            }
            // Passes the document string as is; no trimming or formatting of the CPF/CNPJ happens
            // in this proxy.
            this.InvokeAsync("ClientRewardGetByCPF", new object[] { cpfCnpj }, this.ClientRewardGetByCPFOperationCompleted, userState);
        }

        /// <summary>
        /// Raises ClientRewardGetByCPFCompleted with the raw results, error, cancelled flag and
        /// userState of the finished call.
        /// </summary>
        private void OnClientRewardGetByCPFOperationCompleted(object arg)
        {
            if (this.ClientRewardGetByCPFCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                this.ClientRewardGetByCPFCompleted(this, new ClientRewardGetByCPFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The reward update takes the new total together with a TransactionAction value; each
        /// value type is paired with a Specified flag, and a false flag leaves that element out of
        /// the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/ClientRewardUpdate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClientRewardUpdate(int clientId, [System.Xml.Serialization.XmlIgnore] bool clientIdSpecified, decimal totalReward, [System.Xml.Serialization.XmlIgnore] bool totalRewardSpecified, TransactionAction transactionAction, [System.Xml.Serialization.XmlIgnore] bool transactionActionSpecified)
        {
            // The returned array is ignored because the operation has no outputs; the call still
            // blocks and still throws if the service answers with a fault.
            this.Invoke("ClientRewardUpdate", new object[] { clientId, clientIdSpecified, totalReward, totalRewardSpecified, transactionAction, transactionActionSpecified });
        }

        /// <summary>
        /// Overload that supplies a null userState and forwards every other argument unchanged.
        /// </summary>
        public void ClientRewardUpdateAsync(int clientId, bool clientIdSpecified, decimal totalReward, bool totalRewardSpecified, TransactionAction transactionAction, bool transactionActionSpecified)
        {
            this.ClientRewardUpdateAsync(clientId, clientIdSpecified, totalReward, totalRewardSpecified, transactionAction, transactionActionSpecified, null);
        }

        /// <summary>
        /// Queues the update; since no data comes back, subscribers of ClientRewardUpdateCompleted
        /// learn only whether it succeeded, failed or was cancelled.
        /// </summary>
        public void ClientRewardUpdateAsync(int clientId, bool clientIdSpecified, decimal totalReward, bool totalRewardSpecified, TransactionAction transactionAction, bool transactionActionSpecified, object userState)
        {
            // Lazily cached callback, shared by every async ClientRewardUpdate call on this
            // instance.
            if (this.ClientRewardUpdateOperationCompleted == null)
            {
                this.ClientRewardUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientRewardUpdateOperationCompleted);
            }
            // Argument order mirrors the blocking method's parameter list, including each
            // Specified flag right after its value.
            this.InvokeAsync("ClientRewardUpdate", new object[] { clientId, clientIdSpecified, totalReward, totalRewardSpecified, transactionAction, transactionActionSpecified }, this.ClientRewardUpdateOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the reward update.
        /// </summary>
        private void OnClientRewardUpdateOperationCompleted(object arg)
        {
            if (this.ClientRewardUpdateCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // A plain AsyncCompletedEventArgs is enough here because there are no results to
                // carry; invokeArgs.Results is not used.
                this.ClientRewardUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same update as ClientRewardUpdate but keyed by the CPF/CNPJ string instead of a numeric
        /// client id; the string needs no Specified flag because null is sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/ClientRewardUpdateByCPF", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClientRewardUpdateByCPF([System.Xml.Serialization.XmlElement(IsNullable = true)] string cpfCnpj, decimal totalReward, [System.Xml.Serialization.XmlIgnore] bool totalRewardSpecified, TransactionAction transactionAction, [System.Xml.Serialization.XmlIgnore] bool transactionActionSpecified)
        {
            // No outputs are expected, so the result array from Invoke is discarded; faults still
            // surface as exceptions.
            this.Invoke("ClientRewardUpdateByCPF", new object[] { cpfCnpj, totalReward, totalRewardSpecified, transactionAction, transactionActionSpecified });
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ClientRewardUpdateByCPFAsync(string cpfCnpj, decimal totalReward, bool totalRewardSpecified, TransactionAction transactionAction, bool transactionActionSpecified)
        {
            this.ClientRewardUpdateByCPFAsync(cpfCnpj, totalReward, totalRewardSpecified, transactionAction, transactionActionSpecified, null);
        }

        /// <summary>
        /// Queues the CPF-keyed reward update; its only observable outcome is the
        /// ClientRewardUpdateByCPFCompleted event.
        /// </summary>
        public void ClientRewardUpdateByCPFAsync(string cpfCnpj, decimal totalReward, bool totalRewardSpecified, TransactionAction transactionAction, bool transactionActionSpecified, object userState)
        {
            // Callback delegate is created once per instance and reused.
            if (this.ClientRewardUpdateByCPFOperationCompleted == null)
            {
                this.ClientRewardUpdateByCPFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientRewardUpdateByCPFOperationCompleted);
            }
            // Five values in the blocking method's order: document, total, total flag, action,
            // action flag.
            this.InvokeAsync("ClientRewardUpdateByCPF", new object[] { cpfCnpj, totalReward, totalRewardSpecified, transactionAction, transactionActionSpecified }, this.ClientRewardUpdateByCPFOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the CPF-keyed update.
        /// </summary>
        private void OnClientRewardUpdateByCPFOperationCompleted(object arg)
        {
            if (this.ClientRewardUpdateByCPFCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // Like ClientRewardUpdate, this reports only error, cancellation and userState
                // because the operation returns nothing.
                this.ClientRewardUpdateByCPFCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a client and an address and receives two nullable ids, each with its own Specified
        /// flag, so the caller can tell an absent element from one explicitly sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/ClientInsertUpdate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClientInsertUpdate([System.Xml.Serialization.XmlElement(IsNullable = true)] ClientDTO client, [System.Xml.Serialization.XmlElement(IsNullable = true)] AddressDTO address, [System.Xml.Serialization.XmlElement(IsNullable = true)] out System.Nullable<int> clientId, [System.Xml.Serialization.XmlIgnore] [System.Xml.Serialization.XmlElement(IsNullable = true)] out bool clientIdSpecified, [System.Xml.Serialization.XmlElement(IsNullable = true)] out System.Nullable<int> addressId, [System.Xml.Serialization.XmlIgnore] [System.Xml.Serialization.XmlElement(IsNullable = true)] out bool addressIdSpecified)
        {
            // The results array has four entries in out-parameter order: client id, its flag,
            // address id, its flag.
            object[] results = this.Invoke("ClientInsertUpdate", new object[] { client, address });
            // Cast to a nullable int, so a nil element in the response comes back as null instead
            // of failing.
            clientId = (System.Nullable<int>)results[0];
            // False means the response carried no client id element at all.
            clientIdSpecified = (bool)results[1];
            // The address id is read from index 2, after the client id pair.
            addressId = (System.Nullable<int>)results[2];
            // Index 3 closes the array; reordering the out parameters would shift these indexes.
            addressIdSpecified = (bool)results[3];
        }

        /// <summary>
        /// Overload with a null userState for the client and address upsert.
        /// </summary>
        public void ClientInsertUpdateAsync(ClientDTO client, AddressDTO address)
        {
            this.ClientInsertUpdateAsync(client, address, null);
        }

        /// <summary>
        /// Queues the upsert; the ids come back only through ClientInsertUpdateCompleted.
        /// </summary>
        public void ClientInsertUpdateAsync(ClientDTO client, AddressDTO address, object userState)
        {
            // Lazily built callback, reused for later async upserts on this instance.
            if (this.ClientInsertUpdateOperationCompleted == null)
            {
                this.ClientInsertUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientInsertUpdateOperationCompleted);
            }
            // Only the two DTOs are sent; the four outputs are not part of the request.
            this.InvokeAsync("ClientInsertUpdate", new object[] { client, address }, this.ClientInsertUpdateOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the client and address upsert.
        /// </summary>
        private void OnClientInsertUpdateOperationCompleted(object arg)
        {
            if (this.ClientInsertUpdateCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The typed event args receive the full four-element results array, from which
                // they expose the returned ids.
                this.ClientInsertUpdateCompleted(this, new ClientInsertUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Single-argument upsert that returns a client DTO instead of separate id out parameters;
        /// the return element may be nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/ClientInsertUpdateV3", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public ClientDTO ClientInsertUpdateV3([System.Xml.Serialization.XmlElement(IsNullable = true)] ClientDTO client)
        {
            // The request holds only the client DTO, and index 0 of the response is the returned
            // client.
            object[] results = this.Invoke("ClientInsertUpdateV3", new object[] { client });
            // A nil response element yields null, so callers must handle a null client.
            return (ClientDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ClientInsertUpdateV3Async(ClientDTO client)
        {
            this.ClientInsertUpdateV3Async(client, null);
        }

        /// <summary>
        /// Queues the upsert; the returned client reaches callers via
        /// ClientInsertUpdateV3Completed.
        /// </summary>
        public void ClientInsertUpdateV3Async(ClientDTO client, object userState)
        {
            if (this.ClientInsertUpdateV3OperationCompleted == null)
            {
                this.ClientInsertUpdateV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientInsertUpdateV3OperationCompleted);
            }
            // The name string must match the blocking method so the base class finds the right
            // SOAP attribute.
            this.InvokeAsync("ClientInsertUpdateV3", new object[] { client }, this.ClientInsertUpdateV3OperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the single-DTO client upsert.
        /// </summary>
        private void OnClientInsertUpdateV3OperationCompleted(object arg)
        {
            if (this.ClientInsertUpdateV3Completed != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // Forwards the results array, whose first element is the returned client DTO.
                this.ClientInsertUpdateV3Completed(this, new ClientInsertUpdateV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Looks up one distribution center by numeric id; a false Specified flag leaves the id out
        /// of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/DistributionCenterGet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public DistributionCenterDTO DistributionCenterGet(int idDistributionCenter, [System.Xml.Serialization.XmlIgnore] bool idDistributionCenterSpecified)
        {
            // Id and flag go out in parameter order; the response has a single element.
            object[] results = this.Invoke("DistributionCenterGet", new object[] { idDistributionCenter, idDistributionCenterSpecified });
            // The result may be null because the return element is declared nullable.
            return (DistributionCenterDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void DistributionCenterGetAsync(int idDistributionCenter, bool idDistributionCenterSpecified)
        {
            this.DistributionCenterGetAsync(idDistributionCenter, idDistributionCenterSpecified, null);
        }

        /// <summary>
        /// Queues the lookup; the DTO arrives through DistributionCenterGetCompleted.
        /// </summary>
        public void DistributionCenterGetAsync(int idDistributionCenter, bool idDistributionCenterSpecified, object userState)
        {
            // Callback cached per instance, built on first use.
            if (this.DistributionCenterGetOperationCompleted == null)
            {
                this.DistributionCenterGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDistributionCenterGetOperationCompleted);
            }
            // Same argument order as the blocking lookup.
            this.InvokeAsync("DistributionCenterGet", new object[] { idDistributionCenter, idDistributionCenterSpecified }, this.DistributionCenterGetOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the distribution center lookup by id.
        /// </summary>
        private void OnDistributionCenterGetOperationCompleted(object arg)
        {
            if (this.DistributionCenterGetCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The typed event args read the DTO from index 0 of the forwarded results.
                this.DistributionCenterGetCompleted(this, new DistributionCenterGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same lookup keyed by a tax id string instead of the numeric id; a null tax id is sent as
        /// a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/DistributionCenterGetByTaxId", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public DistributionCenterDTO DistributionCenterGetByTaxId([System.Xml.Serialization.XmlElement(IsNullable = true)] string taxId)
        {
            // The tax id is passed as is, with no formatting applied here.
            object[] results = this.Invoke("DistributionCenterGetByTaxId", new object[] { taxId });
            // May return null when the response element is nil.
            return (DistributionCenterDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void DistributionCenterGetByTaxIdAsync(string taxId)
        {
            this.DistributionCenterGetByTaxIdAsync(taxId, null);
        }

        /// <summary>
        /// Queues the tax id lookup; its result comes through
        /// DistributionCenterGetByTaxIdCompleted.
        /// </summary>
        public void DistributionCenterGetByTaxIdAsync(string taxId, object userState)
        {
            // Lazily created and reused callback delegate.
            if (this.DistributionCenterGetByTaxIdOperationCompleted == null)
            {
                this.DistributionCenterGetByTaxIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDistributionCenterGetByTaxIdOperationCompleted);
            }
            this.InvokeAsync("DistributionCenterGetByTaxId", new object[] { taxId }, this.DistributionCenterGetByTaxIdOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the tax id lookup.
        /// </summary>
        private void OnDistributionCenterGetByTaxIdOperationCompleted(object arg)
        {
            if (this.DistributionCenterGetByTaxIdCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // Passes results, error, cancellation and userState to the typed event args.
                this.DistributionCenterGetByTaxIdCompleted(this, new DistributionCenterGetByTaxIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Calculates a freight value for one SKU, zip code, distribution center and freight type;
        /// each int has a Specified flag and the zip code string is sent as nil when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/FreightCalculate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public FreightValueDTO FreightCalculate(int skuId, [System.Xml.Serialization.XmlIgnore] bool skuIdSpecified, [System.Xml.Serialization.XmlElement(IsNullable = true)] string zipCode, int distributionCenterId, [System.Xml.Serialization.XmlIgnore] bool distributionCenterIdSpecified, int freightTypeId, [System.Xml.Serialization.XmlIgnore] bool freightTypeIdSpecified)
        {
            // Seven values in parameter order; moving a flag away from its value would pair the
            // wrong flag with it, because Invoke matches by position.
            object[] results = this.Invoke("FreightCalculate", new object[] { skuId, skuIdSpecified, zipCode, distributionCenterId, distributionCenterIdSpecified, freightTypeId, freightTypeIdSpecified });
            // A single freight value DTO comes back at index 0 and may be null.
            return (FreightValueDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FreightCalculateAsync(int skuId, bool skuIdSpecified, string zipCode, int distributionCenterId, bool distributionCenterIdSpecified, int freightTypeId, bool freightTypeIdSpecified)
        {
            this.FreightCalculateAsync(skuId, skuIdSpecified, zipCode, distributionCenterId, distributionCenterIdSpecified, freightTypeId, freightTypeIdSpecified, null);
        }

        /// <summary>
        /// Queues the calculation; the result is delivered by FreightCalculateCompleted.
        /// </summary>
        public void FreightCalculateAsync(int skuId, bool skuIdSpecified, string zipCode, int distributionCenterId, bool distributionCenterIdSpecified, int freightTypeId, bool freightTypeIdSpecified, object userState)
        {
            // Callback cached per instance after its first creation.
            if (this.FreightCalculateOperationCompleted == null)
            {
                this.FreightCalculateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreightCalculateOperationCompleted);
            }
            // Same seven-value order as the blocking call.
            this.InvokeAsync("FreightCalculate", new object[] { skuId, skuIdSpecified, zipCode, distributionCenterId, distributionCenterIdSpecified, freightTypeId, freightTypeIdSpecified }, this.FreightCalculateOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the single-SKU freight calculation.
        /// </summary>
        private void OnFreightCalculateOperationCompleted(object arg)
        {
            if (this.FreightCalculateCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The typed event args read the freight value DTO from the forwarded results.
                this.FreightCalculateCompleted(this, new FreightCalculateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Batch freight calculation: the array wrapper may be nil, and every array item is
        /// serialized in the data-contract namespace named in XmlArrayItem, which must match the
        /// service schema or the items won't be recognised.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/FreightCalculateV3", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArray(IsNullable = true)]
        [return: System.Xml.Serialization.XmlArrayItem(Namespace = "http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts")]
        public FreightStockKeepingUnitDTO[] FreightCalculateV3([System.Xml.Serialization.XmlArrayItem(Namespace = "http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts")] [System.Xml.Serialization.XmlArray(IsNullable = true)] FreightStockKeepingUnitContextDTO[] freightSkuContext, [System.Xml.Serialization.XmlElement(IsNullable = true)] string zipCode)
        {
            // Sends the whole SKU context array and one zip code in a single request.
            object[] results = this.Invoke("FreightCalculateV3", new object[] { freightSkuContext, zipCode });
            // Returns an array of per-SKU freight results, or null when the response array element
            // is nil.
            return (FreightStockKeepingUnitDTO[])results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FreightCalculateV3Async(FreightStockKeepingUnitContextDTO[] freightSkuContext, string zipCode)
        {
            this.FreightCalculateV3Async(freightSkuContext, zipCode, null);
        }

        /// <summary>
        /// Queues the batch calculation; the array arrives through FreightCalculateV3Completed.
        /// </summary>
        public void FreightCalculateV3Async(FreightStockKeepingUnitContextDTO[] freightSkuContext, string zipCode, object userState)
        {
            // Lazily built callback, shared by later async batch calls on this instance.
            if (this.FreightCalculateV3OperationCompleted == null)
            {
                this.FreightCalculateV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreightCalculateV3OperationCompleted);
            }
            // The array is passed by reference into the argument array, so it should not be
            // changed until the call finishes.
            this.InvokeAsync("FreightCalculateV3", new object[] { freightSkuContext, zipCode }, this.FreightCalculateV3OperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the batch freight calculation.
        /// </summary>
        private void OnFreightCalculateV3OperationCompleted(object arg)
        {
            if (this.FreightCalculateV3Completed != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // Forwards the results, whose first element is the freight result array.
                this.FreightCalculateV3Completed(this, new FreightCalculateV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches zip code data; a null zip code is sent as a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/ZipCodeGet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public ZipCodeDTO ZipCodeGet([System.Xml.Serialization.XmlElement(IsNullable = true)] string zipCode)
        {
            // A single string argument, and a single DTO in the response.
            object[] results = this.Invoke("ZipCodeGet", new object[] { zipCode });
            // Null when the response element is nil.
            return (ZipCodeDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ZipCodeGetAsync(string zipCode)
        {
            this.ZipCodeGetAsync(zipCode, null);
        }

        /// <summary>
        /// Queues the zip code lookup; the DTO arrives via ZipCodeGetCompleted.
        /// </summary>
        public void ZipCodeGetAsync(string zipCode, object userState)
        {
            // Callback delegate created once per instance.
            if (this.ZipCodeGetOperationCompleted == null)
            {
                this.ZipCodeGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZipCodeGetOperationCompleted);
            }
            this.InvokeAsync("ZipCodeGet", new object[] { zipCode }, this.ZipCodeGetOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the zip code lookup.
        /// </summary>
        private void OnZipCodeGetOperationCompleted(object arg)
        {
            if (this.ZipCodeGetCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The typed event args take the ZipCodeDTO from index 0 of the results.
                this.ZipCodeGetCompleted(this, new ZipCodeGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches one freight record by id; a false flag sends the request without the id element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/FreightGet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public FreightDTO FreightGet(int idFreight, [System.Xml.Serialization.XmlIgnore] bool idFreightSpecified)
        {
            // Id and flag go out in order; the response holds one DTO.
            object[] results = this.Invoke("FreightGet", new object[] { idFreight, idFreightSpecified });
            // May be null when the response element is nil.
            return (FreightDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FreightGetAsync(int idFreight, bool idFreightSpecified)
        {
            this.FreightGetAsync(idFreight, idFreightSpecified, null);
        }

        /// <summary>
        /// Queues the lookup; the record comes back through FreightGetCompleted.
        /// </summary>
        public void FreightGetAsync(int idFreight, bool idFreightSpecified, object userState)
        {
            // Lazily cached callback.
            if (this.FreightGetOperationCompleted == null)
            {
                this.FreightGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreightGetOperationCompleted);
            }
            this.InvokeAsync("FreightGet", new object[] { idFreight, idFreightSpecified }, this.FreightGetOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the freight lookup by id.
        /// </summary>
        private void OnFreightGetOperationCompleted(object arg)
        {
            if (this.FreightGetCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // Passes the raw results on to the typed event args.
                this.FreightGetCompleted(this, new FreightGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Lists freight records with no arguments; the array may be nil and its items use the
        /// data-contract namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/FreightGetAll", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArray(IsNullable = true)]
        [return: System.Xml.Serialization.XmlArrayItem(Namespace = "http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts")]
        public FreightDTO[] FreightGetAll()
        {
            // An empty argument array is still required because Invoke always takes one.
            object[] results = this.Invoke("FreightGetAll", new object[0]);
            // Null when the response array element is nil, otherwise one DTO per record.
            return (FreightDTO[])results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FreightGetAllAsync()
        {
            this.FreightGetAllAsync(null);
        }

        /// <summary>
        /// Queues the listing; the array arrives via FreightGetAllCompleted.
        /// </summary>
        public void FreightGetAllAsync(object userState)
        {
            // Callback built once and reused.
            if (this.FreightGetAllOperationCompleted == null)
            {
                this.FreightGetAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreightGetAllOperationCompleted);
            }
            // Sends an empty argument array, as the blocking call does.
            this.InvokeAsync("FreightGetAll", new object[0], this.FreightGetAllOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the freight listing.
        /// </summary>
        private void OnFreightGetAllOperationCompleted(object arg)
        {
            if (this.FreightGetAllCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The typed event args expose the array from index 0 of the results.
                this.FreightGetAllCompleted(this, new FreightGetAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a freight DTO to be inserted or updated and returns the DTO from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/FreightInsertUpdate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public FreightDTO FreightInsertUpdate([System.Xml.Serialization.XmlElement(IsNullable = true)] FreightDTO freight)
        {
            // A single DTO goes out; a null DTO is sent as nil.
            object[] results = this.Invoke("FreightInsertUpdate", new object[] { freight });
            // The returned DTO comes from the response, not the object that was passed in, and may
            // be null.
            return (FreightDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FreightInsertUpdateAsync(FreightDTO freight)
        {
            this.FreightInsertUpdateAsync(freight, null);
        }

        /// <summary>
        /// Queues the upsert; the saved DTO comes through FreightInsertUpdateCompleted.
        /// </summary>
        public void FreightInsertUpdateAsync(FreightDTO freight, object userState)
        {
            // Callback cached per instance.
            if (this.FreightInsertUpdateOperationCompleted == null)
            {
                this.FreightInsertUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreightInsertUpdateOperationCompleted);
            }
            this.InvokeAsync("FreightInsertUpdate", new object[] { freight }, this.FreightInsertUpdateOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the freight upsert.
        /// </summary>
        private void OnFreightInsertUpdateOperationCompleted(object arg)
        {
            if (this.FreightInsertUpdateCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // The typed event args read the returned freight DTO from the results.
                this.FreightInsertUpdateCompleted(this, new FreightInsertUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Upserts a single freight value and returns the DTO from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/FreightValueInsertUpdate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public FreightValueDTO FreightValueInsertUpdate([System.Xml.Serialization.XmlElement(IsNullable = true)] FreightValueDTO freightValue)
        {
            // One DTO out, one DTO back at index 0.
            object[] results = this.Invoke("FreightValueInsertUpdate", new object[] { freightValue });
            // May be null when the response element is nil.
            return (FreightValueDTO)results[0];
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FreightValueInsertUpdateAsync(FreightValueDTO freightValue)
        {
            this.FreightValueInsertUpdateAsync(freightValue, null);
        }

        /// <summary>
        /// Queues the single-value upsert; the result comes via FreightValueInsertUpdateCompleted.
        /// </summary>
        public void FreightValueInsertUpdateAsync(FreightValueDTO freightValue, object userState)
        {
            // Lazily built and reused callback.
            if (this.FreightValueInsertUpdateOperationCompleted == null)
            {
                this.FreightValueInsertUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreightValueInsertUpdateOperationCompleted);
            }
            this.InvokeAsync("FreightValueInsertUpdate", new object[] { freightValue }, this.FreightValueInsertUpdateOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the single freight value upsert.
        /// </summary>
        private void OnFreightValueInsertUpdateOperationCompleted(object arg)
        {
            if (this.FreightValueInsertUpdateCompleted != null)
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // Forwards results, error, cancellation and userState.
                this.FreightValueInsertUpdateCompleted(this, new FreightValueInsertUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Batch upsert of freight values; the array may be nil and its items use the data-contract
        /// namespace, and nothing is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/IService/FreightValueInsertUpdateByList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FreightValueInsertUpdateByList([System.Xml.Serialization.XmlArray(IsNullable = true)] [System.Xml.Serialization.XmlArrayItem(Namespace = "http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts")] FreightValueDTO[] lstFreightValue)
        {
            // The result array is discarded; a fault for the batch surfaces as an exception from
            // Invoke.
            this.Invoke("FreightValueInsertUpdateByList", new object[] { lstFreightValue });
        }

        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void FreightValueInsertUpdateByListAsync(FreightValueDTO[] lstFreightValue)
        {
            this.FreightValueInsertUpdateByListAsync(lstFreightValue, null);
        }

        /// <summary>
        /// Queues the batch upsert, creating the cached callback first on first use.
        /// </summary>
        public void FreightValueInsertUpdateByListAsync(FreightValueDTO[] lstFreightValue, object userState)
        {
            // Same lazy creation of the callback delegate as every other async operation.
            if (this.FreightValueInsertUpdateByListOperationCompleted == null)
            {
                this.FreightValueInsertUpdateByListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFreightValueInsertUpdateByListOperationCompleted);
            }
            // The array is sent as passed; its items should stay unchanged until the call
            // completes.
            this.InvokeAsync("FreightValueInsertUpdateByList", new object[] { lstFreightValue }, this.FreightValueInsertUpdateByListOperationCompleted, userState);
        }
    }
}
