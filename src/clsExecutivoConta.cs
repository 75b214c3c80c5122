/*
 * Holds one account-executive record in private fields, reads and writes it through stored
 * procedures run by SqlHelper, and runs related searches. Saving goes from the properties into
 * GerarXml, which packs the scalar fields and the rows of six DataTables into one XML string. That
 * string is passed, with the user code, to the insert or update procedure. Loading goes the other
 * way: Carregar runs the select procedure and spreads the returned result sets over the same
 * fields and tables. Unset numbers are kept as MinValue sentinels (or -1 for the supervisor
 * commission), and every argument list goes through MinValueToNull from the base class before the
 * call.
 */
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio
{
    public class clsExecutivoConta : clsBase, IclsExecutivoConta
    {
        #region Valores Fixos
        /// <summary>
        /// Each name is passed to SqlHelper as the command text, so changing one here changes which
        /// procedure every method using it runs.
        /// </summary>
        private const string c_pr_inclui = "pr_executivo_conta_inclui";
        private const string c_pr_altera = "pr_executivo_conta_altera";
        private const string c_pr_seleciona = "pr_executivo_conta_seleciona";
        private const string c_pr_seleciona_paginada = "pr_executivo_conta_seleciona_paginada";
        private const string c_pr_exclui = "pr_executivo_conta_exclui";
        private const string c_pr_seleciona_cliente = "pr_executivo_conta_seleciona_cliente";
        private const string c_pr_seleciona_todos = "pr_executivo_conta_seleciona_todos";
        private const string c_pr_seleciona_supervisor = "pr_seleciona_supervisor";
        private const string c_pr_seleciona_supervisor_Imediato = "pr_executivo_conta_seleciona_superior_imediato";
        private const string c_pr_seleciona_usuario_por_executivo_conta = "pr_seleciona_usuario_por_executivo_conta";
        private const string c_pr_usuario_executivos_conta_seleciona = "pr_usuario_executivos_conta_seleciona";
        private const string c_pr_seleciona_categoria_produto = "pr_executivo_conta_seleciona_categoria_produto";
        #endregion
        #region Atributos
        private int v_cd_executivo_conta;
        private bool v_fg_consolidado;
        private string v_ds_email;
        private double v_vlr_fixo;
        private double v_vlr_comissao;
        private string v_ds_observacao;
        /// <summary>
        /// Each collection is written row by row in GerarXml and replaced by a result-set table in
        /// Carregar; v_dt_tabela_preco is replaced only when a seventh table comes back.
        /// </summary>
        private System.Data.DataTable v_arr_regioes;
        private System.Data.DataTable v_arr_clientes;
        private System.Data.DataTable v_dt_tabela_preco;
        private string v_ds_cpf;
        private string v_ds_rg;
        private string v_ds_nome;
        private int v_cd_avaliador;
        private string v_ds_avaliador;
        private string v_ds_supervisor;
        /// <summary>
        /// Sent by PesquisarSupervisores. No property exposes it and only the constructor assigns
        /// it, so that call passes int.MinValue together with the empty v_ds_supervisor.
        /// </summary>
        private int v_cd_supervisor;
        private int v_cd_banco;
        private string v_nr_conta_banco;
        private string v_nr_agencia_banco;
        private decimal v_vlr_comissao_supervisor;
        /// <summary>
        /// Backs CodigoSupervisor. Carregar fills it from the cd_usuario_chefe column, and GerarXml
        /// does not write it, so setting CodigoSupervisor does not reach the insert or update
        /// procedure.
        /// </summary>
        private int v_cd_superior_imediato;
        private bool v_fg_utiliza_selos_especiais;
        private bool v_fg_cadastro_executivo_visualizar_cliente;
        private DataTable v_arr_fornecedores;
        private DataTable v_arr_categoria_produto;
        private DataTable v_arr_faixa_valores;
        private int v_cd_tipo_executivo_conta;
        private bool v_fg_permite_incluir_pv_outros_executivos;
        /// <summary>
        /// These two are not set in the constructor, so both start as false, the CLR default. They
        /// travel as ind_tipo_base_comissao and ind_ativo in the XML, and Carregar reads the second
        /// from the fg_ativo column.
        /// </summary>
        private bool v_tipo_base_comissao;
        private bool v_ind_ativo;

        #endregion

        #region Apuração fiscal
        /// <summary>
        /// GerarXml sends the underlying integer and Carregar casts the stored integer back. Nulo
        /// uses int.MinValue to match the sentinel convention: a DBNull column loads as
        /// int.MinValue, which casts to Nulo, and the constructor starts the field there. The cast
        /// does not check the value, so a stored 9 loads as an undefined enum value rather than
        /// failing.
        /// </summary>
        public enum ApuracaoFiscal
        {
            LucroPresumido = 0,
            LucroReal = 1,
            Simples = 2,
            SuperSimples = 3,
            RPA = 4,
            PessoFisica = 5,
            Nulo = int.MinValue,
            MEI = 6
        }

        protected ApuracaoFiscal v_ind_apuracao_fiscal;
        public ApuracaoFiscal ModeloApuracaoFiscal
        {
            get { return v_ind_apuracao_fiscal; }
            set { v_ind_apuracao_fiscal = value; }
        }

        #endregion        

        public int CodigoBanco
        {
            get
            {
                return v_cd_banco;
            }
            set
            {
                v_cd_banco = value;
            }
        }
       
        public string AgenciaBanco
        {
            get
            {
                return v_nr_agencia_banco;
            }
            set
            {
                v_nr_agencia_banco = value;
            }
        }
       
        public string ContaBanco
        {
            get
            {
                return v_nr_conta_banco;
            }
            set
            {
                v_nr_conta_banco = value;
            }
        }

        public int CodigoAvaliador
        {
            get
            {
                return v_cd_avaliador;
            }
            set
            {
                v_cd_avaliador = value;
            }
        }

        /// <summary>
        /// Read-only. Only Carregar fills it, from ds_avaliador, yet GerarXml still writes it as
        /// ds_avaliador, so a new object sends an empty string.
        /// </summary>
        public string NomeAvaliador
        {
            get
            {
                return v_ds_avaliador;
            }
        }

        /// <summary>
        /// Starts at int.MinValue, so an insert from a fresh object carries that sentinel as
        /// cd_executivo_conta. Carregar sets it to the requested code, not from a column.
        /// </summary>
        public int Codigo
        {
            get
            {
                return v_cd_executivo_conta;
            }
            set 
            {
                v_cd_executivo_conta = value;
            }
        }

        /// <summary>
        /// Neither written by GerarXml nor read by Carregar; its only use is choosing the procedure
        /// in Indicador.
        /// </summary>
        public bool Consolidado
        {
            get
            {
                return v_fg_consolidado;
            } 
            set
            {
                v_fg_consolidado = value;
            }
        }

        public string Email
        {
            get
            {
                return v_ds_email;
            }
            set
            {
                v_ds_email = value;
            }
        }

        /// <summary>
        /// ValorFixo and Comissao use double.MinValue as the unset marker, both at construction and
        /// when Carregar meets DBNull.
        /// </summary>
        public double ValorFixo
        {
            get
            {
                return v_vlr_fixo;
            }
            set
            {
                v_vlr_fixo = value;
            }
        }
        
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

        public System.Data.DataTable Regioes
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

        public System.Data.DataTable Clientes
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

        public System.Data.DataTable TabelasPreco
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
        /// Nome, RG and CPF have no setter. Only Carregar fills them and GerarXml never writes
        /// them, so they only carry what the select procedure returned.
        /// </summary>
        public string Nome
        {
            get
            {
                return v_ds_nome;
            }
        }

        public string RG
        {
            get
            {
                return v_ds_rg;
            }
        }

        public string CPF
        {
            get
            {
                return v_ds_cpf;
            }
        }

        /// <summary>
        /// Uses -1 rather than MinValue as its unset marker. The constructor and Carregar on DBNull
        /// both set -1, and GerarXml sends it unchanged.
        /// </summary>
        public decimal ComissaoSupervisor
        {
            get
            {
                return v_vlr_comissao_supervisor;
            }
            set
            {
                v_vlr_comissao_supervisor = value;
            }
        }
        
        /// <summary>
        /// Reads and writes v_cd_superior_imediato, not v_cd_supervisor.
        /// </summary>
        public int CodigoSupervisor
        {
            get
            {
                return v_cd_superior_imediato;
            }
            set
            {
                v_cd_superior_imediato = value;
            }
        }

        public bool UtilizaSelosEspeciais
        {
            get
            {
                return v_fg_utiliza_selos_especiais;
            }
            set 
            {
                v_fg_utiliza_selos_especiais = value;
            }
        }

        /// <summary>
        /// Serialized as fg_cadastro_executivo_visualizar_cliente. Carregar leaves it unchanged
        /// when that column is absent from the result.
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

        public System.Data.DataTable Fornecedores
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
        public System.Data.DataTable CategoriaProduto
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

        public System.Data.DataTable FaixaValores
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

        public int CodigoTipoExecutivoConta
        {
            get
            {
                return v_cd_tipo_executivo_conta;
            }
            set
            {
                v_cd_tipo_executivo_conta = value;
            }
        }

        public bool PermiteIncluirPVOutrosExecutivos
        {
            get
            {
                return v_fg_permite_incluir_pv_outros_executivos;
            }
            set
            {
                v_fg_permite_incluir_pv_outros_executivos = value;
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

        public bool SituacaoVendedor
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
        /// Every scalar starts at a sentinel (int or double MinValue, -1 for the supervisor
        /// commission, ApuracaoFiscal.Nulo) or an empty string. Every collection starts as an empty
        /// DataTable, so GerarXml on a fresh object writes the sentinels and no child elements.
        /// Regions, clients and price tables are first set to null and then replaced, so they end
        /// up as empty tables.
        /// </summary>
        public clsExecutivoConta()
            : base()
        {
            v_cd_executivo_conta = int.MinValue;
            v_fg_consolidado = false;
            v_ds_email = string.Empty;
            v_vlr_fixo = double.MinValue;
            v_vlr_comissao = double.MinValue;
            v_ds_observacao = string.Empty;
            v_arr_regioes = null;
            v_arr_clientes = null;
            v_dt_tabela_preco = null;
            v_ds_cpf = string.Empty;
            v_ds_rg = string.Empty;
            v_ds_nome = string.Empty;
            v_arr_clientes = new DataTable();
            v_arr_regioes = new DataTable();
            v_dt_tabela_preco = new DataTable();
            v_cd_supervisor = int.MinValue;
            v_ds_supervisor = string.Empty;
            v_ind_apuracao_fiscal = ApuracaoFiscal.Nulo;
            v_cd_avaliador = int.MinValue;
            v_ds_avaliador = string.Empty;

            v_cd_banco = int.MinValue;
            v_nr_conta_banco = string.Empty;
            v_nr_agencia_banco = string.Empty;
            v_vlr_comissao_supervisor = (decimal)-1;

            v_cd_superior_imediato = int.MinValue;
            v_fg_utiliza_selos_especiais = false;
            v_fg_cadastro_executivo_visualizar_cliente = false;

            v_arr_fornecedores = new DataTable();
            v_arr_categoria_produto = new DataTable();
            v_arr_faixa_valores = new DataTable();
            v_cd_tipo_executivo_conta = int.MinValue;

            v_fg_permite_incluir_pv_outros_executivos = false;
        }

        /// <summary>
        /// Serializes the current state with GerarXml and runs the insert procedure with the XML,
        /// the acting user and false as the third argument. Any SqlHelper exception propagates.
        /// Nothing on this object is read back afterwards, so Codigo keeps its previous value.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario, false));
        }

        /// <summary>
        /// Same as the one-argument overload, except the caller's flag is passed straight through
        /// as the third procedure argument.
        /// </summary>
        public void Inserir(int codigoUsuario, bool excluirClienteOutrosExecutivos)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario, excluirClienteOutrosExecutivos));
        }

        /// <summary>
        /// Same argument order as Inserir, sent to the update procedure. The executive's code
        /// reaches the procedure only inside the XML, as cd_executivo_conta, so Codigo must be set,
        /// as Carregar does, before calling.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario, false));
        }

        public void Alterar(int codigoUsuario, bool excluirClienteOutrosExecutivos)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario, excluirClienteOutrosExecutivos));
        }

        /// <summary>
        /// Nests the payload as xml, then dados_executivo_conta. The first child of
        /// dados_executivo_conta is a single dado_executivo_conta element with the scalar fields as
        /// attributes, followed by one element per row of each collection. For example, two region
        /// rows and one client row add two regiao elements and one cliente element. A null or empty
        /// table adds nothing, and attribute formatting is left to clsUtil.EscreverAtributo.
        /// </summary>
        private string GerarXml()
        {
            StringWriter s_sw = new StringWriter();
            // WriteStartDocument is never called, so no XML declaration is written and the string
            // starts directly with the root element.
            XmlWriter xw = new XmlTextWriter(s_sw);
            xw.WriteStartElement("xml");
            xw.WriteStartElement("dados_executivo_conta");
            xw.WriteStartElement("dado_executivo_conta");
            clsUtil.EscreverAtributo(xw, "ds_email", v_ds_email);
            clsUtil.EscreverAtributo(xw, "vlr_fixo", v_vlr_fixo);
            clsUtil.EscreverAtributo(xw, "vlr_comissao", v_vlr_comissao);
            clsUtil.EscreverAtributo(xw, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xw, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xw, "cd_avaliador", v_cd_avaliador);
            clsUtil.EscreverAtributo(xw, "ds_avaliador", v_ds_avaliador);
            clsUtil.EscreverAtributo(xw, "nr_agencia_banco", v_nr_agencia_banco);
            clsUtil.EscreverAtributo(xw, "nr_conta_banco", v_nr_conta_banco);
            clsUtil.EscreverAtributo(xw, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(xw, "vlr_comissao_supervisor", v_vlr_comissao_supervisor);
            clsUtil.EscreverAtributo(xw, "fg_utiliza_selos_especiais", v_fg_utiliza_selos_especiais);
            clsUtil.EscreverAtributo(xw, "fg_cadastro_executivo_visualizar_cliente", v_fg_cadastro_executivo_visualizar_cliente);
            clsUtil.EscreverAtributo(xw, "cd_tipo_executivo_conta", v_cd_tipo_executivo_conta);
            clsUtil.EscreverAtributo(xw, "fg_permite_incluir_pv_outros_executivos", v_fg_permite_incluir_pv_outros_executivos);
            clsUtil.EscreverAtributo(xw, "ind_tipo_base_comissao", v_tipo_base_comissao);
            clsUtil.EscreverAtributo(xw, "ind_ativo", v_ind_ativo);
            // The enum goes out as its integer value, so Nulo is sent as int.MinValue.
            clsUtil.EscreverAtributo(xw, "ind_apuracao_fiscal", Convert.ToInt32(v_ind_apuracao_fiscal));
            
            // Closing dado_executivo_conta here makes the collection elements below its siblings
            // under dados_executivo_conta, not children of it.
            xw.WriteEndElement();
            if (v_arr_regioes != null)
            {
                for (int i = 0; i < v_arr_regioes.Rows.Count; i++)
                {
                    xw.WriteStartElement("regiao");
                    // Each row needs a cd_regiao column, or the DataRow indexer throws
                    // ArgumentException. The value is written as text, so DBNull becomes an empty
                    // string.
                    clsUtil.EscreverAtributo(xw, "cd_regiao", v_arr_regioes.Rows[i]["cd_regiao"].ToString());
                    xw.WriteEndElement();
                }
            }
            if (v_arr_clientes != null)
            {
                for (int i = 0; i < v_arr_clientes.Rows.Count; i++)
                {
                    xw.WriteStartElement("cliente");
                    clsUtil.EscreverAtributo(xw, "cd_cliente", v_arr_clientes.Rows[i]["cd_cliente"].ToString());
                    // A null commission is sent as -1, the same marker used for the supervisor
                    // commission; any other value is converted to decimal.
                    clsUtil.EscreverAtributo(xw, "nr_perc_comissao", v_arr_clientes.Rows[i]["nr_perc_comissao"] == DBNull.Value ? (decimal)-1 : Convert.ToDecimal(v_arr_clientes.Rows[i]["nr_perc_comissao"]));
                    xw.WriteEndElement();
                }
            }
            if (v_dt_tabela_preco != null)
            {
                if (v_dt_tabela_preco.Rows.Count > 0)
                {
                    for (int i = 0; i < v_dt_tabela_preco.Rows.Count; i++)
                    {
                        xw.WriteStartElement("tabela_preco");
                        clsUtil.EscreverAtributo(xw, "cd_preco", v_dt_tabela_preco.Rows[i]["cd_preco"].ToString());
                        xw.WriteEndElement();
                    }
                }
            }
            #region [l_arr_fornecedores]
            if (v_arr_fornecedores != null)
            {
                for (int i = 0; i < v_arr_fornecedores.Rows.Count; i++)
                {
                    // Writes one fornecedores element per supplier row, each with a single
                    // cd_fornecedor attribute.
                    xw.WriteStartElement("fornecedores");
                    clsUtil.EscreverAtributo(xw, "cd_fornecedor", v_arr_fornecedores.Rows[i]["cd_fornecedor"].ToString());
                    xw.WriteEndElement();
                }
            }
            #endregion

            #region [cd_categoria_produto]
            if (v_arr_categoria_produto != null)
            {
                for (int i = 0; i < v_arr_categoria_produto.Rows.Count; i++)
                {
                    xw.WriteStartElement("categoria_produto");
                    clsUtil.EscreverAtributo(xw, "cd_categoria_produto", v_arr_categoria_produto.Rows[i]["cd_categoria_produto"].ToString());
                    xw.WriteEndElement();
                }
            }
            #endregion

            #region [l_arr_faixa_valores]
            if (v_arr_faixa_valores != null)
            {
                for (int i = 0; i < v_arr_faixa_valores.Rows.Count; i++)
                {
                    xw.WriteStartElement("faixa_valores");
                    // These three values are converted through their string form, so each must be
                    // non-null and parse as a decimal. DBNull becomes an empty string, on which
                    // Convert.ToDecimal throws FormatException, aborting the save before any
                    // procedure runs.
                    clsUtil.EscreverAtributo(xw, "vlr_faixa_inicial", Convert.ToDecimal(v_arr_faixa_valores.Rows[i]["vlr_faixa_inicial"].ToString()));
                    clsUtil.EscreverAtributo(xw, "vlr_faixa_final", Convert.ToDecimal(v_arr_faixa_valores.Rows[i]["vlr_faixa_final"].ToString()));
                    clsUtil.EscreverAtributo(xw, "nr_comissao", Convert.ToDecimal(v_arr_faixa_valores.Rows[i]["nr_comissao"].ToString()));
                    xw.WriteEndElement();
                }
            }
            #endregion
            
            // Closes dados_executivo_conta and then the xml root. Close flushes the writer into
            // the StringWriter, which is why ToString is called after it.
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.Close();
            return s_sw.ToString();
        }

        /// <summary>
        /// Takes the executive code as an argument instead of using Codigo, so it does not need
        /// Carregar first.
        /// </summary>
        public void Excluir(int codigoExecutivo, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoExecutivo, codigoUsuario));
        }

        /// <summary>
        /// Uses the same select procedure as Carregar with the code slot null, filtering by name
        /// and email, and returns only the first result set.
        /// </summary>
        public System.Data.DataTable Pesquisar(string nome, string email)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, nome, email)).Tables[0];
        }

        /// <summary>
        /// The procedure depends on Consolidado at call time: false runs
        /// pr_executivo_conta_indicador and true runs the consolidated variant. Both receive only
        /// the executive code.
        /// </summary>
        public System.Data.DataTable Indicador(int cdExecutivoConta)
        {
            string procName = "pr_executivo_conta_indicador";
            if (v_fg_consolidado)
                procName = "pr_executivo_conta_indicador_consolidado";

            return SqlHelper.ExecuteDataset(v_connectionstring, procName, MinValueToNull(cdExecutivoConta)).Tables[0];
        }

        /// <summary>
        /// Returns the whole DataSet, not just the first table, so callers can read every result
        /// set the paged procedure sends. The six arguments go positionally in the order written.
        /// </summary>
        public System.Data.DataSet Pesquisar(string nome, string email, int status, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(nome, email, status, pageSize, pageNumber, strSortExpression));
        }

        /// <summary>
        /// Expects the select procedure to return at least six result sets in this order: main row,
        /// regions, clients, suppliers, product categories and value ranges, plus an optional
        /// seventh for price tables. Table 0 must have a row, or Rows[0] throws
        /// IndexOutOfRangeException. Consolidado and the supervisor search fields are not touched.
        /// </summary>
        public void Carregar(int codigoExecutivo)
        {
            System.Data.DataSet l_ds;
            l_ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoExecutivo, null, null));
            v_cd_executivo_conta = codigoExecutivo;
            // Each nullable column maps to the same sentinel the constructor uses (empty string,
            // double.MinValue), so a loaded null and a never-set value look alike to GerarXml.
            v_ds_email = l_ds.Tables[0].Rows[0]["ds_email"] == Convert.DBNull ? string.Empty : l_ds.Tables[0].Rows[0]["ds_email"].ToString();
            v_vlr_comissao = l_ds.Tables[0].Rows[0]["vlr_comissao"] == Convert.DBNull ? double.MinValue : Convert.ToDouble(l_ds.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_fixo = l_ds.Tables[0].Rows[0]["vlr_fixo"] == Convert.DBNull ? double.MinValue : Convert.ToDouble(l_ds.Tables[0].Rows[0]["vlr_fixo"].ToString());
            v_ds_observacao = l_ds.Tables[0].Rows[0]["ds_observacao"] == Convert.DBNull ? string.Empty : l_ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_ds_nome = l_ds.Tables[0].Rows[0]["ds_nome"] == Convert.DBNull ? string.Empty : l_ds.Tables[0].Rows[0]["ds_nome"].ToString();
            v_ds_cpf = l_ds.Tables[0].Rows[0]["ds_cpf"] == Convert.DBNull ? string.Empty : l_ds.Tables[0].Rows[0]["ds_cpf"].ToString();
            v_ds_rg = l_ds.Tables[0].Rows[0]["ds_rg"] == Convert.DBNull ? string.Empty : l_ds.Tables[0].Rows[0]["ds_rg"].ToString();
            // Booleans go through ToString and Convert.ToBoolean, so the column must render as
            // True or False, as a bit column does; DBNull becomes false.
            v_fg_utiliza_selos_especiais = l_ds.Tables[0].Rows[0]["fg_utiliza_selos_especiais"] != DBNull.Value ? Convert.ToBoolean(l_ds.Tables[0].Rows[0]["fg_utiliza_selos_especiais"].ToString()) : false;

            // Only this column and fg_cadastro_executivo_visualizar_cliente are checked for
            // presence, and when absent the field keeps its earlier value. Every other column read
            // by name must exist in table 0, or the indexer throws ArgumentException.
            if (l_ds.Tables[0].Columns.Contains("ind_apuracao_fiscal"))
                v_ind_apuracao_fiscal = (ApuracaoFiscal)(l_ds.Tables[0].Rows[0]["ind_apuracao_fiscal"] == DBNull.Value ? int.MinValue : Convert.ToInt32(l_ds.Tables[0].Rows[0]["ind_apuracao_fiscal"].ToString()));

            if (l_ds.Tables[0].Columns.Contains("fg_cadastro_executivo_visualizar_cliente"))
                v_fg_cadastro_executivo_visualizar_cliente = l_ds.Tables[0].Rows[0]["fg_cadastro_executivo_visualizar_cliente"] != DBNull.Value ? Convert.ToBoolean(l_ds.Tables[0].Rows[0]["fg_cadastro_executivo_visualizar_cliente"].ToString()) : false;

            v_cd_tipo_executivo_conta = CarregaDataRowInt(l_ds.Tables[0].Rows[0], "cd_tipo_executivo_conta");
            v_fg_permite_incluir_pv_outros_executivos = CarregaDataRowBoolean(l_ds.Tables[0].Rows[0], "fg_permite_incluir_pv_outros_executivos");

            v_cd_avaliador = CarregaDataRowInt(l_ds.Tables[0].Rows[0], "cd_avaliador");
            v_ds_avaliador = CarregaDataRowString(l_ds.Tables[0].Rows[0], "ds_avaliador");

            // The result-set tables replace the collections outright. Edits made to the old tables
            // are dropped, and later edits go to these tables, which GerarXml then sends.
            v_arr_clientes = l_ds.Tables[2];
            v_arr_regioes = l_ds.Tables[1];

            v_cd_banco = CarregaDataRowInt(l_ds.Tables[0].Rows[0], "cd_banco");
            v_nr_agencia_banco = CarregaDataRowString(l_ds.Tables[0].Rows[0], "nr_agencia_banco");
            v_nr_conta_banco = CarregaDataRowString(l_ds.Tables[0].Rows[0], "nr_conta_banco");

            v_vlr_comissao_supervisor = l_ds.Tables[0].Rows[0]["vlr_comissao_supervisor"] == Convert.DBNull ? (decimal)-1 : Convert.ToDecimal(l_ds.Tables[0].Rows[0]["vlr_comissao_supervisor"]);
            v_cd_superior_imediato = CarregaDataRowInt(l_ds.Tables[0].Rows[0], "cd_usuario_chefe");
            
            v_arr_fornecedores = l_ds.Tables[3];
            v_arr_categoria_produto = l_ds.Tables[4];
            v_arr_faixa_valores = l_ds.Tables[5];
            v_tipo_base_comissao = l_ds.Tables[0].Rows[0]["ind_tipo_base_comissao"] != DBNull.Value ? Convert.ToBoolean(l_ds.Tables[0].Rows[0]["ind_tipo_base_comissao"].ToString()) : false;
            v_ind_ativo = l_ds.Tables[0].Rows[0]["fg_ativo"] != DBNull.Value ? Convert.ToBoolean(l_ds.Tables[0].Rows[0]["fg_ativo"].ToString()) : false;

            // With only six tables, v_dt_tabela_preco keeps its previous value, which on a fresh
            // object is the empty table from the constructor.
            if (l_ds.Tables.Count >= 7)
                v_dt_tabela_preco = l_ds.Tables[6];

            // The stored tables stay referenced by the fields after this call.
            l_ds.Dispose();
        }

        /// <summary>
        /// Returns only the first result set for the given executive code, as does
        /// PesquisarCategoriaProduto below.
        /// </summary>
        public System.Data.DataTable PesquisarClientes(int codigoExecutivo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_cliente, MinValueToNull(codigoExecutivo)).Tables[0];
        }

        public System.Data.DataTable PesquisarCategoriaProduto(int codigoExecutivo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_categoria_produto, MinValueToNull(codigoExecutivo)).Tables[0];
        }

        /// <summary>
        /// Runs the procedure with no parameters at all. The overloads below always send four
        /// positional values: client, superior, region and orders.
        /// </summary>
        public System.Data.DataTable PesquisarExecutivosRepresentantes()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos).Tables[0];
        }
        
        /// <summary>
        /// Unused positions are filled with int.MinValue. For example, client 15 sends 15 followed
        /// by three int.MinValue values to MinValueToNull.
        /// </summary>
        public System.Data.DataTable PesquisarExecutivosRepresentantes(int codigoCliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos, MinValueToNull(codigoCliente, int.MinValue, int.MinValue, int.MinValue)).Tables[0];
        }
        
        public System.Data.DataTable PesquisarExecutivosRepresentantes(int codigoCliente, int codigoRepresentanteChefe)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos, MinValueToNull(codigoCliente, codigoRepresentanteChefe, int.MinValue, int.MinValue)).Tables[0];
        }
        
        public System.Data.DataTable PesquisarExecutivosRepresentantes(int codigoCliente, int codigoRepresentanteChefe, int codigoRegiao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos, MinValueToNull(codigoCliente, codigoRepresentanteChefe, codigoRegiao, int.MinValue)).Tables[0];
        }
        
        /// <summary>
        /// The Pedidos variants fill the fourth slot. For example, a call with 1 sends three
        /// int.MinValue values followed by 1.
        /// </summary>
        public System.Data.DataTable PesquisarExecutivosRepresentantesPedidos(int pedidos)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos, MinValueToNull(int.MinValue, int.MinValue, int.MinValue, pedidos)).Tables[0];
        }
        
        public System.Data.DataTable PesquisarExecutivosRepresentantesPedidos(int codigoCliente, int pedidos)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos, MinValueToNull(codigoCliente, int.MinValue, int.MinValue, pedidos)).Tables[0];
        }
        
        public System.Data.DataTable PesquisarExecutivosRepresentantesPedidos(int codigoCliente, int codigoRepresentanteChefe, int pedidos)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos, MinValueToNull(codigoCliente, codigoRepresentanteChefe, int.MinValue, pedidos)).Tables[0];
        }
        
        public System.Data.DataTable PesquisarExecutivosRepresentantesPedidos(int codigoCliente, int codigoRepresentanteChefe, int codigoRegiao, int pedidos)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_todos, MinValueToNull(codigoCliente, codigoRepresentanteChefe, codigoRegiao, pedidos)).Tables[0];
        }
        
        /// <summary>
        /// Returns the whole DataSet built from v_cd_supervisor and v_ds_supervisor rather than
        /// from any argument.
        /// </summary>
        public System.Data.DataSet PesquisarSupervisores()
        {
             return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_supervisor, MinValueToNull(v_cd_supervisor, v_ds_supervisor));
        }

        /// <summary>
        /// Returns the first result set for the given user code.
        /// </summary>
        public System.Data.DataTable PesquisarSupervisoresImediato(int codigoUsuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_supervisor_Imediato, MinValueToNull(codigoUsuario)).Tables[0];
        }

        /// <summary>
        /// Both codes are passed positionally, executive first, and only the first result set is
        /// returned.
        /// </summary>
        public System.Data.DataTable PesquisarUsuariosPorExecutivoConta(int codigoExecutivo, int codigoUsuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_usuario_por_executivo_conta, MinValueToNull(codigoExecutivo, codigoUsuario)).Tables[0];
        }

        /// <summary>
        /// Returns the first result set of the procedure that lists executives for the given user.
        /// </summary>
        public System.Data.DataTable PesquisarExecutivoContaPorUsuario(int codigoUsuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_usuario_executivos_conta_seleciona, MinValueToNull(codigoUsuario)).Tables[0];
        }
    }
}
