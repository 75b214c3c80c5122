/*
 * Serves as the abstract base for business objects that call stored procedures, exchange JSON with
 * HTTP services and send multipart uploads. Connection strings live as encrypted Base64 text,
 * either in the ASP.NET session or in appSettings, and are decrypted with Decrypt each time they
 * are read. Database nulls follow a sentinel convention: the CarregaDataRow readers turn DBNull
 * into MinValue, empty string, zero or false, and MinValueToNull turns those sentinels back into
 * DBNull before values go to SqlHelper. The HTTP helpers return the raw HttpWebResponse even for
 * error status codes, so callers must read the status and close the response.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Configuration;
using lormero.AcessoDados;
using System.Security.AccessControl;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Net;
using System.Collections.Specialized;
using System.Xml;
using Newtonsoft.Json;
using lormero.Paginas;

namespace lormero.Negocio
{
    /// <summary>
    /// Abstract, so it is only used through derived business classes; those inherit the
    /// session-backed connection strings, the sentinel conversions and the HTTP helpers.
    /// </summary>
    [Serializable()]
    public abstract class clsBase
    {
        /// <summary>
        /// Sentinel meaning "no value" for int properties; MinValueToNull turns Int32.MinValue into
        /// DBNull, so a property left at this value is sent to the database as NULL.
        /// </summary>
        public const int intValorInicial = int.MinValue;
        /// <summary>
        /// Decimal counterpart of intValorInicial; decimal.MinValue is also mapped to DBNull by
        /// MinValueToNull and is what CarregaDataRowDecimal returns for a NULL column.
        /// </summary>
        public const decimal decimalValorInicial = decimal.MinValue;
        /// <summary>
        /// Per-session connection string. The setter stores the value unchanged, so it must already
        /// be text produced by Encrypt with the same key; otherwise Convert.FromBase64String or the
        /// TripleDES decryptor in the getter throws.
        /// </summary>
        protected string v_connectionstring
        {
            get
            {
                System.Web.UI.Page page=new System.Web.UI.Page();
			
                // An absent session entry yields an empty string rather than null, so callers
                // cannot tell "not logged in" apart from an empty setting.
                if(page.Session["v_connectionstring"] !=null)
                {
                    String strTemp = 
                        Decrypt(page.Session["v_connectionstring"].ToString(), "<chave-secreta>", true);
                    return strTemp;
                }
                return "";
            }
            set
            {
                System.Web.UI.Page page = new System.Web.UI.Page();
                // Writes the same session key that v_static_connectionstring reads, so both
                // properties always see one shared value.
                page.Session["v_connectionstring"] = value;
            }
        }

        /// <summary>
        /// Static twin of v_connectionstring for static methods; it reads and writes the identical
        /// "v_connectionstring" session key, so setting either property changes both.
        /// </summary>
        protected static string v_static_connectionstring
        {
            get
            {

                System.Web.UI.Page page = new System.Web.UI.Page();

                if (page.Session["v_connectionstring"] != null)
                {
                    String strTemp =
                        Decrypt(page.Session["v_connectionstring"].ToString(), "<chave-secreta>", true);
                    return strTemp;
                }
                return "";
            }
            set
            {
                System.Web.UI.Page page = new System.Web.UI.Page();
                page.Session["v_connectionstring"] = value;
            }
        }

        /// <summary>
        /// Read from appSettings on every access and decrypted with the same key;
        /// AppSettingsReader.GetValue throws InvalidOperationException when the key is missing.
        /// </summary>
        protected string v_connectionstring_nfe
        {
            get
            {
                return Decrypt(v_appSettings.GetValue("lormero.ConexaoBaseDeDadosNfe", typeof(string)).ToString(), "<chave-secreta>", true);
            }
        }

        /// <summary>
        /// Static so static helpers can reach the administrative database; the appSettings value
        /// must be Encrypt output, because it is decrypted on each read.
        /// </summary>
        protected static string v_connectionstring_admin
        {
            get
            {
                return Decrypt(v_appSettings.GetValue("lormero.ConexaoBaseDeDados", typeof(string)).ToString(), "<chave-secreta>", true);
            }
        }

        /// <summary>
        /// OLE DB connection string kept under its own session key, separate from
        /// v_connectionstring; the same encrypted-on-write rule applies.
        /// </summary>
        protected string v_connectionstringOleDb
        {
            get
            {
                System.Web.UI.Page page = new System.Web.UI.Page();
                if (page.Session["v_connectionstringOleDb"] != null)
                {
                    String strTemp =
                        Decrypt(page.Session["v_connectionstringOleDb"].ToString(), "<chave-secreta>", true);
                    return strTemp;
                }
                return "";
            }
            set
            {
                System.Web.UI.Page page = new System.Web.UI.Page();
                page.Session["v_connectionstringOleDb"] = value;
            }
        }

        /// <summary>
        /// Starts at Int32.MinValue so an unassigned user code reaches the database as NULL through
        /// MinValueToNull.
        /// </summary>
        private int v_cd_usuario = Int32.MinValue;

        /// <summary>
        /// Same sentinel default as v_cd_usuario, exposed through CodigoEmpresaAdmin.
        /// </summary>
        private int cd_empresa_admin = Int32.MinValue;

        private int v_cd_temporario = -89303;

        /// <summary>
        /// Stored procedure name made available to derived classes; nothing in this class calls it.
        /// </summary>
        protected String c_pr_consulta_empresa_edi = "pr_consulta_empresa_edi";

        public clsBase()
        {
            v_cd_temporario = v_cd_temporario * 2 - v_cd_temporario;
        }

        /// <summary>
        /// Excluded from JSON serialization, so the user code never appears in serialized objects
        /// or request bodies.
        /// </summary>
        [JsonIgnore]
		public int CodigoUsuario
        {
            get
            {
                return v_cd_usuario;
            }
            set
            {
                v_cd_usuario = value;
            }
        }
        /// <summary>
        /// Serialized under the name CodigoEmpresaAdmin; an unset value goes out as the number
        /// Int32.MinValue, not as a missing property.
        /// </summary>
        [JsonProperty("CodigoEmpresaAdmin", NullValueHandling = NullValueHandling.Ignore)]
		public int CodigoEmpresaAdmin
        {
            get
            {
                return cd_empresa_admin;
            }
            set
            {
                cd_empresa_admin = value;
            }
        }

        #region Setar Min valor da propriedade para nulo
        /// <summary>Seta os Min Value da classe para Null
        /// </summary>
        /// <param name="valores">Array de SqlParameter</param>
        /// <returns>Um array de SqlParameter com os valores tratados</returns>
        protected static object[] MinValueToNull(SqlParameter[] valores)
        {
            // A null array is passed through as null instead of throwing.
            if (valores == null)
            {
                return null;
            }
            // Mutates each parameter's Value in place and returns the same array; SqlParameter[]
            // converts to object[] by array covariance, so callers get the very objects they
            // passed in.
            for (int i = 0; i < valores.Length; i++)
            {
                valores[i].Value = MinValueToNull(valores[i].Value);
            }
            return valores;
        }

        /// <summary>Seta os Min Value da classe para Null
        /// </summary>
        /// <param name="valores">Array de Objetos</param>
        /// <returns>Um array de Objetos com os valores tratados</returns>
        protected static object[] MinValueToNull(params object[] valores)
        {
            // Also replaces elements in the caller's own array. Example: new object[] { 5,
            // Int32.MinValue, "" } becomes { 5, DBNull.Value, DBNull.Value }.
            if (valores == null)
            {
                return null;
            }
            for (int i = 0; i < valores.Length; i++)
            {
                valores[i] = MinValueToNull(valores[i]);
            }
            return valores;
        }

        /// <summary>Seta o MinValue para Null
        /// </summary>
        /// <param name="valor">Valor a ser comparado
        /// </param>
        /// <returns>Se MinValue = null, caso contrario a propria variavel
        /// </returns>
        protected static object MinValueToNull(object valor)
        {
            bool v_bypasse = false;
            // A null reference stays null; only sentinel values are turned into DBNull.
            if (valor == null)
            {
                return null;
            }
            // Byte.MinValue is 0, so every zero byte goes to the database as NULL, which matches
            // CarregaDataRowByte returning 0 for a NULL column.
            if (valor is byte)
            {
                if ((byte)valor == Byte.MinValue)
                {
                    valor = DBNull.Value;
                }
                v_bypasse = true;
            }
            if (valor is int)
            {
                if ((int)valor == Int32.MinValue)
                {
                    valor = DBNull.Value;
                }
                v_bypasse = true;
            }
            if (valor is decimal)
            {
                if ((decimal)valor == decimal.MinValue)
                {
                    valor = DBNull.Value;
                }
                v_bypasse = true;
            }
            if (valor is DateTime)
            {
                if ((DateTime)valor == DateTime.MinValue)
                {
                    valor = DBNull.Value;
                }
                v_bypasse = true;
            }

            // An empty string is treated as missing and becomes DBNull, matching
            // CarregaDataRowString, which returns String.Empty for NULL.
            if (valor is string)
            {
                if ((String)valor == String.Empty)
                {
                    valor = DBNull.Value;
                }
                v_bypasse = true;
            }

            if (valor is Int16)
            {
                if ((Int16)valor == Int16.MinValue)
                {
                    valor = DBNull.Value;
                }
                v_bypasse = true;
            }

            if (valor is Double)
            {
                if ((Double)valor == Double.MinValue)
                {
                    valor = DBNull.Value;
                }
                v_bypasse = true;
            }

            // After the sentinel checks, valor may be DBNull.Value, which is not null but is not
            // an enum either, so it passes through unchanged.
            if (valor != null)
            {
                Type t = valor.GetType();
                // Enums are sent as their int value. Example: an enum member whose underlying
                // value is 3 is returned as the boxed int 3, not as the enum type.
                if(t.BaseType.ToString() == "System.Enum")
                {
                    valor = Convert.ToInt32(valor);
                }
            }

            return valor;
        }
        #endregion

        #region "Tratar DataSet"

        #region Carrega string do DataRow
        /// <summary>Carrega string do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// 
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static String CarregaDataRowString(DataRow dr, String coluna)
        {
            // Every CarregaDataRow reader follows the same pattern: a missing column throws, a
            // column whose DataType differs from the requested type throws unless the cell is
            // NULL, and a NULL cell returns the type's sentinel.
            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                // The type check needs an exact match: a column typed as anything other than
                // String, such as an int column, throws here unless that row's cell is DBNull.
                if (t != typeof(String) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // NULL yields String.Empty, which MinValueToNull turns back into DBNull on the
                    // way out.
                    string teste = string.Empty;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = dr[coluna].ToString();
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #region Carrega decimal do DataRow
        /// <summary>Carrega decimal do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static decimal CarregaDataRowDecimal(DataRow dr, String coluna)
        {
            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                if (t != typeof(decimal) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // Decimal.MinValue marks NULL here; it equals decimalValorInicial, so a NULL
                    // read and then written back stays NULL.
                    decimal teste = decimal.MinValue;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = Convert.ToDecimal(dr[coluna]);
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #region Carrega short do DataRow
        /// <summary>Carrega short do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static short CarregaDataRowShort(DataRow dr, String coluna)
        {
            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                if (t != typeof(short) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // Int16.MinValue marks NULL, and MinValueToNull checks the same value for
                    // Int16.
                    short teste = Int16.MinValue;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = Convert.ToInt16(dr[coluna]);
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #region Carrega double do DataRow
        /// <summary>Carrega double do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// 
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static double CarregaDataRowDouble(DataRow dr, String coluna)
        {

            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                if (t != typeof(double) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // Double.MinValue marks NULL, and MinValueToNull maps it back to DBNull.
                    double teste = Double.MinValue;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = Convert.ToDouble(dr[coluna]);
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #region Carrega dateTime do DataRow
        /// <summary>Carrega DateTime do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// 
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static DateTime CarregaDataRowDateTime(DataRow dr, String coluna)
        {
            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                if (t != typeof(DateTime) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // DateTime.MinValue marks NULL, and MinValueToNull maps it back to DBNull.
                    DateTime teste = DateTime.MinValue;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = Convert.ToDateTime(dr[coluna]);
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #region Carrega byte do DataRow
        /// <summary>Carrega byte do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// 
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static byte CarregaDataRowByte(DataRow dr, String coluna)
        {

            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                if (t != typeof(byte) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // NULL and a stored 0 both come back as 0, and MinValueToNull sends 0 as
                    // DBNull, so a real zero byte cannot be written back as zero.
                    byte teste = 0;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = Convert.ToByte(dr[coluna]);
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #region Carrega boolean do DataRow
        /// <summary>Carrega bool do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// 
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static bool CarregaDataRowBoolean(DataRow dr, String coluna)
        {

            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                if (t != typeof(bool) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // NULL comes back as false, and MinValueToNull has no bool case, so a NULL bit
                    // column read here is written back as false, not NULL.
                    bool teste = false;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = Convert.ToBoolean(dr[coluna]);
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #region Carrega int do DataRow
        /// <summary>Carrega int do DataRow (Tipo de dados na base)
        /// </summary>
        /// <param name="dr">Um data Row
        /// </param>
        /// <param name="coluna">Coluna da base
        /// 
        /// </param>
        /// <returns>Valor desejado
        /// </returns>
        public static int CarregaDataRowInt(DataRow dr, String coluna)
        {
            if (dr.Table.Columns.Contains(coluna))
            {
                Type t = dr.Table.Columns[coluna].DataType;
                if (t != typeof(int) && dr[coluna] != Convert.DBNull)
                {
                    throw new Exception("Tipo de dados invalido na coluna " + coluna + ".");
                }
                else
                {
                    // Int32.MinValue marks NULL, the same value as intValorInicial and the default
                    // of CodigoUsuario.
                    int teste = Int32.MinValue;
                    if (dr[coluna] != Convert.DBNull)
                    {
                        teste = Convert.ToInt32(dr[coluna]);
                    }
                    return teste;
                }
            }
            else
            {
                throw new Exception("A coluna " + coluna + " não foi encontrada!");
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Encrypts UTF-8 text with TripleDES in ECB mode with PKCS7 padding and returns Base64.
        /// PKCS7 always pads to a multiple of 8 bytes: a 5-byte input becomes 8 bytes (12 Base64
        /// chars), and an 8-byte input becomes 16 bytes (24 chars), because a full padding block is
        /// added.
        /// </summary>
        public static string Encrypt(string toEncrypt, string key, bool useHashing)
        {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);


            // With hashing, the MD5 of the key gives 16 bytes, a valid TripleDES key length for
            // any key string. Without it, the raw UTF-8 key must be 16 or 24 bytes, or assigning
            // tdes.Key throws CryptographicException.
            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }


            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)
            tdes.Mode = CipherMode.ECB;
            //padding mode (if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;


            // ECB uses no IV, so equal plaintexts with the same key always give the same Base64
            // text; Decrypt depends on this, since no IV is stored.
            ICryptoTransform cTransform = tdes.CreateEncryptor();
            //transform the specified region of bytes array to resultArray
            byte[] resultArray =
            cTransform.TransformFinalBlock(toEncryptArray, 0,
            toEncryptArray.Length);

            //Return the encrypted data into unreadable string format
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Exact inverse of Encrypt: the same key and the same useHashing flag must be used, or the
        /// padding check fails with CryptographicException. Input that is not valid Base64 throws
        /// FormatException before any key work.
        /// </summary>
        public static string Decrypt(string toDecrypt, string key, bool useHashing)
        {
            byte[] keyArray;
            // Despite its name, this array holds the ciphertext decoded from Base64.
            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);


            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            }


            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)

            tdes.Mode = CipherMode.ECB;
            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(
            toEncryptArray, 0, toEncryptArray.Length);
            //return the Clear decrypted TEXT
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Physical NFe path read straight from appSettings; unlike the connection strings it is
        /// not decrypted.
        /// </summary>
        protected string v_caminhoFisicaoNFe
        {
            get
            {
                return v_appSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString();
            }
        }
        


        /// <summary>
        /// Builds an XML string holding one dado_item element for each row whose column 5 equals
        /// "1". Columns are read by position (0, 4, 6), so the table's column order must match.
        /// </summary>
        private string gerarXml(DataTable tb)
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWritter = new XmlTextWriter(stringWriter);
            // No XML declaration is written; the document is just the root element "xml" with its
            // children.
            xmlWritter.WriteStartElement("xml");

            for (int i = 0; i < tb.Rows.Count; i++)
            {
                // Equals on the boxed cell compares by type and value, so only a string "1"
                // matches; an integer 1 in that column does not.
                if (tb.Rows[i][5].Equals("1")) // Somente com erro
                {
                    xmlWritter.WriteStartElement("dado_item");
                    clsUtil.EscreverAtributo(xmlWritter, "cd_item", tb.Rows[i][0]);
                    clsUtil.EscreverAtributo(xmlWritter, "ind_item", tb.Rows[i][4]);
                    clsUtil.EscreverAtributo(xmlWritter, "ds_unidade_medida", tb.Rows[i][6]);
                    xmlWritter.WriteEndElement();
                }
            }

            // Close flushes the writer into stringWriter and closes the open root element; reading
            // stringWriter earlier could return incomplete XML.
            xmlWritter.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Sends the filtered rows from gerarXml as the single parameter of
        /// pr_seleciona_fornecedor_item, using the session connection string, and returns the first
        /// result table.
        /// </summary>
        public DataTable Pesquisar(DataTable tb)
        {
            String c_xmlParam = gerarXml(tb);

            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_seleciona_fornecedor_item",
                                            MinValueToNull(new object[] { c_xmlParam })).Tables[0];
        }

        /// <summary>
        /// Returns ds_database_name from the first row of the first result set; when the procedure
        /// returns no rows, Rows[0] throws. Int32.MinValue as codigoEmpresa is sent as NULL.
        /// </summary>
        public String RetornaDataBaseName(int codigoEmpresa)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_retorna_database_name",
                                            MinValueToNull(new object[] { codigoEmpresa })).Tables[0].Rows[0]["ds_database_name"].ToString();
        }

        /// <summary>
        /// Concatenates each UTF-16 code unit as lowercase hex without padding or separators.
        /// Example: "AB" gives "4142", and "\n" gives "a".
        /// </summary>
        public static string StringToHex(string s)
        {
            String result = "";
            char c;
            for (int i = 0; i < s.Length; i++)
            {
                c = s[i];
                // Values below 0x10 give a single hex digit, so the output length is not always
                // twice the input length.
                result = result + ((int)c).ToString("x");
            }

            return result;
        }

        /// <summary>
        /// Returns the QR query URL as webService + "?p=" + chave + "|3|" + ambiente. Example:
        /// webService "W", chave "K", ambiente 2 gives "W?p=K|3|2".
        /// </summary>
        public static string GeraQRCodeNFCe(string webService, string chave, int ambiente, string dtEmissao, string totalNF, string icms, string digVal, string token, string csc, string nr_cpf_consumidor)
        {
            string strQR = "";
            strQR = "p=" + chave;
            strQR += "|3"; //versão
            strQR += "|" + ambiente;
            byte[] hashResult = (new SHA1Managed()).ComputeHash(Encoding.UTF8.GetBytes(strQR.Replace("p=", "") + csc));
            BitConverter.ToString(hashResult).Replace("-", "");

            // The query separator is added here, after the p= payload has been assembled.
            strQR = webService + "?" + strQR;
            return strQR;
        }

        /// <summary>
        /// Replaces Portuguese accented letters with plain ASCII letters, drops tabs and line
        /// breaks, normalizes accent marks and ordinals, and XML-escapes ampersands. DevolveUF
        /// relies on this to match state names without accents.
        /// </summary>
        public static string RetiraEspeciais(string Campo)
        {
            string RetString = Campo;
            RetString = RetString.Replace("ç", "c").Replace("Ç", "C");
            RetString = RetString.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            RetString = RetString.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            RetString = RetString.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            RetString = RetString.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            RetString = RetString.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");


            // Removes control whitespace entirely instead of replacing it with spaces, so "a\nb"
            // becomes "ab".
            RetString = RetString.Replace("\t", "").Replace("\r", "").Replace("\n", "");

            // The double acute accent is replaced before the single one; in the other order "´´"
            // would already be "''" and this line would never match.
            RetString = RetString.Replace("´´", "''");
            RetString = RetString.Replace("´", "'");
            RetString = RetString.Replace("ª", "a");
            RetString = RetString.Replace("º", "o");
            RetString = RetString.Replace("°", "o");
            RetString = RetString.Replace("§", "Paragrafo");

            // Tratar caracteres especiais.
            RetString = RetString.Replace("&amp;amp;", "&amp;");
            // Escapes every bare ampersand. Example: "a & b" becomes "a &amp; b".
            RetString = RetString.Replace("&", "&amp;");
            // Undoes double escaping of text that was already escaped: "&amp;" became "&amp;amp;"
            // on the line above and is back to "&amp;" here.
            RetString = RetString.Replace("&amp;amp;", "&amp;");
            // Collapses adjacent escaped ampersands: "&&" becomes "&amp;&amp;" above and then a
            // single "&amp;".
            RetString = RetString.Replace("&amp;&amp;", "&amp;");

            RetString = RetString.Replace("ß", "sz");

            return RetString;
        }


        /// <summary>
        /// JSON request body for the login token calls; its public fields are serialized with the
        /// names userId, ip and token, and the unset ones are sent as null.
        /// </summary>
        private struct TokenStruct
        {
           public int? userId;
            public string ip;
            public string token;
            public TokenStruct(String ip, String token,int? id)
            {
                this.userId = id;
                this.ip = ip;
                this.token = token;
            }
        }

        
        #region MyRegion
        /// <summary>
        /// Posts the user id and client ip to the auth login endpoint and wraps the deserialized
        /// clsValidacao with the HTTP status code.
        /// </summary>
        public static clsRequestResponse<clsValidacao> GenerateLoginToken(int userid, string ip)
        {
            // Picks the production host when the configured application path, in upper case,
            // contains the production host name, and the homologation host otherwise.
            string url = (Ipadraopagina.webConfigApplicationPath.ToUpper().Contains("WWW.PORTAL.EXAMPLE") ? @"https://www.portal.example" : @"https://homologacao.portal.example") + @"/validacao/api/auth/login";
            
            string method = "POST";
            
            var body = new TokenStruct(ip, null, userid);

            return SendHttpRequest<clsValidacao>(url, method, body);
        }

        /// <summary>
        /// Posts only the token, with ip and userId null, to the validate endpoint on the same host
        /// chosen as in GenerateLoginToken.
        /// </summary>
        public static clsRequestResponse<clsValidacao> ValidateLoginToken(string token)
        {
            string url = (Ipadraopagina.webConfigApplicationPath.ToUpper().Contains("WWW.PORTAL.EXAMPLE") ? @"https://www.portal.example/validacao" : @"https://homologacao.portal.example/validacao") + @"/api/auth/validate";
            
            string method = "POST";
            
            var body = new TokenStruct(null, token, null);

            return SendHttpRequest<clsValidacao>(url, method, body);
        }

        /// <summary>
        /// Reads the whole body as text, deserializes it into T and closes the response, so the
        /// response cannot be read again afterwards. A null response throws NullReferenceException.
        /// </summary>
        protected static T ReadResponse<T>(HttpWebResponse response)
        {
            string value = null;
            using (var sr = new StreamReader(response.GetResponseStream()))
            {
                value = sr.ReadToEnd();
            }
            var result = JsonConvert.DeserializeObject<T>(value);
            // Closing here releases the connection for the callers of SendHttpRequest<T>; the
            // non-generic overloads leave closing to their callers.
            response.Close();
            return result;
        }

        /// <summary>
        /// Returns the response for every status code: GetResponse throws WebException for 4xx and
        /// 5xx, and the catch returns the attached response. It can return null when the failure
        /// has no response, such as a name-resolution error.
        /// </summary>
        protected static HttpWebResponse SendHttpRequest(string url, string method, object body, string token)
        {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            jsonSettings.Formatting = Newtonsoft.Json.Formatting.Indented;
            jsonSettings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
            // Escaping non-ASCII characters keeps the JSON pure ASCII, so the Encoding.Default
            // bytes below are the same as UTF-8 on any server code page.
            jsonSettings.StringEscapeHandling = StringEscapeHandling.EscapeNonAscii;
            try
            {
                HttpWebRequest httpReq = WebRequest.Create(url) as HttpWebRequest;
                httpReq.Method = method;

                // The token is sent verbatim as the Authorization header, so callers must include
                // any scheme prefix themselves.
                if (token != null)
                {
                    httpReq.Headers.Add(@"Authorization", token);
                }

                if (body != null)
                {
                    httpReq.ContentType = "application/json";
                    using (var stream = httpReq.GetRequestStream())
                    {
                        string json_body = JsonConvert.SerializeObject(body, jsonSettings);
                        // Encoding.Default is the system code page; with EscapeNonAscii set above,
                        // no character outside ASCII reaches it.
                        var arrayBody = Encoding.Default.GetBytes(json_body);
                        stream.Write(arrayBody, 0, arrayBody.Length);
                    }
                }
                // The caller owns this response and must close it.
                return httpReq.GetResponse() as HttpWebResponse;

            }
            catch (WebException ex)
            {
                // Only WebException is caught; exceptions from serialization or from
                // WebRequest.Create propagate.
                return (HttpWebResponse)ex.Response;
            }
        }

        protected static HttpWebResponse SendHttpRequest(string url, string method)
        {
            return SendHttpRequest(url, method, null, null);
        }

        protected static HttpWebResponse SendHttpRequest(string url, string method, object body)
        {
            return SendHttpRequest(url, method, body, null);
        }

        /// <summary>
        /// Unlike the overloads above, it serializes with default settings, so non-ASCII characters
        /// are encoded by Encoding.Default, and it reads and closes the response through
        /// ReadResponse.
        /// </summary>
        protected static clsRequestResponse<T> SendHttpRequest<T>(string url, string method, object body)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest httpReq = WebRequest.Create(url) as HttpWebRequest;
                httpReq.Method = method;

                if (body != null)
                {
                    String json_body = JsonConvert.SerializeObject(body);
                    var arrayBody = Encoding.Default.GetBytes(json_body);
                    httpReq.ContentType = "application/json";
                    // The body length is set before GetRequestStream, so the request is sent with
                    // a fixed Content-Length matching these bytes.
                    httpReq.ContentLength = arrayBody.Length;
                    using (var stream = httpReq.GetRequestStream())
                    {
                        stream.Write(arrayBody, 0, arrayBody.Length);
                    }
                }
                response = httpReq.GetResponse() as HttpWebResponse;

            }
            catch (WebException ex)
            {
                // A WebException without a response leaves response null, and the object
                // initializer then throws NullReferenceException on StatusCode.
                response = (HttpWebResponse)ex.Response;
            }

            // The status code is read before ReadResponse, which closes the response.
            return new clsRequestResponse<T>()
            { ResponseCode = response.StatusCode, DeserializedClass = ReadResponse<T>(response) };
        }
        #endregion




        /// <summary>
        /// Delegates with a null token, so no Authorization header is added.
        /// </summary>
        public HttpWebResponse httpUploadFile(string url, string method, string file, string contentType)
        {
            return httpUploadFile(url, method, file, contentType, null);
        }

        /// <summary>
        /// Posts one multipart form field "scene" = "normal" followed by the file under field name
        /// and filename "image". Each part is preceded by CRLF, "--" and the boundary, and the body
        /// ends with the closing boundary. Only WebException is caught; a missing file throws
        /// FileNotFoundException to the caller.
        /// </summary>
        public HttpWebResponse httpUploadFile(string url, string method, string file, string contentType, string token)
        {
            // Create a time stamp to use as the boundary for the form-data
            String boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");

            // Convert the boundary string to a byte array
            // the boundary must have these characters before it \r\n--
            byte[] bB = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");


            // Create a name value pairs collection 
            // These name value pairs are form elements that we wish to POST with the form data

            NameValueCollection nameValues = new NameValueCollection();
            // The only plain form field sent; the loop below writes one part for each key in this
            // collection.
            nameValues.Add("scene", "normal");

            // Used both as the form field name and as the filename reported in the part header, so
            // the server never sees the real file name.
            string nameFile = "image";
            try
            {
                // Create an HttpWebRequest for the specified URL
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                if (token != null)
                {
                    httpWebRequest.Headers.Add(@"Authorization", token);
                }

                // Set the content type of the request to multipart/form-data
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                // The request method is fixed to POST here.
                httpWebRequest.Method = "POST";
                httpWebRequest.KeepAlive = true;

                // Get an stream object to the request
                using (Stream formStream = httpWebRequest.GetRequestStream())
                {
                    // Format for the key value pair entries we are wishing to pass as form content
                    // 2 parameters passed; key and value
                    const string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";

                    // Loop through each name value entry in our collection
                    foreach (string key in nameValues.Keys)
                    {
                        // Write the boundary to the form stream
                        formStream.Write(bB, 0, bB.Length);

                        // Copy the header data structure to a string 
                        // With the name and the value passed as arguments for the formats {0}{1}
                        string formitem = string.Format(format, key, nameValues[key]);
                        // Encode the string to UTF8
                        byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                        // Write the header to the form stream
                        formStream.Write(formitembytes, 0, formitembytes.Length);
                    }


                    // write the file bytes to the stream
                    // but first we need to write the file header information in string format
                    // with name and filename as arguments
                    // we need this header structure becasue we are doing a multipart/form request
                    formStream.Write(bB, 0, bB.Length);
                    string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                    string templateBody = string.Format(headerTemplate, nameFile, nameFile, contentType);
                    byte[] storefileheaderbytes = System.Text.Encoding.UTF8.GetBytes(templateBody);
                    formStream.Write(storefileheaderbytes, 0, storefileheaderbytes.Length);

                    // Open up our file stream on disk for writing to the form stream            
                    FileStream picStream = new FileStream(file, FileMode.Open, FileAccess.Read);

                    // Write the file structure out in 4096b chunks (ChunkBuffer)
                    byte[] chunkTempBuffer = new byte[4096];
                    int byteStreamer = 0;

                    // Copies the file in chunks of up to 4096 bytes; Read returns 0 only at end of
                    // file, and just byteStreamer bytes of each chunk are written.
                    while ((byteStreamer = picStream.Read(chunkTempBuffer, 0, chunkTempBuffer.Length)) != 0)
                    {
                        formStream.Write(chunkTempBuffer, 0, byteStreamer);
                    }

                    // Close the file stream to prevent memory leaks
                    picStream.Close();

                    // Write a trailing boundary in byte format out to the form stream
                    byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                    // The closing boundary ends with "--", which marks the end of the multipart
                    // body.
                    formStream.Write(trailer, 0, trailer.Length);

                } // end of our stream object to our http request

                // return our response as an http response status
                return httpWebRequest.GetResponse() as HttpWebResponse;
            }
            catch (WebException ex)
            {
                return ex.Response as HttpWebResponse;
            }

        }  // end of our function


        /// <summary>
        /// Builds a multipart body from formParameters plus one file part. The file is required: if
        /// filePath is empty or does not exist, FileNotFoundException is thrown after the form
        /// fields are written, and no request is sent. Only the final GetResponse is guarded
        /// against WebException.
        /// </summary>
        public HttpWebResponse SendMultipartHttpRequest(string url, string method, NameValueCollection formParameters, string filePath, string fileFieldName)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = method;
            httpWebRequest.KeepAlive = true;

            // Create boundary
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            // Set multipart/form-data
            string contentType = "multipart/form-data; boundary=" + boundary;
            httpWebRequest.ContentType = contentType;

            // Write Stream
            using (Stream stream = httpWebRequest.GetRequestStream())
            {
                // Write form value
                if (formParameters != null)
                {
                    // Each field part is terminated by its own CRLF, so the next boundary line
                    // starts on a fresh line.
                    foreach (string key in formParameters.AllKeys)
                    {
                        string _fileds = formParameters[key];
                        string formData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, key, _fileds);
                        byte[] formDataBytes = Encoding.UTF8.GetBytes(formData);
                        stream.Write(formDataBytes, 0, formDataBytes.Length);
                    }
                }
                // Write File
                if (!string.IsNullOrEmpty(filePath) && System.IO.File.Exists(filePath))
                {
                    // The file part always declares application/octet-stream and uses only the
                    // file name, without directories, as the filename.
                    string fileHeader = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, fileFieldName, Path.GetFileName(filePath));
                    byte[] fileHeaderBytes = System.Text.Encoding.UTF8.GetBytes(fileHeader);
                    stream.Write(fileHeaderBytes, 0, fileHeaderBytes.Length);

                    // Write File Stream
                    using (FileStream localFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[4096];
                        int bytesRead;
                        while ((bytesRead = localFileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            stream.Write(buffer, 0, bytesRead);
                        }
                    }

                    // Write over
                    byte[] endHeaderBytes = Encoding.UTF8.GetBytes("\r\n");
                    // The CRLF after the file bytes separates them from the closing boundary line
                    // written below.
                    stream.Write(endHeaderBytes, 0, endHeaderBytes.Length);

                }
                else
                {
                    // The exception leaves the using block, which disposes the request stream;
                    // GetResponse is never called.
                    throw new FileNotFoundException($"Arquivo não encontrado ou caminho inválido: {filePath}");
                }

                // Write end
                string footer = string.Format("--{0}--\r\n", boundary);
                // Closing boundary "--" + boundary + "--" ends the body; it is written whether
                // formParameters is null or not.
                byte[] footerBytes = Encoding.UTF8.GetBytes(footer);
                stream.Write(footerBytes, 0, footerBytes.Length);
            }

            // Get response
            HttpWebResponse httpWebResponse = null;
            try
            {
                // Error status codes arrive as WebException; the catch returns the attached
                // response, which is null when no response was received.
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                return httpWebResponse;
            }
            catch (WebException ex)
            {
                return (HttpWebResponse)ex.Response;
            }
        }

        /// <summary>
        /// Returns the forwarded-for header when it is present, otherwise the direct remote
        /// address. A header holding a proxy chain is returned as the whole comma-separated list.
        /// It needs a current HttpContext.
        /// </summary>
        public static string GetIp()
        {
            string ip = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

            if (String.IsNullOrEmpty(ip))
            {
                ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            }
            return ip;
        }

        /// <summary>
        /// Maps a Brazilian state name to its two-letter code. Matching is case and accent
        /// insensitive: "São Paulo" becomes "SÃO PAULO" and then "SAO PAULO", which gives "SP". A
        /// null name throws NullReferenceException.
        /// </summary>
        static public string DevolveUF(string nomeEstado)
        {
            // Upper-casing happens before RetiraEspeciais, which also handles upper-case accented
            // letters, so the case labels only need plain upper-case ASCII.
            switch (RetiraEspeciais(nomeEstado.ToUpper()))
            {
                case "ESPIRITO SANTO": return "ES";
                case "PARANA": return "PR";
                case "DISTRITO FEDERAL": return "DF";
                case "TOCANTINS": return "TO";
                case "RIO DE JANEIRO": return "RJ";
                case "SERGIPE": return "SE";
                case "PARAIBA": return "PB";
                case "EXTERIOR": return "EX";
                case "MATO GROSSO": return "MT";
                case "RIO GRANDE DO SUL": return "RS";
                case "AMAPA": return "AP";
                case "SANTA CATARINA": return "SC";
                case "PERNAMBUCO": return "PE";
                case "AMAZONAS": return "AM";
                case "CEARA": return "CE";
                case "SAO PAULO": return "SP";
                case "BAHIA": return "BA";
                case "RIO GRANDE DO NORTE": return "RN";
                case "MINAS GERAIS": return "MG";
                case "MATO GROSSO DO SUL": return "MS";
                case "ACRE": return "AC";
                case "PIAUI": return "PI";
                case "RONDONIA": return "RO";
                case "PARA": return "PA";
                case "ALAGOAS": return "AL";
                case "RORAIMA": return "RR";
                case "GOIAS": return "GO";
                case "MARANHAO": return "MA";
                // Any name that does not match, including a misspelling, an abbreviation or extra
                // spaces, silently yields "SP".
                default: return "SP";
            }
        }

        /// <summary>
        /// Shared reader for appSettings, used by the NFe and admin connection strings and by the
        /// NFe path property.
        /// </summary>
        static private System.Configuration.AppSettingsReader v_appSettings = new AppSettingsReader();
        /// <summary>
        /// Calls pr_empresa_admin_matriz_filial_seleciona with the given admin company code on the
        /// session connection string and returns the first result table; Int32.MinValue is sent as
        /// NULL.
        /// </summary>
        public DataTable PesquisarEmpresas(int codigoEmpresaAdmin)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_empresa_admin_matriz_filial_seleciona", MinValueToNull(new object[] { codigoEmpresaAdmin })).Tables[0];
        }

    }
}
