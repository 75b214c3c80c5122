/*
 * Runs three stored procedures on v_connectionstring, each with its arguments passed through
 * MinValueToNull first: one updates an NFS number, one lists group companies for the admin
 * company, and one updates a user's password by email.
 */
#region bibliotecas
using System.Data.SqlClient;
using lormero.AcessoDados;
using System.Data;
using System.Security.Cryptography;
using System.Net.Mail;
using lormero.Negocio.Interfaces;
#endregion
namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, lormero.Negocio.Interfaces.IclsConfiguracaoSistema
    {

        public void AtualizaNumeroNFS(int CodigoNF, int codigoUsuario)
        {
            // Arguments are positional, so their order must match the procedure's parameters.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_configuracao_atualiza_numero_nfs,
                MinValueToNull(
                new object[] { CodigoNF,codigoUsuario }));
        }

        public DataTable SelecionarGrupoEmpresas()
        {
            // Only the first result table is returned.
            return
                SqlHelper.ExecuteDataset(v_connectionstring, "pr_seleciona_empresas_grupo",
                MinValueToNull(
                new object[] { v_cd_empresa_admin, null, 0, 1 })).Tables[0];

            }

        public void alterarSenhaCadastroUsuario(string senhaAntiga,string email)
        {
            // The returned dataset is discarded; senhaAntiga is sent before email.
            SqlHelper.ExecuteDataset(v_connectionstring, "pr_atualiza_senha_cadastro_usuario", MinValueToNull(new object[] {senhaAntiga, email}));
        }
    }
}
