/*
 * Represents an activity group: a numeric code, a string number, a description and a list of its
 * activities. It loads from and saves to the database through named stored procedures. Inserts and
 * updates send the whole object, activities included, as one XML string built by GerarXml. Loading
 * fills the fields from the first result table and adds one activity per row of the second table.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Collections.Generic;

using lormero.AcessoDados;

namespace lormero.Negocio
{
	[Serializable()]
	public class clsGrupoAtividade : clsBase
	{
		#region Atributos Privados

		private int v_cd_grupo_atividade;
		private string v_ds_grupo_atividade;
		private string v_nr_grupo_atividade;
		/// <summary>
		/// Starts empty in the constructor; GerarXml writes every item, and Carregar(int) adds to
		/// it.
		/// </summary>
		private List<clsAtividadeGrupoAtividade> v_list_atividades;

		#endregion

		#region Propriedades Publicas

		public int CodigoGrupoAtividade
		{
			get { return v_cd_grupo_atividade; }
			set { v_cd_grupo_atividade = value; }
		}

		/// <summary>
		/// Backs the nr_grupo_atividade column and XML attribute, not the numeric code.
		/// </summary>
		public string CodigoDescricaoGrupoAtividade
		{
			get { return v_nr_grupo_atividade; }
			set { v_nr_grupo_atividade = value; }
		}

		public string DescricaoGrupoAtividade
		{
			get { return v_ds_grupo_atividade; }
			set { v_ds_grupo_atividade = value; }
		}

		public List<clsAtividadeGrupoAtividade> ListaAtividades
		{
			get { return v_list_atividades; }
			set { v_list_atividades = value; }
		}

		#endregion

		#region Storeds Procedures

		/// <summary>
		/// Procedure names are protected fields, so a subclass can point the same methods at other
		/// procedures.
		/// </summary>
		protected string c_pr_inclui = "pr_grupo_atividade_inclui";
		protected string c_pr_altera = "pr_grupo_atividade_altera";
		protected string c_pr_seleciona = "pr_grupo_atividade_seleciona";
		protected string c_pr_exclui = "pr_grupo_atividade_exclui";
		protected string c_pr_seleciona_paginada = "pr_grupo_atividade_seleciona_paginada";

		#endregion

		#region Construtores

		public clsGrupoAtividade()
		{
			// int.MinValue is the "no code yet" value; the same value is passed to the selection
			// procedure by Carregar(string).
			v_cd_grupo_atividade = int.MinValue;
			v_ds_grupo_atividade = string.Empty;
			v_nr_grupo_atividade = string.Empty;
			v_list_atividades = new List<clsAtividadeGrupoAtividade>();
		}

		#endregion

		#region Métodos Privados

		/// <summary>
		/// Builds xml &gt; dados_grupo &gt; dado_grupo, with the group values as attributes of
		/// dado_grupo.
		/// </summary>
		protected virtual string GerarXml()
		{
			StringWriter s = new StringWriter();
			XmlWriter x = new XmlTextWriter(s);

			x.WriteStartElement("xml");

			x.WriteStartElement("dados_grupo");
			x.WriteStartElement("dado_grupo");
			clsUtil.EscreverAtributo(x, "cd_grupo_atividade", v_cd_grupo_atividade);
			clsUtil.EscreverAtributo(x, "nr_grupo_atividade", v_nr_grupo_atividade);
			clsUtil.EscreverAtributo(x, "ds_grupo_atividade", v_ds_grupo_atividade);

			// Each activity writes its own markup into the open dado_grupo element, before the
			// three end-element calls close it.
			foreach(clsAtividadeGrupoAtividade a in v_list_atividades)
			{
				a.GerarXml(x);
			}

			x.WriteEndElement();
			x.WriteEndElement();

			x.WriteEndElement();

			// Closing flushes the writer, so the StringWriter holds the complete XML before
			// ToString.
			x.Close();

			return s.ToString();
		}

		#endregion

		#region Métodos Públicos


		public void Carregar(int codigoGrupoAtividade)
		{
			DataSet ds = SqlHelper.ExecuteDataset(
							v_connectionstring,
							c_pr_seleciona,
							MinValueToNull(codigoGrupoAtividade, string.Empty));

			// Throws if the first table has no rows, so the code must exist.
			v_cd_grupo_atividade = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_grupo_atividade");
			v_ds_grupo_atividade = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_grupo_atividade");
			v_nr_grupo_atividade = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_grupo_atividade");

			foreach(DataRow dr in ds.Tables[1].Rows)
			{
				clsAtividadeGrupoAtividade ga = new clsAtividadeGrupoAtividade(dr);
				this.v_list_atividades.Add(ga);
			}

			ds.Dispose();
		}

		/// <summary>
		/// Only checks whether a row exists for the string number and loads nothing into this
		/// object.
		/// </summary>
		public bool Carregar(string codigoGrupoAtividade)
		{
			DataSet ds = SqlHelper.ExecuteDataset(
				v_connectionstring,
				c_pr_seleciona,
				MinValueToNull(int.MinValue, codigoGrupoAtividade));

			if(ds.Tables[0].Rows.Count > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Arguments follow the procedure's order, with page number before page size.
		/// </summary>
		public DataSet Pesquisar(string codigoGrupoAtividade, string descricaoGrupoAtividade, int pageSize, int pageNumber,
			string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(
				v_connectionstring,
				c_pr_seleciona_paginada,
				MinValueToNull(codigoGrupoAtividade, descricaoGrupoAtividade, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// Returns the first column of the first result row as an int; the bool parameter is not
		/// read.
		/// </summary>
		public int Inserir(int codigoUsuario, bool retorno)
		{
			return Convert.ToInt32(SqlHelper.ExecuteScalar(
				v_connectionstring,
				this.c_pr_inclui,
				MinValueToNull(this.GerarXml(), codigoUsuario)));
		}

		public void Inserir(int codigoUsuario)
		{
			SqlHelper.ExecuteScalar(
				v_connectionstring,
				this.c_pr_inclui,
				MinValueToNull(this.GerarXml(), codigoUsuario));
		}

		/// <summary>
		/// Sends the same XML as an insert, so the code and the activity list must already be set.
		/// </summary>
		public void Alterar(int codigoUsuario)
		{
			SqlHelper.ExecuteDataset(
				v_connectionstring,
				this.c_pr_altera,
				MinValueToNull(this.GerarXml(), codigoUsuario));
		}

		public void Excluir(int codigoGrupoAtividade, int codigoUsuario)
		{
			SqlHelper.ExecuteNonQuery(
				v_connectionstring,
				this.c_pr_exclui,
				MinValueToNull(codigoGrupoAtividade, codigoUsuario));
		}

		#endregion
	}
}
