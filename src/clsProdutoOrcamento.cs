/*
 * Edits supplier quotes for one product on one quote date. Carregar fills the product code, the
 * date and a supplier DataTable from the selection procedure; the caller then edits that table,
 * and Alterar serializes the whole state with GerarXml and sends it with the user code to the
 * update procedure. The DataTable is shared by reference through Fornecedor, so rows a caller
 * changes there are exactly what GerarXml writes.
 */
using System;
using lormero.AcessoDados;
using System.Data;

namespace lormero.Negocio
{
    public class clsProdutoOrcamento : clsBase, Interfaces.IclsProdutoOrcamento
    {
            #region Variaveis privadas

            protected int v_cd_produto;
            /// <summary>
            /// Starts as an empty DataTable rather than null, so GerarXml on a fresh instance
            /// writes the header element with no supplier children.
            /// </summary>
            protected DataTable v_dt_fornecedor;
            protected DateTime v_dt_orcamento;
            #endregion

            #region Propriedades publicas

            public int IDProduto
            {
                get { return v_cd_produto; }
                set { v_cd_produto = value; }
            }

            public DataTable Fornecedor
            {
                get { return v_dt_fornecedor; }
                set { v_dt_fornecedor = value; }
            }

            public DateTime DataOrcamento
            {
                get { return v_dt_orcamento; }
                set { v_dt_orcamento = value; }
            }
        #endregion

            #region Operadores Privados

            /// <summary>
            /// Stored procedure names handed to SqlHelper; protected so a derived class can point
            /// Alterar and Carregar at other procedures.
            /// </summary>
            protected string c_pr_altera = "pr_produto_orcamento_altera";
            protected string c_pr_seleciona = "pr_produto_orcamento_seleciona";

            #endregion

            public clsProdutoOrcamento()
            {
                v_cd_produto = Int32.MinValue;
                v_dt_fornecedor = new DataTable();
                v_dt_orcamento = DateTime.MinValue;
            }
            
            /// <summary>
            /// Builds the XML first, then passes it with the user code through MinValueToNull
            /// before SqlHelper runs the update procedure on v_connectionstring.
            /// </summary>
            public void Alterar(int codigoUsuario)
            {
                SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera,
                    MinValueToNull(GerarXml(), codigoUsuario));
            }

            /// <summary>
            /// Produces xml &gt; dados_produto_orcamento, with dt_orcamento and cd_produto
            /// attributes, and one dado_produto_orcamento child per supplier row. Each row must
            /// have cd_fornecedor, vlr_orcamento and ds_observacao columns, or the DataRow indexer
            /// throws ArgumentException. Virtual, so a derived class can change the document
            /// Alterar sends.
            /// </summary>
            public virtual string GerarXml()
            {
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(stringWriter);

                writer.WriteStartElement("xml");
                writer.WriteStartElement("dados_produto_orcamento");
                clsUtil.EscreverAtributo(writer, "dt_orcamento", v_dt_orcamento);
                clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);

                for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
                {
                    writer.WriteStartElement("dado_produto_orcamento");
                    clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                    clsUtil.EscreverAtributo(writer, "vlr_orcamento", v_dt_fornecedor.Rows[i]["vlr_orcamento"]);
                    clsUtil.EscreverAtributo(writer, "ds_observacao", v_dt_fornecedor.Rows[i]["ds_observacao"]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndElement();

                // Close flushes the XmlTextWriter into the StringWriter; reading the string before
                // this could return an incomplete document.
                writer.Close();
                return stringWriter.ToString();
            }

            /// <summary>
            /// Only the first result table is kept, so the procedure's supplier rows must come
            /// first. The fields are assigned only after the query returns, so if it throws the
            /// instance keeps its previous state. The kept DataTable reference still holds its rows
            /// after the DataSet is disposed.
            /// </summary>
            public virtual void Carregar(int codigoProduto, DateTime dataOrcamento)
            {
                DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                    MinValueToNull(codigoProduto, dataOrcamento));

                v_cd_produto = codigoProduto;
                v_dt_orcamento = dataOrcamento;
                v_dt_fornecedor = ds.Tables[0];
                ds.Dispose();
            }
    }
}
