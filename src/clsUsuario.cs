/*
 * Manages one user account across two SQL Server databases and mirrors the contact to an external
 * HTTP API. Callers first set the properties (most personal data lives in the nested clsPessoa,
 * plus addresses, profile and company codes), then call one action. Each action packs the relevant
 * fields into SqlParameters, often as an XML document built with XmlTextWriter, and runs a named
 * stored procedure through SqlHelper. Writes usually go first to the database behind
 * v_connectionstring and then to the one behind clsBase.v_connectionstring_admin, so both copies
 * of the user are touched in that order. Passwords enter only through write-only properties that
 * hash them, so procedures receive digests. The contact-sync methods build JSON by concatenation,
 * pull ids out of responses by string search, and swallow every failure.
 */
using System;

using System.Data;
using System.Data.SqlClient;

using System.IO;
using System.Web;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections;
using System.Net;
using System.Text;
using System.Security.Cryptography;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Each instance carries one user's state from the moment the properties are set until the call
    /// that sends it; none of the shown methods load results back into the fields. Integer fields
    /// use int.MinValue as their not-set value, and strings use string.Empty.
    /// </summary>
    public class clsUsuario : lormero.Negocio.clsBase, IclsUsuario
    {
        #region [Campos e Propriedades]
        /// <summary>
        /// Stored procedure names, one per operation. The connection string used by the calling
        /// method decides which database answers: login, insert, update, select and delete run on
        /// v_connectionstring, while logout, conexao and esqueci run on the admin connection
        /// string.
        /// </summary>
        private const string c_pr_login = "pr_usuario_login";
        private const string c_pr_logout = "pr_usuario_admin_libera_sessao";
        private const string c_pr_inclui = "pr_usuario_inclui";
        private const string c_pr_altera = "pr_usuario_altera";
        private const string c_pr_seleciona = "pr_usuario_seleciona";
        private const string c_pr_usuario_seleciona = "pr_usuario_seleciona_informacoes";
        private const string c_pr_exclui = "pr_usuario_exclui";
        private const string c_pr_troca_senha = "pr_usuario_troca_senha";
        private const string c_pr_esqueci = "pr_usuario_admin_esqueci_senha";
        private const string c_pr_conexao = "pr_usuario_conexao";
        private const string c_pr_desbloqueia = "pr_usuario_desbloqueia";

        /// <summary>
        /// Where used, the procedures from here down run on the admin connection string, except the
        /// three company-group procedures, which run on v_connectionstring.
        /// </summary>
        private const string c_pr_login_admin = "pr_login_seleciona";
        private const string c_pr_inclui_admin = "pr_usuario_admin_inclui";
        private const string c_pr_altera_admin = "pr_usuario_admin_altera";
        private const string c_pr_exclui_admin = "pr_usuario_admin_exclui";

        private const string c_pr_inclui_sistema_admin = "pr_usuario_admin_sistema_inclui";
        private const string c_pr_altera_sistema_admin = "pr_usuario_admin_sistema_altera";
        private const string c_pr_exclui_sistema_admin = "pr_usuario_admin_sistema_exclui";

        private const string c_pr_troca_senha_admin = "pr_usuario_admin_troca_senha";
        private const string c_pr_empresa_admin_seleciona = "pr_empresa_admin_seleciona";

        private const string c_pr_usuario_admin_inclui_empresas = "pr_usuario_admin_inclui_empresas_grupo";
        private const string c_pr_usuario_admin_seleciona_empresas = "pr_usuario_admin_seleciona_empresas_grupo";
        private const string c_pr_usuario_admin_altera_empresas = "pr_usuario_admin_altera_empresas_grupo";

        /// <summary>
        /// Holds the Base64 SHA-1 digest set through Senha, never the typed text. It stays empty
        /// until Senha is assigned, and in that case the empty string is what gets sent.
        /// </summary>
        private string v_ds_senha = string.Empty;
        private string v_ds_senha_antiga = string.Empty;
        private string v_ds_lembrete = string.Empty;
        /// <summary>
        /// int.MinValue means no profile. v_cd_superior uses the same marker to decide whether
        /// cd_usuario_chefe is written at all.
        /// </summary>
        private int    v_cd_perfil = int.MinValue;
        private int    v_cd_superior = int.MinValue;

        /// <summary>
        /// Address objects handed to clsEndereco.GeraXMLEndereco when the user XML is built.
        /// </summary>
        private ArrayList v_arr_endereco = new ArrayList();
        private clsPessoa v_cls_pessoa = new clsPessoa();
        private string v_ds_sessao = string.Empty;

        private bool v_ind_bloqueado = false;
        private bool v_ind_troca_senha = false;
        private bool v_ind_logado = false;

        private int v_cd_usuario = int.MinValue;
        private int v_cd_empresa_admin = int.MinValue;
        private int v_cd_usuario_admin = int.MinValue;
        private string v_nr_ip = string.Empty;
        private string v_ds_host_name = string.Empty;
        /// <summary>
        /// A public field rather than a property. Only the contact sync reads it, sending it as the
        /// value of custom field "1" when it is not empty.
        /// </summary>
        public string NomeEmpresa = "";

        private string v_ds_orgao_emissor = string.Empty;
        private string v_ds_uf = string.Empty;
        private int v_nr_quantidade_tentativas = int.MinValue;
        private string v_ds_codigo_funcionario = string.Empty;
        private int v_cd_cargo = int.MinValue;
        /// <summary>
        /// Company codes for the group link in Inserir(bool). Each element must convert with
        /// Convert.ToInt32.
        /// </summary>
        private ArrayList v_arr_empresa_admin = new ArrayList();
        private int v_cd_executivo_conta = int.MinValue;
        private bool v_fg_check_in_check_out = false;
        private bool v_fg_bloqueia_condicao_faturamento_pedido = false;
        private bool v_fg_atribui_comissao_tabela_preco = false;
        private bool v_fg_informacoes_financeiras_app = false;
        private string v_ds_token = string.Empty;

        /// <summary>
        /// Write-only; the value matters only to the Pesquisar filter.
        /// </summary>
        public bool Logado
        {
            set { v_ind_logado = value; }
        }

        /// <summary>
        /// Write-only and hashed on assignment, so the plain text is never kept on the instance. A
        /// null value makes HashString throw, because Encoding.UTF8.GetBytes rejects null.
        /// </summary>
        public string Senha
        {
            set { v_ds_senha = HashString(value); }
        }

        /// <summary>
        /// Hashed the same way as Senha, so TrocaSenha can send both values as digests. If it is
        /// never set, an empty string is sent instead of a digest.
        /// </summary>
        public string SenhaAntiga
        {
            set { v_ds_senha_antiga = HashString(value); }
        }

        public string LembreteSenha
        {
            get { return v_ds_lembrete; }
            set { v_ds_lembrete = value; }
        }

        public int Codigo
        {
            get { return v_cd_usuario; }
            set { v_cd_usuario = value; }
        }

        public int Perfil
        {
            get { return v_cd_perfil; }
            set { v_cd_perfil = value; }
        }

        public int SuperiorImediato
        {
            get { return this.v_cd_superior; }
            set { v_cd_superior = value; }
        }

        public ArrayList Endereco
        {
            get { return v_arr_endereco; }
            set { v_arr_endereco = value; }
        }

        /// <summary>
        /// Holds name, email, documents and phones. Its email is the key passed to login, logout,
        /// password, lookup and contact-sync calls.
        /// </summary>
        public clsPessoa Pessoa
        {
            get { return v_cls_pessoa; }
            set { v_cls_pessoa = value; }
        }

        public string Sessao
        {
            get { return v_ds_sessao; }
            set { v_ds_sessao = value; }
        }

        /// <summary>
        /// Sent, together with HostName, by Logout and LoginAdmin.
        /// </summary>
        public string IP
        {
            get { return v_nr_ip; }
            set { v_nr_ip = value; }
        }

        public string HostName
        {
            get { return v_ds_host_name; }
            set { v_ds_host_name = value; }
        }

        public bool Bloqueado
        {
            get { return v_ind_bloqueado; }
            set { v_ind_bloqueado = value; }
        }

        public bool IndTrocaSenha
        {
            get { return v_ind_troca_senha; }
            set { v_ind_troca_senha = value; }
        }

        /// <summary>
        /// Company code on the admin side. Every insert writes it into dado_usuario_empresa_admin,
        /// and Excluir sends it to the admin delete.
        /// </summary>
        public int AdminEmpresaCodigo
        {
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }

        public string OrgaoEmissor
        {
            set { v_ds_orgao_emissor = value; }
            get { return v_ds_orgao_emissor; }
        }

        /// <summary>
        /// Admin-side user code; only Excluir sends it.
        /// </summary>
        public int AdminUsuarioCodigo
        {
            set { v_cd_usuario_admin = value; }
            get { return v_cd_usuario_admin; }
        }

        public string UF
        {
            set { v_ds_uf = value; }
            get { return v_ds_uf; }
        }

        public int QuantidadeTentativas
        {
            set { v_nr_quantidade_tentativas = value; }
            get { return v_nr_quantidade_tentativas; }
        }

        public string CodigoFuncionario
        {
            set { v_ds_codigo_funcionario = value; }
            get { return v_ds_codigo_funcionario; }
        }

        public System.Int32 CodigoCargo
        {
            set { v_cd_cargo = value; }
            get { return v_cd_cargo; }
        }

        /// <summary>
        /// Extra companies the new user is linked to. Inserir(bool) runs the group link only when
        /// this list has at least one element.
        /// </summary>
        public ArrayList EmpresaAdmin
        {
            set { v_arr_empresa_admin = value; }
            get { return v_arr_empresa_admin; }
        }

        public System.Int32 CodigoExecutivoConta
        {
            set { v_cd_executivo_conta = value; }
            get { return v_cd_executivo_conta; }
        }

        public bool UtilizaCheckinCheckout
        {
            set { v_fg_check_in_check_out = value; }
            get { return v_fg_check_in_check_out; }
        }

        public bool BloqueiaCondicaoFaturamentoNoPedido
        {
            set { v_fg_bloqueia_condicao_faturamento_pedido = value; }
            get { return v_fg_bloqueia_condicao_faturamento_pedido; }
        }

        public bool AtribuiComissaoTabelaPreco
        {
            set { v_fg_atribui_comissao_tabela_preco = value; }
            get { return v_fg_atribui_comissao_tabela_preco; }
        }

        public bool DisponibilizaInformacoesFinanceirasApp
        {
            set { v_fg_informacoes_financeiras_app = value; }
            get { return v_fg_informacoes_financeiras_app; }
        }

        public string Token
        {
            set { v_ds_token = value; }
            get { return v_ds_token; }
        }
        #endregion

        #region [Metodos]
        /// <summary>
        /// Resets the same fields the initializers already set, so a new instance starts from the
        /// not-set markers. v_ind_logado, v_ds_orgao_emissor, v_ds_uf, v_nr_quantidade_tentativas,
        /// v_fg_informacoes_financeiras_app and NomeEmpresa keep only their initializer values.
        /// </summary>
        public clsUsuario()
            : base()
        {
            v_ds_senha = string.Empty;
            v_ds_senha_antiga = string.Empty;
            v_ds_lembrete = string.Empty;
            v_cd_perfil = int.MinValue;
            v_cd_superior = int.MinValue;
            v_arr_endereco = new ArrayList();
            v_cls_pessoa = new clsPessoa();
            v_ds_sessao = string.Empty;
            v_ind_bloqueado = false;
            v_ind_troca_senha = false;

            v_cd_usuario = int.MinValue;
            v_cd_empresa_admin = int.MinValue;
            v_cd_usuario_admin = int.MinValue;
            v_nr_ip = string.Empty;
            v_ds_host_name = string.Empty;

            v_ds_codigo_funcionario = string.Empty;
            v_cd_cargo = int.MinValue;
            v_arr_empresa_admin = new ArrayList();
            v_cd_executivo_conta = int.MinValue;
            v_fg_check_in_check_out = false;
            v_fg_bloqueia_condicao_faturamento_pedido = false;
            v_fg_atribui_comissao_tabela_preco = false;
            v_ds_token = string.Empty;
        }

        /// <summary>
        /// Uses the admin database, so this call and Logout(clsBase.v_connectionstring_admin) do
        /// the same thing.
        /// </summary>
        public void Logout()
        {
            this.Logout(clsBase.v_connectionstring_admin);
        }

        /// <summary>
        /// Identifies the session by the email, IP and host name taken from the instance. Nothing
        /// is read back from the procedure.
        /// </summary>
        public void Logout(String connection)
        {
            SqlParameter[] sqlParams = new SqlParameter[3];
            sqlParams[0] = new SqlParameter("@ds_email", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_cls_pessoa.email;
            sqlParams[1] = new SqlParameter("@nr_ip", SqlDbType.VarChar);
            sqlParams[1].Value = v_nr_ip;
            sqlParams[2] = new SqlParameter("@ds_host_name", SqlDbType.VarChar);
            sqlParams[2].Value = v_ds_host_name;

            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(connection,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_logout,
                                                sqlParams);
        }

        /// <summary>
        /// Sends only the email, with no password, to the local database and returns the
        /// procedure's DataSet as is. The password digest is sent only by LoginAdmin.
        /// </summary>
        public System.Data.DataSet Login()
        {
            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@login", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_cls_pessoa.email;
            MinValueToNull(sqlParams);
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_login,
                                                sqlParams);
        }

        /// <summary>
        /// Looks the email up on the admin database and returns the ds_banco column of the first
        /// row. The no-table case and the no-row case both return an empty string, so callers
        /// cannot tell them apart.
        /// </summary>
        public string ConectionStringUsuario()
        {
            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@login", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_cls_pessoa.email;
            MinValueToNull(sqlParams);
            DataSet r = lormero.AcessoDados.SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_conexao,
                                                sqlParams);

            if (r.Tables.Count > 0)
            {
                if (r.Tables[0].Rows.Count > 0)
                {
                    // DBNull.ToString gives an empty string, so a null ds_banco also produces an
                    // empty result.
                    return r.Tables[0].Rows[0]["ds_banco"].ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the stored reminder text (ds_lembrete_senha), not a password, read from the
        /// first row on the admin database. It returns an empty string when there is no table or no
        /// row; a null reminder also comes back empty.
        /// </summary>
        public string EsqueciSenha()
        {
            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@login", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_cls_pessoa.email;
            MinValueToNull(sqlParams);
            DataSet r = lormero.AcessoDados.SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_esqueci,
                                                sqlParams);

            if (r.Tables.Count > 0)
            {
                if (r.Tables[0].Rows.Count > 0)
                {
                    return r.Tables[0].Rows[0]["ds_lembrete_senha"].ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Creates the user in two steps on two databases. The first step sends the full profile as
        /// XML on v_connectionstring. The second sends the login record (email, password digest,
        /// admin company, profile) on the admin connection string. The two calls are separate, so
        /// if the second throws, the first has already executed.
        /// </summary>
        public void Inserir()
        {
            #region Inserir cliente no banco

            // Two parameters: the XML document and the inserting user's code, taken from the
            // inherited CodigoUsuario.
            SqlParameter[] sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@xml_dados_usuario", SqlDbType.NText);

            StringWriter stringWriterPlanoConta = new StringWriter();
            XmlWriter xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            // Builds <xml><dados_usuario><dado_usuario .../>...</dados_usuario></xml>. The user
            // fields are attached to dado_usuario, and the address and phone output follows it as
            // siblings inside dados_usuario.
            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_usuario");

            xmlWriterPlanoConta.WriteStartElement("dado_usuario");

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_nome", this.v_cls_pessoa.Nome);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", this.v_cls_pessoa.email);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_orgao_emissor", v_ds_orgao_emissor);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_uf", v_ds_uf);
            // RG and CPF are left out entirely when they are empty, rather than sent as empty
            // values.
            if (this.v_cls_pessoa.RG != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_rg", this.v_cls_pessoa.RG);
            }

            if (this.v_cls_pessoa.CPF != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_cpf", this.v_cls_pessoa.CPF);
            }
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_perfil", this.v_cd_perfil);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_senha", this.v_ds_senha);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_lembrete_senha", this.v_ds_lembrete);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_codigo_funcionario", this.v_ds_codigo_funcionario);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_cargo", this.v_cd_cargo);

            // The chief code is written only when SuperiorImediato was set; otherwise no
            // cd_usuario_chefe appears.
            if (this.v_cd_superior != int.MinValue)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_usuario_chefe", this.v_cd_superior);
            }
            // Closes dado_usuario before the address and phone helpers run, so their elements are
            // not nested inside it.
            xmlWriterPlanoConta.WriteEndElement();

            //Endereco
            lormero.Negocio.clsEndereco.GeraXMLEndereco(xmlWriterPlanoConta, this.v_arr_endereco);

            // Telefone
            lormero.Negocio.clsTelefone.GeraXMLTelefone(xmlWriterPlanoConta, this.v_cls_pessoa.Telefones);

            // These two closes assume the helpers left the writer at the depth they received it;
            // they close dados_usuario and then xml. Close then flushes the writer, so the
            // StringWriter holds the whole document.
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.Close();

            sqlParamsCliente[0].Value = stringWriterPlanoConta.ToString();
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            sqlParamsCliente[1].Value = CodigoUsuario;
            clsBase.MinValueToNull(sqlParamsCliente);

            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_inclui,
                                                sqlParamsCliente);

            #endregion

            #region Inserir Usuario na tabela admin

            sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@xml_dados_usuario_admin", SqlDbType.NText);

            stringWriterPlanoConta = new StringWriter();
            xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            // Second document: <xml><dados_usuario_admin><dado_usuario_admin ds_email
            // ds_senha><dado_usuario_empresa_admin cd_empresa_admin
            // cd_perfil/></dado_usuario_admin></dados_usuario_admin></xml>.
            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_usuario_admin");

            xmlWriterPlanoConta.WriteStartElement("dado_usuario_admin");

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", this.v_cls_pessoa.email);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_senha", this.v_ds_senha);

            xmlWriterPlanoConta.WriteStartElement("dado_usuario_empresa_admin");
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_empresa_admin", this.v_cd_empresa_admin);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_perfil", this.v_cd_perfil);
            xmlWriterPlanoConta.WriteEndElement();

            // Three closes, in order: dado_usuario_admin, dados_usuario_admin, xml.
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.Close();

            sqlParamsCliente[0].Value = stringWriterPlanoConta.ToString();
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_admin_inclusao", SqlDbType.Int);
            // The admin-side inserting user is always sent as 0.
            sqlParamsCliente[1].Value = 0;
            clsBase.MinValueToNull(sqlParamsCliente);

            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_inclui_admin,
                                                sqlParamsCliente);
            #endregion
        }

        /// <summary>
        /// Performs the same two inserts as Inserir(), with one difference. The first insert runs
        /// through ExecuteDataset so the procedure can return an email, and the admin record is
        /// created with that returned email instead of Pessoa.email. The method returns the same
        /// email, or an empty string when the procedure returns no table or no ds_email column.
        /// </summary>
        public string InserirRetornaEmail()
        {
            string email = string.Empty;

            #region Inserir cliente no banco

            SqlParameter[] sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@xml_dados_usuario", SqlDbType.NText);

            StringWriter stringWriterPlanoConta = new StringWriter();
            XmlWriter xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_usuario");

            xmlWriterPlanoConta.WriteStartElement("dado_usuario");

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_nome", this.v_cls_pessoa.Nome);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", this.v_cls_pessoa.email);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_orgao_emissor", v_ds_orgao_emissor);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_uf", v_ds_uf);
            if (this.v_cls_pessoa.RG != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_rg", this.v_cls_pessoa.RG);
            }

            if (this.v_cls_pessoa.CPF != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_cpf", this.v_cls_pessoa.CPF);
            }
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_perfil", this.v_cd_perfil);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_senha", this.v_ds_senha);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_lembrete_senha", this.v_ds_lembrete);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_codigo_funcionario", this.v_ds_codigo_funcionario);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_cargo", this.v_cd_cargo);

            if (this.v_cd_superior != int.MinValue)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_usuario_chefe", this.v_cd_superior);
            }
            xmlWriterPlanoConta.WriteEndElement();

            //Endereco
            lormero.Negocio.clsEndereco.GeraXMLEndereco(xmlWriterPlanoConta, this.v_arr_endereco);

            // Telefone
            lormero.Negocio.clsTelefone.GeraXMLTelefone(xmlWriterPlanoConta, this.v_cls_pessoa.Telefones);

            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.Close();

            sqlParamsCliente[0].Value = stringWriterPlanoConta.ToString();
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            sqlParamsCliente[1].Value = CodigoUsuario;
            clsBase.MinValueToNull(sqlParamsCliente);

            System.Data.DataSet dtRetorno = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_inclui,
                                                sqlParamsCliente);

            // When the column exists, the first row is read directly, so a table that has the
            // column but no rows throws here.
            if (dtRetorno.Tables.Count > 0)
            {
                if (dtRetorno.Tables[0].Columns.Contains("ds_email")) // verifica se a coluna está presente. 
                {
                    email = clsBase.CarregaDataRowString(dtRetorno.Tables[0].Rows[0], "ds_email");
                }
            }

            #endregion

            #region Inserir Usuario na tabela admin

            sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@xml_dados_usuario_admin", SqlDbType.NText);

            stringWriterPlanoConta = new StringWriter();
            xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_usuario_admin");

            xmlWriterPlanoConta.WriteStartElement("dado_usuario_admin");

            // If no email came back, the empty string is written as ds_email for the admin record.
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", email);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_senha", this.v_ds_senha);

            xmlWriterPlanoConta.WriteStartElement("dado_usuario_empresa_admin");
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_empresa_admin", this.v_cd_empresa_admin);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_perfil", this.v_cd_perfil);
            xmlWriterPlanoConta.WriteEndElement();

            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.Close();

            sqlParamsCliente[0].Value = stringWriterPlanoConta.ToString();
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_admin_inclusao", SqlDbType.Int);
            sqlParamsCliente[1].Value = 0;
            clsBase.MinValueToNull(sqlParamsCliente);

            // The result set is not read; the method returns only the email from the first insert.
            lormero.AcessoDados.SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_inclui_admin,
                                                sqlParamsCliente);
            #endregion

            return email;
        }

        public System.Data.DataSet SelecionarGrupoEmpresas(Int32 codigoEmpresaAdmin, Int32 codigoUser, bool tipoOperacao, Int32 ind_busca)
        {
            DataSet dsRetorno;

            SqlParameter[] sqlParamsEmpresas = new SqlParameter[4];
            sqlParamsEmpresas[0] = new SqlParameter("@cd_empresa_admin", SqlDbType.Int);
            sqlParamsEmpresas[0].Value = codigoEmpresaAdmin;
            sqlParamsEmpresas[1] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            sqlParamsEmpresas[1].Value = codigoUser;
            sqlParamsEmpresas[2] = new SqlParameter("@fg_operacao", SqlDbType.Bit);
            sqlParamsEmpresas[2].Value = tipoOperacao;
            sqlParamsEmpresas[3] = new SqlParameter("@ind_busca", SqlDbType.Int);
            sqlParamsEmpresas[3].Value = ind_busca;
            MinValueToNull(sqlParamsEmpresas);

            dsRetorno = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_usuario_admin_seleciona_empresas,
                                                sqlParamsEmpresas);

            return dsRetorno;
        }

        /// <summary>
        /// Inclui as informações do usuario, se o envio do email é requerido, e também se o envio 
        /// do e-mail foi realizado com sucesso.
        /// </summary>
        /// <param name="Retorno">bool</param>
        /// <returns>bool</returns>
        public bool Inserir(bool Retorno)
        {
            #region Inserir cliente no banco

            // Runs the same two inserts as Inserir(). Then, when EmpresaAdmin is not empty, it
            // links the email to each listed company. The returned flag comes from the first cell
            // of the admin insert's result and defaults to true.
            SqlParameter[] sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@xml_dados_usuario", SqlDbType.NText);

            StringWriter stringWriterPlanoConta = new StringWriter();
            XmlWriter xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_usuario");

            xmlWriterPlanoConta.WriteStartElement("dado_usuario");

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_nome", this.v_cls_pessoa.Nome);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", this.v_cls_pessoa.email);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_orgao_emissor", v_ds_orgao_emissor);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_uf", v_ds_uf);
            if (this.v_cls_pessoa.RG != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_rg", this.v_cls_pessoa.RG);
            }

            if (this.v_cls_pessoa.CPF != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_cpf", this.v_cls_pessoa.CPF);
            }
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_perfil", this.v_cd_perfil);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_senha", this.v_ds_senha);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_lembrete_senha", this.v_ds_lembrete);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_codigo_funcionario", this.v_ds_codigo_funcionario);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_cargo", this.v_cd_cargo);

            if (this.v_cd_superior != int.MinValue)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_usuario_chefe", this.v_cd_superior);
            }

            // fg_email_cde is written only when Retorno is false, and then always as false. When
            // Retorno is true, the attribute is absent.
            if (!Retorno)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "fg_email_cde", Retorno);
            }
            xmlWriterPlanoConta.WriteEndElement();

            //Endereco
            lormero.Negocio.clsEndereco.GeraXMLEndereco(xmlWriterPlanoConta, this.v_arr_endereco);

            // Telefone
            lormero.Negocio.clsTelefone.GeraXMLTelefone(xmlWriterPlanoConta, this.v_cls_pessoa.Telefones);

            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.Close();

            sqlParamsCliente[0].Value = stringWriterPlanoConta.ToString();
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            sqlParamsCliente[1].Value = CodigoUsuario;
            clsBase.MinValueToNull(sqlParamsCliente);

            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_inclui,
                                                sqlParamsCliente);

            #endregion

            #region Inserir Usuario na tabela admin

            sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@xml_dados_usuario_admin", SqlDbType.NText);

            stringWriterPlanoConta = new StringWriter();
            xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_usuario_admin");

            xmlWriterPlanoConta.WriteStartElement("dado_usuario_admin");

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", this.v_cls_pessoa.email);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_senha", this.v_ds_senha);

            xmlWriterPlanoConta.WriteStartElement("dado_usuario_empresa_admin");
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_empresa_admin", this.v_cd_empresa_admin);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_perfil", this.v_cd_perfil);
            xmlWriterPlanoConta.WriteEndElement();

            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.Close();

            sqlParamsCliente[0].Value = stringWriterPlanoConta.ToString();
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_admin_inclusao", SqlDbType.Int);
            sqlParamsCliente[1].Value = 0;
            clsBase.MinValueToNull(sqlParamsCliente);

            // Unlike Inserir(), this keeps the admin result: its first row and first column become
            // the return value.
            System.Data.DataSet dsRetorno = lormero.AcessoDados.SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_inclui_admin,
                                                sqlParamsCliente);

            #endregion

            #region Inclusão dos usuarios dos outros grupos

            // Builds <xml><dados_empresas_grupo ds_email=...><dado_empresas_grupo
            // cd_empresa_admin=...></dado_empresas_grupo>...</dados_empresas_grupo></xml>, with
            // one child per list entry. For example, EmpresaAdmin holding 3 and 7 gives two
            // children with those codes.
            if (v_arr_empresa_admin.Count > 0)
            {
                SqlParameter[] sqlParamsEmpresas = new SqlParameter[1];
                sqlParamsEmpresas[0] = new SqlParameter("@xml_dados_empresas_grupo_admin", SqlDbType.NText);

                StringWriter stringWriterEmpresas = new StringWriter();
                XmlWriter xmlWriterEmpresas = new XmlTextWriter(stringWriterEmpresas);

                xmlWriterEmpresas.WriteStartElement("xml");
                xmlWriterEmpresas.WriteStartElement("dados_empresas_grupo");

                clsUtil.EscreverAtributo(xmlWriterEmpresas, "ds_email", this.v_cls_pessoa.email);

                for (int I = 0; I <= v_arr_empresa_admin.Count - 1; I++)
                {
                    xmlWriterEmpresas.WriteStartElement("dado_empresas_grupo");

                    // Convert.ToInt32 accepts boxed ints and numeric strings, and turns a null
                    // entry into 0. An entry that cannot convert throws after both earlier inserts
                    // have already run.
                    clsUtil.EscreverAtributo(xmlWriterEmpresas, "cd_empresa_admin", Convert.ToInt32(v_arr_empresa_admin[I]));

                    // Writes an explicit closing tag instead of a self-closing one.
                    xmlWriterEmpresas.WriteFullEndElement();
                }

                xmlWriterEmpresas.WriteEndElement();
                xmlWriterEmpresas.WriteEndElement();

                sqlParamsEmpresas[0].Value = stringWriterEmpresas.ToString();

                // Runs on v_connectionstring, like the first insert, and carries only the XML
                // parameter.
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_usuario_admin_inclui_empresas,
                                                sqlParamsEmpresas);
            }

            #endregion

            // Convert.ToBoolean reads the cell: true from a bit, from a boolean, or from any
            // nonzero number. With no table or no row, the method reports true.
            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                return Convert.ToBoolean(dsRetorno.Tables[0].Rows[0][0]);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sends the whole list of group-company codes for the email in Pessoa. An empty list still
        /// sends a dados_empresas_grupo element carrying only ds_email. The company and user codes
        /// come from the arguments, not from the instance fields.
        /// </summary>
        public void AlterarEmpresas(ArrayList codigosEmpresas, Int32 codigoEmpresaAdmin, Int32 codigoUser)
        {
            SqlParameter[] sqlParams = new SqlParameter[3];

            sqlParams[0] = new SqlParameter("@xml_dados_empresas_grupo_admin", SqlDbType.NText);

            StringWriter stringWriterPlanoConta = new StringWriter();
            XmlWriter xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_empresas_grupo");

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", this.v_cls_pessoa.email);

            if (codigosEmpresas.Count > 0)
            {
                for (int I = 0; I <= codigosEmpresas.Count - 1; I++)
                {
                    xmlWriterPlanoConta.WriteStartElement("dado_empresas_grupo");

                    clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_empresa_admin", Convert.ToInt32(codigosEmpresas[I]));

                    xmlWriterPlanoConta.WriteFullEndElement();
                }
            }

            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();

            sqlParams[0].Value = stringWriterPlanoConta.ToString();

            sqlParams[1] = new SqlParameter("@cd_empresa_admin", SqlDbType.Int);
            sqlParams[1].Value = codigoEmpresaAdmin;
            sqlParams[2] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            sqlParams[2].Value = codigoUser;
            clsBase.MinValueToNull(sqlParams);

            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_usuario_admin_altera_empresas,
                                                sqlParams);
        }

        /// <summary>
        /// Updates the local database only; nothing is sent to the admin connection string. The XML
        /// matches Inserir's, except that cd_pessoa and cd_usuario identify the row and
        /// ds_lembrete_senha is not sent.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@xml_dados_usuario", SqlDbType.NText);

            StringWriter stringWriterPlanoConta = new StringWriter();
            XmlWriter xmlWriterPlanoConta = new XmlTextWriter(stringWriterPlanoConta);

            xmlWriterPlanoConta.WriteStartElement("xml");
            xmlWriterPlanoConta.WriteStartElement("dados_usuario");

            xmlWriterPlanoConta.WriteStartElement("dado_usuario");

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_pessoa", this.v_cls_pessoa.CodigoPessoa);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_usuario", this.v_cd_usuario);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_nome", this.v_cls_pessoa.Nome);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_email", this.v_cls_pessoa.email);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_orgao_emissor", v_ds_orgao_emissor);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_uf", v_ds_uf);
            if (this.v_cls_pessoa.RG != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_rg", this.v_cls_pessoa.RG);
            }

            if (this.v_cls_pessoa.CPF != string.Empty)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_cpf", this.v_cls_pessoa.CPF);
            }

            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_perfil", this.v_cd_perfil);

            // Carries whatever v_ds_senha holds: the digest if Senha was set on this instance,
            // otherwise an empty string.
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_senha", this.v_ds_senha);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "ds_codigo_funcionario", this.v_ds_codigo_funcionario);
            clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_cargo", this.v_cd_cargo);

            if (this.v_cd_superior != int.MinValue)
            {
                clsUtil.EscreverAtributo(xmlWriterPlanoConta, "cd_usuario_chefe", this.v_cd_superior);
            }
            xmlWriterPlanoConta.WriteEndElement();

            //Endereco
            lormero.Negocio.clsEndereco.GeraXMLEndereco(xmlWriterPlanoConta, this.v_arr_endereco);

            // Telefone
            lormero.Negocio.clsTelefone.GeraXMLTelefone(xmlWriterPlanoConta, this.v_cls_pessoa.Telefones);

            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.WriteEndElement();
            xmlWriterPlanoConta.Close();

            sqlParamsCliente[0].Value = stringWriterPlanoConta.ToString();
            // The editor's code is the inherited CodigoUsuario.
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            sqlParamsCliente[1].Value = CodigoUsuario;
            clsBase.MinValueToNull(sqlParamsCliente);

            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_altera,
                                                sqlParamsCliente);
        }

        /// <summary>
        /// Compares two counts taken from different databases. The first is the company's
        /// nr_maximo_usuario from the admin database. The second is the number of rows returned by
        /// the user select, run with no parameters on v_connectionstring. Equality passes: with a
        /// maximum of 10, 10 rows give true and 11 give false.
        /// </summary>
        public bool VerificaQuantidadeMaximaUsuario(int codigoEmpresa)
        {
            SqlParameter[] sqlParams01 = new SqlParameter[1];
            sqlParams01[0] = new SqlParameter("@cd_empresa", SqlDbType.Int);
            sqlParams01[0].Value = codigoEmpresa;
            clsBase.MinValueToNull(sqlParams01);

            DataSet dsMaxUsuario = lormero.AcessoDados.SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin,
                                            CommandType.StoredProcedure,
                                            clsUsuario.c_pr_empresa_admin_seleciona,
                                            sqlParams01);

            // Reads the first row directly, so a company code with no row throws here instead of
            // returning false.
            int Maximo = Convert.ToInt32(dsMaxUsuario.Tables[0].Rows[0]["nr_maximo_usuario"]);

            int Usuario = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                            CommandType.StoredProcedure,
                                            clsUsuario.c_pr_seleciona,
                                            null).Tables[0].Rows.Count;

            return Usuario <= Maximo;
        }

        /// <summary>
        /// Deletes on the local database first, using the user code with the inherited
        /// CodigoUsuario as editor. It then deletes on the admin database using the admin user
        /// code, the email and the admin company; the admin editor is always 0.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] sqlParamsCliente = new SqlParameter[2];
            sqlParamsCliente[0] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            sqlParamsCliente[0].Value = this.v_cd_usuario;
            sqlParamsCliente[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            sqlParamsCliente[1].Value = this.CodigoUsuario;

            clsBase.MinValueToNull(sqlParamsCliente);
            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_exclui,
                                                sqlParamsCliente);

            //Excluir no Admin
            sqlParamsCliente = new SqlParameter[4];
            sqlParamsCliente[0] = new SqlParameter("@cd_usuario_admin", SqlDbType.Int);
            sqlParamsCliente[0].Value = this.v_cd_usuario_admin;
            sqlParamsCliente[1] = new SqlParameter("@ds_email", SqlDbType.VarChar);
            sqlParamsCliente[1].Value = this.v_cls_pessoa.email;
            sqlParamsCliente[2] = new SqlParameter("@cd_usuario_admin_alteracao", SqlDbType.Int);
            sqlParamsCliente[2].Value = 0;
            sqlParamsCliente[3] = new SqlParameter("@cd_empresa_admin", SqlDbType.Int);
            sqlParamsCliente[3].Value = this.v_cd_empresa_admin;
            clsBase.MinValueToNull(sqlParamsCliente);

            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_exclui_admin,
                                                sqlParamsCliente);
        }

        public System.Data.DataSet Pesquisar()
        {
            SqlParameter[] sqlParams = new SqlParameter[6];
            sqlParams[0] = new SqlParameter("@ds_nome", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_cls_pessoa.Nome;
            sqlParams[1] = new SqlParameter("@ds_email", SqlDbType.VarChar);
            sqlParams[1].Value = this.v_cls_pessoa.email;
            sqlParams[2] = new SqlParameter("@cd_perfil", SqlDbType.Int);
            sqlParams[2].Value = this.v_cd_perfil;
            sqlParams[3] = new SqlParameter("@ind_bloqueado", SqlDbType.Bit);
            sqlParams[3].Value = this.v_ind_bloqueado;

            sqlParams[4] = new SqlParameter("@ind_logado", SqlDbType.Bit);
            // Only a true Logado becomes a value; when it is false, Value is left null instead of
            // sending false.
            if (this.v_ind_logado)
            {
                sqlParams[4].Value = this.v_ind_logado;
            }
            else
            {
                sqlParams[4].Value = null;
            }

            sqlParams[5] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            sqlParams[5].Value = this.v_cd_usuario;

            clsBase.MinValueToNull(sqlParams);

            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                            CommandType.StoredProcedure,
                                            clsUsuario.c_pr_seleciona,
                                            sqlParams);
        }

        public System.Data.DataSet Pesquisar(int cd_usuario_logado)
        {
            SqlParameter[] sqlParams = new SqlParameter[6];
            sqlParams[0] = new SqlParameter("@ds_nome", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_cls_pessoa.Nome;
            sqlParams[1] = new SqlParameter("@ds_email", SqlDbType.VarChar);
            sqlParams[1].Value = this.v_cls_pessoa.email;
            sqlParams[2] = new SqlParameter("@cd_perfil", SqlDbType.Int);
            sqlParams[2].Value = this.v_cd_perfil;
            sqlParams[3] = new SqlParameter("@ind_bloqueado", SqlDbType.Bit);
            sqlParams[3].Value = this.v_ind_bloqueado;

            sqlParams[4] = new SqlParameter("@ind_logado", SqlDbType.Bit);
            if (this.v_ind_logado)
            {
                sqlParams[4].Value = this.v_ind_logado;
            }
            else
            {
                sqlParams[4].Value = null;
            }

            sqlParams[5] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            sqlParams[5].Value = cd_usuario_logado;

            clsBase.MinValueToNull(sqlParams);

            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                            CommandType.StoredProcedure,
                                            clsUsuario.c_pr_seleciona,
                                            sqlParams);
        }

        /// <summary>
        /// Looks a user up on v_connectionstring by the given email, ignoring the instance's
        /// Pessoa.
        /// </summary>
        public DataSet PesquisarInformacoesUsuario(string ds_email)
        {
            SqlParameter[] sqlParams = new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@ds_email", SqlDbType.VarChar);
            sqlParams[0].Value = ds_email;
            clsBase.MinValueToNull(sqlParams);

            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
                                        CommandType.StoredProcedure,
                                        clsUsuario.c_pr_usuario_seleciona,
                                        sqlParams);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the value with SHA-1 and Base64-encodes the 20-byte digest,
        /// giving a 28-character string that ends in one '='. The same input always gives the same
        /// output, which is what lets stored and sent digests be compared as text.
        /// </summary>
        private string HashString(string Value)
        {
            byte[] plainTextBytes;
            byte[] hashBytes;
            System.Security.Cryptography.HashAlgorithm hash = new SHA1CryptoServiceProvider();

            plainTextBytes = System.Text.Encoding.UTF8.GetBytes(Value);
            hashBytes = hash.ComputeHash(plainTextBytes);

            // ComputeHash has already returned its own array, so clearing the algorithm does not
            // affect hashBytes.
            hash.Clear();
            return System.Convert.ToBase64String(hashBytes);
        }

        /// <summary>
        /// Derives a password of at most 10 characters from the email and the clock. Example: local
        /// part 'abcdef' and domain 'ghijklm.xy', on day 45 at 7 ms. 'abcdef' becomes 'abef'; the
        /// domain keeps Posicao - 1 characters before its dot, giving 'ghijkl', which then becomes
        /// 'ghkl'; the clock part is '45' followed by '07'. 'ghkl4507abef' is then cut to
        /// 'ghkl4507ab'. The result is plain text and is neither hashed nor stored here.
        /// </summary>
        public string GeraSenha()
        {

            string strEmail = "";
            string strDominio = "";
            int Posicao = 0;

            string strLogin;
            strLogin = v_cls_pessoa.email;

            // IndexOf returns -1 when there is no '@' and 0 when the text starts with it. In both
            // cases strEmail and strDominio stay empty and only the clock digits remain. A null
            // email throws here.
            Posicao = strLogin.IndexOf("@", 0);
            if (Posicao > 0)
            {
                strEmail = (strLogin.Substring(0, Posicao));
                strDominio = (strLogin.Substring(Posicao + 1));

                Posicao = strDominio.IndexOf(".", 0);
                if (Posicao > 0)
                {
                    // Takes the first Posicao - 1 characters: a dot at index 7 keeps 6 characters,
                    // and a dot at index 1 leaves an empty domain part.
                    strDominio = (strDominio.Substring(0, Posicao - 1));
                }
            }

            if (strEmail.Length > 4)
            {
                int iPos = 0;

                iPos = strEmail.Length;

                // Parts longer than four characters keep their first two and last two characters,
                // so 'abcdef' becomes 'abef'. Parts of four or fewer characters stay as they are.
                strEmail = strEmail.Substring(0, 2) + strEmail.Substring(iPos - 2);
            }

            if (strDominio.Length > 4)
            {
                int iPos = 0;

                iPos = strDominio.Length;

                strDominio = strDominio.Substring(0, 2) + strDominio.Substring(iPos - 2);
            }

            string strSenha = "";
            // Day of year (1 to 366, one to three digits), followed by the first two digits of the
            // millisecond padded to two: 7 ms gives '07' and 123 ms gives '12'.
            strSenha = DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString().PadLeft(2, '0').Substring(0, 2);
            strSenha = strDominio + strSenha + strEmail;

            // Cut to 10 characters, so a long domain fragment plus the clock digits can leave
            // little or none of the local part.
            if (strSenha.Length > 10)
            {
                return strSenha.Substring(0, 10);
            }
            else
            {
                return strSenha;
            }
        }

        public bool TrocaSenha(bool blnNova)
        {
            SqlParameter[] sqlParams = new SqlParameter[6];

            sqlParams[0] = new SqlParameter("@nova_senha", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_ds_senha;
            sqlParams[1] = new SqlParameter("@senha_antiga", SqlDbType.VarChar);
            sqlParams[1].Value = this.v_ds_senha_antiga;
            sqlParams[2] = new SqlParameter("@ds_email", SqlDbType.VarChar);
            sqlParams[2].Value = this.v_cls_pessoa.email;
            sqlParams[3] = new SqlParameter("@ind_troca_senha", SqlDbType.Bit);
            if (blnNova)
            {
                sqlParams[3].Value = 1;
            }
            else
            {
                sqlParams[3].Value = 0;
            }

            sqlParams[4] = new SqlParameter("@ds_lembrete", SqlDbType.VarChar);
            sqlParams[4].Value = this.v_ds_lembrete;
            sqlParams[5] = new SqlParameter("@fg_admin", SqlDbType.Bit);
            sqlParams[5].Value = 0;
            clsBase.MinValueToNull(sqlParams);

            DataSet dsRetorno = lormero.AcessoDados.SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_troca_senha_admin,
                                                sqlParams);

            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                return Convert.ToBoolean(Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["cd_retorno"]));
            }
            else
            {
                return false;
            }
        }

        public System.Data.DataSet LoginAdmin()
        {
            SqlParameter[] sqlParams = new SqlParameter[6];
            sqlParams[0] = new SqlParameter("@login", SqlDbType.VarChar);
            sqlParams[0].Value = this.v_cls_pessoa.email;
            sqlParams[1] = new SqlParameter("@senha", SqlDbType.VarChar);
            sqlParams[1].Value = this.v_ds_senha;
            sqlParams[2] = new SqlParameter("@sessao", SqlDbType.VarChar);
            sqlParams[2].Value = this.v_ds_sessao;
            sqlParams[3] = new SqlParameter("@nr_ip", SqlDbType.VarChar);
            sqlParams[3].Value = this.v_nr_ip;
            sqlParams[4] = new SqlParameter("@ds_host_name", SqlDbType.VarChar);
            sqlParams[4].Value = this.v_ds_host_name;
            sqlParams[5] = new SqlParameter("@nr_quantidade_tentativas", SqlDbType.VarChar);
            sqlParams[5].Value = this.v_nr_quantidade_tentativas;
            clsBase.MinValueToNull(sqlParams);

            return lormero.AcessoDados.SqlHelper.ExecuteDataset(clsBase.v_connectionstring_admin,
                                                CommandType.StoredProcedure,
                                                clsUsuario.c_pr_login_admin,
                                                sqlParams);
        }

        #region Gerenciar no Active Campaign

        /// <summary>
        /// Base address that each endpoint is appended to directly, so it must end with a slash;
        /// for example, 'contact/sync' follows it with no separator added.
        /// </summary>
        private const string AC_API_URL = "https://conta-exemplo.api.example/api/3/";
        /// <summary>
        /// Sent as the Api-Token header on every request.
        /// </summary>
        private const string AC_API_TOKEN = "YOUR_API_TOKEN";

        /// <summary>
        /// Mirrors the user into the external contact API. 'criar' and 'atualizar' both sync the
        /// contact, and 'criar' also swaps the 'Tipo: ex-Cliente' tag for 'Tipo: Cliente'.
        /// 'desativar' does the reverse swap without syncing. Any other value sends nothing. Every
        /// exception is swallowed, so the caller never learns of a failure.
        /// </summary>
        public void montaJsonRequisicaoActive(string operacao)
        {
            try
            {
                // Returns early only when both email and name are empty; if either one is present,
                // the requests go ahead.
                if (string.IsNullOrEmpty(this.v_cls_pessoa.email) && string.IsNullOrEmpty(this.v_cls_pessoa.Nome))
                {
                    return;
                }

                string telefoneStr = "";
                // Only the first phone is used, formatted as '(DDD) number'.
                if (this.v_cls_pessoa.Telefones != null && this.v_cls_pessoa.Telefones.Count > 0)
                {
                    lormero.Negocio.clsTelefone tel = (lormero.Negocio.clsTelefone)this.v_cls_pessoa.Telefones[0];
                    telefoneStr = "(" + tel.DDD + ") " + tel.Telefone;
                }

                // Separa o nome das informacoes caso contenha espaco.
                string firstName = this.v_cls_pessoa.Nome;
                string lastName = "";
                // Splits at the first space: 'Aaa Bbb Ccc' gives first name 'Aaa' and last name
                // 'Bbb Ccc'. A name with no space, or one starting with a space, goes entirely
                // into firstName.
                int spaceIdx = this.v_cls_pessoa.Nome.IndexOf(" ");
                if (spaceIdx > 0)
                {
                    firstName = this.v_cls_pessoa.Nome.Substring(0, spaceIdx);
                    lastName = this.v_cls_pessoa.Nome.Substring(spaceIdx + 1);
                }

                if (operacao == "criar" || operacao == "atualizar")
                {
                    StringBuilder json = new StringBuilder();
                    // Builds {"contact":{email, allowNullEmail:true, firstName, lastName, then
                    // optionally phone and fieldValues}} by concatenation.
                    json.Append("{\"contact\":{");
                    json.Append("\"email\":\"").Append(this.v_cls_pessoa.email).Append("\",");
                    json.Append("\"allowNullEmail\":true,");
                    json.Append("\"firstName\":\"").Append(firstName).Append("\",");
                    json.Append("\"lastName\":\"").Append(lastName).Append("\"");
                    if (!string.IsNullOrEmpty(telefoneStr))
                    {
                        json.Append(",\"phone\":\"").Append(telefoneStr).Append("\"");
                    }
                    if (!string.IsNullOrEmpty(NomeEmpresa))
                    {
                        // The company name goes into custom field '1' as the only fieldValues
                        // entry.
                        json.Append(",\"fieldValues\":[{\"field\":\"1\",\"value\":\"").Append(NomeEmpresa).Append("\"}]");
                    }
                    json.Append("}}");

                    string retSync = EnviarRequisicaoAC("POST", "contact/sync", json.ToString());

                    string contactId = "";
                    // Takes the last '"id":"' in the sync response and reads up to the next quote.
                    // For a response ending in '"id":"42"}}' that gives '42'. The marker is 6
                    // characters long, which is why start is idIdx + 6.
                    int idIdx = retSync.LastIndexOf("\"id\":\"");
                    if (idIdx >= 0)
                    {
                        int start = idIdx + 6;
                        int end = retSync.IndexOf("\"", start);
                        if (end >= 0)
                        {
                            contactId = retSync.Substring(start, end - start);
                        }
                    }

                    // Tags change only on 'criar', and only when an id was found.
                    if (operacao == "criar" && !string.IsNullOrEmpty(contactId))
                    {
                        string oldTagId = BuscarTagAC("Tipo: ex-Cliente");
                        if (!string.IsNullOrEmpty(oldTagId))
                        {
                            string tagsCtx = EnviarRequisicaoAC("GET", "contacts/" + contactId + "/contactTags", null);
                            if (!string.IsNullOrEmpty(tagsCtx))
                            {
                                string searchP = "\"tag\":\"" + oldTagId + "\"";
                                // Finds this tag's entry in the contact's tag links and takes the
                                // first id that follows it, expected to be the link's own id
                                // inside the same object. The DELETE needs that link id, not the
                                // tag id.
                                int tIdx = tagsCtx.IndexOf(searchP);
                                if (tIdx >= 0)
                                {
                                    string sub = tagsCtx.Substring(tIdx);
                                    int iLast = sub.IndexOf("\"id\":\"");
                                    if (iLast >= 0)
                                    {
                                        int s = iLast + 6;
                                        int e = sub.IndexOf("\"", s);
                                        if (e >= 0)
                                        {
                                            string ctIdToDel = sub.Substring(s, e - s);
                                            EnviarRequisicaoAC("DELETE", "contactTags/" + ctIdToDel, null);
                                        }
                                    }
                                }
                            }
                        }

                        // The tag is created if it is missing, so adding 'Tipo: Cliente' does not
                        // depend on it already existing, unlike the removal above, which needs an
                        // existing tag.
                        string tagIdClt = ObterOuCriarTagAC("Tipo: Cliente");
                        if (!string.IsNullOrEmpty(tagIdClt))
                        {
                            string jsonLinkTag = "{\"contactTag\":{\"contact\":\"" + contactId + "\",\"tag\":\"" + tagIdClt + "\"}}";
                            EnviarRequisicaoAC("POST", "contactTags", jsonLinkTag);
                        }
                    }
                }
                else if (operacao == "desativar")
                {
                    // Looks the contact up by email in the query string. A null or empty response
                    // ends the method.
                    string retById = EnviarRequisicaoAC("GET", "contacts?email=" + this.v_cls_pessoa.email, null);
                    if (string.IsNullOrEmpty(retById)) return;

                    string contactId = "";
                    int idIdx = retById.LastIndexOf("\"id\":\"");
                    if (idIdx >= 0)
                    {
                        int start = idIdx + 6;
                        int end = retById.IndexOf("\"", start);
                        if (end >= 0)
                        {
                            contactId = retById.Substring(start, end - start);
                        }
                    }
                    // Without a contact id, nothing is changed remotely.
                    if (string.IsNullOrEmpty(contactId)) return;

                    string tagsCtx = EnviarRequisicaoAC("GET", "contacts/" + contactId + "/contactTags", null);
                    string newTagId = BuscarTagAC("Tipo: Cliente");
                    // Removal needs both the tag id and the contact's link list. If either lookup
                    // failed, this step is skipped and the ex-client tag is still added.
                    if (!string.IsNullOrEmpty(newTagId) && !string.IsNullOrEmpty(tagsCtx))
                    {
                        string searchP = "\"tag\":\"" + newTagId + "\"";
                        int tIdx = tagsCtx.IndexOf(searchP);
                        if (tIdx >= 0)
                        {
                            string sub = tagsCtx.Substring(tIdx);
                            int iLast = sub.IndexOf("\"id\":\"");
                            if (iLast >= 0)
                            {
                                int s = iLast + 6;
                                int e = sub.IndexOf("\"", s);
                                if (e >= 0)
                                {
                                    string ctIdToDel = sub.Substring(s, e - s);
                                    EnviarRequisicaoAC("DELETE", "contactTags/" + ctIdToDel, null);
                                }
                            }
                        }
                    }

                    string tagIdEx = ObterOuCriarTagAC("Tipo: ex-Cliente");
                    if (!string.IsNullOrEmpty(tagIdEx))
                    {
                        string jsonLinkTag = "{\"contactTag\":{\"contact\":\"" + contactId + "\",\"tag\":\"" + tagIdEx + "\"}}";
                        EnviarRequisicaoAC("POST", "contactTags", jsonLinkTag);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends one request and returns the response body, or null on any exception. GetResponse
        /// throws WebException for error status codes, so a 4xx or 5xx reply also comes back as
        /// null.
        /// </summary>
        private string EnviarRequisicaoAC(string metodo, string endpoint, string jsonBody)
        {
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this setting applies to
                // every later request in the process, not just this one.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AC_API_URL + endpoint);
                request.Method = metodo;
                request.ContentType = "application/json";
                request.Accept = "application/json";
                request.Headers.Add("Api-Token", AC_API_TOKEN);

                // A body is written only for methods other than GET and DELETE, and only when one
                // is given; every other request declares ContentLength 0.
                if (jsonBody != null && (metodo != "GET" && metodo != "DELETE"))
                {
                    byte[] byteArray = Encoding.UTF8.GetBytes(jsonBody);
                    request.ContentLength = byteArray.Length;
                    using (Stream dataStream = request.GetRequestStream())
                    {
                        dataStream.Write(byteArray, 0, byteArray.Length);
                    }
                }
                else
                {
                    request.ContentLength = 0;
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        string responseFromServer = reader.ReadToEnd();
                        return responseFromServer;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string BuscarTagAC(string nomeTag)
        {
            // Only the first 100 tags returned are searched, so a tag beyond them is reported as
            // missing.
            string retList = EnviarRequisicaoAC("GET", "tags?limit=100", null);
            if (string.IsNullOrEmpty(retList)) return null;

            // Matches the exact tag name inside quotes, then takes the first id after that match
            // as the tag's id. Each step that finds nothing returns null.
            string tagP = "\"tag\":\"" + nomeTag + "\"";
            int tIdx = retList.IndexOf(tagP);
            if (tIdx < 0) return null;

            string sub = retList.Substring(tIdx);
            int idP = sub.IndexOf("\"id\":\"");
            if (idP < 0) return null;

            int start = idP + 6;
            int end = sub.IndexOf("\"", start);
            if (end < 0) return null;

            return sub.Substring(start, end - start);
        }

        /// <summary>
        /// Returns the existing tag's id, or creates a contact-type tag and returns the first id in
        /// the creation response. Returns null when both the lookup and the creation fail.
        /// </summary>
        private string ObterOuCriarTagAC(string nomeTag)
        {
            string tagId = BuscarTagAC(nomeTag);
            if (!string.IsNullOrEmpty(tagId)) return tagId;

            string jsonCreTag = "{\"tag\":{\"tag\":\"" + nomeTag + "\",\"tagType\":\"contact\"}}";
            string retCre = EnviarRequisicaoAC("POST", "tags", jsonCreTag);
            if (string.IsNullOrEmpty(retCre)) return null;

            return ExtrairIdJson(retCre, "\"id\":\"");
        }

        /// <summary>
        /// General form of the id scan. It starts right after the marker, whatever the marker's
        /// length, and returns the text up to the next quote. It returns null when the input is
        /// empty or the marker or closing quote is missing. With marker '"id":"' and input
        /// '{"tag":{"id":"9"}}' it returns '9'.
        /// </summary>
        private string ExtrairIdJson(string json, string marcador)
        {
            if (string.IsNullOrEmpty(json)) return null;

            int idIdx = json.IndexOf(marcador);
            if (idIdx < 0) return null;

            int start = idIdx + marcador.Length;
            int end = json.IndexOf("\"", start);
            if (end < 0) return null;

            return json.Substring(start, end - start);
        }
        #endregion

        #endregion
    }
}
