/*
 * Holds one order in a flat shape where every value, including totals, weight, dates and ids, is
 * kept as a string and only the status is a dictionary. Each property reads and writes its own
 * backing field with no parsing or checks, so unset values stay null and callers must convert
 * numbers and dates themselves.
 */
using System.Collections.Generic;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.Negocio;

namespace lormero.Negocio
{
    public class clsPedidoVendaLojaIntegradaSimplificado
    {
        /// <summary>
        /// Customer, dates and amounts are stored as raw text; no format is enforced, so a value
        /// such as "10,50" or "10.50" is kept exactly as given.
        /// </summary>
        private string v_ds_cliente;
        private string v_dt_expiracao;
        private string v_dt_criacao;
        private string v_dt_modificacao;
        private string v_dt_id_anymarket;
        private string v_cd_id_externo;
        private string v_cd_numero;
        private string v_vlr_peso_real;
        private string v_ds_resource;
        /// <summary>
        /// This status dictionary is reachable only through the property named MyProperty.
        /// </summary>
        private IDictionary<string, object> v_obj_situacao;
        private string v_ds_utm_campiaign;
        private string v_vlr_desconto;
        private string v_vlr_envio;
        private string v_vlr_subtotal;
        private string v_vlr_total;


        public string valor_total
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        public string valor_subtotal
        {
            get { return v_vlr_subtotal; }
            set { v_vlr_subtotal = value; }
        }

        public string valor_envio
        {
            get { return v_vlr_envio; }
            set { v_vlr_envio = value; }
        }

        public string valor_desconto
        {
            get { return v_vlr_desconto; }
            set { v_vlr_desconto = value; }
        }

        public string utm_campaign
        {
            get { return v_ds_utm_campiaign; }
            set { v_ds_utm_campiaign = value; }
        }

        /// <summary>
        /// Returns and replaces the same dictionary reference held in v_obj_situacao, with no copy.
        /// </summary>
        public IDictionary<string, object> MyProperty
        {
            get { return v_obj_situacao; }
            set { v_obj_situacao = value; }
        }

        public string resource_uri
        {
            get { return v_ds_resource; }
            set { v_ds_resource = value; }
        }

        public string peso_real
        {
            get { return v_vlr_peso_real; }
            set { v_vlr_peso_real = value; }
        }

        public string numero
        {
            get { return v_cd_numero; }
            set { v_cd_numero = value; }
        }

        public string id_externo
        {
            get { return v_cd_id_externo; }
            set { v_cd_id_externo = value; }
        }

        /// <summary>
        /// Backed by v_dt_id_anymarket, which holds the id text and not a date.
        /// </summary>
        public string id_anymarket
        {
            get { return v_dt_id_anymarket; }
            set { v_dt_id_anymarket = value; }
        }

        public string data_modificacao
        {
            get { return v_dt_modificacao; }
            set { v_dt_modificacao = value; }
        }

        public string data_criacao
        {
            get { return v_dt_criacao; }
            set { v_dt_criacao = value; }
        }

        public string data_expiracao
        {
            get { return v_dt_expiracao; }
            set { v_dt_expiracao = value; }
        }

        public string cliente
        {
            get { return v_ds_cliente; }
            set { v_ds_cliente = value; }
        }
    }
}
