/*
 * Maps a row of the norms table (norm text, warning word, hazard phrase and pictogram file) onto
 * properties and passes them to four stored procedures for select, insert, update and delete.
 * Callers set the properties first and then call the method. Every write also sends codigoUsuario.
 */
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsTabelaNorma : clsBase, IclsTabelaNorma
    {
        private int v_codigo = int.MinValue;
        private string v_ds_norma = string.Empty;
        private string v_ds_palavra_advertencia = string.Empty;
        private string v_ds_frase_perigo = string.Empty;
        private string v_ds_img_pictograma = string.Empty;

        private string c_pr_seleciona = "pr_normas_seleciona";
        private string c_pr_inclui = "pr_normas_inclui";
        private string c_pr_altera = "pr_normas_altera";
        private string c_pr_exclui = "pr_normas_exclui";

        #region [ Construtores ]

        /// <summary>
        /// Resets the fields to the same values their initializers give: Codigo to int.MinValue and
        /// every text field to empty.
        /// </summary>
        public clsTabelaNorma()
        {
            v_codigo = int.MinValue;
            v_ds_norma = string.Empty;
            v_ds_palavra_advertencia = string.Empty;
            v_ds_frase_perigo = string.Empty;
            v_ds_img_pictograma = string.Empty;
        }

        #endregion

        #region [ Propriedades ]

        public int Codigo
        {
            get { return v_codigo; }
            set { v_codigo = value; }
        }

        public string Norma
        {
            get { return v_ds_norma; }
            set { v_ds_norma = value; }
        }

        public string PalavraAdvertencia
        {
            get { return v_ds_palavra_advertencia; }
            set { v_ds_palavra_advertencia = value; }
        }

        public string FrasePerigo
        {
            get { return v_ds_frase_perigo; }
            set { v_ds_frase_perigo = value; }
        }

        public string ArquivoPictograma
        {
            get { return v_ds_img_pictograma; }
            set { v_ds_img_pictograma = value; }
        }

        #endregion

        #region [ Metodos ]

        /// <summary>
        /// Filters using only the Norma currently set on the instance, and the first procedure
        /// argument is passed as null, so set Norma before calling.
        /// </summary>
        public DataSet Pesquisar()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, v_ds_norma));
        }

        /// <summary>
        /// Sends the four text fields and the user code but not Codigo. Nothing the procedure
        /// returns is read back, so Codigo keeps its previous value after the insert.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(
                    v_ds_norma,
                    v_ds_palavra_advertencia,
                    v_ds_frase_perigo,
                    v_ds_img_pictograma,
                    codigoUsuario));
        }

        public void Alterar(int codigoUsuario)
        {
            // Codigo is the first argument and identifies the row to change, so it must be set
            // before calling, for example from a Pesquisar result.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(
                    v_codigo, 
                    v_ds_norma,
                    v_ds_palavra_advertencia,
                    v_ds_frase_perigo,
                    v_ds_img_pictograma,
                    codigoUsuario));
        }

        public void Excluir(int codigoUsuario)
        {
            // Only Codigo and the user code are sent, so the text properties have no effect on the
            // delete.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(
                v_codigo,
                codigoUsuario));
        }

        #endregion
    }
}
