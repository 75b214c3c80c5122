/*
 * Pushes one product's stock level to the Jet product API. Atualiza looks up the product by code
 * and reads its net stock from the stock report for the given inventory. It then loads the
 * web-service credentials, builds an AutenticacaoJet and passes a ProductStock to
 * StockProdutoService.atualizar. If the first search returns a table with no rows, the same lookup
 * is repeated with one flag changed, and the same push runs on that result. Nothing is sent when
 * neither search yields a row.
 */
using System;
using System.Data;

namespace lormero.Negocio.JetAPI
{
    public class AtualizaEstoque : BaseJetService
    {
        /// <summary>
        /// Returns codigoProduto unchanged on every path, whether or not an update was sent. The
        /// ResponseHelper from atualizar is ignored, so the return value tells the caller nothing
        /// about whether the push happened or succeeded.
        /// </summary>
        public string Atualiza(int codigoInventario, string codigoProduto, int codigoProdutoJet)
        {
            lormero.Negocio.clsECommerce roParametrosPlat = new lormero.Negocio.clsECommerce();
            lormero.Negocio.clsRelatorios roRelatorio = new lormero.Negocio.clsRelatorios();
            lormero.Negocio.clsSystax roSistax = new lormero.Negocio.clsSystax();
            lormero.Negocio.clsConfiguracaoSistema roConfigSistema = new lormero.Negocio.clsConfiguracaoSistema();
            lormero.Negocio.Segmento.Terceirista.clsProduto roProduto = new lormero.Negocio.Segmento.Terceirista.clsProduto();
            DataSet resultado = new DataSet();

            // The eleventh argument is true here; the fallback search below differs only in
            // passing false in that position.
            resultado = roProduto.Pesquisar(codigoProduto, string.Empty, string.Empty, -1, int.MinValue, int.MinValue, int.MinValue, int.MinValue,
            true, 0, true, 10, 1, string.Empty, int.MinValue, string.Empty, false);

            if (resultado.Tables.Count > 0)
            {
                if (resultado.Tables[0].Rows.Count > 0)
                {
                    // cd_produto from the first matching row keys the report; any further matching
                    // rows are ignored.
                    DataTable tbRelatorio = roRelatorio.RelatorioEstoqueLiquido(Convert.ToInt32(resultado.Tables[0].Rows[0]["cd_produto"]), 2, codigoInventario).Tables[0];

                    roParametrosPlat.CarregaPlataformas();
                    roParametrosPlat.CarregaDadosWebService(Convert.ToInt32(13));
                    // Only the first configuration row is read; an empty DadosWebService table
                    // makes Rows[0] throw before any request is made.
                    string v_url = roParametrosPlat.DadosWebService.Rows[0]["ds_url_webservice"].ToString();
                    string v_login = roParametrosPlat.DadosWebService.Rows[0]["ds_login_webservice"].ToString();
                    string v_password = roParametrosPlat.DadosWebService.Rows[0]["ds_chave_webservice"].ToString();
                    string v_identificador = roParametrosPlat.DadosWebService.Rows[0]["ds_indentificador_webservice"].ToString();

                    var credencial = new Credenciais(v_login, v_password, v_identificador, v_url);

                    AutenticacaoJet autenticacao = new AutenticacaoJet("pedido", credencial, v_password);

                    Order Retorno = new Order();

                    StockProdutoService atualiza = new StockProdutoService(autenticacao);

                    double estoque = 0;
                    // Negative stock is clamped to zero: a net stock of -3 is sent as 0, while 5
                    // is sent as 5. The test converts to int, but the value sent is the double, so
                    // 5.5 passes the test and is sent as 5.5.
                    if (Convert.ToInt32(tbRelatorio.Rows[0]["estoque_liquida"]) >= 0)
                    {
                        estoque = Convert.ToDouble(tbRelatorio.Rows[0]["estoque_liquida"]);

                    }
                    ProductStock ObjStock = new ProductStock(Convert.ToInt32(codigoProdutoJet), estoque, codigoProduto, null);



                    atualiza.atualizar(ObjStock);


                }
                else
                {

                    // Reached only when the first search returned a table with no rows; if it
                    // returned no tables at all, there is no retry.
                    resultado = roProduto.Pesquisar(codigoProduto, string.Empty, string.Empty, -1, int.MinValue, int.MinValue, int.MinValue, int.MinValue,
             true, 0, false, 10, 1, string.Empty, int.MinValue, string.Empty, false);

                    if (resultado.Tables.Count > 0)
                    {
                        if (resultado.Tables[0].Rows.Count > 0)
                        {
                            // Repeats the first branch step for step, using the fallback search
                            // result.
                            DataTable tbRelatorio = roRelatorio.RelatorioEstoqueLiquido(Convert.ToInt32(resultado.Tables[0].Rows[0]["cd_produto"]), 2, codigoInventario).Tables[0];

                            roParametrosPlat.CarregaPlataformas();
                            roParametrosPlat.CarregaDadosWebService(Convert.ToInt32(13));
                            string v_url = roParametrosPlat.DadosWebService.Rows[0]["ds_url_webservice"].ToString();
                            string v_login = roParametrosPlat.DadosWebService.Rows[0]["ds_login_webservice"].ToString();
                            string v_password = roParametrosPlat.DadosWebService.Rows[0]["ds_chave_webservice"].ToString();
                            string v_identificador = roParametrosPlat.DadosWebService.Rows[0]["ds_indentificador_webservice"].ToString();

                            var credencial = new Credenciais(v_login, v_password, v_identificador, v_url);

                            AutenticacaoJet autenticacao = new AutenticacaoJet("pedido", credencial, v_password);

                            Order Retorno = new Order();

                            StockProdutoService atualiza = new StockProdutoService(autenticacao);

                            double estoque = 0;
                            if (Convert.ToInt32(tbRelatorio.Rows[0]["estoque_liquida"]) >= 0)
                            {
                                estoque = Convert.ToDouble(tbRelatorio.Rows[0]["estoque_liquida"]);

                            }
                            ProductStock ObjStock = new ProductStock(Convert.ToInt32(codigoProdutoJet), estoque, codigoProduto, null);
                            atualiza.atualizar(ObjStock);


                        }
                    }

                }

            }

            return codigoProduto;



        }
    }
}
