/*
 * Holds one record of the segmento_tinta_amostra procedures in protected fields and moves it
 * between the object and the database. The constructor marks every field as unset. Carregar fills
 * the fields from the first row of the select procedure. Inserir and Alterar send the whole object
 * as one XML string built by GerarXml, which hands the inner element to GerarXmlMateriaPrima. Both
 * XML methods and Carregar are virtual and most procedure names sit in fields, so a derived class
 * can change procedures or serialized attributes without touching the calls. Excluir and Pesquisar
 * take keys and filters as arguments and neither read nor change the fields.
 */
#region USINGS

using System;
using System.Xml;
using System.Data;
using lormero.AcessoDados;

#endregion

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Inherits v_connectionstring and the static MinValueToNull and CarregaDataRow helpers from
    /// clsBase, and every database call below relies on them.
    /// </summary>
    public class clsAmostraMateriaPrima : clsBase
    {
        #region VARIABLES

        // SQL PROCEDURES
        protected string c_pr_inclui = "pr_segmento_tinta_amostra_inclui";
        /// <summary>
        /// The insert, update and select names are protected fields that a subclass can reassign.
        /// The delete name below is a private constant, so Excluir always runs the same procedure.
        /// </summary>
        protected string c_pr_altera = "pr_segmento_tinta_amostra_altera";
        private const string c_pr_exclui = "pr_segmento_tinta_amostra_exclui";
        protected string c_pr_seleciona = "pr_segmento_tinta_amostra_seleciona";
        /// <summary>
        /// Used by Pesquisar, while Carregar uses the unpaginated select name above.
        /// </summary>
        protected string c_pr_seleciona_paginada = "pr_segmento_tinta_amostra_seleciona_paginada";

        // DADOS PRINCIPAIS
        protected string v_cd_amostra_materia_prima;
        protected string v_ds_fornecedor;
        protected string v_ds_nome_amostra;
        protected string v_ds_laudo;
        protected string v_nr_lote;
        protected DateTime v_dt_fabricacao;
        protected DateTime v_dt_entrada;
        protected DateTime v_dt_saida;
        protected string v_ds_padrao;
        protected int v_cd_dominio_categoria_produto;
        /// <summary>
        /// Read by Carregar but not written by GerarXmlMateriaPrima, so a value assigned through
        /// the property never reaches the insert or update procedure.
        /// </summary>
        protected string v_ds_dominio_categoria_produto;
       

        // ANEXOS
        protected string v_ds_nome_arquivo;

        // RELAÇÕES DA MATERIA PRIMA
        protected string v_ds_fabricante;
        protected string v_ds_observacao;
        protected int v_ind_situacao;
        protected int v_cd_dominio_funcao;
        protected string v_ds_dominio_funcao;

        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Backs the ds_nome_arquivo attribute and column, even though the property name differs
        /// from the field and XML name it maps to.
        /// </summary>
        public string CaminhoArquivo
        {
            get { return v_ds_nome_arquivo; }
            set { v_ds_nome_arquivo = value; }
        }

        public string Fabricante
        {
            get { return v_ds_fabricante; }
            set { v_ds_fabricante = value; }
        }

        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }

        public int Situacao
        {
            get { return v_ind_situacao; }
            set { v_ind_situacao = value; }
        }

        public int CodigoDominioFuncao
        {
            get { return v_cd_dominio_funcao; }
            set { v_cd_dominio_funcao = value; }
        }

        /// <summary>
        /// Has no setter: the value is assigned only by Carregar and is not part of the generated
        /// XML.
        /// </summary>
        public string DescricaoDominioFuncao
        {
            get { return v_ds_dominio_funcao; }
        }

        public string Codigo
        {
            get { return v_cd_amostra_materia_prima; }
            set { v_cd_amostra_materia_prima = value; }
        }

        public string Fornecedor
        {
            get { return v_ds_fornecedor; }
            set { v_ds_fornecedor = value; }
        }
        public string Nome
        {
            get { return v_ds_nome_amostra; }
            set { v_ds_nome_amostra = value; }
        }
        public string Laudo
        {
            get { return v_ds_laudo; }
            set { v_ds_laudo = value; }
        }
        public string Lote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }
        public DateTime Fabricacao
        {
            get { return v_dt_fabricacao; }
            set { v_dt_fabricacao = value; }
        }
        public DateTime Entrada
        {
            get { return v_dt_entrada; }
            set { v_dt_entrada = value; }
        }
        public DateTime Saida
        {
            get { return v_dt_saida; }
            set { v_dt_saida = value; }
        }
        public string Padrao
        {
            get { return v_ds_padrao; }
            set { v_ds_padrao = value; }
        }
        public int CodigoCategoria
        {
            get { return v_cd_dominio_categoria_produto; }
            set { v_cd_dominio_categoria_produto = value; }
        }
        public string DescricaoCategoriaProduto
        {
            get { return v_ds_dominio_categoria_produto; }
            set { v_ds_dominio_categoria_produto = value; }
        }

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// Starts every string empty and every number and date at its MinValue, which are the
        /// markers this class uses for an unset field. GerarXmlMateriaPrima writes these same
        /// values for any field the caller leaves alone, and Carregar replaces all of them.
        /// </summary>
        public clsAmostraMateriaPrima()
        {
            v_cd_amostra_materia_prima = string.Empty;
            v_ds_fornecedor = string.Empty;
            v_ds_nome_amostra = string.Empty;
            v_ds_laudo = string.Empty;
            v_nr_lote = string.Empty;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_entrada = DateTime.MinValue;
            v_dt_saida = DateTime.MinValue;
            v_ds_padrao = string.Empty;
            v_cd_dominio_categoria_produto = int.MinValue;
            v_ds_dominio_categoria_produto = string.Empty;

            v_ds_nome_arquivo = string.Empty;

            v_ds_fabricante = string.Empty;
            v_ds_observacao = string.Empty;
            v_ind_situacao = int.MinValue;
            v_cd_dominio_funcao = int.MinValue;
            v_ds_dominio_funcao = string.Empty;
        }

        #endregion

        #region METODOS

        public void Inserir(int codigoUsuario)
        {
            // Passes the serialized object and the user code to the insert procedure as two
            // positional values, and the record key travels only inside the XML.
            SqlHelper.ExecuteNonQuery(v_connectionstring, this.c_pr_inclui, clsBase.MinValueToNull(GerarXml(), codigoUsuario));
        }

        public void Alterar(int codigoUsuario)
        {
            // Identical to Inserir apart from the procedure name, so cd_amostra_materia_prima
            // inside the XML is the only key this call sends.
            SqlHelper.ExecuteNonQuery(v_connectionstring, this.c_pr_altera, clsBase.MinValueToNull(GerarXml(), codigoUsuario));
        }

        public virtual string GerarXml()
        {
            System.IO.StringWriter s = new System.IO.StringWriter();
            // WriteStartDocument is never called, so the string has no XML declaration and starts
            // directly at the xml element.
            XmlWriter writer = new XmlTextWriter(s);

            writer.WriteStartElement("xml");
            // The result has the shape xml > dados_amostra_materia_prima > one
            // dado_amostra_materia_prima element, and the two WriteEndElement calls close the
            // outer two in reverse order.
            writer.WriteStartElement("dados_amostra_materia_prima");

            GerarXmlMateriaPrima(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Closing flushes anything the writer still buffers into the StringWriter, so it must
            // come before ToString.
            writer.Close();

            return s.ToString();
        }

        /// <summary>
        /// Called by GerarXml while the writer sits inside dados_amostra_materia_prima. It adds
        /// exactly one child element, and an override can add attributes before the WriteEndElement
        /// call.
        /// </summary>
        public virtual void GerarXmlMateriaPrima(XmlWriter writer)
        {
            writer.WriteStartElement("dado_amostra_materia_prima");
            clsUtil.EscreverAtributo(writer, "cd_amostra_materia_prima", v_cd_amostra_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_fornecedor", v_ds_fornecedor);
            clsUtil.EscreverAtributo(writer, "ds_nome_amostra", v_ds_nome_amostra);
            clsUtil.EscreverAtributo(writer, "ds_laudo", v_ds_laudo);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_entrada", v_dt_entrada);
            clsUtil.EscreverAtributo(writer, "dt_saida", v_dt_saida);
            clsUtil.EscreverAtributo(writer, "ds_padrao", v_ds_padrao);
            clsUtil.EscreverAtributo(writer, "cd_dominio_categoria_produto", v_cd_dominio_categoria_produto);
            clsUtil.EscreverAtributo(writer, "ds_nome_arquivo", v_ds_nome_arquivo);
            clsUtil.EscreverAtributo(writer, "ds_fabricante", v_ds_fabricante);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "ind_situacao", v_ind_situacao);
            clsUtil.EscreverAtributo(writer, "cd_dominio_funcao", v_cd_dominio_funcao);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Deletes by the integer passed in rather than by the string Codigo field, so it works on
        /// an instance that was never loaded.
        /// </summary>
        public void Excluir(int codigoMateriaPrima, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, clsBase.MinValueToNull(codigoMateriaPrima, codigoUsuario));
        }

        public DataSet Pesquisar(string codigoAmostraMateriaPrima, string fornecedor, string nome_amostra, string padrao, string fabricante, int codigoFuncao, int situacao, int pagenumber, int pagesize, string order)
        {
            // The filter, paging and sort values are handed over positionally, so their order here
            // must match what the paginated procedure expects. The DataSet is returned as it comes
            // back.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, clsBase.MinValueToNull(codigoAmostraMateriaPrima, fornecedor, nome_amostra, padrao, fabricante, codigoFuncao, situacao, pagenumber, pagesize, order));
            return ds;
        }

        public virtual void Carregar(string codigoAmostraMateriaPrima)
        {
            // Reads only the first row of the first table. An empty result makes Rows[0] throw
            // IndexOutOfRangeException, whereas the Usinagem Carregar methods check the row count
            // first.
            DataTable dr = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoAmostraMateriaPrima)).Tables[0];

            v_cd_amostra_materia_prima = clsBase.CarregaDataRowString(dr.Rows[0], "cd_amostra_materia_prima");
            v_ds_fornecedor = clsBase.CarregaDataRowString(dr.Rows[0], "ds_fornecedor");
            v_ds_nome_amostra = clsBase.CarregaDataRowString(dr.Rows[0], "ds_nome_amostra");
            v_ds_laudo = clsBase.CarregaDataRowString(dr.Rows[0], "ds_laudo");
            v_nr_lote = clsBase.CarregaDataRowString(dr.Rows[0], "nr_lote");
            v_dt_fabricacao = clsBase.CarregaDataRowDateTime(dr.Rows[0], "dt_fabricacao");
            v_dt_entrada = clsBase.CarregaDataRowDateTime(dr.Rows[0], "dt_entrada");
            v_dt_saida = clsBase.CarregaDataRowDateTime(dr.Rows[0], "dt_saida");
            v_ds_padrao = clsBase.CarregaDataRowString(dr.Rows[0], "ds_padrao");
            v_cd_dominio_categoria_produto = clsBase.CarregaDataRowInt(dr.Rows[0], "cd_dominio_categoria_produto");
            v_ds_dominio_categoria_produto = clsBase.CarregaDataRowString(dr.Rows[0], "ds_dominio_categoria_produto");
            v_ds_nome_arquivo = clsBase.CarregaDataRowString(dr.Rows[0], "ds_nome_arquivo");
            v_ds_fabricante = clsBase.CarregaDataRowString(dr.Rows[0], "ds_fabricante");
            v_ds_observacao = clsBase.CarregaDataRowString(dr.Rows[0], "ds_observacao");
            v_ind_situacao = clsBase.CarregaDataRowInt(dr.Rows[0], "ind_situacao");
            v_cd_dominio_funcao = clsBase.CarregaDataRowInt(dr.Rows[0], "cd_dominio_funcao");
            v_ds_dominio_funcao = clsBase.CarregaDataRowString(dr.Rows[0], "ds_dominio_funcao");

            dr.Dispose();
        }

        #endregion
    }
}
