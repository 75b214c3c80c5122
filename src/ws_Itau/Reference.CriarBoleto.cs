namespace lormero.Negocio.ws_Itau {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void CriarBoletoCompletedEventHandler(object sender, CriarBoletoCompletedEventArgs e);
}
