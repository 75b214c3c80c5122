/*
 * Keeps one sample request, made of its header fields plus a DataTable of raw-material lines, and
 * saves it through stored procedures. Inserir and Alterar both serialise the object with GerarXml.
 * When the request is marked delivered, they also add a second XML of stock movements, which
 * GeraXMLMovimentacao builds from the same raw-material rows. Carregar fills the object from the
 * select procedure: the header comes from the first row of the first table, and the raw-material
 * lines are the second table, which GerarXml reads back on a later save. Absent values are held as
 * MinValue markers or empty strings throughout.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Xml.Schema;
using System.Xml.XPath;

namespace lormero.Negocio
{
    public class clsSolicitacaoAmostra : clsBase, IclsSolicitacaoAmostra
    {
        #region Constantes

        const string c_pr_inclui = "pr_solicitacao_amostra_inclui";
        const string c_pr_altera = "pr_solicitacao_amostra_altera";
        const string c_pr_seleciona = "pr_solicitacao_amostra_seleciona";
        const string c_pr_seleciona_paginada = "pr_solicitacao_amostra_seleciona_paginada";
        const string c_pr_exclui = "pr_solicitacao_amostra_exclui";

        #endregion

        #region Atributos

        private int v_cd_solicitacao_amostra;
        private int v_ind_tipo_solicitacao;
        private int v_ind_tipo_necessidade;
        private int v_cd_executivo_conta;
        private DateTime v_dt_solicitacao;
        private bool v_ind_entregue;
        private DateTime v_dt_entrega;
        private int v_cd_cliente;
        private int v_cd_projeto;
        private int v_ind_prioridade;
        /// <summary>
        /// One row per raw-material line. GerarXml and GeraXMLMovimentacao read its columns by
        /// name, so every column they use must exist or the row lookup throws.
        /// </summary>
        private DataTable v_arr_materia_prima;

        //Campos Extras
        private string v_ds_nome_responsavel;
        /// <summary>
        /// Apart from v_ds_observacoes, these names have no setter and are filled only by Carregar
        /// from joined columns; on a new object they stay empty.
        /// </summary>
        private string v_ds_nome_executivo;
        private string v_ds_observacoes;
        private string v_ds_nome_cliente;
        private string v_ds_nome_projeto;

        #endregion

        #region Propriedades

        public int CodigoSolicitacao
        {
            get { return v_cd_solicitacao_amostra; }
            set { v_cd_solicitacao_amostra = value; }
        }
        public int TipoSolicitacao
        {
            get { return v_ind_tipo_solicitacao; }
            set { v_ind_tipo_solicitacao = value; }
        }
        public int TipoNecessidade
        {
            get { return v_ind_tipo_necessidade; }
            set { v_ind_tipo_necessidade = value; }
        }
        public int ExecutivoConta
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }
        public DateTime DataSolicitacao
        {
            get { return v_dt_solicitacao; }
            set { v_dt_solicitacao = value; }
        }
        public bool Entregue
        {
            get { return v_ind_entregue; }
            set { v_ind_entregue = value; }
        }
        public DateTime DataEntrega
        {
            get { return v_dt_entrega; }
            set { v_dt_entrega = value; }
        }
        public string Observacoes
        {
            get { return v_ds_observacoes; }
            set { v_ds_observacoes = value; }
        }
        public int Cliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        public int Projeto
        {
            get { return v_cd_projeto; }
            set { v_cd_projeto = value; }
        }
        public int Prioridade
        {
            get { return v_ind_prioridade; }
            set { v_ind_prioridade = value; }
        }
        /// <summary>
        /// Rows need non-null cd_materia_prima and nr_quantidade, because both are converted
        /// without a DBNull check and Convert throws on DBNull. The columns
        /// cd_solicitacao_amostra_materia_prima, ind_prioridade, ds_comentarios, ds_base and
        /// nr_dosagem must exist but may hold DBNull.
        /// </summary>
        public DataTable MateriaPrima
        {
            get { return v_arr_materia_prima; }
            set { v_arr_materia_prima = value; }
        }


        /// <summary>
        /// Read-only. Setting the matching fields happens only in Carregar.
        /// </summary>
        public string NomeResponsavel
        {
            get { return v_ds_nome_responsavel; }
        }
        public string NomeExecutivo
        {
            get { return v_ds_nome_executivo; }
        }
        public string NomeCliente
        {
            get { return v_ds_nome_cliente; }
        }
        public string NomeProjeto
        {
            get { return v_ds_nome_projeto; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// MateriaPrima starts as an empty table rather than null, so both XML builders loop zero
        /// times on a new object. Entregue starts false, so Inserir sends no movement XML until the
        /// caller sets it.
        /// </summary>
        public clsSolicitacaoAmostra()
        {
            v_cd_solicitacao_amostra = Int32.MinValue;
            v_ind_tipo_solicitacao = Int32.MinValue;
            v_ind_tipo_necessidade = Int32.MinValue;
            v_cd_executivo_conta = Int32.MinValue;
            v_dt_solicitacao = DateTime.MinValue;
            v_ind_entregue = false;
            v_dt_entrega = DateTime.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_cd_projeto = Int32.MinValue;
            v_ind_prioridade = Int32.MinValue;
            v_arr_materia_prima = new DataTable();

            v_ds_nome_responsavel = string.Empty;
            v_ds_nome_executivo = string.Empty;
            v_ds_observacoes = string.Empty;
            v_ds_nome_cliente = string.Empty;
            v_ds_nome_projeto = string.Empty;
        }

        #endregion

        #region IclsSolicitacaoAmostra Members

        /// <summary>
        /// The third argument is null when the request is not delivered. Otherwise it is the
        /// movement XML built from every raw-material row.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario, ((v_ind_entregue == false) ? null : GeraXMLMovimentacao())));
        }

        /// <summary>
        /// Uses the same argument layout as Inserir. Each call on a delivered request therefore
        /// rebuilds and sends the movement XML again.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario, ((v_ind_entregue == false) ? null : GeraXMLMovimentacao())));
        }

        /// <summary>
        /// Builds
        /// &lt;xml&gt;&lt;dados_estoque_movimentacao&gt;…&lt;/dados_estoque_movimentacao&gt;&lt;/xml&gt;.
        /// Each raw-material row becomes a clsEstoque that is handed the same writer to append its
        /// movement. Example: rows with quantities 5 and 2 produce two clsEstoque objects, each
        /// with unit value 0, movement type 1 and Amostra set, both written inside the one
        /// container.
        /// </summary>
        private string GeraXMLMovimentacao()
        {

            StringWriter sw = new StringWriter();

            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");
            xw.WriteStartElement("dados_estoque_movimentacao");
            // Repeats the caller's check. If Entregue is false, the result is just the empty
            // container.
            if (v_ind_entregue)
            {
                for (int i = 0; i < v_arr_materia_prima.Rows.Count; i++)
                {
                    clsEstoque objEstoque = new clsEstoque();
                    objEstoque.Amostra = true;
                    objEstoque.CodigoMateriaPrima = Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_materia_prima"]);
                    // CodigoUsuario here is the inherited member, not the codigoUsuario argument
                    // given to Inserir or Alterar.
                    objEstoque.CodigoUsuario = CodigoUsuario;
                    objEstoque.ValorUnitario = new Decimal(0);
                    objEstoque.Quantidade = Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_quantidade"]);
                    objEstoque.TipoMovimentacao = 1;

                    objEstoque.GerarXmlMovimentacao(xw);

                }
            }
            xw.WriteEndElement();
            xw.WriteEndElement();

            xw.Close();
            return sw.ToString();
        }

        /// <summary>
        /// Produces the header element first, followed by one materia_prima element per row, all
        /// under dados_solicitacao_amostra and wrapped in the outer xml element.
        /// </summary>
        private string GerarXml()
        {
            StringWriter sw = new StringWriter();

            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");
            xw.WriteStartElement("dados_solicitacao_amostra");
            xw.WriteStartElement("dado_solicitacao_amostra");

            clsUtil.EscreverAtributo(xw, "cd_solicitacao_amostra", v_cd_solicitacao_amostra);
            clsUtil.EscreverAtributo(xw, "ind_tipo_solicitacao", v_ind_tipo_solicitacao);
            clsUtil.EscreverAtributo(xw, "ind_tipo_necessidade", v_ind_tipo_necessidade);
            clsUtil.EscreverAtributo(xw, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xw, "dt_solicitacao", v_dt_solicitacao);
            // The bool is sent as a number: true becomes 1, false becomes 0.
            clsUtil.EscreverAtributo(xw, "ind_entregue", Convert.ToInt32(v_ind_entregue));
            clsUtil.EscreverAtributo(xw, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(xw, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(xw, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xw, "cd_projeto", v_cd_projeto);
            clsUtil.EscreverAtributo(xw, "ind_prioridade", v_ind_prioridade);
            // The header element is closed before the loop. This makes the materia_prima elements
            // its siblings, not its children.
            xw.WriteEndElement();

            // Skips the lines when MateriaPrima was set to null through the property.
            if (v_arr_materia_prima != null)
            {
                for (int i = 0; i < v_arr_materia_prima.Rows.Count; i++)
                {
                    xw.WriteStartElement("materia_prima");

                    // A row whose line key is DBNull is written with the same Int32.MinValue
                    // marker used for unset header fields.
                    clsUtil.EscreverAtributo(xw, "cd_solicitacao_amostra_materia_prima", (v_arr_materia_prima.Rows[i]["cd_solicitacao_amostra_materia_prima"] == System.DBNull.Value) ? Int32.MinValue : Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_solicitacao_amostra_materia_prima"]));
                    // Every line repeats the header's code, which is still Int32.MinValue on a
                    // request that has not been loaded.
                    clsUtil.EscreverAtributo(xw, "cd_solicitacao_amostra", v_cd_solicitacao_amostra);
                    clsUtil.EscreverAtributo(xw, "cd_materia_prima", Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_materia_prima"]));
                    clsUtil.EscreverAtributo(xw, "nr_quantidade", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_quantidade"]));
                    clsUtil.EscreverAtributo(xw, "ind_prioridade", (v_arr_materia_prima.Rows[i]["ind_prioridade"] == System.DBNull.Value) ? Int32.MinValue : Convert.ToInt32(v_arr_materia_prima.Rows[i]["ind_prioridade"]));
                    // ToString turns DBNull into an empty string, so no check is needed for the
                    // text columns.
                    clsUtil.EscreverAtributo(xw, "ds_comentarios", v_arr_materia_prima.Rows[i]["ds_comentarios"].ToString());
                    clsUtil.EscreverAtributo(xw, "ds_base", v_arr_materia_prima.Rows[i]["ds_base"].ToString());
                    // A missing dosage becomes Double.MinValue, the marker for this double column.
                    clsUtil.EscreverAtributo(xw, "nr_dosagem", (v_arr_materia_prima.Rows[i]["nr_dosagem"] == System.DBNull.Value) ? Double.MinValue : Convert.ToDouble(v_arr_materia_prima.Rows[i]["nr_dosagem"]));
                    xw.WriteEndElement();
                }
            }


            xw.WriteEndElement();
            xw.WriteEndElement();

            xw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Sends the request code and the user code, in that order, to the delete procedure.
        /// </summary>
        public void Excluir(int codigoSolicitacao, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoSolicitacao, codigoUsuario));
        }

        /// <summary>
        /// Pesquisa as solicitacoes de amostra e retorna um DataTable com o resultado
        /// </summary>
        /// <returns></returns>
        public DataTable Pesquisar(int cliente, int projeto, int executivo_conta, int responsavel, DateTime datainicial, DateTime datafinal, int tipoSolicitacao, int tipoNecessidade, bool entregue)
        {
            // The leading null fills the request-code slot, which Carregar uses to fetch a single
            // request. Filters the caller does not need go in as their MinValue markers, the same
            // way Carregar passes them. Only the first table is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { null, cliente, projeto, executivo_conta, responsavel, datainicial, datafinal, tipoSolicitacao, tipoNecessidade, entregue })).Tables[0];
        }

        public DataSet Pesquisar(int cliente, int projeto, int executivo_conta, int responsavel, DateTime datainicial, DateTime datafinal, int tipoSolicitacao, int tipoNecessidade, bool entregue, int pageSize, int pageNumber, string strSortExpression)
        {
            // Same filter layout as the unpaged overload, followed by pageNumber, pageSize and the
            // sort expression in that order. The whole DataSet is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { null, cliente, projeto, executivo_conta, responsavel, datainicial, datafinal, tipoSolicitacao, tipoNecessidade, entregue, pageNumber, pageSize, strSortExpression }));
        }

        /// <summary>
        /// Calls the same select procedure as Pesquisar, with only the request code set and every
        /// other filter at its marker. The first table must have at least one row, or Rows[0]
        /// throws. A second table must also be present for the raw-material lines.
        /// </summary>
        public void Carregar(int codigoSolicitacao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoSolicitacao, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, DateTime.MinValue, DateTime.MinValue, Int32.MinValue, Int32.MinValue, false));

            v_cd_solicitacao_amostra = codigoSolicitacao;
            // Each column is checked against DBNull and mapped to the same marker the constructor
            // uses, so a loaded object and a new one look alike wherever data is absent.
            v_ind_tipo_solicitacao = (ds.Tables[0].Rows[0]["ind_tipo_solicitacao"] == System.Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_solicitacao"]);
            v_ind_tipo_necessidade = (ds.Tables[0].Rows[0]["ind_tipo_necessidade"] == System.Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_necessidade"]);
            v_cd_executivo_conta = (ds.Tables[0].Rows[0]["cd_executivo_conta"] == System.Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_dt_solicitacao = (ds.Tables[0].Rows[0]["dt_solicitacao"] == System.Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_solicitacao"]);
            v_ind_entregue = (ds.Tables[0].Rows[0]["ind_entregue"] == System.Convert.DBNull) ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["ind_entregue"]);
            v_dt_entrega = (ds.Tables[0].Rows[0]["dt_entrega"] == System.Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrega"]);
            v_ds_observacoes = (ds.Tables[0].Rows[0]["ds_observacoes"] == System.Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_observacoes"].ToString();
            v_cd_cliente = (ds.Tables[0].Rows[0]["cd_cliente"] == System.Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            // The project code is read from the column cd_projeto_solicitacao, not cd_projeto.
            v_cd_projeto = (ds.Tables[0].Rows[0]["cd_projeto_solicitacao"] == System.Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_solicitacao"]);
            v_ind_prioridade = (ds.Tables[0].Rows[0]["ind_prioridade"] == System.Convert.DBNull) ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_prioridade"]);            
            
            v_ds_nome_responsavel = (ds.Tables[0].Rows[0]["nome_responsavel"] == System.Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["nome_responsavel"].ToString();
            v_ds_nome_executivo = (ds.Tables[0].Rows[0]["nome_executivo"] == System.Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["nome_executivo"].ToString();
            v_ds_nome_projeto = (ds.Tables[0].Rows[0]["ds_projeto"] == System.Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_projeto"].ToString();
            // The client name comes from the ds_razao_social column.
            v_ds_nome_cliente = (ds.Tables[0].Rows[0]["ds_razao_social"] == System.Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social"].ToString();

            // Replaces MateriaPrima with the result's second table. Its columns are therefore the
            // ones GerarXml reads when Alterar is called afterwards.
            v_arr_materia_prima = ds.Tables[1];

            // Disposing the DataSet comes after the second table is stored in v_arr_materia_prima,
            // and the object keeps using that table.
            ds.Dispose();
        }

        #endregion
    }
}
