/*
 * Holds one customer-service request as private fields, turns those fields into an XML document
 * for the insert and update stored procedures, and fills them back from the selection procedure's
 * result sets. Most other methods are thin SqlHelper wrappers that call a named stored procedure
 * and return its first table or whole DataSet; most run against the inherited v_connectionstring,
 * some against a connection string the caller passes in, and one against the admin connection.
 * Integer and date fields start at Int32.MinValue or DateTime.MinValue and strings at empty, and
 * Carregar maps database nulls to those same values, so a loaded record can be written back
 * unchanged. GerarXml reads the fields at call time, so Carregar or the property setters must run
 * before Inserir or Alterar to send meaningful data. Two static helpers turn status and
 * analysis-result codes into display labels.
 */
using System;
using lormero.AcessoDados;
using System.Xml;
using System.Data;
using lormero.Negocio;
using System.Data.SqlClient;
using lormero.Negocio.Interfaces;
using System.IO;
using System.Linq;
using System.Data.Common;

namespace lormero.Negocio
{
	/// <summary>
	/// Relies on clsBase for v_connectionstring, v_connectionstring_admin and MinValueToNull, which
	/// every procedure call here uses, and implements IclsSAC so callers can work through the
	/// interface.
	/// </summary>
	public class clsSAC : clsBase, IclsSAC
	{
		#region Declarações
		// Local Variable(s)
		private int v_nr_sac_protocolo;
		/// <summary>
		/// User codes and dates of inclusion and alteration; Carregar maps a null alteration user
		/// or date to Int32.MinValue or DateTime.MinValue, while the inclusion values must be
		/// present.
		/// </summary>
		private int v_cd_usuario_inclusao;
		private int v_cd_usuario_alteracao;
		private DateTime v_dt_inclusao;
		private DateTime v_dt_alteracao;
		private DateTime v_dt_compra;
		private string v_ds_local_compra;
		private string v_nr_lote;
		private int v_cd_sac_motivo_contato;
		private int v_cd_sac_motivo_anvisa;
		private DateTime v_dt_contato;
		private string v_ds_relato_cliente;
		private int v_cd_cliente;
		private string v_ds_email_cliente;
		private string v_nr_telefone;
		private int v_cd_produto;
		private string v_nr_codigo_produto;
		private int v_cd_situacao;
		private int v_cd_resultado_analise;
		private int v_cd_representante;
		private int v_cd_usuario;
		private string v_ds_nome;
		private string v_ds_email_usuario;
		/// <summary>
		/// Kept as a string rather than a DateTime; Carregar copies the column with
		/// Convert.ToString and GerarXml writes the text as it is.
		/// </summary>
		private string v_dt_hora_atendimento;
		private string v_ds_situacao_encontrada;
		private string v_ds_orientacao_tecnica;
		private bool v_fg_excluido;
		private string v_ds_orientacao_interna;
		private string v_ds_orientacao_cliente;
		private DataTable v_dt_solicitacao_historico;
		/// <summary>
		/// Product rows written into the dados_produto element by GerarXml; every row must carry
		/// the columns cd_produto, nr_codigo_produto, ds_produto, nr_lote and dt_fabricacao, or the
		/// row indexer throws.
		/// </summary>
		private DataTable v_lista_produtos;
		private int v_nr_sac_codigo;
        private DateTime v_dt_envio_email;
		/// <summary>
		/// Protected rather than private so derived classes can read or set the received and sent
		/// file paths directly.
		/// </summary>
		protected string v_ds_caminho_arquivo_recebido;
		protected string v_ds_caminho_arquivo_enviado;
		/// <summary>
		/// This property and the ones after it pass values straight to and from their fields with
		/// no checks, so any marker value such as Int32.MinValue set here is sent as it stands by
		/// GerarXml.
		/// </summary>
		public int NumeroProtocolo
		{
			get
			{
				return v_nr_sac_protocolo;
			}
			set
			{
				v_nr_sac_protocolo = value;
			}
		}
		public int UsuarioInclusao
		{
			get
			{
				return v_cd_usuario_inclusao;
			}
			set
			{
				v_cd_usuario_inclusao = value;
			}
		}
		public int UsuarioAlteracao
		{
			get
			{
				return v_cd_usuario_alteracao;
			}
			set
			{
				v_cd_usuario_alteracao = value;
			}
		}
		public DateTime DataInclusao
		{
			get
			{
				return v_dt_inclusao;
			}
			set
			{
				v_dt_inclusao = value;
			}
		}
		public DateTime DataAlteracao
		{
			get
			{
				return v_dt_alteracao;
			}
			set
			{
				v_dt_alteracao = value;
			}
		}
		public DateTime DataCompra
		{
			get
			{
				return v_dt_compra;
			}
			set
			{
				v_dt_compra = value;
			}
		}
		public string LocalCompra
		{
			get
			{
				return v_ds_local_compra;
			}
			set
			{
                v_ds_local_compra = value;
			}
		}
		public string NumeroLote
		{
			get
			{
				return v_nr_lote;
			}
			set
			{
                v_nr_lote = value;
			}
		}
		public int MotivoContato
		{
			get
			{
				return v_cd_sac_motivo_contato;
			}
			set
			{
				v_cd_sac_motivo_contato = value;
			}
		}
		public int MotivoAnvisa
		{
			get
			{
				return v_cd_sac_motivo_anvisa;
			}
			set
			{
				v_cd_sac_motivo_anvisa = value;
			}
		}
		public DateTime DataContato
		{
			get
			{
				return v_dt_contato;
			}
			set
			{
				v_dt_contato = value;
			}
		}
		public string RelatoCliente
		{
			get
			{
				return v_ds_relato_cliente;
			}
			set
			{
				v_ds_relato_cliente = value;
			}
		}
		public int CodigoCliente
		{
			get
			{
				return v_cd_cliente;
			}
			set
			{
				v_cd_cliente = value;
			}
		}
		public string EmailCliente
		{
			get
			{
				return v_ds_email_cliente;
			}
			set
			{
				v_ds_email_cliente = value;
			}
		}
		public string NumeroTelefone
		{
			get
			{
				return v_nr_telefone;
			}
			set
			{
				v_nr_telefone = value;
			}
		}
		public int CodigoProduto
		{
			get
			{
				return v_cd_produto;
			}
			set
			{
				v_cd_produto = value;
			}
		}
		/// <summary>
		/// String product code, kept apart from the integer CodigoProduto; Carregar fills only this
		/// one from the result row.
		/// </summary>
		public string NrCodProduto
		{
			get
			{
				return v_nr_codigo_produto;
			}
			set
			{
				v_nr_codigo_produto = value;
			}
		}
		public int CodigoSituacao
		{
			get
			{
				return v_cd_situacao;
			}
			set
			{
				v_cd_situacao = value;
			}
		}
		public int ResultadoAnalise
		{
			get
			{
				return v_cd_resultado_analise;
			}
			set
			{
				v_cd_resultado_analise = value;
			}
		}
		public int CodigoUsuarioRepres
		{
			get
			{
				return v_cd_representante;
			}
			set
			{
				v_cd_representante = value;
			}
		}
		public int CodigoUsuarioTec
		{
			get
			{
				return v_cd_usuario;
			}
			set
			{
				v_cd_usuario = value;
			}
		}
		public string NomeUsuario
		{
			get
			{
				return v_ds_nome;
			}
			set
			{
				v_ds_nome = value;
			}
		}
		public string EmailUsuario
		{
			get
			{
				return v_ds_email_usuario;
			}
			set
			{
				v_ds_email_usuario = value;
			}
		}
		public string DataHoraAtendimento
		{
			get
			{
				return v_dt_hora_atendimento;
			}
			set
			{
				v_dt_hora_atendimento = value;
			}
		}
		public string SituacaoEncontrada
		{
			get
			{
				return v_ds_situacao_encontrada;
			}
			set
			{
				v_ds_situacao_encontrada = value;
			}
		}
		public string OrientacaoTecnica
		{
			get
			{
				return v_ds_orientacao_tecnica;
			}
			set
			{
				v_ds_orientacao_tecnica = value;
			}
		}
		public bool FgExcluido
		{
			get
			{
				return v_fg_excluido;
			}
			set
			{
				v_fg_excluido = value;
			}
		}
		public DataTable SolicitacaoHistorico
		{
			get
			{
				return v_dt_solicitacao_historico;
			}
			set
			{
				v_dt_solicitacao_historico = value;
			}
		}
		public string OrientacaoInterna
		{
			get
			{
				return v_ds_orientacao_interna;
			}
			set
			{
				v_ds_orientacao_interna = value;
			}
		}
		public string OrientacaoCliente
		{
			get
			{
				return v_ds_orientacao_cliente;
			}
			set
			{
				v_ds_orientacao_cliente = value;
			}
		}
		public DataTable ListaProdutos
		{
			get
			{
				return v_lista_produtos;
			}
			set
			{
				v_lista_produtos = value;
			}
		}
		public int NumeroCodigoSAC
		{
			get
			{
				return v_nr_sac_codigo;
			}
			set
			{
				v_nr_sac_codigo = value;
			}
        }
        public DateTime DataEnvioEmail
        {
            get
            {
                return v_dt_envio_email;
            }
            set
            {
                v_dt_envio_email = value;
            }
        }
		/// <summary>
		/// Despite the name, this returns and sets the received-file path field that GerarXml
		/// writes as ds_caminho_arquivo_recebido.
		/// </summary>
		public string NomeArquivoImagemRecebido
		{
			get
			{
				return v_ds_caminho_arquivo_recebido;
			}
			set
			{
				v_ds_caminho_arquivo_recebido = value;
			}
		}
		public string NomeArquivoImagemEnviado
		{
			get
			{
				return v_ds_caminho_arquivo_enviado;
			}
			set
			{
				v_ds_caminho_arquivo_enviado = value;
			}
		}
		#endregion
		#region Enderecos de Stored Procedures
		/// <summary>
		/// Procedure names are protected and not readonly, so a derived class can point any of
		/// these operations at a different stored procedure without overriding the method.
		/// </summary>
		protected string c_pr_inclui = "pr_sac_solicitacao_inclui";
		protected string c_pr_altera = "pr_sac_solicitacao_altera";
		protected string c_pr_seleciona = "pr_sac_solicitacao_seleciona";
		protected string c_pr_seleciona_tecnico = "pr_sac_solicitacao_seleciona_tecnico";
		protected string c_pr_seleciona_paginada = "pr_sac_solicitacao_seleciona_paginada";
        protected string c_pr_seleciona_paginada_historico = "pr_sac_solicitacao_historico_seleciona_paginada";
		protected string c_pr_exclui = "pr_sac_solicitacao_exclui";
		/// <summary>
		/// Read only by PesquisarStringConexao, which runs it on the admin connection rather than
		/// the per-company one.
		/// </summary>
		protected string c_pr_string_conexao_seleciona = "pr_sac_string_conexao_seleciona";
		protected string c_pr_lista_produto_seleciona = "pr_sac_lista_produto_seleciona";
		protected string c_pr_retorna_status_gravacao = "pr_sac_retorna_status_gravacao";
        protected string c_pr_usuario_padrao_seleciona = "pr_sac_usuario_padrao_seleciona";
        protected string c_pr_log_inclui = "pr_sac_log_inclui";
        protected string c_pr_atualiza_data_envio_email = "pr_sac_atualiza_data_envio_email";
        protected string c_pr_historico_inclui = "pr_sac_solicitacao_historico_inclui";
        protected string c_pr_log_emails_nao_identificados_inclui = "pr_sac_email_nao_identificado_inclui";
        protected string c_pr_pesquisa_lojas_cidade = "pr_sac_lojas_seleciona";
		#endregion
        #region Construtores
		/// <summary>
		/// Sets every integer to Int32.MinValue, every date to DateTime.MinValue and every string
		/// to empty, the same values Carregar uses for database nulls; v_dt_hora_atendimento and
		/// v_dt_envio_email are not assigned, so they start as null and default(DateTime).
		/// </summary>
		public clsSAC()
		{
			v_nr_sac_protocolo = Int32.MinValue;
			v_cd_usuario_inclusao = Int32.MinValue;
			v_cd_usuario_alteracao = Int32.MinValue;
			v_dt_inclusao = DateTime.MinValue;
			v_dt_alteracao = DateTime.MinValue;
			v_dt_compra = DateTime.MinValue;
			v_ds_local_compra = String.Empty;
			v_nr_lote = String.Empty;
			v_cd_sac_motivo_contato = Int32.MinValue;
			v_cd_sac_motivo_anvisa = Int32.MinValue;
			v_dt_contato = DateTime.MinValue;
			v_ds_relato_cliente = String.Empty;
			v_cd_cliente = Int32.MinValue;
			v_ds_email_cliente = String.Empty;
			v_nr_telefone = String.Empty;
			v_cd_produto = Int32.MinValue;
			v_nr_codigo_produto = String.Empty;
			v_cd_situacao = Int32.MinValue;
			v_cd_resultado_analise = Int32.MinValue;
			v_cd_representante = Int32.MinValue;
			v_cd_usuario = Int32.MinValue;
			v_ds_nome = String.Empty;
			v_ds_email_usuario = String.Empty;
			v_ds_situacao_encontrada = String.Empty;
			v_ds_orientacao_tecnica = String.Empty;
			v_fg_excluido = false;
			v_ds_orientacao_interna = String.Empty;
			v_ds_orientacao_cliente = String.Empty;
			// Both tables start empty rather than null, so GerarXml on a fresh object still writes
			// an empty dados_produto element.
			v_dt_solicitacao_historico = new DataTable();
			v_lista_produtos = new DataTable();
			v_nr_sac_codigo = Int32.MinValue;
			v_ds_caminho_arquivo_recebido = String.Empty;
			v_ds_caminho_arquivo_enviado = String.Empty;
		}
        #region Métodos
        #region Inclusão
		/// <summary>
		/// Método que inclui uma nova solicitação de SAC no Banco
		/// </summary>
		/// <returns>Código da solicitação incluída</returns>
		virtual public int Inserir(int codigoUsuario)
		{
			// ExecuteScalar returns the first column of the first row the insert procedure yields;
			// Convert.ToInt32 turns a null result into 0, so 0 comes back when the procedure
			// returns no row, while a DBNull value throws.
			return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui,
                MinValueToNull(GerarXml(),
                codigoUsuario)));
		}
		/// <summary>
		/// Método que inclui uma nova solicitação de SAC no Banco
		/// </summary>
		/// <returns>Código da solicitação incluída</returns>
		public int Inserir(int codigoUsuario, bool retornaValor)
		{
			// Same insert as the scalar overload, but reads the cd_sac_solicitacao column from the
			// first row of the first table; an empty result throws on Rows[0] instead of returning
			// 0.
			return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui,
                MinValueToNull(GerarXml(),
                codigoUsuario)).Tables[0].Rows[0]["cd_sac_solicitacao"]);
		}
		virtual public DataTable Inserir(string stringConexao, string xml, string xmlOriginal)
		{
			// Runs the status procedure on the caller's connection string with the two XML strings
			// given, not with this object's fields, and returns its first table.
			return SqlHelper.ExecuteDataset(stringConexao, c_pr_retorna_status_gravacao,
                MinValueToNull(xml,
				xmlOriginal)).Tables[0];
        }
        /// <summary>
        /// Método que insere o histórico enviado no site
        /// </summary>
        virtual public void InserirHistoricoCliente(string stringConexao, int codigoUsuarioInclusao, int nrSacProtocolo, string mensagemCliente, int cdSituacao, string dsResultadoAnalise, string dsEmailCliente, string caminhoArquivoRecebido)
        {
            // Values go to the history procedure in this exact order, so the argument list must
            // follow the procedure's parameter order; the returned DataSet is discarded.
            SqlHelper.ExecuteDataset(stringConexao, c_pr_historico_inclui,
                            MinValueToNull(codigoUsuarioInclusao, nrSacProtocolo, mensagemCliente, cdSituacao, dsResultadoAnalise, dsEmailCliente, caminhoArquivoRecebido));
        }
        /// <summary>
        /// Grava a mensagem sobre o envio de uma solicitação
        /// </summary>
        virtual public void InserirLog(string stringConexao, string nomeEmpresa, int codigoEmpresa, DateTime dataRetorno, DateTime dataRetornoErp, int indicadorStatus, int protocoloSite, int protocoloErp, int codigoMotivoContato, string mensagemGravacao, int usuarioInclusao)
        {
            // Arguments are passed straight through without MinValueToNull, so a DateTime.MinValue
            // or Int32.MinValue given here reaches the log procedure as that value.
            SqlHelper.ExecuteDataset(stringConexao, c_pr_log_inclui, nomeEmpresa, codigoEmpresa, dataRetorno, dataRetornoErp, indicadorStatus, protocoloSite, protocoloErp, codigoMotivoContato, mensagemGravacao, usuarioInclusao);
        }
        /// <summary>
        /// Grava a mensagem no caso de email não identificado
        /// </summary>
        virtual public void InserirLogEmails(string stringConexao, string from, string to, string subject, string body)
        {
            // Stores the sender, recipient, subject and body of an email on the given connection;
            // as in InserirLog, nothing passes through MinValueToNull.
            SqlHelper.ExecuteDataset(stringConexao, c_pr_log_emails_nao_identificados_inclui, from, to, subject, body);
        }
        #endregion
        #region Alteração
        /// <summary>
		/// Método que altera uma solicitação de SAC no Banco
		/// </summary>
		public void Alterar(int codigoUsuario)
		{
			// Sends the XML of the current field values together with the acting user; no result
			// is read, so a failure shows only as an exception from SqlHelper.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera,
				MinValueToNull(GerarXml(),
				codigoUsuario));
		}
        public void ReenviaEmail(DateTime dataEnvio, int codigoHistorico)
		{
			// Only codigoHistorico is passed to the procedure that updates the email send date.
			SqlHelper.ExecuteDataset(v_connectionstring, c_pr_atualiza_data_envio_email, MinValueToNull(codigoHistorico));
		}
        #endregion
        #region Pesquisa Lojas por cidade ou cliente
        /// <summary>
        /// Retorna as lojas de um cliente
        /// </summary>
        virtual public DataTable PesquisaLojasCidade(int codigoCliente)
        {
            // Shares one procedure with the city overload: here the client code fills the first
            // slot and an empty string fills the city slot.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pesquisa_lojas_cidade, MinValueToNull(codigoCliente, String.Empty)).Tables[0];
        }
        /// <summary>
        /// Retorna as lojas de acordo com a cidade
        /// </summary>
        virtual public DataTable PesquisaLojasCidade(string dsCidade)
        {
            // Int32.MinValue in the client slot is the same value the class uses for an absent
            // integer, paired here with the city text.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pesquisa_lojas_cidade, MinValueToNull(Int32.MinValue, dsCidade)).Tables[0];
        }
        #endregion
        #region Gera Xml

        protected virtual string GerarXml()
        {
            // The StringWriter collects the text that the XmlTextWriter produces, and its contents
            // become the return value.
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            // Wraps the request in an xml root and a dados_solicitacao element, giving xml >
            // dados_solicitacao > dado_solicitacao, the element written by the public overload.
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_solicitacao");

            // Calls the public overload, so a derived class that overrides GerarXml(XmlWriter)
            // changes the XML sent by Inserir and Alterar.
            GerarXml(xmlWriter);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // Closing the writer flushes any buffered output into the StringWriter; reading the
            // string before this could return an incomplete document.
            xmlWriter.Close();

            return stringWriter.ToString();
        }
        /// <summary>
        /// Método que escreve os dados no xml
        /// </summary>
        /// <param name="writer"></param>
        virtual public void GerarXml(XmlWriter writer)
		{
			// Opens one dado_solicitacao element for the request; each field is then handed to
			// clsUtil.EscreverAtributo under its column-style name.
			writer.WriteStartElement("dado_solicitacao");
			// Only the inclusion and alteration user codes are written here, not the inclusion or
			// alteration dates.
			clsUtil.EscreverAtributo(writer, "nr_sac_protocolo", v_nr_sac_protocolo);
			clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao", v_cd_usuario_inclusao);
			clsUtil.EscreverAtributo(writer, "cd_usuario_alteracao", v_cd_usuario_alteracao);
			clsUtil.EscreverAtributo(writer, "dt_compra", v_dt_compra);
			clsUtil.EscreverAtributo(writer, "ds_local_compra", v_ds_local_compra);
			clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
			clsUtil.EscreverAtributo(writer, "cd_sac_motivo_contato", v_cd_sac_motivo_contato);
			clsUtil.EscreverAtributo(writer, "cd_sac_motivo_anvisa", v_cd_sac_motivo_anvisa);
			clsUtil.EscreverAtributo(writer, "dt_contato", v_dt_contato);
			clsUtil.EscreverAtributo(writer, "ds_relato_cliente", v_ds_relato_cliente);
			clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
			clsUtil.EscreverAtributo(writer, "ds_email_cliente", v_ds_email_cliente);
			clsUtil.EscreverAtributo(writer, "nr_telefone", v_nr_telefone);
			clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
			clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
			clsUtil.EscreverAtributo(writer, "cd_situacao", v_cd_situacao);
			clsUtil.EscreverAtributo(writer, "cd_resultado_analise", v_cd_resultado_analise);
			clsUtil.EscreverAtributo(writer, "cd_representante", v_cd_representante);
			clsUtil.EscreverAtributo(writer, "cd_usuario", v_cd_usuario);
			clsUtil.EscreverAtributo(writer, "ds_nome", v_ds_nome);
			clsUtil.EscreverAtributo(writer, "ds_email_usuario", v_ds_email_usuario);
			clsUtil.EscreverAtributo(writer, "dt_hora_atendimento", v_dt_hora_atendimento);
			clsUtil.EscreverAtributo(writer, "ds_situacao_encontrada", v_ds_situacao_encontrada);
			clsUtil.EscreverAtributo(writer, "ds_orientacao_tecnica", v_ds_orientacao_tecnica);
			clsUtil.EscreverAtributo(writer, "fg_excluido", v_fg_excluido);
			clsUtil.EscreverAtributo(writer, "ds_orientacao_interna", v_ds_orientacao_interna);
			clsUtil.EscreverAtributo(writer, "ds_orientacao_cliente", v_ds_orientacao_cliente);
			clsUtil.EscreverAtributo(writer, "nr_sac_codigo", v_nr_sac_codigo);
			clsUtil.EscreverAtributo(writer, "dt_envio_email", v_dt_envio_email);
			clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo_recebido", v_ds_caminho_arquivo_recebido);
			clsUtil.EscreverAtributo(writer, "ds_caminho_arquivo_enviado", v_ds_caminho_arquivo_enviado);
			// A null product table drops the dados_produto element entirely, while an empty one
			// writes the element with no children.
			if (v_lista_produtos != null)
			{
				writer.WriteStartElement("dados_produto");
				// One dado_produto element per row, in table order.
				for (int i = 0; i < v_lista_produtos.Rows.Count; i++)
				{
					writer.WriteStartElement("dado_produto");
					// Convert.ToInt32 throws on a DBNull cd_produto, so every product row needs a
					// product code.
					clsUtil.EscreverAtributo(writer, "cd_produto", Convert.ToInt32(v_lista_produtos.Rows[i]["cd_produto"]));
					clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_lista_produtos.Rows[i]["nr_codigo_produto"]);
					clsUtil.EscreverAtributo(writer, "ds_produto", v_lista_produtos.Rows[i]["ds_produto"].ToString());
					clsUtil.EscreverAtributo(writer, "nr_lote", v_lista_produtos.Rows[i]["nr_lote"].ToString());
					// A null dt_fabricacao is written as DateTime.MinValue, the same marker the
					// class uses for missing dates elsewhere.
					clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_lista_produtos.Rows[i]["dt_fabricacao"] == DBNull.Value? DateTime.MinValue : Convert.ToDateTime(v_lista_produtos.Rows[i]["dt_fabricacao"]));
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			// Closes dado_solicitacao; the outer two elements are closed by the caller.
			writer.WriteEndElement();
		}
		#endregion
		/// <summary>
		/// Método que exclui uma solicitação de SAC no Banco
		/// </summary>
		public void Excluir(int codigoProduto, int codigoUsuario)
		{
			// The product code and user code are passed to the delete procedure in that order;
			// nothing is returned.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
				MinValueToNull(
				codigoProduto,
				codigoUsuario));
        }
        #region Seleções
        virtual public DataTable Pesquisar(int nroProtocolo)
		{
			// Returns only the first table of the selection procedure; PesquisarCliente,
			// PesquisarHistorico(int) and Carregar read tables 1, 2 and 3 from the same call.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
				MinValueToNull(nroProtocolo)).Tables[0];
		}
		virtual public DataSet Pesquisar(int nroProtocolo, string stringConexao)
		{
			// Same procedure as the single-table overload, but on the caller's connection string
			// and returning the whole DataSet with all its tables.
			return SqlHelper.ExecuteDataset(stringConexao, c_pr_seleciona,
				MinValueToNull(nroProtocolo));
		}
		/// <summary>
		/// Método que seleciona as solicitações de SAC cadastradas no banco passando os parametros de paginação
		/// </summary>
		/// <param name="dtDe">Data de Inicio da pesquisa</param>
		/// <param name="dtAte">Data final da pesquisa</param>
		/// <param name="codigoMotivoContato">Código do Motivo</param>
		/// <param name="codigoMotivoAnvisa">Código do Motivo Anvisa</param>
		/// <param name="codigoCliente">Código do Cliente</param>
		/// <param name="codigoProduto">Código do Pproduto</param>
		/// <param name="nroProtocolo">Nro de solicitação</param>
		/// <param name="dsLote">Nr do lote</param>
		/// <param name="dsRegiao">Região</param>
		/// <param name="codigoSituacao">Código da situação</param>
		/// <param name="codigoResultadoAnalise">Código de Resultado</param>
		/// <param name="pageNumber">Página</param>
		/// <param name="pageSize">Tamanho da página</param>
		/// <param name="strSortExpression">Campo da ordenação</param>
		/// <returns>DataSet com as solicitações cadastradas no Banco</returns>
		virtual public DataSet Pesquisar(DateTime dtDe, DateTime dtAte, int codigoMotivoContato, int codigoMotivoAnvisa, int codigoCliente, string codigoProduto, int nroProtocolo, string dsLote, string dsRegiao, int codigoSituacao, int codigoResultadoAnalise, int pageNumber, int pageSize, string strSortExpression)
		{
			// Calls the same paginated procedure as the longer overload, putting null in the email
			// and telephone slots so the argument positions still line up with the procedure's
			// parameters.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
				MinValueToNull(dtDe, dtAte, codigoMotivoContato, codigoMotivoAnvisa, codigoCliente,
				codigoProduto, nroProtocolo, dsLote, dsRegiao, codigoSituacao,
				codigoResultadoAnalise, null, null, pageNumber, pageSize, strSortExpression));
		}
		/// <summary>
		/// Método que seleciona as solicitações de SAC cadastradas no banco passando os parametros de paginação
		/// </summary>
		/// <param name="dtDe">Data de Inicio da pesquisa</param>
		/// <param name="dtAte">Data final da pesquisa</param>
		/// <param name="codigoMotivoContato">Código do Motivo</param>
		/// <param name="codigoMotivoAnvisa">Código do Motivo Anvisa</param>
		/// <param name="codigoCliente">Código do Cliente</param>
		/// <param name="codigoProduto">Código do Pproduto</param>
		/// <param name="nroProtocolo">Nro de solicitação</param>
		/// <param name="dsLote">Nr do lote</param>
		/// <param name="dsRegiao">Região</param>
		/// <param name="codigoSituacao">Código da situação</param>
		/// <param name="codigoResultadoAnalise">Código de Resultado</param>
		/// <param name="dsEmail">Email do cliente</param>
		/// <param name="dsTelefone">Telefone do cliente</param>
		/// <param name="pageNumber">Página</param>
		/// <param name="pageSize">Tamanho da página</param>
		/// <param name="strSortExpression">Campo da ordenação</param>
		/// <returns>DataSet com as solicitações cadastradas no Banco</returns>
		virtual public DataSet Pesquisar(DateTime dtDe, DateTime dtAte, int codigoMotivoContato, int codigoMotivoAnvisa, int codigoCliente, string codigoProduto, int nroProtocolo, string dsLote, string dsRegiao, int codigoSituacao, int codigoResultadoAnalise, string dsEmail, string dsTelefone, int pageNumber, int pageSize, string strSortExpression)
		{
			// Sixteen values in fixed order: dates, motive codes, client, product, protocol, lot,
			// region, status, analysis result, email, telephone, then page number, page size and
			// sort expression.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
				MinValueToNull(dtDe, dtAte, codigoMotivoContato, codigoMotivoAnvisa, codigoCliente,
				codigoProduto, nroProtocolo, dsLote, dsRegiao, codigoSituacao,
				codigoResultadoAnalise, dsEmail, dsTelefone, pageNumber, pageSize, strSortExpression));
		}
		/// <summary>
		/// Selecionar a lista de produtos cadastrada no site
		/// </summary>
		virtual public DataTable PesquisarListaProdutos(string stringConexao)
		{
            // Runs the procedure with no parameters through the command-type overload and returns
            // its first table.
            return SqlHelper.ExecuteDataset(stringConexao, CommandType.StoredProcedure, c_pr_lista_produto_seleciona, (SqlParameter[])null).Tables[0];
		}
		virtual public DataTable PesquisarStringConexao(int codigoEmpresa)
		{
            SqlParameter[] p;

            // Builds the parameter by hand instead of using MinValueToNull, so an Int32.MinValue
            // company code is sent as that number rather than as a marker.
            p = new SqlParameter[1];
            p[0] = new SqlParameter("@cd_empresa",SqlDbType.Int);
            p[0].Value = codigoEmpresa;

            // Uses the admin connection from clsBase, so the lookup works before any company
            // connection string is known.
            return SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin, CommandType.StoredProcedure, c_pr_string_conexao_seleciona, p).Tables[0];
		}
		virtual public DataSet PesquisarHistorico(int nroProtocolo, int pageNumber, int pageSize, string strSortExpression)
		{
			// Paginated history of one protocol, passing the page number, page size and sort text
			// in the procedure's parameter order.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada_historico,
				MinValueToNull(nroProtocolo, pageNumber, pageSize, strSortExpression));
		}
		/// <summary>
		/// Método que seleciona a solicitação feita pelo cliente ou representante
		/// </summary>
		/// <returns>DataTable com todas as solicitações feitas</returns>
		virtual public DataTable PesquisarTecnico(int codUsuario, DateTime dt_de, DateTime dt_ate)
		{
			// Filters the requests by user code and a date range; the three values go in that
			// order.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_tecnico,
				MinValueToNull(codUsuario, dt_de, dt_ate)).Tables[0];
        }
        virtual public DataTable PesquisarCliente(int nroProtocolo)
        {
            // Table 1 of the selection procedure's result; the procedure must return at least two
            // tables or Tables[1] throws.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(nroProtocolo)).Tables[1];
        }
        virtual public DataTable PesquisarHistorico(int nroProtocolo)
        {
            // Table 2 of the same result set, so the procedure must return at least three tables
            // for this call.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(nroProtocolo)).Tables[2];
        }
		/// <summary>
		/// Selecionar os dados do usuário que será iniciado no portal se o usuario que enviou o email for o proprio cliente
		/// </summary>
		virtual public DataTable PesquisarUsuarioPadrao(string stringConexao)
		{
            // No parameters; returns the first table from the caller's connection string.
            return SqlHelper.ExecuteDataset(stringConexao, CommandType.StoredProcedure, c_pr_usuario_padrao_seleciona, (SqlParameter[])null).Tables[0];
		}
		virtual public void Carregar(int nrSacProtocolo)
		{
			DataSet ds;
			// One call fetches all tables for the protocol: table 0 holds the request row and
			// table 3 the product list.
			ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(nrSacProtocolo));
			v_nr_sac_protocolo = nrSacProtocolo;
			// Rows[0] throws when the protocol does not exist; columns read without a DBNull
			// check, here and for motive, client, status, analysis result and fg_excluido, throw
			// InvalidCastException if the database returns null.
			v_cd_usuario_inclusao = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario_inclusao"]);
			// Null columns become Int32.MinValue, DateTime.MinValue or empty strings, matching the
			// constructor so GerarXml writes the same markers as for a new object.
			v_cd_usuario_alteracao = ds.Tables[0].Rows[0]["cd_usuario_alteracao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario_alteracao"]);
			// The value is turned into text and parsed back, so the parse follows the current
			// culture's date format.
			v_dt_inclusao = Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"].ToString());
			v_dt_alteracao = ds.Tables[0].Rows[0]["dt_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_alteracao"]);
			v_dt_compra = ds.Tables[0].Rows[0]["dt_compra"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_compra"]);
			v_ds_local_compra = ds.Tables[0].Rows[0]["ds_local_compra"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_local_compra"].ToString();
			v_cd_sac_motivo_contato = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_sac_motivo_contato"]);
			v_cd_sac_motivo_anvisa = ds.Tables[0].Rows[0]["cd_sac_motivo_anvisa"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_sac_motivo_anvisa"]);
			v_dt_contato = Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_contato"].ToString());
			v_ds_relato_cliente = ds.Tables[0].Rows[0]["ds_relato_cliente"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_relato_cliente"].ToString();
			v_cd_cliente = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
			v_ds_email_cliente = ds.Tables[0].Rows[0]["ds_email_cliente"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_email_cliente"].ToString();
			v_nr_telefone = ds.Tables[0].Rows[0]["nr_telefone"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_telefone"].ToString();
			// Only the string product code is read; v_cd_produto, v_nr_lote, the two orientation
			// texts and v_dt_envio_email are not set here and keep whatever values they held
			// before the call.
			v_nr_codigo_produto = ds.Tables[0].Rows[0]["nr_codigo_produto"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_codigo_produto"].ToString();
			v_cd_situacao = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_situacao"]);
			v_cd_resultado_analise = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_resultado_analise"]);
			v_cd_representante = ds.Tables[0].Rows[0]["cd_representante"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_representante"]);
			v_cd_usuario = ds.Tables[0].Rows[0]["cd_usuario"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario"]);
			v_ds_nome = ds.Tables[0].Rows[0]["ds_nome"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_nome"].ToString();
			v_ds_email_usuario = ds.Tables[0].Rows[0]["ds_email_usuario"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_email_usuario"].ToString();
			v_dt_hora_atendimento = ds.Tables[0].Rows[0]["dt_hora_atendimento"] == DBNull.Value ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["dt_hora_atendimento"]);
			v_ds_situacao_encontrada = ds.Tables[0].Rows[0]["ds_situacao_encontrada"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_situacao_encontrada"].ToString();
			v_ds_orientacao_tecnica = ds.Tables[0].Rows[0]["ds_orientacao_tecnica"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_orientacao_tecnica"].ToString();
			v_fg_excluido = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_excluido"]);
			v_nr_sac_codigo = ds.Tables[0].Rows[0]["nr_sac_codigo"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_sac_codigo"]);
			v_ds_caminho_arquivo_recebido = ds.Tables[0].Rows[0]["ds_caminho_arquivo_recebido"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_caminho_arquivo_recebido"].ToString();
			v_ds_caminho_arquivo_enviado = ds.Tables[0].Rows[0]["ds_caminho_arquivo_enviado"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_caminho_arquivo_enviado"].ToString();
			// The product list is replaced only when table 3 has rows; with zero rows the previous
			// ListaProdutos stays, so reusing an object for another protocol can carry over its
			// products.
			if (ds.Tables[3].Rows.Count > 0)
			{
				this.v_lista_produtos = ds.Tables[3];
			}
			// The DataSet is disposed after its tables have been read; v_lista_produtos still
			// refers to table 3 taken from it.
			ds.Dispose();
		}
        #endregion
        #endregion
        #region Métodos Gerais

		static public string RetornarSituacao(int cd_situacao)
		{
			// Index is the status code: for example 2 gives "Análise Lab." and 4 gives "Troca".
			string[] lista_tabela = new string[7];
            string ds_nome_tabela = "";
			lista_tabela[0] = "Aberto";
            lista_tabela[1] = "Em Orientação";
            lista_tabela[2] = "Análise Lab.";
			lista_tabela[3] = "Enc. Técnica";
			lista_tabela[4] = "Troca";
            lista_tabela[5] = "AbertoResolvido";
			// Negative codes and codes of 7 or more fail the range check and return the empty
			// string set above.
			if (cd_situacao >= 0 && cd_situacao < lista_tabela.Length)
			{
				ds_nome_tabela = lista_tabela[cd_situacao];
			}
			return ds_nome_tabela;
		}
		static public string RetornarResultadoAnalise(int cd_resultado_analise)
		{
			// Analysis-result codes 0, 1 and 2 map to these three labels in order.
			string[] lista_tabela = new string[3];
			string ds_nome_tabela = "";
			lista_tabela[0] = "Não necessário";
			lista_tabela[1] = "Sem problemas";
			lista_tabela[2] = "Problema Encontrado";
			// Any code outside 0 to 2, such as the Int32.MinValue a new object holds, returns an
			// empty string.
			if (cd_resultado_analise >= 0 && cd_resultado_analise < lista_tabela.Length)
			{
				ds_nome_tabela = lista_tabela[cd_resultado_analise];
			}
			return ds_nome_tabela;
		}
		#endregion
		#endregion
	}
}
