/*
 * Holds the state of one billing record in memory: its code, client or supplier party and
 * addresses, transport data, tax and value totals, invoice key fields, flags, and the installment
 * and line collections. Every property shown is a plain accessor over one field, with no
 * validation, conversion or computed value, so no setter updates any other member and totals are
 * never derived from their parts. Some fields are reachable only one way from outside: write-only
 * properties store values that only this class's own code or a derived class can read, and
 * read-only properties expose values that only that code can fill. No call order is required, but
 * TelefoneCliente and TelefoneClienteNF share one field. Because the class is marked
 * [Serializable], field-based serialization carries every field, private ones included.
 */
namespace lormero.Negocio
{
    [System.Serializable()]
    public partial class clsFaturamento : clsBase, Interfaces.IclsFaturamento
    {
        #region Variaveis e Propriedades

        #region Protegidos

        /// <summary>
        /// The c_pr_ strings are declared without initializers and none of the accessors here reads
        /// or writes them, so each holds null until the class's own code or a derived class assigns
        /// it. Being protected, a subclass can set its own values before any code that depends on
        /// them runs.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_gera_automatico;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_faturamento_cancela;
        protected string c_pr_faturamento_retorna;
        protected string c_pr_faturamento_pedido_venda_afim_seleciona;
        protected string c_pr_faturamento_ordem_servico_afim_seleciona;
        protected string c_pr_faturamento_atualiza_nfe;
        protected string c_pr_faturamento_recupera_nfe;
        protected string c_pr_gera_automatico_nota_entrada;
        protected string c_pr_faturamento_valida_fci;
        protected string c_pr_faturamento_atualiza_nfse;
        protected string c_pr_faturamento_seleciona_observacao;
        protected string c_pr_faturamento_entrada_seleciona;
        protected string c_pr_faturamento_pedido_venda_seleciona;
        protected string c_pr_seleciona_parcela;
        protected string c_pr_atualiza_espelho;

        /// <summary>
        /// Backs ClienteUF. It is a separate field from v_ds_uf (written through UF) and
        /// v_ds_cliente_uf (behind UfFornec), so setting any one of these three state values leaves
        /// the other two unchanged.
        /// </summary>
        protected string v_ds_uf_cliente;

        #endregion

