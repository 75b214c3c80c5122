/*
 * Holds one commercial model record and moves it between memory and the database through the
 * stored procedures named in the constants. Inserting and altering serialize the current fields
 * with GerarXml and hand that single XML string, with the user code, to SqlHelper. Deleting and
 * searching pass plain values instead. Loading fills the fields either from a DataRow supplied by
 * the caller or from the select procedure, whose second result table also refills the dictionary
 * of point exceptions. Unset numbers are held as Int32.MinValue or decimal.MinValue, and every
 * argument list goes through MinValueToNull before it reaches SqlHelper.
 */
#region Using's

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

#endregion

namespace lormero.Negocio
{
    /// <summary>
    /// Besides the interface members, the class adds a parameterless Pesquisar that searches by the
    /// code currently held in v_cd_modelo_comercial.
    /// </summary>
    public class clsModeloComercial : clsBase, IclsModeloComercial
    {
        #region Implementação IclsModeloComercial

	    #region "Constantes"
        /// <summary>
        /// Insert procedure used by both Inserir and InserirRetorno; only InserirRetorno reads a
        /// result set from it, and Inserir discards whatever it returns.
        /// </summary>
        protected const string c_pr_inclui = "pr_modelo_comercial_inclui";
        protected const string c_pr_altera = "pr_modelo_comercial_altera";
        /// <summary>
        /// Select procedure shared by Carregar(int, int) and the parameterless Pesquisar; Carregar
        /// reads the model from its first table and the point exceptions from its second.
        /// </summary>
        protected const string c_pr_seleciona = "pr_modelo_comercial_seleciona";
        /// <summary>
        /// Paged search procedure, used only by the seven-argument Pesquisar.
        /// </summary>
        protected const string c_pr_seleciona_paginada = "pr_modelo_comercial_seleciona_paginada";
        protected const string c_pr_exclui = "pr_modelo_comercial_exclui";
	    #endregion

        #region Variáveis
        private int v_cd_modelo_comercial;
        private string v_nr_codigo_modelo_comercial;
        private string v_ds_modelo_comercial;
        private int v_cd_tipo_cliente;
        /// <summary>
        /// Filled only by Carregar(DataRow) and not written by GerarXml, so changing it has no
        /// effect on insert or alter.
        /// </summary>
        private string v_ds_tipo_cliente;
        /// <summary>
        /// Holds decimal.MinValue while unset rather than zero, so a zero discount and a missing
        /// one stay distinct.
        /// </summary>
        private decimal v_nr_percentual_desconto;
        private bool v_fg_inclui_produto_padrao_primeira_venda;
        /// <summary>
        /// This total, the daily and monthly totals and v_cd_primeiro_pedido_venda are loaded only
        /// by Carregar(DataRow) and are never serialized by GerarXml.
        /// </summary>
        private int v_nr_quantidade_total_pedido_gerado;
        private int v_nr_quantidade_total_pedido_gerado_dia;
        private int v_cd_produto_padrao_primeira_venda;
        private int v_nr_quantidade_maxima_pedido_venda_por_dia;
        private int v_nr_quantidade_minima_pontos_por_dia;
        private int v_nr_quantidade_maxima_pontos_por_dia;
        private int v_nr_quantidade_total_pedido_gerado_mes;
        private int v_cd_primeiro_pedido_venda;
        private bool v_fg_ativo;
        /// <summary>
        /// Point exceptions keyed by load position; GerarXml enumerates it, so it must not be null
        /// when serializing.
        /// </summary>
        private Dictionary<int, clsModeloComercialExcecaoPontuacao> v_modelo_comercial_excecao_pontuacao;
        private int v_nr_quantidade_maxima_produtos_pedido;
        private int v_nr_quantidade_minimo_produtos_pedido;
        #endregion 

