/*
 * Declares the stock contract. Settable properties carry codes, quantities, lot, dates and fiscal
 * fields, while the void methods take codigoUsuario. Pesquisar-style queries return DataTable, and
 * three lookups return a decimal quantity. XML either comes back as a string or is written into a
 * caller's XmlWriter, and MovimentaEstoque takes XML in as a string.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsEstoque
    {
        void Movimenta(int codigoUsuario);

        void MovimentaNovo(int codigoUsuario);

        void MovimentaEstoque(int codigoUsuario, string Xml);

        string GerarXml();

        /// <summary>
        /// Takes the XmlWriter from the caller rather than returning a string, so its output can go
        /// into a document the caller is already writing.
        /// </summary>
        void GerarXmlMovimentacao(XmlWriter writer);

        string GerarXmlEstoque(DataTable dt, string obs);

        /// <summary>
        /// Some Pesquisar overloads differ only by one parameter's type at the same position. With
        /// eight arguments, a bool eighth argument binds apresentarLotes here, while an int eighth
        /// argument binds codigoCliente in the overload below.
        /// </summary>
        DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes);
        /// <summary>
        /// With nine arguments, an int ninth argument selects this CodigoInventario overload and a
        /// bool selects the ecommerce overload. Changing either parameter's type would change which
        /// overload existing calls bind to.
        /// </summary>
        DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes, int CodigoInventario);
        DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes, int CodigoInventario, bool PesquisaTudo);
        DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, int codigoCliente);
        DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes,bool ecommerce);

        DataTable PesquisarMovimentacao(int codigoEstoque, int indTipo, DateTime inicial, DateTime final, string lote, int inventario);
        DataTable PesquisarEstoquePedidoVenda(int codigoPedidoVenda);
        DataTable PesquisarEstoquePedidoVendaProdutoQtde(int cd_produto, decimal quantidade);
        /// <summary>
        /// PesquisarEstoquePainel is overloaded on the code's type: a string code comes with a
        /// decimal quantity, and an int code is passed alone.
        /// </summary>
        DataTable PesquisarEstoquePainel(string nr_codigo_materia_prima, decimal quantidade_atual);
        DataTable PesquisarEstoquePainel(int nr_codigo_materia_prima);
        DataTable PesquisarEstoquePedidoVendaProduto(int codigoPedidoVenda);
        DataTable PesquisarEstoquePedidoVendaProduto(int codigoPedidoVenda, int codigoProduto);
        DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, int codigoCliente, bool ApresentaLotes,int CodigoInventario);

        /// <summary>
        /// These lookups return decimal, so fractional quantities are kept exactly. The
        /// materia-prima lookup also has an overload that adds an inventory code.
        /// </summary>
        decimal PesquisarEstoqueQuantidadeProduto(int cd_produto);
        decimal PesquisarEstoqueQuantidadeMateriaPrima(int cd_materia_prima);
        decimal PesquisarEstoqueQuantidadeMateriaPrima(int cd_materia_prima, int cd_inventario);

        int CodigoCliente { get; set; }
        int CodigoPedidoCompraMateriaPrima { get; set; }
        int CodigoPedidoCompraProduto { get; set; }
        int CodigoMateriaPrima { get; set; }
        int TipoMovimentacao { get; set; }
        decimal Quantidade { get; set; }
        decimal ValorUnitario { get; set; }
        string NumeroLote { get; set; }
        /// <summary>
        /// DataFabricacao and DataValidade are non-nullable DateTime, so "no date" cannot be
        /// expressed as null through this interface.
        /// </summary>
        DateTime DataFabricacao { get; set; }
        DateTime DataValidade { get; set; }
        string NumeroNF { get; set; }
        string ClassificacaoFiscal { get; set; }
        string SituacaoTributaria { get; set; }
        string Local { get; set; }
        int CodigoProduto { get; set; }
        bool EstoqueSegregado { get; set; }
        decimal Saldo { get; set; }
        string Observacoes { get; set; }
        int CodigoInventario { get; set; }
        int RequisicaoAlmoxarifado { get; set; }

    }
}
