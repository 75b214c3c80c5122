/*
 * Extends the general sales order with machining data: purchase order, delivery-term text, contact
 * person, phone, freight indicator, proposal code, integration platform, two flags and a list of
 * raw-material lines. The constructor points the inherited insert, update, select and paged-select
 * procedure names at machining-specific ones. Carregar fills the inherited and own fields, plus
 * the product, raw-material and category collections, from a four-table result. GerarXml
 * serializes that same state back into one nested XML string, and Pesquisar runs the paged search.
 * Unset values are MinValue, empty text or false, both after construction and after loading a
 * DBNull.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Shares its short name with the base class lormero.Negocio.clsPedidoVenda, so inside this
    /// namespace plain clsPedidoVenda means this subclass.
    /// </summary>
    public class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, IclsPedidoVenda
    {
        #region Atributos

        private bool v_fg_reposicao_interna; 
        private bool v_fg_envia_material;
        private string v_nr_ordem_compra;
        private string v_ds_prazo_enrega;
        /// <summary>
        /// Holds clsPedidoVendaMateriaPrima objects. Carregar adds them from the third result
        /// table, and GerarXml's foreach casts each element to that type, so any other element type
        /// makes GerarXml throw an InvalidCastException.
        /// </summary>
        private System.Collections.ArrayList v_pedido_venda_materia_prima;
        protected int v_cd_telefone;
        protected int v_cd_pessoa;
        protected int v_ind_frete;
        protected string v_nr_codigo_proposta;
        /// <summary>
        /// The constructor does not set this field, so it stays at the int default of 0, not
        /// int.MinValue, until Carregar or the setter assigns it.
        /// </summary>
        protected int v_cd_plataforma_integracao;

        #endregion

        #region Propriedades

        public string CodigoProposta
        {
            get { return v_nr_codigo_proposta; }
            set { v_nr_codigo_proposta = value; }
        }

        public int CodigoPessoa
        {
            get { return v_cd_pessoa; }
            set { v_cd_pessoa = value; }
        }

        public int Frete
        {
            get { return v_ind_frete; }
            set { v_ind_frete = value; }
        }

        public int CodigoTelefone
        {
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }

        /// <summary>
        /// The setter replaces the list object itself; if it is given null, Carregar's Clear and
        /// GerarXml's loop throw a NullReferenceException.
        /// </summary>
        public System.Collections.ArrayList PedidoVendaMateriaPrima
        {
            get { return v_pedido_venda_materia_prima; }
            set { v_pedido_venda_materia_prima = value; }
        }

        public bool EnviaMaterial
        {
            get { return v_fg_envia_material; }
            set { v_fg_envia_material = value; }
        }

        public bool ReposicaoInterna
        {
            get { return v_fg_reposicao_interna; }
            set { v_fg_reposicao_interna = value; }
        }

        public string OrdemCompra
        {
            get { return v_nr_ordem_compra; }
            set { v_nr_ordem_compra = value; }
        }

        public string PrazoEntrega
        {
            get { return v_ds_prazo_enrega; }
            set { v_ds_prazo_enrega = value; }
        }

        public int codigoPlataformaIntegracao
        {
            get { return v_cd_plataforma_integracao; }
            set { v_cd_plataforma_integracao = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Starts keys at int.MinValue, text at empty and flags at false, and creates an empty
        /// raw-material list. It also sets the machining procedure names; c_pr_seleciona is what
        /// Carregar runs and c_pr_seleciona_paginada is what Pesquisar runs.
        /// </summary>
        public clsPedidoVenda()
        {
            v_cd_telefone = int.MinValue;
            v_cd_pessoa = int.MinValue;
            v_ind_frete = int.MinValue;
            v_nr_ordem_compra = String.Empty;
            v_ds_prazo_enrega = String.Empty;
            v_fg_reposicao_interna = false;
            v_fg_envia_material = false;
            v_pedido_venda_materia_prima = new ArrayList();
            c_pr_inclui = "pr_segmento_usinagem_pedido_venda_inclui";
            c_pr_altera = "pr_segmento_usinagem_pedido_venda_altera";
            c_pr_seleciona = "pr_segmento_usinagem_pedido_venda_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_usinagem_pedido_venda_seleciona_paginada";
            v_nr_codigo_proposta = string.Empty;
        }

        #endregion

        #region Sobrescrita de métodos

        /// <summary>
        /// Builds xml &gt; dados_pedido_venda &gt; dado_pedido_venda, with every order field as an
        /// attribute of the innermost element and the product, raw-material and category lines as
        /// its children. Every attribute call must come before the first child loop, because
        /// XmlWriter throws when an attribute is written after element content has started.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_pedido_venda");
            writer.WriteStartElement("dado_pedido_venda");
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_endereco_cliente", v_cd_endereco_cliente);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "ind_frete", v_ind_frete);
            clsUtil.EscreverAtributo(writer, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(writer, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            // Enum values go through Convert.ToInt32, so a value that Carregar cast from
            // int.MinValue for a DBNull column comes out as -2147483648.
            clsUtil.EscreverAtributo(writer, "ind_dolar_faturamento", Convert.ToInt32(v_ind_dolar_faturamento));
            clsUtil.EscreverAtributo(writer, "vlr_dolar_faturamento", v_vlr_dolar_faturamento);
            clsUtil.EscreverAtributo(writer, "vlr_encargos_cliente", v_vlr_encargos_cliente);
            clsUtil.EscreverAtributo(writer, "vlr_IPI", v_vlr_IPI);
            clsUtil.EscreverAtributo(writer, "vlr_markup_venda", v_vlr_markup_venda);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup_venda", v_nr_perc_markup_venda);
            clsUtil.EscreverAtributo(writer, "ds_obs_executivo", v_ds_obs_executivo);
            clsUtil.EscreverAtributo(writer, "ds_obs_comerciais", v_ds_obs_comerciais);
            clsUtil.EscreverAtributo(writer, "ds_obs_producao", v_ds_obs_producao);
            clsUtil.EscreverAtributo(writer, "ind_status_pedido_venda", Convert.ToInt32(v_ind_status_pedido_venda));
            clsUtil.EscreverAtributo(writer, "vlr_comissao", v_vlr_comissao);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "vlr_total_faturamento_real", v_vlr_total_faturamento_real);
            clsUtil.EscreverAtributo(writer, "vlr_net", v_vlr_net);
            clsUtil.EscreverAtributo(writer, "ds_aplicacao", v_ds_aplicacao);
            clsUtil.EscreverAtributo(writer, "fg_laudo", Convert.ToInt32(v_fg_laudo));
            clsUtil.EscreverAtributo(writer, "fg_reposicao_interna", v_fg_reposicao_interna);
            clsUtil.EscreverAtributo(writer, "fg_envia_material", v_fg_envia_material);
            clsUtil.EscreverAtributo(writer, "nr_ordem_compra", v_nr_ordem_compra);
            clsUtil.EscreverAtributo(writer, "ds_prazo_enrega", v_ds_prazo_enrega);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_nota_fiscal", v_nr_quantidade_nota_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida_nota_fiscal", v_cd_unidade_medida_nota_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_codigo_proposta", v_nr_codigo_proposta);
            clsUtil.EscreverAtributo(writer, "cd_plataforma_integracao", v_cd_plataforma_integracao);

            // Children are written in this order: products, then raw materials, then categories.
            // Each item writes its own child element, and each loop casts its elements to the item
            // type it names.
            foreach (clsPedidoVendaProduto item in v_pedido_venda_produto)
                item.GerarXml(writer);

            foreach (clsPedidoVendaMateriaPrima item in v_pedido_venda_materia_prima)
                item.GerarXml(writer);

            // Reads the category table that Carregar stored. Convert.ToInt32 and Convert.ToDecimal
            // throw on DBNull, so every row needs both columns filled.
            foreach (DataRow dr in v_dt_categoria.Rows)
            {
                writer.WriteStartElement("dado_categoria");
                clsUtil.EscreverAtributo(writer, "cd_categoria_produto", Convert.ToInt32(dr["cd_categoria_produto"]));
                clsUtil.EscreverAtributo(writer, "nr_dosagem", Convert.ToDecimal(dr["nr_dosagem"]));
                writer.WriteEndElement();
            }

            // Closes dado_pedido_venda, dados_pedido_venda and xml, in that order.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            // Closing flushes the buffered output into stringWriter; without it, ToString could
            // return incomplete text.
            writer.Close();

            return stringWriter.ToString();

        }

        /// <summary>
        /// Runs the select procedure with a six-slot argument array whose only filled slot, the
        /// last, holds the order code; the other five stay null. It reads four result tables: the
        /// order header in the first (whose first row must exist, or Rows[0] throws), products in
        /// the second, raw materials in the third and categories in the fourth.
        /// </summary>
        public override void Carregar(int codigoPedidoVenda)
        {
            object[] parametros = new object[6];
            parametros[5] = codigoPedidoVenda;
            DataSet dsPedidoVenda = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(parametros));
            clsPedidoVendaProduto obj;
            clsPedidoVendaMateriaPrima objPVMP;
            // The key is taken from the argument, not from the result row.
            v_cd_pedido_venda = codigoPedidoVenda;
            // Each header column follows the same pattern: DBNull gives int.MinValue,
            // decimal.MinValue, DateTime.MinValue or an empty string, and any other value is
            // converted. For example, a null cd_cliente leaves v_cd_cliente at int.MinValue.
            v_cd_cliente = (dsPedidoVenda.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_endereco_cliente = (dsPedidoVenda.Tables[0].Rows[0]["cd_endereco_cliente"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_cd_pessoa = (dsPedidoVenda.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["cd_pessoa"]);
            v_ind_frete = (dsPedidoVenda.Tables[0].Rows[0]["ind_frete"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["ind_frete"]);
            v_cd_telefone = (dsPedidoVenda.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["cd_telefone"]);
            v_dt_entrega = (dsPedidoVenda.Tables[0].Rows[0]["dt_entrega"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(dsPedidoVenda.Tables[0].Rows[0]["dt_entrega"]);
            v_cd_executivo_conta = (dsPedidoVenda.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_cd_condicao_faturamento = (dsPedidoVenda.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            // A null enum column is cast from int.MinValue, which need not match any named enum
            // member.
            v_ind_dolar_faturamento = (eDolar)((dsPedidoVenda.Tables[0].Rows[0]["ind_dolar_faturamento"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["ind_dolar_faturamento"]));
            v_vlr_dolar_faturamento = (dsPedidoVenda.Tables[0].Rows[0]["vlr_dolar_faturamento"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_vlr_encargos_cliente = (dsPedidoVenda.Tables[0].Rows[0]["vlr_encargos_cliente"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_encargos_cliente"]);
            v_vlr_IPI = (dsPedidoVenda.Tables[0].Rows[0]["vlr_IPI"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_IPI"]);
            v_vlr_markup_venda = (dsPedidoVenda.Tables[0].Rows[0]["vlr_markup_venda"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_markup_venda"]);
            v_nr_perc_markup_venda = (dsPedidoVenda.Tables[0].Rows[0]["nr_perc_markup_venda"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["nr_perc_markup_venda"]);
            v_ds_obs_executivo = (dsPedidoVenda.Tables[0].Rows[0]["ds_obs_executivo"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_obs_executivo"].ToString();
            v_ds_obs_comerciais = (dsPedidoVenda.Tables[0].Rows[0]["ds_obs_comerciais"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ds_obs_producao = (dsPedidoVenda.Tables[0].Rows[0]["ds_obs_producao"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_obs_producao"].ToString();
            v_ind_status_pedido_venda = (eStatusPedidoVenda)((dsPedidoVenda.Tables[0].Rows[0]["ind_status_pedido_venda"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["ind_status_pedido_venda"]));
            v_vlr_comissao = (dsPedidoVenda.Tables[0].Rows[0]["vlr_comissao"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_total = (dsPedidoVenda.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_total_faturamento_real = (dsPedidoVenda.Tables[0].Rows[0]["vlr_total_faturamento_real"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_total_faturamento_real"]);
            v_vlr_net = (dsPedidoVenda.Tables[0].Rows[0]["vlr_net"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["vlr_net"]);
            v_ds_aplicacao = (dsPedidoVenda.Tables[0].Rows[0]["ds_aplicacao"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            v_ds_razao_social_cliente = (dsPedidoVenda.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = (dsPedidoVenda.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_ds_condicao_faturamento = (dsPedidoVenda.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            // This field is read from ds_nome_executivo_conta, a column whose name differs from
            // the field's name.
            v_ds_executivo_conta = (dsPedidoVenda.Tables[0].Rows[0]["ds_nome_executivo_conta"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();

            // The short-circuit && makes DBNull yield false without passing it to
            // Convert.ToBoolean.
            v_fg_reposicao_interna = ((dsPedidoVenda.Tables[0].Rows[0]["fg_reposicao_interna"] != Convert.DBNull) && Convert.ToBoolean(dsPedidoVenda.Tables[0].Rows[0]["fg_reposicao_interna"]));
            v_fg_envia_material = ((dsPedidoVenda.Tables[0].Rows[0]["fg_envia_material"] != Convert.DBNull) && Convert.ToBoolean(dsPedidoVenda.Tables[0].Rows[0]["fg_envia_material"]));
            v_nr_ordem_compra = (dsPedidoVenda.Tables[0].Rows[0]["nr_ordem_compra"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["nr_ordem_compra"].ToString();
            v_ds_prazo_enrega = (dsPedidoVenda.Tables[0].Rows[0]["ds_prazo_enrega"] == Convert.DBNull) ? "" : dsPedidoVenda.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            v_nr_quantidade_nota_fiscal = (dsPedidoVenda.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dsPedidoVenda.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"]);
            v_cd_unidade_medida_nota_fiscal = (dsPedidoVenda.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dsPedidoVenda.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"]);

            // These two fields go through the clsBase helpers instead of the inline DBNull checks
            // used above.
            v_cd_plataforma_integracao = clsBase.CarregaDataRowInt(dsPedidoVenda.Tables[0].Rows[0], "cd_plataforma_integracao");
            v_nr_codigo_proposta = clsBase.CarregaDataRowString(dsPedidoVenda.Tables[0].Rows[0], "nr_codigo_proposta");
            
            // Both lists are cleared first, so calling Carregar again on the same object replaces
            // the lines instead of appending duplicates.
            v_pedido_venda_produto.Clear();
            v_pedido_venda_materia_prima.Clear();
            foreach (DataRow dr in dsPedidoVenda.Tables[1].Rows)
            {
                obj = new clsPedidoVendaProduto(dr);
                v_pedido_venda_produto.Add(obj);
            }

            foreach (DataRow dr in dsPedidoVenda.Tables[2].Rows)
            {
                objPVMP = new clsPedidoVendaMateriaPrima(dr);
                v_pedido_venda_materia_prima.Add(objPVMP);
            }
            // Lista de categorias
            v_dt_categoria = dsPedidoVenda.Tables[3];
            // The category table is still referenced by v_dt_categoria after this call, and
            // GerarXml reads its rows later.
            dsPedidoVenda.Dispose();

        }

        #endregion

        #region Métodos

        /// <summary>
        /// Arguments reach the paged procedure by position. A null is inserted between
        /// codigoPedidoVendaPesq and dataInclusao, and pageNumber is passed before pageSize, the
        /// reverse of this method's parameter order, so any change must keep the list matched to
        /// the procedure's parameter order. The status enum is sent as its integer value, and the
        /// whole DataSet is returned to the caller.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente,
            string codigoOrdemCompraCliente,
            string codigoProposta,
            int codigoExecutivoConta,
            eStatusPedidoVenda statusPedidoVenda,
            int codigoCategoriaProduto,
            int codigoPedidoVendaPesq,
            DateTime dataInclusao,
            int pageSize,
            int pageNumber,
            string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(
                codigoCliente,
                codigoOrdemCompraCliente,
                codigoProposta,
                codigoExecutivoConta,
                Convert.ToInt32(statusPedidoVenda),
                codigoCategoriaProduto,
                codigoPedidoVendaPesq,
                null,
                dataInclusao,
                pageNumber,
                pageSize,
                strSortExpression));
        }

        #endregion
    }
}
