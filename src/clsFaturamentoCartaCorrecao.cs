/*
 * Holds the correction-letter data of one billing record in private fields, exposed through plain
 * properties, and moves that data to and from the database through named stored procedures called
 * with SqlHelper. Carregar fills the paper-letter fields: location, date, type, the 36
 * specification flags with their texts, irregularities and corrections. CarregarDadosCCe fills the
 * electronic-letter fields: invoice number, emission date, client, key, correction count,
 * situation and letter number. Inserir and Alterar both serialize a small subset of the fields
 * through GerarXml and send that XML with a user code, so the needed properties must be set or
 * loaded before either is called. Pesquisar and PesquisarCCe return paged DataSets straight from
 * the database, and AtualizarStatusCCe records a status by access key without reading or changing
 * instance state.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

/// <summary>
/// Classe que gerencia as Cartas de Correção do faturamento
/// </summary>
namespace lormero.Negocio
{
    /// <summary>
    /// Each instance stands for the correction letter of the billing record in v_cd_faturamento.
    /// The connection string and the MinValueToNull and CarregaDataRowBoolean helpers are not
    /// declared here and are called unqualified, so they come from clsBase.
    /// </summary>
    public class clsFaturamentoCartaCorrecao : clsBase, IclsFaturamentoCartaCorrecao
    {
        /// <summary>Status of a correction letter (cd_status in tb_carta_correcao_eletronica), as SEFAZ answered its event.</summary>
        public enum Status
        {
            /// <summary>
            /// Only these two values are declared, and AtualizarStatusCCe takes a plain int, so a
            /// caller passing one of them has to cast it.
            /// </summary>
            CartaCorrecaoAutorizada = 2,
            CartaCorrecaoRejeitada = 3
        }

        #region MemberVariables

        #region StoredProcedures

        /// <summary>
        /// These names are sent as the command text, so each must match a procedure in the database
        /// exactly. c_pr_seleciona feeds Carregar, c_pr_seleciona_carta_correcao_eletronica feeds
        /// CarregarDadosCCe, and the include, change and status constants back Inserir, Alterar and
        /// AtualizarStatusCCe.
        /// </summary>
        private const string c_pr_altera = "pr_faturamento_carta_correcao_altera";
        private const string c_pr_seleciona = "pr_faturamento_carta_correcao_seleciona";
        private const string c_pr_seleciona_paginada = "pr_faturamento_carta_correcao_seleciona_paginada";
        private const string c_pr_seleciona_paginada_cce = "pr_faturamento_carta_correcao_eletronica_seleciona_paginada";
        private const string c_pr_exclui = "pr_faturamento_carta_correcao_exclui";
        private const string c_pr_inclui_carta_correcao_eletronica = "pr_carta_correcao_eletronica_inclui";
        private const string c_pr_seleciona_carta_correcao_eletronica = "pr_carta_correcao_eletronica_seleciona";
        private const string c_pr_atualiza_status_carta_correcao_eletronica = "pr_atualiza_status_carta_correcao_eletronica";

        #endregion

        /// <summary>
        /// Key of the billing record. Both load methods overwrite it with their argument, and
        /// GerarXml writes it as cd_faturamento, so it is the identifying value that Inserir and
        /// Alterar pass on.
        /// </summary>
        private Int32 v_cd_faturamento;
        /// <summary>
        /// Chooses whether GerarXml writes the rows of v_dt_retificacoes_cte. Carregar sets it only
        /// when its result has an fg_cte column; otherwise the field keeps whatever value it
        /// already had.
        /// </summary>
        private bool v_fg_cte;
        private string v_ds_local;
        private DateTime v_dt_carta;
        private bool v_fg_tipo;
        /// <summary>
        /// Flags 1 to 36 and texts 32 to 36 are filled only by Carregar and are not part of
        /// GerarXml's output, so neither Inserir nor Alterar sends them.
        /// </summary>
        private bool v_fg_especificacao1;
        private bool v_fg_especificacao2;
        private bool v_fg_especificacao3;
        private bool v_fg_especificacao4;
        private bool v_fg_especificacao5;
        private bool v_fg_especificacao6;
        private bool v_fg_especificacao7;
        private bool v_fg_especificacao8;
        private bool v_fg_especificacao9;
        private bool v_fg_especificacao10;
        private bool v_fg_especificacao11;
        private bool v_fg_especificacao12;
        private bool v_fg_especificacao13;
        private bool v_fg_especificacao14;
        private bool v_fg_especificacao15;
        private bool v_fg_especificacao16;
        private bool v_fg_especificacao17;
        private bool v_fg_especificacao18;
        private bool v_fg_especificacao19;
        private bool v_fg_especificacao20;
        private bool v_fg_especificacao21;
        private bool v_fg_especificacao22;
        private bool v_fg_especificacao23;
        private bool v_fg_especificacao24;
        private bool v_fg_especificacao25;
        private bool v_fg_especificacao26;
        private bool v_fg_especificacao27;
        private bool v_fg_especificacao28;
        private bool v_fg_especificacao29;
        private bool v_fg_especificacao30;
        private bool v_fg_especificacao31;
        private bool v_fg_especificacao32;
        private string v_ds_especificacao32;
        private bool v_fg_especificacao33;
        private string v_ds_especificacao33;
        private bool v_fg_especificacao34;
        private string v_ds_especificacao34;
        private bool v_fg_especificacao35;
        private string v_ds_especificacao35;
        private bool v_fg_especificacao36;
        private string v_ds_especificacao36;
        /// <summary>
        /// Loaded only by Carregar, where DBNull becomes an empty string, and not serialized by
        /// GerarXml.
        /// </summary>
        private string v_ds_irregularidades;
        /// <summary>
        /// Both Carregar and CarregarDadosCCe overwrite this field, mapping DBNull to an empty
        /// string, and GerarXml writes it as ds_retificacoes. Whichever load ran last therefore
        /// decides what Inserir or Alterar sends.
        /// </summary>
        private string v_ds_retificacoes;
        /// <summary>
        /// GerarXml reads each row by the column names ds_grupo_xml, ds_campo_xml,
        /// ds_novo_valor_xml and ds_numero_item_xml when v_fg_cte is true. No method here fills it,
        /// so the caller builds the table through RetificacoesCte.
        /// </summary>
        private DataTable v_dt_retificacoes_cte;
        private int v_nr_nota_fiscal;
        private DateTime v_dt_emissao;
        private string v_ds_cliente_razao_social;
        private string v_ds_cliente_cnpj;
        /// <summary>
        /// Filled from the result column nr_chave but written by GerarXml under the name
        /// nr_chave_nfe.
        /// </summary>
        private string v_nr_chave_nfe;
        private int v_nr_quantidade_correcao;
        /// <summary>
        /// Loaded from the ind_cce column and exposed as SituacaoCCe. It stays int.MinValue until
        /// CarregarDadosCCe runs and is not serialized.
        /// </summary>
        private int v_ind_cce;
        private string v_nr_carta_correcao_eletronica;

        #endregion

        #region Properties

        public Int32 CodigoFaturamento
        {
            get { return v_cd_faturamento; }
            set { v_cd_faturamento = value; }
        }
        public bool ConhecimentoTransporte
        {
            get { return v_fg_cte; }
            set { v_fg_cte = value; }
        }
        public string Local
        {
            get { return v_ds_local; }
            set { v_ds_local = value; }
        }
        public bool Tipo
        {
            get { return v_fg_tipo; }
            set { v_fg_tipo = value; }
        }
        public DateTime DataCarta
        {
            get { return v_dt_carta; }
            set { v_dt_carta = value; }
        }
        public bool Especificacao1
        {
            get { return v_fg_especificacao1; }
            set { v_fg_especificacao1 = value; }
        }
        public bool Especificacao2
        {
            get { return v_fg_especificacao2; }
            set { v_fg_especificacao2 = value; }
        }
        public bool Especificacao3
        {
            get { return v_fg_especificacao3; }
            set { v_fg_especificacao3 = value; }
        }
        public bool Especificacao4
        {
            get { return v_fg_especificacao4; }
            set { v_fg_especificacao4 = value; }
        }
        public bool Especificacao5
        {
            get { return v_fg_especificacao5; }
            set { v_fg_especificacao5 = value; }
        }
        public bool Especificacao6
        {
            get { return v_fg_especificacao6; }
            set { v_fg_especificacao6 = value; }
        }
        public bool Especificacao7
        {
            get { return v_fg_especificacao7; }
            set { v_fg_especificacao7 = value; }
        }
        public bool Especificacao8
        {
            get { return v_fg_especificacao8; }
            set { v_fg_especificacao8 = value; }
        }
        public bool Especificacao9
        {
            get { return v_fg_especificacao9; }
            set { v_fg_especificacao9 = value; }
        }
        public bool Especificacao10
        {
            get { return v_fg_especificacao10; }
            set { v_fg_especificacao10 = value; }
        }
        public bool Especificacao11
        {
            get { return v_fg_especificacao11; }
            set { v_fg_especificacao11 = value; }
        }
        public bool Especificacao12
        {
            get { return v_fg_especificacao12; }
            set { v_fg_especificacao12 = value; }
        }
        public bool Especificacao13
        {
            get { return v_fg_especificacao13; }
            set { v_fg_especificacao13 = value; }
        }
        public bool Especificacao14
        {
            get { return v_fg_especificacao14; }
            set { v_fg_especificacao14 = value; }
        }
        public bool Especificacao15
        {
            get { return v_fg_especificacao15; }
            set { v_fg_especificacao15 = value; }
        }
        public bool Especificacao16
        {
            get { return v_fg_especificacao16; }
            set { v_fg_especificacao16 = value; }
        }
        public bool Especificacao17
        {
            get { return v_fg_especificacao17; }
            set { v_fg_especificacao17 = value; }
        }
        public bool Especificacao18
        {
            get { return v_fg_especificacao18; }
            set { v_fg_especificacao18 = value; }
        }
        public bool Especificacao19
        {
            get { return v_fg_especificacao19; }
            set { v_fg_especificacao19 = value; }
        }
        public bool Especificacao20
        {
            get { return v_fg_especificacao20; }
            set { v_fg_especificacao20 = value; }
        }
        public bool Especificacao21
        {
            get { return v_fg_especificacao21; }
            set { v_fg_especificacao21 = value; }
        }
        public bool Especificacao22
        {
            get { return v_fg_especificacao22; }
            set { v_fg_especificacao22 = value; }
        }
        public bool Especificacao23
        {
            get { return v_fg_especificacao23; }
            set { v_fg_especificacao23 = value; }
        }
        public bool Especificacao24
        {
            get { return v_fg_especificacao24; }
            set { v_fg_especificacao24 = value; }
        }
        public bool Especificacao25
        {
            get { return v_fg_especificacao25; }
            set { v_fg_especificacao25 = value; }
        }
        public bool Especificacao26
        {
            get { return v_fg_especificacao26; }
            set { v_fg_especificacao26 = value; }
        }
        public bool Especificacao27
        {
            get { return v_fg_especificacao27; }
            set { v_fg_especificacao27 = value; }
        }
        public bool Especificacao28
        {
            get { return v_fg_especificacao28; }
            set { v_fg_especificacao28 = value; }
        }
        public bool Especificacao29
        {
            get { return v_fg_especificacao29; }
            set { v_fg_especificacao29 = value; }
        }
        public bool Especificacao30
        {
            get { return v_fg_especificacao30; }
            set { v_fg_especificacao30 = value; }
        }
        public bool Especificacao31
        {
            get { return v_fg_especificacao31; }
            set { v_fg_especificacao31 = value; }
        }
        public bool Especificacao32
        {
            get { return v_fg_especificacao32; }
            set { v_fg_especificacao32 = value; }
        }
        public string DescricaoEspecificacao32
        {
            get { return v_ds_especificacao32; }
            set { v_ds_especificacao32 = value; }
        }
        public bool Especificacao33
        {
            get { return v_fg_especificacao33; }
            set { v_fg_especificacao33 = value; }
        }
        public string DescricaoEspecificacao33
        {
            get { return v_ds_especificacao33; }
            set { v_ds_especificacao33 = value; }
        }
        public bool Especificacao34
        {
            get { return v_fg_especificacao34; }
            set { v_fg_especificacao34 = value; }
        }
        public string DescricaoEspecificacao34
        {
            get { return v_ds_especificacao34; }
            set { v_ds_especificacao34 = value; }
        }
        public bool Especificacao35
        {
            get { return v_fg_especificacao35; }
            set { v_fg_especificacao35 = value; }
        }
        public string DescricaoEspecificacao35
        {
            get { return v_ds_especificacao35; }
            set { v_ds_especificacao35 = value; }
        }
        public bool Especificacao36
        {
            get { return v_fg_especificacao36; }
            set { v_fg_especificacao36 = value; }
        }
        public string DescricaoEspecificacao36
        {
            get { return v_ds_especificacao36; }
            set { v_ds_especificacao36 = value; }
        }
        public string Irregularidades
        {
            get { return v_ds_irregularidades; }
            set { v_ds_irregularidades = value; }
        }
        public string Retificacoes
        {
            get { return v_ds_retificacoes; }
            set { v_ds_retificacoes = value; }
        }
        /// <summary>
        /// Must not be null while ConhecimentoTransporte is true, because GerarXml walks its Rows
        /// with no check. Its rows need the four *_xml columns that GerarXml reads.
        /// </summary>
        public DataTable RetificacoesCte
        {
            get { return v_dt_retificacoes_cte; }
            set { v_dt_retificacoes_cte = value; }
        }
        public int NumeroNotaFiscal
        {
            get { return v_nr_nota_fiscal; }
            set { v_nr_nota_fiscal = value; }
        }
        public DateTime DataEmissao
        {
            get { return v_dt_emissao; }
            set { v_dt_emissao = value; }
        }
        public string RazaoSocialCliente
        {
            get { return v_ds_cliente_razao_social; }
            set { v_ds_cliente_razao_social = value; }
        }
        public string CnpjCliente
        {
            get { return v_ds_cliente_cnpj; }
            set { v_ds_cliente_cnpj = value; }
        }
        public string NumeroChave
        {
            get { return v_nr_chave_nfe; }
            set { v_nr_chave_nfe = value; }
        }
        public int QuantidadeCorrecao
        {
            get { return v_nr_quantidade_correcao; }
            set { v_nr_quantidade_correcao = value; }
        }
        /// <summary>
        /// Reflects only what CarregarDadosCCe read. AtualizarStatusCCe changes the stored status
        /// without updating this value.
        /// </summary>
        public int SituacaoCCe
        {
            get { return v_ind_cce; }
            set { v_ind_cce = value; }
        }
        public string CodigoCartaCorrecaoEletronica
        {
            get { return v_nr_carta_correcao_eletronica; }
            set { v_nr_carta_correcao_eletronica = value; }
        }
        #endregion

        #region Methods

        //Constructor
        public clsFaturamentoCartaCorrecao()
        {
            // Numbers start at their MinValue and dates at DateTime.MinValue, not at zero, which
            // keeps a value that was never set or loaded apart from a real zero. Strings start
            // empty.
            v_cd_faturamento = Int32.MinValue;
            v_fg_cte = false;
            v_ds_local = string.Empty;
            v_dt_carta = DateTime.MinValue;
            v_fg_tipo = false;
            v_fg_especificacao1 = false;
            v_fg_especificacao2 = false;
            v_fg_especificacao3 = false;
            v_fg_especificacao4 = false;
            v_fg_especificacao5 = false;
            v_fg_especificacao6 = false;
            v_fg_especificacao7 = false;
            v_fg_especificacao8 = false;
            v_fg_especificacao9 = false;
            v_fg_especificacao10 = false;
            v_fg_especificacao11 = false;
            v_fg_especificacao12 = false;
            v_fg_especificacao13 = false;
            v_fg_especificacao14 = false;
            v_fg_especificacao15 = false;
            v_fg_especificacao16 = false;
            v_fg_especificacao17 = false;
            v_fg_especificacao18 = false;
            v_fg_especificacao19 = false;
            v_fg_especificacao20 = false;
            v_fg_especificacao21 = false;
            v_fg_especificacao22 = false;
            v_fg_especificacao23 = false;
            v_fg_especificacao24 = false;
            v_fg_especificacao25 = false;
            v_fg_especificacao26 = false;
            v_fg_especificacao27 = false;
            v_fg_especificacao28 = false;
            v_fg_especificacao29 = false;
            v_fg_especificacao30 = false;
            v_fg_especificacao31 = false;
            v_fg_especificacao32 = false;
            v_ds_especificacao32 = string.Empty;
            v_fg_especificacao33 = false;
            v_ds_especificacao33 = string.Empty;
            v_fg_especificacao34 = false;
            v_ds_especificacao34 = string.Empty;
            v_fg_especificacao35 = false;
            v_ds_especificacao35 = string.Empty;
            v_fg_especificacao36 = false;
            v_ds_especificacao36 = string.Empty;
            v_ds_irregularidades = string.Empty;
            v_ds_retificacoes = string.Empty;
            // Starts as an empty table with no columns. If the flag is set but no rows were added,
            // GerarXml writes an empty dados_retificacoes_cte element instead of failing.
            v_dt_retificacoes_cte = new DataTable();
            v_nr_nota_fiscal = int.MinValue;
            v_dt_emissao = DateTime.MinValue;
            v_ds_cliente_razao_social = string.Empty;
            v_ds_cliente_cnpj = string.Empty;
            v_nr_chave_nfe = string.Empty;
            v_nr_quantidade_correcao = int.MinValue;
            v_ind_cce = int.MinValue;
            v_nr_carta_correcao_eletronica = string.Empty;
        }

        /// <summary>
        /// Inclui o registro atual no banco de dados.
        /// </summary>
        public Int32 Inserir(int codigoUsuario)
        {
            // Sends the XML from GerarXml and the user code as the procedure's two positional
            // arguments and converts the first column of the first returned row. Convert.ToInt32
            // turns a null result into 0 and throws InvalidCastException on DBNull.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui_carta_correcao_eletronica,
                MinValueToNull(GerarXml()
                , codigoUsuario)
                ));
        }

        /// <summary>
        /// Pesquisa de forma paginada os faturamentos e suas cartas de correção.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, DateTime dataParcelaDe, DateTime dataParcelaAte, bool bComCartaCorrecao, int executivo, int numeroNF, int pageSize, int pageNumber, string strSortExpression)
        {
            // Arguments bind by position, and the fifth and eighth slots are sent as null.
            // pageNumber is passed before pageSize, the reverse of this method's own parameter
            // order, so reordering either list changes which value the procedure treats as the
            // page.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(codigoCliente
                , dataParcelaDe
                , dataParcelaAte
                , bComCartaCorrecao
                , null
                , executivo
                , numeroNF
                , null
                , pageNumber
                , pageSize
                , strSortExpression)
                );
        }


        /// <summary>
        /// Pesquisa de forma paginada os faturamentos e suas cartas de correção eletrônicas.
        /// </summary>
        public DataSet PesquisarCCe(int codigoCliente, DateTime dataParcelaDe, DateTime dataParcelaAte, bool bComCartaCorrecao, int executivo, int numeroNF, int numeroCte, int pageSize, int pageNumber, string strSortExpression)
        {
            // Same slot layout as Pesquisar, except that the eighth slot carries numeroCte instead
            // of null; the only other difference is the procedure called.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada_cce,
                MinValueToNull(codigoCliente
                , dataParcelaDe
                , dataParcelaAte
                , bComCartaCorrecao
                , null
                , executivo
                , numeroNF
                , numeroCte
                , pageNumber
                , pageSize
                , strSortExpression)
                );
        }

        /// <summary>
        /// Sends the same XML as Inserir through c_pr_altera and discards any result. The only
        /// identifying data it passes is what GerarXml writes, such as cd_faturamento and
        /// nr_chave_nfe.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera
                , MinValueToNull
                (GerarXml(), codigoUsuario)
                );
        }
        /// <summary>
        /// gerar Xml
        /// </summary>
        private String GerarXml()
        {
            // The writer targets an in-memory StringWriter, and WriteStartDocument is never
            // called, so the returned text carries no XML declaration.
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);
            // Nesting is root xml, then dados_carta_correcao_eletronica, then
            // dado_carta_correcao_eletronica for the header values. When the flag is set, a
            // dados_retificacoes_cte list with one dado_retificacoes_cte element per row follows
            // as a sibling of the header element.
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_carta_correcao_eletronica");
            xmlWriter.WriteStartElement("dado_carta_correcao_eletronica");
            
            // Only these five header values are serialized, through clsUtil.EscreverAtributo,
            // under the names given here. Integer fields that were never set still hold
            // int.MinValue at this point.
            clsUtil.EscreverAtributo(xmlWriter, "cd_faturamento", v_cd_faturamento);
            clsUtil.EscreverAtributo(xmlWriter, "fg_cte", v_fg_cte);
            clsUtil.EscreverAtributo(xmlWriter, "ds_retificacoes", v_ds_retificacoes);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nota_fiscal", v_nr_nota_fiscal);
            clsUtil.EscreverAtributo(xmlWriter, "nr_chave_nfe", v_nr_chave_nfe);
            
            // Closes the header element before the optional list, so the list lands beside it
            // inside dados_carta_correcao_eletronica rather than inside it.
            xmlWriter.WriteEndElement();

            // When the flag is false, the table is skipped entirely, even if it holds rows.
            if (v_fg_cte)
            {
                xmlWriter.WriteStartElement("dados_retificacoes_cte");
                foreach (DataRow linha in v_dt_retificacoes_cte.Rows)
                {
                    xmlWriter.WriteStartElement("dado_retificacoes_cte");
                    // Indexing a column that the table lacks throws ArgumentException. DBNull
                    // cells become empty strings through ToString.
                    clsUtil.EscreverAtributo(xmlWriter, "ds_grupo", linha["ds_grupo_xml"].ToString());
                    clsUtil.EscreverAtributo(xmlWriter, "ds_campo", linha["ds_campo_xml"].ToString());
                    clsUtil.EscreverAtributo(xmlWriter, "ds_novo_valor", linha["ds_novo_valor_xml"].ToString());
                    // An empty item number becomes int.MinValue, and DBNull also lands here
                    // because its ToString is empty. Otherwise the cell is converted directly: "3"
                    // gives 3, while non-numeric text such as "x" throws FormatException.
                    clsUtil.EscreverAtributo(xmlWriter, "ds_numero_item", Convert.ToInt32(linha["ds_numero_item_xml"].ToString() == "" ? int.MinValue : linha["ds_numero_item_xml"]));
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            // These two calls close dados_carta_correcao_eletronica and then the root. They must
            // stay balanced with the three opening calls and the optional list above.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Close flushes pending output into stringWriter, so the string is read only after
            // this call.
            xmlWriter.Close();

            return stringWriter.ToString();
        }
        /// <summary>
        /// Carrega os dados da carta de correção do faturamento.
        /// </summary>
        /// <param name="codigoFaturamento"></param>
        public void Carregar(int codigoFaturamento)
        {
            DataSet dsFatura; 

            // Reads only row 0 of table 0. An empty result makes Rows[0] throw
            // IndexOutOfRangeException before any field changes except the key.
            dsFatura = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                                            MinValueToNull(codigoFaturamento));

            // The key comes from the argument, not from the result row.
            v_cd_faturamento = codigoFaturamento;
            // The column check lets results without fg_cte load without error; in that case
            // v_fg_cte is left unchanged.
            if (dsFatura.Tables[0].Columns.Contains("fg_cte"))
            {
                v_fg_cte = CarregaDataRowBoolean(dsFatura.Tables[0].Rows[0],"fg_cte");
            }
            // ToString turns a DBNull location into an empty string, so this column may be null.
            v_ds_local = dsFatura.Tables[0].Rows[0]["ds_local"].ToString(); ;
            // Convert.ToDateTime and Convert.ToBoolean throw InvalidCastException on DBNull, so
            // dt_carta, fg_tipo and every fg_especificacao column must be non-null. A failure
            // part-way leaves the earlier fields already overwritten.
            v_dt_carta = Convert.ToDateTime(dsFatura.Tables[0].Rows[0]["dt_carta"]);
            v_fg_tipo = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_tipo"]);
            v_fg_especificacao1 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao1"]);
            v_fg_especificacao2 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao2"]);
            v_fg_especificacao3 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao3"]);
            v_fg_especificacao4 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao4"]);
            v_fg_especificacao5 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao5"]);
            v_fg_especificacao6 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao6"]);
            v_fg_especificacao7 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao7"]);
            v_fg_especificacao8 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao8"]);
            v_fg_especificacao9 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao9"]);
            v_fg_especificacao10 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao10"]);
            v_fg_especificacao11 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao11"]);
            v_fg_especificacao12 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao12"]);
            v_fg_especificacao13 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao13"]);
            v_fg_especificacao14 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao14"]);
            v_fg_especificacao15 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao15"]);
            v_fg_especificacao16 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao16"]);
            v_fg_especificacao17 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao17"]);
            v_fg_especificacao18 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao18"]);
            v_fg_especificacao19 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao19"]);
            v_fg_especificacao20 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao20"]);
            v_fg_especificacao21 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao21"]);
            v_fg_especificacao22 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao22"]);
            v_fg_especificacao23 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao23"]);
            v_fg_especificacao24 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao24"]);
            v_fg_especificacao25 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao25"]);
            v_fg_especificacao26 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao26"]);
            v_fg_especificacao27 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao27"]);
            v_fg_especificacao28 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao28"]);
            v_fg_especificacao29 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao29"]);
            v_fg_especificacao30 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao30"]);
            v_fg_especificacao31 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao31"]);
            v_fg_especificacao32 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao32"]);
            // The text columns, irregularities and corrections map DBNull to an empty string
            // instead of throwing. Comparing with System.Convert.DBNull by reference works because
            // DBNull has a single instance.
            v_ds_especificacao32 = (dsFatura.Tables[0].Rows[0]["ds_especificacao32"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_especificacao32"].ToString();
            v_fg_especificacao33 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao33"]);
            v_ds_especificacao33 = (dsFatura.Tables[0].Rows[0]["ds_especificacao33"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_especificacao33"].ToString();
            v_fg_especificacao34 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao34"]);
            v_ds_especificacao34 = (dsFatura.Tables[0].Rows[0]["ds_especificacao34"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_especificacao34"].ToString();
            v_fg_especificacao35 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao35"]);
            v_ds_especificacao35 = (dsFatura.Tables[0].Rows[0]["ds_especificacao35"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_especificacao35"].ToString();
            v_fg_especificacao36 = Convert.ToBoolean(dsFatura.Tables[0].Rows[0]["fg_especificacao36"]);
            v_ds_especificacao36 = (dsFatura.Tables[0].Rows[0]["ds_especificacao36"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_especificacao36"].ToString();
            v_ds_irregularidades = (dsFatura.Tables[0].Rows[0]["ds_irregularidades"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_irregularidades"].ToString();
            v_ds_retificacoes = (dsFatura.Tables[0].Rows[0]["ds_retificacoes"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_retificacoes"].ToString();
            // Only the fields read above change. The invoice, client, key, count, situation and
            // letter-number fields and the correction table keep their earlier values.
            dsFatura.Dispose();
        }

        /// <summary>
        /// Carrega os dados da carta de correção eletrônica do faturamento.
        /// </summary>
        /// <param name="codigoFaturamento"></param>
        public void CarregarDadosCCe(int codigoFaturamento, bool fg_NFe)
        {
            DataSet dsFatura;

            // fg_NFe travels as the second positional argument after the billing key. As in
            // Carregar, only row 0 of table 0 is read, and an empty result throws
            // IndexOutOfRangeException.
            dsFatura = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_carta_correcao_eletronica,
                                            MinValueToNull(codigoFaturamento, fg_NFe));

            v_cd_faturamento = codigoFaturamento;
            // The ToString round trip turns DBNull into an empty string, which Convert.ToInt32
            // rejects with FormatException. A stored 1234 becomes "1234" and then 1234, so
            // nr_nota_fiscal, nr_quantidade_correcao and ind_cce must be non-null.
            v_nr_nota_fiscal = Convert.ToInt32(dsFatura.Tables[0].Rows[0]["nr_nota_fiscal"].ToString());
            v_dt_emissao = Convert.ToDateTime(dsFatura.Tables[0].Rows[0]["dt_emissao"]);
            v_ds_cliente_razao_social = dsFatura.Tables[0].Rows[0]["ds_cliente_razao_social"].ToString();
            v_ds_cliente_cnpj = dsFatura.Tables[0].Rows[0]["ds_cliente_cnpj"].ToString();
            // The key column is named nr_chave here. GerarXml later writes it back as
            // nr_chave_nfe.
            v_nr_chave_nfe = dsFatura.Tables[0].Rows[0]["nr_chave"].ToString();
            v_nr_quantidade_correcao = Convert.ToInt32(dsFatura.Tables[0].Rows[0]["nr_quantidade_correcao"].ToString());
            // Overwrites any corrections text that Carregar loaded. An empty string replaces
            // DBNull.
            v_ds_retificacoes = (dsFatura.Tables[0].Rows[0]["ds_retificacoes"] == System.Convert.DBNull) ? string.Empty : dsFatura.Tables[0].Rows[0]["ds_retificacoes"].ToString();
            v_ind_cce = Convert.ToInt32(dsFatura.Tables[0].Rows[0]["ind_cce"].ToString());
            // Kept as text, so a DBNull letter number becomes an empty string rather than an
            // error.
            v_nr_carta_correcao_eletronica = dsFatura.Tables[0].Rows[0]["nr_carta_correcao_eletronica"].ToString();
            
            // The flag, specification, location and date fields filled by Carregar are left
            // untouched.
            dsFatura.Dispose();
        }

        /// <summary>
        /// Identifies the letter by access key rather than by v_cd_faturamento, and reads or sets
        /// no instance field, so it does not depend on a prior load. The scalar the procedure
        /// returns is discarded.
        /// </summary>
        public void AtualizarStatusCCe(string chaveAcesso, int statusCCe, string protocoloCCe, int codigoUsuario, DateTime dataRegistroSefaz)
        {
            // Arguments are positional, in the order key, status, protocol, user and registration
            // date. Their order must match the procedure's parameters.
            SqlHelper.ExecuteScalar(v_connectionstring, c_pr_atualiza_status_carta_correcao_eletronica, MinValueToNull(chaveAcesso, statusCCe, protocoloCCe, codigoUsuario, dataRegistroSefaz));
        }

        #endregion
    }
}
