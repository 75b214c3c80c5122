/*
 * Loads and saves the supplier quotes for one ingredient on one quote date. Carregar stores the
 * requested key and the first result table as Fornecedor. Alterar turns that key and every
 * Fornecedor row into an XML string via GerarXml and passes it, with the user code, to the update
 * procedure.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using lormero.AcessoDados;
using System.IO;
using System.Xml;

namespace lormero.Negocio
{
	public class clsIngredienteOrcamento : clsBase, lormero.Negocio.Interfaces.IclsIngredienteOrcamento
	{
		protected int v_cd_ingrediente;
		protected DataTable v_dt_fornecedor;
		protected DateTime v_dt_orcamento;

		public int IDIngrediente
		{
			get { return v_cd_ingrediente; }
			set { v_cd_ingrediente = value; }
		}

        public System.Data.DataTable Fornecedor
        {
			get { return v_dt_fornecedor; }
			set { v_dt_fornecedor = value; }
		}

		public System.DateTime DataOrcamento
		{
			get { return v_dt_orcamento; }
			set { v_dt_orcamento = value; }
		}

		/// <summary>
		/// Plain instance fields rather than constants, holding the update and select procedure
		/// names used by Alterar and Carregar.
		/// </summary>
		protected string c_pr_altera= "pr_ingrediente_orcamento_altera";
		protected string c_pr_seleciona= "pr_ingrediente_orcamento_seleciona";

		public clsIngredienteOrcamento()
		{
			v_cd_ingrediente = int.MinValue;
			v_dt_fornecedor = new DataTable();
			v_dt_orcamento = DateTime.MinValue;
		}

		public void Alterar(Int32 codigoUsuario)
		{
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, 
				clsBase.MinValueToNull(new object[]{GerarXml(), codigoUsuario  } ));
		}

		public virtual string GerarXml()
		{
			StringWriter textWriter = new StringWriter();
			XmlTextWriter xmlWriter = new XmlTextWriter(textWriter);

			xmlWriter.WriteStartElement("xml");
			
			xmlWriter.WriteStartElement("dados_ingrediente_orcamento");
			clsUtil.EscreverAtributo(xmlWriter,"dt_orcamento",v_dt_orcamento);
			clsUtil.EscreverAtributo(xmlWriter,"cd_ingrediente",v_cd_ingrediente);

			// Each Fornecedor row must have cd_fornecedor, vlr_orcamento and ds_observacao
			// columns; a missing column throws ArgumentException from the row indexer.
			for(int i=0; i < v_dt_fornecedor.Rows.Count; i++)
			{
				xmlWriter.WriteStartElement("dado_ingrediente_orcamento");
				clsUtil.EscreverAtributo(xmlWriter,"cd_fornecedor",v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                clsUtil.EscreverAtributo(xmlWriter, "vlr_orcamento", v_dt_fornecedor.Rows[i]["vlr_orcamento"]);
                clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_dt_fornecedor.Rows[i]["ds_observacao"]);
                xmlWriter.WriteEndElement();
			}

			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();

			xmlWriter.Close();

			return textWriter.ToString();
		}

		public virtual void Carregar(Int32 codigoIngrediente, DateTime dataOrcamento)
		{
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull( new object[] { codigoIngrediente, dataOrcamento } ) );

			// The key is taken from the arguments, not from the returned data, so it holds the
			// requested values even when no supplier rows come back.
			v_cd_ingrediente = codigoIngrediente;
			v_dt_orcamento = dataOrcamento;

			v_dt_fornecedor = ds.Tables[0];

			// The first table stays referenced through v_dt_fornecedor after the DataSet is
			// disposed.
			ds.Dispose();

		}
		
	}
}
