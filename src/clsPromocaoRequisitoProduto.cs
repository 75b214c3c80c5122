using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.Data;


namespace lormero.Negocio
{
    /// <summary>
    /// Informações conhecidas como Produto Requisitado
    /// </summary>
    [Serializable()]
    public class clsPromocaoRequisitoProduto : clsBase, IclsPromocaoRequisitoProduto
    {
        #region Declaração de Variáveis Locais

        /// <summary>
        /// Numeric fields start at Int32.MinValue rather than zero, so a requirement that was never
        /// set or loaded carries that value into GerarXml.
        /// </summary>
        protected int v_nr_ordem;
        protected int v_cd_produto;
        /// <summary>
        /// Description and code number are not set by the constructor and stay null until assigned
        /// or loaded, while ds_operador starts as an empty string.
        /// </summary>
        protected string v_ds_produto;
        protected string v_nr_codigo_produto;

        protected int v_nr_quantidade;

        protected string v_ds_operador;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public clsPromocaoRequisitoProduto()
        {
            v_nr_ordem = Int32.MinValue;
            v_cd_produto = Int32.MinValue;
            v_nr_quantidade = Int32.MinValue;
            v_ds_operador = string.Empty;
        }
	
        #endregion

        #region Propriedades

        /// <summary>
        /// Identificador do ordem do relacionamento.
        /// Mapeado diretamente com a coluna nr_ordem
        /// </summary>
        public int Ordem
        {
            set { v_nr_ordem = value; }
            get { return v_nr_ordem; }
        }
	
        /// <summary>
        /// Identificador do item do relacionamento.
        /// Mapeado diretamente com a coluna cd_produto
        /// </summary>
        public int CodigoProduto
        {
            set { v_cd_produto = value; }
            get { return v_cd_produto; }
        }

        /// <summary>
        /// Quantidade de produtos.
        /// Mapeado diretamente com a coluna nr_quantidade
        /// </summary>
        public int Quantidade
        {
            set { v_nr_quantidade = value; }
            get { return v_nr_quantidade; }
        }

        /// <summary>
        /// Opereador matemático.
        /// Mapeado diretamente com a coluna ds_operador
        /// </summary>
        public string Operador
        {
            set { v_ds_operador = value; }
            get { return v_ds_operador; }
        }

        /// <summary>
        /// Descrição do produto do relacionamento.
        /// Mapeado diretamente com a coluna ds_produto
        /// </summary>
        public string DescricaoProduto
        {
            set { v_ds_produto = value; }
            get { return v_ds_produto; }
        }

        /// <summary>
        /// Número do código do produto do relacionamento.
        /// Mapeado diretamente com a coluna nr_codigo_produto
        /// </summary>
        public string NumeroCodigoProduto
        {
            set { v_nr_codigo_produto = value; }
            get { return v_nr_codigo_produto; }
        }
        #endregion

        #region Métodos de Controle

        /// <summary>
        /// Método responsável por gerar a serialização da classe
        /// </summary>
        /// <param name="writer">XmlWriter com o fluxo de serialização que será gerado</param>
        public virtual void GerarXml(XmlWriter writer)
        {
            // Writes one produto element, opened and closed here, at the writer's current
            // position. The caller owns the enclosing element and the writer, so several
            // requirements can be written as siblings. Subclasses may override this to write more.
            writer.WriteStartElement("produto");

            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "ds_operador", v_ds_operador);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Carrega as informações utilizando um datarow
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void Carregar(DataRow dr)
        {
            // Every field is overwritten from the row, so a reused instance keeps nothing from an
            // earlier load.
            v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_quantidade = CarregaDataRowInt(dr, "nr_quantidade");
            v_ds_operador = CarregaDataRowString(dr, "ds_operador");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
        }

        #endregion
    }
}