        #region Propriedades
	    public int CodigoModeloComercial
	    {
		    get { return v_cd_modelo_comercial; }
		    set { v_cd_modelo_comercial = value; }
	    }

    	
	    public string NumeroCodigoModeloComercial
	    {
		    get { return v_nr_codigo_modelo_comercial; }
		    set { v_nr_codigo_modelo_comercial = value; }
	    }

    	
	    public string DescricaoModeloComercial
	    {
		    get { return v_ds_modelo_comercial; }
		    set { v_ds_modelo_comercial = value; }
	    }

    	
	    public int TipoCliente
	    {
		    get { return v_cd_tipo_cliente; }
		    set { v_cd_tipo_cliente = value; }
	    }

    	
	    public decimal PercentualDesconto
	    {
		    get { return v_nr_percentual_desconto; }
		    set { v_nr_percentual_desconto = value; }
	    }

    	
	    public bool ControleIncluiProdutoPadraoPrimeiraVenda
	    {
		    get { return v_fg_inclui_produto_padrao_primeira_venda; }
		    set { v_fg_inclui_produto_padrao_primeira_venda = value; }
	    }

    	
	    public int CodigoProdutoPadraoPrimeiraVenda
	    {
		    get { return v_cd_produto_padrao_primeira_venda; }
		    set { v_cd_produto_padrao_primeira_venda = value; }
	    }

    	
	    public int QuantidadeMaximaPedidoVendaPorDia
	    {
		    get { return v_nr_quantidade_maxima_pedido_venda_por_dia; }
		    set { v_nr_quantidade_maxima_pedido_venda_por_dia = value; }
	    }

    	
	    public int QuantidadeMinimaPontosPorDia
	    {
		    get { return v_nr_quantidade_minima_pontos_por_dia; }
		    set { v_nr_quantidade_minima_pontos_por_dia = value; }
	    }

    	
	    public int QuantidadeMaximaPontosPorDia
	    {
		    get { return v_nr_quantidade_maxima_pontos_por_dia; }
		    set { v_nr_quantidade_maxima_pontos_por_dia = value; }
	    }

        public string DescricaoTipoCliente
        {
            get { return v_ds_tipo_cliente; }
            set { v_ds_tipo_cliente = value; }
        }

        public int QuantidadeTotalPedidoGerado
        {
            get { return v_nr_quantidade_total_pedido_gerado; }
            set { v_nr_quantidade_total_pedido_gerado = value; }
        }

        public int QuantidadeTotalPedidoGeradoDia
        {
            get { return v_nr_quantidade_total_pedido_gerado_dia; }
            set { v_nr_quantidade_total_pedido_gerado_dia = value; }
        }

        public int QuantidadeTotalPedidoGeradoMes
        {
            get { return v_nr_quantidade_total_pedido_gerado_mes; }
            set { v_nr_quantidade_total_pedido_gerado_mes = value; }
        }

        public int PrimeiroPedidoVenda
        {
            get { return v_cd_primeiro_pedido_venda; }
            set { v_cd_primeiro_pedido_venda = value; }
        }

        public bool Ativo
        {
	        get { return v_fg_ativo; }
	        set { v_fg_ativo = value; }
        }

        /// <summary>
        /// The setter swaps the whole dictionary reference, including to null, which would make
        /// GerarXml throw NullReferenceException; Carregar(int, int) then clears and refills
        /// whatever dictionary the caller assigned.
        /// </summary>
        public Dictionary<int, clsModeloComercialExcecaoPontuacao> ModeloComercialExcecaoPontual
        {
            get { return v_modelo_comercial_excecao_pontuacao; }
            set { v_modelo_comercial_excecao_pontuacao = value; }
        }

        public int QuantidadeMaximaProdutosPedido
        {
	        get { return v_nr_quantidade_maxima_produtos_pedido; }
	        set { v_nr_quantidade_maxima_produtos_pedido = value; }
        }

        public int QuantidadeMinimoProdutosPedido
        {
	        get { return v_nr_quantidade_minimo_produtos_pedido; }
	        set { v_nr_quantidade_minimo_produtos_pedido = value; }
        }
        #endregion Propriedades

