/*
 * Describes a product excepted from a fiscal operation, with its own IPI output tax situation
 * code, built from a DataRow through the base CarregaDataRow helpers and written as an
 * "excecao_produto" XML element. After the parameterless constructor the three codes hold
 * Int32.MinValue and the product number is string.Empty. Callers set or read values through the
 * properties and write them out with GerarXml.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    public class clsOperacaoFiscalExcecaoProduto : clsBase
    {
        private int v_cd_operacao_fiscal;
        private int v_cd_situacao_tributaria_ipi_saida;
        private int v_cd_produto;
        private string v_nr_codigo_produto;

        #region Getters e Setters
        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public int CodigoSituacaoTriburatiraIpiSaida
        {
            get { return v_cd_situacao_tributaria_ipi_saida; }
            set { v_cd_situacao_tributaria_ipi_saida = value; }
        }

        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }
        #endregion

        public clsOperacaoFiscalExcecaoProduto()
        {
            // The chained assignment sets all three int fields to Int32.MinValue in one statement,
            // right to left.
            v_cd_operacao_fiscal = v_cd_situacao_tributaria_ipi_saida = v_cd_produto = Int32.MinValue;
            v_nr_codigo_produto = string.Empty;
        }

        public clsOperacaoFiscalExcecaoProduto(DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Private and called only by the DataRow constructor; it reads the four columns by name
        /// and replaces every field, so nothing from construction survives.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            v_cd_operacao_fiscal = CarregaDataRowInt(dr, "cd_operacao_fiscal");
            v_cd_situacao_tributaria_ipi_saida = CarregaDataRowInt(dr, "cd_situacao_tributaria_ipi_saida");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
        }

        /// <summary>
        /// nr_codigo_produto is loaded but not written here. The product code is written as the
        /// cd_produto attribute.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            // Emits at the writer's current position and leaves the writer open; the caller owns
            // the parent element and the writer's lifetime.
            writer.WriteStartElement("excecao_produto");
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_ipi_saida", v_cd_situacao_tributaria_ipi_saida);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            writer.WriteEndElement();
        }

    }
}
