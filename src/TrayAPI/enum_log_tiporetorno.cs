namespace lormero.Negocio.TrayAPI
{
    /// <summary>
    /// Severity that the Tray integration gives clsSystax.RegistraLog, as the other integrations pass it: 0 success,
    /// 1 warning, 2 failure.
    /// </summary>
    public enum enum_log_tiporetorno
    {
        SUCESSO = 0,
        AVISO = 1,
        FALHA = 2
    }
}
