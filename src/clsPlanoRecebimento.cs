/*
 * Holds one receivable plan and its list of interest and penalty entries, and moves it between
 * memory and stored procedures called through SqlHelper. Inserir, InserirRetorno and Alterar all
 * serialize the object with GerarXml and send that single XML string, with the user code, through
 * MinValueToNull. Excluir, Carregar(int) and both Pesquisar overloads pass plain values instead.
 * Carregar(DataSet) fills the fields from the first table and the entries from the second. The
 * procedure names and the entry dictionary are set up in the constructor, and every other method
 * relies on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Marked serializable so instances can go through runtime serialization; the entry dictionary
    /// is part of the serialized state.
    /// </summary>
    [Serializable]
    public class clsPlanoRecebimento : clsBase, IclsPlanoRecebimento
    {

        /*Atributos*/
        protected int v_cd_plano_recebimento;
        protected string v_nr_codigo_plano_recebimento;
        protected string v_ds_plano_recebimento;
        protected int v_cd_abrangencia;
        protected string v_ds_abrangencia;
        protected int v_cd_tipo_documento;
        protected string v_ds_tipo_documento;
        protected int v_cd_condicao_faturamento;
        protected string v_ds_condicao_faturamento;
        /// <summary>
        /// The misspelling "minino" is repeated in the column name in Carregar and the attribute
        /// name in GerarXml, so those string literals must stay as they are even if this field is
        /// renamed.
        /// </summary>
        protected decimal v_vlr_minino_recebimento;
        protected int v_nr_quantidade_dia_validade_boleto;
        protected bool v_fg_plano_liberado_cliente_inadimplente;
        protected bool v_fg_ativo;
        protected decimal v_vlr_maximo_recebimento;
        /// <summary>
        /// Unlike the other codes, this field is not set in the constructor, so a new object holds
        /// 0 here rather than int.MinValue, and GerarXml writes that 0 unless ContaContabil is
        /// assigned.
        /// </summary>
        protected int v_cd_conta_contabil;
        protected decimal v_nr_qtde_maximo_recebimento;
        protected decimal v_nr_qtde_minimo_recebimento;
        protected decimal v_vlr_desconto_avista;
                
        /// <summary>
        /// Keys are positions starting at 1, assigned by Carregar(DataSet) in the order the rows
        /// arrive.
        /// </summary>
        protected Dictionary<int, clsPlanoRecebimentoJuroMulta> v_plano_recebimento_juro_multa;

        /*Chaves*/
        //auxiliares
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_exclui;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;

        /*Construtor*/
        public clsPlanoRecebimento()
        {
            //Atribuir nomes das procedures
            c_pr_inclui = "";
            c_pr_altera = "";
            c_pr_exclui = "";
            c_pr_seleciona = "";
            c_pr_seleciona_paginada = "";

            //Inicializar atributos
            v_cd_plano_recebimento = int.MinValue;
            v_nr_codigo_plano_recebimento = string.Empty;
            v_ds_plano_recebimento = string.Empty;
            v_cd_abrangencia = int.MinValue;
            v_ds_abrangencia = string.Empty;
            v_cd_tipo_documento = int.MinValue;
            v_ds_tipo_documento = string.Empty;
            v_cd_condicao_faturamento = int.MinValue;
            v_ds_condicao_faturamento = string.Empty;
            v_vlr_minino_recebimento = decimal.MinValue;
            v_nr_quantidade_dia_validade_boleto = int.MinValue;
            v_fg_plano_liberado_cliente_inadimplente = false;
            // A new plan starts active, while the defaulter flag starts false.
            v_fg_ativo = true;
            v_vlr_maximo_recebimento = decimal.MinValue;
            v_nr_qtde_maximo_recebimento= decimal.MinValue;
            v_nr_qtde_minimo_recebimento = decimal.MinValue;
            v_vlr_desconto_avista = decimal.MinValue;

            // Created empty so that Carregar can call Add and GerarXml can enumerate without a
            // null check; a new plan therefore serializes an empty juromultas element.
            v_plano_recebimento_juro_multa = new Dictionary<int, clsPlanoRecebimentoJuroMulta>();

            //Nomes_procedure
            c_pr_inclui = "pr_plano_recebimento_inclui";
            c_pr_altera = "pr_plano_recebimento_altera";
            c_pr_exclui = "pr_plano_recebimento_exclui";
            c_pr_seleciona = "pr_plano_recebimento_seleciona";
            c_pr_seleciona_paginada = "pr_plano_recebimento_seleciona_paginada";
        }

        /*Propriedades*/
        public int CodigoPlanoRecebimento
        {
            get { return v_cd_plano_recebimento; }
            set { v_cd_plano_recebimento = value; }
        }

        public string NumeroCodigoPlanoRecebimento
        {
            get { return v_nr_codigo_plano_recebimento; }
            set { v_nr_codigo_plano_recebimento = value; }
        }

        public string DescricaoPlanoRecebimento
        {
            get { return v_ds_plano_recebimento; }
            set { v_ds_plano_recebimento = value; }
        }

        public int CodigoAbrangencia
        {
            get { return v_cd_abrangencia; }
            set { v_cd_abrangencia = value; }
        }

        public string DescricaoAbrangencia
        {
            get { return v_ds_abrangencia; }
            set { v_ds_abrangencia = value; }
        }

        public int CodigoTipoDocumento
        {
            get { return v_cd_tipo_documento; }
            set { v_cd_tipo_documento = value; }
        }

        /// <summary>
        /// Has no setter and is not written by GerarXml; its value comes only from
        /// Carregar(DataSet).
        /// </summary>
        public string DescricaoTipoDocumento
        {
            get { return v_ds_tipo_documento; }
        }

        public int CodigoCondicaoFaturamento
        {
            get { return v_cd_condicao_faturamento; }
            set { v_cd_condicao_faturamento = value; }
        }

        /// <summary>
        /// Read-only like DescricaoTipoDocumento, filled only by Carregar(DataSet) and never sent
        /// back to the database.
        /// </summary>
        public string DescricaoCondicaoFaturamento
        {
            get { return v_ds_condicao_faturamento; }
        }

        public decimal ValorMinimoRecebimento
        {
            get { return v_vlr_minino_recebimento; }
            set { v_vlr_minino_recebimento = value; }
        }

        public int QuantidadeDiasValidadeBoleto
        {
            get { return v_nr_quantidade_dia_validade_boleto; }
            set { v_nr_quantidade_dia_validade_boleto = value; }
        }

        public bool PlanoLiberadoClienteInadimplente
        {
            get { return v_fg_plano_liberado_cliente_inadimplente; }
            set { v_fg_plano_liberado_cliente_inadimplente = value; }
        }

        public bool Ativo
        {
            get { return v_fg_ativo; }
            set { v_fg_ativo = value; }
        }

        public decimal ValorMaximoRecebimento
        {
            get { return v_vlr_maximo_recebimento; }
            set { v_vlr_maximo_recebimento = value; }
        }

        /// <summary>
        /// Assigning null here makes the foreach in GerarXml throw a NullReferenceException on the
        /// next save, so replacement dictionaries must not be null.
        /// </summary>
        public Dictionary<int, clsPlanoRecebimentoJuroMulta> PlanoRecebimentoJuroMulta
        {
            get { return v_plano_recebimento_juro_multa; }
            set { v_plano_recebimento_juro_multa = value; }
        }

        public decimal QuantidadeMaximo
        {
            get { return v_nr_qtde_maximo_recebimento; }
            set { v_nr_qtde_maximo_recebimento = value; }
        }

        public decimal QuantidadeMinino
        {
            get { return v_nr_qtde_minimo_recebimento; }
            set { v_nr_qtde_minimo_recebimento = value; }
        }

        public decimal DescontoAVista
        {
            get { return v_vlr_desconto_avista; }
            set { v_vlr_desconto_avista = value; }
        }

        public int ContaContabil
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }

        /*Métodos*/
        //Inserir Objeto sem retorno
        public virtual void Inserir(int codigoUsuario)
        {
            // The XML is built at call time, so any property changes made before this call are
            // included in what is sent.
            string v_xml = GerarXml();
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(v_xml, codigoUsuario));
        }

        //Inserir Objeto com retorno do código criado
        public virtual int InserirRetorno(int codigoUsuario)
        {
            string v_xml = GerarXml();
            // Reads cd_plano_recebimento from the first row of the first table returned by the
            // insert procedure. If no table or row comes back, the indexing throws; if that column
            // is DBNull, Convert.ToInt32 throws InvalidCastException. The returned code is not
            // stored back into v_cd_plano_recebimento.
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(v_xml, codigoUsuario)).Tables[0].Rows[0]["cd_plano_recebimento"]);
        }

        //Alterar Objeto
        public void Alterar(int codigoUsuario)
        {
            // Uses the same full XML as insert, so the record to change is identified by the
            // cd_plano_recebimento attribute in the XML.
            string v_xml = GerarXml();
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(v_xml, codigoUsuario));
        }

        //Excluir Objeto
        public void Excluir(int codigoPlanoRecebimento, int codigoUsuarioAlteracao)
        {
            // Deletes by the codigoPlanoRecebimento argument, not by this object's field, so the
            // instance need not be loaded first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoPlanoRecebimento, codigoUsuarioAlteracao));
        }

        /// <summary>
        /// Requires table 0 to have at least one row and table 1 to exist, even if it is empty;
        /// otherwise the indexing throws. Only the first row of table 0 is read.
        /// </summary>
        public void Carregar(DataSet ds)
        {
            v_cd_plano_recebimento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_plano_recebimento");
            v_nr_codigo_plano_recebimento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_plano_recebimento");
            v_ds_plano_recebimento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_plano_recebimento");
            v_cd_abrangencia = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_abrangencia");
            v_ds_abrangencia = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_abrangencia");
            v_cd_tipo_documento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_documento");
            v_ds_tipo_documento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_documento");
            v_cd_condicao_faturamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_condicao_faturamento");
            v_ds_condicao_faturamento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_condicao_faturamento");
            v_vlr_minino_recebimento = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_minino_recebimento");
            v_nr_quantidade_dia_validade_boleto = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_dia_validade_boleto");
            v_fg_plano_liberado_cliente_inadimplente = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_plano_liberado_cliente_inadimplente");
            v_fg_ativo = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_ativo");
            v_vlr_maximo_recebimento = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_maximo_recebimento");
            v_cd_conta_contabil = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_conta_contabil");
            v_nr_qtde_maximo_recebimento = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_qtde_maximo_recebimento");
            v_nr_qtde_minimo_recebimento = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_qtde_minimo_recebimento");
            v_vlr_desconto_avista = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_desconto_avista");

            // Entries are added to whatever is already in the dictionary. For example, three rows
            // in table 1 get keys 1, 2 and 3. A second call on the same instance tries to add key
            // 1 again, and Dictionary.Add throws ArgumentException.
            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                clsPlanoRecebimentoJuroMulta v_juroMulta = new clsPlanoRecebimentoJuroMulta();
                v_juroMulta.Carregar(ds.Tables[1].Rows[i]);
                v_plano_recebimento_juro_multa.Add(i + 1, v_juroMulta);
            }
        }

        //Carregar registro com base na chave primária
        public void Carregar(int codigoAbrangencia)
        {
            // The single argument is the only parameter given to the selection procedure, and its
            // result is handed to Carregar(DataSet), so that procedure must return the two-table
            // shape described there.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoAbrangencia));
            Carregar(ds);
        }

        //Listar Registros
        public DataSet Pesquisar(string codigoPlanoRecebimento, string descricaoPlanoRecebimento, int codigoAbrangencia, int codigoTipoDocumento,bool ativo, int PAGE, int PAGECOUNT, string SORTEXPRESSION)
        {
            //Chamar método que executa o procedimento com passagem de parâmetros
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoPlanoRecebimento, descricaoPlanoRecebimento, codigoAbrangencia, codigoTipoDocumento, ativo, PAGE, PAGECOUNT, SORTEXPRESSION));
        }

        /// <summary>
        /// Calls the same procedure as Carregar(int) but passes int.MinValue as the key and returns
        /// the raw DataSet without loading any fields.
        /// </summary>
        public DataSet Pesquisar()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(int.MinValue));
        }

        //Métodos auxiliares
        #region Métodos auxiliares
        //Gerar Xml do registro para passar para a procedure
        public virtual string GerarXml()
        {
            // The XML is built in memory; WriteStartDocument is never called, so the string has no
            // XML declaration and starts directly with the root element.
            StringWriter v_stringWriter = new StringWriter();

            XmlWriter writer = new XmlTextWriter(v_stringWriter);

            // The element nesting is xml, then dados_plano_recebimento, then the record element
            // written by the protected overload, which holds the juromultas element.
            writer.WriteStartElement("xml"); // xml base

            writer.WriteStartElement("dados_plano_recebimento");
            GerarXml(writer);
            writer.WriteEndElement();

            writer.WriteEndElement(); // xml
            // Close closes any open elements and flushes the writer into the StringWriter; reading
            // the string before this could return incomplete text. The StringWriter can still be
            // read after the writer has closed it.
            writer.Close();

            return v_stringWriter.ToString();
        }


        //E necessaria essa sobrecarga para quando o classe q herda outra classe existe
        protected virtual void GerarXml(XmlWriter writer)
        {
            // Writes the record element at the writer's current position without closing the outer
            // elements, so a subclass can override it and add its own content inside the same
            // document produced by the public GerarXml.
            writer.WriteStartElement("dado_plano_recebimento");
            clsUtil.EscreverAtributo(writer, "cd_plano_recebimento", v_cd_plano_recebimento);
            clsUtil.EscreverAtributo(writer, "nr_codigo_plano_recebimento", v_nr_codigo_plano_recebimento);
            clsUtil.EscreverAtributo(writer, "ds_plano_recebimento", v_ds_plano_recebimento);
            clsUtil.EscreverAtributo(writer, "cd_abrangencia", v_cd_abrangencia);
            // Only codes are serialized here; ds_abrangencia, ds_tipo_documento and
            // ds_condicao_faturamento are never written.
            clsUtil.EscreverAtributo(writer, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(writer, "vlr_minino_recebimento", v_vlr_minino_recebimento);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_dia_validade_boleto", v_nr_quantidade_dia_validade_boleto);
            clsUtil.EscreverAtributo(writer, "fg_plano_liberado_cliente_inadimplente", v_fg_plano_liberado_cliente_inadimplente);
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "vlr_maximo_recebimento", v_vlr_maximo_recebimento);
            clsUtil.EscreverAtributo(writer, "cd_conta_contabil", v_cd_conta_contabil);
            clsUtil.EscreverAtributo(writer, "nr_qtde_maximo_recebimento", v_nr_qtde_maximo_recebimento);
            clsUtil.EscreverAtributo(writer, "nr_qtde_minimo_recebimento", v_nr_qtde_minimo_recebimento);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_avista", v_vlr_desconto_avista);

            // An XmlWriter can only write attributes while the start tag is still open, so any new
            // attribute field must be written above this line and not after the child element
            // starts.
            writer.WriteStartElement("juromultas");
            foreach (var item in v_plano_recebimento_juro_multa)
            {
                // Each entry writes its own XML into the same writer, in the dictionary's
                // enumeration order rather than sorted by key.
                item.Value.GerarXml(writer);
            }
            writer.WriteEndElement();

            // Closes only the record element; the public GerarXml closes the two outer elements.
            writer.WriteEndElement();
        }

        #endregion

    }
}
