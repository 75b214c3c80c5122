/*
 * Loads, searches and saves the approval record of a stock movement together with its list of
 * approval items. Inserir turns the header fields, an overall approval worked out from the items
 * and each item's own XML into one XML string for the insert procedure. Carregar fills the same
 * fields and item list that Inserir later reads, so a record can be loaded, edited and saved
 * again.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Autopeca
{
    public class clsEstoqueQualidade : lormero.Negocio.clsEstoqueQualidade
    {
        /// <summary>
        /// Read twice by Inserir, once for the overall approval and once for the nested item XML;
        /// Carregar appends to it.
        /// </summary>
        protected List<clsQualidadeItem> v_qualidade_item;
        protected Boolean v_fg_finalizado;
        protected Boolean v_fg_aguardando_analise_engenharia;
        protected Boolean v_fg_pesquisa_aguardando_engenharia;
        protected int v_ind_aprovado;

        /// <summary>
        /// Write-only; false from the constructor unless set, and sent as fg_finalizado by Inserir.
        /// </summary>
        public Boolean AnaliseFinalizada { set { v_fg_finalizado = value; } }

        public Boolean AguardarAnaliseEngenharia
        {
            get { return v_fg_aguardando_analise_engenharia; }
            set { v_fg_aguardando_analise_engenharia = value; }
        }

        public Boolean PesquisaAguardarAnaliseEngenharia
        {
            get { return v_fg_pesquisa_aguardando_engenharia; }
            set { v_fg_pesquisa_aguardando_engenharia = value; }
        }

        /// <summary>
        /// Filled by Carregar from ind_aprovado; Inserir does not read it and recomputes the value
        /// from the items instead.
        /// </summary>
        public int FlagAprovado { get { return v_ind_aprovado; } set { v_ind_aprovado = value; } }
        public List<clsQualidadeItem> QualidadeItem { get { return v_qualidade_item; } set { v_qualidade_item = value; } }

        public clsEstoqueQualidade()
        {
            c_pr_inclui = "pr_segmento_tinta_estoque_movimentacao_qualidade_inclui";
            c_pr_altera = "pr_segmento_tinta_estoque_movimentacao_qualidade_altera";
            c_pr_seleciona = "pr_segmento_tinta_estoque_movimentacao_qualidade_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_tinta_estoque_movimentacao_qualidade_seleciona_paginada";

            // Created here so Inserir and Carregar can loop over or append to it without a null
            // check.
            v_qualidade_item = new List<clsQualidadeItem>();
            v_fg_finalizado = false;
        }
        public void Inserir(Boolean GeraEstoque)
        {
            SqlParameter[] parms = new SqlParameter[3];
            parms[0] = new SqlParameter("@xml_dados_estoque_movimentacao_qualidade", SqlDbType.NText);

            StringWriter strWri = new StringWriter();
            XmlWriter xmlWri = new XmlTextWriter(strWri);

            xmlWri.WriteStartElement("xml");
            xmlWri.WriteStartElement("dado_estoque_movimentacao_qualidade");

            clsUtil.EscreverAtributo(xmlWri, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(xmlWri, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(xmlWri, "fg_finalizado", v_fg_finalizado);
            clsUtil.EscreverAtributo(xmlWri, "fg_aguardando_engenharia", v_fg_aguardando_analise_engenharia);

            // Starts at Aprovado, and an empty list keeps it. Reprovado wins and never changes
            // back; Restricao applies only while nothing is Reprovado. Example: items Restricao,
            // Aprovado, Reprovado give Restricao, then Restricao, then Reprovado.
            clsQualidadeItem.Aprovado ind_aprovado = clsQualidadeItem.Aprovado.Aprovado;
            foreach (clsQualidadeItem itemQualidade in v_qualidade_item)
            {
                if (ind_aprovado != clsQualidadeItem.Aprovado.Reprovado && itemQualidade.Aprovacao == clsQualidadeItem.Aprovado.Reprovado)
                {
                    ind_aprovado = clsQualidadeItem.Aprovado.Reprovado;
                }
                else if (ind_aprovado != clsQualidadeItem.Aprovado.Reprovado && itemQualidade.Aprovacao == clsQualidadeItem.Aprovado.Restricao)
                {
                    ind_aprovado = clsQualidadeItem.Aprovado.Restricao;
                }
            }
            // The enum is cast to a 16-bit integer, so the attribute holds its number and not its
            // name.
            clsUtil.EscreverAtributo(xmlWri, "ind_aprovado", Convert.ToInt16(ind_aprovado));

            // Written before the element closes, so each item's XML becomes a child of
            // dado_estoque_movimentacao_qualidade.
            foreach (clsQualidadeItem itemQualidade in v_qualidade_item)
            {
                itemQualidade.GerarXml(xmlWri);
            }

            // Closes dado_estoque_movimentacao_qualidade first, then the root xml element.
            xmlWri.WriteEndElement();
            xmlWri.WriteEndElement();
            xmlWri.Close();

            // Read only after Close, so the writer has flushed all output into strWri.
            parms[0].Value = strWri.ToString();

            parms[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parms[1].Value = CodigoUsuario;

            parms[2] = new SqlParameter("@geraEstoque", SqlDbType.Bit);
            // The flag becomes 1 or 0 for the bit parameter.
            parms[2].Value = Convert.ToInt32(GeraEstoque);

            clsBase.MinValueToNull(parms);

            // Parameters here are named SqlParameter objects. The paginated searches pass plain
            // values, which are matched by position.
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                      CommandType.StoredProcedure,
                                      c_pr_inclui,
                                      parms);
        }

        public override DataSet Pesquisar(int cd_estoque_movimentacao)
        {
            SqlParameter[] parms = new SqlParameter[1];

            parms[0] = new SqlParameter("@cd_estoque_movimentacao", SqlDbType.Int);
            parms[0].Value = cd_estoque_movimentacao;

            clsBase.MinValueToNull(parms);

            // Returns the whole DataSet. Carregar expects the header row in table 0 and the items
            // in table 1.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                            CommandType.StoredProcedure,
                                            c_pr_seleciona,
                                            parms);
        }

        public override DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, Boolean fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            // Values are matched to the procedure's parameters by position, so this array order
            // must follow the procedure's parameter order.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                              c_pr_seleciona_paginada,
                                              clsBase.MinValueToNull(new object[] { cd_codigo_produto_materia_prima, ind_tipo_entrada, nr_lote, fg_aferido, codigoPedidoCompraVenda, codigoOP, _PAGE, _PAGECOUNT, _SORTEXPRESSION }));
        }
        /// <summary>
        /// Calls the same procedure as the override, with nr_nota_fiscal and
        /// fg_aguardando_engenharia placed before the paging arguments.
        /// </summary>
        public DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, Boolean fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int nr_nota_fiscal, int fg_aguardando_engenharia, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                              c_pr_seleciona_paginada,
                                              clsBase.MinValueToNull(new object[] { cd_codigo_produto_materia_prima, ind_tipo_entrada, nr_lote, fg_aferido, codigoPedidoCompraVenda, codigoOP, nr_nota_fiscal, fg_aguardando_engenharia, _PAGE, _PAGECOUNT, _SORTEXPRESSION }));
        }

        public override void Carregar(int cd_estoque_movimentacao)
        {
            DataSet dataSet = Pesquisar(cd_estoque_movimentacao);

            v_cd_estoque_movimentacao = cd_estoque_movimentacao;

            // With no header row, observations, the engineering flag and approval keep their
            // earlier values, but the code is still set.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                v_ds_observacoes = clsBase.CarregaDataRowString(dataSet.Tables[0].Rows[0], "ds_observacoes");
                v_fg_aguardando_analise_engenharia = clsBase.CarregaDataRowBoolean(dataSet.Tables[0].Rows[0], "fg_aguardando_engenharia");
                v_ind_aprovado = clsBase.CarregaDataRowByte(dataSet.Tables[0].Rows[0], "ind_aprovado");
            }
            // Table 1 is read whether or not a header row was found. Rows are appended without
            // clearing the list, so calling Carregar twice adds the items twice.
            foreach (DataRow dataRow in dataSet.Tables[1].Rows)
            {
                v_qualidade_item.Add(new clsQualidadeItem(dataRow));
            }

            // The DataSet is disposed only once every value needed has been copied out of it.
            dataSet.Dispose();
        }
    }
}
