/*
 * Abstract base for the bank classes, holding the last HTTP status and message plus an access
 * token and its expiry time. It only stores these values; nothing here sets them or compares the
 * expiry with the clock.
 */
using System;
using System.Net;


namespace lormero.Negocio.clsBancoAPI
{
    public abstract class clsBancoRoot
    {
        #region VARIÁVEIS
        private HttpStatusCode v_status;
        private String v_message;
        /// <summary>
        /// Nullable, so null means no expiry has been recorded rather than a DateTime.MinValue
        /// default.
        /// </summary>
        private DateTime? v_dt_hora_expiracao_token;
        private String v_token;
        #endregion

        #region PROPERTYS
        public HttpStatusCode Status
        {
            get
            {
                return v_status;
            }
            set
            {
                v_status = value;
            }
        }
        public String Message
        {
            get
            {
                return v_message;
            }
            set
            {
                v_message = value;
            }
        }
        public DateTime? DataHoraExpericaoToken
        {
            get
            {
                return v_dt_hora_expiracao_token;
            }
            set
            {
                v_dt_hora_expiracao_token = value;
            }
        }
        public String Token
        {
            get
            {
                return v_token;
            }
            set
            {
                v_token = value;
            }
        }
        #endregion
    }
}
