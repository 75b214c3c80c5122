#pragma warning disable 1591

namespace lormero.Negocio.ConexaoNova {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Xml;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConexaoSoap", Namespace="http://www.lormero.example/")]
    public partial class Conexao : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback StatusServicoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecepcaoEventoDestinatarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback CTEOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnviaEventoCTEOperationCompleted;
        
        private System.Threading.SendOrPostCallback StatusServicoParamCTeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultaCTeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DescompactarOperationCompleted;
        
        private System.Threading.SendOrPostCallback StatusServicoParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback InutilizacaoParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback TLSOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertificadoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetornaCertificadoNomeStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultaNFParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultaCadastroParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecepcaoEventoParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutorizacaoParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutorizacaoParamPROperationCompleted;
        
        private System.Threading.SendOrPostCallback RetornoAutorizacaoParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback WsConsultaUfOperationCompleted;
        
        private System.Threading.SendOrPostCallback WsConsultaGuiasOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Conexao() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_ConexaoNova_Conexao;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event StatusServicoCompletedEventHandler StatusServicoCompleted;
        
        public event RecepcaoEventoDestinatarioCompletedEventHandler RecepcaoEventoDestinatarioCompleted;
        
        public event CTECompletedEventHandler CTECompleted;
        
        public event EnviaEventoCTECompletedEventHandler EnviaEventoCTECompleted;
        
        public event StatusServicoParamCTeCompletedEventHandler StatusServicoParamCTeCompleted;
        
        public event ConsultaCTeCompletedEventHandler ConsultaCTeCompleted;
        
        public event DescompactarCompletedEventHandler DescompactarCompleted;
        
        public event StatusServicoParamCompletedEventHandler StatusServicoParamCompleted;
        
        public event InutilizacaoParamCompletedEventHandler InutilizacaoParamCompleted;
        
        public event TLSCompletedEventHandler TLSCompleted;
        
        public event CertificadoCompletedEventHandler CertificadoCompleted;
        
        public event RetornaCertificadoNomeStringCompletedEventHandler RetornaCertificadoNomeStringCompleted;
        
        public event ConsultaNFParamCompletedEventHandler ConsultaNFParamCompleted;
        
        public event ConsultaCadastroParamCompletedEventHandler ConsultaCadastroParamCompleted;
        
        public event RecepcaoEventoParamCompletedEventHandler RecepcaoEventoParamCompleted;
        
        public event AutorizacaoParamCompletedEventHandler AutorizacaoParamCompleted;
        
        public event AutorizacaoParamPRCompletedEventHandler AutorizacaoParamPRCompleted;
        
        public event RetornoAutorizacaoParamCompletedEventHandler RetornoAutorizacaoParamCompleted;
        
        public event WsConsultaUfCompletedEventHandler WsConsultaUfCompleted;
        
