/*
 * Client-side wrapper over a set of remote SOAP operations, each exposed as a blocking method and
 * as an event-based asynchronous pair, all built on the base SoapHttpClientProtocol. A blocking
 * method packs its inputs into an object array in its signature's order and passes the array with
 * the operation name to Invoke. It then unpacks the returned array: slot 0 is always the status
 * string, and later slots fill the ref and out parameters in declaration order. Each asynchronous
 * overload without userState forwards null to the full overload. The full overload creates its
 * SendOrPostCallback field once per instance and hands the same argument array to InvokeAsync.
 * When the call ends, that callback repackages the base InvokeCompletedEventArgs into an
 * operation-specific event-args object and raises the matching event only if a handler is
 * attached.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.ComponentModel.Design;
using System.Web.Services;

namespace lormero.Negocio.ws_Tray
{
	public partial class TrayWebServicewsdl : SoapHttpClientProtocol
	{
		/// <summary>
		/// Starts the promotion-link operation without blocking the caller. The six values are sent
		/// in the order listed, and userState is carried unchanged into the completion event, so
		/// the caller can match concurrent requests to their results.
		/// </summary>
		public void fWSRelacionaPromoProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_promocao, string preco_promocao, object userState)
		{
			// The delegate is built only on the first asynchronous call and then reused. The field
			// is shared by every asynchronous call of this operation on this instance.
			if ((this.fWSRelacionaPromoProdutoOperationCompleted == null))
			{
				this.fWSRelacionaPromoProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaPromoProdutoOperationCompleted);
			}
			// The string must name a SOAP-attributed method of this class, because the base class
			// looks up the operation's mapping by this name.
			this.InvokeAsync("fWSRelacionaPromoProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        id_promocao,
                        preco_promocao}, this.fWSRelacionaPromoProdutoOperationCompleted, userState);
		}
		
		/// <summary>
		/// Runs when the asynchronous request ends, whether it succeeded, failed or was cancelled.
		/// The parameter is typed object because that is the signature SendOrPostCallback requires.
		/// </summary>
		private void OnfWSRelacionaPromoProdutoOperationCompleted(object arg)
		{
			// With no handler attached, the outcome, including any error, is dropped without
			// notice.
			if ((this.fWSRelacionaPromoProdutoCompleted != null))
			{
				// The cast relies on InvokeAsync always handing this callback an
				// InvokeCompletedEventArgs; any other argument type would throw
				// InvalidCastException here.
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Results, Error, Cancelled and UserState are passed through as they are. The
				// handler therefore sees the status and any fault only through the new event-args
				// object.
				this.fWSRelacionaPromoProdutoCompleted(this, new fWSRelacionaPromoProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The RPC attribute fixes the SOAP action and the request and response namespaces, so
		/// editing it changes the message on the wire. String parameters marked DataType integer
		/// stay strings in C# but are typed xsd:integer in the message. The DateTime parameters
		/// marked date are sent as xsd:date, so only the date part of each value travels.
		/// </summary>
		[SoapRpcMethod("urn:fWSCadastraClientewsdl#fWSCadastraCliente", RequestNamespace = "urn:fWSCadastraClientewsdl", ResponseNamespace = "urn:fWSCadastraClientewsdl")]
		[return : SoapElement("status")]
		public string fWSCadastraCliente([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] ref string id_cliente, [SoapElement(DataType = "integer")] string id_pais,
		[SoapElement(DataType = "integer")] string id_revenda, string tipo_pessoa, string bloqueado, string nome, string cnpf_cpf, string ie_rg, [SoapElement(DataType = "date")] System.DateTime data_nasc, [SoapElement(DataType = "date")] System.DateTime data_cadastro, string email, string senha, string observacao, string ativo) {
			// RPC encoding pairs values with parameters by position, so this array must follow the
			// signature exactly. id_cliente is sent with its current value because it is a ref
			// parameter.
			object[] results = this.Invoke("fWSCadastraCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_pais,
                        id_revenda,
                        tipo_pessoa,
                        bloqueado,
                        nome,
                        cnpf_cpf,
                        ie_rg,
                        data_nasc,
                        data_cadastro,
                        email,
                        senha,
                        observacao,
                        ativo});
			// Invoke returns the status first and then each ref or out value in declaration order.
			// Slot 1 is therefore id_cliente as the service sent it back, and it replaces the
			// caller's value.
			id_cliente = ((string)(results[1]));
			// A missing status comes through the cast as null rather than throwing.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Convenience overload: the completion event for this call will carry null in UserState.
		/// </summary>
		public void fWSCadastraClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente, string id_pais, string id_revenda, string tipo_pessoa, string bloqueado, string nome, string cnpf_cpf, string ie_rg, System.DateTime data_nasc, System.DateTime data_cadastro, string email, string senha, string observacao, string ativo) {
			this.fWSCadastraClienteAsync(pid_loja, plogin, psenha, id_cliente, id_pais, id_revenda, tipo_pessoa, bloqueado, nome, cnpf_cpf, ie_rg, data_nasc, data_cadastro, email, senha, observacao, ativo, null);
		}
		
		/// <summary>
		/// Asynchronous form of fWSCadastraCliente. Here id_cliente is passed by value, so the id
		/// the service returns reaches the caller only through the completed event's results, never
		/// through a caller variable.
		/// </summary>
		public void fWSCadastraClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente,
		                                    string id_pais, string id_revenda, string tipo_pessoa, string bloqueado, string nome, string cnpf_cpf, string ie_rg, System.DateTime data_nasc, System.DateTime data_cadastro, string email, string senha, string observacao, string ativo, object userState) {
			// Lazy, once-per-instance creation of the completion delegate, as for every operation
			// here.
			if ((this.fWSCadastraClienteOperationCompleted == null)) {
				this.fWSCadastraClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraClienteOperationCompleted);
			}
			// Sends the same seventeen values in the same order as the blocking call. When a
			// parameter is added or moved, both arrays must change together.
			this.InvokeAsync("fWSCadastraCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_pais,
                        id_revenda,
                        tipo_pessoa,
                        bloqueado,
                        nome,
                        cnpf_cpf,
                        ie_rg,
                        data_nasc,
                        data_cadastro,
                        email,
                        senha,
                        observacao,
                        ativo}, this.fWSCadastraClienteOperationCompleted, userState);
		}
		
		/// <summary>
		/// Completion hook for fWSCadastraCliente, reached through the delegate stored at the first
		/// asynchronous call.
		/// </summary>
		private void OnfWSCadastraClienteOperationCompleted(object arg) {
			if ((this.fWSCadastraClienteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The event-args type receives the raw results array; slot 0 holds the status and
				// slot 1 the customer id, as in the blocking call.
				this.fWSCadastraClienteCompleted(this, new fWSCadastraClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// enderecos is out-only, so it is never sent. Only the four inputs go out, and the address
		/// array comes back alongside id_cliente.
		/// </summary>
		[SoapRpcMethod("urn:fWSConsultaEnderecosClientewsdl#fWSConsultaEnderecosCliente", RequestNamespace = "urn:fWSConsultaEnderecosClientewsdl", ResponseNamespace = "urn:fWSConsultaEnderecosClientewsdl")]
		[return: SoapElement("status")]
		public string fWSConsultaEnderecosCliente([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] ref string id_cliente, out EnderecoClienteComId[] enderecos) {
			// id_cliente is included because it is ref; enderecos is left out because it is
			// out-only.
			object[] results = this.Invoke("fWSConsultaEnderecosCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente});
			// Response layout is slot 0 for the status, slot 1 for id_cliente and slot 2 for the
			// address array, following the order of the ref and out parameters.
			id_cliente = ((string)(results[1]));
			// If the response carries no array, the cast leaves enderecos null, so callers
			// iterating it must allow for that.
			enderecos = ((EnderecoClienteComId[])(results[2]));
			// The status is read last only because the out parameters must all be assigned before
			// the method returns.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Forwards with a null userState to the full overload.
		/// </summary>
		public void fWSConsultaEnderecosClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente) {
			this.fWSConsultaEnderecosClienteAsync(pid_loja, plogin, psenha, id_cliente, null);
		}
		
		/// <summary>
		/// The address array is not returned by this method; it arrives in slot 2 of the results
		/// held by the completed event.
		/// </summary>
		public void fWSConsultaEnderecosClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente, object userState) {
			if ((this.fWSConsultaEnderecosClienteOperationCompleted == null)) {
				this.fWSConsultaEnderecosClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSConsultaEnderecosClienteOperationCompleted);
			}
			// Only the four inputs are queued, the same as the blocking form sends.
			this.InvokeAsync("fWSConsultaEnderecosCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente}, this.fWSConsultaEnderecosClienteOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the address-lookup event if subscribed; error and cancellation flags are passed
		/// through without being checked here.
		/// </summary>
		private void OnfWSConsultaEnderecosClienteOperationCompleted(object arg) {
			if ((this.fWSConsultaEnderecosClienteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSConsultaEnderecosClienteCompleted(this, new fWSConsultaEnderecosClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes a profile id rather than a customer id. The available payment forms come back
		/// through the out array, with nothing written back to the inputs.
		/// </summary>
		[SoapRpcMethod("urn:fWSFormasPagamentosDisponiveiswsdl#fWSFormasPagamentosDisponiveis", RequestNamespace = "urn:fWSFormasPagamentosDisponiveiswsdl", ResponseNamespace = "urn:fWSFormasPagamentosDisponiveiswsdl")]
		[return: SoapElement("status")]
		public string fWSFormasPagamentosDisponiveis([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] string id_perfil_cliente, out FormaPagamento[] formas_pagamentos) {
			// formas_pagamentos is out-only and absent from the request.
			object[] results = this.Invoke("fWSFormasPagamentosDisponiveis", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil_cliente});
			// Slot 1 holds the array here because no ref parameter comes before it; a missing
			// array leaves null.
			formas_pagamentos = ((FormaPagamento[])(results[1]));
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSFormasPagamentosDisponiveisAsync(string pid_loja, string plogin, string psenha, string id_perfil_cliente) {
			this.fWSFormasPagamentosDisponiveisAsync(pid_loja, plogin, psenha, id_perfil_cliente, null);
		}
		
		/// <summary>
		/// The result array reaches the caller only through the completed event.
		/// </summary>
		public void fWSFormasPagamentosDisponiveisAsync(string pid_loja, string plogin, string psenha, string id_perfil_cliente, object userState) {
			if ((this.fWSFormasPagamentosDisponiveisOperationCompleted == null)) {
				this.fWSFormasPagamentosDisponiveisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSFormasPagamentosDisponiveisOperationCompleted);
			}
			this.InvokeAsync("fWSFormasPagamentosDisponiveis", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil_cliente}, this.fWSFormasPagamentosDisponiveisOperationCompleted, userState);
		}
		
		/// <summary>
		/// Same dispatch as the other operations: repackage the results and raise the event only
		/// when a handler exists.
		/// </summary>
		private void OnfWSFormasPagamentosDisponiveisOperationCompleted(object arg) {
			if ((this.fWSFormasPagamentosDisponiveisCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSFormasPagamentosDisponiveisCompleted(this, new fWSFormasPagamentosDisponiveisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Both ids are ref parameters, so both are sent and both are overwritten with the values
		/// the service returns.
		/// </summary>
		[SoapRpcMethod("urn:fWSExcluiEnderecoClientewsdl#fWSExcluiEnderecoCliente", RequestNamespace = "urn:fWSExcluiEnderecoClientewsdl", ResponseNamespace = "urn:fWSExcluiEnderecoClientewsdl")]
		[return: SoapElement("status")]
		public string fWSExcluiEnderecoCliente([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] ref string id_cliente, [SoapElement(DataType = "integer")] ref string id_endereco) {
			// Five inputs; the two ref ids take positions 4 and 5 of the request.
			object[] results = this.Invoke("fWSExcluiEnderecoCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_endereco});
			// Slot 1 maps to id_cliente, the first ref parameter in the signature.
			id_cliente = ((string)(results[1]));
			// Slot 2 maps to id_endereco, the second ref parameter; swapping the parameter order
			// in the signature would swap these slots.
			id_endereco = ((string)(results[2]));
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSExcluiEnderecoClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente, string id_endereco) {
			this.fWSExcluiEnderecoClienteAsync(pid_loja, plogin, psenha, id_cliente, id_endereco, null);
		}
		
		/// <summary>
		/// Both ids are passed by value, so any values the service sends back are only in the
		/// completed event's results.
		/// </summary>
		public void fWSExcluiEnderecoClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente,
		                                          string id_endereco, object userState) {
			if ((this.fWSExcluiEnderecoClienteOperationCompleted == null)) {
				this.fWSExcluiEnderecoClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSExcluiEnderecoClienteOperationCompleted);
			}
			this.InvokeAsync("fWSExcluiEnderecoCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_endereco}, this.fWSExcluiEnderecoClienteOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the address-removal event if subscribed.
		/// </summary>
		private void OnfWSExcluiEnderecoClienteOperationCompleted(object arg) {
			if ((this.fWSExcluiEnderecoClienteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSExcluiEnderecoClienteCompleted(this, new fWSExcluiEnderecoClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes the same seventeen values as fWSCadastraCliente plus desconto_revenda,
		/// razao_social and an Endereco array, all sent in one request. Only id_cliente is written
		/// back.
		/// </summary>
		[SoapRpcMethod("urn:fWSCadastraClienteAvancadowsdl#fWSCadastraClienteAvancado", RequestNamespace = "urn:fWSCadastraClienteAvancadowsdl", ResponseNamespace = "urn:fWSCadastraClienteAvancadowsdl")]
		[return: SoapElement("status")]
		public string fWSCadastraClienteAvancado([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] ref string id_cliente,
		[SoapElement(DataType = "integer")] string id_pais, [SoapElement(DataType = "integer")] string id_revenda, string tipo_pessoa, string bloqueado, string nome, string cnpf_cpf, string ie_rg,
		[SoapElement(DataType = "date")] System.DateTime data_nasc, [SoapElement(DataType = "date")] System.DateTime data_cadastro, string email, string senha, string observacao, string ativo,
		string desconto_revenda, string razao_social, Endereco[] enderecos) {
			// Twenty values in signature order; the Endereco array is last and is serialized as
			// part of the request body.
			object[] results = this.Invoke("fWSCadastraClienteAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_pais,
                        id_revenda,
                        tipo_pessoa,
                        bloqueado,
                        nome,
                        cnpf_cpf,
                        ie_rg,
                        data_nasc,
                        data_cadastro,
                        email,
                        senha,
                        observacao,
                        ativo,
                        desconto_revenda,
                        razao_social,
                        enderecos});
			// The address array is input-only, so no changes to it are read back. Only slot 1, the
			// customer id, is taken from the response.
			id_cliente = ((string)(results[1]));
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSCadastraClienteAvancadoAsync(string pid_loja, string plogin, string psenha, string id_cliente, string id_pais, string id_revenda, string tipo_pessoa, string bloqueado, string nome, string cnpf_cpf, string ie_rg, System.DateTime data_nasc, System.DateTime data_cadastro, string email, string senha, string observacao, string ativo, string desconto_revenda, string razao_social, Endereco[] enderecos) {
			this.fWSCadastraClienteAvancadoAsync(pid_loja, plogin, psenha, id_cliente, id_pais, id_revenda, tipo_pessoa, bloqueado, nome, cnpf_cpf, ie_rg, data_nasc, data_cadastro, email, senha, observacao, ativo, desconto_revenda, razao_social, enderecos, null);
		}
		
		/// <summary>
		/// Twenty values, mirrored from the blocking call; the returned customer id is available
		/// only via the completed event.
		/// </summary>
		public void fWSCadastraClienteAvancadoAsync(string pid_loja, string plogin, string psenha, string id_cliente, string id_pais, string id_revenda, string tipo_pessoa, string bloqueado, string nome, string cnpf_cpf, string ie_rg, System.DateTime data_nasc, System.DateTime data_cadastro, string email, string senha, string observacao, string ativo, string desconto_revenda, string razao_social, Endereco[] enderecos, object userState) {
			if ((this.fWSCadastraClienteAvancadoOperationCompleted == null)) {
				this.fWSCadastraClienteAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraClienteAvancadoOperationCompleted);
			}
			this.InvokeAsync("fWSCadastraClienteAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_pais,
                        id_revenda,
                        tipo_pessoa,
                        bloqueado,
                        nome,
                        cnpf_cpf,
                        ie_rg,
                        data_nasc,
                        data_cadastro,
                        email,
                        senha,
                        observacao,
                        ativo,
                        desconto_revenda,
                        razao_social,
                        enderecos}, this.fWSCadastraClienteAvancadoOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the extended-registration event if subscribed.
		/// </summary>
		private void OnfWSCadastraClienteAvancadoOperationCompleted(object arg) {
			if ((this.fWSCadastraClienteAvancadoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSCadastraClienteAvancadoCompleted(this, new fWSCadastraClienteAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Has no ref or out parameter, so the status string is the only output. id_cliente is
		/// integer-typed on the wire, while both phone values are plain strings.
		/// </summary>
		[SoapRpcMethod("urn:fWSCadastraContatosClientewsdl#fWSCadastraContatosCliente", RequestNamespace = "urn:fWSCadastraContatosClientewsdl", ResponseNamespace = "urn:fWSCadastraContatosClientewsdl")]
		[return: SoapElement("status")]
		public string fWSCadastraContatosCliente([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] string id_cliente, string telefone, string telefone_adicional) {
			// Six inputs in signature order.
			object[] results = this.Invoke("fWSCadastraContatosCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        telefone,
                        telefone_adicional});
			// Only slot 0 exists to read, since nothing is written back.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSCadastraContatosClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente, string telefone, string telefone_adicional) {
			this.fWSCadastraContatosClienteAsync(pid_loja, plogin, psenha, id_cliente, telefone, telefone_adicional, null);
		}
		
		/// <summary>
		/// Queues the same six values as the blocking form.
		/// </summary>
		public void fWSCadastraContatosClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente,
		                                            string telefone, string telefone_adicional, object userState) {
			if ((this.fWSCadastraContatosClienteOperationCompleted == null)) {
				this.fWSCadastraContatosClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraContatosClienteOperationCompleted);
			}
			this.InvokeAsync("fWSCadastraContatosCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        telefone,
                        telefone_adicional}, this.fWSCadastraContatosClienteOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the contact-registration event if subscribed.
		/// </summary>
		private void OnfWSCadastraContatosClienteOperationCompleted(object arg) {
			if ((this.fWSCadastraContatosClienteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSCadastraContatosClienteCompleted(this, new fWSCadastraContatosClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// cep is typed xsd:integer on the wire while the other address fields are plain strings.
		/// No id for the created record is returned; the Avancado variant further down returns one
		/// through an out parameter.
		/// </summary>
		[SoapRpcMethod("urn:fWSCadastraEnderecoClientewsdl#fWSCadastraEnderecoCliente", RequestNamespace = "urn:fWSCadastraEnderecoClientewsdl", ResponseNamespace = "urn:fWSCadastraEnderecoClientewsdl")]
		[return: SoapElement("status")]
		public string fWSCadastraEnderecoCliente([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] string id_cliente, string logradouro,
		string numero, string bairro, string complemento, string cidade, string estado, [SoapElement(DataType = "integer")] string cep, string pais, string descricao, string destinatario,
		string tipo_entrega) {
			// Fifteen values in signature order, with numero right after logradouro and descricao
			// near the end.
			object[] results = this.Invoke("fWSCadastraEnderecoCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        logradouro,
                        numero,
                        bairro,
                        complemento,
                        cidade,
                        estado,
                        cep,
                        pais,
                        descricao,
                        destinatario,
                        tipo_entrega});
			// Status only; any id the service may create is not read.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSCadastraEnderecoClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente, string logradouro, string numero, string bairro, string complemento, string cidade, string estado, string cep, string pais, string descricao, string destinatario, string tipo_entrega) {
			this.fWSCadastraEnderecoClienteAsync(pid_loja, plogin, psenha, id_cliente, logradouro, numero, bairro, complemento, cidade, estado, cep, pais, descricao, destinatario, tipo_entrega, null);
		}
		
		/// <summary>
		/// Same fifteen values and order as the blocking call.
		/// </summary>
		public void fWSCadastraEnderecoClienteAsync(string pid_loja, string plogin, string psenha, string id_cliente,
		                                            string logradouro, string numero, string bairro, string complemento, string cidade, string estado, string cep, string pais, string descricao, string destinatario, string tipo_entrega, object userState) {
			if ((this.fWSCadastraEnderecoClienteOperationCompleted == null)) {
				this.fWSCadastraEnderecoClienteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraEnderecoClienteOperationCompleted);
			}
			this.InvokeAsync("fWSCadastraEnderecoCliente", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        logradouro,
                        numero,
                        bairro,
                        complemento,
                        cidade,
                        estado,
                        cep,
                        pais,
                        descricao,
                        destinatario,
                        tipo_entrega}, this.fWSCadastraEnderecoClienteOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the address-registration event if subscribed.
		/// </summary>
		private void OnfWSCadastraEnderecoClienteOperationCompleted(object arg) {
			if ((this.fWSCadastraEnderecoClienteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSCadastraEnderecoClienteCompleted(this, new fWSCadastraEnderecoClienteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The four tipo and parcela fields are integer-typed on the wire, while id_forma_pagamento
		/// and both valor fields are plain strings. Normal and intermediada values travel as
		/// separate parameters in fixed positions.
		/// </summary>
		[SoapRpcMethod("urn:fWSRelacionaDescontoAcrescimoProdutowsdl#fWSRelacionaDescontoAcrescimoProduto", RequestNamespace = "urn:fWSRelacionaDescontoAcrescimoProdutowsdl", ResponseNamespace = "urn:fWSRelacionaDescontoAcrescimoProdutowsdl")]
		[return: SoapElement("status")]
		public string fWSRelacionaDescontoAcrescimoProduto([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] string id_produto, string id_forma_pagamento,
		[SoapElement(DataType = "integer")] string tipo_venda_normal, string valor_venda_normal, [SoapElement(DataType = "integer")] string tipo_venda_intermediada, string valor_venda_intermediada,
		[SoapElement(DataType = "integer")] string parcela_maxima_desconto_normal, [SoapElement(DataType = "integer")] string parcela_maxima_desconto_intermediada) {
			// Eleven values: normal tipo then valor, intermediada tipo then valor, then the two
			// parcela limits. Swapping any of them would pass a value to the wrong field without
			// any error.
			object[] results = this.Invoke("fWSRelacionaDescontoAcrescimoProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        id_forma_pagamento,
                        tipo_venda_normal,
                        valor_venda_normal,
                        tipo_venda_intermediada,
                        valor_venda_intermediada,
                        parcela_maxima_desconto_normal,
                        parcela_maxima_desconto_intermediada});
			// Status only; no parameter is written back.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSRelacionaDescontoAcrescimoProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_forma_pagamento, string tipo_venda_normal, string valor_venda_normal, string tipo_venda_intermediada, string valor_venda_intermediada, string parcela_maxima_desconto_normal, string parcela_maxima_desconto_intermediada) {
			this.fWSRelacionaDescontoAcrescimoProdutoAsync(pid_loja, plogin, psenha, id_produto, id_forma_pagamento, tipo_venda_normal, valor_venda_normal, tipo_venda_intermediada, valor_venda_intermediada, parcela_maxima_desconto_normal, parcela_maxima_desconto_intermediada, null);
		}
		
		/// <summary>
		/// Queues the same eleven values in the same order as the blocking form.
		/// </summary>
		public void fWSRelacionaDescontoAcrescimoProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_forma_pagamento, string tipo_venda_normal,
		                                                      string valor_venda_normal, string tipo_venda_intermediada, string valor_venda_intermediada, string parcela_maxima_desconto_normal, string parcela_maxima_desconto_intermediada, object userState) {
			if ((this.fWSRelacionaDescontoAcrescimoProdutoOperationCompleted == null)) {
				this.fWSRelacionaDescontoAcrescimoProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaDescontoAcrescimoProdutoOperationCompleted);
			}
			this.InvokeAsync("fWSRelacionaDescontoAcrescimoProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        id_forma_pagamento,
                        tipo_venda_normal,
                        valor_venda_normal,
                        tipo_venda_intermediada,
                        valor_venda_intermediada,
                        parcela_maxima_desconto_normal,
                        parcela_maxima_desconto_intermediada}, this.fWSRelacionaDescontoAcrescimoProdutoOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the event if subscribed.
		/// </summary>
		private void OnfWSRelacionaDescontoAcrescimoProdutoOperationCompleted(object arg) {
			if ((this.fWSRelacionaDescontoAcrescimoProdutoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSRelacionaDescontoAcrescimoProdutoCompleted(this, new fWSRelacionaDescontoAcrescimoProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Carries the same address fields as fWSCadastraEnderecoCliente but in another order:
		/// descricao, destinatario and tipo_entrega come before numero, and cep is a plain string
		/// here. The two calls therefore cannot share an argument array. id_endereco is out-only
		/// and is filled from the response.
		/// </summary>
		[SoapRpcMethod("urn:fWSCadastraListaEnderecowsdl#fWSCadastraListaEndereco", RequestNamespace = "urn:fWSCadastraListaEnderecowsdl", ResponseNamespace = "urn:fWSCadastraListaEnderecowsdl")]
		[return: SoapElement("status")]
		public string fWSCadastraListaEndereco([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] string id_cliente, string logradouro, string descricao,
		string destinatario, string tipo_entrega, string numero, string bairro, string complemento, string cidade, string estado, string cep, string pais, [SoapElement(DataType = "integer")] out string id_endereco) {
			// This order follows this method's own signature, not that of
			// fWSCadastraEnderecoCliente, because position decides which field the service reads
			// each value as.
			object[] results = this.Invoke("fWSCadastraListaEndereco", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        logradouro,
                        descricao,
                        destinatario,
                        tipo_entrega,
                        numero,
                        bairro,
                        complemento,
                        cidade,
                        estado,
                        cep,
                        pais});
			// Slot 1 is the address id because no ref parameter comes before the out parameter.
			id_endereco = ((string)(results[1]));
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSCadastraListaEnderecoAsync(string pid_loja, string plogin, string psenha, string id_cliente, string logradouro, string descricao, string destinatario, string tipo_entrega, string numero, string bairro, string complemento, string cidade, string estado, string cep, string pais) {
			this.fWSCadastraListaEnderecoAsync(pid_loja, plogin, psenha, id_cliente, logradouro, descricao, destinatario, tipo_entrega, numero, bairro, complemento, cidade, estado, cep, pais, null);
		}
		
		/// <summary>
		/// The returned address id reaches the caller only through the completed event's results.
		/// </summary>
		public void fWSCadastraListaEnderecoAsync(string pid_loja, string plogin, string psenha, string id_cliente,
		                                          string logradouro, string descricao, string destinatario, string tipo_entrega, string numero, string bairro, string complemento, string cidade, string estado, string cep, string pais, object userState) {
			if ((this.fWSCadastraListaEnderecoOperationCompleted == null)) {
				this.fWSCadastraListaEnderecoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraListaEnderecoOperationCompleted);
			}
			this.InvokeAsync("fWSCadastraListaEndereco", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        logradouro,
                        descricao,
                        destinatario,
                        tipo_entrega,
                        numero,
                        bairro,
                        complemento,
                        cidade,
                        estado,
                        cep,
                        pais}, this.fWSCadastraListaEnderecoOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the address-list registration event if subscribed.
		/// </summary>
		private void OnfWSCadastraListaEnderecoOperationCompleted(object arg) {
			if ((this.fWSCadastraListaEnderecoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSCadastraListaEnderecoCompleted(this, new fWSCadastraListaEnderecoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Inputs and their order match fWSCadastraEnderecoCliente exactly, including the
		/// integer-typed cep. The difference is an id returned through the out parameter.
		/// </summary>
		[SoapRpcMethod("urn:fWSCadastraEnderecoClienteAvancadowsdl#fWSCadastraEnderecoClienteAvancado", RequestNamespace = "urn:fWSCadastraEnderecoClienteAvancadowsdl", ResponseNamespace = "urn:fWSCadastraEnderecoClienteAvancadowsdl")]
		[return: SoapElement("status")]
		public string fWSCadastraEnderecoClienteAvancado([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] string id_cliente,
		string logradouro, string numero, string bairro, string complemento, string cidade, string estado, [SoapElement(DataType = "integer")] string cep, string pais, string descricao,
		string destinatario, string tipo_entrega, [SoapElement(DataType = "integer")] out string id) {
			// Fifteen values; the out parameter id is not part of the request.
			object[] results = this.Invoke("fWSCadastraEnderecoClienteAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        logradouro,
                        numero,
                        bairro,
                        complemento,
                        cidade,
                        estado,
                        cep,
                        pais,
                        descricao,
                        destinatario,
                        tipo_entrega});
			// Slot 1 becomes id, and the status in slot 0 is returned. For example, a response of
			// status followed by an id string yields that id here and the status as the return
			// value.
			id = ((string)(results[1]));
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Null userState overload.
		/// </summary>
		public void fWSCadastraEnderecoClienteAvancadoAsync(string pid_loja, string plogin, string psenha, string id_cliente, string logradouro, string numero, string bairro, string complemento, string cidade, string estado, string cep, string pais, string descricao, string destinatario, string tipo_entrega) {
			this.fWSCadastraEnderecoClienteAvancadoAsync(pid_loja, plogin, psenha, id_cliente, logradouro, numero, bairro, complemento, cidade, estado, cep, pais, descricao, destinatario, tipo_entrega, null);
		}
		
		/// <summary>
		/// Same fifteen values as the blocking call; the id arrives only in the completed event.
		/// </summary>
		public void fWSCadastraEnderecoClienteAvancadoAsync(string pid_loja, string plogin, string psenha,
		                                                    string id_cliente, string logradouro, string numero, string bairro, string complemento, string cidade, string estado, string cep, string pais, string descricao, string destinatario, string tipo_entrega, object userState) {
			if ((this.fWSCadastraEnderecoClienteAvancadoOperationCompleted == null)) {
				this.fWSCadastraEnderecoClienteAvancadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraEnderecoClienteAvancadoOperationCompleted);
			}
			this.InvokeAsync("fWSCadastraEnderecoClienteAvancado", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        logradouro,
                        numero,
                        bairro,
                        complemento,
                        cidade,
                        estado,
                        cep,
                        pais,
                        descricao,
                        destinatario,
                        tipo_entrega}, this.fWSCadastraEnderecoClienteAvancadoOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises the event if subscribed, passing the results array whose slot 1 carries the id.
		/// </summary>
		private void OnfWSCadastraEnderecoClienteAvancadoOperationCompleted(object arg) {
			if ((this.fWSCadastraEnderecoClienteAvancadoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.fWSCadastraEnderecoClienteAvancadoCompleted(this, new fWSCadastraEnderecoClienteAvancadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
	}
}
