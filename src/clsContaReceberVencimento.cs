/*
 * Holds one receivable installment as a serializable record of plain fields with get/set
 * properties. It can fill that record with "no value" sentinels, or from a database DataRow, and
 * it can write the record out as XML attributes. The parameterless constructor sets each field it
 * names to int.MinValue, decimal.MinValue, DateTime.MinValue, string.Empty, false or
 * EnvioArquivo.Nulo. The DataRow constructor goes straight to Carregar, which reads columns by
 * name; some columns are required and others are loaded only when present. GerarXml writes most
 * fields under one dado_conta_receber_parcela element through clsUtil.EscreverAtributo, and a
 * system configuration flag decides which due date it writes. Clone copies the whole record so a
 * caller can change a copy.
 */
using System;
using System.Xml;
using System.Data;
using lormero.Negocio.Interfaces;
using lormero.Paginas;

namespace lormero.Negocio
{
    /// <summary>
    /// The attribute lets binary serialization carry an instance. The fields declared in this class
    /// are all value types, enums or strings, so they add no references to other objects.
    /// </summary>
    [Serializable]
    public class clsContaReceberVencimento : clsBase, IclsContaReceberVencimento
    {
        #region Enum
        /// <summary>
        /// Registration state of the installment in the bank file flow. GerarXml writes it as its
        /// integer in ind_arquivo, and Carregar casts the integer from that column back. The stored
        /// numbers are therefore what links data to members, so existing members must keep their
        /// values.
        /// </summary>
        public enum EnvioArquivo : int
        {
            NaoGerado = 0,
            AguardaEnvio = 1,
            Enviado = 2,
            Retornado = 3,
            RegistroViaAPI = 4,
            SolicitadoCancelamento = 5,
            Baixado = 6,
            /// <summary>
            /// Nulo reuses Int32.MinValue, the same "no value" sentinel the int fields use, so an
            /// unset state is written as -2147483648 like any unset code.
            /// </summary>
            Nulo = Int32.MinValue
        }
        #endregion

        #region Atributos Privados

        /// <summary>
        /// Key of this installment; int.MinValue means unassigned. Carregar reads it from a column
        /// that must exist in the row's table.
        /// </summary>
        private int v_cd_conta_receber_parcela;
        /// <summary>
        /// Loaded only when the row has a cd_pedido_venda_lancamento_cheque column. With the
        /// DataRow constructor and no such column, it stays 0 rather than int.MinValue.
        /// </summary>
        private int v_cd_pedido_venda_lancamento_cheque;
        private int v_cd_conta_receber;
        /// <summary>
        /// Amounts use decimal.MinValue as "empty", so arithmetic on these fields has to test for
        /// that sentinel first. For example, adding 10 to an unset ValorParcela gives about
        /// -7.9E+28 instead of 10.
        /// </summary>
        private decimal v_vlr_parcela;
        /// <summary>
        /// Due date as stored. GerarXml may write an adjusted date in its place, but it never
        /// changes this field.
        /// </summary>
        private DateTime v_dt_parcela;
        /// <summary>
        /// A database null loads as false, so false doesn't tell "not received" apart from "no
        /// value".
        /// </summary>
        private bool v_ind_recebido;
        private decimal v_vlr_icms;
        private decimal v_vlr_ipi;
        private decimal v_vlr_recebido;
        private DateTime v_dt_recebimento;
        private string v_nr_numero;
        private int v_nr_lote_importacao;
        private DateTime v_dt_importacao;
        private string v_nr_nosso_numero;
        /// <summary>
        /// The parameterless constructor sets this to Nulo, and SituacaoRegistro exposes it.
        /// </summary>
        private EnvioArquivo v_ind_arquivo;
        private int v_cd_banco;
        /// <summary>
        /// Loaded from ds_banco but given no attribute by GerarXml, so the XML carries only the
        /// bank code.
        /// </summary>
        private string v_ds_banco;
        protected bool v_fg_documento_recebido;
        protected bool v_fg_protesto;
        protected bool v_fg_serasa;
        protected bool v_fg_criou_parcela_p_cheque_devolvido;
        /// <summary>
        /// Read from and written to nr_documento_utilizado, separately from v_nr_documento, which
        /// comes from nr_documento.
        /// </summary>
        protected string v_nr_documento_utilizado; //Este sera utilizado na tela de recebimento 
                                                   //A prop Documento somente carrega o que esta gravado na parcela
        protected string v_ds_instrucoes;
        /// <summary>
        /// Carregar fills this from ds_instrucoes_caixa, but GerarXml writes no attribute for it.
        /// </summary>
        protected string v_ds_instrucoes_caixa;
        private int v_nr_sequencial_baixa_titulo;
        /// <summary>
        /// Not assigned by the parameterless constructor, so it starts as null rather than
        /// string.Empty, and GerarXml can pass that null on.
        /// </summary>
        private string v_ds_historico;
        /// <summary>
        /// vlr_desconto_juros is a required column for Carregar and is read with the inline DBNull
        /// test.
        /// </summary>
        private decimal v_vlr_desconto_juros;
        private bool v_fg_seleciona_baixa_titulo;
        /// <summary>
        /// The code comes from cd_tipo_documento_parcela, but the description below comes from a
        /// column named ds_tipo_documento. Only the code is written to XML.
        /// </summary>
        private int v_cd_tipo_documento_parcela;
        private string v_ds_tipo_documento_parcela;
        private bool v_fg_seleciona_titulo_factory;

