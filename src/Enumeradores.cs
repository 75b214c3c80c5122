namespace lormero.Negocio
{
    public static class Enumeradores
    {
        /// <summary>Which key a paged search returns in its first column.</summary>
        public enum RetornaCampo_Pesquisa_Select
        {
            CodigoContaPagarParcela = 1
        }
    }
}
