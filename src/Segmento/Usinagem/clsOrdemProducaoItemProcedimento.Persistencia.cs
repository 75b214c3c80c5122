/*
 * Stores and reads one machine-step record of a production order item through SQL Server stored
 * procedures called with SqlHelper. Inserir and Alterar send the whole record as a single XML
 * string built by GerarXml, along with the user code. Selecionar and Carregar call the same
 * selection procedure keyed by item, machine and order. Carregar adds a lot number and copies the
 * first row into the fields. ProximoLote asks the database for a lot number for an item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Usinagem {
    public partial class clsOrdemProducaoItemProcedimento : clsBase {
        #region "Constantes"
        /// <summary>
        /// The selection procedure is shared: Selecionar passes null in the lot position, while
        /// Carregar passes a lot number.
        /// </summary>
        private const string c_pr_inclui = "pr_segmento_usinagem_ordem_producao_item_procedimento_inclui";
        private const string c_pr_altera = "pr_segmento_usinagem_ordem_producao_item_procedimento_altera";
        private const string c_pr_seleciona = "pr_segmento_usinagem_ordem_producao_item_procedimento_seleciona";
        private const string c_pr_seleciona_proximo_lote = "pr_segmento_usinagem_ordem_producao_item_procedimento_proximo_lote";
        #endregion
                
        #region "Variáveis"
        /// <summary>
        /// Unset values are held as DateTime.MinValue or Int32.MinValue, the markers Carregar
        /// writes for DBNull columns or when no row is found.
        /// </summary>
        private DateTime v_dt_inicio;
        private DateTime v_dt_final;
        private int v_nr_quantidade_produzida;
        private bool v_fg_segmentacao;
        private int v_nr_lote;        
        #endregion

        #region "Propriedades"
        public DateTime DataInicio { get { return v_dt_inicio; } set { v_dt_inicio = value; } }
        public DateTime DataFinal { get { return v_dt_final; } set { v_dt_final = value; } }
        public int QuantidadeProduzida { get { return v_nr_quantidade_produzida; } set { v_nr_quantidade_produzida = value; } }
        public bool Segmentacao { get { return v_fg_segmentacao; } set { v_fg_segmentacao = value; } }
        public int Lote { get { return v_nr_lote; } set { v_nr_lote = value; } }
        #endregion

        #region "Métodos"
        public void Inserir(int codigoUsuario) {
            // The record travels as one XML string plus the user code, both passed through
            // MinValueToNull before reaching the procedure.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public bool Alterar(int codigoUsuario) {
            // The procedure's scalar is turned into a bool: Convert.ToBoolean gives false for a
            // null scalar but throws for DBNull.
            return Convert.ToBoolean(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario)));
        }

        public DataTable Selecionar(int codigoOrdemProducaoItem, int codigoMaquina, int ordem) {
            // Only the first result table is returned; Tables[0] throws if the procedure yields no
            // result set.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducaoItem, codigoMaquina, ordem, null)).Tables[0];
        }

        private string GerarXml() {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);
            // Produces, for example, <xml><dado_ordem_producao_item_procedimento cd_maquina="..."
            // .../></xml>, with one attribute per field written by clsUtil.EscreverAtributo.
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dado_ordem_producao_item_procedimento");
            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(xmlWriter, "cd_maquina", v_cd_maquina);
            clsUtil.EscreverAtributo(xmlWriter, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(xmlWriter, "dt_inicio", v_dt_inicio);
            clsUtil.EscreverAtributo(xmlWriter, "dt_final", v_dt_final);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_produzida", v_nr_quantidade_produzida);
            clsUtil.EscreverAtributo(xmlWriter, "fg_segmentacao", v_fg_segmentacao);
            clsUtil.EscreverAtributo(xmlWriter, "nr_lote", v_nr_lote);            
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Close flushes the writer into stringWriter, so ToString has to come after it or the
            // XML may be incomplete.
            xmlWriter.Close();
            return stringWriter.ToString();
        }

        public int ProximoLote(int codigoOrdemProducaoItem) {
            // Convert.ToInt32 turns a null scalar into 0 and throws on DBNull.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_seleciona_proximo_lote, MinValueToNull(codigoOrdemProducaoItem)));
        }

        public void Carregar(int codigoOrdemProducaoItem, int codigoMaquina, int ordem, int lote) {
            DataSet dataSet = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducaoItem, codigoMaquina, ordem, lote));
            // Only the first row is read; any further rows are ignored.
            if (dataSet.Tables[0].Rows.Count > 0) {
                // The key fields are taken from the arguments, not from the row.
                v_cd_ordem_producao_item = codigoOrdemProducaoItem;
                v_cd_maquina = codigoMaquina;
                v_nr_ordem = ordem;
                v_dt_inicio = dataSet.Tables[0].Rows[0]["dt_inicio"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dataSet.Tables[0].Rows[0]["dt_inicio"]);
                v_dt_final = dataSet.Tables[0].Rows[0]["dt_final"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dataSet.Tables[0].Rows[0]["dt_final"]);
                v_nr_quantidade_produzida = dataSet.Tables[0].Rows[0]["nr_quantidade_produzida"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["nr_quantidade_produzida"]);
                // A DBNull flag becomes false, the same value the not-found branch uses.
                v_fg_segmentacao = dataSet.Tables[0].Rows[0]["fg_segmentacao"] != DBNull.Value && Convert.ToBoolean(dataSet.Tables[0].Rows[0]["fg_segmentacao"]);
                v_nr_lote = dataSet.Tables[0].Rows[0]["nr_lote"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["nr_lote"]);
            }
            else {
                // No row: every field returns to its unset marker so values from an earlier load
                // do not linger.
                v_cd_ordem_producao_item = Int32.MinValue;
                v_cd_maquina = Int32.MinValue;
                v_nr_ordem = Int32.MinValue;
                v_dt_inicio = DateTime.MinValue;
                v_dt_final = DateTime.MinValue;
                v_nr_quantidade_produzida = Int32.MinValue;
                v_fg_segmentacao = false;
                v_nr_lote = Int32.MinValue;
            }
            dataSet.Dispose();
        }
        #endregion
    }
}
