namespace lormero.Negocio.ConexaovTex {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConexaovTexSoap", Namespace="http://www.lormero.net/")]
    public class ConexaovTex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback RequestTokenOperationCompleted;
        private System.Threading.SendOrPostCallback CreateProductOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateProductOperationCompleted;
        private System.Threading.SendOrPostCallback CreateSKUOperationCompleted;
        private System.Threading.SendOrPostCallback CreateFileSKUOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateSKUOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateProductStockOperationCompleted;
        private System.Threading.SendOrPostCallback CreateBrandOperationCompleted;
        private System.Threading.SendOrPostCallback CreateCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback SearchProductOperationCompleted;
        private System.Threading.SendOrPostCallback SearchSkuOperationCompleted;
        private System.Threading.SendOrPostCallback SearchSkuByRefIdOperationCompleted;
        private System.Threading.SendOrPostCallback SearchBrandOperationCompleted;
        private System.Threading.SendOrPostCallback SearchCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback SearchAllOrdersOperationCompleted;
        private System.Threading.SendOrPostCallback SearchOrderOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateOrderTrackingStatusOperationCompleted;
        private System.Threading.SendOrPostCallback SearchStockSkuOperationCompleted;
        private System.Threading.SendOrPostCallback OrderInvoiceOperationCompleted;
        private System.Threading.SendOrPostCallback SearchProductSkuOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateInvoiceSendTrackingNumberOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateStatusOrderOperationCompleted;
        private System.Threading.SendOrPostCallback SearchWarehouseOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ConexaovTex() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ConexaovTex_ConexaovTex;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((this.IsLocalFileSystemWebService(base.Url) & (this.useDefaultCredentialsSetExplicitly == false) & (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event RequestTokenCompletedEventHandler RequestTokenCompleted;
        
        /// <remarks/>
        public event CreateProductCompletedEventHandler CreateProductCompleted;
        
        /// <remarks/>
        public event UpdateProductCompletedEventHandler UpdateProductCompleted;
        
        /// <remarks/>
        public event CreateSKUCompletedEventHandler CreateSKUCompleted;
        
        /// <remarks/>
        public event CreateFileSKUCompletedEventHandler CreateFileSKUCompleted;
        
        /// <remarks/>
        public event UpdateSKUCompletedEventHandler UpdateSKUCompleted;
        
        /// <remarks/>
        public event UpdateProductStockCompletedEventHandler UpdateProductStockCompleted;
        
        /// <remarks/>
        public event CreateBrandCompletedEventHandler CreateBrandCompleted;
        
        /// <remarks/>
        public event CreateCategoryCompletedEventHandler CreateCategoryCompleted;
        
        /// <remarks/>
        public event SearchProductCompletedEventHandler SearchProductCompleted;
        
        /// <remarks/>
        public event SearchSkuCompletedEventHandler SearchSkuCompleted;
        
        /// <remarks/>
        public event SearchSkuByRefIdCompletedEventHandler SearchSkuByRefIdCompleted;
        
        /// <remarks/>
        public event SearchBrandCompletedEventHandler SearchBrandCompleted;
        
        /// <remarks/>
        public event SearchCategoryCompletedEventHandler SearchCategoryCompleted;
        
        /// <remarks/>
        public event SearchAllOrdersCompletedEventHandler SearchAllOrdersCompleted;
        
        /// <remarks/>
        public event SearchOrderCompletedEventHandler SearchOrderCompleted;
        
        /// <remarks/>
        public event UpdateOrderTrackingStatusCompletedEventHandler UpdateOrderTrackingStatusCompleted;
        
        /// <remarks/>
        public event SearchStockSkuCompletedEventHandler SearchStockSkuCompleted;
        
        /// <remarks/>
        public event OrderInvoiceCompletedEventHandler OrderInvoiceCompleted;
        
        /// <remarks/>
        public event SearchProductSkuCompletedEventHandler SearchProductSkuCompleted;
        
        /// <remarks/>
        public event UpdateInvoiceSendTrackingNumberCompletedEventHandler UpdateInvoiceSendTrackingNumberCompleted;
        
        /// <remarks/>
        public event UpdateStatusOrderCompletedEventHandler UpdateStatusOrderCompleted;
        
        /// <remarks/>
        public event SearchWarehouseCompletedEventHandler SearchWarehouseCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/RequestToken", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RequestToken(string url, string json) {
            object[] results = this.Invoke("RequestToken", new object[] {
                        url,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RequestTokenAsync(string url, string json) {
            this.RequestTokenAsync(url, json, null);
        }
        
        /// <remarks/>
        public void RequestTokenAsync(string url, string json, object userState) {
            if ((this.RequestTokenOperationCompleted == null)) {
                this.RequestTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestTokenOperationCompleted);
            }
            this.InvokeAsync("RequestToken", new object[] {
                        url,
                        json}, this.RequestTokenOperationCompleted, userState);
        }
        
        private void OnRequestTokenOperationCompleted(object arg) {
            if ((this.RequestTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestTokenCompleted(this, new RequestTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateProduct", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateProduct(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoProdutoPublicado, int codigoProdutoDadoIntegracao, string json) {
            object[] results = this.Invoke("CreateProduct", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoIntegracao,
                        codigoProduto,
                        codigoProdutoPublicado,
                        codigoProdutoDadoIntegracao,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateProductAsync(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoProdutoPublicado, int codigoProdutoDadoIntegracao, string json) {
            this.CreateProductAsync(urlAuth, chaveApi, token, codigoIntegracao, codigoProduto, codigoProdutoPublicado, codigoProdutoDadoIntegracao, json, null);
        }
        
        /// <remarks/>
        public void CreateProductAsync(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoProdutoPublicado, int codigoProdutoDadoIntegracao, string json, object userState) {
            if ((this.CreateProductOperationCompleted == null)) {
                this.CreateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateProductOperationCompleted);
            }
            this.InvokeAsync("CreateProduct", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoIntegracao,
                        codigoProduto,
                        codigoProdutoPublicado,
                        codigoProdutoDadoIntegracao,
                        json}, this.CreateProductOperationCompleted, userState);
        }
        
        private void OnCreateProductOperationCompleted(object arg) {
            if ((this.CreateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateProductCompleted(this, new CreateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateProduct", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateProduct(string urlAuth, string chaveApi, string token, int codigoProdutoPublicado, string json) {
            object[] results = this.Invoke("UpdateProduct", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoProdutoPublicado,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateProductAsync(string urlAuth, string chaveApi, string token, int codigoProdutoPublicado, string json) {
            this.UpdateProductAsync(urlAuth, chaveApi, token, codigoProdutoPublicado, json, null);
        }
        
        /// <remarks/>
        public void UpdateProductAsync(string urlAuth, string chaveApi, string token, int codigoProdutoPublicado, string json, object userState) {
            if ((this.UpdateProductOperationCompleted == null)) {
                this.UpdateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateProductOperationCompleted);
            }
            this.InvokeAsync("UpdateProduct", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoProdutoPublicado,
                        json}, this.UpdateProductOperationCompleted, userState);
        }
        
        private void OnUpdateProductOperationCompleted(object arg) {
            if ((this.UpdateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateProductCompleted(this, new UpdateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateSKU", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateSKU(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoSkuPublicado, int codigoProdutoDadoIntegracao, string json) {
            object[] results = this.Invoke("CreateSKU", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoIntegracao,
                        codigoProduto,
                        codigoSkuPublicado,
                        codigoProdutoDadoIntegracao,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateSKUAsync(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoSkuPublicado, int codigoProdutoDadoIntegracao, string json) {
            this.CreateSKUAsync(urlAuth, chaveApi, token, codigoIntegracao, codigoProduto, codigoSkuPublicado, codigoProdutoDadoIntegracao, json, null);
        }
        
        /// <remarks/>
        public void CreateSKUAsync(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoSkuPublicado, int codigoProdutoDadoIntegracao, string json, object userState) {
            if ((this.CreateSKUOperationCompleted == null)) {
                this.CreateSKUOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSKUOperationCompleted);
            }
            this.InvokeAsync("CreateSKU", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoIntegracao,
                        codigoProduto,
                        codigoSkuPublicado,
                        codigoProdutoDadoIntegracao,
                        json}, this.CreateSKUOperationCompleted, userState);
        }
        
        private void OnCreateSKUOperationCompleted(object arg) {
            if ((this.CreateSKUCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSKUCompleted(this, new CreateSKUCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateFileSKU", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateFileSKU(string urlAuth, string chaveApi, string token, string json, int skuId) {
            object[] results = this.Invoke("CreateFileSKU", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        json,
                        skuId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFileSKUAsync(string urlAuth, string chaveApi, string token, string json, int skuId) {
            this.CreateFileSKUAsync(urlAuth, chaveApi, token, json, skuId, null);
        }
        
        /// <remarks/>
        public void CreateFileSKUAsync(string urlAuth, string chaveApi, string token, string json, int skuId, object userState) {
            if ((this.CreateFileSKUOperationCompleted == null)) {
                this.CreateFileSKUOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFileSKUOperationCompleted);
            }
            this.InvokeAsync("CreateFileSKU", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        json,
                        skuId}, this.CreateFileSKUOperationCompleted, userState);
        }
        
        private void OnCreateFileSKUOperationCompleted(object arg) {
            if ((this.CreateFileSKUCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFileSKUCompleted(this, new CreateFileSKUCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateSKU", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateSKU(string urlAuth, string chaveApi, string token, int codigoSkuPublicado, string json) {
            object[] results = this.Invoke("UpdateSKU", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSKUAsync(string urlAuth, string chaveApi, string token, int codigoSkuPublicado, string json) {
            this.UpdateSKUAsync(urlAuth, chaveApi, token, codigoSkuPublicado, json, null);
        }
        
        /// <remarks/>
        public void UpdateSKUAsync(string urlAuth, string chaveApi, string token, int codigoSkuPublicado, string json, object userState) {
            if ((this.UpdateSKUOperationCompleted == null)) {
                this.UpdateSKUOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSKUOperationCompleted);
            }
            this.InvokeAsync("UpdateSKU", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado,
                        json}, this.UpdateSKUOperationCompleted, userState);
        }
        
        private void OnUpdateSKUOperationCompleted(object arg) {
            if ((this.UpdateSKUCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSKUCompleted(this, new UpdateSKUCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateProductStock", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateProductStock(string urlAuth, string chaveApi, string token, string codigoSkuPublicado, string codigoArmazem, string json) {
            object[] results = this.Invoke("UpdateProductStock", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado,
                        codigoArmazem,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateProductStockAsync(string urlAuth, string chaveApi, string token, string codigoSkuPublicado, string codigoArmazem, string json) {
            this.UpdateProductStockAsync(urlAuth, chaveApi, token, codigoSkuPublicado, codigoArmazem, json, null);
        }
        
        /// <remarks/>
        public void UpdateProductStockAsync(string urlAuth, string chaveApi, string token, string codigoSkuPublicado, string codigoArmazem, string json, object userState) {
            if ((this.UpdateProductStockOperationCompleted == null)) {
                this.UpdateProductStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateProductStockOperationCompleted);
            }
            this.InvokeAsync("UpdateProductStock", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado,
                        codigoArmazem,
                        json}, this.UpdateProductStockOperationCompleted, userState);
        }
        
        private void OnUpdateProductStockOperationCompleted(object arg) {
            if ((this.UpdateProductStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateProductStockCompleted(this, new UpdateProductStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateBrand", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateBrand(string urlAuth, string chaveApi, string token, string json) {
            object[] results = this.Invoke("CreateBrand", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateBrandAsync(string urlAuth, string chaveApi, string token, string json) {
            this.CreateBrandAsync(urlAuth, chaveApi, token, json, null);
        }
        
        /// <remarks/>
        public void CreateBrandAsync(string urlAuth, string chaveApi, string token, string json, object userState) {
            if ((this.CreateBrandOperationCompleted == null)) {
                this.CreateBrandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateBrandOperationCompleted);
            }
            this.InvokeAsync("CreateBrand", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        json}, this.CreateBrandOperationCompleted, userState);
        }
        
        private void OnCreateBrandOperationCompleted(object arg) {
            if ((this.CreateBrandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateBrandCompleted(this, new CreateBrandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/CreateCategory", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateCategory(string urlAuth, string chaveApi, string token, string json) {
            object[] results = this.Invoke("CreateCategory", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateCategoryAsync(string urlAuth, string chaveApi, string token, string json) {
            this.CreateCategoryAsync(urlAuth, chaveApi, token, json, null);
        }
        
        /// <remarks/>
        public void CreateCategoryAsync(string urlAuth, string chaveApi, string token, string json, object userState) {
            if ((this.CreateCategoryOperationCompleted == null)) {
                this.CreateCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCategoryOperationCompleted);
            }
            this.InvokeAsync("CreateCategory", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        json}, this.CreateCategoryOperationCompleted, userState);
        }
        
        private void OnCreateCategoryOperationCompleted(object arg) {
            if ((this.CreateCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCategoryCompleted(this, new CreateCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchProduct", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchProduct(string urlAuth, string chaveApi, string token, int codigoProduto) {
            object[] results = this.Invoke("SearchProduct", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoProduto});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchProductAsync(string urlAuth, string chaveApi, string token, int codigoProduto) {
            this.SearchProductAsync(urlAuth, chaveApi, token, codigoProduto, null);
        }
        
        /// <remarks/>
        public void SearchProductAsync(string urlAuth, string chaveApi, string token, int codigoProduto, object userState) {
            if ((this.SearchProductOperationCompleted == null)) {
                this.SearchProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchProductOperationCompleted);
            }
            this.InvokeAsync("SearchProduct", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoProduto}, this.SearchProductOperationCompleted, userState);
        }
        
        private void OnSearchProductOperationCompleted(object arg) {
            if ((this.SearchProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchProductCompleted(this, new SearchProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchSku", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchSku(string urlAuth, string chaveApi, string token, int codigoSkuPublicado) {
            object[] results = this.Invoke("SearchSku", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchSkuAsync(string urlAuth, string chaveApi, string token, int codigoSkuPublicado) {
            this.SearchSkuAsync(urlAuth, chaveApi, token, codigoSkuPublicado, null);
        }
        
        /// <remarks/>
        public void SearchSkuAsync(string urlAuth, string chaveApi, string token, int codigoSkuPublicado, object userState) {
            if ((this.SearchSkuOperationCompleted == null)) {
                this.SearchSkuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchSkuOperationCompleted);
            }
            this.InvokeAsync("SearchSku", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado}, this.SearchSkuOperationCompleted, userState);
        }
        
        private void OnSearchSkuOperationCompleted(object arg) {
            if ((this.SearchSkuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchSkuCompleted(this, new SearchSkuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchSkuByRefId", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchSkuByRefId(string urlAuth, string chaveApi, string token, string codigoReferencia) {
            object[] results = this.Invoke("SearchSkuByRefId", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoReferencia});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchSkuByRefIdAsync(string urlAuth, string chaveApi, string token, string codigoReferencia) {
            this.SearchSkuByRefIdAsync(urlAuth, chaveApi, token, codigoReferencia, null);
        }
        
        /// <remarks/>
        public void SearchSkuByRefIdAsync(string urlAuth, string chaveApi, string token, string codigoReferencia, object userState) {
            if ((this.SearchSkuByRefIdOperationCompleted == null)) {
                this.SearchSkuByRefIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchSkuByRefIdOperationCompleted);
            }
            this.InvokeAsync("SearchSkuByRefId", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoReferencia}, this.SearchSkuByRefIdOperationCompleted, userState);
        }
        
        private void OnSearchSkuByRefIdOperationCompleted(object arg) {
            if ((this.SearchSkuByRefIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchSkuByRefIdCompleted(this, new SearchSkuByRefIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchBrand", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchBrand(string urlAuth, string chaveApi, string token, int codigoMarca) {
            object[] results = this.Invoke("SearchBrand", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoMarca});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchBrandAsync(string urlAuth, string chaveApi, string token, int codigoMarca) {
            this.SearchBrandAsync(urlAuth, chaveApi, token, codigoMarca, null);
        }
        
        /// <remarks/>
        public void SearchBrandAsync(string urlAuth, string chaveApi, string token, int codigoMarca, object userState) {
            if ((this.SearchBrandOperationCompleted == null)) {
                this.SearchBrandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchBrandOperationCompleted);
            }
            this.InvokeAsync("SearchBrand", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoMarca}, this.SearchBrandOperationCompleted, userState);
        }
        
        private void OnSearchBrandOperationCompleted(object arg) {
            if ((this.SearchBrandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchBrandCompleted(this, new SearchBrandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchCategory", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchCategory(string urlAuth, string chaveApi, string token, int codigoCategoria) {
            object[] results = this.Invoke("SearchCategory", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoCategoria});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchCategoryAsync(string urlAuth, string chaveApi, string token, int codigoCategoria) {
            this.SearchCategoryAsync(urlAuth, chaveApi, token, codigoCategoria, null);
        }
        
        /// <remarks/>
        public void SearchCategoryAsync(string urlAuth, string chaveApi, string token, int codigoCategoria, object userState) {
            if ((this.SearchCategoryOperationCompleted == null)) {
                this.SearchCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchCategoryOperationCompleted);
            }
            this.InvokeAsync("SearchCategory", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoCategoria}, this.SearchCategoryOperationCompleted, userState);
        }
        
        private void OnSearchCategoryOperationCompleted(object arg) {
            if ((this.SearchCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCategoryCompleted(this, new SearchCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchAllOrders", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchAllOrders(string urlAuth, string chaveApi, string token) {
            object[] results = this.Invoke("SearchAllOrders", new object[] {
                        urlAuth,
                        chaveApi,
                        token});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchAllOrdersAsync(string urlAuth, string chaveApi, string token) {
            this.SearchAllOrdersAsync(urlAuth, chaveApi, token, null);
        }
        
        /// <remarks/>
        public void SearchAllOrdersAsync(string urlAuth, string chaveApi, string token, object userState) {
            if ((this.SearchAllOrdersOperationCompleted == null)) {
                this.SearchAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchAllOrdersOperationCompleted);
            }
            this.InvokeAsync("SearchAllOrders", new object[] {
                        urlAuth,
                        chaveApi,
                        token}, this.SearchAllOrdersOperationCompleted, userState);
        }
        
        private void OnSearchAllOrdersOperationCompleted(object arg) {
            if ((this.SearchAllOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchAllOrdersCompleted(this, new SearchAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchOrder", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchOrder(string urlAuth, string chaveApi, string token, string codigoPedido) {
            object[] results = this.Invoke("SearchOrder", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchOrderAsync(string urlAuth, string chaveApi, string token, string codigoPedido) {
            this.SearchOrderAsync(urlAuth, chaveApi, token, codigoPedido, null);
        }
        
        /// <remarks/>
        public void SearchOrderAsync(string urlAuth, string chaveApi, string token, string codigoPedido, object userState) {
            if ((this.SearchOrderOperationCompleted == null)) {
                this.SearchOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOrderOperationCompleted);
            }
            this.InvokeAsync("SearchOrder", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido}, this.SearchOrderOperationCompleted, userState);
        }
        
        private void OnSearchOrderOperationCompleted(object arg) {
            if ((this.SearchOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchOrderCompleted(this, new SearchOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateOrderTrackingStatus", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateOrderTrackingStatus(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json) {
            object[] results = this.Invoke("UpdateOrderTrackingStatus", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido,
                        notaFiscal,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateOrderTrackingStatusAsync(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json) {
            this.UpdateOrderTrackingStatusAsync(urlAuth, chaveApi, token, codigoPedido, notaFiscal, json, null);
        }
        
        /// <remarks/>
        public void UpdateOrderTrackingStatusAsync(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json, object userState) {
            if ((this.UpdateOrderTrackingStatusOperationCompleted == null)) {
                this.UpdateOrderTrackingStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOrderTrackingStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateOrderTrackingStatus", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido,
                        notaFiscal,
                        json}, this.UpdateOrderTrackingStatusOperationCompleted, userState);
        }
        
        private void OnUpdateOrderTrackingStatusOperationCompleted(object arg) {
            if ((this.UpdateOrderTrackingStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateOrderTrackingStatusCompleted(this, new UpdateOrderTrackingStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchStockSku", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchStockSku(string urlAuth, string chaveApi, string token, string codigoSkuPublicado) {
            object[] results = this.Invoke("SearchStockSku", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchStockSkuAsync(string urlAuth, string chaveApi, string token, string codigoSkuPublicado) {
            this.SearchStockSkuAsync(urlAuth, chaveApi, token, codigoSkuPublicado, null);
        }
        
        /// <remarks/>
        public void SearchStockSkuAsync(string urlAuth, string chaveApi, string token, string codigoSkuPublicado, object userState) {
            if ((this.SearchStockSkuOperationCompleted == null)) {
                this.SearchStockSkuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchStockSkuOperationCompleted);
            }
            this.InvokeAsync("SearchStockSku", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoSkuPublicado}, this.SearchStockSkuOperationCompleted, userState);
        }
        
        private void OnSearchStockSkuOperationCompleted(object arg) {
            if ((this.SearchStockSkuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchStockSkuCompleted(this, new SearchStockSkuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/OrderInvoice", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string OrderInvoice(string urlAuth, string chaveApi, string token, string codigoPedido, string json) {
            object[] results = this.Invoke("OrderInvoice", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void OrderInvoiceAsync(string urlAuth, string chaveApi, string token, string codigoPedido, string json) {
            this.OrderInvoiceAsync(urlAuth, chaveApi, token, codigoPedido, json, null);
        }
        
        /// <remarks/>
        public void OrderInvoiceAsync(string urlAuth, string chaveApi, string token, string codigoPedido, string json, object userState) {
            if ((this.OrderInvoiceOperationCompleted == null)) {
                this.OrderInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderInvoiceOperationCompleted);
            }
            this.InvokeAsync("OrderInvoice", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido,
                        json}, this.OrderInvoiceOperationCompleted, userState);
        }
        
        private void OnOrderInvoiceOperationCompleted(object arg) {
            if ((this.OrderInvoiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OrderInvoiceCompleted(this, new OrderInvoiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchProductSku", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchProductSku(string urlAuth, string chaveApi, string token, int codigoProduto) {
            object[] results = this.Invoke("SearchProductSku", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoProduto});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchProductSkuAsync(string urlAuth, string chaveApi, string token, int codigoProduto) {
            this.SearchProductSkuAsync(urlAuth, chaveApi, token, codigoProduto, null);
        }
        
        /// <remarks/>
        public void SearchProductSkuAsync(string urlAuth, string chaveApi, string token, int codigoProduto, object userState) {
            if ((this.SearchProductSkuOperationCompleted == null)) {
                this.SearchProductSkuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchProductSkuOperationCompleted);
            }
            this.InvokeAsync("SearchProductSku", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoProduto}, this.SearchProductSkuOperationCompleted, userState);
        }
        
        private void OnSearchProductSkuOperationCompleted(object arg) {
            if ((this.SearchProductSkuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchProductSkuCompleted(this, new SearchProductSkuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateInvoiceSendTrackingNumber", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateInvoiceSendTrackingNumber(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json) {
            object[] results = this.Invoke("UpdateInvoiceSendTrackingNumber", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido,
                        notaFiscal,
                        json});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateInvoiceSendTrackingNumberAsync(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json) {
            this.UpdateInvoiceSendTrackingNumberAsync(urlAuth, chaveApi, token, codigoPedido, notaFiscal, json, null);
        }
        
        /// <remarks/>
        public void UpdateInvoiceSendTrackingNumberAsync(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json, object userState) {
            if ((this.UpdateInvoiceSendTrackingNumberOperationCompleted == null)) {
                this.UpdateInvoiceSendTrackingNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInvoiceSendTrackingNumberOperationCompleted);
            }
            this.InvokeAsync("UpdateInvoiceSendTrackingNumber", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido,
                        notaFiscal,
                        json}, this.UpdateInvoiceSendTrackingNumberOperationCompleted, userState);
        }
        
        private void OnUpdateInvoiceSendTrackingNumberOperationCompleted(object arg) {
            if ((this.UpdateInvoiceSendTrackingNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateInvoiceSendTrackingNumberCompleted(this, new UpdateInvoiceSendTrackingNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/UpdateStatusOrder", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateStatusOrder(string urlAuth, string chaveApi, string token, string codigoPedido) {
            object[] results = this.Invoke("UpdateStatusOrder", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateStatusOrderAsync(string urlAuth, string chaveApi, string token, string codigoPedido) {
            this.UpdateStatusOrderAsync(urlAuth, chaveApi, token, codigoPedido, null);
        }
        
        /// <remarks/>
        public void UpdateStatusOrderAsync(string urlAuth, string chaveApi, string token, string codigoPedido, object userState) {
            if ((this.UpdateStatusOrderOperationCompleted == null)) {
                this.UpdateStatusOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateStatusOrderOperationCompleted);
            }
            this.InvokeAsync("UpdateStatusOrder", new object[] {
                        urlAuth,
                        chaveApi,
                        token,
                        codigoPedido}, this.UpdateStatusOrderOperationCompleted, userState);
        }
        
        private void OnUpdateStatusOrderOperationCompleted(object arg) {
            if ((this.UpdateStatusOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateStatusOrderCompleted(this, new UpdateStatusOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.net/SearchWarehouse", RequestNamespace="http://www.lormero.net/", ResponseNamespace="http://www.lormero.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SearchWarehouse(string urlAuth, string chaveApi, string token) {
            object[] results = this.Invoke("SearchWarehouse", new object[] {
                        urlAuth,
                        chaveApi,
                        token});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SearchWarehouseAsync(string urlAuth, string chaveApi, string token) {
            this.SearchWarehouseAsync(urlAuth, chaveApi, token, null);
        }
        
        /// <remarks/>
        public void SearchWarehouseAsync(string urlAuth, string chaveApi, string token, object userState) {
            if ((this.SearchWarehouseOperationCompleted == null)) {
                this.SearchWarehouseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchWarehouseOperationCompleted);
            }
            this.InvokeAsync("SearchWarehouse", new object[] {
                        urlAuth,
                        chaveApi,
                        token}, this.SearchWarehouseOperationCompleted, userState);
        }
        
        private void OnSearchWarehouseOperationCompleted(object arg) {
            if ((this.SearchWarehouseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchWarehouseCompleted(this, new SearchWarehouseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
