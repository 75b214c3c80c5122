namespace lormero.Negocio.ws_Tray {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSAtualizaEstoqueProdutoCompletedEventHandler(object sender, fWSAtualizaEstoqueProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSAtualizaListaToDoCompletedEventHandler(object sender, fWSAtualizaListaToDoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSAtualizaPrecoProdutoCompletedEventHandler(object sender, fWSAtualizaPrecoProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSAtualizaProdutoDisponivelCompletedEventHandler(object sender, fWSAtualizaProdutoDisponivelCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSAtualizaStatusPedidosCompletedEventHandler(object sender, fWSAtualizaStatusPedidosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSBuscaListasCompletedEventHandler(object sender, fWSBuscaListasCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSBuscavendaListasCompletedEventHandler(object sender, fWSBuscavendaListasCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraCamposGrupoImpostoCompletedEventHandler(object sender, fWSCadastraCamposGrupoImpostoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraCaracteristicaCompletedEventHandler(object sender, fWSCadastraCaracteristicaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraCategoriaCompletedEventHandler(object sender, fWSCadastraCategoriaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraClienteAvancadoCompletedEventHandler(object sender, fWSCadastraClienteAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraClienteCompletedEventHandler(object sender, fWSCadastraClienteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraCompreJuntoAvancadoCompletedEventHandler(object sender, fWSCadastraCompreJuntoAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraCompreJuntoCompletedEventHandler(object sender, fWSCadastraCompreJuntoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraContatosClienteCompletedEventHandler(object sender, fWSCadastraContatosClienteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraDadosProdutoCompletedEventHandler(object sender, fWSCadastraDadosProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraEnderecoClienteAvancadoCompletedEventHandler(object sender, fWSCadastraEnderecoClienteAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraEnderecoClienteCompletedEventHandler(object sender, fWSCadastraEnderecoClienteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraGradeProdutoCompletedEventHandler(object sender, fWSCadastraGradeProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraGrupoImpostoCompletedEventHandler(object sender, fWSCadastraGrupoImpostoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraListaDesejosCompletedEventHandler(object sender, fWSCadastraListaDesejosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraListaEnderecoCompletedEventHandler(object sender, fWSCadastraListaEnderecoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraListaPrecoCompletedEventHandler(object sender, fWSCadastraListaPrecoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraListaProdutosCompletedEventHandler(object sender, fWSCadastraListaProdutosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraMarcaCompletedEventHandler(object sender, fWSCadastraMarcaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraNotaFiscalPedidoCompletedEventHandler(object sender, fWSCadastraNotaFiscalPedidoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraPerfilCompletedEventHandler(object sender, fWSCadastraPerfilCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraProdutoCompletedEventHandler(object sender, fWSCadastraProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraProdutoSimplesCompletedEventHandler(object sender, fWSCadastraProdutoSimplesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraPromocaoCompletedEventHandler(object sender, fWSCadastraPromocaoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSCadastraVariaProdutosCompletedEventHandler(object sender, fWSCadastraVariaProdutosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSChavesLojasCompletedEventHandler(object sender, fWSChavesLojasCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSConcultaStatusPedidoCompletedEventHandler(object sender, fWSConcultaStatusPedidoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSConsultaEnderecosClienteCompletedEventHandler(object sender, fWSConsultaEnderecosClienteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSConsultaStatusPedidoCompletedEventHandler(object sender, fWSConsultaStatusPedidoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSConvertePedidoComissaoCompletedEventHandler(object sender, fWSConvertePedidoComissaoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSDadosRecursosExtrasCompletedEventHandler(object sender, fWSDadosRecursosExtrasCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSExcluiEnderecoClienteCompletedEventHandler(object sender, fWSExcluiEnderecoClienteCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSExcluiListaDesejosCompletedEventHandler(object sender, fWSExcluiListaDesejosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSExcluirProdutoListaCompletedEventHandler(object sender, fWSExcluirProdutoListaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSExportaPagamentosPedidoCompletedEventHandler(object sender, fWSExportaPagamentosPedidoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSFormasPagamentosDisponiveisCompletedEventHandler(object sender, fWSFormasPagamentosDisponiveisCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaCategoriaPorDescricaoCompletedEventHandler(object sender, fWSImportaCategoriaPorDescricaoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorCNPJAvancadoCompletedEventHandler(object sender, fWSImportaClientePorCNPJAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorCNPJCompletedEventHandler(object sender, fWSImportaClientePorCNPJCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorCPFAvancadoCompletedEventHandler(object sender, fWSImportaClientePorCPFAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorCPFCompletedEventHandler(object sender, fWSImportaClientePorCPFCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorEmailAvancadoCompletedEventHandler(object sender, fWSImportaClientePorEmailAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorEmailCompletedEventHandler(object sender, fWSImportaClientePorEmailCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorIdAvancadoCompletedEventHandler(object sender, fWSImportaClientePorIdAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorIdCompletedEventHandler(object sender, fWSImportaClientePorIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientePorPedidoAvancadoCompletedEventHandler(object sender, fWSImportaClientePorPedidoAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientesAvancadoCompletedEventHandler(object sender, fWSImportaClientesAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientesComPedidoAvancadoCompletedEventHandler(object sender, fWSImportaClientesComPedidoAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientesComPedidoCompletedEventHandler(object sender, fWSImportaClientesComPedidoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientesCompletedEventHandler(object sender, fWSImportaClientesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientesSemDadosPedidoAvancadoCompletedEventHandler(object sender, fWSImportaClientesSemDadosPedidoAvancadoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaClientesSemDadosPedidoCompletedEventHandler(object sender, fWSImportaClientesSemDadosPedidoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaGradePorCodReferenciaCompletedEventHandler(object sender, fWSImportaGradePorCodReferenciaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaItensPedidoPorIdCompletedEventHandler(object sender, fWSImportaItensPedidoPorIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaItensPedidosCompletedEventHandler(object sender, fWSImportaItensPedidosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaListasDesejoCompletedEventHandler(object sender, fWSImportaListasDesejoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaNotaFiscalPedidoCompletedEventHandler(object sender, fWSImportaNotaFiscalPedidoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaParcelasPedidoPorIdCompletedEventHandler(object sender, fWSImportaParcelasPedidoPorIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaParcelasPedidosCompletedEventHandler(object sender, fWSImportaParcelasPedidosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaPedidoPorIdCompletedEventHandler(object sender, fWSImportaPedidoPorIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaPedidosCompletedEventHandler(object sender, fWSImportaPedidosCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaProdutoPorCodReferenciaCompletedEventHandler(object sender, fWSImportaProdutoPorCodReferenciaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSImportaProdutoPorIDCompletedEventHandler(object sender, fWSImportaProdutoPorIDCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaCaractPerfilCompletedEventHandler(object sender, fWSRelacionaCaractPerfilCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaCategPerfilCompletedEventHandler(object sender, fWSRelacionaCategPerfilCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaCategProdutoCompletedEventHandler(object sender, fWSRelacionaCategProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaClientePerfilCompletedEventHandler(object sender, fWSRelacionaClientePerfilCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaDescontoAcrescimoProdutoCompletedEventHandler(object sender, fWSRelacionaDescontoAcrescimoProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaImpostoCompletedEventHandler(object sender, fWSRelacionaImpostoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaProdutoCompletedEventHandler(object sender, fWSRelacionaProdutoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void fWSRelacionaPromoProdutoCompletedEventHandler(object sender, fWSRelacionaPromoProdutoCompletedEventArgs e);
}
