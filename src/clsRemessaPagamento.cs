/*
 * Keeps one payment batch in memory and stores it through stored procedures, then reads a bank's
 * fixed-width 240-position return file and records each payment result. The batch ids, dates,
 * approval flag and the table of selected documents are packed into XML by GerarXml, which Inserir
 * and Alterar send as a single procedure argument. Every database call hands its arguments as an
 * ordered object array to SqlHelper after passing them through MinValueToNull, so the int.MinValue
 * and DateTime.MinValue values set in the constructor reach that helper unchanged. ImportarArquivo
 * walks the return file record by record, calls LiquidacaoPagamento or
 * LiberacaoTituloNaoRegistrado for each detail block, and returns the failure messages it
 * collected. GeraDadosRemessa chooses which data procedure to run from a bank code string.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.IO;
using System.Data.SqlClient;

namespace lormero.Negocio
{
    /// <summary>
    /// Derives from clsBase, which supplies v_connectionstring and MinValueToNull; neither is
    /// declared in this class, and every database method below depends on both.
    /// </summary>
    public class clsRemessaPagamento : clsBase
    {
        #region stored procedures
        /// <summary>
        /// Names of the stored procedures this class runs. Arguments go to them as unnamed ordered
        /// arrays, so a procedure's parameter order and the array order in the calling method must
        /// be changed together.
        /// </summary>
        private const string c_pr_inclui = "pr_remessa_pagamento_inclui";
        private const string c_pr_altera = "pr_remessa_pagamento_altera";
        private const string c_pr_exclui = "pr_remessa_pagamento_exclui";
        private const string c_pr_seleciona = "pr_remessa_pagamento_seleciona";
        private const string c_pr_seleciona_paginada = "pr_remessa_pagamento_seleciona_paginada";
        /// <summary>
        /// The six pr_dados_remessa_* names are picked in GeraDadosRemessa by exact match on a
        /// three-character bank code string.
        /// </summary>
        private const string c_pr_dados_remessa = "pr_dados_remessa_pagamento";
        private const string c_pr_dados_remessa_bradesco = "pr_dados_remessa_pagamento_bradesco";
        private const string c_pr_dados_remessa_bb = "pr_dados_remessa_pagamento_bb";
        private const string c_pr_dados_remessa_itau = "pr_dados_remessa_pagamento_itau";
        private const string c_pr_dados_remessa_btg = "pr_dados_remessa_pagamento_btg";
        private const string c_pr_dados_remessa_inter = "pr_dados_remessa_pagamento_banco_inter";
        /// <summary>
        /// Run only through the private LiquidacaoPagamento, which ImportarArquivo calls once per
        /// detail block it reads.
        /// </summary>
        private const string c_pr_liquidacao_pagamento = "pr_dados_remessa_pagamento_liquidacao";
        private const string c_pr_liberacao_titulo = "pr_remessa_pagamento_libera_titulo";
        private const string c_pr_valida_documento = "pr_remessa_pagamento_valida_documento";
        private const string c_pr_remessa_pagamento_libera_titulo_nao_registrado = "pr_remessa_pagamento_libera_titulo_nao_registrado";
        #endregion


        /// <summary>
        /// Identity and status values for the batch. The constructor sets each to int.MinValue to
        /// mean "not set", and they are later handed to MinValueToNull.
        /// </summary>
        private int v_cd_conta_pagar;
        private int v_cd_conta_pagar_parcela;
        private int v_cd_remessa_pagamento;
        private int v_ind_status_remessa_pagamento;
        /// <summary>
        /// The four dates start at DateTime.MinValue as their "not set" value and are written into
        /// the XML by GerarXml.
        /// </summary>
        private System.DateTime v_dt_criacao;
        private System.DateTime v_dt_alteracao;
        private System.DateTime v_dt_aprovacao_inicial;
        private System.DateTime v_dt_aprovacao_final;
        private Boolean v_fg_envia_aprovacao;
        /// <summary>
        /// Rows of (cd_remessa_pagamento, cd_conta_pagar, cd_conta_pagar_parcela). GerarXml reads
        /// these three columns by name and emits one child element per row.
        /// </summary>
        private System.Data.DataTable v_documentos_selecionados;

        /// <summary>
        /// Text values for file header fields. They are held as strings and are read and written
        /// only through the properties below.
        /// </summary>
        private string v_nr_banco;
        private string v_nr_lote_servico_arquivo;
        private string v_nr_tipo_registro;
        private string v_filler;
        private string v_nr_tipo_inscricao;
        private string v_nr_convenio_banco;
        private string v_nr_agencia;
        private string v_nr_digito_agencia;
        private string v_nr_conta;
        private string v_nr_digito_conta;
        private string v_nr_digito_agencia_conta;
        private string v_dt_geracao_arquivo;
        private string v_nr_hora_geracao_arquivo;
        private string v_nr_sequencial_arquivo;
        private string v_nr_versao_layout;
        private string v_nr_densidade_geracao_arquivo;
        private string v_uso_reservado_banco;
        private string v_uso_reservado_empresa;
        private string v_ds_ocorrencias_retorno;


        /// <summary>
        /// Text values for lot header fields, held as strings and exposed through properties.
        /// </summary>
        private string v_nr_tipo_operacao;
        private string v_nr_tipo_servico;
        private string v_nr_forma_lancamento;
        private string v_nr_versao_lote;
        private string v_ds_informacao1;

        /// <summary>
        /// Text values for a detail record and its payee, including amounts and dates, all kept as
        /// unparsed strings.
        /// </summary>
        private string v_cd_segmento_registro;
        private string v_nr_tipo_movimento;
        private string v_cd_instrucao_movimento;
        private string v_cd_camara_compensacao;
        private string v_nr_banco_favorecido;
        private string v_nr_agencia_favorecido;
        private string v_nr_digito_agencia_favorecido;
        private string v_nr_conta_favorecido;
        private string v_nr_digito_conta_favorecido;
        private string v_nr_digito_agencia_conta_favorecido;
        private string v_nr_tipo_moeda;
        private string v_nr_quantidade_moeda;
        private string v_vlr_pagamento;
        private string v_nr_documento;
        private string v_dt_real_pagamento;
        private string v_vlr_real_pagamento;
        private string v_ds_informacao2;
        private string v_nr_finalidade_doc;
        private string v_nr_finalidade_ted;
        private string v_nr_finalidade_complementar;
        private string v_ds_emissao_aviso_favorecido;


        #region Propriedades Publicas

        public int CodigoContaPagar
        {
            get { return v_cd_conta_pagar; }
            set { v_cd_conta_pagar = value; }
        }
        public int StatusRemessa
        {
            get { return v_ind_status_remessa_pagamento; }
            set { v_ind_status_remessa_pagamento = value; }
        }
        public int CodigoContaPagarParcela
        {
            get { return v_cd_conta_pagar_parcela; }
            set { v_cd_conta_pagar_parcela = value; }
        }

        public int CodigoRemessa
        {
            get { return v_cd_remessa_pagamento; }
            set { v_cd_remessa_pagamento = value; }
        }
        public System.DateTime DataCriacao
        {
            get { return v_dt_criacao; }
            set { v_dt_criacao = value; }
        }
        public System.DateTime DataAlteracao
        {
            get { return v_dt_alteracao; }
            set { v_dt_alteracao = value; }
        }
        public System.DateTime DataAprovacaoInicial
        {
            get { return v_dt_aprovacao_inicial; }
            set { v_dt_aprovacao_inicial = value; }
        }
        public System.DateTime DataAprovacaoFinal
        {
            get { return v_dt_aprovacao_final; }
            set { v_dt_aprovacao_final = value; }
        }
        public Boolean EnviaAprovacao
        {
            get { return v_fg_envia_aprovacao; }
            set { v_fg_envia_aprovacao = value; }
        }

        /// <summary>
        /// The setter swaps out the whole table. Any table assigned here must have the three
        /// columns the constructor creates, because GerarXml reads them by name and throws if one
        /// is missing.
        /// </summary>
        public System.Data.DataTable DocumentosSelecionados
        {
            get { return v_documentos_selecionados; }
            set { v_documentos_selecionados = value; }
        }


        public string NumeroBanco
        {
            get { return v_nr_banco; }
            set { v_nr_banco = value; }
        }

        public string LoteServico
        {
            get { return v_nr_lote_servico_arquivo; }
            set { v_nr_lote_servico_arquivo = value; }
        }

        public string TipoRegistro
        {
            get { return v_nr_tipo_registro; }
            set { v_nr_tipo_registro = value; }
        }

        public string Filler
        {
            get { return v_filler; }
            set { v_filler = value; }
        }

        public string TipoInscricao
        {
            get { return v_nr_tipo_inscricao; }
            set { v_nr_tipo_inscricao = value; }
        }

        public string ConvenioBanco
        {
            get { return v_nr_convenio_banco; }
            set { v_nr_convenio_banco = value; }
        }

        public string Agencia
        {
            get { return v_nr_agencia; }
            set { v_nr_agencia = value; }
        }

        public string DigitoAgencia
        {
            get { return v_nr_digito_agencia; }
            set { v_nr_digito_agencia = value; }
        }

        public string Conta
        {
            get { return v_nr_conta; }
            set { v_nr_conta = value; }
        }

        public string DigitoConta
        {
            get { return v_nr_digito_conta; }
            set { v_nr_digito_conta = value; }
        }

        public string DigitoAgenciaConta
        {
            get { return v_nr_digito_agencia_conta; }
            set { v_nr_digito_agencia_conta = value; }
        }

        public string DataGeracaoArquivo
        {
            get { return v_dt_geracao_arquivo; }
            set { v_dt_geracao_arquivo = value; }
        }

        public string HoraGeracaoArquivo
        {
            get { return v_nr_hora_geracao_arquivo; }
            set { v_nr_hora_geracao_arquivo = value; }
        }

        public string NumeroSequencialArquivo
        {
            get { return v_nr_sequencial_arquivo; }
            set { v_nr_sequencial_arquivo = value; }
        }

        public string VersaoLayout
        {
            get { return v_nr_versao_layout; }
            set { v_nr_versao_layout = value; }
        }

        public string DensidadeGeracaoArquivo
        {
            get { return v_nr_densidade_geracao_arquivo; }
            set { v_nr_densidade_geracao_arquivo = value; }
        }

        public string UsoReservadoBanco
        {
            get { return v_uso_reservado_banco; }
            set { v_uso_reservado_banco = value; }
        }

        public string UsoReservadoEmpresa
        {
            get { return v_uso_reservado_empresa; }
            set { v_uso_reservado_empresa = value; }
        }

        public string OcorrenciasRetorno
        {
            get { return v_ds_ocorrencias_retorno; }
            set { v_ds_ocorrencias_retorno = value; }
        }


        public string TipoOperacao
        {
            get { return v_nr_tipo_operacao; }
            set { v_nr_tipo_operacao = value; }
        }
        public string TipoServico
        {
            get { return v_nr_tipo_servico; }
            set { v_nr_tipo_servico = value; }
        }
        public string FormaLancamento
        {
            get { return v_nr_forma_lancamento; }
            set { v_nr_forma_lancamento = value; }
        }
        public string VersaoLote
        {
            get { return v_nr_versao_lote; }
            set { v_nr_versao_lote = value; }
        }
        /// <summary>
        /// Informacao reads and writes v_ds_informacao1, and Informacao2 reads and writes
        /// v_ds_informacao2.
        /// </summary>
        public string Informacao
        {
            get { return v_ds_informacao1; }
            set { v_ds_informacao1 = value; }
        }


        public string CodigoSegmentoRegistro
        {
            get { return v_cd_segmento_registro; }
            set { v_cd_segmento_registro = value; }
        }

        public string TipoMovimento
        {
            get { return v_nr_tipo_movimento; }
            set { v_nr_tipo_movimento = value; }
        }

        public string CodigoInstrucaoMovimento
        {
            get { return v_cd_instrucao_movimento; }
            set { v_cd_instrucao_movimento = value; }
        }

        public string CodigoCamaraCompensacao
        {
            get { return v_cd_camara_compensacao; }
            set { v_cd_camara_compensacao = value; }
        }

        public string BancoFavorecido
        {
            get { return v_nr_banco_favorecido; }
            set { v_nr_banco_favorecido = value; }
        }

        public string AgenciaFavorecido
        {
            get { return v_nr_agencia_favorecido; }
            set { v_nr_agencia_favorecido = value; }
        }

        public string DigitoAgenciaFavorecido
        {
            get { return v_nr_digito_agencia_favorecido; }
            set { v_nr_digito_agencia_favorecido = value; }
        }

        public string ContaFavorecido
        {
            get { return v_nr_conta_favorecido; }
            set { v_nr_conta_favorecido = value; }
        }

        public string DigitoContaFavorecido
        {
            get { return v_nr_digito_conta_favorecido; }
            set { v_nr_digito_conta_favorecido = value; }
        }

        public string DigitoAgenciaContaFavorecido
        {
            get { return v_nr_digito_agencia_conta_favorecido; }
            set { v_nr_digito_agencia_conta_favorecido = value; }
        }

        public string TipoMoeda
        {
            get { return v_nr_tipo_moeda; }
            set { v_nr_tipo_moeda = value; }
        }

        public string QuantidadeMoeda
        {
            get { return v_nr_quantidade_moeda; }
            set { v_nr_quantidade_moeda = value; }
        }

        public string ValorPagamento
        {
            get { return v_vlr_pagamento; }
            set { v_vlr_pagamento = value; }
        }

        public string NumeroDocumento
        {
            get { return v_nr_documento; }
            set { v_nr_documento = value; }
        }

        public string DataRealPagamento
        {
            get { return v_dt_real_pagamento; }
            set { v_dt_real_pagamento = value; }
        }

        public string ValorRealPagamento
        {
            get { return v_vlr_real_pagamento; }
            set { v_vlr_real_pagamento = value; }
        }

        public string Informacao2
        {
            get { return v_ds_informacao2; }
            set { v_ds_informacao2 = value; }
        }

        public string FinalidadeDOC
        {
            get { return v_nr_finalidade_doc; }
            set { v_nr_finalidade_doc = value; }
        }

        public string FinalidadeTED
        {
            get { return v_nr_finalidade_ted; }
            set { v_nr_finalidade_ted = value; }
        }

        public string FinalidadeComplementar
        {
            get { return v_nr_finalidade_complementar; }
            set { v_nr_finalidade_complementar = value; }
        }

        public string EmissaoAvisoFavorecido
        {
            get { return v_ds_emissao_aviso_favorecido; }
            set { v_ds_emissao_aviso_favorecido = value; }
        }

        #endregion Propriedades Publicas






        /// <summary>
        /// Starts a batch with every id and date at its MinValue marker, the approval flag false,
        /// and an empty selected-documents table that already has its typed columns.
        /// </summary>
        public clsRemessaPagamento()
        {
            v_cd_conta_pagar = int.MinValue;
            v_cd_conta_pagar_parcela = int.MinValue;
            v_cd_remessa_pagamento = int.MinValue;
            v_ind_status_remessa_pagamento = int.MinValue;
            v_dt_criacao = DateTime.MinValue;
            v_dt_alteracao = DateTime.MinValue;
            v_dt_aprovacao_inicial = DateTime.MinValue;
            v_dt_aprovacao_final = DateTime.MinValue;
            // The column names added here are the exact keys GerarXml looks up. Renaming one here
            // without renaming it there breaks XML generation.
            v_documentos_selecionados = new System.Data.DataTable();
            v_documentos_selecionados.Columns.Add("cd_remessa_pagamento",typeof(int));
            v_documentos_selecionados.Columns.Add("cd_conta_pagar",typeof(int));
            v_documentos_selecionados.Columns.Add("cd_conta_pagar_parcela",typeof(int));
            v_fg_envia_aprovacao=false;
        }


        #region Metodos Publicos

        /// <summary>
        /// Removes a batch by id and records the user who did it. The two values are sent in this
        /// order.
        /// </summary>
        public void Excluir(int CodigoRemessa, int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new object[] { CodigoRemessa, CodigoUsuario }));
        }

        /// <summary>
        /// Sends the batch's current state as XML together with the user id. The procedure's scalar
        /// result is converted to int: a null result becomes 0, and a DBNull result throws
        /// InvalidCastException.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            int resultado = Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(new object[] { GerarXml(), codigoUsuario })));
            return resultado;
        }

        public System.Data.DataSet Pesquisar(System.DateTime dt_criacao_de, System.DateTime dt_criacao_ate, int ind_situacao, int ind_situacao_aprovacao, int codigoUsuarioLogado)
        /// <summary>
        /// Método que lista as Remessa Pagamento 
        /// </summary>
        {
            // The five filters are sent positionally: creation date from, creation date to,
            // status, approval status, logged user. A MinValue passed for any of them still goes
            // through MinValueToNull.
            System.Data.DataSet resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { dt_criacao_de,dt_criacao_ate, ind_situacao, ind_situacao_aprovacao, codigoUsuarioLogado }));

            return resultado;
        }

        public System.Data.DataSet Carregar(int codigoRemessa)
        /// <summary>
        ///  Método que busca os dados da Remessa Pagamento desejada
        /// </summary>
        {
            // Returns every table the procedure produces for this one batch id, with no
            // post-processing.
            System.Data.DataSet resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoRemessa }));

            return resultado;
        }

        public void Alterar(int codigoUsuario)
        {
            // Updates the batch named by the CodigoRemessa property, not by an argument. Set that
            // property before calling, or the constructor's int.MinValue is what gets sent.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(new object[] { v_cd_remessa_pagamento, GerarXml(), codigoUsuario}));
        }

        /// <summary>
        /// Records the outcome of one detail block from a return file. ImportarArquivo passes the
        /// segment letter (A, J, O or N) as CodigoDetalhe. The twelve values keep the parameter
        /// order shown, ending with the user id.
        /// </summary>
        private void LiquidacaoPagamento(int CodigoRemessa, string CodigoDetalhe, string InscricaoDetinatario, string NumeroDocumento, string NossoNumero, DateTime DataRealPagamento, decimal ValorRealPagamento,
            string CodigoBarras, string CodigoAutenticacao, string CodigoProtocolo, string Ocorrencias, int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_liquidacao_pagamento, MinValueToNull(new object[] { CodigoRemessa, CodigoDetalhe, InscricaoDetinatario, NumeroDocumento, NossoNumero, 
                                                                                                               DataRealPagamento, ValorRealPagamento, CodigoBarras, CodigoAutenticacao, CodigoProtocolo, Ocorrencias, CodigoUsuario }));

        }

        /// <summary>
        /// ImportarArquivo calls this for an A or J block whose nosso número field is blank. It
        /// passes the document number, the supplier document read from segment B or J52, and a
        /// fixed justification text.
        /// </summary>
        public void LiberacaoTituloNaoRegistrado(int codigoRemessa, string NumeroDocumento, string DocumentoFornecedor, string Justificativa, int codigoUsuarioLogado)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_remessa_pagamento_libera_titulo_nao_registrado,
                MinValueToNull(new object[] { codigoRemessa, NumeroDocumento, DocumentoFornecedor, Justificativa, codigoUsuarioLogado }));
        }

        /// <summary>
        /// Unlike LiberacaoTituloNaoRegistrado, this works on a payable installment id rather than
        /// on a batch and document number.
        /// </summary>
        public void LiberacaoTitulo(int CodigocontaPagarParcela, string Justificativa, int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_liberacao_titulo,
                MinValueToNull(new object[] { CodigocontaPagarParcela, Justificativa, CodigoUsuario }));
        }

        /// <summary>
        /// Reads a return file from disk and records each payment it reports. Structural problems,
        /// such as a wrong first-line length, a file that is not a return file, a non-numeric
        /// record type, or a bad date or amount outside the tolerated case, stop the whole import
        /// and are rethrown with the file path. A failure inside a single liquidation or release
        /// call is instead appended to the returned string, with "&lt;BR&gt;" after each message,
        /// and reading continues. An empty string means every call succeeded.
        /// </summary>
        public string ImportarArquivo(string CaminhoArquivo, int CodigoUSuario, int CodigoBanco)
        {

            // The reader is opened before the try block; the finally clause below closes it once
            // parsing begins.
            StreamReader arquivo = new StreamReader(CaminhoArquivo);
            // Per-block working values. After each detail block they go back to these starting
            // values so nothing carries into the next block.
            int tipoRegistro = 0;
            int codigoRemessa = 0;
            int numRegLote = 0;
            string segmento = string.Empty;
            string conciliacao = string.Empty;
            string retorno = string.Empty;
            string nrDocumento = string.Empty;
            string nossoNumero = string.Empty;
            string DocumentoFornecedor = string.Empty;
            // DateTime.MinValue marks "no date read" and -1 marks "no amount read". These markers,
            // not nulls, are what reach LiquidacaoPagamento when a field is blank.
            var dataLiquidacao = DateTime.MinValue;
            var valorLiquidacao = new decimal(-1);
            string codigoAutenticacao = string.Empty;
            string codigoProtocolo = string.Empty;
            string codigoBarras = string.Empty;
            bool retornoTA = false;
            string erro = string.Empty;
            string sugestao = string.Empty;
            
            clsDominioBanco banco = new clsDominioBanco();
            DataSet dsBanco = new DataSet();

            // This bank lookup sits outside the try block, so an exception from it reaches the
            // caller without the "Falha processando arquivo de retorno" wrapper.
            dsBanco = banco.PesquisarBanco(CodigoBanco);

            if (dsBanco.Tables.Count > 0 && dsBanco.Tables[0].Rows.Count > 0)
            {
                string NrBanco = dsBanco.Tables[0].Rows[0]["nr_banco"].ToString();
            }

            try
            {
                
                string linha = string.Empty;
                // Only this first line is length-checked. An empty file makes ReadLine return
                // null, so .Length throws NullReferenceException, and the catch below wraps it.
                linha = arquivo.ReadLine(); //header arquivo
                if (linha.Length != 240)
                {
                    throw new Exception("Linha do Arquivo não contém 240 posições. Favor Verificar arquivo.");
                }
                

                // Loop invariant: every branch must leave the next unhandled line in linha. The
                // loop ends only when ReadLine returns null, so a branch that forgets to advance
                // repeats the same line forever.
                while (linha != null)
                {
                    // The record type is the single character at offset 7. A non-digit there
                    // throws FormatException and aborts the whole file.
                    tipoRegistro = Convert.ToInt32(linha.Substring(7, 1));

                    switch (tipoRegistro)
                    {
                        case 0:// header arquivo
                            // The file header must carry "2" at offset 142, otherwise the file is
                            // rejected as not being a return file.
                            if (linha.Substring(142, 1) != "2")
                            {
                                throw new Exception("Arquivo é diferente de arquivo de retorno. Favor Verificar.");
                            }
                            // The batch id is six digits at offsets 157–162; for example "000123"
                            // gives 123. Every liquidation and release in the file is filed under
                            // this id.
                            codigoRemessa = Convert.ToInt32(linha.Substring(157, 6));
                            linha = arquivo.ReadLine();
                            break;

                        case 1:// header lote
                            // The lot number is four digits at offsets 3–6. The first lot header
                            // always differs from the starting value 0, so the block values are
                            // reset. A later header with the same number keeps the earlier
                            // retornoTA flag.
                            if (Convert.ToInt32(linha.Substring(3, 4)) != numRegLote)
                            {
                                segmento = string.Empty;
                                retorno = string.Empty;
                                nrDocumento = string.Empty;
                                nossoNumero = string.Empty;
                                DocumentoFornecedor = string.Empty;
                                dataLiquidacao = DateTime.MinValue;
                                valorLiquidacao = new decimal(-1);
                                codigoAutenticacao = string.Empty;
                                codigoProtocolo = string.Empty;
                                codigoBarras = string.Empty;
                                retornoTA = false;
                            }

                            // The flag is set when the lot header's last ten characters (offsets
                            // 230–239) contain "TA" in any letter case. The flag then overrides
                            // the return code of each segment A in this lot.
                            if (linha.ToUpper().Substring(230, 10).Contains("TA"))
                            {
                                retornoTA = true;
                            }
                            numRegLote = Convert.ToInt32(linha.Substring(3, 4));
                            linha = arquivo.ReadLine();
                            break;

                        case 3:// detalhe
                            // The segment letter at offset 13 selects the parser. It is also
                            // passed on as CodigoDetalhe to LiquidacaoPagamento.
                            segmento = linha.Substring(13, 1);

                            switch (segmento)
                            {
                                case "A":
                                    // Document number at offsets 73–92 and nosso número at offsets
                                    // 134–153, both trimmed. A blank nosso número sends the block
                                    // to the "not registered" release path below.
                                    nrDocumento = linha.Substring(73, 20).Trim(); // numero documento do cliente
                                    nossoNumero = linha.Substring(134, 20).Trim(); // numero documento da cobrança, nosso número
                                    // The eight-character date at offset 154 is day-month-year and
                                    // is reordered to year/month/day before parsing. Only segment
                                    // A catches a parse failure and falls back to
                                    // DateTime.MinValue; segments J, O and N let the exception
                                    // abort the file.
                                    if (linha.Substring(154, 8).Trim() != "")
                                    {
                                        string data = linha.Substring(154, 8);
                                        try
                                        {
                                            dataLiquidacao = Convert.ToDateTime(data.Substring(4, 4) + "/" + data.Substring(2, 2) + "/" + data.Substring(0, 2));
                                        }
                                        catch
                                        {
                                            dataLiquidacao = DateTime.MinValue;
                                        }
                                    }
                                    else
                                    {
                                        dataLiquidacao = DateTime.MinValue;
                                    }

                                    // The amount is twelve integer digits (offsets 163–174) plus
                                    // two decimals (175–176). For example "000000012345" and "67"
                                    // become "12345,67". Parsing goes through Int32, so an integer
                                    // part above 2147483647 throws OverflowException.
                                    // Convert.ToDecimal reads the comma using the current culture.
                                    valorLiquidacao = Convert.ToDecimal((Convert.ToInt32(linha.Substring(163, 12))).ToString() + ',' + linha.Substring(175, 2).ToString());
                                    // The return code is the trimmed text at offsets 230–239.
                                    // Inside a lot flagged as TA it is replaced by "TA".
                                    retorno = linha.Substring(230, 10).Trim();

                                    if (retornoTA)
                                    {
                                        retorno = "TA";
                                    }
                                    string codigoMovimento = linha.Substring(20, 3).Trim();
                                    string codigoCarteira = linha.Substring(23, 5).Trim();
                                    string codigoFavorecido = linha.Substring(29, 12).Trim();

                                    // Look-ahead: the next line may be an optional segment B, then
                                    // an optional segment Z. The line left in linha after them is
                                    // handled by the outer loop without another read. If the file
                                    // ends here, Substring on null aborts the import.
                                    linha = arquivo.ReadLine();

                                    if (linha.Substring(13, 1) == "B")// segmento B
                                    {
                                        var tipoinscricao = linha.Substring(17, 1).Trim();
                                        // The supplier document is fourteen characters at offsets
                                        // 18–31 of segment B. It is passed as InscricaoDetinatario
                                        // on both paths below.
                                        DocumentoFornecedor = linha.Substring(18, 14).Trim();

                                        linha = arquivo.ReadLine();
                                    }

                                    if (linha.Substring(13, 1) == "Z")// segmento Z
                                    {
                                        // Segment Z gives a 64-character authentication code
                                        // (offsets 14–77) and a 25-character protocol (offsets
                                        // 78–102).
                                        codigoAutenticacao = linha.Substring(14, 64).Trim();
                                        codigoProtocolo = linha.Substring(78, 25).Trim();
                                        string retorno2 = linha.Substring(230, 10).Trim();

                                        // A second return code in segment Z is appended only when
                                        // it is non-empty and differs from the first. For example
                                        // "AB" plus "CD" gives "ABCD", while "AB" plus "AB" stays
                                        // "AB".
                                        if (retorno2 != string.Empty)
                                        {
                                            //motivo 2
                                            if (retorno != retorno2)
                                            {
                                                retorno = retorno + retorno2;
                                            }
                                        }
                                        linha = arquivo.ReadLine();
                                    }

                                    try
                                    {
                                        // A blank nosso número means the bank holds no record of
                                        // the title, so the block is released instead of
                                        // liquidated.
                                        if (nossoNumero == string.Empty)
                                        {
                                            LiberacaoTituloNaoRegistrado(codigoRemessa, nrDocumento, DocumentoFornecedor, "Titulo não registrado no banco.", CodigoUSuario);
                                        }
                                        else
                                        {
                                            LiquidacaoPagamento(codigoRemessa, segmento, DocumentoFornecedor, nrDocumento, nossoNumero, dataLiquidacao, valorLiquidacao,
                                            codigoBarras, codigoAutenticacao, codigoProtocolo, retorno, CodigoUSuario);
                                        }

                                    }
                                    catch (Exception c)
                                    {
                                        // The error is collected rather than rethrown, so the
                                        // remaining blocks are still processed. The text goes back
                                        // to the caller in the return value.
                                        conciliacao = conciliacao + "Falha registrando retorno bloco A /B: " + c.Message + "<BR>";
                                    }

                                    // These are cleared before the next block so a field missing
                                    // from that block is not filled with this block's value.
                                    codigoAutenticacao = string.Empty;
                                    codigoProtocolo = string.Empty;
                                    codigoBarras=string.Empty;
                                    nrDocumento = string.Empty; // numero documento do cliente
                                    nossoNumero = string.Empty; // numero documento da cobrança, nosso número
                                    dataLiquidacao = DateTime.MinValue;
                                    valorLiquidacao = new decimal(-1);
                                    retorno = string.Empty;
                                    DocumentoFornecedor = string.Empty;

                                    break;
                                    
                                //-----------------------------------------------------------
                                case "J": // liquidação de boletos, convenio ou tributos
                                    // Segment J: barcode at offsets 17–60, document number at
                                    // 182–201, nosso número at 202–221, return code at 230–239.
                                    codigoBarras = linha.Substring(17, 44).Trim(); // codigo de barra do boleto
                                    nrDocumento = linha.Substring(182, 20).Trim(); // numero do documento do Motivador do movimento
                                    nossoNumero = linha.Substring(202, 20).Trim(); // nosso numero
                                    retorno = linha.Substring(230, 10).Trim(); // codigo indicativo do movimento
                                    // The amount is thirteen integer digits (offsets 152–164) plus
                                    // two decimals (165–166), built into a comma-separated string
                                    // as in segment A. It overflows Int32 in the same way.
                                    valorLiquidacao = Convert.ToDecimal((Convert.ToInt32(linha.Substring(152, 13))).ToString() + ',' + linha.Substring(165, 2).ToString());
                                    // The day-month-year date at offset 144 has no fallback here.
                                    // An unparsable value aborts the whole file through the outer
                                    // catch.
                                    if (linha.Substring(144, 8).Trim() != "")
                                    {
                                        string data = linha.Substring(144, 8);
                                        dataLiquidacao = Convert.ToDateTime(data.Substring(4, 4) + "/" + data.Substring(2, 2) + "/" + data.Substring(0, 2));
                                    }
                                    else
                                    {
                                        dataLiquidacao = DateTime.MinValue;
                                    }


                                    // Look-ahead for an optional second J line, then an optional
                                    // segment Z. A J line counts as J52 only when offsets 17–18
                                    // read "52".
                                    linha = arquivo.ReadLine();

                                    // A J52 record right after the first carries the supplier
                                    // document, 15 positions starting at offset 76.
                                    if (linha.Substring(13, 1) == "J" && linha.Substring(17, 2) == "52")// segmento segundo J
                                    {
                                        var codigoTipoDocumento = linha.Substring(75, 1);
                                        DocumentoFornecedor = linha.Substring(76, 15).Trim();

                                        linha = arquivo.ReadLine();
                                    }

                                    if (linha.Substring(13, 1) == "Z")// segmento Z
                                    {
                                        codigoAutenticacao = linha.Substring(14, 64).Trim();
                                        codigoProtocolo = linha.Substring(78, 25).Trim();
                                        string retorno2 = linha.Substring(230, 10).Trim();

                                        if (retorno2 != string.Empty)
                                        {
                                            //motivo 2
                                            if (retorno != retorno2)
                                            {
                                                retorno = retorno + retorno2;
                                            }
                                        }
                                        linha = arquivo.ReadLine();
                                    }

                                    

                                    try
                                    {
                                        // As in segment A, a blank nosso número leads to a release
                                        // instead of a liquidation, and the J52 supplier document
                                        // is passed along.
                                        if (nossoNumero == string.Empty)
                                        {
                                            LiberacaoTituloNaoRegistrado(codigoRemessa, nrDocumento, DocumentoFornecedor, "Titulo não registrado no banco.", CodigoUSuario);
                                        }
                                        else
                                        {
                                            LiquidacaoPagamento(codigoRemessa, segmento, DocumentoFornecedor, nrDocumento, nossoNumero, dataLiquidacao,
                                            valorLiquidacao, codigoBarras, codigoAutenticacao, codigoProtocolo, retorno, CodigoUSuario);
                                        }

                                    }
                                    catch (Exception c)
                                    {
                                        conciliacao = conciliacao + "Falha registrando retorno bloco J /J52: " + c.Message + "<BR>";
                                    }
                                    // Clearing the block values here keeps the J52 supplier
                                    // document and the segment Z codes from leaking into the next
                                    // detail.
                                    codigoAutenticacao = string.Empty;
                                    codigoProtocolo = string.Empty;
                                    codigoBarras=string.Empty;
                                    nrDocumento = string.Empty; // numero documento do cliente
                                    nossoNumero = string.Empty; // numero documento da cobrança, nosso número
                                    dataLiquidacao = DateTime.MinValue;
                                    valorLiquidacao = new decimal(-1);
                                    retorno = string.Empty;
                                    DocumentoFornecedor = string.Empty;

                                    break;

                                //-----------------------------------------------------------
                                case "O": // liquidação de bloqueto
                                    // Segment O: barcode at offsets 17–60, document number at
                                    // 122–141, nosso número at 142–161, return code at 230–239.
                                    // There is no segment B or J52 look-ahead, so
                                    // DocumentoFornecedor is still empty from the previous reset.
                                    codigoBarras = linha.Substring(17, 44).Trim(); // codigo de barra do boleto
                                    nrDocumento = linha.Substring(122, 20).Trim(); // numero do documento do Motivador do movimento
                                    nossoNumero = linha.Substring(142, 20).Trim(); // nosso numero
                                    retorno = linha.Substring(230, 10).Trim(); // codigo indicativo do movimento
                                    // Thirteen integer digits (offsets 107–119) plus two decimals
                                    // (120–121). The date is day-month-year at offset 99 and is
                                    // parsed without a fallback.
                                    valorLiquidacao = Convert.ToDecimal((Convert.ToInt32(linha.Substring(107, 13))).ToString() + ',' + linha.Substring(120, 2).ToString());
                                    if (linha.Substring(99, 8).Trim() != "")
                                    {
                                        string data = linha.Substring(99, 8);
                                        dataLiquidacao = Convert.ToDateTime(data.Substring(4, 4) + "/" + data.Substring(2, 2) + "/" + data.Substring(0, 2));
                                    }
                                    else
                                    {
                                        dataLiquidacao = DateTime.MinValue;
                                    }


                                    // Only an optional segment Z is looked for after O. Any other
                                    // line is left for the outer loop.
                                    linha = arquivo.ReadLine();

                                    if (linha.Substring(13, 1) == "Z")// segmento Z
                                    {
                                        codigoAutenticacao = linha.Substring(14, 64).Trim();
                                        codigoProtocolo = linha.Substring(78, 25).Trim();
                                        string retorno2 = linha.Substring(230, 10).Trim();

                                        if (retorno2 != string.Empty)
                                        {
                                            //motivo 2
                                            if (retorno != retorno2)
                                            {
                                                retorno = retorno + retorno2;
                                            }
                                        }
                                        linha = arquivo.ReadLine();
                                    }

                                    // Segment O always goes to liquidation, even when nosso número
                                    // is blank; there is no release branch here.
                                    try
                                    {
                                        LiquidacaoPagamento(codigoRemessa, segmento, DocumentoFornecedor, nrDocumento, nossoNumero, dataLiquidacao,
                                            valorLiquidacao, codigoBarras, codigoAutenticacao, codigoProtocolo, retorno, CodigoUSuario);
                                    }
                                    catch (Exception c)
                                    {
                                        conciliacao = conciliacao + "Falha registrando retorno bloco O: " + c.Message + "<BR>";
                                    }
                                    codigoAutenticacao = string.Empty;
                                    codigoProtocolo = string.Empty;
                                    codigoBarras=string.Empty;
                                    nrDocumento = string.Empty; // numero documento do cliente
                                    nossoNumero = string.Empty; // numero documento da cobrança, nosso número
                                    dataLiquidacao = DateTime.MinValue;
                                    valorLiquidacao = new decimal(-1);
                                    retorno = string.Empty;
                                    DocumentoFornecedor = string.Empty;

                                    break;

                                //-----------------------------------------------------------
                                case "N":
                                    // Segment N: document number at offsets 17–36, nosso número at
                                    // 37–56, a six-character value at 110–115 sent as the barcode
                                    // argument, supplier document at 118–131, return code at
                                    // 230–239.
                                    nrDocumento = linha.Substring(17, 20).Trim(); // numero documento do cliente
                                    nossoNumero = linha.Substring(37, 20).Trim(); // numero documento da cobrança, nosso número
                                    codigoBarras = linha.Substring(110, 6).Trim();
                                    DocumentoFornecedor = linha.Substring(118, 14).Trim();
                                    retorno = linha.Substring(230, 10).Trim();
                                    // Thirteen integer digits (offsets 95–107) plus two decimals
                                    // (108–109). The date is day-month-year at offset 87 and is
                                    // parsed without a fallback.
                                    valorLiquidacao = Convert.ToDecimal((Convert.ToInt32(linha.Substring(95, 13))).ToString() + ',' + linha.Substring(108, 2).ToString());
                                    if (linha.Substring(87, 8).Trim() != "")
                                    {
                                        string data = linha.Substring(87, 8);
                                        dataLiquidacao = Convert.ToDateTime(data.Substring(4, 4) + "/" + data.Substring(2, 2) + "/" + data.Substring(0, 2));
                                    }
                                    else
                                    {
                                        dataLiquidacao = DateTime.MinValue;
                                    }


                                    linha = arquivo.ReadLine();

                                    if (linha.Substring(13, 1) == "Z")// segmento Z
                                    {
                                        codigoAutenticacao = linha.Substring(14, 64).Trim();
                                        codigoProtocolo = linha.Substring(78, 25).Trim();
                                        string retorno2 = linha.Substring(230, 10).Trim();

                                        if (retorno2 != string.Empty)
                                        {
                                            //motivo 2
                                            if (retorno != retorno2)
                                            {
                                                retorno = retorno + retorno2;
                                            }
                                        }
                                        linha = arquivo.ReadLine();
                                    }

                                    // Like segment O, segment N always goes to liquidation
                                    // whatever the nosso número holds.
                                    try
                                    {
                                        LiquidacaoPagamento(codigoRemessa, segmento, DocumentoFornecedor, nrDocumento, nossoNumero, dataLiquidacao,
                                            valorLiquidacao, codigoBarras, codigoAutenticacao, codigoProtocolo, retorno, CodigoUSuario);
                                    }
                                    catch (Exception c)
                                    {
                                        conciliacao = conciliacao + "Falha registrando retorno bloco O: " + c.Message + "<BR>";
                                    }
                                    codigoAutenticacao = string.Empty;
                                    codigoProtocolo = string.Empty;
                                    codigoBarras=string.Empty;
                                    nrDocumento = string.Empty; // numero documento do cliente
                                    nossoNumero = string.Empty; // numero documento da cobrança, nosso número
                                    dataLiquidacao = DateTime.MinValue;
                                    valorLiquidacao = new decimal(-1);
                                    retorno = string.Empty;
                                    DocumentoFornecedor = string.Empty;

                                    break;
                                // An unknown segment letter is skipped by reading the next line,
                                // and the block values are left as they are.
                                default:
                                    linha = arquivo.ReadLine();
                                    break;
                            }

                            break;

                        // Any record type other than 0, 1 or 3 is skipped without being looked at.
                        default:
                            linha = arquivo.ReadLine();
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the inner message is kept in the new exception, prefixed with the file
                // path. The original exception is not attached as an inner exception.
                throw new Exception("Falha processando arquivo de retorno: " + CaminhoArquivo + ": " + e.Message);
            }
            finally
            {
                // Closing in finally releases the file on success and on failure alike.
                arquivo.Close();
            }

            return conciliacao;
        }

        /// <summary>
        /// Builds &lt;xml&gt;&lt;dados_remessa_pagamento …&gt; with the five batch values, followed
        /// by one dado_documentos_selecionados child per selected-document row. An empty table
        /// gives an element with no children. No XML declaration is written because
        /// WriteStartDocument is never called.
        /// </summary>
        public string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            //Inicia o Documento XML com a tag raiz
            xw.WriteStartElement("xml");

            //<dados_remessa_pagamento>
            xw.WriteStartElement("dados_remessa_pagamento");

            // MinValue dates and the flag are handed to clsUtil.EscreverAtributo as they are, so
            // how "not set" appears in the XML is decided there.
            clsUtil.EscreverAtributo(xw, "dt_criacao", v_dt_criacao);
            clsUtil.EscreverAtributo(xw, "dt_alteracao", v_dt_alteracao);
            clsUtil.EscreverAtributo(xw, "dt_aprovacao_inicial", v_dt_aprovacao_inicial);
            clsUtil.EscreverAtributo(xw, "dt_aprovacao_final", v_dt_aprovacao_final);
            clsUtil.EscreverAtributo(xw, "fg_envia_aprovacao", v_fg_envia_aprovacao);

            // Every row must hold the three columns created in the constructor, or the DataRow
            // indexer throws.
            for (int i = 0; i < v_documentos_selecionados.Rows.Count; i++)
            {
                xw.WriteStartElement("dado_documentos_selecionados");
                clsUtil.EscreverAtributo(xw, "cd_remessa_pagamento", v_documentos_selecionados.Rows[i]["cd_remessa_pagamento"]);
                clsUtil.EscreverAtributo(xw, "cd_conta_pagar", v_documentos_selecionados.Rows[i]["cd_conta_pagar"]);
                clsUtil.EscreverAtributo(xw, "cd_conta_pagar_parcela", v_documentos_selecionados.Rows[i]["cd_conta_pagar_parcela"]);
                xw.WriteEndElement();
            }


            //</dados_remessa_pagamento>
            xw.WriteEndElement();

            //Fecha as tags abertas
            xw.WriteEndElement();

            // Close flushes whatever the XmlTextWriter has buffered into sw, so calling ToString
            // before Close could return incomplete text.
            xw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Writes each liquidated document as attributes of its own dado_titulo_liquidado element.
        /// </summary>
        public string GerarXmlRetorno(System.Data.DataTable dtDocumentosLiquidados)
        {
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            //Inicia o Documento XML com a tag raiz
            xw.WriteStartElement("xml");

            //<dado_titulo_liquidado>
            xw.WriteStartElement("dado_titulo_liquidado");

            // One element is opened before the loop, and each row after the first closes the
            // previous one and opens a new one. Three rows therefore give three sibling elements,
            // while zero rows still give one empty element.
            for (int i = 0; i < dtDocumentosLiquidados.Rows.Count; i++)
            {
                if (i > 0)
                {
                    xw.WriteEndElement();
                    xw.WriteStartElement("dado_titulo_liquidado");
                }
                // Every value goes through ToString, so a DBNull cell is written as an empty
                // string. The table must contain nr_documento, dt_parcela, vlr_documento and
                // ds_ocorrencias, or the indexer throws.
                clsUtil.EscreverAtributo(xw, "nr_documento", dtDocumentosLiquidados.Rows[i]["nr_documento"].ToString());
                clsUtil.EscreverAtributo(xw, "dt_parcela", dtDocumentosLiquidados.Rows[i]["dt_parcela"].ToString());
                clsUtil.EscreverAtributo(xw, "vlr_documento", dtDocumentosLiquidados.Rows[i]["vlr_documento"].ToString());
                clsUtil.EscreverAtributo(xw, "ds_ocorrencias", dtDocumentosLiquidados.Rows[i]["ds_ocorrencias"].ToString());
                
            }
            //</dado_titulo_liquidado>
            xw.WriteEndElement();

            //Fecha as tags abertas
            xw.WriteEndElement();

            xw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// The bank code is compared as an exact three-character string, so "33" does not match
        /// "033". An unrecognized code returns the empty DataSet created here, with no tables, and
        /// callers need to check Tables.Count before reading.
        /// </summary>
        public DataSet GeraDadosRemessa(int codigoRemessa, int CodigoUsuario,string codigoBanco)
        {
            DataSet resultado = new DataSet();

            // Each branch sends the same two arguments, batch id then user id, and differs only in
            // which data procedure it runs.
            if (codigoBanco == "033")
            {
                resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_dados_remessa, MinValueToNull(new object[] { codigoRemessa, CodigoUsuario}));
            }
            else if (codigoBanco == "001")
            {
                resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_dados_remessa_bb, MinValueToNull(new object[] { codigoRemessa, CodigoUsuario }));
            }else if (codigoBanco == "237") {
                resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_dados_remessa_bradesco, MinValueToNull(new object[] { codigoRemessa, CodigoUsuario }));
            }else if (codigoBanco == "341") {
                resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_dados_remessa_itau, MinValueToNull(new object[] { codigoRemessa, CodigoUsuario }));
            }else if (codigoBanco == "208"){
                resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_dados_remessa_btg, MinValueToNull(new object[] { codigoRemessa, CodigoUsuario }));
            }else if (codigoBanco == "077"){
                resultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_dados_remessa_inter, MinValueToNull(new object[] { codigoRemessa, CodigoUsuario }));
            }


            return resultado;
        }

        /// <summary>
        /// Returns the first column of the first row of the first table. A result with no rows
        /// throws IndexOutOfRangeException, and a DBNull value throws InvalidCastException from
        /// Convert.ToInt32.
        /// </summary>
        public int ValidaDocumentoCompetencia(int codigoContaPagar)
        {
            int resultado = 0;
            resultado=Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_valida_documento, MinValueToNull(new object[] { codigoContaPagar }))
                .Tables[0].Rows[0][0]);

            return resultado;
        }

        #endregion
    }
}
