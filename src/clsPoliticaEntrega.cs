/*
 * Manages a delivery policy and its three child collections (regions, commercial models and
 * freights), stored through stored procedures whose names the constructor sets. Inserir,
 * InserirRetorno and Alterar send the whole object, children included, as one XML string plus the
 * user code. Carregar(int) runs the selection procedure and passes the result to
 * Carregar(DataSet), which expects four tables in this order: policy header, regions, commercial
 * models, freights. Each child row becomes an object keyed by its 1-based position. Pesquisar
 * returns the paged search result as a raw DataSet and does not fill the object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Xml;

namespace lormero.Negocio
{		
	[Serializable()]
	public class clsPoliticaEntrega : clsBase, IclsPoliticaEntrega
	{
		#region Atributos
		/// <summary>
		/// Primary key of the policy; InserirRetorno returns the value the insert procedure
		/// produces, but it does not store it back here.
		/// </summary>
		protected int v_cd_politica_entrega;
		protected string v_nr_codigo_politica_entrega;
		protected string v_ds_politica_entrega;
		protected int v_cd_transportadora;
		protected bool v_fg_frete;
		protected int v_nr_quantidade_dia_prazo_entrega;
		protected bool v_fg_ativo;
		protected int v_ind_tipo;

		/// <summary>
		/// Child collections keyed by 1-based row position when loaded. GerarXml enumerates them
		/// without a null check, so assigning null through their properties makes XML generation
		/// throw.
		/// </summary>
		protected Dictionary<int, clsPoliticaEntregaFrete> v_politica_entrega_frete;
		protected Dictionary<int, clsPoliticaEntregaModeloComercial> v_politica_entrega_modelo_comercial;
		protected Dictionary<int, clsPoliticaEntregaRegiao> v_politica_entrega_regiao;

		/// <summary>
		/// Procedimento para inserção do Política de entrega
		/// </summary>
		protected string c_pr_inclui = "";

		/// <summary>
		/// Procedimento para alteração do Política de entrega
		/// </summary>
		protected string c_pr_altera = "";

		/// <summary>
		/// Procedimento para exclusão do Política de entrega
		/// </summary>
		protected string c_pr_exclui = "";

		/// <summary>
		/// Procedimento para seleção do Política de entrega
		/// </summary>
		protected string c_pr_seleciona = "";

		/// <summary>
		/// Procedimento para seleção do Política de entrega paginada
		/// </summary>
		protected string c_pr_seleciona_paginada = "";

		#endregion

		#region Construtores

		public clsPoliticaEntrega()
		{
			this.v_cd_politica_entrega = int.MinValue;
			this.v_nr_codigo_politica_entrega = string.Empty;
			this.v_ds_politica_entrega = string.Empty;
			this.v_cd_transportadora = int.MinValue;
			this.v_fg_frete = false;
			this.v_nr_quantidade_dia_prazo_entrega = int.MinValue;
			// A new policy starts active, unlike the other flag, v_fg_frete, which starts false.
			this.v_fg_ativo = true;
			this.v_ind_tipo = int.MinValue;
			this.v_politica_entrega_frete = new Dictionary<int, clsPoliticaEntregaFrete>();
			this.v_politica_entrega_modelo_comercial = new Dictionary<int, clsPoliticaEntregaModeloComercial>();
			this.v_politica_entrega_regiao = new Dictionary<int, clsPoliticaEntregaRegiao>();

			// Procedure names are protected and writable, and they are set in the base constructor
			// body, so a derived class's constructor, which runs afterwards, can replace them.
			c_pr_inclui = "pr_politica_entrega_inclui";
			c_pr_altera = "pr_politica_entrega_altera";
			c_pr_exclui = "pr_politica_entrega_exclui";
			c_pr_seleciona = "pr_politica_entrega_seleciona";
			c_pr_seleciona_paginada = "pr_politica_entrega_seleciona_paginada";
		}

		#endregion
		#region Propriedades
 
		public int CodigoPoliticaEntrega
		{
			set { this.v_cd_politica_entrega = value; }
			get { return this.v_cd_politica_entrega; }
		}

		public string NumeroCodigoPoliticaEntrega
		{
			set { this.v_nr_codigo_politica_entrega = value; }
			get { return this.v_nr_codigo_politica_entrega; }
		}

		public string DescricaoPoliticaEntrega
		{
			set { this.v_ds_politica_entrega = value; }
			get { return this.v_ds_politica_entrega; }
		}

		public int CodigoTransportadora
		{
			set { this.v_cd_transportadora = value; }
			get { return this.v_cd_transportadora; }
		}

		public bool Frete
		{
			set { this.v_fg_frete = value; }
			get { return this.v_fg_frete; }
		}

		public int QuantidadeDiasPrazoEntrega
		{
			set { this.v_nr_quantidade_dia_prazo_entrega = value; }
			get { return this.v_nr_quantidade_dia_prazo_entrega; }
		}

		public bool Ativo
		{
			set { this.v_fg_ativo = value; }
			get { return this.v_fg_ativo; }
		}

		public Dictionary<int, clsPoliticaEntregaFrete> PoliticaEntregaFrete
		{
			set { this.v_politica_entrega_frete = value; }
			get { return this.v_politica_entrega_frete; }
		}

		public Dictionary<int, clsPoliticaEntregaModeloComercial> PoliticaEntregaModeloComercial
		{
			set { this.v_politica_entrega_modelo_comercial = value; }
			get { return this.v_politica_entrega_modelo_comercial; }
		}

		public Dictionary<int, clsPoliticaEntregaRegiao> PoliticaEntregaRegiao
		{
			set { this.v_politica_entrega_regiao = value; }
			get { return this.v_politica_entrega_regiao; }
		}

		public int Tipo
		{
			set { this.v_ind_tipo = value; }
			get { return this.v_ind_tipo; }
		}

		#endregion

		#region Metodos
		
		/// <summary>
		/// Método de inserção do Política de Entrega
		/// </summary>
		public virtual void Inserir(int codigoUsuario)
		{
			// Runs the insert procedure with the full XML document and the user code as positional
			// parameters, in that order.
			AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
				this.c_pr_inclui, MinValueToNull(new object[] {
													this.GerarXml(),
													codigoUsuario}));
		}

		/// <summary>
		/// Método de inserção do Política de Entrega
		/// </summary>
		public virtual int InserirRetorno(int codigoUsuario)
		{
			// Reads cd_politica_entrega from the first row of the first result table. An empty
			// result throws IndexOutOfRangeException, and a DBNull value makes Convert.ToInt32
			// throw InvalidCastException.
			return Convert.ToInt32(AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
				this.c_pr_inclui, MinValueToNull(new object[] {
													this.GerarXml(),
													codigoUsuario})).Tables[0].Rows[0]["cd_politica_entrega"]);
		}

		/// <summary>
		/// Método de alteração do Política de Entrega
		/// </summary>
		public void Alterar(int codigoUsuario)
		{
			// Sends the same XML as Inserir; the procedure receives cd_politica_entrega inside the
			// XML rather than as a separate parameter.
			AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
				this.c_pr_altera, MinValueToNull(new object[] {
													this.GerarXml(),
													codigoUsuario}));
		}

		/// <summary>
		/// Método de exclusão do Política de Entrega
		/// </summary>
		public void Excluir(int codigoPoliticaEntrega, int codigoUsuarioAlteracao)
		{
			// Uses the codes passed in, not this object's fields, so it does not matter what the
			// instance holds.
			AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
				this.c_pr_exclui, MinValueToNull(new object[] {
													codigoPoliticaEntrega,
													codigoUsuarioAlteracao}));

		}

		/// <summary>
		/// Método de carregamento do Política de Entrega
		/// </summary>
		public void Carregar(DataSet ds)
		{
			// Only the first row of table 0 is read; an empty table throws
			// IndexOutOfRangeException.
			this.v_cd_politica_entrega = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_politica_entrega");
			this.v_nr_codigo_politica_entrega = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_politica_entrega");
			this.v_ds_politica_entrega = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_politica_entrega");
			this.v_cd_transportadora = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_transportadora");
			this.v_fg_frete = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_frete");
			this.v_nr_quantidade_dia_prazo_entrega = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_dia_prazo_entrega");
			this.v_fg_ativo = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_ativo");
			this.v_ind_tipo = CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo");

			// Keys start at 1 (row 0 gets key 1). Dictionary.Add throws ArgumentException on a
			// duplicate key, so calling Carregar again on an object that already holds children
			// fails on key 1 unless the collections are cleared first.
			for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
			{
				DataRow drPoliticaEntregaRegiao = ds.Tables[1].Rows[i];
				clsPoliticaEntregaRegiao objPoliticaEntregaRegiao = new clsPoliticaEntregaRegiao();
				objPoliticaEntregaRegiao.Carregar(drPoliticaEntregaRegiao);
				this.v_politica_entrega_regiao.Add(i + 1, objPoliticaEntregaRegiao);
			}

			for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
			{
				DataRow drPoliticaEntregaModeloComercial = ds.Tables[2].Rows[i];
				clsPoliticaEntregaModeloComercial objPoliticaEntregaModeloComercial = new clsPoliticaEntregaModeloComercial();
				objPoliticaEntregaModeloComercial.Carregar(drPoliticaEntregaModeloComercial);
				this.v_politica_entrega_modelo_comercial.Add(i + 1, objPoliticaEntregaModeloComercial);
			}

			for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
			{
				DataRow drPoliticaEntregaFrete = ds.Tables[3].Rows[i];
				clsPoliticaEntregaFrete objPoliticaEntregaFrete = new clsPoliticaEntregaFrete();
				objPoliticaEntregaFrete.Carregar(drPoliticaEntregaFrete);
				this.v_politica_entrega_frete.Add(i + 1, objPoliticaEntregaFrete);
			}
		}
		
		/// <summary>
		/// Método de carregamento do Política de Entrega
		/// </summary>
		public void Carregar(int codigoPoliticaEntrega)
		{
			// The procedure's result must have the four tables Carregar(DataSet) indexes, even if
			// the child tables are empty.
			DataSet ds = AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
				this.c_pr_seleciona, MinValueToNull(new object[] { codigoPoliticaEntrega }));

			Carregar(ds);
		}

		/// <summary>
		/// Parameters go to the paged procedure by position, so this order must match the
		/// procedure's parameter list.
		/// </summary>
		public DataSet Pesquisar(string codigoPoliticaEntrega, string descricaoPoliticaEntrega, int codigoTransportadora, int codigoModeloComercial, bool ativo, int PAGE, int PAGECOUNT, string SORTEXPRESSION)
		{
			return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
				this.c_pr_seleciona_paginada,
				MinValueToNull(new object[] {
					codigoPoliticaEntrega,
					descricaoPoliticaEntrega,
					codigoTransportadora,
					codigoModeloComercial,
					ativo,
					PAGE, 
					PAGECOUNT, 
					SORTEXPRESSION
				}));
		}

		/// <summary>
		/// Produces &lt;xml&gt;&lt;dados_politica_entrega&gt;&lt;dado_politica_entrega
		/// .../&gt;&lt;/dados_politica_entrega&gt;&lt;/xml&gt; with no XML declaration, since
		/// WriteStartDocument is never called.
		/// </summary>
		public virtual string GerarXml()
		{
			StringWriter stringWriter = new StringWriter();
			XmlWriter writer = new XmlTextWriter(stringWriter);

			writer.WriteStartElement("xml");
			writer.WriteStartElement("dados_politica_entrega");
			GerarXml(writer);
			writer.WriteEndElement();
			writer.WriteEndElement();
			// Closing the writer flushes its buffered output into stringWriter; reading the string
			// before this could return incomplete XML.
			writer.Close();
			
			return stringWriter.ToString();
		}

		/// <summary>
		/// Método de gerar xml do Política de Entrega
		/// </summary>
		/// <param name="writer"></param>
		protected virtual void GerarXml(XmlWriter writer)
		{
			// Attributes are written first because they must precede the child elements. The
			// regioes, modelos_comerciais and fretes wrappers are always written, even when their
			// dictionary is empty.
			writer.WriteStartElement("dado_politica_entrega");

			clsUtil.EscreverAtributo(writer, "cd_politica_entrega", this.v_cd_politica_entrega);
			clsUtil.EscreverAtributo(writer, "nr_codigo_politica_entrega", this.v_nr_codigo_politica_entrega);
			clsUtil.EscreverAtributo(writer, "ds_politica_entrega", this.v_ds_politica_entrega);
			clsUtil.EscreverAtributo(writer, "cd_transportadora", this.v_cd_transportadora);
			clsUtil.EscreverAtributo(writer, "fg_frete", this.v_fg_frete);
			clsUtil.EscreverAtributo(writer, "nr_quantidade_dia_prazo_entrega", this.v_nr_quantidade_dia_prazo_entrega);
			clsUtil.EscreverAtributo(writer, "fg_ativo", this.v_fg_ativo);
			clsUtil.EscreverAtributo(writer, "ind_tipo", this.v_ind_tipo);

			writer.WriteStartElement("regioes");
			foreach (KeyValuePair<int, clsPoliticaEntregaRegiao> kvpRegiao in v_politica_entrega_regiao)
			{
				kvpRegiao.Value.GerarXml(writer);
			}
			writer.WriteEndElement(); //regioes

			writer.WriteStartElement("modelos_comerciais");
			foreach (KeyValuePair<int, clsPoliticaEntregaModeloComercial> kvpModeloComercial in v_politica_entrega_modelo_comercial)
			{
				kvpModeloComercial.Value.GerarXml(writer);
			}
			writer.WriteEndElement(); //modelos_comercias

			writer.WriteStartElement("fretes");
			foreach (KeyValuePair<int, clsPoliticaEntregaFrete> kvpFrete in v_politica_entrega_frete)
			{
				kvpFrete.Value.GerarXml(writer);
			}
			writer.WriteEndElement(); //fretes

			writer.WriteEndElement();
		}
		#endregion

	}
}
