namespace lormero.Negocio.ConexaoNova {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9031")]
    public delegate void WsConsultaUfCompletedEventHandler(object sender, WsConsultaUfCompletedEventArgs e);
}
