/*
 * Represents one quality-table entry and maps it to four stored procedures for search, insert,
 * change and delete. The entry holds a characteristic, method, specification, pharmacopoeia
 * reference, unit, method description, attached file and analysis type. Each method sends a fixed
 * subset of the fields through MinValueToNull, and the properties only read and write those
 * fields.
 */
using System.Data;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsTabelaQualidade : clsBase, IclsTabelaQualidade
    {

        #region Variáveis de Estado
        private string v_ds_caracteristica = string.Empty;
        private int v_cd_qualidade = int.MinValue;
        private string v_ds_metodo = string.Empty;
        private string v_ds_especificacao  = string.Empty;
        private string v_ds_referencia_farmacopeia = string.Empty;
        private string v_ds_unidade    = string.Empty;
        private string v_ds_descricao_metodo = string.Empty;
        private string v_ds_arquivo = string.Empty;
        private string v_ds_arquivo_identificador = string.Empty;
        private int v_fg_tipo_analise = int.MinValue;
        /// <summary>
        /// The procedure names are ordinary instance fields rather than constants, so each instance
        /// holds them in its own fields.
        /// </summary>
        private string c_pr_seleciona = "pr_qualidade_seleciona";
        private string c_pr_inclui = "pr_qualidade_inclui";
        private string c_pr_altera = "pr_qualidade_altera";
        private string c_pr_exclui = "pr_qualidade_exclui";
        #endregion


        /// <summary>
        /// These assignments repeat the field initializers, so a new instance has codes at
        /// int.MinValue and texts at an empty string either way.
        /// </summary>
        public clsTabelaQualidade():base()
        {
            v_ds_caracteristica = string.Empty;
            v_cd_qualidade = int.MinValue;
            v_ds_metodo = string.Empty;
            v_ds_especificacao  = string.Empty;
            v_ds_unidade = string.Empty;
            v_ds_descricao_metodo = string.Empty;
            v_ds_arquivo = string.Empty;
            v_ds_arquivo_identificador = string.Empty;
            v_fg_tipo_analise = int.MinValue;
            v_ds_referencia_farmacopeia = string.Empty;
        }

        public int Codigo
        {
            get { return v_cd_qualidade;}
            set { v_cd_qualidade = value;}
        }

        public string Caracteristica
        {
            get { return v_ds_caracteristica;}
            set { v_ds_caracteristica = value;}
        }

        public string Metodo
        {
            get { return v_ds_metodo;}
            set { v_ds_metodo = value;}
        }

        public string Especificacao
        {
            get { return v_ds_especificacao;}
            set { v_ds_especificacao = value;}
        }

        public string ReferenciaFarmacopeia
        {
            get { return v_ds_referencia_farmacopeia; }
            set { v_ds_referencia_farmacopeia = value; }
        }

        public string Unidade
        {
            get { return v_ds_unidade;}
            set { v_ds_unidade = value;}
        }


        public string DescricaoMetodo
        {
            get { return v_ds_descricao_metodo;}
            set { v_ds_descricao_metodo = value;}
        }

        public string Arquivo
        {
            get { return v_ds_arquivo; }
            set { v_ds_arquivo = value;}
        }

        public int TipoAnalise
        {
            get { return v_fg_tipo_analise; }
            set { v_fg_tipo_analise = value;}
        }

        public string ArquivoIdentif
        {
            get { return v_ds_arquivo_identificador; }
            set { v_ds_arquivo_identificador = value;}
        }

        public DataSet Pesquisar()
        {
            // Only code, characteristic, method and pharmacopoeia reference go to the search.
            // Specification, unit, method description, files and analysis type are not sent, so
            // they cannot narrow it.
            return SqlHelper.ExecuteDataset(v_connectionstring,c_pr_seleciona,
                MinValueToNull(v_cd_qualidade,v_ds_caracteristica,v_ds_metodo,v_ds_referencia_farmacopeia));
        }

        /// <summary>
        /// Uses the given code instead of Codigo and sends the pharmacopoeia reference as unset,
        /// so it does not narrow the search.
        /// </summary>
        public DataSet Pesquisar(int cd_qualidade)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(cd_qualidade, v_ds_caracteristica, v_ds_metodo, string.Empty));
        }

        public void Inserir()
        {
            // Insert sends every descriptive field but not Codigo. CodigoUsuario comes after the
            // file identifier and before the analysis type, and because the values carry no
            // parameter names, that order is what pairs them with the procedure's parameters.
            SqlHelper.ExecuteNonQuery(v_connectionstring,c_pr_inclui,
            MinValueToNull(v_ds_caracteristica,v_ds_metodo,v_ds_especificacao,v_ds_unidade,v_ds_descricao_metodo,v_ds_arquivo,v_ds_arquivo_identificador,CodigoUsuario,v_fg_tipo_analise,v_ds_referencia_farmacopeia));
        }
     
        public void Alterar()
        {
            // Sends the same ten values as Inserir, in the same order, with Codigo placed first to
            // select the row to change.
            SqlHelper.ExecuteNonQuery(v_connectionstring,c_pr_altera,
            MinValueToNull(v_cd_qualidade,v_ds_caracteristica,v_ds_metodo,v_ds_especificacao,v_ds_unidade,v_ds_descricao_metodo,v_ds_arquivo,v_ds_arquivo_identificador,CodigoUsuario,v_fg_tipo_analise,v_ds_referencia_farmacopeia));
        }
     
        public void Excluir()
        {
            // Only Codigo and CodigoUsuario are sent, so among this instance's fields, Codigo
            // alone decides which row is removed.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
            MinValueToNull(v_cd_qualidade,CodigoUsuario));
        }


    }
}
