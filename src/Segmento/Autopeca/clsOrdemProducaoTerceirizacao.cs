/*
 * Loads, creates, changes and deletes an outsourcing record tied to a production order, using
 * stored procedures run through SqlHelper. A caller usually loads the order's structure rows with
 * PesquisarEstrutura and marks the fg_selecionado column. PesquisarAtividades then sends those
 * rows as XML and fills the scalar fields and the procedure table from the two result tables.
 * Inserir and Alterar send the scalar fields and each procedure row as one XML document, and
 * Exclui needs only the loaded outsourcing code. Integer fields use int.MinValue and dates
 * DateTime.MinValue to mean "no value", which is also what DBNull becomes when a record is read.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Holds one outsourcing record in memory: the scalar fields mirror the first row returned by
    /// the activities query, and the two DataTables carry the structure and procedure rows that are
    /// turned into XML.
    /// </summary>
    [Serializable()]
    public class clsOrdemProducaoTerceirizacao : clsBase
    {
        #region Constantes

        /// <summary>
        /// Names of the stored procedures this class runs; their argument lists are positional, so
        /// changing one means matching the order used in the calls below.
        /// </summary>
        protected const string c_pr_inclui = "pr_ordem_producao_terceirizacao_inclui";
        protected const string c_pr_altera = "pr_ordem_producao_terceirizacao_altera";
        protected const string c_pr_exclui = "pr_ordem_producao_terceirizacao_exclui";
        protected const string c_pr_seleciona_estrutura = "pr_ordem_producao_item_estrutura_terceirizacao_seleciona";
        /// <summary>
        /// Returns two tables: the first has the header row read into the fields, the second has
        /// the procedure rows kept in v_dtProcedimentos.
        /// </summary>
        protected const string c_pr_seleciona_atividades = "pr_ordem_producao_item_estrutura_procedimento_terceirizacao_seleciona";
        protected const string c_pr_seleciona_paginada = "pr_ordem_producao_terceirizacao_seleciona_paginada";

        #endregion

        #region Variveis Locais

        /// <summary>
        /// Each int code stays at int.MinValue until it is set or loaded, so a record that was
        /// never loaded can be told apart from code 0.
        /// </summary>
        protected int v_cd_ordem_producao;
        protected int v_cd_ordem_saida;
        protected int v_cd_terceirizacao;
        protected int v_cd_fornecedor;
        protected bool v_fg_gera_ordem_saida;
        protected Int32 v_nr_nota_fiscal;
        /// <summary>
        /// Not set by the constructor, so it starts at default(DateTime), which is
        /// DateTime.MinValue; it is loaded by PesquisarAtividades but is not written by GerarXml.
        /// </summary>
        protected DateTime v_dt_emissao;
        protected DateTime v_dt_envio;
        protected string v_ds_obs;
        protected string v_ds_razao_fornecedor;
        protected bool v_fg_gera_os_sem_nota;

        /// <summary>
        /// Needs the columns fg_selecionado and cd_ordem_producao_item_estrutura, which
        /// GerarXmlEstrutura reads from each row.
        /// </summary>
        protected DataTable v_dtEstrutura;
        /// <summary>
        /// Needs the seven columns that GerarXml reads from each row; a missing column makes the
        /// row indexer throw while the XML is being built.
        /// </summary>
        protected DataTable v_dtProcedimentos;

        #endregion

        #region Propriedades

        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }

        public int CodigoOrdemSaida
        {
            get { return v_cd_ordem_saida; }
            set { v_cd_ordem_saida = value; }
        }

        public int CodigoTerceirizacao
        {
            get { return v_cd_terceirizacao; }
            set { v_cd_terceirizacao = value; }
        }

        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public bool GeraOrdemSaida
        {
            get { return v_fg_gera_ordem_saida; }
            set { v_fg_gera_ordem_saida = value; }
        }

        public Int32 NotaFiscal
        {
            get { return v_nr_nota_fiscal; }
            set { v_nr_nota_fiscal = value; }
        }

        public string Obs
        {
            get { return v_ds_obs; }
            set { v_ds_obs = value; }
        }

        public string RazaoFornecedor
        {
            get { return v_ds_razao_fornecedor; }
            set { v_ds_razao_fornecedor = value; }
        }

        public DateTime Emissao
        {
            get { return v_dt_emissao; }
            set { v_dt_emissao = value; }
        }

        public DateTime Envio
        {
            get { return v_dt_envio; }
            set { v_dt_envio = value; }
        }

        /// <summary>
        /// Setting this replaces the table reference outright, so a caller can supply its own
        /// structure rows before calling PesquisarAtividades.
        /// </summary>
        public DataTable dtEstrutura
        {
            get { return v_dtEstrutura; }
            set { v_dtEstrutura = value; }
        }

        public DataTable dtProcedimentos
        {
            get { return v_dtProcedimentos; }
            set { v_dtProcedimentos = value; }
        }

        public bool GeraOSsemNota
        {
            get { return v_fg_gera_os_sem_nota; }
            set { v_fg_gera_os_sem_nota = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Starts every code at int.MinValue, the strings empty and both tables empty with no
        /// columns, so XML generation works on a new object and produces no child items.
        /// </summary>
        public clsOrdemProducaoTerceirizacao()
        {
            v_cd_ordem_producao = int.MinValue;
            v_cd_ordem_saida = int.MinValue;
            v_cd_terceirizacao = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_nr_nota_fiscal = int.MinValue;
            v_fg_gera_ordem_saida = false;
            v_ds_obs = string.Empty;
            v_ds_razao_fornecedor = string.Empty;
            v_dtEstrutura = new DataTable();
            v_dtProcedimentos = new DataTable();
            v_fg_gera_os_sem_nota = false;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds &lt;xml&gt;&lt;dados_terceirizacao ...attributes...&gt; with one dado_item child
        /// for each procedure row; for example, two rows give two dado_item elements. Issue date,
        /// invoice number, outgoing order code and supplier name are not included.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter m_strWriter = new StringWriter();
            XmlWriter m_w = new XmlTextWriter(m_strWriter);

            m_w.WriteStartElement("xml");

            m_w.WriteStartElement("dados_terceirizacao");
            clsUtil.EscreverAtributo(m_w, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(m_w, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(m_w, "fg_gera_ordem_saida", v_fg_gera_ordem_saida);
            clsUtil.EscreverAtributo(m_w, "dt_envio", v_dt_envio);
            clsUtil.EscreverAtributo(m_w, "ds_obs", v_ds_obs);
            clsUtil.EscreverAtributo(m_w, "cd_terceirizacao", v_cd_terceirizacao);
            clsUtil.EscreverAtributo(m_w, "fg_gera_os_sem_nota", v_fg_gera_os_sem_nota);

            foreach (DataRow dr in v_dtProcedimentos.Rows)
            {
                m_w.WriteStartElement("dado_item");
                clsUtil.EscreverAtributo(m_w, "fg_selecionado", dr["fg_selecionado"]);
                clsUtil.EscreverAtributo(m_w, "nr_quantidade_posicao", dr["nr_quantidade_posicao"]);
                clsUtil.EscreverAtributo(m_w, "dt_previsao_retorno", dr["dt_previsao_retorno"]);
                clsUtil.EscreverAtributo(m_w, "cd_ordem_producao_item_estrutura_procedimento", dr["cd_ordem_producao_item_estrutura_procedimento"]);
                clsUtil.EscreverAtributo(m_w, "cd_ordem_producao_terceirizacao_item", dr["cd_ordem_producao_terceirizacao_item"]);
                clsUtil.EscreverAtributo(m_w, "cd_produto", dr["cd_produto"]);
                clsUtil.EscreverAtributo(m_w, "cd_materia_prima", dr["cd_materia_prima"]);
                m_w.WriteEndElement();
            }
            // Closes dados_terceirizacao first and then the root element, so the dado_item
            // elements are nested inside dados_terceirizacao.
            m_w.WriteEndElement();
            m_w.WriteEndElement();

            // Closing flushes the XmlTextWriter into the StringWriter, so it has to happen before
            // ToString or the text may be incomplete.
            m_w.Close();

            return m_strWriter.ToString();
        }

        /// <summary>
        /// Builds &lt;xml&gt;&lt;dados_estrutura&gt; with one dado_item for each structure row,
        /// carrying only the selection flag and the structure item code; an empty table gives an
        /// empty dados_estrutura.
        /// </summary>
        protected virtual string GerarXmlEstrutura()
        {
            StringWriter m_strWriter = new StringWriter();
            XmlWriter m_w = new XmlTextWriter(m_strWriter);

            m_w.WriteStartElement("xml");

            m_w.WriteStartElement("dados_estrutura");

            foreach (DataRow dr in v_dtEstrutura.Rows)
            {
                m_w.WriteStartElement("dado_item");
                clsUtil.EscreverAtributo(m_w, "fg_selecionado", dr["fg_selecionado"]);
                clsUtil.EscreverAtributo(m_w, "cd_ordem_producao_item_estrutura", dr["cd_ordem_producao_item_estrutura"]);
                m_w.WriteEndElement();
            }
            m_w.WriteEndElement();
            m_w.WriteEndElement();

            m_w.Close();

            return m_strWriter.ToString();
        }

        /// <summary>
        /// Replaces v_dtEstrutura with the first result table, so any selections made on the
        /// previous table are lost.
        /// </summary>
        public void PesquisarEstrutura(int codigoOrdemProducao)
        {
            v_dtEstrutura = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_estrutura, MinValueToNull(codigoOrdemProducao)).Tables[0];
        }

        public DataTable PesquisarPaginada(int codigoTerceirizacao,
                                            int codigoOrdemProducao,
                                            int codigoOrdemSaida,
                                            DateTime dataInicio,
                                            DateTime dataFinal,
                                            bool geradoOrdemSaida,
                                            bool lancadoNFEnvio)
        {
            // The seven filters go to MinValueToNull in the order the procedure expects them;
            // callers pass the usual "no value" markers for filters they do not use.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_seleciona_paginada,
                                                MinValueToNull(codigoTerceirizacao,
                                                                codigoOrdemProducao,
                                                                codigoOrdemSaida,
                                                                dataInicio,
                                                                dataFinal,
                                                                geradoOrdemSaida,
                                                                lancadoNFEnvio)).Tables[0];
        }

        /// <summary>
        /// Depends on v_dtEstrutura, so PesquisarEstrutura or the dtEstrutura setter has to run
        /// first. If the first result table has no rows, Rows[0] throws and no field is changed.
        /// </summary>
        public void PesquisarAtividades(int codigoOrdemProducao, int tipoConsulta, int codigoTerceirizacao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_atividades, MinValueToNull(GerarXmlEstrutura(), codigoOrdemProducao, tipoConsulta, codigoTerceirizacao));

            // Every header field is overwritten from row 0, and DBNull becomes the same "no value"
            // marker the constructor uses.
            v_cd_ordem_producao = ds.Tables[0].Rows[0]["cd_ordem_producao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao"]);
            v_cd_ordem_saida = ds.Tables[0].Rows[0]["cd_ordem_saida"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_saida"]);
            v_cd_terceirizacao = ds.Tables[0].Rows[0]["cd_terceirizacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_terceirizacao"]);
            v_cd_fornecedor = ds.Tables[0].Rows[0]["cd_fornecedor"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
            v_nr_nota_fiscal = ds.Tables[0].Rows[0]["nr_nota_fiscal"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_nota_fiscal"]);
            v_dt_emissao = ds.Tables[0].Rows[0]["dt_emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_envio = ds.Tables[0].Rows[0]["dt_envio"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_envio"]);
            v_fg_gera_ordem_saida = ds.Tables[0].Rows[0]["fg_gera_ordem_saida"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_gera_ordem_saida"]);
            v_ds_obs = ds.Tables[0].Rows[0]["ds_obs"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_obs"]);
            v_ds_razao_fornecedor = ds.Tables[0].Rows[0]["ds_razao_fornecedor"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_razao_fornecedor"]);
            v_fg_gera_os_sem_nota = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_gera_os_sem_nota"); ;

            // Procedure rows loaded here are what GerarXml later sends, so calling Alterar after
            // this sends these rows back together with any edits made to them.
            v_dtProcedimentos = ds.Tables[1];
        }

        /// <summary>
        /// Returns the new key from the first result row but does not copy it into
        /// v_cd_terceirizacao, so Exclui on this object needs CodigoTerceirizacao to be set by the
        /// caller first.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));

            return Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao_terceirizacao"]);
        }

        /// <summary>
        /// Returns cd_ordem_saida from the first result row without storing it in v_cd_ordem_saida.
        /// </summary>
        public int Alterar(int codigoUsuario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));

            return Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_saida"]);
        }

        /// <summary>
        /// Sends the user code first and then v_cd_terceirizacao; if the record was never loaded or
        /// set, that code is still int.MinValue.
        /// </summary>
        public void Exclui(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoUsuario, v_cd_terceirizacao));
        }

        #endregion
    }
}
