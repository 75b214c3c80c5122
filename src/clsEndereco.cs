/*
 * Holds one address with its linked people and moves it between the object and the address stored
 * procedures. Inserir and Alterar turn the object, people included, into an XML document through
 * GeraXMLEndereco and GeraXML, and send it with the current user's code. Excluir and Selecionar
 * send only the address code. The Carregar overloads and CarregarApp fill the fields from the
 * first row of a result table, and the Pesquisar methods return raw tables from the selection
 * procedures. Integer fields use Int32.MinValue for "no value", and every parameter set passes
 * through MinValueToNull before it reaches SqlHelper.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using lormero.Paginas;

namespace lormero.Negocio
{
    public class clsEndereco: clsBase, IclsEndereco
    {
        #region Constantes
        /// <summary>
        /// Stored procedure names. The selection procedure is shared by Selecionar, Carregar and
        /// three of the Pesquisar methods, which tell their searches apart only by which of its
        /// three positional values is non-null: address first, client or logged person second,
        /// supplier third.
        /// </summary>
        protected const string c_pr_inclui = "pr_endereco_inclui";
        protected const string c_pr_altera = "pr_endereco_altera";
        protected const string c_pr_exclui = "pr_endereco_exclui";
        protected const string c_pr_seleciona = "pr_endereco_seleciona";
        protected const string c_pr_seleciona_endereco_cobranca = "pr_endereco_cobranca_seleciona";
        /// <summary>
        /// Called with one, two or three values depending on the method: the UF code alone; the UF
        /// code and the municipality name; or a municipality code in third place with the first two
        /// left null.
        /// </summary>
        protected const string c_pr_municipio_seleciona = "pr_municipio_seleciona";
        protected const string c_pr_fornecedor_seleciona_paginado = "pr_fornecedor_seleciona_paginada";
        protected const string c_pr_municipioIbge_seleciona = "pr_municipioIbge_seleciona";
        #endregion
        
        #region Construtor
        /// <summary>
        /// Integer fields start at Int32.MinValue, the same no-value marker the load methods use
        /// for null columns, while v_cd_aplicativo is left at 0. The people list starts empty so
        /// Carregar and CarregarApp can append to it directly.
        /// </summary>
        public clsEndereco()
        {
            v_cd_endereco = Int32.MinValue;
            v_cd_tipo_endereco = Int32.MinValue;
            v_ds_tipo_endereco = string.Empty;
            v_ds_endereco = string.Empty;
            v_ds_endereco_completo = string.Empty;
            v_ds_numero = string.Empty;
            v_ds_complemento = string.Empty;
            v_ds_cep = string.Empty;
            v_ds_bairro = string.Empty;
            v_ds_cidade = string.Empty;
            v_ds_uf = string.Empty;
            v_arr_pessoa = new ArrayList();
            v_cd_municipio = Int32.MinValue;
        }
        #endregion

        #region Atributos
        private int v_cd_endereco;
        private int v_cd_tipo_endereco;
        private string v_ds_tipo_endereco;
        private string v_ds_endereco;
        private string v_ds_endereco_completo;
        private string v_ds_numero;
        private string v_ds_complemento;
        private string v_ds_cep;
        private string v_ds_bairro;
        private string v_ds_cidade;
        private string v_ds_uf;
        private int v_cd_municipio;
        /// <summary>
        /// clsPessoa objects linked to this address. The load methods append to this list and
        /// GeraXML writes it out as children of the address element.
        /// </summary>
        private ArrayList v_arr_pessoa;
        private int v_cd_aplicativo;
        #endregion

        #region Propriedades
        public int CodigoMunicipio
        {
            get
            {
                return v_cd_municipio;
            }
            set
            {
                v_cd_municipio = value;
            }
        }

        public int CdAplicativo
        {
            get
            {
                return v_cd_aplicativo;
            }
            set
            {
                v_cd_aplicativo = value;
            }
        }

        public Int32 Codigo
        {
            get
            {
                return v_cd_endereco;
            }
            set
            {
                v_cd_endereco = value;
            }
        }

        public Int32 TipoEndereco
        {
            get
            {
                return v_cd_tipo_endereco;
            }
            set
            {
                v_cd_tipo_endereco = value;
            }
        }

        public string DescricaoTipoEndereco
        {
            get
            {
                return v_ds_tipo_endereco;
            }
            set
            {
                v_ds_tipo_endereco = value;
            }
        }

        public string Endereco
        {
            get
            {
                return v_ds_endereco;
            }
            set
            {
                v_ds_endereco = value;
            }
        }

        public string EnderecoCompleto
        {
            get
            {
                return v_ds_endereco_completo;
            }
            set
            {
                v_ds_endereco_completo = value;
            }
        }

        public string Numero
        {
            get
            {
                return v_ds_numero;
            }
            set
            {
                v_ds_numero = value;
            }
        }

        public string Complemento
        {
            get
            {
                return v_ds_complemento;
            }
            set
            {
                v_ds_complemento = value;
            }
        }

        public string CEP
        {
            get
            {
                return v_ds_cep;
            }
            set
            {
                v_ds_cep = value;
            }
        }

        public string Bairro
        {
            get
            {
                return v_ds_bairro;
            }
            set
            {
                v_ds_bairro = value;
            }
        }

        public string Cidade
        {
            get
            {
                return v_ds_cidade;
            }
            set
            {
                v_ds_cidade = value;
            }
        }

        public string UF
        {
            get
            {
                return v_ds_uf;
            }
            set
            {
                v_ds_uf = value;
            }
        }

        /// <summary>
        /// Setting this replaces the list that the load methods append to and that GeraXML reads.
        /// </summary>
        public ArrayList Pessoas
        {
            get
            {
                return v_arr_pessoa;
            }
            set
            {
                v_arr_pessoa = value;
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Sends the address as XML shaped &lt;xml&gt;&lt;endereco .../&gt;&lt;/xml&gt;, together
        /// with the creating user's code. Returns the cd_endereco_retorno column of the first row
        /// of the first table. A null result, a result with no tables, or a first table with no
        /// rows each give -1.
        /// </summary>
        public int  Inserir()
        {
            SqlParameter[] parametros = new SqlParameter[2];

            //Gera o xml de endereço

            parametros[0] = new SqlParameter("@xml_endereco", SqlDbType.NText);

            StringWriter sw = new StringWriter();

            XmlWriter writer = new XmlTextWriter(sw);
                
            // The <xml> root wraps the single <endereco> element written by GeraXMLEndereco, the
            // same layout that Alterar sends.
            writer.WriteStartElement("xml");            

            GeraXMLEndereco(writer, this);
            
            writer.WriteEndElement();

            // Closing finishes the writer's output before the text is read. A StringWriter still
            // returns its content after it has been closed.
            writer.Close();

            parametros[0].Value = sw.ToString();            

            //Insere o código do usuário
            parametros[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parametros[1].Value = this.CodigoUsuario;

            MinValueToNull(parametros);

            DataSet dsRetorno =  SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parametros);

            if (dsRetorno != null)
            {
                if (dsRetorno.Tables.Count > 0)
                {
                    if (dsRetorno.Tables[0].Rows.Count > 0)
                    {
                        return Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["cd_endereco_retorno"]);
                    }
                    return -1;
                }
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Deletes by the current Codigo only, so the code must be set or loaded before this call.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] parametros = new SqlParameter[1];

            parametros[0] = new SqlParameter("@cd_endereco", SqlDbType.Int);
            parametros[0].Value = v_cd_endereco;

            MinValueToNull(parametros);

            SqlHelper.ExecuteNonQuery(v_connectionstring, System.Data.CommandType.StoredProcedure, c_pr_exclui, parametros);
        }

        /// <summary>
        /// Builds the same XML as Inserir, so the cd_endereco attribute inside it is what
        /// identifies the row to change. The user code goes in as the changing user, and nothing is
        /// read back.
        /// </summary>
        public void Alterar()
        {            
            SqlParameter[] parametros = new SqlParameter[2];
            
            //Gera o xml de endereço

            parametros[0] = new SqlParameter("@xml_endereco", SqlDbType.NText);

            StringWriter sw = new StringWriter();

            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");

            GeraXMLEndereco(writer, this);

            writer.WriteEndElement();

            writer.Close();

            parametros[0].Value = sw.ToString();
                                  
            //Insere o código do usuário
            parametros[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parametros[1].Value = this.CodigoUsuario;

            MinValueToNull(parametros);
          
            SqlHelper.ExecuteNonQuery(v_connectionstring, System.Data.CommandType.StoredProcedure, c_pr_altera, parametros);
        }

        /// <summary>
        /// Queries by this object's code alone, with the second and third positional values null.
        /// Returns the whole DataSet without copying anything into the fields.
        /// </summary>
        public DataSet Selecionar()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { v_cd_endereco, null, null }));
        }

        /// <summary>
        /// Writes an &lt;enderecos&gt; element with one &lt;endereco&gt; child per item, numbered
        /// by nr_seq from 1; three addresses get 1, 2 and 3. Each item must be a clsEndereco or the
        /// cast throws. An empty list gives an empty &lt;enderecos&gt; element.
        /// </summary>
        public static void GeraXMLEndereco(XmlWriter writer, ArrayList v_arr_endereco)
        {
            writer.WriteStartElement("enderecos");
            
            for (int i = 0; i <= v_arr_endereco.Count - 1; i++)
            {
                writer.WriteStartElement("endereco");                

                clsUtil.EscreverAtributo(writer, "nr_seq", i+1);

                GeraXML(writer, (clsEndereco)v_arr_endereco[i]);

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Wraps one address in its own &lt;endereco&gt; element. Inserir and Alterar place this
        /// inside their &lt;xml&gt; root.
        /// </summary>
        public static void GeraXMLEndereco(XmlWriter writer, clsEndereco v_cls_endereco)
        {
            writer.WriteStartElement("endereco");

            GeraXML(writer, v_cls_endereco);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes attributes onto the element the caller has just opened, so it must run before any
        /// child content is written there. The people go last because they are written as child
        /// elements, and no attribute can follow a child.
        /// </summary>
        private static void GeraXML(XmlWriter writer, clsEndereco v_cls_endereco)
        {
            clsUtil.EscreverAtributo(writer, "cd_endereco", v_cls_endereco.Codigo);
            clsUtil.EscreverAtributo(writer, "cd_tipo_endereco", v_cls_endereco.TipoEndereco);
            clsUtil.EscreverAtributo(writer, "ds_endereco", v_cls_endereco.Endereco);
            clsUtil.EscreverAtributo(writer, "nr_numero", v_cls_endereco.Numero);
            clsUtil.EscreverAtributo(writer, "ds_complemento", v_cls_endereco.Complemento);
            clsUtil.EscreverAtributo(writer, "ds_bairro", v_cls_endereco.Bairro);
            clsUtil.EscreverAtributo(writer, "nr_cep", v_cls_endereco.CEP);
            clsUtil.EscreverAtributo(writer, "ds_cidade", v_cls_endereco.Cidade);
            clsUtil.EscreverAtributo(writer, "ds_uf", v_cls_endereco.UF);
            clsPessoa.GeraXMLPessoa(writer, v_cls_endereco.Pessoas);
        }
        
        /// <summary>
        /// Loads the address through the shared selection procedure. The address code goes first;
        /// the second value is -1 when the session entry fgEnderecoExcluso is the string 1,
        /// otherwise Int32.MinValue. Reads the first row of table 0, so an empty result throws.
        /// Then loads one clsPessoa per row of table 1, each with its own query.
        /// </summary>
        public void Carregar(int codigoEndereco)
        {
            int codigoPessoaLogada = Int32.MinValue;
            IPadraoPaginaCadastro pagina = new IPadraoPaginaCadastro();

            // The null check comes first so that a missing session entry never has ToString called
            // on null.
            if (pagina.Session["fgEnderecoExcluso"] != null && pagina.Session["fgEnderecoExcluso"].ToString().Equals(("1")))
            {
                codigoPessoaLogada = -1;
            }
            
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoEndereco, codigoPessoaLogada, null }));

            v_cd_endereco = codigoEndereco;
            v_ds_endereco = ds.Tables[0].Rows[0]["ds_endereco"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString();
            v_cd_tipo_endereco = ds.Tables[0].Rows[0]["cd_tipo_endereco"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo_endereco"]);
            v_ds_tipo_endereco = ds.Tables[0].Rows[0]["ds_tipo_endereco"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_tipo_endereco"].ToString();
            v_ds_numero = ds.Tables[0].Rows[0]["nr_numero"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_numero"].ToString();
            v_ds_complemento = ds.Tables[0].Rows[0]["ds_complemento"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_complemento"].ToString();
            v_ds_cep = ds.Tables[0].Rows[0]["nr_cep"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_cep"].ToString();
            v_ds_cidade = ds.Tables[0].Rows[0]["ds_cidade"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_cidade"].ToString();
            v_ds_uf = ds.Tables[0].Rows[0]["ds_uf"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_uf"].ToString();
            v_ds_bairro = ds.Tables[0].Rows[0]["ds_bairro"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_bairro"].ToString();
            // cd_municipio and ds_endereco_completo are read only when the result has those
            // columns; otherwise these fields keep their previous values.
            if (ds.Tables[0].Columns.Contains("cd_municipio"))
            {
                v_cd_municipio = ds.Tables[0].Rows[0]["cd_municipio"] == Convert.DBNull ? Int32.MinValue : Int32.Parse(ds.Tables[0].Rows[0]["cd_municipio"].ToString());
            }
            if (ds.Tables[0].Columns.Contains("ds_endereco_completo"))
            {
                // No DBNull check is needed here, because a null column converts to an empty
                // string through DBNull.ToString.
                v_ds_endereco_completo = ds.Tables[0].Rows[0]["ds_endereco_completo"].ToString();
            }

            //Carrega o array de pessoas

            foreach (DataRow row in ds.Tables[1].Rows)
            {
                clsPessoa v_cls_pessoa = new clsPessoa();

                // People are appended without clearing the list, so a second Carregar on the same
                // object keeps the people from the first.
                v_cls_pessoa.Carregar(Convert.ToInt32(row["cd_pessoa"]));

                v_arr_pessoa.Add(v_cls_pessoa);                
            }

            ds.Dispose();
        }

        /// <summary>
        /// Loads a bank's address from pr_banco_endereco_seleciona using the address and bank
        /// codes. Unlike the one-argument overload, it reads no people and no ds_endereco_completo.
        /// Like that overload, it throws when table 0 has no rows.
        /// </summary>
        public void Carregar(int codigoEndereco, int codigoBanco)
        {
            IPadraoPaginaCadastro pagina = new IPadraoPaginaCadastro();
            
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, "pr_banco_endereco_seleciona ", MinValueToNull(new object[] { codigoEndereco, codigoBanco }));

            v_cd_endereco = codigoEndereco;
            v_ds_endereco = ds.Tables[0].Rows[0]["ds_endereco"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString();
            v_cd_tipo_endereco = ds.Tables[0].Rows[0]["cd_tipo_endereco"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo_endereco"]);
            v_ds_tipo_endereco = ds.Tables[0].Rows[0]["ds_tipo_endereco"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_tipo_endereco"].ToString();
            v_ds_numero = ds.Tables[0].Rows[0]["nr_numero"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_numero"].ToString();
            v_ds_complemento = ds.Tables[0].Rows[0]["ds_complemento"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_complemento"].ToString();
            v_ds_cep = ds.Tables[0].Rows[0]["nr_cep"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_cep"].ToString();
            v_ds_cidade = ds.Tables[0].Rows[0]["ds_cidade"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_cidade"].ToString();
            v_ds_uf = ds.Tables[0].Rows[0]["ds_uf"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_uf"].ToString();
            v_ds_bairro = ds.Tables[0].Rows[0]["ds_bairro"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_bairro"].ToString();
            if (ds.Tables[0].Columns.Contains("cd_municipio"))
            {
                v_cd_municipio = ds.Tables[0].Rows[0]["cd_municipio"] == Convert.DBNull ? Int32.MinValue : Int32.Parse(ds.Tables[0].Rows[0]["cd_municipio"].ToString());
            }

            ds.Dispose();
        }

        /// <summary>
        /// Runs the same bank address query as the two-argument Carregar but returns the raw
        /// DataSet.
        /// </summary>
        public DataSet RetornaEndereco(int codigoEndereco, int codigoBanco)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_banco_endereco_seleciona ", MinValueToNull(new object[] { codigoEndereco, codigoBanco }));
        }

        /// <summary>
        /// Fills the address from a DataSet the caller has already loaded: the address is the first
        /// row of table 1 and its people come from table 2. No query runs here, and cd_endereco is
        /// read without a DBNull check.
        /// </summary>
        public void CarregarApp(DataSet dsCliente)
        {
            v_cd_endereco = Convert.ToInt32(dsCliente.Tables[1].Rows[0]["cd_endereco"]);
            v_ds_endereco = dsCliente.Tables[1].Rows[0]["ds_endereco"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_endereco"].ToString();
            v_cd_tipo_endereco = dsCliente.Tables[1].Rows[0]["cd_tipo_endereco"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsCliente.Tables[1].Rows[0]["cd_tipo_endereco"]);
            v_ds_tipo_endereco = dsCliente.Tables[1].Rows[0]["ds_tipo_endereco"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_tipo_endereco"].ToString();
            v_ds_numero = dsCliente.Tables[1].Rows[0]["nr_numero"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["nr_numero"].ToString();
            v_ds_complemento = dsCliente.Tables[1].Rows[0]["ds_complemento"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_complemento"].ToString();
            v_ds_cep = dsCliente.Tables[1].Rows[0]["nr_cep"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["nr_cep"].ToString();
            v_ds_cidade = dsCliente.Tables[1].Rows[0]["ds_cidade"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_cidade"].ToString();
            v_ds_uf = dsCliente.Tables[1].Rows[0]["ds_uf"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_uf"].ToString();
            v_ds_bairro = dsCliente.Tables[1].Rows[0]["ds_bairro"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_bairro"].ToString();
            
            //Carregando array de Pessoas
            for (int i = 0; i < dsCliente.Tables[2].Rows.Count;)
            {
                // i changes only on a mismatch, so while rows match the loop keeps checking row 0.
                // Each matching row adds one clsPessoa and is removed; the first non-matching row
                // ends the loop by setting i to the row count. Example: table 2 holds address
                // codes 5, 5, 7 and this address is 5, so two people are added and only the row
                // for 7 remains.
                if (Convert.ToInt32(dsCliente.Tables[2].Rows[i]["cd_endereco"]) == this.v_cd_endereco)
                {
                    clsPessoa v_cls_pessoa = new clsPessoa();

                    // The new person receives the whole DataSet, not just the current row.
                    v_cls_pessoa.CarregarApp(dsCliente);

                    v_arr_pessoa.Add(v_cls_pessoa);

                    // Removing the consumed row changes the caller's DataSet, leaving table 2
                    // starting at the first row that did not match this address.
                    dsCliente.Tables[2].Rows.RemoveAt(0);
                    
                    continue;
                }
                i = dsCliente.Tables[2].Rows.Count;
            }
        }

        /// <summary>
        /// Searches by client, with the client code in the second positional slot. Returns table 0
        /// directly, so a result with no tables throws.
        /// </summary>
        public DataTable Pesquisar(Int32 codigoCliente)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { null, codigoCliente, null }));

            return ds.Tables[0];
        }

        /// <summary>
        /// All three positional values are null, so the selection procedure runs with no filter
        /// supplied from here.
        /// </summary>
        public DataTable Pesquisar()
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { null, null, null }));

            return ds.Tables[0];
        }

        /// <summary>
        /// The supplier code goes third. Unlike the client searches, this returns null when the
        /// procedure gives back no tables.
        /// </summary>
        public DataTable PesquisarFornecedor(int codigoFornecedor)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { null, null, codigoFornecedor }));
            if (ds.Tables.Count > 0)
                return ds.Tables[0];
            else
                return null;
        }

        /// <summary>
        /// Same shape as PesquisarFornecedor but runs the paginated supplier procedure, passing
        /// only the supplier code in third place.
        /// </summary>
        public DataTable PesquisarFornecedorFaturamento(int codigoFornecedor)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_fornecedor_seleciona_paginado, MinValueToNull(new object[] { null, null, codigoFornecedor }));
            if (ds.Tables.Count > 0)
                return ds.Tables[0];
            else
                return null;
        }

        public DataTable PesquisarMunicipios(int codigoUF)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_municipio_seleciona, MinValueToNull(new object[] { codigoUF }));

            return ds.Tables[0];
        }

        /// <summary>
        /// Billing address search by client, using the same positional layout as
        /// Pesquisar(codigoCliente).
        /// </summary>
        public DataTable PesquisarEnderecoCobranca(int codigoCliente)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_endereco_cobranca, MinValueToNull(new object[] { null, codigoCliente, null }));

            return ds.Tables[0];
        }

        public DataTable PesquisarWebServiceMunicipio(int codigoUF, string dsMunicipio)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_municipio_seleciona, MinValueToNull(new object[] { codigoUF, dsMunicipio }));

            return ds.Tables[0];
        }

        /// <summary>
        /// Searches by municipality code in third place, with UF and name left null.
        /// </summary>
        public DataTable PesquisarWebServiceMunicipio(int codigoMunicipio)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_municipio_seleciona, MinValueToNull(new object[] { null, null, codigoMunicipio }));

            return ds.Tables[0];
        }

        /// <summary>
        /// Looks up a municipality by UF text and name through the IBGE procedure and returns table
        /// 0.
        /// </summary>
        public DataTable PesquisarMunicipioIbge(string dsUF, string dsMunicipio)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_municipioIbge_seleciona, MinValueToNull(new object[] { dsUF, dsMunicipio }));

            return ds.Tables[0];
        }
        #endregion
    }
}
