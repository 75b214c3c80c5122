namespace lormero.Negocio.ws_Magento_NorraBex {
    
    
    public partial class MagentoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public giftMessageResponse giftMessageSetForQuote(string sessionId, string quoteId, giftMessageEntity giftMessage, string storeId) {
            object[] results = this.Invoke("giftMessageSetForQuote", new object[] {
                        sessionId,
                        quoteId,
                        giftMessage,
                        storeId});
            return ((giftMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteAsync(string sessionId, string quoteId, giftMessageEntity giftMessage, string storeId) {
            this.giftMessageSetForQuoteAsync(sessionId, quoteId, giftMessage, storeId, null);
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteAsync(string sessionId, string quoteId, giftMessageEntity giftMessage, string storeId, object userState) {
            if ((this.giftMessageSetForQuoteOperationCompleted == null)) {
                this.giftMessageSetForQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OngiftMessageSetForQuoteOperationCompleted);
            }
            this.InvokeAsync("giftMessageSetForQuote", new object[] {
                        sessionId,
                        quoteId,
                        giftMessage,
                        storeId}, this.giftMessageSetForQuoteOperationCompleted, userState);
        }
        
        private void OngiftMessageSetForQuoteOperationCompleted(object arg) {
            if ((this.giftMessageSetForQuoteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.giftMessageSetForQuoteCompleted(this, new giftMessageSetForQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public giftMessageResponse giftMessageSetForQuoteItem(string sessionId, string quoteItemId, giftMessageEntity giftMessage, string storeId) {
            object[] results = this.Invoke("giftMessageSetForQuoteItem", new object[] {
                        sessionId,
                        quoteItemId,
                        giftMessage,
                        storeId});
            return ((giftMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteItemAsync(string sessionId, string quoteItemId, giftMessageEntity giftMessage, string storeId) {
            this.giftMessageSetForQuoteItemAsync(sessionId, quoteItemId, giftMessage, storeId, null);
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteItemAsync(string sessionId, string quoteItemId, giftMessageEntity giftMessage, string storeId, object userState) {
            if ((this.giftMessageSetForQuoteItemOperationCompleted == null)) {
                this.giftMessageSetForQuoteItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OngiftMessageSetForQuoteItemOperationCompleted);
            }
            this.InvokeAsync("giftMessageSetForQuoteItem", new object[] {
                        sessionId,
                        quoteItemId,
                        giftMessage,
                        storeId}, this.giftMessageSetForQuoteItemOperationCompleted, userState);
        }
        
        private void OngiftMessageSetForQuoteItemOperationCompleted(object arg) {
            if ((this.giftMessageSetForQuoteItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.giftMessageSetForQuoteItemCompleted(this, new giftMessageSetForQuoteItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public giftMessageResponse[] giftMessageSetForQuoteProduct(string sessionId, string quoteId, giftMessageAssociativeProductsEntity[] productsAndMessages, string storeId) {
            object[] results = this.Invoke("giftMessageSetForQuoteProduct", new object[] {
                        sessionId,
                        quoteId,
                        productsAndMessages,
                        storeId});
            return ((giftMessageResponse[])(results[0]));
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteProductAsync(string sessionId, string quoteId, giftMessageAssociativeProductsEntity[] productsAndMessages, string storeId) {
            this.giftMessageSetForQuoteProductAsync(sessionId, quoteId, productsAndMessages, storeId, null);
        }
        
        /// <remarks/>
        public void giftMessageSetForQuoteProductAsync(string sessionId, string quoteId, giftMessageAssociativeProductsEntity[] productsAndMessages, string storeId, object userState) {
            if ((this.giftMessageSetForQuoteProductOperationCompleted == null)) {
                this.giftMessageSetForQuoteProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OngiftMessageSetForQuoteProductOperationCompleted);
            }
            this.InvokeAsync("giftMessageSetForQuoteProduct", new object[] {
                        sessionId,
                        quoteId,
                        productsAndMessages,
                        storeId}, this.giftMessageSetForQuoteProductOperationCompleted, userState);
        }
        
        private void OngiftMessageSetForQuoteProductOperationCompleted(object arg) {
            if ((this.giftMessageSetForQuoteProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.giftMessageSetForQuoteProductCompleted(this, new giftMessageSetForQuoteProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("respons")]
        public int catalogProductDownloadableLinkAdd(string sessionId, string productId, catalogProductDownloadableLinkAddEntity resource, string resourceType, string store, string identifierType) {
            object[] results = this.Invoke("catalogProductDownloadableLinkAdd", new object[] {
                        sessionId,
                        productId,
                        resource,
                        resourceType,
                        store,
                        identifierType});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductDownloadableLinkAddAsync(string sessionId, string productId, catalogProductDownloadableLinkAddEntity resource, string resourceType, string store, string identifierType) {
            this.catalogProductDownloadableLinkAddAsync(sessionId, productId, resource, resourceType, store, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductDownloadableLinkAddAsync(string sessionId, string productId, catalogProductDownloadableLinkAddEntity resource, string resourceType, string store, string identifierType, object userState) {
            if ((this.catalogProductDownloadableLinkAddOperationCompleted == null)) {
                this.catalogProductDownloadableLinkAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductDownloadableLinkAddOperationCompleted);
            }
            this.InvokeAsync("catalogProductDownloadableLinkAdd", new object[] {
                        sessionId,
                        productId,
                        resource,
                        resourceType,
                        store,
                        identifierType}, this.catalogProductDownloadableLinkAddOperationCompleted, userState);
        }
        
        private void OncatalogProductDownloadableLinkAddOperationCompleted(object arg) {
            if ((this.catalogProductDownloadableLinkAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductDownloadableLinkAddCompleted(this, new catalogProductDownloadableLinkAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("respons")]
        public catalogProductDownloadableLinkInfoEntity catalogProductDownloadableLinkList(string sessionId, string productId, string store, string identifierType) {
            object[] results = this.Invoke("catalogProductDownloadableLinkList", new object[] {
                        sessionId,
                        productId,
                        store,
                        identifierType});
            return ((catalogProductDownloadableLinkInfoEntity)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductDownloadableLinkListAsync(string sessionId, string productId, string store, string identifierType) {
            this.catalogProductDownloadableLinkListAsync(sessionId, productId, store, identifierType, null);
        }
        
        /// <remarks/>
        public void catalogProductDownloadableLinkListAsync(string sessionId, string productId, string store, string identifierType, object userState) {
            if ((this.catalogProductDownloadableLinkListOperationCompleted == null)) {
                this.catalogProductDownloadableLinkListOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductDownloadableLinkListOperationCompleted);
            }
            this.InvokeAsync("catalogProductDownloadableLinkList", new object[] {
                        sessionId,
                        productId,
                        store,
                        identifierType}, this.catalogProductDownloadableLinkListOperationCompleted, userState);
        }
        
        private void OncatalogProductDownloadableLinkListOperationCompleted(object arg) {
            if ((this.catalogProductDownloadableLinkListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductDownloadableLinkListCompleted(this, new catalogProductDownloadableLinkListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("respons")]
        public bool catalogProductDownloadableLinkRemove(string sessionId, string linkId, string resourceType) {
            object[] results = this.Invoke("catalogProductDownloadableLinkRemove", new object[] {
                        sessionId,
                        linkId,
                        resourceType});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void catalogProductDownloadableLinkRemoveAsync(string sessionId, string linkId, string resourceType) {
            this.catalogProductDownloadableLinkRemoveAsync(sessionId, linkId, resourceType, null);
        }
        
        /// <remarks/>
        public void catalogProductDownloadableLinkRemoveAsync(string sessionId, string linkId, string resourceType, object userState) {
            if ((this.catalogProductDownloadableLinkRemoveOperationCompleted == null)) {
                this.catalogProductDownloadableLinkRemoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncatalogProductDownloadableLinkRemoveOperationCompleted);
            }
            this.InvokeAsync("catalogProductDownloadableLinkRemove", new object[] {
                        sessionId,
                        linkId,
                        resourceType}, this.catalogProductDownloadableLinkRemoveOperationCompleted, userState);
        }
        
        private void OncatalogProductDownloadableLinkRemoveOperationCompleted(object arg) {
            if ((this.catalogProductDownloadableLinkRemoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.catalogProductDownloadableLinkRemoveCompleted(this, new catalogProductDownloadableLinkRemoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool lormeroProductsCreate(string sessionId, lormeroProductsCreateEntity[] dados_produto) {
            object[] results = this.Invoke("lormeroProductsCreate", new object[] {
                        sessionId,
                        dados_produto});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void lormeroProductsCreateAsync(string sessionId, lormeroProductsCreateEntity[] dados_produto) {
            this.lormeroProductsCreateAsync(sessionId, dados_produto, null);
        }
        
        /// <remarks/>
        public void lormeroProductsCreateAsync(string sessionId, lormeroProductsCreateEntity[] dados_produto, object userState) {
            if ((this.lormeroProductsCreateOperationCompleted == null)) {
                this.lormeroProductsCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlormeroProductsCreateOperationCompleted);
            }
            this.InvokeAsync("lormeroProductsCreate", new object[] {
                        sessionId,
                        dados_produto}, this.lormeroProductsCreateOperationCompleted, userState);
        }
        
        private void OnlormeroProductsCreateOperationCompleted(object arg) {
            if ((this.lormeroProductsCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lormeroProductsCreateCompleted(this, new lormeroProductsCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool lormeroProductsStock(string sessionId, lormeroProductsStockEntity[] produtos) {
            object[] results = this.Invoke("lormeroProductsStock", new object[] {
                        sessionId,
                        produtos});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void lormeroProductsStockAsync(string sessionId, lormeroProductsStockEntity[] produtos) {
            this.lormeroProductsStockAsync(sessionId, produtos, null);
        }
        
        /// <remarks/>
        public void lormeroProductsStockAsync(string sessionId, lormeroProductsStockEntity[] produtos, object userState) {
            if ((this.lormeroProductsStockOperationCompleted == null)) {
                this.lormeroProductsStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlormeroProductsStockOperationCompleted);
            }
            this.InvokeAsync("lormeroProductsStock", new object[] {
                        sessionId,
                        produtos}, this.lormeroProductsStockOperationCompleted, userState);
        }
        
        private void OnlormeroProductsStockOperationCompleted(object arg) {
            if ((this.lormeroProductsStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lormeroProductsStockCompleted(this, new lormeroProductsStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:Action", RequestNamespace="urn:Magento", ResponseNamespace="urn:Magento")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool lormeroProductsTracking(string sessionId, int orderIncrementId, int trackNumber) {
            object[] results = this.Invoke("lormeroProductsTracking", new object[] {
                        sessionId,
                        orderIncrementId,
                        trackNumber});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void lormeroProductsTrackingAsync(string sessionId, int orderIncrementId, int trackNumber) {
            this.lormeroProductsTrackingAsync(sessionId, orderIncrementId, trackNumber, null);
        }
        
        /// <remarks/>
        public void lormeroProductsTrackingAsync(string sessionId, int orderIncrementId, int trackNumber, object userState) {
            if ((this.lormeroProductsTrackingOperationCompleted == null)) {
                this.lormeroProductsTrackingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlormeroProductsTrackingOperationCompleted);
            }
            this.InvokeAsync("lormeroProductsTracking", new object[] {
                        sessionId,
                        orderIncrementId,
                        trackNumber}, this.lormeroProductsTrackingOperationCompleted, userState);
        }
        
        private void OnlormeroProductsTrackingOperationCompleted(object arg) {
            if ((this.lormeroProductsTrackingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lormeroProductsTrackingCompleted(this, new lormeroProductsTrackingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class apiEntity {
        
        private string titleField;
        
        private string nameField;
        
        private string[] aliasesField;
        
        private apiMethodEntity[] methodsField;
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string[] aliases {
            get {
                return this.aliasesField;
            }
            set {
                this.aliasesField = value;
            }
        }
        
        /// <remarks/>
        public apiMethodEntity[] methods {
            get {
                return this.methodsField;
            }
            set {
                this.methodsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class apiMethodEntity {
        
        private string titleField;
        
        private string pathField;
        
        private string nameField;
        
        private string[] aliasesField;
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string[] aliases {
            get {
                return this.aliasesField;
            }
            set {
                this.aliasesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class lormeroProductsStockEntity {
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string cd_skuField;
        
        private int nr_quantidadeField;
        
        private bool nr_quantidadeFieldSpecified;
        
        private int nr_quantidade_minimaField;
        
        private bool nr_quantidade_minimaFieldSpecified;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string cd_sku {
            get {
                return this.cd_skuField;
            }
            set {
                this.cd_skuField = value;
            }
        }
        
        /// <remarks/>
        public int nr_quantidade {
            get {
                return this.nr_quantidadeField;
            }
            set {
                this.nr_quantidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool nr_quantidadeSpecified {
            get {
                return this.nr_quantidadeFieldSpecified;
            }
            set {
                this.nr_quantidadeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int nr_quantidade_minima {
            get {
                return this.nr_quantidade_minimaField;
            }
            set {
                this.nr_quantidade_minimaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool nr_quantidade_minimaSpecified {
            get {
                return this.nr_quantidade_minimaFieldSpecified;
            }
            set {
                this.nr_quantidade_minimaFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class lormeroProductsCreateEntity {
        
        private int cd_produtoField;
        
        private bool cd_produtoFieldSpecified;
        
        private string cd_skuField;
        
        private string ds_descricaoField;
        
        private string valor_vendaField;
        
        private string observacaoField;
        
        private string nr_peso_brutoField;
        
        /// <remarks/>
        public int cd_produto {
            get {
                return this.cd_produtoField;
            }
            set {
                this.cd_produtoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool cd_produtoSpecified {
            get {
                return this.cd_produtoFieldSpecified;
            }
            set {
                this.cd_produtoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string cd_sku {
            get {
                return this.cd_skuField;
            }
            set {
                this.cd_skuField = value;
            }
        }
        
        /// <remarks/>
        public string ds_descricao {
            get {
                return this.ds_descricaoField;
            }
            set {
                this.ds_descricaoField = value;
            }
        }
        
        /// <remarks/>
        public string valor_venda {
            get {
                return this.valor_vendaField;
            }
            set {
                this.valor_vendaField = value;
            }
        }
        
        /// <remarks/>
        public string observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }
        
        /// <remarks/>
        public string nr_peso_bruto {
            get {
                return this.nr_peso_brutoField;
            }
            set {
                this.nr_peso_brutoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class catalogProductDownloadableLinkSampleEntity {
        
        private string sample_idField;
        
        private string product_idField;
        
        private string sample_fileField;
        
        private string sample_urlField;
        
        private string sample_typeField;
        
        private string sort_orderField;
        
        private string default_titleField;
        
        private string store_titleField;
        
        private string titleField;
        
        /// <remarks/>
        public string sample_id {
            get {
                return this.sample_idField;
            }
            set {
                this.sample_idField = value;
            }
        }
        
        /// <remarks/>
        public string product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }
        
        /// <remarks/>
        public string sample_file {
            get {
                return this.sample_fileField;
            }
            set {
                this.sample_fileField = value;
            }
        }
        
        /// <remarks/>
        public string sample_url {
            get {
                return this.sample_urlField;
            }
            set {
                this.sample_urlField = value;
            }
        }
        
        /// <remarks/>
        public string sample_type {
            get {
                return this.sample_typeField;
            }
            set {
                this.sample_typeField = value;
            }
        }
        
        /// <remarks/>
        public string sort_order {
            get {
                return this.sort_orderField;
            }
            set {
                this.sort_orderField = value;
            }
        }
        
        /// <remarks/>
        public string default_title {
            get {
                return this.default_titleField;
            }
            set {
                this.default_titleField = value;
            }
        }
        
        /// <remarks/>
        public string store_title {
            get {
                return this.store_titleField;
            }
            set {
                this.store_titleField = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class catalogProductDownloadableLinkFileInfoEntity {
        
        private string fileField;
        
        private string nameField;
        
        private int sizeField;
        
        private string statusField;
        
        /// <remarks/>
        public string file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:Magento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public partial class catalogProductDownloadableLinkEntity {
        
        private string link_idField;
        
        private string titleField;
        
        private string priceField;
        
        private int number_of_downloadsField;
        
        private bool number_of_downloadsFieldSpecified;
        
        private int is_unlimitedField;
        
        private bool is_unlimitedFieldSpecified;
        
        private int is_shareableField;
        
        private string link_urlField;
        
        private string link_typeField;
        
        private string sample_fileField;
        
        private string sample_urlField;
        
        private string sample_typeField;
        
        private int sort_orderField;
        
        private catalogProductDownloadableLinkFileInfoEntity[] file_saveField;
        
        private catalogProductDownloadableLinkFileInfoEntity[] sample_file_saveField;
        
        /// <remarks/>
        public string link_id {
            get {
                return this.link_idField;
            }
            set {
                this.link_idField = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public int number_of_downloads {
            get {
                return this.number_of_downloadsField;
            }
            set {
                this.number_of_downloadsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool number_of_downloadsSpecified {
            get {
                return this.number_of_downloadsFieldSpecified;
            }
            set {
                this.number_of_downloadsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_unlimited {
            get {
                return this.is_unlimitedField;
            }
            set {
                this.is_unlimitedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool is_unlimitedSpecified {
            get {
                return this.is_unlimitedFieldSpecified;
            }
            set {
                this.is_unlimitedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int is_shareable {
            get {
                return this.is_shareableField;
            }
            set {
                this.is_shareableField = value;
            }
        }
        
        /// <remarks/>
        public string link_url {
            get {
                return this.link_urlField;
            }
            set {
                this.link_urlField = value;
            }
        }
        
        /// <remarks/>
        public string link_type {
            get {
                return this.link_typeField;
            }
            set {
                this.link_typeField = value;
            }
        }
        
        /// <remarks/>
        public string sample_file {
            get {
                return this.sample_fileField;
            }
            set {
                this.sample_fileField = value;
            }
        }
        
        /// <remarks/>
        public string sample_url {
            get {
                return this.sample_urlField;
            }
            set {
                this.sample_urlField = value;
            }
        }
        
        /// <remarks/>
        public string sample_type {
            get {
                return this.sample_typeField;
            }
            set {
                this.sample_typeField = value;
            }
        }
        
        /// <remarks/>
        public int sort_order {
            get {
                return this.sort_orderField;
            }
            set {
                this.sort_orderField = value;
            }
        }
        
        /// <remarks/>
        public catalogProductDownloadableLinkFileInfoEntity[] file_save {
            get {
                return this.file_saveField;
            }
            set {
                this.file_saveField = value;
            }
        }
        
        /// <remarks/>
        public catalogProductDownloadableLinkFileInfoEntity[] sample_file_save {
            get {
                return this.sample_file_saveField;
            }
            set {
                this.sample_file_saveField = value;
            }
        }
    }
}
