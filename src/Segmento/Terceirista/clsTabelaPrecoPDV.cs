using System;
using System.IO;
using System.Xml;
using System.Data;
using lormero.AcessoDados;
using System.Data.SqlClient;

namespace lormero.Negocio.Segmento.Terceirista
{	
	/// <summary>
	/// Classe que representa a tabela negocio TabelaPrecoPDV
	/// </summary>
    public class clsTabelaPrecoPDV : clsBase
    {
        #region Campos Privados

        private const string c_pr_seleciona = "pr_tabela_preco_pdv_seleciona";
        private const string c_pr_atualiza = "pr_tabela_preco_pdv_atualiza";
        private const string c_pr_arquivo = "pr_tabela_preco_pdv_gera_arquivo_seleciona";
        private const string c_pr_pedido_venda_consulta_tabela_preco_pdv = "pr_pedido_venda_consulta_tabela_preco_pdv";
        #endregion

        #region Campos Protegidos

        /// <summary>
        /// Must have cd_produto and vlr_preco columns for GerarXml; the constructor creates it
        /// empty, with no columns.
        /// </summary>
        private DataTable v_dt_dados;
        #endregion

        #region Propriedades

        /// <summary>
        /// Datatable com os dados dos produtos
        /// </summary>
        public DataTable Produtos
        {
            get { return v_dt_dados; }
            set { v_dt_dados = value; }
        }
        #endregion
        #region Construtores

        /// <summary>
        /// Construtor simples.
        /// </summary>
        public clsTabelaPrecoPDV()
            : base()
        {
            //Cria a datatable de meta classe
            v_dt_dados = new DataTable();
        }
        #endregion
        #region Métodos protegidos

        /// <summary>
        /// Gera o XML com base na datatable v_dt_dados. <see cref="v_dt_dados"/>
        /// </summary>
        /// <returns>A classe propriamente escrita em Xml segundo o XmlSchema em questão</returns>
        protected string GerarXml()
        {
            //Instacia o TexMaker do Xml
            StringWriter sw = new StringWriter();
            // Rows are written in table order, one "item" per row, with the column names used as
            // attribute names.
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");
            //início dos dados:
            xw.WriteStartElement("tabela_preco_pdv");

            //Loop para escrever todos os registros
            for (int i = 0; i < v_dt_dados.Rows.Count; i++)
            {
                //Inicio do registro atual
                xw.WriteStartElement("item");

                //Exitiu pq os dados serão escritos segundo os mesmos nomes das tabelas, o que é a verdadeira utilidade desta classe.
                clsUtil.EscreverAtributo(xw, "cd_produto", v_dt_dados.Rows[i]["cd_produto"]);
                clsUtil.EscreverAtributo(xw, "vlr_preco", v_dt_dados.Rows[i]["vlr_preco"]);

                xw.WriteEndElement();
            }
            //Fecho da escrita do dados
            xw.WriteEndElement();
            //Fecho da escrita do XML
            xw.WriteEndElement();
            // Closing ends the open elements and flushes into sw; the string is read only after
            // this.
            xw.Close();
            return sw.ToString();
        }
        #endregion

        /// <summary>
        /// Método: Carregar
        /// </summary>
        public virtual DataTable Carregar()
        {
            // Returns only the first result table; any other tables from the procedure are
            // dropped.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona).Tables[0];
        }

        /// <summary>
        /// Grava a tabela de preço na Base de Dados
        /// </summary>
        public void Atualizar(int codigoUsuario)
        {
            // Positional parameters: XML first, user second, in the procedure's parameter order.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza, 
                clsBase.MinValueToNull(new object[] { GerarXml(), codigoUsuario }));
        }

        /// <summary>
        /// Gera o arquivo CSV da tabela de preço. Caso não existam produtos
        /// é gerada a mensagem: Para a geração de CSV, deve existir pelo menos um produto cadastrado.
        /// </summary>
        public void Gerarcsv(string path, string empresa, int codigoUsuario, int codigoEmpresaAdmin)
        {
            // The file name comes straight from empresa, and path is joined by plain
            // concatenation, so path must end with a separator.
            string csv = empresa + ".csv";
            DataSet dtImpressao = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure,
                c_pr_arquivo);
            string cabecalho = string.Empty;

            // The header has a space after the first semicolon that the data rows lack, and every
            // line ends with a trailing semicolon.
            cabecalho = "codigo_produto; descricao_produto;valor_produto;";

            //*** INICIO: Valida a existencia do diretorio de saida ***
            if (!Directory.Exists(path))
            {
                throw new Exception("Diretório de saída não encontrado.");
            }
            //*** FIM: Valida a existencia do diretorio de saida ***
            //Caso o arquivo já exista ele deletará o arquivo
            if (System.IO.File.Exists(path + csv))
            {
                // The old file is deleted before the row count is checked, so with no products the
                // previous CSV is gone and nothing replaces it.
                System.IO.File.Delete(path + csv);
            }
            //*** INICIO: Grava o diretorio/ Arquivo csv ***
            if (dtImpressao.Tables[0].Rows.Count > 0)
            {
                // StreamWriter without an encoding argument writes UTF-8; "using" closes the file
                // even if a row throws.
                using (StreamWriter w = new StreamWriter(path + csv))
                {
                    //*** INICIO: Grava o cabeçalho e os registros do arquivo
                    w.WriteLine(cabecalho);
                    for (int i = 0; i < dtImpressao.Tables[0].Rows.Count; i++)
                    {
                        // A null or empty price is written as "0.00"; other prices use the current
                        // culture's ToString, so the decimal separator depends on the server
                        // settings.
                        w.WriteLine(dtImpressao.Tables[0].Rows[i]["cd_produto"].ToString() + ";" +
                            dtImpressao.Tables[0].Rows[i]["ds_produto"].ToString().Trim() + ";" +
                            (dtImpressao.Tables[0].Rows[i]["vlr_preco"].ToString() == "" ? "0.00" : dtImpressao.Tables[0].Rows[i]["vlr_preco"].ToString()) + ";");
                    }
                    //*** FIM: Grava o cabeçalho e os registros do arquivo ***
                }
            }
            else
            {
                throw new Exception("Para a geração de CSV, deve existir pelo menos um produto cadastrado.");
            }

            //*** FIM: Grava o diretorio/ Arquivo csv ***
        }

        /// <summary>
        /// Método: CarregaTabelaPrecoPdv
        /// </summary>
        public DataSet CarregaTabelaPrecoPdv(string codigoProduto, string descricaoProduto, decimal custo, bool tipoProduto, bool situacao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_venda_consulta_tabela_preco_pdv,
                clsBase.MinValueToNull(new object[] { codigoProduto, descricaoProduto, custo, tipoProduto, situacao }));
        }
    }
}
