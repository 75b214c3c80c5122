/*
 * Links a client to its products in two ways: as a single record built from a DataRow, and as a
 * Produtos DataTable that is written to the database. Atualiza turns the Produtos rows into an XML
 * document through GerarXML and passes it to the update stored procedure. Pesquisar runs the
 * select procedure for one client, and GerarCSV writes that query's rows to a semicolon-separated
 * file. The connection string and the helpers MinValueToNull and CarregaDataRowString are
 * inherited.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
	[Serializable]
	public class clsClienteProduto : clsBase, IclsProdutoCliente
	{
		#region constantes
		// nome das stored procedures
		private const string c_pr_atualiza = "pr_cliente_produto_atualiza";
		private const string c_pr_consulta = "pr_cliente_produto_seleciona";
		#endregion

		#region variaveis
		// definicao de variaveis
		private int v_cd_cliente;
		private int v_cd_produto;
		private decimal v_vlr_comissao;
		private decimal v_cd_executivo_conta;
		private string v_nr_codigo_produto_cliente;
		/// <summary>
		/// No constructor sets Produtos, so it must be assigned before Atualiza, which reads its
		/// rows.
		/// </summary>
		private DataTable v_dt_produtos;
		#endregion

		public DataTable Produtos
		{
			get { return v_dt_produtos; } 
			set { v_dt_produtos = value; }
		}

		public int CodigoCliente
		{
			get { return v_cd_cliente; }
			set { v_cd_cliente = value; }
		}
		public int CodigoProduto
		{
			get { return v_cd_produto; }
			set { v_cd_produto = value; }
		}

		public decimal ValorComissao
		{
			get { return v_vlr_comissao; }
			set { v_vlr_comissao = value; }
		}

		public decimal CodigoExecutivoConta
		{
			get { return v_cd_executivo_conta; }
			set { v_cd_executivo_conta = value; }
		}

		public string CodigoProdutoCliente
		{
			get { return v_nr_codigo_produto_cliente; }
			set { v_nr_codigo_produto_cliente = value; }
		}

		#region construtor
		public clsClienteProduto()
			: base()
		{
			v_cd_cliente = int.MinValue;
			v_cd_produto = int.MinValue;
			v_vlr_comissao = decimal.MinValue;
			// v_cd_executivo_conta is a decimal but gets int.MinValue, not decimal.MinValue, as
			// its unset value, so any check for that value must compare against int.MinValue.
			v_cd_executivo_conta = int.MinValue;
			v_nr_codigo_produto_cliente = string.Empty;
		}

		/// <summary>
		/// A numeric column that holds DBNull becomes the matching MinValue instead of throwing.
		/// The row must still contain every column named here, or the DataRow indexer throws.
		/// </summary>
		public clsClienteProduto(DataRow dr)
			: base()
		{
			// inicializa as variaveis
			v_cd_cliente = int.MinValue;
			v_cd_produto = int.MinValue;
			v_vlr_comissao = decimal.MinValue;
			v_cd_executivo_conta = int.MinValue;

			v_cd_cliente = (dr["cd_cliente"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_cliente"]);
			v_cd_produto = (dr["cd_produto"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_produto"]);
			v_vlr_comissao = (dr["vlr_comissao"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_comissao"]);
			v_cd_executivo_conta = (dr["cd_executivo_conta"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_executivo_conta"]);
			v_nr_codigo_produto_cliente = CarregaDataRowString(dr, "nr_codigo_produto_cliente");

		}

		#endregion // construtor

		public void Atualiza(int codigoCliente, int codigoUsuario)
		{
			// GerarXML runs before the procedure call. An empty Produtos table sends a root
			// element with no children, and a null Produtos throws before the database is reached.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza, MinValueToNull(GerarXML(), codigoCliente, codigoUsuario));
		}


		public DataSet Pesquisar(int cliente)
		{
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta, MinValueToNull(cliente));
		}

		private string GerarXML()
		{
			StringWriter _str = new StringWriter();
			XmlWriter _xml = new XmlTextWriter(_str);

			_xml.WriteStartElement("xml");

			// Every row needs all six columns, with non-null values in the numeric ones, because
			// Convert.ToInt32 and Convert.ToDecimal throw on DBNull.
			for (int i = 0; i < v_dt_produtos.Rows.Count; i++)
			{
				_xml.WriteStartElement("cliente_produto_previsao");

				clsUtil.EscreverAtributo(_xml, "cd_produto", Convert.ToInt32(v_dt_produtos.Rows[i]["cd_produto"]));
				clsUtil.EscreverAtributo(_xml, "nr_quantidade", Convert.ToDecimal(v_dt_produtos.Rows[i]["nr_quantidade"]));
				clsUtil.EscreverAtributo(_xml, "ind_periodo", Convert.ToInt32(v_dt_produtos.Rows[i]["ind_periodo"]));
				clsUtil.EscreverAtributo(_xml, "vlr_comissao", Convert.ToDecimal(v_dt_produtos.Rows[i]["vlr_comissao"]));
				clsUtil.EscreverAtributo(_xml, "cd_executivo_conta", Convert.ToInt32(v_dt_produtos.Rows[i]["cd_executivo_conta"]));
				clsUtil.EscreverAtributo(_xml, "nr_codigo_produto_cliente", v_dt_produtos.Rows[i]["nr_codigo_produto_cliente"].ToString());

				_xml.WriteEndElement();
			}

			_xml.WriteEndElement();

			// Close flushes the XmlTextWriter into the StringWriter; reading _str before this
			// could return incomplete XML.
			_xml.Close();

			return _str.ToString();
		}

		public void GerarCSV(int codigoCliente, string path, string empresa)
		{
			string nome_arquivo = empresa + ".csv";
			// The query runs before the directory check, so a missing directory still costs one
			// database call before the exception.
			DataSet _ds = Pesquisar(codigoCliente);

			string _header = "codigo_cliente;cd_produto;codigo_produto;descricao_produto;quantidade;comissao;periodicidade;executivo_conta;cd_executivo_conta;codigo_produto_cliente;";

			if (!Directory.Exists(path))
				throw new Exception("Diretório de saída não encontrado.");

			// path is joined to the file name by plain concatenation, so it must end with a
			// directory separator. Any earlier file of the same name is removed first.
			if (File.Exists(path + nome_arquivo))
				File.Delete(path + nome_arquivo);

			if (_ds.Tables[0].Rows.Count > 0)
			{
				using (StreamWriter _sw = new StreamWriter(path + nome_arquivo))
				{
					_sw.WriteLine(_header);

					for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
					{
						// Empty quantidade and comissao values are written as 0.00. Every line,
						// like the header, ends with a trailing semicolon.
						_sw.WriteLine(codigoCliente + ";"
								   + _ds.Tables[0].Rows[i]["cd_produto"].ToString() + ";"
								   + _ds.Tables[0].Rows[i]["nr_codigo_produto"].ToString() + ";"
								   + _ds.Tables[0].Rows[i]["ds_produto"].ToString() + ";"
								   + ((_ds.Tables[0].Rows[i]["nr_quantidade"].ToString() == "")
										? "0.00"
										: _ds.Tables[0].Rows[i]["nr_quantidade"].ToString()) + ";"
								   + ((_ds.Tables[0].Rows[i]["vlr_comissao"].ToString() == "")
										? "0.00"
										: _ds.Tables[0].Rows[i]["vlr_comissao"].ToString()) + ";"
								   + _ds.Tables[0].Rows[i]["descricao_periodo"].ToString() + ";"
								   + _ds.Tables[0].Rows[i]["nome_executivo"].ToString() + ";"
								   + _ds.Tables[0].Rows[i]["cd_executivo_conta"].ToString() + ";"
								   + _ds.Tables[0].Rows[i]["nr_codigo_produto_cliente"].ToString() + ";");
					}
				}
			}
			else
			{
				// With no rows the loop below runs zero times, so the file holds only the header
				// line.
				using (StreamWriter _sw = new StreamWriter(path + nome_arquivo))
				{
					_sw.WriteLine(_header);

					for (int i = 0; i < _ds.Tables[0].Rows.Count; i++)
					{
						_sw.WriteLine(codigoCliente + ";;;;0.0;0.0;;;;;");
					}

				}
			}

		}

	}
}
