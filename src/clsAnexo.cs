/*
 * Represents one attachment record and moves it between this object and the database through four
 * stored procedures whose names are kept as constants. Each code field starts at int.MinValue, and
 * Carregar turns database nulls back into int.MinValue, so that value means "not set" throughout
 * the class. Reads go through Selecionar, Carregar or the Pesquisar family, which all call the
 * selection procedure with nineteen filter values in one fixed order. Writes serialize the object
 * into an XML fragment with GeraXMLAnexo and send it, with the current user code, to the insert or
 * update procedure. Excluir sends only the attachment code and the user, and GravarImagem writes
 * raw bytes to disk with no database call.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Collections;
using lormero.AcessoDados;
using lormero.Paginas;
using lormero.Web;
using lormero.Web.Controls;

namespace lormero.Negocio
{
    public class clsAnexo: clsBase

    {
        /// <summary>
        /// Every database call in the class uses one of these four procedure names, and the
        /// selection procedure serves all the read methods.
        /// </summary>
        private const string c_pr_inclui = "pr_anexo_inclui";
        private const string c_pr_altera = "pr_anexo_altera";
        private const string c_pr_exclui = "pr_anexo_exclui";
        private const string c_pr_seleciona = "pr_anexo_seleciona";

        /// <summary>
        /// Each int code below holds int.MinValue when unset; the constructor and Carregar both
        /// write that value, and the parameter arrays go through MinValueToNull before each call.
        /// </summary>
        private int v_cd_anexo;
        private int v_cd_tipo_anexo;
        private string v_ds_tipo_anexo;
        private string v_ds_caminho_anexo;
        private int v_cd_conta_pagar;
        private int v_cd_produto;
        private int v_cd_fornecedor;
        private int v_cd_contrato;
        private int v_cd_followup;
        private int v_cd_cliente;
        private int v_cd_materia_prima;
        private int v_cd_montagem_carga;
        private int v_cd_pedido_compra;
        private int v_cd_pedido_venda;
        private Boolean v_fg_imprime;
        /// <summary>
        /// This field is nullable, yet the constructor and Carregar store DateTime.MinValue rather
        /// than null, so a new or loaded object reports HasValue as true even when it has no date.
        /// </summary>
        private DateTime? v_dt_validade_documento;
        private int v_cd_transportadora;
        private int v_cd_segmento_usinagem_maquina;
        private int v_cd_estoque_movimentacao;
        private int v_cd_projeto_solicitacao;
        private int v_cd_requisicao_compra;
        private int v_cd_di;

        private int v_cd_metodo_analitico;

        /// <summary>
        /// Starts every field at its unset marker: int.MinValue for codes, an empty string for
        /// text, false for the print flag and DateTime.MinValue for the date.
        /// </summary>
        public clsAnexo()
        {
            v_cd_anexo = int.MinValue;
            v_cd_tipo_anexo = int.MinValue;
            v_ds_tipo_anexo = string.Empty;
            v_ds_caminho_anexo = string.Empty;
            v_cd_conta_pagar = int.MinValue;
            v_cd_produto = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_cd_contrato = int.MinValue;
            v_cd_followup = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_cd_materia_prima = int.MinValue;
            v_cd_montagem_carga = int.MinValue;
            v_cd_pedido_compra = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_fg_imprime = false;
            v_dt_validade_documento = DateTime.MinValue;
            v_cd_transportadora = int.MinValue;
            v_cd_segmento_usinagem_maquina = int.MinValue;
            v_cd_estoque_movimentacao = int.MinValue;
            v_cd_projeto_solicitacao = int.MinValue;
            v_cd_requisicao_compra = int.MinValue;
            v_cd_di = int.MinValue;
            v_cd_metodo_analitico = int.MinValue;

        }

        public int CodigoAnexo
        {
            get { return v_cd_anexo; }
            set { v_cd_anexo = value; }
        }

        public int CodigoTipoAnexo
        {
            get { return v_cd_tipo_anexo; }
            set { v_cd_tipo_anexo = value; }
        }

        /// <summary>
        /// Only Carregar fills this, from ds_tipo_anexo; neither the XML sent by Inserir and
        /// Alterar nor any parameter array carries it.
        /// </summary>
        public string DescricaoTipoAnexo
        {
            get { return v_ds_tipo_anexo; }
            set { v_ds_tipo_anexo = value; }
        }

        public string CaminhoAnexo
        {
            get { return v_ds_caminho_anexo; }
            set { v_ds_caminho_anexo = value; }
        }

        public int CodigoContaPagar
        {
            get { return v_cd_conta_pagar; }
            set { v_cd_conta_pagar = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public int CodigoMP
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        public int CodigoMontagemCarga
        {
            get { return v_cd_montagem_carga; }
            set { v_cd_montagem_carga = value; }
        }

        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public int CodigoContrato
        {
            get { return v_cd_contrato; }
            set { v_cd_contrato = value; }
        }

        public int CodigoFollowup
        {
            get { return v_cd_followup; }
            set { v_cd_followup = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
    

        public int CodigoPedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

                public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        public Boolean ImprimeDocumento
        {
            get { return v_fg_imprime; }
            set { v_fg_imprime = value; }
        }

        public DateTime? DataValidadeDocumento
        {
            get  { return v_dt_validade_documento; }
            set { v_dt_validade_documento = value; }
        }

        public int CodigoTransportadora
        {
            get { return v_cd_transportadora; }
            set { v_cd_transportadora = value; }
        }

        public int CodigoMaquina
        {
            get { return v_cd_segmento_usinagem_maquina; }
            set { v_cd_segmento_usinagem_maquina = value; }
        }

        public int CodigoEstoqueMovimentacao
        {
            get { return v_cd_estoque_movimentacao; }
            set { v_cd_estoque_movimentacao = value; }
        }

        public int CodigoProjetoSolicitacao
        {
            get { return v_cd_projeto_solicitacao; }
            set { v_cd_projeto_solicitacao = value; }
        }

        public int CodigoRequisicaoCompra
        {
            get { return v_cd_requisicao_compra; }
            set { v_cd_requisicao_compra = value; }
        }

        public int CodigoDI
        {
            get { return v_cd_di; }
            set { v_cd_di = value; }
        }

        public int CodigoMetodoAnaliticco
        {
            get { return v_cd_metodo_analitico; }
            set { v_cd_metodo_analitico = value; }
        }

        /// <summary>
        /// Searches with the current field values as filters and returns the whole DataSet, while
        /// the Pesquisar methods return only its first table. The Pesquisar methods list their
        /// positional values in this same order of nineteen columns.
        /// </summary>
        public DataSet Selecionar()
        {
            SqlParameter[] p =
            {
                new SqlParameter("@cd_anexo", SqlDbType.Int),
                new SqlParameter("@cd_tipo_anexo", SqlDbType.Int),
                new SqlParameter("@cd_conta_pagar", SqlDbType.Int),
                new SqlParameter("@cd_produto", SqlDbType.Int),
                new SqlParameter("@cd_fornecedor", SqlDbType.Int),
                new SqlParameter("@cd_contrato", SqlDbType.Int),
                new SqlParameter("@cd_followup", SqlDbType.Int),
                new SqlParameter("@cd_cliente", SqlDbType.Int),
                new SqlParameter("@cd_materia_prima", SqlDbType.Int),
                new SqlParameter("@cd_montagem_carga", SqlDbType.Int),
                new SqlParameter("@cd_pedido_compra", SqlDbType.Int),
                new SqlParameter("@cd_pedido_venda", SqlDbType.Int),
                new SqlParameter("@cd_transportadora", SqlDbType.Int),
                new SqlParameter("@cd_segmento_usinagem_maquina", SqlDbType.Int),
                new SqlParameter("@cd_estoque_movimentacao", SqlDbType.Int),
                new SqlParameter("@cd_projeto_solicitacao", SqlDbType.Int),
                new SqlParameter("@cd_requisicao_compra", SqlDbType.Int),
                new SqlParameter("@cd_di", SqlDbType.Int),
                new SqlParameter("@cd_metodo_analitico", SqlDbType.Int)
            
            
            };

            // Each index must match the parameter declared at the same position above; for
            // example, p[4] is @cd_fornecedor and so takes v_cd_fornecedor.
            p[0].Value = v_cd_anexo;
            p[1].Value = v_cd_tipo_anexo;
            p[2].Value = v_cd_conta_pagar;
            p[3].Value = v_cd_produto;
            p[4].Value = v_cd_fornecedor;
            p[5].Value = v_cd_contrato;
            p[6].Value = v_cd_followup;
            p[7].Value = v_cd_cliente;
            p[8].Value = v_cd_materia_prima;
            p[9].Value = v_cd_montagem_carga;
            p[10].Value = v_cd_pedido_compra;
            p[11].Value = v_cd_pedido_venda;
            p[12].Value = v_cd_transportadora;
            p[13].Value = v_cd_segmento_usinagem_maquina;
            p[14].Value = v_cd_estoque_movimentacao;
            p[15].Value = v_cd_projeto_solicitacao;
            p[16].Value = v_cd_requisicao_compra;
            p[17].Value = v_cd_di;
            p[18].Value = v_cd_metodo_analitico;
 

            // Called after every value is assigned, so the whole array, including fields still at
            // int.MinValue, goes through MinValueToNull in one pass before the procedure runs.
            MinValueToNull(p);
            // This overload takes named SqlParameter objects, so the names above must match the
            // procedure's own. The Pesquisar methods instead use the overload that takes only
            // values.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, p);
        }
        /// <summary>
        /// Filters only on the attachment code, which is the first of the nineteen positional
        /// values; the other eighteen are null. Every Pesquisar method below follows this pattern
        /// and puts its single argument in the slot its column has in Selecionar's order.
        /// </summary>
        public virtual DataTable Pesquisar(int codigoAnexo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoAnexo, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarFornec(int codigoFornec)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, codigoFornec, null, null, null, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarTipo(int codigoTipo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, codigoTipo, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        /// <summary>
        /// The product code goes in the fourth slot. The order of methods in this class differs
        /// from the slot order, so check slots against Selecionar and not against neighbouring
        /// methods.
        /// </summary>
        public virtual DataTable PesquisarProd(int codigoProd)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, codigoProd, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarConta(int codigoConta)
        {


            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, codigoConta, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarContrato(int codigoContrato)
        {


            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, codigoContrato, null, null, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarFollowup(int codigoFollowup)
        {


            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, codigoFollowup, null, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarCliente(int codigoCliente)
        {


            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, codigoCliente, null, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarMP(int codigoMP)
        {


            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, codigoMP, null, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarMontagemCarga(int codigoMontagemCarga)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, codigoMontagemCarga, null, null, null, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarPedidoCompra(int CodigoPedidoCompra)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, CodigoPedidoCompra, null, null, null, null, null, null, null, null)).Tables[0];
        }

        /// <summary>
        /// This is the only lookup with two filters: the load-assembly code sits in slot ten and
        /// the sales-order code in slot twelve, with slot eleven (purchase order) left null between
        /// them. With 7 and 12 as arguments, the values are nine nulls, 7, null, 12, then seven
        /// nulls, which makes nineteen values.
        /// </summary>
        public virtual DataTable pesquisarImagemEntrega(int codigoMontagemCarga, int codigoPedidoVenda)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, codigoMontagemCarga, null, codigoPedidoVenda, null, null, null, null, null, null, null)).Tables[0];
        }


        public virtual DataTable PesquisarTransportadora(int codigoTransportadora)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, null, null, codigoTransportadora, null, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarMaquina(int codigoMaquina)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, null, null, null, codigoMaquina, null, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarEstoqueMovimentacao(int CodigoEstoqueMovimentacao)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, null, null, null, null, CodigoEstoqueMovimentacao, null, null, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarProjetoSolicitacao(int CodigoProjetoSolicitacao)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, CodigoProjetoSolicitacao, null, null, null)).Tables[0];
        }
        public virtual DataTable PesquisarRequisicaoCompra(int CodigoRequisicaoCompra)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, CodigoRequisicaoCompra, null, null)).Tables[0];
        }

        public virtual DataTable PesquisarDI(int CodigoDI)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, CodigoDI, null)).Tables[0];
        }

        /// <summary>
        /// The analytic-method code fills the last of the nineteen slots.
        /// </summary>
        public virtual DataTable PesquisarMetodoAnalitico(int CodigoMetodoAnalitico)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, CodigoMetodoAnalitico)).Tables[0];
        }
      
        /// <summary>
        /// Deletes by attachment code only and ignores every other field; CodigoUsuario from the
        /// base class is sent as the user making the change.
        /// </summary>
        public void Excluir()
        {
            
            SqlParameter[] p = 
            {
                new SqlParameter("@cd_anexo", SqlDbType.Int),
                new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int)
            };

            p[0].Value = v_cd_anexo;
            p[1].Value = CodigoUsuario;

            MinValueToNull(p);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, p);
        }

        /// <summary>
        /// Updates by sending the whole object as XML, so every attribute that GeraXML writes
        /// reaches the procedure, including fields still at their unset marker.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] p =
            {
                new SqlParameter("@xml_anexo", SqlDbType.NText),
                new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int)
            };

      
            // Builds an xml root holding one anexo element in memory; the single-object overload
            // of GeraXMLAnexo supplies that inner element.
            StringWriter stream = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stream);

            writer.WriteStartElement("xml");
            GeraXMLAnexo(writer, this);
            writer.WriteEndElement();
            // Closing the writer flushes it, so the string read from stream on the next step holds
            // the complete fragment.
            writer.Close();

            p[0].Value = stream.ToString();
            p[1].Value = CodigoUsuario;


            MinValueToNull(p);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, p);
        }

        /// <summary>
        /// Inserts through the same XML path as Alterar and returns the new code read from column
        /// cd_anexo_retorno of the first returned row. It returns -1 when there is no DataSet, no
        /// table or no row, and it never writes the new code into CodigoAnexo.
        /// </summary>
        public int Inserir()
        {
            SqlParameter[] p =
                {
                  
                    new SqlParameter("@xml_anexo", SqlDbType.NText),
                    new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int)
             
                };

         

            StringWriter stream = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stream);

            writer.WriteStartElement("xml");
            GeraXMLAnexo(writer, this);
            writer.WriteEndElement();
            writer.Close();

            p[0].Value = stream.ToString();
            p[1].Value = CodigoUsuario;
       



            MinValueToNull(p);
            // Uses ExecuteDataset rather than the ExecuteNonQuery used by Alterar and Excluir,
            // because the new code comes back in a result set.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, p);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Convert.ToInt32 throws if this column holds DBNull, so a returned row
                        // must carry a value here.
                        return Convert.ToInt32(ds.Tables[0].Rows[0]["cd_anexo_retorno"]);
                    }
                    return -1;
                }
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Writes one anexo element for each list item and casts each item to clsAnexo, so an item
        /// of any other type throws InvalidCastException. An empty list writes nothing.
        /// </summary>
        public static void GeraXMLAnexo(XmlWriter writer, ArrayList v_arr_anexo)
        {
            for (int i = 0; i <= v_arr_anexo.Count - 1; i++)
            {
                writer.WriteStartElement("anexo");
                // nr_seq is one-based: a list of three attachments gets nr_seq 1, 2 and 3. The
                // single-object overload never writes this attribute.
                clsUtil.EscreverAtributo(writer, "nr_seq", i + 1);
                GeraXML(writer, (clsAnexo)v_arr_anexo[i]);
                writer.WriteEndElement();
            }
        }

         /// <summary>
         /// Wraps one object in an anexo element without nr_seq; Alterar and Inserir both use this
         /// overload.
         /// </summary>
         public static void GeraXMLAnexo(XmlWriter writer, clsAnexo v_cls_Anexo)
         {
            writer.WriteStartElement("anexo");
                GeraXML(writer, v_cls_Anexo);
            writer.WriteEndElement();
         }

         /// <summary>
         /// Writes the stored fields as attributes of the element the caller has already opened,
         /// using clsUtil.EscreverAtributo. The caller must open and close that element, as both
         /// GeraXMLAnexo overloads do.
         /// </summary>
         private static void GeraXML(XmlWriter writer, clsAnexo v_cls_Anexo)
         {
            clsUtil.EscreverAtributo(writer, "cd_anexo", v_cls_Anexo.CodigoAnexo);
            clsUtil.EscreverAtributo(writer, "cd_tipo_anexo", v_cls_Anexo.CodigoTipoAnexo);
            clsUtil.EscreverAtributo(writer, "ds_caminho_anexo", v_cls_Anexo.CaminhoAnexo);
            clsUtil.EscreverAtributo(writer, "cd_conta_pagar", v_cls_Anexo.CodigoContaPagar);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cls_Anexo.CodigoProduto);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cls_Anexo.CodigoFornecedor);
            clsUtil.EscreverAtributo(writer, "cd_contrato", v_cls_Anexo.CodigoContrato);
            clsUtil.EscreverAtributo(writer, "cd_followup", v_cls_Anexo.CodigoFollowup);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cls_Anexo.CodigoCliente);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cls_Anexo.CodigoMP);
            clsUtil.EscreverAtributo(writer, "cd_montagem_carga", v_cls_Anexo.CodigoMontagemCarga);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", v_cls_Anexo.CodigoPedidoCompra);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cls_Anexo.CodigoPedidoVenda);


            clsUtil.EscreverAtributo(writer, "fg_imprime", v_cls_Anexo.ImprimeDocumento);
            clsUtil.EscreverAtributo(writer, "dt_validade_documento", v_cls_Anexo.DataValidadeDocumento);
            clsUtil.EscreverAtributo(writer, "cd_transportadora", v_cls_Anexo.CodigoTransportadora);
            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", v_cls_Anexo.CodigoMaquina);
            clsUtil.EscreverAtributo(writer, "cd_estoque_movimentacao", v_cls_Anexo.CodigoEstoqueMovimentacao);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cls_Anexo.CodigoProjetoSolicitacao);
            clsUtil.EscreverAtributo(writer, "cd_requisicao_compra", v_cls_Anexo.CodigoRequisicaoCompra);
            clsUtil.EscreverAtributo(writer, "cd_di", v_cls_Anexo.CodigoDI);
            clsUtil.EscreverAtributo(writer, "cd_metodo_analitico", v_cls_Anexo.CodigoMetodoAnaliticco);
        }

        /// <summary>
        /// Loads one attachment by code into this object. When a row matches, each column is read
        /// from the first row and a DBNull becomes that field's unset marker. When nothing matches,
        /// the fields are reset to those markers.
        /// </summary>
        public void Carregar(int codigoAnexo)
        {
          
            // Makes the same positional call as Pesquisar: the code goes first and the other
            // eighteen slots are null.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoAnexo, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null));
            // Only the first row of the first table is read; any further rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {

                // The code is taken from the argument, not from a column of the row.
                v_cd_anexo = codigoAnexo;
                v_cd_tipo_anexo = ds.Tables[0].Rows[0]["cd_tipo_anexo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo_anexo"]);
                v_ds_caminho_anexo = ds.Tables[0].Rows[0]["ds_caminho_anexo"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_caminho_anexo"].ToString();
                v_cd_conta_pagar = ds.Tables[0].Rows[0]["cd_conta_pagar"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_conta_pagar"]);
                v_cd_fornecedor = ds.Tables[0].Rows[0]["cd_fornecedor"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
                v_cd_contrato = ds.Tables[0].Rows[0]["cd_contrato"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_contrato"]);
                v_cd_followup = ds.Tables[0].Rows[0]["cd_followup"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_followup"]);
                // Read through a base-class helper instead of the DBNull check used for the other
                // columns; the argument is the first row, or null when the table has none.
                v_ds_tipo_anexo = clsBase.CarregaDataRowString(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null, "ds_tipo_anexo");
                v_cd_produto = ds.Tables[0].Rows[0]["cd_produto"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
                v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                v_cd_materia_prima = ds.Tables[0].Rows[0]["cd_materia_prima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_materia_prima"]);
                v_cd_montagem_carga = ds.Tables[0].Rows[0]["cd_montagem_carga"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_montagem_carga"]);
                v_cd_pedido_compra = ds.Tables[0].Rows[0]["cd_pedido_compra"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_compra"]);
                v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);
                // DBNull becomes false here and DateTime.MinValue on the next line, the same
                // values the constructor sets.
                v_fg_imprime = ds.Tables[0].Rows[0]["fg_imprime"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_imprime"]);
                v_dt_validade_documento = ds.Tables[0].Rows[0]["dt_validade_documento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_documento"]);
                v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"]);
                v_cd_segmento_usinagem_maquina = ds.Tables[0].Rows[0]["cd_segmento_usinagem_maquina"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_segmento_usinagem_maquina"]);
                v_cd_estoque_movimentacao = ds.Tables[0].Rows[0]["cd_estoque_movimentacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_estoque_movimentacao"]);
                v_cd_projeto_solicitacao = ds.Tables[0].Rows[0]["cd_projeto_solicitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_projeto_solicitacao"]);
                v_cd_requisicao_compra = ds.Tables[0].Rows[0]["cd_requisicao_compra"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_requisicao_compra"]);
                v_cd_di = ds.Tables[0].Rows[0]["cd_di"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_di"]);
                v_cd_metodo_analitico = ds.Tables[0].Rows[0]["cd_metodo_analitico"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_metodo_analitico"]);
            }
            else
            {
                // With no row found, the code is also set back to int.MinValue, so after a failed
                // load CodigoAnexo no longer equals the requested code.
                v_cd_anexo = int.MinValue;
                v_cd_tipo_anexo = int.MinValue;
                v_ds_caminho_anexo = string.Empty;
                v_cd_conta_pagar = int.MinValue;
                v_cd_fornecedor = int.MinValue;
                v_cd_contrato = int.MinValue;
                v_cd_followup = int.MinValue;
                v_ds_tipo_anexo = string.Empty;
                v_cd_produto = int.MinValue;
                v_cd_cliente = int.MinValue;
                v_cd_materia_prima = int.MinValue;
                v_cd_montagem_carga = int.MinValue;
                v_cd_pedido_compra = int.MinValue;
                v_fg_imprime = false;
                v_dt_validade_documento = DateTime.MinValue;
                v_cd_transportadora = int.MinValue;
                v_cd_segmento_usinagem_maquina = int.MinValue;
                v_cd_estoque_movimentacao = int.MinValue;
                v_cd_projeto_solicitacao = int.MinValue;
                v_cd_requisicao_compra = int.MinValue;
                v_cd_di = int.MinValue;
                v_cd_metodo_analitico = int.MinValue;
            }
            // Disposed at the end of both branches; an exception while a column is read skips this
            // call.
            ds.Dispose();
        }

        /// <summary>
        /// Writes the bytes to arquivo inside caminho, creating the folder tree first if it is
        /// missing; File.WriteAllBytes overwrites any existing file with that name.
        /// </summary>
        public void GravarImagem(string caminho, string arquivo,  byte[] imagem)
        {
            if (!Directory.Exists(caminho))
            {
                Directory.CreateDirectory(caminho);
            }
            // If arquivo is an absolute path, Path.Combine returns it unchanged, and caminho then
            // affects only which folder gets created.
            string path  = Path.Combine(caminho, arquivo);
            File.WriteAllBytes(path, imagem);
        }
    }
}
