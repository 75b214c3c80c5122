/*
 * Holds a product record that adds tester, promotion, fiscal operation, packaging and kit data to
 * its base product, and moves that record between the database, XML and callers. The constructors
 * set the names of the select, insert and update procedures. InicializaVariaveis then resets every
 * field to a MinValue or empty-string sentinel, after which CarregarDados copies one result row
 * into the fields. Carregar runs the select procedure for one product and reads four result
 * tables: the product row, its kit rows, supplier rows and client-product rows. GerarXml writes
 * the loaded state as a dado_produto element with nested kit and fornecedor elements, and both
 * Pesquisar overloads call the paged select procedure.
 */
#region Bibliotecas

using System;
using System.Data;
using System.Data.SqlClient;

using System.Xml;
using lormero.Negocio.Segmento.Cosmetico;
using lormero.AcessoDados;
using System.Collections.Generic;
#endregion

namespace lormero.Negocio.Empresas.Garmefen
{
    [Serializable()]
    public class clsProduto : Segmento.Terceirista.clsProduto, Interfaces.IclsProduto
    {
        #region Variavel Global

        /// <summary>
        /// Numeric fields use MinValue as their not-set marker and string fields use an empty
        /// string. InicializaVariaveis assigns these markers and CarregarDados replaces them with
        /// row values.
        /// </summary>
        protected decimal v_nr_vlr_tester;
        protected decimal v_nr_perc_promocao;
        protected Int32 v_nr_qtde_tester;
        protected Int32 v_cd_operacao_fiscal;
        protected Int32 v_cd_operacao_fiscal_outra_uf;
        protected String v_ds_operacao_fiscal;
        protected String v_ds_operacao_fiscal_outra_uf;
        /// <summary>
        /// Kit entries are keyed by their position in the kit result table (0, 1, 2 ...) and are
        /// filled only by Carregar.
        /// </summary>
        private Dictionary<Int32, clsProdutoKit> v_produto_kit;
        protected decimal v_nr_peso_unitario_bruto;
        protected Int32 v_nr_quantidade_caixa;
        protected Int32 v_cd_operacao_fiscal_st;
        protected Int32 v_cd_operacao_fiscal_st_outra_uf;
        protected Int32 v_cd_operacao_fiscal_contribuinte_outra_uf;
        protected String v_ds_operacao_fiscal_st;
        protected String v_ds_operacao_fiscal_st_outra_uf;
        protected String v_ds_operacao_fiscal_contribuinte_outra_uf;
        protected decimal v_qtde_embalagem;

        #endregion

