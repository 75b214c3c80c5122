/*
 * Defines two types for production orders in the autopeca segment, both built on the Tinta
 * classes. The raw-material item type is filled from one DataRow. Its constructor splits the lot
 * text into entries on '#' and the fields of each entry on '|'. It then rebuilds these as flat
 * pipe-joined lists of lots and quantities, for the lots used and for the lots suggested. The
 * order type's Carregar fills the header, the items, the clients and the packaging from the tables
 * that one procedure call returns. GerarXml later reads the items and packaging back, together
 * with a filling-product table, and writes one XML string from them. The two Pesquisar methods
 * send filters to a paginated search procedure.
 */
using System;
using System.Collections.Generic;
using lormero.Negocio.Segmento.Tinta;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using System.IO;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Raw-material line of a production order. Its lot fields hold pipe-joined lists such as
    /// "L1|L2", with matching quantities in a parallel list such as "5|3".
    /// </summary>
    public class clsOrdemProducaoItemMateriaPrima : Tinta.clsOrdemProducaoItemMateriaPrima, IclsOrdemProducaoItemMateriaPrima
    {
        /// <summary>
        /// Sets sentinels for an empty item: int.MinValue and Decimal.MinValue for numbers,
        /// string.Empty for text, and false for the product flag.
        /// </summary>
        public clsOrdemProducaoItemMateriaPrima()
        {
            v_cd_materia_prima = int.MinValue;
            v_nr_quantidade = Decimal.MinValue;
            v_ds_materia_prima = string.Empty;
            v_nr_perc_materia_prima = Decimal.MinValue;

            v_nr_codigo_materia_prima = String.Empty;
            v_ds_lotes = string.Empty;
            v_ds_quantidade_utilizado = string.Empty;

            v_ds_lote_utilizado = string.Empty;
            v_ds_lotes_sugerido = string.Empty;
            v_ds_quantidade_sugerido = string.Empty;
            v_ds_lote_sugerido = string.Empty;
            v_bln_produto = false;
            v_ds_observacao = string.Empty;
            v_nr_correcao = Decimal.MinValue;
            p_codigo_material_requisicao = int.MinValue;
            p_codigo_material_requisicao_item = int.MinValue;
        }
        /// <summary>
        /// Fills the item from a result row, then builds the used-lot and suggested-lot lists from
        /// the raw ds_lotes and ds_lotes_sugerido text. The required columns are read without a
        /// check, and only ds_quantidade_utilizado is optional.
        /// </summary>
        public clsOrdemProducaoItemMateriaPrima(DataRow dr)
        {
            v_cd_materia_prima = CarregaDataRowInt(dr, "cd_materia_prima");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
            v_ds_materia_prima = CarregaDataRowString(dr, "ds_materia_prima");
            v_nr_perc_materia_prima = clsBase.CarregaDataRowDecimal(dr, "nr_perc_materia_prima");
            v_nr_codigo_materia_prima = CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_ds_lotes = CarregaDataRowString(dr, "ds_lotes");
            v_ds_lotes_sugerido = CarregaDataRowString(dr, "ds_lotes_sugerido");
            // The integer ind_produto becomes a bool through Convert.ToBoolean, so any nonzero
            // value counts as true.
            v_bln_produto = Convert.ToBoolean(CarregaDataRowInt(dr, "ind_produto"));
            v_ds_observacao = CarregaDataRowString(dr, "ds_observacao");
            // This is read straight from the row instead of through a helper, so a DBNull value
            // makes Convert.ToBoolean throw InvalidCastException.
            v_fg_movimentacao = Convert.ToBoolean(dr["fg_movimentacao"]);
            // The requisition fields take their values from the cd_inventario and nr_indice
            // columns.
            p_codigo_material_requisicao = clsBase.CarregaDataRowInt(dr, "cd_inventario");
            p_codigo_material_requisicao_item = clsBase.CarregaDataRowInt(dr, "nr_indice");


            v_ds_lote_utilizado = string.Empty;
            // The result set may lack this column. In that case the used quantities start empty
            // and come only from the lot entries parsed below.
            if (dr.Table.Columns.Contains("ds_quantidade_utilizado"))
            {
                v_ds_quantidade_utilizado = CarregaDataRowString(dr, "ds_quantidade_utilizado");
            }
            else
            {
                v_ds_quantidade_utilizado = string.Empty;
            }

            // Lot entries look like "lot|x|qty" joined by '#'. For example, "L1|a|5#L2|b|3" gives
            // lots "L1|L2" and quantities "5|3".
            if (v_ds_lotes != string.Empty)
            {
                string[] arr_lotes = v_ds_lotes.Split(new char[] { '#' });
                // A '|' is added after any quantities already read from the column, so that the
                // first quantity parsed from a lot does not run into them. For example, "2"
                // followed by "L1|a|5" gives "2|5".
                if (v_ds_quantidade_utilizado != string.Empty)
                {
                    v_ds_quantidade_utilizado += "|";
                }
                foreach (string lote in arr_lotes)
                {
                    string[] lote_quantidade = lote.Split(new char[] { '|' });
                    v_ds_lote_utilizado += lote_quantidade[0] + "|";
                    // An entry with fewer than three fields adds its lot but no quantity, so the
                    // lot list can end up longer than the quantity list.
                    if (lote_quantidade.Length > 2)
                    {
                        v_ds_quantidade_utilizado += lote_quantidade[2] + "|";
                    }
                }

                // Trim removes every '|' at either end. This drops the trailing separator and any
                // separators left by empty entries at the ends.
                v_ds_lote_utilizado = v_ds_lote_utilizado.Trim(new char[] { '|' });
                v_ds_quantidade_utilizado = v_ds_quantidade_utilizado.Trim(new char[] { '|' });
            }

            v_ds_lote_sugerido = string.Empty;
            v_ds_quantidade_sugerido = string.Empty;

            if (v_ds_lotes_sugerido != string.Empty)
            {
                // Everything up to and including the first "||" is dropped. For example,
                // "X||L1|4#L2|6" becomes "L1|4#L2|6", which gives lots "L1|L2" and quantities
                // "4|6".
                if (v_ds_lotes_sugerido.IndexOf("||") > -1)
                {
                    v_ds_lotes_sugerido = v_ds_lotes_sugerido.Substring(v_ds_lotes_sugerido.IndexOf("||") + 2);
                }

                string[] arr_lotes = v_ds_lotes_sugerido.Split(new char[] { '#' });
                foreach (string lote in arr_lotes)
                {
                    string[] lote_quantidade = lote.Split(new char[] { '|' });
                    // The first field of each entry is always taken as the lot, even when the
                    // entry has only one field.
                    v_ds_lote_sugerido += lote_quantidade[0] + "|";
                    // Entries with four or more fields take their quantity from field 2. Entries
                    // with two or three fields use field 1, the quantity after the lot. Entries with
                    // a single field add a lot but no quantity, so the two lists can then differ
                    // in length.
                    if (lote_quantidade.Length > 3) //caso tenha 4 trata sintaxe do estoque
                    {
                        v_ds_quantidade_sugerido += lote_quantidade[2] + "|";
                    }
                    else if (lote_quantidade.Length > 1) //caso tenha 2 trata sintaxe do pedido
                    {
                        v_ds_quantidade_sugerido += lote_quantidade[1] + "|";
                    }
                }

                v_ds_lote_sugerido = v_ds_lote_sugerido.Trim(new char[] { '|' });
                v_ds_quantidade_sugerido = v_ds_quantidade_sugerido.Trim(new char[] { '|' });
            }

            // Read after the lot parsing. It uses the column name correcao, not one with a nr_
            // prefix.
            v_nr_correcao = CarregaDataRowDecimal(dr, "correcao");
        }
    }

    /// <summary>
    /// Production order of the autopeca segment. It loads from and saves to stored procedures, and
    /// exchanges data with them as XML.
    /// </summary>
    public class clsOrdemProducao : Tinta.clsOrdemProducao , IclsOrdemProducaoNovo
    {
        /// <summary>
        /// Keyed by position. Carregar adds the items with keys 0, 1, 2 and so on, in the order of
        /// the rows. It does not clear the dictionary first, so a second Carregar on the same
        /// instance repeats key 0 and Dictionary.Add throws.
        /// </summary>
        protected Dictionary<int, clsOrdemProducaoItem> v_ordem_producao_item;

        public Dictionary<int, clsOrdemProducaoItem> OrdemProducaoItem
        {
            get { return v_ordem_producao_item; }
            set { v_ordem_producao_item = value; }
        }

        /// <summary>
        /// Starts with empty tables and an empty item dictionary, so GerarXml can loop over them
        /// before any load. Sets the procedure names: Carregar uses c_pr_seleciona, the Pesquisar
        /// methods use c_pr_seleciona_paginada, and this class does not use the other three names.
        /// </summary>
        public clsOrdemProducao()
        {
            v_cd_ordem_producao = int.MinValue;
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_produto = int.MinValue;
            v_cd_pedido_venda = Int32.MinValue;
            v_ds_observacao = String.Empty;
            v_dt_pedido = DateTime.MinValue;
            v_dt_saida = DateTime.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_ds_razao_social_cliente = String.Empty;
            v_cd_unidade_medida = int.MinValue;
            v_nr_quantidade_embalagem = int.MinValue;
            v_ds_unidade_medida = String.Empty;
            v_ordem_producao_item = new Dictionary<int, clsOrdemProducaoItem>();
            v_dt_clientes = new DataTable();
            v_dt_embalagens = new DataTable();
            v_ds_observacao_amostra = string.Empty;
            v_nr_caixa_amostra = int.MinValue;
            v_nr_peso_bruto = decimal.MinValue;
            v_nr_peso_liquido = decimal.MinValue;
            v_ds_observacao_envase = string.Empty;
            v_dt_produtos_envase = new DataTable();

            #region Configura Procedures

            c_pr_calcula = "pr_segmento_tinta_calcula_estoque_PCP";
            c_pr_altera = "pr_segmento_tinta_ordem_producao_altera";
            c_pr_seleciona = "pr_segmento_tinta_ordem_producao_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_autopeca_ordem_producao_seleciona_paginada";
            c_pr_cancela = "pr_segmento_autopeca_ordem_producao_cancela";
            #endregion
        }

        /// <summary>
        /// Writes &lt;xml&gt;&lt;dado_ordem_producao .../&gt;&lt;/xml&gt;. The header fields are
        /// attributes, and the item, dado_embalagem and dado_produto_envase elements are nested in
        /// the order element. The client, the client name, the unit description and
        /// ds_observacao_envase are not written.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter strWriter = new StringWriter();
            XmlWriter xml = new XmlTextWriter(strWriter);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dado_ordem_producao");

            clsUtil.EscreverAtributo(xml, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(xml, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(xml, "dt_pedido", v_dt_pedido);
            clsUtil.EscreverAtributo(xml, "dt_saida", v_dt_saida);
            clsUtil.EscreverAtributo(xml, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xml, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(xml, "nr_quantidade_embalagem", v_nr_quantidade_embalagem);
            clsUtil.EscreverAtributo(xml, "nr_caixa_amostra", v_nr_caixa_amostra);
            clsUtil.EscreverAtributo(xml, "ds_observacao_amostra", v_ds_observacao_amostra);
            clsUtil.EscreverAtributo(xml, "nr_peso_bruto", v_nr_peso_bruto);
            clsUtil.EscreverAtributo(xml, "nr_peso_liquido", v_nr_peso_liquido);

            // Each item writes its own elements into the same writer while dado_ordem_producao is
            // still open.
            foreach (KeyValuePair<int, clsOrdemProducaoItem> ordemProdItem in v_ordem_producao_item)
            {
                ordemProdItem.Value.GerarXml(xml);
            }

            for (int i = 0; i < v_dt_embalagens.Rows.Count; i++)
            {
                // Packaging rows whose cd_materia_prima is int.MinValue are skipped. A DBNull in
                // that column makes Convert.ToInt32 throw.
                if (Convert.ToInt32(v_dt_embalagens.Rows[i]["cd_materia_prima"]) != int.MinValue)
                {
                    xml.WriteStartElement("dado_embalagem");
                    clsUtil.EscreverAtributo(xml, "cd_materia_prima", v_dt_embalagens.Rows[i]["cd_materia_prima"]);
                    clsUtil.EscreverAtributo(xml, "nr_quantidade", v_dt_embalagens.Rows[i]["nr_quantidade"]);
                    clsUtil.EscreverAtributo(xml, "nr_volume", v_dt_embalagens.Rows[i]["nr_volume"]);
                    xml.WriteEndElement();
                }
            }

            for (int i = 0; i < v_dt_produtos_envase.Rows.Count; i++)
            {
                // A filling product is written only if it has a real product code and a quantity
                // greater than zero. For example, a row with quantity 0 is left out.
                if (Convert.ToInt32(v_dt_produtos_envase.Rows[i]["cd_produto"]) != int.MinValue && Convert.ToDecimal(v_dt_produtos_envase.Rows[i]["nr_quantidade"]) > 0)
                {
                    xml.WriteStartElement("dado_produto_envase");
                    clsUtil.EscreverAtributo(xml, "cd_produto", v_dt_produtos_envase.Rows[i]["cd_produto"]);
                    clsUtil.EscreverAtributo(xml, "nr_quantidade", v_dt_produtos_envase.Rows[i]["nr_quantidade"]);
                    xml.WriteEndElement();
                }
            }

            // Closes the elements in order: first dado_ordem_producao, then the root xml element.
            xml.WriteEndElement();
            xml.WriteEndElement();
            // Close flushes the writer into strWriter, and this must happen before ToString reads
            // the text.
            xml.Close();

            return strWriter.ToString();
        }

        public override void Carregar(int codigoOrdemProducao)
        {
            // The procedure returns one header row in table 0, the items in table 1, the clients
            // in table 2 and the packaging in table 3. If table 0 has no row, Rows[0] throws.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoOrdemProducao }));
            DataRow dr = ds.Tables[0].Rows[0];

            v_cd_ordem_producao = codigoOrdemProducao;
            v_cd_pedido_venda = CarregaDataRowInt(dr, "cd_pedido_venda");
            v_dt_pedido = CarregaDataRowDateTime(dr, "dt_pedido");
            v_dt_saida = CarregaDataRowDateTime(dr, "dt_saida");
            v_ds_observacao = CarregaDataRowString(dr, "ds_observacao");
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_ds_razao_social_cliente = CarregaDataRowString(dr, "ds_razao_social_cliente");
            v_cd_unidade_medida = CarregaDataRowInt(dr, "cd_unidade_medida");
            v_nr_quantidade_embalagem = CarregaDataRowInt(dr, "nr_quantidade_embalagem");
            v_ds_unidade_medida = CarregaDataRowString(dr, "ds_unidade_medida");
            v_nr_peso_liquido = CarregaDataRowDecimal(dr, "nr_peso_liquido");
            v_nr_peso_bruto = CarregaDataRowDecimal(dr, "nr_peso_bruto");
            v_nr_caixa_amostra = CarregaDataRowInt(dr, "nr_caixa_amostra");
            v_ds_observacao_amostra = CarregaDataRowString(dr, "ds_observacao_amostra");
            v_ds_observacao_envase = CarregaDataRowString(dr, "ds_observacao_envase");

            int indice = 0;
            foreach (DataRow dr_op_item in ds.Tables[1].Rows)
            {
                v_ordem_producao_item.Add(indice++, new clsOrdemProducaoItem(dr_op_item));
            }

            // These fields keep the DataTable objects themselves, and the DataSet is disposed
            // afterwards. The filling-product table is not loaded here.
            v_dt_clientes = ds.Tables[2];
            v_dt_embalagens = ds.Tables[3];
            ds.Dispose();
        }

        /// <summary>
        /// Sends only the client, account executive, order code, incomplete flag and product code
        /// as filters. Position 5 is null and the seven filters that follow are int.MinValue. Page
        /// number goes before page size, which is the reverse of the parameter order.
        /// </summary>
        public override DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, string codigoOrdemProducaoPesq, bool flagIncompleta, String CodigoProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                            c_pr_seleciona_paginada,
                                            MinValueToNull(new object[] { codigoCliente,
                                                                        codigoExecutivoConta,
                                                                        codigoOrdemProducaoPesq, 
                                                                        flagIncompleta,
                                                                        null,
                                                                        CodigoProduto,
                                                                        Int32.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        pageNumber,
                                                                        pageSize,
                                                                        strSortExpression
                                                                        }
                                                            )
                                            );
        }

        /// <summary>
        /// Fills all sixteen procedure positions in the same order as the override. Positions 7 to
        /// 13 carry the order, quote, drawing, purchase order, segment type, structure status and
        /// PCP flag filters.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, string codigoOrdemProducaoPesq, bool flagIncompleta, String CodigoProduto, int codigoPedidoVenda, int codigoOrcamento, String codigoDesenho, string codigoPedidoCompra, int codigoTipoSegmento, int statusDesenvEstrutura, bool liberadoPCP, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                            c_pr_seleciona_paginada,
                                            MinValueToNull(new object[] { codigoCliente,
                                                                        codigoExecutivoConta,
                                                                        codigoOrdemProducaoPesq, 
                                                                        flagIncompleta,
                                                                        null,
                                                                        CodigoProduto,
                                                                        codigoPedidoVenda, 
                                                                        codigoOrcamento,
                                                                        codigoDesenho ,
                                                                        codigoPedidoCompra,
                                                                        codigoTipoSegmento,
                                                                        statusDesenvEstrutura,
                                                                        liberadoPCP,
                                                                        pageNumber,
                                                                        pageSize,
                                                                        strSortExpression
                                                                        }
                                                            )
                                            );
        }
    }
}
