/*
 * Loads and saves a client's price table through two stored procedures. Carregar returns the
 * stored rows for a client. Atualiza serializes the Produtos table with GerarXml and sends that
 * XML to the update procedure, together with the client and user codes. Produtos must therefore
 * hold the expected columns before Atualiza is called.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio.Empresas.Solvatec
{
    public class clsTabelaPreco : clsBase
    {
        #region Variáveis de Estado
        private const string c_pr_seleciona = "pr_empresa_solvatec_tabela_preco_seleciona";
        private const string c_pr_atualiza = "pr_empresa_solvatec_tabela_atualiza";
        #endregion

        #region Construtores/Destrutores
		public clsTabelaPreco() : base()
		{
			// Starts as an empty table, so calling Atualiza without setting Produtos sends
			// <xml><tabela_preco /></xml>.
			v_dt_dados = new DataTable();
		}
        #endregion

        #region Propriedades
        private DataTable v_dt_dados;
        public DataTable Produtos    
        {
            get { return v_dt_dados; }
            set { v_dt_dados = value; }
        }
        #endregion

        #region Métodos
        protected string GerarXml()
        {
            StringWriter strxml = new StringWriter();
            XmlWriter writer = new XmlTextWriter(strxml);

            writer.WriteStartElement("xml");

            writer.WriteStartElement("tabela_preco");

            // Each row becomes one item element. Every one of the twelve columns read below must
            // exist in the table, or the DataRow indexer throws.
            for (int i = 0; i < v_dt_dados.Rows.Count; i++)
            {
                writer.WriteStartElement("item");

                clsUtil.EscreverAtributo(writer, "cd_produto", v_dt_dados.Rows[i]["cd_produto"]);
                clsUtil.EscreverAtributo(writer, "ds_produto", v_dt_dados.Rows[i]["ds_produto"]);
                clsUtil.EscreverAtributo(writer, "vlr_perda", v_dt_dados.Rows[i]["vlr_perda"]);
                clsUtil.EscreverAtributo(writer, "vlr_embalagem", v_dt_dados.Rows[i]["vlr_embalagem"]);
                clsUtil.EscreverAtributo(writer, "vlr_fator", v_dt_dados.Rows[i]["vlr_fator"]);
                clsUtil.EscreverAtributo(writer, "vlr_encargos", v_dt_dados.Rows[i]["vlr_encargos"]);
                clsUtil.EscreverAtributo(writer, "vlr_dolar", v_dt_dados.Rows[i]["vlr_dolar"]);
                clsUtil.EscreverAtributo(writer, "vlr_icms", v_dt_dados.Rows[i]["vlr_icms"]);
                clsUtil.EscreverAtributo(writer, "vlr_pc", v_dt_dados.Rows[i]["vlr_pc"]);
                clsUtil.EscreverAtributo(writer, "vlr_preco_atual", v_dt_dados.Rows[i]["vlr_preco_atual"]);
                clsUtil.EscreverAtributo(writer, "vlr_preco_anterior", v_dt_dados.Rows[i]["vlr_preco_anterior"]);
                clsUtil.EscreverAtributo(writer, "ds_observacao", v_dt_dados.Rows[i]["ds_observacao"]);

                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.Close();

            return strxml.ToString();
        }
        public DataTable Carregar(int codigoCliente, bool Atual)
        {
            // Atual is sent as 1 or 0, so Carregar(15, true) passes 15 and 1. Only the first
            // result table is returned, and a call that yields no result set makes Tables[0]
            // throw.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoCliente, Convert.ToInt32(Atual))).Tables[0];
        }
        public void Atualiza(int codigoCliente, int codigoUsuario)
        {
            // GerarXml runs inside this call, so the XML reflects Produtos as it is at the moment
            // Atualiza is called.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza, MinValueToNull(codigoCliente, GerarXml(), codigoUsuario));
        }
        #endregion
    }
}
