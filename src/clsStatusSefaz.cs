namespace lormero.Negocio
{
    /// <summary>
    /// SEFAZ answer codes (cStat) that the NF-e events and voiding compare against.
    /// </summary>
    public enum clsStatusSefaz
    {
        InutilizacaoAceita = 102,
        LoteProcessado = 128,
        CCeRegistrada = 135
    }
}
