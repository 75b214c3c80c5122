/*
 * Extends the general stock record with machining quality data: hardness and conductivity limits
 * with their measured results, a dimensional result text and a segregation flag. The constructor
 * points the inherited procedure-name fields at machining-specific consultation procedures, keeps
 * a plain movement procedure name, and gives the new fields their starting values.
 * GerarXmlMovimentacao then writes one stock-movement element whose attributes mix inherited
 * fields with the new ones. The writer must already be at a point where an element may start.
 */
using System;
using System.Xml;

namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsEstoque : Negocio.clsEstoque, lormero.Negocio.Interfaces.IclsEstoque
    {
        #region Variáveis

        /// <summary>
        /// Hardness range and measured result. All three start at Int32.MinValue until they are set
        /// through the properties.
        /// </summary>
        private int v_nr_dureza_maxima;
        private int v_nr_dureza_minima;
        private int v_nr_dureza_resultado;

        /// <summary>
        /// Conductivity follows the same pattern as hardness: a minimum, a maximum and a measured
        /// result, each starting at Int32.MinValue.
        /// </summary>
        private int v_nr_condutividade_minima;
        private int v_nr_condutividade_maxima;
        private int v_nr_condutividade_resultado;

        /// <summary>
        /// Free-text dimensional result. It starts as an empty string, not null.
        /// </summary>
        private string v_ds_dimensional_resultado;
        /// <summary>
        /// Segregation flag, false unless set.
        /// </summary>
        private bool v_fg_segregado;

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

        #endregion


        #region Construtor

        public clsEstoque()
            : base()
        {
            // Only the movement procedure lacks the segmento_usinagem prefix. All three
            // consultation procedures are machining-specific.
            this.c_pr_movimentacao = "pr_estoque_movimentacao";
            this.c_pr_consulta = "pr_segmento_usinagem_estoque_consulta";
            this.c_pr_consulta_movimentacao = "pr_segmento_usinagem_estoque_movimentacao_consulta";
            this.c_pr_consulta_pedido_venda = "pr_segmento_usinagem_estoque_consulta_pedido_venda";
            // Int32.MinValue is used instead of 0 so that an unset value stays distinct from a
            // real reading of zero.
            this.v_nr_dureza_maxima   = Int32.MinValue;
            this.v_nr_dureza_minima   = Int32.MinValue;
            this.v_nr_dureza_resultado = Int32.MinValue;
            this.v_nr_condutividade_minima = Int32.MinValue;
            this.v_nr_condutividade_maxima   = Int32.MinValue;
            this.v_nr_condutividade_resultado   = Int32.MinValue;
            this.v_ds_dimensional_resultado   = string.Empty;
            this.v_fg_segregado   = false;
        }

        #endregion


        #region Métodos

        /// <summary>
        /// Opens and closes exactly one dado_estoque_movimentacao element, so repeated calls on the
        /// same writer emit consecutive movement elements. Every field is passed in a fixed order,
        /// even when unset, and clsUtil.EscreverAtributo turns each value into attribute text.
        /// </summary>
        public override void GerarXmlMovimentacao(XmlWriter writer)
        {
            writer.WriteStartElement("dado_estoque_movimentacao");
            clsUtil.EscreverAtributo(writer, "cd_produto", (object)this.v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", (object)this.v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", this.v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", (object)this.v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", (object)this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "ind_movimentacao", (object)this.v_ind_movimentacao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", (object)this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "vlr_valor_unitario", (object)this.v_vlr_valor_unitario);
            clsUtil.EscreverAtributo(writer, "ds_NF", this.v_ds_NF);
            clsUtil.EscreverAtributo(writer, "nr_lote", this.v_nr_lote);
            clsUtil.EscreverAtributo(writer, "ds_laudo", this.v_ds_laudo);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", (object)this.v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", (object)this.v_dt_validade);
            // The six machining quality values are written after the inherited date fields and
            // before the observations.
            clsUtil.EscreverAtributo(writer, "nr_dureza_maxima", (object)this.v_nr_dureza_maxima);
            clsUtil.EscreverAtributo(writer, "nr_dureza_minima", (object)this.v_nr_dureza_minima);
            clsUtil.EscreverAtributo(writer, "nr_dureza_resultado", (object)this.v_nr_dureza_resultado);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_minima", (object)this.v_nr_condutividade_minima);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_maxima", (object)this.v_nr_condutividade_maxima);
            clsUtil.EscreverAtributo(writer, "nr_condutividade_resultado", (object)this.v_nr_condutividade_resultado);
            clsUtil.EscreverAtributo(writer, "ds_dimensional_resultado", this.v_ds_dimensional_resultado);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", this.v_ds_observacoes);
            clsUtil.EscreverAtributo(writer, "nr_classificacao_fiscal", this.v_nr_classificacao_fiscal);
            // The cd_ordem_producao attribute carries the production order item field.
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", (object)this.v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_reserva_materia_prima", (object)this.v_cd_reserva_materia_prima);
            // The sample flag is written as 1 for true or 0 for false. fg_segregado further down
            // is passed as a bool, so the two flags may be rendered in different forms.
            clsUtil.EscreverAtributo(writer, "fg_amostra", (object)Convert.ToInt32(this.v_fg_amostra));
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_quantidade_liberada_qualidade", (object)this.v_ind_movimentacao_quantidade_liberada_qualidade);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_materia_prima", (object)this.v_cd_pedido_compra_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_fornecedor", this.v_nr_codigo_materia_prima_fornecedor);
            clsUtil.EscreverAtributo(writer, "fg_segregado", (object)this.v_fg_segregado);
            writer.WriteEndElement();
        }

        #endregion
    }
}
