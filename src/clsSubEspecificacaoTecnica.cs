/*
 * Represents one sub-item of a technical specification. It has its own code, a parent
 * specification code, descriptions in three languages and a default value. Pesquisar, Inserir,
 * Alterar and Excluir each pass a different subset of these fields to their own stored procedure.
 * GerarXml writes all six fields as attributes into an XML writer supplied by the caller.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    [Serializable()]
    public class clsSubEspecificacaoTecnica : clsBase
    {
        #region Variável de Estado
        private string   v_ds_sub_especificacao_tecnica;
        private string   v_ds_sub_valor_padrao;
        private int      v_cd_sub_especificacao_tecnica;
        private int      v_cd_especificacao_tecnica;
        private string v_ds_sub_especificacao_tecnica_ingles;
        private string v_ds_sub_especificacao_tecnica_espanhol;
        #endregion
        //------------------------------------------------------
        //Propriedades
        //------------------------------------------------------
        public int CodigoSubEspecificacaoTecnica
        {
            get { return v_cd_sub_especificacao_tecnica; }
            set { v_cd_sub_especificacao_tecnica = value; }
        }
        public int CodigoEspecificacaoTecnica
        {
            get { return v_cd_especificacao_tecnica; }
            set { v_cd_especificacao_tecnica = value; }
        }
        public string EspecificacaoSubTecnica
        {
            get { return v_ds_sub_especificacao_tecnica; }
            set { v_ds_sub_especificacao_tecnica = value; }
        }
        public string SubValorPadrao
        {
            get { return v_ds_sub_valor_padrao; }
            set { v_ds_sub_valor_padrao = value; }
        }
        public string SubEspecificacaoTecnicaEspanhol
        {
            get { return v_ds_sub_especificacao_tecnica_espanhol; }
            set { v_ds_sub_especificacao_tecnica_espanhol = value; }
        }
        public string SubEspecificacaoTecnicaIngles
        {
            get { return v_ds_sub_especificacao_tecnica_ingles; }
            set { v_ds_sub_especificacao_tecnica_ingles = value; }
        }     
        //-------------------------------------
        //Variáveis de ambiente - Stored procedures
        //-------------------------------------
        private string c_pr_seleciona = "pr_sub_especificacao_tecnica_seleciona";
        private string c_pr_seleciona_paginada = "pr_sub_especificacao_tecnica_seleciona_paginada";
        private string c_pr_inclui    = "pr_sub_especificacao_tecnica_inclui";
        private string c_pr_altera    = "pr_sub_especificacao_tecnica_altera";
        private string c_pr_exclui    = "pr_sub_especificacao_tecnica_exclui";
        //-------------------------------------
        //Construtor
        //-------------------------------------
		public clsSubEspecificacaoTecnica(): base()
		{
            v_ds_sub_especificacao_tecnica = string.Empty;
            // Codes start at int.MinValue and texts at an empty string rather than 0 or null;
            // these are the values every procedure call then hands to MinValueToNull.
            v_cd_especificacao_tecnica = int.MinValue;
            v_ds_sub_valor_padrao = string.Empty;
            v_cd_sub_especificacao_tecnica = int.MinValue;
            v_ds_sub_especificacao_tecnica_ingles = v_ds_sub_especificacao_tecnica_espanhol = string.Empty;
		}

        /// <summary>
        /// Copies the arguments exactly as given, so a null description stays null instead of
        /// becoming empty as in the parameterless constructor; base() still runs implicitly.
        /// </summary>
        public clsSubEspecificacaoTecnica
        (
        string espe_tec
        , int cd_espe_tec
        , string valor_padrao
        , int cd_sub_especificacao_tecnica
        , string ds_sub_especificacao_tecnica_ingles
        , string ds_sub_especificacao_tecnica_espanhol
        )
        {
            v_ds_sub_especificacao_tecnica = espe_tec;
            v_cd_especificacao_tecnica = cd_espe_tec;
            v_ds_sub_valor_padrao = valor_padrao;
            v_cd_sub_especificacao_tecnica = cd_sub_especificacao_tecnica;
            v_ds_sub_especificacao_tecnica_ingles = ds_sub_especificacao_tecnica_ingles;
            v_ds_sub_especificacao_tecnica_espanhol = ds_sub_especificacao_tecnica_espanhol;
        }

        //=========================================
        //Métodos
        //=========================================
        public DataSet Pesquisar(int intPage,int intPageCount,string strSortExpression)
        {
            // The paged search filters by description, default value and parent code, then adds
            // page, page size and sort expression. The sub-item's own code is not sent, so it
            // cannot narrow this search.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                        MinValueToNull(v_ds_sub_especificacao_tecnica, v_ds_sub_valor_padrao, v_cd_especificacao_tecnica, intPage, intPageCount, strSortExpression));
        }
        public DataSet Pesquisar()
        {
            // Unlike the paged overload, this one sends the sub-item code first and orders the
            // filters differently. The values carry no parameter names, so their order is what
            // pairs them with the procedure's parameters.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                        MinValueToNull(v_cd_sub_especificacao_tecnica, v_cd_especificacao_tecnica, v_ds_sub_especificacao_tecnica, v_ds_sub_valor_padrao));
        }

        public void Inserir()
        {
            // No sub-item code is sent on insert, because the parent code links the new row.
            // CodigoUsuario sits between the parent code and the translated texts.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui,
                        MinValueToNull(v_ds_sub_especificacao_tecnica, v_ds_sub_valor_padrao, v_cd_especificacao_tecnica, CodigoUsuario, v_ds_sub_especificacao_tecnica_ingles, v_ds_sub_especificacao_tecnica_espanhol));
        }

        public void Alterar()
        {
            // Sends the sub-item code first, which selects the row to change, and the parent code
            // ahead of the texts. This order differs from Inserir.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera,
                        MinValueToNull(v_cd_sub_especificacao_tecnica, v_cd_especificacao_tecnica,
                        v_ds_sub_especificacao_tecnica, v_ds_sub_valor_padrao, CodigoUsuario, v_ds_sub_especificacao_tecnica_ingles, v_ds_sub_especificacao_tecnica_espanhol));
        }

        public void Excluir()
        {
            // Only the sub-item code and CodigoUsuario are sent, so no other field affects which
            // row is removed.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
                        MinValueToNull(v_cd_sub_especificacao_tecnica, CodigoUsuario));
        }

        public void GerarXml(XmlWriter writer)
        {
            // Writes a single element into the caller's writer without starting or closing a
            // document. The caller must have the writer positioned where a child element is
            // allowed, and must close any parent elements itself.
            writer.WriteStartElement("dado_segmento_tinta_espec_tecnica");

            clsUtil.EscreverAtributo(writer, "cd_sub_especificacao_tecnica", this.v_cd_sub_especificacao_tecnica);
            clsUtil.EscreverAtributo(writer, "cd_especificacao_tecnica", this.v_cd_especificacao_tecnica);
            clsUtil.EscreverAtributo(writer, "ds_sub_especificacao_tecnica", this.v_ds_sub_especificacao_tecnica);
            clsUtil.EscreverAtributo(writer, "ds_sub_valor_padrao", this.v_ds_sub_valor_padrao);
            clsUtil.EscreverAtributo(writer, "ds_sub_especificacao_tecnica_ingles", this.v_ds_sub_especificacao_tecnica_ingles);
            clsUtil.EscreverAtributo(writer, "ds_sub_especificacao_tecnica_espanhol", this.v_ds_sub_especificacao_tecnica_espanhol);

            writer.WriteEndElement();
        }
    }
}
