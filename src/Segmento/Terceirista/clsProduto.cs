/*
 * Extends the general product with contract-manufacturing data: category, subcategory, type, stock
 * and loss indexes, packaging weight and size, a fiscal operation, five production-phase flags and
 * the ingredients of a development formula. The parameterless constructor points the inherited
 * procedure fields at the segment's procedures and gives the fields starting values. Carregar
 * fills the base fields, reruns the selection procedure for the segment columns and rebuilds the
 * ingredient dictionary. The three Pesquisar overloads all end in one paged procedure call. The
 * other loaders each set only the product columns of their source row and leave every other field
 * as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Contract-manufacturer product: adds category, type, stock and loss indexes to the product,
    /// loads from a development formula's data set and writes the promotion lookup element.
    /// </summary>
    [Serializable]
    public class clsProduto : lormero.Negocio.clsProduto, lormero.Negocio.Interfaces.IclsProduto
    {
        protected decimal v_nr_estoque_minimo;
        protected decimal v_vlr_preco_venda;
        protected decimal v_nr_peso_especifico;
        protected decimal v_nr_indice_cobertura_estoque;
        protected int v_cd_tipo_produto;
        protected string v_ds_tipo_produto;
        protected int v_cd_categoria_produto;
        protected string v_ds_categoria_produto;
        protected decimal v_nr_quantidade;
        protected decimal v_nr_indice_perda;
        protected decimal v_vlr_ultima_venda;
        protected decimal v_vlr_ticket_medio;
        protected string v_ds_ncm;
        protected string v_ds_icms_origem_mercadoria;
        protected int v_cd_projeto_solicitacao;
        protected int v_cd_projeto_solicitacao_briefing;
        protected string v_nr_codigo_projeto_solicitacao;
        protected int v_cd_subcategoria;
        protected decimal v_nr_peso_embalagem;
        protected int v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf;
        protected decimal v_nr_cubagem_altura;
        protected decimal v_nr_cubagem_largura;
        protected decimal v_nr_cubagem_comprimento;
        /// <summary>
        /// InicializaVariaveis gives the five phase flags no starting value, so they begin false;
        /// Carregar sets all five from the row.
        /// </summary>
        protected bool v_fg_fase_producao;
        protected bool v_fg_fase_controle_qualidade_processo;
        protected bool v_fg_fase_liberacao_producao;
        protected bool v_fg_fase_conferencia_embalagem;
        protected bool v_fg_fase_envase;
        /// <summary>
        /// This class never replaces the dictionary; Carregar only clears and refills it. A
        /// reference taken from the property therefore keeps pointing at the current ingredients
        /// after a reload.
        /// </summary>
        protected Dictionary<int, clsDesenvolvimentoProjetoFormulaIngrediente> v_desenvolvimento_projeto_formula_ingrediente = new Dictionary<int, clsDesenvolvimentoProjetoFormulaIngrediente>();

        public int CodigoCategoriaProduto
        {
            get { return v_cd_categoria_produto; }
            set { v_cd_categoria_produto = value; }
        }
        /// <summary>
        /// There is no setter: only Carregar fills the description, from ds_categoria_produto.
        /// Setting CodigoCategoriaProduto alone leaves the description of the previous category.
        /// </summary>
        public string DescricaoCategoriaProduto
        {
            get { return v_ds_categoria_produto; }
        }
        public int CodigoTipoProduto
        {
            get { return v_cd_tipo_produto; }
            set { v_cd_tipo_produto = value; }
        }
        public decimal EstoqueMinimo
        {
            get { return v_nr_estoque_minimo; }
            set { v_nr_estoque_minimo = value; }
        }
        public decimal IndiceCoberturaEstoque
        {
            get { return v_nr_indice_cobertura_estoque; }
            set { v_nr_indice_cobertura_estoque = value; }
        }
        public decimal IndicePerda
        {
            get { return v_nr_indice_perda; }
            set { v_nr_indice_perda = value; }
        }
        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }
        public decimal ValorVenda
        {
            get { return v_vlr_preco_venda; }
            set { v_vlr_preco_venda = value; }
        }
        public int CodigoSubCategoria
        {
            get { return v_cd_subcategoria; }
            set { v_cd_subcategoria = value; }
        }
        /// <summary>The CFOP of a sale to a non-contributor customer in another state (the marketplace order imports).</summary>
        public int OperacaoFiscalNaoContribuinteOutraUF
        {
            get { return v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf; }
            set { v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf = value; }
        }
        /// <summary>The package's height, width and length (marketplace listings, Correios labels).</summary>
        public decimal NumeroCubagemAltura
        {
            get { return v_nr_cubagem_altura; }
            set { v_nr_cubagem_altura = value; }
        }
        public decimal NumeroCubagemLargura
        {
            get { return v_nr_cubagem_largura; }
            set { v_nr_cubagem_largura = value; }
        }
        public decimal NumeroCubagemComprimento
        {
            get { return v_nr_cubagem_comprimento; }
            set { v_nr_cubagem_comprimento = value; }
        }
        public decimal PesoEmbalagem
        {
            get { return v_nr_peso_embalagem; }
            set { v_nr_peso_embalagem = value; }
        }
        public bool FaseProducao
        {
            get { return v_fg_fase_producao; }
            set { v_fg_fase_producao = value; }
        }
        public bool FaseControleQualidadeProcesso
        {
            get { return v_fg_fase_controle_qualidade_processo; }
            set { v_fg_fase_controle_qualidade_processo = value; }
        }
        public bool FaseLiberacaoProducao
        {
            get { return v_fg_fase_liberacao_producao; }
            set { v_fg_fase_liberacao_producao = value; }
        }
        public bool FaseConferenciaEmbalgem
        {
            get { return v_fg_fase_conferencia_embalagem; }
            set { v_fg_fase_conferencia_embalagem = value; }
        }
        public bool FaseEnvase
        {
            get { return v_fg_fase_envase; }
            set { v_fg_fase_envase = value; }
        }
        /// <summary>Ingredients of the product's development formula, in the order of the formula.</summary>
        public Dictionary<int, clsDesenvolvimentoProjetoFormulaIngrediente> DesenvolvimentoProjetoFormulaIngrediente
        {
            get { return v_desenvolvimento_projeto_formula_ingrediente; }
        }

        /// <summary>
        /// Assigns the segment's procedure names after the base constructor has run, so these names
        /// replace any the base set, then gives the fields their starting values.
        /// </summary>
        public clsProduto()
        {
            c_pr_inclui = "pr_segmento_terceirista_produto_inclui";
            c_pr_altera = "pr_segmento_terceirista_produto_altera";
            c_pr_seleciona = "pr_segmento_terceirista_produto_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_terceirista_produto_seleciona_paginada";
            InicializaVariaveis();
        }

        /// <summary>
        /// Only the base constructor runs here. The segment fields keep their language defaults
        /// (zero, null and false, not MinValue), and the procedure names are not reassigned to the
        /// segment's ones.
        /// </summary>
        public clsProduto(DataRow dr) : base(dr)
        {
        }

        /// <summary>
        /// Called from the parameterless constructor. An override in a derived class runs before
        /// that class's constructor body, so it must not rely on fields that body sets.
        /// </summary>
        protected virtual void InicializaVariaveis()
        {
            v_nr_estoque_minimo = decimal.MinValue;
            v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf = int.MinValue;
            v_nr_cubagem_altura = decimal.MinValue;
            v_nr_cubagem_largura = decimal.MinValue;
            v_nr_cubagem_comprimento = decimal.MinValue;
            v_vlr_preco_venda = decimal.MinValue;
            v_nr_peso_especifico = decimal.MinValue;
            v_nr_indice_cobertura_estoque = decimal.MinValue;
            v_cd_tipo_produto = int.MinValue;
            v_ds_tipo_produto = string.Empty;
            v_cd_categoria_produto = int.MinValue;
            v_ds_categoria_produto = string.Empty;
            v_nr_quantidade = decimal.MinValue;
            v_nr_indice_perda = decimal.MinValue;
            v_vlr_ultima_venda = decimal.MinValue;
            v_vlr_ticket_medio = decimal.MinValue;
            v_ds_ncm = string.Empty;
            v_ds_icms_origem_mercadoria = string.Empty;
            v_cd_projeto_solicitacao = int.MinValue;
            v_cd_projeto_solicitacao_briefing = int.MinValue;
            v_nr_codigo_projeto_solicitacao = string.Empty;
            v_cd_subcategoria = int.MinValue;
            v_nr_peso_embalagem = decimal.MinValue;
        }

        /// <summary>
        /// Loads the product as the base does (the procedure's first five tables), then the segment's columns from its
        /// sixth table and the formula's ingredients from its seventh.
        /// </summary>
        public override void Carregar(int codigoProduto)
        {
            // Because base.Carregar runs first, any field that both set ends with the value read
            // here. The procedure is then executed again with the product code in the sixth of
            // nine slots and null in the rest.
            base.Carregar(codigoProduto);
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, MinValueToNull(null, null, null, null, null, codigoProduto, null, null, null));
            // Throws when the result has fewer than six tables or the sixth has no row. By then
            // the base fields are already loaded, while the segment fields still hold their
            // previous values.
            DataRow dr = ds.Tables[5].Rows[0];
            v_cd_categoria_produto = CarregaDataRowInt(dr, "cd_categoria_produto");
            v_ds_categoria_produto = CarregaDataRowString(dr, "ds_categoria_produto");
            v_cd_subcategoria = CarregaDataRowInt(dr, "cd_subcategoria");
            v_cd_tipo_produto = CarregaDataRowInt(dr, "cd_tipo_produto");
            v_nr_estoque_minimo = CarregaDataRowDecimal(dr, "nr_estoque_minimo");
            v_nr_indice_cobertura_estoque = CarregaDataRowDecimal(dr, "nr_indice_cobertura_estoque");
            v_nr_indice_perda = CarregaDataRowDecimal(dr, "nr_indice_perda");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
            v_nr_peso_embalagem = CarregaDataRowDecimal(dr, "nr_peso_embalagem");
            v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf = CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf");
            v_nr_cubagem_altura = CarregaDataRowDecimal(dr, "nr_cubagem_altura");
            v_nr_cubagem_largura = CarregaDataRowDecimal(dr, "nr_cubagem_largura");
            v_nr_cubagem_comprimento = CarregaDataRowDecimal(dr, "nr_cubagem_comprimento");
            v_vlr_preco_venda = CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_fg_fase_producao = CarregaDataRowBoolean(dr, "fg_fase_producao");
            v_fg_fase_controle_qualidade_processo = CarregaDataRowBoolean(dr, "fg_fase_controle_qualidade_processo");
            v_fg_fase_liberacao_producao = CarregaDataRowBoolean(dr, "fg_fase_liberacao_producao");
            v_fg_fase_conferencia_embalagem = CarregaDataRowBoolean(dr, "fg_fase_conferencia_embalagem");
            v_fg_fase_envase = CarregaDataRowBoolean(dr, "fg_fase_envase");
            // Clearing first makes a reload start again at key 0. Without it, the count-based keys
            // would continue after the old ones and the dictionary would hold both loads'
            // ingredients.
            v_desenvolvimento_projeto_formula_ingrediente.Clear();
            // Keys are the running count, so they follow row order: three ingredient rows become
            // keys 0, 1 and 2. An empty seventh table leaves the dictionary empty.
            foreach (DataRow drIngrediente in ds.Tables[6].Rows)
                v_desenvolvimento_projeto_formula_ingrediente.Add(v_desenvolvimento_projeto_formula_ingrediente.Count, new clsDesenvolvimentoProjetoFormulaIngrediente(drIngrediente));
        }

        /// <summary>The paged search of gerarCsvProduto and gerarCsvFormulacao: without an address or kit filter.</summary>
        public DataSet Pesquisar(string codigoNumeroProduto, string codigoNumeroProdutoCliente, string nomeProduto, decimal valorCusto,
            int codigoCategoriaProduto, int codigoTipoProduto, int codigoCliente, int codigoExecutivoConta, bool statusProduto, int tipo,
            bool produtosDesativados, int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria)
        {
            // Fills the last two slots with an empty address text and false for the kit flag, then
            // hands everything to the seventeen-argument overload.
            return Pesquisar(codigoNumeroProduto, codigoNumeroProdutoCliente, nomeProduto, valorCusto, codigoCategoriaProduto, codigoTipoProduto,
                codigoCliente, codigoExecutivoConta, statusProduto, tipo, produtosDesativados, pageSize, pageNumber, strSortExpression,
                codigoOrigemMercadoria, string.Empty, false);
        }

        /// <summary>
        /// The paged search clsDI uses to find a DUIMP item by its code: active products, or with produtosDesativados
        /// the deactivated ones. The segment's procedure takes the base paged search's slots.
        /// </summary>
        public DataSet Pesquisar(string codigoNumeroProduto, string codigoNumeroProdutoCliente, string nomeProduto, decimal valorCusto,
            int codigoCategoriaProduto, int codigoTipoProduto, int codigoCliente, int codigoExecutivoConta, bool statusProduto, int tipo,
            bool produtosDesativados, int pageSize, int pageNumber, string strSortExpression, int codigoOrigemMercadoria,
            string descricaoEnderecamento, bool somenteKit)
        {
            // Twelve values reach the procedure, in this order: product code text, name, cost,
            // status, page number, page size, sort expression, goods origin, address text, null,
            // client code and null. Status is 0 whenever produtosDesativados is set; otherwise it
            // is 1 or 0 from statusProduto. For example, (false, true) gives 1 and (true, true)
            // gives 0.
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, MinValueToNull(codigoNumeroProduto, nomeProduto,
                valorCusto, produtosDesativados ? 0 : (statusProduto ? 1 : 0), pageNumber, pageSize, strSortExpression, codigoOrigemMercadoria,
                descricaoEnderecamento, null, codigoCliente, null));
        }

        /// <summary>
        /// The same search with its first nine filters only, every product in one page (the Pipefy integration's form).
        /// </summary>
        public DataSet Pesquisar(string codigoNumeroProduto, string codigoNumeroProdutoCliente, string nomeProduto, decimal valorCusto,
            int codigoCategoriaProduto, int codigoTipoProduto, int codigoCliente, int codigoExecutivoConta, bool statusProduto)
        {
            // Passes int.MinValue for type, page size, page number and origin, an empty sort and a
            // null address. These are the same starting values the class gives its own unset
            // fields.
            return Pesquisar(codigoNumeroProduto, codigoNumeroProdutoCliente, nomeProduto, valorCusto, codigoCategoriaProduto, codigoTipoProduto,
                codigoCliente, codigoExecutivoConta, statusProduto, int.MinValue, false, int.MinValue, int.MinValue, string.Empty, int.MinValue, null, false);
        }

        /// <summary>
        /// Reads the product columns of the development formula's first table.
        /// </summary>
        public virtual void CarregarDesenvolvimento(DataSet dsDesenvolvimento)
        {
            // Reads only the first row of the first table, and an empty table throws. The
            // segment's category, stock, phase and ingredient data are not touched, so they keep
            // whatever they held.
            DataRow dr = dsDesenvolvimento.Tables[0].Rows[0];
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_cd_projeto_solicitacao = CarregaDataRowInt(dr, "cd_projeto_solicitacao");
            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_projeto_solicitacao_briefing = CarregaDataRowInt(dr, "cd_projeto_solicitacao_briefing");
            v_nr_codigo_projeto_solicitacao = CarregaDataRowString(dr, "nr_codigo_projeto_solicitacao");
            v_vlr_custo_total = CarregaDataRowDecimal(dr, "vlr_custo_total");
        }

        /// <summary>
        /// Reads the product columns of an app order item row (clsPedidoVendaProduto.CarregarApp).
        /// </summary>
        public void CarregarAplicativo(DataRow dr)
        {
            // Any field not in the item row keeps its value. On a new instance, an object loaded
            // this way carries code, number and name, with MinValue or empty in everything else.
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
        }

        /// <summary>
        /// The product part of a promotion lookup: code and category.
        /// </summary>
        public void GerarXmlConsultaPromocao(XmlWriter writer)
        {
            // Writes attributes only: the caller must already have opened the element on the
            // writer and must close it afterwards. A product never loaded sends int.MinValue for
            // both codes.
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_cd_categoria_produto);
        }
    }
}
