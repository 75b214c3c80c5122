/*
 * Moves one record between the database and this object through fixed stored procedures called via
 * SqlHelper. Carregar fills the header fields and the PedidoVenda table from a two-table result.
 * Callers then edit properties, and Inserir or Alterar serialize the whole state with GerarXml
 * into one XML string sent with a user code. Retorno does the same with GerarXmlRetorno for the
 * ProdutosRetorno table, and it needs CodigoMontagem and CodigoUsuario set first. Unset numbers
 * and dates are held as their type's MinValue and unset strings as empty. GerarXml and Retorno
 * test for these markers.
 */
using System;
using System.Web;
using System.Data;
using lormero.Negocio.Interfaces;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using Newtonsoft.Json;
using lormero.Negocio.CorreiosAPI;

namespace lormero.Negocio
{
    public class clsMontagemCarga : clsBase, IclsMontagemCarga
    {
        private const string c_pr_exclui = "pr_montagem_carga_exclui";
        private const string c_pr_seleciona = "pr_montagem_carga_seleciona";
        private const string c_pr_seleciona_paginada = "pr_montagem_carga_seleciona_paginada";
        private const string c_pr_seleciona_boleto_romaneio = "pr_montagem_carga_seleciona_boleto_romaneio";
        /// <summary>
        /// Unlike the constant names above, the insert and update procedure names are protected,
        /// writable fields. A derived class can therefore point Inserir and Alterar at other
        /// procedures.
        /// </summary>
        protected string c_pr_inclui = "pr_montagem_carga_inclui";
        protected string c_pr_altera = "pr_montagem_carga_altera";

        private int v_cd_montagem_carga;
        private DateTime v_dt_entrega;
        private DateTime v_dt_inclusao;
        private string v_ds_motorista;
        private string v_ds_placa;
        private int v_cd_transportadora;
        private decimal v_nr_km_saida;
        private decimal v_nr_km_chegada;
        private decimal v_vlr_frete;
        private decimal v_nr_km_rodado;
        private string v_nr_hora_saida;
        private string v_nr_hora_chegada;
        private string v_nr_hora_total;
        private string v_ds_recebedor;
        private string v_ds_observacao;
        /// <summary>
        /// GerarXml reads rows by column name. cd_pedido_venda, nr_peso_bruto, fg_entregue,
        /// nr_sequencia, ds_informacao, fg_reentrega, the two localization columns and ds_tipo_rota
        /// are required. ds_recebedor and ds_observacao are optional.
        /// </summary>
        private DataTable v_dt_pedido_venda;
        /// <summary>
        /// GerarXmlRetorno needs cd_produto and nr_quantidade in each row, and nr_quantidade must
        /// be number text.
        /// </summary>
        private DataTable v_dt_produtos_retorno;
        private int v_cd_inventario;
        private int v_cd_pedido_venda;
        private decimal v_nr_peso_extra;
        private decimal v_nr_peso_bruto;
        private decimal v_nr_peso_total;
        private decimal v_nr_cubagem_total;
        private int v_ind_situacao;

        public int CodigoMontagem
        {
            get { return v_cd_montagem_carga; }
            set { v_cd_montagem_carga = value; }
        }

        public DateTime DataEntrega
        {
            get { return v_dt_entrega; }
            set { v_dt_entrega = value; }
        }

        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }

        public string Motorista
        {
            get { return v_ds_motorista; }
            set { v_ds_motorista = value; }
        }

