#region Arquivos Anexados

using System;

#endregion

namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Classe que representa um cliente que tem um produto
    /// </summary>
    public class clsProdutoCliente : clsBase, Negocio.Interfaces.IclsProdutoCliente
    {
        #region Construtores da Classe

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public clsProdutoCliente()
        {
            // int.MinValue marks a code that has not been set, the same value the DataRow
            // constructor uses for a null column.
            v_cd_produto = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_fg_contrato_fornecimento = false;
            v_nr_codigo_cliente = string.Empty;
            v_ds_nome_fantasia = string.Empty;
        }

        #endregion

        #region Criação do DataRow

        /// <summary>
        /// Construtor que recebe um DataRow
        /// </summary>
        /// <param name="dr">Objeto de referência para o DataRow</param>
        public clsProdutoCliente(System.Data.DataRow dr)
        {
            // Defaults are set first so every field has its sentinel before the row is read; a
            // missing column makes the DataRow indexer throw.
            v_cd_produto = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_fg_contrato_fornecimento = false;
            v_nr_codigo_cliente = string.Empty;
            v_ds_nome_fantasia = string.Empty;
            // DBNull.Value is a single shared instance, so comparing references is enough to
            // detect a null column.
            v_cd_produto = dr["cd_produto"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_produto"]);
            // The value is read as a 32-bit integer, matching the type of the field.
            v_cd_cliente = dr["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_cliente"]);
            // Convert.ToBoolean also accepts numbers, where any non-zero value is true, and the
            // strings "True" or "False".
            v_fg_contrato_fornecimento = dr["fg_contrato_fornecimento"] == DBNull.Value ? false : Convert.ToBoolean(dr["fg_contrato_fornecimento"]);
            v_nr_codigo_cliente = dr["nr_codigo_cliente"] == DBNull.Value ? string.Empty : dr["nr_codigo_cliente"].ToString();
            v_ds_nome_fantasia = dr["ds_nome_fantasia"] == DBNull.Value ? string.Empty : dr["ds_nome_fantasia"].ToString();
        }
        #endregion

        #region Membros da Interface
        /// <summary>
        /// Método que codifica o código do produto do cliente em um XMLWRITER
        /// </summary>
        /// <param name="writer">XMLWRITER que receberá os dados codificados</param>
        public void GerarXml(System.Xml.XmlWriter writer)
        {
            // Writes one self-contained element and leaves the writer open, so the caller can keep
            // writing siblings.
            writer.WriteStartElement("dado_segmento_usinagem_produto_cliente");
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "fg_contrato_fornecimento", v_fg_contrato_fornecimento);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cliente", v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", v_ds_nome_fantasia);
            writer.WriteEndElement();
        }

        #endregion

        #region Propriedades da Classe

        int v_cd_produto;
        /// <summary>
        /// Propriedade que manipula o código do produto
        /// </summary>
        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set {  v_cd_produto = value; }
        }

        int v_cd_cliente;
        /// <summary>
        /// Propriedade que manipula o código do cliente
        /// </summary>
        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        
        bool v_fg_contrato_fornecimento;
        /// <summary>
        /// Propriedade que manipula o contrato de fornecimento
        /// </summary>
        public bool ContratoFornecimento
        {
            get { return v_fg_contrato_fornecimento; }
            set { v_fg_contrato_fornecimento = value; }
        }

        string v_nr_codigo_cliente;
        /// <summary>
        /// Propriedade que manipula o código do cliente
        /// </summary>
        public string NumeroCodigoCliente
        {
            get { return v_nr_codigo_cliente; }
            set { v_nr_codigo_cliente = value; }
        }

        string v_ds_nome_fantasia;
        /// <summary>
        /// Propriedade que manipula o nome do cliente
        /// </summary>
        public string NomeCliente
        {
            get { return v_ds_nome_fantasia; }
            set { v_ds_nome_fantasia = value; }
        }
        #endregion
    }
}
