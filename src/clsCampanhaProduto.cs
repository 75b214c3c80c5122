/*
 * Holds one product entry of a campaign, which can be loaded from a DataRow and written out as an
 * XML element. Int32.MinValue marks an unset code in both numeric fields.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsCampanhaProduto
    {
        #region Atributos


        int v_cd_campanha;
        int v_cd_produto;
        string v_nr_codigo_produto;
        string v_ds_produto;

        #endregion

        #region Propriedades

        public int CodigoCamapnha
        {
            get { return v_cd_campanha; }
            set { v_cd_campanha = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }


        #endregion
        #region Construtores

        public clsCampanhaProduto()
        {

            // Int32.MinValue is the empty marker here, which matches how Carregar maps DBNull.
            v_cd_campanha = Int32.MinValue;
            v_cd_produto = Int32.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
        }

        public clsCampanhaProduto(DataRow dr)
            : this()
        {
            // This runs after this() has set the defaults. Because Carregar is virtual, an
            // override runs before a derived constructor's body.
            Carregar(dr);
        }

        #endregion
        #region Métodos XML

        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_campanha_produto");
            // Only the product code is written, so the campaign code, product number and
            // description are not part of the element.
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);

            writer.WriteEndElement();
        }

        #endregion

        protected virtual void Carregar(DataRow dr)
        {
            // The row must contain all four columns, or the DataRow indexer throws. Text columns
            // that are DBNull become empty strings through ToString.
            v_cd_campanha = dr["cd_campanha"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_campanha"]);
            v_cd_produto = dr["cd_produto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_produto"]);
            v_nr_codigo_produto = dr["nr_codigo_produto"].ToString();
            v_ds_produto = dr["ds_produto"].ToString();

        }
    }
}