        #region Privates
        /// <summary>
        /// Backs CodigoFaturamento. An int field that nothing has assigned reads as 0, so through
        /// the property alone a caller cannot tell an unset code from a stored code of zero.
        /// </summary>
        protected int    v_cd_faturamento;
        /// <summary>
        /// An untyped ArrayList behind CodigoFaturamentoAfins. The compiler does not fix its
        /// element type, so readers must cast each item, and a wrong cast fails at run time with
        /// InvalidCastException. Under [Serializable], serializing the object also fails unless
        /// every element is itself serializable.
        /// </summary>
        protected System.Collections.ArrayList  v_cd_faturamento_afins;
        /// <summary>
        /// Backs CodigoCondicaoFaturamento. It is independent of v_ds_condicao_faturamento and
        /// v_dt_condicao_faturamento, so changing the code does not refresh the description or the
        /// table.
        /// </summary>
        protected int    v_cd_condicao_faturamento;
        /// <summary>
        /// Exposed only through the read-only CondicaoFaturamento, so outside callers cannot set
        /// it. v_ds_tipo_documento on the next line works the same way through TipoDocumento.
        /// </summary>
        protected string v_ds_condicao_faturamento;      
        protected string v_ds_tipo_documento;            
        /// <summary>
        /// Written only through the setter-only CodigoNotaFiscalCliente; outside code has no way to
        /// read it back.
        /// </summary>
        protected string v_nr_nota_fiscal_cliente;       
        protected int    v_cd_operacao_fiscal;           
        protected int    v_cd_cliente;                   
        protected string v_ds_cliente;                   
        protected int    v_cd_executivo_conta;  
        protected int	 v_cd_fornecedor;
        /// <summary>
        /// Backs NFeManual. It is a plain flag that nothing here reads, so setting it does not
        /// change any other member, including IndNfe.
        /// </summary>
        protected bool   v_fg_nfe_manual;        
        protected int    v_cd_endereco;                  
        protected string v_ds_cnpj;                      
        protected string v_ds_cep;                       
        protected string v_ds_endereco;                  
        protected string v_ds_bairro;                    
        protected string v_ds_uf;                        
        protected string v_ds_ie;                        
        /// <summary>
        /// The single field behind both TelefoneCliente, which has only a setter, and
        /// TelefoneClienteNF, which has both accessors. A value written through TelefoneCliente is
        /// what TelefoneClienteNF returns, and writing either one overwrites the value set through
        /// the other.
        /// </summary>
        protected string v_ds_cliente_fone;              
        protected string v_ds_cidade;
        /// <summary>
        /// The installment list (FaturamentoParcela) and, on the next line, the item list
        /// (FaturamentoLinha). Both are untyped ArrayLists with no initializer in their
        /// declarations, so they start null unless other code assigns them. As with
        /// v_cd_faturamento_afins, readers must cast each element, and serialization needs
        /// serializable elements.
        /// </summary>
        protected System.Collections.ArrayList v_faturamento_parcela;     
        protected System.Collections.ArrayList v_faturamento_linha;  
        /// <summary>
        /// The decimal amounts from here to v_vlr_total_tributo are independent. Frete, Seguro,
        /// OutrasDespeas, BaseICMS, ICMS and the two substitution values have setters only, while
        /// TotalNF and TotalTributos keep whatever was last assigned to them and are never
        /// recomputed from these parts.
        /// </summary>
        protected decimal   v_vlr_base_icms;            
        protected decimal   v_vlr_icms;                
        protected decimal   v_vlr_base_icms_substituicao;
        protected decimal   v_vlr_icms_substituicao;
        protected decimal   v_vlr_total_prod;
        protected decimal   v_vlr_frete;
        protected decimal   v_vlr_seguro;
        protected decimal   v_vlr_despesas;
        protected decimal   v_vlr_ipi;  
        protected decimal   v_vlr_total_nf;
        protected decimal   v_vlr_total_tributo;
        protected int    v_cd_transportadora;
        protected int    v_cd_montagem_carga;
        protected int    v_ind_frete;
        protected string v_ds_placa;
        protected string v_ds_uf_placa;
        /// <summary>
        /// Backs Quantidade. Being decimal, it accepts fractional quantities such as 2.5 as they
        /// are given, with no rounding.
        /// </summary>
        protected decimal   v_vlr_qtde;
        protected string v_ds_especie;
        protected string v_ds_marca;
        protected string v_ds_numero;
        protected decimal   v_dec_peso_liquido;
        protected decimal   v_dec_peso_bruto;
        /// <summary>
        /// Exposed only through the read-only ValorAntecipado. The flag on the next line is
        /// settable on its own through PedidoIgualAntecipado and is never derived from comparing
        /// this amount with any total.
        /// </summary>
        protected decimal   v_vlr_total_antecipado;
        protected bool   v_fg_antecipado_igual_total_pedido_venda;        
        protected string v_ds_observacao;                
        protected string v_ds_observacao_operao_fiscal;  
        protected string v_nr_referencia;
        protected int    v_cd_inventario;
        protected int    v_cd_inventario_origem;
        protected int    v_ind_movimentacao;
        protected string v_ds_executivo_conta;
        protected bool   v_fg_faturado;
        /// <summary>
        /// Backs TelefonesEnderecoEntrega. The property hands the DataTable reference in and out,
        /// so rows a caller adds or removes through the returned table change this object's state
        /// too.
        /// </summary>
        protected System.Data.DataTable v_dt_telefones;
        /// <summary>
        /// Readable through TipoDolarFaturamento but with no public setter, unlike
        /// v_dolar_faturamento on the next line, which DolarFaturamento both reads and writes. The
        /// two are not linked.
        /// </summary>
        protected int v_ind_dolar_faturamento;
        protected decimal v_dolar_faturamento;
        /// <summary>
        /// Exposed only through the read-only ObservacoesPedidoVenda. It is separate from
        /// v_ds_observacao (Observacao) and v_ds_observacao_operao_fiscal
        /// (ObservacaoOperacaoFiscal); no member combines the three.
        /// </summary>
        protected string v_ds_observacoes_comerciais_pedido_venda;
        /// <summary>
        /// Set through the write-only FaturaUsina; only this class's own code or a derived class
        /// can read it.
        /// </summary>
        protected bool v_faturar_usina;
        protected System.Data.DataTable v_dt_faturamento_pedido_venda;
        protected System.Data.DataTable v_dt_ordem_servico;
        /// <summary>
        /// Exposed only through the read-only FaturamentoCompleta, so only this class's own code or
        /// a derived class can fill it.
        /// </summary>
        protected System.Data.DataTable v_dt_faturamento_completa;
        /// <summary>
        /// The ISS rate, ISS total and services total on this line and the next two are stored
        /// independently. For example, setting AliquotaIss and ValorServicoTotal leaves
        /// ValorTotalIss at whatever it held before, which is 0 if nothing assigned it.
        /// </summary>
        protected decimal v_nr_aliquota_iss;
        protected decimal v_vlr_total_iss;
        protected decimal v_vlr_total_servicos;        
        protected decimal v_vlr_total_desconto;
        /// <summary>
        /// Written through the setter-only DI and ValorTotalII (the next field); neither value can
        /// be read from outside.
        /// </summary>
        protected string v_nr_DI;
        protected decimal v_vlr_total_II;
        /// <summary>
        /// Backs DataSaida, not DataSaidaEntrega, which uses v_dt_saida_entrada. A DateTime field
        /// that nothing has assigned holds DateTime.MinValue, not the current date.
        /// </summary>
        protected System.DateTime v_dt_entrada;
        protected int v_ind_nfe;
        protected decimal v_vlr_total_PIS;
        protected decimal v_vlr_total_COFINS;
        protected decimal v_vlr_total_base_icms_st_retido;
        protected decimal v_vlr_total_icms_st_retido;
        /// <summary>
        /// Backs UFEmbarque as a plain string; nothing here checks its length or content.
        /// </summary>
        protected string v_cd_UF;
        protected string v_ds_local_embarque;
        protected string v_ds_local_despacho;
        protected string v_nr_chave;
        protected string v_ds_transportador_razao_social;
        protected string v_ds_transportador_cnpj;
        protected string v_ds_transportador_ie;
        protected string v_ds_transportador_endereco;
        protected string v_ds_transportador_bairro;
        protected string v_ds_transportador_CEP;
        protected string v_ds_transportador_municipio;
        protected string v_ds_transportador_uf;
        /// <summary>
        /// Despite the cliente prefix, the fields from here to v_ds_cliente_uf are the ones behind
        /// the *Fornec properties. They are distinct from v_ds_cnpj, v_ds_ie, v_ds_endereco and the
        /// other fields written through CNPJ, InscricaoEstadual and DescricaoEndereco.
        /// </summary>
        protected string v_ds_cliente_razao_social;
        protected string v_ds_cliente_cnpj;
        protected string v_ds_cliente_ie;
        protected string v_ds_cliente_endereco;
        protected string v_ds_cliente_bairro;
        protected string v_ds_cliente_CEP;
        protected string v_ds_cliente_municipio;
        protected string v_ds_cliente_uf;
        protected System.DateTime v_dt_emissao;
        protected System.DateTime v_dt_saida_entrada;
        /// <summary>
        /// The series, number, model, check digit and environment type on this line and the next
        /// four are plain ints with no range checks. DigitoVerificacao in particular is stored as
        /// given and is not computed from CodigoChave.
        /// </summary>
        protected int v_nr_serie;
        protected int v_nr_nota_fiscal;
        protected int v_nr_modelo;
        protected int v_nr_digito_verificador;
        protected int v_nr_tipo_ambiente;
        /// <summary>
        /// The address fields from here to v_email back EnderecoCompleto through NomeEmail. They
        /// are a separate set from v_ds_endereco, v_ds_bairro, v_ds_cep and v_ds_cidade, so filling
        /// one set leaves the other empty.
        /// </summary>
        protected string v_endereco_completo;
        protected string v_endereco_numero;
        protected string v_endereco_bairro;
        protected int v_endereco_cod_municipio;
        protected string v_endereco_nome_municipio;
        protected string v_endereco_UF;
        protected string v_endereco_CEP;
        protected int v_endereco_cod_pais;
        protected string v_enderedo_nome_pais;
        protected string v_endereco_fone;
        protected string v_email;
        protected string v_nr_codigo_requisicao_compra;
        protected decimal v_vlr_desconto_instrucao_avista;
        protected int v_cd_pedido_compra_ordem_saida;
        protected int v_nr_rps;
        protected int v_ind_tipo_faturamento;
        /// <summary>
        /// Backs ChaveReferencia and is separate from v_nr_chave, which backs CodigoChave.
        /// </summary>
        protected string v_nr_chave_referencia;
        /// <summary>
        /// Private but exposed through Complementar. It is not kept in step with
        /// v_ind_tipo_faturamento (IndTipoFaturamento); the flag and the type indicator can
        /// disagree unless callers set both.
        /// </summary>
        private bool v_fg_complementar;
        /// <summary>
        /// Backs dtDadosRetornoMercadoria. Like the other DataTable properties, the getter returns
        /// the stored table itself, not a copy.
        /// </summary>
        protected System.Data.DataTable v_dtDadosRetornoMercadoria;
        protected System.Data.DataTable v_dt_condicao_faturamento;

