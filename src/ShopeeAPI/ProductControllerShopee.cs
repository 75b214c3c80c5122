/*
 * Publishes product variations to Shopee and saves each one locally. Option groups from
 * listaOpcoes become tiers, each row of dtVariacoes becomes a model whose tier indexes point into
 * those tiers, and the whole set is sent in one call. After a successful call, each row is paired
 * with its returned model by tier index and written through VariationRoot.Gravar. The result is {
 * false } on failure, or { true, response payload } on success.
 */
using lormero.Negocio.MercadoLivreAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;

namespace lormero.Negocio.ShopeeAPI
{
    public class ProductControllerShopee
    {

        public ProductControllerShopee()
        {

        }

        public static object[] EnviarVariacoes(DataTable dtVariacoes, List<VariacaoShopeeInterno> listaOpcoes, CredenciaisShopee credenciais, object[] userAccess, long codigoPublicacao, int codigoUsuario)
        {
            // userAccess must hold an int-convertible value at index 0 and a non-null value at
            // index 1, or this line throws before any request is made.
            ProdutoServiceShopee produtoServiceShopee = new ProdutoServiceShopee(credenciais, Convert.ToInt32(userAccess[0]), userAccess[1].ToString());
            Variation variation = new Variation();
            variation.ItemId = codigoPublicacao;

            // The order of tiers and of their options defines the indexes used by id_variacao. For
            // example, with tiers Cor [Vermelho, Azul] and Tamanho [P, M], a row whose id_variacao
            // is [1,0] means Azul with P.
            foreach (var item in listaOpcoes)
            {
                TierVariation _tierVariation = new TierVariation();

                _tierVariation.Name = item.Nome; //Cor
                foreach (var it in item.Opcoes) //Para cada opcaoVariacao... //Ex: Vermelho, Azul, etc..
                {
                    OptionList _optionList = new OptionList();
                    _optionList.Option = it.Nome;
                    _tierVariation.OptionList.Add(_optionList);
                }

                variation.TierVariation.Add(_tierVariation); //Variacao principal.. //Ou seja esta um Model dentro do outro


            }

            foreach (DataRow item in dtVariacoes.Rows) //Para cada variacao tem array de OpcoesVariacao gerada pela combinacao de varias opcoes
            {
                Model _model = new Model();
                SellerStock sellerStock = new SellerStock();

                string codigoProduto = item["nr_codigo_produto"].ToString();
                // id_variacao must be a JSON int array with one index per tier; text that cannot
                // be parsed throws here.
                _model.TierIndex = JsonConvert.DeserializeObject<int[]>(item["id_variacao"].ToString()); //De acordo com o posicionamento no array temos as OpcoesVariacao..
                sellerStock.Stock = Convert.ToInt32(item["nr_quantidade"]);
                _model.OriginalPrice = Convert.ToDouble(item["vlr_preco"]);
                _model.SellerStock.Add(sellerStock);
                variation.Model.Add(_model);
            }

            ResponseHelperShopee<ShopeeBaseResponse<VariationResponse>> res = produtoServiceShopee.PublicarVariacao(variation);

            // A failed call or a non-empty Error field ends the method with { false } before any
            // row is saved.
            if (!res.Status || res.Response.Error.Length > 0)
                return new object[] { false };

            //Aqui gravar por completo a variacao retornada

            foreach (DataRow drVariacao in dtVariacoes.Rows)
            {
                // Matching is done on text: the stored id_variacao must equal Json.NET's compact
                // output, so [1,0] matches but [1, 0] does not, and the method then returns {
                // false }.
                ModelResponse variacaoRetornada = res.Response.Response.Model.Find(modelItem => JsonConvert.SerializeObject(modelItem.TierIndex) == drVariacao["id_variacao"].ToString());

                if (variacaoRetornada == null)
                    return new object[] { false };

                lormero.Negocio.MercadoLivreAPI.VariationRoot variation2 = new lormero.Negocio.MercadoLivreAPI.VariationRoot();
                long CodigoProdutoDadoIntegracaoEcommerce = Convert.ToInt64(drVariacao["cd_produto_dado_integracao_ecommerce"]);
                int CodigoProduto = Convert.ToInt32(drVariacao["cd_produto"]);
                long CodigoAtributoEcommerce = Convert.ToInt64(drVariacao["cd_variacao_atributo_ecommerce"]);



                variation2.CodigoProdutoDadoIntegracaoEcommerce = CodigoProdutoDadoIntegracaoEcommerce;
                variation2.CodigoProduto = CodigoProduto;
                variation2.CodigoAtributoEcommerce = CodigoAtributoEcommerce;
                variation2.Quantidade = Convert.ToDouble(drVariacao["nr_quantidade"]);
                variation2.Preco = Convert.ToDouble(drVariacao["vlr_preco"]);
                variation2.idVariacao = drVariacao["id_variacao"].ToString();
                variation2.Valor = drVariacao["ds_valor"].ToString();
                variation2.Gravar(codigoUsuario);
            }

            return new object[] { true, res.Response.Response };
        }
    }
}
