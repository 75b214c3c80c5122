namespace lormero.Negocio.ws_Tray {
  using System.Diagnostics;
  using System.Xml.Serialization;
  using System;
  using System.Web.Services.Protocols;
  using System.ComponentModel;
  using System.CodeDom.Compiler;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.shop.example/webservice/v2/ws_servidor.php")]
  public class GrupoImposto {
    
    private string id_campoField;
    
    private string estadoField;
    
    private string valor_campoField;
    
    private string capitalField;
    
    private string interiorField;
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string id_campo {
      get {
        return this.id_campoField;
      }
      set {
        this.id_campoField = value;
      }
    }
    
    /// <remarks/>
    public string estado {
      get {
        return this.estadoField;
      }
      set {
        this.estadoField = value;
      }
    }
    
    /// <remarks/>
    public string valor_campo {
      get {
        return this.valor_campoField;
      }
      set {
        this.valor_campoField = value;
      }
    }
    
    /// <remarks/>
    public string capital {
      get {
        return this.capitalField;
      }
      set {
        this.capitalField = value;
      }
    }
    
    /// <remarks/>
    public string interior {
      get {
        return this.interiorField;
      }
      set {
        this.interiorField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.shop.example/webservice/v2/ws_servidor.php")]
  public class ProdutoPreco {
    
    private string idField;
    
    private string variacaoField;
    
    private string valorField;
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string variacao {
      get {
        return this.variacaoField;
      }
      set {
        this.variacaoField = value;
      }
    }
    
    /// <remarks/>
    public string valor {
      get {
        return this.valorField;
      }
      set {
        this.valorField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.shop.example/webservice/v2/ws_servidor.php")]
  public class DadosBuscaLista {
    
    private string idField;
    
    private string id_eventosField;
    
    private string id_clienteField;
    
    private string cliente_enderecosField;
    
    private string quantidade_compradaField;
    
    private string nomeField;
    
    private string dataField;
    
    private string data_cadastroField;
    
    private string data_finalizadoField;
    
    private string validadeField;
    
    private string urlField;
    
    private string imagemField;
    
    private string recebimentoField;
    
    private string cartaoField;
    
    private string envia_emailField;
    
    private string mensagemField;
    
    private string statusField;
    
    private string paisField;
    
    private string revendaField;
    
    private string tipo_pessoaField;
    
    private string bloqueadoField;
    
    private string clienteField;
    
    private string cnpj_cpfField;
    
    private string ie_rgField;
    
    private string data_nascField;
    
    private string emailField;
    
    private string observacaoField;
    
    private string logradouroField;
    
    private string numeroField;
    
    private string bairroField;
    
    private string complementoField;
    
    private string cepField;
    
    private string cidadeField;
    
    private string ufField;
    
    private string telefoneField;
    
    private string faxField;
    
    private string celularField;
    
    private string sexoField;
    
    private string apelidoField;
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string id_eventos {
      get {
        return this.id_eventosField;
      }
      set {
        this.id_eventosField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string id_cliente {
      get {
        return this.id_clienteField;
      }
      set {
        this.id_clienteField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string cliente_enderecos {
      get {
        return this.cliente_enderecosField;
      }
      set {
        this.cliente_enderecosField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string quantidade_comprada {
      get {
        return this.quantidade_compradaField;
      }
      set {
        this.quantidade_compradaField = value;
      }
    }
    
    /// <remarks/>
    public string nome {
      get {
        return this.nomeField;
      }
      set {
        this.nomeField = value;
      }
    }
    
    /// <remarks/>
    public string data {
      get {
        return this.dataField;
      }
      set {
        this.dataField = value;
      }
    }
    
    /// <remarks/>
    public string data_cadastro {
      get {
        return this.data_cadastroField;
      }
      set {
        this.data_cadastroField = value;
      }
    }
    
    /// <remarks/>
    public string data_finalizado {
      get {
        return this.data_finalizadoField;
      }
      set {
        this.data_finalizadoField = value;
      }
    }
    
    /// <remarks/>
    public string validade {
      get {
        return this.validadeField;
      }
      set {
        this.validadeField = value;
      }
    }
    
    /// <remarks/>
    public string url {
      get {
        return this.urlField;
      }
      set {
        this.urlField = value;
      }
    }
    
    /// <remarks/>
    public string imagem {
      get {
        return this.imagemField;
      }
      set {
        this.imagemField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string recebimento {
      get {
        return this.recebimentoField;
      }
      set {
        this.recebimentoField = value;
      }
    }
    
    /// <remarks/>
    public string cartao {
      get {
        return this.cartaoField;
      }
      set {
        this.cartaoField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
    public string envia_email {
      get {
        return this.envia_emailField;
      }
      set {
        this.envia_emailField = value;
      }
    }
    
    /// <remarks/>
    public string mensagem {
      get {
        return this.mensagemField;
      }
      set {
        this.mensagemField = value;
      }
    }
    
    /// <remarks/>
    public string status {
      get {
        return this.statusField;
      }
      set {
        this.statusField = value;
      }
    }
    
    /// <remarks/>
    public string pais {
      get {
        return this.paisField;
      }
      set {
        this.paisField = value;
      }
    }
    
    /// <remarks/>
    public string revenda {
      get {
        return this.revendaField;
      }
      set {
        this.revendaField = value;
      }
    }
    
    /// <remarks/>
    public string tipo_pessoa {
      get {
        return this.tipo_pessoaField;
      }
      set {
        this.tipo_pessoaField = value;
      }
    }
    
    /// <remarks/>
    public string bloqueado {
      get {
        return this.bloqueadoField;
      }
      set {
        this.bloqueadoField = value;
      }
    }
    
    /// <remarks/>
    public string cliente {
      get {
        return this.clienteField;
      }
      set {
        this.clienteField = value;
      }
    }
    
    /// <remarks/>
    public string cnpj_cpf {
      get {
        return this.cnpj_cpfField;
      }
      set {
        this.cnpj_cpfField = value;
      }
    }
    
    /// <remarks/>
    public string ie_rg {
      get {
        return this.ie_rgField;
      }
      set {
        this.ie_rgField = value;
      }
    }
    
    /// <remarks/>
    public string data_nasc {
      get {
        return this.data_nascField;
      }
      set {
        this.data_nascField = value;
      }
    }
    
    /// <remarks/>
    public string email {
      get {
        return this.emailField;
      }
      set {
        this.emailField = value;
      }
    }
    
    /// <remarks/>
    public string observacao {
      get {
        return this.observacaoField;
      }
      set {
        this.observacaoField = value;
      }
    }
    
    /// <remarks/>
    public string logradouro {
      get {
        return this.logradouroField;
      }
      set {
        this.logradouroField = value;
      }
    }
    
    /// <remarks/>
    public string numero {
      get {
        return this.numeroField;
      }
      set {
        this.numeroField = value;
      }
    }
    
    /// <remarks/>
    public string bairro {
      get {
        return this.bairroField;
      }
      set {
        this.bairroField = value;
      }
    }
    
    /// <remarks/>
    public string complemento {
      get {
        return this.complementoField;
      }
      set {
        this.complementoField = value;
      }
    }
    
    /// <remarks/>
    public string cep {
      get {
        return this.cepField;
      }
      set {
        this.cepField = value;
      }
    }
    
    /// <remarks/>
    public string cidade {
      get {
        return this.cidadeField;
      }
      set {
        this.cidadeField = value;
      }
    }
    
    /// <remarks/>
    public string uf {
      get {
        return this.ufField;
      }
      set {
        this.ufField = value;
      }
    }
    
    /// <remarks/>
    public string telefone {
      get {
        return this.telefoneField;
      }
      set {
        this.telefoneField = value;
      }
    }
    
    /// <remarks/>
    public string fax {
      get {
        return this.faxField;
      }
      set {
        this.faxField = value;
      }
    }
    
    /// <remarks/>
    public string celular {
      get {
        return this.celularField;
      }
      set {
        this.celularField = value;
      }
    }
    
    /// <remarks/>
    public string sexo {
      get {
        return this.sexoField;
      }
      set {
        this.sexoField = value;
      }
    }
    
    /// <remarks/>
    public string apelido {
      get {
        return this.apelidoField;
      }
      set {
        this.apelidoField = value;
      }
    }
  }
}
