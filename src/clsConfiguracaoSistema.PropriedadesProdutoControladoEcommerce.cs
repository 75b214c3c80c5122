/*
 * Exposes settings of clsConfiguracaoSistema as read/write properties. Each getter returns one
 * private field and each setter stores the incoming value into that same field, with no check,
 * conversion or side effect. The settings cover SAC and quality control, production, report
 * printing, commission, receivables, invoice webservice addresses, controlled products, FTP
 * synchronisation and integration with several e-commerce platforms. No property touches more than
 * one field, so related settings, such as a code and its description or the five platform flags,
 * are stored separately, and keeping them consistent is up to the code that sets them. A value
 * written through a property is seen at once by any code of the class that reads the same field,
 * and no call order is required.
 */
using System;
using lormero.Negocio.Interfaces;
using System.Web;
using System.IO.Ports;
using MySql.Data.MySqlClient;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
        /// <summary>
        /// Every property below has this shape: the getter returns the value last written, whatever
        /// it was, and nothing is derived, cached or validated on the way in or out.
        /// </summary>
        public bool PermiteCodigoAutomaticoMP
        {
            get { return v_fg_permite_codigo_automatico_mp; }
            set { v_fg_permite_codigo_automatico_mp = value; }
        }
        
        public bool AutorizaClienteSac
        {
            get { return v_fg_autoriza_cliente_sac; }
            set { v_fg_autoriza_cliente_sac = value; }
        }

        public bool MotivoAnvisa
        {
            get { return v_fg_motivo_anvisa; }
            set { v_fg_motivo_anvisa = value; }
        }

        /// <summary>
        /// CodigoUsuarioPadraoSAC and UsuarioPadraoSAC keep the code and the description in two
        /// separate fields. Setting one never updates the other, so a caller that changes the
        /// default user should set both, or a later reader may see a new code next to an old
        /// description.
        /// </summary>
        public int CodigoUsuarioPadraoSAC
        {
            get { return v_cd_usuario_padrao_sac; }
            set { v_cd_usuario_padrao_sac = value; }
        }

        /// <summary>
        /// A plain int. Zero and negative values are stored and returned as given, because the
        /// setter performs no range check.
        /// </summary>
        public int CodigoPerfilTecnicoSac
        {
            get { return v_cd_perfil_tecnico_sac; }
            set { v_cd_perfil_tecnico_sac = value; }
        }
        
        public string UsuarioPadraoSAC
        {
            get { return v_ds_usuario_padrao_sac; }
            set { v_ds_usuario_padrao_sac = value; }
        }

        /// <summary>
        /// AnalisaQualidadeMovimentacaoParcial, ControleQualidadeSAC and
        /// ControleQualidadeOrdemEntrada are independent flags. Turning one on does not change the
        /// other two.
        /// </summary>
        public bool AnalisaQualidadeMovimentacaoParcial
        {
            get { return v_fg_analise_qualidade_movimentacao_parcial; }
            set { v_fg_analise_qualidade_movimentacao_parcial = value; }
        }

        public bool ControleQualidadeSAC
        {
            get { return v_fg_controle_qualidade_sac; }
            set { v_fg_controle_qualidade_sac = value; }
        }

        public bool ControleQualidadeOrdemEntrada
        {
            get { return v_fg_controle_qualidade_ordem_entrada; }
            set { v_fg_controle_qualidade_ordem_entrada = value; }
        }

        /// <summary>
        /// EmailPadraoSac and TituloPadraoEmailSac are stored exactly as given. No address format
        /// is checked, and null or empty strings are accepted and returned unchanged.
        /// </summary>
        public string EmailPadraoSac
        {
            get { return v_ds_email_padrao_sac; }
            set { v_ds_email_padrao_sac = value; }
        }

        public string TituloPadraoEmailSac
        {
            get { return v_ds_titulo_email_padrao_sac; }
            set { v_ds_titulo_email_padrao_sac = value; }
        }
        
        public bool PokaYoke
        {
            get { return v_fg_pokayoke; }
            set { v_fg_pokayoke = value; }
        }

        public bool ControlePesagemEnvase
        {
            get { return v_fg_controle_pesagem_envase; }
            set { v_fg_controle_pesagem_envase = value; }
        }

        /// <summary>
        /// The name suggests a date, but the property holds a bool and is backed by
        /// v_fg_dt_inicio_producao. Callers get true or false, never a DateTime.
        /// </summary>
        public bool DataInicioPesagem
        {
            get { return v_fg_dt_inicio_producao; }
            set { v_fg_dt_inicio_producao = value; }
        }

        public bool ProducaoEmpenhoConciliacao
        {
            get { return v_fg_producao_empenho_conciliacao; }
            set { v_fg_producao_empenho_conciliacao = value; }
        }

        /// <summary>
        /// ProducaoInventarioEmpenho is an int code, unlike the bool flags around it, so it holds
        /// an identifier rather than an on/off switch.
        /// </summary>
        public int ProducaoInventarioEmpenho
        {
            get { return v_cd_producao_inventario_empenho; }
            set { v_cd_producao_inventario_empenho = value; }
        }
        
        public bool RacionalizarSemiAcabados
        {
            get { return v_fg_producao_racionalizar_semiacabados; }
            set { v_fg_producao_racionalizar_semiacabados = value; }
        }

        public bool ProducaoParcial
        {
            get { return v_fg_producao_parcial; }
            set { v_fg_producao_parcial = value; }
        }

        public bool BloqueiaPesagemFaltaEstoque
        {
            get { return v_fg_bloqueia_pesagem_falta_estoque; }
            set { v_fg_bloqueia_pesagem_falta_estoque = value; }
        }

        public bool UtilizaCotacaoDolarDia
        {
            get { return v_fg_utiliza_cotacao_dolar_dia; }
            set { v_fg_utiliza_cotacao_dolar_dia = value; }
        }

        public bool FaturamentoParcial
        {
            get { return v_fg_faturamento_parcial; }
            set { v_fg_faturamento_parcial = value; }
        }
        
        public bool InventarioPorItem
        {
            get { return v_fg_inventario_por_item; }
            set { v_fg_inventario_por_item = value; }
        }

        public bool UtilizaExpedicaoPersonalizada
        {
            get { return v_fg_utiliza_expedicao_personalizada; }
            set { v_fg_utiliza_expedicao_personalizada = value; }
        }        

        /// <summary>
        /// Backed by v_fg_desconto_adicional_relatorio_romaneio. Search for that field name, not
        /// the property name, to find where the value is read from or written to storage.
        /// </summary>
        public bool DescontoAdicionalRomaneio
        {
            get { return v_fg_desconto_adicional_relatorio_romaneio; }
            set { v_fg_desconto_adicional_relatorio_romaneio = value; }
        }

        /// <summary>
        /// The picking and sales-order header flags are separate fields, so enabling one does not
        /// enable the other.
        /// </summary>
        public bool ImprimeCabecalhoTodasPaginasPicking
        {
            get { return v_fg_imprime_cabecalho_picking_todas_paginas; }
            set { v_fg_imprime_cabecalho_picking_todas_paginas = value; }
        }

        public bool ImprimeCabecalhoTodasPaginasPedidoVenda
        {
            get { return v_fg_imprime_cabecalho_pedido_venda_todas_paginas; }
            set { v_fg_imprime_cabecalho_pedido_venda_todas_paginas = value; }
        }

        public bool ImprimeCodigoBarraPicking
        {
            get { return v_fg_imprime_codigo_barra_picking; }
            set { v_fg_imprime_codigo_barra_picking = value; }
        }

        public bool ApresentaEnderecoEntregaRomaneio
        {
            get { return v_fg_apresenta_endereco_entrega_romaneio; }
            set { v_fg_apresenta_endereco_entrega_romaneio = value; }
        }        
        
        /// <summary>
        /// Backed by v_fg_bonificado_total_relatorio_pedido_venda, a field name that differs
        /// noticeably from the property name.
        /// </summary>
        public bool BonificadoPedidoVenda
        {
            get { return v_fg_bonificado_total_relatorio_pedido_venda; }
            set { v_fg_bonificado_total_relatorio_pedido_venda = value; }
        }

        /// <summary>
        /// SequencialBaixaTitulo is only a stored int. Reading it does not advance it, so any
        /// numbering that uses it must compute the next value and write it back through the setter.
        /// </summary>
        public int SequencialBaixaTitulo
        {
            get { return v_nr_sequencial_baixa_titulo; }
            set { v_nr_sequencial_baixa_titulo = value; }
        }
        
        public int CodigoInventarioSite
        {
            get { return v_cd_inventario_site; }
            set { v_cd_inventario_site = value; }
        }

        /// <summary>
        /// Backed by v_ds_conexao. The string is returned as stored, with no parsing or check that
        /// it forms a usable connection.
        /// </summary>
        public string ConexaoSite
        {
            get { return v_ds_conexao; }
            set { v_ds_conexao = value; }
        }
        
        /// <summary>
        /// The property name is spelled TipoIntregacao while its field is v_ind_tipo_integracao.
        /// Callers must use the property spelling exactly. Any int is accepted.
        /// </summary>
        public int TipoIntregacao
        {
            get { return v_ind_tipo_integracao; }
            set { v_ind_tipo_integracao = value; }
        }

        public int CodigoExecutivoConta
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }

        /// <summary>
        /// EnderecoEntregaSite (int) and EnderecoInformadoSite (string) are separate fields, and
        /// setting one leaves the other unchanged.
        /// </summary>
        public int EnderecoEntregaSite
        {
            get { return v_cd_endereco_entrega_site; }
            set { v_cd_endereco_entrega_site = value; }
        }

        public string EnderecoInformadoSite
        {
            get { return v_ds_endereco_informado_site; }
            set { v_ds_endereco_informado_site = value; }
        }

        public int InventarioExterno
        {
            get { return v_cd_inventario_externo; }
            set { v_cd_inventario_externo = value; }
        }

        public int InventarioFeira
        {
            get { return v_cd_inventario_feira; }
            set { v_cd_inventario_feira = value; }
        }

        /// <summary>
        /// Backed by v_cd_logistica_pedido_logistica_inventario, whose name differs from
        /// InventarioLogistica. Use the field name when tracing its persistence.
        /// </summary>
        public int InventarioLogistica
        {
            get { return v_cd_logistica_pedido_logistica_inventario; }
            set { v_cd_logistica_pedido_logistica_inventario = value; }
        }

        public string ObservacaoAnexoA
        {
            get { return v_ds_observacao_anexo_a; }
            set { v_ds_observacao_anexo_a = value; }
        }

        public string ObservacaoAnexoB
        {
            get { return v_ds_observacao_anexo_b; }
            set { v_ds_observacao_anexo_b = value; }
        }

        /// <summary>
        /// Backed by v_ds_clf. Searching that field name is the way to find where this value is
        /// loaded or saved.
        /// </summary>
        public string CFL
        {
            get { return v_ds_clf; }
            set { v_ds_clf = value; }
        }

        /// <summary>
        /// GrupoI through GrupoIX are nine independent flags. Nothing here requires at least one to
        /// be set or ties them to GrupoPrincipal.
        /// </summary>
        public bool GrupoI
        {
            get { return v_fg_grupoI; }
            set { v_fg_grupoI = value; }
        }

        public bool GrupoII
        {
            get { return v_fg_grupoII; }
            set { v_fg_grupoII = value; }
        }

        public bool GrupoIII
        {
            get { return v_fg_grupoIII; }
            set { v_fg_grupoIII = value; }
        }

        public bool GrupoIV
        {
            get { return v_fg_grupoIV; }
            set { v_fg_grupoIV = value; }
        }

        public bool GrupoV
        {
            get { return v_fg_grupoV; }
            set { v_fg_grupoV = value; }
        }

        public bool GrupoVI
        {
            get { return v_fg_grupoVI; }
            set { v_fg_grupoVI = value; }
        }

        public bool GrupoVII
        {
            get { return v_fg_grupoVII; }
            set { v_fg_grupoVII = value; }
        }

        public bool GrupoVIII
        {
            get { return v_fg_grupoVIII; }
            set { v_fg_grupoVIII = value; }
        }

        public bool GrupoIX
        {
            get { return v_fg_grupoIX; }
            set { v_fg_grupoIX = value; }
        }

        public bool EfetuaLicenca
        {
            get { return v_fg_efetua_licenca; }
            set { v_fg_efetua_licenca = value; }
        }

        public int CategoriaControlado
        {
            get { return v_cd_categoria_produto_controlado; }
            set { v_cd_categoria_produto_controlado = value; }
        }

        /// <summary>
        /// DescricaoGrupoIX is stored separately from the GrupoIX flag. Filling in the text does
        /// not set the flag, and clearing the flag keeps the text.
        /// </summary>
        public string DescricaoGrupoIX
        {
            get { return v_ds_descricao_grupoIX; }
            set { v_ds_descricao_grupoIX = value; }
        }

        public string InformacoesComplementares
        {
            get { return v_ds_informacoes_complementares; }
            set { v_ds_informacoes_complementares = value; }
        }

        public string GrupoPrincipal
        {
            get { return v_ds_grupo_principal; }
            set { v_ds_grupo_principal = value; }
        }

        public string Alvara
        {
            get { return v_ds_alvara; }
            set { v_ds_alvara = value; }
        }

        public string CertificadoVistoria
        {
            get { return v_ds_certificado_vistoria; }
            set { v_ds_certificado_vistoria = value; }
        }

        /// <summary>
        /// RegiaoMilitar is a plain int with no range check, so zero or out-of-range numbers are
        /// kept as given.
        /// </summary>
        public int RegiaoMilitar
        {
            get { return v_nr_regiao_militar; }
            set { v_nr_regiao_militar = value; }
        }

        public string CertificadoRegCadastral
        {
            get { return v_ds_certificado_reg_cadastral; }
            set { v_ds_certificado_reg_cadastral = value; }
        }

        /// <summary>
        /// The date is stored and returned as is. No comparison with the current date happens here,
        /// so a past date is accepted without complaint and any expiry check must be done by the
        /// caller.
        /// </summary>
        public DateTime ValidadeCertificado
        {
            get { return v_dt_validade_certificado; }
            set { v_dt_validade_certificado = value; }
        }

        /// <summary>
        /// CargoResponsavel and DescCargoResponsavel are an independent code/description pair, and
        /// changing the code leaves the description untouched.
        /// </summary>
        public int CargoResponsavel
        {
            get { return v_cd_cargo_responsavel; }
            set { v_cd_cargo_responsavel = value; }
        }

        public string DescCargoResponsavel
        {
            get { return v_ds_cargo_responsavel; }
            set { v_ds_cargo_responsavel = value; }
        }

        /// <summary>
        /// VersaoCCe and VersaoCancNfe are strings, so a version such as 1.00 keeps its exact text,
        /// trailing zeros included, instead of being parsed as a number.
        /// </summary>
        public string VersaoCCe
        {
            get { return v_nr_versao_cce; }
            set { v_nr_versao_cce = value; }
        }

        public string VersaoCancNfe
        {
            get { return v_nr_versao_canc_nfe; }
            set { v_nr_versao_canc_nfe = value; }
        }

        /// <summary>
        /// The four webservice address properties below are plain strings. Whatever is set is
        /// returned verbatim, with no URL validation or trimming. This one is backed by
        /// v_ws_cce_scan_RecepcaoEvento.
        /// </summary>
        public string WSScanCCeCartaCorrecaoEletronica
        {
            get { return v_ws_cce_scan_RecepcaoEvento; }
            set { v_ws_cce_scan_RecepcaoEvento = value; }
        }

        /// <summary>
        /// Backed by v_ws_cce_sefaz_RecepcaoEvento, separate from the field behind
        /// WSScanCCeCartaCorrecaoEletronica, so the two addresses can differ.
        /// </summary>
        public string WSSefazCCeCartaCorrecaoEletronica
        {
            get { return v_ws_cce_sefaz_RecepcaoEvento; }
            set { v_ws_cce_sefaz_RecepcaoEvento = value; }
        }

        /// <summary>
        /// Cancellation and sending (WSNotaServicoEnvio) use two separate fields, so each address
        /// must be configured on its own.
        /// </summary>
        public string WSNotaServicoCancelamento
        {
            get { return v_ws_nfse_prefeitura_nfse_cancelamentoRPS; }
            set { v_ws_nfse_prefeitura_nfse_cancelamentoRPS = value; }
        }

        public string WSNotaServicoEnvio
        {
            get { return v_ws_nfse_prefeitura_nfse_envioRPS; }
            set { v_ws_nfse_prefeitura_nfse_envioRPS = value; }
        }

        /// <summary>
        /// CabecalhoXml is backed by v_ws_nfse_cabecalho_xml_municipio and is returned exactly as
        /// set, so any XML it contains is neither parsed nor checked here.
        /// </summary>
        public string CabecalhoXml
        {
            get { return v_ws_nfse_cabecalho_xml_municipio; }
            set { v_ws_nfse_cabecalho_xml_municipio = value; }
        }

        /// <summary>
        /// Backed by v_fg_gera_cod_barras_xml_nfe.
        /// </summary>
        public bool CodBarrasXML
        {
            get { return v_fg_gera_cod_barras_xml_nfe; }
            set { v_fg_gera_cod_barras_xml_nfe = value; }
        }

        /// <summary>
        /// The commission exclusion flags for freight, expense and insurance, plus the CSLL, IRPJ
        /// and ICMS ones further down, are each a separate bool. Any combination, including all or
        /// none, is allowed.
        /// </summary>
        public bool ComissaoExpurgaFrete
        {
            get { return v_fg_comissao_expurgar_frete; }
            set { v_fg_comissao_expurgar_frete = value; }
        }

        public bool ComissaoExpurgaDespesa
        {
            get { return v_fg_comissao_expurgar_despesa; }
            set { v_fg_comissao_expurgar_despesa = value; }
        }

        public bool ComissaoExpurgaSeguro
        {
            get { return v_fg_comissao_expurgar_seguro; }
            set { v_fg_comissao_expurgar_seguro = value; }
        }

        public bool ConfirmacaoPagamento
        {
            get { return v_fg_confirmacao_pagamento; }
            set { v_fg_confirmacao_pagamento = value; }
        }

        public bool ConfirmacaoRecebimento
        {
            get { return v_fg_confirmacao_recebimento; }
            set { v_fg_confirmacao_recebimento = value; }
        }

        /// <summary>
        /// ContaReceberArredondaValorParcela only stores the flag. No rounding is done in this
        /// property.
        /// </summary>
        public bool ContaReceberArredondaValorParcela
        {
            get { return v_fg_conta_receber_arredonda_valor_parcela; }
            set { v_fg_conta_receber_arredonda_valor_parcela = value; }
        }

        public bool ContaReceberFiltroFilial
        {
            get { return v_fg_conta_receber_filtro_filial; }
            set { v_fg_conta_receber_filtro_filial = value; }
        }

        /// <summary>
        /// Despite Tipo in its name, TipoEtiqueta is a bool, so it can express only two label
        /// types.
        /// </summary>
        public bool TipoEtiqueta
        {
            get { return v_fg_tipo_etiqueta; }
            set { v_fg_tipo_etiqueta = value; }
        }

        public bool AlteraCondicoesFaturamento
        {
            get { return v_fg_altera_condicoes_faturamento; }
            set { v_fg_altera_condicoes_faturamento = value; }
        }

        /// <summary>
        /// ParcelaIcmsSt, ParcelaIcmsStIpi and ParcelaIcmsStIpiPrimeiroVcto are independent. The
        /// setters do not stop the third from being true while the second is false.
        /// </summary>
        public bool ParcelaIcmsSt
        {
            get { return v_fg_gera_parcela_icms_st; }
            set { v_fg_gera_parcela_icms_st = value; }
        }

        public bool ParcelaIcmsStIpi
        {
            get { return v_fg_gera_parcela_icms_st_ipi; }
            set { v_fg_gera_parcela_icms_st_ipi = value; }
        }

        public bool ParcelaIcmsStIpiPrimeiroVcto
        { 
            get { return v_fg_gera_parcela_icms_st_ipi_primeiro_vcto; }
            set { v_fg_gera_parcela_icms_st_ipi_primeiro_vcto = value; }
        }

        /// <summary>
        /// TipoClienteHospital and TipoClientePaciente are separate int codes. Nothing here
        /// prevents both from holding the same value.
        /// </summary>
        public int TipoClienteHospital
        {
            get { return v_cd_tipo_cliente_hospital; }
            set { v_cd_tipo_cliente_hospital = value; }
        }

        public int TipoClientePaciente
        {
            get { return v_cd_tipo_cliente_paciente; }
            set { v_cd_tipo_cliente_paciente = value; }
        }

        public bool QuantidadePerdaInformada
        {
            get { return v_fg_quantidade_perda_informada; }
            set { v_fg_quantidade_perda_informada = value; }
        }

        /// <summary>
        /// Backed by v_fg_produzir_quantidade_itens.
        /// </summary>
        public bool QuantidadePorItens
        {
            get { return v_fg_produzir_quantidade_itens; }
            set { v_fg_produzir_quantidade_itens = value; }
        }

        public bool NumeracaoLote
        {
            get { return v_fg_utiliza_numeracao_lote; }
            set { v_fg_utiliza_numeracao_lote = value; }
        }

        /// <summary>
        /// VersaoRelatorio (bool), DataRevisaoRelatorio (DateTime) and CodigoVersaoRelatorio
        /// (string) live in three fields. Turning the flag off does not clear the date or the code,
        /// which keep their last values.
        /// </summary>
        public bool VersaoRelatorio
        {
            get { return v_fg_utiliza_versao_relatorio_ordem_producao; }
            set { v_fg_utiliza_versao_relatorio_ordem_producao = value; } 
        }

        public DateTime DataRevisaoRelatorio
        {
            get { return v_dt_revisao_relatorio_ordem_producao; }
            set { v_dt_revisao_relatorio_ordem_producao = value; }
        }

        public string CodigoVersaoRelatorio
        {
            get { return v_nr_versao_relatorio_ordem_producao; }
            set { v_nr_versao_relatorio_ordem_producao = value; }
        }

        /// <summary>
        /// UtilizaVersaoFormula is independent of VersaoRelatorio, even though both relate to the
        /// production order.
        /// </summary>
        public bool UtilizaVersaoFormula
        {
            get { return v_fg_utiliza_versao_formula_ordem_producao; }
            set { v_fg_utiliza_versao_formula_ordem_producao = value; }
        }

        public bool ControleRendimento
        {
            get { return v_fg_utiliza_controle_rendimento; }
            set { v_fg_utiliza_controle_rendimento = value; }
        }

        public bool VerificaOpEnvase
        {
            get { return v_fg_verifica_ops_envase; }
            set { v_fg_verifica_ops_envase = value; }
        }

        public bool UtilizaProducaoPersonalizada
        {
            get { return v_fg_utiliza_fase_producao_personalizada; }
            set { v_fg_utiliza_fase_producao_personalizada = value; }
        }

        /// <summary>
        /// ControlaValidadeMes only stores the flag. Nothing in this property converts dates or
        /// validity periods.
        /// </summary>
        public bool ControlaValidadeMes
        {
            get { return v_fg_controla_validade_mes; }
            set { v_fg_controla_validade_mes = value; }
        }

        public bool ReservaOrdemProducao
        {
            get { return v_fg_reserva_ordem_producao; }
            set { v_fg_reserva_ordem_producao = value; }
        }

        /// <summary>
        /// ReservaOrdemProducao and UtilizaReservaLoteOp are separate flags, and this setter does
        /// not require the other one to be true.
        /// </summary>
        public bool UtilizaReservaLoteOp
        {
            get { return v_fg_utiliza_reserva_lote_op; }
            set { v_fg_utiliza_reserva_lote_op = value; }
        }

        /// <summary>
        /// TipoSincronizacao is a free string. No fixed set of values is checked, so a misspelt
        /// value is stored just like a valid one.
        /// </summary>
        public string TipoSincronizacao
        {
            get { return v_tipo_sincronizacao; }
            set { v_tipo_sincronizacao = value; }
        }

        /// <summary>
        /// EnderecoFTP, UsuarioFTP and SenhaFTP are three independent strings, each returned
        /// exactly as set. Changing the address does not reset the user or the password.
        /// </summary>
        public string EnderecoFTP
        {
            get { return v_endereco_ftp; }
            set { v_endereco_ftp = value; }
        }

        public string UsuarioFTP
        {
            get { return v_usuario_ftp; }
            set { v_usuario_ftp = value; }
        }

        public string SenhaFTP
        {
            get { return v_senha_ftp; }
            set { v_senha_ftp = value; }
        }

        /// <summary>
        /// The FTP and local folder paths below are not normalised. A trailing separator, relative
        /// path or empty string is kept just as given, so code that joins these with file names
        /// must handle both forms.
        /// </summary>
        public string PastaFTPPedido
        {
            get { return v_pasta_ftp_pedido; }
            set { v_pasta_ftp_pedido = value; }
        }

        public string PastaFTPProduto
        {
            get { return v_pasta_ftp_produto; }
            set { v_pasta_ftp_produto = value; }
        }

        public string PastaLocalEstoque
        {
            get { return v_pasta_local_estoque; }
            set { v_pasta_local_estoque = value; }
        }

        public string PastaLocalProduto
        {
            get { return v_pasta_local_produto; }
            set { v_pasta_local_produto = value; }
        }

        public string PastaLocalPedido
        { 
            get { return v_pasta_local_pedido; }
            set { v_pasta_local_pedido = value; }
        }

        /// <summary>
        /// ControleEstoqueEcommerce is independent of the platform flags and of
        /// ERPExportaEcommerce.
        /// </summary>
        public bool ControleEstoqueEcommerce
        {
            get { return v_fg_controle_estoque_ecommerce; }
            set { v_fg_controle_estoque_ecommerce = value; }
        }
        
        public bool ComissaoExpurgarCSLL
        {
            get { return v_fg_comissao_expurgar_csll; }
            set { v_fg_comissao_expurgar_csll = value; }
        }

        public bool ComissaoExpurgarIRPJ
        {
            get { return v_fg_comissao_expurgar_irpj; }
            set { v_fg_comissao_expurgar_irpj = value; }
        }

        public bool ComissaoExpurgarAliquotaIcmsEppSimples
        {
            get { return v_fg_comissao_expurgar_aliquota_icms_epp_simples; }
            set { v_fg_comissao_expurgar_aliquota_icms_epp_simples = value; }
        }

        /// <summary>
        /// The rate is a decimal with no range check. Whether 5 or 0.05 is meant is not fixed by
        /// this property, so every reader must use the same scale as the code that stores it.
        /// </summary>
        public decimal AliquotaImpostoSimplesNacional
        {
            get { return v_nr_aliquota_imposto_simples_nacional; }
            set { v_nr_aliquota_imposto_simples_nacional = value; }
        }

        /// <summary>
        /// The property name mirrors its field,
        /// v_fg_atualiza_automaticamente_origem_merc_icms_receb_pedido_compra, word for word.
        /// </summary>
        public bool AtualizaAutomaticamenteOrigemMercIcmsRecebPedidoCompra
        {
            get { return v_fg_atualiza_automaticamente_origem_merc_icms_receb_pedido_compra; }
            set { v_fg_atualiza_automaticamente_origem_merc_icms_receb_pedido_compra = value; }
        }

        public bool VinculaDadosFciNfe
        {
            get { return v_fg_vincula_dados_fci_nfe; }
            set { v_fg_vincula_dados_fci_nfe = value; }
        }

        /// <summary>
        /// Backed by v_fg_gera_conta_pagar_lancamento_nf.
        /// </summary>
        public bool ContaPagarLancamentoNf
        {
            get { return v_fg_gera_conta_pagar_lancamento_nf;  }
            set { v_fg_gera_conta_pagar_lancamento_nf = value; }
        }

        /// <summary>
        /// ModeloCalculoPrecoSugeridoVenda is a bool, so only two calculation models can be
        /// selected through it.
        /// </summary>
        public bool ModeloCalculoPrecoSugeridoVenda
        {
            get { return v_fg_modelo_calculo_preco_sugerido_venda; }
            set { v_fg_modelo_calculo_preco_sugerido_venda = value; }
        }

        /// <summary>
        /// AtualizaPrecoVendaPrecoSugerido and AtualizaPrecoVendaIntermediarioSemiAcabado are
        /// stored separately, and setting one has no effect on the other.
        /// </summary>
        public bool AtualizaPrecoVendaPrecoSugerido
        {
            get { return v_fg_atualiza_preco_venda_preco_sugerido; }
            set { v_fg_atualiza_preco_venda_preco_sugerido = value; }
        }

        public bool AtualizaPrecoVendaIntermediarioSemiAcabado
        {
            get { return v_fg_atualiza_preco_venda_intermediario_semiacabado; }
            set { v_fg_atualiza_preco_venda_intermediario_semiacabado = value; }
        }

        /// <summary>
        /// CodigoSegurancaWS is returned exactly as stored, with no transformation on read or
        /// write.
        /// </summary>
        public string CodigoSegurancaWS
        {
            get { return v_cd_seguranca_ws; }
            set { v_cd_seguranca_ws = value; }
        }

        public bool ERPExportaEcommerce
        {
            get { return v_fg_erp_exporta_ecommerce; }
            set { v_fg_erp_exporta_ecommerce = value; }
        }

        /// <summary>
        /// TipoPlataformaEcommerceInterno, Tray, TrayCorp, Vtex and Magento are five independent
        /// bools. The setters allow several to be true at once or all to be false, so code choosing
        /// a platform must decide how to handle those cases.
        /// </summary>
        public bool TipoPlataformaEcommerceInterno
        {
            get { return v_fg_tipo_plataforma_ecommerce_interno; }
            set { v_fg_tipo_plataforma_ecommerce_interno = value; }
        }

        public bool TipoPlataformaEcommerceTray
        {
            get { return v_fg_tipo_plataforma_ecommerce_tray; }
            set { v_fg_tipo_plataforma_ecommerce_tray = value; }
        }

        public bool TipoPlataformaEcommerceTrayCorp
        {
            get { return v_fg_tipo_plataforma_ecommerce_tray_corp; }
            set { v_fg_tipo_plataforma_ecommerce_tray_corp = value; }
        }

        public bool TipoPlataformaEcommerceVtex
        {
            get { return v_fg_tipo_plataforma_ecommerce_vtex; }
            set { v_fg_tipo_plataforma_ecommerce_vtex = value; }
        }

        public bool TipoPlataformaEcommerceMagento
        {
            get { return v_fg_tipo_plataforma_ecommerce_magento; }
            set { v_fg_tipo_plataforma_ecommerce_magento = value; }
        }

        /// <summary>
        /// UsuarioApiMagento and ChaveApiMagento are stored whether or not
        /// TipoPlataformaEcommerceMagento is true, and switching the flag off does not clear them.
        /// </summary>
        public string UsuarioApiMagento
        { 
            get { return v_ds_usuario_api_magento; }
            set { v_ds_usuario_api_magento = value; }
        } 

        public string ChaveApiMagento
        { 
            get { return v_ds_chave_api_magento; }
            set { v_ds_chave_api_magento = value; }
        } 

        /// <summary>
        /// Backed by v_ind_executivo_venda_padrao_ecommerce, which uses the v_ind_ prefix like
        /// OrdenacaoEtiquetaEcommerce rather than the v_cd_ prefix of its neighbours.
        /// </summary>
        public int ExecutivoVendaPadraoEcommerce
        {
            get { return v_ind_executivo_venda_padrao_ecommerce; }
            set { v_ind_executivo_venda_padrao_ecommerce = value; }
        }
        public int OrdenacaoEtiquetaEcommerce
        {
            get { return v_ind_ordenacao_etiqueta_ecommerce; }
            set { v_ind_ordenacao_etiqueta_ecommerce = value; }
        }

        /// <summary>
        /// Cargo, perfil and regiao each come as a code property and a Desc property, six fields in
        /// all. Setting a code never refreshes its description.
        /// </summary>
        public int CargoExecutivoVendaPadraoEcommerce
        {
            get { return v_cd_cargo_executivo_venda_padrao_ecommerce; }
            set { v_cd_cargo_executivo_venda_padrao_ecommerce = value; }
        }

        public string DescCargoExecutivoVendaPadraoEcommerce
        {
            get { return v_ds_cargo_executivo_venda_padrao_ecommerce; }
            set { v_ds_cargo_executivo_venda_padrao_ecommerce = value; }
        }

        public int PerfilExecutivoVendaPadraoEcommerce
        {
            get { return v_cd_perfil_executivo_venda_padrao_ecommerce; }
            set { v_cd_perfil_executivo_venda_padrao_ecommerce = value; }
        }

        public int RegiaoExecutivoVendaPadraoEcommerce
        {
            get { return v_cd_regiao_executivo_venda_padrao_ecommerce; }
            set { v_cd_regiao_executivo_venda_padrao_ecommerce = value; }
        }

        public string DescPerfilExecutivoVendaPadraoEcommerce
        {
            get { return v_ds_perfil_executivo_venda_padrao_ecommerce; }
            set { v_ds_perfil_executivo_venda_padrao_ecommerce = value; }
        }

        public string DescRegiaoExecutivoVendaPadraoEcommerce
        {
            get { return v_ds_regiao_executivo_venda_padrao_ecommerce; }
            set { v_ds_regiao_executivo_venda_padrao_ecommerce = value; }
        }

        /// <summary>
        /// The five TipoDocumentoPadraoEcommerce codes (boleto, cartao, deposito, debito conta,
        /// cartao debito) are separate ints. Nothing checks that they differ, so two payment forms
        /// may share one document type.
        /// </summary>
        public int TipoDocumentoPadraoEcommerceBoleto
        {
            get { return v_cd_tipo_documento_padrao_boleto; }
            set { v_cd_tipo_documento_padrao_boleto = value; }
        }
        public int TipoDocumentoPadraoEcommerceCartao
        {
            get { return v_cd_tipo_documento_padrao_cartao; }
            set { v_cd_tipo_documento_padrao_cartao = value; }
        }
        public int TipoDocumentoPadraoEcommerceDeposito
        {
            get { return v_cd_tipo_documento_padrao_deposito; }
            set { v_cd_tipo_documento_padrao_deposito = value; }
        }
        public int TipoDocumentoPadraoEcommerceDebitoConta
        {
            get { return v_cd_tipo_documento_padrao_debito_conta; }
            set { v_cd_tipo_documento_padrao_debito_conta = value; }
        }
        public int TipoDocumentoPadraoEcommerceCartaoDebito
        {
            get { return v_cd_tipo_documento_padrao_cartao_debito; }
            set { v_cd_tipo_documento_padrao_cartao_debito = value; }
        }

        /// <summary>
        /// CondicaoFaturamentoPadraoEcommerce is a plain int code with no lookup or check when it
        /// is set.
        /// </summary>
        public int CondicaoFaturamentoPadraoEcommerce
        {
            get { return v_cd_condicao_faturamento_padrao_ecommerce; }
            set { v_cd_condicao_faturamento_padrao_ecommerce = value; }
        }
        public bool PesquisaPedidoVendaEcommerce
        {
            get { return v_fg_libera_filtro_pesquisa_pedido_venda_ecommerce; }
            set { v_fg_libera_filtro_pesquisa_pedido_venda_ecommerce = value; }
        }
        /// <summary>
        /// UtilizaBancoPadraoEcommerce and BancoPadrãoEcommerce are independent. The bank code
        /// keeps its value even while the flag is false.
        /// </summary>
        public bool UtilizaBancoPadraoEcommerce
        {
            get { return v_fg_banco_padrao_ecommerce; }
            set { v_fg_banco_padrao_ecommerce = value; }
        }
        /// <summary>
        /// The property name contains the non-ASCII letter ã, which C# allows in identifiers.
        /// Callers must use that exact character, because BancoPadraoEcommerce spelled without it
        /// is a different name.
        /// </summary>
        public int BancoPadrãoEcommerce
        {
            get { return v_cd_banco_padrao_ecommerce; }
            set { v_cd_banco_padrao_ecommerce = value; }
        }

        /// <summary>
        /// The three DiasPagamento values are plain ints with no range check, so zero or negative
        /// day counts are stored and returned as given.
        /// </summary>
        public int DiasPagamentoPagseguro
        {
            get { return v_nr_dias_pagto_pagseguro; }
            set { v_nr_dias_pagto_pagseguro = value; }
        }
        public int DiasPagamentoPaypal
        {
            get { return v_nr_dias_pagto_paypal; }
            set { v_nr_dias_pagto_paypal = value; }
        }
        public int DiasPagamentoBcash
        {
            get { return v_nr_dias_pagto_bcash; }
            set { v_nr_dias_pagto_bcash = value; }
        }
        /// <summary>
        /// TipoClienteEcommerce and RegiaoClientePadraoEcommerce are separate int codes, each set
        /// on its own.
        /// </summary>
        public int TipoClienteEcommerce
        {
            get { return v_cd_tipo_cliente_ecommerce; }
            set { v_cd_tipo_cliente_ecommerce = value; }
        }
        public int RegiaoClientePadraoEcommerce
        {
            get { return v_cd_regiao_cliente_padrao_ecommerce; }
            set { v_cd_regiao_cliente_padrao_ecommerce = value; }
        }
        /// <summary>
        /// EmailEnvioPedidoEcommerce is stored verbatim. It may hold null, an empty string or
        /// several addresses in one string, since no format is enforced.
        /// </summary>
        public string EmailEnvioPedidoEcommerce 
        { 
            get { return v_ds_email_envio_pedido_ecommerce; }
            set { v_ds_email_envio_pedido_ecommerce = value; }
        }

        /// <summary>
        /// As an int, the store identifier cannot keep leading zeros or values above 2,147,483,647,
        /// which is Int32.MaxValue.
        /// </summary>
        public int CodigoIdentificadorLojaTray 
        {
            get { return v_cd_id_loja_tray; }
            set { v_cd_id_loja_tray = value; }
        }

        /// <summary>
        /// Each platform has its own login/password pair of fields (Tray, TrayCorp and Vtex below).
        /// Setting credentials for one platform leaves the others unchanged.
        /// </summary>
        public string LoginAcessoWebserviceTray 
        { 
            get { return v_ds_login_acesso_webservice_tray; }
            set { v_ds_login_acesso_webservice_tray = value; }
        }

        
        public string SenhaAcessoWebserviceTray 
        { 
            get { return v_ds_senha_acesso_webservice_tray; }
            set { v_ds_senha_acesso_webservice_tray = value; }
        }

        public string LoginAcessoWebserviceTrayCorp
        {
            get { return v_ds_login_acesso_webservice_tray_corp; }
            set { v_ds_login_acesso_webservice_tray_corp = value; }
        }


        public string SenhaAcessoWebserviceTrayCorp
        {
            get { return v_ds_senha_acesso_webservice_tray_corp; }
            set { v_ds_senha_acesso_webservice_tray_corp = value; }
        }

        public string LoginAcessoWebserviceVtex
        {
            get { return v_ds_login_acesso_webservice_vtex; }
            set { v_ds_login_acesso_webservice_vtex = value; }
        }


        public string SenhaAcessoWebserviceVtex
        {
            get { return v_ds_senha_acesso_webservice_vtex; }
            set { v_ds_senha_acesso_webservice_vtex = value; }
        }

        /// <summary>
        /// The five UrlWs strings are kept one per platform and returned unchanged. No scheme,
        /// trailing slash or reachability is checked.
        /// </summary>
        public string UrlWsInterno
        {
            get { return v_ds_url_webservice_interno; }
            set { v_ds_url_webservice_interno = value; }
        }
        public string UrlWsMagento
        {
            get { return v_ds_url_webservice_magento; }
            set { v_ds_url_webservice_magento = value; }
        }
        public string UrlWsVtex
        {
            get { return v_ds_url_webservice_vtex; }
            set { v_ds_url_webservice_vtex = value; }
        }
        public string UrlWsTray
        {
            get { return v_ds_url_webservice_tray; }
            set { v_ds_url_webservice_tray = value; }
        }
        public string UrlWsTrayCorp
        {
            get { return v_ds_url_webservice_tray_corp; }
            set { v_ds_url_webservice_tray_corp = value; }
        }
        /// <summary>
        /// ModeloComercialEcommerce and ModeloComercialEcommerceEspecifico are separate codes. The
        /// second is backed by v_cd_modelo_comercial_especifico_profissional_estetica_ecommerce.
        /// </summary>
        public int ModeloComercialEcommerce
        {
            get { return v_cd_modelo_comercial_ecommerce; }
            set { v_cd_modelo_comercial_ecommerce = value; }
        }

        public int ModeloComercialEcommerceEspecifico
        {
            get { return v_cd_modelo_comercial_especifico_profissional_estetica_ecommerce; }
            set { v_cd_modelo_comercial_especifico_profissional_estetica_ecommerce = value; }
        }

        /// <summary>
        /// The three timer values are ints with no unit or minimum enforced here, so zero or
        /// negative intervals are stored as given and must be handled by whatever uses them.
        /// </summary>
        public int TimerServicoPV
        {
            get { return v_nr_timer_servico_pedido_venda; }
            set { v_nr_timer_servico_pedido_venda = value; }
        }

        public int TimerServicoProduto
        {
            get { return v_nr_timer_servico_produto; }
            set { v_nr_timer_servico_produto = value; }
        }

        public int TimerServicoEstoque
        {
            get { return v_nr_timer_servico_estoque; }
            set { v_nr_timer_servico_estoque = value; }
        }

        /// <summary>
        /// UsuarioPadraoServicoEcommerce is an int code, separate from CodigoUsuarioPadraoSAC, so
        /// the two defaults can point to different users.
        /// </summary>
        public int UsuarioPadraoServicoEcommerce
        {
            get { return v_cd_usuario_padrao_servico_ecommerce; }
            set { v_cd_usuario_padrao_servico_ecommerce = value; }
        } 

        /// <summary>
        /// Held as a string, so the establishment number keeps leading zeros and its exact text.
        /// </summary>
        public string EstabelecimentoMatrizCielo
        {
            get { return v_nr_estabelecimento_matriz_cielo; }
            set { v_nr_estabelecimento_matriz_cielo = value; }
        }
    }
}
