/*
 * Holds the margin bands for one NCM code in memory and moves them to and from the database
 * through stored procedures. Carregar fills the NCM code and the band table from a query. Inserir
 * and Alterar pass an NCM code and a user code to tratarPromocao, which turns the band table into
 * an XML string and packs it with the two codes for the write procedure. Excluir and Pesquisar
 * take only an NCM code and do not touch the bands held in memory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsFaixaPOS : clsBase, IclsFaixaPOS
    {
        #region constantes

        /// <summary>
        /// These two are protected, non-const fields, unlike the other procedure names, so a
        /// derived class can point Inserir and Alterar at other procedures that receive the same
        /// parameters.
        /// </summary>
        protected string c_pr_inclui = "pr_faixa_pos_inclui"; 
        protected string c_pr_altera = "pr_faixa_pos_altera"; 
        const string c_pr_exclui = "pr_faixa_pos_exclui";
        const string c_pr_seleciona = "pr_faixa_pos_seleciona";
        const string c_pr_seleciona_paginada = "pr_faixa_pos_seleciona_paginada";
        #endregion

        #region variaveis internas

        Int32 v_cd_ncm;
       
        /// <summary>
        /// Read by tratarPromocao, which needs the columns cd_ncm, nr_fator and nr_perc_margem in
        /// every row; a missing column makes the row lookup throw.
        /// </summary>
        DataTable v_dtFaixas;

        #endregion

        #region Propriedades

        public Int32 CodigoNCM
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }
        #endregion

        #region Construtor

        public clsFaixaPOS()
        {
            // Int32.MinValue marks the code as unset; tratarPromocao takes its NCM from the
            // caller, not from this field.
            v_cd_ncm = Int32.MinValue;
            v_dtFaixas = new DataTable();
        }

        #endregion

        #region Propriedades

        public DataTable dtFaixas
        {
            get { return v_dtFaixas; }
            set { v_dtFaixas = value; }
        }

        #endregion

        #region métodos

        private SqlParameter[] tratarPromocao(Int32 codigoNCM, Int32 codigoUsuario)
        {
            SqlParameter[] arParms = new SqlParameter[3];
            arParms[0] = new SqlParameter("@cd_ncm", SqlDbType.Int);
            arParms[0].Value = codigoNCM;
            arParms[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arParms[1].Value = codigoUsuario;

            string strXml = string.Empty;

            // With no rows no writer is created, and @xml_faixas carries an empty string rather
            // than an empty document.
            if (v_dtFaixas.Rows.Count > 0)
            {
                StringWriter myStringWriter = new StringWriter();
                XmlWriter myXmlWriter = new XmlTextWriter(myStringWriter);
                myXmlWriter.WriteStartElement("xml");

                myXmlWriter.WriteStartElement("dados_promocao");
                            
                for (int i = 0; i < v_dtFaixas.Rows.Count; i++)
                {
                    if (Convert.ToInt32(v_dtFaixas.Rows[i]["cd_ncm"]) != Int32.MinValue)
                    {
                        myXmlWriter.WriteStartElement("dados_faixa_linha");
                        clsUtil.EscreverAtributo(myXmlWriter, "nr_fator", Convert.ToDecimal(v_dtFaixas.Rows[i]["nr_fator"]));
                        clsUtil.EscreverAtributo(myXmlWriter, "nr_perc_margem", Convert.ToDecimal(v_dtFaixas.Rows[i]["nr_perc_margem"]));
                        myXmlWriter.WriteEndElement();
                    }
                }

                // The two end calls close dados_promocao and then the xml root, in reverse order
                // of opening.
                myXmlWriter.WriteEndElement();
                myXmlWriter.WriteEndElement();
                strXml = myStringWriter.ToString();
            }

            arParms[2] = new SqlParameter ("@xml_faixas", SqlDbType.NText);
            arParms[2].Value = strXml;
            MinValueToNull(arParms);

            return arParms;
        }

        public int Inserir(int codigoUsuario, Int32 codigoNCM)
        {
            return Convert.ToInt32(SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, tratarPromocao(codigoNCM, codigoUsuario)));
        }

        public void Alterar(int codigoUsuario, Int32 codigoNCM)
        {
             SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, tratarPromocao(codigoNCM, codigoUsuario));
        }

        public void Excluir(int codigoNCM)
        {
            SqlParameter[] arParms = new SqlParameter[1];
            arParms[0] = new SqlParameter("@cd_ncm", SqlDbType.Int);
            arParms[0].Value = codigoNCM;
            MinValueToNull(arParms);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, arParms);
        }

        public DataSet Pesquisar(int codigoNCM)
        {
            // Only the NCM code is passed to the paged procedure, with no page size or page
            // number.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoNCM));
        }

        public void Carregar(Int32 codigoNCM)
        {
            // Replaces both the NCM code and the band table, so a later Alterar sends back the
            // loaded bands unless the caller edits them.
            DataSet ds_Promocao = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoNCM));

            v_cd_ncm = codigoNCM;
            v_dtFaixas = ds_Promocao.Tables[0];
            ds_Promocao.Dispose();
        }
        #endregion
    }
}
