/*
 * Declares the contract for a promotion. It holds an abrangencia, a sales-cycle exception flag, a
 * starting order number, a cycle count and an active flag. It owns four int-keyed dictionaries,
 * two for prize categories and products and two for requirement categories and products.
 * RequisitoOperador and OperadorPremio are plain strings held for the requirement and prize sides.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsPromocao

    public interface IclsPromocao
    {




        int CodigoPromocao
        { get; set; }

        string NumeroCodigoPromocao
        { get; set; }

        string DescricaoPromocao
        { get; set; }

        string DetalhePromocao
        { get; set; }

        int CodigoAbrangencia
        { get; set; }



        bool ExcecaoCicloVenda
        { get; set; }






        int NumeroPedidoVendaInicial
        { get; set; }

        int QuantidadeCiclos
        { get; set; }

        string RequisitoOperador
        { get; set; }

        string OperadorPremio
        { get; set; }







        /// <summary>
        /// Each child type here has an Ordem and an Operador and loads from a DataRow.
        /// </summary>
        Dictionary<int, clsPromocaoPremioCategoria> CategoriaPremio
        { get; set; }

        Dictionary<int, clsPromocaoPremioProduto> ProdutPremio
        { get; set; }

        Dictionary<int, clsPromocaoRequisitoCategoria> RequisitoCategoria
        { get; set; }

        Dictionary<int, clsPromocaoRequisitoProduto> RequisitoProduto
        { get; set; }




        bool Ativo
        { get; set; }




        /// <summary>
        /// Unlike the other contracts, Inserir here returns an int as well as InserirRetorno.
        /// </summary>
        int Inserir(int codigoUsuario);

        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoAbrangencia, int codigoUsuarioAlteracao);

        void Carregar(DataSet ds);
        void Carregar(int codigoAbrangencia);
        /// <summary>
        /// tipoPremio is an int filter here, while a prize product's TipoPremio is a bool.
        /// </summary>
        System.Data.DataSet Pesquisar(string codigoPromocao, string DescricaoPromocao, int codigoAbrangencia, int tipoPremio, bool ativo, int PAGE, int PAGECOUNT, string SORTEXPRESSION);
    }

    #endregion
}
