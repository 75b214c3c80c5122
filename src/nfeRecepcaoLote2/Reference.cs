namespace lormero.Negocio.nfeRecepcaoLote2 {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void nfeRecepcaoLote2CompletedEventHandler(object sender, nfeRecepcaoLote2CompletedEventArgs e);
}
