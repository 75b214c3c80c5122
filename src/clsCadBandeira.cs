/*
 * Maps one banner record to its stored procedures. Inserir, Alterar and Excluir pass values
 * through MinValueToNull to the matching procedure. The Pesquisar overloads return raw DataSets,
 * and Carregar fills the fields from the first row of the unpaged search. Alterar sends whatever
 * Codigo holds, so Inserir, Carregar or the caller must set it first.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// A customer banner (store chain) that customers and price tables refer to by cd_bandeira.
    /// </summary>
    [Serializable]
    public class clsCadBandeira : clsBase, IclsCadBandeira
    {
        private int v_cd_bandeira;
        private string v_ds_bandeira;

        private const string c_pr_inclui = "pr_bandeira_inclui";
        private const string c_pr_altera = "pr_bandeira_altera";
        private const string c_pr_exclui = "pr_bandeira_exclui";
        private const string c_pr_seleciona = "pr_bandeira_seleciona";
        private const string c_pr_seleciona_paginada = "pr_bandeira_seleciona_paginada";

        public clsCadBandeira()
        {
            v_cd_bandeira = int.MinValue;
            v_ds_bandeira = string.Empty;
        }

        public int Codigo
        {
            get { return v_cd_bandeira; }
            set { v_cd_bandeira = value; }
        }

        public string Descricao
        {
            get { return v_ds_bandeira; }
            set { v_ds_bandeira = value; }
        }

        public int Inserir(int codigoUsuario)
        {
            // The scalar from the insert procedure becomes both Codigo and the return value, so
            // the same instance can go straight to Alterar afterwards.
            v_cd_bandeira = Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(v_ds_bandeira, codigoUsuario)));
            return v_cd_bandeira;
        }

        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(v_cd_bandeira, v_ds_bandeira, codigoUsuario));
        }

        /// <summary>
        /// Deletes by the code passed in, not by Codigo, so the instance need not be loaded first.
        /// </summary>
        public void Excluir(int codigoCategoriaProduto, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoCategoriaProduto, codigoUsuario));
        }

        public DataSet Pesquisar()
        {
            // Passes the same empty description and int.MinValue code that the constructor uses as
            // defaults.
            return Pesquisar(string.Empty, int.MinValue);
        }

        public DataSet Pesquisar(string descricaoBandeira, int codigoBandeira)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoBandeira, descricaoBandeira));
        }

        public DataSet Pesquisar(string descricaoBandeira, int pageSize, int pageNumber, string strSortExpression)
        {
            // Arguments are positional: the procedure receives the page number before the page
            // size, the reverse of this method's parameter order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(descricaoBandeira, pageNumber, pageSize, strSortExpression));
        }

        public void Carregar(int codigoBandeira)
        {
            // Searches by code only. An empty result throws with the code in the message; when
            // several rows come back, only the first is used.
            DataTable dt = Pesquisar(string.Empty, codigoBandeira).Tables[0];
            if (dt.Rows.Count == 0)
                throw new Exception("Bandeira " + codigoBandeira + " não encontrada.");
            v_cd_bandeira = CarregaDataRowInt(dt.Rows[0], "cd_bandeira");
            v_ds_bandeira = CarregaDataRowString(dt.Rows[0], "ds_bandeira");
        }
    }
}
