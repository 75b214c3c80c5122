/*
 * Builds a batch of IBPT tax-rate records, each keyed by an NCM code, and inserts the batch
 * through one stored-procedure call. A caller fills clsIBPT objects, passes them as a list to
 * Itens on a container instance, then calls Inserir. Inserir calls GerarXml, which calls
 * GerarXmlDados once per list item, and sends the resulting XML string as the procedure's only
 * argument. PesquisarTodosIBPT runs a separate report procedure. Both use the connection string
 * inherited from clsBase.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using lormero.AcessoDados;
using System.Xml;
using System.IO;

namespace lormero.Negocio
{
	/// <summary>
	/// Classe: clsIBPT
	/// </summary>
	public class clsIBPT : clsBase
	{
		#region .: Membros Privados :.

			/// <summary>
			/// Stored procedure names: the first receives the XML batch, the second returns the
			/// report rows.
			/// </summary>
			private const string c_pr_inclui = "pr_ibpt_inclui";		
            private const string c_pr_relatorio = "pr_relatorio_ibpt";
			private int v_cd_ncm;
			private string v_ds_descricao;
			private decimal v_nr_aliquota_ibpt_municipal;
			private string v_nr_chave;
			private System.DateTime v_dt_vigencia_inicio;
			private System.DateTime v_dt_vigencia_fim;
			private int v_nr_excecao;
			private int v_ind_tipo;
			private decimal v_nr_aliquota_ibpt_nacional;
			private decimal v_nr_aliquota_ibpt_importado;
			private string v_nr_versao;
			private decimal v_nr_aliquota_ibpt_estadual;
			private string v_ds_fonte;
            /// <summary>
            /// Write-only through Itens and read only by GerarXml; every element must be a clsIBPT,
            /// or the cast there throws InvalidCastException.
            /// </summary>
            private ArrayList v_array_itens;

		#endregion

		#region .: Propriedades Públicas :.
	
            /// <summary>
            /// Set/Get para Fonte
            /// </summary>
            public string Fonte { get { return v_ds_fonte; } set { v_ds_fonte = value; } }

			/// <summary>
			/// Set/Get para AliquotaIBPTEstadual
			/// </summary>
			public decimal AliquotaIBPTEstadual { get { return v_nr_aliquota_ibpt_estadual; } set { v_nr_aliquota_ibpt_estadual = value; } }

			/// <summary>
			/// Set/Get para Versao
			/// </summary>
			public string Versao { get { return v_nr_versao; } set { v_nr_versao = value; } }

			/// <summary>
			/// Set/Get para AliquotaIBPTImportado
			/// </summary>
			public decimal AliquotaIBPTImportado { get { return v_nr_aliquota_ibpt_importado; } set { v_nr_aliquota_ibpt_importado = value; } }

			/// <summary>
			/// Set/Get para AliquotaIBPTNacional
			/// </summary>
			public decimal AliquotaIBPTNacional { get { return v_nr_aliquota_ibpt_nacional; } set { v_nr_aliquota_ibpt_nacional = value; } }

			/// <summary>
			/// Set/Get para Tipo
			/// </summary>
			public int Tipo { get { return v_ind_tipo; } set { v_ind_tipo = value; } }

			/// <summary>
			/// Set/Get para Excecao
			/// </summary>
			public int Excecao { get { return v_nr_excecao; } set { v_nr_excecao = value; } }

			/// <summary>
			/// Set/Get para DataVigenciaFinal
			/// </summary>
			public System.DateTime DataVigenciaFinal { get { return v_dt_vigencia_fim; } set { v_dt_vigencia_fim = value; } }

			/// <summary>
			/// Set/Get para DataVigenciaInicio
			/// </summary>
			public System.DateTime DataVigenciaInicio { get { return v_dt_vigencia_inicio; } set { v_dt_vigencia_inicio = value; } }

			/// <summary>
			/// Set/Get para Chave
			/// </summary>
			public string Chave { get { return v_nr_chave; } set { v_nr_chave = value; } }

			/// <summary>
			/// Set/Get para AliquotaIBPTMunicipal
			/// </summary>
			public decimal AliquotaIBPTMunicipal { get { return v_nr_aliquota_ibpt_municipal; } set { v_nr_aliquota_ibpt_municipal = value; } }
		
			/// <summary>
			/// Set/Get para Descricao
			/// </summary>
			public string Descricao { get { return v_ds_descricao; } set { v_ds_descricao = value; } }
		
			/// <summary>
			/// Set/Get para CodigoNCM
			/// </summary>
			public int CodigoNCM { get { return v_cd_ncm; } set { v_cd_ncm = value; } }

            /// <summary>
            /// Set/Get para Itens
            /// </summary>
            public System.Collections.ArrayList Itens { set { v_array_itens = value; } }

            #endregion

            #region .: Construtor :.

            /// <summary>
            /// Construtor da classe
            /// </summary>
            public clsIBPT()
            {
                // Fields start at sentinel values rather than zero: Int32.MinValue for integers,
                // DateTime.MinValue for dates, -1 for rates and empty text, so a rate of 0 stays
                // distinct from one never assigned.
                v_cd_ncm = Int32.MinValue;
                v_ds_descricao = string.Empty;
                v_nr_aliquota_ibpt_municipal = -1;
                v_nr_chave = string.Empty;
                v_dt_vigencia_inicio = DateTime.MinValue;
                v_dt_vigencia_fim = DateTime.MinValue;
                v_nr_excecao = Int32.MinValue;
                v_ind_tipo = Int32.MinValue;
                v_nr_aliquota_ibpt_nacional = -1;
                v_nr_aliquota_ibpt_importado = -1;
                v_nr_versao = string.Empty;
                v_nr_aliquota_ibpt_estadual = -1;
                v_ds_fonte = string.Empty;
            }
            #endregion

            #region .: Métodos Publicos :.

            /// <summary>
            /// Inserir dados na base
            /// </summary>
            public virtual void Inserir()
            {
                // The procedure gets a single XML parameter holding the whole batch. The
                // container's own fields are never sent, only the items in Itens. With Itens unset
                // or empty, the call still runs and sends an XML document whose dados_ibpt element
                // has no children.
                SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml()));
            }

            protected virtual string GerarXml()
            {
                StringWriter wstr = new StringWriter();
                XmlWriter writer = new XmlTextWriter(wstr);
                // Resulting shape: an xml root holding one dados_ibpt element, which holds one
                // dado_ibpt element per list item.
                writer.WriteStartElement("xml");

                writer.WriteStartElement("dados_ibpt");
                if (v_array_itens != null && v_array_itens.Count > 0)
                {
                    for (int i = 0; i < v_array_itens.Count; i++)
                    {
                        clsIBPT clsIBPT = new clsIBPT();
                        // The list element replaces the object just created, so the attributes
                        // come from the caller's item. A null element would fail inside
                        // GerarXmlDados when its properties are read.
                        clsIBPT = (clsIBPT)v_array_itens[i];
                        GerarXmlDados(writer, clsIBPT);
                    }
                }
                // The two end calls close dados_ibpt and then the xml root, in that order, so the
                // element nesting stays balanced.
                writer.WriteEndElement();
                writer.WriteEndElement();
                // Closing flushes the writer into the StringWriter; ToString before this could
                // return incomplete XML.
                writer.Close();

                return wstr.ToString();
            }

            /// <summary>
            /// Writes one dado_ibpt element with thirteen attributes, all read from the item passed
            /// in and not from this instance's fields. The attribute names are the text the stored
            /// procedure receives, so renaming one changes the data sent to it.
            /// </summary>
            protected virtual void GerarXmlDados(XmlWriter writer, clsIBPT array_item)
            {
                writer.WriteStartElement("dado_ibpt");
                clsUtil.EscreverAtributo(writer, "cd_ncm", array_item.CodigoNCM);
                clsUtil.EscreverAtributo(writer, "ds_descricao", array_item.Descricao);
                clsUtil.EscreverAtributo(writer, "nr_aliquota_ibpt_municipal", array_item.AliquotaIBPTMunicipal);
                clsUtil.EscreverAtributo(writer, "nr_chave", array_item.Chave);
                clsUtil.EscreverAtributo(writer, "dt_vigencia_inicio", array_item.DataVigenciaInicio);
                clsUtil.EscreverAtributo(writer, "dt_vigencia_fim", array_item.DataVigenciaFinal);
                clsUtil.EscreverAtributo(writer, "nr_excecao", array_item.Excecao);
                clsUtil.EscreverAtributo(writer, "ind_tipo", array_item.Tipo);
                clsUtil.EscreverAtributo(writer, "nr_aliquota_ibpt_nacional", array_item.AliquotaIBPTNacional);
                clsUtil.EscreverAtributo(writer, "nr_aliquota_ibpt_importado", array_item.AliquotaIBPTImportado);
                clsUtil.EscreverAtributo(writer, "nr_versao", array_item.Versao);
                clsUtil.EscreverAtributo(writer, "nr_aliquota_ibpt_estadual", array_item.AliquotaIBPTEstadual);
                clsUtil.EscreverAtributo(writer, "ds_fonte", array_item.Fonte);
                writer.WriteEndElement();
            }

            public DataTable PesquisarTodosIBPT()
            {
                DataTable dt = new DataTable();
                // Only the first result set of the report procedure is returned, and the DataTable
                // created above is discarded. If the procedure returns no result set, Tables[0]
                // throws instead of returning an empty table.
                dt = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_relatorio).Tables[0];
                return dt;
            }
            #endregion
        }
}
