/*
 * Declares quality records tied to stock movements. Inserir and InserirSomenteQualidade take no
 * arguments, Carregar overloads load by movement code with optional extra keys, and Pesquisar
 * overloads return DataSets, most with _PAGE, _PAGECOUNT and _SORTEXPRESSION arguments.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsEstoqueQualidade
    {
        void Inserir();
        void InserirSomenteQualidade();

        DataSet Pesquisar( int cd_estoque_movimentacao );
        DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION);
        /// <summary>
        /// At the seventh position, an int binds NF here and a bool binds TipoAnalise in the next
        /// overload, so the argument's type picks the overload.
        /// </summary>
        DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int NF, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION);
        DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, bool TipoAnalise, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION);
        /// <summary>
        /// dt_entrada and dt_entrada_periodo_final are DateTime?, so null can be passed for either
        /// date.
        /// </summary>
        DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, bool TipoAnalise, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION, int NovaAnaliseSAC, DateTime? dt_entrada, int nrNotaFiscal, DateTime? dt_entrada_periodo_final);

        void Carregar( int cd_estoque_movimentacao );
        void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC);
        void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC, int cd_estoque_movimentacao_qualidade);
        int PesquisaUltimoCodigoMovimentacaoQualidade(int cd_estoque_movimentacao);
    }
}
