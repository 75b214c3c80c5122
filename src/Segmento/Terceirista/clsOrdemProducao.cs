/*
 * Extends an inherited production-order class by pointing its stored-procedure name fields at this
 * segment's procedures and adding a keyed map of order items plus a suggested-inventory code.
 * Carregar runs the select procedure and fills the header fields from the first row of the first
 * result table and the items from the rows of the second table. GerarXml turns the header and
 * items into one XML string, which Alterar sends to the update procedure together with the user
 * code. The search and report methods return procedure results directly and change no fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Data;
using lormero.AcessoDados;
using System.Web.UI.WebControls;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsOrdemProducao : lormero.Negocio.Segmento.Tinta.clsOrdemProducao, IclsOrdemProducaoNovo
    {
        #region Atributos
        /// <summary>
        /// Keyed by position: after Carregar the keys run 0..n-1 in the row order of the second
        /// result table.
        /// </summary>
        protected Dictionary<int, clsOrdemProducaoItem> v_ordem_producao_item;
        /// <summary>
        /// Filled only by Carregar from column cd_inventario_sugerido; GerarXml does not write it.
        /// </summary>
        protected int v_cd_inventario_sugerido;
        #endregion

        #region Propriedades
        public Dictionary<int, clsOrdemProducaoItem> OrdemProducaoItem
        {
            get { return v_ordem_producao_item; }
            set { v_ordem_producao_item = value; }
        }

        public int InventarioSugerido
        {
            get { return v_cd_inventario_sugerido; }
            set { v_cd_inventario_sugerido = value; }
        }
        #endregion

        #region Construtores
        public clsOrdemProducao()
        {
            // The base constructor runs before these assignments, so these names replace any it
            // set; of them, this class itself calls the select, paged-select and update
            // procedures.
            this.c_pr_inclui = "pr_segmento_terceirista_ordem_producao_inclui";
            this.c_pr_altera = "pr_segmento_terceirista_ordem_producao_altera";
            this.c_pr_seleciona = "pr_segmento_terceirista_ordem_producao_seleciona";
            this.c_pr_seleciona_paginada = "pr_segmento_terceirista_ordem_producao_seleciona_paginada";
            this.c_pr_calcula = "pr_segmento_terceirista_calcula_estoque_PCP";
            this.c_pr_cancela = "pr_segmento_terceirista_ordem_producao_cancela";

            // Created here so GerarXml and Carregar never meet a null map; Carregar clears it and
            // adds keys from 0, so a second load on the same instance replaces the items.
            this.v_ordem_producao_item = new Dictionary<int, clsOrdemProducaoItem>();
        }
        #endregion

        #region Métodos
        protected override string GerarXml()
        {
            StringWriter textoXml = new StringWriter();
            System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(textoXml);
            // Item output lands inside dado_ordem_producao because that element is only closed
            // after the item loop.
            writer.WriteStartElement("xml");

            //dado general
            writer.WriteStartElement("dado_ordem_producao");
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "dt_pedido", v_dt_pedido);
            clsUtil.EscreverAtributo(writer, "dt_saida", v_dt_saida);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_embalagem", v_nr_quantidade_embalagem);
            
            clsUtil.EscreverAtributo(writer, "dt_inicio_producao", v_dt_inicio_producao);
            clsUtil.EscreverAtributo(writer, "dt_fim_producao", v_dt_fim_producao);
            
            // Each item writes its own XML into the still-open dado_ordem_producao element through
            // the shared writer.
            foreach (KeyValuePair<int, clsOrdemProducaoItem> dado in v_ordem_producao_item)
            {
                dado.Value.GerarXml(writer);
            }

            // The first call closes dado_ordem_producao and the second closes xml; Close then
            // flushes into the StringWriter before its text is read.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            return textoXml.ToString();
        }

        public override void Carregar(int codigoOrdemProducao)
        {
            // Delegates with int.MinValue in place of an item code; that value goes through
            // MinValueToNull with the order code.
            this.Carregar(codigoOrdemProducao, int.MinValue);
        }

        public void Carregar(int codigoOrdemProducao, int codigoOrdemProducaoItem)
        {
            DataSet objDataset = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducao, codigoOrdemProducaoItem));
            // Needs at least one row in the first table and a second table to exist; an empty
            // first table makes Rows[0] throw, and so does a missing second table at Tables[1].
            DataRow dr = objDataset.Tables[0].Rows[0];

            // The order code comes from the argument, not from the returned row.
            this.v_cd_ordem_producao = codigoOrdemProducao;

            v_cd_pedido_venda = clsBase.CarregaDataRowInt(dr, "cd_pedido_venda");
            v_dt_pedido = clsBase.CarregaDataRowDateTime(dr, "dt_pedido");
            v_dt_saida = clsBase.CarregaDataRowDateTime(dr, "dt_saida");
            v_ds_observacao = clsBase.CarregaDataRowString(dr, "ds_observacao");

            v_cd_cliente = clsBase.CarregaDataRowInt(dr, "cd_cliente");
            v_ds_razao_social_cliente = clsBase.CarregaDataRowString(dr, "ds_razao_social_cliente");

            v_cd_unidade_medida = clsBase.CarregaDataRowInt(dr, "cd_unidade_medida");
            v_nr_quantidade_embalagem = clsBase.CarregaDataRowInt(dr, "nr_quantidade_embalagem");
            v_ds_unidade_medida = clsBase.CarregaDataRowString(dr, "ds_unidade_medida");
            v_cd_inventario_sugerido = clsBase.CarregaDataRowInt(dr, "cd_inventario_sugerido"); 
            
            // The column is read only when the result has it; otherwise the field keeps its
            // current value.
            if (objDataset.Tables[0].Columns.Contains("dt_inicio_producao"))
            {
                v_dt_inicio_producao = clsBase.CarregaDataRowDateTime(dr, "dt_inicio_producao");
            }

            this.v_ordem_producao_item.Clear();
            int indice = 0;
            foreach (DataRow dado in objDataset.Tables[1].Rows)
            {
                // Each row builds an item through its DataRow constructor; for example, three rows
                // give keys 0, 1 and 2.
                this.v_ordem_producao_item.Add(indice++, new clsOrdemProducaoItem(dado));
            }

            objDataset.Dispose();
        }

        public DataSet PesquisarPCP(int codigoOrdemProducaoPesq, bool flagIncompleta, string codigoproduto, int pageSize, int pageNumber, string strSortExpression, bool fgFracionado, int codigoPedidoVenda, int codigoCategoriaProduto, string lote, DateTime dataInclusao, DateTime dataInclusaoFinal, String nomeProduto)
        {
            // Arguments are positional for the procedure, so pageNumber goes before pageSize here
            // even though the method takes them the other way round; flagIncompleta is sent as 1
            // or 0, and a null nomeProduto becomes an empty string.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(codigoOrdemProducaoPesq, Convert.ToInt32(flagIncompleta), codigoproduto, pageNumber,
                               pageSize, strSortExpression, fgFracionado, codigoPedidoVenda, codigoCategoriaProduto,
                               lote, dataInclusao, dataInclusaoFinal, nomeProduto ?? string.Empty));
        }

        public DataSet PesquisarPCP(int codigoOrdemProducaoPesq, bool flagIncompleta, string codigoproduto, int pageSize, int pageNumber, string strSortExpression, bool fgFracionado, int codigoPedidoVenda, int codigoCategoriaProduto, string lote, DateTime dataInclusao, DateTime dataInclusaoFinal)
        {
            // Sends an empty product name, the same value the longer overload uses for null.
            return this.PesquisarPCP(codigoOrdemProducaoPesq, flagIncompleta, codigoproduto, pageSize, pageNumber, strSortExpression, fgFracionado, codigoPedidoVenda, codigoCategoriaProduto, lote, dataInclusao, dataInclusaoFinal, String.Empty);
        }

        public DataSet PesquisarOP(int codigoOrdemProducao, int codigoOrdemProducaoItem)
        {
            // Runs the same select as Carregar but returns the whole DataSet and leaves the fields
            // unchanged.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducao, codigoOrdemProducaoItem));
        }

        public void Alterar(int codigoUsuario)
        {
            // Serializes the instance as it stands at call time, so it should be loaded or filled
            // before this call.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(this.GerarXml(), codigoUsuario));
        }
        #endregion

        public DataTable RelatorioPesagem(int codigoOrdemProducaoItem)
        {
            // Sends 0 as the fixed second argument and returns only the first result table.
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_relatorio_pesagem", MinValueToNull(codigoOrdemProducaoItem, 0)).Tables[0];
        }

        public DataTable RelatorioOperacao(int codigoOrdemProducaoItem, int tipo)
        {
            // Passes tipo as the second argument; any result tables after the first are dropped.
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_relatorio_producao_operacao", MinValueToNull(codigoOrdemProducaoItem, tipo)).Tables[0];
        }
    }
}
