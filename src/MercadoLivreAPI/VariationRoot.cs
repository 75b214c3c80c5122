using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.MercadoLivreAPI
{
    /// <summary>
    /// A listing's variation: as the marketplace answers it (Variation's fields) and as the ERP keeps it, one record a
    /// variant product and attribute value of a product's integration (tb_variacao_atributo_ecommerce), with its stock,
    /// price and the marketplace's variation id. Shopee's variations (id_variacao its tier index) are kept the same way.
    /// </summary>
    public class VariationRoot : Variation
    {
        private const string c_url_api = "https://api.mercadolibre.com";

        private int v_cd_variacao_atributo_ecommerce = int.MinValue;
        private long v_cd_produto_dado_integracao_ecommerce = long.MinValue;
        private int v_cd_produto = int.MinValue;
        private long v_cd_atributo_ecommerce = long.MinValue;
        private double v_nr_quantidade = double.MinValue;
        private double v_vlr_preco = double.MinValue;
        private string v_id_variacao = string.Empty;
        private string v_ds_valor = string.Empty;

        [JsonIgnore]
        public int CodigoVariacaoAtributoEcommerce { get { return v_cd_variacao_atributo_ecommerce; } set { v_cd_variacao_atributo_ecommerce = value; } }
        [JsonIgnore]
        public long CodigoProdutoDadoIntegracaoEcommerce { get { return v_cd_produto_dado_integracao_ecommerce; } set { v_cd_produto_dado_integracao_ecommerce = value; } }
        [JsonIgnore]
        public int CodigoProduto { get { return v_cd_produto; } set { v_cd_produto = value; } }
        [JsonIgnore]
        public long CodigoAtributoEcommerce { get { return v_cd_atributo_ecommerce; } set { v_cd_atributo_ecommerce = value; } }
        [JsonIgnore]
        public double Quantidade { get { return v_nr_quantidade; } set { v_nr_quantidade = value; } }
        [JsonIgnore]
        public double Preco { get { return v_vlr_preco; } set { v_vlr_preco = value; } }
        [JsonIgnore]
        public string idVariacao { get { return v_id_variacao; } set { v_id_variacao = value; } }
        [JsonIgnore]
        public string Valor { get { return v_ds_valor; } set { v_ds_valor = value; } }

        /// <summary>The variation records of a product (its variants) or of an integration.</summary>
        public DataTable Seleciona(int codigoProduto, int codigoProdutoDadoIntegracao)
        {
            return new Conexao().Dados("pr_variacao_atributo_ecommerce_seleciona", codigoProduto, codigoProdutoDadoIntegracao);
        }

        /// <summary>The records of published listings (cd_codigo_produto_plataforma): of a variant product or of an integration.</summary>
        public DataTable SelecionaVariacoesPublicadas(int codigoProduto, int codigoProdutoDadoIntegracao)
        {
            return new Conexao().Dados("pr_variacao_atributo_ecommerce_seleciona_publicada", codigoProduto, codigoProdutoDadoIntegracao);
        }

        /// <summary>
        /// Saves the record: the one of CodigoVariacaoAtributoEcommerce, else the one of the integration, variant product
        /// and value, else a new one; values not set keep what it had.
        /// </summary>
        public void Gravar(int codigoUsuario)
        {
            new Conexao().Dados("pr_variacao_atributo_ecommerce_grava",
                v_cd_variacao_atributo_ecommerce, v_cd_produto_dado_integracao_ecommerce == long.MinValue ? (object)null : v_cd_produto_dado_integracao_ecommerce,
                v_cd_produto, v_cd_atributo_ecommerce == long.MinValue ? (object)null : v_cd_atributo_ecommerce,
                v_ds_valor, v_nr_quantidade == double.MinValue ? (object)null : Convert.ToDecimal(v_nr_quantidade),
                v_vlr_preco == double.MinValue ? (object)null : Convert.ToDecimal(v_vlr_preco), v_id_variacao, codigoUsuario);
        }

        /// <summary>
        /// Keeps the marketplace's ids of a listing's variations: each variation is the variant product whose code it
        /// carries (seller_custom_field), else the records whose value one of its attributes has.
        /// </summary>
        public void AtulizaStatusVariacao(List<VariationRoot> variations, int codigoProdutoDadoIntegracao, int codigoUsuario, int codigoProduto)
        {
            if (variations == null)
                return;
            foreach (VariationRoot variacao in variations)
            {
                List<string> valores = new List<string>();
                if (variacao.attribute_combinations != null)
                    foreach (AttributeCombination atributo in variacao.attribute_combinations)
                        valores.Add(atributo.value_name);
                new Conexao().Dados("pr_variacao_atributo_ecommerce_atualiza_id", codigoProdutoDadoIntegracao, variacao.seller_custom_field,
                    string.Join("|", valores.ToArray()), variacao.id, variacao.available_quantity, codigoUsuario);
            }
        }

        /// <summary>The category's attributes that make variations (id, name, required), from the marketplace.</summary>
        public DataTable RetornaAtributosCategoria(string token, string codigoCategoria)
        {
            DataTable dt = Tabela();
            foreach (JToken atributo in JArray.Parse(Ler(c_url_api + "/categories/" + codigoCategoria + "/attributes", token)))
            {
                JToken tags = atributo["tags"];
                if (tags != null && tags["allow_variations"] != null && (bool)tags["allow_variations"])
                    dt.Rows.Add((string)atributo["id"], (string)atributo["name"], tags["required"] != null && (bool)tags["required"]);
            }
            return dt;
        }

        /// <summary>The attributes (id, name) of a published listing's variations, from the marketplace.</summary>
        public DataTable RetornaAtributosPublicacao(string url, string codigoPublicacao)
        {
            DataTable dt = Tabela();
            JToken item = JObject.Parse(Ler(url.TrimEnd('/') + "/" + codigoPublicacao, null));
            foreach (JToken variacao in item["variations"] ?? new JArray())
                foreach (JToken atributo in variacao["attribute_combinations"] ?? new JArray())
                    if (dt.Select("id = '" + ((string)atributo["id"]).Replace("'", "''") + "'").Length == 0)
                        dt.Rows.Add((string)atributo["id"], (string)atributo["name"], false);
            return dt;
        }

        /// <summary>Uploads a variant's picture file to the marketplace; its picture id.</summary>
        public string CarregaImagemVariacao(string arquivo, string token)
        {
            string limite = "----lormero" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest request = WebRequest.Create(c_url_api + "/pictures/items/upload") as HttpWebRequest;
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + limite;
            request.Headers.Add("Authorization", "Bearer " + token);
            byte[] cabecalho = Encoding.UTF8.GetBytes("--" + limite + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(arquivo) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            byte[] rodape = Encoding.UTF8.GetBytes("\r\n--" + limite + "--\r\n");
            byte[] conteudo = File.ReadAllBytes(arquivo);
            using (Stream corpo = request.GetRequestStream())
            {
                corpo.Write(cabecalho, 0, cabecalho.Length);
                corpo.Write(conteudo, 0, conteudo.Length);
                corpo.Write(rodape, 0, rodape.Length);
            }
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return (string)JObject.Parse(reader.ReadToEnd())["id"];
            }
        }

        /// <summary>
        /// The listing's "variations" member: one variation a variant product of the integration (its records), with
        /// its attribute values under the category's variation attributes (matched by name), its own price and stock
        /// (else the listing's), its marketplace id once it has one and its code as seller_custom_field.
        /// </summary>
        public string MontaPublicacaoVariacao(string token, int codigoProduto, string numeroCodigoProduto, int codigoProdutoDadoIntegracao,
            DataTable dtVariacoesPublicadas, string caminho, DataTable dtAtributosCategoria, double preco, int quantidade,
            string codigoProdutoPublicado, string caminhoImagem, int codigoUsuario)
        {
            List<VariationRoot> variacoes = new List<VariationRoot>();
            Dictionary<string, VariationRoot> porProduto = new Dictionary<string, VariationRoot>();
            foreach (DataRow dr in Seleciona(int.MinValue, codigoProdutoDadoIntegracao).Rows)
            {
                string produto = dr["cd_produto"].ToString();
                VariationRoot variacao;
                if (!porProduto.TryGetValue(produto, out variacao))
                {
                    variacao = new VariationRoot();
                    variacao.attribute_combinations = new List<AttributeCombination>();
                    variacao.seller_custom_field = dr["nr_codigo_produto"].ToString();
                    variacao.price = dr["vlr_preco"] == DBNull.Value ? preco : Convert.ToDouble(dr["vlr_preco"]);
                    variacao.available_quantity = dr["nr_quantidade"] == DBNull.Value ? quantidade : Convert.ToInt32(dr["nr_quantidade"]);
                    variacao.id = dr["id_variacao"] == DBNull.Value ? null : dr["id_variacao"].ToString();
                    porProduto.Add(produto, variacao);
                    variacoes.Add(variacao);
                }
                AttributeCombination atributo = new AttributeCombination();
                atributo.name = dr["ds_atributo"].ToString();
                foreach (DataRow a in dtAtributosCategoria.Rows)
                    if (string.Equals(a["name"].ToString(), atributo.name, StringComparison.OrdinalIgnoreCase))
                        atributo.id = a["id"].ToString();
                atributo.value_name = dr["ds_valor"].ToString();
                variacao.attribute_combinations.Add(atributo);
            }
            List<object> corpo = new List<object>();
            foreach (VariationRoot v in variacoes)
            {
                List<object> combinacoes = new List<object>();
                foreach (AttributeCombination a in v.attribute_combinations)
                    combinacoes.Add(new Dictionary<string, object> { { "id", a.id ?? a.name }, { "value_name", a.value_name } });
                Dictionary<string, object> item = new Dictionary<string, object> { { "attribute_combinations", combinacoes },
                    { "price", v.price }, { "available_quantity", v.available_quantity }, { "seller_custom_field", v.seller_custom_field } };
                if (!string.IsNullOrEmpty(v.id))
                    item.Add("id", v.id);
                corpo.Add(item);
            }
            return "\"variations\": " + JsonConvert.SerializeObject(corpo);
        }

        private static DataTable Tabela()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("required", typeof(bool));
            return dt;
        }

        private static string Ler(string url, string token)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            if (!string.IsNullOrEmpty(token))
                request.Headers.Add("Authorization", "Bearer " + token);
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>The session's company database (VariationRoot is a marketplace type, not a clsBase).</summary>
        private class Conexao : clsBase
        {
            public DataTable Dados(string procedimento, params object[] valores)
            {
                DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, procedimento, MinValueToNull(valores));
                return ds.Tables.Count == 0 ? null : ds.Tables[0];
            }
        }
    }
}
