namespace lormero.Negocio.nfeInutilizacaoNF2 {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void nfeInutilizacaoNF2CompletedEventHandler(object sender, nfeInutilizacaoNF2CompletedEventArgs e);
}
