/*
 * Calls remote RPC-encoded SOAP operations (fWSCadastraPerfil, fWSCadastraCategoria,
 * fWSCadastraMarca, fWSCadastraProduto) and declares completion events for many more operations on
 * the same proxy. Each operation follows one pattern: a synchronous method packs its arguments
 * into an object array in signature order, calls Invoke and unpacks the reply, where slot 0 is the
 * returned status and slot 1 the ref id written back. Two Async overloads forward to InvokeAsync
 * with a SendOrPostCallback that is created on first use and cached in a field. A private handler
 * then wraps the framework's InvokeCompletedEventArgs in the operation's own args and raises its
 * Completed event. pid_loja, plogin and psenha travel as arguments on every call, so calls need no
 * set order or prior session.
 */
#pragma warning disable 1591

namespace lormero.Negocio.ws_Tray {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Informacao))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(InformacaoSimples))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DadosBuscaLista))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DadosBuscaListaVendas))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ProdutoPreco))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DadosListaProdutos))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ProdutosRelacionados))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ProdutosKit))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DadosListaDesejos))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Chaves))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(StatusPedidos))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Pagamentos))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Parcela_pedido))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Item_pedido))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Cliente))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Endereco))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DadoExtra))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(EnderecoCliente))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ClienteSemDadosPedido))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FormaPagamento))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ClienteAvancado))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ClienteSemDadosPedidoAvancado))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(EnderecoClienteComId))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(GrupoImposto))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RelacionamentoImposto))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Categoria))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(NotaFiscalPedido))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DadosNotaFiscal))]
    public partial class TrayWebServicewsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraPerfilwsdl#fWSCadastraPerfil", RequestNamespace="urn:fWSCadastraPerfilwsdl", ResponseNamespace="urn:fWSCadastraPerfilwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraPerfil([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_perfil, string descricao, string ativo) {
            // Invoke binds the array to this method's parameters by position, not by name, so the
            // order here must match the signature exactly. A SOAP fault from the server is thrown
            // as an exception from this call, which leaves the caller's id_perfil untouched.
            object[] results = this.Invoke("fWSCadastraPerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil,
                        descricao,
                        ativo});
            // The reply array holds the return value first, then each ref or out parameter in
            // declaration order, so results[1] is id_perfil as sent back by the server. The
            // caller's variable is overwritten even when the server echoes the same value.
            id_perfil = ((string)(results[1]));
            // The status element comes back as a string. If the reply carries no value, the cast
            // yields null rather than throwing, so callers must handle a null status.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSCadastraPerfilAsync(string pid_loja, string plogin, string psenha, string id_perfil, string descricao, string ativo) {
            // Forwards with a null userState, so handlers cannot tell two overlapping calls made
            // through this overload apart. Here id_perfil is passed by value, and the server's id
            // is available only in the completed event's results.
            this.fWSCadastraPerfilAsync(pid_loja, plogin, psenha, id_perfil, descricao, ativo, null);
        }
        
        /// <remarks/>
        public void fWSCadastraPerfilAsync(string pid_loja, string plogin, string psenha, string id_perfil, string descricao, string ativo, object userState) {
            // The callback delegate is built once per instance and kept in this field, so later
            // async calls for this operation reuse it instead of allocating a new one.
            if ((this.fWSCadastraPerfilOperationCompleted == null)) {
                this.fWSCadastraPerfilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraPerfilOperationCompleted);
            }
            // InvokeAsync returns at once. The callback runs later, through the synchronization
            // context captured when the call started, and receives the results, error,
            // cancellation flag and userState of this call.
            this.InvokeAsync("fWSCadastraPerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_perfil,
                        descricao,
                        ativo}, this.fWSCadastraPerfilOperationCompleted, userState);
        }
        
        // This is the only place the fWSCadastraPerfil completion event is raised; the synchronous
        // path never raises it.
        private void OnfWSCadastraPerfilOperationCompleted(object arg) {
            // With no subscriber, the reply is dropped silently, including any error.
            if ((this.fWSCadastraPerfilCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs, which is why the
                // object argument can be cast directly.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are copied unchanged into the operation-specific args, so a
                // handler sees the raw results array next to any error or cancellation and should
                // check Error before reading results.
                this.fWSCadastraPerfilCompleted(this, new fWSCadastraPerfilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraCategoriawsdl#fWSCadastraCategoria", RequestNamespace="urn:fWSCadastraCategoriawsdl", ResponseNamespace="urn:fWSCadastraCategoriawsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraCategoria([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_categoria, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_categoriapai, string descricao, string ativo) {
            // Seven values in signature order. Because values bind by position, swapping
            // id_categoria and id_categoriapai here would send the parent id as the category id
            // without any error.
            object[] results = this.Invoke("fWSCadastraCategoria", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_categoria,
                        id_categoriapai,
                        descricao,
                        ativo});
            // id_categoria is the only ref parameter, so it alone is written back from results[1].
            // id_categoriapai is passed by value and is never updated from the reply.
            id_categoria = ((string)(results[1]));
            // Same status handling as the other operations: slot 0 of the reply, null if the
            // server returns no value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSCadastraCategoriaAsync(string pid_loja, string plogin, string psenha, string id_categoria, string id_categoriapai, string descricao, string ativo) {
            // Forwards with a null userState. id_categoria is by value on the async path, and the
            // server's id arrives only through the completed event.
            this.fWSCadastraCategoriaAsync(pid_loja, plogin, psenha, id_categoria, id_categoriapai, descricao, ativo, null);
        }
        
        /// <remarks/>
        public void fWSCadastraCategoriaAsync(string pid_loja, string plogin, string psenha, string id_categoria, string id_categoriapai, string descricao, string ativo, object userState) {
            // Created once per instance and shared by every async fWSCadastraCategoria call on
            // this proxy.
            if ((this.fWSCadastraCategoriaOperationCompleted == null)) {
                this.fWSCadastraCategoriaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraCategoriaOperationCompleted);
            }
            // Argument order matches the synchronous method, so the server receives the same seven
            // positional values either way.
            this.InvokeAsync("fWSCadastraCategoria", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_categoria,
                        id_categoriapai,
                        descricao,
                        ativo}, this.fWSCadastraCategoriaOperationCompleted, userState);
        }
        
        // Raises fWSCadastraCategoriaCompleted for each finished async call; the synchronous
        // method never reaches this.
        private void OnfWSCadastraCategoriaOperationCompleted(object arg) {
            // Without a handler, results and errors of the async call are discarded.
            if ((this.fWSCadastraCategoriaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler gets the raw results array plus Error, Cancelled and UserState. It
                // should check Error before reading results, which are not meaningful when the
                // call failed.
                this.fWSCadastraCategoriaCompleted(this, new fWSCadastraCategoriaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraMarcawsdl#fWSCadastraMarca", RequestNamespace="urn:fWSCadastraMarcawsdl", ResponseNamespace="urn:fWSCadastraMarcawsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraMarca([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_marca, string descricao, string ativo) {
            // Six positional values, laid out like fWSCadastraPerfil but with id_marca in the ref
            // slot.
            object[] results = this.Invoke("fWSCadastraMarca", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_marca,
                        descricao,
                        ativo});
            // results[1] carries id_marca back from the server and overwrites the caller's
            // variable.
            id_marca = ((string)(results[1]));
            // The status string from slot 0 is returned as is; no check is made on its content
            // here.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSCadastraMarcaAsync(string pid_loja, string plogin, string psenha, string id_marca, string descricao, string ativo) {
            // Forwards with a null userState; id_marca is by value, so the returned id is read
            // from the completed event instead.
            this.fWSCadastraMarcaAsync(pid_loja, plogin, psenha, id_marca, descricao, ativo, null);
        }
        
        /// <remarks/>
        public void fWSCadastraMarcaAsync(string pid_loja, string plogin, string psenha, string id_marca, string descricao, string ativo, object userState) {
            // The cached callback is created lazily on the first async fWSCadastraMarca call.
            if ((this.fWSCadastraMarcaOperationCompleted == null)) {
                this.fWSCadastraMarcaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraMarcaOperationCompleted);
            }
            // Queues the request and returns without waiting; completion is reported only through
            // the cached callback.
            this.InvokeAsync("fWSCadastraMarca", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_marca,
                        descricao,
                        ativo}, this.fWSCadastraMarcaOperationCompleted, userState);
        }
        
        // Bridges the framework completion into fWSCadastraMarcaCompleted.
        private void OnfWSCadastraMarcaOperationCompleted(object arg) {
            // No subscriber means the outcome, including failures, goes unobserved.
            if ((this.fWSCadastraMarcaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework args one to one, leaving interpretation of the results array
                // to the handler.
                this.fWSCadastraMarcaCompleted(this, new fWSCadastraMarcaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraProdutowsdl#fWSCadastraProduto", RequestNamespace="urn:fWSCadastraProdutowsdl", ResponseNamespace="urn:fWSCadastraProdutowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraProduto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_produto, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_marca, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_fornecedor, string cod_referencia, string descricao, string descricao_curta, string custo, string moeda_custo_aux, string custo_auxiliar, string preco, string peso_cubico, string peso, string disponivel, Informacao[] informacao, string garantia, string disponibilidade, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string estoque, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string estoque_minimo, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string prazo_entrega, string frete_desconto, string destaque, string data_cadastro, string info_preco, string ativo) {
            // Twenty-seven values in signature order, including the Informacao array, which is
            // serialized as an encoded SOAP array using the element types the class declares
            // through its SoapInclude attributes. Fields marked DataType integer, such as estoque
            // and prazo_entrega, are sent typed as integer, so their strings should hold integer
            // text.
            object[] results = this.Invoke("fWSCadastraProduto", new object[] {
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
                        ativo});
            // Only id_produto is a ref parameter, so it is the only value written back. Other
            // fields such as estoque or preco are sent but never updated from the reply.
            id_produto = ((string)(results[1]));
            // Returns the server's status string from slot 0, or null if the reply carries no
            // value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSCadastraProdutoAsync(string pid_loja, string plogin, string psenha, string id_produto, string id_marca, string id_fornecedor, string cod_referencia, string descricao, string descricao_curta, string custo, string moeda_custo_aux, string custo_auxiliar, string preco, string peso_cubico, string peso, string disponivel, Informacao[] informacao, string garantia, string disponibilidade, string estoque, string estoque_minimo, string prazo_entrega, string frete_desconto, string destaque, string data_cadastro, string info_preco, string ativo) {
            // Forwards all twenty-seven values unchanged, adding a null userState, to the overload
            // that takes a userState. id_produto is by value on this path, so the returned id must
            // be read from the completed event's results.
            this.fWSCadastraProdutoAsync(pid_loja, plogin, psenha, id_produto, id_marca, id_fornecedor, cod_referencia, descricao, descricao_curta, custo, moeda_custo_aux, custo_auxiliar, preco, peso_cubico, peso, disponivel, informacao, garantia, disponibilidade, estoque, estoque_minimo, prazo_entrega, frete_desconto, destaque, data_cadastro, info_preco, ativo, null);
        }
        
        /// <remarks/>
        public event fWSImportaClientePorIdAvancadoCompletedEventHandler fWSImportaClientePorIdAvancadoCompleted;
        
        /// <remarks/>
        public event fWSImportaClientePorEmailCompletedEventHandler fWSImportaClientePorEmailCompleted;
        
        /// <remarks/>
        public event fWSImportaClientePorEmailAvancadoCompletedEventHandler fWSImportaClientePorEmailAvancadoCompleted;
        
        /// <remarks/>
        public event fWSImportaClientePorCPFCompletedEventHandler fWSImportaClientePorCPFCompleted;
        
        /// <remarks/>
        public event fWSImportaClientePorCPFAvancadoCompletedEventHandler fWSImportaClientePorCPFAvancadoCompleted;
        
        /// <remarks/>
        public event fWSImportaClientePorCNPJCompletedEventHandler fWSImportaClientePorCNPJCompleted;
        
        /// <remarks/>
        public event fWSImportaClientePorCNPJAvancadoCompletedEventHandler fWSImportaClientePorCNPJAvancadoCompleted;
        
        /// <remarks/>
        public event fWSImportaClientePorPedidoAvancadoCompletedEventHandler fWSImportaClientePorPedidoAvancadoCompleted;
        
        /// <remarks/>
        public event fWSImportaPedidosCompletedEventHandler fWSImportaPedidosCompleted;
        
        /// <remarks/>
        public event fWSImportaPedidoPorIdCompletedEventHandler fWSImportaPedidoPorIdCompleted;
        
        /// <remarks/>
        public event fWSImportaItensPedidosCompletedEventHandler fWSImportaItensPedidosCompleted;
        
        /// <remarks/>
        public event fWSImportaItensPedidoPorIdCompletedEventHandler fWSImportaItensPedidoPorIdCompleted;
        
        /// <remarks/>
        public event fWSImportaParcelasPedidosCompletedEventHandler fWSImportaParcelasPedidosCompleted;
        
        /// <remarks/>
        public event fWSImportaParcelasPedidoPorIdCompletedEventHandler fWSImportaParcelasPedidoPorIdCompleted;
        
        /// <remarks/>
        public event fWSAtualizaPrecoProdutoCompletedEventHandler fWSAtualizaPrecoProdutoCompleted;
        
        /// <remarks/>
        public event fWSAtualizaProdutoDisponivelCompletedEventHandler fWSAtualizaProdutoDisponivelCompleted;
        
        /// <remarks/>
        public event fWSAtualizaEstoqueProdutoCompletedEventHandler fWSAtualizaEstoqueProdutoCompleted;
        
        /// <remarks/>
        public event fWSAtualizaStatusPedidosCompletedEventHandler fWSAtualizaStatusPedidosCompleted;
        
        /// <remarks/>
        public event fWSChavesLojasCompletedEventHandler fWSChavesLojasCompleted;
        
        /// <remarks/>
        public event fWSAtualizaListaToDoCompletedEventHandler fWSAtualizaListaToDoCompleted;
        
        /// <remarks/>
        public event fWSConsultaStatusPedidoCompletedEventHandler fWSConsultaStatusPedidoCompleted;
        
        /// <remarks/>
        public event fWSConcultaStatusPedidoCompletedEventHandler fWSConcultaStatusPedidoCompleted;
        
        /// <remarks/>
        public event fWSCadastraCompreJuntoCompletedEventHandler fWSCadastraCompreJuntoCompleted;
        
        /// <remarks/>
        public event fWSCadastraCompreJuntoAvancadoCompletedEventHandler fWSCadastraCompreJuntoAvancadoCompleted;
        
        /// <remarks/>
        public event fWSRelacionaProdutoCompletedEventHandler fWSRelacionaProdutoCompleted;
        
        /// <remarks/>
        public event fWSCadastraListaDesejosCompletedEventHandler fWSCadastraListaDesejosCompleted;
        
        /// <remarks/>
        public event fWSCadastraListaProdutosCompletedEventHandler fWSCadastraListaProdutosCompleted;
        
        /// <remarks/>
        public event fWSExcluiListaDesejosCompletedEventHandler fWSExcluiListaDesejosCompleted;
        
        /// <remarks/>
        public event fWSExcluirProdutoListaCompletedEventHandler fWSExcluirProdutoListaCompleted;
        
        /// <remarks/>
        public event fWSExportaPagamentosPedidoCompletedEventHandler fWSExportaPagamentosPedidoCompleted;
        
        /// <remarks/>
        public event fWSBuscavendaListasCompletedEventHandler fWSBuscavendaListasCompleted;
        
        /// <remarks/>
        public event fWSBuscaListasCompletedEventHandler fWSBuscaListasCompleted;
        
        /// <remarks/>
        public event fWSImportaListasDesejoCompletedEventHandler fWSImportaListasDesejoCompleted;
        
        /// <remarks/>
        public event fWSDadosRecursosExtrasCompletedEventHandler fWSDadosRecursosExtrasCompleted;
        
        /// <remarks/>
        public event fWSRelacionaClientePerfilCompletedEventHandler fWSRelacionaClientePerfilCompleted;
        
        /// <remarks/>
        public event fWSCadastraListaPrecoCompletedEventHandler fWSCadastraListaPrecoCompleted;
        
        /// <remarks/>
        public event fWSCadastraCamposGrupoImpostoCompletedEventHandler fWSCadastraCamposGrupoImpostoCompleted;
        
        /// <remarks/>
        public event fWSCadastraGrupoImpostoCompletedEventHandler fWSCadastraGrupoImpostoCompleted;
        
        /// <remarks/>
        public event fWSRelacionaImpostoCompletedEventHandler fWSRelacionaImpostoCompleted;
        
        /// <remarks/>
        public event fWSConvertePedidoComissaoCompletedEventHandler fWSConvertePedidoComissaoCompleted;
        
        /// <remarks/>
        public event fWSImportaGradePorCodReferenciaCompletedEventHandler fWSImportaGradePorCodReferenciaCompleted;
        
        /// <remarks/>
        public event fWSImportaCategoriaPorDescricaoCompletedEventHandler fWSImportaCategoriaPorDescricaoCompleted;
        
        /// <remarks/>
        public event fWSImportaNotaFiscalPedidoCompletedEventHandler fWSImportaNotaFiscalPedidoCompleted;
        
        /// <remarks/>
        public event fWSCadastraNotaFiscalPedidoCompletedEventHandler fWSCadastraNotaFiscalPedidoCompleted;
    }
}

#pragma warning restore 1591
