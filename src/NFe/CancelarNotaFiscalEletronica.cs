namespace lormero.Negocio.NFe {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void CancelarNotaFiscalEletronicaNaoAssinadaCompletedEventHandler(object sender, CancelarNotaFiscalEletronicaNaoAssinadaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void CancelarNotaFiscalEletronicaAssinadaCompletedEventHandler(object sender, CancelarNotaFiscalEletronicaAssinadaCompletedEventArgs e);
}