        #region "Métodos"
        /// <summary>
       ///  Constructor
       /// </summary>
        public clsModeloComercial()
        {
            // Int32.MinValue marks an unset code or quantity, and both Carregar overloads map
            // DBNull back to the same value, so an unset field survives a save and reload.
            v_cd_modelo_comercial = Int32.MinValue;
            v_nr_codigo_modelo_comercial = string.Empty;
            v_ds_modelo_comercial = string.Empty;
            v_cd_tipo_cliente = Int32.MinValue;
            v_ds_tipo_cliente = string.Empty;
            v_nr_percentual_desconto = decimal.MinValue;
            // Flags have no sentinel: false stands both for unset and for a real false, and a
            // DBNull column loads as false as well.
            v_fg_inclui_produto_padrao_primeira_venda = false;
            v_nr_quantidade_total_pedido_gerado = Int32.MinValue;
            v_nr_quantidade_total_pedido_gerado_dia = Int32.MinValue;
            v_cd_produto_padrao_primeira_venda = Int32.MinValue;
            v_nr_quantidade_maxima_pedido_venda_por_dia = Int32.MinValue;
            v_nr_quantidade_minima_pontos_por_dia = Int32.MinValue;
            v_nr_quantidade_maxima_pontos_por_dia = Int32.MinValue;
            v_nr_quantidade_total_pedido_gerado_mes = Int32.MinValue;
            v_cd_primeiro_pedido_venda = Int32.MinValue;
            v_fg_ativo = false;
            v_nr_quantidade_maxima_produtos_pedido = Int32.MinValue;
            v_nr_quantidade_minimo_produtos_pedido = Int32.MinValue;
            // Created here so GerarXml and Carregar can enumerate and clear it without a null
            // check.
            v_modelo_comercial_excecao_pontuacao = new Dictionary<int, clsModeloComercialExcecaoPontuacao>();
        }

        /// <summary>
        ///  Insere uma nova ocorrência em modelo comercial
        ///  <param name="codigoUsuario">Código do Usuário logado</param>  
       /// </summary>
        public virtual void Inserir(int codigoUsuario)
        {
            // The procedure receives one XML string plus the user code rather than one parameter
            // per field, so a new field reaches the database only if GerarXml writes it.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        ///  Insere uma nova ocorrência em modelo comercial
        ///  <param name="codigoUsuario">Código do Usuário logado</param>  
        ///  <return>Return the code of Product</return>
       /// </summary>
        public virtual int InserirRetorno(int codigoUsuario)
        {
            // Reads column cd_produto from the first row of the first returned table; with no rows
            // Rows[0] throws IndexOutOfRangeException, a DBNull makes Convert.ToInt32 throw
            // InvalidCastException, and the returned code is not stored back into
            // v_cd_modelo_comercial.
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui,
                                    MinValueToNull(GerarXml(), codigoUsuario)).Tables[0].Rows[0]["cd_produto"]);
        }

