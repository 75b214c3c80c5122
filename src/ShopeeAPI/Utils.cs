/*
 * Converts between DateTime and whole Unix seconds, maps Brazilian state names to two-letter codes
 * through a lazily built case-insensitive table, probes an image file for its format and returns a
 * hex HMAC-SHA256 of a text. Only the state lookup keeps shared state: ObterSiglaEstado builds the
 * static table on its first call and reuses it afterwards.
 */
using System;
using System.Collections;
using System.Text;
using System.Security.Cryptography;

namespace lormero.Negocio.ShopeeAPI
{
    public class Utils
    {
        /// <summary>
        /// Subtracts the tick count of 1970-01-01 and divides by 10,000,000 ticks per second, so
        /// 2000-01-01 00:00 gives 946684800. Kind is not read, so the value is counted as if it
        /// were UTC, and any fraction of a second is truncated.
        /// </summary>
        public static Int64 ConvertDateToTimesTemp(DateTime data)
        {
            Int64 retval = (data.Ticks - 621355968000000000) / 10000000;
            return retval;
        }

        /// <summary>
        /// The result always has DateTimeKind.Utc.
        /// </summary>
        public static DateTime ConvertTimesTempToDate(long unixTimestamp)
        {
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            DateTime date = epoch.AddSeconds(unixTimestamp);
            return date;
        }

        /// <summary>
        /// Keys are full state names with their accents, matched whatever their case ("SÃO PAULO" is SP).
        /// </summary>
        private static Hashtable _mapeamentoEstados;

        /// <summary>
        /// The null check loads the table once. The 27 keys stay distinct even when case is
        /// ignored, so Add never meets a duplicate.
        /// </summary>
        private static void InicializarMapeamentoEstados()
        {
            if (_mapeamentoEstados == null)
            {

                _mapeamentoEstados = new Hashtable(StringComparer.OrdinalIgnoreCase);
                _mapeamentoEstados.Add("Acre", "AC");
                _mapeamentoEstados.Add("Alagoas", "AL");
                _mapeamentoEstados.Add("Amapá", "AP");
                _mapeamentoEstados.Add("Amazonas", "AM");
                _mapeamentoEstados.Add("Bahia", "BA");
                _mapeamentoEstados.Add("Ceará", "CE");
                _mapeamentoEstados.Add("Distrito Federal", "DF");
                _mapeamentoEstados.Add("Espírito Santo", "ES");
                _mapeamentoEstados.Add("Goiás", "GO");
                _mapeamentoEstados.Add("Maranhão", "MA");
                _mapeamentoEstados.Add("Mato Grosso", "MT");
                _mapeamentoEstados.Add("Mato Grosso do Sul", "MS");
                _mapeamentoEstados.Add("Minas Gerais", "MG");
                _mapeamentoEstados.Add("Pará", "PA");
                _mapeamentoEstados.Add("Paraíba", "PB");
                _mapeamentoEstados.Add("Paraná", "PR");
                _mapeamentoEstados.Add("Pernambuco", "PE");
                _mapeamentoEstados.Add("Piauí", "PI");
                _mapeamentoEstados.Add("Rio de Janeiro", "RJ");
                _mapeamentoEstados.Add("Rio Grande do Norte", "RN");
                _mapeamentoEstados.Add("Rio Grande do Sul", "RS");
                _mapeamentoEstados.Add("Rondônia", "RO");
                _mapeamentoEstados.Add("Roraima", "RR");
                _mapeamentoEstados.Add("Santa Catarina", "SC");
                _mapeamentoEstados.Add("São Paulo", "SP");
                _mapeamentoEstados.Add("Sergipe", "SE");
                _mapeamentoEstados.Add("Tocantins", "TO");
            }
        }

        /// <summary>
        /// Trim makes "  bahia " return "BA". "Sao Paulo" written without its accent matches no key
        /// and yields an empty string.
        /// </summary>
        public string ObterSiglaEstado(string nomeEstadoCompleto)
        {
            InicializarMapeamentoEstados();

            if (string.IsNullOrEmpty(nomeEstadoCompleto))
            {
                return string.Empty;
            }

            //remove os espaços em branco do início e do fim da string
            var estado = nomeEstadoCompleto.Trim();

            // For a name not in the table, the Hashtable returns null and an empty string is
            // returned.
            var retorno =  Convert.ToString(_mapeamentoEstados[estado]);

            return retorno;
        }


        /// <summary>
        /// The array holds a flag, a message and, on success only, the format: three items on
        /// success and two on failure, so item 0 must be tested before item 2 is read. Any
        /// exception, such as a missing file, becomes the failure result.
        /// </summary>
        public static object[] ParseImageFormat(string str)
        {
            try
            {
                using (System.Drawing.Image img = new System.Drawing.Bitmap(str))
                {
                    return new object[] { true, "Sucesso ao verificar imagem", img.RawFormat };
                }
            }
            catch (Exception e)
            {
                return new object[] { false, "Erro ao buscar Imagem: " + e.Message };
            }
        }


        /// <summary>
        /// ASCII encoding turns any non-ASCII character into '?'. hmac.Hash holds the result of the
        /// last ComputeHash, and dropping BitConverter's dashes leaves 64 uppercase hex characters.
        /// </summary>
        public static string EncryptHMACSHA256(string key, string text)
        {
            var byteText = Encoding.ASCII.GetBytes(text);
            var byteKey = Encoding.ASCII.GetBytes(key);
            using (HMACSHA256 hmac = new HMACSHA256(byteKey))
            {
                byte[] hashText = hmac.ComputeHash(byteText);
                return BitConverter.ToString(hmac.Hash).Replace("-", "");
            }

        }
    }
}
