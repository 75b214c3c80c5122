/*
 * Maps one project request for the Talbevex company between object fields, a single XML string and
 * the result sets of stored procedures reached through SqlHelper. The constructor points the
 * inherited procedure-name fields at this company's procedures and seeds every field with an empty
 * default. Carregar fills the fields from the first result set and takes three detail tables from
 * the next ones. GerarXml turns the same fields and tables back into one XML document for the base
 * class to use. Pesquisar and RetornaEstrutura only pass their arguments to a procedure and return
 * the DataSet as it comes.
 */
using lormero.AcessoDados;
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Empresas.Talbevex
{
    /// <summary>
    /// Adds the product, packaging, tooling, document and cost fields of this company to the shared
    /// request class; general fields such as v_cd_cliente or v_fg_finalizado are inherited and are
    /// only read or filled here.
    /// </summary>
    public class clsSolicitacaoProjeto : Negocio.clsSolicitacaoProjeto
    {
        #region Variáveis

        /// <summary>
        /// Name of the procedure that RetornaEstrutura runs; the empty start value is always
        /// replaced in the constructor.
        /// </summary>
        protected string v_pr_seleciona_estrutura = "";

        /// <summary>
        /// Number fields use MinValue and text fields use an empty string as their default, both
        /// set in the constructor, so a value that was never given can be told apart from a real
        /// zero.
        /// </summary>
        protected string v_ds_descricao_produto;
        protected string v_ds_codigo_cliente;
        protected int v_ind_transporte;
        protected int v_ind_caracteristica;
        protected int v_ind_tipo_produto;
        protected string v_ds_estimativa_periodo;
        protected int v_nr_estimativa_mensal;
        protected string v_ds_medida_peca;
        protected decimal v_nr_peso_peca;
        protected bool v_fg_embalagem_pallet;
        protected bool v_fg_embalagem_papelao;
        protected bool v_fg_embalagem_plastico;
        protected int v_nr_quantidade_pallet;
        protected int v_nr_quantidade_papelao;
        protected int v_nr_quantidade_plastico;
        protected bool v_fg_desenvolvimento_ferramental;
        protected bool v_fg_propriedade;
        protected string v_ds_nome_farramenta;
        protected int v_nr_quantidade_cavidades;
        protected decimal v_vlr_preco_ferramenta;
        protected string v_ds_prazo_entrega;
        protected bool v_fg_venda_molde;
        protected bool v_fg_amortizacao_molde;
        protected string v_ds_desenhho_codigo;
        protected string v_ds_norma_codigo;
        protected string v_ds_plano_embalagem_codigo;
        protected string v_ds_desenho_revisao;
        protected string v_ds_norma_revisao;
        protected string v_ds_plano_embalagem_revisao;
        /// <summary>
        /// These dates start at DateTime.MinValue and keep it when the request has no date of that
        /// kind.
        /// </summary>
        protected DateTime v_dt_desenho;
        protected DateTime v_dt_norma;
        protected DateTime v_dt_plano_embalagem;
        protected decimal v_vlr_hora_molde;
        /// <summary>
        /// Detail tables that are kept by reference. GerarXml reads them by column name, so any
        /// table given here must have the columns that GerarXml uses.
        /// </summary>
        protected DataTable v_dt_materia_prima;
        protected DataTable v_dt_materia_prima_molde;
        protected DataTable v_dt_operacoes;
        /// <summary>
        /// Has no setter; within this class only Carregar writes it, from the ds_email column.
        /// </summary>
        protected string v_ds_email;
        protected int v_ind_status;

        #endregion

        #region Propriedades

        /// <summary>
        /// Read-only, so callers can show the value but cannot change it through this object.
        /// </summary>
        public string email
        {
            get { return v_ds_email; }
        }

        public string DescricaoProduto
        {
            get { return v_ds_descricao_produto; }
            set { v_ds_descricao_produto = value; }
        }

        public string DescricaoCodigoCliente
        {
            get { return v_ds_codigo_cliente; }
            set { v_ds_codigo_cliente = value; }
        }

        /// <summary>
        /// The meaning of each number in these ind_ fields is set by the database; this class only
        /// stores and passes them on, with int.MinValue when no value was given.
        /// </summary>
        public int Transporte
        {
            get { return v_ind_transporte; }
            set { v_ind_transporte = value; }
        }

        public int CaracteristicaNegocio
        {
            get { return v_ind_caracteristica; }
            set { v_ind_caracteristica = value; }
        }

        public int TipoProduto
        {
            get { return v_ind_tipo_produto; }
            set { v_ind_tipo_produto = value; }
        }

        public string EstimativaPeriodo
        {
            get { return v_ds_estimativa_periodo; }
            set { v_ds_estimativa_periodo = value; }
        }

        public int EstimativaMensal
        {
            get { return v_nr_estimativa_mensal; }
            set { v_nr_estimativa_mensal = value; }
        }

        public string MedidaPeca
        {
            get { return v_ds_medida_peca; }
            set { v_ds_medida_peca = value; }
        }

        public decimal PesoPeca
        {
            get { return v_nr_peso_peca; }
            set { v_nr_peso_peca = value; }
        }

        /// <summary>
        /// The three packaging flags and the three matching quantities are stored and written on
        /// their own; the code never checks that a quantity is given only when its flag is true.
        /// </summary>
        public bool EmbalagemPallet
        {
            get { return v_fg_embalagem_pallet; }
            set { v_fg_embalagem_pallet = value; }
        }

        public bool EmbalagemPapelao
        {
            get { return v_fg_embalagem_papelao; }
            set { v_fg_embalagem_papelao = value; }
        }

        public bool EmbalagemPlastico
        {
            get { return v_fg_embalagem_plastico; }
            set { v_fg_embalagem_plastico = value; }
        }

        public int QuantidadePallet
        {
            get { return v_nr_quantidade_pallet; }
            set { v_nr_quantidade_pallet = value; }
        }

        public int QuantidadePapelao
        {
            get { return v_nr_quantidade_papelao; }
            set { v_nr_quantidade_papelao = value; }
        }

        public int QuantidadePlastico
        {
            get { return v_nr_quantidade_plastico; }
            set { v_nr_quantidade_plastico = value; }
        }

        public bool DesenvolvimentoFerramental
        {
            get { return v_fg_desenvolvimento_ferramental; }
            set { v_fg_desenvolvimento_ferramental = value; }
        }

        public bool Propriedade
        {
            get { return v_fg_propriedade; }
            set { v_fg_propriedade = value; }
        }

        public string NomeFerramenta
        {
            get { return v_ds_nome_farramenta; }
            set { v_ds_nome_farramenta = value; }
        }

        public int QuantidadeCavidades
        {
            get { return v_nr_quantidade_cavidades; }
            set { v_nr_quantidade_cavidades = value; }
        }

        public decimal PrecoFerramenta
        {
            get { return v_vlr_preco_ferramenta; }
            set { v_vlr_preco_ferramenta = value; }
        }

        public string PrazoEntrega
        {
            get { return v_ds_prazo_entrega; }
            set { v_ds_prazo_entrega = value; }
        }

        public bool VendaMolde
        {
            get { return v_fg_venda_molde; }
            set { v_fg_venda_molde = value; }
        }

        public bool AmortizacaoMolde
        {
            get { return v_fg_amortizacao_molde; }
            set { v_fg_amortizacao_molde = value; }
        }

        public string DesenhoCodigo
        {
            get { return v_ds_desenhho_codigo; }
            set { v_ds_desenhho_codigo = value; }
        }

        public string NormaCodigo
        {
            get { return v_ds_norma_codigo; }
            set { v_ds_norma_codigo = value; }
        }

        public string PlanoEmbalagemCodigo
        {
            get { return v_ds_plano_embalagem_codigo; }
            set { v_ds_plano_embalagem_codigo = value; }
        }

        public string DesenhoRevisao
        {
            get { return v_ds_desenho_revisao; }
            set { v_ds_desenho_revisao = value; }
        }

        public string NormaRevisao
        {
            get { return v_ds_norma_revisao; }
            set { v_ds_norma_revisao = value; }
        }

        public string PlanoEmbalagemRevisao
        {
            get { return v_ds_plano_embalagem_revisao; }
            set { v_ds_plano_embalagem_revisao = value; }
        }

        /// <summary>
        /// Property name kept as declared; it reads and writes v_dt_desenho.
        /// </summary>
        public DateTime DataDesneho
        {
            get { return v_dt_desenho; }
            set { v_dt_desenho = value; }
        }

        public DateTime DataNorma
        {
            get { return v_dt_norma; }
            set { v_dt_norma = value; }
        }

        public DateTime DataPlanoEmbalagem
        {
            get { return v_dt_plano_embalagem; }
            set { v_dt_plano_embalagem = value; }
        }

        public decimal ValorHoraMolde
        {
            get { return v_vlr_hora_molde; }
            set { v_vlr_hora_molde = value; }
        }

        /// <summary>
        /// The table given here must have the columns cd_materia_prima, nr_quantidade,
        /// ds_observacoes and ds_tipo_material, or GerarXml throws when it reads them.
        /// </summary>
        public DataTable MateriasPrimas
        {
            get { return v_dt_materia_prima; }
            set { v_dt_materia_prima = value; }
        }

        /// <summary>
        /// Same column rules as MateriasPrimas; GerarXml writes these rows as
        /// dado_materia_prima_molde elements.
        /// </summary>
        public DataTable MateriasPrimasMolde
        {
            get { return v_dt_materia_prima_molde; }
            set { v_dt_materia_prima_molde = value; }
        }

        /// <summary>
        /// Rows need the columns cd_segmento_usinagem_maquina, ds_caracteristicas and
        /// nr_quantidade_pecas, which GerarXml writes as dado_procedimento elements.
        /// </summary>
        public DataTable Operacoes
        {
            get { return v_dt_operacoes; }
            set { v_dt_operacoes = value; }
        }

        /// <summary>
        /// Filled by Carregar from ind_status; int.MinValue means no status was loaded or set.
        /// </summary>
        public int StatusProjeto
        {
            get { return v_ind_status; }
            set { v_ind_status = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Every field gets a non-null start value, so GerarXml can run on a new object without
        /// first calling Carregar.
        /// </summary>
        public clsSolicitacaoProjeto()
        {
            // These four fields are inherited; setting them here makes Carregar and Pesquisar
            // below use c_pr_seleciona and c_pr_seleciona_paginada, and the other two hold this
            // company's procedure names.
            c_pr_inclui = "pr_empresa_talbevex_projeto_solicitacao_inclui";
            c_pr_altera = "pr_empresa_talbevex_projeto_solicitacao_altera";
            c_pr_seleciona = "pr_empresa_talbevex_projeto_solicitacao_seleciona";
            c_pr_seleciona_paginada = "pr_empresa_talbevex_projeto_solicitacao_seleciona_paginada";
            // Only this class uses this procedure name, so it sits in a field of its own and not
            // among the inherited ones.
            v_pr_seleciona_estrutura = "pr_empresa_talbevex_relatorio_projeto";
            v_ds_descricao_produto = "";
            v_ds_codigo_cliente = "";
            // int.MinValue, which is -2147483648, is the same value Carregar gives when a column
            // it reads directly is DBNull, so unset and database null look the same.
            v_ind_transporte = int.MinValue;
            v_ind_caracteristica = int.MinValue;
            v_ind_tipo_produto = int.MinValue;
            v_ds_estimativa_periodo = "";
            v_nr_estimativa_mensal = int.MinValue;
            v_ds_medida_peca = "";
            v_nr_peso_peca = decimal.MinValue;
            // Flags start as false; the code does not separate false from not set.
            v_fg_embalagem_pallet = false;
            v_fg_embalagem_papelao = false;
            v_fg_embalagem_plastico = false;
            v_nr_quantidade_pallet = int.MinValue;
            v_nr_quantidade_papelao = int.MinValue;
            v_nr_quantidade_plastico = int.MinValue;
            v_fg_desenvolvimento_ferramental = false;
            v_fg_propriedade = false;
            v_ds_nome_farramenta = "";
            v_nr_quantidade_cavidades = int.MinValue;
            v_vlr_preco_ferramenta = decimal.MinValue;
            v_ds_prazo_entrega = "";
            v_fg_venda_molde = false;
            v_fg_amortizacao_molde = false;
            v_ds_desenhho_codigo = "";
            v_ds_norma_codigo = "";
            v_ds_plano_embalagem_codigo = "";
            v_ds_desenho_revisao = "";
            v_ds_norma_revisao = "";
            v_ds_plano_embalagem_revisao = "";
            v_dt_desenho = DateTime.MinValue;
            v_dt_norma = DateTime.MinValue;
            v_dt_plano_embalagem = DateTime.MinValue;
            v_vlr_hora_molde = decimal.MinValue;
            // Empty tables with no rows make the three loops in GerarXml run zero times and write
            // no detail elements.
            v_dt_materia_prima = new DataTable();
            v_dt_materia_prima_molde = new DataTable();
            v_dt_operacoes = new DataTable();
            v_ds_email = "";
            v_ind_status = int.MinValue;
        }
        #endregion

        #region Métodos Protegidos
        /////////////////////////////////////////////////////
        ////  Metodos protegidos
        /////////////////////////////////////////////////////


        /// <summary>
        /// Monta XML a partir de atributos
        /// </summary>
        protected override string GerarXml()
        {
            // The writer sends its text into this StringWriter, and that text is the method's
            // result.
            StringWriter Output = new StringWriter();
            // Since WriteStartDocument is never called, the result has no XML declaration; it
            // begins with the xml element.
            XmlWriter xWrite = new XmlTextWriter(Output);
            // Three elements are opened here and closed in reverse order at the end: xml, then
            // dados_projeto_solicitacao, then dado_projeto_solicitacao.
            xWrite.WriteStartElement("xml");
            xWrite.WriteStartElement("dados_projeto_solicitacao");

            // Dados gerais
            xWrite.WriteStartElement("dado_projeto_solicitacao");
            // XmlWriter requires attributes to be written before any child element, so all scalar
            // fields go onto dado_projeto_solicitacao before the loops add children to it.
            clsUtil.EscreverAtributo(xWrite, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(xWrite, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xWrite, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xWrite, "cd_endereco", v_cd_endereco);
            clsUtil.EscreverAtributo(xWrite, "cd_cargo", v_cd_cargo);
            clsUtil.EscreverAtributo(xWrite, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xWrite, "cd_telefone", v_cd_telefone);
            // Both inherited fields and fields of this class are written, and every attribute name
            // matches a column name that Carregar reads back.
            clsUtil.EscreverAtributo(xWrite, "dt_entrada", v_dt_entrada);
            clsUtil.EscreverAtributo(xWrite, "dt_submissao", v_dt_submissao);
            clsUtil.EscreverAtributo(xWrite, "fg_prioridade_normal", v_fg_prioridade_normal);
            clsUtil.EscreverAtributo(xWrite, "dt_prioridade_urgencia", v_dt_prioridade_urgencia);
            clsUtil.EscreverAtributo(xWrite, "ds_justificativa_urgencia", v_ds_justificativa_urgencia);
            clsUtil.EscreverAtributo(xWrite, "ds_descricao_produto", v_ds_descricao_produto);
            clsUtil.EscreverAtributo(xWrite, "ds_codigo_cliente", v_ds_codigo_cliente);
            clsUtil.EscreverAtributo(xWrite, "ind_transporte", v_ind_transporte);
            clsUtil.EscreverAtributo(xWrite, "ind_caracteristica", v_ind_caracteristica);
            clsUtil.EscreverAtributo(xWrite, "ind_tipo_produto", v_ind_tipo_produto);
            clsUtil.EscreverAtributo(xWrite, "ds_estimativa_periodo", v_ds_estimativa_periodo);
            clsUtil.EscreverAtributo(xWrite, "nr_estimativa_mensal", v_nr_estimativa_mensal);
            clsUtil.EscreverAtributo(xWrite, "ds_medida_peca", v_ds_medida_peca);
            clsUtil.EscreverAtributo(xWrite, "nr_peso_peca", v_nr_peso_peca);
            clsUtil.EscreverAtributo(xWrite, "fg_embalagem_pallet", v_fg_embalagem_pallet);
            clsUtil.EscreverAtributo(xWrite, "fg_embalagem_papelao", v_fg_embalagem_papelao);
            clsUtil.EscreverAtributo(xWrite, "fg_embalagem_plastico", v_fg_embalagem_plastico);
            clsUtil.EscreverAtributo(xWrite, "nr_quantidade_pallet", v_nr_quantidade_pallet);
            clsUtil.EscreverAtributo(xWrite, "nr_quantidade_papelao", v_nr_quantidade_papelao);
            clsUtil.EscreverAtributo(xWrite, "nr_quantidade_plastico", v_nr_quantidade_plastico);
            clsUtil.EscreverAtributo(xWrite, "fg_desenvolvimento_ferramental", v_fg_desenvolvimento_ferramental);
            clsUtil.EscreverAtributo(xWrite, "fg_propriedade", v_fg_propriedade);
            clsUtil.EscreverAtributo(xWrite, "ds_nome_farramenta", v_ds_nome_farramenta);
            clsUtil.EscreverAtributo(xWrite, "nr_quantidade_cavidades", v_nr_quantidade_cavidades);
            clsUtil.EscreverAtributo(xWrite, "vlr_preco_ferramenta", v_vlr_preco_ferramenta);
            clsUtil.EscreverAtributo(xWrite, "ds_prazo_entrega", v_ds_prazo_entrega);
            clsUtil.EscreverAtributo(xWrite, "fg_venda_molde", v_fg_venda_molde);
            clsUtil.EscreverAtributo(xWrite, "fg_amortizacao_molde", v_fg_amortizacao_molde);
            clsUtil.EscreverAtributo(xWrite, "ds_desenhho_codigo", v_ds_desenhho_codigo);
            clsUtil.EscreverAtributo(xWrite, "ds_norma_codigo", v_ds_norma_codigo);
            clsUtil.EscreverAtributo(xWrite, "ds_plano_embalagem_codigo", v_ds_plano_embalagem_codigo);
            clsUtil.EscreverAtributo(xWrite, "ds_desenho_revisao", v_ds_desenho_revisao);
            clsUtil.EscreverAtributo(xWrite, "ds_norma_revisao", v_ds_norma_revisao);
            clsUtil.EscreverAtributo(xWrite, "ds_plano_embalagem_revisao", v_ds_plano_embalagem_revisao);
            clsUtil.EscreverAtributo(xWrite, "dt_desenho", v_dt_desenho);
            clsUtil.EscreverAtributo(xWrite, "dt_norma", v_dt_norma);
            clsUtil.EscreverAtributo(xWrite, "dt_plano_embalagem", v_dt_plano_embalagem);
            clsUtil.EscreverAtributo(xWrite, "vlr_hora_molde", v_vlr_hora_molde);
            clsUtil.EscreverAtributo(xWrite, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xWrite, "fg_finalizado", v_fg_finalizado);
            // dado_projeto_solicitacao is left open after its last attribute, so the detail
            // elements below are nested inside it.
            clsUtil.EscreverAtributo(xWrite, "fg_envia_aprovacao", v_fg_envia_aprovacao);

            // Writes one element for each raw-material row. For example, two rows here and one
            // operation row give dado_projeto_solicitacao with two dado_materia_prima children
            // followed by one dado_procedimento child.
            for (int i = 0; i < v_dt_materia_prima.Rows.Count; ++i)
            {
                xWrite.WriteStartElement("dado_materia_prima");
                // Every detail element also carries the request code, which is the same value as
                // on the parent element, int.MinValue included for a request that has not been
                // saved.
                clsUtil.EscreverAtributo(xWrite, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
                // Convert.ToInt32 and Convert.ToDecimal throw if a cell is DBNull, so these
                // columns must hold values in every row.
                clsUtil.EscreverAtributo(xWrite, "cd_materia_prima", Convert.ToInt32(v_dt_materia_prima.Rows[i]["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xWrite, "nr_quantidade", Convert.ToDecimal(v_dt_materia_prima.Rows[i]["nr_quantidade"]));
                // DBNull.ToString returns an empty string, so a null text cell is written as empty
                // and does not throw.
                clsUtil.EscreverAtributo(xWrite, "ds_observacoes", v_dt_materia_prima.Rows[i]["ds_observacoes"].ToString());
                clsUtil.EscreverAtributo(xWrite, "ds_tipo_material", v_dt_materia_prima.Rows[i]["ds_tipo_material"].ToString());
                xWrite.WriteEndElement();
            }

            // Uses the same attribute layout as the raw-material loop; only the element name and
            // the source table are different.
            for (int j = 0; j < v_dt_materia_prima_molde.Rows.Count; ++j)
            {
                xWrite.WriteStartElement("dado_materia_prima_molde");
                clsUtil.EscreverAtributo(xWrite, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
                clsUtil.EscreverAtributo(xWrite, "cd_materia_prima", Convert.ToInt32(v_dt_materia_prima_molde.Rows[j]["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xWrite, "nr_quantidade", Convert.ToDecimal(v_dt_materia_prima_molde.Rows[j]["nr_quantidade"]));
                clsUtil.EscreverAtributo(xWrite, "ds_observacoes", v_dt_materia_prima_molde.Rows[j]["ds_observacoes"].ToString());
                clsUtil.EscreverAtributo(xWrite, "ds_tipo_material", v_dt_materia_prima_molde.Rows[j]["ds_tipo_material"].ToString());
                xWrite.WriteEndElement();
            }

            // Writes the operation rows; nr_quantidade_pecas is converted to decimal, not to an
            // integer.
            for (int k = 0; k < v_dt_operacoes.Rows.Count; ++k)
            {
                xWrite.WriteStartElement("dado_procedimento");
                clsUtil.EscreverAtributo(xWrite, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
                // Column names here must match the table that Carregar takes from the fourth
                // result set, ds.Tables[3].
                clsUtil.EscreverAtributo(xWrite, "cd_segmento_usinagem_maquina", Convert.ToInt32(v_dt_operacoes.Rows[k]["cd_segmento_usinagem_maquina"]));
                clsUtil.EscreverAtributo(xWrite, "ds_caracteristicas", v_dt_operacoes.Rows[k]["ds_caracteristicas"].ToString());
                clsUtil.EscreverAtributo(xWrite, "nr_quantidade_pecas", Convert.ToDecimal(v_dt_operacoes.Rows[k]["nr_quantidade_pecas"]));
                xWrite.WriteEndElement();
            }

            // Closes dado_projeto_solicitacao, then dados_projeto_solicitacao, then xml; leaving
            // one out would produce an unbalanced document.
            xWrite.WriteEndElement();
            xWrite.WriteEndElement();
            xWrite.WriteEndElement();
            // Close flushes any text still held in the writer into Output; reading Output before
            // this step could return an incomplete string.
            xWrite.Close();

            // Returns the whole document as a single line with no formatting.
            return Output.ToString();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Passes all ten arguments to the paged search procedure and returns its DataSet
        /// unchanged. The caller uses MinValue arguments the same way as the fields do.
        /// </summary>
        public DataSet Pesquisar(int codigoprojetosolicitacao, int codigoCliente, int codigoExecutivoConta, DateTime dataApresentacao, bool aprovacao, bool Finalizado, int pageNumber, int pageCount, string SortExpression, int ind_status)
        {
            // SqlHelper matches the array items to the procedure's parameters by position, so the
            // order of this array must follow the procedure's parameter list.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, clsBase.MinValueToNull(new object[] { codigoprojetosolicitacao, codigoCliente, codigoExecutivoConta, dataApresentacao, aprovacao, Finalizado, pageNumber, pageCount, SortExpression, ind_status }));
        }

        /// <summary>
        /// Carrega o registro da solicitação de projeto
        /// </summary>
        /// <param name="codigoSolicitacaoProjeto">Código da solicitação de projeto a ser carregada</param>
        public override void Carregar(int codigoSolicitacaoProjeto)
        {
            // The procedure must return at least four result sets: the main row first, then raw
            // materials, mold raw materials and operations.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { codigoSolicitacaoProjeto }));
            // The code is set before the row check, so if no row comes back the object takes the
            // new code while all other fields keep their earlier values.
            v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;
            // Only the first row of the main table is read; any other rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each inherited field is loaded with an explicit DBNull check that maps null to
                // the constructor default. For example, a null cd_cliente gives int.MinValue and a
                // value of 57 gives 57.
                v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
                v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_razao_social_executivo_conta"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString();
                v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                v_ds_nome_cliente = ds.Tables[0].Rows[0]["ds_nome_cliente"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_cliente"].ToString();
                v_cd_endereco = ds.Tables[0].Rows[0]["cd_endereco"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco"]);
                v_ds_endereco = ds.Tables[0].Rows[0]["ds_endereco"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString();
                v_cd_pessoa = ds.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
                v_ds_pessoa = ds.Tables[0].Rows[0]["ds_pessoa"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa"].ToString();
                v_cd_cargo = ds.Tables[0].Rows[0]["cd_cargo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cargo"]);
                v_ds_pessoa_cargo = ds.Tables[0].Rows[0]["ds_pessoa_cargo"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa_cargo"].ToString();
                v_cd_telefone = ds.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
                v_ds_telefone = ds.Tables[0].Rows[0]["ds_telefone"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_telefone"].ToString();
                v_dt_entrada = ds.Tables[0].Rows[0]["dt_entrada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrada"]);
                v_dt_submissao = ds.Tables[0].Rows[0]["dt_submissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_submissao"]);
                // A null flag becomes false, the same as a stored false.
                v_fg_prioridade_normal = ((ds.Tables[0].Rows[0]["fg_prioridade_normal"] != DBNull.Value) && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_prioridade_normal"]));
                v_dt_prioridade_urgencia = ds.Tables[0].Rows[0]["dt_prioridade_urgencia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_prioridade_urgencia"]);
                v_ds_justificativa_urgencia = ds.Tables[0].Rows[0]["ds_justificativa_urgencia"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_justificativa_urgencia"].ToString();
                v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
                v_fg_finalizado = ((ds.Tables[0].Rows[0]["fg_finalizado"] != DBNull.Value) && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]));
                v_fg_envia_aprovacao = ((ds.Tables[0].Rows[0]["fg_envia_aprovacao"] != DBNull.Value) && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_envia_aprovacao"]));

                // Fields of this class are loaded through the clsBase helpers, one for each type,
                // using the same column names that GerarXml writes.
                v_ds_descricao_produto = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_descricao_produto");
                v_ds_codigo_cliente = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_codigo_cliente");
                v_ind_transporte = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_transporte");
                v_ind_caracteristica = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_caracteristica");
                v_ind_tipo_produto = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_produto");
                v_ds_estimativa_periodo = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_estimativa_periodo");
                v_nr_estimativa_mensal = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_estimativa_mensal");
                v_ds_medida_peca = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_medida_peca");
                v_nr_peso_peca = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_peso_peca");
                v_fg_embalagem_pallet = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_embalagem_pallet");
                v_fg_embalagem_papelao = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_embalagem_papelao");
                v_fg_embalagem_plastico = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_embalagem_plastico");
                v_nr_quantidade_pallet = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_pallet");
                v_nr_quantidade_papelao = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_papelao");
                v_nr_quantidade_plastico = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_plastico");
                v_fg_desenvolvimento_ferramental = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_desenvolvimento_ferramental");
                v_fg_propriedade = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_propriedade");
                v_ds_nome_farramenta = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_nome_farramenta");
                v_nr_quantidade_cavidades = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_cavidades");
                v_vlr_preco_ferramenta = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_preco_ferramenta");
                v_ds_prazo_entrega = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_prazo_entrega");
                v_fg_venda_molde = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_venda_molde");
                v_fg_amortizacao_molde = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_amortizacao_molde");
                v_ds_desenhho_codigo = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_desenhho_codigo");
                v_ds_norma_codigo = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_norma_codigo");
                v_ds_plano_embalagem_codigo = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_plano_embalagem_codigo");
                v_ds_desenho_revisao = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_desenho_revisao");
                v_ds_norma_revisao = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_norma_revisao");
                v_ds_plano_embalagem_revisao = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_plano_embalagem_revisao");
                v_dt_desenho = clsBase.CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_desenho");
                v_dt_norma = clsBase.CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_norma");
                v_dt_plano_embalagem = clsBase.CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_plano_embalagem");
                v_vlr_hora_molde = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_hora_molde");
                v_ds_email = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_email");
                v_ind_status = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status");


                // The detail tables are replaced by the returned tables, not copied, so changes
                // made through MateriasPrimas, MateriasPrimasMolde and Operacoes act on these
                // objects.
                v_dt_materia_prima = ds.Tables[1];
                v_dt_materia_prima_molde = ds.Tables[2];
                v_dt_operacoes = ds.Tables[3];

                // Runs only when a row was found; the three tables stay assigned to the fields
                // after this call.
                ds.Dispose();
            }
        }

        /// <summary>
        /// Retorna a estrutura do Projeto de Desenvolvimento selecionado
        /// </summary>
        public DataSet RetornaEstrutura(int codigoProjetoDesenvolvimento)
        {
            // Returns the DataSet from v_pr_seleciona_estrutura and does not change any field of
            // this object.
            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona_estrutura, clsBase.MinValueToNull(new object[] { codigoProjetoDesenvolvimento }));
        }

        #endregion
    }
}
