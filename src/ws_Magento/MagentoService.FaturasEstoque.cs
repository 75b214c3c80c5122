/*
 * Wraps remote SOAP RPC operations for shipment carriers, invoices, credit memos and inventory
 * stock items as methods on the proxy client. Each operation comes in three forms that share state
 * through one callback field and one completion event. The blocking method hands its arguments to
 * the base class Invoke and casts the first returned element to the declared type. The two async
 * starters hand the same arguments to InvokeAsync with a lazily created callback. A private
 * handler then repackages the base class completion data into an operation-specific event argument
 * and raises the matching event. Every operation uses the same SOAP action string and the
 * urn:Magento request and response namespaces.
 */
namespace lormero.Negocio.ws_Magento
{
	public partial class MagentoService : global::System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		/// <summary>
		/// The attribute makes the call RPC-encoded and fixes its SOAP action and namespaces. The
		/// return annotation names the response element "result", which Invoke hands back as the
		/// first entry of its results array.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public associativeEntity[] salesOrderShipmentGetCarriers(string sessionId, string orderIncrementId) {
			// Invoke looks up this operation's metadata by the name string among the class's
			// attributed methods, so the string must equal the method name. The array is matched
			// to the parameters by position, so its order must follow the signature. The call
			// blocks until the response arrives or the base Timeout expires, and a SOAP fault or
			// transport failure reaches the caller as an exception.
			object[] results = this.Invoke("salesOrderShipmentGetCarriers", new object[] {
						sessionId,
						orderIncrementId});
			// The return value sits at index 0, ahead of any out parameters, and none exist here.
			// A response with no carriers element leaves null, which this reference cast passes
			// straight to the caller.
			return ((associativeEntity[])(results[0]));
		}

		/// <remarks/>
		public void salesOrderShipmentGetCarriersAsync(string sessionId, string orderIncrementId) {
			// Passes null as the user state, so the completion event cannot tell this call apart
			// from another null-state call of the same operation.
			this.salesOrderShipmentGetCarriersAsync(sessionId, orderIncrementId, null);
		}

		/// <remarks/>
		public void salesOrderShipmentGetCarriersAsync(string sessionId, string orderIncrementId, object userState) {
			// The callback delegate is built on first async use and then kept in the field. Every
			// later async call of this operation reuses that one instance bound to the handler
			// below.
			if ((this.salesOrderShipmentGetCarriersOperationCompleted == null)) {
				this.salesOrderShipmentGetCarriersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderShipmentGetCarriersOperationCompleted);
			}
			// InvokeAsync returns at once, and the response is handled later. The callback is
			// posted through the synchronization context captured when the call started, so in a
			// UI or ASP.NET context the handler runs there. The base class keys outstanding calls
			// by userState, so it refuses a second call while one with the same state, two nulls
			// included, is still pending.
			this.InvokeAsync("salesOrderShipmentGetCarriers", new object[] {
						sessionId,
						orderIncrementId}, this.salesOrderShipmentGetCarriersOperationCompleted, userState);
		}

		/// <summary>
		/// Receives the base class completion object for this operation. If nobody has subscribed,
		/// the result, any error and the cancellation flag are dropped without being observed.
		/// </summary>
		private void OnsalesOrderShipmentGetCarriersOperationCompleted(object arg) {
			// Checking for subscribers first avoids invoking a null event.
			if ((this.salesOrderShipmentGetCarriersCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The raw results array is passed along together with Error, Cancelled and the
				// caller's UserState. This lets a subscriber match the completion to the call that
				// started it when several calls run at once.
				this.salesOrderShipmentGetCarriersCompleted(this, new salesOrderShipmentGetCarriersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The attribute sets the same action string and namespaces as the other operations, so on
		/// the wire these calls differ only by operation name and parameters.
		/// </summary>
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public salesOrderInvoiceEntity[] salesOrderInvoiceList(string sessionId, filters filters) {
			// The filters object is serialized as the second RPC parameter. What it selects is
			// decided by the remote service, not by this method.
			object[] results = this.Invoke("salesOrderInvoiceList", new object[] {
						sessionId,
						filters});
			// The deserializer already built the array from the declared return type, so this cast
			// only unwraps the object.
			return ((salesOrderInvoiceEntity[])(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderInvoiceListAsync(string sessionId, filters filters) {
			// Delegates to the overload below with a null user state.
			this.salesOrderInvoiceListAsync(sessionId, filters, null);
		}
		
		/// <remarks/>
		public void salesOrderInvoiceListAsync(string sessionId, filters filters, object userState) {
			// The same lazy creation as the other operations, with a separate field, so
			// invoice-list completions never reach another operation's handler.
			if ((this.salesOrderInvoiceListOperationCompleted == null)) {
				this.salesOrderInvoiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceListOperationCompleted);
			}
			// Arguments go in the same order as the blocking call, because the base class reuses
			// the metadata of the method named here.
			this.InvokeAsync("salesOrderInvoiceList", new object[] {
						sessionId,
						filters}, this.salesOrderInvoiceListOperationCompleted, userState);
		}
		
		/// <summary>
		/// Runs once per completed or failed invoice-list call, on the context captured at start.
		/// </summary>
		private void OnsalesOrderInvoiceListOperationCompleted(object arg) {
			if ((this.salesOrderInvoiceListCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Error is non-null when the call failed. Subscribers should check it, and
				// Cancelled, before reading any result.
				this.salesOrderInvoiceListCompleted(this, new salesOrderInvoiceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public salesOrderInvoiceEntity salesOrderInvoiceInfo(string sessionId, string invoiceIncrementId) {
			// The invoice increment id is sent as a string exactly as given, with no validation on
			// this side.
			object[] results = this.Invoke("salesOrderInvoiceInfo", new object[] {
						sessionId,
						invoiceIncrementId});
			// A single entity rather than an array. A response without a result element yields
			// null here.
			return ((salesOrderInvoiceEntity)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderInvoiceInfoAsync(string sessionId, string invoiceIncrementId) {
			// Null user state, as in the other short overloads.
			this.salesOrderInvoiceInfoAsync(sessionId, invoiceIncrementId, null);
		}
		
		/// <remarks/>
		public void salesOrderInvoiceInfoAsync(string sessionId, string invoiceIncrementId, object userState) {
			if ((this.salesOrderInvoiceInfoOperationCompleted == null)) {
				// Bound to the invoice-info handler below.
				this.salesOrderInvoiceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceInfoOperationCompleted);
			}
			// InvokeAsync sends the same arguments as salesOrderInvoiceInfo above, in the same
			// order.
			this.InvokeAsync("salesOrderInvoiceInfo", new object[] {
						sessionId,
						invoiceIncrementId}, this.salesOrderInvoiceInfoOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises salesOrderInvoiceInfoCompleted only when a handler is attached.
		/// </summary>
		private void OnsalesOrderInvoiceInfoOperationCompleted(object arg) {
			if ((this.salesOrderInvoiceInfoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderInvoiceInfoCompleted(this, new salesOrderInvoiceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public string salesOrderInvoiceCreate(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment) {
			// The six values are placed in signature order, with itemsQty sent as an array of item
			// and quantity pairs. Reordering them would send values under the wrong parameter.
			object[] results = this.Invoke("salesOrderInvoiceCreate", new object[] {
						sessionId,
						invoiceIncrementId,
						itemsQty,
						comment,
						email,
						includeComment});
			// The service's string reply is returned as is, and null passes through if the element
			// is absent.
			return ((string)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderInvoiceCreateAsync(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment) {
			// Forwards all six arguments unchanged and adds a null user state.
			this.salesOrderInvoiceCreateAsync(sessionId, invoiceIncrementId, itemsQty, comment, email, includeComment, null);
		}
		
		/// <remarks/>
		public void salesOrderInvoiceCreateAsync(string sessionId, string invoiceIncrementId, orderItemIdQty[] itemsQty, string comment, string email, string includeComment, object userState) {
			if ((this.salesOrderInvoiceCreateOperationCompleted == null)) {
				// One callback per proxy instance serves every invoice-create call.
				this.salesOrderInvoiceCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCreateOperationCompleted);
			}
			// The argument array must mirror the blocking create call, including the position of
			// itemsQty.
			this.InvokeAsync("salesOrderInvoiceCreate", new object[] {
						sessionId,
						invoiceIncrementId,
						itemsQty,
						comment,
						email,
						includeComment}, this.salesOrderInvoiceCreateOperationCompleted, userState);
		}
		
		/// <summary>
		/// Wraps the completion for invoice creation into its typed event argument.
		/// </summary>
		private void OnsalesOrderInvoiceCreateOperationCompleted(object arg) {
			if ((this.salesOrderInvoiceCreateCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderInvoiceCreateCompleted(this, new salesOrderInvoiceCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public bool salesOrderInvoiceAddComment(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment) {
			// Five values in signature order, with email and includeComment again sent as strings.
			object[] results = this.Invoke("salesOrderInvoiceAddComment", new object[] {
						sessionId,
						invoiceIncrementId,
						comment,
						email,
						includeComment});
			// The result is unboxed to bool. A nil or absent result element would make this cast
			// throw NullReferenceException instead of yielding false.
			return ((bool)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderInvoiceAddCommentAsync(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment) {
			// Null user state, so only one such call at a time can be outstanding through this
			// overload.
			this.salesOrderInvoiceAddCommentAsync(sessionId, invoiceIncrementId, comment, email, includeComment, null);
		}
		
		/// <remarks/>
		public void salesOrderInvoiceAddCommentAsync(string sessionId, string invoiceIncrementId, string comment, string email, string includeComment, object userState) {
			if ((this.salesOrderInvoiceAddCommentOperationCompleted == null)) {
				// Bound to the add-comment handler for invoices.
				this.salesOrderInvoiceAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceAddCommentOperationCompleted);
			}
			// Parameter order matches salesOrderInvoiceAddComment exactly.
			this.InvokeAsync("salesOrderInvoiceAddComment", new object[] {
						sessionId,
						invoiceIncrementId,
						comment,
						email,
						includeComment}, this.salesOrderInvoiceAddCommentOperationCompleted, userState);
		}
		
		/// <summary>
		/// Forwards the base completion data to salesOrderInvoiceAddCommentCompleted subscribers.
		/// </summary>
		private void OnsalesOrderInvoiceAddCommentOperationCompleted(object arg) {
			if ((this.salesOrderInvoiceAddCommentCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderInvoiceAddCommentCompleted(this, new salesOrderInvoiceAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public bool salesOrderInvoiceCapture(string sessionId, string invoiceIncrementId) {
			// If this name string matched a different method's name, the request would silently
			// run that other remote operation with the same two arguments.
			object[] results = this.Invoke("salesOrderInvoiceCapture", new object[] {
						sessionId,
						invoiceIncrementId});
			// Unboxing to bool, as in add comment, so an absent result throws rather than reading
			// as false.
			return ((bool)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderInvoiceCaptureAsync(string sessionId, string invoiceIncrementId) {
			this.salesOrderInvoiceCaptureAsync(sessionId, invoiceIncrementId, null);
		}
		
		/// <remarks/>
		public void salesOrderInvoiceCaptureAsync(string sessionId, string invoiceIncrementId, object userState) {
			if ((this.salesOrderInvoiceCaptureOperationCompleted == null)) {
				// Bound to the capture handler, so capture completions never reach the void or
				// cancel events.
				this.salesOrderInvoiceCaptureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCaptureOperationCompleted);
			}
			this.InvokeAsync("salesOrderInvoiceCapture", new object[] {
						sessionId,
						invoiceIncrementId}, this.salesOrderInvoiceCaptureOperationCompleted, userState);
		}
		
		private void OnsalesOrderInvoiceCaptureOperationCompleted(object arg) {
			if ((this.salesOrderInvoiceCaptureCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderInvoiceCaptureCompleted(this, new salesOrderInvoiceCaptureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public bool salesOrderInvoiceVoid(string sessionId, string invoiceIncrementId) {
			// Sends the void operation with the same two positional arguments as capture.
			object[] results = this.Invoke("salesOrderInvoiceVoid", new object[] {
						sessionId,
						invoiceIncrementId});
			// The bool comes straight from the service reply.
			return ((bool)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderInvoiceVoidAsync(string sessionId, string invoiceIncrementId) {
			this.salesOrderInvoiceVoidAsync(sessionId, invoiceIncrementId, null);
		}
		
		/// <remarks/>
		public void salesOrderInvoiceVoidAsync(string sessionId, string invoiceIncrementId, object userState) {
			if ((this.salesOrderInvoiceVoidOperationCompleted == null)) {
				// One delegate instance is reused for every void call made through this proxy.
				this.salesOrderInvoiceVoidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceVoidOperationCompleted);
			}
			this.InvokeAsync("salesOrderInvoiceVoid", new object[] {
						sessionId,
						invoiceIncrementId}, this.salesOrderInvoiceVoidOperationCompleted, userState);
		}
		
		private void OnsalesOrderInvoiceVoidOperationCompleted(object arg) {
			if ((this.salesOrderInvoiceVoidCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderInvoiceVoidCompleted(this, new salesOrderInvoiceVoidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public bool salesOrderInvoiceCancel(string sessionId, string invoiceIncrementId) {
			// Sends the cancel operation for the given invoice increment id.
			object[] results = this.Invoke("salesOrderInvoiceCancel", new object[] {
						sessionId,
						invoiceIncrementId});
			// Unboxed from the reply in the same way as capture and void.
			return ((bool)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderInvoiceCancelAsync(string sessionId, string invoiceIncrementId) {
			this.salesOrderInvoiceCancelAsync(sessionId, invoiceIncrementId, null);
		}
		
		/// <remarks/>
		public void salesOrderInvoiceCancelAsync(string sessionId, string invoiceIncrementId, object userState) {
			if ((this.salesOrderInvoiceCancelOperationCompleted == null)) {
				// Bound to the invoice-cancel handler below.
				this.salesOrderInvoiceCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderInvoiceCancelOperationCompleted);
			}
			this.InvokeAsync("salesOrderInvoiceCancel", new object[] {
						sessionId,
						invoiceIncrementId}, this.salesOrderInvoiceCancelOperationCompleted, userState);
		}
		
		private void OnsalesOrderInvoiceCancelOperationCompleted(object arg) {
			if ((this.salesOrderInvoiceCancelCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderInvoiceCancelCompleted(this, new salesOrderInvoiceCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public salesOrderCreditmemoEntity[] salesOrderCreditmemoList(string sessionId, filters filters) {
			// Sends the same filters type as the invoice list, this time to the credit memo
			// listing operation.
			object[] results = this.Invoke("salesOrderCreditmemoList", new object[] {
						sessionId,
						filters});
			// The cast only unwraps the array produced by the deserializer.
			return ((salesOrderCreditmemoEntity[])(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoListAsync(string sessionId, filters filters) {
			this.salesOrderCreditmemoListAsync(sessionId, filters, null);
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoListAsync(string sessionId, filters filters, object userState) {
			if ((this.salesOrderCreditmemoListOperationCompleted == null)) {
				// Bound to the credit-memo list handler.
				this.salesOrderCreditmemoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoListOperationCompleted);
			}
			this.InvokeAsync("salesOrderCreditmemoList", new object[] {
						sessionId,
						filters}, this.salesOrderCreditmemoListOperationCompleted, userState);
		}
		
		private void OnsalesOrderCreditmemoListOperationCompleted(object arg) {
			if ((this.salesOrderCreditmemoListCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderCreditmemoListCompleted(this, new salesOrderCreditmemoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public salesOrderCreditmemoEntity salesOrderCreditmemoInfo(string sessionId, string creditmemoIncrementId) {
			// The credit memo increment id is passed as a string without checks.
			object[] results = this.Invoke("salesOrderCreditmemoInfo", new object[] {
						sessionId,
						creditmemoIncrementId});
			// Returns one entity, which can be null when the reply carries no result element.
			return ((salesOrderCreditmemoEntity)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoInfoAsync(string sessionId, string creditmemoIncrementId) {
			this.salesOrderCreditmemoInfoAsync(sessionId, creditmemoIncrementId, null);
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoInfoAsync(string sessionId, string creditmemoIncrementId, object userState) {
			if ((this.salesOrderCreditmemoInfoOperationCompleted == null)) {
				// Bound to the credit-memo info handler.
				this.salesOrderCreditmemoInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoInfoOperationCompleted);
			}
			this.InvokeAsync("salesOrderCreditmemoInfo", new object[] {
						sessionId,
						creditmemoIncrementId}, this.salesOrderCreditmemoInfoOperationCompleted, userState);
		}
		
		private void OnsalesOrderCreditmemoInfoOperationCompleted(object arg) {
			if ((this.salesOrderCreditmemoInfoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderCreditmemoInfoCompleted(this, new salesOrderCreditmemoInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public string salesOrderCreditmemoCreate(string sessionId, string creditmemoIncrementId, salesOrderCreditmemoData creditmemoData, string comment, int notifyCustomer, int includeComment, string refundToStoreCreditAmount) {
			// Seven values in signature order, with creditmemoData serialized as a nested object
			// in third position.
			object[] results = this.Invoke("salesOrderCreditmemoCreate", new object[] {
						sessionId,
						creditmemoIncrementId,
						creditmemoData,
						comment,
						notifyCustomer,
						includeComment,
						refundToStoreCreditAmount});
			// Returns the service's string reply unchanged.
			return ((string)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoCreateAsync(string sessionId, string creditmemoIncrementId, salesOrderCreditmemoData creditmemoData, string comment, int notifyCustomer, int includeComment, string refundToStoreCreditAmount) {
			// Forwards all seven arguments and a null user state.
			this.salesOrderCreditmemoCreateAsync(sessionId, creditmemoIncrementId, creditmemoData, comment, notifyCustomer, includeComment, refundToStoreCreditAmount, null);
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoCreateAsync(string sessionId, string creditmemoIncrementId, salesOrderCreditmemoData creditmemoData, string comment, int notifyCustomer, int includeComment, string refundToStoreCreditAmount, object userState) {
			if ((this.salesOrderCreditmemoCreateOperationCompleted == null)) {
				this.salesOrderCreditmemoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoCreateOperationCompleted);
			}
			// The array order must stay aligned with salesOrderCreditmemoCreate, because the base
			// class reads that method's parameter metadata.
			this.InvokeAsync("salesOrderCreditmemoCreate", new object[] {
						sessionId,
						creditmemoIncrementId,
						creditmemoData,
						comment,
						notifyCustomer,
						includeComment,
						refundToStoreCreditAmount}, this.salesOrderCreditmemoCreateOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises salesOrderCreditmemoCreateCompleted only when a handler is attached.
		/// </summary>
		private void OnsalesOrderCreditmemoCreateOperationCompleted(object arg) {
			if ((this.salesOrderCreditmemoCreateCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderCreditmemoCreateCompleted(this, new salesOrderCreditmemoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public bool salesOrderCreditmemoAddComment(string sessionId, string creditmemoIncrementId, string comment, int notifyCustomer, int includeComment) {
			// Five values in order, with the two flags sent as integers.
			object[] results = this.Invoke("salesOrderCreditmemoAddComment", new object[] {
						sessionId,
						creditmemoIncrementId,
						comment,
						notifyCustomer,
						includeComment});
			// Unboxed to bool, so an absent result throws NullReferenceException.
			return ((bool)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoAddCommentAsync(string sessionId, string creditmemoIncrementId, string comment, int notifyCustomer, int includeComment) {
			this.salesOrderCreditmemoAddCommentAsync(sessionId, creditmemoIncrementId, comment, notifyCustomer, includeComment, null);
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoAddCommentAsync(string sessionId, string creditmemoIncrementId, string comment, int notifyCustomer, int includeComment, object userState) {
			if ((this.salesOrderCreditmemoAddCommentOperationCompleted == null)) {
				// Bound to the credit-memo add-comment handler.
				this.salesOrderCreditmemoAddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoAddCommentOperationCompleted);
			}
			this.InvokeAsync("salesOrderCreditmemoAddComment", new object[] {
						sessionId,
						creditmemoIncrementId,
						comment,
						notifyCustomer,
						includeComment}, this.salesOrderCreditmemoAddCommentOperationCompleted, userState);
		}
		
		private void OnsalesOrderCreditmemoAddCommentOperationCompleted(object arg) {
			if ((this.salesOrderCreditmemoAddCommentCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderCreditmemoAddCommentCompleted(this, new salesOrderCreditmemoAddCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public bool salesOrderCreditmemoCancel(string sessionId, string creditmemoIncrementId) {
			// Sends only the session and credit memo ids.
			object[] results = this.Invoke("salesOrderCreditmemoCancel", new object[] {
						sessionId,
						creditmemoIncrementId});
			// The bool comes from the reply and is unboxed.
			return ((bool)(results[0]));
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoCancelAsync(string sessionId, string creditmemoIncrementId) {
			this.salesOrderCreditmemoCancelAsync(sessionId, creditmemoIncrementId, null);
		}
		
		/// <remarks/>
		public void salesOrderCreditmemoCancelAsync(string sessionId, string creditmemoIncrementId, object userState) {
			if ((this.salesOrderCreditmemoCancelOperationCompleted == null)) {
				// Bound to the credit-memo cancel handler.
				this.salesOrderCreditmemoCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsalesOrderCreditmemoCancelOperationCompleted);
			}
			this.InvokeAsync("salesOrderCreditmemoCancel", new object[] {
						sessionId,
						creditmemoIncrementId}, this.salesOrderCreditmemoCancelOperationCompleted, userState);
		}
		
		private void OnsalesOrderCreditmemoCancelOperationCompleted(object arg) {
			if ((this.salesOrderCreditmemoCancelCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.salesOrderCreditmemoCancelCompleted(this, new salesOrderCreditmemoCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public catalogInventoryStockItemEntity[] catalogInventoryStockItemList(string sessionId, string[] products) {
			// Products travel as a string array in one request, and the service replies with one
			// array of stock entities for them.
			object[] results = this.Invoke("catalogInventoryStockItemList", new object[] {
						sessionId,
						products});
			// The deserializer already typed this array, so the cast only unwraps it.
			return ((catalogInventoryStockItemEntity[])(results[0]));
		}
		
		/// <remarks/>
		public void catalogInventoryStockItemListAsync(string sessionId, string[] products) {
			this.catalogInventoryStockItemListAsync(sessionId, products, null);
		}
		
		/// <remarks/>
		public void catalogInventoryStockItemListAsync(string sessionId, string[] products, object userState) {
			if ((this.catalogInventoryStockItemListOperationCompleted == null)) {
				// Bound to the stock-list handler.
				this.catalogInventoryStockItemListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogInventoryStockItemListOperationCompleted);
			}
			this.InvokeAsync("catalogInventoryStockItemList", new object[] {
						sessionId,
						products}, this.catalogInventoryStockItemListOperationCompleted, userState);
		}
		
		private void OncatalogInventoryStockItemListOperationCompleted(object arg) {
			if ((this.catalogInventoryStockItemListCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.catalogInventoryStockItemListCompleted(this, new catalogInventoryStockItemListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[global::System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Dalmenix_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
		[return: global::System.Xml.Serialization.SoapElementAttribute("result")]
		public int catalogInventoryStockItemUpdate(string sessionId, string product, catalogInventoryStockItemUpdateEntity data) {
			// Sends one product identifier and one update entity per call. Updating several
			// products takes one call each.
			object[] results = this.Invoke("catalogInventoryStockItemUpdate", new object[] {
						sessionId,
						product,
						data});
			// The int reply is unboxed, so an absent result throws instead of reading as zero.
			return ((int)(results[0]));
		}
		
		/// <remarks/>
		public void catalogInventoryStockItemUpdateAsync(string sessionId, string product, catalogInventoryStockItemUpdateEntity data) {
			this.catalogInventoryStockItemUpdateAsync(sessionId, product, data, null);
		}
		
		/// <remarks/>
		public void catalogInventoryStockItemUpdateAsync(string sessionId, string product, catalogInventoryStockItemUpdateEntity data, object userState) {
			if ((this.catalogInventoryStockItemUpdateOperationCompleted == null)) {
				// Bound to the stock-update handler below.
				this.catalogInventoryStockItemUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogInventoryStockItemUpdateOperationCompleted);
			}
			// Arguments are given in the same order as catalogInventoryStockItemUpdate: session,
			// product, then data.
			this.InvokeAsync("catalogInventoryStockItemUpdate", new object[] {
						sessionId,
						product,
						data}, this.catalogInventoryStockItemUpdateOperationCompleted, userState);
		}
		
		/// <summary>
		/// The last handler follows the same pattern as the others and raises
		/// catalogInventoryStockItemUpdateCompleted only if it has subscribers.
		/// </summary>
		private void OncatalogInventoryStockItemUpdateOperationCompleted(object arg) {
			if ((this.catalogInventoryStockItemUpdateCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.catalogInventoryStockItemUpdateCompleted(this, new catalogInventoryStockItemUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
	}	
}