        /// <summary>
        ///    Altera elementos do modelo comercial
        ///    <param name="codigoUsuario">Código do Usuário logado</param>
		/// </summary>
        public void Alterar(int codigoUsuario)
        {
			// Sends the same XML shape as Inserir, cd_modelo_comercial included; on an instance
			// that was never loaded or assigned, that attribute is built from Int32.MinValue.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera,
                MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        ///   Exclui modelo comercial
        /// </summary>
        /// <param name="codigoModeloComercial">Código do modelo comercial</param>
        /// <param name="codigoUsuarioAlteracao">Código do usuário responsável pela alteração</param>
        public void Excluir(int codigoModeloComercial, int codigoUsuarioAlteracao)
        {
            // Uses the code passed in, not v_cd_modelo_comercial, so it needs no prior load and
            // leaves the instance fields unchanged.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoModeloComercial, codigoUsuarioAlteracao));
        }
        #endregion Métodos

        #region "Função para Gerar Xml"
        /// <summary>
        /// Builds the string sent by Inserir, InserirRetorno and Alterar: an xml root, then
        /// dados_modelo_comercial, then one dado_modelo_comercial element carrying the scalar
        /// fields as attributes and one excecoes child per point exception.
        /// </summary>
        public string GerarXml()
        {
            StringWriter sw = new StringWriter();
            // WriteStartDocument is never called, so the output carries no XML declaration and
            // begins directly with the xml element.
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");

            xw.WriteStartElement("dados_modelo_comercial");
            xw.WriteStartElement("dado_modelo_comercial");

            // Attributes go here, while the dado_modelo_comercial start tag is still open; an
            // XmlWriter accepts attributes only before element content, so they cannot be moved
            // below the exception loop. Sentinel values are handed to EscreverAtributo as they
            // are.
            clsUtil.EscreverAtributo(xw, "cd_modelo_comercial", v_cd_modelo_comercial);
            clsUtil.EscreverAtributo(xw, "nr_codigo_modelo_comercial", v_nr_codigo_modelo_comercial);
            clsUtil.EscreverAtributo(xw, "ds_modelo_comercial", v_ds_modelo_comercial);
            clsUtil.EscreverAtributo(xw, "cd_tipo_cliente", v_cd_tipo_cliente);
            clsUtil.EscreverAtributo(xw, "nr_percentual_desconto", v_nr_percentual_desconto);
            clsUtil.EscreverAtributo(xw, "fg_inclui_produto_padrao_primeira_venda", v_fg_inclui_produto_padrao_primeira_venda);
            clsUtil.EscreverAtributo(xw, "cd_produto_padrao_primeira_venda", v_cd_produto_padrao_primeira_venda);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_maxima_pedido_venda_por_dia", v_nr_quantidade_maxima_pedido_venda_por_dia);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_minima_pontos_por_dia", v_nr_quantidade_minima_pontos_por_dia);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_maxima_pontos_por_dia", v_nr_quantidade_maxima_pontos_por_dia);
            clsUtil.EscreverAtributo(xw, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_maxima_produtos_pedido", v_nr_quantidade_maxima_produtos_pedido);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_minimo_produtos_pedido", v_nr_quantidade_minimo_produtos_pedido);
            /* Atributos de exceção de pontos*/
            foreach (KeyValuePair<int, clsModeloComercialExcecaoPontuacao> excecaoPontuacao in v_modelo_comercial_excecao_pontuacao)
            {
                // Each exception gets its own excecoes wrapper: three entries yield three sibling
                // excecoes elements, and each exception writes its own content inside the wrapper
                // through the shared writer.
                xw.WriteStartElement("excecoes");
                excecaoPontuacao.Value.GerarXml(xw);
                xw.WriteEndElement();
            }
            
            // The three closes mirror the three opens above in reverse; removing one leaves an
            // element unclosed.
            xw.WriteEndElement(); //dado_modelo_comercial 
            xw.WriteEndElement(); //dados_modelo_comercial  
            xw.WriteEndElement(); //Fechamento de tags filhas xml 

            // Close flushes the XmlTextWriter into the StringWriter; reading sw before this point
            // could return incomplete text.
            xw.Close();

            return sw.ToString();
        }
        #endregion Gerar Xml
        #region Pesquisar

