/*
 * Holds one production order item structure together with its machining activity rows and selected
 * positions. It loads that state through stored procedures and saves it by sending an XML document
 * built from it. Carregar and CarregaPosicao fill the scalar fields from the first result set and
 * hand the second result set back to the caller. The caller puts activity and position rows into
 * DtAtividades and AtividadesPosicao. Inserir and Alterar both serialize the current fields and
 * tables with GerarXml and pass that text, with the user code, to their procedure.
 * InserirUmaAtividade ignores the object state and sends three plain arguments.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;

using lormero.AcessoDados;
using System.Web;

namespace lormero.Negocio.Segmento.Autopeca
{
    [Serializable]
    public class clsOrdemProducaoItemEstruturaProcesso : clsBase
    {
        #region Procedures

        /// <summary>
        /// Each constant names a stored procedure. The two selection procedures are read by table
        /// index below, so they must return at least two result sets, with a row in the first.
        /// </summary>
        protected const String c_pr_inclui = "pr_ordem_producao_item_estrutura_procedimento_inclui";
        protected const String c_pr_inclui_unica = "pr_ordem_producao_item_estrutura_procedimento_unica_inclui";
        protected const String c_pr_altera = "pr_ordem_producao_item_estrutura_procedimento_altera";
        protected const String c_pr_seleciona = "pr_ordem_producao_item_estrutura_procedimento_seleciona";
        protected const String c_pr_seleciona_posicao = "pr_ordem_producao_item_posicao_seleciona";

        #endregion

        #region Atributos

        protected int v_cd_ordem_producao;
        protected int v_cd_ordem_producao_item;
        protected int v_cd_ordem_producao_item_estrutura;        
        protected String v_nr_posicao_ordem_producao;
        protected String v_ds_posicao_ordem_producao;
        protected String v_nr_codigo_item;
        protected String v_ds_item;
        protected String v_nr_dimensao;
        protected String v_ds_especificacao;
        protected String v_ds_tratamento;       
        protected decimal v_nr_quantidade;        
        protected bool v_fg_finalizado_procedimento;
        protected int v_cd_pedido_venda;
        /// <summary>
        /// Activity rows serialized as dado_atividade elements. Each row must carry nr_ordem,
        /// cd_segmento_usinagem_maquina, nr_tempo and cd_ordem_producao_item_estrutura_procedimento
        /// columns.
        /// </summary>
        protected DataTable dtAtividades;
        /// <summary>
        /// Position rows. Only rows whose fg_selecionado converts to true become
        /// dado_atividade_posicao elements.
        /// </summary>
        protected DataTable dtAtividadesPosicao;
        protected bool v_ind_tipo_operacao;

        #endregion

        #region propriedades

        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }
        public int CodigoOrdemProducaoItem
        {
            get { return v_cd_ordem_producao_item; }
            set { v_cd_ordem_producao_item = value; }
        }
        public int CodigoOrdemProducaoItemEstrutura
        {
            get { return v_cd_ordem_producao_item_estrutura; }
            set { v_cd_ordem_producao_item_estrutura = value; }
        }
        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }
        
        public String NumeroPosicao
        {
            get { return v_nr_posicao_ordem_producao; }
            set { v_nr_posicao_ordem_producao = value; }
        }

        public Boolean FinalizadoProcedimento
        {
            get { return v_fg_finalizado_procedimento; }
            set { v_fg_finalizado_procedimento = value; }
        }

        public DataTable DtAtividades
        {
            get { return dtAtividades; }
            set { dtAtividades = value; }
        }

        public string DescricaoPosicao
        {
            get { return v_ds_posicao_ordem_producao; }
            set { v_ds_posicao_ordem_producao = value; }
        }

        public String CodigoItem
        {
            get { return v_nr_codigo_item; }
            set { v_nr_codigo_item = value; }
        }

        public string DescricaoItem
        {
            get { return v_ds_item; }
            set { v_ds_item = value; }
        }

        public String Dimensao
        {
            get { return v_nr_dimensao; }
            set { v_nr_dimensao = value; }
        }

        public String Especificacao
        {
            get { return v_ds_especificacao; }
            set { v_ds_especificacao = value; }
        }

        public String Tratamento
        {
            get { return v_ds_tratamento; }
            set { v_ds_tratamento = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public DataTable AtividadesPosicao
        {
            get { return dtAtividadesPosicao; }
            set { dtAtividadesPosicao = value; }
        }
        public bool TipoOperacao
        {
            get { return v_ind_tipo_operacao; }
            set { v_ind_tipo_operacao = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Only the order code starts at int.MinValue, the same value Carregar uses for a null
        /// code. The item, structure and sales order codes start at 0. Both tables start empty with
        /// no columns, so GerarXml writes no child elements until rows are assigned.
        /// </summary>
        public clsOrdemProducaoItemEstruturaProcesso()
        {
            v_cd_ordem_producao = int.MinValue;
            v_nr_posicao_ordem_producao = String.Empty;            
            dtAtividades = new DataTable();
            dtAtividadesPosicao = new DataTable();
            v_ind_tipo_operacao = false;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Produces xml &gt; dados_atividades, with the scalar fields as attributes, followed by
        /// one dado_atividade per activity row and one dado_atividade_posicao per selected position
        /// row. A missing column in either table makes the DataRow indexer throw ArgumentException,
        /// and a null table throws before any text is returned.
        /// </summary>
        protected virtual String GerarXml()
        {

            StringWriter sw = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(sw);

            xmlWriter.WriteStartElement("xml");

            xmlWriter.WriteStartElement("dados_atividades");

            // Every attribute of dados_atividades is written before the loops open child elements,
            // because XmlWriter does not accept attributes once element content has started.
            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura", v_cd_ordem_producao_item_estrutura);
            clsUtil.EscreverAtributo(xmlWriter, "nr_posicao_ordem_producao", v_nr_posicao_ordem_producao);                       
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", v_cd_pedido_venda);                      
            clsUtil.EscreverAtributo(xmlWriter, "fg_finalizado_procedimento", v_fg_finalizado_procedimento);         
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_operacao", v_ind_tipo_operacao);

            foreach(DataRow dr in dtAtividades.Rows)
            {
                xmlWriter.WriteStartElement("dado_atividade");

                clsUtil.EscreverAtributo(xmlWriter, "nr_ordem", dr["nr_ordem"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_segmento_usinagem_maquina", dr["cd_segmento_usinagem_maquina"]);
                clsUtil.EscreverAtributo(xmlWriter, "nr_tempo", dr["nr_tempo"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura_procedimento", dr["cd_ordem_producao_item_estrutura_procedimento"]);

                xmlWriter.WriteEndElement();
            }

            foreach (DataRow dr in dtAtividadesPosicao.Rows)
            {
                // Convert.ToBoolean throws InvalidCastException on DBNull, so every position row
                // needs a non-null fg_selecionado. For example, two rows holding true and false
                // yield a single dado_atividade_posicao.
                if (Convert.ToBoolean(dr["fg_selecionado"]))
                {
                    xmlWriter.WriteStartElement("dado_atividade_posicao");

                    clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura", dr["cd_ordem_producao_item_estrutura"]);
                    xmlWriter.WriteEndElement();
                }
            }

            // Closes dados_atividades; the next call closes the xml root.
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

            // Closing flushes the XmlTextWriter into the StringWriter, so ToString must come after
            // it to get the complete text.
            xmlWriter.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Takes the scalar fields from the first row of the first result set and returns the
        /// second result set without storing it in dtAtividades. An empty first result set makes
        /// Rows[0] throw IndexOutOfRangeException. The item and structure codes passed in are only
        /// sent to the procedure; they are not copied into the fields that GerarXml writes.
        /// </summary>
        public DataTable Carregar(int codigoOrdemProducao, int codigoOrdemProducaoItem, int codigoOrdemProducaoItemEstrutra)
        {
            DataSet ds = new DataSet();

            ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducao, codigoOrdemProducaoItem, codigoOrdemProducaoItemEstrutra));

            // Null integer columns become int.MinValue and null text columns become String.Empty.
            // A null nr_quantidade becomes decimal.MinValue.
            v_cd_ordem_producao = ds.Tables[0].Rows[0]["cd_ordem_producao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao"]);
            v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);
            v_nr_posicao_ordem_producao = ds.Tables[0].Rows[0]["nr_posicao_ordem_producao"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_posicao_ordem_producao"].ToString();
            v_ds_posicao_ordem_producao = ds.Tables[0].Rows[0]["ds_posicao_ordem_producao"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_posicao_ordem_producao"].ToString();
            v_nr_codigo_item = ds.Tables[0].Rows[0]["nr_codigo_item"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_codigo_item"].ToString();
            v_ds_item = ds.Tables[0].Rows[0]["ds_item"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_item"].ToString();
            v_nr_quantidade = ds.Tables[0].Rows[0]["nr_quantidade"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade"]);
            v_nr_dimensao = ds.Tables[0].Rows[0]["nr_dimensao"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_dimensao"].ToString();
            v_ds_especificacao = ds.Tables[0].Rows[0]["ds_especificacao"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_especificacao"].ToString();
            v_ds_tratamento = ds.Tables[0].Rows[0]["ds_tratamento"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_tratamento"].ToString();
                        
            return ds.Tables[1];
        }

        /// <summary>
        /// Inserts from the serialized state, so DtAtividades and AtividadesPosicao must already
        /// hold the rows to save when this is called.
        /// </summary>
        public void Inserir(Int32 codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Sends the same XML as Inserir to the update procedure, so the same preconditions on the
        /// tables apply.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Reads only the order and sales order codes from the first row, leaves the other loaded
        /// fields as they were, and returns the second result set. If that table is assigned to
        /// AtividadesPosicao, its rows need fg_selecionado and cd_ordem_producao_item_estrutura for
        /// GerarXml.
        /// </summary>
        public DataTable CarregaPosicao(int codigoOrdemProducao, int codigoOrdemProducaoItem)
        {
            DataSet ds = new DataSet();
            ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_posicao, MinValueToNull(codigoOrdemProducao, codigoOrdemProducaoItem));

            v_cd_ordem_producao = ds.Tables[0].Rows[0]["cd_ordem_producao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao"]);
            v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);

            return ds.Tables[1];
        }

        /// <summary>
        /// Records a single activity from its procedure code, the user and a reason text. It uses
        /// neither GerarXml nor any field of this object except the connection string.
        /// </summary>
        public void InserirUmaAtividade(int codigoOrdemProducaoItemEstrutraProcedimento, int codigoUsuario, string motivo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui_unica, MinValueToNull(codigoOrdemProducaoItemEstrutraProcedimento, codigoUsuario, motivo));
        }

        #endregion
    }
}
