/*
 * Records which products are published through which e-commerce integration and whether each link
 * is enabled, using five stored procedures. Gravar serialises the product code, integration code
 * and enabled flag into a small XML document and hands it, with the user code, to the include
 * procedure, returning the scalar it produces. Carregar fills the instance from the select
 * procedure using the link code already set. The Seleciona overloads, SelecionaProduto,
 * ExcluiProduto and AtualizaProduto pass their arguments straight to a procedure and return its
 * result without reading or changing the instance.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using System.IO;
using lormero.Web;

namespace lormero.Negocio.Segmento.Terceirista {
    public class clsProdutoEcommerce : clsBase {

		#region Constantes

        private const string c_pr_inclui = "pr_segmento_terceirista_produto_dado_integracao_ecommerce_incluir";
        private const string c_pr_seleciona = "pr_segmento_terceirista_produto_dado_integracao_ecommerce_seleciona";
        private const string c_pr_seleciona_produto = "pr_segmento_terceirista_produto_dado_integracao_ecommerce_seleciona_produto";
        private const string c_pr_exclui_item = "pr_segmento_terceirista_produto_dado_integracao_ecommerce_exclui_item";
        private const string c_pr_atualiza = "pr_segmento_terceirista_produto_dado_integracao_ecommerce_atualiza";
		#endregion

        #region Variaveis

        /// <summary>
        /// Key of the product-to-integration link; Carregar reads it as the lookup key and then
        /// overwrites it with the value returned.
        /// </summary>
        private int v_cd_produto_dado_integracao_ecommerce;
        private int v_nr_produto;
        private int v_cd_produto;
        private string v_ds_produto;
        private int v_cd_dados_integracao_ecommerce;
        private bool v_fg_habilitado;
		#endregion

		#region Propriedades

        public int codigoProdutoDadoIntegracaoEcommerce {
            get { return v_cd_produto_dado_integracao_ecommerce; }
            set { v_cd_produto_dado_integracao_ecommerce = value; }
        }

        public int numeroProduto {
            get { return v_nr_produto; }
            set { v_nr_produto = value; }
        }

        public int codigoProduto {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public string descricaoProduto {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        public int codigoDadosIntegracaoEcommerce {
            get { return v_cd_dados_integracao_ecommerce; }
            set { v_cd_dados_integracao_ecommerce = value; }
        }

        public bool flagHabilitado {
            get { return v_fg_habilitado; }
            set { v_fg_habilitado = value; }
        }
		#endregion

		#region Construtores

        /// <summary>
        /// The link key and product number start at int.MinValue and the description empty;
        /// codigoProduto and codigoDadosIntegracaoEcommerce are not assigned here, so they start at
        /// 0.
        /// </summary>
        public clsProdutoEcommerce(){
            v_cd_produto_dado_integracao_ecommerce = int.MinValue;
            v_cd_produto_dado_integracao_ecommerce = int.MinValue;
            v_nr_produto = int.MinValue;
            v_ds_produto = string.Empty;
            v_fg_habilitado = false;
        }
		#endregion

		#region Metodos
        /// <summary>
        /// Only codigoProduto, codigoDadosIntegracaoEcommerce and flagHabilitado reach the
        /// procedure; the link key, number and description are not written. The result is
        /// Convert.ToInt32 of the scalar, so a null reference yields 0 and a non-numeric value
        /// throws.
        /// </summary>
        public int Gravar(int codigoUsuario) {

            StringWriter sw = new StringWriter();
            XmlWriter xwrite = new XmlTextWriter(sw);

            // The document is an xml root holding one produto_ecommerce element that carries the
            // three attributes.
            xwrite.WriteStartElement("xml");
                  xwrite.WriteStartElement("produto_ecommerce");
                        clsUtil.EscreverAtributo(xwrite, "cd_produto", v_cd_produto);
                        clsUtil.EscreverAtributo(xwrite, "cd_dados_integracao_ecommerce", v_cd_dados_integracao_ecommerce);
                        clsUtil.EscreverAtributo(xwrite, "fg_habilitado", v_fg_habilitado);
                  xwrite.WriteEndElement();
            xwrite.WriteEndElement();
            // Closing before sw.ToString() flushes the end tags into the StringWriter, so the
            // procedure receives a complete document.
            xwrite.Close();

            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui
                                                           , MinValueToNull(sw.ToString(), codigoUsuario)));
        }

        /// <summary>
        /// Selects the link whose codigoProdutoDadoIntegracaoEcommerce is set; with no rows the
        /// fields keep their previous values.
        /// </summary>
        public void Carregar() {

            // The seven positional arguments have to line up with the select procedure's
            // parameters; only the fourth, the link key, is filled here.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, v_cd_produto_dado_integracao_ecommerce, null, null, null));

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {

                // Each DBNull column falls back to int.MinValue for codes, empty text for the
                // description and false for the flag.
                v_cd_produto_dado_integracao_ecommerce = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto_dado_integracao_ecommerce"] == Convert.DBNull ? int.MinValue : ds.Tables[0].Rows[0]["cd_produto_dado_integracao_ecommerce"]);
                v_nr_produto = Convert.ToInt32(ds.Tables[0].Rows[0]["nr_produto"] == Convert.DBNull ? int.MinValue : ds.Tables[0].Rows[0]["nr_produto"]);
                v_cd_produto = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"] == Convert.DBNull ? int.MinValue : ds.Tables[0].Rows[0]["cd_produto"]);
                v_ds_produto = ds.Tables[0].Rows[0]["ds_produto"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_produto"].ToString();
                v_cd_dados_integracao_ecommerce = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_dados_integracao_ecommerce"] == Convert.DBNull ? int.MinValue : ds.Tables[0].Rows[0]["cd_dados_integracao_ecommerce"]);
                v_fg_habilitado = ds.Tables[0].Rows[0]["fg_habilitado"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_habilitado"]);
            }
        }

        /// <summary>
        /// Calls the same select procedure with all seven arguments null and returns its first
        /// table.
        /// </summary>
        public DataTable Seleciona() {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                                                              , MinValueToNull(null,
                                                                               null,
                                                                               null,
                                                                               null,
                                                                               null,
                                                                               null,
                                                                               null)).Tables[0];
        }

        /// <summary>
        /// Fills the first five arguments and leaves the kit and platform arguments null; unlike
        /// the seven-argument overload, an empty codigoPublicacao goes through as empty text and is
        /// not turned into null.
        /// </summary>
        public DataTable Seleciona(string codigoProduto, string descricaoProduto, int categoriaProduto, int codigoProdutoDadosIntegracaoEcommerce, string codigoPublicacao)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                                                              , MinValueToNull(codigoProduto,
                                                                               descricaoProduto,
                                                                               categoriaProduto,
                                                                               codigoProdutoDadosIntegracaoEcommerce,
                                                                               codigoPublicacao,
                                                                               null,
                                                                               null)).Tables[0];
        }

        /// <summary>
        /// Uses a separate procedure keyed only by the product code and returns every table of its
        /// DataSet, not just the first.
        /// </summary>
        public DataSet SelecionaProduto(int codigoProduto) {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_produto
                                                              , MinValueToNull(codigoProduto));
        }

        /// <summary>
        /// An empty codigoPublicacao is sent as null, so passing string.Empty and passing null
        /// produce the same call; produtoKit and the platform code fill the last two positions.
        /// </summary>
        public DataTable Seleciona(string codigoProduto, string descricaoProduto, int categoriaProduto, int codigoProdutoDadosIntegracaoEcommerce, string codigoPublicacao, bool produtoKit, int plataformaEcommerce) {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                                                              , MinValueToNull(codigoProduto,
                                                                               descricaoProduto,
                                                                               categoriaProduto,
                                                                               codigoProdutoDadosIntegracaoEcommerce,
                                                                               codigoPublicacao == string.Empty ? null : codigoPublicacao,
                                                                               produtoKit,
                                                                               plataformaEcommerce)).Tables[0];
        }

        /// <summary>
        /// Runs the item-exclusion procedure and returns whatever DataSet it produces; the instance
        /// fields are neither read nor cleared.
        /// </summary>
        public DataSet ExcluiProduto(int codigoProduto, int codigoProdutoDadoIntegracaoEcommerce, int codigoUsuario) {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_exclui_item
                                                              , MinValueToNull(codigoProduto,
                                                                               codigoProdutoDadoIntegracaoEcommerce,
                                                                               codigoUsuario));

        }

        /// <summary>
        /// Sends the link changes as separate arguments rather than as the XML that Gravar builds;
        /// this object's properties are ignored, so callers pass every value explicitly.
        /// </summary>
        public DataSet AtualizaProduto(int codigoProduto, int codigoProdutoDadoIntegracaoEcommerce, int codigoDadosIntegracao, bool flagHabilitado, int codigoUsuario) {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_atualiza
                                                              , MinValueToNull(codigoProduto,
                                                                               codigoProdutoDadoIntegracaoEcommerce,
                                                                               codigoDadosIntegracao,
                                                                               flagHabilitado,
                                                                               codigoUsuario));

        }


		#endregion
	}
}
