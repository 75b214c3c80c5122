/*
 * Keeps a partner id and a partner key in plain get/set properties; nothing here checks them, and
 * with no JSON attributes a serializer would use the C# property names as keys.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    /// <summary>
    /// Classe responsável por armazenar as credenciais do gestor.
    /// </summary>
    public class CredenciaisShopee
    {
        #region========>Variaveis Membro
        private int v_PartnerId;
        private string v_PartnerKey;
        #endregion

        #region========>Propriedades Publicas
        public int PartnerId
        {
            get { return v_PartnerId; }
            set { v_PartnerId = value; }
        }

        public string PartnerKey
        {
            get { return v_PartnerKey; }
            set { v_PartnerKey = value; }
        }
        #endregion
    }
}
