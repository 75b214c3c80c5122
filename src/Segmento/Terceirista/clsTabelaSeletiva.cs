/*
 * Holds a product table with price and quantity and moves it to and from the database through
 * stored procedures. Carregar returns the select procedure's first result table without storing it
 * in Produtos. Atualizar turns the current Produtos rows into XML through GerarXml and sends that
 * XML with the user code to the update procedure. Gerarcsv runs a separate procedure and writes
 * its rows to a semicolon-separated file named after the company.
 */
using System;
using System.Xml;
using System.IO;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsTabelaSeletiva : clsBase
    {
        private const string c_pr_seleciona = "pr_tabela_seletiva_seleciona";
        private const string c_pr_atualiza = "pr_tabela_seletiva_atualiza";
        private const string c_pr_arquivo = "pr_tabela_seletiva_gera_arquivo_seleciona";

        /// <summary>
        /// Starts as an empty table, so GerarXml on it writes only the two wrapper elements.
        /// </summary>
        private System.Data.DataTable v_dt_dados;

        public DataTable Produtos
        {
            get { return v_dt_dados; }
            set { v_dt_dados = value; }
        }

        public clsTabelaSeletiva()
        {
            v_dt_dados = new DataTable();
        }

        protected string GerarXml()
        {
            StringWriter l_xml = new StringWriter();
            XmlWriter xmlOut = new XmlTextWriter(l_xml);
            xmlOut.WriteStartElement("xml");
            xmlOut.WriteStartElement("tabela_seletiva");

            // Each row needs cd_produto, vlr_preco and nr_quantidade columns, or the row indexer
            // throws.
            for (int i = 0; i < v_dt_dados.Rows.Count; i++)
            {
                xmlOut.WriteStartElement("item");
                clsUtil.EscreverAtributo(xmlOut, "cd_produto", v_dt_dados.Rows[i]["cd_produto"]);
                clsUtil.EscreverAtributo(xmlOut, "vlr_preco", v_dt_dados.Rows[i]["vlr_preco"]);
                clsUtil.EscreverAtributo(xmlOut, "nr_quantidade", v_dt_dados.Rows[i]["nr_quantidade"]);
                xmlOut.WriteEndElement();
            }
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();
            // Closing flushes buffered output into the StringWriter before its text is read.
            xmlOut.Close();
            return l_xml.ToString();
        }

        public virtual DataTable Carregar()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona).Tables[0];
        }

        public void Atualizar(int codigoUsuario)
        {
            // The XML is built from Produtos at call time, so Produtos must be filled first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza,
                clsBase.MinValueToNull(new object[] { GerarXml(), codigoUsuario }));
        }

        public void Gerarcsv(string path, string empresa, int codigoUsuario, int codigoEmpresaAdmin)
        {
            // The path is joined by plain concatenation, so it must end with a separator: path
            // C:\saida\ and empresa loja give C:\saida\loja.csv.
            string l_nome_arq = empresa + ".csv";
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_arquivo);
            string linha = string.Empty;

            linha = "codigo_produto; descricao_produto;valor_produto;quantidade_produto;";

            if (!Directory.Exists(path))
            {
                throw new Exception("Diretório de saída não encontrado.");
            }
            else
            {
                // The old file is deleted before the row check, so an empty result leaves no file
                // even though an exception follows.
                if (File.Exists(path + l_nome_arq))
                {
                    File.Delete(path + l_nome_arq);
                }


                if (ds.Tables[0].Rows.Count > 0)
                {
                    using (StreamWriter sw = new StreamWriter(path + l_nome_arq))
                    {
                        sw.WriteLine(linha);
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // A DBNull value prints as an empty string, so a missing price is
                            // written as 0.00 and a missing quantity as 0.
                            sw.WriteLine(ds.Tables[0].Rows[i]["cd_produto"].ToString() + ";" +
                                         ds.Tables[0].Rows[i]["ds_produto"].ToString().Trim() + ";" +
                                        (ds.Tables[0].Rows[i]["vlr_preco"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco"].ToString()) + ";" +
                                        (ds.Tables[0].Rows[i]["nr_quantidade"].ToString() == "" ? "0" : ds.Tables[0].Rows[i]["nr_quantidade"].ToString()) + ";");
                        }
                    }
                }
                else
                {
                    throw new Exception("Para a geração de CSV, deve existir pelo menos um produto cadastrado.");
                }
            }
        }
    }
}
