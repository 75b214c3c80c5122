/*
 * Manages expense forecasts per ledger account and year by calling stored procedures, and builds a
 * display table that groups accounts under level headings. Items to save are collected in
 * ItensPrevisao and serialised by GerarXml, which Grava then sends along with the user code.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio
{
	public class clsPrevisaoDespesa : clsBase, IclsPrevisaoDespesa
	{
		private const string c_pr_copia = "pr_previsao_despesa_copia";
		private const string c_pr_seleciona = "pr_previsao_despesa_seleciona";
		private const string c_pr_seleciona_paginada = "pr_previsao_despesa_seleciona_paginada";
		private const string c_pr_grava = "pr_previsao_despesa_grava";
		private const string c_pr_reajuste = "pr_previsao_despesa_reajusta";
		private const string c_pr_atualiza = "pr_previsao_despesa_atualiza";

		private System.Collections.ArrayList v_arr_itens;

		
		public clsPrevisaoDespesa()
		{
			v_arr_itens = new System.Collections.ArrayList();
		}

		public System.Collections.ArrayList ItensPrevisao
		{
			get { return v_arr_itens; }
			set { v_arr_itens = value; }
		}

		public DataTable Pesquisa(int codigoContaContabil, int ano, int tipo, int centroCusto)
		{
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoContaContabil, ano, tipo, centroCusto));
			DataSet dsRetorno = new DataSet();
			clsContaContabil conta = new clsContaContabil();
			// Clone copies only the schema, so the result table starts empty and is filled by
			// carregaNo, called with levels 1 through 6 in turn.
			dsRetorno.Tables.Add(ds.Tables[0].Clone());
			for (int Nivel = 1; Nivel <= 6; Nivel++)
			{
				conta.carregaNo(ds, true, Nivel, dsRetorno.Tables[0]);
			}

			int nivelTitulo = 0;
			// Inserts a heading row wherever the leading digit of ds_nome changes. For names
			// "3.1", "3.2", "4.1", it inserts "3 - DESPESAS" at index 0 and "4 - RECEITAS" before
			// "4.1". After each insert, the shifted row is visited next and its digit matches, so
			// no heading is repeated. The row count is re-read on every pass. A name that does not
			// start with a digit makes the conversion throw.
			for (int i = 0; i < dsRetorno.Tables[0].Rows.Count; i++)
			{
				if (nivelTitulo != Convert.ToInt32(dsRetorno.Tables[0].Rows[i]["ds_nome"].ToString().Substring(0, 1)))
				{
					nivelTitulo = Convert.ToInt32(dsRetorno.Tables[0].Rows[i]["ds_nome"].ToString().Substring(0, 1));
					DataRow dr = dsRetorno.Tables[0].NewRow();
					// A digit outside 3 to 6 still gets a heading row with ind_tem_filho set, but
					// its ds_nome is left unset.
					switch (nivelTitulo)
					{
						case 3:
							dr["ds_nome"] = "3 - DESPESAS";
							break;
						case 4:
							dr["ds_nome"] = "4 - RECEITAS";
							break;
						case 5:
							dr["ds_nome"] = "5 - CUSTOS";
							break;
						case 6:
							dr["ds_nome"] = "6 - INVESTIMENTOS";
							break;
					}

					dr["ind_tem_filho"] = 1;
					dsRetorno.Tables[0].Rows.InsertAt(dr, i);
				}
			}

			return dsRetorno.Tables[0];
		}

		public DataSet Pesquisa(int codigoContaContabil, int ano, int tipo, int pageSize, int pageNumber, string strSortExpression)
		{
			// pageNumber is passed before pageSize, the reverse of this method's parameter order.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoContaContabil, ano, tipo, pageNumber, pageSize, strSortExpression));			
		}

		public void Reajusta(int ano, decimal percentual, int codigoUsuario, int ContaContabil, int mes)
		{
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_reajuste, MinValueToNull(ano, percentual, codigoUsuario, ContaContabil, mes));
		}

		public void Grava(int codigoUsuario)
		{
			// An empty item list sends an empty string in place of XML.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_grava, MinValueToNull(GerarXml(), codigoUsuario));
		}

		public void Copia(int anoOrigem, int anoDestino, decimal reajuste, int tipo, int codigoUsuario)
		{
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_copia, MinValueToNull(anoOrigem, anoDestino, reajuste, tipo, codigoUsuario));
		}

		public void Atualiza(int ano)
		{
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza, MinValueToNull(ano));
		}

		/// <summary>
		/// Returns an empty string when there are no items. Otherwise it nests each item's own
		/// output inside xml and dados_previsao_despesa, and every entry must be a
		/// clsPrevisaoDespesaItem or the cast throws.
		/// </summary>
		public string GerarXml()
		{
			if (v_arr_itens.Count == 0)
			{
				return "";
			}

			StringWriter stringWriter = new StringWriter();
			XmlWriter writer = new XmlTextWriter(stringWriter);
			writer.WriteStartElement("xml");

			writer.WriteStartElement("dados_previsao_despesa");
			for (int i = 0; i < v_arr_itens.Count; i++)
			{
				((clsPrevisaoDespesaItem)v_arr_itens[i]).GerarXML(writer);
			}
			writer.WriteEndElement();
	
			writer.WriteEndElement();
			writer.Close();
			return stringWriter.ToString();
		}
	}
}
