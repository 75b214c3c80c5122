namespace lormero.Negocio.lormeRoLog {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AtualizaCredenciaisCompletedEventHandler(object sender, AtualizaCredenciaisCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void AtualizaSituacaoEnvioProdutosCompletedEventHandler(object sender, AtualizaSituacaoEnvioProdutosCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void ConsultaEmpresasSystaxCompletedEventHandler(object sender, ConsultaEmpresasSystaxCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void ConsultaPonteiroCenarioCompletedEventHandler(object sender, ConsultaPonteiroCenarioCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void MapaProdutoSystaxAtualizacaoCompletedEventHandler(object sender, MapaProdutoSystaxAtualizacaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RegistraCenarioCompletedEventHandler(object sender, RegistraCenarioCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RegistraMapaSystaxCompletedEventHandler(object sender, RegistraMapaSystaxCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void RegistroLogServicoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void SelecionaMapaSystaxCompletedEventHandler(object sender, SelecionaMapaSystaxCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void SelecionaPendenciasMapaSystaxCompletedEventHandler(object sender, SelecionaPendenciasMapaSystaxCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void SelecionaProdutosEnvioSystaxCompletedEventHandler(object sender, SelecionaProdutosEnvioSystaxCompletedEventArgs e);
}
