/*
 * Reads the latest import record once, at construction, by running a stored procedure and keeping
 * the first row of its first result table. DadosInterface then returns that cached row without
 * querying again.
 */
using System.Data;
using lormero.Negocio;
using lormero.AcessoDados;
using System.Data.SqlClient;
using lormero.Negocio.Interfaces;
using lormero.Negocio.Segmento.Terceirista;

namespace lormero.Negocio.CentralFranqueado
{
    public class AtualizacaoDados : clsBase
    {
        #region PROPRIEDADES PÚBLICAS
        public DataRow DadosInterface { get { return v_dados_interface; } }
        #endregion

        #region PRIVADAS

        private DataRow v_dados_interface;

        #endregion

        #region CONSTRUTORES
        public AtualizacaoDados()
        {
            v_dados_interface = AtualizaDadosInterface();
        }

        #endregion

        #region METODOS
        public DataRow AtualizaDadosInterface()
        {
            DataSet dtsResult = SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_pedido_venda_seleciona_ultima_importacao " , clsBase.MinValueToNull());
            // If the procedure returns no table or no rows, this indexing throws, and so does the
            // constructor that calls it.
            return dtsResult.Tables[0].Rows[0];
        }
        #endregion
    }
}
