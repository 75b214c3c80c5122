namespace lormero.Negocio.ConexaoDuimp {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void AutenticarHomologacaoCompletedEventHandler(object sender, AutenticarHomologacaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void AutenticarProducaoCompletedEventHandler(object sender, AutenticarProducaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ConsultarDuimpCompletaCompletedEventHandler(object sender, ConsultarDuimpCompletaCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ConsultarDuimpCompletedEventHandler(object sender, ConsultarDuimpCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void ConsultarItensDuimpCompletedEventHandler(object sender, ConsultarItensDuimpCompletedEventArgs e);
}
