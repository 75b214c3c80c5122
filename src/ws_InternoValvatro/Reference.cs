namespace lormero.Negocio.ws_InternoValvatro {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class DadosIdentificacaoPedidoVenda {
        
        private string dt_pedidoField;
        
        private string nr_pedidoField;

        private string dt_prev_entregaField;
        
        public string dt_pedido {
            get {
                return this.dt_pedidoField;
            }
            set {
                this.dt_pedidoField = value;
            }
        }

        public string nr_pedido {
            get {
                return this.nr_pedidoField;
            }
            set {
                this.nr_pedidoField = value;
            }
        }

        public string dt_prev_entrega {
            get {
                return this.dt_prev_entregaField;
            }
            set {
                this.dt_prev_entregaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class PedidoVenda {
        
        private DadosIdentificacaoPedidoVenda dadosIdentificacaoPedidoVendaField;
        
        private DadosCliente dadosClienteField;
        
        private DadosVendedor dadosVendedorField;
        
        private DadosProdutoServico[] dadosProdutoServicoField;
        
        private DadosCondicaoPagamento dadosCondicaoPagamentoField;
        
        public DadosIdentificacaoPedidoVenda dadosIdentificacaoPedidoVenda {
            get {
                return this.dadosIdentificacaoPedidoVendaField;
            }
            set {
                this.dadosIdentificacaoPedidoVendaField = value;
            }
        }
        
        public DadosCliente dadosCliente {
            get {
                return this.dadosClienteField;
            }
            set {
                this.dadosClienteField = value;
            }
        }
        
        public DadosVendedor dadosVendedor {
            get {
                return this.dadosVendedorField;
            }
            set {
                this.dadosVendedorField = value;
            }
        }
        
        public DadosProdutoServico[] dadosProdutoServico {
            get {
                return this.dadosProdutoServicoField;
            }
            set {
                this.dadosProdutoServicoField = value;
            }
        }
        
        public DadosCondicaoPagamento dadosCondicaoPagamento {
            get {
                return this.dadosCondicaoPagamentoField;
            }
            set {
                this.dadosCondicaoPagamentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class notas {
        
        private PedidoVenda[] pedidoVendaField;
        
        public PedidoVenda[] pedidoVenda {
            get {
                return this.pedidoVendaField;
            }
            set {
                this.pedidoVendaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Atributo {
        
        private string cd_produtoField;

        private string cd_produto_kitField;
        
        private string ds_skuField;
        
        private string atributoField;
        
        private string valorField;
        
        public string cd_produto {
            get {
                return this.cd_produtoField;
            }
            set {
                this.cd_produtoField = value;
            }
        }

        public string cd_produto_kit {
            get {
                return this.cd_produto_kitField;
            }
            set {
                this.cd_produto_kitField = value;
            }
        }
        
        public string ds_sku {
            get {
                return this.ds_skuField;
            }
            set {
                this.ds_skuField = value;
            }
        }
        
        public string atributo {
            get {
                return this.atributoField;
            }
            set {
                this.atributoField = value;
            }
        }
        
        public string valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Caixa {
        
        private string alturaField;
        
        private string larguraField;
        
        private string comprimentoField;
        
        public string altura {
            get {
                return this.alturaField;
            }
            set {
                this.alturaField = value;
            }
        }
        
        public string largura {
            get {
                return this.larguraField;
            }
            set {
                this.larguraField = value;
            }
        }
        
        public string comprimento {
            get {
                return this.comprimentoField;
            }
            set {
                this.comprimentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class ProdutoKit {
        
        private string idField;
        
        private string cd_skuField;
        
        private string descricaoField;
        
        private string valor_vendaField;
        
        private string valor_prazoField;
        
        private string pesoField;
        
        private string observacaoField;
        
        private Caixa[] caixasField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string cd_sku {
            get {
                return this.cd_skuField;
            }
            set {
                this.cd_skuField = value;
            }
        }
        
        public string descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        public string valor_venda {
            get {
                return this.valor_vendaField;
            }
            set {
                this.valor_vendaField = value;
            }
        }
        
        public string valor_prazo {
            get {
                return this.valor_prazoField;
            }
            set {
                this.valor_prazoField = value;
            }
        }
        
        public string peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
            }
        }
        
        public string observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }
        
        public Caixa[] caixas {
            get {
                return this.caixasField;
            }
            set {
                this.caixasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class ProdutosLormeRo {
        
        private string idField;
        
        private string cd_skuField;
        
        private string descricaoField;
        
        private string valor_vendaField;
        
        private string valor_prazoField;
        
        private string pesoField;
        
        private string observacaoField;

        private string fg_kitField;
        
        private ProdutoKit[] kitField;
        
        private Atributo[] atributosField;
        
        private Caixa[] caixasField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string cd_sku {
            get {
                return this.cd_skuField;
            }
            set {
                this.cd_skuField = value;
            }
        }
        
        public string descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        public string valor_venda {
            get {
                return this.valor_vendaField;
            }
            set {
                this.valor_vendaField = value;
            }
        }
        
        public string valor_prazo {
            get {
                return this.valor_prazoField;
            }
            set {
                this.valor_prazoField = value;
            }
        }
        
        public string peso {
            get {
                return this.pesoField;
            }
            set {
                this.pesoField = value;
            }
        }
        
        public string observacao {
            get {
                return this.observacaoField;
            }
            set {
                this.observacaoField = value;
            }
        }

        public string fg_kit {
            get {
                return this.fg_kitField;
            }
            set {
                this.fg_kitField = value;
            }
        }
        
        public ProdutoKit[] kit {
            get {
                return this.kitField;
            }
            set {
                this.kitField = value;
            }
        }
        
        public Atributo[] atributos {
            get {
                return this.atributosField;
            }
            set {
                this.atributosField = value;
            }
        }
        
        public Caixa[] caixas {
            get {
                return this.caixasField;
            }
            set {
                this.caixasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RetornaNotasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RetornaNotasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public notas Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((notas)(this.results[0]));
            }
        }
    }
}
