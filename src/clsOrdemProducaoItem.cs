/*
 * A production-order item that is loaded from stored procedures, exposed through properties and
 * written out as XML for insertion. The constructor marks unset numbers and dates with MinValue
 * and unset text with string.Empty, and values pass through MinValueToNull before reaching a
 * procedure. The four-argument Carregar fills the scalar fields and the ingredient and volume
 * tables. GerarXml then reads those same fields and tables, so the loaded or assigned data decides
 * what Inserir sends. The dt* properties supply fixed code/description lists, and RetornaEtiqueta
 * returns label data directly without touching the object's state.
 */
using System;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Summary description for clsordem_producao_item
    /// </summary>
    public class clsOrdemProducaoItem : clsBase, Interfaces.IclsOrdemProducaoItem
    {
        //Declaração do lado SQL
        private const string c_pr_inclui = "pr_ordem_producao_item_inclui";
        private const string c_pr_altera = "pr_ordem_producao_item_altera";
        /// <summary>
        /// Read by all three Carregar overloads, which index result tables 0 and 3 directly and
        /// table 2 or 4 where used, so the procedure must return at least four tables.
        /// </summary>
        private const string c_pr_seleciona = "pr_ordem_producao_item_seleciona";
        private const string c_pr_exclui = "pr_ordem_producao_item_exclui";
        /// <summary>
        /// Used only by RetornaEtiqueta, whose DataSet goes straight back to the caller.
        /// </summary>
        private const string c_pr_seleciona_dados_etiqueta = "pr_relatorio_produto_etiqueta";
       #region Atributos
        private int v_cd_ordem_producao_item;
        private int v_cd_ordem_producao;
        private int v_cd_pedido_venda;
        private int v_cd_produto;
        private int v_nr_quantidade_bombonas;
        private DateTime v_dt_fabricacao;
        private DateTime v_dt_validade;
        private string v_ds_observacao;
        /// <summary>
        /// Ingredient rows that drive both loops in GerarXml, so the table needs nr_lote,
        /// fg_pesado, nr_perc_materia_prima, cd_formulacao, cd_materia_prima and nr_quantidade
        /// columns. Carregar replaces it with result table 2.
        /// </summary>
        private DataTable v_dt_ingrediente;
        private decimal v_nr_quantidade;
        private string v_nr_codigo_produto;
        private string v_ds_produto;
        private int v_fg_laudo;
        /// <summary>
        /// Volume rows written under the volumes element. The single-item Carregar overloads set
        /// this to null when table 3 is empty, so readers of Volumes must handle null.
        /// </summary>
        private DataTable v_dt_Volumes;
        private DataTable v_dt_volumes_pedido;
        private string v_nr_lote;
        private int v_cd_materia_prima;
        private string v_nr_codigo_materia_prima;
        private string v_ds_materia_prima;
        /// <summary>
        /// Not set by the constructor, so it stays null until the Itens setter or Carregar(int,
        /// bool) assigns it.
        /// </summary>
        private DataTable v_dt_itens;
        private string v_ds_codigo_barras;
        private string v_ds_cliente;
        /// <summary>
        /// Closing and quality-control data are protected with getter-only properties, so only
        /// Carregar or a derived class sets them.
        /// </summary>
        protected DateTime v_dt_op;
        protected DateTime v_dt_cq;
        protected string v_resp_op;
        protected string v_resp_cq;
        private bool v_fg_avental;
        private bool v_fg_oculos;
        private bool v_fg_luvas;
        private bool v_fg_bota;
        private bool v_fg_touca;
        protected int v_ind_empresa;
        /// <summary>
        /// Holds table 0 of the by-order load, which can contain several item rows, unlike the
        /// single-row read in the four-argument Carregar.
        /// </summary>
        public DataTable Itens
        {
            get { return v_dt_itens; }
            set { v_dt_itens = value; }
        }
        public DataTable dtTipoSolicitacao
        {
            get
            {
                // Each get builds a new table, so edits to a returned table never reach later
                // calls. Fixed values run from 1 to 4 here.
                DataTable dt = new DataTable();
                DataRow objDataRow;
                dt.Columns.Add(new DataColumn("ind_tipo_solicitacao", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_tipo_solicitacao", typeof(string)));
                objDataRow = dt.NewRow();
                objDataRow[0] = 1;
                objDataRow[1] = "Novo";
                dt.Rows.Add(objDataRow);

                objDataRow = dt.NewRow();
                objDataRow[0] = 2;
                objDataRow[1] = "Contratipo";
                dt.Rows.Add(objDataRow);

                objDataRow = dt.NewRow();
                objDataRow[0] = 3;
                objDataRow[1] = "Retrabalho";
                dt.Rows.Add(objDataRow);

                objDataRow = dt.NewRow();
                objDataRow[0] = 4;
                objDataRow[1] = "Pró-Ativo";
                dt.Rows.Add(objDataRow);
                
                return dt;
            }
        }
        public DataTable dtTipoModeloProjetoSolicitacao
        {
            get
            {
                DataTable dt = new DataTable();
                DataRow objDataRow;
                // Built the same way as dtTipoSolicitacao, with a new two-row table on each get.
                dt.Columns.Add(new DataColumn("ind_tipo_modelo_ordem_producao_item", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_tipo_modelo_ordem_producao_item", typeof(string)));
                objDataRow = dt.NewRow();
                objDataRow[0] = 1;
                objDataRow[1] = "Específico";
                dt.Rows.Add(objDataRow);

                objDataRow = dt.NewRow();
                objDataRow[0] = 2;
                objDataRow[1] = "Genérico";
                dt.Rows.Add(objDataRow);
                
                return dt;
            }
        }
        public DataTable dtDolar
        {
            get
            {
                DataTable dt = new DataTable();
                DataRow objDataRow;
                // Another fixed two-row list, rebuilt on every read.
                dt.Columns.Add(new DataColumn("ind_dolar", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_dolar", typeof(string)));
                objDataRow = dt.NewRow();
                objDataRow[0] = 1;
                objDataRow[1] = "Cliente";
                dt.Rows.Add(objDataRow);

                objDataRow = dt.NewRow();
                objDataRow[0] = 2;
                objDataRow[1] = "Especial";
                dt.Rows.Add(objDataRow);
                
                return dt;
            }
        }
        public DataTable dtFormaEntrega
        {
            get
            {
                DataTable dt = new DataTable();
                DataRow objDataRow;
                // These column names are the same as in dtTipoSolicitacao, so anything bound to
                // this list must use ind_tipo_solicitacao and ds_tipo_solicitacao.
                dt.Columns.Add(new DataColumn("ind_tipo_solicitacao", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_tipo_solicitacao", typeof(string)));
                objDataRow = dt.NewRow();
                objDataRow[0] = 1;
                objDataRow[1] = "Pessoalmente";
                dt.Rows.Add(objDataRow);
                
                objDataRow = dt.NewRow();
                objDataRow[0] = 2;
                objDataRow[1] = "Retira";
                dt.Rows.Add(objDataRow);
                
                objDataRow = dt.NewRow();
                objDataRow[0] = 3;
                objDataRow[1] = "Sedex para o Cliente";
                dt.Rows.Add(objDataRow);
                
                objDataRow = dt.NewRow();
                objDataRow[0] = 4;
                objDataRow[1] = "Sedex para o Representante";
                dt.Rows.Add(objDataRow);
                
                return dt;
            }
        }
        /// <summary>
        /// Like ds_cliente, this has no constructor default and is never loaded or serialized here,
        /// so it holds only what a caller sets.
        /// </summary>
        public string ds_codigo_barras
        {
            get
            {
                return v_ds_codigo_barras;
            }
            set
            {
                v_ds_codigo_barras = value;
            }
        }
        public string ds_cliente
        {
            get
            {
                return v_ds_cliente;
            }
            set
            {
                v_ds_cliente = value;
            }
        }
        /// <summary>
        /// Written to XML as ind_empresa but never loaded by Carregar, so it keeps int.MinValue
        /// unless a caller sets it.
        /// </summary>
        public int ind_empresa
        {
            get
            {
                return v_ind_empresa;
            }
            set
            {
                v_ind_empresa = value;
            }
        }
        public DataTable Volumes
        {
            get
            {
                return v_dt_Volumes;
            }
            set
            {
                v_dt_Volumes = value;
            }
        }

        /// <summary>
        /// Assigned only when the select returns a fifth table; otherwise it keeps its earlier
        /// value, starting as the empty table from the constructor.
        /// </summary>
        public DataTable VolumesPedido
        {
            get
            {
                return v_dt_volumes_pedido;
            }
            set
            {
                v_dt_volumes_pedido = value;
            }
        }

        /// <summary>
        /// Read-only view of the same field that fg_laudo reads and writes.
        /// </summary>
        public int Laudo
        {
            get
            {   
                return v_fg_laudo;
            }
        }

        /// <summary>
        /// Codigo do ordem_producao_item
        /// </summary>
        public int CodigoOrdemProducaoItem
        {
            get
            {
                return v_cd_ordem_producao_item;
            }
            set
            {
                v_cd_ordem_producao_item = value;
            }
        }
        /// <summary>
        /// Codigo da ordem_producao
        /// </summary>
        public int CodigoOrdemProducao
        {
            get
            {
                return v_cd_ordem_producao;
            }
            set
            {
                v_cd_ordem_producao = value;
            }
        }
        /// <summary>
        /// Codigo do pedido_venda
        /// </summary>
        public int CodigoPedidoVenda
        {
            get
            {
                return v_cd_pedido_venda;
            }
            set
            {
                v_cd_pedido_venda = value;
            }
        }
        /// <summary>
        /// Codigo do produto
        /// </summary>
        public int CodigoProduto
        {
            get
            {
                return v_cd_produto;
            }
            set
            {
                v_cd_produto = value;
            }
        }
        /// <summary>
        /// Loaded by Carregar but not written by GerarXml; the XML nr_lote comes from the
        /// ingredient rows instead.
        /// </summary>
        public string Lote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }
        /// <summary>
        /// Quantidade do nr_quantidade_bombonas
        /// </summary>
        public int QuantidadesBonbonas
        {
            get
            {
                return v_nr_quantidade_bombonas;
            }
            set
            {
                v_nr_quantidade_bombonas = value;
            }
        }
        /// <summary>
        /// Texto de ds_observacao
        /// </summary>
        public string Observacao
        {
            get
            {
                return v_ds_observacao;
            }
            set
            {
                v_ds_observacao = value;
            }
        }
        /// <summary>
        /// Data de dt_fabricacao
        /// </summary>
        public DateTime DataFabricacao
        {
            get
            {
                return v_dt_fabricacao;
            }
            set
            {
                v_dt_fabricacao = value;
            }
        }
        /// <summary>
        /// Data de dt_validade
        /// </summary>
        public DateTime DataValidade
        {
            get
            {
                return v_dt_validade;
            }
            set
            {
                v_dt_validade = value;
            }
        }
        public System.Data.DataTable Ingredientes
        {
            get { return v_dt_ingrediente; }
            set { v_dt_ingrediente = value; }
        }
        /// <summary>
        /// Quantidade do nr_quantidade
        /// </summary>
        public decimal Quantidade
        {
            get
            {
                return v_nr_quantidade;
            }
            set
            {
                v_nr_quantidade = value;
            }
        }
        /// <summary>
        /// Texto de nr_codigo_produto
        /// </summary>
        public string NumeroCodigoProduto
        {
            get
            {
                return v_nr_codigo_produto;
            }
            set
            {
                v_nr_codigo_produto = value;
            }
        }
        /// <summary>
        /// Texto de ds_produto
        /// </summary>
        public string DescricaoProduto
        {
            get
            {
                return v_ds_produto;
            }
            set
            {
                v_ds_produto = value;
            }
        }
        public int fg_laudo
        {
            get
            {
                return v_fg_laudo;
            }
            set
            {
                v_fg_laudo = value;
            }
        }
        /// <summary>
        /// Data de DataFechamento
        /// </summary>
        public DateTime DataFechamento
        {
            // Read from dt_op in the four-argument Carregar; it stays DateTime.MinValue until
            // then.
            get
            {
                return v_dt_op;
            }
        }
        /// <summary>
        /// Data de DataControleQualidade
        /// </summary>
        public DateTime DataControleQualidade
        {
            get
            {
                return v_dt_cq;
            }
        }
        /// <summary>
        /// Texto de resp_op
        /// </summary>
        public string ResponsavelFechamento
        {
            get
            {
                return v_resp_op;
            }
        }
        /// <summary>
        /// Texto de resp_cq
        /// </summary>
        public string ResponsavelControleQualidade
        {
            get
            {
                return v_resp_cq;
            }
        }
        /// <summary>
        /// Texto de fg_oculos
        /// </summary>
        public bool Oculos
        {
            get
            {
                return v_fg_oculos;
            }
            set
            {
                v_fg_oculos = value;
            }
        }
        /// <summary>
        /// Texto de fg_luvas
        /// </summary>
        public bool Luvas
        {
            get
            {
                return v_fg_luvas;
            }
            set
            {
                v_fg_luvas = value;
            }
        }
        /// <summary>
        /// Texto de fg_bota
        /// </summary>
        public bool Bota
        {
            get
            {
                return v_fg_bota;
            }
            set
            {
                v_fg_bota = value;
            }
        }
        /// <summary>
        /// Texto de fg_touca
        /// </summary>
        public bool Touca
        {
            get
            {
                return v_fg_touca;
            }
            set
            {
                v_fg_touca = value;
            }
        }
        /// <summary>
        /// Texto de fg_avental
        /// </summary>
        public bool Avental
        {
            get
            {
                return v_fg_avental;
            }
            set
            {
                v_fg_avental = value;
            }
        }
        /// <summary>
        /// Starts as Status.Nulo. It is neither serialized nor loaded here, so it changes only
        /// through the setter or a derived class.
        /// </summary>
        protected Status v_fg_finalizado;
        public Status Finalizado
        {
            get
            {
                return v_fg_finalizado;
            }
            set
            {
                v_fg_finalizado = value;
            }
        }

        public int CodigoMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        public string NumeroCodigoMateriaPrima
        {
            get { return v_nr_codigo_materia_prima; }
            set { v_nr_codigo_materia_prima = value; }
        }

        public string DescricaoMateriaPrima
        {
            get { return v_ds_materia_prima; }
            set { v_ds_materia_prima = value; }
        }

        #endregion

       #region Construtor
        public clsOrdemProducaoItem()
        {
            // Starts at int.MinValue, but Carregar stores 0 when the column is DBNull, so an
            // unloaded object and a loaded one without a value differ.
            v_fg_laudo = int.MinValue;
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_ordem_producao = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_cd_produto = int.MinValue;
            v_nr_lote = string.Empty;
            v_nr_quantidade_bombonas = int.MinValue;
            v_ds_observacao = string.Empty;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_validade = DateTime.MinValue;
            v_dt_ingrediente = new DataTable();
            // decimal.MinValue marks an unset quantity in the same way int.MinValue does for the
            // codes.
            v_nr_quantidade = decimal.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_dt_Volumes = new DataTable();
            v_dt_op = DateTime.MinValue;
            v_dt_cq = DateTime.MinValue;
            v_resp_op = string.Empty;
            v_resp_cq = string.Empty;
            v_fg_avental = false;
            v_fg_oculos = false;
            v_fg_luvas = false;
            v_fg_bota = false;
            v_fg_touca = false;
            v_ind_empresa = int.MinValue;
            v_fg_finalizado = Status.Nulo;
            v_ds_materia_prima = string.Empty;
            v_nr_codigo_materia_prima = string.Empty;
            v_cd_materia_prima = int.MinValue;
            v_dt_volumes_pedido = new DataTable();
        }

       #endregion

       #region Metodos

        /// <summary>
        /// Sends the whole XML document and the user code to the insert procedure in one call. Load
        /// or assign the fields, ingredients and volumes first, because GerarXml reads them all.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            //Chama a procedure insert que aceita os campos de entrada:
            SqlHelper.ExecuteNonQuery(
            v_connectionstring,
	        c_pr_inclui,
	        MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Wraps the element tree from the overload below in an xml root element. A derived class
        /// can override either layer.
        /// </summary>
        protected virtual string GerarXml()
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlWriter xmlWriter = new System.Xml.XmlTextWriter(stringWriter);

            xmlWriter.WriteStartElement("xml");
            GerarXml(xmlWriter);
            xmlWriter.WriteEndElement();

            // Closing the writer flushes any buffered output into the StringWriter before its text
            // is read.
            xmlWriter.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Writes dados_ordem_producao_item containing one dado_ordem_producao_item. The item's
        /// fields come first, then the derived nr_lote and nr_corte values, then child elements for
        /// raw materials and volumes. The derived values are computed before any child element
        /// opens so they land on the item element itself.
        /// </summary>
        public virtual void GerarXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("dados_ordem_producao_item");
            writer.WriteStartElement("dado_ordem_producao_item");
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_bombonas", v_nr_quantidade_bombonas);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "fg_avental", v_fg_avental);
            clsUtil.EscreverAtributo(writer, "fg_oculos", v_fg_oculos);
            clsUtil.EscreverAtributo(writer, "fg_luvas", v_fg_luvas);
            clsUtil.EscreverAtributo(writer, "fg_bota", v_fg_bota);
            clsUtil.EscreverAtributo(writer, "fg_touca", v_fg_touca);
            clsUtil.EscreverAtributo(writer, "ind_empresa", v_ind_empresa);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_materia_prima", v_ds_materia_prima);
            // State for the ingredient scan: the highest percentage so far, the lot of that row,
            // how often a new highest was found, and two flags that select nr_corte.
            decimal nr_perc_materia_prima = 0;
            string nr_lote = "0";
            int cnt = 0;
            bool fg_i = false;
            string nr_corte = "0";
            bool fg_formulacao = false;

            foreach (System.Data.DataRow dr in v_dt_ingrediente.Rows)
            {
                // Only rows with a lot that are not marked fg_pesado "1" compete for the highest
                // percentage. Because the lot is known to be non-empty, the Substring call below
                // cannot fail.
                if ((dr["nr_lote"].ToString() != "") && (dr["fg_pesado"].ToString() != "1"))
                {
                    // Strictly greater, so ties keep the earlier row and rows at 0% never count.
                    // cnt counts each new maximum, not the eligible rows: percentages 30, 50, 20
                    // give cnt 2 and the 50% row's lot, while 50, 30, 20 give cnt 1.
                    if (Convert.ToDecimal(dr["nr_perc_materia_prima"]) > nr_perc_materia_prima)
                    {
                        cnt++;
                        nr_perc_materia_prima = Convert.ToDecimal(dr["nr_perc_materia_prima"]);
                        nr_lote = dr["nr_lote"].ToString();
                        // Once set, fg_i stays true even if a later row with a higher percentage
                        // replaces this one as the maximum.
                        if (dr["nr_lote"].ToString().Substring(0, 1) == "A")
                            fg_i = true;
                    }
                }

                // Any row with a positive cd_formulacao sets the flag, whatever its lot or
                // fg_pesado value.
                if (dr["cd_formulacao"] != System.Convert.DBNull && System.Convert.ToInt32(dr["cd_formulacao"]) > 0)
                    fg_formulacao = true;
            }
            // Stays "0" when no row qualifies, for example with an empty ingredient table.
            clsUtil.EscreverAtributo(writer, "nr_lote", nr_lote);

            // The first matching rule wins: formulation, then the A-lot flag, then a single 100%
            // maximum, then the cnt count. Example: one eligible row at 100% with lot "B1" gives
            // cnt 1, but "SX" is chosen because that rule comes before the cnt check. If nothing
            // matches, nr_corte stays "0".
            if (fg_formulacao)
                nr_corte = "36";
            else if (fg_i == true)
                nr_corte = "37";
            else if (nr_perc_materia_prima == 100)
                nr_corte = "SX";
            else if (cnt == 1)
                nr_corte = "34";
            else if (cnt >= 2)
                nr_corte = "35";

            clsUtil.EscreverAtributo(writer, "nr_corte", nr_corte);
            
            // One raw-material child per row not marked fg_pesado "1". Unlike the scan above, rows
            // with an empty lot are included here.
            foreach (System.Data.DataRow row in v_dt_ingrediente.Rows)
            {
                if (row["fg_pesado"].ToString() != "1")
                {
                    writer.WriteStartElement("dado_ordem_producao_item_materia_prima");
                    // Parsed through ToString, so a DBNull or non-numeric cd_materia_prima or
                    // nr_quantidade throws a FormatException and stops the XML build.
                    clsUtil.EscreverAtributo(writer, "cd_materia_prima", Convert.ToDecimal(row["cd_materia_prima"].ToString()));
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(row["nr_quantidade"].ToString()));
                    clsUtil.EscreverAtributo(writer, "nr_lote", row["nr_lote"].ToString());
                    writer.WriteEndElement();
                }
            }
            // An unset count (int.MinValue) or zero skips the volumes element entirely, even when
            // Volumes holds rows.
            if (v_nr_quantidade_bombonas > 0)
            {
                writer.WriteStartElement("volumes");

                // v_dt_Volumes may be null here. Carregar sets it to null when no volume rows
                // come back, and then no volume is written.
                if (v_dt_Volumes != null)
                foreach (System.Data.DataRow row in v_dt_Volumes.Rows)
                {
                    writer.WriteStartElement("volume");
                    // The volume number is taken from labels such as "Volume 3": removing the
                    // "Volume " prefix leaves "3", which becomes 3. A label in any other form
                    // makes Convert.ToInt32 throw.
                    clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item_volume", Convert.ToInt32(row["nr_volume"].ToString().Replace("Volume ", "")));
                    clsUtil.EscreverAtributo(writer, "cd_materia_prima", Convert.ToInt32(row["cd_materia_prima"].ToString()));
                    clsUtil.EscreverAtributo(writer, "nr_peso", Convert.ToDecimal(row["nr_peso"]));
                    clsUtil.EscreverAtributo(writer, "nr_tara", Convert.ToDecimal(row["nr_tara"]));
                    clsUtil.EscreverAtributo(writer, "nr_lote", (row["nr_lote"].ToString()));
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(row["nr_quantidade"]));
                    writer.WriteEndElement(); 
                }
                writer.WriteEndElement();
            }
            // Closes dado_ordem_producao_item and then dados_ordem_producao_item, matching the two
            // start elements at the top.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        /// <summary>
        /// Carrega todos os dados do ordem_producao_item
        /// </summary>
        public void Carregar(int codigoOrdemProducao, int codigoPedidoVenda, int codigoProduto, int codigoOrdemProducaoItem)
        {
            // Any argument left at int.MinValue goes through MinValueToNull like the others, so
            // callers can fill only the keys they know.
            System.Data.DataSet ds = SqlHelper.ExecuteDataset(
            v_connectionstring,
            c_pr_seleciona,
            MinValueToNull(codigoOrdemProducao, codigoPedidoVenda, codigoProduto, codigoOrdemProducaoItem));

            // The key fields are copied from the arguments, not from the result, so they reflect
            // what was asked for.
            v_cd_ordem_producao_item = codigoOrdemProducaoItem;
            v_cd_ordem_producao = codigoOrdemProducao;
            v_cd_pedido_venda = codigoPedidoVenda;
            v_cd_produto = codigoProduto;
            // Every read below uses row 0 of table 0, so an empty first table throws
            // IndexOutOfRangeException before any field changes. Each DBNull maps to the same
            // sentinel the constructor uses.
            v_nr_lote = ds.Tables[0].Rows[0]["nr_lote"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_lote"].ToString();
            v_nr_quantidade_bombonas = ds.Tables[0].Rows[0]["nr_quantidade_bombonas"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["nr_quantidade_bombonas"]);
            v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_dt_fabricacao = ds.Tables[0].Rows[0]["dt_fabricacao"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_fabricacao"]);
            v_dt_validade = ds.Tables[0].Rows[0]["dt_validade"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade"]);
            v_nr_quantidade = ds.Tables[0].Rows[0]["nr_quantidade"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade"]);
            v_nr_codigo_produto = ds.Tables[0].Rows[0]["nr_codigo_produto"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_produto"].ToString();
            v_ds_produto = ds.Tables[0].Rows[0]["ds_produto"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_produto"].ToString();
            // DBNull becomes 0 here, not the constructor's int.MinValue.
            v_fg_laudo = ds.Tables[0].Rows[0]["fg_laudo"] == System.Convert.DBNull ? int.Parse("0") : System.Convert.ToInt32(ds.Tables[0].Rows[0]["fg_laudo"]);
            v_cd_materia_prima = ds.Tables[0].Rows[0]["cd_materia_prima"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_materia_prima"]);
            v_nr_codigo_materia_prima = ds.Tables[0].Rows[0]["nr_codigo_materia_prima"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_materia_prima"].ToString();
            v_ds_materia_prima = ds.Tables[0].Rows[0]["ds_materia_prima"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_materia_prima"].ToString();
            v_fg_avental = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_avental");
            v_fg_oculos = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_oculos");
            v_fg_luvas = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_luvas");
            v_fg_bota = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_bota");
            v_fg_touca = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_touca");

            v_resp_cq = CarregaDataRowString(ds.Tables[0].Rows[0], "resp_cq");
            v_resp_op = CarregaDataRowString(ds.Tables[0].Rows[0], "resp_op");
            v_dt_cq = CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_cq");
            v_dt_op = CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_op");
            // Result table 1 is not read. Table 2 becomes the ingredients that GerarXml scans.
            v_dt_ingrediente = ds.Tables[2];
            v_dt_Volumes = ds.Tables[3];
            // An empty volume table is replaced by null, which GerarXml checks before iterating.
            if (v_dt_Volumes.Rows.Count == 0)
                v_dt_Volumes = null;

            // A fifth table is optional. Without one, VolumesPedido keeps its previous contents.
            if (ds.Tables.Count > 4)
            {
                v_dt_volumes_pedido = ds.Tables[4];
            }

            // The tables taken above are still held by the fields after this call.
            ds.Dispose();


        }

        /// <summary>
        /// Refreshes only the volumes, by item code alone. All other fields keep their current
        /// values, so call the four-argument overload first if the XML needs the rest.
        /// </summary>
        public void Carregar(int codigoOrdemProducaoItem)
        {
            System.Data.DataSet ds = SqlHelper.ExecuteDataset(
            v_connectionstring,
            c_pr_seleciona,
            MinValueToNull(int.MinValue, int.MinValue, int.MinValue, codigoOrdemProducaoItem));

            v_dt_Volumes = ds.Tables[3];
            if (v_dt_Volumes.Rows.Count == 0)
                v_dt_Volumes = null;
            ds.Dispose();
        }

        /// <summary>
        /// Loads every item of an order into Itens and the order's volumes into Volumes. Unlike the
        /// other overloads, an empty volume table is kept rather than set to null.
        /// </summary>
        public void Carregar(int codigoOrdemProducao, bool etiqueta)
        {
            // Passes null instead of int.MinValue for the other three keys.
            System.Data.DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducao, null, null, null));
            v_dt_itens = ds.Tables[0];
            v_dt_Volumes = ds.Tables[3];
            ds.Dispose();
        }

        /// <summary>
        /// Returns the procedure's DataSet as it is. Nothing is cached on the object, and the
        /// caller owns and disposes the result.
        /// </summary>
        public System.Data.DataSet RetornaEtiqueta(int codigoOrdemProducaoItem, int volume)
        { 
            return SqlHelper.ExecuteDataset(v_connectionstring, 
            c_pr_seleciona_dados_etiqueta, 
            MinValueToNull(codigoOrdemProducaoItem, volume));
        }
        /// <summary>
        /// Byte-backed states for Finalizado. Nulo (0) is both the enum default and the
        /// constructor's starting value.
        /// </summary>
        public enum Status : byte
        {
            Nulo = 0,
            Produzir = 1,
            Finalizado = 2,
            Estoque = 3,
            Reprovado = 4,
        }

       #endregion

    }
}
