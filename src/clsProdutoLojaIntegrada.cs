using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// A Loja Integrada product as the store's API reads and writes it (fields named as its JSON), and its side in the
    /// ERP: the import of a store product as an ERP product, the ERP products and prices the store gets. The store's id
    /// of each ERP product is kept with it (id_externo is the ERP's product code).
    /// </summary>
    public class clsProdutoLojaIntegrada : clsBase
    {
        private int? v_id;
        private int? v_id_externo;
        private string v_sku;
        private string v_nome;
        private bool? v_ativo;
        private decimal? v_peso;
        private int? v_altura;
        private int? v_largura;
        private int? v_profundidade;
        private string[] v_categorias;
        private decimal v_cheio;

        public int? id { get { return v_id; } set { v_id = value; } }
        public int? id_externo { get { return v_id_externo; } set { v_id_externo = value; } }
        public string sku { get { return v_sku; } set { v_sku = value; } }
        public string nome { get { return v_nome; } set { v_nome = value; } }
        public bool? ativo { get { return v_ativo; } set { v_ativo = value; } }
        public decimal? peso { get { return v_peso; } set { v_peso = value; } }
        public int? altura { get { return v_altura; } set { v_altura = value; } }
        public int? largura { get { return v_largura; } set { v_largura = value; } }
        public int? profundidade { get { return v_profundidade; } set { v_profundidade = value; } }
        public string[] categorias { get { return v_categorias; } set { v_categorias = value; } }
        /// <summary>The full price (the store keeps it apart, under produto_preco).</summary>
        public decimal cheio { get { return v_cheio; } set { v_cheio = value; } }

        /// <summary>
        /// The store product as an ERP product (the one of id_externo, else the one of its SKU, else a new one); its code.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, "pr_importar_produtos_loja_integrada", MinValueToNull(GerarXml(), codigoUsuario)));
        }

        /// <summary>
        /// After the import the product goes back to the store carrying the ERP code; its categories now hold names, not
        /// the store's addresses, so they are not sent.
        /// </summary>
        public void LimparParaExportar(int codigoProduto)
        {
            v_id_externo = codigoProduto;
            v_categorias = null;
        }

        /// <summary>The active ERP products (those with a code, the store's SKU) as the store gets them.</summary>
        public List<clsProdutoLojaIntegrada> ExportarProdutos(int codigoUsuario)
        {
            List<clsProdutoLojaIntegrada> produtos = new List<clsProdutoLojaIntegrada>();
            foreach (DataRow dr in SqlHelper.ExecuteDataset(v_connectionstring, "pr_exportacao_produtos_loja_integrada", MinValueToNull(codigoUsuario)).Tables[0].Rows)
            {
                clsProdutoLojaIntegrada produto = new clsProdutoLojaIntegrada();
                produto.v_id_externo = CarregaDataRowInt(dr, "cd_produto");
                produto.v_sku = CarregaDataRowString(dr, "nr_codigo_produto");
                produto.v_nome = CarregaDataRowString(dr, "ds_produto");
                produto.v_ativo = true;
                produto.v_peso = dr["nr_peso_bruto"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(dr["nr_peso_bruto"]);
                produto.v_categorias = new string[0];
                produtos.Add(produto);
            }
            return produtos;
        }

        /// <summary>The sale price (column 0) of each product the store has, with the store's id (column 1).</summary>
        public DataTable ExportaTabelaPreco()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, "pr_exportacao_preco_loja_integrada").Tables[0];
        }

        private string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xml = new XmlTextWriter(sw);
            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_produto");
            xml.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(xml, "id", v_id);
            clsUtil.EscreverAtributo(xml, "id_externo", v_id_externo);
            clsUtil.EscreverAtributo(xml, "sku", v_sku);
            clsUtil.EscreverAtributo(xml, "nome", v_nome);
            clsUtil.EscreverAtributo(xml, "ativo", v_ativo);
            clsUtil.EscreverAtributo(xml, "peso", v_peso);
            clsUtil.EscreverAtributo(xml, "cheio", v_cheio);
            clsUtil.EscreverAtributo(xml, "categoria", v_categorias == null || v_categorias.Length == 0 ? null : v_categorias[0]);
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.Close();
            return sw.ToString();
        }
    }
}
