/*
 * Works with price tables through stored procedures. The query methods return procedure results
 * filtered by customer, region, customer type, promotion, brand, supplier or product. The update
 * methods serialize the rows in Produtos into one XML string with GerarXml and send it with the
 * filter keys. Two Gerarcsv overloads write semicolon-separated files named after the company into
 * a given directory. The second overload picks its header from the first filter that is set, and
 * it adds price columns by user permission.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using System.Xml;
using lormero.Paginas;

namespace lormero.Negocio
{
    public class clsTabelaPreco : clsBase
    {
        /// <summary>
        /// Backs Produtos. GerarXml reads the columns cd_produto, vlr_preco, ds_observacao,
        /// vlr_preco_a_vista, vlr_preco_individual and vlr_preco_minimo from every row, so any
        /// table assigned here must have all of them, or the DataRow indexer throws.
        /// </summary>
        private DataTable v_dt_dados;
        private const string c_pr_seleciona = "pr_tabela_preco_seleciona";
        private const string c_pr_atualiza = "pr_tabela_preco_atualiza";
        private const string c_pr_atualiza_produto = "pr_tabela_preco_atualiza_produto";
        private const string c_pr_arquivo = "pr_tabela_preco_gera_arquivo_seleciona";
        private const string c_pr_atualiza_preco = "pr_tabela_reajuste_preco";
        private const string c_pr_tabelas_preco_seleciona_app = "pr_tabelas_preco_seleciona_app";

        public DataTable Produtos
        {
            get { return v_dt_dados; }
            set { v_dt_dados = value; }
        }

        public clsTabelaPreco()
        {
            v_dt_dados = new DataTable();
        }

        /// <summary>
        /// Builds the update payload from Produtos as &lt;xml&gt;&lt;tabela_preco&gt; with one
        /// &lt;item&gt; per row, each holding six attributes written by clsUtil.EscreverAtributo.
        /// An empty table yields the two wrapper elements with no items. No XML declaration is
        /// written.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter dadosXml = new StringWriter();
            XmlWriter xmlDoc = new XmlTextWriter(dadosXml);
            xmlDoc.WriteStartElement("xml");
            xmlDoc.WriteStartElement("tabela_preco");


            for (int i = 0; i < v_dt_dados.Rows.Count; i++)
            {
                xmlDoc.WriteStartElement("item");

                clsUtil.EscreverAtributo(xmlDoc, "cd_produto", v_dt_dados.Rows[i]["cd_produto"]);
                clsUtil.EscreverAtributo(xmlDoc, "vlr_preco", v_dt_dados.Rows[i]["vlr_preco"]);
                clsUtil.EscreverAtributo(xmlDoc, "ds_observacao", v_dt_dados.Rows[i]["ds_observacao"]);
                clsUtil.EscreverAtributo(xmlDoc, "vlr_preco_a_vista", v_dt_dados.Rows[i]["vlr_preco_a_vista"]);
                clsUtil.EscreverAtributo(xmlDoc, "vlr_preco_individual", v_dt_dados.Rows[i]["vlr_preco_individual"]);
                clsUtil.EscreverAtributo(xmlDoc, "vlr_preco_minimo", v_dt_dados.Rows[i]["vlr_preco_minimo"]);

                xmlDoc.WriteEndElement();
            }

            xmlDoc.WriteEndElement();
            xmlDoc.WriteEndElement();
            // Close flushes the writer into the StringWriter, so the string has to be read after
            // this call.
            xmlDoc.Close();
            return dadosXml.ToString();

        }

        /// <summary>
        /// Sends twelve positional values to the select procedure: int.MinValue in the fourth slot
        /// and int.MinValue for the product in the last one. This is the same as the next overload
        /// called with codigoProduto set to int.MinValue.
        /// </summary>
        public virtual DataTable Carregar(int codigoCliente, int codigoRegiao, int codigoTipoCliente, int codigoBandeira, string nomeProduto, int cdCategoriaProduto, int cdBenchmark, int cdTipoProduto, int cdMarca, int codigoFornecedor)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                , c_pr_seleciona
                , clsBase.MinValueToNull(codigoCliente, codigoRegiao, codigoTipoCliente, int.MinValue, codigoBandeira, nomeProduto, cdCategoriaProduto, cdBenchmark, cdTipoProduto, cdMarca, codigoFornecedor, int.MinValue)).Tables[0];
        }

        public virtual DataTable Carregar(int codigoCliente, int codigoRegiao, int codigoTipoCliente, int codigoBandeira, string nomeProduto, int cdCategoriaProduto, int cdBenchmark, int cdTipoProduto, int cdMarca, int codigoFornecedor, int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoCliente, codigoRegiao, codigoTipoCliente, int.MinValue, codigoBandeira, nomeProduto, cdCategoriaProduto, cdBenchmark, cdTipoProduto, cdMarca, codigoFornecedor, codigoProduto)).Tables[0];
        }

        /// <summary>
        /// Reuses the select procedure with only five values, putting the promotion code in the
        /// fourth slot, and returns the first result table.
        /// </summary>
        public virtual DataTable CarregarPromocao(int codigoPromocao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                , c_pr_seleciona
                , clsBase.MinValueToNull(int.MinValue, int.MinValue, int.MinValue, codigoPromocao, int.MinValue)).Tables[0];
        }

        /// <summary>
        /// Produtos must be filled before the call, because GerarXml runs while the arguments are
        /// built. The values go by position, and cdBandeira is sent after codigoUsuario, not in the
        /// order of this method's parameters.
        /// </summary>
        public void Atualizar(int codigoCliente, int codigoRegiao, int codigoTipoCliente, int codigoPromocao, int cdBandeira, int codigoUsuario, decimal percComissao, int codigoFornecedor)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring
                , c_pr_atualiza
                , clsBase.MinValueToNull(codigoCliente, codigoRegiao, codigoTipoCliente, codigoPromocao, GerarXml(), codigoUsuario, cdBandeira, percComissao, codigoFornecedor));
        }

        /// <summary>
        /// Same call and parameter order as Atualizar, but runs the product update procedure.
        /// </summary>
        public void AtualizarProduto(int codigoCliente, int codigoRegiao, int codigoTipoCliente, int codigoPromocao, int cdBandeira, int codigoUsuario, decimal percComissao, int codigoFornecedor)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring
                , c_pr_atualiza_produto
                , clsBase.MinValueToNull(codigoCliente, codigoRegiao, codigoTipoCliente, codigoPromocao, GerarXml(), codigoUsuario, cdBandeira, percComissao, codigoFornecedor));
        }
 
        /// <summary>
        /// Sends the customer type, the XML of Produtos and the user to the price-adjustment
        /// procedure.
        /// </summary>
        public void AtualizarPrecos(int codigoTipoCliente, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring
                , c_pr_atualiza_preco
                , clsBase.MinValueToNull(codigoTipoCliente, GerarXml(), codigoUsuario));
        }

        public DataTable ConsultarApp()
        {
            // The cast makes the call pass a null array, not an array holding one null value.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_tabelas_preco_seleciona_app, clsBase.MinValueToNull((SqlParameter[])null)).Tables[0];
        }

        /// <summary>
        /// Writes &lt;path&gt;&lt;empresa&gt;.csv from the rows the procedure returns for one price
        /// table. The path is joined to the file name with no separator, so it must end with one.
        /// With no rows, the file holds only the header. Each row has seven values and ends with
        /// ';'. Empty prices, and an empty nr_perc_ipi, become "0.00". A missing nr_perc_ipi column
        /// also gives "0.00". A missing vlr_ipi column gives "0.0000", while an empty vlr_ipi gives
        /// "0.00".
        /// </summary>
        public void Gerarcsv(int cd_preco, string path, string empresa, int codigoUsuario, int codigoEmpresaAdmin)
        {
            string nomeArquivo = empresa + ".csv";
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, "pr_dominio_tabela_preco_gera_arquivo_seleciona", clsBase.MinValueToNull(cd_preco));
            string nomeCabecalho = string.Empty;
                    nomeCabecalho = "nome_tabela;codigo_produto; descricao_produto;" + "valor_produto;" + "observacao;" + "perc_ipi;" + "vlr_ipi";
            // The directory check runs before any file work, so a missing directory throws without
            // touching an existing file.
            if (!Directory.Exists(path))
            {
                throw (new Exception("Diretório de saída não encontrado."));
            }

            if (File.Exists(path + nomeArquivo))
                File.Delete(path + nomeArquivo);
            using (StreamWriter sw = new StreamWriter(path + nomeArquivo))
            {
                sw.WriteLine(nomeCabecalho);

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // ToString on DBNull returns an empty string, so the == "" tests catch both
                    // null and empty values.
                    sw.WriteLine(
                        ds.Tables[0].Rows[i]["nome_tabela"].ToString()
                        + ";" + ds.Tables[0].Rows[i]["codigo_produto"].ToString()
                        + ";" + ds.Tables[0].Rows[i]["ds_produto"].ToString().Trim()
                        + ";" + (ds.Tables[0].Rows[i]["vlr_preco"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco"].ToString())
                        + ";" + ds.Tables[0].Rows[i]["ds_observacao"].ToString().Trim()
                        + ";" + (ds.Tables[0].Columns.Contains("nr_perc_ipi") ? (ds.Tables[0].Rows[i]["nr_perc_ipi"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["nr_perc_ipi"].ToString()) : "0.00")
                        + ";" + (ds.Tables[0].Columns.Contains("vlr_ipi") ? (ds.Tables[0].Rows[i]["vlr_ipi"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_ipi"].ToString()) : "0.0000")
                        
                        + ";");
                }
            }
        }
        /// <summary>
        /// Writes &lt;path&gt;&lt;empresa&gt;.csv for the first set filter, tested in the order
        /// customer, region, customer type, promotion, brand, supplier. The path must end with a
        /// separator. Every data line repeats the code and name of that filter, taken from the
        /// first result row. temPrecoVista and permissions 1709 and 1823 decide the extra columns.
        /// </summary>
        public void Gerarcsv(int cliente, int regiao, int tipoCliente, int promocao, int cdBandeira, string path, string empresa, int codigoUsuario, int codigoEmpresaAdmin, bool temPrecoVista, int fornecedor)
        {
            string nomeArquivo = empresa + ".csv";
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_arquivo, clsBase.MinValueToNull(cliente, regiao, tipoCliente, promocao, cdBandeira, fornecedor));
            string nomeCabecalho = string.Empty;

            // Only the first filter that is not MinValue picks the header. Example: cliente =
            // MinValue and regiao = 3 gives "codigo_regiao;descricao_regiao ;...". If no filter is
            // set, the header starts empty and holds only the optional columns added below.
            if (cliente != int.MinValue)
            {
                nomeCabecalho = "codigo_cliente;razao_social;codigo_produto; descricao_produto;" + "valor_produto;";
            }
            else if (regiao != int.MinValue)
            {
                nomeCabecalho = "codigo_regiao;descricao_regiao ;codigo_produto;codigo_interno;descricao_produto;" + "valor_produto;";
            }
            else if (tipoCliente != int.MinValue)
            {
                nomeCabecalho = "codigo_tipo_cliente ;descricao_tipo_cliente ;codigo_produto; codigo_interno;descricao_produto;" + "valor_produto;";
            }
            else if (promocao != int.MinValue)
            {
                nomeCabecalho = "codigo_promocao ;descricao_promocao ;codigo_produto; descricao_produto;" + "valor_produto;";
            }
            else if (cdBandeira != int.MinValue)
            {
                nomeCabecalho = "codigo_bandeira ;descricao_bandeira ;codigo_produto; descricao_produto;" + "valor_produto;";
            }
            else if (fornecedor != int.MinValue)
            {
                nomeCabecalho = "codigo_fornecedor;descricao_fornecedor;codigo_produto;codigo_interno;descricao_produto;" + "valor_produto;valor_produto_minimo;";
            }

            if (temPrecoVista)
            {
                // This header column is added whenever temPrecoVista is true, but only the rows
                // written in the non-1709 else branch hold an à vista price.
                nomeCabecalho += "valor_preco_a_vista;";
            }

            // Permissions 1709 and 1823 add header columns; the rows below write the individual and
            // the minimum price under the same checks.
            Ipadraopagina p = new Ipadraopagina();
            if (p.VerificaPermissao(1709))
            {
                nomeCabecalho += "vlr_preco_individual;";
            }
            if (p.VerificaPermissao(1823))
            {
                nomeCabecalho += "vlr_preco_minimo;";
            }

            if (!Directory.Exists(path))
            {
                throw (new Exception("Diretório de saída não encontrado."));
            }

            // The old file is deleted before the empty-result check, so an empty result throws and
            // also leaves no file behind.
            if (File.Exists(path + nomeArquivo))
                File.Delete(path + nomeArquivo);
            if (ds.Tables[0].Rows.Count > 0)
            {
                using (StreamWriter sw = new StreamWriter(path + nomeArquivo))
                {
                    string strCodigo = string.Empty;
                    string strNome = string.Empty;

                    // Code and name are read once from row 0 with the same priority as the header,
                    // and are then written on every line. With no filter set, both stay empty.
                    if (cliente != int.MinValue)
                    {
                        strCodigo = ds.Tables[0].Rows[0]["cd_cliente"].ToString();
                        strNome = ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
                    }
                    else if (regiao != int.MinValue)
                    {
                        strCodigo = ds.Tables[0].Rows[0]["cd_regiao"].ToString();
                        strNome = ds.Tables[0].Rows[0]["ds_regiao"].ToString();
                    }
                    else if (tipoCliente != int.MinValue)
                    {
                        strCodigo = ds.Tables[0].Rows[0]["cd_tipo_cliente"].ToString();
                        strNome = ds.Tables[0].Rows[0]["ds_tipo_cliente"].ToString();
                    }
                    else if (promocao != int.MinValue)
                    {
                        strCodigo = ds.Tables[0].Rows[0]["cd_promocao"].ToString();
                        strNome = ds.Tables[0].Rows[0]["ds_promocao"].ToString();
                    }
                    else if (cdBandeira != int.MinValue)
                    {
                        strCodigo = ds.Tables[0].Rows[0]["cd_bandeira"].ToString();
                        strNome = ds.Tables[0].Rows[0]["ds_bandeira"].ToString();
                    }
                    else if (fornecedor != int.MinValue)
                    {
                        strCodigo = ds.Tables[0].Rows[0]["cd_fornecedor"].ToString();
                        strNome = ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
                    }
                    sw.WriteLine(nomeCabecalho);
                    // Read once and reused on every row, to decide whether a minimum-price value
                    // is appended.
                    bool precoMinimo = p.VerificaPermissao(1823);
                    // With permission 1709, each line gets vlr_preco_individual after vlr_preco
                    // and never gets vlr_preco_a_vista.
                    if (p.VerificaPermissao(1709))
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // The internal-code column is written only when no à vista price was
                            // asked for and the result has a codigo_interno column. Otherwise that
                            // column is left out.
                            if (!temPrecoVista && ds.Tables[0].Columns.Contains("codigo_interno"))
                            {
                                sw.WriteLine(
                                    strCodigo
                                    + ";" + strNome
                                    + ";" + ds.Tables[0].Rows[i]["cd_produto"].ToString()
                                    + ";" + ds.Tables[0].Rows[i]["codigo_interno"].ToString()
                                    + ";" + ds.Tables[0].Rows[i]["ds_produto"].ToString().Trim()
                                    + ";" + (ds.Tables[0].Rows[i]["vlr_preco"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco"].ToString())
                                    + ";" + (ds.Tables[0].Rows[i]["vlr_preco_individual"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco_individual"].ToString())
                                    + (precoMinimo ? ";" + (ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString()) : "")
                                    + ";");
                            }
                            else
                            {
                                sw.WriteLine(
                                    strCodigo
                                    + ";" + strNome
                                    + ";" + ds.Tables[0].Rows[i]["cd_produto"].ToString()
                                    + ";" + ds.Tables[0].Rows[i]["ds_produto"].ToString().Trim()
                                    + ";" + (ds.Tables[0].Rows[i]["vlr_preco"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco"].ToString())
                                    + ";" + (ds.Tables[0].Rows[i]["vlr_preco_individual"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco_individual"].ToString())
                                    + (precoMinimo ? ";" + (ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString()) : "")
                                    + ";");
                            }
                        }
                    }
                    else
                    {
                        // Without permission 1709, lines carry no individual price. The branch
                        // with the internal code writes vlr_preco only, while the other branch
                        // adds vlr_preco_a_vista.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {

                            if (!temPrecoVista && ds.Tables[0].Columns.Contains("codigo_interno"))
                            {
                                sw.WriteLine(
                                    strCodigo
                                    + ";" + strNome
                                    + ";" + ds.Tables[0].Rows[i]["cd_produto"].ToString()
                                    + ";" + ds.Tables[0].Rows[i]["codigo_interno"].ToString()
                                    + ";" + ds.Tables[0].Rows[i]["ds_produto"].ToString().Trim()
                                    + ";" + (ds.Tables[0].Rows[i]["vlr_preco"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco"].ToString())
                                    + (precoMinimo ? ";" + (ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString()) : "")
                                    + ";");
                            }
                            else
                            {
                                // This branch also runs when temPrecoVista is false but
                                // codigo_interno is missing, and it still writes
                                // vlr_preco_a_vista. The result must therefore have that column in
                                // either case.
                                sw.WriteLine(
                                    strCodigo
                                    + ";" + strNome
                                    + ";" + ds.Tables[0].Rows[i]["cd_produto"].ToString()
                                    + ";" + ds.Tables[0].Rows[i]["ds_produto"].ToString().Trim()
                                    + ";" + (ds.Tables[0].Rows[i]["vlr_preco"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco"].ToString())
                                    + ";" + (ds.Tables[0].Rows[i]["vlr_preco_a_vista"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco_a_vista"].ToString())
                                    + (precoMinimo ? ";" + (ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString() == "" ? "0.00" : ds.Tables[0].Rows[i]["vlr_preco_minimo"].ToString()) : "")
                                    + ";");
                            }
                        }
                    }
                }
            }
            else
            {
                // Raised when the procedure returns no rows, after any earlier file has been
                // deleted.
                throw (new Exception("Para a geração de CSV, deve existir pelo menos um produto cadastrado."));
            }
        }

        /// <summary>
        /// Sends the account executive, table and product codes to the executive lookup procedure
        /// and returns the whole DataSet.
        /// </summary>
        public System.Data.DataSet PesquisarTabela(int executivoConta, int codigoTabela, int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                , "pr_dominio_tabela_preco_seleciona_executivo"
                , clsBase.MinValueToNull(executivoConta, codigoTabela, codigoProduto));
        }
    }
}
