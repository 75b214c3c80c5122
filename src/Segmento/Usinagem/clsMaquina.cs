/*
 * Keeps one machine record in memory, turns it into XML strings, and sends those strings or plain
 * codes to stored procedures through SqlHelper, using the connection string in v_connectionstring.
 * Carregar goes the other way: it reads a DataSet of three tables, fills the scalar fields from
 * the first row of table 0, and rebuilds the two child dictionaries from tables 1 and 2. Every
 * write method builds its XML from the object's state at the time of the call, so callers must set
 * properties or fill the dictionaries first. Absent values are held as int.MinValue or
 * decimal.MinValue, and each procedure call wraps its arguments in MinValueToNull.
 */
using System;
using System.Collections.Generic;
using lormero.AcessoDados;
using System.Data;
using System.IO;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Derives from clsBase, from which it uses v_connectionstring, MinValueToNull and the
    /// CarregaDataRow helpers, and implements IclsMaquina. One instance serves both as a data
    /// holder and as the gateway to the procedures.
    /// </summary>
    public class clsMaquina : clsBase, IclsMaquina
    {
        /// <summary>
        /// Stored procedure names, assigned once in the constructor. They are protected and not
        /// readonly, so a derived class can point any method at another procedure after the base
        /// constructor runs.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_inclui_itens_manutencao_equipamento;
        protected string c_pr_inclui_apontamento_manutencao_equipamento;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_exclui;
        protected string c_pr_exclui_itens_manutencao_equipamento;
        protected string c_pr_aponta_manutencao_equipamento_historico_exclui;
        protected string c_pr_itens_manutencao_equipamento_seleciona;

        /// <summary>
        /// Scalar state of the machine. int.MinValue and decimal.MinValue mean "no value": the
        /// constructor starts with them, and Carregar stores them when a column is DBNull.
        /// </summary>
        protected int v_cd_segmento_usinagem_maquina;
        protected string v_ds_nome;
        protected string v_ds_maquina;
        protected int v_cd_centro_custo;
        protected int v_cd_tipo_rastreamento;
        protected int v_cd_fase;
        protected decimal v_nr_custo_setup;
        protected int v_dt_tempo_setup;
        protected decimal v_nr_custo_hora_interno;
        protected bool v_fg_operacao;
        protected decimal v_nr_custo_hora_externo;

        /// <summary>
        /// Child collections keyed by 1-based row position, as Carregar numbers them. The XML
        /// builders serialise every entry, whatever the key.
        /// </summary>
        protected System.Collections.Generic.Dictionary<int, clsMaquinaItensManutencao> v_maquina_itens_manutencao;
        protected System.Collections.Generic.Dictionary<int, clsMaquinaApontarManutencao> v_maquina_apontar_manutencao;

        /// <summary>
        /// These fields are private, unlike those above, so a derived class reaches them only
        /// through the properties.
        /// </summary>
        private decimal v_nr_capacidade;
        private decimal v_nr_perda_partida;
        private decimal v_nr_capacidade_minima;
        private int v_nr_engrenagens;
        private int v_nr_numero_fileiras;
        private int v_nr_cavidades;
        private int v_nr_bomba;
        private int v_nr_faca_box;
        private bool v_fg_contabiliza_producao;
        private int v_nr_minimo_operadores;
        private int v_nr_operadores;
        private bool v_fg_utiliza_envase;
        public clsMaquina()
        {
            c_pr_inclui = "pr_segmento_usinagem_maquina_inclui";
            c_pr_inclui_itens_manutencao_equipamento = "pr_itens_manutencao_equipamento_inclui";
            c_pr_inclui_apontamento_manutencao_equipamento = "pr_aponta_manutencao_equipamento_historico_inclui";
            c_pr_altera = "pr_segmento_usinagem_maquina_altera";
            c_pr_seleciona = "pr_segmento_usinagem_maquina_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_usinagem_maquina_seleciona_paginada";
            c_pr_exclui = "pr_segmento_usinagem_maquina_exclui";
            c_pr_exclui_itens_manutencao_equipamento = "pr_itens_manutencao_equipamento_exclui";
            c_pr_aponta_manutencao_equipamento_historico_exclui = "pr_aponta_manutencao_equipamento_historico_exclui";
            c_pr_itens_manutencao_equipamento_seleciona = "pr_itens_manutencao_equipamento_seleciona";

            // A new object serialises these sentinels unchanged for any property the caller does
            // not set before Inserir or Alterar.
            v_cd_segmento_usinagem_maquina = int.MinValue;
            v_ds_nome = string.Empty;
            v_ds_maquina = string.Empty;
            v_cd_centro_custo = int.MinValue;
            v_cd_tipo_rastreamento = int.MinValue;
            v_cd_fase = int.MinValue;
            v_nr_custo_setup = decimal.MinValue;
            v_dt_tempo_setup = int.MinValue;
            v_nr_custo_hora_interno = decimal.MinValue;
            v_fg_operacao = false;

            // The dictionaries are created here so that Carregar's Clear and the XML loops work on
            // a fresh object. Empty dictionaries yield only the wrapper elements.
            v_maquina_itens_manutencao = new Dictionary<int, clsMaquinaItensManutencao>();
            v_maquina_apontar_manutencao = new Dictionary<int, clsMaquinaApontarManutencao>();

            // The chained assignment gives both the capacity and the start-up loss the
            // decimal.MinValue sentinel.
            v_nr_capacidade = v_nr_perda_partida = decimal.MinValue;
            v_nr_engrenagens = int.MinValue;
            v_nr_numero_fileiras = int.MinValue;
            v_nr_cavidades = int.MinValue;
            v_nr_bomba = int.MinValue;
            v_nr_faca_box = int.MinValue;
            v_fg_contabiliza_producao = false;
            v_nr_capacidade_minima = decimal.MinValue;
            v_nr_minimo_operadores = int.MinValue;
            v_nr_operadores = int.MinValue;
            v_fg_utiliza_envase = false;
        }

        public bool ContabilizaProducao
        {
            get { return v_fg_contabiliza_producao; }
            set { v_fg_contabiliza_producao = value; }
        }

        public decimal Capacidade
        {
            get { return v_nr_capacidade; }
            set { v_nr_capacidade = value; }
        }

        /// <summary>
        /// Backs v_nr_perda_partida, which is written as nr_perda_partida and read back from the
        /// column of the same name.
        /// </summary>
        public decimal PerdaPartidade
        {
            get { return v_nr_perda_partida; }
            set { v_nr_perda_partida = value; }
        }

        public decimal CapacidadeMinima
        {
            get { return v_nr_capacidade_minima; }
            set { v_nr_capacidade_minima = value; }
        }

        public bool Operacao
        {
            get { return v_fg_operacao; }
            set { v_fg_operacao = value; }
        }

        public int CodigoSegmentoUsinagemMaquina
        {
            get
            {
                return v_cd_segmento_usinagem_maquina;
            }
            set
            {
                v_cd_segmento_usinagem_maquina = value;
            }
        }
        public string Nome
        {
            get
            {
                return v_ds_nome;
            }
            set
            {
                v_ds_nome = value;
            }
        }
        public string Descricao
        {
            get
            {
                return v_ds_maquina;
            }
            set
            {
                v_ds_maquina = value;
            }
        }
        public int CodigoCentroCusto
        {
            get
            {
                return v_cd_centro_custo;
            }
            set
            {
                v_cd_centro_custo = value;
            }
        }
        /// <summary>
        /// Maps to v_cd_tipo_rastreamento, so the XML attribute and the column are both
        /// cd_tipo_rastreamento.
        /// </summary>
        public int CodigoRastreamento
        {
            get
            {
                return v_cd_tipo_rastreamento;
            }
            set
            {
                v_cd_tipo_rastreamento = value;
            }
        }
        public int Fase
        {
            get { return v_cd_fase; }
            set { v_cd_fase = value; }
        }
        public decimal CustoSetup
        {
            get
            {
                return v_nr_custo_setup;
            }
            set
            {
                v_nr_custo_setup = value;
            }
        }
        /// <summary>
        /// Held as an int even though the field and column carry a dt_ prefix. Carregar converts
        /// the column with Convert.ToInt32.
        /// </summary>
        public int TempoSetup
        {
            get
            {
                return v_dt_tempo_setup;
            }
            set
            {
                v_dt_tempo_setup = value;
            }
        }
        /// <summary>
        /// The internal hourly cost, serialised as nr_custo_hora. The external rate is a separate
        /// field with its own attribute.
        /// </summary>
        public decimal CustoHora
        {
            get
            {
                return v_nr_custo_hora_interno;
            }
            set
            {
                v_nr_custo_hora_interno = value;
            }
        }
        public decimal CustoHoraExterno
        {
            get
            {
                return v_nr_custo_hora_externo;
            }
            set
            {
                v_nr_custo_hora_externo = value;
            }
        }
        public int Bomba
        {
            get
            {
                return v_nr_bomba;
            }
            set
            {
                v_nr_bomba = value;
            }
        }
        public int Cavidades
        {
            get
            {
                return v_nr_cavidades;
            }
            set
            {
                v_nr_cavidades = value;
            }
        }
        public int FacaBox
        {
            get
            {
                return v_nr_faca_box;
            }
            set
            {
                v_nr_faca_box = value;
            }
        }
        /// <summary>
        /// Backs v_nr_numero_fileiras, serialised and read back as nr_fileiras.
        /// </summary>
        public int Fileiras
        {
            get
            {
                return v_nr_numero_fileiras;
            }
            set
            {
                v_nr_numero_fileiras = value;
            }
        }
        public int Engrenagens
        {
            get
            {
                return v_nr_engrenagens;
            }
            set
            {
                v_nr_engrenagens = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole instance. Carregar then clears and refills whichever
        /// dictionary is current, so an outside reference to it sees the reload. A null here makes
        /// Carregar and the XML builder throw NullReferenceException.
        /// </summary>
        public Dictionary<int, clsMaquinaItensManutencao> MaquinaItensManutencao
        {
            get { return v_maquina_itens_manutencao; }
            set { v_maquina_itens_manutencao = value; }
        }

        public Dictionary<int, clsMaquinaApontarManutencao> MaquinaApontarManutencao
        {
            get { return v_maquina_apontar_manutencao; }
            set { v_maquina_apontar_manutencao = value; }
        }

        public int MinimoOperadores
        {
            get { return v_nr_minimo_operadores; }
            set { v_nr_minimo_operadores = value; }
        }

        public int QtdeOperadores
        {
            get { return v_nr_operadores; }
            set { v_nr_operadores = value; }
        }

        public bool UtilizadoEnvase
        {
            get { return v_fg_utiliza_envase; }
            set{ v_fg_utiliza_envase = value; }
        }

        /// <summary>
        /// Sends the whole machine as one XML string, plus the user code, to the insert procedure.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }
        /// <summary>
        /// Sends every maintenance item in one call as a single XML document, rather than one call
        /// per item.
        /// </summary>
        public void InserirItensManutencaoEquipamento(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui_itens_manutencao_equipamento, MinValueToNull(GerarXmlItensManutencaoEquipamento(), codigoUsuario));
        }
        /// <summary>
        /// Like the items insert: all history entries in the dictionary travel in one XML string.
        /// </summary>
        public void InserirApontamentoManutencaoEquipamento(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui_apontamento_manutencao_equipamento, MinValueToNull(GerarXmlApontamentoManutencaoEquipamento(), codigoUsuario));
        }
        /// <summary>
        /// Sends the same XML as Inserir, so the payload includes CodigoSegmentoUsinagemMaquina.
        /// Only the procedure name differs.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }
        /// <summary>
        /// Output shape:
        /// &lt;xml&gt;&lt;dados_segmento_usinagem_maquina&gt;&lt;dado_segmento_usinagem_maquina
        /// cd_segmento_usinagem_maquina="..." ...
        /// /&gt;&lt;/dados_segmento_usinagem_maquina&gt;&lt;/xml&gt;, with every value as an
        /// attribute of the single inner element.
        /// </summary>
        public string GerarXml()
        {
            StringWriter stw = new StringWriter();
            // No WriteStartDocument call, so the string starts directly at the <xml> element with
            // no XML declaration.
            XmlWriter xtw = new XmlTextWriter(stw);

            xtw.WriteStartElement("xml");

            xtw.WriteStartElement("dados_segmento_usinagem_maquina");

            xtw.WriteStartElement("dado_segmento_usinagem_maquina");
            // The procedures read these attribute names. Apart from cd_segmento_usinagem_maquina,
            // they match the column names Carregar reads, so renaming one side breaks the round
            // trip.
            clsUtil.EscreverAtributo(xtw, "cd_segmento_usinagem_maquina", v_cd_segmento_usinagem_maquina);
            clsUtil.EscreverAtributo(xtw, "ds_nome", v_ds_nome);
            clsUtil.EscreverAtributo(xtw, "ds_maquina", v_ds_maquina);
            clsUtil.EscreverAtributo(xtw, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_rastreamento", v_cd_tipo_rastreamento);
            clsUtil.EscreverAtributo(xtw, "cd_fase", v_cd_fase);
            clsUtil.EscreverAtributo(xtw, "nr_custo_setup", v_nr_custo_setup);
            clsUtil.EscreverAtributo(xtw, "dt_tempo_setup", v_dt_tempo_setup);
            clsUtil.EscreverAtributo(xtw, "nr_custo_hora", v_nr_custo_hora_interno);
            clsUtil.EscreverAtributo(xtw, "fg_operacao", v_fg_operacao);
            clsUtil.EscreverAtributo(xtw, "nr_custo_hora_externo", v_nr_custo_hora_externo);
            clsUtil.EscreverAtributo(xtw, "nr_perda_partida", v_nr_perda_partida);
            clsUtil.EscreverAtributo(xtw, "nr_capacidade", v_nr_capacidade);
            clsUtil.EscreverAtributo(xtw, "nr_capacidade_minima", v_nr_capacidade_minima);
            clsUtil.EscreverAtributo(xtw, "nr_fileiras", v_nr_numero_fileiras);
            clsUtil.EscreverAtributo(xtw, "nr_cavidades", v_nr_cavidades);
            clsUtil.EscreverAtributo(xtw, "nr_bomba", v_nr_bomba);
            clsUtil.EscreverAtributo(xtw, "nr_faca_box", v_nr_faca_box);
            clsUtil.EscreverAtributo(xtw, "nr_engrenagens", v_nr_engrenagens);
            clsUtil.EscreverAtributo(xtw, "fg_contabiliza_producao", v_fg_contabiliza_producao);
            clsUtil.EscreverAtributo(xtw, "nr_minimo_operadores", v_nr_minimo_operadores);
            clsUtil.EscreverAtributo(xtw, "nr_operadores", v_nr_operadores);
            clsUtil.EscreverAtributo(xtw, "fg_utiliza_envase", v_fg_utiliza_envase);
            // The three WriteEndElement calls close the elements in reverse order, innermost
            // first. Removing one leaves the document unbalanced when Close runs.
            xtw.WriteEndElement();

            xtw.WriteEndElement();

            xtw.WriteEndElement();

            // Close flushes the writer into the StringWriter. Calling ToString before it could
            // return a truncated document.
            xtw.Close();

            return stw.ToString();

        }
        /// <summary>
        /// Each item writes its own markup into the shared writer through GerarXmlTipoManutencao,
        /// nested inside &lt;itens_manutencao_equipamento&gt;. With no items the result is
        /// &lt;xml&gt;&lt;itens_manutencao_equipamento /&gt;&lt;/xml&gt;.
        /// </summary>
        public string GerarXmlItensManutencaoEquipamento()
        {
            StringWriter stw = new StringWriter();
            XmlWriter xtw = new XmlTextWriter(stw);

            xtw.WriteStartElement("xml");

            xtw.WriteStartElement("itens_manutencao_equipamento");

            // Items are written in the dictionary's enumeration order, which Dictionary does not
            // guarantee to match key order.
            foreach (KeyValuePair<int, clsMaquinaItensManutencao> ManutencaoEquipamento in v_maquina_itens_manutencao)
            {
                ManutencaoEquipamento.Value.GerarXmlTipoManutencao(xtw);
            }

            xtw.WriteEndElement();

            xtw.WriteEndElement();

            xtw.Close();

            return stw.ToString();

        }
        /// <summary>
        /// Same pattern for history entries: each writes itself via GerarXmlApontaManutencao inside
        /// &lt;apontar_manutencao_equipamento&gt;, and an empty dictionary yields only the wrapper.
        /// </summary>
        public string GerarXmlApontamentoManutencaoEquipamento()
        {
            StringWriter stw = new StringWriter();
            XmlWriter xtw = new XmlTextWriter(stw);

            xtw.WriteStartElement("xml");

            xtw.WriteStartElement("apontar_manutencao_equipamento");

            foreach (KeyValuePair<int, clsMaquinaApontarManutencao> ManutencaoEquipamento in v_maquina_apontar_manutencao)
            {
                ManutencaoEquipamento.Value.GerarXmlApontaManutencao(xtw);
            }

            xtw.WriteEndElement();

            xtw.WriteEndElement();

            xtw.Close();

            return stw.ToString();
        }
        
        /// <summary>
        /// Works from the code argument rather than the object's field, so it needs no prior
        /// Carregar.
        /// </summary>
        public void Excluir(int codigoSegmentoUsinagemMaquina, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoSegmentoUsinagemMaquina, codigoUsuario));
        }
        /// <summary>
        /// Removes maintenance items by machine code, without touching the in-memory dictionary.
        /// </summary>
        public void ExcluirItensManutencaoEquipamento(int codigoSegmentoUsinagemMaquina, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui_itens_manutencao_equipamento, MinValueToNull(codigoSegmentoUsinagemMaquina, codigoUsuario));
        }
        /// <summary>
        /// Takes the code of one history entry, not the machine code, and deletes by that value.
        /// </summary>
        public void ExcluirApontamentoManutencaoEquipamento(int cdSegmentoUsinagemMaquinaManutencaoItemHistorico, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_aponta_manutencao_equipamento_historico_exclui, MinValueToNull(cdSegmentoUsinagemMaquinaManutencaoItemHistorico, codigoUsuario));
        }
        /// <summary>
        /// The values reach the procedure in the order listed, with pageNumber ahead of pageSize,
        /// unlike the method's own parameter list. The procedure receives them by position, so any
        /// reorder must match it.
        /// </summary>
        public DataSet Pesquisar(int codigoSegmentoUsinagemMaquina, string nome, string descricao, int codigoCentroCusto, int operacao, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoSegmentoUsinagemMaquina, nome, descricao, codigoCentroCusto, operacao, pageNumber, pageSize, strSortExpression));
        }
        /// <summary>
        /// Returns the procedure's DataSet as is, for the given machine code, and changes no field
        /// of the object.
        /// </summary>
        public DataSet CarregarComboBoxMaquinaManutencaoItem(int codigoSegmentoUsinagemMaquina)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_itens_manutencao_equipamento_seleciona, MinValueToNull(codigoSegmentoUsinagemMaquina));
        }
        public void Carregar(int codigoSegmentoUsinagemMaquina)
        {
            // Needs at least three tables: machine data in table 0, maintenance items in table 1,
            // history in table 2. If table 0 has no rows, Rows[0] throws IndexOutOfRangeException
            // before any field changes.
            DataSet dsSegmentoUsinagemMaquina = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoSegmentoUsinagemMaquina));

            // The key comes from the argument, not from a column, so the object keeps the
            // requested code.
            v_cd_segmento_usinagem_maquina = codigoSegmentoUsinagemMaquina;
            // These columns are checked inline against DBNull and fall back to string.Empty or the
            // MinValue sentinel, the same defaults the constructor sets.
            v_ds_nome = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["ds_nome"] == System.DBNull.Value ? string.Empty : dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["ds_nome"].ToString();
            v_ds_maquina = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["ds_maquina"] == System.DBNull.Value ? string.Empty : dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["ds_maquina"].ToString();
            v_cd_centro_custo = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["cd_centro_custo"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["cd_centro_custo"]);
            v_cd_tipo_rastreamento = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["cd_tipo_rastreamento"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["cd_tipo_rastreamento"]);
            v_cd_fase = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["cd_fase"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["cd_fase"]);
            v_nr_custo_setup = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["nr_custo_setup"] == System.DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["nr_custo_setup"]);
            v_dt_tempo_setup = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["dt_tempo_setup"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["dt_tempo_setup"]);
            v_nr_custo_hora_interno = dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["nr_custo_hora"] == System.DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dsSegmentoUsinagemMaquina.Tables[0].Rows[0]["nr_custo_hora"]);
            // The remaining columns go through the base-class CarregaDataRow helpers, one per
            // value type.
            v_fg_operacao = CarregaDataRowBoolean(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "fg_operacao");
            v_nr_custo_hora_externo = CarregaDataRowDecimal(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_custo_hora_externo");
            v_nr_perda_partida = CarregaDataRowDecimal(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_perda_partida");
            v_nr_capacidade = CarregaDataRowDecimal(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_capacidade");
            v_nr_capacidade_minima = CarregaDataRowDecimal(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_capacidade_minima");
            v_nr_engrenagens = CarregaDataRowInt(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_engrenagens");
            v_nr_bomba = CarregaDataRowInt(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_bomba");
            v_nr_faca_box = CarregaDataRowInt(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_faca_box");
            v_nr_numero_fileiras = CarregaDataRowInt(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_fileiras");
            v_nr_cavidades = CarregaDataRowInt(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_cavidades");
            v_fg_contabiliza_producao = CarregaDataRowBoolean(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "fg_contabiliza_producao");
            v_nr_minimo_operadores = CarregaDataRowInt(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_minimo_operadores");
            v_nr_operadores = CarregaDataRowInt(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "nr_operadores");
            v_fg_utiliza_envase = CarregaDataRowBoolean(dsSegmentoUsinagemMaquina.Tables[0].Rows[0], "fg_utiliza_envase");

            dsSegmentoUsinagemMaquina.Dispose();

            // Clearing first keeps a second Carregar on the same object from throwing
            // ArgumentException on duplicate keys, because Add rejects a key already present.
            v_maquina_itens_manutencao.Clear();
            v_maquina_apontar_manutencao.Clear();

            // Keys are row index plus one. For example, three item rows give keys 1, 2 and 3, and
            // each row is parsed by the item's own Carregar.
            for (int i = 0; i < dsSegmentoUsinagemMaquina.Tables[1].Rows.Count; i++)
            {
                clsMaquinaItensManutencao objManutencaoItem = new clsMaquinaItensManutencao();
                objManutencaoItem.Carregar(dsSegmentoUsinagemMaquina.Tables[1].Rows[i]);
                v_maquina_itens_manutencao.Add(i + 1, objManutencaoItem);
            }

            // History rows follow the same numbering, independent of table 1: two history rows
            // give keys 1 and 2 even when there are five items.
            for (int i = 0; i < dsSegmentoUsinagemMaquina.Tables[2].Rows.Count; i++)
            {
                clsMaquinaApontarManutencao objManutencaoItemHistorico = new clsMaquinaApontarManutencao();
                objManutencaoItemHistorico.Carregar(dsSegmentoUsinagemMaquina.Tables[2].Rows[i]);
                v_maquina_apontar_manutencao.Add(i + 1, objManutencaoItemHistorico);
            }
        }
    }
}