        #region Property
        public decimal QtdeEmbalagem
        {
            get { return v_qtde_embalagem; }
            set { v_qtde_embalagem = value; }
        }
        public Int32 CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }
        public Int32 CodigoOperacaoFiscalOutraUF
        {
            get { return v_cd_operacao_fiscal_outra_uf; }
            set { v_cd_operacao_fiscal_outra_uf = value; }
        }
        public String DescricaooperacaoFiscal
        {
            get { return v_ds_operacao_fiscal; }
            set { v_ds_operacao_fiscal = value; }
        }
        public String DescricaoOperacaoFiscalOutraUF
        {
            get { return v_ds_operacao_fiscal_outra_uf; }
            set { v_ds_operacao_fiscal_outra_uf = value; }
        }
        /// <summary>
        /// The setter replaces the whole dictionary that GerarXml enumerates, so assigning null
        /// makes GerarXml throw a NullReferenceException at its kit loop.
        /// </summary>
        public Dictionary<Int32, clsProdutoKit> ProdutoKit
        {
            get { return v_produto_kit; }
            set { v_produto_kit = value; }
        }
        public decimal ValorTester
        {
            get { return v_nr_vlr_tester; }
            set { v_nr_vlr_tester = value; }
        }
        public decimal PercentualPromocao
        {
            get { return v_nr_perc_promocao; }
            set { v_nr_perc_promocao = value; }
        }
        public Int32 QuantidadeTester
        {
            get { return v_nr_qtde_tester; }
            set { v_nr_qtde_tester = value; }
        }
        public decimal PesoUnitarioBruto
        {
            get { return v_nr_peso_unitario_bruto; }
            set { v_nr_peso_unitario_bruto = value; }
        }
        public Int32 NumeroQuantidadeCaixa
        {
            get { return v_nr_quantidade_caixa; }
            set { v_nr_quantidade_caixa = value; }
        }
        public Int32 CodigoOperacaoFiscalST
        {
            get { return v_cd_operacao_fiscal_st; }
            set { v_cd_operacao_fiscal_st = value; }
        }
        public Int32 CodigoOperacaoFiscalSTUF
        {
            get { return v_cd_operacao_fiscal_st_outra_uf; }
            set { v_cd_operacao_fiscal_st_outra_uf = value; }
        }
        public Int32 CodigoOperacaoFiscalContribuinteUF
        {
            get { return v_cd_operacao_fiscal_contribuinte_outra_uf; }
            set { v_cd_operacao_fiscal_contribuinte_outra_uf = value; }
        }
        public String DescricaoOperacaoFiscalST
        {
            get { return v_ds_operacao_fiscal_st; }
            set { v_ds_operacao_fiscal_st = value; }
        }
        public String DescricaoOperacaoFiscalSTUF
        {
            get { return v_ds_operacao_fiscal_st_outra_uf; }
            set { v_ds_operacao_fiscal_st_outra_uf = value; }
        }
        public String DescricaoOperacaoFiscalContribuinteUF
        {
            get { return v_ds_operacao_fiscal_contribuinte_outra_uf; }
            set { v_ds_operacao_fiscal_contribuinte_outra_uf = value; }
        }
        #endregion Property

        #region Constructor

        /// <summary>
        /// Both constructors set the stored procedure names, so Carregar and saving use these
        /// procedures on any instance.
        /// </summary>
        public clsProduto()
        {
            c_pr_altera = "pr_empresa_garmefen_produto_altera";
            c_pr_seleciona = "pr_empresa_garmefen_produto_seleciona";
            c_pr_inclui = "pr_empresa_garmefen_produto_inclui";

            InicializaVariaveis();
        }

        /// <summary>
        /// Builds the product from one row that has already been fetched. The fields are reset
        /// before the row is copied, and the kit dictionary stays empty because only Carregar fills
        /// it.
        /// </summary>
        public clsProduto(DataRow dr)
        {
            c_pr_altera = "pr_empresa_garmefen_produto_altera";
            c_pr_seleciona = "pr_empresa_garmefen_produto_seleciona";
            c_pr_inclui = "pr_empresa_garmefen_produto_inclui";

            InicializaVariaveis();
            CarregarDados(dr);
        }
        #endregion

        #region Metodo Privado

        /// <summary>
        /// Calls the base reset first so inherited fields get their defaults, then puts this
        /// class's fields back to their sentinels.
        /// </summary>
        protected override void InicializaVariaveis()
        {
            base.InicializaVariaveis();
           
            v_nr_qtde_tester = Int32.MinValue;
            v_nr_vlr_tester = Decimal.MinValue;
            v_nr_perc_promocao = Decimal.MinValue;
            v_cd_operacao_fiscal = Int32.MinValue;
            v_cd_operacao_fiscal_outra_uf = Int32.MinValue;
            v_ds_operacao_fiscal = String.Empty;
            v_ds_operacao_fiscal_outra_uf = String.Empty;
            // A new dictionary on every reset means the keys 0..n-1 that Carregar adds never
            // collide with entries from an earlier load, which matters because Dictionary.Add
            // throws on a repeated key.
            v_produto_kit = new Dictionary<int, clsProdutoKit>();
            v_nr_peso_unitario_bruto = Decimal.MinValue;
            v_nr_quantidade_caixa = Int32.MinValue;
            v_qtde_embalagem = Decimal.MinValue;
             v_cd_operacao_fiscal_st = Int32.MinValue;
             v_cd_operacao_fiscal_st_outra_uf = Int32.MinValue;
             v_cd_operacao_fiscal_contribuinte_outra_uf = Int32.MinValue;
             v_ds_operacao_fiscal_st = String.Empty;
             v_ds_operacao_fiscal_st_outra_uf = String.Empty;
             v_ds_operacao_fiscal_contribuinte_outra_uf = String.Empty;
            v_qtde_embalagem = Decimal.MinValue;
        }


