namespace lormero.Negocio.ws_InternoValvatro {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AtualizarEstoqueCompletedEventHandler(object sender, AtualizarEstoqueCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AtualizarProdutosCompletedEventHandler(object sender, AtualizarProdutosCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AtualizarRetornoPedidoCompletedEventHandler(object sender, AtualizarRetornoPedidoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void ListarPedidosCompletedEventHandler(object sender, ListarPedidosCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RetornaNotasCompletedEventHandler(object sender, RetornaNotasCompletedEventArgs e);
}