        public string Recebedor
        {
            get { return v_ds_recebedor; }
            set { v_ds_recebedor = value; }
        }

        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }

        public string Placa
        {
            get { return v_ds_placa; }
            set { v_ds_placa = value; }
        }

        public int Transportadora
        {
            get { return v_cd_transportadora; }
            set { v_cd_transportadora = value; }
        }

        public decimal KmSaida
        {
            get { return v_nr_km_saida; }
            set { v_nr_km_saida = value; }
        }

        public decimal KmChegada
        {
            get { return v_nr_km_chegada; }
            set { v_nr_km_chegada = value; }
        }

        public decimal Frete
        {
            get { return v_vlr_frete; }
            set { v_vlr_frete = value; }
        }

        public decimal KmRodado
        {
            get { return v_nr_km_rodado; }
            set { v_nr_km_rodado = value; }
        }

        public string HoraSaida
        {
            get { return v_nr_hora_saida; }
            set { v_nr_hora_saida = value; }
        }

        public string HoraChegada
        {
            get { return v_nr_hora_chegada; }
            set { v_nr_hora_chegada = value; }
        }

        public string HoraTotal
        {
            get { return v_nr_hora_total; }
            set { v_nr_hora_total = value; }
        }

        public DataTable PedidoVenda
        {
            get { return v_dt_pedido_venda; }
            set { v_dt_pedido_venda = value; }
        }

        public DataTable ProdutosRetorno
        {
            get { return v_dt_produtos_retorno; }
            set { v_dt_produtos_retorno = value; }
        }

        public int CodigoInventario
        {
            get { return v_cd_inventario; }
            set { v_cd_inventario = value; }
        }

        public int codigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        public decimal PesoExtra
        {
            get { return v_nr_peso_extra; }
            set { v_nr_peso_extra = value; }
        }

        public decimal PesoBruto
        {
            get { return v_nr_peso_bruto; }
            set { v_nr_peso_bruto = value; }
        }

        public decimal PesoTotal
        {
            get { return v_nr_peso_total; }
            set { v_nr_peso_total = value; }
        }

        public decimal CubagemTotal
        {
            get { return v_nr_cubagem_total; }
            set { v_nr_cubagem_total = value; }
        }

        public int Situacao
        {
            get { return v_ind_situacao; }
            set { v_ind_situacao = value; }
        }

        /// <summary>
        /// Each numeric and date field starts at its type's MinValue and each string as empty.
        /// These are the unset markers that Retorno and GerarXml compare against. Both tables start
        /// empty, so the XML loops run zero times instead of failing on null.
        /// </summary>
        public clsMontagemCarga()
        {
            v_cd_montagem_carga = Int32.MinValue;
            v_dt_entrega = DateTime.MinValue;
            v_dt_inclusao = DateTime.MinValue;
            v_ds_motorista = String.Empty;
            v_ds_placa = String.Empty;
            v_cd_transportadora = Int32.MinValue;
            v_nr_km_saida = Decimal.MinValue;
            v_nr_km_chegada = Decimal.MinValue;
            v_vlr_frete = Decimal.MinValue;
            v_nr_km_rodado = Decimal.MinValue;
            v_nr_hora_saida = String.Empty;
            v_nr_hora_chegada = String.Empty;
            v_nr_hora_total = String.Empty;
            v_ds_recebedor = String.Empty;
            v_ds_observacao = String.Empty;
            v_dt_pedido_venda = new DataTable();
            v_dt_produtos_retorno = new DataTable();
            v_cd_pedido_venda = Int32.MinValue;
            v_nr_peso_extra = Decimal.MinValue;
            v_nr_peso_bruto = Decimal.MinValue;
            v_nr_peso_total = Decimal.MinValue;
            v_nr_cubagem_total = Decimal.MinValue;

            v_ind_situacao = Int32.MinValue;
            v_cd_inventario = Int32.MinValue;
        }

        public clsMontagemCarga(int CodigoMontagem, DateTime DataEntrega, DateTime DataInclusao, string Motorista, string Placa, int Transportadora, decimal KmSaida, decimal KmChegada, decimal KmRodado, string HoraSaida, string HoraChegada, string HoraTotal, string Recebedor, DataTable PedidosVenda, int PedidoVenda, decimal PesoExtra, decimal PesoBruto, decimal PesoTotal, int Situacao)
        {
            v_cd_montagem_carga = CodigoMontagem;
            v_dt_entrega = DataEntrega;
            v_dt_inclusao = DataInclusao;
            v_ds_motorista = Motorista;
            v_ds_placa = Placa;
            v_cd_transportadora = Transportadora;
            v_nr_km_saida = KmSaida;
            v_nr_km_chegada = KmChegada;
            v_vlr_frete = Frete;
            v_nr_km_rodado = KmRodado;
            v_nr_hora_saida = HoraSaida;
            v_nr_hora_chegada = HoraChegada;
            v_nr_hora_total = HoraTotal;
            v_ds_recebedor = Recebedor;
            v_ds_observacao = Observacao;
            // A null table is replaced by an empty one. GerarXml then writes an empty
            // dados_pedidos_venda element instead of throwing on Rows.
            v_dt_pedido_venda = PedidosVenda ?? new DataTable();
            v_cd_pedido_venda = PedidoVenda;
            v_nr_peso_extra = PesoExtra;
            v_nr_peso_bruto = PesoBruto;
            v_nr_peso_total = PesoTotal;
            v_nr_cubagem_total = CubagemTotal;
            v_ind_situacao = Situacao;
        }

        /// <summary>
        /// The filters, paging values and sort expression go to the paged search procedure
        /// positionally through MinValueToNull. The argument order here must therefore match the
        /// procedure's parameter order.
        /// </summary>
        public DataSet Pesquisar(int cdMontagemCaixa, string dsMotorista, string dsPlaca,
            DateTime dtEntregaDe, DateTime dtEntregaAte, DateTime dtInclusaoDe, DateTime dtInclusaoAte,
            int cdTransportadora, int status, int codigoPV, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(cdMontagemCaixa, dsMotorista,
                dsPlaca, dtEntregaDe, dtEntregaAte, dtInclusaoDe, dtInclusaoAte, cdTransportadora, status, codigoPV, pageSize, pageNumber, strSortExpression));
        }

        /// <summary>
        /// The header and every PedidoVenda row go to the insert procedure as one XML string from
        /// GerarXml. The procedure's single scalar result is converted to int and returned.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(this.v_connectionstring, this.c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)));
        }

        /// <summary>
        /// Sends the same GerarXml document as Inserir. CodigoMontagem travels inside that XML as
        /// cd_montagem_carga, not as a separate parameter.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, this.c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public void Retorno()
        {
            // Int32.MinValue is the constructor's unset marker. This check stops the call before
            // any database work if either code was never assigned. Unlike Inserir and Alterar, the
            // user code here comes from the inherited CodigoUsuario, not from a parameter.
            if (v_cd_montagem_carga == Int32.MinValue || this.CodigoUsuario == Int32.MinValue)
            {
                throw new Exception("Favor informar a Montagem de Carga e o Usuário responsável pela operação.");
            }

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, "pr_montagem_carga_retorno_produtos", MinValueToNull(GerarXmlRetorno(), this.CodigoUsuario));
        }

        public void Excluir(int codigoPedidoCompra, int codigoUsuario)
        {
            // The result's first table must have at least one row with a "retorno" column. An
            // empty result makes the indexing throw.
            Convert.ToInt32(SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_exclui, MinValueToNull(codigoPedidoCompra, codigoUsuario)).Tables[0].Rows[0]["retorno"]);
        }

        /// <summary>
        /// Builds an xml root holding dados_montagem_carga followed by
        /// dados_produtos_montagem_carga. Unlike GerarXml, the product list is a sibling of
        /// dados_montagem_carga, not nested inside it.
        /// </summary>
        public string GerarXmlRetorno()
        {
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("xml");

            #region Dados de Montagem de Carga para Retorno

            writer.WriteStartElement("dados_montagem_carga");

            clsUtil.EscreverAtributo(writer, "cd_montagem_carga", v_cd_montagem_carga);
            clsUtil.EscreverAtributo(writer, "cd_inventario", v_cd_inventario);

            writer.WriteEndElement();

            #endregion

            #region Produtos
            // With no rows, the wrapper element is left out entirely. With rows but no positive
            // quantity, the wrapper is still written, empty.
            if (v_dt_produtos_retorno.Rows.Count > 0)
            {
                writer.WriteStartElement("dados_produtos_montagem_carga");

                foreach (DataRow dr in this.v_dt_produtos_retorno.Rows)
                {
                    // Only positive quantities are sent; rows holding 3, 0 and -2 yield one child
                    // element. The cell text is parsed with the current culture, so an empty or
                    // null cell makes decimal.Parse throw.
                    if (decimal.Parse(dr["nr_quantidade"].ToString()) > 0)
                    {
                        writer.WriteStartElement("dado_produtos_montagem_carga");

                        clsUtil.EscreverAtributo(writer, "cd_produto", dr["cd_produto"]);
                        clsUtil.EscreverAtributo(writer, "nr_quantidade", dr["nr_quantidade"]);

                        writer.WriteEndElement();
                    }
                }

                writer.WriteEndElement();
            }
            #endregion

            writer.WriteEndElement();

            // Closing flushes the XmlTextWriter's buffered output into the StringWriter. Reading
            // sw before this could return incomplete XML.
            writer.Close();
            return sw.ToString();
        }

        /// <summary>
        /// Builds xml &gt; dados_montagem_carga &gt; dados_pedidos_venda &gt; dado_pedido_venda.
        /// All header values are written before the nested element is opened, which keeps them on
        /// dados_montagem_carga. Moving one after the nested WriteStartElement would attach it to
        /// the inner element instead.
        /// </summary>
        public string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("xml");

            #region Montagem Caixa

            writer.WriteStartElement("dados_montagem_carga");

            clsUtil.EscreverAtributo(writer, "cd_montagem_carga", v_cd_montagem_carga);
            clsUtil.EscreverAtributo(writer, "ds_motorista", v_ds_motorista);
            clsUtil.EscreverAtributo(writer, "ds_placa", v_ds_placa);
            clsUtil.EscreverAtributo(writer, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(writer, "nr_peso_extra", v_nr_peso_extra);
            clsUtil.EscreverAtributo(writer, "nr_peso_total", v_nr_peso_total);
            clsUtil.EscreverAtributo(writer, "nr_cubagem_total", v_nr_cubagem_total);
            clsUtil.EscreverAtributo(writer, "nr_km_saida", v_nr_km_saida);
            clsUtil.EscreverAtributo(writer, "nr_km_chegada", v_nr_km_chegada);
            clsUtil.EscreverAtributo(writer, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(writer, "nr_km_rodado", v_nr_km_rodado);
            clsUtil.EscreverAtributo(writer, "nr_hora_saida", v_nr_hora_saida);
            clsUtil.EscreverAtributo(writer, "nr_hora_chegada", v_nr_hora_chegada);
            clsUtil.EscreverAtributo(writer, "nr_hora_total", v_nr_hora_total);
            clsUtil.EscreverAtributo(writer, "ind_situacao", v_ind_situacao);
            clsUtil.EscreverAtributo(writer, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(writer, "ds_recebedor", v_ds_recebedor);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);

            writer.WriteStartElement("dados_pedidos_venda");

            // One dado_pedido_venda element is written for each row, including rows whose data is
            // skipped below.
            foreach (DataRow dr in this.v_dt_pedido_venda.Rows)
            {
                writer.WriteStartElement("dado_pedido_venda");

                // A row whose code, as text, equals Int32.MinValue still produces an element, but
                // an empty one with no attributes.
                if (dr["cd_pedido_venda"].ToString() != Int32.MinValue.ToString())
                {
                    clsUtil.EscreverAtributo(writer, "cd_pedido_venda", dr["cd_pedido_venda"].ToString());
                    // nr_peso_bruto must hold number text in the current culture. An empty or null
                    // cell throws in Convert.ToDecimal.
                    clsUtil.EscreverAtributo(writer, "nr_peso_bruto", Convert.ToDecimal(dr["nr_peso_bruto"].ToString()));
                    // The flags compare against the text "True", which is how a boolean cell
                    // prints. Null cells and any other text become 0.
                    clsUtil.EscreverAtributo(writer, "fg_entregue", dr["fg_entregue"].ToString() == "True" ? 1 : 0);
                    // A sequence equal to Int32.MinValue is sent as an empty string. Any other
                    // value is passed as the raw cell object.
                    clsUtil.EscreverAtributo(writer, "nr_sequencia", dr["nr_sequencia"].ToString() == Int32.MinValue.ToString() ? String.Empty : dr["nr_sequencia"]);
                    clsUtil.EscreverAtributo(writer, "ds_informacao", dr["ds_informacao"].ToString());
                    clsUtil.EscreverAtributo(writer, "fg_reentrega", dr["fg_reentrega"].ToString() == "True" ? 1 : 0);

                    clsUtil.EscreverAtributo(writer, "nr_localizacao_latitude", dr["nr_localizacao_latitude"].ToString());
                    clsUtil.EscreverAtributo(writer, "nr_localizacao_longitude", dr["nr_localizacao_longitude"].ToString());
                    clsUtil.EscreverAtributo(writer, "ds_tipo_rota", dr["ds_tipo_rota"].ToString());

                    // These two columns are optional. If the table lacks them, the attributes are
                    // simply left out instead of the row lookup throwing.
                    if (v_dt_pedido_venda.Columns.Contains("ds_recebedor"))
                    {
                        clsUtil.EscreverAtributo(writer, "ds_recebedor", dr["ds_recebedor"].ToString());
                    }

                    if (v_dt_pedido_venda.Columns.Contains("ds_observacao"))
                    {
                        clsUtil.EscreverAtributo(writer, "ds_observacao", dr["ds_observacao"].ToString());
                    }
                }

                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            // Closes dados_montagem_carga only after the order list, so the list sits inside it.
            writer.WriteEndElement();

            #endregion

            writer.WriteEndElement();
            writer.Close();
            return sw.ToString();
        }

        /// <summary>
        /// Expects at least two result tables: the header row in the first and the order rows in
        /// the second. A result with only one table makes Tables[1] throw. The method is virtual,
        /// so derived classes can load differently.
        /// </summary>
        public virtual void Carregar(int codigoMontagemCarga)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, MinValueToNull(codigoMontagemCarga));

            // If no header row comes back, every field keeps its current value, CodigoMontagem
            // included. Only the fields assigned here change; PesoBruto and CodigoInventario are
            // not read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                v_cd_montagem_carga = codigoMontagemCarga;
                // Each DBNull is mapped to the same unset marker the default constructor uses.
                // Later MinValue checks therefore treat a null column like a field that was never
                // set.
                v_dt_entrega = ds.Tables[0].Rows[0]["dt_entrega"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrega"]);
                v_dt_inclusao = ds.Tables[0].Rows[0]["dt_inclusao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"]);
                v_ds_motorista = ds.Tables[0].Rows[0]["ds_motorista"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_motorista"].ToString();
                v_ds_placa = ds.Tables[0].Rows[0]["ds_placa"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_placa"].ToString();
                v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"]);
                v_nr_km_saida = ds.Tables[0].Rows[0]["nr_km_saida"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_km_saida"]);
                v_nr_km_chegada = ds.Tables[0].Rows[0]["nr_km_chegada"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_km_chegada"]);
                v_vlr_frete = ds.Tables[0].Rows[0]["vlr_frete"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_frete"]);
                v_nr_km_rodado = ds.Tables[0].Rows[0]["nr_km_rodado"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_km_rodado"]);
                v_nr_hora_saida = ds.Tables[0].Rows[0]["nr_hora_saida"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_hora_saida"].ToString();
                v_nr_hora_chegada = ds.Tables[0].Rows[0]["nr_hora_chegada"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_hora_chegada"].ToString();
                v_nr_hora_total = ds.Tables[0].Rows[0]["nr_hora_total"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_hora_total"].ToString();
                v_ds_recebedor = ds.Tables[0].Rows[0]["ds_recebedor"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_recebedor"].ToString();
                v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
                v_nr_peso_extra = ds.Tables[0].Rows[0]["nr_peso_extra"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_peso_extra"]);
                v_nr_peso_total = ds.Tables[0].Rows[0]["nr_peso_total"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_peso_total"]);
                v_nr_cubagem_total = ds.Tables[0].Rows[0]["nr_cubagem_total"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_cubagem_total"]);

                v_ind_situacao = ds.Tables[0].Rows[0]["ind_situacao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_situacao"]);
            }

            // An empty order table leaves the previous PedidoVenda in place rather than clearing
            // it.
            if (ds.Tables[1].Rows.Count > 0)
                v_dt_pedido_venda = ds.Tables[1];

            ds.Dispose();
        }

        /// <summary>
        /// Returns the procedure's result set as is; nothing is stored on the object.
        /// </summary>
        public DataSet CarregaBoletosRomaneio(int codigoMontagemCarga)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_boleto_romaneio, MinValueToNull(codigoMontagemCarga));
        }

        # region Métodos Não Implementados

        public DataTable Pesquisar(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet Pesquisar(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda, int pageSize, int pageNumber, string strSortExpression)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet PesquisarAgrupado(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
