namespace lormero.Negocio.objSantanderTicket {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void createCompletedEventHandler(object sender, createCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void validateCompletedEventHandler(object sender, validateCompletedEventArgs e);
}
