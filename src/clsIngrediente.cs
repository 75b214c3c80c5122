/*
 * Represents one ingredient, with its descriptive, cost and tax fields and a table of linked
 * suppliers, and persists it through stored procedures. Numbers use MinValue and strings use
 * string.Empty to mark a value as unset, both in the constructor and wherever Carregar meets a
 * database null. Inserir and Alterar serialize the fields and the supplier table with GerarXml and
 * send that text with the user code. Carregar calls the same selection procedure as the
 * eight-argument Pesquisar. It fills the fields from the first result table and the supplier list
 * from the second.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Xml;
using System.IO;

namespace lormero.Negocio
{
    public class clsIngrediente : clsBase, IclsIngrediente
    {
        #region Constantes

        const string c_pr_inclui = "pr_ingrediente_inclui";
        const string c_pr_altera = "pr_ingrediente_altera";
        const string c_pr_seleciona = "pr_ingrediente_seleciona";
        const string c_pr_seleciona_paginada = "pr_ingrediente_seleciona_paginada";
        const string c_pr_exclui = "pr_ingrediente_exclui";

        #endregion

        #region Variaveis Locais

        int v_cd_ingrediente;
        int v_cd_descricao_olfativa;
        int v_cd_fornecedor;
        string v_ds_ingrediente;
        string v_ds_apelido;
        decimal v_vlr_custo;
        string v_nr_codigo_ingrediente;
        string v_ds_descricao_olfativa;
        /// <summary>
        /// Holds the supplier name that Carregar reads from ds_nome_fantasia; GerarXml does not
        /// write it, so setting Fornecedor has no effect on Inserir or Alterar.
        /// </summary>
        string v_ds_nome_fantasia;
        decimal v_nr_quantidade_maxima;
        String v_ds_codigo_barras;
        string v_ds_endereco;

        /// <summary>
        /// These two have no setters: only Carregar assigns them, and GerarXml does not send them.
        /// </summary>
        decimal v_vlr_ultimo_custo;
        DateTime v_dt_ultimo_aumento;

        decimal v_vlr_ipi;
        string v_nr_classificacao_fiscal;

        /// <summary>
        /// Suppliers linked to the ingredient. GerarXml emits one fornecedor element per row from
        /// its cd_fornecedor column, so a table without that column makes serialization throw.
        /// Carregar replaces it with the second result table.
        /// </summary>
        protected DataTable v_dt_fornecedor;

        #endregion
        /// <summary>
        /// Puts every field at its unset marker and starts with an empty supplier table, so
        /// GerarXml on a new object writes no fornecedor elements.
        /// </summary>
        public clsIngrediente()
        {
            v_ds_endereco = string.Empty;
            v_cd_ingrediente = Int32.MinValue;
            v_cd_descricao_olfativa = Int32.MinValue;
            v_cd_fornecedor = Int32.MinValue;
            v_ds_ingrediente = string.Empty;
            v_ds_apelido = string.Empty;
            v_vlr_custo = Decimal.MinValue;
            v_nr_codigo_ingrediente = string.Empty;
            v_ds_descricao_olfativa = string.Empty;
            v_ds_nome_fantasia = string.Empty;
            v_nr_quantidade_maxima = Decimal.MinValue;
            v_ds_codigo_barras = string.Empty;
            v_vlr_ultimo_custo = Decimal.MinValue;
            v_dt_ultimo_aumento = DateTime.MinValue;
            v_vlr_ipi = Decimal.MinValue;
            v_nr_classificacao_fiscal = string.Empty;

            v_dt_fornecedor = new DataTable();
        }

        #region Propriedades

        public decimal UltimoCusto
        {
            get { return v_vlr_ultimo_custo; }
        }

        public DateTime DataUltimoAumento
        {
            get { return v_dt_ultimo_aumento; }
        }
              
        public decimal ValorIpi
        {
            get { return v_vlr_ipi; }
            set { v_vlr_ipi = value; }
        }

        public string ClassificacaoFiscal
        {
            get { return v_nr_classificacao_fiscal; }
            set { v_nr_classificacao_fiscal = value; }
        }
       
        public string Endereco
        {
            get
            {
                return v_ds_endereco;
            }
            set
            {
                v_ds_endereco = value;
            }
        }

        public String CodigoBarras
        {
            get { return v_ds_codigo_barras; }
            set { v_ds_codigo_barras = value; }
        }

        public string DescricaoOlfativa
        {
            get { return v_ds_descricao_olfativa; }
            set { v_ds_descricao_olfativa = value; }
        }

        /// <summary>
        /// Exposes the supplier's name, not its code; the code is CodigoFornecedor.
        /// </summary>
        public string Fornecedor
        {
            get { return v_ds_nome_fantasia; }
            set { v_ds_nome_fantasia = value; }
        }

        public int ID
        {
            get { return v_cd_ingrediente; }
            set { v_cd_ingrediente = value; }
        }

        public int CodigoDescricaoOlfativa
        {
            get { return v_cd_descricao_olfativa; }
            set { v_cd_descricao_olfativa = value; }
        }

        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public string Descricao
        {
            get { return v_ds_ingrediente; }
            set { v_ds_ingrediente = value; }
        }

        public string Apelido
        {
            get { return v_ds_apelido; }
            set { v_ds_apelido = value; }
        }

        public decimal Custo
        {
            get { return v_vlr_custo; }
            set { v_vlr_custo = value; }
        }

        public string Codigo
        {
            get { return v_nr_codigo_ingrediente; }
            set { v_nr_codigo_ingrediente = value; }
        }

        public decimal QuantidadeMaxima
        {
            get { return v_nr_quantidade_maxima; }
            set { v_nr_quantidade_maxima = value; }
        }

        public DataTable FornecedorTable
        {
            get { return v_dt_fornecedor; }
            set { v_dt_fornecedor = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Insere um registro no banco de dados com os valores da classe
        /// </summary>
        /// <param name="codigoUsuario">Usuário realizando a alteração.</param>
        public void Inserir(int codigoUsuario)
        {
            // GerarXml runs first, then the XML text and the user code pass through MinValueToNull
            // to become the procedure arguments.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Altera um registro no banco de dados com os valores da classe
        /// </summary>
        /// <param name="codigoUsuario">Usuário realizando a alteração.</param>
        public void Alterar(int codigoUsuario)
        {
            // Sends the same XML as Inserir; the ingredient code appears only in the
            // cd_ingrediente attribute inside it, taken from ID.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Formatar o XML para passar para a procedure
        /// </summary>
        private string GerarXml()
        {
            // The output is built in memory: under the xml root, a dados_ingrediente element holds
            // one dado_ingrediente element with the field attributes, followed by the supplier
            // elements.
            StringWriter myStringWriter = new StringWriter();
            XmlWriter myXmlWriter = new XmlTextWriter(myStringWriter);
            myXmlWriter.WriteStartElement("xml");

            myXmlWriter.WriteStartElement("dados_ingrediente");
            myXmlWriter.WriteStartElement("dado_ingrediente");
            // The same helper writes int, string and decimal fields, so how an unset marker
            // appears in the XML depends on clsUtil.EscreverAtributo.
            clsUtil.EscreverAtributo(myXmlWriter, "cd_ingrediente", v_cd_ingrediente);
            clsUtil.EscreverAtributo(myXmlWriter, "ds_ingrediente", v_ds_ingrediente);
            clsUtil.EscreverAtributo(myXmlWriter, "nr_quantidade_maxima", v_nr_quantidade_maxima);
            clsUtil.EscreverAtributo(myXmlWriter, "ds_apelido", v_ds_apelido);
            clsUtil.EscreverAtributo(myXmlWriter, "cd_descricao_olfativa", v_cd_descricao_olfativa);
            clsUtil.EscreverAtributo(myXmlWriter, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(myXmlWriter, "nr_codigo_ingrediente", v_nr_codigo_ingrediente);
            clsUtil.EscreverAtributo(myXmlWriter, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(myXmlWriter, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(myXmlWriter, "ds_endereco", v_ds_endereco);
            clsUtil.EscreverAtributo(myXmlWriter, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(myXmlWriter, "nr_classificacao_fiscal", v_nr_classificacao_fiscal);
            // Closing dado_ingrediente here makes the supplier elements its siblings rather than
            // its children. Example: with supplier rows holding 5 and 9, dados_ingrediente
            // contains dado_ingrediente and then two fornecedor elements.
            myXmlWriter.WriteEndElement();

            for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
            {
                myXmlWriter.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(myXmlWriter, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                myXmlWriter.WriteEndElement();
            }

            // These close dados_ingrediente and then the xml root; Close flushes the writer so
            // that ToString returns the complete text.
            myXmlWriter.WriteEndElement();
            myXmlWriter.WriteEndElement();
            myXmlWriter.Close();
            return myStringWriter.ToString();
        }

        /// <summary>
        /// Exclui um registro no banco de dados.
        /// </summary>
        /// <param name="codigoIngrediente">O código do ingrediente a ser excluído.</param>
        /// <param name="codigoUsuario">Usuário realizando a alteração.</param>
        public void Excluir(int codigoIngrediente, int codigoUsuario)
        {
            // Unlike Inserir and Alterar, this sends the ingredient code and user code directly,
            // without building XML.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoIngrediente, codigoUsuario));
        }

        /// <summary>
        /// Compõe uma consulta dos parametros passados para os campos da tabela
        /// </summary>       
        /// <returns>DataTable com o resultado da consulta</returns>
        public DataTable Pesquisar(int IDIngrediente, string CodigoIngrediente, string DescricaoIngrediente, string ApelidoIngrediente,
                                                int CodigoDescricaoOlfativa, int CodigoFornecedor, decimal Custo, decimal CustoAte)
        {
            // Returns only the first result table; Carregar calls the same procedure and also uses
            // the second table for suppliers.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(IDIngrediente, CodigoIngrediente, DescricaoIngrediente,
                                                    ApelidoIngrediente, CodigoDescricaoOlfativa,
                                                    CodigoFornecedor, Custo, CustoAte)).Tables[0];
        }

        /// <summary>
        /// Consula paginada
        /// </summary>
        public DataSet Pesquisar(string CodigoIngrediente, string DescricaoIngrediente, string ApelidoIngrediente,
                                                int CodigoDescricaoOlfativa, int CodigoFornecedor, decimal Custo, decimal CustoAte, string endereco, int pageSize, int pageNumber, string strSortExpression)
        {
            // Unlike the other overload, this takes no ingredient ID and returns the whole DataSet
            // rather than a single table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(CodigoIngrediente, DescricaoIngrediente,
                                                    ApelidoIngrediente, CodigoDescricaoOlfativa,
                                                    CodigoFornecedor, Custo, CustoAte, endereco, pageNumber, pageSize, strSortExpression));
        }

        /// <summary>
        /// Consulta um registro no banco de dados.
        /// </summary>
        /// <param name="codigoIngrediente">O código do ingrediente a ser consultado.</param>
        public void Carregar(int codigoIngrediente)
        {
            // The seven nulls fill the remaining filters of the eight-argument search, so only the
            // ingredient code restricts the query.
            DataSet ds_ingrediente = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoIngrediente, null, null, null, null, null, null, null));

            v_cd_ingrediente = codigoIngrediente;
            // If no row comes back, Rows[0] throws IndexOutOfRangeException here, after ID has
            // already been set. Each column is compared with DBNull and mapped to the
            // constructor's marker: Int32.MinValue, Decimal.MinValue, DateTime.MinValue or
            // string.Empty. The numeric columns up to nr_quantidade_maxima are converted through
            // their text form using the current culture.
            v_cd_descricao_olfativa = ds_ingrediente.Tables[0].Rows[0]["cd_descricao_olfativa"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds_ingrediente.Tables[0].Rows[0]["cd_descricao_olfativa"].ToString());
            v_cd_fornecedor = ds_ingrediente.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds_ingrediente.Tables[0].Rows[0]["cd_fornecedor"].ToString());
            v_ds_nome_fantasia = ds_ingrediente.Tables[0].Rows[0]["ds_nome_fantasia"] == Convert.DBNull ? string.Empty : ds_ingrediente.Tables[0].Rows[0]["ds_nome_fantasia"].ToString();
            v_ds_ingrediente = ds_ingrediente.Tables[0].Rows[0]["ds_ingrediente"] == Convert.DBNull ? string.Empty : ds_ingrediente.Tables[0].Rows[0]["ds_ingrediente"].ToString();
            v_ds_apelido = ds_ingrediente.Tables[0].Rows[0]["ds_apelido"] == Convert.DBNull ? string.Empty : ds_ingrediente.Tables[0].Rows[0]["ds_apelido"].ToString();
            v_vlr_custo = ds_ingrediente.Tables[0].Rows[0]["vlr_custo"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds_ingrediente.Tables[0].Rows[0]["vlr_custo"].ToString());
            v_nr_codigo_ingrediente = ds_ingrediente.Tables[0].Rows[0]["nr_codigo_ingrediente"] == Convert.DBNull ? string.Empty : ds_ingrediente.Tables[0].Rows[0]["nr_codigo_ingrediente"].ToString();
            v_nr_quantidade_maxima = ds_ingrediente.Tables[0].Rows[0]["nr_quantidade_maxima"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds_ingrediente.Tables[0].Rows[0]["nr_quantidade_maxima"].ToString());
            v_ds_codigo_barras = ds_ingrediente.Tables[0].Rows[0]["ds_codigo_barras"] == Convert.DBNull ? string.Empty : ds_ingrediente.Tables[0].Rows[0]["ds_codigo_barras"].ToString();
            v_ds_endereco = ds_ingrediente.Tables[0].Rows[0]["ds_endereco"] == Convert.DBNull ? string.Empty : ds_ingrediente.Tables[0].Rows[0]["ds_endereco"].ToString();
            v_dt_ultimo_aumento = ds_ingrediente.Tables[0].Rows[0]["dt_ultimo_aumento"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds_ingrediente.Tables[0].Rows[0]["dt_ultimo_aumento"]);
            v_vlr_ultimo_custo = ds_ingrediente.Tables[0].Rows[0]["vlr_ultimo_custo"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds_ingrediente.Tables[0].Rows[0]["vlr_ultimo_custo"]);
            v_vlr_ipi = ds_ingrediente.Tables[0].Rows[0]["vlr_ipi"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds_ingrediente.Tables[0].Rows[0]["vlr_ipi"]);
            v_nr_classificacao_fiscal = ds_ingrediente.Tables[0].Rows[0]["nr_classificacao_fiscal"] == Convert.DBNull ? string.Empty : ds_ingrediente.Tables[0].Rows[0]["nr_classificacao_fiscal"].ToString();

            // The second result table becomes the supplier list, so a following Alterar resends
            // exactly the loaded suppliers unless FornecedorTable is edited.
            v_dt_fornecedor = ds_ingrediente.Tables[1];
            ds_ingrediente.Dispose();
        }


        #endregion
    }
}