        /// <summary>
        /// The three negotiation values are required columns and are read with inline DBNull tests
        /// that give the MinValue sentinels.
        /// </summary>
        private DateTime v_dt_negociacao;
        private decimal v_vlr_negociacao;
        private decimal v_vlr_encargo_negociacao;
        /// <summary>
        /// Loaded from nr_documento but not written by GerarXml, unlike nr_banco, nr_agencia,
        /// nr_conta and ds_emitente, which are.
        /// </summary>
        protected string v_nr_documento;
        protected string v_nr_banco;
        protected string v_nr_agencia;
        protected string v_nr_conta;
        protected string v_ds_emitente;
        // Campos criados para poder tratar os cheques que estao na parcela
        protected int v_cd_situacao_cheque;
        /// <summary>
        /// Read only when the row has cd_cheque, while cd_situacao_cheque is read on every load.
        /// </summary>
        protected int v_cd_cheque;

        //Controles de Renegociacao
        private bool v_fg_titulo_renegociado;
        private bool v_fg_novo_titulo_renegociacao;
        /// <summary>
        /// Carregar doesn't read this. After the DataRow constructor it holds default(DateTime),
        /// which equals DateTime.MinValue, so it still matches the sentinel GerarXml writes.
        /// </summary>
        private DateTime v_dt_renegociacao_titulo;
        private int v_nr_historico_parcela;

        //Atributos para controlar titulos em USD - Dolar
        private decimal v_vlr_parcela_usd;
        private DateTime v_dt_parcela_usd;
        private int v_cd_banco_usd;
        private int v_ind_indexado; //1- dolar 2- usada convenção do sistema
        private decimal v_nr_taxa_cambial;
        private string v_ds_referencia_bancaria;
        private decimal v_vlr_parcela_banco_estrangeiro;
        private decimal v_vlr_recebido_usd;
        private DateTime v_dt_recebimento_usd;

        /// <summary>
        /// These discounts, the payment file path and the reconciliation key are loaded only when
        /// their columns exist. Otherwise the DataRow constructor leaves the decimals and ints at 0
        /// and the string at null, instead of the MinValue and empty sentinels.
        /// </summary>
        protected decimal v_vlr_desconto_acordo_comercial;
        protected decimal v_vlr_desconto_abatimento;
        protected decimal v_vlr_desconto_vencimento;

        protected string v_ds_caminho_arquivo_pagamento;

        /// <summary>
        /// Read from cd_conciliacao_extrato_detalhe but written to XML as
        /// cd_conciliacao_financeira_detalhe, so the load name and output name differ.
        /// </summary>
        protected int v_cd_conciliacao_extrato_detalhe;
        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// Every field from here to v_vlr_spoot comes from an optional column in Carregar, so each
        /// one keeps its prior value when its column is absent.
        /// </summary>
        protected int v_cd_proposta_pagamento;
        protected DateTime v_dt_estimada;
        protected string v_ds_comentarios;
        protected int v_cd_tipo_evento;
        protected bool v_fg_hedge;
        protected bool v_fg_spoot;
        protected decimal v_vlr_hedge;
        protected decimal v_vlr_spoot;

        public int CodigoPropostaPagamento
        {
            set { this.v_cd_proposta_pagamento = value; }
            get { return this.v_cd_proposta_pagamento; }
        }

        //Novos Campos
        protected int v_cd_empresa_sacador_avalista;
        protected bool v_fg_utilizado;

        public int CodigoEmpresaSacadorAvalista
        {
            get { return v_cd_empresa_sacador_avalista; }
            set { v_cd_empresa_sacador_avalista = value; }
        }

        public bool Utilizado
        {
            get { return v_fg_utilizado; }
            set { v_fg_utilizado = value; }
        }

        public string Comentarios
        {
            set { this.v_ds_comentarios = value; }
            get { return this.v_ds_comentarios; }
        }

        /// <summary>
        /// DataEstimada is int-free: a null or absent column leaves DateTime.MinValue, since that
        /// is both the sentinel and the default of DateTime.
        /// </summary>
        public DateTime DataEstimada
        {
            set { this.v_dt_estimada = value; }
            get { return this.v_dt_estimada; }
        }

        public int CodigoTipoEvento
        {
            set { this.v_cd_tipo_evento = value; }
            get { return this.v_cd_tipo_evento; }
        }

        public bool Hedge
        {
            set { this.v_fg_hedge = value; }
            get { return this.v_fg_hedge; }
        }

        public bool Spoot
        {
            set { this.v_fg_spoot = value; }
            get { return this.v_fg_spoot; }
        }

        public decimal VlrHedge
        {
            set { this.v_vlr_hedge = value; }
            get { return this.v_vlr_hedge; }
        }

        public decimal VlrSpoot
        {
            set { this.v_vlr_spoot = value; }
            get { return this.v_vlr_spoot; }
        }

        public int CodigoConciliacaoExtratoDetalhe
        {
            get { return this.v_cd_conciliacao_extrato_detalhe; }
            set { this.v_cd_conciliacao_extrato_detalhe = value; }
        }

        /// <summary>
        /// Este campo armazena as instruções para o caixa quando um cheque é devolvido, para gravar alguma instrução 
        /// </summary>
        public string DescricaoInstrucoesCaixa
        {
            get { return this.v_ds_instrucoes_caixa; }
            set { this.v_ds_instrucoes_caixa = value; }
        }

        public string DocumentoUtilizado
        {
            get { return this.v_nr_documento_utilizado; }
            set { this.v_nr_documento_utilizado = value; }
        }

        /// <summary>
        /// Campo para indicar na baixa que o documento foi recebido ou não
        /// </summary>
        public bool DocumentoRecebido
        {
            get { return this.v_fg_documento_recebido; }
            set { this.v_fg_documento_recebido = value; }
        }

        /// <summary>
        /// Campo para indicar na baixa o titulo tem que ser protestado no vencimento.
        /// </summary>
        public bool Protesto
        {
            get { return this.v_fg_protesto; }
            set { this.v_fg_protesto = value; }
        }

        /// <summary>
        /// Campo para indicar na baixa que o titulo tem que ser serasado.
        /// </summary>
        public bool Serasa
        {
            get { return this.v_fg_serasa; }
            set { this.v_fg_serasa = value; }
        }

