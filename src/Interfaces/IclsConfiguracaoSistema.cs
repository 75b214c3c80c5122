/*
 * Carregar takes no arguments and Gravar takes only a user code. Data therefore passes through the
 * sixteen get/set properties rather than method arguments.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsConfiguracaoSistema
    {
        void Gravar(int codigoUsuario);
        void Carregar();

        /// <summary>
        /// Eleven properties are strings and five are ints. Because CEPEmpresa and NumeroCnpj are
        /// strings, they keep any leading zeros that a numeric type would drop.
        /// </summary>
        string RazaoSocialEmpresa { get; set; }
        string TelefoneEmpresa { get; set; }
        int CargoPedidoCompra { get; set; }
        string EnderecoEmpresa { get; set; }
        string EnderecoNumero { get; set; }
        string CidadeEmpresa { get; set; }
        string CEPEmpresa { get; set; }
        string NumeroCnpj { get; set; }
        string BairroEmpresa { get; set; }
        string NumeroInscricaoEstadual { get; set; }
        string EmailComprador { get; set; }
        string UFEmpresa { get; set; }
        int OperacaoFiscal { get; set; }
        int OperacaoFiscalCompra { get; set; }
        int ContaContabilMateriaPrima { get; set; }
        int CodigoProduto { get; set; }
    }
}
