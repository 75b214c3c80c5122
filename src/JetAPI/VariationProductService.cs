/*
 * Creates a SKU variation under an existing product by POSTing a VariationSKU to adm_sku, with the
 * parent product's id in the IdProduct query parameter. The reply is returned parsed as a string.
 */
using System.Web;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoJet;

namespace lormero.Negocio.JetAPI
{
    public class VariationProductService : BaseJetService
    {
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        AutenticacaoJet v_autenticacao;

        public VariationProductService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }


        public ResponseHelper<string> Adicionar(int idProduct, VariationSKU produtoVariacao)
        {
            // idProduct is appended last, so 7 gives ...integrationKey=...&IdProduct=7.
            var v_url = C_BASE_URL + "adm_sku?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada + "&IdProduct=" + idProduct;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;


            var response = clsBase.SendHttpRequest(v_url, "POST", produtoVariacao, bearer);

            var helper = this.ReadResponseHelper<string>(response);

            return helper;
        }
    }
}