        public bool CriouParcelaChequeDevolvido
        {
            get { return this.v_fg_criou_parcela_p_cheque_devolvido; }
            set { this.v_fg_criou_parcela_p_cheque_devolvido = value; }
        }

        public string NossoNumero
        {
            get { return this.v_nr_nosso_numero; }
            set { this.v_nr_nosso_numero = value; }
        }

        /// <summary>
        /// An unset record has SituacaoRegistro equal to EnvioArquivo.Nulo, not 0, because 0 is
        /// NaoGerado. Test against Nulo to detect "no value".
        /// </summary>
        public EnvioArquivo SituacaoRegistro
        {
            get { return this.v_ind_arquivo; }
            set { this.v_ind_arquivo = value; }
        }

        public int CodigoBanco
        {
            get { return this.v_cd_banco; }
            set { this.v_cd_banco = value; }
        }

        public string DescricaoBanco
        {
            get { return this.v_ds_banco; }
            set { this.v_ds_banco = value; }
        }

        public int SequencialBaixaTitulo
        {
            get { return this.v_nr_sequencial_baixa_titulo; }
            set { this.v_nr_sequencial_baixa_titulo = value; }
        }

        public string NumeroParcela
        {
            set { this.v_nr_numero = value; }
            get { return this.v_nr_numero; }
        }

        public decimal ICMS
        {
            set { this.v_vlr_icms = value; }
            get { return this.v_vlr_icms; }
        }

        public decimal IPI
        {
            set { this.v_vlr_ipi = value; }
            get { return this.v_vlr_ipi; }
        }

        public int CodigoContaReceberParcela
        {
            set { this.v_cd_conta_receber_parcela = value; }
            get { return this.v_cd_conta_receber_parcela; }
        }

        public int CodigoPedidoVendaLancamentoCheque
        {
            set { this.v_cd_pedido_venda_lancamento_cheque = value; }
            get { return this.v_cd_pedido_venda_lancamento_cheque; }
        }

        public int CodigoContaReceber
        {
            set { this.v_cd_conta_receber = value; }
            get { return this.v_cd_conta_receber; }
        }

        public decimal ValorParcela
        {
            set { this.v_vlr_parcela = value; }
            get { return this.v_vlr_parcela; }
        }

        public DateTime DataParcela
        {
            set { this.v_dt_parcela = value; }
            get { return this.v_dt_parcela; }
        }

        /// <summary>
        /// Recebido is the flag written as ind_recebido; the amount and date received are kept
        /// separately in ValorRecebido and DataRecebimento.
        /// </summary>
        public bool Recebido
        {
            set { this.v_ind_recebido = value; }
            get { return this.v_ind_recebido; }
        }

        public decimal ValorRecebido
        {
            set { this.v_vlr_recebido = value; }
            get { return this.v_vlr_recebido; }
        }

        public DateTime DataRecebimento
        {
            set { this.v_dt_recebimento = value; }
            get { return this.v_dt_recebimento; }
        }

        public int NumeroLoteImportacao
        {
            set { this.v_nr_lote_importacao = value; }
            get { return this.v_nr_lote_importacao; }
        }

        public DateTime DataImportacao
        {
            set { this.v_dt_importacao = value; }
            get { return this.v_dt_importacao; }
        }

        public string Instrucoes_Banco
        {
            get { return this.v_ds_instrucoes; }
            set { this.v_ds_instrucoes = value; }
        }

        public string Historico
        {
            set { this.v_ds_historico = value; }
            get { return this.v_ds_historico; }
        }

        public decimal DescontoJuros
        {
            set { this.v_vlr_desconto_juros = value; }
            get { return this.v_vlr_desconto_juros; }
        }

        public bool SelecionaBaixaTitulo
        {
            set { this.v_fg_seleciona_baixa_titulo = value; }
            get { return this.v_fg_seleciona_baixa_titulo; }
        }

        public int CodigoTipoDocumento
        {
            get { return this.v_cd_tipo_documento_parcela; }
            set { this.v_cd_tipo_documento_parcela = value; }
        }

        public string DescricaoTipoDocumento
        {
            get { return this.v_ds_tipo_documento_parcela; }
            set { this.v_ds_tipo_documento_parcela = value; }
        }

        public bool SelecionaTituloFactory
        {
            get { return this.v_fg_seleciona_titulo_factory; }
            set { this.v_fg_seleciona_titulo_factory = value; }
        }

        public DateTime DataNegociacao
        {
            set { this.v_dt_negociacao = value; }
            get { return this.v_dt_negociacao; }
        }

        public decimal ValorNegociacao
        {
            set { this.v_vlr_negociacao = value; }
            get { return this.v_vlr_negociacao; }
        }

        public decimal ValorEncargosNegociacao
        {
            set { this.v_vlr_encargo_negociacao = value; }
            get { return this.v_vlr_encargo_negociacao; }
        }

        public string NumeroDocumento
        {
            set { this.v_nr_documento = value; }
            get { return this.v_nr_documento; }
        }

        public string NumeroBanco
        {
            set { this.v_nr_banco = value; }
            get { return this.v_nr_banco; }
        }

        public string NumeroConta
        {
            set { this.v_nr_conta = value; }
            get { return this.v_nr_conta; }
        }

        public string NumeroAgencia
        {
            set { this.v_nr_agencia = value; }
            get { return this.v_nr_agencia; }
        }

        public string Emitente
        {
            set { this.v_ds_emitente = value; }
            get { return this.v_ds_emitente; }
        }

        /// <summary>
        /// Holds int.MinValue when the parameterless constructor created the record; otherwise it
        /// holds whatever CarregaDataRowInt returned for cd_situacao_cheque.
        /// </summary>
        public int SituacaoCheque
        {
            set { this.v_cd_situacao_cheque = value; }
            get { return this.v_cd_situacao_cheque; }
        }

