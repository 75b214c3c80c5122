/*
 * Holds the cost-estimate figures of one bid item and moves cost estimates between DataTables and
 * stored procedures run through SqlHelper. Writes go in batches: Inserir and Alterar turn every
 * row of a caller's DataTable into attributes of one XML string through GerarXmlCusteio and send
 * it with a user code, so the object's own fields play no part in them. Reads go the other way:
 * CarregarCusteio and PesquisarIcmsDosProdutos return the first result table, and Carregar copies
 * one row of such a table into the fields behind the properties. The procedure names are fixed in
 * the constructor.
 */
using System;
using System.Xml;
using System.IO;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Derives from clsBase, which must supply v_connectionstring, MinValueToNull and the
    /// CarregaDataRow helpers used below, since this class declares none of them.
    /// </summary>
    public class clsCusteio : clsBase
    {
        /// <summary>
        /// Each field is the backing store of one property below; most are named after the column
        /// Carregar reads them from, with the exceptions noted in Carregar.
        /// </summary>
        protected int v_cd_estimativa_custo;
        protected int v_cd_licitacao;
        protected int v_nr_item;
        protected int v_cd_unidade_medida;
        protected string v_ds_unidade_medida;
        protected int v_cd_produto;
        protected string v_nr_codigo_produto;
        protected int v_cd_operacao_fiscal;
        protected int v_cd_ncm;
        protected int v_nr_quantidade;
        protected int v_cd_marca;
        protected string v_ds_marca;
        protected string v_ds_produto;
        protected string v_nr_di;
        protected decimal v_vlr_custo;
        protected decimal v_nr_perc_icms_entrada;
        protected decimal v_vlr_icms_entrada;
        protected decimal v_nr_perc_ipi;
        protected decimal v_vlr_ipi;
        protected decimal v_vlr_total_custo_mais_ipi;
        protected decimal v_nr_perc_iva;
        protected decimal v_vlr_iva;
        protected decimal v_vlr_soma;
        protected decimal v_nr_perc_icms_saida;
        protected decimal v_vlr_icms_saida;
        protected decimal v_vlr_icms_saida_menos_icms_entrada;
        protected decimal v_vlr_custo_novo;
        protected decimal v_nr_ii;
        protected decimal v_nr_sobre_custo;
        protected decimal v_vlr_compra;
        protected decimal v_vlr_total;
        protected decimal v_nr_margem;
        protected decimal v_vlr_perc_desconto;
        protected decimal v_vlr_preco_venda;
        protected decimal v_vlr_diferenca;
        protected decimal v_vlr_total_unitario_desconto;
        protected decimal v_vlr_frete_fob;
        protected decimal v_vlr_despesa_acessorias;
        protected decimal v_vlr_frete_venda;
        protected decimal v_vlr_anti_fraude;
        protected decimal v_vlr_conciliacao;
        protected decimal v_vlr_meio_pagamento;
        protected decimal v_vlr_perc_taxa_cartao;
        protected decimal v_nr_perc_comissao_vendedor;
        protected decimal v_nr_perc_imposto;
        protected decimal v_nr_perc_comissao_parceiro;
        protected decimal v_vlr_lucro_liquido_unitario;
        protected decimal v_vlr_total_item;
        /// <summary>
        /// Stored procedure names, set once in the constructor and passed as the command name of
        /// each SqlHelper call.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_custo_estimativa_seleciona_paginada;
        protected string c_pr_exclui;
        protected string c_pr_icms_produto_seleciona;

        public int CodigoEstimativaCusto
        {
            get { return v_cd_estimativa_custo; }
            set { v_cd_estimativa_custo = value; }
        }

        public int CodigoLicitacao
        {
            get { return v_cd_licitacao; }
            set { v_cd_licitacao = value; }
        }

        public int NumeroItem
        {
            get { return v_nr_item; }
            set { v_nr_item = value; }
        }

        public int CodigoUnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }


        /// <summary>
        /// Despite the name, this gets and sets the unit description text, the value Carregar reads
        /// from ds_unidade_medida.
        /// </summary>
        public string NumeroUnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        public int CodigoProduto
        {
            get{return v_cd_produto;}
            set { v_cd_produto = value; }
        }

        /// <summary>
        /// Gets and sets the product code text from nr_codigo_produto, kept apart from the integer
        /// CodigoProduto.
        /// </summary>
        public string NumeroProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public int CodigoOperacaoFiscal
        {
            get{return v_cd_operacao_fiscal;}
            set { v_cd_operacao_fiscal = value; }
        }

        public int CodigoNcm
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }

        public int Quantidade
        {
            get{return v_nr_quantidade;}
            set { v_nr_quantidade = value; }
        }

        public string DsProduto
        {
            get{return v_ds_produto;}
            set { v_ds_produto = value; }
        }

        /// <summary>
        /// Carregar reads neither cd_marca nor ds_marca, so after a load CodigoMarca and DsMarca
        /// keep whatever they held before.
        /// </summary>
        public int CodigoMarca
        {
            get { return v_cd_marca; }
            set { v_cd_marca = value; }
        }

        public string DsMarca
        {
            get { return v_ds_marca; }
            set { v_ds_marca = value; }
        }
        
        public string NumeroDi
        {
            get{return v_nr_di;}
            set { v_nr_di = value; }
        }

        public decimal Custo
        {
            get{return v_vlr_custo;}
            set { v_vlr_custo = value; }
        }

        public decimal PercIcmsEntrada
        {
            get { return v_nr_perc_icms_entrada; }
            set { v_nr_perc_icms_entrada = value; }
        }

        public decimal ValorIcmsEntrada
        {
            get { return v_vlr_icms_entrada; }
            set { v_vlr_icms_entrada = value; }
        }

        public decimal PercIpi
        {
            get{return v_nr_perc_ipi;}
            set { v_nr_perc_ipi = value; }
        }

        public decimal Ipi
        {
            get{return v_vlr_ipi;}
            set { v_vlr_ipi = value; }
        }

        public decimal ValorvTotalCustoMaisIpi
        {
            get { return v_vlr_total_custo_mais_ipi; }
            set { v_vlr_total_custo_mais_ipi = value; }
        }

        public decimal PercIva
        {
            get{return v_nr_perc_iva;}
            set { v_nr_perc_iva = value; }
        }

        public decimal Iva
        {
            get{return v_vlr_iva;}
            set { v_vlr_iva = value; }
        }

        public decimal Soma
        {
            get { return v_vlr_soma; }
            set { v_vlr_soma = value; }
        }

        public decimal PercIicmsSaida
        {
            get { return v_nr_perc_icms_saida; }
            set { v_nr_perc_icms_saida = value; }
        }

        public decimal ValorIcmsSaida
        {
            get { return v_vlr_icms_saida; }
            set { v_vlr_icms_saida = value; }
        }

        public decimal ValorIcmsSaidaMenosIcmsEntrada
        {
            get{return v_vlr_icms_saida_menos_icms_entrada;}
            set { v_vlr_icms_saida_menos_icms_entrada = value; }
        }

        public decimal CustoNovo
        {
            get{return v_vlr_custo_novo;}
            set { v_vlr_custo_novo = value; }
        }

        public decimal Ii
        {
            get{return v_nr_ii;}
            set { v_nr_ii = value; }
        }

        public decimal SobreCusto
        {
            get{return v_nr_sobre_custo;}
            set { v_nr_sobre_custo = value; }
        }

        /// <summary>
        /// ValorCompra, ValorTotal, Diferenca and TotalUnitarioDesconto are not filled by Carregar
        /// either; on a new object they stay at Decimal.MinValue until set directly.
        /// </summary>
        public decimal ValorCompra
        {
            get{return v_vlr_compra;}
            set { v_vlr_compra = value; }
        }

        public decimal ValorTotal
        {
            get{return v_vlr_total;}
            set { v_vlr_total = value; }
        }

        public decimal Margem
        {
            get{return v_nr_margem;}
            set { v_nr_margem = value; }
        }

        public decimal Desconto
        {
            get{return v_vlr_perc_desconto;}
            set { v_vlr_perc_desconto = value; }
        }

        public decimal PrecoVenda
        {
            get{return v_vlr_preco_venda;}
            set { v_vlr_preco_venda = value; }
        }

        public decimal Diferenca
        {
            get{return v_vlr_diferenca;}
            set { v_vlr_diferenca = value; }
        }

        public decimal TotalUnitarioDesconto
        {
            get{return v_vlr_total_unitario_desconto;}
            set { v_vlr_total_unitario_desconto = value; }
        }

        public decimal FreteFob
        {
            get{return v_vlr_frete_fob;}
            set { v_vlr_frete_fob = value; }
        }

        public decimal DespesaAcessorias
        {
            get{return v_vlr_despesa_acessorias;}
            set { v_vlr_despesa_acessorias = value; }
        }

        public decimal FreteVenda
        {
            get{return v_vlr_frete_venda;}
            set { v_vlr_frete_venda = value; }
        }

        public decimal AntiFraude
        {
            get{return v_vlr_anti_fraude;}
            set { v_vlr_anti_fraude = value; }
        }

        public decimal Conciliacao
        {
            get{return v_vlr_conciliacao;}
            set { v_vlr_conciliacao = value; }
        }

        public decimal MeioPagamento
        {
            get { return v_vlr_meio_pagamento; }
            set { v_vlr_meio_pagamento = value; }
        }

        public decimal PercTaxaCartao
        {
            get{return v_vlr_perc_taxa_cartao;}
            set { v_vlr_perc_taxa_cartao = value; }
        }

        /// <summary>
        /// The three percentages from here to PercComissaoParceiro are likewise skipped by Carregar
        /// and change only through their setters.
        /// </summary>
        public decimal PercComissaoVendedor
        {
            get{return v_nr_perc_comissao_vendedor;}
            set { v_nr_perc_comissao_vendedor = value; }
        }

        public decimal PercImposto
        {
            get{return v_nr_perc_imposto;}
            set { v_nr_perc_imposto = value; }
        }

        public decimal PercComissaoParceiro
        {
            get{return v_nr_perc_comissao_parceiro;}
            set { v_nr_perc_comissao_parceiro = value; }
        }

        public decimal LucroLiquidoUnitario
        {
            get{return v_vlr_lucro_liquido_unitario;}
            set { v_vlr_lucro_liquido_unitario = value; }
        }

        public decimal TotalItem
        {
            get{return v_vlr_total_item;}
            set { v_vlr_total_item = value; }
        }

          /// <summary>
          /// Sets the procedure names and puts every int and decimal field at its MinValue and
          /// every string at empty; Carregar later overwrites most of them, but the fields it skips
          /// keep these starting values.
          /// </summary>
          public clsCusteio()
        {
            c_pr_inclui = "pr_custo_estimativa_inclui";
            c_pr_altera = "pr_custo_estimativa_altera";
            c_pr_custo_estimativa_seleciona_paginada = "pr_custo_estimativa_seleciona_paginada";
            c_pr_exclui = "pr_custo_estimativa_exclui";
            c_pr_icms_produto_seleciona = "pr_icms_produto_seleciona";

            // MinValue rather than zero is the starting value, so a field that was never set can
            // be told apart from one that holds a real zero.
            v_cd_estimativa_custo = int.MinValue;
            v_cd_licitacao = int.MinValue;
            v_nr_item = int.MinValue;
            v_cd_unidade_medida = int.MinValue;
            v_ds_unidade_medida = string.Empty;
            v_cd_produto = int.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_cd_operacao_fiscal = int.MinValue;
            v_cd_ncm = int.MinValue;
            v_nr_quantidade = int.MinValue;
            v_cd_marca = int.MinValue;
            v_ds_marca = string.Empty;
            v_ds_produto = string.Empty;
            v_nr_di = string.Empty;
            v_vlr_custo = Decimal.MinValue;
            v_nr_perc_icms_entrada = Decimal.MinValue;
            v_vlr_icms_entrada = Decimal.MinValue;
            v_nr_perc_ipi = Decimal.MinValue;
            v_vlr_ipi = Decimal.MinValue;
            v_vlr_total_custo_mais_ipi = Decimal.MinValue;
            v_nr_perc_iva = Decimal.MinValue;
            v_vlr_iva = Decimal.MinValue;
            v_vlr_soma = Decimal.MinValue;
            v_nr_perc_icms_saida = Decimal.MinValue;
            v_vlr_icms_saida = Decimal.MinValue;
            v_vlr_icms_saida_menos_icms_entrada = Decimal.MinValue;
            v_vlr_custo_novo = Decimal.MinValue;
            v_nr_ii = Decimal.MinValue;
            v_nr_sobre_custo = Decimal.MinValue;
            v_vlr_compra = Decimal.MinValue;
            v_vlr_total = Decimal.MinValue;
            v_nr_margem = Decimal.MinValue;
            v_vlr_perc_desconto = Decimal.MinValue;
            v_vlr_preco_venda = Decimal.MinValue;
            v_vlr_diferenca = Decimal.MinValue;
            v_vlr_total_unitario_desconto = Decimal.MinValue;
            v_vlr_frete_fob = Decimal.MinValue;
            v_vlr_despesa_acessorias = Decimal.MinValue;
            v_vlr_frete_venda = Decimal.MinValue;
            v_vlr_anti_fraude = Decimal.MinValue;
            v_vlr_conciliacao = Decimal.MinValue;
            v_vlr_meio_pagamento = Decimal.MinValue;
            v_vlr_perc_taxa_cartao = Decimal.MinValue;
            v_nr_perc_comissao_vendedor = Decimal.MinValue;
            v_nr_perc_imposto = Decimal.MinValue;
            v_nr_perc_comissao_parceiro = Decimal.MinValue;
            v_vlr_lucro_liquido_unitario = Decimal.MinValue;
            v_vlr_total_item = Decimal.MinValue;
        }

        /// <summary>
        /// Sends every row of the table in one call, so several items are inserted at once; the
        /// object's properties are not consulted. Nothing here catches exceptions, so a missing
        /// column or a failing procedure reaches the caller.
        /// </summary>
        public void Inserir(DataTable dt,
            int codigoUsuario)
        {
            // GerarXmlCusteio runs first; its string and codigoUsuario then go to MinValueToNull
            // as the two values for the procedure, in that order.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui,
                                      MinValueToNull(GerarXmlCusteio(dt),
                                                 codigoUsuario));
        }

        /// <summary>
        /// Builds the same XML and passes the same two values as Inserir, differing only in the
        /// procedure name; every row of the table is sent, since no row state is checked here.
        /// </summary>
        public void Alterar(DataTable dt,
            int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera,
                                      MinValueToNull(GerarXmlCusteio(dt),
                                                 codigoUsuario));
        }

        /// <summary>
        /// Produces the text xml &gt; estimativa_custo &gt; one estimativa_custos element per
        /// DataTable row, each with one attribute per column written by clsUtil.EscreverAtributo.
        /// Every listed column must exist in the table, or the DataRow indexer throws before
        /// anything is sent. For a null table or one with no rows the result still holds the two
        /// outer elements, e.g. &lt;xml&gt;&lt;estimativa_custo /&gt;&lt;/xml&gt;, and no XML
        /// declaration is written in any case.
        /// </summary>
        private string GerarXmlCusteio(DataTable dt)
        {
            // The XmlTextWriter writes into this StringWriter, so the whole document is built in
            // memory and returned as a string.
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");
            xw.WriteStartElement("estimativa_custo");

            // A null table is accepted and yields only the outer wrapper; otherwise rows are
            // written in their order in dt.Rows.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    xw.WriteStartElement("estimativa_custos");
                    // In every call below the attribute name equals the column name, whereas
                    // Carregar reads some values from differently named columns (vlr_frete,
                    // nr_perc_taxa_cartao, vlr_final_indiretos, vlr_desconto), so a table fed to
                    // Inserir and one returned by the select need not share all column names.
                    clsUtil.EscreverAtributo(xw, "cd_estimativa_custo", dt.Rows[i]["cd_estimativa_custo"]);
                    clsUtil.EscreverAtributo(xw, "cd_licitacao", dt.Rows[i]["cd_licitacao"]);
                    clsUtil.EscreverAtributo(xw, "cd_unidade_medida", dt.Rows[i]["cd_unidade_medida"]);
                    clsUtil.EscreverAtributo(xw, "ds_unidade_medida", dt.Rows[i]["ds_unidade_medida"]);
                    clsUtil.EscreverAtributo(xw, "nr_item", dt.Rows[i]["nr_item"]);
                    clsUtil.EscreverAtributo(xw, "nr_codigo_produto", dt.Rows[i]["nr_codigo_produto"]);
                    clsUtil.EscreverAtributo(xw, "cd_produto", dt.Rows[i]["cd_produto"]);
                    clsUtil.EscreverAtributo(xw, "cd_operacao_fiscal", dt.Rows[i]["cd_operacao_fiscal"]);
                    clsUtil.EscreverAtributo(xw, "cd_ncm", dt.Rows[i]["cd_ncm"]);
                    clsUtil.EscreverAtributo(xw, "nr_quantidade", dt.Rows[i]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xw, "ds_produto", dt.Rows[i]["ds_produto"]);
                    clsUtil.EscreverAtributo(xw, "cd_marca", dt.Rows[i]["cd_marca"]);
                    clsUtil.EscreverAtributo(xw, "ds_marca", dt.Rows[i]["ds_marca"]);
                    clsUtil.EscreverAtributo(xw, "nr_di", dt.Rows[i]["nr_di"]);
                    clsUtil.EscreverAtributo(xw, "vlr_custo", dt.Rows[i]["vlr_custo"]);
                    clsUtil.EscreverAtributo(xw, "nr_perc_icms_entrada", dt.Rows[i]["nr_perc_icms_entrada"]);
                    clsUtil.EscreverAtributo(xw, "vlr_icms_entrada", dt.Rows[i]["vlr_icms_entrada"]);
                    clsUtil.EscreverAtributo(xw, "nr_perc_ipi", dt.Rows[i]["nr_perc_ipi"]);
                    clsUtil.EscreverAtributo(xw, "vlr_ipi", dt.Rows[i]["vlr_ipi"]);
                    clsUtil.EscreverAtributo(xw, "vlr_total_custo_mais_ipi", dt.Rows[i]["vlr_total_custo_mais_ipi"]);
                    clsUtil.EscreverAtributo(xw, "nr_perc_iva", dt.Rows[i]["nr_perc_iva"]);
                    clsUtil.EscreverAtributo(xw, "vlr_iva", dt.Rows[i]["vlr_iva"]);
                    clsUtil.EscreverAtributo(xw, "vlr_soma", dt.Rows[i]["vlr_soma"]);
                    clsUtil.EscreverAtributo(xw, "nr_perc_icms_saida", dt.Rows[i]["nr_perc_icms_saida"]);
                    clsUtil.EscreverAtributo(xw, "vlr_icms_saida", dt.Rows[i]["vlr_icms_saida"]);
                    clsUtil.EscreverAtributo(xw, "vlr_icms_saida_menos_icms_entrada", dt.Rows[i]["vlr_icms_saida_menos_icms_entrada"]);
                    clsUtil.EscreverAtributo(xw, "vlr_custo_novo", dt.Rows[i]["vlr_custo_novo"]);
                    clsUtil.EscreverAtributo(xw, "nr_ii", dt.Rows[i]["nr_ii"]);
                    clsUtil.EscreverAtributo(xw, "nr_sobre_custo", dt.Rows[i]["nr_sobre_custo"]);
                    clsUtil.EscreverAtributo(xw, "vlr_compra", dt.Rows[i]["vlr_compra"]);
                    clsUtil.EscreverAtributo(xw, "vlr_total", dt.Rows[i]["vlr_total"]);
                    clsUtil.EscreverAtributo(xw, "nr_margem", dt.Rows[i]["nr_margem"]);
                    clsUtil.EscreverAtributo(xw, "vlr_perc_desconto", dt.Rows[i]["vlr_perc_desconto"]);
                    clsUtil.EscreverAtributo(xw, "vlr_preco_venda", dt.Rows[i]["vlr_preco_venda"]);
                    clsUtil.EscreverAtributo(xw, "vlr_diferenca", dt.Rows[i]["vlr_diferenca"]);
                    clsUtil.EscreverAtributo(xw, "vlr_total_unitario_desconto", dt.Rows[i]["vlr_total_unitario_desconto"]);
                    clsUtil.EscreverAtributo(xw, "vlr_frete_fob", dt.Rows[i]["vlr_frete_fob"]);
                    clsUtil.EscreverAtributo(xw, "vlr_despesa_acessorias", dt.Rows[i]["vlr_despesa_acessorias"]);
                    clsUtil.EscreverAtributo(xw, "vlr_frete_venda", dt.Rows[i]["vlr_frete_venda"]);
                    clsUtil.EscreverAtributo(xw, "vlr_anti_fraude", dt.Rows[i]["vlr_anti_fraude"]);
                    clsUtil.EscreverAtributo(xw, "vlr_conciliacao", dt.Rows[i]["vlr_conciliacao"]);
                    clsUtil.EscreverAtributo(xw, "vlr_meio_pagamento", dt.Rows[i]["vlr_meio_pagamento"]);
                    clsUtil.EscreverAtributo(xw, "vlr_perc_taxa_cartao", dt.Rows[i]["vlr_perc_taxa_cartao"]);
                    clsUtil.EscreverAtributo(xw, "nr_perc_comissao_vendedor", dt.Rows[i]["nr_perc_comissao_vendedor"]);
                    clsUtil.EscreverAtributo(xw, "nr_perc_imposto", dt.Rows[i]["nr_perc_imposto"]);
                    clsUtil.EscreverAtributo(xw, "nr_perc_comissao_parceiro", dt.Rows[i]["nr_perc_comissao_parceiro"]);
                    clsUtil.EscreverAtributo(xw, "vlr_lucro_liquido_unitario", dt.Rows[i]["vlr_lucro_liquido_unitario"]);
                    clsUtil.EscreverAtributo(xw, "vlr_total_item", dt.Rows[i]["vlr_total_item"]);
                    // Closes this row's estimativa_custos element; without it each following row
                    // would be nested inside the previous one.
                    xw.WriteEndElement();
                }
            }

            // These two closes pair with the two opening writes above, estimativa_custo first and
            // xml last, so the document is well formed.
            xw.WriteEndElement();
            xw.WriteEndElement();
            // Close pushes everything the writer still holds into the StringWriter, so the string
            // read on the next line is complete.
            xw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Copies one DataRow, such as a row returned by CarregarCusteio, into the fields,
        /// converting each column with the base-class helper for its type. The order of the
        /// assignments does not matter, as each reads a different column into a different field. It
        /// is virtual, so a subclass can read further columns or replace the mapping.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            v_cd_estimativa_custo = CarregaDataRowInt(dr, "cd_estimativa_custo");
            v_cd_licitacao = CarregaDataRowInt(dr, "cd_licitacao");
            v_nr_item = CarregaDataRowInt(dr, "nr_item");
            v_cd_unidade_medida = CarregaDataRowInt(dr, "cd_unidade_medida");
            v_ds_unidade_medida = CarregaDataRowString(dr, "ds_unidade_medida");
            v_cd_operacao_fiscal = CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");
            v_nr_quantidade = CarregaDataRowInt(dr, "nr_quantidade");
            // nr_di is read as an int and stored as the text of that int, e.g. 1234 becomes
            // "1234".
            v_nr_di = CarregaDataRowInt(dr, "nr_di").ToString();
            v_vlr_custo = CarregaDataRowDecimal(dr, "vlr_custo");
            v_nr_perc_icms_entrada = CarregaDataRowDecimal(dr, "nr_perc_icms_entrada");
            v_vlr_icms_entrada = CarregaDataRowDecimal(dr, "vlr_icms_entrada");
            v_nr_perc_ipi = CarregaDataRowDecimal(dr, "nr_perc_ipi");
            v_vlr_ipi = CarregaDataRowDecimal(dr, "vlr_ipi");
            v_vlr_total_custo_mais_ipi = CarregaDataRowDecimal(dr, "vlr_total_custo_mais_ipi");
            v_nr_perc_iva = CarregaDataRowDecimal(dr, "nr_perc_iva");
            v_vlr_iva = CarregaDataRowDecimal(dr, "vlr_iva");
            v_vlr_soma = CarregaDataRowDecimal(dr, "vlr_soma");
            v_nr_perc_icms_saida = CarregaDataRowDecimal(dr, "nr_perc_icms_saida");
            v_vlr_icms_saida = CarregaDataRowDecimal(dr, "vlr_icms_saida");
            v_vlr_icms_saida_menos_icms_entrada = CarregaDataRowDecimal(dr, "vlr_icms_saida_menos_icms_entrada");
            v_vlr_custo_novo = CarregaDataRowDecimal(dr, "vlr_custo_novo");
            v_nr_ii = CarregaDataRowDecimal(dr, "nr_ii");
            v_vlr_frete_fob = CarregaDataRowDecimal(dr, "vlr_frete_fob");
            v_vlr_despesa_acessorias = CarregaDataRowDecimal(dr, "vlr_despesa_acessorias");
            v_nr_sobre_custo = CarregaDataRowDecimal(dr, "nr_sobre_custo");
            v_nr_margem = CarregaDataRowDecimal(dr, "nr_margem");
            v_vlr_preco_venda = CarregaDataRowDecimal(dr, "vlr_preco_venda");
            // FreteVenda comes from the column vlr_frete, not vlr_frete_venda, which is the name
            // GerarXmlCusteio writes.
            v_vlr_frete_venda = CarregaDataRowDecimal(dr, "vlr_frete");
            v_vlr_anti_fraude = CarregaDataRowDecimal(dr, "vlr_anti_fraude");
            v_vlr_conciliacao = CarregaDataRowDecimal(dr, "vlr_conciliacao");
            v_vlr_meio_pagamento = CarregaDataRowDecimal(dr, "vlr_meio_pagamento");
            // The column here carries the nr_ prefix while the field and the XML attribute carry
            // vlr_; both hold the value exposed as PercTaxaCartao.
            v_vlr_perc_taxa_cartao = CarregaDataRowDecimal(dr, "nr_perc_taxa_cartao");
            // LucroLiquidoUnitario is filled from the vlr_final_indiretos column.
            v_vlr_lucro_liquido_unitario = CarregaDataRowDecimal(dr, "vlr_final_indiretos");
            // The value exposed as Desconto is read from vlr_desconto, while the XML attribute for
            // it is vlr_perc_desconto.
            v_vlr_perc_desconto = CarregaDataRowDecimal(dr, "vlr_desconto");
            v_vlr_total_item = CarregaDataRowDecimal(dr, "vlr_total_item");
        }

        /// <summary>
        /// Runs the paged select for one bid and returns only the first table of the result; if the
        /// procedure returns no table, Tables[0] throws. pageSize, pageNumber and strSortExpression
        /// are handed on unchanged, so whether pages count from zero or one and which sort texts
        /// are accepted is decided by the procedure.
        /// </summary>
        public DataTable CarregarCusteio(int cdLicitacao,
            int pageSize,
            int pageNumber,
            string strSortExpression)
        {
            // The four arguments reach MinValueToNull in the order listed, and that order must
            // match what the paged select procedure expects.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_custo_estimativa_seleciona_paginada,
                                                  MinValueToNull(cdLicitacao,
                                                                 pageSize,
                                                                 pageNumber,
                                                                 strSortExpression)).Tables[0];
        }


        /// <summary>
        /// Deletes by a single cost-estimate code, unlike Inserir and Alterar, which take whole
        /// tables; the user code is passed as the second value.
        /// </summary>
        public void Excluir(int codigoEstimativaCusto,
                    int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
                                                      MinValueToNull(codigoEstimativaCusto,
                                                                 codigoUsuario));
        }

        /// <summary>
        /// Returns the first table produced by the ICMS lookup procedure for one product code; it
        /// is virtual, so a subclass can replace the lookup.
        /// </summary>
        public virtual DataTable PesquisarIcmsDosProdutos(int codigoProduto)
        {
            // As in CarregarCusteio, a result without any table makes Tables[0] throw rather than
            // return an empty table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_icms_produto_seleciona,
                                                MinValueToNull(codigoProduto)).Tables[0];
        }
    }
}
