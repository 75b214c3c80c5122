namespace lormero.Negocio.ConexaoAnyMarket {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void CallApiAnyMarketCompletedEventHandler(object sender, CallApiAnyMarketCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    public delegate void SearchCategoryCompletedEventHandler(object sender, SearchCategoryCompletedEventArgs e);
}
