/*
 * Maps one line of a remote order's JSON onto typed properties, each bound by an explicit
 * camelCase JsonProperty key. Most fields stay strings, including numeric-looking ones such as the
 * conversion factor and maximum quantity. The minimum, decimal-places and requested-start
 * quantities are ints, while quantity and unit price are decimals. Order insertion reads Codigo to
 * look up the product, DescricaoProduto to choose among several matches, and QuantidadeProdutos
 * and ValorUnitario to price the line.
 */
using lormero.Negocio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.CentralFranqueado
{
    public class ItemPedido
    {
        private string v_categoria_produto;
        /// <summary>
        /// Product code sent by the remote system; it is the key for the product search and is
        /// echoed in the not-found error message.
        /// </summary>
        private string v_codigo;
        private string v_descricao_produto;
        private string v_fator_conversao;
        private string v_id_categoria;
        private string v_id_fornecedor;
        private string v_id_produto;
        private string v_id_unidade_entrada;
        private string v_prazo;
        private int v_qtd_casas_decimais;
        /// <summary>
        /// Typed as a string, unlike QtdMinima, so whatever JSON value arrives is kept as text
        /// rather than parsed as a number.
        /// </summary>
        private string v_qtd_maxima;
        private int v_qtd_minima;
        private int v_qtd_solicitada_inicio;
        /// <summary>
        /// Decimal, so fractional quantities survive deserialization; it is multiplied by
        /// ValorUnitario to give the line value, e.g. 2.5 × 4.00 = 10.00.
        /// </summary>
        private decimal v_quantidade_produtos;
        private string v_unidade;
        private decimal v_valor_unitario;

        [JsonProperty("categoriaProduto")]
        public string CategoriaProduto { get => v_categoria_produto; set => v_categoria_produto = value; }
        [JsonProperty("codigo")]
        public string Codigo { get => v_codigo; set => v_codigo = value; }
        [JsonProperty("descricaoProduto")]
        public string DescricaoProduto { get => v_descricao_produto; set => v_descricao_produto = value; }
        [JsonProperty("fatorConversao")]
        public string FatorConversao { get => v_fator_conversao; set => v_fator_conversao = value; }
        [JsonProperty("idCategoria")]
        public string IdCategoria { get => v_id_categoria; set => v_id_categoria = value; }
        [JsonProperty("idFornecedor")]
        public string IdFornecedor { get => v_id_fornecedor; set => v_id_fornecedor = value; }
        [JsonProperty("idProduto")]
        public string IdProduto { get => v_id_produto; set => v_id_produto = value; }
        [JsonProperty("idUnidadeEntrada")]
        public string IdUnidadeEntrada { get => v_id_unidade_entrada; set => v_id_unidade_entrada = value; }
        [JsonProperty("prazo")]
        public string Prazo { get => v_prazo; set => v_prazo = value; }
        [JsonProperty("qtdCasasDecimais")]
        public int QtdCasasDecimais { get => v_qtd_casas_decimais; set => v_qtd_casas_decimais = value; }
        [JsonProperty("qtdMaxima")]
        public string QtdMaxima { get => v_qtd_maxima; set => v_qtd_maxima = value; }
        [JsonProperty("qtdMinima")]
        public int QtdMinima { get => v_qtd_minima; set => v_qtd_minima = value; }
        [JsonProperty("qtdSolicitadaInicio")]
        public int QtdSolicitadaInicio { get => v_qtd_solicitada_inicio; set => v_qtd_solicitada_inicio = value; }
        [JsonProperty("quantidadeProdutos")]
        public decimal QuantidadeProdutos { get => v_quantidade_produtos; set => v_quantidade_produtos = value; }
        [JsonProperty("unidade")]
        public string Unidade { get => v_unidade; set => v_unidade = value; }
        [JsonProperty("valorUnitario")]
        public decimal ValorUnitario { get => v_valor_unitario; set => v_valor_unitario = value; }
    }
}
