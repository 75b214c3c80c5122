using System;
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace lormero.Negocio.lormeRoLog {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="lormeRoIntegracaoSystaxSoap", Namespace="http://localhost/lormero.paginas/Externo/")]
    public class lormeRoIntegracaoSystax : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ConsultaEmpresasSystaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelecionaProdutosEnvioSystaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistraCenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultaPonteiroCenarioOperationCompleted;
        
        private System.Threading.SendOrPostCallback AtualizaSituacaoEnvioProdutosOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelecionaMapaSystaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistroLogServicoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelecionaPendenciasMapaSystaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistraMapaSystaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback AtualizaCredenciaisOperationCompleted;
        
        private System.Threading.SendOrPostCallback MapaProdutoSystaxAtualizacaoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public lormeRoIntegracaoSystax() {
            this.Url = global::lormero.Negocio.Properties.Settings.Default.lormero_negocio_lormeRoLog_lormeRoIntegracaoSystax;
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
        
        /// <remarks/>
        public event ConsultaEmpresasSystaxCompletedEventHandler ConsultaEmpresasSystaxCompleted;
        
        /// <remarks/>
        public event SelecionaProdutosEnvioSystaxCompletedEventHandler SelecionaProdutosEnvioSystaxCompleted;
        
        /// <remarks/>
        public event RegistraCenarioCompletedEventHandler RegistraCenarioCompleted;
        
        /// <remarks/>
        public event ConsultaPonteiroCenarioCompletedEventHandler ConsultaPonteiroCenarioCompleted;
        
        /// <remarks/>
        public event AtualizaSituacaoEnvioProdutosCompletedEventHandler AtualizaSituacaoEnvioProdutosCompleted;
        
        /// <remarks/>
        public event SelecionaMapaSystaxCompletedEventHandler SelecionaMapaSystaxCompleted;
        
        /// <remarks/>
        public event RegistroLogServicoCompletedEventHandler RegistroLogServicoCompleted;
        
        /// <remarks/>
        public event SelecionaPendenciasMapaSystaxCompletedEventHandler SelecionaPendenciasMapaSystaxCompleted;
        
        /// <remarks/>
        public event RegistraMapaSystaxCompletedEventHandler RegistraMapaSystaxCompleted;
        
        /// <remarks/>
        public event AtualizaCredenciaisCompletedEventHandler AtualizaCredenciaisCompleted;
        
        /// <remarks/>
        public event MapaProdutoSystaxAtualizacaoCompletedEventHandler MapaProdutoSystaxAtualizacaoCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/ConsultaEmpresasSystax", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultaEmpresasSystax(string Token, int codigoEmpresaAdmin) {
            object[] results = this.Invoke("ConsultaEmpresasSystax", new object[] {
                        Token,
                        codigoEmpresaAdmin});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaEmpresasSystaxAsync(string Token, int codigoEmpresaAdmin) {
            this.ConsultaEmpresasSystaxAsync(Token, codigoEmpresaAdmin, null);
        }
        
        /// <remarks/>
        public void ConsultaEmpresasSystaxAsync(string Token, int codigoEmpresaAdmin, object userState) {
            if ((this.ConsultaEmpresasSystaxOperationCompleted == null)) {
                this.ConsultaEmpresasSystaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaEmpresasSystaxOperationCompleted);
            }
            this.InvokeAsync("ConsultaEmpresasSystax", new object[] {
                        Token,
                        codigoEmpresaAdmin}, this.ConsultaEmpresasSystaxOperationCompleted, userState);
        }
        
        private void OnConsultaEmpresasSystaxOperationCompleted(object arg) {
            if ((this.ConsultaEmpresasSystaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaEmpresasSystaxCompleted(this, new ConsultaEmpresasSystaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/SelecionaProdutosEnvioSystax", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SelecionaProdutosEnvioSystax(string Token, int CodigoEmpresaAdmin) {
            object[] results = this.Invoke("SelecionaProdutosEnvioSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void SelecionaProdutosEnvioSystaxAsync(string Token, int CodigoEmpresaAdmin) {
            this.SelecionaProdutosEnvioSystaxAsync(Token, CodigoEmpresaAdmin, null);
        }
        
        /// <remarks/>
        public void SelecionaProdutosEnvioSystaxAsync(string Token, int CodigoEmpresaAdmin, object userState) {
            if ((this.SelecionaProdutosEnvioSystaxOperationCompleted == null)) {
                this.SelecionaProdutosEnvioSystaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelecionaProdutosEnvioSystaxOperationCompleted);
            }
            this.InvokeAsync("SelecionaProdutosEnvioSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin}, this.SelecionaProdutosEnvioSystaxOperationCompleted, userState);
        }
        
        private void OnSelecionaProdutosEnvioSystaxOperationCompleted(object arg) {
            if ((this.SelecionaProdutosEnvioSystaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelecionaProdutosEnvioSystaxCompleted(this, new SelecionaProdutosEnvioSystaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/RegistraCenario", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegistraCenario(string Token, int CodigoEmpresaAdmin, string XMLCenarios) {
            object[] results = this.Invoke("RegistraCenario", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        XMLCenarios});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RegistraCenarioAsync(string Token, int CodigoEmpresaAdmin, string XMLCenarios) {
            this.RegistraCenarioAsync(Token, CodigoEmpresaAdmin, XMLCenarios, null);
        }
        
        /// <remarks/>
        public void RegistraCenarioAsync(string Token, int CodigoEmpresaAdmin, string XMLCenarios, object userState) {
            if ((this.RegistraCenarioOperationCompleted == null)) {
                this.RegistraCenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistraCenarioOperationCompleted);
            }
            this.InvokeAsync("RegistraCenario", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        XMLCenarios}, this.RegistraCenarioOperationCompleted, userState);
        }
        
        private void OnRegistraCenarioOperationCompleted(object arg) {
            if ((this.RegistraCenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistraCenarioCompleted(this, new RegistraCenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/ConsultaPonteiroCenario", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultaPonteiroCenario(string Token, int CodigoEmpresaAdmin, string CodigoCenario) {
            object[] results = this.Invoke("ConsultaPonteiroCenario", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        CodigoCenario});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ConsultaPonteiroCenarioAsync(string Token, int CodigoEmpresaAdmin, string CodigoCenario) {
            this.ConsultaPonteiroCenarioAsync(Token, CodigoEmpresaAdmin, CodigoCenario, null);
        }
        
        /// <remarks/>
        public void ConsultaPonteiroCenarioAsync(string Token, int CodigoEmpresaAdmin, string CodigoCenario, object userState) {
            if ((this.ConsultaPonteiroCenarioOperationCompleted == null)) {
                this.ConsultaPonteiroCenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultaPonteiroCenarioOperationCompleted);
            }
            this.InvokeAsync("ConsultaPonteiroCenario", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        CodigoCenario}, this.ConsultaPonteiroCenarioOperationCompleted, userState);
        }
        
        private void OnConsultaPonteiroCenarioOperationCompleted(object arg) {
            if ((this.ConsultaPonteiroCenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultaPonteiroCenarioCompleted(this, new ConsultaPonteiroCenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/AtualizaSituacaoEnvioProdutos", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AtualizaSituacaoEnvioProdutos(string Token, int CodigoEmpresaAdmin, int CodigoHistoricoProduto, int Ativar, int Desativar, System.DateTime SystaxEnvio, System.DateTime SystaxRetorno, string codigoRetorno, string Retorno) {
            object[] results = this.Invoke("AtualizaSituacaoEnvioProdutos", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        CodigoHistoricoProduto,
                        Ativar,
                        Desativar,
                        SystaxEnvio,
                        SystaxRetorno,
                        codigoRetorno,
                        Retorno});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AtualizaSituacaoEnvioProdutosAsync(string Token, int CodigoEmpresaAdmin, int CodigoHistoricoProduto, int Ativar, int Desativar, System.DateTime SystaxEnvio, System.DateTime SystaxRetorno, string codigoRetorno, string Retorno) {
            this.AtualizaSituacaoEnvioProdutosAsync(Token, CodigoEmpresaAdmin, CodigoHistoricoProduto, Ativar, Desativar, SystaxEnvio, SystaxRetorno, codigoRetorno, Retorno, null);
        }
        
        /// <remarks/>
        public void AtualizaSituacaoEnvioProdutosAsync(string Token, int CodigoEmpresaAdmin, int CodigoHistoricoProduto, int Ativar, int Desativar, System.DateTime SystaxEnvio, System.DateTime SystaxRetorno, string codigoRetorno, string Retorno, object userState) {
            if ((this.AtualizaSituacaoEnvioProdutosOperationCompleted == null)) {
                this.AtualizaSituacaoEnvioProdutosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAtualizaSituacaoEnvioProdutosOperationCompleted);
            }
            this.InvokeAsync("AtualizaSituacaoEnvioProdutos", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        CodigoHistoricoProduto,
                        Ativar,
                        Desativar,
                        SystaxEnvio,
                        SystaxRetorno,
                        codigoRetorno,
                        Retorno}, this.AtualizaSituacaoEnvioProdutosOperationCompleted, userState);
        }
        
        private void OnAtualizaSituacaoEnvioProdutosOperationCompleted(object arg) {
            if ((this.AtualizaSituacaoEnvioProdutosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AtualizaSituacaoEnvioProdutosCompleted(this, new AtualizaSituacaoEnvioProdutosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/SelecionaMapaSystax", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SelecionaMapaSystax(string Token, int CodigoEmpresaAdmin, bool ProdutosNaoEnviados, bool ProdutosNaoRetornados, string CodigoProduto, string CodigoMateriaPrima) {
            object[] results = this.Invoke("SelecionaMapaSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        ProdutosNaoEnviados,
                        ProdutosNaoRetornados,
                        CodigoProduto,
                        CodigoMateriaPrima});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void SelecionaMapaSystaxAsync(string Token, int CodigoEmpresaAdmin, bool ProdutosNaoEnviados, bool ProdutosNaoRetornados, string CodigoProduto, string CodigoMateriaPrima) {
            this.SelecionaMapaSystaxAsync(Token, CodigoEmpresaAdmin, ProdutosNaoEnviados, ProdutosNaoRetornados, CodigoProduto, CodigoMateriaPrima, null);
        }
        
        /// <remarks/>
        public void SelecionaMapaSystaxAsync(string Token, int CodigoEmpresaAdmin, bool ProdutosNaoEnviados, bool ProdutosNaoRetornados, string CodigoProduto, string CodigoMateriaPrima, object userState) {
            if ((this.SelecionaMapaSystaxOperationCompleted == null)) {
                this.SelecionaMapaSystaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelecionaMapaSystaxOperationCompleted);
            }
            this.InvokeAsync("SelecionaMapaSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        ProdutosNaoEnviados,
                        ProdutosNaoRetornados,
                        CodigoProduto,
                        CodigoMateriaPrima}, this.SelecionaMapaSystaxOperationCompleted, userState);
        }
        
        private void OnSelecionaMapaSystaxOperationCompleted(object arg) {
            if ((this.SelecionaMapaSystaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelecionaMapaSystaxCompleted(this, new SelecionaMapaSystaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/RegistroLogServico", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RegistroLogServico(string Token, int CodigoEmpresaAdmin, string NomeServico, int Tipo, System.DateTime DataRegistro, string TituloLog, string CodigoRetorno, string DescricaoRetorno, string DescricaoDetalhadaLog, string CodigoItem) {
            this.Invoke("RegistroLogServico", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        NomeServico,
                        Tipo,
                        DataRegistro,
                        TituloLog,
                        CodigoRetorno,
                        DescricaoRetorno,
                        DescricaoDetalhadaLog,
                        CodigoItem});
        }
        
        /// <remarks/>
        public void RegistroLogServicoAsync(string Token, int CodigoEmpresaAdmin, string NomeServico, int Tipo, System.DateTime DataRegistro, string TituloLog, string CodigoRetorno, string DescricaoRetorno, string DescricaoDetalhadaLog, string CodigoItem) {
            this.RegistroLogServicoAsync(Token, CodigoEmpresaAdmin, NomeServico, Tipo, DataRegistro, TituloLog, CodigoRetorno, DescricaoRetorno, DescricaoDetalhadaLog, CodigoItem, null);
        }
        
        /// <remarks/>
        public void RegistroLogServicoAsync(string Token, int CodigoEmpresaAdmin, string NomeServico, int Tipo, System.DateTime DataRegistro, string TituloLog, string CodigoRetorno, string DescricaoRetorno, string DescricaoDetalhadaLog, string CodigoItem, object userState) {
            if ((this.RegistroLogServicoOperationCompleted == null)) {
                this.RegistroLogServicoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistroLogServicoOperationCompleted);
            }
            this.InvokeAsync("RegistroLogServico", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        NomeServico,
                        Tipo,
                        DataRegistro,
                        TituloLog,
                        CodigoRetorno,
                        DescricaoRetorno,
                        DescricaoDetalhadaLog,
                        CodigoItem}, this.RegistroLogServicoOperationCompleted, userState);
        }
        
        private void OnRegistroLogServicoOperationCompleted(object arg) {
            if ((this.RegistroLogServicoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistroLogServicoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/SelecionaPendenciasMapaSystax", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SelecionaPendenciasMapaSystax(string Token, int CodigoEmpresaAdmin) {
            object[] results = this.Invoke("SelecionaPendenciasMapaSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void SelecionaPendenciasMapaSystaxAsync(string Token, int CodigoEmpresaAdmin) {
            this.SelecionaPendenciasMapaSystaxAsync(Token, CodigoEmpresaAdmin, null);
        }
        
        /// <remarks/>
        public void SelecionaPendenciasMapaSystaxAsync(string Token, int CodigoEmpresaAdmin, object userState) {
            if ((this.SelecionaPendenciasMapaSystaxOperationCompleted == null)) {
                this.SelecionaPendenciasMapaSystaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelecionaPendenciasMapaSystaxOperationCompleted);
            }
            this.InvokeAsync("SelecionaPendenciasMapaSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin}, this.SelecionaPendenciasMapaSystaxOperationCompleted, userState);
        }
        
        private void OnSelecionaPendenciasMapaSystaxOperationCompleted(object arg) {
            if ((this.SelecionaPendenciasMapaSystaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelecionaPendenciasMapaSystaxCompleted(this, new SelecionaPendenciasMapaSystaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/RegistraMapaSystax", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegistraMapaSystax(string Token, int CodigoEmpresaAdmin, string XMLCenarios, int codigoUsuarioAdmin) {
            object[] results = this.Invoke("RegistraMapaSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        XMLCenarios,
                        codigoUsuarioAdmin});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RegistraMapaSystaxAsync(string Token, int CodigoEmpresaAdmin, string XMLCenarios, int codigoUsuarioAdmin) {
            this.RegistraMapaSystaxAsync(Token, CodigoEmpresaAdmin, XMLCenarios, codigoUsuarioAdmin, null);
        }
        
        /// <remarks/>
        public void RegistraMapaSystaxAsync(string Token, int CodigoEmpresaAdmin, string XMLCenarios, int codigoUsuarioAdmin, object userState) {
            if ((this.RegistraMapaSystaxOperationCompleted == null)) {
                this.RegistraMapaSystaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistraMapaSystaxOperationCompleted);
            }
            this.InvokeAsync("RegistraMapaSystax", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        XMLCenarios,
                        codigoUsuarioAdmin}, this.RegistraMapaSystaxOperationCompleted, userState);
        }
        
        private void OnRegistraMapaSystaxOperationCompleted(object arg) {
            if ((this.RegistraMapaSystaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistraMapaSystaxCompleted(this, new RegistraMapaSystaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/AtualizaCredenciais", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AtualizaCredenciais(string Token, int CodigoEmpresaAdmin, string strUsuarioSystax, string strSenhaSystax, string strCodigoEmpresaSystax) {
            object[] results = this.Invoke("AtualizaCredenciais", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        strUsuarioSystax,
                        strSenhaSystax,
                        strCodigoEmpresaSystax});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AtualizaCredenciaisAsync(string Token, int CodigoEmpresaAdmin, string strUsuarioSystax, string strSenhaSystax, string strCodigoEmpresaSystax) {
            this.AtualizaCredenciaisAsync(Token, CodigoEmpresaAdmin, strUsuarioSystax, strSenhaSystax, strCodigoEmpresaSystax, null);
        }
        
        /// <remarks/>
        public void AtualizaCredenciaisAsync(string Token, int CodigoEmpresaAdmin, string strUsuarioSystax, string strSenhaSystax, string strCodigoEmpresaSystax, object userState) {
            if ((this.AtualizaCredenciaisOperationCompleted == null)) {
                this.AtualizaCredenciaisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAtualizaCredenciaisOperationCompleted);
            }
            this.InvokeAsync("AtualizaCredenciais", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        strUsuarioSystax,
                        strSenhaSystax,
                        strCodigoEmpresaSystax}, this.AtualizaCredenciaisOperationCompleted, userState);
        }
        
        private void OnAtualizaCredenciaisOperationCompleted(object arg) {
            if ((this.AtualizaCredenciaisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AtualizaCredenciaisCompleted(this, new AtualizaCredenciaisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/lormero.paginas/Externo/MapaProdutoSystaxAtualizacao", RequestNamespace="http://localhost/lormero.paginas/Externo/", ResponseNamespace="http://localhost/lormero.paginas/Externo/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MapaProdutoSystaxAtualizacao(string Token, int CodigoEmpresaAdmin, int CodigoMapaSystaxProduto, System.DateTime EnviadoSystax) {
            object[] results = this.Invoke("MapaProdutoSystaxAtualizacao", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        CodigoMapaSystaxProduto,
                        EnviadoSystax});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void MapaProdutoSystaxAtualizacaoAsync(string Token, int CodigoEmpresaAdmin, int CodigoMapaSystaxProduto, System.DateTime EnviadoSystax) {
            this.MapaProdutoSystaxAtualizacaoAsync(Token, CodigoEmpresaAdmin, CodigoMapaSystaxProduto, EnviadoSystax, null);
        }
        
        /// <remarks/>
        public void MapaProdutoSystaxAtualizacaoAsync(string Token, int CodigoEmpresaAdmin, int CodigoMapaSystaxProduto, System.DateTime EnviadoSystax, object userState) {
            if ((this.MapaProdutoSystaxAtualizacaoOperationCompleted == null)) {
                this.MapaProdutoSystaxAtualizacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMapaProdutoSystaxAtualizacaoOperationCompleted);
            }
            this.InvokeAsync("MapaProdutoSystaxAtualizacao", new object[] {
                        Token,
                        CodigoEmpresaAdmin,
                        CodigoMapaSystaxProduto,
                        EnviadoSystax}, this.MapaProdutoSystaxAtualizacaoOperationCompleted, userState);
        }
        
        private void OnMapaProdutoSystaxAtualizacaoOperationCompleted(object arg) {
            if ((this.MapaProdutoSystaxAtualizacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MapaProdutoSystaxAtualizacaoCompleted(this, new MapaProdutoSystaxAtualizacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