        public event WsConsultaGuiasCompletedEventHandler WsConsultaGuiasCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/StatusServico", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StatusServico() {
            object[] results = this.Invoke("StatusServico", new object[0]);
            return ((string)(results[0]));
        }
        
        public void StatusServicoAsync() {
            this.StatusServicoAsync(null);
        }
        
        public void StatusServicoAsync(object userState) {
            if ((this.StatusServicoOperationCompleted == null)) {
                this.StatusServicoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStatusServicoOperationCompleted);
            }
            this.InvokeAsync("StatusServico", new object[0], this.StatusServicoOperationCompleted, userState);
        }
        
        private void OnStatusServicoOperationCompleted(object arg) {
            if ((this.StatusServicoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StatusServicoCompleted(this, new StatusServicoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/RecepcaoEventoDestinatario", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode RecepcaoEventoDestinatario(System.Xml.XmlNode soapEnv) {
            object[] results = this.Invoke("RecepcaoEventoDestinatario", new object[] {
                        soapEnv});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void RecepcaoEventoDestinatarioAsync(System.Xml.XmlNode soapEnv) {
            this.RecepcaoEventoDestinatarioAsync(soapEnv, null);
        }
        
        public void RecepcaoEventoDestinatarioAsync(System.Xml.XmlNode soapEnv, object userState) {
            if ((this.RecepcaoEventoDestinatarioOperationCompleted == null)) {
                this.RecepcaoEventoDestinatarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecepcaoEventoDestinatarioOperationCompleted);
            }
            this.InvokeAsync("RecepcaoEventoDestinatario", new object[] {
                        soapEnv}, this.RecepcaoEventoDestinatarioOperationCompleted, userState);
        }
        
        private void OnRecepcaoEventoDestinatarioOperationCompleted(object arg) {
            if ((this.RecepcaoEventoDestinatarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecepcaoEventoDestinatarioCompleted(this, new RecepcaoEventoDestinatarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/CTE", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode CTE(string Token, System.Xml.XmlNode soapEnv, string urlWS) {
            object[] results = this.Invoke("CTE", new object[] {
                        Token,
                        soapEnv,
                        urlWS});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void CTEAsync(string Token, System.Xml.XmlNode soapEnv, string urlWS) {
            this.CTEAsync(Token, soapEnv, urlWS, null);
        }
        
        public void CTEAsync(string Token, System.Xml.XmlNode soapEnv, string urlWS, object userState) {
            if ((this.CTEOperationCompleted == null)) {
                this.CTEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCTEOperationCompleted);
            }
            this.InvokeAsync("CTE", new object[] {
                        Token,
                        soapEnv,
                        urlWS}, this.CTEOperationCompleted, userState);
        }
        
        private void OnCTEOperationCompleted(object arg) {
            if ((this.CTECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CTECompleted(this, new CTECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/EnviaEventoCTE", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode EnviaEventoCTE(string Token, System.Xml.XmlNode soapEnv, string CaminhoCliente, string senha, string urlWS, string tpAmb) {
            object[] results = this.Invoke("EnviaEventoCTE", new object[] {
                        Token,
                        soapEnv,
                        CaminhoCliente,
                        senha,
                        urlWS,
                        tpAmb});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void EnviaEventoCTEAsync(string Token, System.Xml.XmlNode soapEnv, string CaminhoCliente, string senha, string urlWS, string tpAmb) {
            this.EnviaEventoCTEAsync(Token, soapEnv, CaminhoCliente, senha, urlWS, tpAmb, null);
        }
        
        public void EnviaEventoCTEAsync(string Token, System.Xml.XmlNode soapEnv, string CaminhoCliente, string senha, string urlWS, string tpAmb, object userState) {
            if ((this.EnviaEventoCTEOperationCompleted == null)) {
                this.EnviaEventoCTEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnviaEventoCTEOperationCompleted);
            }
            this.InvokeAsync("EnviaEventoCTE", new object[] {
                        Token,
                        soapEnv,
                        CaminhoCliente,
                        senha,
                        urlWS,
                        tpAmb}, this.EnviaEventoCTEOperationCompleted, userState);
        }
        
        private void OnEnviaEventoCTEOperationCompleted(object arg) {
            if ((this.EnviaEventoCTECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnviaEventoCTECompleted(this, new EnviaEventoCTECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/StatusServicoParamCTe", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode StatusServicoParamCTe(string Token, string soapEnv, string CaminhoCliente, string senha, string urlWS) {
            object[] results = this.Invoke("StatusServicoParamCTe", new object[] {
                        Token,
                        soapEnv,
                        CaminhoCliente,
                        senha,
                        urlWS});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void StatusServicoParamCTeAsync(string Token, string soapEnv, string CaminhoCliente, string senha, string urlWS) {
            this.StatusServicoParamCTeAsync(Token, soapEnv, CaminhoCliente, senha, urlWS, null);
        }
        
        public void StatusServicoParamCTeAsync(string Token, string soapEnv, string CaminhoCliente, string senha, string urlWS, object userState) {
            if ((this.StatusServicoParamCTeOperationCompleted == null)) {
                this.StatusServicoParamCTeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStatusServicoParamCTeOperationCompleted);
            }
            this.InvokeAsync("StatusServicoParamCTe", new object[] {
                        Token,
                        soapEnv,
                        CaminhoCliente,
                        senha,
                        urlWS}, this.StatusServicoParamCTeOperationCompleted, userState);
        }
        
        private void OnStatusServicoParamCTeOperationCompleted(object arg) {
            if ((this.StatusServicoParamCTeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StatusServicoParamCTeCompleted(this, new StatusServicoParamCTeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/ConsultaCTe", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode ConsultaCTe(string Token, string soapEnv, string CaminhoCliente, string senha, string urlWS) {
            object[] results = this.Invoke("ConsultaCTe", new object[] {
                        Token,
                        soapEnv,
                        CaminhoCliente,
                        senha,
                        urlWS});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void ConsultaCTeAsync(string Token, string soapEnv, string CaminhoCliente, string senha, string urlWS) {
            this.ConsultaCTeAsync(Token, soapEnv, CaminhoCliente, senha, urlWS, null);
        }
        
        public void ConsultaCTeAsync(string Token, string soapEnv, string CaminhoCliente, string senha, string urlWS, object userState) {
            if ((this.ConsultaCTeOperationCompleted == null)) {
                this.ConsultaCTeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaCTeOperationCompleted);
            }
            this.InvokeAsync("ConsultaCTe", new object[] {
                        Token,
                        soapEnv,
                        CaminhoCliente,
                        senha,
                        urlWS}, this.ConsultaCTeOperationCompleted, userState);
        }
        
        private void OnConsultaCTeOperationCompleted(object arg) {
            if ((this.ConsultaCTeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaCTeCompleted(this, new ConsultaCTeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/Descompactar", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Descompactar(string Origem, string Destino) {
            object[] results = this.Invoke("Descompactar", new object[] {
                        Origem,
                        Destino});
            return ((string)(results[0]));
        }
        
        public void DescompactarAsync(string Origem, string Destino) {
            this.DescompactarAsync(Origem, Destino, null);
        }
        
        public void DescompactarAsync(string Origem, string Destino, object userState) {
            if ((this.DescompactarOperationCompleted == null)) {
                this.DescompactarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDescompactarOperationCompleted);
            }
            this.InvokeAsync("Descompactar", new object[] {
                        Origem,
                        Destino}, this.DescompactarOperationCompleted, userState);
        }
        
        private void OnDescompactarOperationCompleted(object arg) {
            if ((this.DescompactarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DescompactarCompleted(this, new DescompactarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/StatusServicoParam", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StatusServicoParam(string Token, string strURL, System.Xml.XmlNode XML) {
            object[] results = this.Invoke("StatusServicoParam", new object[] {
                        Token,
                        strURL,
                        XML});
            return ((string)(results[0]));
        }
        
        public void StatusServicoParamAsync(string Token, string strURL, System.Xml.XmlNode XML) {
            this.StatusServicoParamAsync(Token, strURL, XML, null);
        }
        
        public void StatusServicoParamAsync(string Token, string strURL, System.Xml.XmlNode XML, object userState) {
            if ((this.StatusServicoParamOperationCompleted == null)) {
                this.StatusServicoParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStatusServicoParamOperationCompleted);
            }
            this.InvokeAsync("StatusServicoParam", new object[] {
                        Token,
                        strURL,
                        XML}, this.StatusServicoParamOperationCompleted, userState);
        }
        
        private void OnStatusServicoParamOperationCompleted(object arg) {
            if ((this.StatusServicoParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StatusServicoParamCompleted(this, new StatusServicoParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/InutilizacaoParam", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InutilizacaoParam(string Token, string strURL, System.Xml.XmlNode XML) {
            object[] results = this.Invoke("InutilizacaoParam", new object[] {
                        Token,
                        strURL,
                        XML});
            return ((string)(results[0]));
        }
        
        public void InutilizacaoParamAsync(string Token, string strURL, System.Xml.XmlNode XML) {
            this.InutilizacaoParamAsync(Token, strURL, XML, null);
        }
        
        public void InutilizacaoParamAsync(string Token, string strURL, System.Xml.XmlNode XML, object userState) {
            if ((this.InutilizacaoParamOperationCompleted == null)) {
                this.InutilizacaoParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInutilizacaoParamOperationCompleted);
            }
            this.InvokeAsync("InutilizacaoParam", new object[] {
                        Token,
                        strURL,
                        XML}, this.InutilizacaoParamOperationCompleted, userState);
        }
        
        private void OnInutilizacaoParamOperationCompleted(object arg) {
            if ((this.InutilizacaoParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InutilizacaoParamCompleted(this, new InutilizacaoParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/TLS", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TLS() {
            object[] results = this.Invoke("TLS", new object[0]);
            return ((string)(results[0]));
        }
        
        public void TLSAsync() {
            this.TLSAsync(null);
        }
        
        public void TLSAsync(object userState) {
            if ((this.TLSOperationCompleted == null)) {
                this.TLSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTLSOperationCompleted);
            }
            this.InvokeAsync("TLS", new object[0], this.TLSOperationCompleted, userState);
        }
        
        private void OnTLSOperationCompleted(object arg) {
            if ((this.TLSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TLSCompleted(this, new TLSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/Certificado", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Certificado() {
            object[] results = this.Invoke("Certificado", new object[0]);
            return ((string)(results[0]));
        }
        
        public void CertificadoAsync() {
            this.CertificadoAsync(null);
        }
        
        public void CertificadoAsync(object userState) {
            if ((this.CertificadoOperationCompleted == null)) {
                this.CertificadoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertificadoOperationCompleted);
            }
            this.InvokeAsync("Certificado", new object[0], this.CertificadoOperationCompleted, userState);
        }
        
        private void OnCertificadoOperationCompleted(object arg) {
            if ((this.CertificadoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CertificadoCompleted(this, new CertificadoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/RetornaCertificadoNomeString", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RetornaCertificadoNomeString(string caminho) {
            object[] results = this.Invoke("RetornaCertificadoNomeString", new object[] {
                        caminho});
            return ((string)(results[0]));
        }
        
        public void RetornaCertificadoNomeStringAsync(string caminho) {
            this.RetornaCertificadoNomeStringAsync(caminho, null);
        }
        
        public void RetornaCertificadoNomeStringAsync(string caminho, object userState) {
            if ((this.RetornaCertificadoNomeStringOperationCompleted == null)) {
                this.RetornaCertificadoNomeStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetornaCertificadoNomeStringOperationCompleted);
            }
            this.InvokeAsync("RetornaCertificadoNomeString", new object[] {
                        caminho}, this.RetornaCertificadoNomeStringOperationCompleted, userState);
        }
        
        private void OnRetornaCertificadoNomeStringOperationCompleted(object arg) {
            if ((this.RetornaCertificadoNomeStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetornaCertificadoNomeStringCompleted(this, new RetornaCertificadoNomeStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/ConsultaNFParam", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultaNFParam(string Token, string strURL, System.Xml.XmlNode XML) {
            object[] results = this.Invoke("ConsultaNFParam", new object[] {
                        Token,
                        strURL,
                        XML});
            return ((string)(results[0]));
        }
        
        public void ConsultaNFParamAsync(string Token, string strURL, System.Xml.XmlNode XML) {
            this.ConsultaNFParamAsync(Token, strURL, XML, null);
        }
        
        public void ConsultaNFParamAsync(string Token, string strURL, System.Xml.XmlNode XML, object userState) {
            if ((this.ConsultaNFParamOperationCompleted == null)) {
                this.ConsultaNFParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaNFParamOperationCompleted);
            }
            this.InvokeAsync("ConsultaNFParam", new object[] {
                        Token,
                        strURL,
                        XML}, this.ConsultaNFParamOperationCompleted, userState);
        }
        
        private void OnConsultaNFParamOperationCompleted(object arg) {
            if ((this.ConsultaNFParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaNFParamCompleted(this, new ConsultaNFParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/ConsultaCadastroParam", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultaCadastroParam(string Token, string strURL, System.Xml.XmlNode XML, string CaminhoCliente, string codigo) {
            object[] results = this.Invoke("ConsultaCadastroParam", new object[] {
                        Token,
                        strURL,
                        XML,
                        CaminhoCliente,
                        codigo});
            return ((string)(results[0]));
        }
        
        public void ConsultaCadastroParamAsync(string Token, string strURL, System.Xml.XmlNode XML, string CaminhoCliente, string codigo) {
            this.ConsultaCadastroParamAsync(Token, strURL, XML, CaminhoCliente, codigo, null);
        }
        
        public void ConsultaCadastroParamAsync(string Token, string strURL, System.Xml.XmlNode XML, string CaminhoCliente, string codigo, object userState) {
            if ((this.ConsultaCadastroParamOperationCompleted == null)) {
                this.ConsultaCadastroParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaCadastroParamOperationCompleted);
            }
            this.InvokeAsync("ConsultaCadastroParam", new object[] {
                        Token,
                        strURL,
                        XML,
                        CaminhoCliente,
                        codigo}, this.ConsultaCadastroParamOperationCompleted, userState);
        }
        
        private void OnConsultaCadastroParamOperationCompleted(object arg) {
            if ((this.ConsultaCadastroParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaCadastroParamCompleted(this, new ConsultaCadastroParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/RecepcaoEventoParam", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RecepcaoEventoParam(string Token, string strURL, System.Xml.XmlNode XML) {
            object[] results = this.Invoke("RecepcaoEventoParam", new object[] {
                        Token,
                        strURL,
                        XML});
            return ((string)(results[0]));
        }
        
        public void RecepcaoEventoParamAsync(string Token, string strURL, System.Xml.XmlNode XML) {
            this.RecepcaoEventoParamAsync(Token, strURL, XML, null);
        }
        
        public void RecepcaoEventoParamAsync(string Token, string strURL, System.Xml.XmlNode XML, object userState) {
            if ((this.RecepcaoEventoParamOperationCompleted == null)) {
                this.RecepcaoEventoParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecepcaoEventoParamOperationCompleted);
            }
            this.InvokeAsync("RecepcaoEventoParam", new object[] {
                        Token,
                        strURL,
                        XML}, this.RecepcaoEventoParamOperationCompleted, userState);
        }
        
        private void OnRecepcaoEventoParamOperationCompleted(object arg) {
            if ((this.RecepcaoEventoParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecepcaoEventoParamCompleted(this, new RecepcaoEventoParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/AutorizacaoParam", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AutorizacaoParam(string Token, string strURL, System.Xml.XmlNode XML) {
            object[] results = this.Invoke("AutorizacaoParam", new object[] {
                        Token,
                        strURL,
                        XML});
            return ((string)(results[0]));
        }
        
        public void AutorizacaoParamAsync(string Token, string strURL, System.Xml.XmlNode XML) {
            this.AutorizacaoParamAsync(Token, strURL, XML, null);
        }
        
        public void AutorizacaoParamAsync(string Token, string strURL, System.Xml.XmlNode XML, object userState) {
            if ((this.AutorizacaoParamOperationCompleted == null)) {
                this.AutorizacaoParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutorizacaoParamOperationCompleted);
            }
            this.InvokeAsync("AutorizacaoParam", new object[] {
                        Token,
                        strURL,
                        XML}, this.AutorizacaoParamOperationCompleted, userState);
        }
        
        private void OnAutorizacaoParamOperationCompleted(object arg) {
            if ((this.AutorizacaoParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutorizacaoParamCompleted(this, new AutorizacaoParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/AutorizacaoParamPR", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AutorizacaoParamPR(string Token, int Ambiente, System.Xml.XmlNode objNode) {
            object[] results = this.Invoke("AutorizacaoParamPR", new object[] {
                        Token,
                        Ambiente,
                        objNode});
            return ((string)(results[0]));
        }
        
        public void AutorizacaoParamPRAsync(string Token, int Ambiente, System.Xml.XmlNode objNode) {
            this.AutorizacaoParamPRAsync(Token, Ambiente, objNode, null);
        }
        
        public void AutorizacaoParamPRAsync(string Token, int Ambiente, System.Xml.XmlNode objNode, object userState) {
            if ((this.AutorizacaoParamPROperationCompleted == null)) {
                this.AutorizacaoParamPROperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutorizacaoParamPROperationCompleted);
            }
            this.InvokeAsync("AutorizacaoParamPR", new object[] {
                        Token,
                        Ambiente,
                        objNode}, this.AutorizacaoParamPROperationCompleted, userState);
        }
        
        private void OnAutorizacaoParamPROperationCompleted(object arg) {
            if ((this.AutorizacaoParamPRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutorizacaoParamPRCompleted(this, new AutorizacaoParamPRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/RetornoAutorizacaoParam", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RetornoAutorizacaoParam(string Token, string strURL, System.Xml.XmlNode XML) {
            object[] results = this.Invoke("RetornoAutorizacaoParam", new object[] {
                        Token,
                        strURL,
                        XML});
            return ((string)(results[0]));
        }
        
        public void RetornoAutorizacaoParamAsync(string Token, string strURL, System.Xml.XmlNode XML) {
            this.RetornoAutorizacaoParamAsync(Token, strURL, XML, null);
        }
        
        public void RetornoAutorizacaoParamAsync(string Token, string strURL, System.Xml.XmlNode XML, object userState) {
            if ((this.RetornoAutorizacaoParamOperationCompleted == null)) {
                this.RetornoAutorizacaoParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetornoAutorizacaoParamOperationCompleted);
            }
            this.InvokeAsync("RetornoAutorizacaoParam", new object[] {
                        Token,
                        strURL,
                        XML}, this.RetornoAutorizacaoParamOperationCompleted, userState);
        }
        
        private void OnRetornoAutorizacaoParamOperationCompleted(object arg) {
            if ((this.RetornoAutorizacaoParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetornoAutorizacaoParamCompleted(this, new RetornoAutorizacaoParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/WsConsultaUf", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WsConsultaUf(string uf, string receita, string Caminho, bool AmbienteProducao) {
            object[] results = this.Invoke("WsConsultaUf", new object[] {
                        uf,
                        receita,
                        Caminho,
                        AmbienteProducao});
            return ((string)(results[0]));
        }
        
        public void WsConsultaUfAsync(string uf, string receita, string Caminho, bool AmbienteProducao) {
            this.WsConsultaUfAsync(uf, receita, Caminho, AmbienteProducao, null);
        }
        
        public void WsConsultaUfAsync(string uf, string receita, string Caminho, bool AmbienteProducao, object userState) {
            if ((this.WsConsultaUfOperationCompleted == null)) {
                this.WsConsultaUfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWsConsultaUfOperationCompleted);
            }
            this.InvokeAsync("WsConsultaUf", new object[] {
                        uf,
                        receita,
                        Caminho,
                        AmbienteProducao}, this.WsConsultaUfOperationCompleted, userState);
        }
        
        private void OnWsConsultaUfOperationCompleted(object arg) {
            if ((this.WsConsultaUfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WsConsultaUfCompleted(this, new WsConsultaUfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormero.example/WsConsultaGuias", RequestNamespace="http://www.lormero.example/", ResponseNamespace="http://www.lormero.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WsConsultaGuias(string numeroRecibo, string Caminho, bool AmbienteProducao) {
            object[] results = this.Invoke("WsConsultaGuias", new object[] {
                        numeroRecibo,
                        Caminho,
                        AmbienteProducao});
            return ((string)(results[0]));
        }
        
        public void WsConsultaGuiasAsync(string numeroRecibo, string Caminho, bool AmbienteProducao) {
            this.WsConsultaGuiasAsync(numeroRecibo, Caminho, AmbienteProducao, null);
        }
        
        public void WsConsultaGuiasAsync(string numeroRecibo, string Caminho, bool AmbienteProducao, object userState) {
            if ((this.WsConsultaGuiasOperationCompleted == null)) {
                this.WsConsultaGuiasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWsConsultaGuiasOperationCompleted);
            }
            this.InvokeAsync("WsConsultaGuias", new object[] {
                        numeroRecibo,
                        Caminho,
                        AmbienteProducao}, this.WsConsultaGuiasOperationCompleted, userState);
        }
        
        private void OnWsConsultaGuiasOperationCompleted(object arg) {
            if ((this.WsConsultaGuiasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WsConsultaGuiasCompleted(this, new WsConsultaGuiasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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

#pragma warning restore 1591
