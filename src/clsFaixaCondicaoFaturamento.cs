/*
 * Keeps a decimal band value and the billing-condition codes tied to it, and stores them through
 * stored procedures. Callers set ValorFaixa and the associated list, then Inserir or Alterar turns
 * both into one XML parameter sent with CodigoUsuario. Excluir and Selecionar send only the band
 * value. Carregar runs Selecionar and fills the fields from its two result tables.
 * SelecionaPaginada does not use the instance state.
 */
using System;
using System.Collections.Generic;
using System.Data;

using lormero.AcessoDados;

using System.Data.SqlClient;
using System.Xml;
using System.IO;

using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsFaixaCondicaoFaturamento : clsBase, IclsFaixaCondicaoFaturamento
    {
        private const string c_pr_inclui = "pr_condicao_faturamento_faixa_inclui";
        private const string c_pr_altera = "pr_condicao_faturamento_faixa_altera";
        private const string c_pr_exclui = "pr_condicao_faturamento_faixa_exclui";
        private const string c_pr_seleciona = "pr_condicao_faturamento_faixa_seleciona";
        private const string c_pr_seleciona_paginada = "pr_condicao_faturamento_faixa_seleciona_paginada";


        /// <summary>
        /// Starts at Decimal.MinValue from the constructor until a caller or Carregar sets it, and
        /// is the only value Excluir and Selecionar send.
        /// </summary>
        private decimal v_vlr_faixa;
        private List<int> v_lst_condicoes_faturamento_associadas;
        /// <summary>
        /// Only Carregar fills this list, from the second result table, and no method here sends it
        /// to the database.
        /// </summary>
        private List<int> v_lst_condicoes_faturamento_disponiveis;


        public List<int> ListaCondicoesFaturamentoAssociadas 
        {
            get { return v_lst_condicoes_faturamento_associadas; }
            set { v_lst_condicoes_faturamento_associadas = value; }
        }
        public List<int> ListaCondicoesFaturamentoDisponiveis 
        {
            get { return v_lst_condicoes_faturamento_disponiveis; }
            set { v_lst_condicoes_faturamento_disponiveis = value; }
        }

        public decimal ValorFaixa
        {
            get { return v_vlr_faixa; }
            set { v_vlr_faixa = value; }
        }

        /// <summary>
        /// Both lists start empty, so Inserir with no codes writes a dados_faixa element with no
        /// children.
        /// </summary>
        public clsFaixaCondicaoFaturamento()
        {
            v_vlr_faixa = Decimal.MinValue;
            v_lst_condicoes_faturamento_associadas = new List<int>();
            v_lst_condicoes_faturamento_disponiveis = new List<int>();
        }


        public void Inserir()
        {
            SqlParameter[] sqlparms = new SqlParameter[2];
            sqlparms[0] = new SqlParameter("@xml_dados", SqlDbType.NText);

            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_condicao_faturamento_faixa");
            writer.WriteStartElement("dados_faixa");

            clsUtil.EscreverAtributo(writer, "vlr_faixa", v_vlr_faixa);

            // Example: codes 3 and 7 give two dado_condicao_faturamento children inside
            // dados_faixa. Each is closed with WriteFullEndElement, so it gets an explicit end tag
            // instead of closing itself.
            foreach (int cd_condicao_faturamento in v_lst_condicoes_faturamento_associadas)
            {
                writer.WriteStartElement("dado_condicao_faturamento");
                clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", cd_condicao_faturamento);
                writer.WriteFullEndElement();
            }

            // Closes dados_faixa, then dados_condicao_faturamento_faixa, then xml, innermost
            // first.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            // Close flushes the writer into sw. Reading sw before this could return incomplete
            // XML.
            writer.Close();

            sqlparms[0].Value = sw.ToString();
            sqlparms[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            sqlparms[1].Value = CodigoUsuario;

            MinValueToNull(sqlparms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, sqlparms);
           
        }


        /// <summary>
        /// Builds the same XML and parameters as Inserir and differs only in calling c_pr_altera,
        /// so any change to the XML shape must be made in both methods.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] sqlparms = new SqlParameter[2];
            sqlparms[0] = new SqlParameter("@xml_dados", SqlDbType.NText);

            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_condicao_faturamento_faixa");
            writer.WriteStartElement("dados_faixa");

            clsUtil.EscreverAtributo(writer, "vlr_faixa", v_vlr_faixa);

            foreach (int cd_condicao_faturamento in v_lst_condicoes_faturamento_associadas)
            {
                writer.WriteStartElement("dado_condicao_faturamento");
                clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", cd_condicao_faturamento);
                writer.WriteFullEndElement();
            }

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.Close();

            sqlparms[0].Value = sw.ToString();
            sqlparms[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            sqlparms[1].Value = CodigoUsuario;

            MinValueToNull(sqlparms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, sqlparms);

        }

        public void Excluir()
        {
            SqlParameter[] sqlparms = new SqlParameter[1];
            // The band is sent as Decimal here, as in Selecionar.
            sqlparms[0] = new SqlParameter("@vlr_faixa", SqlDbType.Decimal, 18);
            sqlparms[0].Value = v_vlr_faixa;

            MinValueToNull(sqlparms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, sqlparms);
        }

        public DataSet Selecionar()
        {
            SqlParameter[] sqlparms = new SqlParameter[1];
            sqlparms[0] = new SqlParameter("@vlr_faixa", SqlDbType.Decimal, 18);
            sqlparms[0].Value = v_vlr_faixa;

            MinValueToNull(sqlparms);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, sqlparms);
        }
        /// <summary>
        /// Needs the procedure to return at least two tables, because Tables[1] is indexed without
        /// a check. An empty first table leaves v_vlr_faixa unchanged.
        /// </summary>
        public void Carregar()
        {
            DataSet ds = Selecionar();

            if (ds.Tables[0].Rows.Count > 0)
            {
                v_vlr_faixa = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_faixa");
            }

            // Each row of the first table adds one associated code. The lists are appended to and
            // never cleared, so codes already present stay, and a second call adds them again.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                v_lst_condicoes_faturamento_associadas.Add(CarregaDataRowInt(dr, "cd_condicao_faturamento"));
            }

            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                v_lst_condicoes_faturamento_disponiveis.Add(CarregaDataRowInt(dr, "cd_condicao_faturamento"));
            }
        }

        /// <summary>
        /// No parameter names are given, so the arguments match the procedure's parameters by
        /// position, and the instance fields play no part.
        /// </summary>
        public DataSet SelecionaPaginada(decimal vlr_min, decimal vlr_max, int cd_faturamento)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(vlr_min, vlr_max, cd_faturamento));
        }
    }
}