        #region Icms
        /// <summary>
        /// The ICMS values in this region are private, so derived classes must go through the
        /// public properties. Field-based serialization of a [Serializable] type still includes
        /// them.
        /// </summary>
        private decimal v_vlr_ICMS_pobreza;
        private decimal v_vlr_base_calculo_ICMS_pobreza;
        private decimal v_vlr_ICMS_pobrezaST;
        private decimal v_vlr_base_calculo_ICMS_pobrezaST;
        private decimal v_vlr_ICMS_destino;
        private decimal v_vlr_ICMS_remetente;
        /// <summary>
        /// The private flags on this line and the next two back FgPedidoVinculado,
        /// GerarDuasNotasRetornoMercadoria and, further down, FgUtilizaNfc. Each is a plain flag
        /// that no other member reads or sets.
        /// </summary>
        private bool v_fg_pedido_vinculado;
        private bool v_fg_gerar_duas_notas_retorno;
        /// <summary>
        /// The codes and flags from here to v_nr_quantidade_embalagem back the matching public
        /// properties one to one. For example, CodigoBanco and GeraBoleto are independent, so
        /// turning the boleto flag on does not require or check a bank code.
        /// </summary>
        protected int v_cd_retorno_mercadoria_avariada;
        protected bool v_fg_presente;
        protected bool v_fg_gera_parcela_st;
        protected bool v_fg_espelho;
        protected int v_nr_conta_contabil;
        protected int v_cd_banco;
        protected bool v_fg_gera_boleto;
        /// <summary>
        /// The packaging code and quantity are stored separately, with no check that the quantity
        /// is positive or that a code accompanies it.
        /// </summary>
        protected int v_cd_embalagem;
        protected int v_nr_quantidade_embalagem;
        private bool v_fg_pedido_venda_nfc;
        protected string v_ds_IEST;

        /// <summary>
        /// Reads and writes the private v_fg_pedido_vinculado directly; false until set, since a
        /// bool field defaults to false.
        /// </summary>
        public bool FgPedidoVinculado
        {
            get { return v_fg_pedido_vinculado; }
            set { v_fg_pedido_vinculado = value; }
        }

        
        /// <summary>
        /// Any value is accepted; nothing here changes IndNfe or any other member when this flag
        /// changes.
        /// </summary>
        public bool NFeManual
        {
            get { return v_fg_nfe_manual; }
            set { v_fg_nfe_manual = value; }
        }

        public int CodigoContaContabil
        {
            get { return v_nr_conta_contabil; }
            set { v_nr_conta_contabil = value; }
        }

        public string CodigoRequisicaoCompra { 
            get { return v_nr_codigo_requisicao_compra; }
            set { v_nr_codigo_requisicao_compra = value; }
        }
        public int CodigoPedidoCompraOrdemSaida {
            get { return v_cd_pedido_compra_ordem_saida; }
            set { v_cd_pedido_compra_ordem_saida = value; }
        }

        /// <summary>
        /// The only public accessor for v_ds_uf_cliente; UF and UfFornec write to different fields.
        /// </summary>
        public string ClienteUF
        {
            get { return v_ds_uf_cliente; }
            set { v_ds_uf_cliente = value; }
        }


        public int CodigoEmbalagem
        {
            get { return v_cd_embalagem; }
            set { v_cd_embalagem = value; }
        }

        public int QuantidadeEmbalagem
        {
            get { return v_nr_quantidade_embalagem; }
            set { v_nr_quantidade_embalagem = value; }
        }

        public int CodigoInventario {
            get { return v_cd_inventario; }
            set { v_cd_inventario = value; }
        }
        

        public int CodigoInventarioOrigem {
            get { return v_cd_inventario_origem; }
            set { v_cd_inventario_origem = value; }
        }

        public decimal ValorDescontoInstrucaoaVista {
            get { return v_vlr_desconto_instrucao_avista; }
            set { v_vlr_desconto_instrucao_avista = value; }
        }
        
        public string EnderecoBairro {
            get { return v_endereco_bairro; }
            set { v_endereco_bairro = value; }
        }

        public string EnderecoCompleto {
            get { return v_endereco_completo; }
            set { v_endereco_completo = value; }
        }

        public string EnderecoNumero {
            get { return v_endereco_numero; }
            set { v_endereco_numero = value; }
        }

        public int CodigoMunicipio {
            get { return v_endereco_cod_municipio; }
            set { v_endereco_cod_municipio = value; }
        }

        public string NomeMunicipio {
            get { return v_endereco_nome_municipio; }
            set { v_endereco_nome_municipio = value; }
        }

