/*
 * Reads and writes product attribute data through stored procedures, one public method per
 * procedure, each opening its call with the v_connectionstring inherited from clsBase. Arguments
 * go through MinValueToNull before every call, and int.MinValue is the value used for "not given",
 * as the parameterless Seleciona shows. Selection methods return only the first table of the
 * result, update methods return the whole DataSet, and GravaAtributos and AtualizaAtributosJet
 * return nothing. The properties hold one attribute's data, but the methods take their inputs as
 * arguments; SelecionaImagem is the one exception.
 */
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsAtributoEcommerce : clsBase
    {
        /// <summary>
        /// Procedure names, one per operation; each method reaches its procedure only through these
        /// constants, so renaming a procedure means editing the string here.
        /// </summary>
        private const string c_pr_atualiza                  = "pr_segmento_terceirista_atributo_ecommerce_atualiza";
        private const string c_pr_seleciona_imagem          = "pr_segmento_terceirista_atributo_ecommerce_seleciona_imagem";
        private const string c_pr_seleciona_envio           = "pr_segmento_terceirista_atributo_ecommerce_seleciona_envio"; 
        private const string c_pr_seleciona                 = "pr_segmento_terceirista_atributo_ecommerce_seleciona";
        private const string c_pr_seleciona_categoria_envio = "pr_segmento_terceirista_atributo_envio_seleciona";
        private const string c_pr_atualiza_categoria_envio  = "pr_segmento_terceirista_atributo_envio_atualiza";
        private const string c_pr_grava_atributo            = "pr_segmento_terceirista_atributo_ecommerce_grava";
        private const string c_pr_atualiza_imagem           = "pr_segmento_terceirista_atributo_ecommerce_atualiza_imagem";
        private const string c_pr_atualiza_envio            = "pr_segmento_terceirista_atributo_ecommerce_atualiza_envio";
        private const string c_pr_atualiza_garantia         = "pr_segmento_terceirista_atributo_ecommerce_atualiza_garantia";
        private const string c_pr_seleciona_garantia        = "pr_segmento_terceirista_atributo_ecommerce_seleciona_garantia";
        private const string c_pr_produto_seleciona_imagem     = "pr_segmento_terceirista_produto_seleciona_imagem";
        private const string c_pr_produto_seleciona_imagem_app = "pr_segmento_terceirista_produto_seleciona_imagem_app";
        private const string c_pr_materia_prima_seleciona_imagem = "pr_segmento_terceirista_materia_prima_seleciona_imagem";
        private const string c_pr_exclui                = "pr_segmento_terceirista_atributo_ecommerce_exclui";
        private const string c_pr_atualiza_atributos_jet = "pr_ecommerce_atualiza_atributos_jetcommerce";

        /// <summary>
        /// Only some of these get a start value in the constructor; the rest keep the C# defaults
        /// of 0, false or null.
        /// </summary>
        private int v_cd_atributo_ecommerce;
        private int v_cd_produto;
        private string v_nr_atributo;
        private string v_ds_atributo;
        private string v_ind_tipo;
        private bool v_fg_obrigatorio;
        private string v_ds_valor_atributo;
        private int v_nr_score;
        private int v_cd_modo_envio;
        private int v_cd_categoria_envio;
        private string v_ds_modo_envio;
        private int v_cd_identificador;
        private string v_ind_tipo_envio;
        private string v_ds_categoria_envio;
        private bool v_fg_habilitado;
        private int v_cd_produto_dado_integracao_ecommerce;
        private int v_nr_ordem;
        private string v_ds_unidade_medida;


        #region [  Propriedade ] 

        public int codigoProdutoDadoIntegracaoEcommerce
        {
            get { return v_cd_produto_dado_integracao_ecommerce; }
            set { v_cd_produto_dado_integracao_ecommerce = value; }
        }

        public int codigoAtributoEcommerce
        {
            get { return v_cd_atributo_ecommerce; }
            set { v_cd_atributo_ecommerce = value; }
        }

        public int codigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public string numeroAtributo
        {
            get { return v_nr_atributo; }
            set { v_nr_atributo = value; }
        }

        public string decricaoAtributo
        {
            get { return v_ds_atributo; }
            set { v_ds_atributo = value; }
        }

        public string tipo
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }
        }

        public bool flagObrigatorio
        {
            get { return v_fg_obrigatorio; }
            set { v_fg_obrigatorio = value; }
        }

        public string descricaoValorAtributo
        {
            get { return v_ds_valor_atributo; }
            set { v_ds_valor_atributo = value; }
        }

        public int numeroScore
        {
            get { return v_nr_score; }
            set { v_nr_score = value; }
        }

        public int codigoModoEnvio
        {
            get { return v_cd_modo_envio; }
            set { v_cd_modo_envio = value; }
        }

        public int codigoCategoriaEnvio
        {
            get { return v_cd_categoria_envio; }
            set { v_cd_categoria_envio = value; }
        }

        public string descricaoModoEnvio
        {
            get { return v_ds_modo_envio; }
            set { v_ds_modo_envio = value; }
        }

        public int codigoIdentificador
        {
            get { return v_cd_identificador; }
            set { v_cd_identificador = value; }
        }

        public string tipoEnvio
        {
            get { return v_ind_tipo_envio; }
            set { v_ind_tipo_envio = value; }
        }

        public string descricaoCategoriaEnvio
        {
            get { return v_ds_categoria_envio; }
            set { v_ds_categoria_envio = value; }
        }

        public bool flagHabilitado
        {
            get { return v_fg_habilitado; }
            set { v_fg_habilitado = value; }
        }

        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }

        public string UnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }
        #endregion

        /// <summary>
        /// Codes, score and order start at int.MinValue and most strings at empty. codigoModoEnvio,
        /// codigoCategoriaEnvio and codigoIdentificador stay at 0, and descricaoModoEnvio,
        /// tipoEnvio and descricaoCategoriaEnvio stay at null, so a fresh object does not use one
        /// "not set" value for every field.
        /// </summary>
        public clsAtributoEcommerce()
        {
            v_cd_atributo_ecommerce = int.MinValue;
            v_cd_produto = int.MinValue;
            v_nr_atributo = string.Empty;
            v_ds_atributo = string.Empty;
            v_ind_tipo = string.Empty;
            v_fg_obrigatorio = false;
            v_ds_valor_atributo = string.Empty;
            v_nr_score = int.MinValue;
            v_cd_produto_dado_integracao_ecommerce = int.MinValue;
            v_nr_ordem = int.MinValue;
            v_ds_unidade_medida = string.Empty;
        }

        /// <summary>
        /// The three values go as an unnamed array, so their order here is the only link to the
        /// procedure's parameters. Tables[0] throws if the procedure returns no result set.
        /// </summary>
        public DataTable Seleciona(int codigoProdutoDadoIntegracaoEcommerce, int codigoProduto, int Secao)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoProdutoDadoIntegracaoEcommerce, codigoProduto, Secao)).Tables[0];
        }

        /// <summary>
        /// Sends int.MinValue for both values, the same "not given" value the constructor uses for
        /// the numeric codes.
        /// </summary>
        public DataTable Seleciona()
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(int.MinValue, int.MinValue)).Tables[0];
        }

        /// <summary>
        /// The first value comes from this instance's codigoProdutoDadoIntegracaoEcommerce
        /// property, not from an argument, so that property must be set first; on a fresh instance
        /// it is int.MinValue.
        /// </summary>
        public DataTable SelecionaImagem(int codigoProduto)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_imagem, MinValueToNull(codigoProdutoDadoIntegracaoEcommerce, codigoProduto)).Tables[0];
        }

        /// <summary>
        /// Integration record code first, then product code, the same order SelecionaGarantia uses
        /// below.
        /// </summary>
        public DataTable SelecionaEnvio(int codigoProdutoDadoIntegracaoEcommerce, int codigoProduto)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_envio, MinValueToNull(codigoProdutoDadoIntegracaoEcommerce, codigoProduto)).Tables[0];
        }

        public DataTable SelecionaGarantia(int codigoProdutoDadoIntegracaoEcommerce, int codigoProduto)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_garantia, MinValueToNull(codigoProdutoDadoIntegracaoEcommerce, codigoProduto)).Tables[0];
        }

        /// <summary>
        /// The product code arrives as a string, unlike the int codes elsewhere, and is wrapped
        /// alone in an object array, so the procedure receives one value.
        /// </summary>
        public DataTable SelecionaImagemProduto(string codigoProduto)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_produto_seleciona_imagem, MinValueToNull(new object[] { codigoProduto })).Tables[0];
        }

        /// <summary>
        /// Same shape as SelecionaImagemProduto, sent to the app image procedure.
        /// </summary>
        public DataTable SelecionaImagemProdutoApp(string codigoProduto)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_produto_seleciona_imagem_app, MinValueToNull(new object[] { codigoProduto })).Tables[0];
        }

        /// <summary>
        /// Same single-string pattern, keyed by codigoMP.
        /// </summary>
        public DataTable SelecionaImagemMP(string codigoMP)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_materia_prima_seleciona_imagem, MinValueToNull(new object[] { codigoMP })).Tables[0];
        }

        /// <summary>
        /// Returns the whole DataSet, so the caller picks the tables it needs. Values go in the
        /// order attribute code, value, user, order, unit of measure.
        /// </summary>
        public DataSet Atualiza(int codigoAtributoEcommerce, string valorAtributo, int codigoUsuarioAlteracao, int Ordem, string UnidadeMedida)
        {
           return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_atualiza, MinValueToNull(codigoAtributoEcommerce, valorAtributo, codigoUsuarioAlteracao, Ordem, UnidadeMedida));
        }

        /// <summary>
        /// Sends the user code along with the attribute code; any rows the procedure returns are
        /// handed back unread.
        /// </summary>
        public DataSet Exclui(int codigoAtributoEcommerce, int codigoUsuarioAlteracao)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_exclui, MinValueToNull(codigoAtributoEcommerce, codigoUsuarioAlteracao));
        }

        /// <summary>
        /// Sends the flag as a bool and, unlike Atualiza and Exclui, no user code.
        /// </summary>
        public DataSet AtualizaImagem(int codigoAtributoEcommerce, bool habilitado)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_atualiza_imagem, MinValueToNull(codigoAtributoEcommerce, habilitado));
        }

        /// <summary>
        /// Differs from AtualizaEnvio only in the procedure; both send the attribute code and then
        /// the value.
        /// </summary>
        public DataSet AtualizaGarantia(int codigoAtributoEcommerce, string valorAtributo)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_atualiza_garantia, MinValueToNull(codigoAtributoEcommerce, valorAtributo));
        }

        public DataSet AtualizaEnvio(int codigoAtributoEcommerce, string valorAtributo)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_atualiza_envio, MinValueToNull(codigoAtributoEcommerce, valorAtributo));
        }      

        /// <summary>
        /// Ten values in a fixed order, with Secao between codigoUsuario and Ordem. A new argument
        /// must be placed where the procedure expects it, because nothing names the values.
        /// </summary>
        public void GravaAtributos(int codigoProdutoDadoIntegracaoEcommerce, int codigoProduto, string numeroAtributo, string descricaoAtributo, string valorAtributo, bool flagObrigatorio, int codigoUsuario, int Secao, int Ordem, string UnidadeMedida)
        {
            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_grava_atributo, MinValueToNull(codigoProdutoDadoIntegracaoEcommerce, codigoProduto, numeroAtributo, descricaoAtributo, valorAtributo, flagObrigatorio, codigoUsuario, Secao, Ordem, UnidadeMedida));
        }

        /// <summary>
        /// Product code comes before the integration record code here, the reverse of Seleciona and
        /// GravaAtributos. Both are int, so swapping them at a call site compiles and sends each
        /// value to the other parameter.
        /// </summary>
        public void AtualizaAtributosJet(int codigoProduto, int codigoProdutoDadoIntegracaoEcommerce, int codigoUsuario, bool fg_produto_kit)
        {
            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza_atributos_jet, MinValueToNull(codigoProduto, codigoProdutoDadoIntegracaoEcommerce, codigoUsuario, fg_produto_kit));
        }
    }
}
