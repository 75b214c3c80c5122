/*
 * Models a promotion and moves it between stored procedures and memory. Reading runs from
 * Carregar(int) to the selection procedure and then to Carregar(DataSet), which fills the scalar
 * fields from table 0, the two DataTables from tables 5 and 6, and four dictionaries of
 * requirement and prize objects from tables 1 to 4. Writing goes the other way: Inserir and
 * Alterar turn the whole object into a single XML string with GerarXml and pass it, with a user
 * code, to the insert or update procedure. Pesquisar and PesquisarPromocaoDisponivel return the
 * procedures' DataSets unchanged. The procedure names are protected fields and the XML builders
 * are virtual, so a derived class can change both.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using lormero.AcessoDados;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// Binary serialization covers the whole object graph, so the item classes held in the
    /// dictionaries must be serializable as well.
    /// </summary>
    [Serializable]
    public class clsPromocao : clsBase, IclsPromocao
    {
        #region++++++++++++++++Variáveis++++++++++++

        /// <summary>
        /// Integer fields start at int.MinValue and the two decimals at -1 as their unset values;
        /// these are what GerarXml receives for anything never loaded or set.
        /// </summary>
        protected int v_cd_promocao = int.MinValue;
        protected string v_nr_codigo_promocao = String.Empty;
        protected string v_ds_promocao = String.Empty;
        protected string v_ds_detalhe_promocao = String.Empty;
        protected int v_cd_abrangencia = Int32.MinValue;
        protected Boolean v_fg_excecao_ciclo_venda = false;
        protected int v_nr_pedido_venda_inicial = Int32.MinValue;
        protected int v_nr_quantidade_ciclo = Int32.MinValue;
        protected string v_ds_operador_requisito = String.Empty;
        protected string v_ds_operador_premio = String.Empty;
        /// <summary>
        /// A new promotion starts out active.
        /// </summary>
        protected Boolean v_fg_ativo = true;
        protected Decimal v_nr_tolerancia = -1;
        protected Boolean v_fg_Promocao_Acumulativo = false;
        protected int v_nr_quantidade_inicio = Int32.MinValue;
        protected int v_nr_quantidade_fim = Int32.MinValue;
        /// <summary>
        /// Unlike the other integers, the promotion type starts at 0.
        /// </summary>
        protected int v_ind_tipo_promocao = 0;
        protected int v_nr_quantidade_campanha = Int32.MinValue;
        protected int v_nr_quantidade_leva = Int32.MinValue;
        protected Decimal v_nr_desconto_campanha = -1;
        /// <summary>
        /// These start as empty tables with no rows, so GerarXml writes an empty wrapper element
        /// for each until Carregar or a setter supplies rows.
        /// </summary>
        protected DataTable v_dtCampanha = new DataTable();
        protected DataTable v_dtValorReais = new DataTable();

        /// <summary>
        /// Carregar keys these by the 1-based position of the source row; the keys are not written
        /// to XML.
        /// </summary>
        protected Dictionary<int, clsPromocaoPremioCategoria> v_premio_categoria = new Dictionary<int, clsPromocaoPremioCategoria>();
        protected Dictionary<int, clsPromocaoPremioProduto> v_premio_produto = new Dictionary<int, clsPromocaoPremioProduto>();
        protected Dictionary<int, clsPromocaoRequisitoCategoria> v_requisito_categoria = new Dictionary<int, clsPromocaoRequisitoCategoria>();
        protected Dictionary<int, clsPromocaoRequisitoProduto> v_requisito_produto = new Dictionary<int, clsPromocaoRequisitoProduto>();

        /// <summary>
        /// These hold stored procedure names set in the constructor; a derived class's constructor
        /// runs after this one and can overwrite them, redirecting the methods below.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_exclui;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_seleciona_promocao;

        #endregion

        #region +++++++++++++++Construtores++++++++++++++

        public clsPromocao()
            : base()
        {
            c_pr_inclui = string.Empty;
            c_pr_altera = string.Empty;
            c_pr_exclui = string.Empty;
            c_pr_seleciona = string.Empty;
            c_pr_seleciona_paginada = string.Empty;
            c_pr_seleciona_promocao = string.Empty;

            c_pr_inclui = "pr_promocao_inclui";
            c_pr_altera = "pr_promocao_altera";
            c_pr_exclui = "pr_promocao_exclui";
            c_pr_seleciona = "pr_promocao_seleciona";
            c_pr_seleciona_paginada = "pr_promocao_seleciona_paginada";
            c_pr_seleciona_promocao = "pr_pedido_venda_consulta_promocao";

        }

        #endregion

        #region++++++++++++++++++++Propriedades++++++++++++++++++++++++
        public int CodigoPromocao
        {
            get { return v_cd_promocao; }
            set { v_cd_promocao = value; }
        }
        public string NumeroCodigoPromocao
        {
            get { return v_nr_codigo_promocao; }
            set { v_nr_codigo_promocao = value; }
        }
        public string DescricaoPromocao
        {
            get { return v_ds_promocao; }
            set { v_ds_promocao = value; }
        }
        public string DetalhePromocao
        {
            get { return v_ds_detalhe_promocao; }
            set { v_ds_detalhe_promocao = value; }
        }
        public int CodigoAbrangencia
        {
            get { return v_cd_abrangencia; }
            set { v_cd_abrangencia = value; }
        }
        public bool ExcecaoCicloVenda
        {
            get { return v_fg_excecao_ciclo_venda; }
            set { v_fg_excecao_ciclo_venda = value; }
        }
        public int NumeroPedidoVendaInicial
        {
            get { return v_nr_pedido_venda_inicial; }
            set { v_nr_pedido_venda_inicial = value; }
        }
        public int QuantidadeCiclos
        {
            get { return v_nr_quantidade_ciclo; }
            set { v_nr_quantidade_ciclo = value; }
        }
        public string RequisitoOperador
        {
            get { return v_ds_operador_requisito; }
            set { v_ds_operador_requisito = value; }
        }
        public string OperadorPremio
        {
            get { return v_ds_operador_premio; }
            set { v_ds_operador_premio = value; }
        }

        public Dictionary<int, clsPromocaoPremioCategoria> CategoriaPremio
        {
            get { return v_premio_categoria; }
            set { v_premio_categoria = value; }
        }
        public Dictionary<int, clsPromocaoPremioProduto> ProdutPremio
        {
            get { return v_premio_produto; }
            set { v_premio_produto = value; }
        }
        public Dictionary<int, clsPromocaoRequisitoCategoria> RequisitoCategoria
        {
            get { return v_requisito_categoria; }
            set { v_requisito_categoria = value; }
        }
        public Dictionary<int, clsPromocaoRequisitoProduto> RequisitoProduto
        {
            get { return v_requisito_produto; }
            set { v_requisito_produto = value; }
        }
        public bool Ativo
        {
            get { return v_fg_ativo; }
            set { v_fg_ativo = value; }
        }
        public decimal Tolerancia
        {
            get { return v_nr_tolerancia; }
            set { v_nr_tolerancia = value; }
        }
        public bool PromocaoAcumulativa
        {
            get { return v_fg_Promocao_Acumulativo; }
            set { v_fg_Promocao_Acumulativo = value; }
        }

        public int QuantidadeFim
        {
            get { return v_nr_quantidade_fim; }
            set { v_nr_quantidade_fim = value; }
        }
        public int QuantidadeInicio
        {
            get { return v_nr_quantidade_inicio; }
            set { v_nr_quantidade_inicio = value; }
        }
        public int TipoPromocao
        {
            get { return v_ind_tipo_promocao; }
            set { v_ind_tipo_promocao = value; }
        }
        public int QuantidadeCamapanha
        {
            get { return v_nr_quantidade_campanha; }
            set { v_nr_quantidade_campanha = value; }
        }
        public int QuantidadeLeva 
        {
            get { return v_nr_quantidade_leva; }
            set { v_nr_quantidade_leva = value; }
        }
        public Decimal DescontoCampanha 
        {
            get { return v_nr_desconto_campanha; }
            set { v_nr_desconto_campanha = value; }
        }
        /// <summary>
        /// The getter hands out the DataTable the object holds, so rows changed through it are the
        /// ones GerarXml serializes.
        /// </summary>
        public DataTable dtCampanha 
        {
            get { return v_dtCampanha; }
            set { v_dtCampanha = value; }
        }

        public DataTable dtValorReais 
        {
            get { return v_dtValorReais; }
            set { v_dtValorReais = value; }
        }
        #endregion

        #region+++++++++++++Métodos+++++++++++++

        /// <summary>
        /// Builds the XML via GerarXml, runs the insert procedure and returns the cd_promocao
        /// column of the first row of the first result table; the indexers throw if no such row
        /// exists. The new code is not stored in v_cd_promocao, so the object keeps its old code
        /// afterwards.
        /// </summary>
        public virtual int Inserir(int codigoUsuario)
        {
            Decimal s_cdPromocao;
            s_cdPromocao = Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui,
                                        MinValueToNull(new object[] { GerarXml(),
                                        codigoUsuario})).Tables[0].Rows[0]["cd_promocao"]);
            
            return Convert.ToInt32(s_cdPromocao);
        }
        /// <summary>
        /// Makes the same call as Inserir but reads the cd_produto column instead, so the insert
        /// procedure's result must contain that column.
        /// </summary>
        public virtual int InserirRetorno(int codigoUsuario)
        {
            Decimal s_cdProduto;
            s_cdProduto = Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui,
                                        MinValueToNull(new object[] { GerarXml(),
                                        codigoUsuario})).Tables[0].Rows[0]["cd_produto"]);

            return Convert.ToInt32(s_cdProduto);
        }
        /// <summary>
        /// The XML carries the whole object, child collections included, not only the changed
        /// fields.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(new object[] { GerarXml(), codigoUsuario }));
        }
        /// <summary>
        /// Passes its two arguments to the delete procedure in this order; none of the object's
        /// fields are used.
        /// </summary>
        public void Excluir(int codigoAbrangencia, int codigoUsuarioAlteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new object[] { codigoAbrangencia, codigoUsuarioAlteracao }));
        }
        /// <summary>
        /// Expects at least seven tables in fixed positions: 0 the promotion row, 1 requirement
        /// products, 2 requirement categories, 3 prize products, 4 prize categories, 5 campaign
        /// rows, 6 value-range rows. Table 0 must have a row, or Rows[0] throws.
        /// </summary>
        public void Carregar(DataSet ds)
        {
            v_cd_promocao = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_promocao");
            v_nr_codigo_promocao = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_promocao");
            v_ds_promocao = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_promocao");
            v_ds_detalhe_promocao = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_detalhe_promocao");
            v_cd_abrangencia = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_abrangencia");
            v_fg_excecao_ciclo_venda = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_excecao_ciclo_venda");
            v_nr_pedido_venda_inicial = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_pedido_venda_inicial");
            v_nr_quantidade_ciclo = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_ciclo");
            v_ds_operador_requisito = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_operador_requisito");
            v_ds_operador_premio = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_operador_premio");
            v_fg_ativo = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_ativo");
            v_nr_tolerancia = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_tolerancia");
            v_fg_Promocao_Acumulativo = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_promocao_acumulativa");
            v_nr_quantidade_inicio = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_inicio");
            v_nr_quantidade_fim = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_fim");
            v_ind_tipo_promocao = CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_promocao");
            v_nr_quantidade_campanha = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_campanha");
            v_nr_quantidade_leva = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_leva");
            v_nr_desconto_campanha = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_desconto_campanha");
            // These keep references to the DataSet's own tables, so later changes through
            // dtCampanha or dtValorReais also show up in ds.
            v_dtCampanha = ds.Tables[5];
            v_dtValorReais = ds.Tables[6];

            // The dictionaries are added to, never cleared, so loading into an instance that
            // already holds key 1 makes Add throw ArgumentException. For example, two rows in
            // table 4 give keys 1 and 2.
            for (int i = 0; i < ds.Tables[4].Rows.Count; i++)
            {
                clsPromocaoPremioCategoria s_oPromocaoPremioCategoria = new clsPromocaoPremioCategoria();
                s_oPromocaoPremioCategoria.Carregar(ds.Tables[4].Rows[i]);
                v_premio_categoria.Add(i + 1, s_oPromocaoPremioCategoria);
            }

            for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
            {
                clsPromocaoPremioProduto s_oPromocaoPremioProduto = new clsPromocaoPremioProduto();
                s_oPromocaoPremioProduto.Carregar(ds.Tables[3].Rows[i]);
                v_premio_produto.Add(i + 1, s_oPromocaoPremioProduto);
            }

            for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
            {
                clsPromocaoRequisitoCategoria s_oPromocaoRequisitoCategoria = new clsPromocaoRequisitoCategoria();
                s_oPromocaoRequisitoCategoria.Carregar(ds.Tables[2].Rows[i]);
                v_requisito_categoria.Add(i + 1, s_oPromocaoRequisitoCategoria);
            }

            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                clsPromocaoRequisitoProduto s_oPromocaoRequisitoProduto = new clsPromocaoRequisitoProduto();
                s_oPromocaoRequisitoProduto.Carregar(ds.Tables[1].Rows[i]);
                v_requisito_produto.Add(i + 1, s_oPromocaoRequisitoProduto);
            }
        }
        /// <summary>
        /// Passes the code to the selection procedure and hands its result to Carregar(DataSet), so
        /// that procedure must return the seven-table layout.
        /// </summary>
        public void Carregar(int codigoAbrangencia)
        {
            System.Data.DataSet s_dsconsultar;
            s_dsconsultar = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoAbrangencia }));
            Carregar(s_dsconsultar);
        }
        /// <summary>
        /// Sends the filters, page, page size and sort expression to the paginated procedure in
        /// this order; SqlHelper assigns array values to the procedure's parameters by position, so
        /// the order matters.
        /// </summary>
        public DataSet Pesquisar(string codigoPromocao, string DescricaoPromocao, int codigoAbrangencia, int tipoPremio, Boolean ativo, int PAGE, int PAGECOUNT, string SORTEXPRESSION)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { codigoPromocao, DescricaoPromocao, codigoAbrangencia, tipoPremio, ativo, PAGE, PAGECOUNT, SORTEXPRESSION }));
        }

        /// <summary>
        /// Writes the outer xml and dados_promocao elements and lets the overload fill them;
        /// because that overload is virtual, a derived class can change the body without touching
        /// this wrapper.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter writerString = new StringWriter();
            XmlWriter writer = new XmlTextWriter(writerString);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_promocao");
            GerarXml(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Close flushes the XmlTextWriter into the StringWriter; reading writerString before
            // this could return incomplete text.
            writer.Close();
            return writerString.ToString();
        }

        /// <summary>
        /// Writes one dado_promocao element: its scalar values first, then six wrapper elements in
        /// a fixed order (campaign items, value ranges, prize categories, prize products,
        /// requirement categories, requirement products).
        /// </summary>
        protected virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_promocao");

            // These calls come before any child element is started, since an XmlWriter accepts
            // attributes only while the current start tag is still open.
            clsUtil.EscreverAtributo(writer, "cd_promocao", v_cd_promocao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_promocao", v_nr_codigo_promocao);
            clsUtil.EscreverAtributo(writer, "ds_promocao", v_ds_promocao);
            clsUtil.EscreverAtributo(writer, "ds_detalhe_promocao", v_ds_detalhe_promocao);
            clsUtil.EscreverAtributo(writer, "cd_abrangencia", v_cd_abrangencia);
            clsUtil.EscreverAtributo(writer, "fg_excecao_ciclo_venda", v_fg_excecao_ciclo_venda);
            clsUtil.EscreverAtributo(writer, "nr_pedido_venda_inicial", v_nr_pedido_venda_inicial);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_ciclo", v_nr_quantidade_ciclo);
            clsUtil.EscreverAtributo(writer, "ds_operador_requisito", v_ds_operador_requisito);
            clsUtil.EscreverAtributo(writer, "ds_operador_premio", v_ds_operador_premio);
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "nr_tolerancia", v_nr_tolerancia);
            clsUtil.EscreverAtributo(writer, "fg_promocao_acumulativa", v_fg_Promocao_Acumulativo);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_inicio", v_nr_quantidade_inicio);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_fim", v_nr_quantidade_fim);
            clsUtil.EscreverAtributo(writer, "ind_tipo_promocao", v_ind_tipo_promocao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_campanha", v_nr_quantidade_campanha);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_leva", v_nr_quantidade_leva);
            clsUtil.EscreverAtributo(writer, "nr_desconto_campanha", v_nr_desconto_campanha);

            writer.WriteStartElement("promocao_campanha");
            for (int i = 0; i < v_dtCampanha.Rows.Count; i++)
            {
                writer.WriteStartElement("promocao_campanha_itens");
                // Each item repeats the parent's cd_promocao, which is still int.MinValue for a
                // promotion that was never loaded or set.
                clsUtil.EscreverAtributo(writer, "cd_promocao", v_cd_promocao);
                clsUtil.EscreverAtributo(writer, "nr_quantidade_campanha", v_dtCampanha.Rows[i]["nr_quantidade_campanha"].ToString());
                clsUtil.EscreverAtributo(writer, "nr_quantidade_leva", v_dtCampanha.Rows[i]["nr_quantidade_leva"].ToString());
                // Going through ToString and then Convert.ToDecimal turns a null cell into an
                // empty string, which throws FormatException, so every row needs
                // nr_desconto_campanha; the two quantity columns are passed as text without a
                // check.
                clsUtil.EscreverAtributo(writer, "nr_desconto_campanha", Convert.ToDecimal(v_dtCampanha.Rows[i]["nr_desconto_campanha"].ToString()));
                writer.WriteEndElement();

            }
            writer.WriteEndElement();

            writer.WriteStartElement("promocao_valor_reais");
            for (int i = 0; i < v_dtValorReais.Rows.Count; i++)
            {
                writer.WriteStartElement("promocao_valor_reais_itens");
                clsUtil.EscreverAtributo(writer, "cd_promocao", v_cd_promocao);
                // The same ToString-and-parse round trip applies here, so a null in any of the
                // three columns throws FormatException.
                clsUtil.EscreverAtributo(writer, "vlr_valor_reais", Convert.ToDecimal(v_dtValorReais.Rows[i]["vlr_valor_reais"].ToString()));
                clsUtil.EscreverAtributo(writer, "vlr_valor_reais_ate", Convert.ToDecimal(v_dtValorReais.Rows[i]["vlr_valor_reais_ate"].ToString()));
                clsUtil.EscreverAtributo(writer, "nr_desconto", Convert.ToDecimal(v_dtValorReais.Rows[i]["nr_desconto"].ToString()));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("premio_categorias");
            // Each child object writes its own element inside the wrapper through its GerarXml; an
            // empty dictionary leaves an empty premio_categorias element.
            foreach (KeyValuePair<int, clsPromocaoPremioCategoria> premio_categoria in v_premio_categoria)
            {
                premio_categoria.Value.GerarXml(writer);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("premio_produtos");
            foreach (KeyValuePair<int, clsPromocaoPremioProduto> premio_produto in v_premio_produto)
            {
                premio_produto.Value.GerarXml(writer);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("requisito_categorias");
            foreach (KeyValuePair<int, clsPromocaoRequisitoCategoria> requisito_categoria in v_requisito_categoria)
            {
                requisito_categoria.Value.GerarXml(writer);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("requisito_produtos");
            foreach (KeyValuePair<int, clsPromocaoRequisitoProduto> requisito_produto in v_requisito_produto)
            {
                requisito_produto.Value.GerarXml(writer);
            }
            writer.WriteEndElement();

            // Closes dado_promocao, so the six wrappers above end up as its children.
            writer.WriteEndElement();
        }

        /// <summary>
        /// The caller supplies the XML string as is; it is neither built nor checked here.
        /// </summary>
        public DataSet PesquisarPromocaoDisponivel(string xmlDadosProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_promocao, MinValueToNull(new object[] { xmlDadosProduto }));
        }

        #endregion
    }
}
