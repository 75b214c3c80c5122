/*
 * Business object for distribution-segment products, extending the shared clsProduto with pricing,
 * tax, classification and supplier data. A constructor sets the four stored-procedure names, and
 * either fills the fields with MinValue and empty sentinels or copies them from a DataRow.
 * Carregar replaces the fields with the first row of the select procedure and keeps the second
 * result table as the supplier list. The two GerarXml overloads serialise those fields, one as a
 * standalone string rooted at xml and one into an open writer. The Pesquisar overloads pass
 * positional parameter arrays straight to the paged or single select procedures.
 */
using System;
using System.Data;
using System.Collections.Generic;
using lormero.AcessoDados;
using System.Xml;
using System.IO;
using System.Web;

namespace lormero.Negocio.Segmento.Distribuicao
{
	/// <summary>
    /// Classe de Negócios da Tabela tb_segmento_distribuicao_produto associado com transações pertinentes do Banco de Dados
	/// </summary>

	public class clsProduto : lormero.Negocio.clsProduto, lormero.Negocio.Interfaces.IclsProduto
	{
        /// <summary>
        /// Protected so that derived segment classes can read and write the same product state; the
        /// related properties below expose them.
        /// </summary>
        protected int v_ind_tipo;
        protected decimal v_nr_estoque_minimo;        
        protected decimal v_vlr_preco_venda;
        protected decimal v_vlr_preco_venda_prazo;
        protected decimal v_nr_perc_markup_prazo;
        protected int v_cd_situacao_tributaria;
        protected int v_cd_produto_grupo;
        protected int v_cd_produto_marca;
        protected int v_cd_unidade_medida;
        protected decimal v_nr_situacao_tributaria_substituicao;
        protected int v_cd_ncm;
        /// <summary>
        /// Keyed by an int chosen by whoever fills it; both constructors create it empty, and no
        /// method here reads or writes it except through the property.
        /// </summary>
        private Dictionary<int, clsClienteProduto> v_cliente_produto;

        public int CodigoNCM
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }

        /// <summary>
        /// Exposes the inherited v_cd_produto, the same value written as the cd_produto attribute
        /// and passed as the product key to the select procedure.
        /// </summary>
        public int CodigoProdutoSequencial
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public decimal PorcentagemMarkup
        {
            get { return v_nr_perc_markup; }
            set { v_nr_perc_markup = value; }
        }