        public string EnderecoUF {
            get { return v_endereco_UF; }
            set { v_endereco_UF = value; }
        }

        public string EnderecoCEP {
            get { return v_endereco_CEP; }
            set { v_endereco_CEP = value; }
        }

        public int CodigoPais {
            get { return v_endereco_cod_pais; }
            set { v_endereco_cod_pais = value; }
        }

        public string NomePais {
            get { return v_enderedo_nome_pais; }
            set { v_enderedo_nome_pais = value; }
        }

        public string EnderecoFone {
            get { return v_endereco_fone; }
            set { v_endereco_fone = value; }
        }

        public string NomeEmail {
            get { return v_email; }
            set { v_email = value; }
        }

        public string CodigoChave {
            get { return v_nr_chave; }
            set { v_nr_chave = value; }
        }

        public string InscricaoEstadualST {
            get { return v_ds_IEST; }
            set { v_ds_IEST = value; }
        }
        /// <summary>
        /// This property and TotalICMSSTRetiro below back the two ICMS ST retained totals
        /// separately; neither is derived from the other or from the line list.
        /// </summary>
        public decimal TotalBaseICMSSTRetido {
            get { return v_vlr_total_base_icms_st_retido; }
            set { v_vlr_total_base_icms_st_retido = value; }
        }

        public decimal TotalICMSSTRetiro {
            get { return v_vlr_total_icms_st_retido; }
            set { v_vlr_total_icms_st_retido = value; }
        }

        /// <summary>
        /// Returns the stored DataTable reference, so edits made through it are visible to every
        /// holder of this object.
        /// </summary>
        public System.Data.DataTable OrdensServico {
            get { return v_dt_ordem_servico; }
            set { v_dt_ordem_servico = value; }
        }

        public decimal TotalPIS {
            get { return v_vlr_total_PIS; }
            set { v_vlr_total_PIS = value; }
        }

        public decimal TotalCOFINS {
            get { return v_vlr_total_COFINS; }
            set { v_vlr_total_COFINS = value; }
        }

        /// <summary>
        /// Data Saida da nota de importação
        /// </summary>
        public System.DateTime DataSaida {
            // Reads and writes v_dt_entrada, so DataSaida and DataSaidaEntrega are two separate
            // dates.
            get { return v_dt_entrada; }
            set { v_dt_entrada = value; }
        }

        /// <summary>
        /// Setter only; the stored value is readable only through v_nr_DI by the class's own code
        /// or a derived class.
        /// </summary>
        public string DI {
            set { v_nr_DI = value; }
        }

        /// <summary>
        /// Setter only, like DI; the total goes into v_vlr_total_II with no rounding or sign check.
        /// </summary>
        public decimal ValorTotalII {
            set { v_vlr_total_II = value; }
        }

        /// <summary>
        /// Total de Desconto por produto do pedido
        /// </summary>
        public decimal TotalDesconto {
            get { return v_vlr_total_desconto; }
            set { v_vlr_total_desconto = value; }
        }

        /// <summary>
        /// Getter only. Outside code cannot change this indicator, and DolarFaturamento below can
        /// be set without it.
        /// </summary>
        public int TipoDolarFaturamento {
            get { return v_ind_dolar_faturamento; }
        }

        /// <summary>
        /// Stores the rate as given; no conversion of any amount in this class uses it.
        /// </summary>
        public decimal DolarFaturamento {
            get {
                return v_dolar_faturamento;
            }
            set {
                v_dolar_faturamento = value;
            }
        }

        /// <summary>
        /// Fatura pedido vinculado a obra de Usina
        /// </summary>
        public bool FaturaUsina {
            // Setter only; the flag can be read only through v_faturar_usina by the class's own
            // code or a derived class.
            set { v_faturar_usina = value; }
        }

        /// <summary>
        /// Observações do Pedido de Venda para constar na Nota Fiscal
        /// </summary>
        public string ObservacoesPedidoVenda {
            // Getter only; callers cannot supply this text, so it holds null unless the class's
            // own code assigns it.
            get { return v_ds_observacoes_comerciais_pedido_venda; }
        }

        /// <summary>
        /// Aliquota de ISS
        /// </summary>
        public decimal AliquotaIss {
            // Stored independently of ValorTotalIss and ValorServicoTotal; changing the rate
            // recalculates nothing.
            get { return v_nr_aliquota_iss; }
            set { v_nr_aliquota_iss = value; }
        }

        /// <summary>
        /// Valor Total de ISS
        /// </summary>
        public decimal ValorTotalIss {
            get { return v_vlr_total_iss; }
            set { v_vlr_total_iss = value; }
        }

        /// <summary>
        /// Valor Total do Serviço
        /// </summary>
        public decimal ValorServicoTotal {
            get { return v_vlr_total_servicos; }
            set { v_vlr_total_servicos = value; }
        }

        /// <summary>
        /// Backs v_cd_fornecedor; it is not linked to the *Fornec text fields, so changing the code
        /// does not refresh them.
        /// </summary>
        public int CodigoFornecedor
        {
            get
            {
                return v_cd_fornecedor;
            }
            set
            {
                v_cd_fornecedor = value;
            }
        }

        /// <summary>
        /// Setter only; it writes v_ds_cidade, which is separate from NomeMunicipio and
        /// MunicipioFornec.
        /// </summary>
        public string Cidade {
            set { v_ds_cidade = value; }
        }
        /// <summary>
        /// Changing the code leaves the read-only CondicaoFaturamento description and
        /// dtCondicoesFaturamento as they were.
        /// </summary>
        public int CodigoCondicaoFaturamento
        {
            get
            {
                return v_cd_condicao_faturamento;
            }
            set
            {
                v_cd_condicao_faturamento = value;
            }
        }

        /// <summary>
        /// Setter only; the client's note number cannot be read back through this object.
        /// </summary>
        public string CodigoNotaFiscalCliente
        {
            set
            {
                v_nr_nota_fiscal_cliente = value;
            }
        }

        /// <summary>
        /// A decimal quantity stored as given; no check keeps it positive or whole.
        /// </summary>
        public decimal Quantidade
        {
            get
            {
                return v_vlr_qtde;
            }
            set
            {
                v_vlr_qtde = value;
            }
        }

