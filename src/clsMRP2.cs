/*
 * Represents one MRP run with its product lines and drives it through stored procedures. GerarXml
 * turns the header fields and every item in MRPProduto into one XML document, and Inserir, Alterar
 * and Calcula each send that XML with a set of boolean options to SqlHelper. Carregar reads back
 * only the description, the inclusion type and, when present, the status flag. int.MinValue, the
 * Nulo enum members and DateTime.MinValue mark unset values from the constructor onward.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Data;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsMRP2 : clsBase
    {
        #region Enums

        /// <summary>
        /// Nulo equals int.MinValue, so an enum field shares the int fields' unset marker, and
        /// casting int.MinValue in Carregar yields Nulo for a DBNull column.
        /// </summary>
        public enum eTipoInclusaoMRP
        {
            PedidoVenda = 0,
            Avulso = 1,
            MetaVenda = 2,
            Todos = 3,
            SemiAcabado = 4,
            Nulo = int.MinValue
        }

        public enum eSituacaoMRP
        {
            Aberto = 0,
            Concluido = 1,
            Todos = 2,
            Nulo = int.MinValue
        }

        #endregion

        #region PageProcedure

        /// <summary>
        /// c_pr_seleciona serves both Carregar and the four-argument Pesquisar.
        /// </summary>
        protected const string c_pr_inclui = "pr_mrp2_inclui";
        protected const string c_pr_altera = "pr_mrp2_altera";
        protected const string c_pr_seleciona = "pr_mrp2_seleciona";
        protected const string c_pr_seleciona_paginada = "pr_mrp2_seleciona_paginada";
        protected const string c_pr_calcula = "pr_segmento_terceirista_calcula_mrp";
        protected const string c_pr_exclui = "pr_mrp2_exclui";

        #endregion

        #region Membros

        protected int v_cd_mrp;
        protected string v_ds_mrp;
        protected eTipoInclusaoMRP v_ind_tipo_mrp;
        protected eSituacaoMRP v_ind_status;
        /// <summary>
        /// Within this class only the constructor assigns the audit fields, so DataInclusao and
        /// DataAlteracao report DateTime.MinValue unless a subclass sets them.
        /// </summary>
        protected int v_cd_usuario_alteracao;
        protected int v_cd_usuario_inclusao;
        protected DateTime v_dt_inclusao;
        protected DateTime v_dt_alteracao;
        protected bool v_ind_status_mrp;

        #endregion

        #region Atributos

        #region V_CD_MRP

        public int CodigoMRP2
        {
            get { return v_cd_mrp; }
            set { v_cd_mrp = value; }
        }

        #endregion

        #region v_ds_mrp

        public string DescMRP2
        {
            get { return v_ds_mrp; }
            set { v_ds_mrp = value; }
        }

        #endregion

        #region v_ind_tipo_mrp

        public eTipoInclusaoMRP TipoInclusao
        {
            get { return v_ind_tipo_mrp; }
            set { v_ind_tipo_mrp = value; }
        }

        #endregion

        #region v_ind_status

        public eSituacaoMRP SituacaoMRP
        {
            get { return v_ind_status; }
            set { v_ind_status = value; }
        }

        #endregion     

        #region V_DT_INCLUSAO

        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
        }

        #endregion

        #region V_DT_ALTERACAO

        public DateTime DataAlteracao
        {
            get { return v_dt_alteracao; }
        }

        #endregion

        #region StatusMRP

        public bool StatusMRP
        {
            get { return v_ind_status_mrp; }
            set { v_ind_status_mrp = value; }
        }

        #endregion

        #region v_mrp_produto

        /// <summary>
        /// GerarXml casts each item to clsMRP2Produto, so any other type in the list throws
        /// InvalidCastException there; setting the list to null makes that loop throw
        /// NullReferenceException.
        /// </summary>
        public ArrayList MRPProduto
        {
            get { return v_mrp_produto; }
            set { v_mrp_produto = value; }
        }

        protected ArrayList v_mrp_produto;

        #endregion

        #endregion     

        #region CLASS MRP

        public clsMRP2()
        {
            v_cd_mrp = int.MinValue;
            v_ds_mrp = string.Empty;
            v_ind_tipo_mrp = eTipoInclusaoMRP.Nulo;
            v_ind_status = eSituacaoMRP.Nulo;
            v_cd_usuario_alteracao = int.MinValue ;
            v_cd_usuario_inclusao = int.MinValue;
            v_dt_inclusao = DateTime.MinValue;
            v_dt_alteracao = DateTime.MinValue;
            v_ind_status_mrp = false;
            v_mrp_produto = new ArrayList();
        }
        
        #endregion

        #region Métodos Gerais

        /// <summary>
        /// Nests dado_mrp inside dados_mrp inside xml. The header entries are written first, then
        /// each product writes into the same writer, so its output lands inside dado_mrp.
        /// SituacaoMRP and StatusMRP are not written. Being virtual, a subclass can change the
        /// payload used by Inserir, Alterar and Calcula.
        /// </summary>
        protected virtual string GerarXml() 
        {
            StringWriter mySW = new StringWriter();
            XmlWriter myWriter = new XmlTextWriter(mySW);

            myWriter.WriteStartElement("xml");

            myWriter.WriteStartElement("dados_mrp");
            
            myWriter.WriteStartElement("dado_mrp");

            clsUtil.EscreverAtributo(myWriter, "cd_mrp", v_cd_mrp);
            clsUtil.EscreverAtributo(myWriter, "ds_mrp", v_ds_mrp);
            // The enum is sent as its number, so an unset type goes out as int.MinValue.
            clsUtil.EscreverAtributo(myWriter, "ind_tipo_mrp", Convert.ToInt32(v_ind_tipo_mrp));

            foreach (clsMRP2Produto mrpproduto in this.v_mrp_produto)
            {
                mrpproduto.GerarXml(myWriter);
            }

            myWriter.WriteEndElement();
            myWriter.WriteEndElement();
            myWriter.WriteEndElement();

            // Close flushes buffered output into mySW before ToString reads it.
            myWriter.Close();
            
            return mySW.ToString();
        }

        /// <summary>
        /// String.Empty, 0 and int.MinValue fill the procedure's other three argument positions,
        /// the same ones the four-argument Pesquisar supplies. The key comes from the argument
        /// rather than the row. An empty result throws on Rows[0] before any field changes, and a
        /// result lacking the ind_status_mrp column leaves StatusMRP unchanged.
        /// </summary>
        public virtual void Carregar(int codigoMrp)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, 
                c_pr_seleciona, 
                MinValueToNull(codigoMrp, String.Empty, 0, int.MinValue));

            v_cd_mrp = codigoMrp;
            v_ds_mrp = ds.Tables[0].Rows[0]["ds_mrp"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_mrp"].ToString();
            v_ind_tipo_mrp = (eTipoInclusaoMRP)(ds.Tables[0].Rows[0]["ind_tipo_mrp"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_mrp"]));
            if (ds.Tables[0].Columns.Contains("ind_status_mrp"))
            {
                v_ind_status_mrp = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "ind_status_mrp");
            }

            ds.Dispose();
        }

        /// <summary>
        /// Inserir and Alterar send identical arguments and differ only in procedure. The scalar
        /// converts to int with a null object giving 0 and DBNull throwing InvalidCastException.
        /// The returned value is not stored in CodigoMRP2.
        /// </summary>
        public int Inserir(int codigoUsuario, Boolean consideraEstoque, Boolean consideraRequisicao, Boolean concluirMRP, Boolean consideraEstoqueAtual, Boolean consideraReservadoOP, Boolean consideraReservadoMrp, Boolean consideraItensRequisicaoCompra, Boolean consideraItensPedidoCompra, Boolean consideraItensAguardandoLiberacaoCq)
        {   
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring,
                c_pr_inclui,
                MinValueToNull(GerarXml(), codigoUsuario, consideraEstoque, consideraRequisicao, concluirMRP, consideraEstoqueAtual, consideraReservadoOP, consideraReservadoMrp, consideraItensRequisicaoCompra, consideraItensPedidoCompra, consideraItensAguardandoLiberacaoCq)));
        }

        public int Alterar(int codigoUsuario, Boolean consideraEstoque, Boolean consideraRequisicao, Boolean concluirMRP, Boolean consideraEstoqueAtual, Boolean consideraReservadoOP, Boolean consideraReservadoMrp, Boolean consideraItensRequisicaoCompra, Boolean consideraItensPedidoCompra, Boolean consideraItensAguardandoLiberacaoCq)
        {   
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring,
                c_pr_altera,
                MinValueToNull(GerarXml(), codigoUsuario, consideraEstoque, consideraRequisicao, concluirMRP, consideraEstoqueAtual, consideraReservadoOP, consideraReservadoMrp, consideraItensRequisicaoCompra, consideraItensPedidoCompra, consideraItensAguardandoLiberacaoCq)));
        }

        /// <summary>
        /// Enum filters are sent as numbers, so Nulo is sent as int.MinValue.
        /// </summary>
        public DataSet Pesquisar(int codigoMrp, string dsMrp, DateTime periodoinicial, DateTime periodofinal, eTipoInclusaoMRP eTipoInclusaoMRP, eSituacaoMRP eSituacaoMRP, int codigoProduto, int codigoMP, int pageSize, int pageNumber)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                c_pr_seleciona_paginada, 
                MinValueToNull(codigoMrp, dsMrp, periodoinicial, periodofinal, 
                Convert.ToInt32(eTipoInclusaoMRP), Convert.ToInt32(eSituacaoMRP), 
                codigoProduto, codigoMP, pageNumber, pageSize));
        }

        /// <summary>
        /// The XML reflects the object's current state, so its cd_mrp is CodigoMRP2, which may
        /// differ from the codigoMrp argument sent beside it.
        /// </summary>
        public DataSet Calcula(int codigoMrp, int Tipo, Boolean consideraEstoqueAtual, Boolean consideraReservadoOP, Boolean consideraReservadoMrp, Boolean consideraItensRequisicaoCompra, Boolean consideraItensPedidoCompra, Boolean consideraItensAguardandoLiberacaoCq)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                c_pr_calcula,
                MinValueToNull(GerarXml(), codigoMrp, Tipo, consideraEstoqueAtual, consideraReservadoOP, consideraReservadoMrp, consideraItensRequisicaoCompra, consideraItensPedidoCompra, consideraItensAguardandoLiberacaoCq));


            return ds;
        }

        /// <summary>
        /// Uses only its arguments, so no Carregar is needed first.
        /// </summary>
        public virtual void Excluir(int cdMRP, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(cdMRP, codigoUsuario));
        }
        
        #endregion

        #region Novos Metodos

        public DataSet Pesquisar(int codigoMrp, string descricaoMp, int pedidoVenda, int codigoEmpresa)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, 
                c_pr_seleciona, 
                MinValueToNull(codigoMrp, descricaoMp, pedidoVenda, codigoEmpresa));
            
            return ds;
        }

        /// <summary>
        /// Only the first table of the result is returned, and a result with no tables makes
        /// Tables[0] throw.
        /// </summary>
        public DataTable PesquisarEstoqueTerceiros(string descricaoMp, decimal qntdProduzir, string empresaDestino)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, 
                "pr_mrp_consulta_estoque_externo", 
                MinValueToNull(descricaoMp, qntdProduzir, empresaDestino));
            
            return ds.Tables[0];
        }

        #endregion

        #region Nova Mrp

        /// <summary>
        /// The procedure name is a literal rather than a PageProcedure constant, and the scalar
        /// result converts to int as in Inserir.
        /// </summary>
        public int InserirOS(int codigoOE, string empresaDestino, int codigoUsuario, int tipoPedido, string codigoMrpItem)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, 
                "pr_pedido_compra_destinacao_inclui", 
                MinValueToNull(codigoOE, empresaDestino, codigoUsuario, tipoPedido, codigoMrpItem)));
        }

        #endregion
    }
}
