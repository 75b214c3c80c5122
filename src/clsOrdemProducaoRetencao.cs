/*
 * Loads one production-order retention record from the database and serializes a table of
 * retention rows to XML for insertion. Carregar runs the selection procedure and copies the first
 * returned row into the fields, turning database nulls into Int32.MinValue or into Nulo. Inserir
 * calls GerarXml, which walks the Retencao table rather than the single-record fields, and sends
 * that XML with the user code to the insert procedure. Pesquisar offers a lookup by code and a
 * paged, filtered search. Every database call takes its connection string from the session through
 * v_connectionstring.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsOrdemProducaoRetencao : clsBase
    {
        /// <summary>
        /// Approval state as stored in ind_aprovado_retencao. Nulo and Reprovado both have the
        /// value 0, so a comparison against either one also matches the other, and Carregar only
        /// ever assigns Nulo or Aprovado.
        /// </summary>
        public enum Aprovacao : byte
        {
            Nulo=0,
            Aprovado=1,
            Reprovado=0
        }
        /// <summary>
        /// Finished flag as stored in fg_retencao; Nulo and NaoFinalizado share the value 0 in the
        /// same way.
        /// </summary>
        public enum Finalizacao : byte
        {
            Nulo = 0,
            Finalizado = 1,
            NaoFinalizado = 0
        }

        #region Variaveis
        protected int v_cd_retencao;
        protected int v_cd_materia_prima;
        protected int v_cd_pedido_compra;
        protected decimal v_nr_volume;
        protected decimal v_nr_quantidade;
        protected Aprovacao v_ind_aprovado_retencao;
        protected DateTime v_dt_inclusao;
        /// <summary>
        /// Source rows for GerarXml, one Retencao element per row. Carregar does not fill it, so it
        /// must be set through Retencao before Inserir is called.
        /// </summary>
        protected DataTable v_dt_retencao;
        protected Finalizacao v_fg_retencao;

        /// <summary>
        /// Reads the session through a new Page object on each access. The getter decrypts the
        /// stored text with a fixed key and returns an empty string when the entry is absent. The
        /// setter stores the value unchanged, so whatever is assigned must already be in the form
        /// Decrypt accepts.
        /// </summary>
        protected string v_connectionstring
        {
            get
            {
                System.Web.UI.Page myPage = new System.Web.UI.Page();
                if (myPage.Session["v_connectionstring"] != null)
                {
                    string conection = clsBase.Decrypt(myPage.Session["v_connectionstring"].ToString(), "<chave-secreta>", true);
                    return conection;
                }
                return "";
            }
            set
            {
                System.Web.UI.Page myPage = new System.Web.UI.Page();
                myPage.Session["v_connectionstring"] = value;
            }
        }
        #endregion

        #region Propriedades

        public Aprovacao Aprovado
        {
            get { return this.v_ind_aprovado_retencao; }
            set { this.v_ind_aprovado_retencao = value; }
        }

        public Finalizacao Finalizado
        {
            get { return this.v_fg_retencao; }
            set { this.v_fg_retencao = value; }
        }

        public int CodigoRetencao
        {
            get { return this.v_cd_retencao; }
            set { this.v_cd_retencao = value; }
        }

        public int MateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        public int PedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        public decimal Volume
        {
            get { return v_nr_volume; }
            set { v_nr_volume = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }

        public DataTable Retencao
        {
            get { return v_dt_retencao; }
            set { v_dt_retencao = value; }
        }

        #endregion

        /// <summary>
        /// Stored procedure names used by the data methods; the constructor assigns these same
        /// values again.
        /// </summary>
        protected string c_pr_inclui = "pr_ordem_producao_retencao_incluir";
        protected string c_pr_altera = "pr_retencao_altera";
        protected string c_pr_seleciona = "pr_retencao_seleciona";
        protected string c_pr_seleciona_paginada = "pr_retencao_seleciona_paginada";
        protected string c_pr_exclui = "pr_retencao_exclui";
        public clsOrdemProducaoRetencao()
        {
            c_pr_inclui = "pr_ordem_producao_retencao_incluir";
            c_pr_altera = "pr_retencao_altera";
            c_pr_seleciona = "pr_retencao_seleciona";
            c_pr_seleciona_paginada = "pr_retencao_seleciona_paginada";
            c_pr_exclui = "pr_retencao_exclui";
        }
        /// <summary>
        /// Sends the whole Retencao table as one XML argument, so several retention rows go to the
        /// database in a single call. It throws if Retencao is null, because GerarXml reads its
        /// rows.
        /// </summary>
        public void Inserir(Int32 codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui,
                                    clsBase.MinValueToNull(new object[] { this.GerarXml(), codigoUsuario }));
        }

        /// <summary>
        /// Only the first parameter slot is filled with a value; the second stays null.
        /// </summary>
        public DataSet Pesquisar(int cd_retencao)
        {
            SqlParameter[] parametros = {
                new SqlParameter("@cd_retencao", SqlDbType.Int),
                null
            };
            parametros[0].Value = cd_retencao;
            clsBase.MinValueToNull(parametros);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, parametros);
        }

        /// <summary>
        /// The values are passed by position in this order, so the list must follow the paged
        /// procedure's parameter order. The two dates may be null.
        /// </summary>
        public DataSet Pesquisar(string cd_codigo_produto_materia_prima, string nr_lote, int codigoOrdemProducao, int codigoPedidoCompraVenda, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION, DateTime? dt_entrada, int nrNotaFiscal, DateTime? dt_entrada_periodo_final)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
               clsBase.MinValueToNull(new Object[] { cd_codigo_produto_materia_prima, nr_lote, codigoOrdemProducao, codigoPedidoCompraVenda, _PAGE,_PAGECOUNT,_SORTEXPRESSION,dt_entrada, nrNotaFiscal, dt_entrada_periodo_final }));
        }

        /// <summary>
        /// Requires the selection to return at least one row, because an empty result throws at
        /// Rows[0]. Only the first row of the first table is read.
        /// </summary>
        public void Carregar(int cd_retencao)
        {
            DataSet pDataSet = new DataSet();
            DataSet pDataSetCarregaRegistro = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                clsBase.MinValueToNull(new Object[] { cd_retencao }));
            // A database null becomes Int32.MinValue, so the field still holds a value.
            v_cd_retencao = (pDataSetCarregaRegistro.Tables[0].Rows[0]["cd_retencao"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(pDataSetCarregaRegistro.Tables[0].Rows[0]["cd_retencao"]));
            v_cd_materia_prima = (pDataSetCarregaRegistro.Tables[0].Rows[0]["cd_materia_prima"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(pDataSetCarregaRegistro.Tables[0].Rows[0]["cd_materia_prima"]));
            v_cd_pedido_compra = (pDataSetCarregaRegistro.Tables[0].Rows[0]["cd_pedido_compra"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(pDataSetCarregaRegistro.Tables[0].Rows[0]["cd_pedido_compra"]));
            // Volume and quantity go through Convert.ToDecimal, so a fractional stored value is
            // kept when it is loaded.
            v_nr_volume = (pDataSetCarregaRegistro.Tables[0].Rows[0]["nr_volume"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToDecimal(pDataSetCarregaRegistro.Tables[0].Rows[0]["nr_volume"]));
            v_nr_quantidade = (pDataSetCarregaRegistro.Tables[0].Rows[0]["nr_quantidade"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToDecimal(pDataSetCarregaRegistro.Tables[0].Rows[0]["nr_quantidade"]));

            // A null, or the text FALSE in any letter case, gives Nulo. Any other text, such as
            // True from a bit column, gives Finalizado.
            if (pDataSetCarregaRegistro.Tables[0].Rows[0]["fg_retencao"] == System.Convert.DBNull ||
                pDataSetCarregaRegistro.Tables[0].Rows[0]["fg_retencao"].ToString().ToUpper()=="FALSE")
            {
                v_fg_retencao = Finalizacao.Nulo;
            }
            else
            {
                v_fg_retencao = Finalizacao.Finalizado;
            }

            // The value is parsed from its text. Null or 0 gives Nulo and 1 gives Aprovado. Any
            // other number leaves the previous value in place, and text that is not an integer
            // throws FormatException.
            if (pDataSetCarregaRegistro.Tables[0].Rows[0]["ind_aprovado_retencao"] == System.Convert.DBNull ||
                Convert.ToInt32(pDataSetCarregaRegistro.Tables[0].Rows[0]["ind_aprovado_retencao"].ToString()) == 0)
            {
                v_ind_aprovado_retencao = Aprovacao.Nulo;
            }
            else if (Convert.ToInt32(pDataSetCarregaRegistro.Tables[0].Rows[0]["ind_aprovado_retencao"].ToString()) == 1)
            {
                v_ind_aprovado_retencao = Aprovacao.Aprovado;
            }
            pDataSet.Dispose();
        }

        /// <summary>
        /// Builds the XML in memory: root xml, then a dados_retencao child, then one Retencao
        /// element per table row. Each element carries seven named columns as attributes, so the
        /// table must contain every one of those columns.
        /// </summary>
        public virtual String GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_retencao");
            for (int i = 0; i < this.v_dt_retencao.Rows.Count; i++)
            {
                writer.WriteStartElement("Retencao");
                clsUtil.EscreverAtributo(writer, "cd_retencao", v_dt_retencao.Rows[i]["cd_retencao"]);
                clsUtil.EscreverAtributo(writer, "nr_volume", v_dt_retencao.Rows[i]["nr_volume"]);
                clsUtil.EscreverAtributo(writer, "nr_quantidade", v_dt_retencao.Rows[i]["nr_quantidade"]);
                clsUtil.EscreverAtributo(writer, "cd_pedido_compra", v_dt_retencao.Rows[i]["cd_pedido_compra"]);
                clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_dt_retencao.Rows[i]["cd_materia_prima"]);
                clsUtil.EscreverAtributo(writer, "ind_aprovado_retencao", v_dt_retencao.Rows[i]["ind_aprovado_retencao"]);
                clsUtil.EscreverAtributo(writer, "fg_retencao", v_dt_retencao.Rows[i]["fg_retencao"]);
                writer.WriteEndElement();
            }
            
            // Close also ends the still-open dados_retencao and xml elements, so the returned
            // string is complete. An empty table yields the two outer elements with no children.
            writer.Close();
            return sw.ToString();
        }


    }
    
}
