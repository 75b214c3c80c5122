using System;
using System.Configuration;

namespace lormero.Negocio
{
    /// <summary>NF-e environment (tpAmb of the published layout).</summary>
    public enum TipoAmbiente
    {
        Producao = 1,
        Homologacao = 2
    }

    /// <summary>
    /// Parameters of the running installation, read from the web application's appSettings.
    /// </summary>
    public static class clsParametrosSistema
    {
        /// <summary>Environment the integrations run against: appSetting lormero.AmbienteNFe, 1 production, 2 homologation.</summary>
        public static int AmbienteNFe
        {
            get { return Convert.ToInt32(ConfigurationManager.AppSettings["lormero.AmbienteNFe"] ?? "2"); }
        }
    }
}
