/*
 * Holds one warehouse address record (street, building, floor, cube sizes, transient and mobile
 * flags, audit fields and a table of linked product categories) and moves it to and from the
 * database through named stored procedures. Writes serialize the fields and category rows into one
 * XML string that is handed to the insert or update procedure together with the user code.
 * Carregar fills the fields from the first row of the first result table and keeps the second
 * table as the category list, so Carregar followed by Alterar sends those same categories back.
 * The search methods return raw DataSet or DataTable results. ValidaEnderecosLancamento parses two
 * dotted address strings, finds and loads each one, classifies both as fixed, transient or mobile,
 * and returns true or throws an exception whose message explains why the move is refused.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;


namespace lormero.Negocio
{
    /// <summary>
    /// Each instance is both a data carrier and a gateway: callers set the properties or call
    /// Carregar, then call Inserir or Alterar, which read the fields at that moment.
    /// </summary>
    public class clsWMSEndereco : clsBase, IclsWMSEndereco
    {


        /// <summary>
        /// Stored procedure names; each public method runs exactly one of them, and Pesquisar,
        /// Carregar and the two-argument Pesquisar share the seleciona procedure.
        /// </summary>
        private const string c_pr_inclui = "pr_wms_endereco_inclui";
        private const string c_pr_altera = "pr_wms_endereco_altera";
        private const string c_pr_seleciona = "pr_wms_endereco_seleciona";
        private const string c_pr_seleciona_paginada = "pr_wms_endereco_seleciona_paginada";
        private const string c_pr_exclui = "pr_wms_endereco_exclui";
        private const string c_pr_seleciona_categoria_produto = "pr_wms_endereco_seleciona_categoria_produto";
        private const string c_pr_consulta_endereco_produto = "pr_wms_endereco_produto_consulta";
        private const string c_pr_wms_seleciona_endereco_paginadas = "pr_wms_seleciona_endereco_paginada";

        /// <summary>
        /// Report procedure used only by ConsultaSaldoEndereco.
        /// </summary>
        private const string c_pr_wms_seleciona_saldo_endereco = "pr_relatorio_WMS_saldo_endereco";

        /// <summary>
        /// Numeric and date fields use int.MinValue and DateTime.MinValue as the "no value" marker,
        /// set by the constructor and by Carregar when a column is DBNull.
        /// </summary>
        private int v_cd_wms_endereco;
        private string v_ds_endereco;
		private string v_ds_rua;
		private string v_ds_predio;
		private string v_ds_andar;
		private int v_nr_cubagem_altura;
		private int v_nr_cubagem_comprimento;
		private int v_nr_cubagem_largura;
		private bool v_fg_transitorio;
        private int v_cd_usuario_inclusao;
        private DateTime v_dt_inclusao;
        private int v_cd_usuario_alteracao;
        private DateTime v_dt_alteracao;
        private bool v_fg_excluido;
        /// <summary>
        /// Stays null until assigned or loaded by Carregar; GerarXml skips categories when it is
        /// null and otherwise reads the cd_categoria_produto column of every row.
        /// </summary>
        private DataTable v_arr_categoria_produto;
        private bool v_fg_movel;


        public int CodigoWMSEndereco
        {
            get { return v_cd_wms_endereco; }
            set { v_cd_wms_endereco = value; }
        }


        public string DescricaoWMSEndereco
        {
            get { return v_ds_endereco; }
            set { v_ds_endereco = value; }
        }

        public string DescricaoRua
        {
            get { return v_ds_rua; }
            set { v_ds_rua = value; }
        }

        public string DescricaoPredio
        {
            get { return v_ds_predio; }
            set { v_ds_predio = value; }
        }

        public string DescricaoAndar
        {
            get { return v_ds_andar; }
            set { v_ds_andar = value; }
        }

        public int NumeroCubagemAltura
        {
            get { return v_nr_cubagem_altura; }
            set { v_nr_cubagem_altura = value; }
        }

        public int NumeroCubagemComprimento
        {
            get { return v_nr_cubagem_comprimento; }
            set { v_nr_cubagem_comprimento = value; }
        }

        public int NumeroCubagemLargura
        {
            get { return v_nr_cubagem_largura; }
            set { v_nr_cubagem_largura = value; }
        }

        public bool Transitorio
        {
            get { return v_fg_transitorio; }
            set { v_fg_transitorio = value; }
        }

        public int CodigoUsuarioInclusao
        {
            get { return v_cd_usuario_inclusao; }
            set { v_cd_usuario_inclusao = value; }
        }

        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }

        public int CodigoUsuarioAlteracao
        {
            get { return v_cd_usuario_alteracao; }
            set { v_cd_usuario_alteracao = value; }
        }

        public DateTime DataAlteracao
        {
            get { return v_dt_alteracao; }
            set { v_dt_alteracao = value; }
        }

        public bool Excluido
        {
            get { return v_fg_excluido; }
            set { v_fg_excluido = value; }
        }

        public DataTable CategoriaProduto
        {
            get { return v_arr_categoria_produto; }
            set { v_arr_categoria_produto = value; }
        }

        public bool Movel
        {
            get { return v_fg_movel; }
            set { v_fg_movel = value; }
        }

        /// <summary>
        /// Starts every field at its "no value" marker: int.MinValue, DateTime.MinValue, empty
        /// strings, false flags, and a null category table, so a new instance serializes with no
        /// category elements.
        /// </summary>
        public clsWMSEndereco()
        {
            v_cd_wms_endereco = int.MinValue;
            v_ds_endereco = string.Empty;
            v_ds_rua = string.Empty;
            v_ds_predio = string.Empty;
            v_ds_andar = string.Empty;
            v_nr_cubagem_altura = int.MinValue;
            v_nr_cubagem_comprimento = int.MinValue;
            v_nr_cubagem_largura = int.MinValue;
            v_fg_transitorio = false;
            v_cd_usuario_inclusao = int.MinValue;
            v_dt_inclusao = DateTime.MinValue;
            v_cd_usuario_alteracao = int.MinValue;
            v_dt_alteracao = DateTime.MinValue;
            v_fg_excluido = false;
            v_fg_movel = false;
        }

        #region IclsWMSEndereco Members

        /// <summary>
        /// Serializes the current field values with GerarXml and sends that XML and codigoUsuario
        /// to the insert procedure; the fields are not changed afterwards.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {

            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui,MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Same as Inserir but uses the update procedure; the XML carries cd_wms_endereco, so the
        /// code must be set first, for example by Carregar or the property.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {

            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }


        /// <summary>
        /// Builds xml &gt; dados_wms_endereco &gt; one dado_wms_endereco element holding every
        /// field as an attribute, followed by one dado_categoria_produto element per category row.
        /// Example: with category rows 5 and 7 the output has the address element and then two
        /// category siblings carrying "5" and "7". Marker values such as int.MinValue are passed to
        /// clsUtil.EscreverAtributo as they are.
        /// </summary>
        private string GerarXml()
        {
            StringWriter arquivo = new StringWriter();
            XmlWriter e = new XmlTextWriter(arquivo);

            e.WriteStartElement("xml");

            e.WriteStartElement("dados_wms_endereco");

            e.WriteStartElement("dado_wms_endereco");
            clsUtil.EscreverAtributo(e, "cd_wms_endereco", v_cd_wms_endereco);
            clsUtil.EscreverAtributo(e, "ds_endereco", v_ds_endereco);
            clsUtil.EscreverAtributo(e, "ds_rua", v_ds_rua);
            clsUtil.EscreverAtributo(e, "ds_predio", v_ds_predio);
            clsUtil.EscreverAtributo(e, "ds_andar", v_ds_andar);
            clsUtil.EscreverAtributo(e, "nr_cubagem_altura", v_nr_cubagem_altura);
            clsUtil.EscreverAtributo(e, "nr_cubagem_comprimento", v_nr_cubagem_comprimento);
            clsUtil.EscreverAtributo(e, "nr_cubagem_largura", v_nr_cubagem_largura);
            clsUtil.EscreverAtributo(e, "fg_transitorio", v_fg_transitorio);
            clsUtil.EscreverAtributo(e, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            clsUtil.EscreverAtributo(e, "dt_inclusao", v_dt_inclusao);
            clsUtil.EscreverAtributo(e, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(e, "dt_alteracao", v_dt_alteracao);
            clsUtil.EscreverAtributo(e, "fg_excluido", v_fg_excluido);
            clsUtil.EscreverAtributo(e, "fg_movel", v_fg_movel);
            // The address element is closed before the category loop, so categories are siblings
            // of it inside dados_wms_endereco rather than its children.
            e.WriteEndElement();

            if (v_arr_categoria_produto != null)
            {
                for (int i = 0; i < v_arr_categoria_produto.Rows.Count; i ++)
                {
                    e.WriteStartElement("dado_categoria_produto");
                    // The cell is turned into a string with ToString, so a DBNull cell is written
                    // as an empty string.
                    clsUtil.EscreverAtributo(e, "cd_categoria_produto", v_arr_categoria_produto.Rows[i]["cd_categoria_produto"].ToString());
                    e.WriteEndElement();
                }
            }

            // Closes dados_wms_endereco; the next call closes the root xml element.
            e.WriteEndElement();

            e.WriteEndElement();

            // Closing the writer flushes its buffered output into the StringWriter; reading
            // arquivo before this could return incomplete XML.
            e.Close();

            return arquivo.ToString();
        }






        /// <summary>
        /// Uses the parameter, which shadows the property of the same name, not the field of this
        /// instance; the loaded state is left untouched.
        /// </summary>
        public void Excluir(int CodigoWMSEndereco,int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(CodigoWMSEndereco,
                                                                                        codigoUsuario));
        }


       
        /// <summary>
        /// Sends int.MinValue as the address code so the procedure is called with no specific
        /// address, filtered only by TipoEndereco.
        /// </summary>
        public DataSet Pesquisar(int TipoEndereco)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(int.MinValue,TipoEndereco));
        }


        /// <summary>
        /// Same procedure as Carregar, but the raw DataSet is returned instead of being copied into
        /// fields.
        /// </summary>
        public DataSet Pesquisar(int CodigoEnderecowms,int TipoEndereco)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(CodigoEnderecowms, TipoEndereco));
        }


        
        /// <summary>
        /// Paged, sorted search by the text parts and filters; ValidaEnderecosLancamento relies on
        /// its first table containing ds_rua, ds_predio, ds_andar and cd_wms_endereco columns.
        /// </summary>
        public DataSet Pesquisar(string DescricaoWMSEndereco, string DescricaoRua, string DescricaoPredio,
                                 string DescricaoAndar, int TipoEndereco, int codigoCategoriaProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(DescricaoWMSEndereco,
                                                                                                        DescricaoRua,
                                                                                                        DescricaoPredio,
                                                                                                        DescricaoAndar,
                                                                                                        TipoEndereco,
                                                                                                        codigoCategoriaProduto,
                                                                                                        pageSize,
                                                                                                        pageNumber,
                                                                                                        strSortExpression));
        }

        /// <summary>
        /// Identical parameters to the paged Pesquisar but runs a different procedure, so results
        /// and columns depend on that procedure.
        /// </summary>
        public DataSet PesquisarEndereco(string DescricaoWMSEndereco, string DescricaoRua, string DescricaoPredio,
                                string DescricaoAndar, int TipoEndereco, int codigoCategoriaProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_wms_seleciona_endereco_paginadas, MinValueToNull(DescricaoWMSEndereco,
                                                                                                        DescricaoRua,
                                                                                                        DescricaoPredio,
                                                                                                        DescricaoAndar,
                                                                                                        TipoEndereco,
                                                                                                        codigoCategoriaProduto,
                                                                                                        pageSize,
                                                                                                        pageNumber,
                                                                                                        strSortExpression));
        }


        /// <summary>
        /// Expects the first result table to have at least one row and a second table to exist;
        /// otherwise the indexing below throws.
        /// </summary>
        public void Carregar(int codigoWMSEndereco,int TipoEndereco)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoWMSEndereco,
                                                                                                    TipoEndereco));
            // The code comes from the argument, not from the returned row.
            v_cd_wms_endereco = codigoWMSEndereco;
            // Each DBNull column maps to the same marker the constructor uses: empty string,
            // int.MinValue or DateTime.MinValue.
            v_ds_endereco = ds.Tables[0].Rows[0]["ds_endereco"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString();
            v_ds_rua = ds.Tables[0].Rows[0]["ds_rua"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_rua"].ToString();
            v_ds_predio = ds.Tables[0].Rows[0]["ds_predio"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_predio"].ToString();
            v_ds_andar = ds.Tables[0].Rows[0]["ds_andar"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_andar"].ToString();
            v_nr_cubagem_altura = ds.Tables[0].Rows[0]["nr_cubagem_altura"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_cubagem_altura"]);
            v_nr_cubagem_comprimento = ds.Tables[0].Rows[0]["nr_cubagem_comprimento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_cubagem_comprimento"]);
            v_nr_cubagem_largura = ds.Tables[0].Rows[0]["nr_cubagem_largura"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_cubagem_largura"]);
            // Flags are read through their text, so the column must convert to a string
            // Convert.ToBoolean accepts, such as "True" or "False"; DBNull gives false.
            v_fg_transitorio = ds.Tables[0].Rows[0]["fg_transitorio"] != System.DBNull.Value ? System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_transitorio"].ToString()) : false;
            v_cd_usuario_inclusao = ds.Tables[0].Rows[0]["cd_usuario_inclusao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario_inclusao"]);
            v_dt_inclusao = ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"]);
            v_cd_usuario_alteracao = ds.Tables[0].Rows[0]["cd_usuario_alteracao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario_alteracao"]);
            v_dt_alteracao = ds.Tables[0].Rows[0]["dt_alteracao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_alteracao"]);
            v_fg_excluido = ds.Tables[0].Rows[0]["fg_excluido"] != System.DBNull.Value ? System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_excluido"].ToString()) : false;
            v_fg_movel = ds.Tables[0].Rows[0]["fg_movel"] != System.DBNull.Value ? System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_movel"].ToString()) : false;
            // The second table becomes the category list that GerarXml later writes, replacing any
            // table set before.
            v_arr_categoria_produto = ds.Tables[1];
            // The field above still refers to the table taken from this DataSet.
            ds.Dispose();
            
        }


        /// <summary>
        /// Returns only the first table of the result.
        /// </summary>
        public DataTable PesquisarCategoriaProduto(int codigoWMSEndereco)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_categoria_produto, MinValueToNull(codigoWMSEndereco)).Tables[0];
        }

        /// <summary>
        /// Looks up addresses by product code and returns only the first table.
        /// </summary>
        public DataTable PesquisarEnderecoProdutoPicking(int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta_endereco_produto, MinValueToNull(codigoProduto)).Tables[0];
        }

        /// <summary>
        /// Accepts addresses in the form rua.predio or rua.predio.andar; a string with fewer than
        /// two dot-separated parts makes the indexing throw, and the outer catch rethrows that
        /// message.
        /// </summary>
        public bool ValidaEnderecosLancamento(string enderecoAtual, string enderecoDestino)
        {

            try
            {
                int tipoEnderecoOrigem = 0;
                int tipoEnderecoDestino = 0;
                int vrIndice = 0;
                
                string[] arrEnderecoAtual = enderecoAtual.Split('.');
                string[] arrEnderecoDestino = enderecoDestino.Split('.');

                DataSet dsEnderecoAtual = new DataSet();
                DataSet dsEnderecoDestino = new DataSet();

                string endereco_atual_rua = arrEnderecoAtual[0];
                string endereco_atual_predio = arrEnderecoAtual[1];
                string endereco_atual_andar = string.Empty;
                // Everything after the second part is joined back with dots as the floor. Example:
                // "A.03.2.1" gives rua "A", predio "03", andar "2.1"; "A.03" gives an empty andar.
                if (arrEnderecoAtual.Length >= 3)
                {
                    for (int cr = 2; cr < arrEnderecoAtual.Length; cr++)
                    {
                        if (endereco_atual_andar.Length > 0) { endereco_atual_andar += "."; }
                        endereco_atual_andar += arrEnderecoAtual[cr];
                    }
                }

                string endereco_destino_rua = arrEnderecoDestino[0];
                string endereco_destino_predio = arrEnderecoDestino[1];
                string endereco_destino_andar = string.Empty;
                if (arrEnderecoDestino.Length >= 3)
                {
                    for (int cr = 2; cr < arrEnderecoDestino.Length; cr++)
                    {
                        if (endereco_destino_andar.Length > 0) { endereco_destino_andar += "."; }
                        endereco_destino_andar += arrEnderecoDestino[cr];
                    }
                }

                try
                {
                    // Any failure of the search is replaced by a fixed message naming which
                    // address failed.
                    dsEnderecoAtual = this.Pesquisar(string.Empty, endereco_atual_rua, endereco_atual_predio, endereco_atual_andar, int.MinValue, int.MinValue, 1, 10, string.Empty);
                }
                catch
                {
                    throw new Exception("Endereço Atual não encontrado");
                }

                try
                {
                    dsEnderecoDestino = this.Pesquisar(string.Empty, endereco_destino_rua, endereco_destino_predio, endereco_destino_andar, int.MinValue, int.MinValue, 1, 10, string.Empty);
                }
                catch
                {
                    throw new Exception("Endereço de Destino não encontrado");
                }


                clsWMSEndereco enderecoAtualWMS = new clsWMSEndereco();
                clsWMSEndereco enderecoDestinoWMS = new clsWMSEndereco();

                try
                {
                    // The loop picks the first row whose rua, predio and andar equal the parsed
                    // parts exactly; if none matches, vrIndice stays 0 and the first row is loaded
                    // anyway.
                    if (dsEnderecoAtual.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsEnderecoAtual.Tables[0].Rows.Count; i++)
                        {
                            if (dsEnderecoAtual.Tables[0].Rows[i]["ds_rua"].ToString().Equals(arrEnderecoAtual[0]) &&
                                dsEnderecoAtual.Tables[0].Rows[i]["ds_predio"].ToString().Equals(arrEnderecoAtual[1]) &&
                                dsEnderecoAtual.Tables[0].Rows[i]["ds_andar"].ToString().Equals(endereco_atual_andar))
                            {
                                vrIndice = i;
                                break;
                            }
                        }

                        // Carregar is run on a separate instance, so this object's own fields are
                        // not changed by validation.
                        enderecoAtualWMS.Carregar(Convert.ToInt32(dsEnderecoAtual.Tables[0].Rows[vrIndice]["cd_wms_endereco"]), int.MinValue);
                    }
                    else
                    {
                        // An empty result throws here only so the catch below replaces it with the
                        // "not found" message.
                        throw new Exception();
                    }
                }
                catch
                {
                    throw new Exception("Não Foi possível encontrar o endereço Atual.");
                }


                // Types: 2 transient, 3 mobile, 1 fixed. Transient is tested first, so an address
                // flagged both transient and mobile counts as 2.
                if (enderecoAtualWMS.Transitorio == true)
                {
                    tipoEnderecoOrigem = 2;
                }
                else if (enderecoAtualWMS.Movel == true)
                {
                    tipoEnderecoOrigem = 3;
                }
                else
                {
                    tipoEnderecoOrigem = 1;
                }


                try
                {
                    if (dsEnderecoDestino.Tables[0].Rows.Count > 0)
                    {
                        // Reset because vrIndice may still hold the row index chosen for the
                        // current address.
                        vrIndice = 0;
                        for (int i = 0; i < dsEnderecoDestino.Tables[0].Rows.Count; i++)
                        {
                            if (dsEnderecoDestino.Tables[0].Rows[i]["ds_rua"].ToString().Equals(arrEnderecoDestino[0]) &&
                                dsEnderecoDestino.Tables[0].Rows[i]["ds_predio"].ToString().Equals(arrEnderecoDestino[1]) &&
                                dsEnderecoDestino.Tables[0].Rows[i]["ds_andar"].ToString().Equals(endereco_destino_andar))
                            {
                                vrIndice = i;
                                break;
                            }
                        }

                        enderecoDestinoWMS.Carregar(Convert.ToInt32(dsEnderecoDestino.Tables[0].Rows[vrIndice]["cd_wms_endereco"])
                                                    , int.MinValue);
                    }
                    else
                    {
                        throw new Exception();
                    }

                }
                catch
                {
                    throw new Exception("Não Foi possível encontrar o endereço de Destino.");
                }


                if (enderecoDestinoWMS.Transitorio == true)
                {
                    tipoEnderecoDestino = 2;
                }
                else if (enderecoDestinoWMS.Movel == true)
                {
                    tipoEnderecoDestino = 3;
                }
                else
                {
                    tipoEnderecoDestino = 1;
                }



                // Rules: fixed origin may only go to a mobile destination; transient origin may go
                // to transient or mobile; a mobile origin accepts any destination.
                if (tipoEnderecoOrigem == 1)
                {
                    if (tipoEnderecoDestino == 3)
                    {
                        return true;
                    }
                    else if (tipoEnderecoDestino == 1)
                    {
                        throw new Exception("Endereço de Destino não é um endereço Móvel, é necessário que o endereço de destino seja Móvel, quando o endereço de origem é endereço Fixo.");
                    }
                    else if (tipoEnderecoDestino == 2)
                    {
                        throw new Exception("Endereço de Destino não é um endereço Móvel, é necessário que o endereço de destino seja Móvel, quando o endereço de origem é endereço Fixo.");
                    }
                    else
                    {
                        return true;
                    }

                }
                else if (tipoEnderecoOrigem == 2)
                {
                    if (tipoEnderecoDestino == 3)
                    {
                        return true;
                    }
                    else if (tipoEnderecoDestino == 2)
                    {
                        return true;
                    }
                    else
                    {
                        throw new Exception("Endereço de Destino não é um endereço Móvel, é necessário que o endereço de destino seja Móvel quando o endereço de Origem é Transitório.");
                    }
                }
                else
                {
                    return true;
                }


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        
        /// <summary>
        /// Runs the balance report procedure with the four filters and returns its first table.
        /// </summary>
        public DataTable ConsultaSaldoEndereco(int codigoProduto,int codigoMateriaPrima,int filtro,int codigoEndereco)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_wms_seleciona_saldo_endereco,
                  MinValueToNull(codigoProduto, codigoMateriaPrima, filtro, codigoEndereco)).Tables[0];
        }
        


        #endregion
    }
}
