/*
 * Saves, deletes and reads promotion bands for one code, stored in v_cd_benchmark, through stored
 * procedures. Reads go through Carregar, which fills dtFaixasPromocao and the code. Writes go
 * through Inserir and Alterar, which serialize the rows of that same table into an XML parameter
 * with tratarPromocao. Int32.MinValue marks an unset code, both for the instance and for single
 * rows.
 */
using System;
using lormero.AcessoDados;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.IO;
using lormero.Negocio;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsFaixaPromocao : clsBase, IclsFaixaPromocao
    {
        /// <summary>
        /// Unlike the other procedure names these are protected and not const, so a subclass can
        /// point inserts and updates at other procedures.
        /// </summary>
        protected string c_pr_inclui = "pr_faixa_promocao_inclui";
        protected string c_pr_altera = "pr_faixa_promocao_altera";

        private const string c_pr_exclui = "pr_faixa_promocao_exclui";
        private const string c_pr_seleciona = "pr_faixa_promocao_seleciona";
        private const string c_pr_seleciona_paginada = "pr_faixa_promocao_seleciona_paginada";

        private int v_cd_benchmark;
        private DataTable v_dtPromocao;

        public int CodigoSubCategoria
        {
            get { return v_cd_benchmark; }
            set { v_cd_benchmark = value; }
        }

        public clsFaixaPromocao()
        {
            // Int32.MinValue means no code is set yet; it is passed to MinValueToNull when sent to
            // the database.
            v_cd_benchmark = Int32.MinValue;
            v_dtPromocao = new DataTable();
        }

        public DataTable dtFaixasPromocao
        {
            get { return v_dtPromocao; }
            set { v_dtPromocao = value; }
        }

        /// <summary>
        /// Builds three parameters: the code, the user, and every band row as XML. The shape is xml
        /// &gt; dados_promocao &gt; one dados_promocao_linha per row, carrying four decimal
        /// attributes.
        /// </summary>
        private SqlParameter[] tratarPromocao(int codigoSubCategoria, int codigoUsuario)
        {
            SqlParameter[] parms = new SqlParameter[3];

            parms[0] = new SqlParameter("@cd_benchmark", SqlDbType.Int);
            parms[0].Value = codigoSubCategoria;

            parms[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parms[1].Value = codigoUsuario;

            string v_xml = string.Empty;

            // An empty table sends an empty string instead of an XML document.
            if (v_dtPromocao.Rows.Count > 0)
            {
                StringWriter stringWriter = new StringWriter();
                XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

                xmlWriter.WriteStartElement("xml");
                xmlWriter.WriteStartElement("dados_promocao");

                for (int i = 0; i < v_dtPromocao.Rows.Count; i++)
                {
                    // Rows whose cd_benchmark is Int32.MinValue are left out. For example, two
                    // rows with one of them set to MinValue produce a single dados_promocao_linha.
                    if (Convert.ToInt32(v_dtPromocao.Rows[i]["cd_benchmark"]) != Int32.MinValue)
                    {
                        xmlWriter.WriteStartElement("dados_promocao_linha");

                        clsUtil.EscreverAtributo(xmlWriter, "ind_faixa_inicial", Convert.ToDecimal(v_dtPromocao.Rows[i]["ind_faixa_inicial"]));
                        clsUtil.EscreverAtributo(xmlWriter, "ind_faixa_final", Convert.ToDecimal(v_dtPromocao.Rows[i]["ind_faixa_final"]));
                        clsUtil.EscreverAtributo(xmlWriter, "nr_perc_promocao_a_vista", Convert.ToDecimal(v_dtPromocao.Rows[i]["nr_perc_promocao_a_vista"]));
                        clsUtil.EscreverAtributo(xmlWriter, "nr_perc_promocao_a_prazo", Convert.ToDecimal(v_dtPromocao.Rows[i]["nr_perc_promocao_a_prazo"]));
                        
                        xmlWriter.WriteEndElement();
                    }
                }

                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();

                v_xml = stringWriter.ToString();
            }

            parms[2] = new SqlParameter("@xml_faixa_promocao", SqlDbType.NText);
            parms[2].Value = v_xml;

            MinValueToNull(parms);

            return parms;
        }

        public int Inserir(int codigoUsuario, int codigoSubCategoria)
        {
            return Convert.ToInt32(SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui,
                tratarPromocao(codigoSubCategoria, codigoUsuario))); ;
        }

        public void Alterar(int codigoUsuario, int codigoSubCategoria)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera,
                tratarPromocao(codigoSubCategoria, codigoUsuario));
        }

        public void Excluir(int codigoSubCategoria)
        {
            SqlParameter[] parms = new SqlParameter[1];

            parms[0] = new SqlParameter("@cd_benchmark", SqlDbType.Int);
            parms[0].Value = codigoSubCategoria;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, parms);
        }

        public DataSet Pesquisar(int codigoSubCategoria)
        {
            // The code is passed as a plain value, so no named parameter is built here.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(new object[] {codigoSubCategoria})
                );
        }

        public void Carregar(int codigoCategoriaProduto)
        {
            DataSet dsFaixa = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(new object[] { codigoCategoriaProduto })
                );

            // The loaded code and table replace the current state, so a later Alterar sends back
            // exactly these rows plus any edits made to them.
            this.v_cd_benchmark = codigoCategoriaProduto;
            this.v_dtPromocao = dsFaixa.Tables[0];

            // The first table is already held by v_dtPromocao before the DataSet is disposed.
            dsFaixa.Dispose();
        }
    }
}
