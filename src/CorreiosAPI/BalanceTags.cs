/*
 * Carries the label-quota figures that Request.GetSaldoEtiquetas reads from the balance response,
 * deserializing the body straight into this class through the JsonProperty key names.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.CorreiosAPI
{
    public class BalanceTags
    { 
        /// <summary>
        /// Keys missing from the response leave these fields at their defaults: 0 for the ints and
        /// the double, null for the string.
        /// </summary>
        private int v_qtd_maxima_etiqueta;
        private int v_qtd_solicitada_mes_corrente;
        private int v_saldo_mes_corrente;
        /// <summary>
        /// Typed as string, unlike the numeric fields beside it, so callers must parse it
        /// themselves before using it in arithmetic.
        /// </summary>
        private string v_percentual_tolerancia;
        private double v_media_postagens;

        [JsonProperty("qtdMaximaEtiqueta")]
        public int QuantidadeMaximaEtiqueta
        {
            get { return v_qtd_maxima_etiqueta; }
            set { v_qtd_maxima_etiqueta = value; }
        }

        [JsonProperty("qtdSolicitadaMesCorrente")]
        public int QuantidadeSolicitadaMesCorrente
        {
            get { return v_qtd_solicitada_mes_corrente; } 
            set { v_qtd_solicitada_mes_corrente = value; }
        }

        [JsonProperty("saldoMesCorrente")]
        public int SaldoMesCorrente
        {
            get { return v_saldo_mes_corrente; }
            set { v_saldo_mes_corrente = value;}
        }
         
        [JsonProperty("percentualTolerancia")]
        public string PercentualTolerancia
        {
            get { return v_percentual_tolerancia; }
            set { v_percentual_tolerancia = value; }
        }

        [JsonProperty("mediaPostagens")]
        public double MediaPostagens
        {
            get { return v_media_postagens; }
            set { v_media_postagens = value; }
        }

    }
}
