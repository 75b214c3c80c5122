namespace lormero.Negocio.ws_Tray {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class DadosBuscaListaVendas {
        
        private string id_listaField;
        
        private string quantidadeField;
        
        private string quantidade_compradaField;
        
        private string nome_produtoField;
        
        private string id_produtoField;
        
        private string id_gradeField;
        
        private string id_produto_listaField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_lista {
            get {
                return this.id_listaField;
            }
            set {
                this.id_listaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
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
        public string nome_produto {
            get {
                return this.nome_produtoField;
            }
            set {
                this.nome_produtoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_produto {
            get {
                return this.id_produtoField;
            }
            set {
                this.id_produtoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_grade {
            get {
                return this.id_gradeField;
            }
            set {
                this.id_gradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_produto_lista {
            get {
                return this.id_produto_listaField;
            }
            set {
                this.id_produto_listaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class Pagamentos {
        
        private string cod_pedidoField;
        
        private string id_pagamentoField;
        
        private string forma_pagamentoField;
        
        private string valor_pagoField;
        
        private System.DateTime data_pagamentoField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string cod_pedido {
            get {
                return this.cod_pedidoField;
            }
            set {
                this.cod_pedidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_pagamento {
            get {
                return this.id_pagamentoField;
            }
            set {
                this.id_pagamentoField = value;
            }
        }
        
        /// <remarks/>
        public string forma_pagamento {
            get {
                return this.forma_pagamentoField;
            }
            set {
                this.forma_pagamentoField = value;
            }
        }
        
        /// <remarks/>
        public string valor_pago {
            get {
                return this.valor_pagoField;
            }
            set {
                this.valor_pagoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="date")]
        public System.DateTime data_pagamento {
            get {
                return this.data_pagamentoField;
            }
            set {
                this.data_pagamentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class DadosListaProdutos {
        
        private string idField;
        
        private string id_listaField;
        
        private string id_produtoField;
        
        private string quantidadeField;
        
        private string quantidade_compradaField;
        
        private string id_gradeField;
        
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
        public string id_lista {
            get {
                return this.id_listaField;
            }
            set {
                this.id_listaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_produto {
            get {
                return this.id_produtoField;
            }
            set {
                this.id_produtoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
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
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_grade {
            get {
                return this.id_gradeField;
            }
            set {
                this.id_gradeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class DadosListaDesejos {
        
        private string idField;
        
        private string id_clienteField;
        
        private string id_eventosField;
        
        private string cliente_enderecosField;
        
        private string dataField;
        
        private string data_cadastroField;
        
        private string nomeField;
        
        private string data_finalizadoField;
        
        private string validadeField;
        
        private string urlField;
        
        private string recebimentoField;
        
        private string cartaoField;
        
        private string envia_emailField;
        
        private string mensagemField;
        
        private string statusField;
        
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
        public string cliente_enderecos {
            get {
                return this.cliente_enderecosField;
            }
            set {
                this.cliente_enderecosField = value;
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
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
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
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class ProdutosRelacionados {
        
        private string id_produtoField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_produto {
            get {
                return this.id_produtoField;
            }
            set {
                this.id_produtoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class ProdutosKit {
        
        private string produtoField;
        
        private string tipo_descontoField;
        
        private string descontoField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string produto {
            get {
                return this.produtoField;
            }
            set {
                this.produtoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string tipo_desconto {
            get {
                return this.tipo_descontoField;
            }
            set {
                this.tipo_descontoField = value;
            }
        }
        
        /// <remarks/>
        public string desconto {
            get {
                return this.descontoField;
            }
            set {
                this.descontoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class Chaves {
        
        private string lojaField;
        
        private string userField;
        
        private string senhaField;
        
        private string chaveabacosField;
        
        private string ipabacosField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string loja {
            get {
                return this.lojaField;
            }
            set {
                this.lojaField = value;
            }
        }
        
        /// <remarks/>
        public string user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        public string senha {
            get {
                return this.senhaField;
            }
            set {
                this.senhaField = value;
            }
        }
        
        /// <remarks/>
        public string chaveabacos {
            get {
                return this.chaveabacosField;
            }
            set {
                this.chaveabacosField = value;
            }
        }
        
        /// <remarks/>
        public string ipabacos {
            get {
                return this.ipabacosField;
            }
            set {
                this.ipabacosField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class StatusPedidos {
        
        private string protocoloField;
        
        private string pedidoField;
        
        private string id_statusField;
        
        private string statusField;
        
        private string dataField;
        
        private string horaField;
        
        private string serienotaField;
        
        private string numeronotaField;
        
        private string datanotaField;
        
        private string horanotaField;
        
        private string objetoField;
        
        private string volumeField;
        
        /// <remarks/>
        public string protocolo {
            get {
                return this.protocoloField;
            }
            set {
                this.protocoloField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string pedido {
            get {
                return this.pedidoField;
            }
            set {
                this.pedidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_status {
            get {
                return this.id_statusField;
            }
            set {
                this.id_statusField = value;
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
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string hora {
            get {
                return this.horaField;
            }
            set {
                this.horaField = value;
            }
        }
        
        /// <remarks/>
        public string serienota {
            get {
                return this.serienotaField;
            }
            set {
                this.serienotaField = value;
            }
        }
        
        /// <remarks/>
        public string numeronota {
            get {
                return this.numeronotaField;
            }
            set {
                this.numeronotaField = value;
            }
        }
        
        /// <remarks/>
        public string datanota {
            get {
                return this.datanotaField;
            }
            set {
                this.datanotaField = value;
            }
        }
        
        /// <remarks/>
        public string horanota {
            get {
                return this.horanotaField;
            }
            set {
                this.horanotaField = value;
            }
        }
        
        /// <remarks/>
        public string objeto {
            get {
                return this.objetoField;
            }
            set {
                this.objetoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class Parcela_pedido {
        
        private string id_parcelaField;
        
        private string id_pedidoField;
        
        private string forma_pagamentoField;
        
        private System.DateTime data_vencimentoField;
        
        private string valorField;
        
        private System.DateTime data_pagamentoField;
        
        private System.DateTime data_confirmacaoField;
        
        private string valor_pagoField;
        
        private string local_pagamentoField;
        
        private string observacaoField;
        
        private string id_forma_pagamentoField;
        
        private string qt_parcelasField;
        
        private string statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_parcela {
            get {
                return this.id_parcelaField;
            }
            set {
                this.id_parcelaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_pedido {
            get {
                return this.id_pedidoField;
            }
            set {
                this.id_pedidoField = value;
            }
        }
        
        /// <remarks/>
        public string forma_pagamento {
            get {
                return this.forma_pagamentoField;
            }
            set {
                this.forma_pagamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="date")]
        public System.DateTime data_vencimento {
            get {
                return this.data_vencimentoField;
            }
            set {
                this.data_vencimentoField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="date")]
        public System.DateTime data_pagamento {
            get {
                return this.data_pagamentoField;
            }
            set {
                this.data_pagamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="date")]
        public System.DateTime data_confirmacao {
            get {
                return this.data_confirmacaoField;
            }
            set {
                this.data_confirmacaoField = value;
            }
        }
        
        /// <remarks/>
        public string valor_pago {
            get {
                return this.valor_pagoField;
            }
            set {
                this.valor_pagoField = value;
            }
        }
        
        /// <remarks/>
        public string local_pagamento {
            get {
                return this.local_pagamentoField;
            }
            set {
                this.local_pagamentoField = value;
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
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_forma_pagamento {
            get {
                return this.id_forma_pagamentoField;
            }
            set {
                this.id_forma_pagamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string qt_parcelas {
            get {
                return this.qt_parcelasField;
            }
            set {
                this.qt_parcelasField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9031")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.loja.example/webservice/v2/ws_servidor.php")]
    public class Item_pedido {
        
        private string id_pedidoField;
        
        private string id_produtoField;
        
        private string id_gradeField;
        
        private string id_kitField;
        
        private string nome_produtoField;
        
        private string referenciaField;
        
        private string id_embalagemField;
        
        private string precoField;
        
        private string custoField;
        
        private string comissaoField;
        
        private string quantidadeField;
        
        private string brindeField;
        
        private string statusField;
        
        private string id_listaField;
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_pedido {
            get {
                return this.id_pedidoField;
            }
            set {
                this.id_pedidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_produto {
            get {
                return this.id_produtoField;
            }
            set {
                this.id_produtoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_grade {
            get {
                return this.id_gradeField;
            }
            set {
                this.id_gradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_kit {
            get {
                return this.id_kitField;
            }
            set {
                this.id_kitField = value;
            }
        }
        
        /// <remarks/>
        public string nome_produto {
            get {
                return this.nome_produtoField;
            }
            set {
                this.nome_produtoField = value;
            }
        }
        
        /// <remarks/>
        public string referencia {
            get {
                return this.referenciaField;
            }
            set {
                this.referenciaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_embalagem {
            get {
                return this.id_embalagemField;
            }
            set {
                this.id_embalagemField = value;
            }
        }
        
        /// <remarks/>
        public string preco {
            get {
                return this.precoField;
            }
            set {
                this.precoField = value;
            }
        }
        
        /// <remarks/>
        public string custo {
            get {
                return this.custoField;
            }
            set {
                this.custoField = value;
            }
        }
        
        /// <remarks/>
        public string comissao {
            get {
                return this.comissaoField;
            }
            set {
                this.comissaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string quantidade {
            get {
                return this.quantidadeField;
            }
            set {
                this.quantidadeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string brinde {
            get {
                return this.brindeField;
            }
            set {
                this.brindeField = value;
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
        [System.Xml.Serialization.SoapElementAttribute(DataType="integer")]
        public string id_lista {
            get {
                return this.id_listaField;
            }
            set {
                this.id_listaField = value;
            }
        }
    }
}
