/*
 * Represents a numerário with its header values and two tables, one of linked sales orders and one
 * of items, and persists it through stored procedures whose names are held in constants. Carregar
 * fills the fields and both tables from a three-table result set. Inserir and Alterar first
 * serialize the whole object into a single XML string with GerarXml and then send it together with
 * the user code. Excluir and Pesquisar send plain parameters instead. Because GerarXml reads the
 * fields and tables directly, they must be set or loaded before an insert or an update.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Web;
using lormero.AcessoDados; 

namespace lormero.Negocio
{
    public class clsNumerario : clsBase
    {
        /// <summary>
        /// Each public data method runs exactly one of these procedures against the connection
        /// string inherited from clsBase.
        /// </summary>
        private const string c_pr_inclui = "pr_numerario_inclui";
        private const string c_pr_altera = "pr_numerario_altera";
        private const string c_pr_seleciona = "pr_numerario_seleciona";
        private const string c_pr_seleciona_paginada = "pr_numerario_seleciona_paginada";
        private const string c_pr_exclui = "pr_numerario_exclui";
        
        private string v_nr_numerario;
        private decimal v_vlr_lancado;
        private string v_ds_numerario;
        private int v_cd_numerario;
        private int v_cd_fornecedor;
        private int v_cd_conta_pagar;
        private DateTime v_dt_honorario;
        private decimal v_vlr_honorario;
        /// <summary>
        /// GerarXml reads the column cd_pedido_venda from every row of this table, and nine named
        /// columns from every row of v_dt_itens.
        /// </summary>
        private DataTable v_dt_pedido_venda;
        private DataTable v_dt_itens;

        public System.Data.DataTable PedidosVenda
        {
            get { return v_dt_pedido_venda; }
            set { v_dt_pedido_venda = value; }
        }

        public DataTable DtItens
        {
            set { v_dt_itens = value; }
            get { return v_dt_itens; }
        }
        /// <summary>
        /// This value is only set by Carregar and GerarXml never writes it, so it is not sent on
        /// insert or update. On a new object it stays at its default of 0.
        /// </summary>
        public int CodigoContaPagar
        {
            get { return v_cd_conta_pagar; }
        }
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value;  }
        }

        public int CodigoNumerario
        {
            get { return v_cd_numerario;}
            set { v_cd_numerario = value;}
        }
        public string DescricaoNumerario
        {
            get { return v_ds_numerario; }
            set { v_ds_numerario = value; }
        }

        public decimal ValorLancado
        {
            get { return v_vlr_lancado; }
            set { v_vlr_lancado = value;}
        }

        public string NumeroNumerario
        {
            get { return v_nr_numerario;}
            set {v_nr_numerario = value;}
        }

        public decimal ValorHonorario
        {
            get { return v_vlr_honorario; }
            set { v_vlr_honorario = value; }
        }
        public DateTime dtHonorario
        {
            get { return v_dt_honorario; }
            set { v_dt_honorario = value; }
        }
        
        #region Construtores

        /// <summary>
        /// Both tables start with no rows and no columns, so GerarXml writes empty pedidos_venda
        /// and numerario_itens elements until rows are added.
        /// </summary>
        public clsNumerario()
        {
            v_cd_numerario = int.MinValue;
            v_nr_numerario = string.Empty;
            v_vlr_lancado = Decimal.MinValue;
            v_ds_numerario = string.Empty;
            v_cd_fornecedor = int.MinValue;
            v_dt_honorario = DateTime.MinValue;
            v_vlr_honorario = Decimal.MinValue;
            //criando DataTable
            v_dt_pedido_venda = new DataTable();
            v_dt_itens = new DataTable();
        }
      #endregion Construtores
 
        //Fim dos Construtores       

        private string GerarXml()
        {
            // The writer is backed by a StringWriter so the finished document can be returned as a
            // string. The nesting is xml > dados_numerario > dado_numerario, pedidos_venda,
            // numerario_itens.
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);
            //criando a raiz
            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_numerario");
            writer.WriteStartElement("dado_numerario");
            clsUtil.EscreverAtributo(writer, "cd_numerario", v_cd_numerario);
            clsUtil.EscreverAtributo(writer, "nr_numerario", v_nr_numerario);
            clsUtil.EscreverAtributo(writer, "vlr_lancado", v_vlr_lancado);
            clsUtil.EscreverAtributo(writer, "ds_numerario", v_ds_numerario);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(writer, "dt_honorario", v_dt_honorario);
            clsUtil.EscreverAtributo(writer, "vlr_honorario", v_vlr_honorario);
            writer.WriteEndElement();

            // If a caller sets PedidosVenda to null, the pedidos_venda element is left out
            // entirely, while an empty table still produces an empty element.
            if (v_dt_pedido_venda != null)
            {
                writer.WriteStartElement("pedidos_venda");

                for (int i = 0; i < v_dt_pedido_venda.Rows.Count; i++)
                {
                    writer.WriteStartElement("pedido_venda");
                    // The cell text must parse with int.Parse; for example, "42" becomes 42, but a
                    // DBNull cell turns into an empty string and int.Parse throws FormatException
                    // before any XML is returned.
                    clsUtil.EscreverAtributo(writer, "cd_pedido_venda", int.Parse(v_dt_pedido_venda.Rows[i]["cd_pedido_venda"].ToString()));

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            
            if (v_dt_itens != null)
            {
                writer.WriteStartElement("numerario_itens");
                for (int i = 0; i < v_dt_itens.Rows.Count; i++)
                {
                    writer.WriteStartElement("itens");

                    // ds_descricao and nr_nota are copied as plain text. The other seven columns
                    // go through decimal.Parse on the cell's text, so each one must hold a number
                    // in every row.
                    clsUtil.EscreverAtributo(writer, "ds_descricao", v_dt_itens.Rows[i]["ds_descricao"].ToString());
                    clsUtil.EscreverAtributo(writer, "nr_total_metro_quadrado", decimal.Parse(v_dt_itens.Rows[i]["nr_total_metro_quadrado"].ToString()));
                    clsUtil.EscreverAtributo(writer, "vlr_preco_metro_quadrado", decimal.Parse(v_dt_itens.Rows[i]["vlr_preco_metro_quadrado"].ToString()));
                    clsUtil.EscreverAtributo(writer, "vlr_taxa_cambio", decimal.Parse(v_dt_itens.Rows[i]["vlr_taxa_cambio"].ToString()));
                    clsUtil.EscreverAtributo(writer, "vlr_preco_metro_quadrao_cambio", decimal.Parse(v_dt_itens.Rows[i]["vlr_preco_metro_quadrao_cambio"].ToString()));
                    clsUtil.EscreverAtributo(writer, "vlr_total_nf", decimal.Parse(v_dt_itens.Rows[i]["vlr_total_nf"].ToString()));
                    clsUtil.EscreverAtributo(writer, "vlr_solicitado", decimal.Parse(v_dt_itens.Rows[i]["vlr_solicitado"].ToString()));
                    clsUtil.EscreverAtributo(writer, "nr_nota", v_dt_itens.Rows[i]["nr_nota"].ToString());
                    clsUtil.EscreverAtributo(writer, "vlr_final", decimal.Parse(v_dt_itens.Rows[i]["vlr_final"].ToString()));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // This first call closes dados_numerario and the second one closes the root xml
            // element.
            writer.WriteEndElement();

            writer.WriteEndElement();
            // Closing the writer flushes it, so stringWriter holds the complete document before
            // ToString is called.
            writer.Close();

            return stringWriter.ToString();
        }
 

        #region Carregar

        public void Carregar(int codigoNumerario)
        {
            // The procedure must return three tables: the header row in table 0, the sales orders
            // in table 1 and the items in table 2. If table 0 has no row, Rows[0] throws
            // IndexOutOfRangeException. v_cd_numerario is taken from the argument rather than from
            // the row.
            DataSet dsNumerario = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoNumerario));

            v_cd_numerario = codigoNumerario;
            v_nr_numerario = CarregaDataRowString(dsNumerario.Tables[0].Rows[0], "nr_numerario");
            v_vlr_lancado = CarregaDataRowDecimal(dsNumerario.Tables[0].Rows[0], "vlr_lancado");
            v_ds_numerario = CarregaDataRowString(dsNumerario.Tables[0].Rows[0], "ds_numerario");
            v_cd_fornecedor = CarregaDataRowInt(dsNumerario.Tables[0].Rows[0], "cd_fornecedor");
            v_cd_conta_pagar= CarregaDataRowInt(dsNumerario.Tables[0].Rows[0], "cd_conta_pagar");
            v_vlr_honorario= CarregaDataRowDecimal(dsNumerario.Tables[0].Rows[0], "vlr_honorario");
            v_dt_honorario = CarregaDataRowDateTime(dsNumerario.Tables[0].Rows[0], "dt_honorario");
            // The loaded tables replace the ones created by the constructor, so a later GerarXml
            // sends back exactly the rows that were loaded.
            v_dt_pedido_venda = dsNumerario.Tables[1];
            v_dt_itens = dsNumerario.Tables[2];

            dsNumerario.Dispose();
        }

        #endregion

        public int Inserir(int codigoUsuario)
        {
            // The new code is read from the first column of the first row of the first table. It
            // is returned to the caller but not stored in v_cd_numerario.
            DataSet dsCodigo = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
            return Convert.ToInt32((dsCodigo.Tables[0].Rows[0][0]));
        }

        public void Alterar(int codigoUsuario)
        {
            // This sends the same XML document that Inserir sends, and no result is read back.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public void Excluir(int codigo, int CodigoUsuarioLogado)
        {
            // The record is chosen by the codigo argument, not by v_cd_numerario, so an object
            // does not need to be loaded before it is deleted.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigo, CodigoUsuarioLogado));
        }
        /// <summary>
        /// Seleciona paginada
        /// </summary>
        /// <param name="pageNumber">Número da página a ser retornada.</param>
        /// <param name="pageSize">Tamanho da página a ser retornada.</param>
        /// <param name="strSortExpression">Ordenação da pesquisa.</param>
        /// <returns>DataSet com os dados da consulta.</returns>
        public DataSet Pesquisar(int pageNumber, int pageSize, string strSortExpression)
        {
            // The search filters come from the NumeroNumerario and DescricaoNumerario properties,
            // and the five values are passed through MinValueToNull in this order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
								   MinValueToNull(new object[] {
												NumeroNumerario, DescricaoNumerario, 
												pageNumber, pageSize, strSortExpression
											}));
        }
    }
}