        /// <summary>
        /// Returns one page of models matching the filters; the seven values reach the paged
        /// procedure in this order, with the model code as a string, and the result tables come
        /// back unchanged, without touching any field.
        /// </summary>
        public DataSet Pesquisar(string codigoModeloComercial, string descricaoModeloComercial, int codigoTipoCliente, bool ativo,
                                int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoModeloComercial, descricaoModeloComercial,
                    codigoTipoCliente, ativo, pageSize, pageNumber, strSortExpression));

        }
        #endregion Pesquisar

        #region Carregar
        /// <summary>
        ///   Carrega dados do modelo comercial
        /// </summary>
        /// <param name="drModeloComercial">Data Row com os dados do modelo comercial</param>
        /// <returns>Carrega dados do modelo comercial</returns>
        public void Carregar(DataRow drModeloComercial)
        {
            // Every named column must exist in the row's table or the DataRow indexer throws
            // ArgumentException; this overload leaves the exception dictionary alone, so entries
            // from an earlier load remain.
            v_cd_modelo_comercial = Convert.IsDBNull(drModeloComercial["cd_modelo_comercial"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["cd_modelo_comercial"]);
            v_nr_codigo_modelo_comercial = Convert.IsDBNull(drModeloComercial["nr_codigo_modelo_comercial"]) ? string.Empty : drModeloComercial["nr_codigo_modelo_comercial"].ToString();
            v_ds_modelo_comercial = Convert.IsDBNull(drModeloComercial["ds_modelo_comercial"]) ? string.Empty : drModeloComercial["ds_modelo_comercial"].ToString();
            v_cd_tipo_cliente = Convert.IsDBNull(drModeloComercial["cd_tipo_cliente"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["cd_tipo_cliente"]);
            v_ds_tipo_cliente = Convert.IsDBNull(drModeloComercial["ds_tipo_cliente"]) ? string.Empty : drModeloComercial["ds_tipo_cliente"].ToString();
            v_nr_percentual_desconto = Convert.IsDBNull(drModeloComercial["nr_percentual_desconto"]) ? decimal.MinValue : Convert.ToDecimal(drModeloComercial["nr_percentual_desconto"]);
            // The && short-circuits, so Convert.ToBoolean runs only on non-null values: a bit
            // value of 1 loads as true and DBNull loads as false.
            v_fg_inclui_produto_padrao_primeira_venda = (drModeloComercial["fg_inclui_produto_padrao_primeira_venda"] != DBNull.Value) && 
                                                        Convert.ToBoolean(drModeloComercial["fg_inclui_produto_padrao_primeira_venda"]);
            v_nr_quantidade_total_pedido_gerado = Convert.IsDBNull(drModeloComercial["nr_quantidade_total_pedido_gerado"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["nr_quantidade_total_pedido_gerado"]);
            v_nr_quantidade_total_pedido_gerado_dia = Convert.IsDBNull(drModeloComercial["nr_quantidade_total_pedido_gerado_dia"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["nr_quantidade_total_pedido_gerado_dia"]);
            v_cd_produto_padrao_primeira_venda = Convert.IsDBNull(drModeloComercial["cd_produto_padrao_primeira_venda"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["cd_produto_padrao_primeira_venda"]);
            v_nr_quantidade_maxima_pedido_venda_por_dia = Convert.IsDBNull(drModeloComercial["nr_quantidade_maxima_pedido_venda_por_dia"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["nr_quantidade_maxima_pedido_venda_por_dia"]);
            v_nr_quantidade_minima_pontos_por_dia = Convert.IsDBNull(drModeloComercial["nr_quantidade_minima_pontos_por_dia"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["nr_quantidade_minima_pontos_por_dia"]);
            v_nr_quantidade_maxima_pontos_por_dia = Convert.IsDBNull(drModeloComercial["nr_quantidade_maxima_pontos_por_dia"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["nr_quantidade_maxima_pontos_por_dia"]);
            v_fg_ativo = (drModeloComercial["fg_ativo"] != DBNull.Value) && Convert.ToBoolean(drModeloComercial["fg_ativo"]);
            v_nr_quantidade_maxima_produtos_pedido = Convert.IsDBNull(drModeloComercial["nr_quantidade_maxima_produtos_pedido"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["nr_quantidade_maxima_produtos_pedido"]);
            v_nr_quantidade_minimo_produtos_pedido = Convert.IsDBNull(drModeloComercial["nr_quantidade_minimo_produtos_pedido"]) ? Int32.MinValue : Convert.ToInt32(drModeloComercial["nr_quantidade_minimo_produtos_pedido"]);
            // These two fields go through the CarregaDataRowInt helper instead of the inline
            // DBNull check used above.
            v_nr_quantidade_total_pedido_gerado_mes = CarregaDataRowInt(drModeloComercial, "nr_quantidade_total_pedido_gerado_mes");
            v_cd_primeiro_pedido_venda = CarregaDataRowInt(drModeloComercial, "cd_primeiro_pedido_venda");
        }

        /// <summary>
        ///   Carrega dados do modelo comercial
        /// </summary>
        /// <param name="codigoModeloComercial">Código do modelo comercial</param>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <returns>Carrega dados do modelo comercial</returns>
        public void Carregar(int codigoModeloComercial, int codigoCliente)
        {
            // Only the model code is passed to the select procedure; codigoCliente takes no part
            // in the call.
            DataSet dsModeloComercial = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                                            MinValueToNull(codigoModeloComercial));

            // An unknown code throws before any field is assigned, so the instance keeps its
            // previous values.
            if (dsModeloComercial.Tables[0].Rows.Count == 0)
                throw new Exception("Modelo Comercial não encontrado!");

            // Unlike Carregar(DataRow), this overload does not read ds_tipo_cliente, the order
            // totals or the first order code, so those fields keep whatever they held before the
            // call.
            v_cd_modelo_comercial = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["cd_modelo_comercial"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["cd_modelo_comercial"]);
            v_nr_codigo_modelo_comercial = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["nr_codigo_modelo_comercial"]) ? string.Empty : dsModeloComercial.Tables[0].Rows[0]["nr_codigo_modelo_comercial"].ToString();
            v_ds_modelo_comercial = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["ds_modelo_comercial"]) ? string.Empty : dsModeloComercial.Tables[0].Rows[0]["ds_modelo_comercial"].ToString();
            v_cd_tipo_cliente = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["cd_tipo_cliente"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["cd_tipo_cliente"]);
            v_nr_percentual_desconto = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["nr_percentual_desconto"]) ? decimal.MinValue : Convert.ToDecimal(dsModeloComercial.Tables[0].Rows[0]["nr_percentual_desconto"]);
            v_fg_inclui_produto_padrao_primeira_venda = (dsModeloComercial.Tables[0].Rows[0]["fg_inclui_produto_padrao_primeira_venda"] != DBNull.Value) && Convert.ToBoolean(dsModeloComercial.Tables[0].Rows[0]["fg_inclui_produto_padrao_primeira_venda"]);
            v_cd_produto_padrao_primeira_venda = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["cd_produto_padrao_primeira_venda"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["cd_produto_padrao_primeira_venda"]);
            v_nr_quantidade_maxima_pedido_venda_por_dia = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_maxima_pedido_venda_por_dia"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_maxima_pedido_venda_por_dia"]);
            v_nr_quantidade_minima_pontos_por_dia = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_minima_pontos_por_dia"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_minima_pontos_por_dia"]);
            v_nr_quantidade_maxima_pontos_por_dia = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_maxima_pontos_por_dia"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_maxima_pontos_por_dia"]);
            v_fg_ativo = (dsModeloComercial.Tables[0].Rows[0]["fg_ativo"] != DBNull.Value) && Convert.ToBoolean(dsModeloComercial.Tables[0].Rows[0]["fg_ativo"]);
            v_nr_quantidade_maxima_produtos_pedido = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_maxima_produtos_pedido"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_maxima_produtos_pedido"]);
            v_nr_quantidade_minimo_produtos_pedido = Convert.IsDBNull(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_minimo_produtos_pedido"]) ? Int32.MinValue : Convert.ToInt32(dsModeloComercial.Tables[0].Rows[0]["nr_quantidade_minimo_produtos_pedido"]);

            v_modelo_comercial_excecao_pontuacao.Clear();
            int cont = 0;
            // The result must contain a second table or Tables[1] throws; an empty second table
            // leaves the dictionary empty, and each row is handed to the exception's DataRow
            // constructor.
            foreach (DataRow drExcecaoPontuacao in dsModeloComercial.Tables[1].Rows)
            {
                // Keys are positions counted from 0, not exception codes. The dictionary is
                // cleared first, so a second load on the same instance replaces the earlier entries.
                v_modelo_comercial_excecao_pontuacao.Add(cont++, new clsModeloComercialExcecaoPontuacao(drExcecaoPontuacao));   
            }
        }

        #endregion Carregar
        #endregion Implementação

        /// <summary>
        ///   Pesquisa todos os modelos comerciais
        /// </summary>
        /// <returns>DataSet com os modelos comerciais encontrados</returns>
        public DataSet Pesquisar()
        {
            // Searches by the current code field, which on a fresh instance is still
            // Int32.MinValue and goes through MinValueToNull like the other calls; unlike
            // Carregar(int, int), it returns the raw tables, exceptions included, without changing
            // any field.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(v_cd_modelo_comercial));
        }
    }
}
