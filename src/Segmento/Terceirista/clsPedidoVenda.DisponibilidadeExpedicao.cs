/*
 * Wraps Terceirista sales-order stored procedures for pricing plans, stock availability,
 * expedition and packing, and attachments. Each method hands its arguments in positional order
 * through MinValueToNull to SqlHelper. It returns a DataSet, one table of it, or nothing. The only
 * state the methods use is the connection string and the procedure-name fields set elsewhere in
 * the class. Packing confirmation and attachment changes first serialize DataTable rows into an
 * XML string. That string is sent as a single procedure argument.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.IO;
using Newtonsoft.Json;

namespace lormero.Negocio.Segmento.Terceirista
{
    public partial class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, lormero.Negocio.Interfaces.IclsPedidoVenda
    {
        /// <summary>
        /// The procedure's answer is the first column of the first row. For example, a returned 57
        /// gives 57, and a DBNull gives 0. A result with no rows makes Rows[0] throw.
        /// </summary>
        public int AlterarPDV(int codigoUsuario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera_pdv,
                            MinValueToNull(GerarXml(), codigoUsuario));

            return Convert.ToInt32(ds.Tables[0].Rows[0][0] == DBNull.Value ? 0 : ds.Tables[0].Rows[0][0]);
        }

        public DataTable RecarregaProdutoPremioPromocao(String xml)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_recarrega_produto_premio_promocao,
                            MinValueToNull(xml)).Tables[0];
        }

        public DataTable CarregaPartilhaClientes(int codigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_pedido_venda_retorna_dados_partilha",
                            MinValueToNull(codigoPedidoVenda)).Tables[0];
        }

        public DataTable RetornaCodigoBarrasExpedicao(int codigoPedidoVenda, int codigoProduto, string codigoBarraCaixa)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_pedido_venda_packing_retorna_codigo_barra_expedicao ",
                            MinValueToNull(codigoPedidoVenda, codigoProduto, codigoBarraCaixa)).Tables[0];
        }

        #region Pedido Venda
        public DataSet CarregaPlanoRecebimento(int codigoCliente, int codigoTipoCliente, decimal valorTotalProdutos)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_venda_consulta_plano_recebimento,
                            MinValueToNull(codigoCliente, codigoTipoCliente, valorTotalProdutos));
        }

        public DataTable CarregaPlanoEntrega(int codigoCliente, int codigoModeloComercial, decimal valorTotalProdutos, int quantidadeItens)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_venda_consulta_plano_entrega,
                            MinValueToNull(codigoCliente, codigoModeloComercial, valorTotalProdutos, quantidadeItens)).Tables[0];
        }

        public DataTable CarregaProgramaMilha(int codigoCliente, int codigoTipoCliente, decimal valorTotalProdutos)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_venda_consulta_programa_milha,
                            MinValueToNull(codigoCliente, codigoTipoCliente, valorTotalProdutos)).Tables[0];
        }

        public DataSet CarregaTabelaSeletiva(String codigoProduto, String descricaoProduto, decimal custo, bool tipoProduto, bool situacao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_venda_consulta_tabela_seletiva,
                            MinValueToNull(codigoProduto,descricaoProduto,custo,tipoProduto,situacao));
        }

        /// <summary>
        /// The conditional yields parcial in both branches, so the value passes to MinValueToNull
        /// unchanged. The two false literals fill fixed procedure positions ahead of aplicativo and
        /// inventario.
        /// </summary>
        public DataTable carregarDisponibilidades(Int32 codigoPedido, Int32 fazerReserva, Int32 parcial, bool aplicativo, int inventario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_relatorio_expedicao",
                            MinValueToNull(codigoPedido, fazerReserva, parcial == Int32.MinValue ? Int32.MinValue : parcial, false, false, aplicativo, inventario)).Tables[0];
        }

        /// <summary>
        /// This variant sends five values: the same first five as carregarDisponibilidades, without
        /// aplicativo and inventario.
        /// </summary>
        public DataTable carregarDisponibilidadesFeira(Int32 codigoPedido, Int32 fazerReserva, Int32 parcial)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_relatorio_expedicao_feira",
                            MinValueToNull(codigoPedido, fazerReserva, parcial == Int32.MinValue ? Int32.MinValue : parcial, false, false)).Tables[0];
        }

        public DataSet ExcluirPVFeira(int codigoPedido, int CodigoUsuarioLogado)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_excluir_pedido_venda_feira",
                            MinValueToNull(codigoPedido, CodigoUsuarioLogado));
        }
        #endregion

        #region Expedição

        /// <summary>
        /// This method and the next run the same procedure with the same arguments and differ only
        /// in the table they keep. Calling both runs the query twice.
        /// </summary>
        public DataTable CarregaExpedicaoPedidoVenda(int cd_pedido_venda, int tipo)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_consulta_expedicao_pedido_venda,
                            clsBase.MinValueToNull(cd_pedido_venda, tipo)).Tables[0];
        }

        public DataTable CarregaExpedicaoPedidoVendaRelacionado(int cd_pedido_venda, int tipo)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_consulta_expedicao_pedido_venda,
                            clsBase.MinValueToNull(cd_pedido_venda, tipo)).Tables[1];
        }

        /// <summary>
        /// The packing rows are first turned into XML by GeraXmlPacking. They are sent along with
        /// the user, quantity and unit code, and no result is read.
        /// </summary>
        public void ConferenciaPacking(DataTable dt, int usuario, decimal quantidade, int cdUnidade)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_pedido_venda_altera_packing,
                            clsBase.MinValueToNull(GeraXmlPacking(dt), usuario, quantidade, cdUnidade));
        }

        public void AtualizaPreFaturamento(int codigoPedidoVenda, bool fgPreFaturamento, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_altera_pre_faturamento,
                           clsBase.MinValueToNull(codigoPedidoVenda, fgPreFaturamento, codigoUsuario));
        }

        public void AtualizaPrecoFixo(int codigoPedidoVenda, bool fgPrecoFixo, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_altera_preco_fixo_produto_pedido_venda,
                           clsBase.MinValueToNull(codigoPedidoVenda, fgPrecoFixo, codigoUsuario));
        }

        /// <summary>
        /// Builds &lt;xml&gt;&lt;dados_caixa_fechada&gt; with one dado_caixa_fechada element per
        /// row, each carrying eight attributes. Every listed column must exist and hold a value
        /// Convert accepts, since DBNull makes the conversion throw. An empty table still produces
        /// both outer elements.
        /// </summary>
        private string GeraXmlPacking(DataTable dt)
        {
            StringWriter strWri = new StringWriter();
            XmlWriter xWri = new XmlTextWriter(strWri);

            xWri.WriteStartElement("xml");
            xWri.WriteStartElement("dados_caixa_fechada");

            foreach (DataRow dr in dt.Rows)
            {
                xWri.WriteStartElement("dado_caixa_fechada");

                clsUtil.EscreverAtributo(xWri, "cd_pedido_venda", Convert.ToInt32(dr["cd_pedido_venda"]));
                clsUtil.EscreverAtributo(xWri, "cd_produto", Convert.ToInt32(dr["cd_produto"]));
                clsUtil.EscreverAtributo(xWri, "nr_quantidade", Convert.ToDecimal(dr["nr_quantidade"]));
                clsUtil.EscreverAtributo(xWri, "cd_embalagem", Convert.ToInt32(dr["cd_embalagem"]));
                clsUtil.EscreverAtributo(xWri, "cd_produto_kit", Convert.ToInt32(dr["cd_produto_kit"]));
                // The box number is taken from the table's "index" column and is written under the
                // name nr_caixa.
                clsUtil.EscreverAtributo(xWri, "nr_caixa", Convert.ToInt32(dr["index"]));
                clsUtil.EscreverAtributo(xWri, "nr_peso_liquido", Convert.ToDecimal(dr["nr_peso_liquido"]));
                clsUtil.EscreverAtributo(xWri, "nr_peso_bruto", Convert.ToDecimal(dr["nr_peso_bruto"]));

                xWri.WriteEndElement();
            }

            // These two calls close dados_caixa_fechada and then xml, in the reverse order they
            // were opened.
            xWri.WriteEndElement();
            xWri.WriteEndElement();

            // Closing flushes pending output into strWri, so the string read next is complete.
            xWri.Close();

            return strWri.ToString();
        }

        #endregion

        public void IncluirResponsavelPickingApp(string responsavel, int codigoPedidoVenda, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_segmento_terceirista_pedido_venda_inclui_responsavel",
                            MinValueToNull(responsavel, codigoPedidoVenda, codigoUsuario));
        }

        /// <summary>
        /// Sends the kept attachments and the removed ones in one XML document with two sibling
        /// lists. Each kept path has every occurrence of caminhoImagem removed; for example, with
        /// "/img/", "/img/a.png" becomes "a.png". Removed attachments carry only cd_anexo.
        /// </summary>
        public void AlterarImagem(DataTable dtImagens, DataTable dtImagensExcluidas, String caminhoImagem, int CodigoUsuarioLogado)
        {
            StringWriter strWri = new StringWriter();
            XmlWriter xWri = new XmlTextWriter(strWri);

            xWri.WriteStartElement("xml");
            xWri.WriteStartElement("codigos_anexos");

            foreach (DataRow dr in dtImagens.Rows)
            {
                xWri.WriteStartElement("codigo_anexo");

                clsUtil.EscreverAtributo(xWri, "cd_anexo", dr["cd_anexo"].ToString());
                clsUtil.EscreverAtributo(xWri, "ds_caminho_arquivo", dr["ds_caminho_arquivo"].ToString().Replace(caminhoImagem, ""));
                clsUtil.EscreverAtributo(xWri, "cd_pedido_venda", dr["cd_pedido_venda"].ToString());

                xWri.WriteEndElement();
            }

            xWri.WriteEndElement();
            // codigos_anexos is closed just above, so this list opens as its sibling inside xml
            // and not nested in it.
            xWri.WriteStartElement("codigos_anexos_excluidos");

            foreach (DataRow dr in dtImagensExcluidas.Rows)
            {
                xWri.WriteStartElement("codigo_anexo");

                clsUtil.EscreverAtributo(xWri, "cd_anexo", dr["cd_anexo"].ToString());

                xWri.WriteEndElement();
            }

            xWri.WriteEndElement();
            xWri.WriteEndElement();

            // The writer must be closed before strWri is read, or buffered XML would be missing
            // from the argument.
            xWri.Close();

            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_segmento_terceirista_pedido_venda_altera_anexos",
                           MinValueToNull(strWri.ToString(), CodigoUsuarioLogado));
        }

        /// <summary>
        /// Both paths are passed to the procedure as they are. Unlike AlterarImagem, nothing here
        /// strips or rewrites them.
        /// </summary>
        public DataTable CarregarAnexos(int CodigoPedidoVenda, String caminhoImagem, string caminhoFisico)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_pedido_venda_seleciona_anexos",
                            MinValueToNull(CodigoPedidoVenda, caminhoImagem, caminhoFisico)).Tables[0];
        }

        public DataSet CarregarProdutosPvOutraBase(int codigoPedidoVenda, int codigoEmpresa)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_pedido_venda_seleciona_outra_base",
                            MinValueToNull(codigoPedidoVenda, codigoEmpresa));
        }
    }
}
