namespace lormero.Negocio.JetAPI
{
    using System;

    /// <summary>
    /// Helper para trtar o retorno de forma dinamica para qualquer Type
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ResponseHelper<T>
    {
        /// <summary>
        /// True only when the status was a success and the body was read without an exception.
        /// </summary>
        public bool Status { get; set; }
        public T Response { get; set; }

        /// <summary>
        /// Set only on failure. On success it stays null.
        /// </summary>
        public ResponseMessage Error { get; set; }
    }
}
