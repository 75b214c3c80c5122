namespace lormero.Negocio.GnreResultadoLote {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void consultarCompletedEventHandler(object sender, consultarCompletedEventArgs e);
}
