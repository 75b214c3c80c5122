using System;
using System.Data;
using System.Xml;
using System.IO;

using lormero.Negocio;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Classe de negócio para as rotas de vendas
    /// </summary>
    public class clsRotaVendas : clsBase
    {
        /// <summary>
        /// Int32.MinValue and DateTime.MinValue mean "not set" and are sent to the database as
        /// null.
        /// </summary>
        protected int v_cd_rota_vendas;
        protected int v_cd_executivo_conta;
        protected DateTime v_dt_definicao;
        protected DataTable v_clientes;
        protected DataTable v_clientes_n_s;

        public int CodigoRota
        {
            get { return v_cd_rota_vendas; }
            set { v_cd_rota_vendas = value; }
        }
        public int CodigoExecutivo
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }
        public DateTime Data
        {
            get { return v_dt_definicao; }
            set { v_dt_definicao = value; }
        }
        public DataTable Clientes
        {
            get { return v_clientes; }
            set { v_clientes = value; }
        }
        public DataTable ClientesNaoSelecionados
        {
            get { return v_clientes_n_s; }
            set { v_clientes_n_s = value; }
        }

        /// <summary>
        /// These procedure names are redeclared here; subclasses can replace them before any call.
        /// </summary>
        protected string c_pr_inclui = "pr_rota_vendas_inclui";
        protected string c_pr_altera = "pr_rota_vendas_altera";
        protected string c_pr_seleciona = "pr_rota_vendas_seleciona";
        protected string c_pr_exclui = "pr_rota_vendas_exclui";
        protected string c_pr_seleciona_paginada = "pr_rota_vendas_seleciona_paginada";
        protected string c_pr_atualiza_quantidade_atendida = "pr_rota_vendas_atualiza_quantidade_atendida";
        protected string c_pr_altera_itens_pedido_compra = "pr_rota_vendas_altera_itens_pedido_compra";

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public clsRotaVendas()
        {
            v_cd_rota_vendas = Int32.MinValue;
            v_cd_executivo_conta = Int32.MinValue;
            v_dt_definicao = DateTime.MinValue;
            v_clientes = new DataTable();
            v_clientes_n_s = new DataTable();
        }

        /// <summary>
        /// Função utilizada para gerar todo o xml para utilização das inclusões
        /// </summary>
        /// <returns>Xml das inclusões</returns>
        protected virtual string GerarXml()
        {
            StringWriter strWri = new StringWriter();
            XmlWriter xmlWri = new XmlTextWriter(strWri);

            xmlWri.WriteStartElement("xml");
            xmlWri.WriteStartElement("dados_rota_vendas");

            // The header element is always written; client elements follow only when clients
            // exist.
            xmlWri.WriteStartElement("dado_rota_vendas");
            clsUtil.EscreverAtributo(xmlWri, "cd_rota_vendas", v_cd_rota_vendas);
            clsUtil.EscreverAtributo(xmlWri, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xmlWri, "dt_definicao", v_dt_definicao);
            xmlWri.WriteEndElement();

            // With no clients the dados_clientes element is omitted entirely rather than written
            // empty.
            if (v_clientes.Rows.Count > 0)
            {
                xmlWri.WriteStartElement("dados_clientes");

                foreach (DataRow dtrClientes in v_clientes.Rows)
                {
                    xmlWri.WriteStartElement("dado_cliente");
                    // Each row of Clientes must have a cd_cliente column, or indexing the row
                    // throws.
                    clsUtil.EscreverAtributo(xmlWri, "cd_cliente", dtrClientes["cd_cliente"]);
                    xmlWri.WriteEndElement();
                }

                xmlWri.WriteEndElement();
            }

            xmlWri.WriteEndElement();
            xmlWri.WriteEndElement();

            xmlWri.Close();

            return strWri.ToString();
        }

        /// <summary>
        /// Função que carrega os dados de uma rota de vendas existente
        /// </summary>
        /// <param name="codigoRota">Código da rota de vendas que será pesquisado</param>
        public virtual void Carregar(int codigoRota)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new Object[] { codigoRota }));

            // Null columns map back to the MinValue "not set" sentinels used by the constructor.
            v_cd_rota_vendas = ds.Tables[0].Rows[0]["cd_rota_vendas"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_rota_vendas"]);
            v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_dt_definicao = ds.Tables[0].Rows[0]["dt_definicao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_definicao"]);
            // The tables are kept after the DataSet is disposed; they stay usable as in-memory
            // data.
            v_clientes = ds.Tables[1];
            v_clientes_n_s = ds.Tables[2];

            ds.Dispose();
        }

        /// <summary>
        /// Função que realiza a inclusão no banco de dados
        /// </summary>
        /// <returns>Retorna o código da rota de vendas que foi inclusa</returns>
        public virtual int Inserir()
        {
            // The procedure returns the new route code as a scalar; the code of this instance is
            // not updated.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, clsBase.MinValueToNull(new Object[] { GerarXml(), CodigoUsuario })));
        }

        /// <summary>
        /// Função que realiza a alteração no banco de dados
        /// </summary>
        public virtual int Alterar()
        {
            // Both insert and update send the same XML; cd_rota_vendas must be set for the update
            // to identify the route.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, clsBase.MinValueToNull(new Object[] { GerarXml(), CodigoUsuario }));

            // A null in the first cell is returned as int.MinValue, the same "not set" sentinel
            // used elsewhere.
            if (ds.Tables[0].Rows[0][0] == DBNull.Value)
                return int.MinValue;
            else
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Função que exclui uma rota no banco de dados
        /// </summary>
        public virtual void Excluir()
        {
            // Uses the code currently held by the instance, so Carregar or CodigoRota must have
            // set it first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, clsBase.MinValueToNull(new Object[] { v_cd_rota_vendas, CodigoUsuario }));
        }

        /// <summary>
        /// Função que pesquisa as rotas de vendas no banco de dados
        /// </summary>
        /// <param name="codigoCliente">Codigo do cliente que terá os itens retornados</param>
        /// <param name="codigoExecutivo">Codigo do executivo de contas que terá os itens retornados</param>
        /// <param name="dataDe">Parâmetro data de onde será buscado</param>
        /// <param name="dataAte">Parâmetro data até onde será buscado</param>
        /// <param name="pageSize">Quantidade de itens que devem ser exibidos</param>
        /// <param name="pageNumber">Número da página</param>
        /// <param name="strSortExpression">Expressão de ordenação dos itens pesquisados</param>
        public DataSet Pesquisar(int codigoCliente,
                                 int codigoExecutivo,
                                 DateTime dataDe,
                                 DateTime dataAte,
                                 int pageSize,
                                 int pageNumber,
                                 string strSortExpression)
        {
            // Values are positional and must match the procedure's parameter order; MinValue
            // arguments become null, which leaves that filter unset.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                                        clsBase.MinValueToNull(new object[]{codigoCliente,
                                                                            codigoExecutivo,
                                                                            dataDe,
                                                                            dataAte,
                                                                            pageSize,
                                                                            pageNumber,
                                                                            strSortExpression}));
        }
    }
}
