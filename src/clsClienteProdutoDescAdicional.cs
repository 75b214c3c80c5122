/*
 * Stores additional discount percentages per client and product. It loads and deletes them through
 * stored procedures called via SqlHelper, and exports them to a CSV file. The scalar fields hold
 * one client/product pair, and MinValue marks a value as unset. The dtProdutos table holds a batch
 * of products that Atualiza serializes to XML and sends in a single call. Pesquisar returns one
 * client's rows, and GerarCsv uses it as its data source.
 */
using lormero.AcessoDados;
using System;
using System.Data;
using System.Reflection.Emit;
using System.Xml;

namespace lormero.Negocio
{
    public class clsClienteProdutoDescAdicional : clsBase
    {
        #region Constantes

        /// <summary>
        /// Stored procedure names passed to SqlHelper; each database operation below uses exactly
        /// one of them.
        /// </summary>
        private const string c_pr_atualiza = "pr_cliente_produto_desconto_adicional_atualiza";
        private const string c_pr_exclui = "pr_cliente_produto_desconto_adicional_exclui";
        private const string c_pr_consulta = "pr_cliente_produto_desconto_adicional_seleciona";

        #endregion

        #region Variáveis

        /// <summary>
        /// int.MinValue and decimal.MinValue mark a field as unset, both after InicializaDados and
        /// when the source row holds DBNull.
        /// </summary>
        private int v_cd_cliente;
        private int v_cd_produto;
        private decimal v_nr_perc_desconto_adicional;
        private DataTable v_dt_produtos;

        #endregion

        #region Propriedades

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
        public decimal PercentualDescontoAdicional
        {
            get { return v_nr_perc_desconto_adicional; }
            set { v_nr_perc_desconto_adicional = value; }
        }

        /// <summary>
        /// The table is created on first read with four columns. GerarXML reads only cd_produto and
        /// nr_perc_desconto_adicional, so a table assigned through the setter needs at least those
        /// two.
        /// </summary>
        public DataTable dtProdutos
        {
            get
            {
                if (v_dt_produtos == null)
                {
                    v_dt_produtos = new DataTable();
                    v_dt_produtos.Columns.Add("cd_produto", typeof(int));
                    v_dt_produtos.Columns.Add("nr_codigo_produto", typeof(string));
                    v_dt_produtos.Columns.Add("ds_produto", typeof(string));
                    v_dt_produtos.Columns.Add("nr_perc_desconto_adicional", typeof(decimal));
                }
                return v_dt_produtos;
            }
            set
            {
                v_dt_produtos = value;
            }
        }

        #endregion

        #region Construtores

        public clsClienteProdutoDescAdicional()
        {
            InicializaDados();
        }

        /// <summary>
        /// The row must contain cd_cliente, cd_produto and nr_perc_desconto_adicional columns; a
        /// DBNull in any of them becomes the matching MinValue.
        /// </summary>
        public clsClienteProdutoDescAdicional(DataRow dr)
        {
            InicializaDados();

            v_cd_cliente = dr["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_cliente"]);
            v_cd_produto = dr["cd_produto"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_produto"]);
            v_nr_perc_desconto_adicional = dr["nr_perc_desconto_adicional"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_perc_desconto_adicional"]);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Uses the client held in this instance, which stays int.MinValue unless CodigoCliente was
        /// set or the row constructor filled it.
        /// </summary>
        public void Atualiza(int codigoUsuario)
        {
            this.Atualiza(v_cd_cliente, codigoUsuario);
        }

        /// <summary>
        /// dtProdutos must have been read or assigned before this call, because GerarXML uses the
        /// backing field directly and that field is null after InicializaDados.
        /// </summary>
        public void Atualiza(int cdCliente, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza,
                                    MinValueToNull(cdCliente, GerarXML(), codigoUsuario));
        }

        public DataSet Pesquisar(int cliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta,
                                            MinValueToNull(cliente));
        }

        public void Excluir()
        {
            this.Excluir(v_cd_cliente, v_cd_produto);
        }

        public void Excluir(int cdCliente, int cdProduto)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
                                       MinValueToNull(cdCliente, cdProduto));
        }

        /// <summary>
        /// Both constructors call this, and it also discards any product table built so far.
        /// </summary>
        public void InicializaDados()
        {
            v_cd_cliente = int.MinValue;
            v_cd_produto = int.MinValue;
            v_nr_perc_desconto_adicional = decimal.MinValue;
            v_dt_produtos = null;
        }

        /// <summary>
        /// Builds an xml root with one cliente_produto_desconto_adicional element per row, each
        /// carrying cd_produto and the percentage. Two rows give two child elements, and an empty
        /// table gives an empty root. A DBNull cell makes Convert throw.
        /// </summary>
        private string GerarXML()
        {
            System.IO.StringWriter objSW = new System.IO.StringWriter();
            XmlWriter objXW = new XmlTextWriter(objSW);

            objXW.WriteStartElement("xml");
            for (int i = 0; i < v_dt_produtos.Rows.Count; i++)
            {
                objXW.WriteStartElement("cliente_produto_desconto_adicional");
                clsUtil.EscreverAtributo(objXW, "cd_produto", Convert.ToInt32(v_dt_produtos.Rows[i]["cd_produto"]));
                clsUtil.EscreverAtributo(objXW, "nr_perc_desconto_adicional", Convert.ToDecimal(v_dt_produtos.Rows[i]["nr_perc_desconto_adicional"]));
                objXW.WriteEndElement();
            }
            objXW.WriteEndElement();
            objXW.Close();

            return objSW.ToString();
        }

        /// <summary>
        /// Writes Pesquisar's result for the client to caminho. For example, empresa "01" gives
        /// cliente_produto_desconto_01.csv. The file name is appended to caminho with no separator,
        /// so caminho must end with one.
        /// </summary>
        public void GerarCsv(int cliente, string caminho, string empresa)
        {
            string nomeArquivo = "cliente_produto_desconto_" + empresa + ".csv";
            DataSet ds = Pesquisar(cliente);

            if (!System.IO.Directory.Exists(caminho))
            {
                System.IO.Directory.CreateDirectory(caminho);
            }

            // Any earlier export with the same name is deleted first, so each call produces a
            // fresh file.
            if (System.IO.File.Exists(caminho + nomeArquivo))
            {
                System.IO.File.Delete(caminho + nomeArquivo);
            }

            using (System.IO.StreamWriter writetext = new System.IO.StreamWriter(caminho + nomeArquivo))
            {
                // The header and every data line end with a trailing semicolon, and the fields are
                // joined without quoting.
                string texto = "codigo_cliente;codigo_produto;descricao_produto;percentual_desconto;";
                writetext.WriteLine(texto);

                // Only the first table of the DataSet is read, and it must have the four columns
                // used here. The product's nr_codigo_produto is written, not cd_produto.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    writetext.WriteLine(row["cd_cliente"].ToString() + ";" +
                                            row["nr_codigo_produto"].ToString() + ";" +
                                            row["ds_produto"].ToString() + ";" +
                                            row["nr_perc_desconto_adicional"].ToString() + ";");
                }
            }
        }
        #endregion

    }
}
