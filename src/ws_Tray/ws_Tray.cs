namespace lormero.Negocio.ws_Tray {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    public partial class TrayWebServicewsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public void fWSDadosRecursosExtrasAsync(string pid_loja, string plogin, string psenha, string id_registro, string entidade, string campo, string valor, object userState) {
            if ((this.fWSDadosRecursosExtrasOperationCompleted == null)) {
                this.fWSDadosRecursosExtrasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSDadosRecursosExtrasOperationCompleted);
            }
            this.InvokeAsync("fWSDadosRecursosExtras", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_registro,
                        entidade,
                        campo,
                        valor}, this.fWSDadosRecursosExtrasOperationCompleted, userState);
        }
        
        private void OnfWSDadosRecursosExtrasOperationCompleted(object arg) {
            if ((this.fWSDadosRecursosExtrasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSDadosRecursosExtrasCompleted(this, new fWSDadosRecursosExtrasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSRelacionaClientePerfilwsdl#fWSRelacionaClientePerfil", RequestNamespace="urn:fWSRelacionaClientePerfilwsdl", ResponseNamespace="urn:fWSRelacionaClientePerfilwsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSRelacionaClientePerfil([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_cliente, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_perfil) {
            object[] results = this.Invoke("fWSRelacionaClientePerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_perfil});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSRelacionaClientePerfilAsync(string pid_loja, string plogin, string psenha, string id_cliente, string id_perfil) {
            this.fWSRelacionaClientePerfilAsync(pid_loja, plogin, psenha, id_cliente, id_perfil, null);
        }
        
        /// <remarks/>
        public void fWSRelacionaClientePerfilAsync(string pid_loja, string plogin, string psenha, string id_cliente, string id_perfil, object userState) {
            if ((this.fWSRelacionaClientePerfilOperationCompleted == null)) {
                this.fWSRelacionaClientePerfilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaClientePerfilOperationCompleted);
            }
            this.InvokeAsync("fWSRelacionaClientePerfil", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_cliente,
                        id_perfil}, this.fWSRelacionaClientePerfilOperationCompleted, userState);
        }
        
        private void OnfWSRelacionaClientePerfilOperationCompleted(object arg) {
            if ((this.fWSRelacionaClientePerfilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSRelacionaClientePerfilCompleted(this, new fWSRelacionaClientePerfilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraListaPrecowsdl#fWSCadastraListaPreco", RequestNamespace="urn:fWSCadastraListaPrecowsdl", ResponseNamespace="urn:fWSCadastraListaPrecowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraListaPreco([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_lista, string nome_lista, ProdutoPreco[] id_produtos_precos) {
            object[] results = this.Invoke("fWSCadastraListaPreco", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_lista,
                        nome_lista,
                        id_produtos_precos});
            id_lista = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSCadastraListaPrecoAsync(string pid_loja, string plogin, string psenha, string id_lista, string nome_lista, ProdutoPreco[] id_produtos_precos) {
            this.fWSCadastraListaPrecoAsync(pid_loja, plogin, psenha, id_lista, nome_lista, id_produtos_precos, null);
        }
        
        /// <remarks/>
        public void fWSCadastraListaPrecoAsync(string pid_loja, string plogin, string psenha, string id_lista, string nome_lista, ProdutoPreco[] id_produtos_precos, object userState) {
            if ((this.fWSCadastraListaPrecoOperationCompleted == null)) {
                this.fWSCadastraListaPrecoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraListaPrecoOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraListaPreco", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_lista,
                        nome_lista,
                        id_produtos_precos}, this.fWSCadastraListaPrecoOperationCompleted, userState);
        }
        
        private void OnfWSCadastraListaPrecoOperationCompleted(object arg) {
            if ((this.fWSCadastraListaPrecoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraListaPrecoCompleted(this, new fWSCadastraListaPrecoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraCamposGrupoImpostowsdl#fWSCadastraCamposGrupoImposto", RequestNamespace="urn:fWSCadastraCamposGrupoImpostowsdl", ResponseNamespace="urn:fWSCadastraCamposGrupoImpostowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraCamposGrupoImposto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_campo, string nome_campo, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string tipo_campo, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string valor_cliente_loja, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string tipo_valor_campo) {
            object[] results = this.Invoke("fWSCadastraCamposGrupoImposto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_campo,
                        nome_campo,
                        tipo_campo,
                        valor_cliente_loja,
                        tipo_valor_campo});
            id_campo = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSCadastraCamposGrupoImpostoAsync(string pid_loja, string plogin, string psenha, string id_campo, string nome_campo, string tipo_campo, string valor_cliente_loja, string tipo_valor_campo) {
            this.fWSCadastraCamposGrupoImpostoAsync(pid_loja, plogin, psenha, id_campo, nome_campo, tipo_campo, valor_cliente_loja, tipo_valor_campo, null);
        }
        
        /// <remarks/>
        public void fWSCadastraCamposGrupoImpostoAsync(string pid_loja, string plogin, string psenha, string id_campo, string nome_campo, string tipo_campo, string valor_cliente_loja, string tipo_valor_campo, object userState) {
            if ((this.fWSCadastraCamposGrupoImpostoOperationCompleted == null)) {
                this.fWSCadastraCamposGrupoImpostoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraCamposGrupoImpostoOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraCamposGrupoImposto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_campo,
                        nome_campo,
                        tipo_campo,
                        valor_cliente_loja,
                        tipo_valor_campo}, this.fWSCadastraCamposGrupoImpostoOperationCompleted, userState);
        }
        
        private void OnfWSCadastraCamposGrupoImpostoOperationCompleted(object arg) {
            if ((this.fWSCadastraCamposGrupoImpostoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraCamposGrupoImpostoCompleted(this, new fWSCadastraCamposGrupoImpostoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraGrupoImpostowsdl#fWSCadastraGrupoImposto", RequestNamespace="urn:fWSCadastraGrupoImpostowsdl", ResponseNamespace="urn:fWSCadastraGrupoImpostowsdl")]
        public void fWSCadastraGrupoImposto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_grupo, string nome_grupo, string icms_grupo, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string status, GrupoImposto[] dados_grupo) {
            object[] results = this.Invoke("fWSCadastraGrupoImposto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_grupo,
                        nome_grupo,
                        icms_grupo,
                        status,
                        dados_grupo});
            id_grupo = ((string)(results[0]));
            status = ((string)(results[1]));
        }
        
        /// <remarks/>
        public void fWSCadastraGrupoImpostoAsync(string pid_loja, string plogin, string psenha, string id_grupo, string nome_grupo, string icms_grupo, string status, GrupoImposto[] dados_grupo) {
            this.fWSCadastraGrupoImpostoAsync(pid_loja, plogin, psenha, id_grupo, nome_grupo, icms_grupo, status, dados_grupo, null);
        }
        
        /// <remarks/>
        public void fWSCadastraGrupoImpostoAsync(string pid_loja, string plogin, string psenha, string id_grupo, string nome_grupo, string icms_grupo, string status, GrupoImposto[] dados_grupo, object userState) {
            if ((this.fWSCadastraGrupoImpostoOperationCompleted == null)) {
                this.fWSCadastraGrupoImpostoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraGrupoImpostoOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraGrupoImposto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_grupo,
                        nome_grupo,
                        icms_grupo,
                        status,
                        dados_grupo}, this.fWSCadastraGrupoImpostoOperationCompleted, userState);
        }
        
        private void OnfWSCadastraGrupoImpostoOperationCompleted(object arg) {
            if ((this.fWSCadastraGrupoImpostoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraGrupoImpostoCompleted(this, new fWSCadastraGrupoImpostoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSRelacionaImpostowsdl#fWSRelacionaImposto", RequestNamespace="urn:fWSRelacionaImpostowsdl", ResponseNamespace="urn:fWSRelacionaImpostowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSRelacionaImposto([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string grupo_id, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string tipo_id, RelacionamentoImposto[] ids_relacionamento, [System.Xml.Serialization.SoapElementAttribute("grupo_id")] out RelacionamentoImposto[] grupo_id1) {
            object[] results = this.Invoke("fWSRelacionaImposto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        grupo_id,
                        tipo_id,
                        ids_relacionamento});
            grupo_id1 = ((RelacionamentoImposto[])(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSRelacionaImpostoAsync(string pid_loja, string plogin, string psenha, string grupo_id, string tipo_id, RelacionamentoImposto[] ids_relacionamento) {
            this.fWSRelacionaImpostoAsync(pid_loja, plogin, psenha, grupo_id, tipo_id, ids_relacionamento, null);
        }
        
        /// <remarks/>
        public void fWSRelacionaImpostoAsync(string pid_loja, string plogin, string psenha, string grupo_id, string tipo_id, RelacionamentoImposto[] ids_relacionamento, object userState) {
            if ((this.fWSRelacionaImpostoOperationCompleted == null)) {
                this.fWSRelacionaImpostoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSRelacionaImpostoOperationCompleted);
            }
            this.InvokeAsync("fWSRelacionaImposto", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        grupo_id,
                        tipo_id,
                        ids_relacionamento}, this.fWSRelacionaImpostoOperationCompleted, userState);
        }
        
        private void OnfWSRelacionaImpostoOperationCompleted(object arg) {
            if ((this.fWSRelacionaImpostoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSRelacionaImpostoCompleted(this, new fWSRelacionaImpostoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSConvertePedidoComissaowsdl#fWSConvertePedidoComissao", RequestNamespace="urn:fWSConvertePedidoComissaowsdl", ResponseNamespace="urn:fWSConvertePedidoComissaowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSConvertePedidoComissao([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_pedido) {
            object[] results = this.Invoke("fWSConvertePedidoComissao", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            id_pedido = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSConvertePedidoComissaoAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            this.fWSConvertePedidoComissaoAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
        
        /// <remarks/>
        public void fWSConvertePedidoComissaoAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            if ((this.fWSConvertePedidoComissaoOperationCompleted == null)) {
                this.fWSConvertePedidoComissaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSConvertePedidoComissaoOperationCompleted);
            }
            this.InvokeAsync("fWSConvertePedidoComissao", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSConvertePedidoComissaoOperationCompleted, userState);
        }
        
        private void OnfWSConvertePedidoComissaoOperationCompleted(object arg) {
            if ((this.fWSConvertePedidoComissaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSConvertePedidoComissaoCompleted(this, new fWSConvertePedidoComissaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaGradePorCodReferenciawsdl#fWSImportaGradePorCodReferencia", RequestNamespace="urn:fWSImportaGradePorCodReferenciawsdl", ResponseNamespace="urn:fWSImportaGradePorCodReferenciawsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("id_grade", DataType="integer")]
        public string fWSImportaGradePorCodReferencia([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, string cod_referencia, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id_produto) {
            object[] results = this.Invoke("fWSImportaGradePorCodReferencia", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cod_referencia});
            id_produto = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaGradePorCodReferenciaAsync(string pid_loja, string plogin, string psenha, string cod_referencia) {
            this.fWSImportaGradePorCodReferenciaAsync(pid_loja, plogin, psenha, cod_referencia, null);
        }
        
        /// <remarks/>
        public void fWSImportaGradePorCodReferenciaAsync(string pid_loja, string plogin, string psenha, string cod_referencia, object userState) {
            if ((this.fWSImportaGradePorCodReferenciaOperationCompleted == null)) {
                this.fWSImportaGradePorCodReferenciaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaGradePorCodReferenciaOperationCompleted);
            }
            this.InvokeAsync("fWSImportaGradePorCodReferencia", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        cod_referencia}, this.fWSImportaGradePorCodReferenciaOperationCompleted, userState);
        }
        
        private void OnfWSImportaGradePorCodReferenciaOperationCompleted(object arg) {
            if ((this.fWSImportaGradePorCodReferenciaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaGradePorCodReferenciaCompleted(this, new fWSImportaGradePorCodReferenciaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaCategoriaPorDescricaowsdl#fWSImportaCategoriaPorDescricao", RequestNamespace="urn:fWSImportaCategoriaPorDescricaowsdl", ResponseNamespace="urn:fWSImportaCategoriaPorDescricaowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("id_categoria", DataType="integer")]
        public string fWSImportaCategoriaPorDescricao([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] ref string id_categoriapai, string descricao) {
            object[] results = this.Invoke("fWSImportaCategoriaPorDescricao", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_categoriapai,
                        descricao});
            id_categoriapai = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaCategoriaPorDescricaoAsync(string pid_loja, string plogin, string psenha, string id_categoriapai, string descricao) {
            this.fWSImportaCategoriaPorDescricaoAsync(pid_loja, plogin, psenha, id_categoriapai, descricao, null);
        }
        
        /// <remarks/>
        public void fWSImportaCategoriaPorDescricaoAsync(string pid_loja, string plogin, string psenha, string id_categoriapai, string descricao, object userState) {
            if ((this.fWSImportaCategoriaPorDescricaoOperationCompleted == null)) {
                this.fWSImportaCategoriaPorDescricaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaCategoriaPorDescricaoOperationCompleted);
            }
            this.InvokeAsync("fWSImportaCategoriaPorDescricao", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_categoriapai,
                        descricao}, this.fWSImportaCategoriaPorDescricaoOperationCompleted, userState);
        }
        
        private void OnfWSImportaCategoriaPorDescricaoOperationCompleted(object arg) {
            if ((this.fWSImportaCategoriaPorDescricaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaCategoriaPorDescricaoCompleted(this, new fWSImportaCategoriaPorDescricaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSImportaNotaFiscalPedidowsdl#fWSImportaNotaFiscalPedido", RequestNamespace="urn:fWSImportaNotaFiscalPedidowsdl", ResponseNamespace="urn:fWSImportaNotaFiscalPedidowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("dados_nota_fiscal")]
        public NotaFiscalPedido[] fWSImportaNotaFiscalPedido([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_pedido) {
            object[] results = this.Invoke("fWSImportaNotaFiscalPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido});
            return ((NotaFiscalPedido[])(results[0]));
        }
        
        /// <remarks/>
        public void fWSImportaNotaFiscalPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido) {
            this.fWSImportaNotaFiscalPedidoAsync(pid_loja, plogin, psenha, id_pedido, null);
        }
        
        /// <remarks/>
        public void fWSImportaNotaFiscalPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido, object userState) {
            if ((this.fWSImportaNotaFiscalPedidoOperationCompleted == null)) {
                this.fWSImportaNotaFiscalPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSImportaNotaFiscalPedidoOperationCompleted);
            }
            this.InvokeAsync("fWSImportaNotaFiscalPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido}, this.fWSImportaNotaFiscalPedidoOperationCompleted, userState);
        }
        
        private void OnfWSImportaNotaFiscalPedidoOperationCompleted(object arg) {
            if ((this.fWSImportaNotaFiscalPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSImportaNotaFiscalPedidoCompleted(this, new fWSImportaNotaFiscalPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:fWSCadastraNotaFiscalPedidowsdl#fWSCadastraNotaFiscalPedido", RequestNamespace="urn:fWSCadastraNotaFiscalPedidowsdl", ResponseNamespace="urn:fWSCadastraNotaFiscalPedidowsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("status")]
        public string fWSCadastraNotaFiscalPedido([System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string pid_loja, string plogin, string psenha, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] string id_pedido, DadosNotaFiscal[] dados_nota_fiscal, [System.Xml.Serialization.SoapElementAttribute(DataType="integer")] out string id_nota_fiscal) {
            object[] results = this.Invoke("fWSCadastraNotaFiscalPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido,
                        dados_nota_fiscal});
            id_nota_fiscal = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void fWSCadastraNotaFiscalPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido, DadosNotaFiscal[] dados_nota_fiscal) {
            this.fWSCadastraNotaFiscalPedidoAsync(pid_loja, plogin, psenha, id_pedido, dados_nota_fiscal, null);
        }
        
        /// <remarks/>
        public void fWSCadastraNotaFiscalPedidoAsync(string pid_loja, string plogin, string psenha, string id_pedido, DadosNotaFiscal[] dados_nota_fiscal, object userState) {
            if ((this.fWSCadastraNotaFiscalPedidoOperationCompleted == null)) {
                this.fWSCadastraNotaFiscalPedidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfWSCadastraNotaFiscalPedidoOperationCompleted);
            }
            this.InvokeAsync("fWSCadastraNotaFiscalPedido", new object[] {
                        pid_loja,
                        plogin,
                        psenha,
                        id_pedido,
                        dados_nota_fiscal}, this.fWSCadastraNotaFiscalPedidoOperationCompleted, userState);
        }
        
        private void OnfWSCadastraNotaFiscalPedidoOperationCompleted(object arg) {
            if ((this.fWSCadastraNotaFiscalPedidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fWSCadastraNotaFiscalPedidoCompleted(this, new fWSCadastraNotaFiscalPedidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja-cliente.example/webservice/v2/ws_servidor.php")]
    public class Informacao {
        
        private string tipoNomeField;
        
        private string textoField;

        /// <remarks/>
        public string TipoNome {
            get {
                return this.tipoNomeField;
            }
            set {
                this.tipoNomeField = value;
            }
        }
        
        /// <remarks/>
        public string Texto {
            get {
                return this.textoField;
            }
            set {
                this.textoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja-cliente.example/webservice/v2/ws_servidor.php")]
    public class DadosNotaFiscal {
        
        private string campoField;
        
        private string valorField;
        
        /// <remarks/>
        public string campo {
            get {
                return this.campoField;
            }
            set {
                this.campoField = value;
            }
        }
        
        /// <remarks/>
        public string valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja-cliente.example/webservice/v2/ws_servidor.php")]
    public class NotaFiscalPedido {
        
        private string idField;
        
        private string data_emissaoField;
        
        private string numero_notaField;
        
        private string serie_notaField;
        
        private string valor_notaField;
        
        private string chave_notaField;
        
        private string link_notaField;
        
        private string xml_danfeField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string data_emissao {
            get {
                return this.data_emissaoField;
            }
            set {
                this.data_emissaoField = value;
            }
        }
        
        /// <remarks/>
        public string numero_nota {
            get {
                return this.numero_notaField;
            }
            set {
                this.numero_notaField = value;
            }
        }
        
        /// <remarks/>
        public string serie_nota {
            get {
                return this.serie_notaField;
            }
            set {
                this.serie_notaField = value;
            }
        }
        
        /// <remarks/>
        public string valor_nota {
            get {
                return this.valor_notaField;
            }
            set {
                this.valor_notaField = value;
            }
        }
        
        /// <remarks/>
        public string chave_nota {
            get {
                return this.chave_notaField;
            }
            set {
                this.chave_notaField = value;
            }
        }
        
        /// <remarks/>
        public string link_nota {
            get {
                return this.link_notaField;
            }
            set {
                this.link_notaField = value;
            }
        }
        
        /// <remarks/>
        public string xml_danfe {
            get {
                return this.xml_danfeField;
            }
            set {
                this.xml_danfeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja-cliente.example/webservice/v2/ws_servidor.php")]
    public class RelacionamentoImposto {
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
