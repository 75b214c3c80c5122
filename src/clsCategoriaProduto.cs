/*
 * Manages a product category (markups, order, marketplace category codes, intermediary flag, lot
 * prefix and a commission table) through insert, update, delete, search and load calls to stored
 * procedures. The insert and update procedure names live in protected fields set by the
 * constructor, which the Usinagem subclass overwrites; the delete and select names are constants.
 * Unset values use MinValue sentinels, Carregar turns NULL columns into them, and the write paths
 * pass parameters through clsBase.MinValueToNull. Alterar is the only method that sends the
 * commission table, as an XML string built from its rows.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.Negocio.Interfaces;
using lormero.Negocio;

namespace lormero.Negocio
{
    public class clsCategoriaProduto: clsBase, IclsCategoriaProduto
    {
        private int v_cd_categoria_produto;
        private string v_ds_categoria_produto;
        private decimal v_vlr_markup_inicial;
        private decimal v_vlr_markup_minimo;
        private int v_nr_ordem;
        private DataTable v_dtComissao;
        /// <summary>
        /// Marketplace category codes. The constructor does not set them, so they are null until
        /// assigned or loaded; Carregar turns NULL into an empty string.
        /// </summary>
        private string v_cd_categoria_mercado_livre;
        private string v_cd_categoria_jetcommerce;
        /// <summary>
        /// Intermediary flag, exposed as ConsideraItermediario. Carregar reads it only when the
        /// result has a fg_intermediario column.
        /// </summary>
        protected bool v_fg_intermediario;
        private string v_ds_prefixo_lote;

        /// <summary>
        /// The delete and select procedure names are fixed, unlike the insert and update names
        /// below.
        /// </summary>
        private const string c_pr_exclui = "pr_categoria_produto_exclui";
        private const string c_pr_seleciona = "pr_categoria_produto_seleciona";
        private const string c_pr_seleciona_paginada = "pr_categoria_produto_seleciona_paginada";

        /// <summary>
        /// Set in the constructor. A subclass constructor runs after this one and can overwrite
        /// them.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_executivo_seleciona;
        
        /// <summary>
        /// Código do Categoria de Produto
        /// </summary>
        public int Codigo
        {
            get { return this.v_cd_categoria_produto; }
            set { this.v_cd_categoria_produto = value; }
        }

        /// <summary>
        /// Descrição do Categoria de Produto
        /// </summary>
        public string Descricao
        {
            get { return this.v_ds_categoria_produto; }
            set { this.v_ds_categoria_produto = value; }
        }

        /// <summary>
        /// Porcentagem de Markup inicial do Categoria de Produto
        /// </summary>
        public decimal Markup
        {
            get { return this.v_vlr_markup_inicial; }
            set { this.v_vlr_markup_inicial = value; }
        }

        /// <summary>
        /// Porcentagem de Markup minimo do Categoria de Produto
        /// </summary>
        public decimal MarkupMinimo
        {
            get { return this.v_vlr_markup_minimo; }
            set { this.v_vlr_markup_minimo = value; }
        }

        /// <summary>
        /// Ordem do Categoria de Produto
        /// </summary>
        public int Ordem
        {
            get { return this.v_nr_ordem; }
            set { this.v_nr_ordem = value; }
        }

        /// <summary>
        /// Numbers start at their MinValue sentinels and the commission table starts empty, so
        /// Alterar sends an empty commission string until rows are added.
        /// </summary>
        public clsCategoriaProduto()
        {
            c_pr_inclui = "pr_categoria_produto_inclui";
            c_pr_altera = "pr_categoria_produto_altera";
            c_pr_executivo_seleciona = "pr_categoria_produto_executivo_seleciona";
            this.v_cd_categoria_produto = int.MinValue;
            this.v_ds_categoria_produto = string.Empty;
            this.v_vlr_markup_inicial = decimal.MinValue;
            this.v_vlr_markup_minimo = decimal.MinValue;
            this.v_nr_ordem = int.MinValue;
            this.v_dtComissao = new DataTable();
        }

        /// <summary>
        /// [35650] Tabela com a lista de perc. de comissão ao gerente do mercado e executivo
        /// </summary>
        public DataTable dtComissao
        {
            get { return this.v_dtComissao; }
            set { this.v_dtComissao = value; }
        }

        /// <summary>
        /// Inserir Categoria de Produto
        /// </summary>
        public int Inserir(int codigoUsuario)
        {            
            // The arguments are positional, so their order must match the insert procedure's:
            // description, both markups, order, user, codigoCategoriaMercadoLivre, intermediary
            // flag, lot prefix. codigoCategoriaJet and the commission table are not sent. The
            // first column of the first returned row is converted to int, and a null result
            // becomes 0.
            return Convert.ToInt32(
                SqlHelper.ExecuteScalar(v_connectionstring, this.c_pr_inclui,
                    clsBase.MinValueToNull(
                        this.v_ds_categoria_produto,
                        this.v_vlr_markup_inicial,
                        this.v_vlr_markup_minimo,
                        this.v_nr_ordem,
                        codigoUsuario,
                        this.codigoCategoriaMercadoLivre,
                        this.ConsideraItermediario,
                        this.PrefixoLote
                    )
                )
            );
        }
        
        /// <summary>
        /// Alterar Categoria de Produto
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            // The parameters are named. Each Value assignment below must keep its array index, for
            // example index 5 is @xml_comissao and index 10 is @ds_prefixo_lote.
            SqlParameter[] aprmParametros = {
				new SqlParameter("@cd_categoria_produto", SqlDbType.Int),
				new SqlParameter("@ds_categoria_produto", SqlDbType.VarChar),
                new SqlParameter("@vlr_markup_inicial", SqlDbType.Money),
                new SqlParameter("@vlr_markup_minimo", SqlDbType.Money),
                new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int),
                new SqlParameter("@xml_comissao", SqlDbType.NText),
                new SqlParameter("@nr_ordem", SqlDbType.Int),
                new SqlParameter("@cd_categoria_mercado_livre", SqlDbType.VarChar),
                new SqlParameter("@cd_categoria_jetcommerce", SqlDbType.VarChar),
                new SqlParameter("@fg_intermediario", SqlDbType.Bit),
                new SqlParameter("@ds_prefixo_lote", SqlDbType.VarChar)
            };
            aprmParametros[0].Value = this.v_cd_categoria_produto;
            aprmParametros[1].Value = this.v_ds_categoria_produto;
            aprmParametros[2].Value = this.v_vlr_markup_inicial;
            aprmParametros[3].Value = this.v_vlr_markup_minimo;
            aprmParametros[4].Value = codigoUsuario;
            string strXmlComissao = string.Empty;
            // The commission XML is built only when the table has rows; otherwise an empty string
            // is sent.
            if (this.v_dtComissao.Rows.Count > 0) //[35650] 
            {
                StringWriter swComissao = new StringWriter();
                XmlWriter writerComissao = new XmlTextWriter(swComissao);

                writerComissao.WriteStartElement("xml");
                writerComissao.WriteStartElement("dados_comissao");
                for (int i = 0; i < this.v_dtComissao.Rows.Count; i++)
                {
                    // Rows whose cd_categoria_produto is int.MinValue are skipped. For example,
                    // rows (3, 1000, 2.5) and (int.MinValue, 0, 0) produce xml > dados_comissao >
                    // a single inner dados_comissao with cd_categoria_produto 3, vlr_faturamento
                    // 1000 and nr_perc_comissao 2.5.
                    if (Convert.ToInt32(this.v_dtComissao.Rows[i]["cd_categoria_produto"]) != int.MinValue)
                    {
                        // Each kept row gets its own element, with the same dados_comissao name as
                        // the wrapper it sits in.
                        writerComissao.WriteStartElement("dados_comissao");
                        clsUtil.EscreverAtributo(writerComissao, "cd_categoria_produto", Convert.ToInt32(this.v_dtComissao.Rows[i]["cd_categoria_produto"]));
                        clsUtil.EscreverAtributo(writerComissao, "vlr_faturamento", Convert.ToDecimal(this.v_dtComissao.Rows[i]["vlr_faturamento"]));
                        clsUtil.EscreverAtributo(writerComissao, "nr_perc_comissao", Convert.ToDecimal(this.v_dtComissao.Rows[i]["nr_perc_comissao"]));
                        writerComissao.WriteEndElement();
                    }
                }
                // These two calls close the wrapping dados_comissao and the xml root opened above.
                writerComissao.WriteEndElement();
                writerComissao.WriteEndElement();

                strXmlComissao = swComissao.ToString();
            }
            aprmParametros[5].Value = strXmlComissao;
            aprmParametros[6].Value = this.v_nr_ordem;
            aprmParametros[7].Value = this.v_cd_categoria_mercado_livre;
            aprmParametros[8].Value = this.v_cd_categoria_jetcommerce;
            aprmParametros[9].Value = this.v_fg_intermediario;
            aprmParametros[10].Value = this.v_ds_prefixo_lote;

            // Runs after every slot is filled, so all values, including the commission string,
            // pass through it before the call.
            clsBase.MinValueToNull(aprmParametros);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, this.c_pr_altera, aprmParametros);
        }
        
        /// <summary>
        /// Excluir Categoria de Produto
        /// </summary>
        public void Excluir(int codigoCategoriaProduto, int codigoUsuario)
        {
            SqlParameter[] aprmParametros = {
                new SqlParameter("@cd_categoria_produto", SqlDbType.Int),
                new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int)
            };
            // Deletes by the code passed in, not by the code this instance holds.
            aprmParametros[0].Value = codigoCategoriaProduto;
            aprmParametros[1].Value = codigoUsuario;

            clsBase.MinValueToNull(aprmParametros);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, aprmParametros);
        }
        
        /// <summary>
        /// Pesquisar todos os Categorias de Produto
        /// </summary>
        public DataSet Pesquisar()
        {
            // Delegates to the unpaged search with an empty description and the int.MinValue code.
            return this.Pesquisar(string.Empty, int.MinValue);
        }

        /// <summary>
        /// Pesquisar Categorias de executivo Produto  - Tarefa [35650]
        /// </summary>
        public DataSet Pesquisar(bool bit_filtra_executivo)
        {
            // Uses the executive procedure name set by the constructor and passes the flag as its
            // only positional argument.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_executivo_seleciona,
                clsBase.MinValueToNull(
                    bit_filtra_executivo 
                )
            );
        }

        /// <summary>
        /// Pesquisar Categoria de Produto
        /// </summary>
        public DataSet Pesquisar(string descricaoCategoriaProduto, int codigoCategoriaProduto)
        {
            SqlParameter[] aprmParametros = {                
                new SqlParameter("@cd_categoria_produto", SqlDbType.Int),
				new SqlParameter("@ds_categoria_produto", SqlDbType.VarChar)
            };
            // The two values are paired with their named parameters by index, and then both go
            // through MinValueToNull.
            aprmParametros[0].Value = codigoCategoriaProduto;
            aprmParametros[1].Value = descricaoCategoriaProduto;

            clsBase.MinValueToNull(aprmParametros);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, aprmParametros);
        }
        
        /// <summary>
        /// Pesquisar Categoria de Produto paginado
        /// </summary>
        public DataSet Pesquisar(string descricaoCategoriaProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            // Positional arguments: description, page size, page number and sort expression must
            // match the paged procedure's order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                clsBase.MinValueToNull(
                    descricaoCategoriaProduto,
                    pageSize,
                    pageNumber,
                    strSortExpression
                )
            );
        }
        
        
        /// <summary>
        /// Carregar os dados do Categoria de Produto
        /// </summary>
        public void Carregar(int codigoCategoriaProduto)
        {
            // Expects table 0 to hold the category row and table 1 its commission rows. Rows[0] is
            // read without a count check, so a code with no row throws.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, 
                clsBase.MinValueToNull(
                    codigoCategoriaProduto
                )
            );

            // Stores the argument as the code instead of reading it back from the row.
            this.v_cd_categoria_produto = codigoCategoriaProduto;
            this.v_ds_categoria_produto = (ds.Tables[0].Rows[0]["ds_categoria_produto"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_categoria_produto"].ToString();
            this.v_vlr_markup_inicial = (ds.Tables[0].Rows[0]["vlr_markup_inicial"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_markup_inicial"]);
            this.v_vlr_markup_minimo = (ds.Tables[0].Rows[0]["vlr_markup_minimo"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_markup_minimo"]);
            this.v_nr_ordem = (ds.Tables[0].Rows[0]["nr_ordem"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_ordem"]);
            this.v_dtComissao = ds.Tables[1];
            this.v_cd_categoria_mercado_livre = (ds.Tables[0].Rows[0]["cd_categoria_mercado_livre"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["cd_categoria_mercado_livre"].ToString();
            this.v_cd_categoria_jetcommerce = (ds.Tables[0].Rows[0]["cd_categoria_jetcommerce"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["cd_categoria_jetcommerce"].ToString();
            // fg_intermediario and ds_prefixo_lote are read only when the result set has those
            // columns; otherwise the fields keep their current values.
            if (ds.Tables[0].Columns.Contains("fg_intermediario"))
            {
                v_fg_intermediario = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_intermediario");
            }

            if (ds.Tables[0].Columns.Contains("ds_prefixo_lote"))
            {
                this.v_ds_prefixo_lote = (ds.Tables[0].Rows[0]["ds_prefixo_lote"] == Convert.DBNull) 
                    ? string.Empty : ds.Tables[0].Rows[0]["ds_prefixo_lote"].ToString();
            }
            
            ds.Dispose();
        }

        public bool ConsideraItermediario
        {
            get { return this.v_fg_intermediario; }
            set { this.v_fg_intermediario = value; }
        }

        /// <summary>
        /// Sent by both Inserir and Alterar. Carregar fills it only when ds_prefixo_lote is
        /// present.
        /// </summary>
        public string PrefixoLote
        {
            get { return this.v_ds_prefixo_lote; }
            set { this.v_ds_prefixo_lote = value; }
        }

        /// <summary>
        /// Filters by this instance's current code and description rather than by arguments, using
        /// a fixed configuration procedure.
        /// </summary>
        public DataSet Selecionar()
        {
            SqlParameter[] aprmParametros = {                
                new SqlParameter("@cd_categoria_produto", SqlDbType.Int),
                new SqlParameter("@ds_categoria_produto", SqlDbType.VarChar)
            };
            aprmParametros[0].Value = this.v_cd_categoria_produto;
            aprmParametros[1].Value = this.v_ds_categoria_produto;
            clsBase.MinValueToNull(aprmParametros);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, "pr_configuracao_sistema_categoria_seleciona", aprmParametros);
        }

        /// <summary>
        /// Inserir reads this property and Alterar reads the backing field, so both send the same
        /// value.
        /// </summary>
        public string codigoCategoriaMercadoLivre
        {
            get { return this.v_cd_categoria_mercado_livre; }
            set { this.v_cd_categoria_mercado_livre = value; }
        }

        public string codigoCategoriaJet
        {
            get { return this.v_cd_categoria_jetcommerce; }
            set { this.v_cd_categoria_jetcommerce = value; }
        }
    }
}
