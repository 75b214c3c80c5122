/*
 * Reads and writes one code-and-description domain table through stored procedures. The
 * Tipodominio constructor picks the table name and derives the six procedure names from it. Every
 * data method then calls its procedure through SqlHelper with the instance's connection string.
 * Inserir, Alterar, Excluir and the paged search send the instance's own Codigo and Descricao,
 * while the other searches take them as arguments. Carregar runs a search and copies the first row
 * back into the fields. Build the instance with the Tipodominio constructor before any data call,
 * because the parameterless one leaves every procedure name unset.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Tabela de domínio (código e descrição). O Tipodominio escolhe a tabela tb_X, com as colunas
    /// cd_X e ds_X, e as procedures pr_X_inclui, pr_X_altera, pr_X_exclui, pr_X_seleciona,
    /// pr_X_seleciona_paginada e pr_X_seleciona_nome_exato.
    /// </summary>
    public class clsDominioBase : clsBase, IclsDominioBase
    {
        public enum Tipodominio
        {
            CondicaoFaturamento,
            TipoTelefone,
            Regiao,
            TipoEndereco,
            TipoCliente,
            UnidadeMedida,
            Inventario,
            TipoProduto,
            ModalidadeBaseCalculo,
            ModalidadeBaseCalculoSubstituicao,
            Cargo,
            TipoAnexo,
            TipoDocumento,
            FinanceiroFuncao,
            FinanceiroNatureza,
            UF,
        }

        #region Atributos

        /// <summary>
        /// Starts at int.MinValue as the unset code, so calling Pesquisar() on a fresh instance
        /// sends this value and an empty description through MinValueToNull.
        /// </summary>
        private int v_cd_codigo = int.MinValue;
        private string v_ds_descricao = string.Empty;
        private string v_cd_inventario_vtex = string.Empty;
        /// <summary>
        /// Table suffix X, which also names the cd_X and ds_X columns that Carregar reads; it stays
        /// empty until the Tipodominio constructor sets it.
        /// </summary>
        private string v_ds_tabela = string.Empty;

        /// <summary>
        /// Procedure names are built once in the Tipodominio constructor and are null on an
        /// instance made with the parameterless constructor.
        /// </summary>
        private string v_pr_seleciona;
        private string v_pr_seleciona_paginada;
        private string v_pr_seleciona_nome_exato;
        private string v_pr_inclui;
        private string v_pr_altera;
        private string v_pr_exclui;
        /// <summary>
        /// Fixed procedure name not derived from the table, so PesquisarEmpresaIntercompanyDestino
        /// calls the same procedure whatever Tipodominio was chosen.
        /// </summary>
        private const string c_pr_empresa_intercompany_destino_seleciona = "pr_empresa_intercompany_destino_seleciona";

        #endregion

        #region Construtor

        /// <summary>
        /// Leaves v_ds_tabela empty and every procedure name null, so the data methods have no
        /// derived procedure to call.
        /// </summary>
        public clsDominioBase()
        {
        }

        public clsDominioBase(Tipodominio tipo)
        {
            // Every Tipodominio value has a case; an int cast to the enum outside these values
            // leaves the table empty, which gives names such as pr__seleciona.
            switch (tipo)
            {
                case Tipodominio.CondicaoFaturamento: v_ds_tabela = "condicao_faturamento"; break;
                case Tipodominio.TipoTelefone: v_ds_tabela = "tipo_telefone"; break;
                case Tipodominio.Regiao: v_ds_tabela = "regiao"; break;
                case Tipodominio.TipoEndereco: v_ds_tabela = "tipo_endereco"; break;
                case Tipodominio.TipoCliente: v_ds_tabela = "tipo_cliente"; break;
                case Tipodominio.UnidadeMedida: v_ds_tabela = "unidade_medida"; break;
                case Tipodominio.Inventario: v_ds_tabela = "inventario"; break;
                case Tipodominio.TipoProduto: v_ds_tabela = "tipo_produto"; break;
                // The ICMS modalities use a prefixed table, so Carregar reads the columns
                // cd_icms_modalidade_base_calculo and ds_icms_modalidade_base_calculo.
                case Tipodominio.ModalidadeBaseCalculo: v_ds_tabela = "icms_modalidade_base_calculo"; break;
                case Tipodominio.ModalidadeBaseCalculoSubstituicao: v_ds_tabela = "icms_modalidade_base_calculo_substituicao"; break;
                case Tipodominio.Cargo: v_ds_tabela = "cargo"; break;
                case Tipodominio.TipoAnexo: v_ds_tabela = "tipo_anexo"; break;
                case Tipodominio.TipoDocumento: v_ds_tabela = "tipo_documento"; break;
                case Tipodominio.FinanceiroFuncao: v_ds_tabela = "financeiro_funcao"; break;
                case Tipodominio.FinanceiroNatureza: v_ds_tabela = "financeiro_natureza"; break;
                case Tipodominio.UF: v_ds_tabela = "uf"; break;
            }
            // Example: TipoTelefone gives pr_tipo_telefone_seleciona here and
            // pr_tipo_telefone_inclui, pr_tipo_telefone_altera and pr_tipo_telefone_exclui below.
            v_pr_seleciona = "pr_" + v_ds_tabela + "_seleciona";
            v_pr_seleciona_paginada = "pr_" + v_ds_tabela + "_seleciona_paginada";
            v_pr_seleciona_nome_exato = "pr_" + v_ds_tabela + "_seleciona_nome_exato";
            v_pr_inclui = "pr_" + v_ds_tabela + "_inclui";
            v_pr_altera = "pr_" + v_ds_tabela + "_altera";
            v_pr_exclui = "pr_" + v_ds_tabela + "_exclui";
        }

        #endregion

        #region Propriedades

        public int Codigo
        {
            get { return v_cd_codigo; }
            set { v_cd_codigo = value; }
        }

        public string Descricao
        {
            get { return v_ds_descricao; }
            set { v_ds_descricao = value; }
        }

        public string CodigoInventarioVtex
        {
            get { return v_cd_inventario_vtex; }
            set { v_cd_inventario_vtex = value; }
        }

        #endregion

        #region Métodos

        public void Inserir()
        {
            // Sends only the description and the user code; the code the new row receives is not
            // read back into Codigo.
            SqlHelper.ExecuteNonQuery(v_connectionstring, v_pr_inclui, MinValueToNull(v_ds_descricao, CodigoUsuario));
        }

        public void Alterar()
        {
            // Codigo must already be set, for example by Carregar, so the procedure receives the
            // row to change along with the new description.
            SqlHelper.ExecuteNonQuery(v_connectionstring, v_pr_altera, MinValueToNull(v_cd_codigo, v_ds_descricao, CodigoUsuario));
        }

        public void Excluir()
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, v_pr_exclui, MinValueToNull(v_cd_codigo, CodigoUsuario));
        }

        /// <summary>
        /// Pesquisa pelo Codigo e pela Descricao da instância
        /// </summary>
        public DataSet Pesquisar()
        {
            return Pesquisar(v_cd_codigo, v_ds_descricao);
        }

        public DataSet Pesquisar(int codigo, string descricao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona, MinValueToNull(codigo, descricao));
        }

        public DataSet Pesquisar(int intPage, int intPageCount, string strSortExpression)
        {
            // Filters with the instance's Codigo and Descricao instead of parameters; intPage,
            // intPageCount and the sort text follow them in the procedure's parameter order.
            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona_paginada, MinValueToNull(v_cd_codigo, v_ds_descricao, intPage, intPageCount, strSortExpression));
        }

        public DataSet PesquisarNomeUtilizadoExato(int codigo, string descricao, bool nomeExato, int cd_projeto_solicitacao)
        {
            // nomeExato and cd_projeto_solicitacao are passed straight to the procedure, which
            // decides how they filter.
            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona_nome_exato, MinValueToNull(codigo, descricao, nomeExato, cd_projeto_solicitacao));
        }

        /// <summary>
        /// Carrega o primeiro registro com este código e descrição
        /// </summary>
        public void Carregar(int codigo, string descricao)
        {
            DataSet ds = Pesquisar(codigo, descricao);
            // Only the first row is used. An empty result makes Rows[0] throw
            // IndexOutOfRangeException, and the fields then keep their previous values.
            DataRow dr = ds.Tables[0].Rows[0];
            v_cd_codigo = CarregaDataRowInt(dr, "cd_" + v_ds_tabela);
            v_ds_descricao = CarregaDataRowString(dr, "ds_" + v_ds_tabela);
            // Only some tables return this column; when it is absent, the field keeps whatever
            // value it held before.
            if (ds.Tables[0].Columns.Contains("cd_inventario_vtex"))
            {
                v_cd_inventario_vtex = CarregaDataRowString(dr, "cd_inventario_vtex");
            }
            // Reached only when the row was read without an exception.
            ds.Dispose();
        }

        /// <summary>
        /// Empresas de destino intercompany (colunas ds_empresa e cd_empresa_admin)
        /// </summary>
        public DataTable PesquisarEmpresaIntercompanyDestino()
        {
            // Sends no parameters and returns only the first result table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_empresa_intercompany_destino_seleciona).Tables[0];
        }

        #endregion
    }
}
