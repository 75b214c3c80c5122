/*
 * Runs lookups and inserts against the stored procedures named in the constants, always through
 * SqlHelper with the v_connectionstring inherited from clsBase. The three search methods return
 * the procedure's DataSet unchanged, and the two insert methods return nothing. Each method first
 * passes its arguments, in declared order, through MinValueToNull and hands the result to the
 * procedure call. The properties hold filter values with defaults set in the constructor, but the
 * shown methods take all their inputs as parameters and never read those fields.
 */
using System;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsGnre : clsBase
    {
        #region "SQLs"

        /// <summary>
        /// Each of these five procedure names is used by exactly one method below.
        /// </summary>
        protected const string c_pr_receita_seleciona = "pr_receita_seleciona";
        protected const string c_pr_gnre_seleciona_paginada = "pr_gnre_seleciona_paginada";
        protected const string c_pr_gnre_relatorio = "pr_gnre_relatorio";
        protected const string c_pr_gnre_inclui = "pr_gnre_inclui";
        protected const string c_pr_gnre_retorno_boleto = "pr_gnre_retorno_boleto";

        #endregion

        #region "Variaveis"

        private string v_nr_protocolo;
        private string v_ds_cliente_uf;
        private int v_nr_codigo_receita;
        private DateTime v_data_inicial;
        private DateTime v_data_final;
        private string v_data_mes;
        private string v_data_ano;
        private int v_nr_nota_fiscal;
        private bool v_fg_guia_gerada;

        #endregion

        #region "Construtor"

        /// <summary>
        /// Integers and dates start at Int32.MinValue and DateTime.MinValue rather than zero, and
        /// strings start empty, so a value left unset stays distinct from a real zero.
        /// </summary>
        public clsGnre()
        {
            v_nr_protocolo = string.Empty;
            v_ds_cliente_uf = string.Empty;
            v_nr_codigo_receita = Int32.MinValue;
            v_data_inicial = DateTime.MinValue;
            v_data_final = DateTime.MinValue;
            v_data_mes = string.Empty;
            v_data_ano = string.Empty;
            v_nr_nota_fiscal = Int32.MinValue;
            v_fg_guia_gerada = false;


        }

        #endregion

        #region "Propriedades"
        public string NrProtocolo
        {
            get { return v_nr_protocolo; }
            set { v_nr_protocolo = value; }
        }

        public string ClienteUf
        {
            get { return v_ds_cliente_uf; }
            set { v_ds_cliente_uf = value; }
        }

        public int CodigoReceita
        {
            get { return v_nr_codigo_receita; }
            set { v_nr_codigo_receita = value; }
        }

        public DateTime DataInicial
        {
            get { return v_data_inicial; }
            set { v_data_inicial = value; }
        }

        public DateTime DataFinal
        {
            get { return v_data_final; }
            set { v_data_final = value; }
        }

        public string DataMes
        {
            get { return v_data_mes; }
            set { v_data_mes = value; }
        }

        public string DataAno
        {
            get { return v_data_ano; }
            set { v_data_ano = value; }
        }

        public int NotaFiscal
        {
            get { return v_nr_nota_fiscal; }
            set { v_nr_nota_fiscal = value; }
        }

        public bool GuiaGerada
        {
            get { return v_fg_guia_gerada; }
            set { v_fg_guia_gerada = value; }
        }




        #endregion

        #region "Métodos"

        public DataSet PesquisarReceita(string codigoUF, int receita)
        {
            // The UF code and revenue code are passed to the procedure in this order.
            DataSet retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_receita_seleciona, MinValueToNull(codigoUF, receita));
            return retorno;
        }

        public DataSet PesquisarGnre(string ds_cliente_uf, int nr_codigo_receita, DateTime data_inicial, DateTime data_final, string data_mes, string data_ano, int nr_nota_fiscal, bool fg_guia_gerada, int pageSize, int pageNumber, string ds_numero_nota)
        {
            // Moves a midnight end date to the end of that day so records from that day fall
            // inside the range: a time shown as "00:00:00" becomes "23:59:00" and is parsed back.
            // Both ToString and Convert.ToDateTime use the current culture, so the round trip
            // relies on the two agreeing. A time whose text has no "00:00" is left unchanged.
            string datafinal = data_final.ToString().Replace("00:00", "23:59");
            data_final = Convert.ToDateTime(datafinal);

            // Eleven values go to the paged procedure in this order; pageSize and pageNumber
            // select which slice of results comes back.
            DataSet retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gnre_seleciona_paginada, MinValueToNull(ds_cliente_uf, nr_codigo_receita, data_inicial, data_final, data_mes, data_ano, nr_nota_fiscal, fg_guia_gerada, pageSize, pageNumber, ds_numero_nota));
            return retorno;
        }


        /// <summary>
        /// Unlike PesquisarGnre, this takes the revenue code as a string and passes data_final as
        /// given, without the end-of-day adjustment.
        /// </summary>
        public DataSet PesquisarGnreRelatorio(string ds_cliente_uf, string nr_codigo_receita, DateTime data_inicial, DateTime data_final, string data_mes, string data_ano, int nr_nota_fiscal, bool fg_guia_gerada, int pageSize, int pageNumber,string ds_numero_nota)
        {
            DataSet retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_gnre_relatorio, MinValueToNull(ds_cliente_uf, nr_codigo_receita, data_inicial, data_final, data_mes, data_ano, nr_nota_fiscal, fg_guia_gerada, pageSize, pageNumber,ds_numero_nota));
            return retorno;
        }


        public void InseriGnre(string xml_gnre, int CodigoUsuarioLogado, int nr_nota_fiscal, int tipo_gnre, int codigo_gnre, string ds_retorno, int cd_faturamento)
        {
            // Stores the guide XML and return text together with the user, invoice, type, code and
            // billing identifiers.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_gnre_inclui, MinValueToNull(xml_gnre, CodigoUsuarioLogado, nr_nota_fiscal, tipo_gnre, codigo_gnre, ds_retorno, cd_faturamento));
        }

        public void InseriGnreBoleto(string codigoNotaFiscalEletronica, string xml_gnre_boleto, int CodigoUsuarioLogado, int status)
        {
            // Records the returned boleto XML and a status against the given electronic invoice
            // code.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_gnre_retorno_boleto, MinValueToNull(codigoNotaFiscalEletronica, xml_gnre_boleto, CodigoUsuarioLogado, status));
        }


        #endregion



    }
}
