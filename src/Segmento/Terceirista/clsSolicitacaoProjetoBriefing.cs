/*
 * Holds the briefing of a project request for the Terceirista segment. It adds segment fields,
 * such as customer code, barcode, product type, olfactory and application data and dosage, to the
 * inherited briefing fields. Both constructors put the segment's own select procedure name into
 * c_pr_seleciona, so Carregar(int) runs that procedure. Carregar(int) then hands the first row to
 * Carregar(DataRow), which fills the inherited and segment fields, and GerarXml writes the same
 * set back out as attributes of one element. Absent values are kept as int.MinValue,
 * Decimal.MinValue, empty string or false.
 */
using System;
using System.Xml;
using System.Data;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsSolicitacaoProjetoBriefing : lormero.Negocio.clsSolicitacaoProjetoBriefing, IclsSolicitacaoProjetoBriefing
    {
        /// <summary>
        /// Segment-only state: both constructors set every field to a default, and
        /// Carregar(DataRow) overwrites each of them.
        /// </summary>
        private String v_nr_codigo_cliente;
        private bool v_fg_preco_restrito;
        private String v_ds_codigo_barra;
        private int v_cd_tipo_produto;
        private string v_ds_tipo_produto;
        private bool v_fg_piramide_olfativa;
        private bool v_fg_laudo;
        private string v_ds_direcao_olfativa;
        /// <summary>
        /// Kept as an int although its column is boolean: Carregar stores 1 for true and 0 for
        /// false through Convert.ToInt32, and GerarXml writes it as ind_base_aplicacao.
        /// </summary>
        private int v_fg_base_aplicacao;
        private string v_ds_modo_aplicacao;
        /// <summary>
        /// Stays Decimal.MinValue until a row or the setter gives it a value.
        /// </summary>
        private decimal v_nr_qtde_dosagem;
        private bool v_fg_amostra_cliente;

        public decimal QtdeDosagem
        {
            get { return v_nr_qtde_dosagem; }
            set { v_nr_qtde_dosagem = value; }
        }

        /// <summary>
        /// Backed by v_fg_amostra_cliente, which Carregar fills from the fg_amostra_cliente column
        /// and GerarXml writes under that same name.
        /// </summary>
        public bool AplicacaoBaseCliente
        {
            get { return v_fg_amostra_cliente; }
            set { v_fg_amostra_cliente = value; }
        }

        public String CodigoCliente
        {
            get { return v_nr_codigo_cliente; }
            set { v_nr_codigo_cliente = value; }
        }

        public bool PrecoRestringido
        {
            get { return v_fg_preco_restrito; }
            set { v_fg_preco_restrito = value; }
        }

        public String CodigoBarras
        {
            get { return v_ds_codigo_barra; }
            set { v_ds_codigo_barra = value; }
        }

        public int CodigoTipoProduto
        {
            get { return v_cd_tipo_produto; }
            set { v_cd_tipo_produto = value; }
        }

        public String DescricaoTipoProduto
        {
            get { return v_ds_tipo_produto; }
            set { v_ds_tipo_produto = value; }
        }

        public bool PiramideOlfativa { get { return v_fg_piramide_olfativa; } set { v_fg_piramide_olfativa = value; } }

        public bool Laudo { get { return v_fg_laudo; } set { v_fg_laudo = value; } }
        
        public String DirecaoOlfativa { get { return v_ds_direcao_olfativa; } set { v_ds_direcao_olfativa = value; } }
        
        /// <summary>
        /// Holds 0 or 1 after Carregar, but the setter accepts any int, and GerarXml writes
        /// whatever number is stored.
        /// </summary>
        public int TemBaseAplicacao { get { return v_fg_base_aplicacao; } set { v_fg_base_aplicacao = value; } }

        public string ModoAplicacao { get { return v_ds_modo_aplicacao; } set { v_ds_modo_aplicacao = value; } }

        /// <summary>
        /// Leaves the object empty, ready for Carregar(int) or the property setters: codes at
        /// int.MinValue, dosage at Decimal.MinValue, text empty and flags false.
        /// </summary>
        public clsSolicitacaoProjetoBriefing()
        {
            // Must be set before Carregar(int) runs, because that method passes this name to
            // SqlHelper as the procedure to execute.
            c_pr_seleciona = "pr_segmento_terceirista_projeto_solicitacao_briefing_seleciona";
            v_nr_codigo_cliente = String.Empty;
            v_fg_preco_restrito = false;
            v_ds_codigo_barra = String.Empty;
            v_cd_tipo_produto = int.MinValue;
            v_ds_tipo_produto = String.Empty;
            v_fg_piramide_olfativa = false;
            v_fg_laudo = false;
            v_ds_direcao_olfativa = String.Empty;
            v_fg_base_aplicacao = 0;
            v_ds_modo_aplicacao = String.Empty;
            v_nr_qtde_dosagem = Decimal.MinValue;
            v_fg_amostra_cliente = false;
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor, then lets Carregar(DataRow)
        /// overwrite them. The row must therefore carry every column that Carregar reads.
        /// </summary>
        public clsSolicitacaoProjetoBriefing (DataRow dr)
        {
            c_pr_seleciona = "pr_segmento_terceirista_projeto_solicitacao_briefing_seleciona";
            v_nr_codigo_cliente = String.Empty;
            v_fg_preco_restrito = false;
            v_ds_codigo_barra = String.Empty;
            v_cd_tipo_produto = int.MinValue;
            v_ds_tipo_produto = String.Empty;
            v_fg_piramide_olfativa = false;
            v_fg_laudo = false;
            v_ds_direcao_olfativa = String.Empty;
            v_fg_base_aplicacao = 0;
            v_ds_modo_aplicacao = String.Empty;
            v_nr_qtde_dosagem = Decimal.MinValue;
            v_fg_amostra_cliente = false;

            Carregar(dr);
        }

        /// <summary>
        /// Writes one dado_projeto_solicitacao_briefing element onto a writer that the caller
        /// opened and still owns; nothing is flushed or closed here. Default values go to
        /// clsUtil.EscreverAtributo as they are, and the product type description loaded by
        /// Carregar is not written.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_solicitacao_briefing");
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "ds_nome_projeto", v_ds_nome_projeto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", v_ds_codigo_barra);
            clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_cd_categoria_produto);
            clsUtil.EscreverAtributo(writer, "cd_benchmark", v_cd_benchmark);
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "fg_preco_restrito", v_fg_preco_restrito);
            clsUtil.EscreverAtributo(writer, "vlr_potencial", v_vlr_potencial);
            clsUtil.EscreverAtributo(writer, "nr_qtde_potencial", v_nr_qtde_potencial);
            clsUtil.EscreverAtributo(writer, "ds_notas", v_ds_notas);
            // The markup field is written under vlr_markup_categoria, the same column name
            // Carregar reads it from.
            clsUtil.EscreverAtributo(writer, "vlr_markup_categoria", v_vlr_aprovacao_markup);
            // Written as vlr_laboratorio, while Carregar fills this field from the
            // vlr_laboratorio_dolar column.
            clsUtil.EscreverAtributo(writer, "vlr_laboratorio", v_vlr_laboratorio);
            clsUtil.EscreverAtributo(writer, "cd_tipo_produto", v_cd_tipo_produto);
            clsUtil.EscreverAtributo(writer, "fg_piramide_olfativa", v_fg_piramide_olfativa);
            clsUtil.EscreverAtributo(writer, "fg_laudo", v_fg_laudo);
            clsUtil.EscreverAtributo(writer, "ds_direcao_olfativa", v_ds_direcao_olfativa);
            clsUtil.EscreverAtributo(writer, "ind_base_aplicacao", v_fg_base_aplicacao);
            clsUtil.EscreverAtributo(writer, "ds_modo_aplicacao", v_ds_modo_aplicacao);
            clsUtil.EscreverAtributo(writer, "nr_qtde_dosagem", v_nr_qtde_dosagem);
            clsUtil.EscreverAtributo(writer, "fg_amostra_cliente", v_fg_amostra_cliente);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Runs the segment procedure with the code passed through MinValueToNull and loads the
        /// first row of the first result table. If there are no rows, every field keeps its current
        /// value. The DataSet is disposed once its values have been copied into fields.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona, MinValueToNull(codigoSolicitacaoProjetoBriefing));
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.Carregar(ds.Tables[0].Rows[0]);
            }
            ds.Dispose();
        }

        /// <summary>
        /// Copies one row into the inherited and segment fields. Columns checked inline turn DBNull
        /// into int.MinValue, Decimal.MinValue, empty string or false, and the others go through
        /// the clsBase helpers. Each column read inline must exist in the row's table, or the
        /// DataRow indexer throws ArgumentException.
        /// </summary>
        protected void Carregar(DataRow dr)
        {
            DataRow dr1 = dr;

            this.v_cd_projeto_solicitacao_briefing = dr1["cd_projeto_solicitacao_briefing"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr1["cd_projeto_solicitacao_briefing"]);
            this.v_cd_projeto_solicitacao = dr1["cd_projeto_solicitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr1["cd_projeto_solicitacao"]);
            this.v_ds_nome_projeto = dr1["ds_nome_projeto"] == DBNull.Value ? string.Empty : dr1["ds_nome_projeto"].ToString();
            this.v_nr_codigo_cliente = dr1["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr1["nr_codigo_cliente"].ToString();
            this.v_ds_codigo_barra = clsBase.CarregaDataRowString(dr1, "ds_codigo_barra");
            this.v_cd_categoria_produto = clsBase.CarregaDataRowInt(dr1, "cd_categoria_produto");
            this.v_cd_benchmark = clsBase.CarregaDataRowInt(dr1, "cd_benchmark");
            this.v_vlr_preco_final = dr1["vlr_preco_final"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr1["vlr_preco_final"]);
            this.v_fg_preco_restrito = dr1["fg_preco_restrito"] == DBNull.Value ? false : Convert.ToBoolean(dr1["fg_preco_restrito"]);
            this.v_vlr_potencial = dr1["vlr_potencial"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr1["vlr_potencial"]);
            this.v_nr_qtde_potencial = dr1["nr_qtde_potencial"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr1["nr_qtde_potencial"]);
            this.v_ds_notas = dr1["ds_notas"] == DBNull.Value ? string.Empty : dr1["ds_notas"].ToString();
            this.v_vlr_aprovacao_markup = dr1["vlr_markup_categoria"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr1["vlr_markup_categoria"]);
            // Reads the vlr_laboratorio_dolar column into v_vlr_laboratorio; a DBNull gives
            // Decimal.MinValue.
            this.v_vlr_laboratorio = dr1["vlr_laboratorio_dolar"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr1["vlr_laboratorio_dolar"]);
            this.v_cd_tipo_produto = clsBase.CarregaDataRowInt(dr1, "cd_tipo_produto");
            this.v_ds_tipo_produto = clsBase.CarregaDataRowString(dr1, "ds_tipo_produto");
            this.v_fg_piramide_olfativa = clsBase.CarregaDataRowBoolean(dr1, "fg_piramide_olfativa");
            this.v_fg_laudo = clsBase.CarregaDataRowBoolean(dr1, "fg_laudo");
            this.v_ds_direcao_olfativa = clsBase.CarregaDataRowString(dr1, "ds_direcao_olfativa");
            // DBNull counts as false, and the bool is then turned into an int: a true column gives
            // 1, and a null or false one gives 0.
            this.v_fg_base_aplicacao = Convert.ToInt32(dr1["ind_base_aplicacao"] == DBNull.Value ? false : Convert.ToBoolean(dr1["ind_base_aplicacao"]));
            this.v_ds_modo_aplicacao = clsBase.CarregaDataRowString(dr1, "ds_modo_aplicacao");
            this.v_nr_qtde_dosagem = clsBase.CarregaDataRowDecimal(dr1, "nr_qtde_dosagem");
            this.v_fg_amostra_cliente = clsBase.CarregaDataRowBoolean(dr1, "fg_amostra_cliente");
        }
    }
}
