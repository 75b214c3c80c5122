/*
 * Extends the shared stock class for the distribution segment with hardness, conductivity and
 * dimensional test results plus segregation and e-commerce flags. It also points the inherited
 * procedure-name fields at this segment's stored procedures. GerarXmlMovimentacao writes one
 * dado_estoque_movimentacao element that mixes base-class fields with these extra ones. Movimenta
 * sends the object's XML and the user code to the movement procedure. The constructor sets the
 * procedure names and the int.MinValue defaults that both paths depend on.
 */
using System;
using System.Data.SqlClient;
using System.Xml;

using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Distribuicao
{
    public class clsEstoque : Negocio.clsEstoque, Negocio.Interfaces.IclsEstoque
    {
        #region Variáveis Privadas

        /// <summary>
        /// These readings start at int.MinValue (see constructor) rather than 0, so a real reading
        /// of 0 differs from the unset default.
        /// </summary>
        private int v_nr_dureza_maxima;
        private int v_nr_dureza_minima;
        private int v_nr_dureza_resultado;
        private int v_nr_condutividade_minima;
        private int v_nr_condutividade_maxima;
        private int v_nr_condutividade_resultado;
        private string v_ds_dimensional_resultado;
        private bool v_fg_segregado;
        private bool v_fg_ecommerce;

        #endregion

        #region Propriedades

        public int DurezaMaxima
        {
            get { return v_nr_dureza_maxima; }
            set { v_nr_dureza_maxima = value; }
        }

        public int DurezaMinima
        {
            get { return v_nr_dureza_minima; }
            set { v_nr_dureza_minima = value; }
        }

        public int DurezaResultado
        {
            get { return v_nr_dureza_resultado; }
            set { v_nr_dureza_resultado = value; }
        }

        public int CondutividadeMinima
        {
            get { return v_nr_condutividade_minima; }
            set { v_nr_condutividade_minima = value; }
        }

        public int CondutividadeMaxima
        {
            get { return v_nr_condutividade_maxima; }
            set { v_nr_condutividade_maxima = value; }
        }

        public int CondutividadeResultado
        {
            get { return v_nr_condutividade_resultado; }
            set { v_nr_condutividade_resultado = value; }
        }

        public string DimensionalResultado
        {
            get { return v_ds_dimensional_resultado; }
            set { v_ds_dimensional_resultado = value; }
        }

        public bool EstoqueSegregado
        {
            get { return v_fg_segregado; }
            set { v_fg_segregado = value; }
        }

        public bool ECommerce
        {
            get { return v_fg_ecommerce; }
            set { v_fg_ecommerce = value; }
        }

        #endregion

        public clsEstoque()
        {
            // Movimenta below uses c_pr_movimentacao. The other three names are inherited fields
            // that are set here so they point at this segment's procedures.
            c_pr_movimentacao = "pr_segmento_distribuicao_estoque_movimentacao";
            c_pr_consulta = "pr_segmento_distribuicao_estoque_consulta";
            c_pr_consulta_movimentacao = "pr_segmento_distribuicao_estoque_movimentacao_consulta";
            c_pr_consulta_pedido_venda = "pr_segmento_distribuicao_estoque_consulta_pedido_venda";
            v_nr_dureza_maxima = int.MinValue;
            v_nr_dureza_minima = int.MinValue;
            v_nr_dureza_resultado = int.MinValue;
            v_nr_condutividade_minima = int.MinValue;
            v_nr_condutividade_maxima = int.MinValue;
            v_nr_condutividade_resultado = int.MinValue;
            v_ds_dimensional_resultado = string.Empty;
            v_fg_segregado = false;
            v_fg_ecommerce = false;
        }

        public override void GerarXmlMovimentacao(XmlWriter writer)
        {
            // Writes exactly one element and leaves its attributes open until WriteEndElement. The
            // caller owns the writer and any enclosing root element.
            writer.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "ind_movimentacao", v_ind_movimentacao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "vlr_valor_unitario", v_vlr_valor_unitario);
            clsUtil.EscreverAtributo(writer, "ds_NF", v_ds_NF);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "ds_laudo", v_ds_laudo);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "nr_dureza_maxima", v_nr_dureza_maxima);
            clsUtil.EscreverAtributo(writer, "nr_dureza_minima", v_nr_dureza_minima);
            clsUtil.EscreverAtributo(writer, "nr_dureza_resultado", v_nr_dureza_resultado);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_minima", v_nr_condutividade_minima);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_maxima", v_nr_condutividade_maxima);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_resultado", v_nr_condutividade_resultado);
            clsUtil.EscreverAtributo(writer, "ds_dimensional_resultado", v_ds_dimensional_resultado);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(writer, "nr_classificacao_fiscal", v_nr_classificacao_fiscal);
            // The attribute is named cd_ordem_producao but carries the item-level field
            // v_cd_ordem_producao_item, so the XML name and the field name differ.
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_reserva_materia_prima", v_cd_reserva_materia_prima);
            // fg_amostra and fg_ecommerce are converted to Int32 (false gives 0, true gives 1)
            // before writing.
            clsUtil.EscreverAtributo(writer, "fg_amostra", Convert.ToInt32(v_fg_amostra));
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_quantidade_liberada_qualidade", v_ind_movimentacao_quantidade_liberada_qualidade);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_materia_prima", v_cd_pedido_compra_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_fornecedor", v_nr_codigo_materia_prima_fornecedor);
            // Unlike the two Int32-converted flags, fg_segregado is passed as a bool, so its text
            // form comes from the bool overload of EscreverAtributo.
            clsUtil.EscreverAtributo(writer, "fg_segregado", v_fg_segregado);
            clsUtil.EscreverAtributo(writer, "fg_ecommerce", Convert.ToInt32(v_fg_ecommerce));

            writer.WriteEndElement();
        }

        public override void Movimenta(int codigoUsuario)
        {
            // Forced to true ahead of serialising, overriding any value a caller assigned earlier.
            // The change stays on the object after the call returns.
            v_ind_movimentacao_quantidade_liberada_qualidade = true;
            // Sends two positional values, the XML text from the inherited GerarXml and the user
            // code, through clsBase.MinValueToNull, the same helper that receives the int.MinValue
            // defaults.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_movimentacao, clsBase.MinValueToNull(new object[] { GerarXml(), codigoUsuario }));
        }
    }
}
