namespace lormero.Negocio.envioDPEC {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void sceRecepcaoDPECCompletedEventHandler(object sender, sceRecepcaoDPECCompletedEventArgs e);
}
