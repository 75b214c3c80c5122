/*
 * Loads, saves, searches and deletes formulation records through stored procedures, keeping one
 * formulation's header fields, ingredient rows and olfactory-description rows in memory. Inserir
 * and Alterar send a single XML string, built by GerarXml from the current fields and both tables,
 * together with the user code. The two Carregar overloads go the other way: they fill the fields
 * from the first result table and keep the second result table as the ingredient list.
 * Int32.MinValue and Decimal.MinValue mark numeric fields that have no value, from the constructor
 * on, and DBNull columns are turned back into them on load.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Each instance holds the state of one formulation, so a Carregar followed by Alterar sends
    /// the loaded values back unless a caller changes them in between. The connection string
    /// v_connectionstring and MinValueToNull come from the base class.
    /// </summary>
    public class clsFormulacao : clsBase, IclsFormulacao
    {


        #region Variaveis da Formulacao

        /// <summary>
        /// Formulation id. It stays Int32.MinValue until Carregar(int), Carregar(string) or the ID
        /// setter assigns it, and GerarXml sends it as cd_formulacao for both insert and update.
        /// </summary>
        private int v_cd_formula;
        private string v_nr_codigo_formula;
        private string v_ds_formula;
        private int v_cd_projeto_solicitacao;        
        private int v_cd_descricao_olfativa;
        private decimal v_vlr_custo;
        private int v_cd_cliente;
        private decimal v_nr_qtde_desejada_gramas;
        private decimal v_nr_total_desejado;
        private bool v_fg_finalizado;
        /// <summary>
        /// GerarXml reads the columns cd_ingrediente, cd_materia_prima, nr_qtde_gramas,
        /// vlr_formula_perc, vlr_custo_total, cd_materia_prima_diluicao and nr_perc_diluicao by
        /// name. Any table assigned through Ingredientes must have all of them, or the DataRow
        /// indexer throws.
        /// </summary>
        private DataTable v_dt_ingredientes;
        private string v_ds_descricao_olfativa;
        private string v_ds_cliente;
        private string v_ds_projeto;
        private decimal v_vlr_markup;
        private decimal v_vlr_desenv;
        private decimal v_vlr_final;
        private int v_cd_categoria_produto;
        private string v_ds_categoria_produto;
        private string v_ds_codigo_produto_criado;
        /// <summary>
        /// Exposed as CodigoSubCategoria, loaded from cd_benchmark and written back under the same
        /// attribute name.
        /// </summary>
        private int v_cd_benchmark;
        private string v_ds_benchmark;
        /// <summary>
        /// Holds one row per olfactory description. Only Carregar(int) fills it, from the third
        /// result table. The setter can make it null, which is why GerarXml checks for null before
        /// looping.
        /// </summary>
        protected DataTable v_dt_descricao_olfativa;

        /// <summary>
        /// Only the set-only CodigoPrefixo writes this field. Neither Carregar overload loads it,
        /// so it keeps whatever was last assigned and is sent as ds_prefixo.
        /// </summary>
        private string v_ds_prefixo;
        decimal v_vlr_preco_minimo;
        decimal v_vlr_markup_minimo;

        public clsFormulacao()
        {
            // MinValue is the marker for "no value" in every numeric field. Carregar maps DBNull
            // columns to the same marker, so a loaded null and a never-set field look the same.
            v_cd_formula = Int32.MinValue;
            v_nr_codigo_formula = String.Empty;
            v_ds_formula = String.Empty;
            v_cd_projeto_solicitacao = Int32.MinValue;            
            v_cd_descricao_olfativa = Int32.MinValue;
            v_vlr_custo = Decimal.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_nr_qtde_desejada_gramas = Decimal.MinValue;
            v_nr_total_desejado = Decimal.MinValue;
            v_fg_finalizado = false;
            // Both tables start empty rather than null, so GerarXml on a new instance writes zero
            // ingredient and description elements instead of failing.
            v_dt_ingredientes = new DataTable();
            v_ds_descricao_olfativa = String.Empty;
            v_ds_cliente = String.Empty;
            v_ds_projeto = String.Empty;
            v_vlr_markup = Decimal.MinValue;
            v_vlr_desenv = Decimal.MinValue;
            v_vlr_final = Decimal.MinValue;
            v_cd_categoria_produto = Int32.MinValue;
            v_ds_categoria_produto = String.Empty;
            v_ds_codigo_produto_criado = String.Empty;
            v_cd_benchmark = Int32.MinValue;
            v_ds_benchmark = String.Empty;
            v_dt_descricao_olfativa = new DataTable();

            v_ds_prefixo = String.Empty;
            v_vlr_markup_minimo = Decimal.MinValue;
            v_vlr_preco_minimo = Decimal.MinValue;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade ID, responsável pelo controle do valor get e set para atribuição ao

        /// Campo ID, referente ao código da formulação.
        /// </summary>
        public int ID
        {
            get { return this.v_cd_formula; }
            set { this.v_cd_formula = value; }
        }

        /// <summary>
        /// Propriedade que controla a atribuição e as requisições do campo do Codigo.
        /// </summary>
        public string CodigoFormula
        {
            get { return this.v_nr_codigo_formula; }
            set { this.v_nr_codigo_formula = value; }
        }

        /// <summary>
        /// Método que controla a atribuição/captura do Campo Descrição da Formula.
        /// </summary>
        public string Descricao
        {
            get { return this.v_ds_formula; }
            set { this.v_ds_formula = value; }
        }

        /// <summary>
        /// Método para get e set do Campo Id Projeto Solicitação.
        /// </summary>
        public int CodigoProjeto
        {
            get { return this.v_cd_projeto_solicitacao; }
            set { this.v_cd_projeto_solicitacao = value; }
        }

        /// <summary>
        /// Método para get e set no campo Id da Descrição Olfativa.
        /// </summary>
        public int CodigoDescricaoOlfativa
        {
            get { return this.v_cd_descricao_olfativa; }
            set { this.v_cd_descricao_olfativa = value; }
        }

        /// <summary>
        /// Método para pegar o campo Descrição da Descrição Olfativa.
        /// </summary>
        public string DescricaoOlfativa
        {
            get { return this.v_ds_descricao_olfativa; }
        }

        /// <summary>
        /// Método para pegar o código do produto criado.
        /// </summary>
        public string CodigoProdutoCriado
        {
            get { return this.v_ds_codigo_produto_criado; }
        }

        

        /// <summary>
        /// Método para get e set no campo Custo.
        /// </summary>
        public decimal Custo
        {
            get { return this.v_vlr_custo; }
            set { this.v_vlr_custo = value; }
        }

        /// <summary>
        /// Método para get e set no campo Codigo do Cliente.
        /// </summary>
        public int CodigoCliente
        {
            get { return this.v_cd_cliente; }
            set { this.v_cd_cliente = value; }
        }

        /// <summary>
        /// Método get e set para quantidade desejada em gramas.
        /// </summary>
        public decimal QuantidadeDesejadaGramas
        {
            get { return this.v_nr_qtde_desejada_gramas; }
            set { this.v_nr_qtde_desejada_gramas = value; }
        }

        /// <summary>
        /// Método get e set pra total desejado.
        /// </summary>
        public decimal TotalDesejado
        {
            get { return this.v_nr_total_desejado; }
            set { this.v_nr_total_desejado = value; }
        }

        /// <summary>
        /// Método get e set para o campo Finalizado.
        /// </summary>
        public bool Finalizado
        {
            get { return this.v_fg_finalizado; }
            set { this.v_fg_finalizado = value; }
        }

        /// <summary>
        /// Método get e set para o relacionamento dos ingredientes.
        /// </summary>
        public DataTable Ingredientes
        {
            get { return this.v_dt_ingredientes; }
            set { this.v_dt_ingredientes = value; }
        }

        /// <summary>
        /// Método para pegar o campo Cliente.
        /// </summary>
        public string Cliente
        {
            get { return this.v_ds_cliente; }
        }

        /// <summary>
        /// Método para pegar o campo Projeto Solicitação.
        /// </summary>
        public string Projeto
        {
            get { return this.v_ds_projeto; }
        }

        /// <summary>
        /// Método que controla as propriedades get e set do campo Markup
        /// </summary>
        public decimal Markup
        {
            get { return this.v_vlr_markup; }
            set { this.v_vlr_markup = value; }
        }

        /// <summary>
        /// Método que controla as propriedades get e set do campo Valor do Desenvolvimento
        /// </summary>
        public decimal ValorDesenvolvimento
        {
            get { return this.v_vlr_desenv; }
            set { this.v_vlr_desenv = value; }
        }

        /// <summary>
        /// Método que controla as propriedades get e set do campo Valor Final
        /// </summary>
        public decimal ValorFinal
        {
            get { return this.v_vlr_final; }
            set { this.v_vlr_final = value; }
        }

        /// <summary>
        /// Método para get e set no campo Codigo da Categoria .
        /// </summary>
        public int CodigoCategoria
        {
            get { return this.v_cd_categoria_produto; }
            set { this.v_cd_categoria_produto = value; }
        }

        /// <summary>
        /// Método para get da Descrição da Categoria
        /// </summary>
        public string DescricaoCategoria
        {
            get { return this.v_ds_categoria_produto; }
        }
        /// <summary>
        /// Método para get e set no campo Codigo da Sub-Categoria.
        /// </summary>
        public int CodigoSubCategoria
        {
            // Despite the sub-category name, this property reads and writes the benchmark field,
            // and its description comes from ds_benchmark.
            get { return this.v_cd_benchmark; }
            set { this.v_cd_benchmark = value; }

        }

        /// <summary>
        /// Método para get da Descrição da Sub-Categoria
        /// </summary>
        public string DescricaoSubCategoria
        {
            get { return this.v_ds_benchmark; }
        }

        /// <summary>
        /// Método get e set para o DtDescricao Olfativa
        /// </summary>
        public DataTable DtDescricaoOlfativa
        {
            get { return this.v_dt_descricao_olfativa; }
            set { this.v_dt_descricao_olfativa = value; }
        }

        /// <summary>
        /// Método set para Código do prefixo
        /// </summary>
        public string CodigoPrefixo
        {
            // There is no getter, so the prefix can only be read back through the ds_prefixo
            // attribute of the generated XML.
            set { this.v_ds_prefixo = value; }
        }

        /// <summary>
        /// Only Carregar(int) loads this from vlr_markup_minimo. Carregar(string) leaves it
        /// unchanged.
        /// </summary>
        public decimal MarkupMinimo
        {
            get { return this.v_vlr_markup_minimo; }
            set { this.v_vlr_markup_minimo = value; }
        }

        /// <summary>
        /// Loaded by Carregar(int) from vlr_preco_minimo and written back under that attribute.
        /// </summary>
        public decimal PrecoMinimo
        {
            get { return this.v_vlr_preco_minimo; }
            set { this.v_vlr_preco_minimo = value; }
        }

        #endregion

        #region Procedures

        /// <summary>
        /// Stored procedure names. Insert and update receive the XML from GerarXml, the two select
        /// procedures take the ten-value and fifteen-value filter arrays built below, and each
        /// delete takes two ids.
        /// </summary>
        private const string c_pr_inclui = "pr_ingrediente_formulacao_inclui";
        private const string c_pr_altera = "pr_ingrediente_formulacao_altera";
        private const string c_pr_seleciona = "pr_ingrediente_formulacao_seleciona";
        private const string c_pr_seleciona_paginada = "pr_ingrediente_formulacao_seleciona_paginada";
        private const string c_pr_exclui = "pr_ingrediente_formulacao_exclui";
        private const string c_pr_exclui_materia_prima = "pr_ingrediente_formulacao_exclui_materia_prima";

        #endregion

        /// <summary>
        /// Método que controla a inserção da Formulação.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            // The XML is rebuilt from the current fields on every call, so any property set before
            // Inserir is included.
            string xml = GerarXml();

            object[] parametros = {
                                       xml,
                                       codigoUsuario                                       
                                  };

            // The object array holds the XML and the user code in that order; the array order is
            // the order the procedure receives them.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(parametros));
            // The new id is read from the first row of the first result table. If the procedure
            // returns no rows, this indexer throws instead of returning a value.
            return Convert.ToInt32(ds.Tables[0].Rows[0]["cd_formulacao"]);
        }

        /// <summary>
        /// Método que controla a alteração da Formulação.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            // This uses the same XML shape as Inserir; cd_formulacao inside it carries
            // v_cd_formula, so an instance that was never loaded or given an ID sends
            // Int32.MinValue there.
            string xml = GerarXml();

            object[] parametros = {
                                       xml,
                                       codigoUsuario
                                  };

            // Nothing is returned; any result set the procedure produces is discarded by
            // ExecuteNonQuery.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(parametros));
        }

        /// <summary>
        /// Método para gerar o XML que será passado por parametrô no inserir, alterar.
        /// </summary>
        private string GerarXml()
        {
            // The XmlTextWriter writes into this StringWriter, which is read after the writer is
            // closed.
            StringWriter stw = new StringWriter();
            XmlWriter x = new XmlTextWriter(stw);

            // The resulting shape is xml > dados_formulacao > one dado_formulacao element,
            // followed by the dado_ingrediente and Descricao elements as siblings of
            // dado_formulacao inside dados_formulacao.
            x.WriteStartElement("xml");

            // Dados da Formulação.
            x.WriteStartElement("dados_formulacao");
            // Every header field becomes an attribute on this single element. The boolean is sent
            // as 0 or 1 through Convert.ToInt32.
            x.WriteStartElement("dado_formulacao");
            clsUtil.EscreverAtributo(x, "cd_formulacao", v_cd_formula);
            clsUtil.EscreverAtributo(x, "nr_codigo_formula", v_nr_codigo_formula);
            clsUtil.EscreverAtributo(x, "ds_formula", v_ds_formula);
            clsUtil.EscreverAtributo(x, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(x, "cd_descricao_olfativa", v_cd_descricao_olfativa);
            clsUtil.EscreverAtributo(x, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(x, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(x, "nr_qtde_desejada_gramas", v_nr_qtde_desejada_gramas);
            clsUtil.EscreverAtributo(x, "nr_total_desejado", v_nr_total_desejado);
            clsUtil.EscreverAtributo(x, "fg_finalizado", Convert.ToInt32(v_fg_finalizado));
            clsUtil.EscreverAtributo(x, "cd_categoria_produto", v_cd_categoria_produto);
            clsUtil.EscreverAtributo(x, "cd_benchmark", v_cd_benchmark);
            clsUtil.EscreverAtributo(x, "ds_prefixo", v_ds_prefixo);
            clsUtil.EscreverAtributo(x, "vlr_markup_minimo", v_vlr_markup_minimo);
            clsUtil.EscreverAtributo(x, "vlr_markup", v_vlr_markup);
            // The names differ between the XML and the fields here: ValorFinal goes out as
            // vlr_preco_venda and ValorDesenvolvimento as vlr_preco_custo, while Carregar reads
            // them back from vlr_final and vlr_desenv.
            clsUtil.EscreverAtributo(x, "vlr_preco_venda", v_vlr_final);
            clsUtil.EscreverAtributo(x, "vlr_preco_custo", v_vlr_desenv);
            clsUtil.EscreverAtributo(x, "vlr_preco_minimo", v_vlr_preco_minimo);
            
            
            // This closes only dado_formulacao. The ingredient elements written next therefore
            // land inside dados_formulacao.
            x.WriteEndElement();


            // Dados dos Ingredientes.
            for (int i = 0; i < v_dt_ingredientes.Rows.Count; i++)
            {
                x.WriteStartElement("dado_ingrediente");
                // A DBNull id in either column is turned into Int32.MinValue, so rows that have no
                // ingredient or raw-material id yet still produce an element.
                clsUtil.EscreverAtributo(x, "cd_ingrediente", v_dt_ingredientes.Rows[i]["cd_ingrediente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(v_dt_ingredientes.Rows[i]["cd_ingrediente"]));
                clsUtil.EscreverAtributo(x, "cd_materia_prima", v_dt_ingredientes.Rows[i]["cd_materia_prima"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(v_dt_ingredientes.Rows[i]["cd_materia_prima"]));
                // These three columns have no DBNull guard, and Convert.ToDecimal throws on
                // DBNull. Carregar replaces null percentages with 0 for that reason, but the gram
                // and cost columns must already hold values.
                clsUtil.EscreverAtributo(x, "nr_qtde_gramas", Convert.ToDecimal(v_dt_ingredientes.Rows[i]["nr_qtde_gramas"]));
                clsUtil.EscreverAtributo(x, "vlr_formula_perc", Convert.ToDecimal(v_dt_ingredientes.Rows[i]["vlr_formula_perc"]));
                clsUtil.EscreverAtributo(x, "vlr_custo_total", Convert.ToDecimal(v_dt_ingredientes.Rows[i]["vlr_custo_total"]));
                // The dilution pair is written only when the dilution raw-material column is
                // neither DBNull nor an empty string. For example, a row with
                // cd_materia_prima_diluicao 7 and nr_perc_diluicao 10 gets both attributes, while
                // a row with DBNull there gets neither.
                if (!(v_dt_ingredientes.Rows[i]["cd_materia_prima_diluicao"] == DBNull.Value || v_dt_ingredientes.Rows[i]["cd_materia_prima_diluicao"].Equals(String.Empty)))
                {
                    clsUtil.EscreverAtributo(x, "cd_materia_prima_diluicao", Convert.ToInt32(v_dt_ingredientes.Rows[i]["cd_materia_prima_diluicao"]));
                    // Once a dilution id is present, the percentage must be convertible, or
                    // Convert.ToDecimal throws.
                    clsUtil.EscreverAtributo(x, "nr_perc_diluicao", Convert.ToDecimal(v_dt_ingredientes.Rows[i]["nr_perc_diluicao"]));
                }
                x.WriteEndElement();
            }

            // The null check protects against the DtDescricaoOlfativa setter. An empty table
            // simply writes no Descricao elements.
            if (v_dt_descricao_olfativa != null)
            {
                for (int i = 0; i < v_dt_descricao_olfativa.Rows.Count; i++)
                {
                    x.WriteStartElement("Descricao");
                    // The column value is passed as an object without conversion or a DBNull
                    // check, unlike the ingredient ids above.
                    clsUtil.EscreverAtributo(x, "cd_descricao_olfativa", v_dt_descricao_olfativa.Rows[i]["cd_descricao_olfativa"]);
                    x.WriteEndElement();
                }
            }

            // The first WriteEndElement closes dados_formulacao and the second closes the root
            // element.
            x.WriteEndElement();
            x.WriteEndElement(); // XML

            // Close flushes the writer, so the StringWriter holds the complete text before
            // ToString reads it.
            x.Close();

            return stw.ToString();
        }

        /// <summary>
        /// Método que controla a exclusão da Formulação.
        /// </summary>
        public void Excluir(int codigoFormula, int codigoUsuario)
        {
            // The formulation id and the user code are passed in that order.
            object[] parametros = { codigoFormula, codigoUsuario };
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(parametros));

        }

        /// <summary>
        /// Método que traz a tabela de pesquisa independe do tipo da solicitação.
        /// </summary>
        public DataTable Pesquisar(int IDFormula, string CodigoFormula, string DescricaoFormula, string Projeto, int ProjetoPendente, int CodigoDescOlfativa, decimal Custo, decimal CustoAte, int CodigoCliente, int Finalizados)
        {
            // The array order is the positional contract of c_pr_seleciona. Both Carregar
            // overloads build ten-slot arrays that follow it, with the id in the first slot and
            // the formula code in the second.
            object[] parametros = { IDFormula, CodigoFormula, DescricaoFormula, Projeto, ProjetoPendente, CodigoDescOlfativa, Custo, CustoAte, CodigoCliente, Finalizados };
            // Only the first result table is returned, even if the procedure produces more.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(parametros)).Tables[0];
        }

        /// <summary>
        /// Método que traz de forma paginada a tabela de pesquisa independe do tipo da solicitação.
        /// </summary>
        public DataSet Pesquisar(string CodigoFormula, string DescricaoFormula, int CodigoProjetoSolicitacao, string DescricaoProjetoSolicitacaoBriefing, int ProjetoPendente, int CodigoDescOlfativa, decimal Custo, decimal CustoAte, int CodigoCliente, int Finalizados, int pageSize, int pageNumber, string strSortExpression, int CodigoCategoria, int SubCategoria)
        {
            // The array places pageNumber before pageSize, which is the reverse of the method's
            // parameter order; the array order is what reaches the procedure, followed by the sort
            // expression, category and sub-category.
            object[] parametros = { CodigoFormula, DescricaoFormula, CodigoProjetoSolicitacao, DescricaoProjetoSolicitacaoBriefing, ProjetoPendente, CodigoDescOlfativa, Custo, CustoAte, CodigoCliente, Finalizados, pageNumber, pageSize, strSortExpression, CodigoCategoria, SubCategoria };
            // The whole DataSet is returned, so callers choose which result tables to read.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(parametros));
        }

        /// <summary>
        /// Metodo para carregar pelo codigo da formulacao
        /// </summary>
        /// <param name="codigoFormula">codigo para pesquisar</param>
        public void Carregar(string codigoFormula)
        {
            // The code goes in the second of the ten positions, matching CodigoFormula in
            // Pesquisar, and every other filter is null.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new Object[] { null, codigoFormula, null, null, null, null, null, null, null, null }));

            // The procedure must return at least one row in the first table and a second table;
            // otherwise indexing Rows[0] or Tables[1] throws.
            this.v_cd_formula = ds.Tables[0].Rows[0]["cd_formulacao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_formulacao"].ToString());
            // The formula code comes from the argument rather than from the result row.
            this.v_nr_codigo_formula = codigoFormula;
            this.v_ds_formula = ds.Tables[0].Rows[0]["ds_formula"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_formula"].ToString();
            this.v_cd_projeto_solicitacao = ds.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"].ToString());
            this.v_vlr_custo = ds.Tables[0].Rows[0]["vlr_custo"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo"].ToString());
            this.v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"].ToString());
            this.v_nr_qtde_desejada_gramas = ds.Tables[0].Rows[0]["nr_qtde_desejada_gramas"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_qtde_desejada_gramas"].ToString());
            this.v_nr_total_desejado = ds.Tables[0].Rows[0]["nr_total_desejado"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_total_desejado"].ToString());
            // This column has no DBNull guard, so Convert.ToBoolean throws if it is null.
            this.v_fg_finalizado = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]);
            this.v_ds_cliente = ds.Tables[0].Rows[0]["ds_cliente"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_cliente"].ToString();
            this.v_ds_projeto = ds.Tables[0].Rows[0]["ds_projeto"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_projeto"].ToString();
            this.v_vlr_markup = ds.Tables[0].Rows[0]["vlr_markup"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_markup"].ToString());
            this.v_vlr_desenv = ds.Tables[0].Rows[0]["vlr_desenv"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_desenv"].ToString());
            // Unlike Carregar(int), this overload does not load the category, benchmark,
            // created-product code, minimum price, minimum markup or description table; those
            // fields keep their previous values.
            this.v_vlr_final = ds.Tables[0].Rows[0]["vlr_final"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_final"].ToString());

            // Null percentages become 0 so that GerarXml, which converts this column with
            // Convert.ToDecimal, can serialize the rows later.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                dr["vlr_formula_perc"] = dr["vlr_formula_perc"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["vlr_formula_perc"]);
            }

            // The field takes the result table itself, so edits made through Ingredientes change
            // the rows that GerarXml will send.
            this.v_dt_ingredientes = ds.Tables[1];
            // The ingredient table stays referenced by the field after its DataSet is disposed.
            ds.Dispose();
        }

        /// <summary>
        /// Metodo para carregar pelo Id da formulacao
        /// </summary>
        /// <param name="codigoFormula">Codigo para pesquisar</param>
        public void Carregar(int codigoFormula)
        {
            // The id goes in the first of the ten positions, matching IDFormula in Pesquisar.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new Object[] { codigoFormula, null, null, null, null, null, null, null, null, null }));

            // The id comes from the argument, and the code is read from the row, the reverse of
            // Carregar(string).
            this.v_cd_formula = codigoFormula;
            this.v_nr_codigo_formula = ds.Tables[0].Rows[0]["nr_codigo_formula"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_formula"].ToString();
            this.v_ds_formula = ds.Tables[0].Rows[0]["ds_formula"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_formula"].ToString();
            this.v_cd_projeto_solicitacao = ds.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"].ToString());
            this.v_vlr_custo = ds.Tables[0].Rows[0]["vlr_custo"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo"].ToString());
            this.v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"].ToString());
            this.v_nr_qtde_desejada_gramas = ds.Tables[0].Rows[0]["nr_qtde_desejada_gramas"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_qtde_desejada_gramas"].ToString());
            this.v_nr_total_desejado = ds.Tables[0].Rows[0]["nr_total_desejado"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_total_desejado"].ToString());
            // As in the other overload, a null fg_finalizado makes Convert.ToBoolean throw.
            this.v_fg_finalizado = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]);
            this.v_ds_cliente = ds.Tables[0].Rows[0]["ds_cliente"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_cliente"].ToString();
            this.v_ds_projeto = ds.Tables[0].Rows[0]["ds_projeto"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_projeto"].ToString();
            this.v_vlr_markup = ds.Tables[0].Rows[0]["vlr_markup"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_markup"].ToString());
            this.v_vlr_desenv = ds.Tables[0].Rows[0]["vlr_desenv"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_desenv"].ToString());
            this.v_vlr_final = ds.Tables[0].Rows[0]["vlr_final"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_final"].ToString());
            this.v_cd_categoria_produto = ds.Tables[0].Rows[0]["cd_categoria_produto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_categoria_produto"].ToString());
            this.v_ds_categoria_produto = ds.Tables[0].Rows[0]["ds_categoria_produto"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_categoria_produto"].ToString();
            this.v_ds_codigo_produto_criado = ds.Tables[0].Rows[0]["ds_codigo_produto_criado"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_codigo_produto_criado"].ToString();
            this.v_ds_benchmark = ds.Tables[0].Rows[0]["ds_benchmark"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_benchmark"].ToString();
            this.v_cd_benchmark = ds.Tables[0].Rows[0]["cd_benchmark"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_benchmark"].ToString());
            // A third result table is required here; if the procedure returns fewer, Tables[2]
            // throws.
            this.v_dt_descricao_olfativa = ds.Tables[2];
            this.v_vlr_preco_minimo = ds.Tables[0].Rows[0]["vlr_preco_minimo"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_preco_minimo"].ToString());
            this.v_vlr_markup_minimo = ds.Tables[0].Rows[0]["vlr_markup_minimo"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_markup_minimo"].ToString());

            // This normalizes null percentages to 0 for GerarXml, the same way as the other
            // overload.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                dr["vlr_formula_perc"] = dr["vlr_formula_perc"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["vlr_formula_perc"]);
            }

            this.v_dt_ingredientes = ds.Tables[1];
            ds.Dispose();
        }

        /// <summary>
        /// Metodo para exclluir ingredientes a partir do codigo da formulacao e do ingrediente
        /// </summary>
        /// <param name="codigoFormulacao">codigo da formulacao</param>
        /// <param name="codigoMateriaPrima">codigo do ingrediente</param>
        public void ExcluirIngrediente(int codigoFormulacao, int codigoMateriaPrima)
        {
            // The formulation id and the raw-material id are passed in that order to the
            // raw-material delete procedure.
            object[] parametros = { 
                                      codigoFormulacao,
                                      codigoMateriaPrima
                                  };
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui_materia_prima, MinValueToNull(parametros));
        }
    }
}
