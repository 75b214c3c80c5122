/*
 * Saves and queries the component structure of one production-order item through stored
 * procedures. GerarXml serializes the order-level keys, the quantity and four release flags, then
 * one dado_item element per row of the DtItens table. Inserir and Alterar send that XML with the
 * user code. Carregar and VerificaExistenciaPosicao only return query results as tables and do not
 * fill the fields, so a caller sets the keys and fills DtItens with the expected columns before
 * saving.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Segmento.Autopeca
{

    /// <summary>
    /// Gera estrutura da ordem de produção.
    /// </summary>
    [Serializable]
    public class clsOrdemProducaoItemEstrutura : clsBase
    {
        #region Atributos

        /// <summary>
        /// The insert and update procedures receive the XML from GerarXml; the select and
        /// position-check procedures receive plain arguments.
        /// </summary>
        protected const string c_pr_inclui = "pr_ordem_producao_item_estrutura_inclui";
        protected const string c_pr_altera = "pr_ordem_producao_item_estrutura_altera";
        protected const string c_pr_seleciona = "pr_ordem_producao_item_estrutura_seleciona";
        protected const string c_pr_verifica_existencia_posicao = "pr_verifica_existencia_posicao_ordem_producao";
        protected const string c_pr_seleciona_mod_fabrica = "pr_ordem_producao_item_mod_fabrica_seleciona";

        /// <summary>
        /// The codes and the quantity start at MinValue in the constructor, while the four flags
        /// keep the default false.
        /// </summary>
        protected int v_cd_ordem_producao;
        protected int v_cd_ordem_producao_item;
        protected int v_cd_produto;
        protected int v_cd_pedido_venda;
        protected decimal v_nr_quantidade;
        protected bool v_fg_libera_compras;
        protected bool v_fg_libera_geracao_ordem_entrada;
        protected bool v_fg_finaliza_estrutura;
        protected bool v_fg_libera_pcp;

        /// <summary>
        /// Each row of this caller-supplied table becomes one dado_item element. GerarXml reads
        /// fixed column names from every row, and a missing column makes the DataRow indexer throw
        /// ArgumentException.
        /// </summary>
        protected DataTable dtItens;

        #endregion

        #region Gets and Sets

        public int CodigoOrdemProducao
        {
            get
            {
                return this.v_cd_ordem_producao;
            }
            set
            {
                this.v_cd_ordem_producao = value;
            }
        }

        public int CodigoOrdemProducaoItem
        {
            get
            {
                return this.v_cd_ordem_producao_item;
            }
            set
            {
                this.v_cd_ordem_producao_item = value;
            }
        }

        public bool LiberaCompras
        {
            get
            {
                return this.v_fg_libera_compras;
            }
            set
            {
                this.v_fg_libera_compras = value;
            }
        }

        public bool LiberaOrdemEntrada
        {
            get
            {
                return this.v_fg_libera_geracao_ordem_entrada;
            }
            set
            {
                this.v_fg_libera_geracao_ordem_entrada = value;
            }
        }

        public bool LiberaPCP
        {
            get
            {
                return this.v_fg_libera_pcp;
            }
            set
            {
                this.v_fg_libera_pcp = value;
            }
        }

        public bool FinalizaEstrutura
        {
            get
            {
                return this.v_fg_finaliza_estrutura;
            }
            set
            {
                this.v_fg_finaliza_estrutura = value;
            }
        }

        public int CodigoProduto
        {
            get
            {
                return this.v_cd_produto;
            }
            set
            {
                this.v_cd_produto = value;
            }
        }

        public int CodigoPedidoVenda
        {
            get
            {
                return this.v_cd_pedido_venda;
            }
            set
            {
                this.v_cd_pedido_venda = value;
            }
        }

        public decimal Quantidade
        {
            get
            {
                return this.v_nr_quantidade;
            }
            set
            {
                this.v_nr_quantidade = value;
            }
        }

        /// <summary>
        /// The setter replaces the table outright; an empty table still produces valid XML, just
        /// with no dado_item elements.
        /// </summary>
        public DataTable DtItens
        {
            get
            {
                return this.dtItens;
            }
            set
            {
                this.dtItens = value;
            }
        }

        #endregion

        #region Contrutores

        public clsOrdemProducaoItemEstrutura()
        {
            this.v_cd_ordem_producao = int.MinValue;
            this.v_cd_ordem_producao_item = int.MinValue;
            this.v_cd_produto = int.MinValue;
            this.v_cd_pedido_venda = int.MinValue;
            // Decimal.MinValue marks the quantity as unset, matching the MinValue convention used
            // for the codes.
            this.v_nr_quantidade = (decimal)Decimal.MinValue;

            // Starts as an empty table, so GerarXml iterates zero rows instead of failing on null
            // before DtItens is assigned.
            this.dtItens = new DataTable();
        }

        #endregion

        #region Metodos

        protected virtual string GerarXml()
        {
            StringWriter writerString = new StringWriter();
            XmlWriter writer = new XmlTextWriter(writerString);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_estrutura");

            // The header attributes come from the fields, so the order, item, order-sale and
            // product codes must be set before Inserir or Alterar.
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", this.v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", this.v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "fg_libera_compras", this.v_fg_libera_compras);
            clsUtil.EscreverAtributo(writer, "fg_libera_geracao_ordem_entrada", this.v_fg_libera_geracao_ordem_entrada);
            clsUtil.EscreverAtributo(writer, "fg_finaliza_estrutura", this.v_fg_finaliza_estrutura);
            clsUtil.EscreverAtributo(writer, "fg_libera_pcp", this.v_fg_libera_pcp);

            foreach (DataRow row in this.dtItens.Rows)
            {
                writer.WriteStartElement("dado_item");

                // Row values are passed as plain objects, so DBNull and any column type reach
                // EscreverAtributo unchanged.
                clsUtil.EscreverAtributo(writer, "fg_liberado_ordem_entrada", row["fg_liberado_ordem_entrada"]);
                clsUtil.EscreverAtributo(writer, "fg_liberado_compras", row["fg_liberado_compras"]);
                clsUtil.EscreverAtributo(writer, "fg_liberado_pcp", row["fg_liberado_pcp"]);

                // Several attributes are renamed from their column names: nr_posicao becomes
                // nr_posicao_ordem_producao, cd_materia_prima becomes cd_materia_prima_posicao,
                // cd_produto becomes cd_produto_posicao and nr_quantidade becomes
                // nr_quantidade_posicao.
                clsUtil.EscreverAtributo(writer, "nr_posicao_ordem_producao", row["nr_posicao"]);
                clsUtil.EscreverAtributo(writer, "ds_posicao_ordem_producao", row["ds_posicao"]);
                clsUtil.EscreverAtributo(writer, "cd_desenho", row["cd_desenho"]);
                clsUtil.EscreverAtributo(writer, "cd_materia_prima_posicao", row["cd_materia_prima"]);
                clsUtil.EscreverAtributo(writer, "cd_produto_posicao", row["cd_produto"]);
                clsUtil.EscreverAtributo(writer, "ds_especificacao", row["ds_especificacao"]);
                clsUtil.EscreverAtributo(writer, "nr_espessura", row["nr_espessura"]);
                clsUtil.EscreverAtributo(writer, "nr_largura", row["nr_largura"]);
                clsUtil.EscreverAtributo(writer, "nr_comprimento", row["nr_comprimento"]);
                clsUtil.EscreverAtributo(writer, "nr_diametro", row["nr_diametro"]);
                clsUtil.EscreverAtributo(writer, "nr_diametro_interno", row["nr_diametro_interno"]);
                clsUtil.EscreverAtributo(writer, "nr_dimensao_total", row["nr_dimensao_total"]);
                clsUtil.EscreverAtributo(writer, "ds_tratamento", row["ds_tratamento"]);
                clsUtil.EscreverAtributo(writer, "nr_quantidade_posicao", row["nr_quantidade"]);
                // The purchase-order and requisition columns are read as text. An empty value or
                // DBNull, whose ToString is empty, becomes int.MinValue. A lone dash is replaced
                // by -2147483648, so it also converts to int.MinValue. A number such as 125
                // converts to 125.
                clsUtil.EscreverAtributo(writer, "cd_pedido_compra", string.IsNullOrEmpty(row["cd_pedido_compra"].ToString()) ? int.MinValue : Convert.ToInt32(row["cd_pedido_compra"].ToString().Replace("-", int.MinValue.ToString())));
                clsUtil.EscreverAtributo(writer, "cd_requisicao", string.IsNullOrEmpty(row["cd_requisicao"].ToString()) ? int.MinValue : Convert.ToInt32(row["cd_requisicao"].ToString().Replace("-", int.MinValue.ToString())));
                clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item_estrutura", row["cd_ordem_producao_item_estrutura"]);
                clsUtil.EscreverAtributo(writer, "fg_nao_contem_procedimento", row["fg_nao_contem_procedimento"]);
                clsUtil.EscreverAtributo(writer, "fg_ja_liberado", row["fg_ja_liberado"]);
                clsUtil.EscreverAtributo(writer, "nr_codigo_grupo_atividade", row["nr_codigo_grupo_atividade"]);
                clsUtil.EscreverAtributo(writer, "ind_perfil_material", row["ind_perfil_material"]);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.Close();

            return writerString.ToString();
        }

        /// <summary>
        /// Carrega o objeto de acordo com o código informado.
        /// </summary>
        /// <param name="codigoOrdemProducao">Código da ordem de produção a ser carregado.</param>
        public DataTable Carregar(int codigoOrdemProducao, int codigoOrdemProducaoItem)
        {
            DataTable retorno = new DataTable();
            // Returns the first table of the select result as is; the object's fields are not
            // populated from it, so calling this does not prepare Alterar.
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducao, codigoOrdemProducaoItem)).Tables[0];

            return retorno;
        }

        public void Inserir(int codigoUsuario)
        {
            // The header and every DtItens row go out in one XML parameter, so the whole structure
            // is passed in a single procedure call; nothing is returned.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Atualiza o item na tabela.
        /// </summary>
        /// <param name="codigoUsuario">Código do usuário logado.</param>
        public int Alterar(int codigoUsuario)
        {
            // The update procedure's first table must hold a row with a retorno column, whose
            // value is converted to int and returned; an empty result throws on Rows[0].
            DataSet retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(this.GerarXml(), codigoUsuario));
            return System.Convert.ToInt32(retorno.Tables[0].Rows[0]["retorno"]);
        }

        public DataTable VerificaExistenciaPosicao(int codigoOrdemProducao, string numeroPosicao)
        {
            // Takes the order code and the position number as text and returns the procedure's
            // first table unchanged; the caller decides from its rows whether the position already
            // exists.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_verifica_existencia_posicao, MinValueToNull(codigoOrdemProducao, numeroPosicao)).Tables[0];
        }

        #endregion
    }
}
