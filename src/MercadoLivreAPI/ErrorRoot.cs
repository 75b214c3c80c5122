using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    /// <summary>
    /// The marketplace's error body of a failed listing or stock request: the error (message, error, status) and
    /// its causes, each with its code and message.
    /// </summary>
    public class ErrorRoot : Error
    {
        public List<Cause> cause { get; set; }
    }

    public class Cause
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
