/*
 * Exposes remote SOAP RPC operations as client methods on the partial proxy class, each taking
 * pid_loja, plogin and psenha first and then its own values, mostly as strings. An operation
 * appears as a blocking method, one or two Async overloads and a private completion handler. The
 * blocking method calls Invoke and unpacks the returned object array into its return value and any
 * ref or out parameters. The Async overloads start the same exchange through InvokeAsync, which
 * finds the operation's SOAP metadata by the name string, so that string must match the blocking
 * method's name exactly. Each operation caches its SendOrPostCallback in a field the first time it
 * is used, and its handler raises a typed Completed event only when something is subscribed.
 */
namespace lormero.Negocio.ws_Tray {
    public partial class TrayWebServicewsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the fWSCadastraProduto exchange without blocking and returns at once. The 27
        /// values are packed into the array in parameter order, and the base class maps array
        /// positions to the operation's SOAP parts by position, so reordering either the list or
        /// the array silently sends values under the wrong part names. userState comes back
        /// unchanged in the completion args, and CancelAsync uses it to pick this call out.
        /// </summary>
        public void fWSCadastraProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_marca, string id_fornecedor, string cod_referencia, string descricao, string descricao_curta, string custo, string moeda_custo_aux, string custo_auxiliar, string preco, string peso_cubico, string peso, string disponivel, Informacao[] informacao, string garantia, string disponibilidade, string estoque, string estoque_minimo, string prazo_entrega, string frete_desconto, string destaque, string data_cadastro, string info_preco, string ativo, object userState) {
            // The delegate is built only on the first async call for this operation and is then
            // kept in the field, so later calls reuse the same instance. Every call of this
            // operation on the instance therefore reaches the same handler.
            if ((this.fWSCadastraProdutoOperationCompleted == null)) {
                this.fWSCadastraProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraProdutoOperationCompleted);
            }
            // When the exchange ends, whether it succeeds, fails with a SOAP fault or is
            // cancelled, the cached callback receives an InvokeCompletedEventArgs. It is posted
            // through the synchronization context captured at this call, so with a UI context the
            // handler runs on the calling thread.
            this.InvokeAsync("fWSCadastraProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        id_marca,
                        id_fornecedor,
                        cod_referencia,
                        descricao,
                        descricao_curta,
                        custo,
                        moeda_custo_aux,
                        custo_auxiliar,
                        preco,
                        peso_cubico,
                        peso,
                        disponivel,
                        informacao,
                        garantia,
                        disponibilidade,
                        estoque,
                        estoque_minimo,
                        prazo_entrega,
                        frete_desconto,
                        destaque,
                        data_cadastro,
                        info_preco,
                        ativo}, this.fWSCadastraProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the framework's untyped completion object into
        /// fWSCadastraProdutoCompletedEventArgs. With no handler attached to
        /// fWSCadastraProdutoCompleted, the result and any error are dropped here with nothing else
        /// reporting them.
        /// </summary>
        private void OnfWSCadastraProdutoOperationCompleted(object arg) {
            if ((this.fWSCadastraProdutoCompleted != null)) {
                // The cast holds because the base class hands InvokeCompletedEventArgs to
                // callbacks registered through InvokeAsync. Results, when present, has the same
                // layout the blocking form would unpack, with the return element at index 0.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are passed through as received, so a subscriber
                // must check Error and Cancelled before reading results. The sender is this proxy
                // instance.
                this.fWSCadastraProdutoCompleted(this, new fWSCadastraProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC-style SOAP with its own request and response namespace. The response value is read
        /// from an element named return, and pid_loja and id_produto are typed xsd:integer on the
        /// wire even though they are strings here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaProdutoPorIDwsdl#fWSImportaProdutoPorID", RequestNamespace="urn:fWSImportaProdutoPorIDwsdl", ResponseNamespace="urn:fWSImportaProdutoPorIDwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ImportaProdutoPorIDArray fWSImportaProdutoPorID([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_produto) {
            // Invoke blocks until the response arrives and throws on a SOAP fault or transport
            // failure. The caller therefore gets either the cast result or an exception.
            object[] results = this.Invoke("fWSImportaProdutoPorID", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto});
            // Index 0 holds the return element. This operation has no ref or out parameters, so no
            // other index is read.
            return ((ImportaProdutoPorIDArray)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so completion args for calls made this way carry null as
        /// UserState and cannot be told apart by it.
        /// </summary>
        public void fWSImportaProdutoPorIDAsync(string pid_loja, string plogin, string psenha, string id_produto) {
            this.fWSImportaProdutoPorIDAsync(pid_loja, plogin, psenha, id_produto, null);
        }
        
        /// <summary>
        /// The four values go in the same order as in the blocking fWSImportaProdutoPorID above,
        /// whose SOAP attributes the base class finds through the name string.
        /// </summary>
        public void fWSImportaProdutoPorIDAsync(string pid_loja, string plogin, string psenha, string id_produto, object userState) {
            // Fills the cached callback field only once, as in the other Async overloads.
            if ((this.fWSImportaProdutoPorIDOperationCompleted == null)) {
                this.fWSImportaProdutoPorIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaProdutoPorIDOperationCompleted);
            }
            // The ImportaProdutoPorIDArray result is not returned here. It arrives later as
            // element 0 of the results carried by fWSImportaProdutoPorIDCompletedEventArgs.
            this.InvokeAsync("fWSImportaProdutoPorID", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto}, this.fWSImportaProdutoPorIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSImportaProdutoPorIDCompleted only when a handler is attached; otherwise the
        /// completion is ignored.
        /// </summary>
        private void OnfWSImportaProdutoPorIDOperationCompleted(object arg) {
            if ((this.fWSImportaProdutoPorIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaProdutoPorIDCompleted(this, new fWSImportaProdutoPorIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return element is named id_produto and typed xsd:integer, so the string result is
        /// that value. The remaining response parts fill the ref cod_referencia and the sixteen out
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaProdutoPorCodReferenciawsdl#fWSImportaProdutoPorCodReferencia", RequestNamespace="urn:fWSImportaProdutoPorCodReferenciawsdl", ResponseNamespace="urn:fWSImportaProdutoPorCodReferenciawsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("id_produto", DataType="integer")]
        public string fWSImportaProdutoPorCodReferencia([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, ref string cod_referencia, out string id_marca, out string descricao, out string descricao_curta, out string custo, out string preco, out string peso_cubico, out string peso, out string disponivel, out string informacao, out string garantia, out string disponibilidade, out string estoque, out string estoque_minimo, out string destaque, out string data_cadastro, out string info_preco) {
            // Only the three leading inputs and the ref cod_referencia are sent. Out parameters
            // carry nothing in the request, which is why the array has four entries while the
            // signature has twenty.
            object[] results = this.Invoke("fWSImportaProdutoPorCodReferencia", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cod_referencia});
            // Results follow the declaration order of the ref and out parameters after the return
            // value. Index 1 is cod_referencia as echoed by the service, and indices 2 through 17
            // are the sixteen out values, eighteen entries in all. Inserting or reordering a
            // parameter means renumbering every index below, or values land in the wrong variable.
            // The caller's cod_referencia is replaced by the service's value.
            cod_referencia = ((string)(results[1]));
            id_marca = ((string)(results[2]));
            descricao = ((string)(results[3]));
            descricao_curta = ((string)(results[4]));
            custo = ((string)(results[5]));
            preco = ((string)(results[6]));
            peso_cubico = ((string)(results[7]));
            peso = ((string)(results[8]));
            disponivel = ((string)(results[9]));
            // informacao comes back as a single string here, unlike the Informacao[] array that
            // fWSCadastraProdutoAsync sends.
            informacao = ((string)(results[10]));
            garantia = ((string)(results[11]));
            disponibilidade = ((string)(results[12]));
            estoque = ((string)(results[13]));
            estoque_minimo = ((string)(results[14]));
            destaque = ((string)(results[15]));
            data_cadastro = ((string)(results[16]));
            info_preco = ((string)(results[17]));
            // By this point every out parameter has been assigned, as C# requires on each normal
            // exit. When Invoke throws, none of the assignments above run, and the caller sees
            // only the exception.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload below.
        /// </summary>
        public void fWSImportaProdutoPorCodReferenciaAsync(string pid_loja, string plogin, string psenha, string cod_referencia) {
            this.fWSImportaProdutoPorCodReferenciaAsync(pid_loja, plogin, psenha, cod_referencia, null);
        }
        
        /// <summary>
        /// This form has no ref or out parameters, so cod_referencia is sent as a plain input. The
        /// echoed reference and the sixteen out values arrive only through the completion args'
        /// results, at the same indices 1 to 17 the blocking form reads.
        /// </summary>
        public void fWSImportaProdutoPorCodReferenciaAsync(string pid_loja, string plogin, string psenha, string cod_referencia, object userState) {
            if ((this.fWSImportaProdutoPorCodReferenciaOperationCompleted == null)) {
                this.fWSImportaProdutoPorCodReferenciaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaProdutoPorCodReferenciaOperationCompleted);
            }
            this.InvokeAsync("fWSImportaProdutoPorCodReferencia", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cod_referencia}, this.fWSImportaProdutoPorCodReferenciaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion in fWSImportaProdutoPorCodReferenciaCompletedEventArgs when a
        /// subscriber exists.
        /// </summary>
        private void OnfWSImportaProdutoPorCodReferenciaOperationCompleted(object arg) {
            if ((this.fWSImportaProdutoPorCodReferenciaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaProdutoPorCodReferenciaCompleted(this, new fWSImportaProdutoPorCodReferenciaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The status element is the string return. id_produto is a ref parameter typed
        /// xsd:integer: the caller's value is sent, then replaced by the service's.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraProdutoSimpleswsdl#fWSCadastraProdutoSimples", RequestNamespace="urn:fWSCadastraProdutoSimpleswsdl", ResponseNamespace="urn:fWSCadastraProdutoSimpleswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraProdutoSimples([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, string cod_referencia, string descricao, InformacaoSimples[] informacao, string preco, string peso, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string estoque, string data_cadastro, string ativo) {
            // Twelve values in signature order. The InformacaoSimples[] array sits seventh, and
            // estoque and id_produto travel as xsd:integer.
            object[] results = this.Invoke("fWSCadastraProdutoSimples", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        cod_referencia,
                        descricao,
                        informacao,
                        preco,
                        peso,
                        estoque,
                        data_cadastro,
                        ativo});
            // Overwrites the caller's id_produto with the service's value from index 1. A caller
            // that passes an id and reads it afterwards sees what the service returned, not
            // necessarily what it sent.
            id_produto = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSCadastraProdutoSimplesAsync(string pid_loja, string plogin, string psenha, string id_produto, string cod_referencia, string descricao, InformacaoSimples[] informacao, string preco, string peso, string estoque, string data_cadastro, string ativo) {
            this.fWSCadastraProdutoSimplesAsync(pid_loja, plogin, psenha, id_produto, cod_referencia, descricao, informacao, preco, peso, estoque, data_cadastro, ativo, null);
        }
        
        /// <summary>
        /// The ref id_produto becomes a plain input here. The id the service sends back is
        /// available only as Results[1] in fWSCadastraProdutoSimplesCompletedEventArgs.
        /// </summary>
        public void fWSCadastraProdutoSimplesAsync(string pid_loja, string plogin, string psenha, string id_produto, string cod_referencia, string descricao, InformacaoSimples[] informacao, string preco, string peso, string estoque, string data_cadastro, string ativo, object userState) {
            if ((this.fWSCadastraProdutoSimplesOperationCompleted == null)) {
                this.fWSCadastraProdutoSimplesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraProdutoSimplesOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraProdutoSimples", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        cod_referencia,
                        descricao,
                        informacao,
                        preco,
                        peso,
                        estoque,
                        data_cadastro,
                        ativo}, this.fWSCadastraProdutoSimplesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSCadastraProdutoSimplesCompleted when subscribed; otherwise the status and
        /// returned id are lost.
        /// </summary>
        private void OnfWSCadastraProdutoSimplesOperationCompleted(object arg) {
            if ((this.fWSCadastraProdutoSimplesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraProdutoSimplesCompleted(this, new fWSCadastraProdutoSimplesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Two distinct parameters: id_caracterisitica is sent as input, and id_caracteristica is
        /// received as an out value. Both are typed xsd:integer and have separate names in the
        /// signature and in the SOAP message.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraCaracteristicawsdl#fWSCadastraCaracteristica", RequestNamespace="urn:fWSCadastraCaracteristicawsdl", ResponseNamespace="urn:fWSCadastraCaracteristicawsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraCaracteristica([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_caracterisitica, string descricao, string ativo, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id_caracteristica) {
            // Six inputs in signature order. The out parameter is not part of the request.
            object[] results = this.Invoke("fWSCadastraCaracteristica", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_caracterisitica,
                        descricao,
                        ativo});
            // The received id_caracteristica is at index 1 and status at index 0.
            id_caracteristica = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSCadastraCaracteristicaAsync(string pid_loja, string plogin, string psenha, string id_caracterisitica, string descricao, string ativo) {
            this.fWSCadastraCaracteristicaAsync(pid_loja, plogin, psenha, id_caracterisitica, descricao, ativo, null);
        }
        
        /// <summary>
        /// With no out parameter in this form, the received id_caracteristica reaches subscribers
        /// as Results[1].
        /// </summary>
        public void fWSCadastraCaracteristicaAsync(string pid_loja, string plogin, string psenha, string id_caracterisitica, string descricao, string ativo, object userState) {
            if ((this.fWSCadastraCaracteristicaOperationCompleted == null)) {
                this.fWSCadastraCaracteristicaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraCaracteristicaOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraCaracteristica", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_caracterisitica,
                        descricao,
                        ativo}, this.fWSCadastraCaracteristicaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSCadastraCaracteristicaCompleted only when a handler is attached.
        /// </summary>
        private void OnfWSCadastraCaracteristicaOperationCompleted(object arg) {
            if ((this.fWSCadastraCaracteristicaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraCaracteristicaCompleted(this, new fWSCadastraCaracteristicaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends id_perfil and id_categoria as xsd:integer and gets back status as the return
        /// element and chaves as a string out value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSRelacionaCategPerfilwsdl#fWSRelacionaCategPerfil", RequestNamespace="urn:fWSRelacionaCategPerfilwsdl", ResponseNamespace="urn:fWSRelacionaCategPerfilwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSRelacionaCategPerfil([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_perfil, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_categoria, out string chaves) {
            object[] results = this.Invoke("fWSRelacionaCategPerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil,
                        id_categoria});
            // chaves is read from index 1 and status from index 0, in the same return-then-out
            // layout used throughout.
            chaves = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSRelacionaCategPerfilAsync(string pid_loja, string plogin, string psenha, string id_perfil, string id_categoria) {
            this.fWSRelacionaCategPerfilAsync(pid_loja, plogin, psenha, id_perfil, id_categoria, null);
        }
        
        /// <summary>
        /// Starts fWSRelacionaCategPerfil without blocking. Status and chaves come back together in
        /// the completion args.
        /// </summary>
        public void fWSRelacionaCategPerfilAsync(string pid_loja, string plogin, string psenha, string id_perfil, string id_categoria, object userState) {
            if ((this.fWSRelacionaCategPerfilOperationCompleted == null)) {
                this.fWSRelacionaCategPerfilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaCategPerfilOperationCompleted);
            }
            this.InvokeAsync("fWSRelacionaCategPerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil,
                        id_categoria}, this.fWSRelacionaCategPerfilOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSRelacionaCategPerfilCompleted only when subscribed.
        /// </summary>
        private void OnfWSRelacionaCategPerfilOperationCompleted(object arg) {
            if ((this.fWSRelacionaCategPerfilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSRelacionaCategPerfilCompleted(this, new fWSRelacionaCategPerfilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same layout as fWSRelacionaCategPerfil, with id_caracteristica in the place of
        /// id_categoria. Both ids travel as xsd:integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSRelacionaCaractPerfilwsdl#fWSRelacionaCaractPerfil", RequestNamespace="urn:fWSRelacionaCaractPerfilwsdl", ResponseNamespace="urn:fWSRelacionaCaractPerfilwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSRelacionaCaractPerfil([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_perfil, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_caracteristica, out string chaves) {
            // Five inputs in signature order. chaves is out only and is not sent.
            object[] results = this.Invoke("fWSRelacionaCaractPerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil,
                        id_caracteristica});
            // The string at index 1 fills chaves.
            chaves = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSRelacionaCaractPerfilAsync(string pid_loja, string plogin, string psenha, string id_perfil, string id_caracteristica) {
            this.fWSRelacionaCaractPerfilAsync(pid_loja, plogin, psenha, id_perfil, id_caracteristica, null);
        }
        
        /// <summary>
        /// Starts fWSRelacionaCaractPerfil without blocking and uses its own cached callback field.
        /// </summary>
        public void fWSRelacionaCaractPerfilAsync(string pid_loja, string plogin, string psenha, string id_perfil, string id_caracteristica, object userState) {
            if ((this.fWSRelacionaCaractPerfilOperationCompleted == null)) {
                this.fWSRelacionaCaractPerfilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaCaractPerfilOperationCompleted);
            }
            this.InvokeAsync("fWSRelacionaCaractPerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil,
                        id_caracteristica}, this.fWSRelacionaCaractPerfilOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSRelacionaCaractPerfilCompleted when subscribed.
        /// </summary>
        private void OnfWSRelacionaCaractPerfilOperationCompleted(object arg) {
            if ((this.fWSRelacionaCaractPerfilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSRelacionaCaractPerfilCompleted(this, new fWSRelacionaCaractPerfilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single id_categoria and also a Categoria[] ids_categoria in the same request,
        /// plus id_produto. Status and chaves come back as in the other relation calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSRelacionaCategProdutowsdl#fWSRelacionaCategProduto", RequestNamespace="urn:fWSRelacionaCategProdutowsdl", ResponseNamespace="urn:fWSRelacionaCategProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSRelacionaCategProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_categoria, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_produto, Categoria[] ids_categoria, out string chaves) {
            // The Categoria array goes last, after the integer-typed ids, matching the signature
            // order.
            object[] results = this.Invoke("fWSRelacionaCategProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_categoria,
                        id_produto,
                        ids_categoria});
            // chaves from index 1 and status from index 0.
            chaves = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState; the Categoria array is passed through as given.
        /// </summary>
        public void fWSRelacionaCategProdutoAsync(string pid_loja, string plogin, string psenha, string id_categoria, string id_produto, Categoria[] ids_categoria) {
            this.fWSRelacionaCategProdutoAsync(pid_loja, plogin, psenha, id_categoria, id_produto, ids_categoria, null);
        }
        
        /// <summary>
        /// Starts fWSRelacionaCategProduto without blocking. The array reference is stored in the
        /// packed object array and serialized when the request is sent.
        /// </summary>
        public void fWSRelacionaCategProdutoAsync(string pid_loja, string plogin, string psenha, string id_categoria, string id_produto, Categoria[] ids_categoria, object userState) {
            if ((this.fWSRelacionaCategProdutoOperationCompleted == null)) {
                this.fWSRelacionaCategProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaCategProdutoOperationCompleted);
            }
            this.InvokeAsync("fWSRelacionaCategProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_categoria,
                        id_produto,
                        ids_categoria}, this.fWSRelacionaCategProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSRelacionaCategProdutoCompleted only when a handler is attached.
        /// </summary>
        private void OnfWSRelacionaCategProdutoOperationCompleted(object arg) {
            if ((this.fWSRelacionaCategProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSRelacionaCategProdutoCompleted(this, new fWSRelacionaCategProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends id_produto and id_caracteristica as xsd:integer together with a free string valor.
        /// Status and chaves come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraDadosProdutowsdl#fWSCadastraDadosProduto", RequestNamespace="urn:fWSCadastraDadosProdutowsdl", ResponseNamespace="urn:fWSCadastraDadosProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraDadosProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_produto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_caracteristica, string valor, out string chaves) {
            // Six inputs in signature order.
            object[] results = this.Invoke("fWSCadastraDadosProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        id_caracteristica,
                        valor});
            // chaves from index 1 and status from index 0.
            chaves = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSCadastraDadosProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_caracteristica, string valor) {
            this.fWSCadastraDadosProdutoAsync(pid_loja, plogin, psenha, id_produto, id_caracteristica, valor, null);
        }
        
        /// <summary>
        /// Starts fWSCadastraDadosProduto without blocking.
        /// </summary>
        public void fWSCadastraDadosProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_caracteristica, string valor, object userState) {
            if ((this.fWSCadastraDadosProdutoOperationCompleted == null)) {
                this.fWSCadastraDadosProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraDadosProdutoOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraDadosProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        id_caracteristica,
                        valor}, this.fWSCadastraDadosProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSCadastraDadosProdutoCompleted only when subscribed.
        /// </summary>
        private void OnfWSCadastraDadosProdutoOperationCompleted(object arg) {
            if ((this.fWSCadastraDadosProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraDadosProdutoCompleted(this, new fWSCadastraDadosProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// id_grade is a ref parameter typed xsd:integer: sent with the request and replaced by the
        /// service's value. id_produto and estoque are also integer-typed, and the weights and
        /// prices stay untyped strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraGradeProdutowsdl#fWSCadastraGradeProduto", RequestNamespace="urn:fWSCadastraGradeProdutowsdl", ResponseNamespace="urn:fWSCadastraGradeProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraGradeProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_grade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_produto, string cod_referencia, string peso, string peso_cubico, string custo, string preco, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string estoque, string ativo) {
            // Twelve values, with id_grade fourth, matching the signature.
            object[] results = this.Invoke("fWSCadastraGradeProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_grade,
                        id_produto,
                        cod_referencia,
                        peso,
                        peso_cubico,
                        custo,
                        preco,
                        estoque,
                        ativo});
            // Overwrites the caller's id_grade with the value at index 1. Status is at index 0.
            id_grade = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSCadastraGradeProdutoAsync(string pid_loja, string plogin, string psenha, string id_grade, string id_produto, string cod_referencia, string peso, string peso_cubico, string custo, string preco, string estoque, string ativo) {
            this.fWSCadastraGradeProdutoAsync(pid_loja, plogin, psenha, id_grade, id_produto, cod_referencia, peso, peso_cubico, custo, preco, estoque, ativo, null);
        }
        
        /// <summary>
        /// id_grade is a plain input here; the id the service returns is Results[1] in the
        /// completion args.
        /// </summary>
        public void fWSCadastraGradeProdutoAsync(string pid_loja, string plogin, string psenha, string id_grade, string id_produto, string cod_referencia, string peso, string peso_cubico, string custo, string preco, string estoque, string ativo, object userState) {
            if ((this.fWSCadastraGradeProdutoOperationCompleted == null)) {
                this.fWSCadastraGradeProdutoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraGradeProdutoOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraGradeProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_grade,
                        id_produto,
                        cod_referencia,
                        peso,
                        peso_cubico,
                        custo,
                        preco,
                        estoque,
                        ativo}, this.fWSCadastraGradeProdutoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSCadastraGradeProdutoCompleted only when subscribed.
        /// </summary>
        private void OnfWSCadastraGradeProdutoOperationCompleted(object arg) {
            if ((this.fWSCadastraGradeProdutoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraGradeProdutoCompleted(this, new fWSCadastraGradeProdutoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes id_grade and id_caracteristica as xsd:integer, plus valor and ativo as strings,
        /// and returns status with chaves as an out value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraVariaProdutoswsdl#fWSCadastraVariaProdutos", RequestNamespace="urn:fWSCadastraVariaProdutoswsdl", ResponseNamespace="urn:fWSCadastraVariaProdutoswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraVariaProdutos([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_grade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_caracteristica, string valor, string ativo, out string chaves) {
            // Seven inputs; chaves is not sent.
            object[] results = this.Invoke("fWSCadastraVariaProdutos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_grade,
                        id_caracteristica,
                        valor,
                        ativo});
            // chaves from index 1 and status from index 0.
            chaves = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSCadastraVariaProdutosAsync(string pid_loja, string plogin, string psenha, string id_grade, string id_caracteristica, string valor, string ativo) {
            this.fWSCadastraVariaProdutosAsync(pid_loja, plogin, psenha, id_grade, id_caracteristica, valor, ativo, null);
        }
        
        /// <summary>
        /// Starts fWSCadastraVariaProdutos without blocking.
        /// </summary>
        public void fWSCadastraVariaProdutosAsync(string pid_loja, string plogin, string psenha, string id_grade, string id_caracteristica, string valor, string ativo, object userState) {
            if ((this.fWSCadastraVariaProdutosOperationCompleted == null)) {
                this.fWSCadastraVariaProdutosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraVariaProdutosOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraVariaProdutos", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_grade,
                        id_caracteristica,
                        valor,
                        ativo}, this.fWSCadastraVariaProdutosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSCadastraVariaProdutosCompleted only when subscribed.
        /// </summary>
        private void OnfWSCadastraVariaProdutosOperationCompleted(object arg) {
            if ((this.fWSCadastraVariaProdutosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraVariaProdutosCompleted(this, new fWSCadastraVariaProdutosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// data_inicial and data_final are serialized with DataType date, so only the calendar day
        /// of each DateTime is written and any time of day is dropped. Being value types, both must
        /// always be supplied. id_promocao is a ref parameter sent and replaced.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraPromocaowsdl#fWSCadastraPromocao", RequestNamespace="urn:fWSCadastraPromocaowsdl", ResponseNamespace="urn:fWSCadastraPromocaowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraPromocao([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_promocao, string descricao, [System.Xml.Serialization.SoapElementAttribute(DataType="date")] System.DateTime data_inicial, [System.Xml.Serialization.SoapElementAttribute(DataType="date")] System.DateTime data_final, string ativo) {
            // Eight values in signature order. The two DateTime values are boxed into the object
            // array.
            object[] results = this.Invoke("fWSCadastraPromocao", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_promocao,
                        descricao,
                        data_inicial,
                        data_final,
                        ativo});
            // Overwrites the caller's id_promocao with the service's value at index 1.
            id_promocao = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void fWSCadastraPromocaoAsync(string pid_loja, string plogin, string psenha, string id_promocao, string descricao, System.DateTime data_inicial, System.DateTime data_final, string ativo) {
            this.fWSCadastraPromocaoAsync(pid_loja, plogin, psenha, id_promocao, descricao, data_inicial, data_final, ativo, null);
        }
        
        /// <summary>
        /// id_promocao is a plain input here. The returned id is Results[1] of
        /// fWSCadastraPromocaoCompletedEventArgs, and the dates are still sent as calendar days
        /// only.
        /// </summary>
        public void fWSCadastraPromocaoAsync(string pid_loja, string plogin, string psenha, string id_promocao, string descricao, System.DateTime data_inicial, System.DateTime data_final, string ativo, object userState) {
            if ((this.fWSCadastraPromocaoOperationCompleted == null)) {
                this.fWSCadastraPromocaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraPromocaoOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraPromocao", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_promocao,
                        descricao,
                        data_inicial,
                        data_final,
                        ativo}, this.fWSCadastraPromocaoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises fWSCadastraPromocaoCompleted only when subscribed.
        /// </summary>
        private void OnfWSCadastraPromocaoOperationCompleted(object arg) {
            if ((this.fWSCadastraPromocaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraPromocaoCompleted(this, new fWSCadastraPromocaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Links id_produto and id_promocao, both xsd:integer, with preco_promocao as a plain
        /// string, and returns status with chaves as an out value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSRelacionaPromoProdutowsdl#fWSRelacionaPromoProduto", RequestNamespace="urn:fWSRelacionaPromoProdutowsdl", ResponseNamespace="urn:fWSRelacionaPromoProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSRelacionaPromoProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_produto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_promocao, string preco_promocao, out string chaves) {
            // Six inputs in signature order; chaves is out only.
            object[] results = this.Invoke("fWSRelacionaPromoProduto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_produto,
                        id_promocao,
                        preco_promocao});
            // chaves from index 1 and status from index 0.
            chaves = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null, so completion args for calls made this way
        /// carry a null UserState.
        /// </summary>
        public void fWSRelacionaPromoProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_promocao, string preco_promocao) {
            this.fWSRelacionaPromoProdutoAsync(pid_loja, plogin, psenha, id_produto, id_promocao, preco_promocao, null);
        }
    }
}
