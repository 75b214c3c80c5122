using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Bridge while clsECommerce.cs and clsECommerce.6.cs stay in src/Pendentes.props: the members of those files that
    /// the clsECommerce part of DevComV2.0.cs names, as they are written there. Delete this file when they come in.
    /// </summary>
    public partial class clsECommerce
    {
        public DataTable DadosWebService { get; set; }
        public DataTable PlataformasEcommerce { get; set; }
        protected string c_pr_dados_webservice_ecommerce_seleciona = "pr_dados_webservice_ecommerce_seleciona";
        protected string c_pr_plataforma_ecommerce_seleciona = "pr_plataforma_ecommerce_seleciona";
        protected string c_pr_admin_seleciona_van = "pr_admin_seleciona_van";

        public void CarregaPlataformas()
        {
            this.PlataformasEcommerce = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_plataforma_ecommerce_seleciona).Tables[0];
        }

        public void CarregaDadosWebService(int cd_plataforma)
        {
            this.DadosWebService = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_dados_webservice_ecommerce_seleciona
                                                                       , MinValueToNull(new object[1] { cd_plataforma })).Tables[0];
        }
    }
}
