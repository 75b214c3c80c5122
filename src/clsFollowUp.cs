/*
 * Loads, saves and searches follow-up appointments in the database by calling stored procedures
 * through SqlHelper on the inherited connection string. Its fields use Int32.MinValue,
 * DateTime.MinValue, empty strings and false for "no value": the constructor sets them, and
 * CarregarCompromisso maps database nulls to them. To save, the fields and the expense rows in
 * Despesas are serialized by GerarXml into one XML string, which goes with the user code to the
 * insert or update procedure. Arguments pass through MinValueToNull before every call, and the
 * search methods return the procedure's DataSet as it comes.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using lormero.Negocio;
using System.Xml;
using System.IO;
using lormero.Paginas;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// One instance holds a single follow-up. CarregarCompromisso fills it, the properties change
    /// it, and InserirCompromisso, InserirCompromissoApp or AlteraCompromisso write the current
    /// state back through GerarXml.
    /// </summary>
    public class clsFollowUp : clsBase, IclsFollowUp
    {
        /*--------------------Declaração das variáveis globais [Controle de Banco de Dados]--------------- */
        private const string c_pr_inclui = "pr_followup_compromisso_inclui";
        /// <summary>
        /// Only Pesquisar uses one of these constants. The other methods pass the same procedure
        /// names as literals, so renaming a procedure means changing both places.
        /// </summary>
        private const string c_pr_altera = "pr_followup_compromisso_altera";
        private const string c_pr_seleciona = "pr_followup_compromisso_seleciona";
        private const string c_pr_exclui = "pr_followup_compromisso_exclui";
        private const string c_pr_followup_seleciona = "pr_followup_seleciona";
        private const string c_pr_calendario_seleciona = "pr_followup_calendario_seleciona";
        private const string c_pr_followup_renegociacao_seleciona = "pr_followup_renegociacao_seleciona";
        public int CdAplicativo
        {
            get
            {
                return v_cd_aplicativo;
            }

            set
            {
                v_cd_aplicativo = value;
            }
        }
        /*--------------------Final de declaração das variáveis globais [Controle de Banco de Dados]-------- */

        /*--------------------Declaração das variáveis globais [Tabela: followup]--------------------------- */
        private DateTime v_dt_agenda;
        /// <summary>
        /// Integer codes start as Int32.MinValue, meaning "not set". This is the same value
        /// CarregarCompromisso stores when a column is DBNull, so loaded and new objects follow one
        /// convention.
        /// </summary>
        private int v_cd_tipo_visita;
        private int v_cd_tipo_resultado_visita;
        private int v_cd_pessoa;
        private int v_cd_telefone;
        private int v_cd_usuario;
        private string v_ds_descricao;
        /// <summary>
        /// Expense rows for the follow-up. GerarXml reads the columns cd_despesa_followup,
        /// cd_conta_contabil, ds_despesa, vlr_despesa, nr_litros and nr_km from it, so any table
        /// stored here needs all of them.
        /// </summary>
        private DataTable v_arr_despesa;
        private int v_cd_cliente;
        private int v_cd_fornecedor;
        private int v_cd_followup;
        private string v_ds_nome_responsavel;
        private string v_ds_nome_pessoa;
        private string v_ds_telefone;
        private string v_ds_nome_cliente;
        private string v_ds_tipo_visita;
        private string v_ds_tipo_resultado_visita;
        private int v_cd_produto;
        private int v_cd_roteiro_endereco;
        private int v_nr_min_total_visita;
        /// <summary>
        /// Filled from the nr_codigo_produto column on load, not from a description column.
        /// </summary>
        private string v_ds_produto;
        private int v_cd_conta_receber_parcela_followup;
        private int v_cd_acao_cobranca;
        private bool v_fg_acao_iniciada;
        private DateTime v_dt_retorno;
        private int v_cd_aplicativo;
        private bool v_fg_visitou;

        /// <summary>
        /// Read-only. It only changes through CarregarCompromisso, and GerarXml does not write it.
        /// </summary>
        public string DescricaoProduto
        {
            get
            {
                return v_ds_produto;
            }
        }

        public int CodigoProduto
        {
            get
            {
                return v_cd_produto;
            }
            set
            {
                v_cd_produto = value;
            }
        }

        public int CodigoRoteiroEndereco
        {
            get
            {
                return v_cd_roteiro_endereco;
            }
            set
            {
                v_cd_roteiro_endereco = value;
            }
        }

        public int NrMinTotalVisita
        {
            get
            {
                return v_nr_min_total_visita;
            }
            set
            {
                v_nr_min_total_visita = value;
            }
        }

        /// <summary>
        /// The constructor does not set this field or DescricaoResultadoVisita's field, so both are
        /// null until CarregarCompromisso runs.
        /// </summary>
        public string DescricaoTipoVisita
        {
            get
            {
                return v_ds_tipo_visita;
            }
        }

        public string DescricaoResultadoVisita
        {
            get
            {
                return v_ds_tipo_resultado_visita;
            }
        }

        public DateTime Data
        {
            get { return v_dt_agenda; }
            set { v_dt_agenda = value; }
        }
        /// <summary>
        /// The constructor does not initialize this name either, so it stays null until it is
        /// assigned or loaded. GerarXml does not include it.
        /// </summary>
        public string NomeCliente
        {
            get { return v_ds_nome_cliente; }
            set { v_ds_nome_cliente = value; }
        }
        public int TipoVisita
        {
            get { return v_cd_tipo_visita; }
            set { v_cd_tipo_visita = value; }
        }
        public int TipoResultadoVisita
        {
            get { return v_cd_tipo_resultado_visita; }
            set { v_cd_tipo_resultado_visita = value; }
        }
        public int Pessoa
        {
            get { return v_cd_pessoa; }
            set { v_cd_pessoa = value; }
        }
        public int CodigoTelefone
        {
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }
        public int Responsavel
        {
            get { return v_cd_usuario; }
            set { v_cd_usuario = value; }
        }
        public string Descricao
        {
            get { return v_ds_descricao; }
            set { v_ds_descricao = value; }
        }
        /// <summary>
        /// Replacing the table also replaces the expenses sent on the next save, so the new table
        /// has to carry the columns GerarXml reads.
        /// </summary>
        public DataTable Despesas
        {
            get { return v_arr_despesa; }
            set { v_arr_despesa = value; }
        }
        public int Cliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        public int Fornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }
        public int Codigo
        {
            get { return v_cd_followup; }
            set { v_cd_followup = value; }
        }

        /// <summary>
        /// These three names are read-only, filled only by CarregarCompromisso, and not part of the
        /// XML that is saved.
        /// </summary>
        public string NomeResponsavel
        {
            get { return v_ds_nome_responsavel; }
        }
        public string NomePessoa
        {
            get { return v_ds_nome_pessoa; }
        }
        public string Telefone
        {
            get { return v_ds_telefone; }
        }

        public int CodigoContaParcelaFollowup
        {
            get
            {
                return v_cd_conta_receber_parcela_followup;
            }
            set
            {
                v_cd_conta_receber_parcela_followup = value;
            }
        }

        public int AcaoCobranca
        {
            get
            {
                return v_cd_acao_cobranca;
            }
            set
            {
                v_cd_acao_cobranca = value;
            }
        }

        public bool AcaoIniciada
        {
            get
            {
                return v_fg_acao_iniciada;
            }
            set
            {
                v_fg_acao_iniciada = value;
            }
        }

        public DateTime DataRetorno
        {
            get
            {
                return v_dt_retorno;
            }
            set
            {
                v_dt_retorno = value;
            }
        }

        public bool FgVisitou
        {
            get
            {
                return v_fg_visitou;
            }
            set
            {
                v_fg_visitou = value;
            }
        }
        /*-------------------Final de declaração das variáveis globais [Tabela: followup]------------------- */

        public clsFollowUp()
        {
            // Puts every field into its "no value" state, so that a new follow-up serializes the
            // same way as a loaded one with database nulls.
            v_dt_agenda = DateTime.MinValue;
            v_cd_tipo_visita = Int32.MinValue;
            v_cd_tipo_resultado_visita = Int32.MinValue;
            v_cd_pessoa = Int32.MinValue;
            v_cd_telefone = Int32.MinValue;
            v_cd_usuario = Int32.MinValue;
            v_ds_descricao = string.Empty;
            // An empty table with no rows, so a new follow-up produces no despesa elements until
            // rows are added.
            v_arr_despesa = new DataTable();
            v_cd_cliente = Int32.MinValue;
            v_cd_fornecedor = Int32.MinValue;
            v_cd_followup = Int32.MinValue;
            v_ds_nome_pessoa = string.Empty;
            v_ds_telefone = string.Empty;
            v_ds_nome_responsavel = string.Empty;
            v_ds_produto = string.Empty;
            v_cd_conta_receber_parcela_followup = Int32.MinValue;
            v_cd_acao_cobranca = Int32.MinValue;
            v_fg_acao_iniciada = false;
            v_dt_retorno = DateTime.MinValue;
            v_cd_roteiro_endereco = Int32.MinValue;
            v_nr_min_total_visita = Int32.MinValue;
            v_fg_visitou = false;
        }

        /// <summary>
        /// Saves a new follow-up and ignores any result set. Both arguments go through
        /// MinValueToNull: the XML built from the current fields and the user code.
        /// </summary>
        public void InserirCompromisso(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_followup_compromisso_inclui", MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Calls the same insert procedure but reads back the new follow-up's id from column
        /// cd_ultimo_followup of the first row of the first table.
        /// </summary>
        public int InserirCompromissoApp(int codigoUsuario)
        {
            DataTable lDataTable = SqlHelper.ExecuteDataset(v_connectionstring, "pr_followup_compromisso_inclui", MinValueToNull(GerarXml(), codigoUsuario)).Tables[0];
            // A null table gives -1. A table with no rows is not checked, so Rows[0] throws in
            // that case.
            if (lDataTable != null)
                return Convert.ToInt32(lDataTable.Rows[0]["cd_ultimo_followup"]);
            else
                return -1;

        }

        /// <summary>
        /// Sends only the given follow-up code and does not touch this object's fields.
        /// </summary>
        public void ExcluirCompromisso(int codigoFollowUp)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_followup_compromisso_exclui", MinValueToNull(codigoFollowUp));
        }

        /// <summary>
        /// The XML carries cd_followup from Codigo, which CarregarCompromisso sets from its
        /// argument. The expense rows in Despesas go along as well.
        /// </summary>
        public void AlteraCompromisso(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_followup_compromisso_altera", MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// SqlHelper assigns these values by position, so the argument order has to match the
        /// procedure's parameter order exactly.
        /// </summary>
        public DataSet PesquisarCompromissos(int codigoExecutivo, int codigoCliente, int codigoFornecedor, DateTime dataInicial, DateTime dataFinal, int tipoPesquisa)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_followup_seleciona", MinValueToNull(codigoExecutivo, codigoCliente, codigoFornecedor, dataInicial, dataFinal, tipoPesquisa));
        }

        /// <summary>
        /// The order here is date, client, executive, supplier, unlike PesquisarCompromissos.
        /// Swapping arguments to make them match would send values to the wrong parameters.
        /// </summary>
        public DataSet PesquisarCalendario(DateTime dataReferencia, int codigoCliente, int codigoExecutivo, int codigoFornecedor)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_followup_calendario_seleciona", MinValueToNull(dataReferencia, codigoCliente, codigoExecutivo, codigoFornecedor));
        }


        /// <summary>
        /// Looks up follow-ups by a receivable-installment code through the renegotiation
        /// procedure.
        /// </summary>
        public DataSet Pesquisar(int codigoContaParcelaRenegociacao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_followup_renegociacao_seleciona, MinValueToNull(codigoContaParcelaRenegociacao));
        }

        /// <summary>
        /// Reads the follow-up from row 0 of the first table and its expenses from the second
        /// table. If no row comes back, Rows[0] throws and no fields are changed.
        /// </summary>
        public void CarregarCompromisso(int codigoFollowUp)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, "pr_followup_compromisso_seleciona", MinValueToNull(codigoFollowUp));

            // The code comes from the argument, not from the row, so the object keeps the id the
            // caller asked for.
            v_cd_followup = codigoFollowUp;
            v_dt_agenda = (ds.Tables[0].Rows[0]["dt_agendado"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_agendado"]));
            v_dt_retorno = (ds.Tables[0].Rows[0]["dt_retorno"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_retorno"]));
            v_cd_tipo_visita = (ds.Tables[0].Rows[0]["cd_tipo_visita"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo_visita"]));
            v_ds_tipo_visita = (ds.Tables[0].Rows[0]["ds_tipo_visita"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_tipo_visita"].ToString());
            v_cd_tipo_resultado_visita = (ds.Tables[0].Rows[0]["cd_tipo_resultado_visita"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo_resultado_visita"]));
            v_ds_tipo_resultado_visita = (ds.Tables[0].Rows[0]["ds_tipo_resultado_visita"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_tipo_resultado_visita"].ToString());
            v_cd_pessoa = (ds.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]));
            v_cd_telefone = (ds.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]));
            v_cd_usuario = (ds.Tables[0].Rows[0]["cd_responsavel"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_responsavel"]));
            v_ds_descricao = (ds.Tables[0].Rows[0]["ds_descricao"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_descricao"].ToString());
            v_cd_cliente = (ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]));
            v_ds_nome_cliente = (ds.Tables[0].Rows[0]["ds_nome_cliente"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_cliente"].ToString());
            v_ds_nome_pessoa = (ds.Tables[0].Rows[0]["ds_nome_pessoa"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_pessoa"].ToString());
            v_ds_telefone = (ds.Tables[0].Rows[0]["ds_telefone"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_telefone"].ToString());
            v_ds_nome_responsavel = (ds.Tables[0].Rows[0]["ds_nome_responsavel"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_responsavel"].ToString());
            v_cd_produto = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_produto");
            // DescricaoProduto is filled from the product-code column, so it holds that code.
            v_ds_produto = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_produto");
            v_cd_fornecedor = (ds.Tables[0].Rows[0]["cd_fornecedor"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]));
            v_cd_roteiro_endereco = (ds.Tables[0].Rows[0]["cd_roteiro_endereco"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_roteiro_endereco"]));
            v_nr_min_total_visita = (ds.Tables[0].Rows[0]["nr_min_total_visita"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_min_total_visita"]));
            v_cd_conta_receber_parcela_followup = (ds.Tables[0].Rows[0]["cd_conta_receber_parcela_followup"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_conta_receber_parcela_followup"]));
            v_cd_acao_cobranca = (ds.Tables[0].Rows[0]["cd_acao_cobranca"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_acao_cobranca"]));
            v_fg_acao_iniciada = (ds.Tables[0].Rows[0]["fg_acao_iniciada"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_acao_iniciada"]));
            v_fg_visitou = (ds.Tables[0].Rows[0]["fg_visitou"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_visitou"]));

            // The loaded expenses become the rows that the next save sends back, each one carrying
            // its existing cd_despesa_followup.
            v_arr_despesa = ds.Tables[1];

            ds.Dispose();
        }

        /// <summary>
        /// Builds xml &gt; dados_followup &gt; one dado_followup element with the field attributes,
        /// followed by one despesa element per expense row. For example, two expense rows give
        /// &lt;xml&gt;&lt;dados_followup&gt;&lt;dado_followup .../&gt;&lt;despesa
        /// .../&gt;&lt;despesa .../&gt;&lt;/dados_followup&gt;&lt;/xml&gt;. No XML declaration is
        /// written.
        /// </summary>
        private string GerarXml()
        {
            StringWriter str = new StringWriter();
            XmlWriter xml = new XmlTextWriter(str);

            xml.WriteStartElement("xml");

            xml.WriteStartElement("dados_followup");

            xml.WriteStartElement("dado_followup");

            // Every field goes out in the same order whether it is set or not. Unset fields still
            // hold their MinValue, empty-string or false values here.
            clsUtil.EscreverAtributo(xml, "dt_agendado", v_dt_agenda);
            clsUtil.EscreverAtributo(xml, "cd_tipo_visita", v_cd_tipo_visita);
            clsUtil.EscreverAtributo(xml, "cd_tipo_resultado_visita", v_cd_tipo_resultado_visita);
            clsUtil.EscreverAtributo(xml, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xml, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(xml, "cd_usuario", v_cd_usuario);
            clsUtil.EscreverAtributo(xml, "ds_descricao", v_ds_descricao);
            clsUtil.EscreverAtributo(xml, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xml, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xml, "cd_followup", v_cd_followup);
            clsUtil.EscreverAtributo(xml, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(xml, "cd_roteiro_endereco", v_cd_roteiro_endereco);
            clsUtil.EscreverAtributo(xml, "nr_min_total_visita", v_nr_min_total_visita);
            clsUtil.EscreverAtributo(xml, "cd_conta_receber_parcela_followup", v_cd_conta_receber_parcela_followup);
            clsUtil.EscreverAtributo(xml, "cd_acao_cobranca", v_cd_acao_cobranca);
            clsUtil.EscreverAtributo(xml, "fg_acao_iniciada", v_fg_acao_iniciada);
            clsUtil.EscreverAtributo(xml, "fg_visitou", v_fg_visitou);
            clsUtil.EscreverAtributo(xml, "dt_retorno", v_dt_retorno);
            // Closes dado_followup before the loop, so the despesa elements are its siblings under
            // dados_followup and not its children.
            xml.WriteEndElement();

            for (int i = 0; i < v_arr_despesa.Rows.Count; i++)
            {
                xml.WriteStartElement("despesa");
                // Rows whose id is 0 or below, such as newly added expenses, are written without a
                // cd_despesa_followup attribute. A DBNull in this column makes Convert.ToInt32
                // throw.
                if (Convert.ToInt32(v_arr_despesa.Rows[i]["cd_despesa_followup"]) > 0)
                {
                    clsUtil.EscreverAtributo(xml, "cd_despesa_followup", Convert.ToInt32(v_arr_despesa.Rows[i]["cd_despesa_followup"]));
                }
                clsUtil.EscreverAtributo(xml, "cd_conta_contabil", Convert.ToInt32(v_arr_despesa.Rows[i]["cd_conta_contabil"]));
                clsUtil.EscreverAtributo(xml, "ds_despesa", v_arr_despesa.Rows[i]["ds_despesa"].ToString());
                // The amount is written as a double, while litres and kilometres below are written
                // as decimals.
                clsUtil.EscreverAtributo(xml, "vlr_despesa", Convert.ToDouble(v_arr_despesa.Rows[i]["vlr_despesa"]));
                // A DBNull in litres or kilometres is written as -1, so the attribute is always
                // present.
                clsUtil.EscreverAtributo(xml, "nr_litros", v_arr_despesa.Rows[i]["nr_litros"] == DBNull.Value ? Convert.ToDecimal("-1") : Convert.ToDecimal(v_arr_despesa.Rows[i]["nr_litros"]));
                clsUtil.EscreverAtributo(xml, "nr_km", v_arr_despesa.Rows[i]["nr_km"] == DBNull.Value ? Convert.ToDecimal("-1") : Convert.ToDecimal(v_arr_despesa.Rows[i]["nr_km"]));
                xml.WriteEndElement();
            }


            // Closes dados_followup, and the next call closes the root xml element.
            xml.WriteEndElement();

            xml.WriteEndElement();

            // Closing the writer flushes its buffered output into the StringWriter. ToString would
            // return incomplete XML if it were called before this.
            xml.Close();

            return str.ToString();
        }
    }
}
