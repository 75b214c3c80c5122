namespace lormero.Negocio.GnreLoteRecepcao {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void processarCompletedEventHandler(object sender, processarCompletedEventArgs e);
}
