/*
 * Models one technical specification record, filled either through its properties or from a
 * DataRow, and persists it through four stored procedures called with SqlHelper on the inherited
 * connection string. An integer that was never set holds int.MinValue and a string holds an empty
 * string. Every call passes its values through MinValueToNull before SqlHelper receives them.
 * GerarXml writes the same record as one XML element into a writer that the caller supplies.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio
{
    [Serializable]
    public class clsEspecificacaoTecnica : clsBase, IclsEspecificacaoTecnica
    {
        /// <summary>
        /// int.MinValue marks an integer that was never set. Both constructors start from these
        /// same values.
        /// </summary>
        String v_ds_especificacao_tecnica = String.Empty;
        int v_cd_especificacao_tecnica = int.MinValue;
        int v_cd_produto = int.MinValue;
        String v_ds_valor_padrao = string.Empty;
        int v_nr_ordem = int.MinValue;

        public clsEspecificacaoTecnica()
        {
            v_ds_especificacao_tecnica = String.Empty;
            v_cd_especificacao_tecnica = int.MinValue;
            v_cd_produto = int.MinValue;
            v_ds_valor_padrao = string.Empty;
            v_nr_ordem = int.MinValue;
        }

        /// <summary>
        /// Reads four columns by name, so a row without one of them makes the indexer throw, and a
        /// DBNull value falls back to the sentinel. cd_produto is not read, so CodigoProduto stays
        /// int.MinValue on objects built here.
        /// </summary>
        public clsEspecificacaoTecnica(DataRow dr)
        {
            v_ds_especificacao_tecnica = String.Empty;
            v_cd_especificacao_tecnica = int.MinValue;
            v_cd_produto = int.MinValue;
            v_ds_valor_padrao = string.Empty;
            v_nr_ordem = int.MinValue;

            v_cd_especificacao_tecnica = (dr["cd_especificacao_tecnica"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_especificacao_tecnica"]));
            v_ds_especificacao_tecnica = (dr["ds_especificacao_tecnica"] == System.DBNull.Value ? String.Empty : dr["ds_especificacao_tecnica"].ToString());
            v_ds_valor_padrao = (dr["ds_valor_padrao"] == System.DBNull.Value ? String.Empty : dr["ds_valor_padrao"].ToString());
            v_nr_ordem = (dr["nr_ordem"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_ordem"]));
        }

        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        public int CodigoEspecificacaoTecnica
        {
            get { return v_cd_especificacao_tecnica; }
            set { v_cd_especificacao_tecnica = value; }
        }

        public String EspecificacaoTecnica
        {
            get { return v_ds_especificacao_tecnica; }
            set { v_ds_especificacao_tecnica = value; }
        }

        public String ValorPadrao
        {
            get { return v_ds_valor_padrao; }
            set { v_ds_valor_padrao = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        string c_pr_seleciona = "pr_especificacao_tecnica_seleciona";
        string c_pr_inclui = "pr_especificacao_tecnica_inclui";
        string c_pr_altera = "pr_especificacao_tecnica_altera";
        string c_pr_exclui = "pr_especificacao_tecnica_exclui";

        /// <summary>
        /// Filters by code, description and default value, so an untouched instance sends
        /// int.MinValue and two empty strings. The array carries no names, so its order must follow
        /// the procedure's parameter list.
        /// </summary>
        public DataSet Pesquisar()
        {           
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { v_cd_especificacao_tecnica, v_ds_especificacao_tecnica, v_ds_valor_padrao }));
        }

        /// <summary>
        /// The specification code is not sent, and CodigoUsuario comes from clsBase.
        /// </summary>
        public void Inserir()
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(new object[] { v_ds_especificacao_tecnica, v_ds_valor_padrao, this.CodigoUsuario, v_nr_ordem }));
        }

        public void Alterar()
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(new object[] { v_cd_especificacao_tecnica, v_ds_especificacao_tecnica, v_ds_valor_padrao, this.CodigoUsuario, v_nr_ordem }));
        }

        public void Excluir()
        {
            // Only the key and the user code are sent. The description, default value and order
            // are ignored.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new object[] { v_cd_especificacao_tecnica, this.CodigoUsuario }));
        }
        /// <summary>
        /// Writes a single element with four attributes and leaves the writer open, so the caller
        /// opens any parent element and closes the writer. CodigoProduto is not written.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_segmento_tinta_espec_tecnica");
            clsUtil.EscreverAtributo(writer, "cd_especificacao_tecnica", v_cd_especificacao_tecnica);
            clsUtil.EscreverAtributo(writer, "ds_especificacao_tecnica", v_ds_especificacao_tecnica);
            clsUtil.EscreverAtributo(writer, "ds_valor_padrao", v_ds_valor_padrao);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            writer.WriteEndElement();
        }
    }
}
