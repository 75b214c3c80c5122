/*
 * Keeps a batch of voucher credits, one row per CPF with its credit value, in a DataTable and
 * persists them through stored procedures. Inserir serializes all rows into one XML string with
 * GerarXml and passes it to the insert procedure in a single call, while Pesquisar queries by CPF
 * and a used flag. Gerarcsv writes a file named after the company, containing a header line, into
 * an existing directory.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.IO;

namespace lormero.Negocio
{
    [Serializable]
    public class clsVoucher : clsBase
    {
        #region Atributos
        private string v_nr_cpf;
        /// <summary>
        /// GerarXml reads the nr_cpf and vlr_credito columns from every row, so this table must
        /// have both before Inserir is called.
        /// </summary>
        private DataTable v_dtVouchers;
        #endregion Atributos

        #region Propriedades

        public string CPF
        {
            get { return v_nr_cpf; }
            set { v_nr_cpf = value;}
        }

        public DataTable dtVoucher
        {
            get { return v_dtVouchers; }
            set { v_dtVouchers = value; }
        }
        #endregion Propriedades

        #region Metodos construtores
        public clsVoucher()
        {
            this.v_nr_cpf = string.Empty;
            // Starts with no columns or rows, so GerarXml on a fresh instance returns only the
            // wrapping elements.
            this.v_dtVouchers = new DataTable();
        }
        #endregion Métodos construtores

        
        #region métodos

        private string c_pr_seleciona = "pr_voucher_seleciona";
        private string c_pr_inclui = "pr_voucher_inclui";

        public DataTable Pesquisar(String CPF, bool utilizado)
        {
            // Passes CPF and the used flag, in that order, and returns the first table of the
            // result set.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(CPF, utilizado)).Tables[0];
        }

        public void Inserir()
        {
            // All rows travel in one XML parameter, so the batch is sent in a single procedure
            // call.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui,MinValueToNull(GerarXml()));
        }

        public string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);
            xw.WriteStartElement("xml");
            xw.WriteStartElement("dados_voucher");
            for (int i = 0; i < v_dtVouchers.Rows.Count; i++)
            {
                // One dado_voucher element per row, inside dados_voucher, inside the root xml
                // element.
                xw.WriteStartElement("dado_voucher");
                clsUtil.EscreverAtributo(xw, "nr_cpf", v_dtVouchers.Rows[i]["nr_cpf"].ToString());
                // Convert.ToDecimal throws on DBNull or non-numeric text, aborting the whole XML
                // for every row.
                clsUtil.EscreverAtributo(xw, "vlr_credito", Convert.ToDecimal(v_dtVouchers.Rows[i]["vlr_credito"]));
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
            xw.WriteEndElement();
            return sw.ToString();
        }

        public void Gerarcsv(string path, string empresa, int codigoUsuario, int codigoEmpresaAdmin)
        {
            string arquivo = empresa + ".csv";
            string linha = string.Empty;

            linha = "CPF; valorCredito;";

            if (!Directory.Exists(path))
                throw new Exception("Diretório de saída não encontrado.");

            // The file path is plain concatenation, so path needs a trailing separator:
            // "c:\saida\" with "Loja" gives "c:\saida\Loja.csv", while "c:\saida" gives
            // "c:\saidaLoja.csv".
            if (File.Exists(path + arquivo))
                File.Delete(path + arquivo);

            // Any earlier file was deleted above, so each call starts the file afresh.
            using (StreamWriter sw = new StreamWriter(path + arquivo))
            {
                sw.WriteLine(linha);
            }
        }
        #endregion métodos
    }
}
