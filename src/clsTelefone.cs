/*
 * Models one phone record and moves it to and from SQL Server through four stored procedures,
 * using the connection string and user code from clsBase. Selecionar, Excluir, Carregar and the
 * two Pesquisar methods send codes as parameters. Alterar and Inserir instead turn this instance
 * into an xml/telefone string with GeraXMLTelefone and send it together with the user code. The
 * two public GeraXMLTelefone overloads also serve callers that write several phones into a larger
 * XML document. In the field values, int.MinValue and string.Empty mean no value, which is also
 * how Carregar stores database nulls.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Paginas;

namespace lormero.Negocio
{
	public class clsTelefone: clsBase, lormero.Negocio.Interfaces.IclsTelefone
	{
		#region Stored Procedure

		/// <summary>
		/// The select procedure is called in two ways. Selecionar passes named parameters, and
		/// Carregar, Pesquisar and PesquisarEndereco pass a positional object array of three
		/// values, so the array order must match the procedure's parameter order.
		/// </summary>
		private const string c_pr_inclui   = "pr_telefone_inclui";
		private const string c_pr_altera   = "pr_telefone_altera";
		private const string c_pr_exclui   = "pr_telefone_exclui";
		private const string c_pr_seleciona= "pr_telefone_seleciona";

		#endregion

		#region Variaveis

		private int v_cd_tipo_telefone;
		private string v_ds_tipo_telefone;
		private int v_nr_ddi;
		private int v_nr_ddd;
		private string v_nr_telefone;
        private int v_nr_ramal;
		private int v_cd_telefone;
		private int v_cd_pessoa;
		private string v_ds_telefone;
		private string v_nr_id_nextel;
		private string v_nr_0800;
        /// <summary>
        /// The constructor does not set this field, so it starts at 0 rather than int.MinValue.
        /// GeraXML does not write it.
        /// </summary>
        private int v_cd_aplicativo;

		#endregion

		#region Construtor

		public clsTelefone()
		{
			// These markers are what Carregar restores when no row is found. MinValueToNull is
			// applied to every parameter set before it reaches a procedure.
			v_cd_tipo_telefone = int.MinValue;
			v_ds_tipo_telefone = string.Empty;
			v_nr_ddi           = int.MinValue;
			v_nr_ddd           = int.MinValue;
			v_nr_telefone      = string.Empty;
            v_nr_ramal = int.MinValue;
			v_cd_telefone      = int.MinValue;
			v_cd_pessoa        = int.MinValue;
			v_ds_telefone      = string.Empty;
			v_nr_id_nextel     = string.Empty;
			v_nr_0800          = string.Empty;
		}

		#endregion

		#region Propriedades


        public int CdAplicativo
        {
            get { return v_cd_aplicativo; }
            set { v_cd_aplicativo = value; }
        }


        public string IDNextel
        {
            get { return v_nr_id_nextel; }
            set { v_nr_id_nextel = value; }
        }
		/// <summary>
		/// Propriedade referente ao numero 0800
		/// </summary>
		public string Numero0800
		{
			get { return v_nr_0800; }
			set { v_nr_0800 = value; }
		}
		/// <summary>
		/// Propriedade referente ao telefone completo
		/// </summary>
		public string TelefoneCompleto
		{
			// Carregar fills this from ds_telefone, but GeraXML leaves it out, so Alterar and
			// Inserir never send changes made to it.
			get { return v_ds_telefone; }
			set { v_ds_telefone = value; }
		}
		/// <summary>
		/// Propriedade referente ao codigo do telefone
		/// </summary>		
		public int CodigoTelefone
		{
			get
			{
				return v_cd_telefone;
			}
			set
			{
				v_cd_telefone = value;
			}
		}

		/// <summary>
		/// Propriedade referente ao codigo da pessoa
		/// </summary>		
		public int CodigoPessoa
		{
			get
			{
				return v_cd_pessoa;
			}
			set
			{
				v_cd_pessoa = value;
			}
		}

		/// <summary>
		/// Propriedade referente ao codigo do tipo de telefone
		/// </summary>
		public int TipoTelefone
		{
			get { return v_cd_tipo_telefone; }
			set { v_cd_tipo_telefone = value; }
		}

		/// <summary>
		/// Descricao do tipo de telefone.
		/// </summary>
		public string DescricaoTipoTelefone
		{
			// This is read-only data for Alterar and Inserir, because GeraXML does not write
			// ds_tipo_telefone.
			get 
			{ 
				return v_ds_tipo_telefone; 
			}
			set
			{
				v_ds_tipo_telefone = value;
			}
		}

		/// <summary>
		/// Propriedade referente ao codigo DDI do Telefone
		/// </summary>
		public int DDI
		{
			get
			{
				return v_nr_ddi;
			}
			set
			{
				v_nr_ddi = value;
			}
		}

		/// <summary>
		/// Propriedade referente ao codigo DDD do Telefone
		/// </summary>
		public int DDD
		{
			get
			{
				return v_nr_ddd;
			}
			set
			{
				v_nr_ddd = value;
			}
		}

		/// <summary>
		/// Propriedade referente ao numero do Telefone
		/// </summary>
		public string Telefone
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

		/// <summary>
		/// Propriedade referente ao numero do Ramal
		/// </summary>
		public int Ramal
		{
			get
			{
				return v_nr_ramal;
			}
			set
			{
				v_nr_ramal = value;
			}
		}

		#endregion

		#region Metodos

		/// <summary>
		/// Filters by both the person and the phone code. A code still at int.MinValue goes through
		/// MinValueToNull, so leaving CodigoTelefone unset while CodigoPessoa is set asks for that
		/// person's phones.
		/// </summary>
		public DataSet Selecionar()
		{
			SqlParameter [] spw_telefone = new SqlParameter [2];
			
			spw_telefone[0]  = new SqlParameter("@cd_pessoa"  ,SqlDbType.Int    );
			spw_telefone[0].Value  = v_cd_pessoa;

			spw_telefone[1]  = new SqlParameter("@cd_telefone",SqlDbType.Int    );            
			spw_telefone[1].Value = v_cd_telefone;

			MinValueToNull(spw_telefone);
			
			return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, spw_telefone);
        }

		/// <summary>
		/// Serï¿½ discontinuado a utilizaï¿½ï¿½o desse mï¿½todo.
		/// Para excluir um telefone/endereco, deverï¿½ ser utilizado o mï¿½todo clsPessoa.Excluir
		/// </summary>
		public void Excluir()
		{
			// The phone code is the only key sent, so CodigoTelefone must be set before this call.
			SqlParameter [] spw_telefone = new SqlParameter [1];
			
			spw_telefone[0]  = new SqlParameter("@cd_telefone",SqlDbType.Int    );            
			spw_telefone[0].Value = v_cd_telefone;

			MinValueToNull(spw_telefone);
			
			SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, spw_telefone);
		}

		/// <summary>
		/// Serï¿½ discontinuado a utilizaï¿½ï¿½o desse mï¿½todo.
		/// Para alterar um telefone/endereco, deverï¿½ ser utilizado o mï¿½todo clsPessoa.Altera
		/// </summary>
		public void Alterar()
		{
			SqlParameter [] spw_telefone = new SqlParameter [2];
			
			spw_telefone[0]  = new SqlParameter("@xml_telefone",SqlDbType.NText    );
			// Builds the text <xml><telefone .../></xml> in memory. Close flushes the
			// XmlTextWriter, so stringWriter.ToString afterwards returns the complete document.
			StringWriter stringWriter = new StringWriter();
			XmlWriter writer = new XmlTextWriter(stringWriter);
			writer.WriteStartElement("xml");
			GeraXMLTelefone(writer,this); 
			writer.WriteEndElement();
			writer.Close();
			
			spw_telefone[0].Value = stringWriter.ToString();

			spw_telefone[1]  = new SqlParameter("@cd_usuario_alteracao",SqlDbType.Int    );
			// CodigoUsuario comes from clsBase and records who made the change.
			spw_telefone[1].Value = CodigoUsuario;   

			MinValueToNull(spw_telefone);
			
			SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, spw_telefone);
		}

		/// <summary>
		/// Serï¿½ discontinuado a utilizaï¿½ï¿½o desse mï¿½todo.
		/// Para alterar um telefone/endereco, deverï¿½ ser utilizado o mï¿½todo clsPessoa.Altera
		/// </summary>
		public int Inserir()
		{
			SqlParameter [] spw_telefone = new SqlParameter [2];
			
			// The XML has the same shape as in Alterar. The inclusion procedure is expected to
			// return the new key in a column named cd_telefone_retorno.
			spw_telefone[0]  = new SqlParameter("@xml_telefone",SqlDbType.NText    );
			StringWriter stringWriter = new StringWriter();
			XmlWriter writer = new XmlTextWriter(stringWriter);
			writer.WriteStartElement("xml");
			GeraXMLTelefone(writer,this); 
			writer.WriteEndElement();
			writer.Close();
			
			spw_telefone[0].Value = stringWriter.ToString();

			spw_telefone[1]  = new SqlParameter("@cd_usuario_inclusao",SqlDbType.Int    );
			spw_telefone[1].Value = CodigoUsuario;   

			MinValueToNull(spw_telefone);

            DataSet ds_endereco = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, spw_telefone);

			// Returns -1 when there is no dataset, no table or no row. For example, a first row
			// whose cd_telefone_retorno is 57 returns 57. A DBNull in that column makes
			// Convert.ToInt32 throw.
			if (ds_endereco != null)
			{
				if (ds_endereco.Tables.Count > 0)
				{
					if (ds_endereco.Tables[0].Rows.Count > 0)
					{
						return Convert.ToInt32(ds_endereco.Tables[0].Rows[0]["cd_telefone_retorno"]);
					}
					else
					{
						return -1;
					}
				}
				else
				{
					return -1;
				}

			}
			else
			{
				return -1;
			}
		}
    
		/// <summary>
		/// Monta o XML a ser utilizado na gravaï¿½ï¿½o da tabela temporaria referente aos telefones/enderecos da Pessoa
		/// </summary>
		public static void GeraXMLTelefone(XmlWriter writer, System.Collections.ArrayList v_arr_telefone)
		{
			// Each list item becomes one telefone element with a 1-based nr_seq, so three phones
			// get 1, 2 and 3. An empty list writes nothing, and an item that is not a clsTelefone
			// makes the cast throw.
			for (int i = 0; i <= v_arr_telefone.Count-1; i++)
			{
				writer.WriteStartElement("telefone"); 
                    clsUtil.EscreverAtributo(writer, "nr_seq", (i + 1));
                    GeraXML(writer, (clsTelefone)v_arr_telefone[i]);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Monta o XML a ser utilizado na gravaï¿½ï¿½o da tabela temporaria referente aos telefones/enderecos da Pessoa
		/// </summary>
		public static void GeraXMLTelefone(XmlWriter writer, clsTelefone v_cls_telefone)
		{
			// Unlike the list overload, this element has no nr_seq attribute.
			writer.WriteStartElement("telefone"); 
                GeraXML(writer, v_cls_telefone);
			writer.WriteEndElement();       
		}

		/// <summary>
		/// Writes only attributes, so it must run right after WriteStartElement and before any
		/// child content. The eight attributes leave out cd_pessoa, cd_aplicativo, ds_telefone and
		/// ds_tipo_telefone.
		/// </summary>
		private static void GeraXML(XmlWriter writer, clsTelefone v_cls_telefone)
		{
            clsUtil.EscreverAtributo(writer, "cd_telefone", v_cls_telefone.CodigoTelefone);
            clsUtil.EscreverAtributo(writer, "cd_tipo_telefone", v_cls_telefone.TipoTelefone);
			clsUtil.EscreverAtributo(writer, "nr_ddd",v_cls_telefone.DDD);
			clsUtil.EscreverAtributo(writer, "nr_ddi",v_cls_telefone.DDI);
			clsUtil.EscreverAtributo(writer, "nr_telefone",v_cls_telefone.Telefone);
			clsUtil.EscreverAtributo(writer, "nr_ramal",v_cls_telefone.Ramal);
			clsUtil.EscreverAtributo(writer, "nr_id_nextel",v_cls_telefone.IDNextel);
			clsUtil.EscreverAtributo(writer, "nr_0800",v_cls_telefone.Numero0800);            
		}

		public void Carregar(int codigoTelefone)
		{
			DataSet ds_valores;
			// The positional values are person (null), phone code and the third procedure argument
			// (null).
			ds_valores = SqlHelper.ExecuteDataset(v_connectionstring,
				c_pr_seleciona, 
				MinValueToNull(
				new object[]{ 
                                null,
                                codigoTelefone,
                                null
							})
				);

			// Only the first row is read. Tables[0] is indexed directly, so a result with no table
			// throws here.
			if (ds_valores.Tables[0].Rows.Count > 0)
			{                
				// The code comes from the argument rather than from the row.
				v_cd_telefone      = codigoTelefone;
				v_cd_tipo_telefone = ds_valores.Tables[0].Rows[0]["cd_tipo_telefone"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds_valores.Tables[0].Rows[0]["cd_tipo_telefone"]);
				v_ds_tipo_telefone = ds_valores.Tables[0].Rows[0]["ds_tipo_telefone"] == Convert.DBNull ? string.Empty : ds_valores.Tables[0].Rows[0]["ds_tipo_telefone"].ToString();
				v_nr_ddd           = ds_valores.Tables[0].Rows[0]["nr_DDD"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds_valores.Tables[0].Rows[0]["nr_DDD"]);
				v_nr_ddi           = ds_valores.Tables[0].Rows[0]["nr_DDI"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds_valores.Tables[0].Rows[0]["nr_DDI"]);
                v_nr_telefone = clsBase.CarregaDataRowString(ds_valores.Tables[0].Rows[0], "nr_telefone");
                v_nr_ramal = ds_valores.Tables[0].Rows[0]["nr_ramal"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds_valores.Tables[0].Rows[0]["nr_ramal"]);
				v_ds_telefone      = ds_valores.Tables[0].Rows[0]["ds_telefone"] == Convert.DBNull ? string.Empty : ds_valores.Tables[0].Rows[0]["ds_telefone"].ToString();
				v_nr_id_nextel     = ds_valores.Tables[0].Rows[0]["nr_id_nextel"] == Convert.DBNull ? string.Empty : ds_valores.Tables[0].Rows[0]["nr_id_nextel"].ToString();
				v_nr_0800          = ds_valores.Tables[0].Rows[0]["nr_0800"] == Convert.DBNull ? string.Empty : ds_valores.Tables[0].Rows[0]["nr_0800"].ToString();                
			}
			else
			{		
				// With no matching row every field loaded above returns to its empty marker, but
				// v_cd_pessoa and v_cd_aplicativo keep their values in both branches.
				v_cd_telefone = int.MinValue;
				v_cd_tipo_telefone = int.MinValue;
				v_ds_tipo_telefone = string.Empty;
				v_nr_ddd = int.MinValue;
				v_nr_ddi = int.MinValue;
				v_nr_telefone = string.Empty;
				v_nr_ramal = int.MinValue;
				v_ds_telefone = string.Empty;
				v_nr_id_nextel = string.Empty;
				v_nr_0800 = string.Empty;                
			}
			ds_valores.Dispose();
		}

        public void CarregarApp(DataRow dr)
        {
            // cd_telefone has no DBNull check, so the row must carry a value there or
            // Convert.ToInt32 throws. Ramal, ds_telefone, nr_id_nextel and nr_0800 are not read
            // and keep their previous values.
            v_cd_telefone = Convert.ToInt32(dr["cd_telefone"]);
            v_cd_tipo_telefone = dr["cd_tipo_telefone"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_tipo_telefone"]);
            v_ds_tipo_telefone = dr["ds_tipo_telefone"] == Convert.DBNull ? string.Empty : dr["ds_tipo_telefone"].ToString();
            v_nr_ddd = dr["nr_DDD"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_DDD"]);
            v_nr_ddi = dr["nr_DDI"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_DDI"]);
            v_nr_telefone = clsBase.CarregaDataRowString(dr, "nr_telefone");
        }

        /// <summary>
        /// Pesquisa uma lista de telefone (rotina criada para atender a pï¿½gina de telefone de pessoa fï¿½sica e jurï¿½dica).
        /// </summary>
        public DataTable Pesquisar(int codigoPessoa)
        {
            int v_cd_telefone_row = int.MinValue;

            // A new IPadraoPaginaCadastro is created only to reach Session, which is read and
            // written below.
            IPadraoPaginaCadastro v_pagina = new IPadraoPaginaCadastro();

            // A session flag of "1" puts -1 in the third procedure argument and then clears the
            // flag, so only this one search sees it. For example, with the flag set the call sends
            // {codigoPessoa, null, -1}, and the next call sends {codigoPessoa, null,
            // int.MinValue}, which MinValueToNull processes.
            if (v_pagina.Session["fgEnderecoExcluso"] != null && v_pagina.Session["fgEnderecoExcluso"].ToString().Equals("1"))
            {
                v_cd_telefone_row = -1;

                v_pagina.Session["fgEnderecoExcluso"] = null;
            }

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_seleciona,
                                                  clsBase.MinValueToNull(
                                                      new object[] { codigoPessoa, null, v_cd_telefone_row }));

            // A result without tables makes this index throw.
            return ds.Tables[0];
        }

        public DataTable PesquisarEndereco(int codigoEndereco)
        {
            // The address code goes into the same third positional slot that Pesquisar fills with
            // -1 or leaves unset.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                      c_pr_seleciona,
                                                      clsBase.MinValueToNull(
                                                          new object[] { null, null, codigoEndereco }));

            return ds.Tables[0];
        }

		#endregion
	}
}
