/*
 * Inserir returns an int, and Alterar and Excluir take no arguments. The query side has a
 * DataTable query over a date range, six Pesquisar overloads and carregar by client code. Five
 * settable properties round it out.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsCliente
    {
        int Inserir();
        void Alterar();
        void Excluir();
        /// <summary>
        /// Returns a DataTable rather than a DataSet; this contract does not fix which tipoPesquisa
        /// values are valid.
        /// </summary>
        System.Data.DataTable PesquisarPedidoProjeto(int codigoCliente, System.DateTime dataInicial, System.DateTime dataFinal, int tipoPesquisa);
        /// <summary>
        /// This overload lacks _cd_executivo_conta, which the overload two lines down adds as its
        /// last argument.
        /// </summary>
        System.Data.DataSet Pesquisar(int _cd_cliente, string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista);
        /// <summary>
        /// Takes only one bool, so a call with a single bool argument binds here.
        /// </summary>
        System.Data.DataSet Pesquisar(bool bit_filtra_executivo);
        System.Data.DataSet Pesquisar(int _cd_cliente, string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta);
        /// <summary>
        /// This overload and the next two start with _ds_razao_social instead of a code and take
        /// paging and sort arguments. Several int and string parameters sit side by side, so a
        /// swapped positional argument still compiles.
        /// </summary>
        System.Data.DataSet Pesquisar(string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta, int _cd_cliente, int _ind_tipo, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION);
        /// <summary>
        /// Adds the cd_clinte_de and cd_cliente_ate ints before the paging arguments and a trailing
        /// _ds_identificacao string.
        /// </summary>
        System.Data.DataSet Pesquisar(string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta, int _cd_cliente, int _ind_tipo, int cd_clinte_de, int cd_cliente_ate, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION, string _ds_identificacao);
        /// <summary>
        /// Inserts _fg_ativo after _cd_executivo_conta and _ds_rg before the paging arguments.
        /// </summary>
        System.Data.DataSet Pesquisar(string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta, bool _fg_ativo, int _cd_cliente, int _ind_tipo, string _ds_rg, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION);
        /// <summary>
        /// Lowercase carregar differs from the Carregar spelling in other interfaces; C# names are
        /// case-sensitive, so callers must match it.
        /// </summary>
        void carregar(int CodigoCliente);

        int CodigoTransportadora { get; set; }
        bool GeraBoletoBancario { get; set; }
        int CodigoBanco { get; set; }
        bool FaturamentoMesSubsequente { get; set; }
        int DiaFaturamento { get; set; }
    }
}
