/*
 * Settable header properties, situation and phase enums, three phase flags and an untyped product
 * list make up the state. Inserir and Alterar return a DataSet rather than an int, and Pesquisar
 * is paged with a trailing date range.
 */
using System;
using System.Data;
using System.Collections;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOrcamentoServico
    {
        String Arquivo { get; set; }
        int TipoOrcamento { get; set; }
        /// <summary>
        /// DataInclusao and DescCondicaoFaturamento are get-only through this interface.
        /// </summary>
        DateTime DataInclusao { get; }
        String DescCondicaoFaturamento { get; }
        int CodigoOrcamento { get; set; }
        int CodigoCliente { get; set; }
        int CodigoEnderecoCliente { get; set; }
        /// <summary>
        /// DataPrevisaoEntrega is typed as int, not as DateTime.
        /// </summary>
        int DataPrevisaoEntrega { get; set; }
        int CodigoCondicaoFaturamento { get; set; }
        String ObservacaoComercial { get; set; }
        /// <summary>
        /// SituacaoOrcamento and FaseOrcamento use enums nested in clsOrcamentoServico, so callers
        /// depend on that class.
        /// </summary>
        clsOrcamentoServico.eSituacaoOrcamento SituacaoOrcamento { get; set; }
        clsOrcamentoServico.eFaseOrcamento FaseOrcamento { get; set; }
        Boolean FaseVistoria { get; set; }
        Boolean FaseLaudo { get; set; }
        Boolean FaseProjeto { get; set; }
        /// <summary>
        /// ArrayList items come back as object and need a cast before use.
        /// </summary>
        ArrayList OrcamentoProduto { get; set; }
        decimal ValorTotal { get; set; }
        String RazaoSocialCliente { get; set; }
        String NomeFantasiaCliente { get; set; }
        int CodigoFormaPagto{ get; set; }
        string DescricaoFormaPagto{get;set;}
        int CodigoPessoa { get; set; }
        int CodigoTelefone { get; set; }

        DataSet Inserir(int codigoUsuario);
        DataSet Alterar(int codigoUsuario);
        void Excluir(int codigoPedidoVenda, int codigoUsuario);
        void Carregar(int codigoPedidoVenda);        
        DataSet Pesquisar(int codigoCliente, clsOrcamentoServico.eSituacaoOrcamento SitucaoOrcamento, int codigoOrcamento, int pageSize, int pageNumber, string strSortExpression, DateTime dataDe, DateTime dataAte);
    }
}
