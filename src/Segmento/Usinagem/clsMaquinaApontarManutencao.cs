/*
 * Holds one maintenance entry for a machine item: the history and item codes, the item
 * description, the maintenance date and next due date, the responsible user, and the supplier with
 * its trade name. The constructor gives every field a sentinel (int.MinValue, DateTime.MinValue or
 * empty text). Carregar, which no constructor calls, overwrites all eight fields from a DataRow
 * through clsBase helpers. GerarXmlApontaManutencao then writes six of those fields as attributes
 * of one element. The fields are protected and both methods are virtual, so derived classes can
 * read the state directly and replace either the loading or the output.
 */
namespace lormero.Negocio.Segmento.Usinagem
{
    #region USING E NAMESPACE
    using System;
    using System.Data;
    using System.Xml;
    #endregion

    public class clsMaquinaApontarManutencao : clsBase
    {
        #region VARIÁVEIS PROTEGIDAS
        /// <summary>
        /// Code of the history record for this entry, distinct from the item code in the next
        /// field.
        /// </summary>
        protected int v_cd_segmento_usinagem_maquina_manutencao_item_historico;
        protected int v_cd_segmento_usinagem_maquina_manutencao_item;
        protected string v_ds_segmento_usinagem_maquina_manutencao_item;
        /// <summary>
        /// DateTime.MinValue, set by the constructor, stands for a date not yet assigned in both
        /// date fields.
        /// </summary>
        protected DateTime v_dt_data_manutencao;
        protected DateTime v_dt_proxima_data_manutencao;
        protected int v_cd_usuario_responsavel_manutencao;
        protected int v_cd_fornecedor;
        /// <summary>
        /// Supplier trade name. Carregar loads it, but GerarXmlApontaManutencao does not write it,
        /// and the same holds for the item description.
        /// </summary>
        protected string v_ds_nome_fantasia;
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Runs the clsBase constructor first, then gives each field its sentinel, so an object
        /// that is built by hand and never loaded still has defined values.
        /// </summary>
        public clsMaquinaApontarManutencao() : base()
        {
            this.v_cd_segmento_usinagem_maquina_manutencao_item_historico = int.MinValue;
            this.v_cd_segmento_usinagem_maquina_manutencao_item = int.MinValue;
            this.v_ds_segmento_usinagem_maquina_manutencao_item = string.Empty;
            this.v_dt_data_manutencao = DateTime.MinValue;
            this.v_dt_proxima_data_manutencao = DateTime.MinValue;
            this.v_cd_usuario_responsavel_manutencao = int.MinValue;
            this.v_cd_fornecedor = int.MinValue;
            this.v_ds_nome_fantasia = string.Empty;
        }
        #endregion

        #region PROPRIEDADES
        public int SegmentoUsinagemMaquinaItemHistorico
        {
            get { return this.v_cd_segmento_usinagem_maquina_manutencao_item_historico; }
            set { this.v_cd_segmento_usinagem_maquina_manutencao_item_historico = value; }
        }

        public int SegmentoUsinagemMaquinaItem
        {
            get { return this.v_cd_segmento_usinagem_maquina_manutencao_item; }
            set { this.v_cd_segmento_usinagem_maquina_manutencao_item = value; }
        }

        public string NomeSegmentoUsinagemMaquinaItem
        {
            get { return this.v_ds_segmento_usinagem_maquina_manutencao_item; }
            set { this.v_ds_segmento_usinagem_maquina_manutencao_item = value; }
        }

        public DateTime DataManutencao
        {
            get { return this.v_dt_data_manutencao; }
            set { this.v_dt_data_manutencao = value; }
        }

        public DateTime ProximaDataManutencao
        {
            get { return this.v_dt_proxima_data_manutencao; }
            set { this.v_dt_proxima_data_manutencao = value; }
        }

        public int UsuarioResponsavelManutencao
        {
            get { return this.v_cd_usuario_responsavel_manutencao; }
            set { this.v_cd_usuario_responsavel_manutencao = value; }
        }

        public int Fornecedor
        {
            get { return this.v_cd_fornecedor; }
            set { this.v_cd_fornecedor = value; }
        }

        public string FornecedorNomeFantasia
        {
            get { return this.v_ds_nome_fantasia; }
            set { this.v_ds_nome_fantasia = value; }
        }

        #endregion

        #region MÉTODOS
        /// <summary>
        /// Emits six attributes in a fixed order inside one element. The item description and the
        /// supplier trade name are left out, so the XML carries only the codes and the two dates.
        /// </summary>
        public virtual void GerarXmlApontaManutencao(XmlWriter writer)
        {
            writer.WriteStartElement("aponta_manutencao_equipamento");
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina_manutencao_item_historico", this.v_cd_segmento_usinagem_maquina_manutencao_item_historico);
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina_manutencao_item", this.v_cd_segmento_usinagem_maquina_manutencao_item);
            clsUtil.EscreverAtributo(writer, "dt_data_manutencao", this.v_dt_data_manutencao);
            clsUtil.EscreverAtributo(writer, "dt_proxima_data_manutencao", this.v_dt_proxima_data_manutencao);
            clsUtil.EscreverAtributo(writer, "cd_usuario_responsavel_manutencao", this.v_cd_usuario_responsavel_manutencao);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", this.v_cd_fornecedor);
            writer.WriteEndElement();
        }   
     
        /// <summary>
        /// Reads every field by column name through the clsBase helpers and replaces whatever the
        /// constructor or the setters stored. The caller must invoke it after construction, since
        /// no constructor takes a DataRow.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            this.v_cd_segmento_usinagem_maquina_manutencao_item_historico = clsBase.CarregaDataRowInt(dr, "cd_segmento_usinagem_maquina_manutencao_item_historico");
            this.v_cd_segmento_usinagem_maquina_manutencao_item = clsBase.CarregaDataRowInt(dr, "cd_segmento_usinagem_maquina_manutencao_item");
            this.v_ds_segmento_usinagem_maquina_manutencao_item = clsBase.CarregaDataRowString(dr, "ds_segmento_usinagem_maquina_manutencao_item");
            this.v_dt_data_manutencao = clsBase.CarregaDataRowDateTime(dr, "dt_data_manutencao");
            this.v_dt_proxima_data_manutencao = clsBase.CarregaDataRowDateTime(dr, "dt_proxima_data_manutencao");
            this.v_cd_usuario_responsavel_manutencao = clsBase.CarregaDataRowInt(dr, "cd_usuario_responsavel_manutencao");
            this.v_cd_fornecedor = clsBase.CarregaDataRowInt(dr, "cd_fornecedor");
            this.v_ds_nome_fantasia = clsBase.CarregaDataRowString(dr, "ds_nome_fantasia");
        }
        #endregion

    }
}
