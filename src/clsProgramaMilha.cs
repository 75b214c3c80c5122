/*
 * Holds a program record with its point entries and moves it to and from SQL Server through
 * SqlHelper. Writes send one XML string: Inserir, InserirRetorno and Alterar call GerarXml, which
 * serializes the program's attributes and every clsProgramaMilhaPonto in Pontos, and pass that
 * string with the user code to a procedure. Reads go the other way: Carregar(int) runs the select
 * procedure and hands the DataSet to Carregar(DataSet), which fills the fields from the first
 * table and adds one point per row of the second. Every call passes its values through the
 * inherited MinValueToNull, and GerarXml is virtual so derived classes can change the XML.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using lormero.AcessoDados;
using System.Xml;
using System.IO;


namespace lormero.Negocio
{

    /// <summary>
    /// Implementa a classe de acesso a dados.
    /// </summary>
    [System.Serializable()]
    public class clsProgramaMilha : clsBase, IclsProgramaMilha //classe atribui todas as propriedades e chama a procedure para execução
    {
        #region Construtor

        /// <summary>
        /// Construtor padrão.
        /// Atribui valores Default as variáveis
        /// </summary>
        public clsProgramaMilha()
        {
            // Integer codes start at Int32.MinValue and texts at empty. Ativo starts true and the
            // point concession false, so a new program is active unless changed.
            v_cd_programa_milha = Int32.MinValue;
            v_nr_codigo_programa_milha = string.Empty;
            v_ds_programa_milha = string.Empty;
            v_ind_tipo_programa = Int32.MinValue;
            v_ds_tipo_programa = string.Empty;
            v_cd_tipo_cliente = Int32.MinValue;
            v_ds_tipo_cliente = string.Empty;
            v_fg_concessao_ponto = false;
            v_cd_abrangencia = Int32.MinValue;
            v_ds_abrangencia = string.Empty;
            v_fg_ativo = true;
            // Pontos starts as an empty dictionary so GerarXml can enumerate it and Carregar can
            // add to it with no null check. Assigning null through the setter makes both throw.
            v_pontos = new Dictionary<int, clsProgramaMilhaPonto>();
            v_vlr_divide_total_pedido = decimal.MinValue;
        }

        #endregion

        #region Atributos

        protected const string c_pr_inclui = "pr_programa_milha_inclui";
        protected const string c_pr_altera = "pr_programa_milha_altera";
        protected const string c_pr_seleciona = "pr_programa_milha_seleciona";
        protected const string c_pr_seleciona_paginada = "pr_programa_milha_seleciona_paginada";
        protected const string c_pr_exclui = "pr_programa_milha_exclui";
        /// <summary>
        /// Used only by PesquisarResgatePonto, which passes a client code rather than a program
        /// code.
        /// </summary>
        protected const string c_pr_seleciona_ponto_resgate = "pr_programa_milha_resgate_seleciona";

        protected int v_cd_programa_milha;
        protected string v_nr_codigo_programa_milha;
        protected string v_ds_programa_milha;
        protected int v_ind_tipo_programa;
        protected string v_ds_tipo_programa;
        protected int v_cd_tipo_cliente;
        protected string v_ds_tipo_cliente;
        protected bool v_fg_concessao_ponto;
        protected int v_cd_abrangencia;
        protected string v_ds_abrangencia;
        protected bool v_fg_ativo;
        protected decimal v_vlr_divide_total_pedido;
        protected Dictionary<int, clsProgramaMilhaPonto> v_pontos;

        #endregion

        #region Propriedades

        public int CodigoProgramaMilha
        {
            get { return v_cd_programa_milha; }
            set { v_cd_programa_milha = value; }
        }

        public string NumeroCodigoPrograma
        {
            get { return v_nr_codigo_programa_milha; }
            set { v_nr_codigo_programa_milha = value; }
        }

        public string DescricaoProgramaMilha
        {
            get { return v_ds_programa_milha; }
            set { v_ds_programa_milha = value; }
        }

        public int TipoPrograma
        {
            get { return v_ind_tipo_programa; }
            set { v_ind_tipo_programa = value; }
        }

        public int CodigoTipoCliente
        {
            get { return v_cd_tipo_cliente; }
            set { v_cd_tipo_cliente = value; }
        }

        /// <summary>
        /// Read-only: it is filled only by Carregar from ds_tipo_cliente, and GerarXml never writes
        /// it.
        /// </summary>
        public string DescricaoTipoCliente
        {
            get { return v_ds_tipo_cliente; }
        }

        public bool ConcecaoPonto
        {
            get { return v_fg_concessao_ponto; }
            set { v_fg_concessao_ponto = value; }
        }

        public int CodigoAbrangencia
        {
            get { return v_cd_abrangencia; }
            set { v_cd_abrangencia = value; }
        }

        /// <summary>
        /// Read-only like DescricaoTipoCliente: it is set only by Carregar from ds_abrangencia and
        /// is not part of the XML.
        /// </summary>
        public string DescricaoAbrangencia
        {
            get { return v_ds_abrangencia; }
        }

        public bool Ativo
        {
            get { return v_fg_ativo; }
            set { v_fg_ativo = value; }
        }

        /// <summary>
        /// Carregar keys each point by its 1-based row position. GerarXml writes the values in the
        /// dictionary's enumeration order and ignores the keys.
        /// </summary>
        public Dictionary<int, clsProgramaMilhaPonto> Pontos
        {
            get { return v_pontos; }
            set { v_pontos = value; }
        }

        public string DescricaoTipoPrograma
        {
            get { return v_ds_tipo_programa; }
            set { v_ds_tipo_programa = value; }
        }

        /// <summary>
        /// Starts at decimal.MinValue, so a program that is never assigned or loaded keeps that
        /// value.
        /// </summary>
        public decimal ValorDivideTotalPedido
        {
            get { return v_vlr_divide_total_pedido; }
            set { v_vlr_divide_total_pedido = value; }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Grava os dados no banco.
        /// </summary>
        public virtual void Inserir(int codigoUsuario)
        {
            //Executa a procedure no banco
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(
                GerarXml(),
                codigoUsuario)
            );
        }

        /// <summary>
        /// Grava os dados no banco.
        /// </summary>
        public virtual int InserirRetorno(int codigoUsuario)
        {
            //Executa a procedure no banco
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(
                GerarXml(),
                codigoUsuario)).Tables[0].Rows[0]["cd_produto"]);
        }

        /// <summary>
        /// Altera os dados no banco.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            // Sends the same XML and user arguments as Inserir, but to the alteration procedure.
            // The program code travels inside the XML as cd_programa_milha, so it has to be loaded
            // or set first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(
                GerarXml(),
                codigoUsuario
                )
            );
        }

        /// <summary>
        /// Unlike Alterar, it takes the program code as an argument and never reads
        /// CodigoProgramaMilha or builds XML.
        /// </summary>
        public void Excluir(int codigoProgramaMilha, int codigoUsuarioAlteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(
                codigoProgramaMilha,
                codigoUsuarioAlteracao
                )
            );
        }

        /// <summary>
        /// Needs two tables: table 0 with the program in its first row, where any further rows are
        /// ignored and an empty table throws on Rows[0], and table 1 with one row per point.
        /// </summary>
        public void Carregar(DataSet ds)
        {
            v_cd_programa_milha = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_programa_milha");
            v_nr_codigo_programa_milha = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_programa_milha");
            v_ds_programa_milha = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_programa_milha");
            v_ind_tipo_programa = CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_programa");
            v_ds_tipo_programa = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_programa");
            v_cd_tipo_cliente = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_cliente");
            v_ds_tipo_cliente = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_cliente");
            v_fg_concessao_ponto = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_concessao_ponto");
            v_cd_abrangencia = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_abrangencia");
            v_ds_abrangencia = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_abrangencia");
            v_fg_ativo = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_ativo");
            v_vlr_divide_total_pedido = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_divide_total_pedido");

            // Keys are i + 1, so three point rows give keys 1, 2 and 3. Add rejects a duplicate
            // key, so loading into an instance whose Pontos already holds key 1 throws, and a
            // second Carregar on the same object needs Pontos cleared first.
            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                var clsProgramaMilhaPonto = new clsProgramaMilhaPonto();

                clsProgramaMilhaPonto.Carregar(ds.Tables[1].Rows[i]);
                v_pontos.Add(i + 1, clsProgramaMilhaPonto);
            }
        }

        /// <summary>
        /// Preenche todos os atributos da classe.
        /// </summary>
        public void Carregar(int codigoProgramaMilha)
        {
            // The select procedure's result must hold the program and its points as two tables,
            // the shape Carregar(DataSet) reads.
            DataSet dtPrograma = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoProgramaMilha));

            Carregar(dtPrograma);
        }

        /// <summary>
        /// Faz a busca conforme parâmetros passados.
        /// </summary>
        public DataSet Pesquisar(string codigoProgramaMilha, string descricaoProgramaMilha, int TipoPrograma, int codigoTipoCliente, Boolean Ativo
        , int PAGE, int PAGECOUNT, string SORTEXPRESSION)
        {
            // Filters are passed as values in this fixed order, followed by page, page size and
            // sort expression. Ativo is a bool, so unlike the int filters it can't carry a
            // MinValue default.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(
                codigoProgramaMilha,
                descricaoProgramaMilha,
                TipoPrograma,
                codigoTipoCliente,
                Ativo,
                PAGE, PAGECOUNT, SORTEXPRESSION)
            );
        }

        /// <summary>
        /// Metodo para retornar xml com dados do programa de milhas.       
        /// </summary>      
        public virtual string GerarXml()
        {
            // Builds the document in memory, so the finished XML comes back as a string.
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);

            // These two wrapper elements enclose what the overload below writes, so the result
            // nests xml, dados_programa_milha, dado_programa_milha and pontos in that order.
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_programa_milha");

            GerarXml(writer);

            // Closes the two wrappers in the reverse of the order they were opened. Close also
            // flushes the writer, which has to happen before the StringWriter is read, or the end
            // of the document could be missing.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            return stringWriter.ToString();

        }

        /// <summary>
        /// Writes one dado_programa_milha element whose attributes are the program fields and whose
        /// child pontos holds what each point writes. Derived classes can override this element
        /// while GerarXml() keeps the outer wrappers.
        /// </summary>
        protected virtual void GerarXml(XmlWriter writer)
        {
            // inicializando os atributos do programa de milhas

            writer.WriteStartElement("dado_programa_milha");
            // ds_tipo_programa is written here, but ds_tipo_cliente and ds_abrangencia are not
            // among the attributes.
            clsUtil.EscreverAtributo(writer, "cd_programa_milha", v_cd_programa_milha);
            clsUtil.EscreverAtributo(writer, "nr_codigo_programa_milha", v_nr_codigo_programa_milha);
            clsUtil.EscreverAtributo(writer, "ds_programa_milha", v_ds_programa_milha);
            clsUtil.EscreverAtributo(writer, "ind_tipo_programa", v_ind_tipo_programa);
            clsUtil.EscreverAtributo(writer, "ds_tipo_programa", v_ds_tipo_programa);
            clsUtil.EscreverAtributo(writer, "cd_tipo_cliente", v_cd_tipo_cliente);
            clsUtil.EscreverAtributo(writer, "fg_concessao_ponto", v_fg_concessao_ponto);
            clsUtil.EscreverAtributo(writer, "cd_abrangencia", v_cd_abrangencia);
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            // The divisor is written with its fraction; the decimal.MinValue default writes no
            // attribute, so the procedure stores null.
            clsUtil.EscreverAtributo(writer, "vlr_divide_total_pedido", v_vlr_divide_total_pedido);

            //pontos
            writer.WriteStartElement("pontos");
            // Each point writes itself into the open pontos element. An empty dictionary leaves
            // pontos with no children.
            foreach (var ponto in v_pontos)
                ponto.Value.GerarXml(writer);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns only the first table of the result for the given client code.
        /// </summary>
        public DataTable PesquisarResgatePonto(int codigoCliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ponto_resgate, MinValueToNull(
                codigoCliente)
            ).Tables[0];
        }

        #endregion
    }
}