        public string Especie
        {
            get
            {
                return v_ds_especie;
            }
            set
            {
                v_ds_especie = value;
            }
        }

        /// <summary>
        /// Marca and Numero below are setter-only, so outside code can write but not read them.
        /// </summary>
        public string Marca
        {
            set
            {
                v_ds_marca = value;
            }
        }

        public string Numero
        {
            set
            {
                v_ds_numero = value;
            }
        }

        public decimal PesoLiquido
        {
            get
            {
                return v_dec_peso_liquido;
            }
            set
            {
                v_dec_peso_liquido = value;
            }
        }

        public decimal PesoBruto
        {
            get
            {
                return v_dec_peso_bruto;
            }
            set
            {
                v_dec_peso_bruto = value;
            }
        }

        /// <summary>
        /// Setter only. Changing the freight leaves TotalNF untouched, so callers must update the
        /// total themselves.
        /// </summary>
        public decimal Frete
        {
            set
            {
                v_vlr_frete = value;
            }
        }

        /// <summary>
        /// Setter only; the value stays separate from TotalNF like Frete.
        /// </summary>
        public decimal Seguro
        {
            set
            {
                v_vlr_seguro = value;
            }
        }

        /// <summary>
        /// Setter only; stored in v_vlr_despesas with no effect on any total.
        /// </summary>
        public decimal OutrasDespeas
        {
            set
            {
                v_vlr_despesas = value;
            }
        }

        /// <summary>
        /// The four ICMS setters here and below have no getters and do not feed TotalTributos or
        /// TotalNF.
        /// </summary>
        public decimal BaseICMS
        {
            set
            {
                v_vlr_base_icms = value;
            }
        }

        public decimal ICMS
        {
            set
            {
                v_vlr_icms = value;
            }
        }

        public decimal BaseICMSSubstituicao
        {
            set
            {
                v_vlr_base_icms_substituicao = value;
            }
        }

        public decimal ICMSSubstituicao
        {
            set
            {
                v_vlr_icms_substituicao = value;
            }
        }

        /// <summary>
        /// Stores the address code only; it does not load or change any of the address strings.
        /// </summary>
        public int CodigoEndereco
        {
            get
            {
                return v_cd_endereco;
            }
            set
            {
                v_cd_endereco = value;
            }
        }       
               
        /// <summary>
        /// Setter only, and separate from CnpjFornec and CnpjTransp, which keep their own fields.
        /// </summary>
        public string CNPJ
        {
            set
            {
                v_ds_cnpj = value;
            }
        }

        /// <summary>
        /// The CEP, address, district, state, registration and phone setters from here on write
        /// single fields with no format checks.
        /// </summary>
        public string CEP
        {
            set
            {
                v_ds_cep = value;
            }
        }

        public string DescricaoEndereco
        {
            set
            {
                v_ds_endereco = value;
            }
        }

        public string Bairro
        {
            set
            {
                v_ds_bairro = value;
            }
        }

        public string UF
        {
            set
            {
                v_ds_uf = value;
            }
        }

        public string InscricaoEstadual
        {
            set
            {
                v_ds_ie = value;
            }
        }      

        /// <summary>
        /// Writes the same field that TelefoneClienteNF reads, so its value is visible through that
        /// property.
        /// </summary>
        public string TelefoneCliente
        {
            set
            {
                v_ds_cliente_fone = value;
            }
        }

        /// <summary>
        /// Setting a carrier code does not fill RazaoSocialTrans, CnpjTransp or any other
        /// transporter text.
        /// </summary>
        public int CodigoTransportadora
        {
            get
            {
                return v_cd_transportadora;
            }
            set
            {
                v_cd_transportadora = value;
            }
        }

        /// <summary>
        /// Backs v_cd_montagem_carga, so the public name and the field name differ for the same
        /// value.
        /// </summary>
        public int CodigoCarga
        {
            get
            {
                return v_cd_montagem_carga;
            }
            set
            {
                v_cd_montagem_carga = value;
            }
        }
        
        /// <summary>
        /// The movement indicator is stored as any int; nothing here limits it to known values.
        /// </summary>
        public int Movimentacao
        {
            get
            {
                return v_ind_movimentacao;
            }
            set
            {
                v_ind_movimentacao = value;
            }
        }        

        /// <summary>
        /// The freight type is a plain int with no range check.
        /// </summary>
        public int TipoFrete
        {
            get
            {
                return v_ind_frete;
            }
            set
            {
                v_ind_frete = value;
            }
        }        
        
        /// <summary>
        /// Changing the fiscal operation code does not refresh ObservacaoOperacaoFiscal; each is
        /// set on its own.
        /// </summary>
        public int CodigoOperacaoFiscal
        {
            get
            {
                return v_cd_operacao_fiscal;
            }
            set
            {
                v_cd_operacao_fiscal = value;
            }
        }
      
        public string ObservacaoOperacaoFiscal
        {
            get
            {
                return v_ds_observacao_operao_fiscal;
            }
            set
            {
                v_ds_observacao_operao_fiscal = value;
            }
        }

        public string NumeroReferencia
        {
            get
            {
                return v_nr_referencia;
            }
            set
            {
                v_nr_referencia = value;
            }
        }

        public string Observacao
        {
            get
            {
                return v_ds_observacao;
            }
            set
            {
                v_ds_observacao = value;
            }
        }

        public string PlacaTransportador
        {
            get
            {
                return v_ds_placa;
            }
            set
            {
                v_ds_placa = value;
            }
        }

        public string UFPlacaTransportador
        {
            get
            {
                return v_ds_uf_placa;
            }
            set
            {
                v_ds_uf_placa = value;
            }
        }

        /// <summary>
        /// Shares v_ds_cliente_fone with the setter-only TelefoneCliente, so it returns whatever
        /// was last written through either one.
        /// </summary>
        public string TelefoneClienteNF
        {
            get
            {
                return v_ds_cliente_fone;
            }
            set
            {
                v_ds_cliente_fone = value;
            }
        }

