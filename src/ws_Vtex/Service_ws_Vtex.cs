/*
 * Wraps remote SOAP operations for stock-keeping units and orders as methods on a partial client
 * class built on SoapHttpClientProtocol. Most operations come in three forms. A blocking method
 * passes its arguments to Invoke and casts the first element of the returned array. Two Async
 * overloads pass the same arguments to InvokeAsync and return at once. On the first async call a
 * SendOrPostCallback field is created and cached, pointing at a private On...Completed method;
 * that method repackages the InvokeCompletedEventArgs into typed event args and raises the
 * matching Completed event only when a handler is attached. Scalar integer and date parameters
 * travel with a bool ...Specified flag marked XmlIgnore, which decides whether the value element
 * is written into the request at all.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace lormero.Negocio.ws_Vtex {
        public partial class Service : SoapHttpClientProtocol {

                /// <summary>
                /// Completion callback for the asynchronous StockKeepingUnitGetAllFromUpdatedDate
                /// request. The arg it receives is the InvokeCompletedEventArgs the base class
                /// builds once the exchange ends, whether it succeeded, failed or was cancelled.
                /// </summary>
                private void OnStockKeepingUnitGetAllFromUpdatedDateOperationCompleted (object arg) {
                        // With no subscriber the outcome, including any Error, is dropped here;
                        // nothing is thrown back to the code that started the Async call, so an
                        // unobserved failure leaves no trace.
                        if ((this.StockKeepingUnitGetAllFromUpdatedDateCompleted != null)) {
                                // The cast relies on the base class passing
                                // InvokeCompletedEventArgs as the callback argument; any other
                                // object type would make this line throw InvalidCastException.
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                // Results, Error, Cancelled and UserState are passed through
                                // exactly as they arrived, so a handler should look at Error and
                                // Cancelled before trusting whatever the result slot holds.
                                this.StockKeepingUnitGetAllFromUpdatedDateCompleted(this, new StockKeepingUnitGetAllFromUpdatedDateCompletedEventArgs (invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// The first argument is the SOAP action sent with the request. Wrapped style puts
                /// the parameters inside one element named after the operation in the request
                /// namespace given here. Literal use serializes them by their XML attributes with
                /// no SOAP encoding. The return attributes mark the reply array nullable and place
                /// its items in a data-contract namespace.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/StockKeepingUnitGetAllFromUpdatedDateAndId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public StockKeepingUnitDTO[] StockKeepingUnitGetAllFromUpdatedDateAndId (System.DateTime dateUpdated, [XmlIgnore()] bool dateUpdatedSpecified, [XmlElement (IsNullable=true)] System.Nullable<int> startingStockKeepingUnitId, [XmlIgnore()] [XmlElement (IsNullable=true)] bool startingStockKeepingUnitIdSpecified, int topRows, [XmlIgnore()] bool topRowsSpecified) {
                        // Invoke locates this method's SOAP attributes by the name string, so the
                        // string must stay identical to the method name. The six values map to
                        // parameters by position, so their order must match the signature. A false
                        // ...Specified flag drops its partner element: topRows 100 with
                        // topRowsSpecified false sends no topRows element.
                        // startingStockKeepingUnitId is nullable and IsNullable, so null with its
                        // flag true goes out as an element marked nil.
                        object[] results = this.Invoke("StockKeepingUnitGetAllFromUpdatedDateAndId", new object[] {
                                    dateUpdated,
                                    dateUpdatedSpecified,
                                    startingStockKeepingUnitId,
                                    startingStockKeepingUnitIdSpecified,
                                    topRows,
                                    topRowsSpecified});
                        // results[0] holds the deserialized return value. Because the return array
                        // is IsNullable, a nil or absent reply array yields null while an empty
                        // element yields a zero-length array, so callers should test for null
                        // before iterating.
                        return ((StockKeepingUnitDTO[])(results[0]));
                }
                
                /// <summary>
                /// Convenience overload that starts the call with a null userState. Completion args
                /// for overlapping calls started this way cannot be told apart by their UserState.
                /// </summary>
                public void StockKeepingUnitGetAllFromUpdatedDateAndIdAsync (System.DateTime dateUpdated, bool dateUpdatedSpecified, System.Nullable<int> startingStockKeepingUnitId, bool startingStockKeepingUnitIdSpecified, int topRows, bool topRowsSpecified) {
                        this.StockKeepingUnitGetAllFromUpdatedDateAndIdAsync(dateUpdated, dateUpdatedSpecified, startingStockKeepingUnitId, startingStockKeepingUnitIdSpecified, topRows, topRowsSpecified, null);
                }
                
                /// <summary>
                /// Starts the request without blocking and returns at once. The result, error or
                /// cancellation is delivered later only through the
                /// StockKeepingUnitGetAllFromUpdatedDateAndIdCompleted event, so subscribe before
                /// calling.
                /// </summary>
                public void StockKeepingUnitGetAllFromUpdatedDateAndIdAsync (System.DateTime dateUpdated, bool dateUpdatedSpecified, System.Nullable<int> startingStockKeepingUnitId, bool startingStockKeepingUnitIdSpecified, int topRows, bool topRowsSpecified, object userState) {
                        // The callback delegate is built on the first async call and kept in this
                        // field, so later calls reuse the same instance instead of allocating a
                        // new one each time.
                        if ((this.StockKeepingUnitGetAllFromUpdatedDateAndIdOperationCompleted == null)) {
                                this.StockKeepingUnitGetAllFromUpdatedDateAndIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStockKeepingUnitGetAllFromUpdatedDateAndIdOperationCompleted);
                        }
                        // InvokeAsync takes the same argument array as the blocking version plus
                        // the cached callback. The userState is carried through unchanged and
                        // reappears as UserState in the completion args, which lets one handler
                        // match replies to the calls that caused them.
                        this.InvokeAsync("StockKeepingUnitGetAllFromUpdatedDateAndId", new object[] {
                                    dateUpdated,
                                    dateUpdatedSpecified,
                                    startingStockKeepingUnitId,
                                    startingStockKeepingUnitIdSpecified,
                                    topRows,
                                    topRowsSpecified}, this.StockKeepingUnitGetAllFromUpdatedDateAndIdOperationCompleted, userState);
                }
                
                /// <summary>
                /// The base class posts this callback through the SynchronizationContext that was
                /// current when InvokeAsync ran. In a UI application the handler therefore runs on
                /// the thread that started the call, not on a network thread.
                /// </summary>
                private void OnStockKeepingUnitGetAllFromUpdatedDateAndIdOperationCompleted (object arg) {
                        if ((this.StockKeepingUnitGetAllFromUpdatedDateAndIdCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                // Unlike the blocking method, nothing is thrown on this path. A
                                // SOAP fault or transport failure arrives in invokeArgs.Error and
                                // is handed to the subscriber inside the typed args.
                                this.StockKeepingUnitGetAllFromUpdatedDateAndIdCompleted(this, new StockKeepingUnitGetAllFromUpdatedDateAndIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// EAN13 is a string and carries no Specified flag. Because of IsNullable, a null
                /// is sent as an element marked nil rather than being left out of the request.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/StockKeepingUnitGetByEan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlElement (IsNullable=true)]
                public StockKeepingUnitDTO StockKeepingUnitGetByEan ([XmlElement (IsNullable=true)] string EAN13) {
                        // The value goes out exactly as given; nothing on this side checks its
                        // length or digits before the request is sent.
                        object[] results = this.Invoke("StockKeepingUnitGetByEan", new object[] {
                                    EAN13});
                        // Returns one DTO rather than an array. A nil element in the reply
                        // deserializes to null, which the cast passes through unchanged, so
                        // callers should test for null before use.
                        return ((StockKeepingUnitDTO)(results[0]));
                }
                
                /// <summary>
                /// Starts the lookup with a null userState and returns immediately; the DTO arrives
                /// later through StockKeepingUnitGetByEanCompleted.
                /// </summary>
                public void StockKeepingUnitGetByEanAsync (string EAN13) {
                        this.StockKeepingUnitGetByEanAsync(EAN13, null);
                }
                
                /// <summary>
                /// Same start-and-return pattern as the other Async methods. Concurrent calls share
                /// the cached callback delegate but each gets its own completion args and
                /// UserState.
                /// </summary>
                public void StockKeepingUnitGetByEanAsync (string EAN13, object userState) {
                        if ((this.StockKeepingUnitGetByEanOperationCompleted == null)) {
                                this.StockKeepingUnitGetByEanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStockKeepingUnitGetByEanOperationCompleted);
                        }
                        this.InvokeAsync("StockKeepingUnitGetByEan", new object[] {
                                    EAN13}, this.StockKeepingUnitGetByEanOperationCompleted, userState);
                }
                
                /// <summary>
                /// Raises StockKeepingUnitGetByEanCompleted with the single DTO held in Results.
                /// When no handler is attached the result is discarded.
                /// </summary>
                private void OnStockKeepingUnitGetByEanOperationCompleted (object arg) {
                        if ((this.StockKeepingUnitGetByEanCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.StockKeepingUnitGetByEanCompleted(this, new StockKeepingUnitGetByEanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// orderId is a value type and cannot be null, so leaving it out needs the separate
                /// orderIdSpecified flag. XmlIgnore keeps that flag out of the message, and the
                /// serializer pairs it with orderId by the Specified suffix.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlElement (IsNullable=true)]
                public OrderDTO OrderGet (int orderId, [XmlIgnore()] bool orderIdSpecified) {
                        // OrderGet(42, true) sends an orderId element holding 42. OrderGet(42,
                        // false) sends the wrapper element with no orderId inside, so the 42 never
                        // leaves this process.
                        object[] results = this.Invoke("OrderGet", new object[] {
                                    orderId,
                                    orderIdSpecified});
                        // The return element is nullable, so a nil reply comes back as a null
                        // OrderDTO rather than an exception.
                        return ((OrderDTO)(results[0]));
                }
                
                /// <summary>
                /// Forwards with a null userState; the order is delivered through the
                /// OrderGetCompleted event.
                /// </summary>
                public void OrderGetAsync (int orderId, bool orderIdSpecified) {
                        this.OrderGetAsync(orderId, orderIdSpecified, null);
                }
                
                /// <summary>
                /// The callback field is filled once on first use, then InvokeAsync starts the
                /// request with the id and its flag in the same order as the blocking call.
                /// </summary>
                public void OrderGetAsync (int orderId, bool orderIdSpecified, object userState) {
                        if ((this.OrderGetOperationCompleted == null)) {
                                this.OrderGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetOperationCompleted);
                        }
                        this.InvokeAsync("OrderGet", new object[] {
                                    orderId,
                                    orderIdSpecified}, this.OrderGetOperationCompleted, userState);
                }
                
                /// <summary>
                /// Wraps the finished call into OrderGetCompletedEventArgs for subscribers; without
                /// a subscriber the returned order is dropped.
                /// </summary>
                private void OnOrderGetOperationCompleted (object arg) {
                        if ((this.OrderGetCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetCompleted(this, new OrderGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Takes the order identifier as a string rather than an int, so unlike OrderGet no
                /// Specified flag is needed; a null orderId is written as an element marked nil.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlElement (IsNullable=true)]
                public OrderDTO OrderGetV3 ([XmlElement (IsNullable=true)] string orderId) {
                        // The string goes out unchanged; nothing here parses it or checks its
                        // format before sending.
                        object[] results = this.Invoke("OrderGetV3", new object[] {
                                    orderId});
                        // A nil reply element yields a null OrderDTO.
                        return ((OrderDTO)(results[0]));
                }
                
                public void OrderGetV3Async (string orderId) {
                        this.OrderGetV3Async(orderId, null);
                }
                
                /// <summary>
                /// Uses its own cached callback field, separate from OrderGet, so completions of
                /// the two operations raise different events.
                /// </summary>
                public void OrderGetV3Async (string orderId, object userState) {
                        if ((this.OrderGetV3OperationCompleted == null)) {
                                this.OrderGetV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetV3OperationCompleted);
                        }
                        this.InvokeAsync("OrderGetV3", new object[] {
                                    orderId}, this.OrderGetV3OperationCompleted, userState);
                }
                
                /// <summary>
                /// Raises OrderGetV3Completed with Results, Error, Cancelled and UserState as
                /// received.
                /// </summary>
                private void OnOrderGetV3OperationCompleted (object arg) {
                        if ((this.OrderGetV3Completed != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetV3Completed(this, new OrderGetV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Returns an array of orders. The XmlArrayItem namespace tells the serializer
                /// which namespace the OrderDTO item elements in the reply carry.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetByClient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public OrderDTO[] OrderGetByClient (int clientId, [XmlIgnore()] bool clientIdSpecified) {
                        // A false clientIdSpecified drops clientId from the request:
                        // OrderGetByClient(7, false) sends an empty wrapper element, and the 7 is
                        // not transmitted.
                        object[] results = this.Invoke("OrderGetByClient", new object[] {
                                    clientId,
                                    clientIdSpecified});
                        // As with the other array results, a nil reply gives null, so check for
                        // null before iterating.
                        return ((OrderDTO[])(results[0]));
                }
                
                public void OrderGetByClientAsync (int clientId, bool clientIdSpecified) {
                        this.OrderGetByClientAsync(clientId, clientIdSpecified, null);
                }
                
                /// <summary>
                /// The callback is created lazily, then the request starts; the array arrives
                /// through OrderGetByClientCompleted.
                /// </summary>
                public void OrderGetByClientAsync (int clientId, bool clientIdSpecified, object userState) {
                        if ((this.OrderGetByClientOperationCompleted == null)) {
                                this.OrderGetByClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetByClientOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetByClient", new object[] {
                                    clientId,
                                    clientIdSpecified}, this.OrderGetByClientOperationCompleted, userState);
                }
                
                /// <summary>
                /// Converts the base-class args into OrderGetByClientCompletedEventArgs only when a
                /// handler exists.
                /// </summary>
                private void OnOrderGetByClientOperationCompleted (object arg) {
                        if ((this.OrderGetByClientCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetByClientCompleted(this, new OrderGetByClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Takes a string document number with no Specified flag; null is sent as nil, and
                /// no formatting or digit check happens on this side.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetByClientCpf", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public OrderDTO[] OrderGetByClientCpf ([XmlElement (IsNullable=true)] string cpfCnpj) {
                        // The string goes out exactly as passed, including any punctuation or
                        // spacing the caller left in it.
                        object[] results = this.Invoke("OrderGetByClientCpf", new object[] {
                                    cpfCnpj});
                        // Null comes back for a nil reply array; an empty element yields a
                        // zero-length array.
                        return ((OrderDTO[])(results[0]));
                }
                
                public void OrderGetByClientCpfAsync (string cpfCnpj) {
                        this.OrderGetByClientCpfAsync(cpfCnpj, null);
                }
                
                /// <summary>
                /// Same lazy-callback pattern; completion is reported through
                /// OrderGetByClientCpfCompleted.
                /// </summary>
                public void OrderGetByClientCpfAsync (string cpfCnpj, object userState) {
                        if ((this.OrderGetByClientCpfOperationCompleted == null)) {
                                this.OrderGetByClientCpfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetByClientCpfOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetByClientCpf", new object[] {
                                    cpfCnpj}, this.OrderGetByClientCpfOperationCompleted, userState);
                }
                
                /// <summary>
                /// Subscribers receive the order array inside
                /// OrderGetByClientCpfCompletedEventArgs.
                /// </summary>
                private void OnOrderGetByClientCpfOperationCompleted (object arg) {
                        if ((this.OrderGetByClientCpfCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetByClientCpfCompleted(this, new OrderGetByClientCpfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// The email string is passed through without validation; null is written as an
                /// element marked nil.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetByClientEmail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public OrderDTO[] OrderGetByClientEmail ([XmlElement (IsNullable=true)] string email) {
                        // One-element argument array in parameter order, matched by position to
                        // the single parameter.
                        object[] results = this.Invoke("OrderGetByClientEmail", new object[] {
                                    email});
                        return ((OrderDTO[])(results[0]));
                }
                
                /// <summary>
                /// Null userState overload; the array comes back through
                /// OrderGetByClientEmailCompleted.
                /// </summary>
                public void OrderGetByClientEmailAsync (string email) {
                        this.OrderGetByClientEmailAsync(email, null);
                }
                
                public void OrderGetByClientEmailAsync (string email, object userState) {
                        if ((this.OrderGetByClientEmailOperationCompleted == null)) {
                                this.OrderGetByClientEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetByClientEmailOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetByClientEmail", new object[] {
                                    email}, this.OrderGetByClientEmailOperationCompleted, userState);
                }
                
                /// <summary>
                /// Raises OrderGetByClientEmailCompleted when a handler exists; otherwise the reply
                /// is discarded.
                /// </summary>
                private void OnOrderGetByClientEmailOperationCompleted (object arg) {
                        if ((this.OrderGetByClientEmailCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetByClientEmailCompleted(this, new OrderGetByClientEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// orderDeliveryId follows the value-type pattern: its Specified flag, kept out of
                /// the XML by XmlIgnore, controls whether the id element is sent.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetByDeliveryId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlElement (IsNullable=true)]
                public OrderDTO OrderGetByDeliveryId (int orderDeliveryId, [XmlIgnore()] bool orderDeliveryIdSpecified) {
                        // Both values go in signature order; with orderDeliveryIdSpecified false
                        // the request carries no id element.
                        object[] results = this.Invoke("OrderGetByDeliveryId", new object[] {
                                    orderDeliveryId,
                                    orderDeliveryIdSpecified});
                        // Single-order result; a nil reply becomes null.
                        return ((OrderDTO)(results[0]));
                }
                
                public void OrderGetByDeliveryIdAsync (int orderDeliveryId, bool orderDeliveryIdSpecified) {
                        this.OrderGetByDeliveryIdAsync(orderDeliveryId, orderDeliveryIdSpecified, null);
                }
                
                /// <summary>
                /// Lazy callback creation, then InvokeAsync with the same argument array as the
                /// blocking call.
                /// </summary>
                public void OrderGetByDeliveryIdAsync (int orderDeliveryId, bool orderDeliveryIdSpecified, object userState) {
                        if ((this.OrderGetByDeliveryIdOperationCompleted == null)) {
                                this.OrderGetByDeliveryIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetByDeliveryIdOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetByDeliveryId", new object[] {
                                    orderDeliveryId,
                                    orderDeliveryIdSpecified}, this.OrderGetByDeliveryIdOperationCompleted, userState);
                }
                
                /// <summary>
                /// Raises OrderGetByDeliveryIdCompleted with the typed args built from the
                /// base-class result.
                /// </summary>
                private void OnOrderGetByDeliveryIdOperationCompleted (object arg) {
                        if ((this.OrderGetByDeliveryIdCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetByDeliveryIdCompleted(this, new OrderGetByDeliveryIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Same shape as OrderGetByDeliveryId, but the int is a management id with its own
                /// Specified flag.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetByManagementId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlElement (IsNullable=true)]
                public OrderDTO OrderGetByManagementId (int managementId, [XmlIgnore()] bool managementIdSpecified) {
                        // With managementIdSpecified false the managementId element is omitted
                        // from the wrapper.
                        object[] results = this.Invoke("OrderGetByManagementId", new object[] {
                                    managementId,
                                    managementIdSpecified});
                        // Null for a nil reply element, otherwise the deserialized order.
                        return ((OrderDTO)(results[0]));
                }
                
                public void OrderGetByManagementIdAsync (int managementId, bool managementIdSpecified) {
                        this.OrderGetByManagementIdAsync(managementId, managementIdSpecified, null);
                }
                
                /// <summary>
                /// Starts the lookup without blocking; the order arrives through
                /// OrderGetByManagementIdCompleted.
                /// </summary>
                public void OrderGetByManagementIdAsync (int managementId, bool managementIdSpecified, object userState) {
                        if ((this.OrderGetByManagementIdOperationCompleted == null)) {
                                this.OrderGetByManagementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetByManagementIdOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetByManagementId", new object[] {
                                    managementId,
                                    managementIdSpecified}, this.OrderGetByManagementIdOperationCompleted, userState);
                }
                
                /// <summary>
                /// Forwards Results, Error, Cancelled and UserState into
                /// OrderGetByManagementIdCompletedEventArgs.
                /// </summary>
                private void OnOrderGetByManagementIdOperationCompleted (object arg) {
                        if ((this.OrderGetByManagementIdCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetByManagementIdCompleted(this, new OrderGetByManagementIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// An update with no return value. order is a whole OrderDTO serialized into the
                /// request, and null goes out as nil. ManagementId keeps the value-type pattern
                /// with its Specified flag.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderDeliveryUpdateManagementId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                public void OrderDeliveryUpdateManagementId ([XmlElement (IsNullable=true)] OrderDTO order, int ManagementId, [XmlIgnore()] bool ManagementIdSpecified) {
                        // The object array Invoke returns is discarded because the operation
                        // declares no return value. Success is signalled only by returning
                        // normally; a SOAP fault surfaces as an exception thrown from Invoke.
                        this.Invoke("OrderDeliveryUpdateManagementId", new object[] {
                                    order,
                                    ManagementId,
                                    ManagementIdSpecified});
                }
                
                /// <summary>
                /// Null userState overload for the update; completion is reported through
                /// OrderDeliveryUpdateManagementIdCompleted.
                /// </summary>
                public void OrderDeliveryUpdateManagementIdAsync (OrderDTO order, int ManagementId, bool ManagementIdSpecified) {
                        this.OrderDeliveryUpdateManagementIdAsync(order, ManagementId, ManagementIdSpecified, null);
                }
                
                /// <summary>
                /// Caches the callback on first use and starts the update with the DTO, id and flag
                /// in signature order.
                /// </summary>
                public void OrderDeliveryUpdateManagementIdAsync (OrderDTO order, int ManagementId, bool ManagementIdSpecified, object userState) {
                        if ((this.OrderDeliveryUpdateManagementIdOperationCompleted == null)) {
                                this.OrderDeliveryUpdateManagementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderDeliveryUpdateManagementIdOperationCompleted);
                        }
                        this.InvokeAsync("OrderDeliveryUpdateManagementId", new object[] {
                                    order,
                                    ManagementId,
                                    ManagementIdSpecified}, this.OrderDeliveryUpdateManagementIdOperationCompleted, userState);
                }
                
                /// <summary>
                /// Since there is no result to carry, plain AsyncCompletedEventArgs is raised with
                /// only Error, Cancelled and UserState; invokeArgs.Results is not passed on.
                /// </summary>
                private void OnOrderDeliveryUpdateManagementIdOperationCompleted (object arg) {
                        if ((this.OrderDeliveryUpdateManagementIdCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderDeliveryUpdateManagementIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Sends a status string and a management id. The string has no Specified flag and
                /// null is written as nil, while ManagementId is omitted whenever its flag is
                /// false.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderDeliveryChangeStatusByManagementId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                public void OrderDeliveryChangeStatusByManagementId ([XmlElement (IsNullable=true)] string statusOrder, int ManagementId, [XmlIgnore()] bool ManagementIdSpecified) {
                        // The returned array is ignored because nothing comes back; only an
                        // exception from Invoke signals a failed change.
                        this.Invoke("OrderDeliveryChangeStatusByManagementId", new object[] {
                                    statusOrder,
                                    ManagementId,
                                    ManagementIdSpecified});
                }
                
                /// <summary>
                /// Starts the status change with a null userState.
                /// </summary>
                public void OrderDeliveryChangeStatusByManagementIdAsync (string statusOrder, int ManagementId, bool ManagementIdSpecified) {
                        this.OrderDeliveryChangeStatusByManagementIdAsync(statusOrder, ManagementId, ManagementIdSpecified, null);
                }
                
                /// <summary>
                /// Same lazy-callback pattern; the request carries statusOrder, ManagementId and
                /// its flag in that order.
                /// </summary>
                public void OrderDeliveryChangeStatusByManagementIdAsync (string statusOrder, int ManagementId, bool ManagementIdSpecified, object userState) {
                        if ((this.OrderDeliveryChangeStatusByManagementIdOperationCompleted == null)) {
                                this.OrderDeliveryChangeStatusByManagementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderDeliveryChangeStatusByManagementIdOperationCompleted);
                        }
                        this.InvokeAsync("OrderDeliveryChangeStatusByManagementId", new object[] {
                                    statusOrder,
                                    ManagementId,
                                    ManagementIdSpecified}, this.OrderDeliveryChangeStatusByManagementIdOperationCompleted, userState);
                }
                
                /// <summary>
                /// Handlers learn of success or failure only through the Error and Cancelled
                /// properties of the completion args.
                /// </summary>
                private void OnOrderDeliveryChangeStatusByManagementIdOperationCompleted (object arg) {
                        if ((this.OrderDeliveryChangeStatusByManagementIdCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                // Uses plain AsyncCompletedEventArgs, as the update method does,
                                // because the operation returns no value.
                                this.OrderDeliveryChangeStatusByManagementIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Takes a status string and returns an array of orders; the status text is sent as
                /// given, with null written as nil.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetByStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public OrderDTO[] OrderGetByStatus ([XmlElement (IsNullable=true)] string statusOrder) {
                        // Single-element argument array matched by position to statusOrder.
                        object[] results = this.Invoke("OrderGetByStatus", new object[] {
                                    statusOrder});
                        // A nil reply array gives null rather than an empty array.
                        return ((OrderDTO[])(results[0]));
                }
                
                public void OrderGetByStatusAsync (string statusOrder) {
                        this.OrderGetByStatusAsync(statusOrder, null);
                }
                
                /// <summary>
                /// The callback is created lazily and the array is delivered through
                /// OrderGetByStatusCompleted.
                /// </summary>
                public void OrderGetByStatusAsync (string statusOrder, object userState) {
                        if ((this.OrderGetByStatusOperationCompleted == null)) {
                                this.OrderGetByStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetByStatusOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetByStatus", new object[] {
                                    statusOrder}, this.OrderGetByStatusOperationCompleted, userState);
                }
                
                /// <summary>
                /// Builds OrderGetByStatusCompletedEventArgs from the base-class result when a
                /// handler is attached.
                /// </summary>
                private void OnOrderGetByStatusOperationCompleted (object arg) {
                        if ((this.OrderGetByStatusCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetByStatusCompleted(this, new OrderGetByStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// paymentIds is serialized as an array whose int items sit in the serialization
                /// arrays namespace given here. Items are not nullable, while a null array itself
                /// is sent as nil because of IsNullable on XmlArray.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetByStatusAndPaymentId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public OrderDTO[] OrderGetByStatusAndPaymentId ([XmlElement (IsNullable=true)] string statusOrder, [XmlArray (IsNullable=true)] [XmlArrayItem (Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)] int[] paymentIds) {
                        // Passing new[] {3, 5} writes two item elements holding 3 and 5 inside the
                        // paymentIds element; an empty array writes the paymentIds element with no
                        // items inside.
                        object[] results = this.Invoke("OrderGetByStatusAndPaymentId", new object[] {
                                    statusOrder,
                                    paymentIds});
                        // The reply follows the same null-versus-empty rule as the other array
                        // results.
                        return ((OrderDTO[])(results[0]));
                }
                
                public void OrderGetByStatusAndPaymentIdAsync (string statusOrder, int[] paymentIds) {
                        this.OrderGetByStatusAndPaymentIdAsync(statusOrder, paymentIds, null);
                }
                
                /// <summary>
                /// Starts the query without blocking; statusOrder and paymentIds keep the same
                /// positions as in the blocking call.
                /// </summary>
                public void OrderGetByStatusAndPaymentIdAsync (string statusOrder, int[] paymentIds, object userState) {
                        if ((this.OrderGetByStatusAndPaymentIdOperationCompleted == null)) {
                                this.OrderGetByStatusAndPaymentIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetByStatusAndPaymentIdOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetByStatusAndPaymentId", new object[] {
                                    statusOrder,
                                    paymentIds}, this.OrderGetByStatusAndPaymentIdOperationCompleted, userState);
                }
                
                /// <summary>
                /// Raises OrderGetByStatusAndPaymentIdCompleted with the typed args only when
                /// subscribed.
                /// </summary>
                private void OnOrderGetByStatusAndPaymentIdOperationCompleted (object arg) {
                        if ((this.OrderGetByStatusAndPaymentIdCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetByStatusAndPaymentIdCompleted(this, new OrderGetByStatusAndPaymentIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Returns a plain string rather than a DTO. OrderId needs its Specified flag,
                /// while TransactionId, being a string, does not.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderPayPalGetStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlElement (IsNullable=true)]
                public string OrderPayPalGetStatus (int OrderId, [XmlIgnore()] bool OrderIdSpecified, [XmlElement (IsNullable=true)] string TransactionId) {
                        // Argument order must match the parameter order, since Invoke maps values
                        // to parameters by position.
                        object[] results = this.Invoke("OrderPayPalGetStatus", new object[] {
                                    OrderId,
                                    OrderIdSpecified,
                                    TransactionId});
                        // A nil string element yields null, which the cast to string passes
                        // through.
                        return ((string)(results[0]));
                }
                
                public void OrderPayPalGetStatusAsync (int OrderId, bool OrderIdSpecified, string TransactionId) {
                        this.OrderPayPalGetStatusAsync(OrderId, OrderIdSpecified, TransactionId, null);
                }
                
                /// <summary>
                /// The callback is cached on first use, then the three values are sent in signature
                /// order.
                /// </summary>
                public void OrderPayPalGetStatusAsync (int OrderId, bool OrderIdSpecified, string TransactionId, object userState) {
                        if ((this.OrderPayPalGetStatusOperationCompleted == null)) {
                                this.OrderPayPalGetStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderPayPalGetStatusOperationCompleted);
                        }
                        this.InvokeAsync("OrderPayPalGetStatus", new object[] {
                                    OrderId,
                                    OrderIdSpecified,
                                    TransactionId}, this.OrderPayPalGetStatusOperationCompleted, userState);
                }
                
                /// <summary>
                /// Raises OrderPayPalGetStatusCompleted with the string result inside the typed
                /// args.
                /// </summary>
                private void OnOrderPayPalGetStatusOperationCompleted (object arg) {
                        if ((this.OrderPayPalGetStatusCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderPayPalGetStatusCompleted(this, new OrderPayPalGetStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// Returns an array of orders. The 50 in the name is not checked on this side, so
                /// the array is as long as the reply makes it.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetNext50FromId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public OrderDTO[] OrderGetNext50FromId (int orderId, [XmlIgnore()] bool orderIdSpecified) {
                        // With orderIdSpecified false the orderId element is left out of the
                        // request.
                        object[] results = this.Invoke("OrderGetNext50FromId", new object[] {
                                    orderId,
                                    orderIdSpecified});
                        // Null for a nil reply array, otherwise the deserialized orders.
                        return ((OrderDTO[])(results[0]));
                }
                
                public void OrderGetNext50FromIdAsync (int orderId, bool orderIdSpecified) {
                        this.OrderGetNext50FromIdAsync(orderId, orderIdSpecified, null);
                }
                
                /// <summary>
                /// Lazy callback creation, then InvokeAsync with the id and its flag.
                /// </summary>
                public void OrderGetNext50FromIdAsync (int orderId, bool orderIdSpecified, object userState) {
                        if ((this.OrderGetNext50FromIdOperationCompleted == null)) {
                                this.OrderGetNext50FromIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderGetNext50FromIdOperationCompleted);
                        }
                        this.InvokeAsync("OrderGetNext50FromId", new object[] {
                                    orderId,
                                    orderIdSpecified}, this.OrderGetNext50FromIdOperationCompleted, userState);
                }
                
                /// <summary>
                /// Forwards the finished call to OrderGetNext50FromIdCompleted subscribers, if any.
                /// </summary>
                private void OnOrderGetNext50FromIdOperationCompleted (object arg) {
                        if ((this.OrderGetNext50FromIdCompleted != null)) {
                                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                                this.OrderGetNext50FromIdCompleted(this, new OrderGetNext50FromIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                /// <summary>
                /// The V3 variant takes an int named sequence instead of orderId and has its own
                /// sequenceSpecified flag. The two variants are separate server operations with
                /// separate SOAP actions.
                /// </summary>
                [SoapDocumentMethod ("http://tempuri.org/IService/OrderGetNext50FromIdV3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
                [return: XmlArray (IsNullable=true)]
                [return: XmlArrayItem (Namespace="http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfServic" +
                    "e.Contracts")]
                public OrderDTO[] OrderGetNext50FromIdV3 (int sequence, [XmlIgnore()] bool sequenceSpecified) {
                        // With sequenceSpecified false the sequence element is left out of the
                        // wrapper, exactly as for the other flagged integers.
                        object[] results = this.Invoke("OrderGetNext50FromIdV3", new object[] {
                                    sequence,
                                    sequenceSpecified});
                        // The cast gives null for a nil reply and throws InvalidCastException if
                        // the reply deserialized to a different type.
                        return ((OrderDTO[])(results[0]));
                }
        }
}
