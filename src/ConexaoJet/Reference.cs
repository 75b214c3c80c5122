namespace lormero.Negocio.ConexaoJet {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AlterarStatusPedidoCompletedEventHandler(object sender, AlterarStatusPedidoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void BuscaPedidoCompletedEventHandler(object sender, BuscaPedidoCompletedEventArgs e);
}
