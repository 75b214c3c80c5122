namespace lormero.Negocio.ConexaoNova {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AutorizacaoParamCompletedEventHandler(object sender, AutorizacaoParamCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AutorizacaoParamPRCompletedEventHandler(object sender, AutorizacaoParamPRCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void CTECompletedEventHandler(object sender, CTECompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void CertificadoCompletedEventHandler(object sender, CertificadoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void ConsultaCTeCompletedEventHandler(object sender, ConsultaCTeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void ConsultaCadastroParamCompletedEventHandler(object sender, ConsultaCadastroParamCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void ConsultaNFParamCompletedEventHandler(object sender, ConsultaNFParamCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void DescompactarCompletedEventHandler(object sender, DescompactarCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void EnviaEventoCTECompletedEventHandler(object sender, EnviaEventoCTECompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void InutilizacaoParamCompletedEventHandler(object sender, InutilizacaoParamCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RecepcaoEventoDestinatarioCompletedEventHandler(object sender, RecepcaoEventoDestinatarioCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RecepcaoEventoParamCompletedEventHandler(object sender, RecepcaoEventoParamCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RetornaCertificadoNomeStringCompletedEventHandler(object sender, RetornaCertificadoNomeStringCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RetornoAutorizacaoParamCompletedEventHandler(object sender, RetornoAutorizacaoParamCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void StatusServicoCompletedEventHandler(object sender, StatusServicoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void StatusServicoParamCTeCompletedEventHandler(object sender, StatusServicoParamCTeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void StatusServicoParamCompletedEventHandler(object sender, StatusServicoParamCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void TLSCompletedEventHandler(object sender, TLSCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void WsConsultaGuiasCompletedEventHandler(object sender, WsConsultaGuiasCompletedEventArgs e);
}
