/*
 * Settable properties carry one Orcamento's header, status and product list, and three get-only
 * properties expose read-only values. Writes take codigoUsuario, Carregar loads by a single code,
 * and Pesquisar takes a long list of filters with paging in the middle.
 */
using System;
using System.Data;
using System.Collections;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOrcamento
    {
        String Arquivo { get; set; }
        /// <summary>
        /// DataInclusao, DescCondicaoFaturamento and NomeExecutivoConta have only getters, so
        /// callers using the interface can read them but not set them.
        /// </summary>
        DateTime DataInclusao { get; }
        String DescCondicaoFaturamento { get; }
        String NomeExecutivoConta { get; }
        int CodigoOrcamento { get; set; }
        int CodigoCliente { get; set; }
        int CodigoEnderecoCliente { get; set; }
        DateTime DataEntrega { get; set; }
        int CodigoExecutivoConta { get; set; }
        int CodigoCondicaoFaturamento { get; set; }
        String ObservacaoComercial { get; set; }
        /// <summary>
        /// StatusOrcamento uses an enum nested in clsOrcamento, so code that uses this interface
        /// also depends on that class.
        /// </summary>
        clsOrcamento.eStatusOrcamento StatusOrcamento { get; set; }
        decimal ValorComissao { get; set; }
        decimal ValorTotal { get; set; }
        /// <summary>
        /// ArrayList is untyped, so items come out as object and must be cast; a wrong cast fails
        /// only at run time with InvalidCastException.
        /// </summary>
        ArrayList OrcamentoProduto { get; set; }
        String RazaoSocialCliente { get; set; }
        String NomeFantasiaCliente { get; set; }
        int CodigoFormaPagto { get; set; }
        string DescricaoFormaPagto{get;set;}
        int CodigoPessoa { get; set; }
        int CodigoTelefone { get; set; }
        string PrazoEntrega { get; set; }

        int Inserir(int codigoUsuario);
        /// <summary>
        /// Here both Inserir and Alterar return an int, whereas IclsOrcamentoServico returns a
        /// DataSet from both.
        /// </summary>
        int Alterar(int codigoUsuario);
        void Excluir(int codigoPedidoVenda, int codigoUsuario);
        void Carregar(int codigoPedidoVenda);
        DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, clsOrcamento.eStatusOrcamento statusOrcamento, int codigoOrcamento, string nrOrcamento, int codigoPedidoVenda, int tipoSegmento, int codigoOrdemServico, string nrOrdemCompra, int pageSize, int pageNumber, string strSortExpression,int codigoFornecedor,string codigoPropostaFornecedor, DateTime periodoinicial, DateTime periodofinal, Boolean teleatendimentoOrcamento,int CodigoCategoria,int CodigoProduto);
    }
}
