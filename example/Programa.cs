/*
 * Runs a console program that hosts the folder above the executable as an ASP.NET application in
 * its own application domain. Inside a simulated request, it logs in and prints the user, the
 * company and the system settings. Hospedeiro.Criar builds the host. Executar wraps each body in a
 * fresh HttpContext whose Session comes from one static container, so values persist from call to
 * call, and it applies the culture from web.config. Entrar must run before any business call that
 * reads the company values it stores in Session, as Exemplo shows. Main exits with 1 and prints
 * the exception text when the body fails.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.SessionState;
using lormero.Negocio;

namespace lormero.Exemplo
{
    /// <summary>
    /// Hosts web/ in-process (System.Web.Hosting) and runs code inside a request whose Session is kept between
    /// requests, as the login page leaves it.
    /// </summary>
    public class Hospedeiro : MarshalByRefObject
    {
        /// <summary>
        /// Shared by every Executar call in the hosted application domain, so Session values
        /// written in one call are read by the next; created on the first call only.
        /// </summary>
        private static HttpSessionStateContainer sessao;

        public static Hospedeiro Criar()
        {
            // The application root is the parent of the executable's base directory.
            string web = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            // Creates a new application domain for that root and returns a proxy to a Hospedeiro
            // living there; calls through it cross the domain boundary, which MarshalByRefObject
            // allows.
            return (Hospedeiro)ApplicationHost.CreateApplicationHost(typeof(Hospedeiro), "/", web);
        }

        public override object InitializeLifetimeService()
        {
            // A null lease never expires, so the proxy kept by Main stays usable however long the
            // body runs.
            return null;
        }

        /// <summary>Runs the body inside one request; returns null, or the failure as text.</summary>
        public string Executar(Action corpo)
        {
            // Collects whatever the simulated request writes; nothing reads it afterwards.
            StringWriter saida = new StringWriter();
            // The request only supplies a context for the body; no page is run for it.
            HttpContext contexto = new HttpContext(new SimpleWorkerRequest("default.aspx", "", saida));
            if (sessao == null)
            {
                // Twenty-minute timeout, marked as a new session, cookie-based and in-process; the
                // ID is a fresh GUID in 32 hex digits without dashes.
                sessao = new HttpSessionStateContainer(Guid.NewGuid().ToString("N"), new SessionStateItemCollection(),
                    new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            }
            SessionStateUtility.AddHttpSessionStateToContext(contexto, sessao);
            // Business code reaches Session through HttpContext.Current, so it is set before the
            // body runs and cleared in finally.
            HttpContext.Current = contexto;
            // The culture that web.config gives the requests, as the request pipeline sets it.
            GlobalizationSection globalizacao = (GlobalizationSection)WebConfigurationManager.GetSection("system.web/globalization");
            Thread.CurrentThread.CurrentCulture = new CultureInfo(globalizacao.Culture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(globalizacao.UICulture);
            try
            {
                corpo();
                return null;
            }
            catch (Exception e)
            {
                // The full exception text, stack trace included, is returned instead of the
                // exception crossing the domain boundary; null stands for success.
                return e.ToString();
            }
            finally
            {
                // Cleared even after a failure, so later code on this thread does not see this
                // request's context.
                HttpContext.Current = null;
            }
        }
    }

    public static class Programa
    {
        public const string Email = "admin@empresa.example";
        public const string Senha = "lormero123";

        /// <summary>What the login page does: admin login, the company's connection string and keys into Session, company login.</summary>
        public static clsUsuario Entrar(string email, string senha)
        {
            // Needs HttpContext.Current, so Entrar only works inside an Executar body.
            HttpSessionState sessao = HttpContext.Current.Session;
            clsUsuario usuario = new clsUsuario();
            usuario.Pessoa.email = email;
            usuario.Senha = senha;
            usuario.Sessao = sessao.SessionID;
            usuario.IP = clsBase.GetIp();
            usuario.HostName = Environment.MachineName;
            DataSet admin = usuario.LoginAdmin();
            // No result table, or a table with no rows, means the admin login was refused.
            if (admin.Tables.Count == 0 || admin.Tables[0].Rows.Count == 0)
            {
                throw new UnauthorizedAccessException("Login recusado para " + email);
            }
            // Only the first row is used when several come back.
            DataRow empresa = admin.Tables[0].Rows[0];
            // The connection string and company values are stored before usuario.Login() is called
            // below.
            sessao["v_connectionstring"] = usuario.ConectionStringUsuario();
            sessao["v_admin_empresa_codigo"] = empresa["cd_empresa_admin"];
            sessao["v_admin_empresa_nome"] = empresa["nm_empresa"];
            sessao["v_admin_empresa_pasta"] = empresa["ds_pasta"];
            sessao["v_admin_empresa_segmento_pasta"] = empresa["ds_segmento_pasta"];
            sessao["v_admin_empresa_atividade"] = empresa["ds_atividade"];
            DataSet login = usuario.Login();
            // Assumes Login returns at least one table with one row; otherwise the indexing
            // throws, and Executar reports it as text.
            sessao["CodigoUsuario"] = login.Tables[0].Rows[0]["cd_usuario"];
            usuario.CodigoEmpresaAdmin = Convert.ToInt32(empresa["cd_empresa_admin"]);
            return usuario;
        }

        private static void Exemplo()
        {
            // Log in first, so Session holds the values the configuration load and the prints
            // below rely on.
            clsUsuario usuario = Entrar(Email, Senha);
            HttpSessionState sessao = HttpContext.Current.Session;
            clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
            configuracao.Carregar();
            Console.WriteLine("Usuario: " + usuario.Pessoa.email + " (codigo " + sessao["CodigoUsuario"] + ")");
            Console.WriteLine("Empresa: " + sessao["v_admin_empresa_nome"] + " (codigo " + sessao["v_admin_empresa_codigo"] + ", pasta " + sessao["v_admin_empresa_pasta"] + ")");
            Console.WriteLine("Configuracao: segmento " + configuracao.SegmentoEmpresa + ", markup " + configuracao.markup + ", usa lote " + configuracao.UtilizaLote);
            usuario.Logout();
        }

        public static int Main()
        {
            string erro = Hospedeiro.Criar().Executar(Exemplo);
            if (erro != null)
            {
                Console.Error.WriteLine(erro);
                // Exit code 1 signals failure to the caller of the program.
                return 1;
            }
            return 0;
        }
    }
}
