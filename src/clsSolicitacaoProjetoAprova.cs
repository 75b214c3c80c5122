/*
 * Holds one approval record for a project request: the decision, the request type and the reason
 * text. It is built either empty or from a database row, where null columns become the Nulo enum
 * members and an empty reason. GerarXml then writes those three values as attributes of a single
 * XML element.
 */
using System;
using System.Xml;
using System.Data;
using c = System.Convert;

namespace lormero.Negocio
{
    public class clsSolicitacaoProjetoAprova : clsBase, Interfaces.IclsSolicitacaoProjetoAprova
    {
        #region Propriedades
        protected eTipoDecisao v_ind_aprovacao_decisao;
        public eTipoDecisao CodigoDecisao
        {
            get { return v_ind_aprovacao_decisao; }
            set { v_ind_aprovacao_decisao = value; }
        }

        protected eTipoSolicitacao v_ind_aprovacao_tipo;
        public eTipoSolicitacao CodigoTipo
        {
            get { return v_ind_aprovacao_tipo; }
            set { v_ind_aprovacao_tipo = value; }
        }

        protected string v_ds_aprovacao_motivo;
        public string Motivo
        {
            get { return v_ds_aprovacao_motivo; }
            set { v_ds_aprovacao_motivo = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Starts every field at its empty value, so an unset record writes Nulo codes and an empty
        /// reason instead of zero.
        /// </summary>
        public clsSolicitacaoProjetoAprova()
        {
            v_ind_aprovacao_decisao = eTipoDecisao.Nulo;
            v_ind_aprovacao_tipo = eTipoSolicitacao.Nulo;
            v_ds_aprovacao_motivo = string.Empty;
        }
        /// <summary>
        /// Reads the three columns by name. A DBNull code becomes int.MinValue, which casts to Nulo
        /// in both enums, and a DBNull reason becomes an empty string.
        /// </summary>
        public clsSolicitacaoProjetoAprova(System.Data.DataRow dr)
        {
            v_ind_aprovacao_decisao = (eTipoDecisao)(dr["ind_aprovacao_decisao"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["ind_aprovacao_decisao"]));
            v_ind_aprovacao_tipo = (eTipoSolicitacao)(dr["ind_aprovacao_tipo"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["ind_aprovacao_tipo"]));
            v_ds_aprovacao_motivo = (dr["ds_aprovacao_motivo"] == System.Convert.DBNull ? string.Empty : dr["ds_aprovacao_motivo"].ToString());
        }
        #endregion

        #region Enumeradores
        public enum eTipoDecisao
        {
            Aprovado = 4,
            NaoAprovado = 2,
            Retornar = 3,
            AprovadoMarketing = 4,
            AprovadoFinanceiro = 5,
            Nulo = int.MinValue
        }

        public enum eTipoSolicitacao
        {
            Colecao = 1,
            Criacao = 2,
            Nulo = int.MinValue
        }
        #endregion

        #region GerarXML
        /// <summary>
        /// Opens and closes its own element, so the writer must be where a child element is
        /// allowed. Enum codes are written as integers, e.g. Retornar as 3 and Nulo as
        /// int.MinValue.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_solicitacao_aprovacao");
            clsUtil.EscreverAtributo(writer, "ind_aprovacao_decisao", Convert.ToInt32(v_ind_aprovacao_decisao));
            clsUtil.EscreverAtributo(writer, "ind_aprovacao_tipo", Convert.ToInt32(v_ind_aprovacao_tipo));
            clsUtil.EscreverAtributo(writer, "ds_aprovacao_motivo", v_ds_aprovacao_motivo);

            writer.WriteEndElement();
        }
        #endregion
    }
}