        /// <summary>
        /// Writes one dado_produto element whose attributes hold the product's codes, values and
        /// flags. The text descriptions loaded by CarregarDados, such as the fiscal operation,
        /// unit, colour and category names, are not written. Kit and supplier children end up
        /// nested inside the element because they are written before the WriteEndElement that
        /// closes it.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "nr_estoque_minimo", v_nr_estoque_minimo);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "nr_peso_especifico", v_nr_peso_especifico);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "nr_indice_cobertura_estoque", v_nr_indice_cobertura_estoque);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup", v_nr_perc_markup);
            // This value is loaded by CarregarDados from the cd_benchmark column but is written
            // here under the name cd_tipo_produto.
            clsUtil.EscreverAtributo(writer, "cd_tipo_produto", v_cd_tipo_produto);
            clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_cd_categoria_produto);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_indice_perda", v_nr_indice_perda);
            clsUtil.EscreverAtributo(writer, "nr_qtde_tester", v_nr_qtde_tester);
            clsUtil.EscreverAtributo(writer, "nr_perc_promocao", v_nr_perc_promocao);
            clsUtil.EscreverAtributo(writer, "nr_vlr_tester", v_nr_vlr_tester);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_outra_uf", v_cd_operacao_fiscal_outra_uf);
            clsUtil.EscreverAtributo(writer, "nr_peso_unitario_bruto", v_nr_peso_unitario_bruto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_caixa", v_nr_quantidade_caixa);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_ST", v_vlr_base_calculo_ST);
            clsUtil.EscreverAtributo(writer, "vlr_icms_St", v_vlr_icms_St);
             // These three codes are written under names without the _padrao_ part that appears in
             // the columns CarregarDados reads them from.
             clsUtil.EscreverAtributo(writer,"cd_operacao_fiscal_st",v_cd_operacao_fiscal_st);
             clsUtil.EscreverAtributo(writer,"cd_operacao_fiscal_st_outra_uf",v_cd_operacao_fiscal_st_outra_uf);
             clsUtil.EscreverAtributo(writer,"cd_operacao_fiscal_contribuinte_outra_uf",v_cd_operacao_fiscal_contribuinte_outra_uf);
            clsUtil.EscreverAtributo(writer, "nr_qtde_embalagem", v_qtde_embalagem);
            clsUtil.EscreverAtributo(writer, "fg_qualidade", v_fg_qualidade);
            // Uses the PrecoCusto property, which CarregarDados sets from the vlr_preco_custo
            // column, rather than a field of this class.
            clsUtil.EscreverAtributo(writer, "vlr_preco_custo", PrecoCusto);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_enviado", cd_conteudo_imp_enviado);
            clsUtil.EscreverAtributo(writer, "nr_conteudo_imp_atual", cd_conteudo_imp_atual);
            clsUtil.EscreverAtributo(writer, "nr_fci", nr_numero_fci);
            
            // Each kit writes its own child element into the dado_produto element that is still
            // open.
            foreach (KeyValuePair<Int32, clsProdutoKit> kvp in v_produto_kit)
            {
                kvp.Value.GerarXml(writer);
            }
            // Writes one fornecedor child for each row of the supplier table set by Carregar,
            // carrying only the supplier code and its ICMS origin. The table must have both
            // columns, or the DataRow indexer throws.
            foreach (DataRow dr in v_dt_fornecedor.Rows)
            {
                writer.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(writer, "cd_fornecedor", dr["cd_fornecedor"]);
                clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", dr["cd_icms_origem_mercadoria"]);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

        }


        /// <summary>
        /// Runs the paged select procedure and returns its full DataSet. The arguments go through
        /// MinValueToNull in a fixed positional order: product code, name, cost, status as 1 for
        /// true or 0 for false, page number, page size, sort expression, two Int32.MinValue values
        /// and 0. This order must match the procedure's parameters.
        /// </summary>
        public DataSet Pesquisar(String codigoNumeroProduto            
            , String codigoNumeroProdutoCliente
            , String nomeProduto
            , decimal valorCusto
            , Int32 codigoCliente
            , Boolean statusProduto 
            , int tipo
            , Int32 pageSize  
            , Int32 pageNumber
            , String strSortExpression)
        {
           return  SqlHelper.ExecuteDataset(v_connectionstring
                , c_pr_seleciona_paginada
                , MinValueToNull(codigoNumeroProduto             
                , nomeProduto
                , valorCusto
                , statusProduto == true ? 1 : 0
                , pageNumber
                , pageSize
                , strSortExpression
                , Int32.MinValue
                , Int32.MinValue
                , 0));
        }

        /// <summary>
        /// Copies one row into the fields through the clsBase loaders, one column per field. It
        /// does not touch the kit dictionary or the supplier table.
        /// </summary>
        private void CarregarDados(DataRow dr)
		{

            v_vlr_ultima_venda = clsBase.CarregaDataRowDecimal(dr, "vlr_ultima_venda");
            v_vlr_ticket_medio = clsBase.CarregaDataRowDecimal(dr, "vlr_ticket_medio");
            v_nr_indice_cobertura_estoque = clsBase.CarregaDataRowDecimal(dr, "nr_indice_cobertura_estoque");
            v_cd_produto = clsBase.CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = clsBase.CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = clsBase.CarregaDataRowString(dr, "ds_produto");
            v_ds_codigo_barra = clsBase.CarregaDataRowString(dr, "ds_codigo_barra");
            v_fg_ativo = clsBase.CarregaDataRowBoolean(dr, "fg_ativo");
            v_vlr_custo_total = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_total");
            v_nr_estoque_minimo = clsBase.CarregaDataRowDecimal(dr, "nr_estoque_minimo");
            v_cd_ncm = clsBase.CarregaDataRowInt(dr, "cd_ncm");
            // The NCM code is also kept as text, read from the same cd_ncm column as an integer
            // and converted.
            v_ds_ncm = clsBase.CarregaDataRowInt(dr, "cd_ncm").ToString();
            v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            v_ds_icms_origem_mercadoria = clsBase.CarregaDataRowString(dr, "ds_icms_origem_mercadoria");
            v_nr_perc_markup = clsBase.CarregaDataRowDecimal(dr, "nr_perc_markup");
            v_vlr_custo_materia_prima = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_materia_prima");
            v_dt_inclusao_projeto_desenvolvimento = clsBase.CarregaDataRowDateTime(dr, "dt_inclusao_projeto_desenvolvimento");
            v_cd_pedido_venda = clsBase.CarregaDataRowInt(dr, "cd_pedido_venda");
            v_dt_inclusao_pedido_venda = clsBase.CarregaDataRowDateTime(dr, "dt_inclusao_pedido_venda");
            // A DateTime.MinValue result is treated as having no last-increase date and is stored
            // as an empty string. Any other date is stored with DateTime.ToString, which uses the
            // current culture's format.
            if (clsBase.CarregaDataRowDateTime(dr, "dt_ultimo_aumento") != DateTime.MinValue)
            {
                v_dt_ultimo_aumento = clsBase.CarregaDataRowDateTime(dr, "dt_ultimo_aumento").ToString();
            }
            else
            {
                v_dt_ultimo_aumento = "";
            }
            v_vlr_ultimo_preco = clsBase.CarregaDataRowDecimal(dr, "vlr_ultimo_preco");
            v_vlr_preco_venda = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_cd_projeto_solicitacao = clsBase.CarregaDataRowInt(dr, "cd_projeto_solicitacao");
            v_cd_projeto_desenvolvimento = clsBase.CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_projeto_solicitacao_briefing = clsBase.CarregaDataRowInt(dr, "cd_projeto_solicitacao_briefing");
            v_nr_peso_especifico = clsBase.CarregaDataRowDecimal(dr, "nr_peso_especifico");
            v_cd_unidade_medida = clsBase.CarregaDataRowInt(dr, "cd_unidade_medida");
            v_ds_unidade_medida = clsBase.CarregaDataRowString(dr, "ds_unidade_medida");
            v_cd_cores = clsBase.CarregaDataRowInt(dr, "cd_cores");
            v_ds_cores = clsBase.CarregaDataRowString(dr, "ds_cores");
            v_cd_categoria_produto = clsBase.CarregaDataRowInt(dr, "cd_categoria_produto");
            v_ds_categoria_produto = clsBase.CarregaDataRowString(dr, "ds_categoria_produto");
            // The product type code and its text come from the cd_benchmark and ds_benchmark
            // columns.
            v_cd_tipo_produto = clsBase.CarregaDataRowInt(dr, "cd_benchmark");
            v_ds_tipo_produto = clsBase.CarregaDataRowString(dr, "ds_benchmark");
            v_nr_codigo_projeto_solicitacao = clsBase.CarregaDataRowString(dr, "nr_codigo_projeto_solicitacao");
            v_nr_quantidade = (decimal)clsBase.CarregaDataRowDecimal(dr, "nr_quantidade");
            v_nr_indice_perda = (decimal)clsBase.CarregaDataRowDecimal(dr, "nr_indice_perda");
            v_nr_qtde_tester = clsBase.CarregaDataRowInt(dr, "nr_qtde_tester");
            v_nr_vlr_tester = (decimal)clsBase.CarregaDataRowDecimal(dr, "nr_vlr_tester");
            v_nr_perc_promocao = (decimal)clsBase.CarregaDataRowDecimal(dr, "nr_perc_promocao");
            v_fg_qualidade = clsBase.CarregaDataRowBoolean(dr, "fg_qualidade");
            v_cd_operacao_fiscal = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_cd_operacao_fiscal_outra_uf = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_outra_uf");
            // The two fiscal operation descriptions come from columns whose names start with
            // ds_codigo_operacao_fiscal.
            v_ds_operacao_fiscal = clsBase.CarregaDataRowString(dr, "ds_codigo_operacao_fiscal");
            v_ds_operacao_fiscal_outra_uf = clsBase.CarregaDataRowString(dr, "ds_codigo_operacao_fiscal_outra_uf");
            v_nr_peso_unitario_bruto = clsBase.CarregaDataRowDecimal(dr, "nr_peso_unitario_bruto");
            v_nr_quantidade_caixa = clsBase.CarregaDataRowInt(dr, "nr_quantidade_caixa");
            v_vlr_base_calculo_ST = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_ST");
            v_vlr_icms_St = clsBase.CarregaDataRowDecimal(dr, "vlr_icms_St");
             // The ST, contribuinte and ST other-UF codes come from columns with _padrao_ in their
             // names.
             v_cd_operacao_fiscal_st = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_st");
             v_cd_operacao_fiscal_contribuinte_outra_uf = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_contribuinte_outra_uf");
             v_cd_operacao_fiscal_st_outra_uf = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal_padrao_st_outra_uf");
             v_ds_operacao_fiscal_st = clsBase.CarregaDataRowString(dr, "ds_operacao_fiscal_st");
             v_ds_operacao_fiscal_st_outra_uf = clsBase.CarregaDataRowString(dr, "ds_operacao_fiscal_st_outra_uf");
             v_ds_operacao_fiscal_contribuinte_outra_uf = clsBase.CarregaDataRowString(dr, "ds_operacao_fiscal_contribuinte_outra_uf");
            v_qtde_embalagem = clsBase.CarregaDataRowDecimal(dr, "nr_qtde_embalagem");
            // The import content values and the FCI number go into inherited members, which
            // GerarXml writes back as nr_conteudo_imp_enviado, nr_conteudo_imp_atual and nr_fci.
            cd_conteudo_imp_enviado = clsBase.CarregaDataRowDecimal(dr, "nr_conteudo_imp_enviado");
            cd_conteudo_imp_atual = clsBase.CarregaDataRowDecimal(dr, "nr_conteudo_imp_atual");
            this.nr_numero_fci = clsBase.CarregaDataRowString(dr, "nr_fci");
            this.v_vlr_parcela_imp_exterior = clsBase.CarregaDataRowDecimal(dr, "vlr_parcela_imp_exterior");
            this.PrecoCusto = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_custo");
            v_nr_conversao = clsBase.CarregaDataRowDecimal(dr, "nr_conversao");
            v_ind_indexado = clsBase.CarregaDataRowInt(dr, "ind_indexado");
            v_nr_onu = clsBase.CarregaDataRowString(dr, "nr_onu");
        }


        #endregion

        #region IclsProduto Members

        /// <summary>
        /// Reloads the product from scratch. The reset clears the fields and replaces the kit
        /// dictionary, then the result tables are read in a fixed order. Table 0 must hold at least
        /// one row, and the result must have at least four tables, because tables 1, 2 and 3 are
        /// accessed unconditionally and a missing one throws.
        /// </summary>
        public override void Carregar(int codigoProduto)
        {
            InicializaVariaveis();

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoProduto));
            DataRow dr = ds.Tables[0].Rows[0];
            
            //Carrega a primeira tabela (produto)
            CarregarDados(dr);
            
            //produto kit
            Int32 i = 0;
            // Kits are keyed by row index, so three kit rows give the keys 0, 1 and 2.
            for (i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                v_produto_kit.Add(i, new clsProdutoKit(ds.Tables[1].Rows[i]));

            }


            //cliente produto
            if (ds.Tables[3].Columns.Count > 1)
            {
                // Client-product rows are added only when table 3 has more than one column. A
                // table with a single column is skipped entirely.
                for (i = 0; i < ds.Tables[3].Rows.Count; i++)
                {
                    this.v_cliente_produto.Add(i, new clsClienteProduto(ds.Tables[3].Rows[i]));

                }
            }
            // The supplier table replaces v_dt_fornecedor only when it has more than one column.
            // Otherwise v_dt_fornecedor keeps whatever it held before, and GerarXml writes its
            // fornecedor elements from that table.
            if (ds.Tables[2].Columns.Count > 1)
            {
                v_dt_fornecedor = ds.Tables[2];
            }

            // v_dt_fornecedor still refers to table 2 of this DataSet after Dispose is called.
            ds.Dispose();
 
        }



        /// <summary>
        /// Interface search with no paging inputs. It asks for page 1 with a page size of 2000 and
        /// no sort expression, passes the same fixed trailing values as the other overload plus
        /// codigoCliente as the last argument, and returns only the first table.
        /// </summary>
        public override DataTable Pesquisar(string codigoNumeroProduto, string nomeProduto, decimal valorCusto,Boolean statusProduto , Int32 codigoCliente, Int32 codigoExecutivoConta)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring
            , c_pr_seleciona_paginada
            , MinValueToNull(codigoNumeroProduto
            , nomeProduto
            , valorCusto
            , statusProduto == true ? 1 : 0
            , 1
            , 2000
            , String.Empty
            , Int32.MinValue
            , Int32.MinValue
            , 0
            , codigoCliente)).Tables[0];
        }


        #endregion
    }
}