        /// <summary>
        /// Returns and replaces the stored table reference; assigning null clears it with no check.
        /// </summary>
        public System.Data.DataTable TelefonesEnderecoEntrega
        {
            get
            {
                return v_dt_telefones;
            }
            set
            {
                v_dt_telefones = value;
            }
        }

        /// <summary>
        /// Informa se foi faturado
        /// </summary>
        public bool Faturado
        {
            // A plain flag; setting it true performs no billing and changes no other member.
            get
            {
                return v_fg_faturado;
            }
            set
            {
                v_fg_faturado = value;
            }
        }

        public int CodigoCliente
        {
            // The client code and NomeCliente are independent; changing the code does not reload
            // the name.
            get
            {
                return v_cd_cliente;
            }
            set
            {
                v_cd_cliente = value;
            }
        }

        public int CodigoExecutivoConta
        {
            get
            {
                return v_cd_executivo_conta;
            }
            set
            {
                v_cd_executivo_conta = value;
            }
        }

        public string NomeCliente
        {
            get
            {
                return v_ds_cliente;
            }
            set
            {
                v_ds_cliente = value;
            }
        }

        public string ExecutivoConta
        {
            // Getter only, while CodigoExecutivoConta above has a setter, so a new code leaves
            // this description as it was.
            get
            {
                return v_ds_executivo_conta;
            }
        }

        /// <summary>
        /// Valor Total Antecipado
        /// </summary>
        public decimal ValorAntecipado
        {
            get
            {
                // Getter only; only the class's own code or a derived class can fill this amount.
                return v_vlr_total_antecipado;
            }
        }

        /// <summary>
        /// Antecipado igual ao total do pedido de venda
        /// </summary>
        public bool PedidoIgualAntecipado
        {
            get
            {
                // Settable directly and never computed from ValorAntecipado or any other total.
                return v_fg_antecipado_igual_total_pedido_venda;
            }
            set
            {
                v_fg_antecipado_igual_total_pedido_venda = value;
            }
        }

        public string CondicaoFaturamento
        {
            get
            {
                // Getter only, so outside code cannot set the description that goes with
                // CodigoCondicaoFaturamento.
                return v_ds_condicao_faturamento;
            }
        }

        public string TipoDocumento
        {
            get
            {
                // Getter only; it holds null unless the class's own code assigns
                // v_ds_tipo_documento.
                return v_ds_tipo_documento;
            }
        }

        public decimal TotalProdutos
        {
            get
            {
                // Stored as given and not summed from FaturamentoLinha.
                return v_vlr_total_prod;
            }
            set
            {
                v_vlr_total_prod = value;
            }
        }

        public decimal IPI
        {
            get
            {
                // Stored as given; changing it does not update TotalNF or TotalTributos.
                return v_vlr_ipi;
            }
            set
            {
                v_vlr_ipi = value;
            }
        }

        /// <summary>
        /// Total da Nota Fiscal
        /// </summary>
        public decimal TotalNF
        {
            // Kept exactly as assigned. For example, setting TotalProdutos to 100, IPI to 10 and
            // Frete to 5 leaves TotalNF at its prior value, 0 if it was never set, rather than
            // 115.
            get { return v_vlr_total_nf; }
            set { v_vlr_total_nf = value; }
        }

        /// <summary>
        /// Valor Total dos Tributos
        /// </summary>
        public decimal TotalTributos
        {
            // Stored as given; it is not derived from the ICMS, IPI, PIS, COFINS or ISS values.
            get { return v_vlr_total_tributo; }
            set { v_vlr_total_tributo = value; }
        }

        /// <summary>
        /// Informa o Código do Faturamento
        /// </summary>
        public int CodigoFaturamento
        {
            get
            {
                // Returns 0 when no code has been assigned, the default for an int field.
                return v_cd_faturamento;
            }
            set
            {
                v_cd_faturamento = value;
            }
        }

        /// <summary>
        /// Parcelas do Faturamento
        /// </summary>
        public System.Collections.ArrayList FaturamentoParcela
        {
            get
            {
                // Returns the list itself, so adding an installment through the returned reference
                // changes this object without calling the setter.
                return v_faturamento_parcela;
            }
            set
            {
                v_faturamento_parcela = value;
            }
        }

        /// <summary>
        /// Itens (produtos) do Faturamento
        /// </summary>
        public System.Collections.ArrayList FaturamentoLinha
        {
            get
            {
                // Returns the item list itself; callers that modify it change the object's items
                // directly.
                return v_faturamento_linha;
            }
            set
            {
                v_faturamento_linha = value;
            }
        }

         public System.Data.DataTable FaturamentoPedidoVenda
        {
            // The table is passed by reference both ways; no copy is taken on get or set.
            get { return v_dt_faturamento_pedido_venda; }
            set { v_dt_faturamento_pedido_venda = value; }
        }
        /// <summary>
        /// Fatura completa (cab e itens) 
        /// </summary>
        public System.Data.DataTable FaturamentoCompleta
        {
            get
            {
                // Getter only; the table is null unless the class's own code assigns it.
                return v_dt_faturamento_completa;
            }
        }

        public int CodigoBanco
        {
            // Independent of GeraBoleto; neither accessor checks the other.
            get
            {
                return v_cd_banco;
            }
            set
            {
                v_cd_banco = value;
            }
        }

        public bool GeraBoleto
        {
            get
            {
                return v_fg_gera_boleto;
            }
            set
            {
                v_fg_gera_boleto = value;
            }
        }

        /// <summary>
        /// Código do Indicativo de Emissor de NFE.
        /// 0 - Sistema emissor de NFe (SEFAZ)
        /// 1 - Contribuinte emissor de NFe - Aplicativo do Contribuinte
        /// 2 - Contribuinte emissor de NFe - Sistema desenvolvido pela Empresa/Software House contratada
        /// 3 - Importado do XML
        /// 4 - XML Entrada Nota Terceiros
        /// 5 - Escala Relevante, faturamento maior que 78 milhões (Validado a partir de 19/10/2010).
        /// </summary>
        public int IndNfe
        {
            // Accepts any int; the codes listed above are not enforced here.
            get
            {
                return v_ind_nfe;
            }
            set
            {
                v_ind_nfe = value;
            }
        }

