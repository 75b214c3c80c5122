/*
 * Holds one development-project formula record for the machining segment and moves it to and from
 * the database through stored procedures. Inserir and Alterar both call GerarXml first. GerarXml
 * turns the scalar fields into attributes of one XML element and lets each ingredient and machine
 * item add its own output to the same writer. The XML text and the user code then go to the insert
 * or update procedure. Carregar runs the select procedure, fills the fields from the first row of
 * the first result table, and builds ingredient and machine objects from the second and third
 * tables. Int32.MinValue and Decimal.MinValue mark numeric fields with no value, both after
 * construction and when a loaded column is DBNull.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Classe de Projeto de Desenvolvimento para o segmento de Usinagem
    /// </summary>
    public class clsDesenvolvimentoProjetoFormula : clsBase, IclsDesenvolvimentoProjetoFormula
    {
        /// <summary>
        /// Procedures utilizadas.
        /// </summary>
        private const string c_pr_inclui = "pr_segmento_usinagem_projeto_desenvolvimento_inclui";
        /// <summary>
        /// c_pr_inclui (above) and c_pr_altera both receive the same two arguments, the XML text
        /// and the user code. c_pr_exclui receives the project code and the user code, and
        /// c_pr_seleciona receives three positional values from Carregar.
        /// </summary>
        private const string c_pr_altera = "pr_segmento_usinagem_projeto_desenvolvimento_altera";
        private const string c_pr_exclui = "pr_segmento_usinagem_projeto_desenvolvimento_exclui";
        private const string c_pr_seleciona = "pr_segmento_usinagem_projeto_desenvolvimento_seleciona";

        #region Propriedades Internas

        /// <summary>
        /// Each field name, minus the v_ prefix, matches the attribute name GerarXml writes. For
        /// the fields Carregar fills, it also matches the column name read, so renaming a column
        /// means changing both places.
        /// </summary>
        private int v_cd_projeto_desenvolvimento;
        private int v_cd_projeto_solicitacao_briefing;
        private int v_cd_projeto_solicitacao;
        private Decimal v_vlr_custo_materia_prima;
        private Decimal v_nr_perc_markup;
        private Boolean v_fg_selecionado;
        private Boolean v_fg_conjunto;
        /// <summary>
        /// Kept as text even though the property that exposes it is called CodigoConjunto. It
        /// travels as the nr_conjunto attribute and column.
        /// </summary>
        private String v_nr_conjunto;
        private String v_ds_aplicacao;
        private String v_ds_nome_empresa;
        private int v_cd_categoria_produto;
        private int v_cd_tipo_produto;
        /// <summary>
        /// Filled only by Carregar from ds_categoria_produto and exposed only through a private
        /// property. GerarXml does not write it, so it never travels back to the database.
        /// </summary>
        private String v_ds_categoria_produto;
        private int v_nr_dureza;
        private int v_nr_condutividade;
        /// <summary>
        /// The four range limits here have setters only. The object reads them just to write them
        /// into the XML, and Carregar does not load them.
        /// </summary>
        private int v_nr_dureza_minima;
        private int v_nr_dureza_maxima;
        private int v_nr_condutividade_minima;
        private int v_nr_condutividade_maxima;
        private String v_ds_dimensional;
        private String v_ds_nome_arquivo;
        private Decimal v_vlr_mao_obra;
        private Decimal v_vlr_preco_final;
        private Decimal v_vlr_custo_maquina;
        /// <summary>
        /// Must hold only clsDesenvolvimentoProjetoFormulaIngrediente objects. The foreach in
        /// GerarXml casts every item to that type, so any other object in the list throws
        /// InvalidCastException when XML is generated.
        /// </summary>
        private ArrayList v_cd_projeto_desenvolvimento_ingrediente;
        /// <summary>
        /// Same rule for clsDesenvolvimentoProjetoFormulaMaquina objects, which GerarXml casts in
        /// its second loop.
        /// </summary>
        private ArrayList v_cd_projeto_desenvolvimento_maquina;
        private string v_nr_codigo_produto;
        private int v_cd_executivo_conta;
        private int v_nr_estoque_minimo;
        private string v_ds_classificacao_fiscal;
        private int v_cd_situacao_tributaria;
        /// <summary>
        /// Reaches the database only through the cd_cliente attribute. No getter exposes it, and no
        /// column fills it.
        /// </summary>
        private int v_cd_cliente;
        private string v_nr_codigo_cliente;
        private string v_ds_nome_projeto;

        #endregion


        #region Properties

        /// <summary>
        /// Sent as ds_nome_projeto; a load through Carregar does not change it.
        /// </summary>
        public string NomeProjeto
        {
            get { return v_ds_nome_projeto; }
            set { v_ds_nome_projeto = value; }
        }

        /// <summary>
        /// Write-only. The value can be sent through GerarXml but cannot be read back from this
        /// object.
        /// </summary>
        public Int32 CodigoCliente
        {
            set { v_cd_cliente = value; }
        }

        /// <summary>
        /// Write-only, sent as nr_codigo_cliente.
        /// </summary>
        public string CodigoProdutoCliente
        {
            set { v_nr_codigo_cliente = value; }
        }

       /// <summary>
       /// This property and the four that follow are written to the XML, but Carregar does not
       /// restore them.
       /// </summary>
       public string CodigoProduto
       {
			 get { return v_nr_codigo_produto; }
			 set { v_nr_codigo_produto = value; }
       }
		
		
       public Int32 CodigoExecutivoConta
       {
			 get { return v_cd_executivo_conta; }
			 set { v_cd_executivo_conta = value; }
       }
		
		
       public Int32 Estoqueminimo
       {
			 get { return v_nr_estoque_minimo; }
			 set { v_nr_estoque_minimo = value; }
       }
		
		
       public string ClassificacaoFiscal
       {
			 get { return v_ds_classificacao_fiscal; }
			 set { v_ds_classificacao_fiscal = value; }
       }
		
		
       public Int32 SituacaoTributaria
       {
			 get { return v_cd_situacao_tributaria; }
			 set { v_cd_situacao_tributaria = value; }
       }
		
		
		/// <summary>
		/// Código de referência do Projeto de Desenvolvimento.
		/// </summary>
		public Int32 CodigoProjetoDesenvolvimento
		{
			get { return v_cd_projeto_desenvolvimento; }
			set { v_cd_projeto_desenvolvimento = value; }
		}
		
		
		/// <summary>
		/// Código de referência da Solicitação do Briefing.
		/// </summary>
		public Int32 CodigoSolicitacaoBriefing
		{
			get { return v_cd_projeto_solicitacao_briefing; }
			set { v_cd_projeto_solicitacao_briefing = value; }
		}
		
		
		/// <summary>
		/// Código de referência do Projeto de Solicitação.
		/// </summary>
		public Int32 CodigoProjetoSolicitacao
		{
			get { return v_cd_projeto_solicitacao; }
			set { v_cd_projeto_solicitacao = value; }
		}
		
		
		/// <summary>
		/// Valor do Custo da Matéria-Prima.
		/// </summary>
		public Decimal ValorCustoMateriaPrima
		{
			get { return v_vlr_custo_materia_prima; }
			set { v_vlr_custo_materia_prima = value; }
		}
		
		
		/// <summary>
		/// Percentual de Markup.
		/// </summary>
		public Decimal PercentualMarkup
		{
			get { return v_nr_perc_markup; }
			set { v_nr_perc_markup = value; }
		}
		
		
		/// <summary>
		/// Flag que indica se deve utilizar esta formula como selecionada no projeto de desenvolvimento.
		/// </summary>
		public Boolean Selecionado
		{
			get { return v_fg_selecionado; }
			set { v_fg_selecionado = value; }
		}
		
		
		/// <summary>
		/// Flag que indica se o item de desenvolvimento será usado como parte de um conjunto
		/// </summary>
		public Boolean Conjunto
		{
			get { return v_fg_conjunto; }
			set { v_fg_conjunto = value; }
		}
		
		
		/// <summary>
		/// Codigo de referencia do item de desenvolvimento do conjunto no qual esse item fará parte
		/// </summary>
		public String CodigoConjunto
		{
			get { return v_nr_conjunto; }
			set { v_nr_conjunto = value; }
		}
		
		
		/// <summary>
		/// Aplicação do Produto no destino.
		/// </summary>
		public String Aplicacao
		{
			get { return v_ds_aplicacao; }
			set { v_ds_aplicacao = value; }
		}
		
		
		/// <summary>
		/// Nome da Empresa.
		/// </summary>
		public String NomeEmpresa
		{
			// ds_nome_empresa is written to the XML, but Carregar leaves this field untouched.
			get { return v_ds_nome_empresa; }
			set { v_ds_nome_empresa = value; }
		}

        /// <summary>
        /// Descrição da Categoria do Material
        /// </summary>
        private String DescricaoCategoriaProduto
        {
            // Set by Carregar; nothing else shown reads or writes it.
            get { return v_ds_categoria_produto; }
            set { v_ds_categoria_produto = value; }
        }

        /// <summary>
        /// Código de Categoria do Material.
        /// </summary>
        public Int32 CodigoTipoMaterial
        {
            // Despite its name, this property reads and writes the category field
            // v_cd_categoria_produto, which is sent and loaded as cd_categoria_produto.
            get { return v_cd_categoria_produto; }
            set { v_cd_categoria_produto = value; }
        }

        /// <summary>
        /// Código do Tipo de Produto.
        /// </summary>
        public Int32 CodigoTipoProduto
        {
            get { return v_cd_tipo_produto; }
            set { v_cd_tipo_produto = value; }
        }

        /// <summary>
		/// Dureza.
		/// </summary>
		public Int32 Dureza
		{
			get { return v_nr_dureza; }
			set { v_nr_dureza = value; }
		}
		
		
		/// <summary>
		/// Dureza min.
		/// </summary>
		public Int32 DurezaMinima
		{
            // Write-only, like the other three limit properties. GerarXml is the only reader of
            // the value.
            set { v_nr_dureza_minima = value; }
		}
		
		
		/// <summary>
		/// Dureza max.
		/// </summary>
		public Int32 DurezaMaxima
		{
			set { v_nr_dureza_maxima = value; }
		}
		
		
		/// <summary>
		/// Condutividade min.
		/// </summary>
		public Int32 CondutividadeMinima
		{
			set { v_nr_condutividade_minima = value; }
		}
		
		
		/// <summary>
		/// Condutividade max.
		/// </summary>
		public Int32 CondutividadeMaxima
		{
			set { v_nr_condutividade_maxima = value; }
		}
		
		
		/// <summary>
		/// Condutividade.
		/// </summary>
		public Int32 Condutividade
		{
			get { return v_nr_condutividade; }
			set { v_nr_condutividade = value; }
		}
		
		
		/// <summary>
		/// Material no formato atuado na máquina.
		/// </summary>
		public String Dimensional
		{
			get { return v_ds_dimensional; }
			set { v_ds_dimensional = value; }
		}
		
		
		/// <summary>
		/// Caminho completo do determinado arquivo.
		/// </summary>
		public String CaminhoArquivo
		{
			get { return v_ds_nome_arquivo; }
			set { v_ds_nome_arquivo = value; }
		}
		
		
		/// <summary>
		/// Valor do Custo da mão-de-obra.
		/// </summary>
		public Decimal ValorMaoObra
		{
			get { return v_vlr_mao_obra; }
			set { v_vlr_mao_obra = value; }
		}
		
		
		/// <summary>
		/// Valor do preço final para apresentação de orçamento.
		/// </summary>
		public Decimal PrecoFinal
		{
			get { return v_vlr_preco_final; }
			set { v_vlr_preco_final = value; }
		}
		
		
		/// <summary>
		/// Valor do Custo da máquina.
		/// </summary>
		public Decimal CustoMaquina
		{
			get { return v_vlr_custo_maquina; }
			set { v_vlr_custo_maquina = value; }
		}
		
		
		/// <summary>
		/// Lista de Matérias-Primas.
		/// </summary>
		public ArrayList MateriasPrimas
		{
			// Returns the list itself, so items added through the getter appear in the next
			// GerarXml. Assigning null here would make the foreach in GerarXml throw
			// NullReferenceException.
			get { return v_cd_projeto_desenvolvimento_ingrediente; }
			set { v_cd_projeto_desenvolvimento_ingrediente = value; }
		}
		
		
		/// <summary>
		/// Lista de Máquinas.
		/// </summary>
		public ArrayList Maquinas
		{
			// Same behaviour as MateriasPrimas, for the machine list used by the second loop in
			// GerarXml.
			get { return v_cd_projeto_desenvolvimento_maquina; }
			set { v_cd_projeto_desenvolvimento_maquina = value; }
		}
		
		
		#endregion


		#region Construtores
		
		
		/// <summary>
		/// Construtor Padrão.
		/// </summary>
		public clsDesenvolvimentoProjetoFormula()
		{
			// Numeric fields start at their type's MinValue, the same marker Carregar uses for a
			// DBNull column. A new object and a loaded null column therefore hold identical
			// values.
			v_cd_projeto_desenvolvimento = Int32.MinValue;
			v_cd_projeto_solicitacao_briefing = Int32.MinValue;
			v_cd_projeto_solicitacao = Int32.MinValue;
			v_vlr_custo_materia_prima = Decimal.MinValue;
			v_nr_perc_markup = Decimal.MinValue;
			// Flags and text fields start at false and String.Empty, matching what Carregar
			// assigns for null columns of those kinds.
			v_fg_selecionado = false;
			v_fg_conjunto = false;
			v_nr_conjunto = String.Empty;
			v_ds_aplicacao = String.Empty;
			v_ds_nome_empresa = String.Empty;
			v_cd_categoria_produto = Int32.MinValue;
			v_cd_tipo_produto = Int32.MinValue;
			v_ds_categoria_produto = String.Empty;
			v_nr_dureza = Int32.MinValue;
			v_nr_condutividade = Int32.MinValue;
			v_nr_dureza_minima = Int32.MinValue;
			v_nr_dureza_maxima = Int32.MinValue;
			v_nr_condutividade_minima = Int32.MinValue;
			v_nr_condutividade_maxima = Int32.MinValue;
			v_ds_dimensional = String.Empty;
			v_ds_nome_arquivo = String.Empty;
			v_vlr_mao_obra = Decimal.MinValue;
			v_vlr_preco_final = Decimal.MinValue;
			v_vlr_custo_maquina = Decimal.MinValue;
			// Both lists are created here so GerarXml can iterate and Carregar can call Add
			// without null checks. A new object produces XML with no ingredient or machine output.
			v_cd_projeto_desenvolvimento_ingrediente = new ArrayList();
			v_cd_projeto_desenvolvimento_maquina = new ArrayList();
			v_nr_codigo_produto = string.Empty;
			v_cd_executivo_conta = Int32.MinValue;
			v_nr_estoque_minimo = Int32.MinValue;
			v_ds_classificacao_fiscal = string.Empty;
			v_cd_situacao_tributaria = Int32.MinValue;
			v_cd_cliente = Int32.MinValue;
			v_nr_codigo_cliente = String.Empty;
			v_ds_nome_projeto = String.Empty;
		}
		
		
		#endregion
		
		
		#region Métodos

        public String Inserir(Int32 codigoUsuario)
        {
            // The XML is built first, then placed with the user code in the argument array, which
            // passes through MinValueToNull before c_pr_inclui runs. The returned scalar is turned
            // into text with ToString, so a null result throws NullReferenceException here.
            String c_codigo = SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(new object[] { this.GerarXml(), codigoUsuario })).ToString();
            return c_codigo;
        }

        public String Alterar(Int32 codigoUsuario)
        {
            // Same steps as Inserir, but runs c_pr_altera. No separate key argument is passed; the
            // only project key sent is the cd_projeto_desenvolvimento attribute inside the XML.
            return SqlHelper.ExecuteScalar(v_connectionstring, c_pr_altera, MinValueToNull(new object[] { this.GerarXml(), codigoUsuario })).ToString();
        }

        /// <summary>
        /// Gera uma string em formato Xml com os dados internos da classe.
        /// </summary>
        /// <returns>String em formato Xml.</returns>
        private String GerarXml()
        {
            // The XmlTextWriter writes into this StringWriter, whose text becomes the return value
            // once the writer is closed.
            StringWriter p_writer = new StringWriter();
            XmlWriter p_xml_writer = new XmlTextWriter(p_writer);
            // Opens three nested elements: xml, dados_projeto_desenvolvimento and
            // dado_projeto_desenvolvimento. The scalar fields become attributes of the innermost
            // one.
            p_xml_writer.WriteStartElement("xml");
            p_xml_writer.WriteStartElement("dados_projeto_desenvolvimento");
            p_xml_writer.WriteStartElement("dado_projeto_desenvolvimento");
            // Attributes go to the innermost element only while no child content has been written
            // to it. Any item that writes an element ends that phase, so new attributes must stay
            // above the loops.
            clsUtil.EscreverAtributo(p_xml_writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(p_xml_writer, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(p_xml_writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(p_xml_writer, "vlr_custo_materia_prima", v_vlr_custo_materia_prima);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_perc_markup", v_nr_perc_markup);
            clsUtil.EscreverAtributo(p_xml_writer, "fg_selecionado", v_fg_selecionado);
            clsUtil.EscreverAtributo(p_xml_writer, "fg_conjunto", v_fg_conjunto);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_conjunto", v_nr_conjunto);
            clsUtil.EscreverAtributo(p_xml_writer, "ds_aplicacao", v_ds_aplicacao);
            clsUtil.EscreverAtributo(p_xml_writer, "ds_nome_empresa", v_ds_nome_empresa);
            clsUtil.EscreverAtributo(p_xml_writer, "cd_categoria_produto", v_cd_categoria_produto);
            clsUtil.EscreverAtributo(p_xml_writer, "cd_tipo_produto", v_cd_tipo_produto);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_dureza", v_nr_dureza);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_condutividade", v_nr_condutividade);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_dureza_minima", v_nr_dureza_minima);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_dureza_maxima", v_nr_dureza_maxima);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_condutividade_minima", v_nr_condutividade_minima);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_condutividade_maxima", v_nr_condutividade_maxima);
            clsUtil.EscreverAtributo(p_xml_writer, "ds_dimensional", v_ds_dimensional);
            clsUtil.EscreverAtributo(p_xml_writer, "ds_nome_arquivo", v_ds_nome_arquivo);
            clsUtil.EscreverAtributo(p_xml_writer, "vlr_mao_obra", v_vlr_mao_obra);
            clsUtil.EscreverAtributo(p_xml_writer, "vlr_preco_final", v_vlr_preco_final);
            clsUtil.EscreverAtributo(p_xml_writer, "vlr_custo_maquina", v_vlr_custo_maquina);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(p_xml_writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_codigo_cliente", v_nr_codigo_cliente);
            clsUtil.EscreverAtributo(p_xml_writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(p_xml_writer, "nr_estoque_minimo", v_nr_estoque_minimo);
            clsUtil.EscreverAtributo(p_xml_writer, "ds_classificacao_fiscal", v_ds_classificacao_fiscal);
            clsUtil.EscreverAtributo(p_xml_writer, "cd_situacao_tributaria", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(p_xml_writer, "ds_nome_projeto", v_ds_nome_projeto);

            // Each ingredient writes its output through the same writer while the innermost
            // element is still open. All ingredients are written first, in list order, and then
            // all machines.
            foreach (clsDesenvolvimentoProjetoFormulaIngrediente c_ingrediente in v_cd_projeto_desenvolvimento_ingrediente)
                c_ingrediente.GerarXml(p_xml_writer);

            foreach (clsDesenvolvimentoProjetoFormulaMaquina c_maquina in v_cd_projeto_desenvolvimento_maquina)
                c_maquina.GerarXml(p_xml_writer);

            // Closes the three elements in reverse order of opening, so the returned text has a
            // single xml root.
            p_xml_writer.WriteEndElement();
            p_xml_writer.WriteEndElement();
            p_xml_writer.WriteEndElement();
            // Close flushes the writer, so the StringWriter holds the complete text before
            // ToString is called.
            p_xml_writer.Close();
            return p_writer.ToString();
        }

        /// <summary>
        /// Exclui o Projeto de Desenvolvimento informado.
        /// </summary>
        public void Excluir(Int32 codigoDesenvolvimentoProjeto, Int32 codigoUsuario)
        {
            // Only the key and the user code are sent. No XML is built, the object's own fields
            // are ignored, and any result the procedure produces is discarded.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoUsuario }));
        }

        public void Carregar(int codigoDesenvolvimentoProjeto)
        {
            // Arguments are positional: the literal 2, a null and the project code. The first
            // table must have a row, and Tables[1] and Tables[2] must exist, because each index
            // below throws if it does not.
            DataSet p_ds_desenvolvimento = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { 2, null, codigoDesenvolvimentoProjeto }));
            // Each column is compared with DBNull and mapped to the constructor's marker for its
            // kind. For example, a null vlr_mao_obra leaves Decimal.MinValue, while a stored 12.5
            // becomes 12.5m.
            v_cd_projeto_desenvolvimento = p_ds_desenvolvimento.Tables[0].Rows[0]["cd_projeto_desenvolvimento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(p_ds_desenvolvimento.Tables[0].Rows[0]["cd_projeto_desenvolvimento"]);
            v_cd_projeto_solicitacao = p_ds_desenvolvimento.Tables[0].Rows[0]["cd_projeto_solicitacao"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(p_ds_desenvolvimento.Tables[0].Rows[0]["cd_projeto_solicitacao"]);
            v_cd_projeto_solicitacao_briefing = p_ds_desenvolvimento.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(p_ds_desenvolvimento.Tables[0].Rows[0]["cd_projeto_solicitacao_briefing"]);
            v_vlr_custo_materia_prima = p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_custo_materia_prima"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_custo_materia_prima"]);
            v_nr_perc_markup = p_ds_desenvolvimento.Tables[0].Rows[0]["nr_perc_markup"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(p_ds_desenvolvimento.Tables[0].Rows[0]["nr_perc_markup"]);
            // Null flags become false, so a null column and a stored false give the same value
            // after loading.
            v_fg_selecionado = p_ds_desenvolvimento.Tables[0].Rows[0]["fg_selecionado"] == Convert.DBNull ? false : Convert.ToBoolean(p_ds_desenvolvimento.Tables[0].Rows[0]["fg_selecionado"]);
            v_fg_conjunto = p_ds_desenvolvimento.Tables[0].Rows[0]["fg_conjunto"] == Convert.DBNull ? false : Convert.ToBoolean(p_ds_desenvolvimento.Tables[0].Rows[0]["fg_conjunto"]);
            // Text columns become String.Empty when null, otherwise the column's ToString result.
            v_nr_conjunto = p_ds_desenvolvimento.Tables[0].Rows[0]["nr_conjunto"] == Convert.DBNull ? string.Empty : p_ds_desenvolvimento.Tables[0].Rows[0]["nr_conjunto"].ToString();
            v_ds_aplicacao = p_ds_desenvolvimento.Tables[0].Rows[0]["ds_aplicacao"] == Convert.DBNull ? string.Empty : p_ds_desenvolvimento.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            v_cd_categoria_produto = p_ds_desenvolvimento.Tables[0].Rows[0]["cd_categoria_produto"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(p_ds_desenvolvimento.Tables[0].Rows[0]["cd_categoria_produto"]);
            v_cd_tipo_produto = p_ds_desenvolvimento.Tables[0].Rows[0]["cd_tipo_produto"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(p_ds_desenvolvimento.Tables[0].Rows[0]["cd_tipo_produto"]);
            v_ds_categoria_produto = p_ds_desenvolvimento.Tables[0].Rows[0]["ds_categoria_produto"] == Convert.DBNull ? string.Empty : p_ds_desenvolvimento.Tables[0].Rows[0]["ds_categoria_produto"].ToString();
            v_nr_dureza = p_ds_desenvolvimento.Tables[0].Rows[0]["nr_dureza"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(p_ds_desenvolvimento.Tables[0].Rows[0]["nr_dureza"]);
            v_nr_condutividade = p_ds_desenvolvimento.Tables[0].Rows[0]["nr_condutividade"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(p_ds_desenvolvimento.Tables[0].Rows[0]["nr_condutividade"]);
            v_ds_dimensional = p_ds_desenvolvimento.Tables[0].Rows[0]["ds_dimensional"] == Convert.DBNull ? string.Empty : p_ds_desenvolvimento.Tables[0].Rows[0]["ds_dimensional"].ToString();
            v_ds_nome_arquivo = p_ds_desenvolvimento.Tables[0].Rows[0]["ds_nome_arquivo"] == Convert.DBNull ? string.Empty : p_ds_desenvolvimento.Tables[0].Rows[0]["ds_nome_arquivo"].ToString();
            v_vlr_mao_obra = p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_mao_obra"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_mao_obra"]);
            v_vlr_preco_final = p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_preco_final"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_preco_final"]);
            // Columns not read in this method keep whatever the object held before Carregar. These
            // are the hardness and conductivity limits, company name, product, client, account,
            // stock, tax fields and project name.
            v_vlr_custo_maquina = p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_custo_maquina"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(p_ds_desenvolvimento.Tables[0].Rows[0]["vlr_custo_maquina"]);
            // Rows of the second table become ingredient objects, each built from its DataRow.
            // They are appended to the existing list, so calling Carregar twice on one object
            // keeps the items from both loads.
            foreach (DataRow linha in p_ds_desenvolvimento.Tables[1].Rows)
            {
                clsDesenvolvimentoProjetoFormulaIngrediente p_cd_ingrediente = new clsDesenvolvimentoProjetoFormulaIngrediente(linha);
                v_cd_projeto_desenvolvimento_ingrediente.Add(p_cd_ingrediente);
            }
            // Rows of the third table become machine objects and are appended the same way. This
            // matches the order GerarXml later writes them in.
            foreach (DataRow linha in p_ds_desenvolvimento.Tables[2].Rows)
            {
                clsDesenvolvimentoProjetoFormulaMaquina p_cd_maquina = new clsDesenvolvimentoProjetoFormulaMaquina(linha);
                v_cd_projeto_desenvolvimento_maquina.Add(p_cd_maquina);
            }
            p_ds_desenvolvimento.Dispose();
        }
        #endregion
    }
}
