/*
 * Holds one preventive-maintenance item of a single machine: the machine code, the item's own
 * code, and a code plus description for each of item type, action and frequency. Carregar fills
 * every field from a DataRow whose columns are named after the fields. GerarXmlTipoManutencao
 * writes the codes back as attributes of one element into a writer the caller supplies, and leaves
 * out the three descriptions.
 */
using System.Data;
using System.Xml;
using lormero.AcessoDados;
namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Classe para manipulaçãode informações de itens para manutenção preventiva de uma máquina individual
    /// </summary>
    public class clsMaquinaItensManutencao : clsBase
    {
        #region Declarações

        /// <summary>
        /// The constructor does not set this field, so a new instance holds the int default 0 here
        /// while the other codes start at int.MinValue.
        /// </summary>
        protected int v_cd_segmento_usinagem_maquina;
        protected int v_cd_segmento_usinagem_maquina_manutencao_item;
        protected int v_cd_tipo_manutencao_item;
        protected string v_ds_tipo_manutencao_item;
        protected int v_cd_tipo_manutencao_acao;
        protected string v_ds_tipo_manutencao_acao;
        protected int v_cd_tipo_manutencao_frequencia;
        protected string v_ds_tipo_manutencao_frequencia;

        #endregion

        #region Construtores

        public clsMaquinaItensManutencao()
        {
            // int.MinValue and string.Empty are the starting values; clsPedidoCompra.Carregar in
            // this document uses the same values for DBNull columns, so an unset item and a null
            // column look alike.
            v_cd_segmento_usinagem_maquina_manutencao_item = int.MinValue;
            v_cd_tipo_manutencao_item = int.MinValue;
            v_ds_tipo_manutencao_item = string.Empty;
            v_cd_tipo_manutencao_acao = int.MinValue;
            v_ds_tipo_manutencao_acao = string.Empty;
            v_cd_tipo_manutencao_frequencia = int.MinValue;
            v_ds_tipo_manutencao_frequencia = string.Empty;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Código do item de manutenção a ser efetuado na máquina
        /// </summary>
        public int TipoManutencaoItem
        {
            get { return v_cd_tipo_manutencao_item; }
            set { v_cd_tipo_manutencao_item = value; }
        }

        /// <summary>
        /// Descrição do item de manutenção a ser efetuado na máquina
        /// </summary>
        public string DsTipoManutencaoItem
        {
            get { return v_ds_tipo_manutencao_item; }
            set { v_ds_tipo_manutencao_item = value; }
        }
        /// <summary>
        /// Código da ação de manutenção a ser efetuado na máquina
        /// </summary>
        public int TipoManutencaoAcao
        {
            get { return v_cd_tipo_manutencao_acao; }
            set { v_cd_tipo_manutencao_acao = value; }
        }
        /// <summary>
        /// Descrição da ação de manutenção a ser efetuado na máquina
        /// </summary>
        public string DsTipoManutencaoAcao
        {
            get { return v_ds_tipo_manutencao_acao; }
            set { v_ds_tipo_manutencao_acao = value; }
        }
        /// <summary>
        /// Código da frequencia de manutenção a ser efetuado na máquina
        /// </summary>
        public int TipoManutencaoFrequencia
        {
            get { return v_cd_tipo_manutencao_frequencia; }
            set { v_cd_tipo_manutencao_frequencia = value; }
        }
        /// <summary>
        /// Descrição da frequencia de manutenção a ser efetuado na máquina
        /// </summary>
        public string DsTipoManutencaoFrequencia
        {
            get { return v_ds_tipo_manutencao_frequencia; }
            set { v_ds_tipo_manutencao_frequencia = value; }
        }
        public int SegmentoUsinagemMaquina
        {
            get { return v_cd_segmento_usinagem_maquina; }
            set { v_cd_segmento_usinagem_maquina = value; }
        }
        public int SegmentoUsinagemMaquinaManutencaoItem
        {
            get { return v_cd_segmento_usinagem_maquina_manutencao_item; }
            set { v_cd_segmento_usinagem_maquina_manutencao_item = value; }
        }

        #endregion
        /// <summary>
        /// Opens and closes exactly one iten_manutencao_equipamento element in the caller's writer,
        /// so it can be called once per item inside a parent element the caller keeps open. The
        /// writer is neither flushed nor closed here. Only the five codes become attributes, in the
        /// order shown, each through clsUtil.EscreverAtributo.
        /// </summary>
        public virtual void GerarXmlTipoManutencao(XmlWriter writer)
        {
            writer.WriteStartElement("iten_manutencao_equipamento");
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina_manutencao_item", v_cd_segmento_usinagem_maquina_manutencao_item);
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", v_cd_segmento_usinagem_maquina);
            clsUtil.EscreverAtributo(writer, "cd_tipo_manutencao_item", v_cd_tipo_manutencao_item);
            clsUtil.EscreverAtributo(writer, "cd_tipo_manutencao_acao", v_cd_tipo_manutencao_acao);
            clsUtil.EscreverAtributo(writer, "cd_tipo_manutencao_frequencia", v_cd_tipo_manutencao_frequencia);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Overwrites all eight fields, including the descriptions that GerarXmlTipoManutencao does
        /// not write, so an item loaded here and written back carries its codes only. The row must
        /// hold every column named below. How a DBNull value becomes a field value is left to
        /// clsBase.CarregaDataRowInt and CarregaDataRowString.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            v_cd_segmento_usinagem_maquina_manutencao_item = clsBase.CarregaDataRowInt(dr, "cd_segmento_usinagem_maquina_manutencao_item");
            v_cd_segmento_usinagem_maquina = clsBase.CarregaDataRowInt(dr, "cd_segmento_usinagem_maquina");
            v_cd_tipo_manutencao_item = clsBase.CarregaDataRowInt(dr, "cd_tipo_manutencao_item");
            v_ds_tipo_manutencao_item = clsBase.CarregaDataRowString(dr, "ds_tipo_manutencao_item");
            v_cd_tipo_manutencao_acao = clsBase.CarregaDataRowInt(dr, "cd_tipo_manutencao_acao");
            v_ds_tipo_manutencao_acao = clsBase.CarregaDataRowString(dr, "ds_tipo_manutencao_acao");
            v_cd_tipo_manutencao_frequencia = clsBase.CarregaDataRowInt(dr, "cd_tipo_manutencao_frequencia");
            v_ds_tipo_manutencao_frequencia = clsBase.CarregaDataRowString(dr, "ds_tipo_manutencao_frequencia");
        }
    }
}
