/*
 * Keeps one record's amounts, dates, bank, check, document and tax fields behind plain properties,
 * filled from a DataRow and written out as one XML element. The parameterless constructor puts
 * nearly every field at a marker (int.MinValue, decimal.MinValue, DateTime.MinValue, string.Empty
 * or false) and creates an empty ledger-account list. The DataRow constructor runs it first, and
 * then Carregar overwrites fields from the row. GerarXml writes the fields as attributes of a
 * dado_conta_pagar_parcela element and nests each list item's XML inside it. Clone returns a
 * shallow copy that shares that list with its source.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;

namespace lormero.Negocio
{
    /// <summary>
    /// Marked serializable and derived from clsBase. The CarregaDataRow helpers called unqualified
    /// in Carregar are not declared here, so they come through that base. Binary serialization also
    /// walks the ledger-account list, so its element type has to be serializable too.
    /// </summary>
    [Serializable()]
    public class clsContaPagarVencimento : clsBase, Interfaces.IclsContaPagarVencimento
    {
        #region Propriedades
        
		/// <summary>
		/// The parameterless constructor creates this list empty and Carregar never touches it.
		/// After the DataRow constructor it stays empty until items are added through
		/// ListaContasContabeis. The setter accepts null, which makes the foreach in GerarXml throw
		/// a NullReferenceException.
		/// </summary>
		private List<clsContaPagarVencimentoContaContabil> v_cd_lista_contas_contabeis;
        
		private int v_cd_conta_pagar_parcela;
        private int v_cd_conta_pagar;
        private decimal v_vlr_parcela;
        private DateTime v_dt_parcela;
        private Boolean v_ind_recebido;
        private decimal v_vlr_icms;
        private decimal v_vlr_ipi;
        private decimal v_vlr_pago;
        private DateTime v_dt_pagamento;
        private string v_nr_numero;
        private int v_cd_banco;
        private string v_ds_banco;
        /// <summary>
        /// Derived classes can set the protected fields directly, without going through the
        /// properties. They use the same markers as the private ones: false, string.Empty,
        /// int.MinValue or decimal.MinValue.
        /// </summary>
        protected Boolean v_fg_documento_recebido;
        protected string v_nr_documento_utilizado;
        protected string v_ds_instrucoes;
        /// <summary>
        /// Unlike its neighbours, this field is not set in the constructor, not read in Carregar
        /// and not written by GerarXml. It starts at 0 and changes only through ICMS_ST.
        /// </summary>
        private decimal v_vlr_icms_st;
        private int v_nr_sequencial_baixa_titulo;
        private string v_ds_historico;
        private decimal v_vlr_desconto_juros;
        private bool v_fg_seleciona_baixa_titulo;
        private int v_cd_tipo_documento_parcela;
        private string v_ds_tipo_documento_parcela;
        protected string v_nr_banco;
        protected string v_nr_agencia;
        protected string v_nr_conta;
        protected string v_ds_emitente;
        protected int v_cd_situacao_cheque;
        private int v_nr_historico_parcela;
        protected decimal v_vlr_desconto_acordo_comercial;
        protected decimal v_vlr_desconto_abatimento;
        protected decimal v_vlr_desconto_vencimento;
        protected string v_ds_caminho_arquivo_pagamento;
        protected int v_cd_conta_receber_parcela_cheque;
        protected int v_cd_cheque;
        private string v_nr_nosso_numero;
        private string v_ds_codigo_barras;
        private string v_ds_autentificacao_pagamento;
        private string v_ds_protocolo_pagamento;
        
		/// <summary>
		/// Holds an int despite the ind_ prefix it shares with the boolean v_ind_recebido. It is
		/// exposed as IndiceArquivoRemessa and loaded only when the row has an ind_arquivo column.
		/// </summary>
		private int v_ind_arquivo;
        
		private string v_nr_codigo_receita;
        private string v_nr_numero_referencia;

        private DateTime v_dt_periodo_competencia;
        private decimal v_vlr_receita_bruta;
        /// <summary>
        /// The spelling receira is also the column name read in Carregar and the attribute name
        /// written by GerarXml. Renaming the field must leave those two strings as they are unless
        /// the data source and the XML readers change with it.
        /// </summary>
        private decimal v_nr_perc_receira_bruta;

        protected int v_cd_conciliacao_extrato_detalhe;

        public int CodigoConciliacaoExtratoDetalhe
        {
            get { return v_cd_conciliacao_extrato_detalhe; }
            set { v_cd_conciliacao_extrato_detalhe = value; }
        }
                
        public string CodigoReceita 
        {
            get { return v_nr_codigo_receita; }
            set { v_nr_codigo_receita = value; }
        }

        public string NumeroReferencia
        {
            get { return v_nr_numero_referencia; }
            set { v_nr_numero_referencia = value; }
        }

        public DateTime PeriodoCompetencia
        {
            get { return v_dt_periodo_competencia; }
            set { v_dt_periodo_competencia = value; }
        }

        public decimal ValorReceitaBruta
        {
            get { return v_vlr_receita_bruta; }
            set { v_vlr_receita_bruta = value; }
        }

        public decimal PercentualReceitaBruta
        {
            get { return v_nr_perc_receira_bruta; }
            set { v_nr_perc_receira_bruta = value; }
        }

        /// <summary>
        /// These values are filled only when the source row has matching columns. With the DataRow
        /// constructor they otherwise keep decimal.MinValue.
        /// </summary>
        decimal v_vlr_darf_outras_entidades;
        decimal v_vlr_darf_multa_juros;
        decimal v_vlr_multa;
        decimal v_vlr_juros;
        decimal v_vlr_darf_juros;        

        #region Propriedades
        
		/// <summary>
		/// Returns the live list rather than a copy. Items added through it appear in the next
		/// GerarXml output, and after Clone they appear in both objects.
		/// </summary>
		public List<clsContaPagarVencimentoContaContabil> ListaContasContabeis
        {
            get { return v_cd_lista_contas_contabeis; }
            set { v_cd_lista_contas_contabeis = value; }
        }
        
		public string DocumentoUtilizado
        {
            get { return v_nr_documento_utilizado; }
            set { v_nr_documento_utilizado = value; }
        }

        public Boolean DocumentoRecebido
        {
            get { return v_fg_documento_recebido; }
            set { v_fg_documento_recebido = value; }
        }

        public int CodigoBanco
        {
            get { return v_cd_banco; }
            set { v_cd_banco = value; }
        }

        /// <summary>
        /// Loaded from the ds_banco column but not among the attributes GerarXml writes; only
        /// CodigoBanco goes out, as cd_banco.
        /// </summary>
        public string DescricaoBanco
        {
            get { return v_ds_banco; }
            set { v_ds_banco = value; }
        }

        public int CodigoContaPagarParcela
        {
            get { return v_cd_conta_pagar_parcela; }
            set { v_cd_conta_pagar_parcela = value; }
        }

        public int CodigoContaPagar
        {
            get { return v_cd_conta_pagar; }
            set { v_cd_conta_pagar = value; }
        }

        /// <summary>
        /// A value of decimal.MinValue here means the column was DBNull or was never loaded, not a
        /// real amount. Most other decimal properties of this class use the same marker.
        /// </summary>
        public decimal ValorParcela
        {
            get { return v_vlr_parcela; }
            set { v_vlr_parcela = value; }
        }

        /// <summary>
        /// DateTime.MinValue marks an absent date here, and likewise in DataPagamento and
        /// PeriodoCompetencia.
        /// </summary>
        public DateTime DataParcela
        {
            get { return v_dt_parcela; }
            set { v_dt_parcela = value; }
        }

        /// <summary>
        /// This flag has no "no value" marker. A DBNull ind_recebido column loads as false, so
        /// false cannot tell an unset flag from a stored false.
        /// </summary>
        public Boolean Recebido
        {
            get { return v_ind_recebido; }
            set { v_ind_recebido = value; }
        }

        public decimal ICMS
        {
            get { return v_vlr_icms; }
            set { v_vlr_icms = value; }
        }

        public decimal IPI
        {
            get { return v_vlr_ipi; }
            set { v_vlr_ipi = value; }
        }

        public decimal ValorPago
        {
            get { return v_vlr_pago; }
            set { v_vlr_pago = value; }
        }

        public DateTime DataPagamento
        {
            get { return v_dt_pagamento; }
            set { v_dt_pagamento = value; }
        }

        /// <summary>
        /// Backed by v_nr_numero, which maps to the nr_numero column and the attribute of the same
        /// name; a DBNull column gives an empty string.
        /// </summary>
        public string NumeroParcela
        {
            get { return v_nr_numero; }
            set { v_nr_numero = value; }
        }

        public string Instrucoes_Banco
        {
            get { return v_ds_instrucoes; }
            set { v_ds_instrucoes = value; }
        }

        public decimal ICMS_ST
        {
            get { return v_vlr_icms_st; }
            set { v_vlr_icms_st = value; }
        }

        public int SequencialBaixaTitulo
        {
            get { return v_nr_sequencial_baixa_titulo; }
            set { v_nr_sequencial_baixa_titulo = value; }
        }

        public string Historico
        {
            get { return v_ds_historico; }
            set { v_ds_historico = value; }
        }

        public decimal DescontoJuros
        {
            get { return v_vlr_desconto_juros; }
            set { v_vlr_desconto_juros = value; }
        }

        public Boolean SelecionaBaixaTitulo
        {
            get { return v_fg_seleciona_baixa_titulo; }
            set { v_fg_seleciona_baixa_titulo = value; }
        }

        public int CodigoTipoDocumento
        {
            get { return v_cd_tipo_documento_parcela; }
            set { v_cd_tipo_documento_parcela = value; }
        }

        public string DescricaoTipoDocumento
        {
            get { return v_ds_tipo_documento_parcela; }
            set { v_ds_tipo_documento_parcela = value; }
        }

        public string NumeroBanco
        {
            get { return v_nr_banco; }
            set { v_nr_banco = value; }
        }

        public string NumeroConta
        {
            get { return v_nr_conta; }
            set { v_nr_conta = value; }
        }

        public string NumeroAgencia
        {
            get { return v_nr_agencia; }
            set { v_nr_agencia = value; }
        }

        public string Emitente
        {
            get { return v_ds_emitente; }
            set { v_ds_emitente = value; }
        }

        public int SituacaoCheque
        {
            get { return v_cd_situacao_cheque; }
            set { v_cd_situacao_cheque = value; }
        }

        public int HistoricoParcela
        {
            get { return v_nr_historico_parcela; }
            set { v_nr_historico_parcela = value; }
        }

        public decimal DescontoAcordoComercial
        {
            get { return v_vlr_desconto_acordo_comercial; }
            set { v_vlr_desconto_acordo_comercial = value; }
        }

        public decimal DescontoAbatimento
        {
            get { return v_vlr_desconto_abatimento; }
            set { v_vlr_desconto_abatimento = value; }
        }

        public decimal DescontoVencimento
        {
            get { return v_vlr_desconto_vencimento; }
            set { v_vlr_desconto_vencimento = value; }
        }

        public string ArquivoPagamento
        {
            get { return v_ds_caminho_arquivo_pagamento; }
            set { v_ds_caminho_arquivo_pagamento = value; }
        }

        public int CodigoContaReceberParcelaCheque
        {
            get { return v_cd_conta_receber_parcela_cheque; }
            set { v_cd_conta_receber_parcela_cheque = value; }
        }

        public int CodigoCheque
        {
            get { return v_cd_cheque; }
            set { v_cd_cheque = value; }
        }

        public string NossoNumero
        {
            get { return v_nr_nosso_numero; }
            set { v_nr_nosso_numero = value; }
        }

        public string CodigoBarras
        {
            get { return v_ds_codigo_barras; }
            set { v_ds_codigo_barras = value; }
        }

        /// <summary>
        /// Maps to the ind_arquivo column and attribute; int.MinValue means the value is absent.
        /// </summary>
        public int IndiceArquivoRemessa
        {
            get { return v_ind_arquivo; }
            set { v_ind_arquivo = value; }
        }

        public string AutentificacaoPagamento 
        {
            get { return v_ds_autentificacao_pagamento; }
            set { v_ds_autentificacao_pagamento = value; }
        }

        public string ProtocoloPagamento 
        {    
            get { return v_ds_protocolo_pagamento; }
            set { v_ds_protocolo_pagamento = value; }
        }
         
        public decimal ValorOutrasEntidades 
        {
            get { return v_vlr_darf_outras_entidades; }
            set { v_vlr_darf_outras_entidades = value; }
        }

        /// <summary>
        /// Backed by the field loaded from the vlr_darf_multa_juros column. It is not backed by
        /// v_vlr_multa, which sits behind Multa.
        /// </summary>
        public decimal DarfMulta 
        {
            get { return v_vlr_darf_multa_juros; }
            set { v_vlr_darf_multa_juros = value; }
        }

        public decimal Multa 
        {
            get { return v_vlr_multa; }
            set { v_vlr_multa = value; }
        }

        public decimal Juros 
        {
            get { return v_vlr_juros; }
            set { v_vlr_juros = value; }
        }
         
        public decimal DARFJuros 
        {
            get { return v_vlr_darf_juros; }
            set { v_vlr_darf_juros = value; }
        }
        #endregion

        #endregion

        #region Construtores

        /// <summary>
        /// Any field added to the class needs its marker set here. Without it the field starts at
        /// the type default (0 or null) and no longer reads as "no value" to code that compares
        /// with the markers.
        /// </summary>
        public clsContaPagarVencimento()
        {   
			// Created here so that GerarXml's loop works on a fresh object even when no list has
			// been assigned.
			v_cd_lista_contas_contabeis = new List<clsContaPagarVencimentoContaContabil>();
            
            v_nr_numero = string.Empty;

            v_cd_conta_pagar_parcela = int.MinValue;
            v_cd_conta_pagar = int.MinValue;
            v_vlr_parcela = decimal.MinValue;
            v_dt_parcela = DateTime.MinValue;
            // Booleans start at false, which doubles as their "no value" state.
            v_ind_recebido = false;
            v_vlr_icms = decimal.MinValue;
            v_vlr_ipi = decimal.MinValue;
            v_vlr_pago = decimal.MinValue;
            v_dt_pagamento = DateTime.MinValue;
            v_ds_banco = string.Empty;
            v_cd_banco = int.MinValue;

            v_fg_documento_recebido = false;
            v_nr_documento_utilizado = string.Empty;

            v_ds_instrucoes = string.Empty;

            v_nr_sequencial_baixa_titulo = int.MinValue;
            v_ds_historico = string.Empty;
            v_vlr_desconto_juros = decimal.MinValue;

            v_fg_seleciona_baixa_titulo = false;
            v_cd_tipo_documento_parcela = int.MinValue;
            v_cd_tipo_documento_parcela = int.MinValue;
            v_ds_tipo_documento_parcela = string.Empty;

            v_nr_banco = string.Empty;
            v_nr_agencia = string.Empty;
            v_nr_conta = string.Empty;
            v_ds_emitente = string.Empty;
            v_cd_situacao_cheque = int.MinValue;

            v_nr_historico_parcela = int.MinValue;

            v_vlr_desconto_acordo_comercial = decimal.MinValue;
            v_vlr_desconto_abatimento = decimal.MinValue;
            v_vlr_desconto_vencimento = decimal.MinValue;

            v_ds_caminho_arquivo_pagamento = string.Empty;
            v_cd_conta_receber_parcela_cheque = int.MinValue; ;
            v_cd_cheque = int.MinValue; ;
            v_nr_nosso_numero = string.Empty;
            v_ds_codigo_barras = string.Empty;

            v_ind_arquivo = int.MinValue;

            v_ds_autentificacao_pagamento = string.Empty;
            v_ds_protocolo_pagamento = string.Empty;

            v_nr_codigo_receita = string.Empty;
            v_nr_numero_referencia = string.Empty;

            v_dt_periodo_competencia = DateTime.MinValue;
            v_vlr_receita_bruta = decimal.MinValue;
            v_nr_perc_receira_bruta = decimal.MinValue;

            v_cd_conciliacao_extrato_detalhe = int.MinValue;

            v_vlr_darf_outras_entidades = decimal.MinValue;
            v_vlr_darf_multa_juros = decimal.MinValue;
            v_vlr_multa = decimal.MinValue;
            v_vlr_juros = decimal.MinValue;
            v_vlr_darf_juros = decimal.MinValue;
        }
        
		/// <summary>
		/// Fills the object from one row. The parameterless constructor runs first, so any field
		/// whose column is missing keeps its "no value" marker, and the ledger-account list starts
		/// empty.
		/// </summary>
		public clsContaPagarVencimento(System.Data.DataRow dr) : this()
        {
            // Passing a null row makes Carregar throw a NullReferenceException at its first column
            // access.
            Carregar(dr);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// MemberwiseClone copies every field value. Numbers, dates and strings are independent
        /// afterwards because strings are immutable. The list reference is shared, though, so
        /// adding an item to the clone's ListaContasContabeis also adds it to the original's.
        /// </summary>
        public clsContaPagarVencimento Clone()
        {
            return (clsContaPagarVencimento)this.MemberwiseClone();
        }

        /// <summary>
        /// Writes a complete, balanced element (start, attributes, children, end), so the writer
        /// must be at a point where an element may begin, such as inside a parent element the
        /// caller opened. Field values go to EscreverAtributo as stored, markers included; this
        /// method filters or converts nothing.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_conta_pagar_parcela");

            clsUtil.EscreverAtributo(writer, "cd_conta_pagar_parcela", v_cd_conta_pagar_parcela);
            clsUtil.EscreverAtributo(writer, "cd_conta_pagar", v_cd_conta_pagar);
            clsUtil.EscreverAtributo(writer, "vlr_parcela", v_vlr_parcela);
            clsUtil.EscreverAtributo(writer, "dt_parcela", v_dt_parcela);
            clsUtil.EscreverAtributo(writer, "ind_recebido", v_ind_recebido);
            clsUtil.EscreverAtributo(writer, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_pago", v_vlr_pago);
            clsUtil.EscreverAtributo(writer, "dt_pagamento", v_dt_pagamento);
            clsUtil.EscreverAtributo(writer, "nr_numero", v_nr_numero);
            // Only the bank code is written here; v_ds_banco, which Carregar loads, has no
            // attribute.
            clsUtil.EscreverAtributo(writer, "cd_banco", v_cd_banco);

            clsUtil.EscreverAtributo(writer, "fg_documento_recebido", v_fg_documento_recebido);
            clsUtil.EscreverAtributo(writer, "nr_documento_utilizado", v_nr_documento_utilizado);

            clsUtil.EscreverAtributo(writer, "ds_instrucoes", v_ds_instrucoes);

            clsUtil.EscreverAtributo(writer, "nr_sequencial_baixa_titulo", v_nr_sequencial_baixa_titulo);
            clsUtil.EscreverAtributo(writer, "ds_historico", v_ds_historico);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_juros", v_vlr_desconto_juros);

            clsUtil.EscreverAtributo(writer, "fg_seleciona_baixa_titulo", v_fg_seleciona_baixa_titulo);
            clsUtil.EscreverAtributo(writer, "cd_tipo_documento_parcela", v_cd_tipo_documento_parcela);
            clsUtil.EscreverAtributo(writer, "ds_tipo_documento", v_ds_tipo_documento_parcela);

            clsUtil.EscreverAtributo(writer, "nr_banco", v_nr_banco);
            clsUtil.EscreverAtributo(writer, "nr_agencia", v_nr_agencia);
            clsUtil.EscreverAtributo(writer, "nr_conta", v_nr_conta);
            clsUtil.EscreverAtributo(writer, "ds_emitente", v_ds_emitente);
            clsUtil.EscreverAtributo(writer, "cd_situacao_cheque", v_cd_situacao_cheque);

            clsUtil.EscreverAtributo(writer, "nr_historico_parcela", v_nr_historico_parcela);

            clsUtil.EscreverAtributo(writer, "vlr_desconto_acordo_comercial", v_vlr_desconto_acordo_comercial);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_abatimento", v_vlr_desconto_abatimento);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_vencimento", v_vlr_desconto_vencimento);

            clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo_pagamento", v_ds_caminho_arquivo_pagamento);
            clsUtil.EscreverAtributo(writer, "cd_conta_receber_parcela_cheque", v_cd_conta_receber_parcela_cheque);
            clsUtil.EscreverAtributo(writer, "cd_cheque", v_cd_cheque);
            clsUtil.EscreverAtributo(writer, "ds_autentificacao_pagamento", v_ds_autentificacao_pagamento);
            clsUtil.EscreverAtributo(writer, "ds_protocolo_pagamento", v_ds_protocolo_pagamento);
            clsUtil.EscreverAtributo(writer, "nr_nosso_numero", v_nr_nosso_numero);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", v_ds_codigo_barras);

            clsUtil.EscreverAtributo(writer, "ind_arquivo", v_ind_arquivo);

            clsUtil.EscreverAtributo(writer, "nr_codigo_receita", v_nr_codigo_receita);
            clsUtil.EscreverAtributo(writer, "nr_numero_referencia", v_nr_numero_referencia);
            clsUtil.EscreverAtributo(writer, "dt_periodo_competencia", v_dt_periodo_competencia);
            clsUtil.EscreverAtributo(writer, "vlr_receita_bruta", v_vlr_receita_bruta);
            clsUtil.EscreverAtributo(writer, "nr_perc_receira_bruta", v_nr_perc_receira_bruta);
            // The value read from the cd_conciliacao_extrato_detalhe column goes out under a
            // different name here. A reader of this XML must look for
            // cd_conciliacao_financeira_detalhe, not the column name.
            clsUtil.EscreverAtributo(writer, "cd_conciliacao_financeira_detalhe", v_cd_conciliacao_extrato_detalhe);

            clsUtil.EscreverAtributo(writer, "vlr_darf_outras_entidades", v_vlr_darf_outras_entidades);
            clsUtil.EscreverAtributo(writer, "vlr_darf_multa_juros", v_vlr_darf_multa_juros);
            clsUtil.EscreverAtributo(writer, "vlr_multa", v_vlr_multa);
            clsUtil.EscreverAtributo(writer, "vlr_juros", v_vlr_juros);
            clsUtil.EscreverAtributo(writer, "vlr_darf_juros", v_vlr_darf_juros);

			// Items are written in list order, each through its own GerarXml, so their markup
			// nests inside this element. Any new EscreverAtributo call belongs above this loop,
			// since XmlWriter accepts attributes only before an element's content. A null entry in
			// the list throws on the call below.
			foreach(clsContaPagarVencimentoContaContabil v_contrato_despesa_item in v_cd_lista_contas_contabeis)
			{
			    v_contrato_despesa_item.GerarXml(writer);
			}

            // Closing the element only after the children is what puts them inside it rather than
            // beside it.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads in two styles. Up to nr_historico_parcela, no read checks whether the column
        /// exists, and DataRow's indexer throws an ArgumentException for a column name the table
        /// lacks. Every query feeding this class must therefore select the columns read directly
        /// with dr[...]. From vlr_desconto_acordo_comercial on, each read is guarded by
        /// Columns.Contains. The method reads only from the row and leaves the ledger-account list
        /// alone.
        /// </summary>
        private void Carregar(System.Data.DataRow dr)
        {
            // DBNull maps to int.MinValue; any other value goes through Convert.ToInt32. For
            // example, 42 stays 42, while a decimal column holding 6.5 rounds to 6 and 7.5 rounds
            // to 8, because the rounding is half to even.
            v_cd_conta_pagar_parcela = dr["cd_conta_pagar_parcela"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_conta_pagar_parcela"]);
            v_cd_conta_pagar = dr["cd_conta_pagar"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_conta_pagar"]);
            v_vlr_parcela = dr["vlr_parcela"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_parcela"]);
            // Convert.ToDateTime parses text columns with the current thread's culture; DateTime
            // columns pass through unchanged.
            v_dt_parcela = dr["dt_parcela"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(dr["dt_parcela"]);
            // The && short-circuits on DBNull, giving false without calling ToBoolean. An int 1
            // gives true and 0 gives false, but a text column holding "1" throws a
            // FormatException, since string conversion accepts only "True" or "False".
            v_ind_recebido = dr["ind_recebido"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["ind_recebido"]);
            v_vlr_icms = dr["vlr_icms"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_icms"]);
            v_vlr_ipi = dr["vlr_ipi"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_ipi"]);
            v_vlr_pago = dr["vlr_pago"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_pago"]);
            v_dt_pagamento = dr["dt_pagamento"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(dr["dt_pagamento"]);
            // ToString keeps the value as text, so a numeric column holding 12 becomes "12" and
            // DBNull becomes an empty string.
            v_nr_numero = dr["nr_numero"] == System.Convert.DBNull ? string.Empty : dr["nr_numero"].ToString();
            v_cd_banco = dr["cd_banco"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_banco"]);
            v_ds_banco = dr["ds_banco"] == System.Convert.DBNull ? string.Empty : dr["ds_banco"].ToString();

            // The CarregaDataRow helpers take the row and a column name and come through clsBase.
            // How they treat DBNull or a missing column is decided there, not in this class.
            v_fg_documento_recebido = CarregaDataRowBoolean(dr, "fg_documento_recebido");
            v_nr_documento_utilizado = CarregaDataRowString(dr, "nr_documento_utilizado");

            v_ds_instrucoes = CarregaDataRowString(dr, "ds_instrucoes");

            v_nr_sequencial_baixa_titulo = CarregaDataRowInt(dr, "nr_sequencial_baixa_titulo");
            v_ds_historico = CarregaDataRowString(dr, "ds_historico");
            // This decimal read is direct, so vlr_desconto_juros is a required column even though
            // neighbouring fields go through the helpers.
            v_vlr_desconto_juros = dr["vlr_desconto_juros"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_desconto_juros"]);

            v_fg_seleciona_baixa_titulo = CarregaDataRowBoolean(dr, "fg_seleciona_baixa_titulo");
            v_cd_tipo_documento_parcela = dr["cd_tipo_documento_parcela"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_tipo_documento_parcela"]);
            // The column is ds_tipo_documento, without the _parcela suffix of the field, and
            // GerarXml writes the value back under that same name.
            v_ds_tipo_documento_parcela = CarregaDataRowString(dr, "ds_tipo_documento");

            v_nr_banco = CarregaDataRowString(dr, "nr_banco");
            v_nr_agencia = CarregaDataRowString(dr, "nr_agencia");
            v_nr_conta = CarregaDataRowString(dr, "nr_conta");
            v_ds_emitente = CarregaDataRowString(dr, "ds_emitente");
            v_cd_situacao_cheque = CarregaDataRowInt(dr, "cd_situacao_cheque");

            // A direct dr[...] read added above this point becomes required for every row source.
            // New optional columns belong below, each inside a Columns.Contains check like the
            // ones that follow.
            v_nr_historico_parcela = CarregaDataRowInt(dr, "nr_historico_parcela");

            // Every column from here on is optional. Rows from queries that do not select it still
            // load without an exception. In that case the field keeps its earlier value, which is
            // the "no value" marker when loading through the DataRow constructor.
            if (dr.Table.Columns.Contains("vlr_desconto_acordo_comercial"))
            {
                // Each guard checks the table's set of columns, not the row's value. A present
                // column holding DBNull still reaches the helper, which decides the result.
                v_vlr_desconto_acordo_comercial = CarregaDataRowDecimal(dr, "vlr_desconto_acordo_comercial");
            }

            if (dr.Table.Columns.Contains("vlr_desconto_abatimento"))
            {
                v_vlr_desconto_abatimento = CarregaDataRowDecimal(dr, "vlr_desconto_abatimento");
            }

            if (dr.Table.Columns.Contains("vlr_desconto_vencimento"))
            {
                v_vlr_desconto_vencimento = CarregaDataRowDecimal(dr, "vlr_desconto_vencimento");
            }

            if (dr.Table.Columns.Contains("ds_caminho_arquivo_pagamento"))
            {
                v_ds_caminho_arquivo_pagamento = CarregaDataRowString(dr, "ds_caminho_arquivo_pagamento");
            }

            if (dr.Table.Columns.Contains("cd_conta_receber_parcela_cheque"))
            {
                v_cd_conta_receber_parcela_cheque = CarregaDataRowInt(dr, "cd_conta_receber_parcela_cheque");
            }

            if (dr.Table.Columns.Contains("cd_cheque"))
            {
                v_cd_cheque = CarregaDataRowInt(dr, "cd_cheque");
            }

            if (dr.Table.Columns.Contains("ds_autentificacao_pagamento"))
            {
                v_ds_autentificacao_pagamento = CarregaDataRowString(dr, "ds_autentificacao_pagamento");
            }

            if (dr.Table.Columns.Contains("ds_protocolo_pagamento"))
            {
                v_ds_protocolo_pagamento = CarregaDataRowString(dr, "ds_protocolo_pagamento");
            }

            if (dr.Table.Columns.Contains("nr_nosso_numero"))
            {
                v_nr_nosso_numero = CarregaDataRowString(dr, "nr_nosso_numero");
            }

            if (dr.Table.Columns.Contains("ds_codigo_barras"))
            {
                v_ds_codigo_barras = CarregaDataRowString(dr, "ds_codigo_barras");
            }

            if (dr.Table.Columns.Contains("ind_arquivo"))
            {
                v_ind_arquivo = CarregaDataRowInt(dr, "ind_arquivo");
            }

            if (dr.Table.Columns.Contains("nr_codigo_receita"))
            {
                v_nr_codigo_receita = CarregaDataRowString(dr, "nr_codigo_receita");
            }

            if (dr.Table.Columns.Contains("nr_numero_referencia"))
            {
                v_nr_numero_referencia = CarregaDataRowString(dr, "nr_numero_referencia");
            }

            if (dr.Table.Columns.Contains("dt_periodo_competencia"))
            {
                v_dt_periodo_competencia = CarregaDataRowDateTime(dr, "dt_periodo_competencia");
            }

            if (dr.Table.Columns.Contains("vlr_receita_bruta"))
            {
                v_vlr_receita_bruta = CarregaDataRowDecimal(dr, "vlr_receita_bruta");
            }

            if (dr.Table.Columns.Contains("nr_perc_receira_bruta"))
            {
                v_nr_perc_receira_bruta = CarregaDataRowDecimal(dr, "nr_perc_receira_bruta");
            }

            if (dr.Table.Columns.Contains("cd_conciliacao_extrato_detalhe"))
            {
                v_cd_conciliacao_extrato_detalhe = CarregaDataRowInt(dr, "cd_conciliacao_extrato_detalhe");
            }

            if (dr.Table.Columns.Contains("vlr_darf_outras_entidades"))
            {
                v_vlr_darf_outras_entidades = CarregaDataRowDecimal(dr, "vlr_darf_outras_entidades");
            }

            if (dr.Table.Columns.Contains("vlr_darf_multa_juros"))
            {
                v_vlr_darf_multa_juros = CarregaDataRowDecimal(dr, "vlr_darf_multa_juros");
            }

            if (dr.Table.Columns.Contains("vlr_multa"))
            {
                v_vlr_multa = CarregaDataRowDecimal(dr, "vlr_multa");
            }

            if (dr.Table.Columns.Contains("vlr_juros"))
            {
                v_vlr_juros = CarregaDataRowDecimal(dr, "vlr_juros");
            }

            if (dr.Table.Columns.Contains("vlr_darf_juros"))
            {
                v_vlr_darf_juros = CarregaDataRowDecimal(dr, "vlr_darf_juros");
            }
        }

        #endregion
    }
}
