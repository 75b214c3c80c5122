/*
 * Contract for tracking entries: searched by the code of a linked document, recorded for a user,
 * and written as XML either to a string or into a writer.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsRastreamento
    {
        /// <summary>
        /// All nineteen codes are positional ints, so swapped arguments still compile; callers must
        /// keep the declared order exactly.
        /// </summary>
        System.Data.DataTable Pesquisar(int codigoPedidoVenda, int codigoPedidoCompra, int codigoProjetoSolicitacao, int codigoRastreamento,
            int codigoFaturamento, int codigoOrdemProducao, int codigoOrcamento, int codigoOrdemProducaoProcedimento,
            int codigoFornecedor, int codigoRequisicaoCompra, int codigoContaReceber, int CodigoContaPagar, int codigoOrdemServico, int CodigoRemessa,
            int CodigoParametrizacaoEcommerce, int CodigoPropostaComercial, int codigoCheque, int codigoSimulacaoImportacao, int codigoCliente);
        void Inserir(int codigoUsuario);
        string GerarXml();
        void GerarXml(System.Xml.XmlWriter writer);
    }
}