        public string UFEmbarque
        {
            get
            {
                // Backs v_cd_UF; the property name and field name differ for the same state value.
                return v_cd_UF;
            }
            set
            {
                v_cd_UF = value;
            }
        }

        public string LocalEmbarque
        {
            get
            {
                return v_ds_local_embarque;
            }
            set
            {
                v_ds_local_embarque = value;
            }
        }

        public string LocalDespacho
        {
            get
            {
                return v_ds_local_despacho;
            }
            set
            {
                v_ds_local_despacho = value;
            }
        }

        /// <summary>
        /// Razão Social do Transportador.
        /// </summary>
        public string RazaoSocialTrans
        {
            get
            {
                // Stored as given; it is not loaded from CodigoTransportadora.
                return v_ds_transportador_razao_social;
            }
            set
            {
                v_ds_transportador_razao_social = value;
            }
        }

        /// <summary>
        /// CNPJ do Transportador
        /// </summary>
        public string CnpjTransp
        {
            get
            {
                return v_ds_transportador_cnpj;
            }
            set
            {
                v_ds_transportador_cnpj = value;
            }
        }

        /// <summary>
        /// Inscrição Estadual do Transportador
        /// </summary>
        public string IETransp
        {
            get
            {
                return v_ds_transportador_ie;
            }
            set
            {
                v_ds_transportador_ie = value;
            }
        }

        /// <summary>
        ///  Endereço do Transportador
        /// </summary>
        public string EnderecoTransp
        {
            get
            {
                return v_ds_transportador_endereco;
            }
            set
            {
                v_ds_transportador_endereco = value;
            }
        }

        /// <summary>
        /// Bairro do Transportador
        /// </summary>
        public string BairroTransp
        {
            get
            {
                return v_ds_transportador_bairro;
            }
            set
            {
                v_ds_transportador_bairro = value;
            }
        }
        /// <summary>
        /// CEP do Transportador
        /// </summary>
        public string CepTransp
        {
            get
            {
                return v_ds_transportador_CEP;
            }
            set
            {
                v_ds_transportador_CEP = value;
            }
        }

        /// <summary>
        /// Código do município do Transportador
        /// </summary>
        public string MunicipioTransp
        {
            // Typed string although the summary describes a code, so any text, including
            // non-numeric text, is accepted.
            get
            {
                return v_ds_transportador_municipio;
            }
            set
            {
                v_ds_transportador_municipio = value;
            }
        }

        /// <summary>
        /// Código do Estado do Transportador
        /// </summary>
        public string UfTransp
        {
            get
            {
                return v_ds_transportador_uf;
            }
            set
            {
                v_ds_transportador_uf = value;
            }
        }

        /// <summary>
        /// Razão Social do Fornecedor
        /// </summary>
        public string RazaoSocialFornec
        {
            get
            {
                // Reads and writes v_ds_cliente_razao_social, which shares its prefix with the
                // client fields but is used here for the supplier.
                return v_ds_cliente_razao_social;
            }
            set
            {
                v_ds_cliente_razao_social = value;
            }
        }

        /// <summary>
        /// CNPJ da Fornecedor
        /// </summary>
        public string CnpjFornec
        {
            get
            {
                return v_ds_cliente_cnpj;
            }
            set
            {
                v_ds_cliente_cnpj = value;
            }
        }

        /// <summary>
        /// Inscrição Estadual do Fornecedor
        /// </summary>
        public string IEFornec
        {
            get
            {
                return v_ds_cliente_ie;
            }
            set
            {
                v_ds_cliente_ie = value;
            }
        }

        /// <summary>
        ///  Endereço do Fornecedor
        /// </summary>
        public string EnderecoFornec
        {
            get
            {
                return v_ds_cliente_endereco;
            }
            set
            {
                v_ds_cliente_endereco = value;
            }
        }

        /// <summary>
        /// Bairro do Fornecedor
        /// </summary>
        public string BairroFornec
        {
            get
            {
                return v_ds_cliente_bairro;
            }
            set
            {
                v_ds_cliente_bairro = value;
            }
        }
        /// <summary>
        /// CEP do Fornecedor
        /// </summary>
        public string CEPFornec
        {
            get
            {
                return v_ds_cliente_CEP;
            }
            set
            {
                v_ds_cliente_CEP = value;
            }
        }

        /// <summary>
        /// Código do município do Fornecedor
        /// </summary>
        public string MunicipioFornec
        {
            // A string like MunicipioTransp, with no numeric check on the value.
            get
            {
                return v_ds_cliente_municipio;
            }
            set
            {
                v_ds_cliente_municipio = value;
            }
        }

        /// <summary>
        /// Código do Estado do Fornecedor
        /// </summary>
        public string UfFornec
        {
            get
            {
                return v_ds_cliente_uf;
            }
            set
            {
                v_ds_cliente_uf = value;
            }
        }

        /// <summary>
        /// Data de emissao da Nota.
        /// </summary>
        public System.DateTime DataEmissao
        {
            get
            {
                // A DateTime that nothing has assigned reads as DateTime.MinValue.
                return v_dt_emissao;
            }
            set
            {
                v_dt_emissao = value;
            }
        }

        /// <summary>
        /// Data de saída e entrada da mercadoria.
        /// </summary>
        public System.DateTime DataSaidaEntrega
        {
            get
            {
                // Separate from DataSaida, which backs onto v_dt_entrada.
                return v_dt_saida_entrada;
            }
            set
            {
                v_dt_saida_entrada = value;
            }
        }

        /// <summary>
        /// Número da nota fiscal.
        /// </summary>
        public int NumNotaFiscal
        {
            get
            {
                // A plain int; it is not tied to NumeroRPS or NumeroReferencia.
                return v_nr_nota_fiscal;
            }
            set
            {
                v_nr_nota_fiscal = value;
            }
        }

