namespace lormero.Negocio
{
    /// <summary>Area of the system a service log row (clsSystax.RegistraLog) belongs to.</summary>
    public enum LogFuncionalidade
    {
        Geral = 0,
        Financeiro = 1,
        Integracao = 2
    }
}
