/*
 * Holds a sales representative's registration data and its linked lists (regions, clients,
 * suppliers, product categories, price tables, value ranges and addresses), and saves and reads
 * them through stored procedures. Inserir and Alterar both turn the whole object into one XML
 * string with GerarXml and send it along with the user code. Carregar reads one multi-table result
 * back into the fields, and the tables must come in a fixed order. Numeric and code fields start
 * at their type's MinValue, the same value the enum names Nulo, and every parameter array passes
 * through MinValueToNull before it reaches SqlHelper.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using lormero.Negocio;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using System.Web;

namespace lormero.Negocio
{
    public class clsRepresentante : clsBase, IclsRepresentante
    {
        #region :: Enums ::

        /// <summary>
        /// Tax assessment model, written to the XML as its integer value and read back from the
        /// ind_apuracao_fiscal column.
        /// </summary>
        public enum ApuracaoFiscal
        {
            /// <summary>
            /// LucroPresumido through PessoFisica take 0 to 5, and Nulo is int.MinValue. Because
            /// MEI follows Nulo, C# gives it int.MinValue + 1, that is -2147483647, and that is the
            /// number GerarXml sends for it.
            /// </summary>
            LucroPresumido = 0, LucroReal, Simples, SuperSimples, RPA, PessoFisica, Nulo = int.MinValue, MEI
        }
        #endregion

        #region :: Atributos ::

        /// <summary>
        /// Stored procedure names that the persistence and search methods below pass to SqlHelper.
        /// </summary>
        private const string c_pr_inclui = "pr_representante_inclui";
        private const string c_pr_altera = "pr_representante_altera";
        private const string c_pr_seleciona = "pr_representante_seleciona";
        private const string c_pr_seleciona_paginada = "pr_representante_seleciona_paginada";
        private const string c_pr_exclui = "pr_representante_exclui";

        //Campos
        private int v_cd_representante;
        /// <summary>
        /// Protected, so derived classes can read and set the assessment model directly; it starts
        /// as Nulo.
        /// </summary>
        protected ApuracaoFiscal v_ind_apuracao_fiscal;

        private string v_ds_razao;
        private bool v_fg_cadastro_executivo_visualizar_cliente;
        private string v_ds_fantasia;
        private string v_ds_cpf;
        private string v_ds_cnpj;
        private string v_ds_inscricao_estadual;
        private double v_vlr_comissao;
        private string v_ds_website;
        private DateTime v_dt_cadastro;
        private string v_ds_observacao;

        //Propriedades
        private DataTable v_arr_regioes;
        private DataTable v_arr_clientes;
        private ArrayList v_arr_endereco;
        private string v_ds_email;
        private int v_cd_avaliador;
        private int v_cd_banco;
        private string v_nr_conta_banco;
        private string v_nr_agencia_banco;
        private string v_ds_avaliador;
        private double v_vlr_comissao_supervisor;
        private int v_cd_superior_imediato;
        private DataTable v_arr_fornecedores;
        private DataTable v_arr_categoria_produto;
        private DataTable v_arr_faixa_valores;

        //Atributos para Executivo - == false === Supervisor - == true ====
        private bool v_ind_tipo;
        /// <summary>
        /// Executive type code, written to the XML as cd_tipo_executivo_conta. Carregar reads it
        /// only when that column exists in the result.
        /// </summary>
        private int v_tipo_executivo;
        /// <summary>
        /// Written as ind_tipo_base_comissao and read back from the column of the same name.
        /// </summary>
        private bool v_tipo_base_comissao;

        //Ativo\Inativo Representante.
        private bool v_ind_ativo;
        /// <summary>
        /// Price tables linked to the representative. Carregar replaces this only when the result
        /// has an eighth table.
        /// </summary>
        private DataTable v_dt_tabela_preco;

        #endregion

        public int CodigoBanco
        {
            get { return v_cd_banco; }
            set { v_cd_banco = value; }
        }

        public string AgenciaBanco
        {
            get { return v_nr_agencia_banco; }
            set { v_nr_agencia_banco = value; }
        }

        /// <summary>
        /// Exposes the protected assessment field; Nulo means no model has been chosen or loaded.
        /// </summary>
        public ApuracaoFiscal ModeloApuracaoFiscal
        {
            get { return v_ind_apuracao_fiscal; }
            set { v_ind_apuracao_fiscal = value; }
        }

        public string ContaBanco
        {
            get { return v_nr_conta_banco; }
            set { v_nr_conta_banco = value; }
        }

        public int CodigoAvaliador
        {
            get { return v_cd_avaliador; }
            set { v_cd_avaliador = value; }
        }

        /// <summary>
        /// Read-only. Only Carregar fills it, from ds_avaliador, yet GerarXml still writes it out.
        /// </summary>
        public string NomeAvaliador
        {
            get { return v_ds_avaliador; }
        }

        /// <summary>
        /// Stays int.MinValue until it is set or loaded. GerarXml sends it as cd_representante.
        /// </summary>
        public int Codigo
        {
            get
            {
                return v_cd_representante;
            }
            set
            {
                v_cd_representante = value;
            }
        }

        public string RazaoSocial
        {
            get
            {
                return v_ds_razao;
            }
            set
            {
                v_ds_razao = value;
            }
        }

        /// <summary>
        /// Written as fg_cadastro_executivo_visualizar_cliente. Carregar reads it only when that
        /// column is present and treats DBNull as false.
        /// </summary>
        public bool VisualizaTodosClientes
        {
            get
            {
                return v_fg_cadastro_executivo_visualizar_cliente;
            }
            set
            {
                v_fg_cadastro_executivo_visualizar_cliente = value;
            }
        }

        public string NomeFantasia
        {
            get
            {
                return v_ds_fantasia;
            }
            set
            {
                v_ds_fantasia = value;
            }
        }

        public string CPF
        {
            get
            {
                return v_ds_cpf;
            }
            set
            {
                v_ds_cpf = value;
            }
        }

        public string CNPJ
        {
            get
            {
                return v_ds_cnpj;
            }
            set
            {
                v_ds_cnpj = value;
            }
        }

        public string InscricaoEstadual
        {
            get
            {
                return v_ds_inscricao_estadual;
            }
            set
            {
                v_ds_inscricao_estadual = value;
            }
        }

        /// <summary>
        /// Starts at double.MinValue, and Carregar puts that value back when vlr_comissao is
        /// DBNull.
        /// </summary>
        public double Comissao
        {
            get
            {
                return v_vlr_comissao;
            }
            set
            {
                v_vlr_comissao = value;
            }
        }

        public string WebSite
        {
            get
            {
                return v_ds_website;
            }
            set
            {
                v_ds_website = value;
            }
        }

        /// <summary>
        /// Read-only and set only by Carregar from dt_cadastro; GerarXml does not write it.
        /// DateTime.MinValue means not loaded or DBNull.
        /// </summary>
        public DateTime DataCadastro
        {
            get
            {
                return v_dt_cadastro;
            }
        }

        public string Observacao
        {
            get
            {
                return v_ds_observacao;
            }
            set
            {
                v_ds_observacao = value;
            }
        }

        /// <summary>
        /// GerarXml reads only the cd_regiao column of each row. Carregar replaces the table with
        /// the third result table.
        /// </summary>
        public DataTable Regioes
        {
            get
            {
                return v_arr_regioes;
            }
            set
            {
                v_arr_regioes = value;
            }
        }

        /// <summary>
        /// Each row needs cd_cliente and nr_perc_comissao, and a DBNull percentage is sent as
        /// decimal.MinValue. Carregar replaces the table with the fourth result table.
        /// </summary>
        public DataTable Clientes
        {
            get
            {
                return v_arr_clientes;
            }
            set
            {
                v_arr_clientes = value;
            }
        }

        /// <summary>
        /// List of clsEndereco objects that GerarXml hands to clsEndereco.GeraXMLEndereco. Carregar
        /// appends one loaded object for each address row.
        /// </summary>
        public ArrayList Endereco
        {
            get
            {
                return v_arr_endereco;
            }
            set
            {
                v_arr_endereco = value;
            }
        }

        public string Email
        {
            get { return v_ds_email; }
            set { v_ds_email = value; }
        }

        public double ComissaoSupervisor
        {
            get { return v_vlr_comissao_supervisor; }
            set { v_vlr_comissao_supervisor = value; }
        }

        /// <summary>
        /// Filled by Carregar from the cd_usuario_chefe column.
        /// </summary>
        public int CodigoSupervisor
        {
            get { return v_cd_superior_imediato; }
            set { v_cd_superior_imediato = value; }
        }

        /// <summary>
        /// GerarXml reads only the cd_fornecedor column of each row; Carregar takes the fifth
        /// result table.
        /// </summary>
        public DataTable Fornecedores
        {
            get
            {
                return v_arr_fornecedores;
            }
            set
            {
                v_arr_fornecedores = value;
            }
        }

        /// <summary>
        /// GerarXml reads only cd_categoria_produto; Carregar takes the sixth result table.
        /// </summary>
        public DataTable CategoriaProduto
        {
            get
            {
                return v_arr_categoria_produto;
            }
            set
            {
                v_arr_categoria_produto = value;
            }
        }

        /// <summary>
        /// Each row needs vlr_faixa_inicial, vlr_faixa_final and nr_comissao, and each must be text
        /// that Convert.ToDecimal can parse. Carregar takes the seventh result table.
        /// </summary>
        public DataTable FaixaValores
        {
            get
            {
                return v_arr_faixa_valores;
            }
            set
            {
                v_arr_faixa_valores = value;
            }
        }

        public bool IndTipo
        {
            get
            {
                return v_ind_tipo;
            }
            set
            {
                v_ind_tipo = value;
            }
        }

        public int TipoExecutivo
        {
            get
            {
                return v_tipo_executivo;
            }
            set
            {
                v_tipo_executivo = value;
            }
        }

        public bool TipoBaseComissao
        {
            get
            {
                return v_tipo_base_comissao;
            }
            set
            {
                v_tipo_base_comissao = value;
            }
        }

        /// <summary>
        /// Active flag, written as ind_ativo but read back from the fg_ativo column.
        /// </summary>
        public bool SituacaoRepresentante
        {
            get
            {
                return v_ind_ativo;
            }
            set
            {
                v_ind_ativo = value;
            }
        }

        /// <summary>
        /// GerarXml reads only the cd_preco column of each row.
        /// </summary>
        public DataTable TabelasPreco
        {
            get
            {
                return v_dt_tabela_preco;
            }
            set
            {
                v_dt_tabela_preco = value;
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsRepresentante()
        {
            // MinValue and empty strings act as "no value" here. The three bool fields that are
            // not listed keep the C# default of false.
            v_cd_representante = int.MinValue;
            v_ds_razao = String.Empty;
            v_fg_cadastro_executivo_visualizar_cliente = false;
            v_ds_fantasia = String.Empty;
            v_ds_cpf = String.Empty;
            v_ds_cnpj = String.Empty;
            v_ds_inscricao_estadual = String.Empty;
            v_vlr_comissao = double.MinValue;
            v_ds_website = String.Empty;
            v_dt_cadastro = DateTime.MinValue;
            v_ds_observacao = String.Empty;
            v_arr_regioes = new DataTable();
            v_arr_clientes = new DataTable();
            v_arr_endereco = new ArrayList();
            v_ds_email = String.Empty;
            v_cd_avaliador = int.MinValue;
            v_ds_avaliador = String.Empty;
            v_cd_banco = int.MinValue;
            v_nr_conta_banco = String.Empty;
            v_nr_agencia_banco = String.Empty;
            v_ind_apuracao_fiscal = ApuracaoFiscal.Nulo;
            v_vlr_comissao_supervisor = double.MinValue;
            v_cd_superior_imediato = int.MinValue;
            v_arr_fornecedores = new DataTable();
            v_arr_categoria_produto = new DataTable();
            v_arr_faixa_valores = new DataTable();
            v_dt_tabela_preco = new DataTable();
            v_tipo_executivo = int.MinValue;
        }

        /// <summary>
        /// Faz a inclusão de novos dados para a classe.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            // Insere Dados.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(new Object[] { GerarXml(), codigoUsuario }));
        }
        /// <summary>
        /// Faz alteração dos dados existentes na classe.
        /// </summary>

        public void Alterar(int codigoUsuario)
        {
            // Sends the same XML that an insert builds. The record's code travels inside it as the
            // cd_representante attribute, next to the user code.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(new Object[] { GerarXml(), codigoUsuario }));
        }

        /// <summary>
        /// Builds xml &gt; dados_representante, which holds one dado_representante element of
        /// scalar attributes, then one element per row of each linked table, then the addresses. A
        /// null table is skipped, and an empty table adds nothing.
        /// </summary>
        private string GerarXml()
        {
            StringWriter sw = new StringWriter();
            // The writer sends everything into the StringWriter, whose text becomes the return
            // value.
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");

            xw.WriteStartElement("dados_representante");

            // Every scalar field goes into this single element as an attribute, so the procedure
            // reads the representative's data from attributes and not from child elements.
            xw.WriteStartElement("dado_representante");
            clsUtil.EscreverAtributo(xw, "ds_razao_social", v_ds_razao);
            clsUtil.EscreverAtributo(xw, "ds_nome_fantasia", v_ds_fantasia);
            clsUtil.EscreverAtributo(xw, "ds_email", v_ds_email);
            clsUtil.EscreverAtributo(xw, "nr_cpf", v_ds_cpf);
            clsUtil.EscreverAtributo(xw, "nr_cnpj", v_ds_cnpj);
            clsUtil.EscreverAtributo(xw, "nr_inscricao_estadual", v_ds_inscricao_estadual);
            clsUtil.EscreverAtributo(xw, "ds_web_site", v_ds_website);
            clsUtil.EscreverAtributo(xw, "nr_agencia_banco", v_nr_agencia_banco);
            clsUtil.EscreverAtributo(xw, "nr_conta_banco", v_nr_conta_banco);
            clsUtil.EscreverAtributo(xw, "cd_banco", v_cd_banco);
            // Sent as an integer, so Nulo becomes int.MinValue and MEI becomes int.MinValue + 1.
            clsUtil.EscreverAtributo(xw, "ind_apuracao_fiscal", Convert.ToInt32(v_ind_apuracao_fiscal));
            clsUtil.EscreverAtributo(xw, "fg_cadastro_executivo_visualizar_cliente", v_fg_cadastro_executivo_visualizar_cliente);
            clsUtil.EscreverAtributo(xw, "cd_representante", v_cd_representante);
            clsUtil.EscreverAtributo(xw, "vlr_comissao", v_vlr_comissao);
            clsUtil.EscreverAtributo(xw, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xw, "cd_avaliador", v_cd_avaliador);            
            clsUtil.EscreverAtributo(xw, "ds_avaliador", v_ds_avaliador);            
            clsUtil.EscreverAtributo(xw, "vlr_comissao_supervisor", v_vlr_comissao_supervisor);
            clsUtil.EscreverAtributo(xw, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(xw, "cd_tipo_executivo_conta", v_tipo_executivo);
            clsUtil.EscreverAtributo(xw, "ind_tipo_base_comissao", v_tipo_base_comissao);
            clsUtil.EscreverAtributo(xw, "ind_ativo", v_ind_ativo);
            xw.WriteEndElement();

            // Regioes
            if (v_arr_regioes != null)
            {
                // Each row becomes its own regiao element with one cd_regiao attribute. Two rows
                // with codes 3 and 7 give two regiao elements.
                for (int i = 0; i < v_arr_regioes.Rows.Count; i++)
                {
                    xw.WriteStartElement("regiao");
                    clsUtil.EscreverAtributo(xw, "cd_regiao", v_arr_regioes.Rows[i]["cd_regiao"].ToString());
                    xw.WriteEndElement();
                }
            }

            //Clientes
            if (v_arr_clientes != null)
            {
                for (int i = 0; i < v_arr_clientes.Rows.Count; i++)
                {
                    xw.WriteStartElement("cliente");
                    clsUtil.EscreverAtributo(xw, "cd_cliente", v_arr_clientes.Rows[i]["cd_cliente"].ToString());
                    // A DBNull percentage becomes decimal.MinValue instead of failing in
                    // Convert.ToDecimal; any other value has to be convertible to decimal.
                    clsUtil.EscreverAtributo(xw, "nr_perc_comissao", v_arr_clientes.Rows[i]["nr_perc_comissao"] == DBNull.Value ? decimal.MinValue : System.Convert.ToDecimal(v_arr_clientes.Rows[i]["nr_perc_comissao"]));
                    xw.WriteEndElement();
                }
            }

            // Fornecedor
            if (v_arr_fornecedores != null)
            {
                for (int i = 0; i < v_arr_fornecedores.Rows.Count; i++)
                {
                    // One element named fornecedores (plural) is written for each supplier row, so
                    // there is no wrapper element around them.
                    xw.WriteStartElement("fornecedores");
                    clsUtil.EscreverAtributo(xw, "cd_fornecedor", v_arr_fornecedores.Rows[i]["cd_fornecedor"].ToString());
                    xw.WriteEndElement();
                }
            }

            // Categoria de Produto
            if (v_arr_categoria_produto != null)
            {
                for (int i = 0; i < v_arr_categoria_produto.Rows.Count; i++)
                {
                    xw.WriteStartElement("categoria_produto");
                    clsUtil.EscreverAtributo(xw, "cd_categoria_produto", v_arr_categoria_produto.Rows[i]["cd_categoria_produto"].ToString());
                    xw.WriteEndElement();
                }
            }

            // Tabela de Preco
            if (v_dt_tabela_preco != null && v_dt_tabela_preco.Rows.Count > 0)
            {
                // The Rows.Count test above means this block runs only when there are price rows.
                for (int i = 0; i < v_dt_tabela_preco.Rows.Count; i++)
                {
                    xw.WriteStartElement("tabela_preco");
                    clsUtil.EscreverAtributo(xw, "cd_preco", v_dt_tabela_preco.Rows[i]["cd_preco"].ToString());
                    xw.WriteEndElement();
                }
            }

            // Faixa de Valores
            if (v_arr_faixa_valores != null)
            {
                for (int i = 0; i < v_arr_faixa_valores.Rows.Count; i++)
                {
                    xw.WriteStartElement("faixa_valores");
                    // Each value is turned into text and then parsed as decimal, both in the
                    // current culture. A DBNull cell becomes an empty string, and
                    // Convert.ToDecimal throws FormatException on it.
                    clsUtil.EscreverAtributo(xw, "vlr_faixa_inicial", System.Convert.ToDecimal(v_arr_faixa_valores.Rows[i]["vlr_faixa_inicial"].ToString()));
                    clsUtil.EscreverAtributo(xw, "vlr_faixa_final", System.Convert.ToDecimal(v_arr_faixa_valores.Rows[i]["vlr_faixa_final"].ToString()));
                    clsUtil.EscreverAtributo(xw, "nr_comissao", System.Convert.ToDecimal(v_arr_faixa_valores.Rows[i]["nr_comissao"].ToString()));
                    xw.WriteEndElement();
                }
            }

            // Insere os endereços
            clsEndereco.GeraXMLEndereco(xw, v_arr_endereco);
            // Closes dados_representante, after the address elements that GeraXMLEndereco wrote
            // inside it.
            xw.WriteEndElement();

            // Closes the xml root.
            xw.WriteEndElement();
            // Closing the writer flushes any buffered output into the StringWriter before it is
            // read.
            xw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Exclui representante atraves de seu codigo.
        /// </summary>
        public void Excluir(int codigoRepresentante, int codigoUsuario)
        {
            // Deletes by the code given as an argument, not by this object's Codigo field.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new Object[] { codigoRepresentante, codigoUsuario }));
        }

        public DataTable Pesquisar(string razaosocial, string nomefantasia, string contato, string cnpj, string cpf)
        {
            // Calls the same procedure as Carregar, with null in the position where Carregar puts
            // the representative code, and returns only the first table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new Object[] { null, razaosocial, nomefantasia, contato, cnpj, cpf })).Tables[0];
        }

        public DataSet Pesquisar(string razaosocial, string nomefantasia, string contato, string cnpj, string cpf, int status, int pageSize, int pageNumber, string strSortExpression)
        {
            // The procedure receives page number before page size, the reverse of the order of
            // this method's parameters.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new Object[] { razaosocial, nomefantasia, contato, cnpj, cpf, status, pageNumber, pageSize, strSortExpression }));
        }

        /// <summary>
        /// Carrega o Objeto
        /// </summary>
        /// <param name="codigoRepresentante"></param>
        public void Carregar(int codigoRepresentante)
        {
            // Table 0 holds the main row, 1 the address codes, 2 the regions, 3 the clients, 4 the
            // suppliers, 5 the categories, 6 the value ranges and, optionally, 7 the price tables.
            // An unknown code gives no row in table 0, and Rows[0] then throws.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new Object[] { codigoRepresentante, null, null, null, null, null }));

            // The code comes from the argument, not from the result row.
            v_cd_representante = codigoRepresentante;

            // No DBNull check is needed here, because DBNull.ToString() returns an empty string.
            v_ds_email                  = ds.Tables[0].Rows[0]["ds_email"].ToString();
            v_ds_razao                  = ds.Tables[0].Rows[0]["ds_razao_social"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
            v_ds_fantasia               = ds.Tables[0].Rows[0]["ds_nome_fantasia"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia"].ToString();
            v_ds_cpf                    = ds.Tables[0].Rows[0]["nr_cpf"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["nr_cpf"].ToString();
            v_ds_cnpj                   = ds.Tables[0].Rows[0]["nr_cnpj"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["nr_cnpj"].ToString();
            v_ds_inscricao_estadual     = ds.Tables[0].Rows[0]["nr_inscricao_estadual"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["nr_inscricao_estadual"].ToString();
            v_vlr_comissao              = ds.Tables[0].Rows[0]["vlr_comissao"] == System.Convert.DBNull ? double.MinValue : Convert.ToDouble(ds.Tables[0].Rows[0]["vlr_comissao"]);
            v_ds_website                = ds.Tables[0].Rows[0]["ds_web_site"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_web_site"].ToString();

            // The column is optional. When it is missing, the field keeps its current value; when
            // it is DBNull, the field becomes int.MinValue, which casts to Nulo.
            if (ds.Tables[0].Columns.Contains("ind_apuracao_fiscal"))
                v_ind_apuracao_fiscal = (ApuracaoFiscal)(ds.Tables[0].Rows[0]["ind_apuracao_fiscal"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_apuracao_fiscal"].ToString()));

            // Also optional. The value goes through ToString, so Convert.ToBoolean gets text such
            // as "True" or "False".
            if (ds.Tables[0].Columns.Contains("fg_cadastro_executivo_visualizar_cliente"))
                v_fg_cadastro_executivo_visualizar_cliente = ds.Tables[0].Rows[0]["fg_cadastro_executivo_visualizar_cliente"] != DBNull.Value ? Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_cadastro_executivo_visualizar_cliente"].ToString()) : false;
            
            v_dt_cadastro                   = ds.Tables[0].Rows[0]["dt_cadastro"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_cadastro"]);
            v_ds_observacao                 = ds.Tables[0].Rows[0]["ds_observacao"] == System.Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            // From this point, clsBase helpers read the typed columns instead of inline DBNull
            // checks.
            v_cd_avaliador                  = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_avaliador");
            v_ds_avaliador                  = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_avaliador");
            v_cd_banco                      = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_banco");
            v_nr_agencia_banco              = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_agencia_banco");
            v_nr_conta_banco                = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_conta_banco");
            v_vlr_comissao_supervisor       = ds.Tables[0].Rows[0]["vlr_comissao_supervisor"] == System.Convert.DBNull ? double.MinValue : Convert.ToDouble(ds.Tables[0].Rows[0]["vlr_comissao_supervisor"]);
            // The result tables are assigned directly, so the caller's edits through Clientes and
            // Regioes change these very tables.
            v_arr_clientes                  = ds.Tables[3];
            v_arr_regioes                   = ds.Tables[2];
            v_cd_superior_imediato          = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_usuario_chefe");            
            v_ind_tipo                      = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "ind_tipo");
            v_tipo_base_comissao            = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "ind_tipo_base_comissao");
            v_ind_ativo                     = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_ativo");

            // Executive type code is optional; without the column the constructor's int.MinValue
            // remains.
            if (ds.Tables[0].Columns.Contains("cd_tipo_executivo_conta"))
            {
                v_tipo_executivo            = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_executivo_conta");
            }        

            //Endereço
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                // Each address is loaded with its own clsEndereco.Carregar call, so every address
                // row causes a separate query.
                clsEndereco e = new clsEndereco();
                e.Carregar(Convert.ToInt32(row["cd_endereco"]));
                // The list is not cleared first, so calling Carregar twice on the same instance
                // adds each address twice.
                v_arr_endereco.Add(e);
            }

            //Fornecedores
            v_arr_fornecedores = ds.Tables[4];

            //Categoria de Produto
            v_arr_categoria_produto = ds.Tables[5];

            //Faixa De Valores
            v_arr_faixa_valores = ds.Tables[6];

            //Tabela de Preco
            if (ds.Tables.Count >= 8)
            {
                // Without an eighth table, the price tables keep whatever value they had before,
                // which is the constructor's empty table on a new object.
                v_dt_tabela_preco       = ds.Tables[7];
            }

            // The tables taken from this set stay referenced by the fields after the set is
            // disposed.
            ds.Dispose();
        }
    }
}