        public int CodigoCheque
        {
            set { this.v_cd_cheque = value; }
            get { return this.v_cd_cheque; }
        }

        /// <summary>
        /// Esta prop informa se o titulo ja foi renegociado ou entao contem alguma anotação.
        /// </summary>
        public bool NovoTituloRenegociacao
        {
            set { this.v_fg_novo_titulo_renegociacao = value; }
            get { return this.v_fg_novo_titulo_renegociacao; }
        }

        /// <summary>
        /// Esta prop informa se o titulo ja foi renegociado ou entao contem alguma anotação.
        /// </summary>
        public bool TituloRenegociado
        {
            set { this.v_fg_titulo_renegociado = value; }
            get { return this.v_fg_titulo_renegociado; }
        }

        public DateTime DataRenegociacao
        {
            set { this.v_dt_renegociacao_titulo = value; }
            get { return this.v_dt_renegociacao_titulo; }
        }

        public int HistoricoParcela
        {
            get { return this.v_nr_historico_parcela; }
            set { this.v_nr_historico_parcela = value; }
        }

        public decimal TaxaCambial
        {
            set { this.v_nr_taxa_cambial = value; }
            get { return this.v_nr_taxa_cambial; }
        }

        public string ReferenciaBancaria
        {
            set { this.v_ds_referencia_bancaria = value; }
            get { return this.v_ds_referencia_bancaria; }
        }

        public decimal VlrParcelaBancoEstrangeiro
        {
            set { this.v_vlr_parcela_banco_estrangeiro = value; }
            get { return this.v_vlr_parcela_banco_estrangeiro; }
        }

        /// <summary>
        /// flag para fazer os controles se o titulo esta em dolar
        /// </summary>
        public int Indexado
        {
            // Its unset value is int.MinValue, which is neither of the two values listed at its
            // field, so code that branches on 1 or 2 must also expect the sentinel.
            get { return this.v_ind_indexado; }
            set { this.v_ind_indexado = value; }
        }

        public int BancoUSD
        {
            get { return this.v_cd_banco_usd; }
            set { this.v_cd_banco_usd = value; }
        }

        public DateTime DataParcelaUSD
        {
            get { return this.v_dt_parcela_usd; }
            set { this.v_dt_parcela_usd = value; }
        }

        public decimal ValorParcelaUSD
        {
            get { return this.v_vlr_parcela_usd; }
            set { this.v_vlr_parcela_usd = value; }
        }


        public decimal ValorRecebidoUSD
        {
            get { return this.v_vlr_recebido_usd; }
            set { this.v_vlr_recebido_usd = value; }
        }

        public DateTime DataRecebimentoUSD
        {
            get { return this.v_dt_recebimento_usd; }
            set { this.v_dt_recebimento_usd = value; }
        }


        public decimal DescontoAcordoComercial
        {
            get { return this.v_vlr_desconto_acordo_comercial; }
            set { this.v_vlr_desconto_acordo_comercial = value; }
        }

        public decimal DescontoAbatimento
        {
            get { return this.v_vlr_desconto_abatimento; }
            set { this.v_vlr_desconto_abatimento = value; }
        }

        public decimal DescontoVencimento
        {
            get { return this.v_vlr_desconto_vencimento; }
            set { this.v_vlr_desconto_vencimento = value; }
        }

        public string ArquivoPagamento
        {
            get { return this.v_ds_caminho_arquivo_pagamento; }
            set { this.v_ds_caminho_arquivo_pagamento = value; }
        }





