/*
 * Holds one label service type record and moves it between memory and the database through named
 * stored procedures run with SqlHelper. Inserir, Alterar and GravarArquivoCorreios serialize the
 * whole instance with GerarXml into one XML string and send it with the user code, so every field
 * set on the object travels together. Excluir and the queries send plain keys or filters instead.
 * Carregar fills only the six core label fields from the first row of the first table. The postal
 * tracking fields and CodigoPostagemVipp keep whatever they held before. The connection strings
 * and the MinValueToNull and CarregaDataRow helpers come from the base class clsBase.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using System.Xml.Serialization;

namespace lormero.Negocio
{
	public class clsTipoServicoEtiqueta:clsBase
	{
		/// <summary>
		/// Each constant is passed to SqlHelper as the command text, so it must match the database
		/// procedure name exactly.
		/// </summary>
		private const string c_pr_inclui		            = "pr_tipo_servico_etiqueta_inclui";
		private const string c_pr_altera		            = "pr_tipo_servico_etiqueta_altera";
		private const string c_pr_exclui		            = "pr_tipo_servico_etiqueta_exclui";
		private const string c_pr_seleciona	            = "pr_tipo_servico_etiqueta_seleciona";
		private const string c_pr_seleciona_paginada      = "pr_tipo_servico_etiqueta_seleciona_paginada";
        private const string c_pr_grava_arquivo_correios  = "pr_gravar_carga_arquivos_correios";
        private const string c_pr_seleciona_empresas_servico_integracao  = "pr_seleciona_empresas_servico_integracao_postagem";
        

		/// <summary>
		/// int.MinValue marks a key that has not been assigned; GerarXml writes it as is until
		/// Carregar or the setter replaces it.
		/// </summary>
		private int     v_cd_tipo_servico_etiqueta    = int.MinValue;
		private string  v_ds_tipo_servico_etiqueta    = string.Empty;
		private string  v_nr_codigo_tipo_servico_etiqueta = string.Empty;
		private string  v_nr_faixa_inicial            = string.Empty;
		private string  v_nr_faixa_final              = string.Empty;
		/// <summary>
		/// Nulo equals int.MinValue, the same unset sentinel the integer key uses.
		/// </summary>
		private TipoServico v_ind_tipo_servico            = TipoServico.Nulo;
        private decimal v_vlr_postagem_correios       = 0;
        /// <summary>
        /// This field has no initializer, but default(DateTime) equals DateTime.MinValue, so all
        /// three dates start with the same value.
        /// </summary>
        private DateTime v_dt_evento_correios;
        private string v_nr_prazo_correios            = string.Empty;
        private string v_status_postagem_correios     = string.Empty;       
        private string v_nr_objeto                      = string.Empty;
        private string v_ds_evento_correios              = string.Empty;
        private DateTime v_dt_entrega_correios          = DateTime.MinValue;
        private DateTime v_dt_postagem_correios         = DateTime.MinValue;

        private string v_nr_codigo_postagem_vipp        = string.Empty;

        /// <summary>
        /// Members are stored as integers: GerarXml writes Convert.ToInt32 of the member and
        /// Carregar casts the column back, so renumbering them changes the meaning of stored rows.
        /// </summary>
        public enum TipoServico : int
        {
            Sedex = 0,
            eSedex = 1,
            Pac = 2,
            Sedex10 = 3,
            Nulo = int.MinValue
        }

		#region Properties
        public string CodigoPostagemVipp
        {
            get { return v_nr_codigo_postagem_vipp; }
            set { v_nr_codigo_postagem_vipp = value; }
        }
		public int CodigoTipoServicoEtiqueta
		{
			get { return v_cd_tipo_servico_etiqueta; }
			set { v_cd_tipo_servico_etiqueta = value; }
		}
		public string DescricaoTipoServicoEtiqueta
		{
			get { return v_ds_tipo_servico_etiqueta; }
			set { v_ds_tipo_servico_etiqueta = value; } 
		}
		public string NumeroTipoServicoEtiqueta
		{
			get { return v_nr_codigo_tipo_servico_etiqueta; }
			set { v_nr_codigo_tipo_servico_etiqueta = value; } 
		}
		public string NumeroFaixaInicial
		{
			get { return v_nr_faixa_inicial; }
			set { v_nr_faixa_inicial = value; } 
		}
		public string NumeroFaixaFinal
		{
			get { return v_nr_faixa_final; }
			set { v_nr_faixa_final = value; } 
		}
		public TipoServico TipoServicoPostagem
		{
			get { return v_ind_tipo_servico; }
			set { v_ind_tipo_servico = value; } 
		}              
        public decimal ValorPostagemCorreios
        {
            get { return v_vlr_postagem_correios; }
            set { v_vlr_postagem_correios = value; }
        }
        public DateTime DataEventoCorreios
        {
            get { return v_dt_evento_correios; }
            set { v_dt_evento_correios = value; }
        }       
        public string NrPrazoCorreios
        {
            get { return v_nr_prazo_correios; }
            set { v_nr_prazo_correios = value; }
        }
        public string StatusPostagem
        {
            get { return v_status_postagem_correios; }
            set { v_status_postagem_correios = value; }
        }        
        public string NrObjeto
        {
            get { return v_nr_objeto; }
            set { v_nr_objeto = value; }
        }
        public string DescricaoEventoCorreios
        {
            get { return v_ds_evento_correios; }
            set { v_ds_evento_correios = value; }
        }
        public DateTime DataEntregaCorreios
        {
            get { return v_dt_entrega_correios; }
            set { v_dt_entrega_correios = value; }
        }
        public DateTime DataPostagemCorreios
        {
            get { return v_dt_postagem_correios; }
            set { v_dt_postagem_correios = value; }
        }
		#endregion

        /// <summary>
        /// Sends the same XML as Inserir and Alterar, so the tracking fields (value, dates, object
        /// number, status, event text) must be set before the call; it runs as a non-query and
        /// returns nothing.
        /// </summary>
        public void GravarArquivoCorreios(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_grava_arquivo_correios, MinValueToNull(GerarXml(),
                                                                                                                  codigoUsuario));
        }
        /// <summary>
        /// ExecuteDataset's result is discarded, so no key or value returned by the procedure is
        /// copied back into this instance.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(),
                                                                                                                  codigoUsuario));
        }

        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// The key comes from the parameter, not from the loaded field, so this works on an
        /// instance that was never loaded.
        /// </summary>
        public void Excluir(int codigoTipoServicoEtiqueta, int codigoUsuarioAlteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoTipoServicoEtiqueta, codigoUsuarioAlteracao));
        }

        /// <summary>
        /// The four arguments go to the paginated procedure by position in the order written, so
        /// reordering them changes which parameter receives which value.
        /// </summary>
        public DataSet Pesquisar(string descricaoDoServicoPesquisa, int pageCout, int page, string strSortExpression)
        {
        
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(descricaoDoServicoPesquisa, pageCout, page, strSortExpression));
        }

        /// <summary>
        /// Returns the raw DataSet without filling fields; Carregar(int) calls the same procedure
        /// and then loads the instance from the result.
        /// </summary>
        public virtual DataSet Pesquisar(int codigoServico)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoServico));
        }

        public DataTable PesquisarEmpresasIntegracao()
        {
            DataSet ds;
            // Uses the admin connection string and passes no parameters, unlike every other call
            // here.
            ds = SqlHelper.ExecuteDataset(v_connectionstring_admin, c_pr_seleciona_empresas_servico_integracao);

            // Only the first result table is returned; if the procedure returns no tables,
            // Tables[0] throws.
            return ds.Tables[0];
 
        }

        public void Carregar(int codigoTipoServicoEtiqueta)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoTipoServicoEtiqueta));
            // If no row matches the key, the Rows[0] access in Carregar(DataSet) throws
            // IndexOutOfRangeException.
            Carregar(ds);
        }

        public void Carregar(DataSet ds)
        {     
            // Every read uses row 0 of table 0; further rows are ignored.
            v_cd_tipo_servico_etiqueta                = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_servico_etiqueta");
            v_ds_tipo_servico_etiqueta                = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_servico_etiqueta");
            v_nr_codigo_tipo_servico_etiqueta    = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_tipo_servico_etiqueta");
            v_nr_faixa_inicial                   = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_faixa_inicial");
            v_nr_faixa_final                     = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_faixa_final");
            // The cast accepts any integer, so a stored value other than 0 to 3 or int.MinValue
            // produces an enum value with no named member.
            v_ind_tipo_servico                    = (TipoServico)CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_servico");           

        }

		/// <summary>
		/// Builds a three-level xml, dados_etiqueta, dado_etiqueta nesting. Each field is passed to
		/// clsUtil.EscreverAtributo on the innermost element under the name given as its second
		/// argument.
		/// </summary>
		protected virtual string GerarXml()
		{
			StringWriter stringWriter = new StringWriter();
			XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

			xmlWriter.WriteStartElement("xml");
			xmlWriter.WriteStartElement("dados_etiqueta");
			xmlWriter.WriteStartElement("dado_etiqueta");

			clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_servico_etiqueta"	, v_cd_tipo_servico_etiqueta); 
			clsUtil.EscreverAtributo(xmlWriter, "ds_tipo_servico_etiqueta"	, v_ds_tipo_servico_etiqueta);
            clsUtil.EscreverAtributo(xmlWriter, "nr_codigo_tipo_servico_etiqueta", v_nr_codigo_tipo_servico_etiqueta);
			clsUtil.EscreverAtributo(xmlWriter, "nr_faixa_inicial"	        , v_nr_faixa_inicial);
			clsUtil.EscreverAtributo(xmlWriter, "nr_faixa_final"	            , v_nr_faixa_final);
			// The enum is converted to its integer so the XML carries a number, matching the
			// integer cast in Carregar.
			clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_servico"	        , Convert.ToInt32(v_ind_tipo_servico)); 
            clsUtil.EscreverAtributo(xmlWriter, "vlr_postagem_correios", v_vlr_postagem_correios);
            clsUtil.EscreverAtributo(xmlWriter, "dt_evento_correios", v_dt_evento_correios);
            clsUtil.EscreverAtributo(xmlWriter, "nr_prazo_correios", v_nr_prazo_correios);
            clsUtil.EscreverAtributo(xmlWriter, "nr_objeto", v_nr_objeto);
            clsUtil.EscreverAtributo(xmlWriter, "status_postagem_correios", v_status_postagem_correios);
            clsUtil.EscreverAtributo(xmlWriter, "ds_evento_correios", v_ds_evento_correios);
            clsUtil.EscreverAtributo(xmlWriter, "dt_entrega_correios", v_dt_entrega_correios);
            clsUtil.EscreverAtributo(xmlWriter, "dt_postagem_correios", v_dt_postagem_correios);
            clsUtil.EscreverAtributo(xmlWriter, "nr_codigo_postagem_vipp", v_nr_codigo_postagem_vipp);

            // The three WriteEndElement calls close dado_etiqueta, dados_etiqueta and xml in that
            // order. Close flushes the writer, so stringWriter holds the complete text before
            // ToString reads it.
            xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();
			xmlWriter.Close();

			return stringWriter.ToString();
		}


	}
}
