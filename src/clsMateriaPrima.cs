/*
 * Holds one raw material's data and moves it to and from stored procedures. The constructor fills
 * the procedure names and marks every value unset with MinValue or an empty string. Inserir and
 * Alterar serialize the fields through the virtual GerarXml and pass that XML with the user code.
 * Carregar fills the fields back from the select procedure's first row and its three child tables.
 * The searches send only filters, by position, either to that same select or to the paged
 * procedure.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Raw material common to every segment. The segments set their own procedure names in the
    /// constructor and override GerarXml/Carregar; Inserir, Alterar and the searches stay here.
    /// </summary>
    [Serializable]
    public class clsMateriaPrima : clsBase, Interfaces.IclsMateriaPrima
    {
        /// <summary>
        /// Stored as its integer in ind_indexado and read back by a cast. A database null reads as
        /// Nulo, and an integer outside 0 to 3 becomes an unnamed value without error.
        /// </summary>
        public enum Indexacao { Nulo = 0, Real = 1, Dolar = 2, Euro = 3 }

        /// <summary>
        /// Procedure names used by every database call. The constructor sets them, and a subclass
        /// can replace them after the base constructor has run.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_exclui_materia_prima;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_seleciona_formulacao;
        protected string c_pr_seleciona_custo_estoque;

        /// <summary>
        /// Numeric fields start at MinValue and text fields at the empty string, the markers for a
        /// value not set.
        /// </summary>
        protected int v_cd_materia_prima;
        protected string v_ds_materia_prima;
        protected string v_ds_codigo_barras;
        protected decimal v_vlr_preco_venda;
        protected decimal v_vlr_custo;
        protected decimal v_nr_icms;
        protected decimal v_nr_ipi;
        protected decimal v_nr_quantidade_minima_estoque;
        protected decimal v_nr_quantidade_maxima_estoque;
        protected string v_nr_codigo_materia_prima;
        /// <summary>
        /// The date fields, vlr_ultimo_preco and ds_unidade_medida are filled by Carregar, but the
        /// XML written here leaves them out of the insert and update calls.
        /// </summary>
        protected DateTime v_dt_ultima_entrada;
        protected decimal v_vlr_encargos;
        /// <summary>
        /// Written as 0 or 1 in fg_insumo_interno.
        /// </summary>
        protected bool v_fg_insumo_interno;
        protected int v_cd_ncm;
        protected Indexacao v_ind_indexado;
        protected DateTime v_dt_ultimo_aumento;
        protected decimal v_vlr_ultimo_preco;
        protected int v_cd_unidade_medida;
        protected string v_ds_unidade_medida;
        protected int v_cd_icms_origem_mercadoria;
        protected string v_ds_icms_origem_mercadoria;
        protected decimal v_nr_conversao;
        protected bool v_fg_ativo;
        protected bool v_fg_controle_qualidade;
        protected decimal v_nr_perc_diferimento;
        /// <summary>
        /// Not set by the constructor, so it starts at 0 rather than MinValue and is written as 0
        /// until assigned.
        /// </summary>
        protected int v_nr_quantidade;
        protected decimal v_nr_peso;
        protected int v_cd_formulacao;
        protected int v_cd_descricao_olfativa;
        protected string v_ds_descricao_olfativa;
        protected string v_ds_tipo_produto;
        protected decimal v_nr_analise_densidade_maxima;
        protected decimal v_nr_analise_densidade_minima;
        protected decimal v_nr_analise_refracao_minima;
        protected decimal v_nr_analise_refracao_maxima;
        protected int v_cd_cor;
        protected string v_ds_cor;
        protected string v_ds_INCI_Name_portugues;
        protected string v_ds_nome_comercial_mp;
        protected string v_ds_cas_number;
        protected int v_cd_wms_endereco;
        protected decimal v_nr_indice_perda;
        protected string v_ds_natureza_quimica;
        protected string v_ds_material;
        protected string v_ds_versao_arte_grafica;
        protected decimal v_nr_pureza;
        protected decimal v_nr_gramas_kg;
        protected decimal v_nr_largura;
        protected decimal v_nr_altura;

        /// <summary>
        /// Child lists sent with the record. Each row must carry the id column GerarXml reads
        /// (cd_categoria_produto, cd_tipo_produto or cd_fornecedor). Carregar replaces the first
        /// three with the tables the procedure returns.
        /// </summary>
        protected DataTable v_dt_categoria_produto;
        protected DataTable v_dt_tipo_produto;
        protected DataTable v_dt_fornecedor;
        protected DataTable v_dt_cliente;
        /// <summary>
        /// Not created by the constructor, so ArquivoCarregado and Formulacao return null until
        /// assigned.
        /// </summary>
        protected DataTable v_dt_arquivo_carregado;
        protected DataTable v_dt_formulacao;
        /// <summary>
        /// Quality items are written inside dado_materia_prima in dictionary enumeration order; the
        /// keys play no part in the XML.
        /// </summary>
        protected Dictionary<int, clsQualidadeItem> v_qualidade_item;
        protected Dictionary<int, clsMateriaPrimaCategoriaAbifra> v_categoria_abifra;

        public clsMateriaPrima()
        {
            c_pr_inclui = "pr_materia_prima_inclui";
            c_pr_altera = "pr_materia_prima_altera";
            c_pr_exclui_materia_prima = "pr_materia_prima_exclui";
            c_pr_seleciona = "pr_materia_prima_seleciona";
            c_pr_seleciona_paginada = "pr_materia_prima_seleciona_paginada";
            c_pr_seleciona_formulacao = "pr_materia_prima_formulacao_seleciona";

            v_cd_materia_prima = int.MinValue;
            v_ds_materia_prima = string.Empty;
            v_ds_codigo_barras = string.Empty;
            v_vlr_preco_venda = decimal.MinValue;
            v_vlr_custo = decimal.MinValue;
            v_nr_icms = decimal.MinValue;
            v_nr_ipi = decimal.MinValue;
            v_nr_quantidade_minima_estoque = decimal.MinValue;
            v_nr_quantidade_maxima_estoque = decimal.MinValue;
            v_nr_codigo_materia_prima = string.Empty;
            v_dt_ultima_entrada = DateTime.MinValue;
            v_vlr_encargos = decimal.MinValue;
            v_cd_ncm = int.MinValue;
            v_ind_indexado = Indexacao.Nulo;
            v_dt_ultimo_aumento = DateTime.MinValue;
            v_vlr_ultimo_preco = decimal.MinValue;
            v_cd_unidade_medida = int.MinValue;
            v_ds_unidade_medida = string.Empty;
            v_cd_icms_origem_mercadoria = int.MinValue;
            v_ds_icms_origem_mercadoria = string.Empty;
            v_nr_conversao = decimal.MinValue;
            // New records are active by default.
            v_fg_ativo = true;
            v_nr_perc_diferimento = decimal.MinValue;
            v_nr_peso = decimal.MinValue;
            v_cd_formulacao = int.MinValue;
            v_cd_descricao_olfativa = int.MinValue;
            v_ds_descricao_olfativa = string.Empty;
            v_ds_tipo_produto = string.Empty;
            v_nr_analise_densidade_maxima = decimal.MinValue;
            v_nr_analise_densidade_minima = decimal.MinValue;
            v_nr_analise_refracao_minima = decimal.MinValue;
            v_nr_analise_refracao_maxima = decimal.MinValue;
            v_cd_cor = int.MinValue;
            v_ds_cor = string.Empty;
            v_ds_INCI_Name_portugues = string.Empty;
            v_ds_nome_comercial_mp = string.Empty;
            v_ds_cas_number = string.Empty;
            v_cd_wms_endereco = int.MinValue;
            v_nr_indice_perda = decimal.MinValue;
            v_ds_natureza_quimica = string.Empty;
            v_ds_material = string.Empty;
            v_ds_versao_arte_grafica = string.Empty;
            v_nr_pureza = decimal.MinValue;
            v_nr_gramas_kg = decimal.MinValue;
            v_nr_largura = decimal.MinValue;
            v_nr_altura = decimal.MinValue;

            // Empty tables with no columns: GerarXml writes no children for them, so their columns
            // matter only once rows are added.
            v_dt_categoria_produto = new DataTable();
            v_dt_tipo_produto = new DataTable();
            v_dt_fornecedor = new DataTable();
            v_dt_cliente = new DataTable();
            v_qualidade_item = new Dictionary<int, clsQualidadeItem>();
            v_categoria_abifra = new Dictionary<int, clsMateriaPrimaCategoriaAbifra>();
        }

        #region Propriedades
        /// <summary>
        /// Carregar sets this from its argument. Inserir does not set it; the overload that returns
        /// the new code leaves storing it to the caller.
        /// </summary>
        public int IDMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }
        public string CodigoMateriaPrima
        {
            get { return v_nr_codigo_materia_prima; }
            set { v_nr_codigo_materia_prima = value; }
        }
        public string DescricaoMateriaPrima
        {
            get { return v_ds_materia_prima; }
            set { v_ds_materia_prima = value; }
        }
        public string CodigoBarras
        {
            get { return v_ds_codigo_barras; }
            set { v_ds_codigo_barras = value; }
        }
        public decimal ValorPrecoVenda
        {
            get { return v_vlr_preco_venda; }
            set { v_vlr_preco_venda = value; }
        }
        public decimal ValorCusto
        {
            get { return v_vlr_custo; }
            set { v_vlr_custo = value; }
        }
        public decimal QuantidadeMinimaEstoque
        {
            get { return v_nr_quantidade_minima_estoque; }
            set { v_nr_quantidade_minima_estoque = value; }
        }
        public decimal QuantidadeMaximaEstoque
        {
            get { return v_nr_quantidade_maxima_estoque; }
            set { v_nr_quantidade_maxima_estoque = value; }
        }
        public decimal ValorEncargos
        {
            get { return v_vlr_encargos; }
            set { v_vlr_encargos = value; }
        }
        public bool InsumoInterno
        {
            get { return v_fg_insumo_interno; }
            set { v_fg_insumo_interno = value; }
        }
        public int CodigoNCM
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }
        public Indexacao Indexado
        {
            get { return v_ind_indexado; }
            set { v_ind_indexado = value; }
        }
        public int CodigoUnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }
        public int CodigoIcmsOrigemMercadoria
        {
            get { return v_cd_icms_origem_mercadoria; }
            set { v_cd_icms_origem_mercadoria = value; }
        }
        public bool ControleQualidade
        {
            get { return v_fg_controle_qualidade; }
            set { v_fg_controle_qualidade = value; }
        }
        public string DescricaoNomeComercialMp
        {
            get { return v_ds_nome_comercial_mp; }
            set { v_ds_nome_comercial_mp = value; }
        }
        public decimal Peso
        {
            get { return v_nr_peso; }
            set { v_nr_peso = value; }
        }
        public int Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }
        /// <summary>
        /// Replacing the table replaces what GerarXml writes as Categoria children.
        /// </summary>
        public DataTable CategoriaProduto
        {
            get { return v_dt_categoria_produto; }
            set { v_dt_categoria_produto = value; }
        }
        public DataTable TipoProduto
        {
            get { return v_dt_tipo_produto; }
            set { v_dt_tipo_produto = value; }
        }
        public DataTable Fornecedor
        {
            get { return v_dt_fornecedor; }
            set { v_dt_fornecedor = value; }
        }
        public DataTable Cliente
        {
            get { return v_dt_cliente; }
            set { v_dt_cliente = value; }
        }
        public DataTable ArquivoCarregado
        {
            get { return v_dt_arquivo_carregado; }
            set { v_dt_arquivo_carregado = value; }
        }
        public DataTable Formulacao
        {
            get { return v_dt_formulacao; }
            set { v_dt_formulacao = value; }
        }
        /// <summary>
        /// GerarXml enumerates this dictionary, so it must not be null when the XML is written.
        /// </summary>
        public Dictionary<int, clsQualidadeItem> QualidadeItem
        {
            get { return v_qualidade_item; }
            set { v_qualidade_item = value; }
        }
        public Dictionary<int, clsMateriaPrimaCategoriaAbifra> CategoriaAbifra
        {
            get { return v_categoria_abifra; }
            set { v_categoria_abifra = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// The XML and the user code are the procedure's two arguments, and nothing is read back.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Returns the new cd_materia_prima from the first row of the insert procedure.
        /// </summary>
        public int Inserir(int codigoUsuario, bool retorno)
        {
            // The first row of the first result table must hold cd_materia_prima. An empty result
            // throws, and a null value fails the conversion.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
            return Convert.ToInt32(ds.Tables[0].Rows[0]["cd_materia_prima"]);
        }

        public void Alterar(int codigoUsuario)
        {
            // Sends the same XML as the insert. The record's key travels only as the
            // cd_materia_prima attribute inside that XML.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public void Excluir(int codigoMateriaPrima, int codigoUsuario)
        {
            // Deletes by the code passed rather than the loaded field, so the object need not be
            // loaded first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui_materia_prima, MinValueToNull(codigoMateriaPrima, codigoUsuario));
        }

        /// <summary>
        /// xml/dados_materia_prima, as GerarXml(XmlWriter) writes it.
        /// </summary>
        public virtual string GerarXml()
        {
            // Wraps the record in a root element named xml. Close flushes the writer before the
            // text is taken from the StringWriter.
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("xml");
            GerarXml(writer);
            writer.WriteEndElement();
            writer.Close();
            return sw.ToString();
        }

        /// <summary>
        /// A subclass can override this to write its own content, while the string overload still
        /// adds the root element.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dados_materia_prima");
            // The record element is opened and closed inside GerarXmlMateriaPrima, so the
            // Categoria, tipo and fornecedor elements follow it as its siblings under
            // dados_materia_prima.
            GerarXmlMateriaPrima(writer);
            for (int i = 0; i < v_dt_categoria_produto.Rows.Count; i++)
            {
                writer.WriteStartElement("Categoria");
                clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_dt_categoria_produto.Rows[i]["cd_categoria_produto"]);
                writer.WriteEndElement();
            }
            for (int i = 0; i < v_dt_tipo_produto.Rows.Count; i++)
            {
                writer.WriteStartElement("tipo");
                clsUtil.EscreverAtributo(writer, "cd_tipo_produto", v_dt_tipo_produto.Rows[i]["cd_tipo_produto"]);
                writer.WriteEndElement();
            }
            for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
            {
                writer.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Bools go out as 0 or 1 and the enum as its integer; each value is written through
        /// clsUtil.EscreverAtributo.
        /// </summary>
        public virtual void GerarXmlMateriaPrima(XmlWriter writer)
        {
            writer.WriteStartElement("dado_materia_prima");
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "ds_materia_prima", v_ds_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_minima_estoque", v_nr_quantidade_minima_estoque);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_maxima_estoque", v_nr_quantidade_maxima_estoque);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_encargos", v_vlr_encargos);
            clsUtil.EscreverAtributo(writer, "fg_insumo_interno", Convert.ToInt32(v_fg_insumo_interno));
            clsUtil.EscreverAtributo(writer, "ind_indexado", Convert.ToInt32(v_ind_indexado));
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            // Quality items must come after all attributes, since an XmlWriter cannot add
            // attributes to an element once child content has started.
            foreach (KeyValuePair<int, clsQualidadeItem> c in v_qualidade_item)
            {
                c.Value.GerarXml(writer);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The select procedure takes ten slots; the code goes in the sixth. Table holds the row,
        /// Table1 categories, Table2 product types, Table3 suppliers.
        /// </summary>
        public virtual void Carregar(int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, codigoMateriaPrima, null, null, null, null));
            // A code with no row throws here, before any field is changed.
            DataRow dr = ds.Tables[0].Rows[0];
            // The key comes from the argument, not from the returned row.
            v_cd_materia_prima = codigoMateriaPrima;
            v_ds_materia_prima = CarregaDataRowString(dr, "ds_materia_prima");
            v_ds_codigo_barras = CarregaDataRowString(dr, "ds_codigo_barras");
            v_vlr_preco_venda = CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_vlr_custo = CarregaDataRowDecimal(dr, "vlr_custo");
            v_nr_quantidade_minima_estoque = CarregaDataRowDecimal(dr, "nr_quantidade_minima_estoque");
            v_nr_quantidade_maxima_estoque = CarregaDataRowDecimal(dr, "nr_quantidade_maxima_estoque");
            v_nr_codigo_materia_prima = CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_dt_ultima_entrada = CarregaDataRowDateTime(dr, "dt_ultima_entrada");
            v_vlr_encargos = CarregaDataRowDecimal(dr, "vlr_encargos");
            v_fg_insumo_interno = CarregaDataRowBoolean(dr, "fg_insumo_interno");
            // The enum needs its own null check and cast rather than a shared loader.
            v_ind_indexado = dr["ind_indexado"] == DBNull.Value ? Indexacao.Nulo : (Indexacao)Convert.ToInt32(dr["ind_indexado"]);
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");
            v_cd_unidade_medida = CarregaDataRowInt(dr, "cd_unidade_medida");
            v_ds_unidade_medida = CarregaDataRowString(dr, "ds_unidade_medida");
            v_cd_icms_origem_mercadoria = CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            v_dt_ultimo_aumento = CarregaDataRowDateTime(dr, "dt_ultimo_aumento");
            v_vlr_ultimo_preco = CarregaDataRowDecimal(dr, "vlr_ultimo_preco");
            // The three child tables replace whatever lists the object held, so earlier edits to
            // them are lost.
            v_dt_categoria_produto = ds.Tables[1];
            v_dt_tipo_produto = ds.Tables[2];
            v_dt_fornecedor = ds.Tables[3];
            ds.Dispose();
        }

        /// <summary>
        /// Same ten slots as Carregar; the code slot stays empty.
        /// </summary>
        public DataTable Pesquisar(string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, int codigoFornecedor, string codMateriaPrima, decimal valorate, int insumointerno, int emestoque)
        {
            // Filters go in this order: description, category, type, cost, supplier, the empty
            // code slot, cost up to, internal input, in stock, and the code text last. Only the
            // first result table is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(descricaoMateriaPrima, codigoCategoriaProduto, codigoTipoProduto, valorCusto, codigoFornecedor, null, valorate, insumointerno, emestoque, codMateriaPrima)).Tables[0];
        }

        /// <summary>
        /// The paged searches share one slot order: code, description, category (or line), type
        /// (or function), cost from/to, internal input, supplier, in stock, page number, page
        /// size, sort, olfactory type, situation, formulation, packaging, trade name.
        /// </summary>
        public DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, string descricaoOlfativaTipo, int codigoSituacao, int pageSize, int pageNumber, string strSortExpression)
        {
            // pageNumber goes before pageSize in the slot list, although the parameters name them
            // the other way round. The formulation, packaging and trade-name slots are sent empty.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codMateriaPrima, descricaoMateriaPrima, codigoCategoriaProduto, codigoTipoProduto, valorCusto, valorCustoAte, insumoInterno, codigoFornecedor, emEstoque, pageNumber, pageSize, strSortExpression, descricaoOlfativaTipo, codigoSituacao, null, null, null));
        }

        public DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, bool formulacao, string descricaoOlfativaTipo, int codigoSituacao, int pageSize, int pageNumber, string strSortExpression)
        {
            // Same as the previous search, with the formulation flag sent as 1 or 0 in its slot.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codMateriaPrima, descricaoMateriaPrima, codigoCategoriaProduto, codigoTipoProduto, valorCusto, valorCustoAte, insumoInterno, codigoFornecedor, emEstoque, pageNumber, pageSize, strSortExpression, descricaoOlfativaTipo, codigoSituacao, formulacao ? 1 : 0, null, null));
        }

        public virtual DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoLinha, int codigoFuncao, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, int Embalagem, int aprovados, int pageSize, int pageNumber, string strSortExpression)
        {
            // Line and function take the category and type slots, aprovados takes the situation
            // slot and Embalagem the packaging slot. The olfactory type, formulation and trade
            // name slots stay empty. Subclasses can override this search.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codMateriaPrima, descricaoMateriaPrima, codigoLinha, codigoFuncao, valorCusto, valorCustoAte, insumoInterno, codigoFornecedor, emEstoque, pageNumber, pageSize, strSortExpression, null, aprovados, null, Embalagem, null));
        }

        /// <summary>
        /// The paged search with the trade name as third filter.
        /// </summary>
        public DataSet PesquisarTerceirista(string codMateriaPrima, string descricaoMateriaPrima, string descricaoNomeComercial, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, string descricaoOlfativaTipo, int codigoSituacao, int pageSize, int pageNumber, string strSortExpression)
        {
            // The trade name fills the last slot, while formulation and packaging stay empty.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codMateriaPrima, descricaoMateriaPrima, codigoCategoriaProduto, codigoTipoProduto, valorCusto, valorCustoAte, insumoInterno, codigoFornecedor, emEstoque, pageNumber, pageSize, strSortExpression, descricaoOlfativaTipo, codigoSituacao, null, null, descricaoNomeComercial));
        }

        public DataTable PesquisarFormulacao(int codigoMateriaPrima)
        {
            // Only the first result table is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_formulacao, MinValueToNull(codigoMateriaPrima)).Tables[0];
        }

        public virtual decimal RetornaValorCustoEstoque(int codigoMP, int codigoInventario)
        {
            // In this class the result is the cost already held in the object, whatever codes are
            // passed; subclasses can override it.
            return v_vlr_custo;
        }
        #endregion
    }
}
