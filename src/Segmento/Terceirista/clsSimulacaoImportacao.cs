/*
 * Builds and loads an import cost simulation for the Terceirista segment. Carregar hands the
 * DataSet to the base Carregar first, then turns each row of its second table into an item kept in
 * v_itens_simulacao_importacao. InicializarVariaveis, run by both constructors, points the five
 * procedure-name fields at this segment's procedures. GerarXml serializes the object's own fields,
 * the optional import, calculation and expense DataTables, and then every item in the list into
 * one XML string. The items write their own elements through their GerarXml, using the writer
 * opened here.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsSimulacaoImportacao : lormero.Negocio.clsSimulacaoImportacao, Interfaces.IclsSimulacaoImportacao
    {
        #region Construtores
        /// <summary>
        /// Stores the logged-in user's code in CodigoUsuario before setting up the segment's
        /// procedure names; the parameterless constructor does the same setup without a user code.
        /// </summary>
        public clsSimulacaoImportacao(int codigoUsuarioLogado)
        {
            CodigoUsuario = codigoUsuarioLogado;
            InicializarVariaveis();
        }

        public clsSimulacaoImportacao()
        {
            InicializarVariaveis();
        }
        #endregion


        /// <summary>
        /// Expects at least two tables: Tables[1] supplies one item per row, and a DataSet with
        /// fewer tables makes the indexer throw after base.Carregar has already run. Rows are
        /// appended to v_itens_simulacao_importacao and nothing here clears the list first, so a
        /// second call adds to what is already there unless the base call resets it.
        /// </summary>
        public override void Carregar(DataSet dsDados)
        {
            base.Carregar(dsDados);

            clsSimulacaoImportacaoItem simulacaoImportacaoItem;
            foreach (DataRow dr in dsDados.Tables[1].Rows)
            {
                // Each item copies its column values into its own fields in its constructor, so
                // the rows are not needed once this loop ends.
                simulacaoImportacaoItem = new clsSimulacaoImportacaoItem(dr);
                v_itens_simulacao_importacao.Add(simulacaoImportacaoItem);
            }
            
            // The caller's DataSet is disposed here, so the caller should not use it after
            // Carregar returns.
            dsDados.Dispose();
        }

        /// <summary>
        /// The base call comes first so these five assignments replace any procedure names it sets;
        /// moving it below them would undo the override.
        /// </summary>
        protected override void InicializarVariaveis()
        {
            base.InicializarVariaveis();
            c_pr_inclui = "pr_segmento_terceirista_simulacao_importacao_inclui";
            c_pr_altera = "pr_segmento_terceirista_simulacao_importacao_altera";
            c_pr_seleciona = "pr_segmento_terceirista_simulacao_importacao_seleciona";
            c_pr_exclui = "pr_segmento_terceirista_simulacao_importacao_exclui";
            c_pr_seleciona_paginada = "pr_segmento_terceirista_simulacao_importacao_seleciona_paginada";
        }

        /// <summary>
        /// Output shape: an xml root holding dados_simulacao_importacao, which contains one
        /// dado_simulacao_importacao header element followed by the optional dados_importacao,
        /// dados_calculo_importacao and dados_despesas_importacao blocks and the
        /// dados_simulacao_importacao_item block, which is always written. The nesting comes from
        /// ending only the inner header element after its attributes; the outer element stays open
        /// until the two closing calls at the end.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter sw = new StringWriter();
            // The XmlTextWriter writes into the StringWriter, and the text is complete only after
            // the writer is closed at the end.
            XmlWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("xml");

            #region Campos da Simulação de Importação

            writer.WriteStartElement("dados_simulacao_importacao");
            // Exactly one header element is written, and its attributes come from the object's own
            // fields rather than from a DataTable.
            writer.WriteStartElement("dado_simulacao_importacao");

            clsUtil.EscreverAtributo(writer, "cd_simulacao_importacao", v_cd_simulacao_importacao);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_endereco_faturamento", v_cd_endereco_faturamento);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_icmsst", v_vlr_icmsst);
            clsUtil.EscreverAtributo(writer, "vlr_pis", v_vlr_pis);
            clsUtil.EscreverAtributo(writer, "vlr_cofins", v_vlr_cofins);
            clsUtil.EscreverAtributo(writer, "vlr_total_produtos", v_vlr_total_produtos);
            clsUtil.EscreverAtributo(writer, "vlr_total_geral", v_vlr_total_geral);             
            clsUtil.EscreverAtributo(writer, "nr_referencia_DI", v_nr_referencia_DI);
            clsUtil.EscreverAtributo(writer, "nr_referencia", v_nr_referencia);
            clsUtil.EscreverAtributo(writer, "nr_DI", v_nr_DI);
            clsUtil.EscreverAtributo(writer, "ds_descricao", v_ds_descricao);
            
            // Ends only dado_simulacao_importacao; dados_simulacao_importacao stays open, so the
            // sections below become its children.
            writer.WriteEndElement();
            #endregion
            #region Dados da Importação
            // The whole block, wrapper included, is skipped when the table is null or has no rows.
            // Every row must have each column named below, or the DataRow indexer throws
            // ArgumentException and no XML is returned.
            if (v_dt_importacao != null && v_dt_importacao.Rows.Count > 0)
            {
                writer.WriteStartElement("dados_importacao");
                for (int i = 0; i < v_dt_importacao.Rows.Count;i++ )
                {                       
                    writer.WriteStartElement("dado_importacao");

                    // The attribute name and the source column differ: for example the FOB column
                    // is written as vlr_fob and CFOPEntrada as cd_operacao_fiscal, so renaming a
                    // column means changing only the third argument.
                    clsUtil.EscreverAtributo(writer, "nr_acrescimos", v_dt_importacao.Rows[i]["Acrescimos"]);
                    clsUtil.EscreverAtributo(writer, "cd_modalidade_transporte", v_dt_importacao.Rows[i]["ModalidadeTransporte"]);
                    clsUtil.EscreverAtributo(writer, "cd_modalidade_importacao", v_dt_importacao.Rows[i]["ModalidadeImportacao"]);
                    clsUtil.EscreverAtributo(writer, "vlr_fob", v_dt_importacao.Rows[i]["FOB"]);
                    clsUtil.EscreverAtributo(writer, "ds_procedencia", v_dt_importacao.Rows[i]["Procedencia"]);
                    clsUtil.EscreverAtributo(writer, "vlr_frete_internacional", v_dt_importacao.Rows[i]["FreteInternacional"]);
                    clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_dt_importacao.Rows[i]["CFOPEntrada"]);
                    clsUtil.EscreverAtributo(writer, "vlr_seguro_internacional", v_dt_importacao.Rows[i]["SeguroInternacional"]);
                    clsUtil.EscreverAtributo(writer, "cd_incoterm", v_dt_importacao.Rows[i]["Incoterm"]);
                    clsUtil.EscreverAtributo(writer, "vlr_preco_unitario_medio", v_dt_importacao.Rows[i]["PrecoUnitMedio"]);
                    clsUtil.EscreverAtributo(writer, "ds_moeda_negociada", v_dt_importacao.Rows[i]["MoedaNegociada"]);
                    clsUtil.EscreverAtributo(writer, "ds_container", v_dt_importacao.Rows[i]["Container"]);
                    clsUtil.EscreverAtributo(writer, "vlr_taxa_moeda", v_dt_importacao.Rows[i]["TaxaMoeda"]);
                    clsUtil.EscreverAtributo(writer, "vlr_peso_total", v_dt_importacao.Rows[i]["PesoTotal"]);
                    clsUtil.EscreverAtributo(writer, "vlr_armazenagem", v_dt_importacao.Rows[i]["Armazenagem"]);
                    clsUtil.EscreverAtributo(writer, "vlr_desembaraco_aduaneiro", v_dt_importacao.Rows[i]["DesembaracoAduaneiro"]);
                    clsUtil.EscreverAtributo(writer, "vlr_tarifa_unica_cambio", v_dt_importacao.Rows[i]["TarifaUnicaCambio"]);
                    clsUtil.EscreverAtributo(writer, "vlr_remessa_documentos", v_dt_importacao.Rows[i]["RemessaDocumentos"]);
                    clsUtil.EscreverAtributo(writer, "vlr_representacao_comercial", v_dt_importacao.Rows[i]["RepresentacaoComercial"]);
                    clsUtil.EscreverAtributo(writer, "vlr_afrmm", v_dt_importacao.Rows[i]["AFRMM"]);
                    clsUtil.EscreverAtributo(writer, "vlr_trading_service", v_dt_importacao.Rows[i]["TradingService"]);
                    clsUtil.EscreverAtributo(writer, "vlr_despesas_locais", v_dt_importacao.Rows[i]["DespesasLocais"]);
                    clsUtil.EscreverAtributo(writer, "vlr_taxa_siscomex", v_dt_importacao.Rows[i]["TaxaSiscomex"]);
                    clsUtil.EscreverAtributo(writer, "vlr_margem_lucro", v_dt_importacao.Rows[i]["MargemLucro"]);
                    clsUtil.EscreverAtributo(writer, "fg_informou_fob_total", v_dt_importacao.Rows[i]["fg_informou_fob_total"]);

                    writer.WriteEndElement();
                }
               writer.WriteEndElement();
            }
            #endregion
            #region Dados do Cálculo da Importação
            // Follows the same null-or-empty rule as the import block; each row becomes one
            // dado_calculo_importacao element.
            if (v_dt_calculo_importacao != null && v_dt_calculo_importacao.Rows.Count > 0)
            {                
                writer.WriteStartElement("dados_calculo_importacao");
                for (int i =0;i<v_dt_calculo_importacao.Rows.Count;i++)
                {
                    writer.WriteStartElement("dado_calculo_importacao");

                    // nr_index is the row's zero-based position in the table, not a column value:
                    // the first row gets 0 and the second gets 1, so reordering or filtering the
                    // table changes these numbers.
                    clsUtil.EscreverAtributo(writer, "nr_index", i);
                    clsUtil.EscreverAtributo(writer, "cd_ncm", v_dt_calculo_importacao.Rows[i]["cd_ncm"]);
                    clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_dt_calculo_importacao.Rows[i]["cd_operacao_fiscal"]);
                    clsUtil.EscreverAtributo(writer, "nr_quantidade", v_dt_calculo_importacao.Rows[i]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(writer, "vlr_fob_unitario", v_dt_calculo_importacao.Rows[i]["FOBUnitario"]);
                    clsUtil.EscreverAtributo(writer, "vlr_fob_total", v_dt_calculo_importacao.Rows[i]["FOBTotal"]);
                    clsUtil.EscreverAtributo(writer, "vlr_frete_internacional", v_dt_calculo_importacao.Rows[i]["FreteInternacional"]);
                    clsUtil.EscreverAtributo(writer, "vlr_seguro_internacional", v_dt_calculo_importacao.Rows[i]["SeguroInternacional"]);
                    clsUtil.EscreverAtributo(writer, "vlr_acrescimos", v_dt_calculo_importacao.Rows[i]["Acrescimos"]);
                    clsUtil.EscreverAtributo(writer, "vlr_aduaneiro", v_dt_calculo_importacao.Rows[i]["valorAduaneiro"]);
                    clsUtil.EscreverAtributo(writer, "vlr_ii", v_dt_calculo_importacao.Rows[i]["ImpostodeImportacao"]);                    
                    clsUtil.EscreverAtributo(writer, "vlr_ipi_entrada", v_dt_calculo_importacao.Rows[i]["Ipi"]);
                    clsUtil.EscreverAtributo(writer, "vlr_pis_entrada", v_dt_calculo_importacao.Rows[i]["Pis"]);
                    clsUtil.EscreverAtributo(writer, "vlr_cofins_entrada", v_dt_calculo_importacao.Rows[i]["Cofins"]);
                    clsUtil.EscreverAtributo(writer, "vlr_resumo_impostos_entrada", v_dt_calculo_importacao.Rows[i]["ResumoImpostosEntrada"]);
                    clsUtil.EscreverAtributo(writer, "vlr_despesas_locais", v_dt_calculo_importacao.Rows[i]["DespesasLocais"]);
                    clsUtil.EscreverAtributo(writer, "vlr_margem_lucro", v_dt_calculo_importacao.Rows[i]["valorMargemLucro"]);
                    clsUtil.EscreverAtributo(writer, "nr_aliquotas_calculo", v_dt_calculo_importacao.Rows[i]["valorX"]);
                    clsUtil.EscreverAtributo(writer, "nr_icms_saida", v_dt_calculo_importacao.Rows[i]["aliqICMSSaida"]);
                    clsUtil.EscreverAtributo(writer, "nr_ipi_saida", v_dt_calculo_importacao.Rows[i]["aliqIPISaida"]);
                    clsUtil.EscreverAtributo(writer, "vlr_icms_saida", v_dt_calculo_importacao.Rows[i]["valorIcmsSaida"]);
                    clsUtil.EscreverAtributo(writer, "vlr_ipi_saida", v_dt_calculo_importacao.Rows[i]["valorIPISaida"]);
                    clsUtil.EscreverAtributo(writer, "vlr_total_operacao", v_dt_calculo_importacao.Rows[i]["ValorTotalOperacao"]);
                    clsUtil.EscreverAtributo(writer, "vlr_produto_ii", v_dt_calculo_importacao.Rows[i]["Produto_II"]);
                    clsUtil.EscreverAtributo(writer, "vlr_v_a", v_dt_calculo_importacao.Rows[i]["V_A"]);
                    clsUtil.EscreverAtributo(writer, "vlr_bc", v_dt_calculo_importacao.Rows[i]["BaseDeCalculo"]);
                    clsUtil.EscreverAtributo(writer, "nr_cofins_saida", v_dt_calculo_importacao.Rows[i]["aliqCofinsSaida"]);
                    clsUtil.EscreverAtributo(writer, "nr_pis_saida", v_dt_calculo_importacao.Rows[i]["aliqPisSaida"]);
                    clsUtil.EscreverAtributo(writer, "vlr_bc_icms_saida", v_dt_calculo_importacao.Rows[i]["valorBcIcmsSaida"]);
                    clsUtil.EscreverAtributo(writer, "vlr_bc_icms_st_saida", v_dt_calculo_importacao.Rows[i]["valorBcIcmsStSaida"]);
                    clsUtil.EscreverAtributo(writer, "vlr_pis_saida", v_dt_calculo_importacao.Rows[i]["valorPisSaida"]);
                    clsUtil.EscreverAtributo(writer, "vlr_cofins_saida", v_dt_calculo_importacao.Rows[i]["valorCofinsSaida"]);
                    // Unlike the other cells, this one is unboxed to decimal, so every row must
                    // hold a decimal here; DBNull or any other type throws InvalidCastException.
                    clsUtil.EscreverAtributo(writer, "vlr_total_produtos", (decimal)v_dt_calculo_importacao.Rows[i]["valorTotalProdutos"]);
                    clsUtil.EscreverAtributo(writer, "vlr_faturamento", v_dt_calculo_importacao.Rows[i]["vlr_faturamento"]) ;
                    clsUtil.EscreverAtributo(writer, "nr_ii_entrada", v_dt_calculo_importacao.Rows[i]["nr_ii_entrada"]);
                    clsUtil.EscreverAtributo(writer, "nr_ipi_entrada", v_dt_calculo_importacao.Rows[i]["nr_ipi_entrada"]);
                    clsUtil.EscreverAtributo(writer, "nr_pis_entrada", v_dt_calculo_importacao.Rows[i]["nr_pis_entrada"]);
                    clsUtil.EscreverAtributo(writer, "nr_cofins_entrada", v_dt_calculo_importacao.Rows[i]["nr_cofins_entrada"]);
                
                    writer.WriteEndElement();
                }               
                writer.WriteEndElement();
            }
            #endregion
            #region Dados das DEspesas da importação
            // The wrapper is written whenever the table has rows, even if the filter below drops
            // them all; in that case dados_despesas_importacao comes out empty.
            if (v_dt_despesas_importacao != null && v_dt_despesas_importacao.Rows.Count > 0)
            {                
                writer.WriteStartElement("dados_despesas_importacao");
                for (int i = 0; i < v_dt_despesas_importacao.Rows.Count;i++)
                {
                    // Rows without an expense value are skipped: a cell holding decimal.MinValue,
                    // the no-value marker, or DBNull, whose ToString is an empty string, writes
                    // nothing. The test compares text formatted with the current culture, so a
                    // cell holding 150.00 is kept and one holding decimal.MinValue is dropped.
                    if (v_dt_despesas_importacao.Rows[i]["vlr_despesa"].ToString() != decimal.MinValue.ToString()
                                && v_dt_despesas_importacao.Rows[i]["vlr_despesa"].ToString() != string.Empty)
                    {              
                        writer.WriteStartElement("dado_despesa_importacao");
                                    
                        clsUtil.EscreverAtributo(writer, "ds_nome_despesa", v_dt_despesas_importacao.Rows[i]["ds_nome_despesa"]);
                        clsUtil.EscreverAtributo(writer, "vlr_despesa", v_dt_despesas_importacao.Rows[i]["vlr_despesa"]);

                        writer.WriteEndElement();
                    }
                }

                writer.WriteEndElement();
            }
            #endregion

            #region Itens para Nota Fiscal 
            // Written even when the item list is empty, so this element is always present in the
            // output.
            writer.WriteStartElement("dados_simulacao_importacao_item");

            foreach (clsSimulacaoImportacaoItem item in v_itens_simulacao_importacao)
            {
                // Each item appends its own child element to this open wrapper; an item that
                // closed elements it did not open would make the closing calls below end the wrong
                // elements.
                item.GerarXml(writer);
            }

            writer.WriteEndElement();                                                    
            #endregion
            
            // Closes dados_simulacao_importacao, which has been open since the header block, and
            // then the xml root.
            writer.WriteEndElement();
            writer.WriteEndElement();
            
            // Closing flushes the writer's buffered output into the StringWriter; reading sw
            // before this could return truncated XML.
            writer.Close();

            return sw.ToString();
        }

    }
}
