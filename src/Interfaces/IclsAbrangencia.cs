/*
 * Pairs write calls that take the acting user's code with settable properties that implementers
 * read and fill. Carregar comes in two overloads, one loading from a DataSet and one from an int
 * code.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsAbrangencia
    {
        void Inserir(int codigoUsuario);
        /// <summary>
        /// Takes the same argument as Inserir but returns an int, so callers can pick the void or
        /// the value-returning form.
        /// </summary>
        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoAbrangencia, int codigoUsuarioAlteracao);
        void Carregar(System.Data.DataSet ds);
        void Carregar(int codigoAbrangencia);
        /// <summary>
        /// All twelve arguments are required because the interface declares no optional parameters.
        /// Filters come first, then PAGE, PAGECOUNT and SORTEXPRESSION.
        /// </summary>
        System.Data.DataSet Pesquisar(string nr_codigo_abrangencia, string ds_abrangencia, bool fg_ativo, int cd_tipo_abrangencia, System.DateTime dt_validade_inicial, System.DateTime dt_validade_final, bool fg_vencidas, int cd_tipo_cliente, int cd_regiao, int PAGE, int PAGECOUNT, string SORTEXPRESSION);

        int CodigoAbrangencia { get; set; }
        string NumeroCodigoAbrangencia { get; set; }
        string DescricaoAbrangencia { get; set; }
        System.DateTime DataValidadeInicial { get; set; }
        System.DateTime DataValidadeFinal { get; set; }
        int CodigoTipoAbrangencia { get; set; }
        /// <summary>
        /// Exposes only a getter, so through this interface a caller can set CodigoTipoAbrangencia
        /// but not this text.
        /// </summary>
        string DescricaoTipoAbrangencia { get; }
        int CodigoTipoCliente { get; set; }
        /// <summary>
        /// Also get-only; only CodigoTipoCliente is writable from here.
        /// </summary>
        string DescricaoTipoCliente { get; }
        bool Ativo { get; set; }

    }
}
