/*
 * Holds one question-history record in memory and moves it to and from the database through stored
 * procedures reached with SqlHelper and the inherited connection string. Inserir and Alterar send
 * the record as a single XML string built by GerarXml, plus the user code. Pesquisar, Carregar and
 * Excluir pass their arguments directly. Each procedure's arguments go through the inherited
 * MinValueToNull first. A new object starts with Int32.MinValue in every integer field, empty
 * strings in every text field and FgAtivo true, and Carregar overwrites these only when the lookup
 * returns a row.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.Paginas;
using lormero.AcessoDados;
using lormero.Negocio;

namespace lormero.Negocio
{
    public class clsPerguntaHistorico : clsBase
    {
        #region Atributos

        private Int32 v_cd_pergunta_historico;
        private Int32 v_cd_pergunta;
        private Boolean v_fg_ativo;
        private Int32 v_cd_versao;
        private Int32 v_ind_tipo_resposta;
        private String v_ds_pergunta_historico;
        private Int32 v_cd_categoria;
        /// <summary>
        /// Filled by Carregar but never written by GerarXml, so a value set through
        /// DescricaoCategoria is not sent by Inserir or Alterar.
        /// </summary>
        private String v_ds_categoria;

		#endregion Atributos

		#region Propriedades
		public Int32 CdPerguntaHistorico
		{
			get
			{
				return v_cd_pergunta_historico;
			}
			set
			{
				 v_cd_pergunta_historico = value;
			}
		}
		public Int32 CdPergunta
		{
			get
			{
				return v_cd_pergunta;
			}
			set
			{
				 v_cd_pergunta = value;
			}
		}
		public Boolean FgAtivo
		{
			get
			{
				return v_fg_ativo;
			}
			set
			{
				 v_fg_ativo = value;
			}
		}
		public Int32 CdVersao
		{
			get
			{
				return v_cd_versao;
			}
			set
			{
				 v_cd_versao = value;
			}
		}
		public Int32 IndTipoResposta
		{
			get
			{
				return v_ind_tipo_resposta;
			}
			set
			{
				 v_ind_tipo_resposta = value;
			}
		}
		public String DsPerguntaHistorico
		{
			get
			{
				return v_ds_pergunta_historico;
			}
			set
			{
				 v_ds_pergunta_historico = value;
			}
		}
		public Int32 CodigoCategoria
		{
			get
			{
				return v_cd_categoria;
			}
			set
			{
				v_cd_categoria = value;
			}
		}
		public String DescricaoCategoria
		{
			get
			{
				return v_ds_categoria;
			}
			set
			{
				v_ds_categoria = value;
			}
		}

		String v_ds_observacao;

		public String DsObservacao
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

		#endregion Propriedades

        #region Construtores

        // Construtor da classe
        public clsPerguntaHistorico()
        {
			// Inicializa os atributos da classe
			v_cd_pergunta_historico = Int32.MinValue;
			v_cd_pergunta = Int32.MinValue;
			// A new record is active unless FgAtivo is cleared before Inserir.
			v_fg_ativo = true;
			v_cd_versao = Int32.MinValue;
			v_ind_tipo_resposta = Int32.MinValue;
			v_ds_pergunta_historico = String.Empty;
			v_cd_categoria = Int32.MinValue;
			v_ds_categoria = String.Empty;
			v_ds_observacao = string.Empty;
        }
        #endregion Construtores

        #region Procedures

		/// <summary>
		/// Procedure names passed to SqlHelper; the arguments are positional, so their order in
		/// each call must match the procedure's parameter list.
		/// </summary>
		protected String c_pr_inclui = "pr_pergunta_historico_inclui";
		protected String c_pr_altera = "pr_pergunta_historico_altera";
		protected String c_pr_seleciona = "pr_pergunta_historico_seleciona";
		protected String c_pr_seleciona_paginada = "pr_pergunta_historico_seleciona_paginada";
		protected String c_pr_exclui = "pr_pergunta_historico_exclui";
        #endregion Procedures

        #region Funcoes
        /// <summary>
        /// Builds xml &gt; dados_pergunta_historico &gt; dado_pergunta_historico, with every field
        /// except the category description as an attribute of the innermost element. How each
        /// value, including Int32.MinValue, is written depends on clsUtil.EscreverAtributo.
        /// </summary>
        protected String GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");
                xw.WriteStartElement("dados_pergunta_historico");
                    xw.WriteStartElement("dado_pergunta_historico");
                        clsUtil.EscreverAtributo(xw, "cd_pergunta_historico", v_cd_pergunta_historico);
                        clsUtil.EscreverAtributo(xw, "cd_pergunta", v_cd_pergunta);
                        clsUtil.EscreverAtributo(xw, "fg_ativo", v_fg_ativo);
                        clsUtil.EscreverAtributo(xw, "cd_versao", v_cd_versao);
                        clsUtil.EscreverAtributo(xw, "ind_tipo_resposta", v_ind_tipo_resposta);
                        clsUtil.EscreverAtributo(xw, "ds_pergunta_historico", v_ds_pergunta_historico);
                        clsUtil.EscreverAtributo(xw, "cd_categoria", v_cd_categoria);
						clsUtil.EscreverAtributo(xw, "ds_observacao", v_ds_observacao);
                    xw.WriteEndElement();
                xw.WriteEndElement();
            xw.WriteEndElement();
            // Closing the writer flushes its buffered output into sw; reading sw before this could
            // return incomplete XML.
            xw.Close();
            return sw.ToString();
        }

        #endregion Funcoes

        #region Metodos 

        //Incluir
        public Int32 Inserir(Int32 codigoUsuario)
        {
			// The first column of the first row of the first table is returned as the result. If
			// the procedure returns no table or no row, the indexing throws instead of returning a
			// value.
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui,
				 MinValueToNull(GerarXml(), codigoUsuario));
			return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        public DataTable Pesquisar(int CodigoPergunta, 
								   int CodigoCategoriaPergunta, 
								   int indTipoResposta, 
								   string DsPerguntaHistorico, 
								   bool fgAplicativo, 
								   int pageNumber, 
								   int pageCount)
        {
            // Filters and paging values are sent in this fixed order, and only the first returned
            // table is kept.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, 
					MinValueToNull(CodigoPergunta, 
								   CodigoCategoriaPergunta, 
								   indTipoResposta, 
								   DsPerguntaHistorico, 
								   fgAplicativo, 
								   pageNumber, 
								   pageCount)).Tables[0];
        }

        //Alterar
        public void Alterar(Int32 CodigoUsuario)
        {
			// Sends the same XML as Inserir, including the current CdPerguntaHistorico, and
			// discards any result.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, 
				 MinValueToNull(GerarXml(), CodigoUsuario));
		}

        public void Carregar(Int32 CodigoPerguntaHistorico, bool fgAplicativo)
        {
			 // Only the first row of the first table is read, even if the procedure returns more.
			 DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(CodigoPerguntaHistorico, fgAplicativo)).Tables[0];
			 // With no matching row nothing changes. For example, on a freshly constructed object,
			 // CdPerguntaHistorico stays Int32.MinValue, and callers can check for that.
			 if (dt.Rows.Count > 0)
			 {
				v_cd_pergunta_historico = CarregaDataRowInt(dt.Rows[0], "cd_pergunta_historico");
				v_ds_pergunta_historico = CarregaDataRowString(dt.Rows[0], "ds_pergunta_historico");
				v_cd_pergunta = CarregaDataRowInt(dt.Rows[0], "cd_pergunta");
				v_fg_ativo = CarregaDataRowBoolean(dt.Rows[0], "fg_ativo");
				v_cd_versao = CarregaDataRowInt(dt.Rows[0], "cd_versao");
				v_ind_tipo_resposta = CarregaDataRowInt(dt.Rows[0], "ind_tipo_resposta");
				v_cd_categoria = CarregaDataRowInt(dt.Rows[0], "cd_categoria");
				v_ds_categoria = CarregaDataRowString(dt.Rows[0], "ds_categoria");
				v_ds_observacao = CarregaDataRowString(dt.Rows[0], "ds_observacao");
			 }
        }

        /// <summary>
        /// Uses only its parameters, not the object's fields, and leaves the in-memory values as
        /// they were after the delete.
        /// </summary>
        public void Excluir(Int32 CodigoPerguntaHistorico, Int32 CodigoUsuario)
        {
			 SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, 
				 MinValueToNull(CodigoPerguntaHistorico, CodigoUsuario));
        }
        
        #endregion Metodos
    }
}