        /// <summary>
        /// Modelo da Nota Fiscal, de acordo com tabela ibge.
        /// 55 - Modelo NFe
        /// </summary>
        public int Modelo
        {
            get
            {
                // Accepts any int; the model value noted above is not enforced.
                return v_nr_modelo;
            }
            set
            {
                v_nr_modelo = value;
            }
        }

        /// <summary>
        /// Digito Verificador da chave da NF
        /// </summary>
        public int DigitoVerificacao
        {
            get
            {
                // Stored as given and not computed from CodigoChave, so the two can disagree.
                return v_nr_digito_verificador;
            }
            set
            {
                v_nr_digito_verificador = value;
            }
        }

        /// <summary>
        /// Código do Tipo do Ambiente - 2 - Homologação.
        /// </summary>
        public int TipoAmbiente
        {
            get
            {
                // Accepts any int; nothing here restricts it to the environment noted above.
                return v_nr_tipo_ambiente;
            }
            set
            {
                v_nr_tipo_ambiente = value;
            }
        }

        public System.Collections.ArrayList CodigoFaturamentoAfins
        {
            get {
                // Returns the same ArrayList reference that is stored, so caller edits affect this
                // object.
                return v_cd_faturamento_afins;
            }
            set {
                v_cd_faturamento_afins = value;
            }
        }

        public int NumeroRPS
        {
            // The RPS number is a plain int, independent of NumNotaFiscal.
            get { return v_nr_rps; }
            set { v_nr_rps = value; }
        }

        /// <summary>
        /// Indica se o faturamento é normal, complementar ou de ajuste (estornar)
        /// </summary>
        public int IndTipoFaturamento
        {
            // Not synchronized with Complementar; setting one leaves the other unchanged.
            get { return v_ind_tipo_faturamento; }
            set { v_ind_tipo_faturamento = value; }
        }

        public string ChaveReferencia
        {
            get
            {
                // Separate from CodigoChave; setting one does not copy into the other.
                return v_nr_chave_referencia;
            }
            set
            {
                v_nr_chave_referencia = value;
            }
        }

        public System.Data.DataTable dtDadosRetornoMercadoria
        {
            // Returns the stored DataTable reference without copying.
            get {
                return v_dtDadosRetornoMercadoria;
            }
            set {
                v_dtDadosRetornoMercadoria = value;
            }
        }

        public System.Data.DataTable dtCondicoesFaturamento
        {
            get
            {
                // Independent of CodigoCondicaoFaturamento; replacing the table does not change
                // the code.
                return v_dt_condicao_faturamento;
            }
            set
            {
                v_dt_condicao_faturamento = value;
            }
        }


        /// <summary>
        /// The ICMS remetente, destino and poverty-fund values from here on are stored separately;
        /// none is computed from a base or another value.
        /// </summary>
        public decimal ValorICMSremetente
        {
            get
            {
                return v_vlr_ICMS_remetente;
            }
            set
            {
                v_vlr_ICMS_remetente = value;
            }
        }

        public decimal ValorICMSdestino
        {
            get
            {
                return v_vlr_ICMS_destino;
            }
            set
            {
                v_vlr_ICMS_destino = value;
            }
        }

        public decimal ValorICMSpobreza
        {
            get
            {
                return v_vlr_ICMS_pobreza;
            }
            set
            {
                v_vlr_ICMS_pobreza = value;
            }
        }

        public decimal ValorBaseCalculoICMSpobreza
        {
            // The base and the value of ICMS pobreza are independent, so setting the base does not
            // compute the value.
            get
            {
                return v_vlr_base_calculo_ICMS_pobreza;
            }
            set
            {
                v_vlr_base_calculo_ICMS_pobreza = value;
            }
        }

        public decimal ValorICMSpobrezaST
        {
            get
            {
                return v_vlr_ICMS_pobrezaST;
            }
            set
            {
                v_vlr_ICMS_pobrezaST = value;
            }
        }

        public decimal ValorBaseCalculoICMSpobrezaST
        {
            // The ST base is stored separately from ValorICMSpobrezaST and is not derived from it.
            get
            {
                return v_vlr_base_calculo_ICMS_pobrezaST;
            }
            set
            {
                v_vlr_base_calculo_ICMS_pobrezaST = value;
            }
        }

        

        public bool GerarDuasNotasRetornoMercadoria
        {
            // Plain flag; reading it has no effect on how many records exist.
            get
            {
                return v_fg_gerar_duas_notas_retorno;
            }
            set
            {
                v_fg_gerar_duas_notas_retorno = value;
            }
        }

        public bool FgUtilizaNfc
        {
            // Backs v_fg_pedido_venda_nfc; the property name and the field name differ for the
            // same flag.
            get { return v_fg_pedido_venda_nfc; }
            set { v_fg_pedido_venda_nfc = value; }
        }

        public bool Complementar
        {
            // Exposes the private v_fg_complementar; it defaults to false.
            get { return v_fg_complementar; }
            set { v_fg_complementar = value; }
        }

        public int CodigoRetornoMercadoriaAvariada
        {
            // The code is stored as given; 0 is the default when it is unset.
            get { return v_cd_retorno_mercadoria_avariada; }
            set { v_cd_retorno_mercadoria_avariada = value; }
        }

        public bool NfPresente
        {
            // NfPresente, NfEspelho and GeraParcelaST each back a single protected flag and do not
            // affect one another.
            get { return v_fg_presente; }
            set { v_fg_presente = value; }
        }

        public bool NfEspelho
        {
            get { return v_fg_espelho; }
            set { v_fg_espelho = value; }
        }

        public bool GeraParcelaST
        {
            get { return v_fg_gera_parcela_st; }
            set { v_fg_gera_parcela_st = value; }
        }
        #endregion


        /// <summary>
        /// Backs RetornoProc; an int field defaults to 0, so a stored 0 and an unset value read the
        /// same.
        /// </summary>
        protected int v_retorno;
        public int RetornoProc
        {
            get
            {
                // Returns v_retorno unchanged; the setter below stores any int without checking
                // it.
                return v_retorno;
            }
            set
            {
                v_retorno = value;
            }
        }

        #endregion

        #endregion
    }
}