        #endregion

        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        public clsContaReceberVencimento()
        {
            // Every field this constructor names gets its sentinel, so, for example, ValorParcela
            // reads decimal.MinValue and NumeroParcela reads string.Empty until a caller sets
            // them.
            this.v_nr_numero = string.Empty;
            this.v_cd_conta_receber_parcela = int.MinValue;
            this.v_cd_pedido_venda_lancamento_cheque = int.MinValue;
            this.v_cd_conta_receber = int.MinValue;
            this.v_vlr_parcela = decimal.MinValue;
            this.v_dt_parcela = DateTime.MinValue;
            this.v_ind_recebido = false;
            this.v_vlr_icms = decimal.MinValue;
            this.v_vlr_ipi = decimal.MinValue;
            this.v_vlr_recebido = decimal.MinValue;
            this.v_dt_recebimento = DateTime.MinValue;
            this.v_nr_lote_importacao = int.MinValue;
            this.v_dt_importacao = DateTime.MinValue;
            this.v_cd_banco = int.MinValue;
            this.v_ds_banco = string.Empty;
            this.v_nr_nosso_numero = string.Empty;
            // Nulo rather than NaoGerado keeps a fresh record distinguishable from one loaded with
            // state 0.
            this.v_ind_arquivo = EnvioArquivo.Nulo;
            this.v_fg_documento_recebido = false;
            this.v_fg_protesto = false;
            this.v_fg_serasa = false;
            this.v_fg_criou_parcela_p_cheque_devolvido = false;
            this.v_nr_documento_utilizado = string.Empty;
            this.v_ds_instrucoes = string.Empty;
            this.v_ds_instrucoes_caixa = string.Empty;
            this.v_nr_sequencial_baixa_titulo = int.MinValue;
            this.v_vlr_desconto_juros = decimal.MinValue;
            this.v_fg_seleciona_baixa_titulo = false;
            this.v_cd_tipo_documento_parcela = int.MinValue;
            this.v_ds_tipo_documento_parcela = string.Empty;
            this.v_fg_seleciona_titulo_factory = false;

            this.v_dt_negociacao = DateTime.MinValue;
            this.v_vlr_negociacao = decimal.MinValue;
            this.v_vlr_encargo_negociacao = decimal.MinValue;
            this.v_nr_documento = string.Empty;
            this.v_nr_banco = string.Empty;
            this.v_nr_agencia = string.Empty;
            this.v_nr_conta = string.Empty;
            this.v_ds_emitente = string.Empty;
            this.v_cd_situacao_cheque = int.MinValue;
            this.v_cd_cheque = int.MinValue;

            //Campos para fazer o controle de renegociacao
            this.v_fg_titulo_renegociado = false;
            this.v_fg_novo_titulo_renegociacao = false;
            this.v_dt_renegociacao_titulo = DateTime.MinValue;
            this.v_nr_historico_parcela = int.MinValue;

            this.v_vlr_parcela_usd = decimal.MinValue;
            this.v_dt_parcela_usd = DateTime.MinValue;
            this.v_cd_banco_usd = int.MinValue;
            this.v_ind_indexado = int.MinValue;
            this.v_nr_taxa_cambial = decimal.MinValue;
            this.v_ds_referencia_bancaria = string.Empty;
            this.v_vlr_parcela_banco_estrangeiro = decimal.MinValue;

            this.v_vlr_recebido_usd = decimal.MinValue;
            this.v_dt_recebimento_usd = DateTime.MinValue;

            this.v_vlr_desconto_acordo_comercial = decimal.MinValue;
            this.v_vlr_desconto_abatimento = decimal.MinValue;
            this.v_vlr_desconto_vencimento = decimal.MinValue;

            this.v_ds_caminho_arquivo_pagamento = string.Empty;
            this.v_cd_conciliacao_extrato_detalhe = int.MinValue;

            this.v_cd_proposta_pagamento = int.MinValue;
            this.v_dt_estimada = DateTime.MinValue;
            this.v_ds_comentarios = string.Empty;
            this.v_cd_tipo_evento = int.MinValue;
            this.v_fg_hedge = false;
            this.v_fg_spoot = false;
            this.v_vlr_hedge = decimal.MinValue;
            this.v_vlr_spoot = decimal.MinValue;

        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="dr">DataRow</param>
        public clsContaReceberVencimento(DataRow dr)
        {
            // Only Carregar runs here, not the parameterless constructor, so fields whose columns
            // are absent keep the language defaults. For example, a row without vlr_hedge leaves
            // VlrHedge at 0 instead of decimal.MinValue, and a row without ds_comentarios leaves
            // Comentarios null.
            this.Carregar(dr);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método para clonar o objeto
        /// </summary>
        /// <returns>Objeto clonado</returns>
        public clsContaReceberVencimento Clone()
        {
            // MemberwiseClone makes a shallow copy. The fields declared here are value types,
            // enums and strings, so setting a property on the clone leaves the original's value
            // unchanged.
            return (clsContaReceberVencimento)this.MemberwiseClone();
        }

        /// <summary>
        /// Escreve XML contendo as informações do objeto 
        /// </summary>
        /// <param name="writer">XmlWriter</param>
        public void GerarXml(XmlWriter writer)
        {
            // All of the record goes into attributes of this single element. The caller supplies
            // the writer and decides what surrounds the element.
            writer.WriteStartElement("dado_conta_receber_parcela");

            // A new Ipadraopagina is created on each call, used only to compute the due date
            // written below.
            Ipadraopagina PadraoPagina = new Ipadraopagina();

            clsUtil.EscreverAtributo(writer, "cd_conta_receber_parcela", this.v_cd_conta_receber_parcela);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda_lancamento_cheque", this.v_cd_pedido_venda_lancamento_cheque);
            clsUtil.EscreverAtributo(writer, "cd_conta_receber", this.v_cd_conta_receber);

            clsUtil.EscreverAtributo(writer, "vlr_parcela", this.v_vlr_parcela);

            // With VencimentoApenasDiasUteis on, dt_parcela is whatever ProximaDataPagamento
            // returns for the stored date. v_dt_parcela is left untouched, so the XML and the
            // object can show different dates.
            if (clsStaticConfiguracaoSistema.objConfig.VencimentoApenasDiasUteis)
            {
                clsUtil.EscreverAtributo(writer, "dt_parcela", PadraoPagina.ProximaDataPagamento(this.v_dt_parcela));
            }
            else
            {
                clsUtil.EscreverAtributo(writer, "dt_parcela", this.v_dt_parcela);
            }
            
            // Values are passed as they stand, sentinels included. How an unset value such as
            // int.MinValue or DateTime.MinValue appears in the attribute depends on
            // clsUtil.EscreverAtributo.
            clsUtil.EscreverAtributo(writer, "ind_recebido", this.v_ind_recebido);

            clsUtil.EscreverAtributo(writer, "vlr_icms", this.v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_ipi", this.v_vlr_ipi);

            clsUtil.EscreverAtributo(writer, "vlr_recebido", this.v_vlr_recebido);
            clsUtil.EscreverAtributo(writer, "dt_recebimento", this.v_dt_recebimento);

            clsUtil.EscreverAtributo(writer, "nr_numero", this.v_nr_numero);
            clsUtil.EscreverAtributo(writer, "nr_lote_importacao", this.v_nr_lote_importacao);
            clsUtil.EscreverAtributo(writer, "dt_importacao", this.v_dt_importacao);

            // Only cd_banco is written here; ds_banco has no attribute.
            clsUtil.EscreverAtributo(writer, "cd_banco", this.v_cd_banco);

            clsUtil.EscreverAtributo(writer, "fg_documento_recebido", this.v_fg_documento_recebido);
            clsUtil.EscreverAtributo(writer, "fg_protesto", this.v_fg_protesto);
            clsUtil.EscreverAtributo(writer, "fg_serasa", this.v_fg_serasa);
            clsUtil.EscreverAtributo(writer, "fg_criou_parcela_p_cheque_devolvido", this.v_fg_criou_parcela_p_cheque_devolvido);
            clsUtil.EscreverAtributo(writer, "nr_documento_utilizado", this.v_nr_documento_utilizado);
            clsUtil.EscreverAtributo(writer, "ds_instrucoes", this.v_ds_instrucoes);
            clsUtil.EscreverAtributo(writer, "nr_sequencial_baixa_titulo", this.v_nr_sequencial_baixa_titulo);
            // After the parameterless constructor v_ds_historico is null, and that null is what
            // reaches EscreverAtributo.
            clsUtil.EscreverAtributo(writer, "ds_historico", this.v_ds_historico);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_juros", this.v_vlr_desconto_juros);

            clsUtil.EscreverAtributo(writer, "fg_seleciona_baixa_titulo", this.v_fg_seleciona_baixa_titulo);

            // Only the document type code is written, not DescricaoTipoDocumento.
            clsUtil.EscreverAtributo(writer, "cd_tipo_documento_parcela", this.v_cd_tipo_documento_parcela);

            clsUtil.EscreverAtributo(writer, "fg_seleciona_titulo_factory", this.v_fg_seleciona_titulo_factory);

            clsUtil.EscreverAtributo(writer, "dt_negociacao", this.v_dt_negociacao);
            clsUtil.EscreverAtributo(writer, "vlr_negociacao", this.v_vlr_negociacao);
            clsUtil.EscreverAtributo(writer, "vlr_encargo_negociacao", this.v_vlr_encargo_negociacao);

            // nr_documento gets no attribute, even though Carregar loads it next to these check
            // fields.
            clsUtil.EscreverAtributo(writer, "nr_banco", this.v_nr_banco);
            clsUtil.EscreverAtributo(writer, "nr_agencia", this.v_nr_agencia);
            clsUtil.EscreverAtributo(writer, "nr_conta", this.v_nr_conta);
            clsUtil.EscreverAtributo(writer, "ds_emitente", this.v_ds_emitente);

            // Novos atributos relacionados aos cheques na parcela
            clsUtil.EscreverAtributo(writer, "cd_situacao_cheque", this.v_cd_situacao_cheque);
            clsUtil.EscreverAtributo(writer, "cd_cheque", this.v_cd_cheque);

            clsUtil.EscreverAtributo(writer, "fg_titulo_renegociado", this.v_fg_titulo_renegociado);
            clsUtil.EscreverAtributo(writer, "fg_novo_titulo_renegociacao", this.v_fg_novo_titulo_renegociacao);
            clsUtil.EscreverAtributo(writer, "dt_renegociacao_titulo", this.v_dt_renegociacao_titulo);
            clsUtil.EscreverAtributo(writer, "nr_historico_parcela", this.v_nr_historico_parcela);

            // The enum is written as its integer, so Enviado appears as 2 and Nulo as -2147483648.
            clsUtil.EscreverAtributo(writer, "ind_arquivo", Convert.ToInt32(this.v_ind_arquivo));

            // USD values, exchange rate and bank reference come from columns Carregar always
            // reads, so they hold either loaded values or the sentinels set by the helpers.
            clsUtil.EscreverAtributo(writer, "vlr_parcela_usd", this.v_vlr_parcela_usd);
            clsUtil.EscreverAtributo(writer, "dt_parcela_usd", this.v_dt_parcela_usd);
            clsUtil.EscreverAtributo(writer, "cd_banco_usd", this.v_cd_banco_usd);
            clsUtil.EscreverAtributo(writer, "ind_indexado", this.v_ind_indexado);
            clsUtil.EscreverAtributo(writer, "nr_taxa_cambial", this.v_nr_taxa_cambial);
            clsUtil.EscreverAtributo(writer, "ds_referencia_bancaria", this.v_ds_referencia_bancaria);
            clsUtil.EscreverAtributo(writer, "vlr_parcela_banco_estrangeiro", this.v_vlr_parcela_banco_estrangeiro);

            clsUtil.EscreverAtributo(writer, "vlr_recebido_usd", this.v_vlr_recebido_usd);
            clsUtil.EscreverAtributo(writer, "dt_recebimento_usd", this.v_dt_recebimento_usd);

            clsUtil.EscreverAtributo(writer, "vlr_desconto_acordo_comercial", this.v_vlr_desconto_acordo_comercial);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_abatimento", this.v_vlr_desconto_abatimento);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_vencimento", this.v_vlr_desconto_vencimento);

            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo_pagamento", this.v_ds_caminho_arquivo_pagamento);

            // The attribute is named cd_conciliacao_financeira_detalhe, while the column and
            // property use the extrato name.
            clsUtil.EscreverAtributo(writer, "cd_conciliacao_financeira_detalhe", this.v_cd_conciliacao_extrato_detalhe);

            //Colocando valores novos
            clsUtil.EscreverAtributo(writer, "cd_proposta_pagamento", this.v_cd_proposta_pagamento);
            clsUtil.EscreverAtributo(writer, "cd_tipo_evento", this.v_cd_tipo_evento);
            clsUtil.EscreverAtributo(writer, "fg_hedge", this.v_fg_hedge);
            clsUtil.EscreverAtributo(writer, "fg_spoot", this.v_fg_spoot);
            clsUtil.EscreverAtributo(writer, "vlr_hedge", this.v_vlr_hedge);
            clsUtil.EscreverAtributo(writer, "vlr_spoot", this.v_vlr_spoot);
            clsUtil.EscreverAtributo(writer, "dt_estimada", this.v_dt_estimada);
            clsUtil.EscreverAtributo(writer, "ds_comentarios", this.v_ds_comentarios);
            clsUtil.EscreverAtributo(writer, "cd_empresa_sacador_avalista", this.v_cd_empresa_sacador_avalista);
            clsUtil.EscreverAtributo(writer, "fg_utilizado", this.v_fg_utilizado);


            // Closes dado_conta_receber_parcela. Attributes must all be written before this point,
            // because an XmlWriter can't add attributes to an element after it is closed.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Carrega obj com o registro de dt
        /// </summary>
        /// <param name="dr"></param>
        private void Carregar(DataRow dr)
        {
            // Columns read through dr[...] outside a Columns.Contains check must exist in the
            // row's table, because the DataRow indexer throws ArgumentException for an unknown
            // column name.
            this.v_cd_conta_receber_parcela = (dr["cd_conta_receber_parcela"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_conta_receber_parcela"]));
            // When the table lacks this column the field is left as it was, which under the
            // DataRow constructor is 0.
            if (dr.Table.Columns.Contains("cd_pedido_venda_lancamento_cheque"))
            {
                this.v_cd_pedido_venda_lancamento_cheque = (dr["cd_pedido_venda_lancamento_cheque"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_pedido_venda_lancamento_cheque"]));
            }
            this.v_cd_conta_receber = (dr["cd_conta_receber"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_conta_receber"]));
            this.v_vlr_parcela = (dr["vlr_parcela"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_parcela"]));
            this.v_dt_parcela = (dr["dt_parcela"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["dt_parcela"]));
            // The short-circuit keeps Convert.ToBoolean from receiving DBNull, so a null flag
            // loads as false.
            this.v_ind_recebido = (dr["ind_recebido"] != DBNull.Value && Convert.ToBoolean(dr["ind_recebido"]));

            // IPI is read before ICMS. The order doesn't matter, since each assignment reads only
            // its own column.
            this.v_vlr_ipi = (dr["vlr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_ipi"]));
            this.v_vlr_icms = (dr["vlr_icms"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_icms"]));

            this.v_vlr_recebido = (dr["vlr_recebido"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_recebido"]));
            this.v_dt_recebimento = (dr["dt_recebimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["dt_recebimento"]));

            // A null nr_numero becomes string.Empty, matching the parameterless default.
            this.v_nr_numero = (dr["nr_numero"] == DBNull.Value ? string.Empty : dr["nr_numero"].ToString());
            this.v_nr_lote_importacao = (dr["nr_lote_importacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["nr_lote_importacao"]));
            this.v_dt_importacao = (dr["dt_importacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["dt_importacao"]));

            this.v_cd_banco = (dr["cd_banco"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_banco"]));
            this.v_ds_banco = (dr["ds_banco"] == DBNull.Value ? string.Empty : dr["ds_banco"].ToString());

            // From here most fields go through clsBase.CarregaDataRow* helpers, and their null and
            // absent-column handling depends on those helpers. The inline DBNull tests mixed in
            // map null directly to the MinValue sentinels.
            this.v_nr_nosso_numero = clsBase.CarregaDataRowString(dr, "nr_nosso_numero");
            // The integer from the helper is cast straight to EnvioArquivo. A C# enum cast isn't
            // range-checked, so a stored 7 would load as an unnamed value instead of failing.
            this.v_ind_arquivo = (EnvioArquivo)clsBase.CarregaDataRowInt(dr, "ind_arquivo");
            this.v_fg_documento_recebido = clsBase.CarregaDataRowBoolean(dr, "fg_documento_recebido");

            this.v_fg_protesto = clsBase.CarregaDataRowBoolean(dr, "fg_protesto");
            this.v_fg_serasa = clsBase.CarregaDataRowBoolean(dr, "fg_serasa");
            this.v_fg_criou_parcela_p_cheque_devolvido = clsBase.CarregaDataRowBoolean(dr, "fg_criou_parcela_p_cheque_devolvido");

            this.v_nr_documento_utilizado = clsBase.CarregaDataRowString(dr, "nr_documento_utilizado");
            this.v_ds_instrucoes = clsBase.CarregaDataRowString(dr, "ds_instrucoes");
            this.v_ds_instrucoes_caixa = clsBase.CarregaDataRowString(dr, "ds_instrucoes_caixa");
            this.v_nr_sequencial_baixa_titulo = clsBase.CarregaDataRowInt(dr, "nr_sequencial_baixa_titulo");
            this.v_ds_historico = clsBase.CarregaDataRowString(dr, "ds_historico");
            // Inline test: a null discount becomes decimal.MinValue, the same sentinel the
            // parameterless constructor uses.
            this.v_vlr_desconto_juros = (dr["vlr_desconto_juros"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_desconto_juros"]));

            this.v_fg_seleciona_baixa_titulo = clsBase.CarregaDataRowBoolean(dr, "fg_seleciona_baixa_titulo");

            this.v_cd_tipo_documento_parcela = (dr["cd_tipo_documento_parcela"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_tipo_documento_parcela"]));
            // The column here is ds_tipo_documento, not ds_tipo_documento_parcela, unlike the code
            // read just above.
            this.v_ds_tipo_documento_parcela = clsBase.CarregaDataRowString(dr, "ds_tipo_documento");

            this.v_fg_seleciona_titulo_factory = clsBase.CarregaDataRowBoolean(dr, "fg_seleciona_titulo_factory");

            this.v_dt_negociacao = (dr["dt_negociacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["dt_negociacao"]));
            this.v_vlr_negociacao = (dr["vlr_negociacao"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_negociacao"]));
            this.v_vlr_encargo_negociacao = (dr["vlr_encargo_negociacao"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_encargo_negociacao"]));
            this.v_nr_documento = clsBase.CarregaDataRowString(dr, "nr_documento");
            this.v_nr_banco = clsBase.CarregaDataRowString(dr, "nr_banco");
            this.v_nr_agencia = clsBase.CarregaDataRowString(dr, "nr_agencia");
            this.v_nr_conta = clsBase.CarregaDataRowString(dr, "nr_conta");
            this.v_ds_emitente = clsBase.CarregaDataRowString(dr, "ds_emitente");

            // cd_situacao_cheque is read without a Contains check, while cd_cheque below is
            // guarded.
            this.v_cd_situacao_cheque = clsBase.CarregaDataRowInt(dr, "cd_situacao_cheque");
            if (dr.Table.Columns.Contains("cd_cheque"))
            {
                this.v_cd_cheque = clsBase.CarregaDataRowInt(dr, "cd_cheque");
            }
            // Only the two renegotiation flags and the history number are read; the renegotiation
            // date is not.
            this.v_fg_titulo_renegociado = clsBase.CarregaDataRowBoolean(dr, "fg_titulo_renegociado");
            this.v_fg_novo_titulo_renegociacao = clsBase.CarregaDataRowBoolean(dr, "fg_novo_titulo_renegociacao");
            this.v_nr_historico_parcela = clsBase.CarregaDataRowInt(dr, "nr_historico_parcela");

            // The USD, exchange and foreign-bank fields are read unconditionally through the
            // helpers.
            this.v_vlr_parcela_usd = clsBase.CarregaDataRowDecimal(dr, "vlr_parcela_usd");
            this.v_dt_parcela_usd = clsBase.CarregaDataRowDateTime(dr, "dt_parcela_usd");
            this.v_cd_banco_usd = clsBase.CarregaDataRowInt(dr, "cd_banco_usd");
            this.v_ind_indexado = clsBase.CarregaDataRowInt(dr, "ind_indexado");
            this.v_nr_taxa_cambial = clsBase.CarregaDataRowDecimal(dr, "nr_taxa_cambial");
            this.v_ds_referencia_bancaria = clsBase.CarregaDataRowString(dr, "ds_referencia_bancaria");
            this.v_vlr_parcela_banco_estrangeiro = clsBase.CarregaDataRowDecimal(dr, "vlr_parcela_banco_estrangeiro");

            this.v_vlr_recebido_usd = clsBase.CarregaDataRowDecimal(dr, "vlr_recebido_usd");
            this.v_dt_recebimento_usd = clsBase.CarregaDataRowDateTime(dr, "dt_recebimento_usd");


            // From here on every column is optional. Each block runs only if the table has its
            // column; otherwise the field keeps its current value, which under the DataRow
            // constructor is the language default.
            if (dr.Table.Columns.Contains("vlr_desconto_acordo_comercial"))
            {
                this.v_vlr_desconto_acordo_comercial = clsBase.CarregaDataRowDecimal(dr, "vlr_desconto_acordo_comercial");
            }

            if (dr.Table.Columns.Contains("vlr_desconto_abatimento"))
            {
                this.v_vlr_desconto_abatimento = clsBase.CarregaDataRowDecimal(dr, "vlr_desconto_abatimento");
            }
            if (dr.Table.Columns.Contains("vlr_desconto_vencimento"))
            {
                this.v_vlr_desconto_vencimento = clsBase.CarregaDataRowDecimal(dr, "vlr_desconto_vencimento");
            }

            if (dr.Table.Columns.Contains("ds_caminho_arquivo_pagamento"))
            {
                this.v_ds_caminho_arquivo_pagamento = clsBase.CarregaDataRowString(dr, "ds_caminho_arquivo_pagamento");
            }

            if (dr.Table.Columns.Contains("cd_conciliacao_extrato_detalhe"))
            {
                this.v_cd_conciliacao_extrato_detalhe = clsBase.CarregaDataRowInt(dr, "cd_conciliacao_extrato_detalhe");
            }

            //Adicionando campos

            if (dr.Table.Columns.Contains("cd_proposta_pagamento"))
            {
                // cd_proposta_pagamento and the fields after it are loaded in the same guarded
                // way, so a query that leaves them out produces 0, false or null for them.
                this.v_cd_proposta_pagamento = clsBase.CarregaDataRowInt(dr, "cd_proposta_pagamento");
            }

            if (dr.Table.Columns.Contains("cd_tipo_evento"))
            {
                this.v_cd_tipo_evento = clsBase.CarregaDataRowInt(dr, "cd_tipo_evento");
            }

            if (dr.Table.Columns.Contains("ds_comentarios"))
            {
                this.v_ds_comentarios = clsBase.CarregaDataRowString(dr, "ds_comentarios");
            }

            if (dr.Table.Columns.Contains("dt_estimada"))
            {
                // dt_estimada uses the inline DBNull test rather than CarregaDataRowDateTime, so a
                // null value gives DateTime.MinValue directly.
                this.v_dt_estimada = (dr["dt_estimada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["dt_estimada"]));
            }

            if (dr.Table.Columns.Contains("fg_hedge"))
            {
                this.v_fg_hedge = clsBase.CarregaDataRowBoolean(dr, "fg_hedge");
            }

            if (dr.Table.Columns.Contains("fg_spoot"))
            {
                this.v_fg_spoot = clsBase.CarregaDataRowBoolean(dr, "fg_spoot");
            }

            if (dr.Table.Columns.Contains("vlr_hedge"))
            {
                this.v_vlr_hedge = clsBase.CarregaDataRowDecimal(dr, "vlr_hedge");
            }

            if (dr.Table.Columns.Contains("vlr_spoot"))
            {
                this.v_vlr_spoot = clsBase.CarregaDataRowDecimal(dr, "vlr_spoot");
            }

            // Carregar is the only place that assigns this field and v_fg_utilizado; GerarXml
            // writes both at the end of its attribute list.
            if (dr.Table.Columns.Contains("cd_empresa_sacador_avalista"))
            {
                this.v_cd_empresa_sacador_avalista = clsBase.CarregaDataRowInt(dr, "cd_empresa_sacador_avalista");
            }

            if (dr.Table.Columns.Contains("fg_utilizado"))
            {
                this.v_fg_utilizado = clsBase.CarregaDataRowBoolean(dr, "fg_utilizado");
            }
        }
        #endregion
    }
}
