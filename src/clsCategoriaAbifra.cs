/*
 * Holds one record with a code, a description and a keyed set of clsCategoriaAbifraProduto
 * children, and reads and writes it through stored procedures via SqlHelper. Every write except
 * deletion serializes the whole object, children included, into one XML string with GerarXml and
 * sends it together with the user code. Reads go the other way: Carregar(Int32) fetches a DataSet
 * and hands it to Carregar(DataSet), which fills the scalar fields from the first table and adds
 * one child for each row of the second. The constructor sets the protected procedure-name fields,
 * and each method runs the procedure named in one of them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    [Serializable()]
    public class clsCategoriaAbifra : clsBase, IclsCategoriaAbifra
    {
        protected Int32 v_cd_categoria_abifra;
        protected string v_ds_categoria_abifra;
        /// <summary>
        /// Keys are row positions, not codes: Carregar(DataSet) assigns 1, 2, 3… in the row order
        /// of the second table.
        /// </summary>
        protected Dictionary<Int32, clsCategoriaAbifraProduto> v_categoria_produto;

        protected string c_pr_inclui = "";
        protected string c_pr_altera = "";
        protected string c_pr_exclui = "";
        protected string c_pr_seleciona = "";
        protected string c_pr_seleciona_paginada = "";

        public clsCategoriaAbifra()
        {
            v_cd_categoria_abifra = Int32.MinValue;
            v_ds_categoria_abifra = string.Empty;
            v_categoria_produto = new Dictionary<Int32, clsCategoriaAbifraProduto>();

            //stored procedures
            c_pr_inclui = "pr_categoria_abifra_inclui";
            c_pr_altera = "pr_categoria_abifra_altera";
            c_pr_exclui = "pr_categoria_abifra_exclui";
            c_pr_seleciona = "pr_categoria_abifra_seleciona";
            c_pr_seleciona_paginada = "pr_categoria_abifra_seleciona_paginada";
        }

        #region Propriedades

        public Int32 CodigoCategoriaAbifra
        {
            get { return v_cd_categoria_abifra; }
            set { v_cd_categoria_abifra = value; }
        }

        public string DescricaoCategoriaAbifra
        {
            get { return v_ds_categoria_abifra; }
            set { v_ds_categoria_abifra = value; }
        }

        public Dictionary<Int32, clsCategoriaAbifraProduto> CategoriaProduto
        {
            get { return v_categoria_produto; }
            set { v_categoria_produto = value; }
        }
        #endregion

        #region Métodos
        public virtual void Inserir(Int32 codigoUsuario)
        {
            // The user code travels as a separate argument beside the XML, not inside it.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public virtual Int32 InserirRetorno(Int32 codigoUsuario)
        {
            // Reads column "cd_produto" of the first row of the first returned table; if the
            // procedure returns no table or no row, indexing throws instead of returning a value.
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)).Tables[0].Rows[0]["cd_produto"]);
        }
        
        public void Alterar(Int32 codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        public void Excluir(Int32 codigocategoria_abifra, Int32 codigoUsuarioAlteracao)
        {
            // Sends only the key passed in and the user code; the instance's own fields are not
            // used.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigocategoria_abifra, codigoUsuarioAlteracao));
        }

        public void Carregar(DataSet ds)
        {
            // Requires at least one row in the first table, otherwise Rows[0] throws.
            v_cd_categoria_abifra = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_categoria_abifra");
            v_ds_categoria_abifra = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_categoria_abifra");

            // Children are added to the existing dictionary without clearing it, so loading twice
            // into the same instance makes Add throw on the already-present key 1.
            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                clsCategoriaAbifraProduto categoriaProduto = new clsCategoriaAbifraProduto();
                categoriaProduto.Carregar(ds.Tables[1].Rows[i]);
                v_categoria_produto.Add(i + 1, categoriaProduto);
            }
        }

        public void Carregar(Int32 codigocategoria_abifra)
        {
            // The procedure's result must contain at least two tables, because Carregar(DataSet)
            // reads Tables[1].
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigocategoria_abifra));
            this.Carregar(ds);
        }

        public DataSet Pesquisar(string ds_categoria_abifra, int PAGE, int PAGECOUNT, string SORTEXPRESSION)
        {
            // The paging values are passed in the order PAGE, PAGECOUNT, then the sort expression.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(ds_categoria_abifra, PAGE, PAGECOUNT, SORTEXPRESSION));
            return ds;
        }
        #endregion

        #region XML
        public virtual string GerarXml()
        {
            StringWriter stringwriter = new System.IO.StringWriter();
            // WriteStartDocument is never called, so the output has no XML declaration, only the
            // element tree.
            XmlWriter writer = new XmlTextWriter(stringwriter);

            // Resulting shape: <xml><dados_categoria_abifra><dado_categoria_abifra
            // …>…</dado_categoria_abifra></dados_categoria_abifra></xml>.
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_categoria_abifra");
            this.GerarXml(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();

            // Closing flushes the writer; without it ToString could return an incomplete string.
            writer.Close();

            return stringwriter.ToString();
        }

        /// <summary>
        /// Writes one record element into a writer that is already open, so the public overload
        /// controls the wrapping elements.
        /// </summary>
        protected virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_categoria_abifra");
            clsUtil.EscreverAtributo(writer, "cd_categoria_abifra", v_cd_categoria_abifra);
            clsUtil.EscreverAtributo(writer, "ds_categoria_abifra", v_ds_categoria_abifra);

            #region Categoria Produto
            // The categorias_produto element is written even with no children, giving an empty
            // element; each child writes its own content into it through the same writer.
            writer.WriteStartElement("categorias_produto");

            foreach (KeyValuePair<Int32, clsCategoriaAbifraProduto> categoriaProduto in v_categoria_produto)
            {
                categoriaProduto.Value.GerarXml(writer);
            }

            writer.WriteEndElement();
            #endregion

            writer.WriteEndElement();
        }

        #endregion       
    }
}
