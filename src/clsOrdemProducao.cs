/*
 * Holds one production order and moves it to and from the database through stored procedures. The
 * order is made of header fields, packaging data, a product table and an item dictionary. Carregar
 * fills the header, packaging and product table from the selection procedure. Inserir and Alterar
 * serialize the current state with GerarXml and send that XML with a user code. Pesquisar runs the
 * selection procedure with search filters, or a paginated variant. CalculaQuantidade builds its
 * own XML from a caller's product table and returns the stock calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;


namespace lormero.Negocio
{
    /// <summary>
    /// Classe de regra de negócios de ordem de produção
    /// </summary>
    public class clsOrdemProducao : clsBase, Interfaces.IclsOrdemProducao
    {
        #region Membros de classe

        // Nomes de procedures utilizadas para acesso a dados
        protected string c_pr_inclui = "pr_ordem_producao_inclui";
        /// <summary>
        /// These names are protected instance fields rather than constants, so a derived class can
        /// point the same methods at other procedures.
        /// </summary>
        protected string c_pr_altera = "pr_ordem_producao_altera";
        /// <summary>
        /// Shared by both the simple Pesquisar and Carregar, which use different parameter
        /// positions of the same procedure.
        /// </summary>
        protected string c_pr_seleciona = "pr_ordem_producao_seleciona";
        protected string c_pr_seleciona_paginada = "pr_ordem_producao_seleciona_paginada";
        /// <summary>
        /// Used only by CalculaQuantidade.
        /// </summary>
        protected string c_pr_calcula = "pr_calcula_estoque_PCP";

        // campos da ordem de produção
        protected int v_cd_ordem_producao;
        protected int v_cd_pedido_venda;
        protected string v_ds_observacao;
        /// <summary>
        /// Filled by Carregar from the dt_entrega column and not written by GerarXml.
        /// </summary>
        protected DateTime v_dt_pedido;
        protected DateTime v_dt_saida;
        protected int v_cd_cliente;
        protected string v_ds_razao_social_cliente;
        protected int v_cd_executivo_conta;
        protected string v_ds_razao_social_executivo_conta;

        // dados sobre produtos
        protected DataTable v_dt_produto;

        // dados de embalagem
        protected int v_cd_embalagem;
        /// <summary>
        /// Exposed read-only and set only by Carregar, from ds_unidade_medida.
        /// </summary>
        protected string v_ds_embalagem;
        protected int v_nr_quantidade_embalagem;
        
        //itens da ordem de produção
        protected Dictionary<int, clsOrdemProducaoItem> v_ordem_producao_item;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public clsOrdemProducao()
        {
            // inicializa atributos da classe
            v_cd_ordem_producao = int.MinValue;
            // int.MinValue, DateTime.MinValue and empty strings are the same values Carregar
            // assigns when a column is DBNull, so they mark a value with no data.
            v_cd_pedido_venda = int.MinValue;
            v_ds_observacao = string.Empty;
            v_dt_pedido = DateTime.MinValue;
            v_dt_saida = DateTime.MinValue;
            v_cd_cliente = int.MinValue;
            v_ds_razao_social_cliente = string.Empty;
            v_cd_executivo_conta = int.MinValue;
            v_ds_razao_social_executivo_conta = string.Empty;

            // embalagem
            v_cd_embalagem = int.MinValue;
            v_nr_quantidade_embalagem = int.MinValue;
            v_ds_embalagem = string.Empty;

            // cria tabela de produtos
            v_dt_produto = new DataTable();

            // itens da ordem de produção
            v_ordem_producao_item = new Dictionary<int, clsOrdemProducaoItem>();
        }
        #endregion
                
        #region Propriedades

        /// <summary>
        /// No setter, so the description changes only through Carregar.
        /// </summary>
        public string DescricaoEmbalagem { get { return v_ds_embalagem; } }
        public int CodigoEmbalagem { get { return v_cd_embalagem; } set { v_cd_embalagem = value; } }
        public int QuantidadeEmbalagem { get { return v_nr_quantidade_embalagem; } set { v_nr_quantidade_embalagem = value; } }
        public int CodigoOrdemProducao { get { return v_cd_ordem_producao; } set { v_cd_ordem_producao = value; } }
        public int CodigoPedidoVenda { get { return v_cd_pedido_venda; } set { v_cd_pedido_venda = value; } }
        public string Observacao { get { return v_ds_observacao; } set { v_ds_observacao = value; } }
        public DateTime DataPedido { get { return v_dt_pedido; } set { v_dt_pedido = value; } }
        public DateTime DataSaida { get { return v_dt_saida; } set { v_dt_saida = value; } }
        public int CodigoCliente { get { return v_cd_cliente; } set { v_cd_cliente = value; } }
        public string RazaoSocialCliente { get { return v_ds_razao_social_cliente; } set { v_ds_razao_social_cliente = value; } }
        public int CodigoExecutivoConta { get { return v_cd_executivo_conta; } set { v_cd_executivo_conta = value; } }
        public string RazaoSocialExecutivoConta { get { return v_ds_razao_social_executivo_conta; } set { v_ds_razao_social_executivo_conta = value; } }

        /// <summary>
        /// Recupera tabela de produtos da ordem de produção
        /// </summary>
        public DataTable Produtos { get { return v_dt_produto; } set { v_dt_produto = value; } }
        
        /// <summary>
        /// Carregar does not fill this dictionary, so after a load the item list sent by Alterar
        /// holds only what the caller added. Keys are not written by GerarXml; items go out in
        /// dictionary enumeration order.
        /// </summary>
        public Dictionary<int, clsOrdemProducaoItem> OrdemProducaoItem { get { return v_ordem_producao_item; } set { v_ordem_producao_item = value; } }

        #endregion

        #region Métodos Publicos
        /// <summary>
        /// Altera os dados de uma determinada ordem de produção
        /// </summary>
        /// <param name="codigoUsuario">Código do Usuário</param>
        public void Alterar(int codigoUsuario)
        {
            // executa procedure na base de dados
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Builds xml &gt; dados_ordem_producao &gt; dado_ordem_producao, with the four header
        /// values passed to clsUtil.EscreverAtributo right after the innermost start tag. Each item
        /// then writes itself into that element through its own GerarXml. The packaging code goes
        /// out under cd_unidade_medida, the same name Carregar reads it from. Virtual, and called
        /// by both Inserir and Alterar.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);
                        
            xw.WriteStartElement("xml");
            xw.WriteStartElement("dados_ordem_producao");
            xw.WriteStartElement("dado_ordem_producao");
            clsUtil.EscreverAtributo(xw, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(xw, "dt_saida", v_dt_saida);
            clsUtil.EscreverAtributo(xw, "cd_unidade_medida", v_cd_embalagem);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_embalagem", v_nr_quantidade_embalagem);
            
            // Item output must follow the header values, since on an XmlWriter attributes of an
            // element can only be written before its content.
            foreach (KeyValuePair<int, clsOrdemProducaoItem> par in v_ordem_producao_item)
            {
                par.Value.GerarXml(xw);
            }

            // The three end calls close dado_ordem_producao, dados_ordem_producao and xml, in that
            // order.
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();            
            // Close flushes pending output into sw; the StringWriter's text is still readable
            // afterwards.
            xw.Close();            

            return sw.ToString();
        }

        /// <summary>
        /// Pesquisa ordem de produção
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoExecutivoConta">Código do Executivo da Conta</param>
        /// <param name="codigoOrdemProducaoPesq">Código da Ordem de Produção</param>
        /// <returns>Tabela com resultado de ordens de produção encontradas</returns>
        public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducaoPesq, bool flagIncompleta)
        {
            // The fifth argument stays null here, while Carregar passes only that one. Returns
            // only the first result table.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                c_pr_seleciona, MinValueToNull(codigoCliente, codigoExecutivoConta, codigoOrdemProducaoPesq, flagIncompleta, null)).Tables[0];
        }

        /// <summary>
        /// Pesquisa ordem de produção
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoExecutivoConta">Código do Executivo da Conta</param>
        /// <param name="codigoOrdemProducaoPesq">Código da Ordem de Produção</param>
        /// <returns>Tabela com resultado de ordens de produção encontradas</returns>
        public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducaoPesq, bool flagIncompleta,
            int pageSize, int pageNumber, string strSortExpression)
        {
            // pageNumber is passed before pageSize, the reverse of this method's parameter order,
            // and the whole DataSet is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                c_pr_seleciona_paginada, MinValueToNull(codigoCliente, codigoExecutivoConta, codigoOrdemProducaoPesq, flagIncompleta, null,
                pageNumber, pageSize, strSortExpression));
        }
        
        /// <summary>
        /// Carrega uma determinada ordem de produção
        /// </summary>
        /// <param name="codigoOrdemProducao">Código da ordem de produção</param>
        public virtual void Carregar(int codigoOrdemProducao)
        {
            // executa select e recupera todas informações da ordem de produção
            DataSet dt = SqlHelper.ExecuteDataset(v_connectionstring,
                c_pr_seleciona, MinValueToNull(null, null, null, null, codigoOrdemProducao));

            // seta propriedades da classe 
            v_cd_ordem_producao = codigoOrdemProducao;
            
            // Every column below follows the same rule: DBNull becomes int.MinValue,
            // DateTime.MinValue or an empty string. Only the first row of the first table is read,
            // so an empty result throws on Rows[0].
            v_cd_pedido_venda = dt.Tables[0].Rows[0]["cd_pedido_venda"] == Convert.DBNull ? 
                int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_pedido_venda"]);
            // The order date comes from dt_entrega, not from a column named after the field.
            v_dt_pedido = dt.Tables[0].Rows[0]["dt_entrega"] == Convert.DBNull ? 
                DateTime.MinValue : Convert.ToDateTime(dt.Tables[0].Rows[0]["dt_entrega"]);
            v_dt_saida = dt.Tables[0].Rows[0]["dt_saida"] == Convert.DBNull ? 
                DateTime.MinValue : Convert.ToDateTime(dt.Tables[0].Rows[0]["dt_saida"]);
            v_ds_observacao = dt.Tables[0].Rows[0]["ds_observacao"] == Convert.DBNull ?
                string.Empty : dt.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_cd_cliente = dt.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? 
                int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_razao_social_cliente = dt.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ?
                string.Empty : dt.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_cd_executivo_conta = dt.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull ? 
                int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_razao_social_executivo_conta = dt.Tables[0].Rows[0]["ds_razao_social_executivo_conta"] == Convert.DBNull ?
                string.Empty : dt.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString();            

            // Packaging code, quantity and description come from the unidade_medida columns of the
            // same row.
            v_cd_embalagem = dt.Tables[0].Rows[0]["cd_unidade_medida"] == Convert.DBNull ?
                int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_unidade_medida"]);
            v_nr_quantidade_embalagem = dt.Tables[0].Rows[0]["nr_quantidade_embalagem"] == Convert.DBNull ?
                int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["nr_quantidade_embalagem"]);
            v_ds_embalagem = dt.Tables[0].Rows[0]["ds_unidade_medida"] == Convert.DBNull ?
                string.Empty : dt.Tables[0].Rows[0]["ds_unidade_medida"].ToString();

            // Copy keeps the product table valid after the DataSet is disposed below.
            v_dt_produto = dt.Tables[1].Copy();

            dt.Dispose();                       
        }

        /// <summary>
        /// Calcula quantidade de um produto disponível em estoque da fabrica descontando reserva
        /// </summary>
        /// <param name="produtos">Tabela de produtos a serem calculados</param>
        /// <param name="inventario">Indica se é para trazer o estoque do inventario</param>
        public DataTable CalculaQuantidade(DataTable produtos, string inventario)
        {
            // Builds xml > produtos with one produto element per row of the caller's table. That
            // table must have cd_produto and nr_quantidade; a DBNull in either makes Convert
            // throw.
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");
            xw.WriteStartElement("produtos");

            for (int i = 0; i < produtos.Rows.Count; i++)
            {
                xw.WriteStartElement("produto");
                clsUtil.EscreverAtributo(xw, "cd_produto", Convert.ToInt32(produtos.Rows[i]["cd_produto"]));
                clsUtil.EscreverAtributo(xw, "nr_quantidade", Convert.ToDecimal(produtos.Rows[i]["nr_quantidade"]));
                // inventario must be empty or parse as a decimal. "0" or a negative value adds
                // nothing, while "12" is sent as cd_inventario in its original string form.
                if (inventario != string.Empty && Convert.ToDecimal(inventario) > 0)
                {
                    clsUtil.EscreverAtributo(xw, "cd_inventario", inventario);
                }

                // The order reference is optional: a missing column, an empty or DBNull value
                // (whose ToString is empty), or a value of 0 or less leaves it out.
                if (produtos.Columns.Contains("cd_pedido_venda") &&
                    produtos.Rows[i]["cd_pedido_venda"].ToString() != string.Empty &&
                    Convert.ToInt32(produtos.Rows[i]["cd_pedido_venda"]) > 0)
                {
                    clsUtil.EscreverAtributo(xw, "cd_pedido_venda", Convert.ToInt32(produtos.Rows[i]["cd_pedido_venda"]));
                }

                // nr_ordem is sent only when the column exists and the ReservaOrdemProducao
                // setting is on; it is converted without a null check.
                if (produtos.Columns.Contains("nr_ordem") &&
                    clsStaticConfiguracaoSistema.objConfig.ReservaOrdemProducao)
                {
                    clsUtil.EscreverAtributo(xw, "nr_ordem", Convert.ToDecimal(produtos.Rows[i]["nr_ordem"]));
                }
                
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.Close();


            // Returns the first table the stock procedure produces for this XML.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                c_pr_calcula, MinValueToNull(sw.ToString())).Tables[0];
        }

        /// <summary>
        /// geraOrdemProducaoPorProduto is passed through as is. The scalar result goes through
        /// Convert.ToInt32, so a null result becomes 0 and a DBNull result throws.
        /// </summary>
        public int Inserir(int CodigoUsuarioLogado, int geraOrdemProducaoPorProduto)
        {
            // executa procedure na base de dados
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring,
                c_pr_inclui, MinValueToNull(GerarXml(), CodigoUsuarioLogado, geraOrdemProducaoPorProduto)));
        }
        #endregion
    }
}