        public int CodigoExecutivoConta
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }

        public string CodigoBarra
        {
            get { return v_ds_codigo_barra;}
            set { v_ds_codigo_barra = value; }
        }
        public decimal ValorUltimoPreco
        {
            get { return v_vlr_ultimo_preco; }
            set { v_vlr_ultimo_preco = value; }
        }

        public int Tipo
        {
            get { return v_ind_tipo;}
            set { v_ind_tipo = value; }
        }

        public decimal QuantidadeEstoqueMinimo
        {
            get {return v_nr_estoque_minimo;}
            set {v_nr_estoque_minimo = value;}
        }

        /// <summary>
        /// Maps to the inherited v_nr_ipi field, written as nr_ipi.
        /// </summary>
        public decimal PrdentagemIpi
        {
            get { return v_nr_ipi;}
            set { v_nr_ipi = value; }
        }

        public decimal ValorPrecoVenda
        {
            get { return v_vlr_preco_venda;}
            set { v_vlr_preco_venda = value; }
        }

        public decimal ValorPrecoVendaPrazo
        {
            get { return v_vlr_preco_venda_prazo; }
            set { v_vlr_preco_venda_prazo = value; }
        }

        public decimal PorcentagemMarkupPrazo
        {
            get { return v_nr_perc_markup_prazo; }
            set { v_nr_perc_markup_prazo = value; }
        }

        public int CodigoSituacaoTributaria
        {
            get { return v_cd_situacao_tributaria; }
            set { v_cd_situacao_tributaria = value; }
        }

        public int CodigoProdutoGrupo
        {
            get { return v_cd_produto_grupo; }
            set { v_cd_produto_grupo = value; }
        }

        public int CodigoProdutoMarca
        {
            get { return v_cd_produto_marca; }
            set { v_cd_produto_marca = value; }
        }

        public int CodigoUnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }

        public decimal PorcentagemSituacaoTributariaSubstituicao
        {
            get { return v_nr_situacao_tributaria_substituicao; }
            set { v_nr_situacao_tributaria_substituicao = value; }
        }

        /// <summary>
        /// The setter replaces the whole dictionary, so a null assigned here stays null; the
        /// constructors are the only places that create an instance.
        /// </summary>
        public Dictionary<int, clsClienteProduto> ClienteProduto
        {
            get { return v_cliente_produto; }
            set { v_cliente_produto = value; }
        }

        /// <summary>
        /// Quando chamar este construtror deverá alimentar a propriedade: ConnectionString
        /// </summary>
        public clsProduto()
        {
            // These procedure names drive every database call in this class: inclui and altera for
            // writes, seleciona for Carregar and Pesquisar(int), and seleciona_paginada for the
            // paged Pesquisar overloads.
            c_pr_inclui = "pr_segmento_distribuicao_produto_inclui";
            c_pr_altera = "pr_segmento_distribuicao_produto_altera";
            c_pr_seleciona = "pr_segmento_distribuicao_produto_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_distribuicao_produto_seleciona_paginada";
            // Int32.MinValue, Decimal.MinValue and DateTime.MinValue stand for "not set". The
            // Pesquisar overloads pass such values through clsBase.MinValueToNull, so these
            // sentinels should stay consistent with it.
            v_cd_produto = Int32.MinValue;
            v_vlr_custo_total = Decimal.MinValue;
            v_nr_perc_markup = Decimal.MinValue;
            // A new product starts active, and both loaders also fall back to true when fg_ativo
            // is DBNull.
            v_fg_ativo = true;
            v_ds_classificacao_fiscal = String.Empty;
            v_cd_executivo_conta = Int32.MinValue;
            v_ds_codigo_barra = String.Empty;
            v_vlr_ultimo_preco = Decimal.MinValue;
            v_dt_ultimo_aumento = String.Empty;
            v_ind_tipo = Int32.MinValue;
            v_nr_estoque_minimo = Decimal.MinValue;
            v_nr_ipi = Decimal.MinValue;
            v_vlr_preco_venda = Decimal.MinValue;
            v_vlr_preco_venda_prazo = Decimal.MinValue;
            v_nr_perc_markup_prazo = Decimal.MinValue;
            v_cd_situacao_tributaria = Int32.MinValue;
            v_cd_produto_grupo = Int32.MinValue;
            v_cd_produto_marca = Int32.MinValue;
            v_cd_unidade_medida = Int32.MinValue;
            v_cd_pedido_venda = Int32.MinValue;
            v_dt_inclusao_pedido_venda = DateTime.MinValue;
            v_nr_situacao_tributaria_substituicao = Decimal.MinValue;
            v_cd_ncm = Int32.MinValue;
            v_cliente_produto = new Dictionary<int, clsClienteProduto>();
            // A new product starts with the quality flag off.
            v_fg_qualidade = false;
        }

		/// <summary>
        /// Preenche os valores de um produto a partir de um DataRow
		/// </summary>
        public clsProduto(DataRow dr)
        {
            // This constructor repeats the procedure names because it does not chain to the
            // parameterless one, so an object built from a row can still call Carregar or
            // Pesquisar.
            c_pr_inclui = "pr_segmento_distribuicao_produto_inclui";
            c_pr_altera = "pr_segmento_distribuicao_produto_altera";
            c_pr_seleciona = "pr_segmento_distribuicao_produto_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_distribuicao_produto_seleciona_paginada";
            // Created here for the same reason: without it, ClienteProduto would return null for
            // objects built from a row.
            v_cliente_produto = new Dictionary<int, clsClienteProduto>();
            // Every column read with the indexer must exist in the row's table, or the indexer
            // throws. DBNull becomes the matching sentinel; for example, a null vlr_preco_venda
            // gives Decimal.MinValue.
            v_cd_produto = (dr["cd_produto"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["cd_produto"]);
            v_nr_codigo_produto = (dr["nr_codigo_produto"] == Convert.DBNull) ? String.Empty : Convert.ToString(dr["nr_codigo_produto"]);
            v_ds_produto = (dr["ds_produto"] == Convert.DBNull) ? String.Empty : dr["ds_produto"].ToString();
            v_vlr_custo_total = (dr["vlr_custo_total"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_total"]);
            v_nr_perc_markup = (dr["nr_perc_markup"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["nr_perc_markup"]);
            v_fg_ativo = (dr["fg_ativo"] == Convert.DBNull) ? true : Convert.ToBoolean(dr["fg_ativo"]);
            // The column is read as ds_classificao_fiscal, while the XML attribute written later
            // is ds_classificacao_fiscal; each name has to match its own side.
            v_ds_classificacao_fiscal = (dr["ds_classificao_fiscal"] == Convert.DBNull) ? String.Empty : dr["ds_classificao_fiscal"].ToString();
            v_cd_executivo_conta = (dr["cd_executivo_conta"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["cd_executivo_conta"]);
            v_ds_codigo_barra = (dr["ds_codigo_barra"] == Convert.DBNull) ? String.Empty : dr["ds_codigo_barra"].ToString();
            v_ind_tipo = (dr["ind_tipo"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["ind_tipo"]);
            v_nr_estoque_minimo = (dr["nr_estoque_minimo"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["nr_estoque_minimo"]);
            v_nr_ipi = (dr["nr_ipi"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);
            v_vlr_preco_venda = (dr["vlr_preco_venda"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_venda"]);
            v_vlr_preco_venda_prazo = (dr["vlr_preco_venda_prazo"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_venda_prazo"]);
            v_nr_perc_markup_prazo = (dr["nr_perc_markup_prazo"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["nr_perc_markup_prazo"]);
            v_cd_situacao_tributaria = (dr["cd_situacao_tributaria"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["cd_situacao_tributaria"]);
            v_cd_produto_grupo = (dr["cd_produto_grupo"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["cd_produto_grupo"]);
            v_cd_produto_marca = (dr["cd_produto_marca"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["cd_produto_marca"]);
            v_cd_unidade_medida = (dr["cd_unidade_medida"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["cd_unidade_medida"]);
            v_cd_pedido_venda = (dr["cd_pedido_venda"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            // From here some columns go through the clsBase loader helpers instead of the inline
            // DBNull test. Fields such as the last price, last increase date and quality flag are
            // not assigned in this constructor.
            v_cd_ncm = clsBase.CarregaDataRowInt(dr, "cd_ncm");
            v_cd_operacao_fiscal = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_ds_operacao_fiscal = clsBase.CarregaDataRowString(dr, "ds_codigo_operacao_fiscal");
            v_cd_operacao_fiscal_outra_uf = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_outra_uf");
            v_ds_operacao_fiscal_outra_uf = clsBase.CarregaDataRowString(dr, "ds_codigo_operacao_fiscal_outra_uf");
            v_nr_situacao_tributaria_substituicao = (dr["nr_situacao_tributaria_substituicao"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(dr["nr_situacao_tributaria_substituicao"]);
            v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
        }

        /// <summary>
        /// Builds a complete XML string for the procedures: a root xml element holding one
        /// dado_produto element. Besides the product fields it includes the import-content, FCI,
        /// cost-price and quality attributes, and one nested fornecedor element per supplier row.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter sw = new StringWriter();
            // The XmlTextWriter writes into the StringWriter, so the text is only complete after
            // the writer is closed below.
            System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(sw);

            // The root element is named xml; the matching WriteEndElement after the product region
            // closes it.
            writer.WriteStartElement("xml");

            #region Produto
            writer.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup", v_nr_perc_markup);            
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "ds_classificacao_fiscal", v_ds_classificacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "nr_estoque_minimo", v_nr_estoque_minimo);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda_prazo", v_vlr_preco_venda_prazo);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup_prazo", v_nr_perc_markup_prazo);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_produto_grupo", v_cd_produto_grupo);                        
            clsUtil.EscreverAtributo(writer, "cd_produto_marca", v_cd_produto_marca);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria_substituicao", v_nr_situacao_tributaria_substituicao);
            // These tax fields are set by Carregar but by neither constructor, so they hold
            // whatever the base class left in them unless Carregar ran first.
            clsUtil.EscreverAtributo(writer, "nr_ST_PIS", v_nr_ST_PIS);
            clsUtil.EscreverAtributo(writer, "nr_ST_COFINS", v_nr_ST_COFINS);
            clsUtil.EscreverAtributo(writer, "nr_ST_IPI", v_nr_ST_IPI);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_modalidade_BC_ICMS", v_nr_modalidade_BC_ICMS);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);            
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_outra_uf", v_cd_operacao_fiscal_outra_uf);
            // The attribute names nr_conteudo_imp_enviado, nr_conteudo_imp_atual and nr_fci are
            // the column names Carregar reads from, not the names of the fields being written.
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_enviado", cd_conteudo_imp_enviado);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_atual", cd_conteudo_imp_atual);
            clsUtil.EscreverAtributo(writer, "nr_fci", nr_numero_fci);
            clsUtil.EscreverAtributo(writer, "vlr_parcela_imp_exterior", v_vlr_parcela_imp_exterior);
            // Uses the PrecoCusto property rather than a field, which is also what Carregar
            // assigns from vlr_preco_custo.
            clsUtil.EscreverAtributo(writer, "vlr_preco_custo", PrecoCusto);
            clsUtil.EscreverAtributo(writer, "fg_qualidade", v_fg_qualidade);

            // v_dt_fornecedor is only set by Carregar from the second result table. Without that
            // call no fornecedor elements are written, and an empty table also writes none.
            if (v_dt_fornecedor != null)
            {
                for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
                {
                    writer.WriteStartElement("fornecedor");
                    // Each supplier row must contain the cd_fornecedor and
                    // cd_icms_origem_mercadoria columns, or the indexer throws while the XML is
                    // being built.
                    clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                    clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_dt_fornecedor.Rows[i]["cd_icms_origem_mercadoria"]);
                    writer.WriteEndElement();
                }
            }
            // Closes dado_produto after the supplier children, so those children are nested inside
            // the product element.
            writer.WriteEndElement();
            #endregion

            writer.WriteEndElement();

            // Closing the writer flushes its buffered output into sw; calling ToString before this
            // could return text that is cut short.
            writer.Close();
            return sw.ToString();
        }

        /// <summary>
        /// Writes only the dado_produto element into a writer the caller already opened, with no
        /// xml root. Unlike the string overload it includes ds_produto and omits the
        /// import-content, FCI, parcel and cost-price attributes.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            #region Produto
            writer.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup", v_nr_perc_markup);            
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "ds_classificacao_fiscal", v_ds_classificacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "nr_estoque_minimo", v_nr_estoque_minimo);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda_prazo", v_vlr_preco_venda_prazo);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup_prazo", v_nr_perc_markup_prazo);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_produto_grupo", v_cd_produto_grupo);                        
            clsUtil.EscreverAtributo(writer, "cd_produto_marca", v_cd_produto_marca);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria_substituicao", v_nr_situacao_tributaria_substituicao);
            clsUtil.EscreverAtributo(writer, "nr_ST_PIS", v_nr_ST_PIS);
            clsUtil.EscreverAtributo(writer, "nr_ST_COFINS", v_nr_ST_COFINS);
            clsUtil.EscreverAtributo(writer, "nr_ST_IPI", v_nr_ST_IPI);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_modalidade_BC_ICMS", v_nr_modalidade_BC_ICMS);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_outra_uf", v_cd_operacao_fiscal_outra_uf);
            clsUtil.EscreverAtributo(writer, "fg_qualidade", v_fg_qualidade);
            // The same supplier rule applies as in the string overload: no rows unless Carregar
            // set the table, and each row needs both columns.
            if (v_dt_fornecedor != null)
            {
                for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
                {
                    writer.WriteStartElement("fornecedor");
                    clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                    clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_dt_fornecedor.Rows[i]["cd_icms_origem_mercadoria"]);
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
            #endregion                        
        }

        /// <summary>
        /// Recupera os produtos de acordo com os filtros informados
        /// </summary>
        /// <returns>Retorna a página de produtos encontrados</returns>
        public DataSet Pesquisar(int codigoProduto, int codigoProdutoGrupo, int codigoProdutoMarca, bool ativo, string codigoBarra
                                    , int pageSize, int pageNumber, string strSortExpression)
        {
            // Parameters are positional in the procedure's order: product, group, brand, active
            // flag, barcode, page number, page size, sort, product number, kit flag, customer
            // type. Note that pageNumber goes before pageSize here, opposite to the method
            // signature. This overload fixes the product number to an empty string, the kit flag
            // to 0 and the customer type to Int32.MinValue.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                this.c_pr_seleciona_paginada,
                clsBase.MinValueToNull(new object[] { codigoProduto, codigoProdutoGrupo, codigoProdutoMarca, (ativo)? 1 : 0, codigoBarra, pageNumber, pageSize, strSortExpression, string.Empty, 0, Int32.MinValue }));
        }

        public DataSet Pesquisar(int codigoProduto, int codigoProdutoGrupo, int codigoProdutoMarca, bool ativo, string codigoBarra
                                    , int pageSize, int pageNumber, string strSortExpression, string numeroCodigoProduto, int tipoCliente)
        {
            // Same layout as the first overload, but it passes the caller's product number and
            // customer type, with the kit flag fixed at 0. For example, ativo=true and
            // tipoCliente=2 send 1 and 2 in the fourth and eleventh positions.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                this.c_pr_seleciona_paginada,
                clsBase.MinValueToNull(new object[] { codigoProduto, codigoProdutoGrupo, codigoProdutoMarca, (ativo) ? 1 : 0, codigoBarra, pageNumber, pageSize, strSortExpression, numeroCodigoProduto, 0, tipoCliente }));
        }

        /// <summary>
        /// Paged search filtering by the kit flag (1 or 0) instead of customer type. The customer
        /// type is sent as null.
        /// </summary>
        public DataSet Pesquisar(int codigoProduto, int codigoProdutoGrupo, int codigoProdutoMarca, bool ativo, string codigoBarra
                                    , int pageSize, int pageNumber, string strSortExpression,string numeroCodigoProduto, bool produtoKit)
        {
            // The kit flag fills the tenth position; for example, produtoKit=true sends 1 there.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                this.c_pr_seleciona_paginada,
                clsBase.MinValueToNull(new object[] { codigoProduto, codigoProdutoGrupo, codigoProdutoMarca, (ativo) ? 1 : 0, codigoBarra, pageNumber, pageSize, strSortExpression, numeroCodigoProduto, (produtoKit) ? 1 : 0, Int32.MinValue }));
        }

        /// <summary>
        /// Runs the single-product select and returns the whole DataSet without copying anything
        /// into this object.
        /// </summary>
        public override DataSet Pesquisar(int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                            this.c_pr_seleciona,
                                            clsBase.MinValueToNull(new object[] { codigoProduto }));
        }
		/// <summary> 
		/// Carrega todos os campos do banco a partir do código do produto
		/// </summary>
        public override void Carregar(int codigoProduto)
        {
            // Uses the same procedure as Pesquisar(int), but copies the result into the fields. It
            // expects at least one row in the first table and a second table in the result.
            DataSet dt = SqlHelper.ExecuteDataset(v_connectionstring,
                this.c_pr_seleciona,
                clsBase.MinValueToNull(new object[] { codigoProduto }));
            // Only the first row is used. If the procedure returns no rows, Rows[0] throws, and
            // the object is left as it was.
            DataRow r = dt.Tables[0].Rows[0];
            v_cd_produto = (r["cd_produto"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["cd_produto"]);
            v_vlr_custo_total = (r["vlr_custo_total"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["vlr_custo_total"]);
            v_nr_perc_markup = (r["nr_perc_markup"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["nr_perc_markup"]);
            // DBNull falls back to active, matching the constructors.
            v_fg_ativo = (r["fg_ativo"] == Convert.DBNull) ? true : Convert.ToBoolean(r["fg_ativo"]);
            v_ds_classificacao_fiscal = (r["ds_classificao_fiscal"] == Convert.DBNull) ? String.Empty : r["ds_classificao_fiscal"].ToString();
            v_cd_executivo_conta = (r["cd_executivo_conta"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["cd_executivo_conta"]);
            v_ds_codigo_barra = (r["ds_codigo_barra"] == Convert.DBNull) ? String.Empty : r["ds_codigo_barra"].ToString();
            v_vlr_ultimo_preco = (r["vlr_ultimo_preco"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["vlr_ultimo_preco"]);
            // The last-increase date is stored as a dd/MM/yyyy string, or as an empty string when
            // null; for example, a stored date of 5 March gives "05/03/…" with the year appended.
            v_dt_ultimo_aumento = (r["dt_ultimo_aumento"] == Convert.DBNull) ? String.Empty : Convert.ToDateTime(r["dt_ultimo_aumento"]).ToString("dd/MM/yyyy");
            v_ind_tipo = (r["ind_tipo"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["ind_tipo"]);
            v_nr_estoque_minimo = (r["nr_estoque_minimo"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["nr_estoque_minimo"]);
            v_nr_ipi = (r["nr_ipi"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["nr_ipi"]);
            v_vlr_preco_venda = (r["vlr_preco_venda"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["vlr_preco_venda"]);
            v_vlr_preco_venda_prazo = (r["vlr_preco_venda_prazo"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["vlr_preco_venda_prazo"]);
            v_nr_perc_markup_prazo = (r["nr_perc_markup_prazo"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["nr_perc_markup_prazo"]);
            v_cd_situacao_tributaria = (r["cd_situacao_tributaria"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["cd_situacao_tributaria"]);
            v_cd_produto_grupo = (r["cd_produto_grupo"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["cd_produto_grupo"]);
            v_cd_produto_marca = (r["cd_produto_marca"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["cd_produto_marca"]);
            v_cd_unidade_medida = (r["cd_unidade_medida"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["cd_unidade_medida"]);
            v_cd_pedido_venda = (r["cd_pedido_venda"] == Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(r["cd_pedido_venda"]);
            // DateTime.MinValue marks a missing date for the sales-order inclusion date, which is
            // not written to either XML overload.
            v_dt_inclusao_pedido_venda = (r["dt_inclusao_pedido_venda"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(r["dt_inclusao_pedido_venda"]);
            v_nr_situacao_tributaria_substituicao = (r["nr_situacao_tributaria_substituicao"] == Convert.DBNull) ? Decimal.MinValue : Convert.ToDecimal(r["nr_situacao_tributaria_substituicao"]);
            // From here the fields are filled through clsBase helpers; the later lines index
            // dt.Tables[0].Rows[0] directly, which is the same row as r.
            v_nr_ST_PIS = clsBase.CarregaDataRowString(r, "nr_ST_PIS");
            v_nr_ST_COFINS = clsBase.CarregaDataRowString(r, "nr_ST_COFINS");
            v_nr_ST_IPI = clsBase.CarregaDataRowString(r, "nr_ST_IPI");
            v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(r, "cd_icms_origem_mercadoria");
            v_nr_modalidade_BC_ICMS = clsBase.CarregaDataRowInt(r, "nr_modalidade_BC_ICMS");
            v_cd_ncm = clsBase.CarregaDataRowInt(r, "cd_ncm");
            v_cd_operacao_fiscal = clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "cd_operacao_fiscal");
            v_ds_operacao_fiscal = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "ds_codigo_operacao_fiscal");
            v_cd_operacao_fiscal_outra_uf = clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "cd_operacao_fiscal_outra_uf");
            v_ds_operacao_fiscal_outra_uf = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "ds_codigo_operacao_fiscal_outra_uf");
            v_fg_qualidade = clsBase.CarregaDataRowBoolean(dt.Tables[0].Rows[0], "fg_qualidade");
            // These import and FCI values feed the string GerarXml under the attribute names used
            // for the columns here.
            cd_conteudo_imp_enviado = clsBase.CarregaDataRowDecimal(dt.Tables[0].Rows[0], "nr_conteudo_imp_enviado");
            cd_conteudo_imp_atual = clsBase.CarregaDataRowDecimal(dt.Tables[0].Rows[0], "nr_conteudo_imp_atual");
            nr_numero_fci = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "nr_fci");
            v_vlr_parcela_imp_exterior = clsBase.CarregaDataRowDecimal(dt.Tables[0].Rows[0], "vlr_parcela_imp_exterior");
            this.PrecoCusto = clsBase.CarregaDataRowDecimal(dt.Tables[0].Rows[0], "vlr_preco_custo");
            // Conversion, indexed flag and ONU number are loaded but not written by either
            // GerarXml overload.
            v_nr_conversao = clsBase.CarregaDataRowDecimal(dt.Tables[0].Rows[0], "nr_conversao");
            v_ind_indexado = clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "ind_indexado");
            v_nr_onu = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "nr_onu");
            // Keeps a reference to the second result table as the supplier list that both GerarXml
            // overloads iterate. It must exist, or Tables[1] throws.
            v_dt_fornecedor = dt.Tables[1];
            dt.Dispose();
        }
    }
}
