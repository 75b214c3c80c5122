/*
 * Moves one fiscal operation record, together with its per-tax exception lists, between SQL Server
 * stored procedures and an in-memory object. Carregar queries by ID and copies the first row of
 * the result into the fields. When the result has extra tables, it also rebuilds the ICMS, IPI,
 * PIS, COFINS, product and product PIS/COFINS lists from tables 1 to 6. Inserir and Alterar go the
 * other way: GerarXml writes the fields and every list into one XML document, which is sent as a
 * single parameter together with the user code. Unset integers are held as int.MinValue, and the
 * values of each database call pass through clsBase.MinValueToNull before execution.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using System.Xml.XPath;
using lormero.AcessoDados;
using System.Collections;

namespace lormero.Negocio
{
    /// <summary>
    /// Holds the state of one fiscal operation. Connection string and user code come from the
    /// inherited clsBase members v_connectionstring and CodigoUsuario.
    /// </summary>
    public class clsOperacaoFiscal : clsBase, Interfaces.IclsOperacaoFiscal
    {
        /// <summary>
        /// Each database operation maps to exactly one stored procedure. Inserir and Alterar send
        /// the whole record as XML, while Excluir and the two Pesquisar overloads send scalar
        /// values.
        /// </summary>
        const string c_pr_inclui = "pr_operacao_fiscal_inclui";
        const string c_pr_altera = "pr_operacao_fiscal_altera";
        const string c_pr_exclui = "pr_operacao_fiscal_exclui";
        const string c_pr_seleciona = "pr_operacao_fiscal_seleciona";
        const string c_pr_seleciona_paginada = "pr_operacao_fiscal_seleciona_paginada";

        /// <summary>
        /// int.MinValue marks the operation as not yet loaded or created. Excluir and Pesquisar
        /// send this value as it stands, so a fresh instance queries or deletes with the sentinel
        /// ID.
        /// </summary>
        private int v_cd_operacao_fiscal = int.MinValue;
        private string v_ds_codigo_operacao_fiscal = string.Empty;
        private string v_nr_codigo_rt_class_trib = string.Empty;
        private string v_ds_operacao_fiscal = string.Empty;
        /// <summary>
        /// No initializer here; the constructor sets this to int.MinValue, and Carregar overwrites
        /// it through CarregaDataRowInt.
        /// </summary>
        private int v_nr_codigo_enquadramento;
        /// <summary>
        /// The fg_ string flags are copied from the database as text. When a column is DBNull,
        /// Carregar stores "N", except fg_nota, which becomes "S".
        /// </summary>
        private string v_fg_icms;
        private string v_fg_estoque;
        private string v_fg_comissao;
        private string v_fg_nota;
        private string v_fg_conta_receber;
        private string v_fg_conta_pagar;
        private string v_fg_substituicao_tributaria;
        private string v_fg_venda_consumo;
        private string v_ds_mensagem_nota_fiscal ;
        /// <summary>
        /// Boolean flags become false when the column is DBNull or converts to false; only a
        /// non-null true value sets them.
        /// </summary>
        private bool v_fg_conta_receber_servico;
        private bool v_fg_conta_receber_mercadoria;
        private int v_cd_situacao_tributaria;
        private string v_nr_situacao_tributaria;
        private int v_cd_situacao_tributaria_ipi_entrada;
        private int v_cd_situacao_tributaria_ipi_saida;
        /// <summary>
        /// PIS and COFINS codes are strings. The constructor defaults them to "01", but Carregar
        /// replaces a DBNull column with an empty string rather than "01".
        /// </summary>
        private string v_cd_situacao_tributaria_pis;
        private string v_cd_situacao_tributaria_cofins;
        private int v_ind_calculo_custo_medio;
        private bool v_fg_gera_estoque_terceiros;
        private int v_ind_aliquota_simples_nacional;
        private string v_cod_cbenef;

        /// <summary>
        /// Exception lists hold the typed exception objects built in Carregar and iterated in
        /// GerarXml. The constructor replaces these nulls with empty lists.
        /// </summary>
        private ArrayList v_operacao_fiscal_excessao_icms = null;
        private ArrayList v_operacao_fiscal_excessao_ipi = null;
        private ArrayList v_operacao_fiscal_excessao_pis = null;
        private ArrayList v_operacao_fiscal_excessao_cofins = null;
        private ArrayList v_operacao_fiscal_excecao_produto = null;
        /// <summary>
        /// Non-contributor situation fields are loaded only when the result carries their columns;
        /// otherwise they keep their prior value.
        /// </summary>
        private int v_cd_situacao_tributaria_nao_contribuinte;
        private string v_nr_situacao_tributaria_nao_contribuinte;
        
             /// <summary>
             /// Loaded from the nr_codigo_beneficiario column and written back under the same
             /// attribute name, even though the field name differs.
             /// </summary>
             private string v_nr_codigo_beneficiador;
        private string v_nr_credito_presumido_beneficiario_fiscal;
        private int v_cd_classificacao_tributaria_is;
        private int v_cd_classificacao_tributaria_ibs_cbs;
        private ArrayList v_operacao_fiscal_excecao_produto_pis_cofins;

        /// <summary>
        /// Read-only: only Carregar sets this value. GerarXml does not write it, so it never
        /// reaches Inserir or Alterar.
        /// </summary>
        public string SituacaoTributariaNaoContribuinte
        {
            get
            {
                return v_nr_situacao_tributaria_nao_contribuinte;
            }
        }

        public int CodigoSituacaoTributariaNaoContribuinte
        {
            get
            {
                return v_cd_situacao_tributaria_nao_contribuinte;
            }
            set
            {
                v_cd_situacao_tributaria_nao_contribuinte = value;
            }
        }


        /// <summary>
        /// The setter replaces the list wholesale. Assigning null makes the foreach in GerarXml
        /// throw when Inserir or Alterar runs.
        /// </summary>
        public ArrayList ExcecaoFiscalProduto
        {
            get
            {
                return v_operacao_fiscal_excecao_produto;
            }
            set
            {
                v_operacao_fiscal_excecao_produto = value;
            }
        }

        /// <summary>
        /// Items must be clsOperacaoFiscalExcessaoICMS. GerarXml casts each element in its foreach,
        /// so any other type throws InvalidCastException.
        /// </summary>
        public ArrayList ExcessaoFiscalICMS
        {
            get
            {
                return v_operacao_fiscal_excessao_icms;
            }
            set
            {
                v_operacao_fiscal_excessao_icms = value;
            }
        }

        public ArrayList ExcessaoFiscalIPI
        {
            get
            {
                return v_operacao_fiscal_excessao_ipi;
            }
            set
            {
                v_operacao_fiscal_excessao_ipi = value;
            }
        }

        public ArrayList ExcessaoFiscalPIS
        {
            get
            {
                return v_operacao_fiscal_excessao_pis;
            }
            set
            {
                v_operacao_fiscal_excessao_pis = value;
            }
        }

        public ArrayList ExcessaoFiscalCOFINS
        {
            get
            {
                return v_operacao_fiscal_excessao_cofins;
            }
            set
            {
                v_operacao_fiscal_excessao_cofins = value;
            }
        }

        /// <summary>
        /// Numeric situation code, int.MinValue when unset. CodigoSituacaoTributaria holds the
        /// separate textual number read from nr_situacao_tributaria.
        /// </summary>
        public int IDSituacaoTributaria
        {
            get
            {
                return v_cd_situacao_tributaria;
            }
            set
            {
                v_cd_situacao_tributaria = value;
            }
        }

        public string CodigoSituacaoTributaria
        {
            get
            {
                return v_nr_situacao_tributaria;
            }
            set
            {
                v_nr_situacao_tributaria = value;
            }
        }

        /// <summary>
        /// Exposes the fg_conta_receber text flag. Carregar yields "N" for DBNull, while a new
        /// instance holds an empty string.
        /// </summary>
        public string ContaRceber
        {
            get
            {
                return v_fg_conta_receber;
            }
            set
            {
                v_fg_conta_receber = value;
            }
        }

        public string SubstituicaoTributaria
        {
            get
            {
                return v_fg_substituicao_tributaria;
            }
            set
            {
                v_fg_substituicao_tributaria = value;
            }
        }

        public string VendaConsumo
        {
            get
            {
                return v_fg_venda_consumo;
            }
            set
            {
                v_fg_venda_consumo = value;
            }
        }

        public string ContaPagar
        {
            get
            {
                return v_fg_conta_pagar;
            }
            set
            {
                v_fg_conta_pagar = value;
            }
        }


        /// <summary>
        /// Setting ID before Carregar has no effect, because Carregar overwrites the field with its
        /// argument before querying.
        /// </summary>
        public int ID
        {
            get
            {
                return v_cd_operacao_fiscal;
            }
            set
            {
                v_cd_operacao_fiscal = value;
            }
        }

        public string Codigo
        {
            get
            {
                return v_ds_codigo_operacao_fiscal;
            }
            set
            {
                v_ds_codigo_operacao_fiscal = value;
            }
        }

        /// <summary>
        /// Persisted as nr_codigo_rt_class_trib in both Carregar and GerarXml; an empty string is
        /// the unset value.
        /// </summary>
        public string CodigoRt
        {
            get
            {
                return v_nr_codigo_rt_class_trib;
            }
            set
            {
                v_nr_codigo_rt_class_trib = value;
            }
        }

        public string Descricao
        {
            get
            {
                return v_ds_operacao_fiscal;
            }
            set
            {
                v_ds_operacao_fiscal = value;
            }
        }
        public string MovimentacaoICMS
        {
            get
            {
                return v_fg_icms;
            }
            set
            {
                v_fg_icms = value;
            }
        }
        public string MovimentacaoEstoque
        {
            get
            {
                return v_fg_estoque;
            }
            set
            {
                v_fg_estoque = value;
            }
        }
        public string MovimentacaoComissao
        {
            get
            {
                return v_fg_comissao;
            }
            set
            {
                v_fg_comissao = value;
            }
        }

        /// <summary>
        /// The only fg_ flag whose DBNull default in Carregar is "S" rather than "N".
        /// </summary>
        public string MovimentacaoNF
        {
            get
            {
                return v_fg_nota;
            }
            set
            {
                v_fg_nota = value;
            }
        }

        /// <summary>
        /// Empty string when unset; loaded from and written to ds_mensagem_nota_fiscal.
        /// </summary>
        public string MensagemNotaFiscal
        { 
            get { return v_ds_mensagem_nota_fiscal ; }
            set { v_ds_mensagem_nota_fiscal = value ; }
        }

        public bool ContabilizaRecebimentoServico
        {
            get
            {
                return v_fg_conta_receber_servico;
            }
            set
            {
                v_fg_conta_receber_servico = value;
            }
        }

        public bool ContabilizaRecebimentoMercadoria
        {
            get
            {
                return v_fg_conta_receber_mercadoria;
            }
            set
            {
                v_fg_conta_receber_mercadoria = value;
            }
        }

        public int CodigoSituacaoTributariaIpiEntrada
        {
            get { return v_cd_situacao_tributaria_ipi_entrada; }
            set { v_cd_situacao_tributaria_ipi_entrada = value; }
        }

        public int CodigoSituacaoTributariaIpiSaida
        {
            get { return v_cd_situacao_tributaria_ipi_saida; }
            set { v_cd_situacao_tributaria_ipi_saida = value; }
        }

        /// <summary>
        /// Typed as string, unlike the integer IPI codes, so the default "01" keeps its leading
        /// zero when sent.
        /// </summary>
        public string CodigoSituacaoTributariaPis
        {
            get { return v_cd_situacao_tributaria_pis; }
            set { v_cd_situacao_tributaria_pis = value; }
        }
        public string CodigoSituacaoTributariaCofins
        {
            get { return v_cd_situacao_tributaria_cofins; }
            set { v_cd_situacao_tributaria_cofins = value; }
        }

        /// <summary>
        /// int.MinValue means not set in both the constructor and Carregar.
        /// </summary>
        public int CalculoCustoMedio
        {
            get { return v_ind_calculo_custo_medio; }
            set { v_ind_calculo_custo_medio = value; }
        }

        public bool GeraEstoqueTerceiros
        {
            get { return v_fg_gera_estoque_terceiros; }
            set { v_fg_gera_estoque_terceiros = value; }
        }

        /// <summary>
        /// Loaded only when the query returns ind_aliquota_simples_nacional; otherwise it keeps its
        /// earlier value.
        /// </summary>
        public int AliquotaSimplesNacionalLeiTransparencia
        {
            get { return v_ind_aliquota_simples_nacional; }
            set { v_ind_aliquota_simples_nacional = value; }
        }

        public int CodigoEnquadramento
        {
            get { return v_nr_codigo_enquadramento; }
            set { v_nr_codigo_enquadramento = value; }
        }

   


        /// <summary>
        /// Backed by the column and attribute nr_codigo_beneficiario.
        /// </summary>
        public string CodigoBeneficiador
        {
            get
            {
                return v_nr_codigo_beneficiador;
            }
            set
            {
                v_nr_codigo_beneficiador = value;
            }
        }

        public string CodigoBeneficiadorCreditoPresumido
        {
            get
            {
                return v_nr_credito_presumido_beneficiario_fiscal;
            }
            set
            {
                v_nr_credito_presumido_beneficiario_fiscal = value;
            }
        }

        /// <summary>
        /// Backed by cd_classificacao_tributaria_is. Loaded only when that column is present,
        /// otherwise int.MinValue from the constructor.
        /// </summary>
        public int CodigoSituacaoTributariaIS
        {
            get
            {
                return v_cd_classificacao_tributaria_is;
            }
            set
            {
                v_cd_classificacao_tributaria_is = value;
            }
        }

        public int CodigoSituacaoTributariaIBSCBS
        {
            get
            {
                return v_cd_classificacao_tributaria_ibs_cbs;
            }
            set
            {
                v_cd_classificacao_tributaria_ibs_cbs = value;
            }
        }

        /// <summary>
        /// Items must be clsOperacaoFiscalExcecaoProdutoPisCofins. GerarXml serializes each one
        /// through that class's GeraXml method.
        /// </summary>
        public ArrayList ExcessaoFiscalProdutoPisCofins
        {
            get
            {
                return v_operacao_fiscal_excecao_produto_pis_cofins;
            }
            set
            {
                v_operacao_fiscal_excecao_produto_pis_cofins = value;
            }
        }

        /// <summary>
        /// Sets every field to its unset value, so a new instance can be filled through properties
        /// and passed to Inserir without null lists or null flag strings.
        /// </summary>
        public clsOperacaoFiscal()
        {
            // Empty lists let GerarXml write empty container elements instead of failing on null.
            v_operacao_fiscal_excessao_icms = new ArrayList();
            v_operacao_fiscal_excessao_ipi = new ArrayList();
            v_operacao_fiscal_excessao_pis = new ArrayList();
            v_operacao_fiscal_excessao_cofins = new ArrayList();
            v_operacao_fiscal_excecao_produto = new ArrayList();
            v_operacao_fiscal_excecao_produto_pis_cofins = new ArrayList();

            // Flags start as empty strings here, which differs from the "N"/"S" that Carregar
            // substitutes for DBNull.
            v_fg_icms = string.Empty;
            v_fg_estoque = string.Empty;
            v_fg_comissao = string.Empty;
            v_fg_nota = string.Empty;

            // Integer codes use int.MinValue as the unset marker that clsBase.MinValueToNull
            // receives with the parameters.
            v_cd_operacao_fiscal = int.MinValue;
            v_ds_codigo_operacao_fiscal = string.Empty;
            v_nr_codigo_rt_class_trib = string.Empty;
            v_ds_operacao_fiscal = string.Empty;
            v_fg_conta_receber = string.Empty;
            v_fg_conta_pagar = string.Empty;
            v_fg_substituicao_tributaria = string.Empty;
            v_fg_venda_consumo = string.Empty;
            v_ds_mensagem_nota_fiscal = string.Empty;
            v_fg_conta_receber_servico = false;
            v_fg_conta_receber_mercadoria = false;

            v_cd_situacao_tributaria = int.MinValue;
            v_nr_situacao_tributaria = string.Empty;

            v_cd_situacao_tributaria_ipi_entrada = int.MinValue;
            v_cd_situacao_tributaria_ipi_saida = int.MinValue;

            // PIS and COFINS start at "01", so an insert that never sets them sends "01" for both.
            v_cd_situacao_tributaria_pis = "01";
            v_cd_situacao_tributaria_cofins = "01";
            v_ind_calculo_custo_medio = int.MinValue;
            v_ind_aliquota_simples_nacional = int.MinValue;
            v_nr_codigo_enquadramento = int.MinValue;
            v_cd_situacao_tributaria_nao_contribuinte = int.MinValue;
            v_nr_situacao_tributaria_nao_contribuinte = string.Empty;
            v_nr_codigo_beneficiador = string.Empty;
            v_nr_credito_presumido_beneficiario_fiscal = string.Empty;
            v_cd_classificacao_tributaria_is = int.MinValue;
            v_cd_classificacao_tributaria_ibs_cbs = int.MinValue;
        }


        /// <summary>
        /// Builds the XML document from the current state and runs the insert procedure with the
        /// inherited user code. It returns nothing, so a generated ID is not read back into the
        /// instance.
        /// </summary>
        public void Inserir()
        {
            // The procedure takes two parameters: the record as XML and the including user's code.
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@xml_dados_operacao_fiscal", SqlDbType.NText);

            StringWriter sw = new StringWriter();
            // The XmlTextWriter writes into the StringWriter, so the XML text is collected in
            // memory and not in a file.
            XmlWriter writer = new XmlTextWriter(sw);

            // Builds the envelope <xml><dados_operacao_fiscal><dado_operacao_fiscal
            // .../></dados_operacao_fiscal></xml>. GerarXml fills the innermost element, and each
            // WriteEndElement closes one level in reverse order.
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_operacao_fiscal");

            writer.WriteStartElement("dado_operacao_fiscal");
            GerarXml(writer);
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndElement();
            // Closing flushes the writer; reading sw before this could give truncated XML.
            writer.Close();

            // NText carries the whole document as one Unicode text value.
            p[0].Value = sw.ToString();
            p[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            // Runs before execution so int.MinValue in the user code is handled like the sentinels
            // in the other calls.
            clsBase.MinValueToNull(p);

            // Runs without a transaction in this method. Any SQL error from the procedure
            // propagates to the caller.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, p);
        }

        public void Alterar()
        {
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@xml_dados_operacao_fiscal", SqlDbType.NText);

            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");
                writer.WriteStartElement("dados_operacao_fiscal");

                writer.WriteStartElement("dado_operacao_fiscal");
                    GerarXml(writer);
                writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            p[0].Value = sw.ToString();
            // Alterar and Excluir both pass the user under @cd_usuario_alteracao.
            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            clsBase.MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, p);
        }

        /// <summary>
        /// Deletes by ID only; none of the other fields or lists are sent.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@cd_operacao_fiscal", SqlDbType.Int);
            // For an instance never loaded or assigned an ID, this is int.MinValue.
            p[0].Value = v_cd_operacao_fiscal;
            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            
            // Converts the parameters before they reach the procedure, matching the handling in
            // Inserir and Alterar.
            clsBase.MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, p);

        }

        /// <summary>
        /// Queries by both the current ID and the current Codigo, so a Codigo left from an earlier
        /// load or assignment is also sent. The returned DataSet has the record in table 0 and,
        /// when present, the exception lists in tables 1 to 6.
        /// </summary>
        public DataSet Pesquisar()
        {
            // Values are passed by position, with no parameter names, so their order must follow
            // the procedure's parameter list.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(v_cd_operacao_fiscal, v_ds_codigo_operacao_fiscal));

        }

        /// <summary>
        /// Filters by the current Codigo and Descricao instead of ID. It returns one page of
        /// results as chosen by the procedure.
        /// </summary>
        public DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression)
        {
            // Page number comes before page size here, which is the reverse of this method's own
            // parameter order. Swapping them would pass the page size as the page number.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                clsBase.MinValueToNull(v_ds_codigo_operacao_fiscal, v_ds_operacao_fiscal, pageNumber, pageSize, strSortExpression));
        }

        /// <summary>
        /// Loads one operation by ID into this instance, replacing its scalar fields. The exception
        /// lists are replaced only when the result has more than one table. It throws if the query
        /// returns no row.
        /// </summary>
        public void Carregar(int codigoOperacaoFiscal)
        {
            // Must be set before Pesquisar, because Pesquisar reads the ID from this field.
            v_cd_operacao_fiscal = codigoOperacaoFiscal;
            // ds supplies the exception tables 1 to 6, and dt supplies the main row.
            DataSet ds = Pesquisar();

            DataTable dt = Pesquisar().Tables[0];
            
            DataRow dr = null;

            // Only the first row is used, so if several rows match, the rest are ignored.
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
            }
            else
            {
                // With zero rows, the ID field keeps the requested value but no other field
                // changes.
                throw (new Exception("Operação Fiscal não encontrada."));
            }
            // Reads the ID back from the row. A DBNull here turns it back into int.MinValue.
            v_cd_operacao_fiscal = (dr["cd_operacao_fiscal"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_operacao_fiscal"]));
            v_ds_codigo_operacao_fiscal = (dr["ds_codigo_operacao_fiscal"] == System.Convert.DBNull ? string.Empty : dr["ds_codigo_operacao_fiscal"].ToString());
            v_nr_codigo_rt_class_trib = (dr["nr_codigo_rt_class_trib"] == DBNull.Value ? string.Empty : dr["nr_codigo_rt_class_trib"].ToString());
         
            v_nr_codigo_rt_class_trib = (dr["nr_codigo_rt_class_trib"] == System.Convert.DBNull ? string.Empty : dr["nr_codigo_rt_class_trib"].ToString());
            v_ds_operacao_fiscal = (dr["ds_operacao_fiscal"] == System.Convert.DBNull ? string.Empty : dr["ds_operacao_fiscal"].ToString());
            // Example: fg_icms NULL gives "N", and fg_icms 'S' gives "S" unchanged, since the
            // value is copied as text.
            v_fg_icms = (dr["fg_icms"] == System.Convert.DBNull ? "N" : dr["fg_icms"].ToString());
            v_fg_estoque = (dr["fg_estoque"] == System.Convert.DBNull ? "N" : dr["fg_estoque"].ToString());
            v_fg_comissao = (dr["fg_comissao"] == System.Convert.DBNull ? "N" : dr["fg_comissao"].ToString());
            // A NULL fg_nota defaults to "S", unlike the other flags.
            v_fg_nota = (dr["fg_nota"] == System.Convert.DBNull ? "S" : dr["fg_nota"].ToString());
            v_fg_conta_receber = (dr["fg_conta_receber"] == System.Convert.DBNull ? "N" : dr["fg_conta_receber"].ToString());
            v_fg_conta_pagar = (dr["fg_conta_pagar"] == System.Convert.DBNull ? "N" : dr["fg_conta_pagar"].ToString());
            v_fg_substituicao_tributaria = (dr["fg_substituicao_tributaria"] == System.Convert.DBNull ? "N" : dr["fg_substituicao_tributaria"].ToString());
            v_fg_venda_consumo = (dr["fg_venda_consumo"] == System.Convert.DBNull ? "N" : dr["fg_venda_consumo"].ToString());
            v_ds_mensagem_nota_fiscal = (dr["ds_mensagem_nota_fiscal"] == System.Convert.DBNull ? string.Empty : dr["ds_mensagem_nota_fiscal"].ToString());
            // The && short-circuit skips Convert.ToBoolean on DBNull; without it, the conversion
            // would throw on NULL.
            v_fg_conta_receber_servico = (dr["fg_conta_receber_servico"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_conta_receber_servico"])) ? true : false;
            v_fg_conta_receber_mercadoria = (dr["fg_conta_receber_mercadoria"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_conta_receber_mercadoria"])) ? true : false;
            // DBNull becomes int.MinValue, keeping the same sentinel the constructor uses.
            v_cd_situacao_tributaria = (dr["cd_situacao_tributaria"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_situacao_tributaria"]));
            v_nr_situacao_tributaria = (dr["nr_situacao_tributaria"] == System.Convert.DBNull ? string.Empty : dr["nr_situacao_tributaria"].ToString());
            v_cd_situacao_tributaria_ipi_entrada = (dr["cd_situacao_tributaria_ipi_entrada"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_situacao_tributaria_ipi_entrada"]));
            v_cd_situacao_tributaria_ipi_saida = (dr["cd_situacao_tributaria_ipi_saida"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_situacao_tributaria_ipi_saida"]));
            // A NULL here gives an empty string, not the constructor's "01".
            v_cd_situacao_tributaria_pis = (dr["cd_situacao_tributaria_pis"] == System.Convert.DBNull ? string.Empty : dr["cd_situacao_tributaria_pis"].ToString());
            v_cd_situacao_tributaria_cofins = (dr["cd_situacao_tributaria_cofins"] == System.Convert.DBNull ? string.Empty : dr["cd_situacao_tributaria_cofins"].ToString());
            v_ind_calculo_custo_medio = (dr["ind_calculo_custo_medio"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["ind_calculo_custo_medio"]));
            // Columns.Contains guards columns the procedure may not return. Without it, indexing a
            // missing column throws ArgumentException, and when the column is absent the field
            // keeps its previous value.
            if (dr.Table.Columns.Contains("ind_aliquota_simples_nacional"))
            {
                v_ind_aliquota_simples_nacional = (dr["ind_aliquota_simples_nacional"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["ind_aliquota_simples_nacional"]));
            }
            v_fg_gera_estoque_terceiros = (dr["fg_gera_estoque_terceiros"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_gera_estoque_terceiros"])) ? true : false;
            // Read through the inherited helper CarregaDataRowInt without a Contains check, so
            // this column must be present in the result.
            v_nr_codigo_enquadramento = CarregaDataRowInt(dr, "nr_codigo_enquadramento");

            // Both non-contributor fields are optional, and each is checked separately.
            if (dr.Table.Columns.Contains("cd_situacao_tributaria_nao_contribuinte"))
            {
                v_cd_situacao_tributaria_nao_contribuinte = CarregaDataRowInt(dr, "cd_situacao_tributaria_nao_contribuinte");
            }

            if (dr.Table.Columns.Contains("nr_situacao_tributaria_nao_contribuinte"))
            {
                v_nr_situacao_tributaria_nao_contribuinte = CarregaDataRowString(dr, "nr_situacao_tributaria_nao_contribuinte");
            }

            // The beneficiary and credit fields are read inline with DBNull mapped to an empty
            // string.
            if (dr.Table.Columns.Contains("nr_codigo_beneficiario"))
            {
                v_nr_codigo_beneficiador = (dr["nr_codigo_beneficiario"] == System.Convert.DBNull ? string.Empty : dr["nr_codigo_beneficiario"].ToString());
            }

            if (dr.Table.Columns.Contains("nr_credito_presumido_beneficiario_fiscal"))
            {
                v_nr_credito_presumido_beneficiario_fiscal = (dr["nr_credito_presumido_beneficiario_fiscal"] == System.Convert.DBNull ? string.Empty : dr["nr_credito_presumido_beneficiario_fiscal"].ToString());
            }

            if (dr.Table.Columns.Contains("cd_classificacao_tributaria_is"))
            {
                v_cd_classificacao_tributaria_is = (dr["cd_classificacao_tributaria_is"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_classificacao_tributaria_is"]));
            }

            if (dr.Table.Columns.Contains("cd_classificacao_tributaria_ibs_cbs"))
            {
                v_cd_classificacao_tributaria_ibs_cbs = (dr["cd_classificacao_tributaria_ibs_cbs"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_classificacao_tributaria_ibs_cbs"]));
            }

            // When more than one table is returned, tables 1 to 6 must all exist, because each is
            // indexed directly. With only the main table, the lists keep whatever they held
            // before.
            if (ds.Tables.Count > 1)
            {
                // The exception lists are replaced with new lists before being filled, so calling
                // Carregar again on the same instance does not duplicate any exception.
                v_operacao_fiscal_excessao_icms = new ArrayList();
                v_operacao_fiscal_excessao_ipi = new ArrayList();
                v_operacao_fiscal_excessao_pis = new ArrayList();
                v_operacao_fiscal_excessao_cofins = new ArrayList();
                v_operacao_fiscal_excecao_produto = new ArrayList();
                v_operacao_fiscal_excecao_produto_pis_cofins = new ArrayList();
                // Each row builds one exception object through that type's DataRow constructor.
                // Table order fixes the list: 1 is ICMS, 2 IPI, 3 PIS, 4 COFINS, 5 product, 6
                // product PIS/COFINS.
                foreach (DataRow drExcessaoIcms in ds.Tables[1].Rows)
                {
                    clsOperacaoFiscalExcessaoICMS operacaoFiscalExcessaoICMS = new clsOperacaoFiscalExcessaoICMS(drExcessaoIcms);
                    v_operacao_fiscal_excessao_icms.Add(operacaoFiscalExcessaoICMS);
                }

                // Rows are added in table order, and GerarXml writes them back in the same order.
                foreach (DataRow drExcessaoIpi in ds.Tables[2].Rows)
                {
                    clsOperacaoFiscalExcessaoIPI operacaoFiscalExcessaoIPI = new clsOperacaoFiscalExcessaoIPI(drExcessaoIpi);
                    v_operacao_fiscal_excessao_ipi.Add(operacaoFiscalExcessaoIPI);
                }

                foreach (DataRow drExcessaoPIS in ds.Tables[3].Rows)
                {
                    clsOperacaoFiscalExcessaoPIS operacaoFiscalExcessaoPIS = new clsOperacaoFiscalExcessaoPIS(drExcessaoPIS);
                    v_operacao_fiscal_excessao_pis.Add(operacaoFiscalExcessaoPIS);
                }

                foreach (DataRow drExcessaoCOFINS in ds.Tables[4].Rows)
                {
                    clsOperacaoFiscalExcessaoCOFINS operacaoFiscalExcessaoCOFINS = new clsOperacaoFiscalExcessaoCOFINS(drExcessaoCOFINS);
                    v_operacao_fiscal_excessao_cofins.Add(operacaoFiscalExcessaoCOFINS);
                }

               

                foreach (DataRow drExcecaoProduto    in ds.Tables[5].Rows)
                {
                    clsOperacaoFiscalExcecaoProduto    operacaoFiscalExcecaoFiscalProduto = new clsOperacaoFiscalExcecaoProduto(drExcecaoProduto);
                    v_operacao_fiscal_excecao_produto.Add(operacaoFiscalExcecaoFiscalProduto);
                }

                // Table 6 fills the product PIS/COFINS list serialized under
                // excecoes_pis_cofins_produto.
                foreach (DataRow drExcecaoProdutoPisCofins in ds.Tables[6].Rows)
                {
                    clsOperacaoFiscalExcecaoProdutoPisCofins operacaoFiscalExcecaoProdutoPisCofins = new clsOperacaoFiscalExcecaoProdutoPisCofins(drExcecaoProdutoPisCofins);
                    v_operacao_fiscal_excecao_produto_pis_cofins.Add(operacaoFiscalExcecaoProdutoPisCofins);
                }

            }

            // Disposes the main table after all values are copied into fields.
            dt.Dispose();
            dr = null;
        }

        /// <summary>
        /// Writes the fields into the element the caller opened, then appends six child elements
        /// with one entry per list item. Being protected virtual, a subclass can change what
        /// Inserir and Alterar send.
        /// </summary>
        protected virtual void  GerarXml(XmlWriter writer)
        {
            // All scalar values are written before any child element is started. XmlWriter only
            // accepts attributes on an element before its content begins, so moving these below
            // the lists would throw.
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "ds_operacao_fiscal", v_ds_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "ds_codigo_operacao_fiscal", v_ds_codigo_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_codigo_rt_class_trib", v_nr_codigo_rt_class_trib);
            clsUtil.EscreverAtributo(writer, "fg_comissao", v_fg_comissao);
            clsUtil.EscreverAtributo(writer, "fg_estoque", v_fg_estoque);
            clsUtil.EscreverAtributo(writer, "fg_icms", v_fg_icms);
            clsUtil.EscreverAtributo(writer, "fg_nota", v_fg_nota);
            clsUtil.EscreverAtributo(writer, "fg_conta_pagar", v_fg_conta_pagar);
            clsUtil.EscreverAtributo(writer, "fg_conta_receber", v_fg_conta_receber);
            clsUtil.EscreverAtributo(writer, "fg_substituicao_tributaria", v_fg_substituicao_tributaria);
            clsUtil.EscreverAtributo(writer, "fg_venda_consumo", v_fg_venda_consumo);
            clsUtil.EscreverAtributo(writer, "ds_mensagem_nota_fiscal", v_ds_mensagem_nota_fiscal);
            // Boolean and int overloads of EscreverAtributo are used as well as string ones; int
            // fields may carry int.MinValue.
            clsUtil.EscreverAtributo(writer, "fg_conta_receber_mercadoria", v_fg_conta_receber_mercadoria);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_ipi_entrada", v_cd_situacao_tributaria_ipi_entrada);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_ipi_saida", v_cd_situacao_tributaria_ipi_saida);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_pis", v_cd_situacao_tributaria_pis);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_cofins", v_cd_situacao_tributaria_cofins);
            clsUtil.EscreverAtributo(writer, "ind_calculo_custo_medio", v_ind_calculo_custo_medio);
            clsUtil.EscreverAtributo(writer, "fg_gera_estoque_terceiros", v_fg_gera_estoque_terceiros);
            clsUtil.EscreverAtributo(writer, "ind_aliquota_simples_nacional", v_ind_aliquota_simples_nacional);
            clsUtil.EscreverAtributo(writer, "fg_conta_receber_servico", v_fg_conta_receber_servico);
            // nr_situacao_tributaria_nao_contribuinte and nr_situacao_tributaria are not written;
            // only their numeric counterparts are sent.
            clsUtil.EscreverAtributo(writer, "nr_codigo_enquadramento", v_nr_codigo_enquadramento);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_nao_contribuinte", v_cd_situacao_tributaria_nao_contribuinte);

            // Attribute names here match the column names Carregar reads, so data read and written
            // round-trips under the same names.
            clsUtil.EscreverAtributo(writer, "nr_codigo_beneficiario", v_nr_codigo_beneficiador);
            clsUtil.EscreverAtributo(writer, "nr_credito_presumido_beneficiario_fiscal", v_nr_credito_presumido_beneficiario_fiscal);

            clsUtil.EscreverAtributo(writer, "cd_classificacao_tributaria_is", v_cd_classificacao_tributaria_is);
            clsUtil.EscreverAtributo(writer, "cd_classificacao_tributaria_ibs_cbs", v_cd_classificacao_tributaria_ibs_cbs);

            
            // Each list gets its own container element, written even when empty, so the procedure
            // always finds all six containers.
            writer.WriteStartElement("excessoes_icms");

            // The foreach casts each item to the expected type; a foreign object in the list
            // throws here.
            foreach (clsOperacaoFiscalExcessaoICMS operacaoFiscalExcessaoICMS in v_operacao_fiscal_excessao_icms)
            {
                operacaoFiscalExcessaoICMS.GerarXml(writer);
            }


            writer.WriteEndElement();

            writer.WriteStartElement("excessoes_ipi");

            foreach (clsOperacaoFiscalExcessaoIPI operacaoFiscalExcessaoIPI in v_operacao_fiscal_excessao_ipi)
            {
                operacaoFiscalExcessaoIPI.GerarXml(writer);
            }


            writer.WriteEndElement();


            writer.WriteStartElement("excessoes_pis");

            foreach (clsOperacaoFiscalExcessaoPIS operacaoFiscalExcessaoPIS in v_operacao_fiscal_excessao_pis)
            {
                operacaoFiscalExcessaoPIS.GerarXml(writer);
            }


            writer.WriteEndElement();

            writer.WriteStartElement("excessoes_cofins");

            foreach (clsOperacaoFiscalExcessaoCOFINS operacaoFiscalExcessaoCOFINS in v_operacao_fiscal_excessao_cofins)
            {
                operacaoFiscalExcessaoCOFINS.GerarXml(writer);
            }

            writer.WriteEndElement();

            writer.WriteStartElement("excecoes_produto");

            foreach (clsOperacaoFiscalExcecaoProduto operacaoFiscalExcecaoFiscalProduto    in v_operacao_fiscal_excecao_produto)
            {
                operacaoFiscalExcecaoFiscalProduto.GerarXml(writer);
            }

            writer.WriteEndElement();


            // The last container is named excecoes_pis_cofins_produto, and it is filled from
            // ExcessaoFiscalProdutoPisCofins.
            writer.WriteStartElement("excecoes_pis_cofins_produto");

            foreach (clsOperacaoFiscalExcecaoProdutoPisCofins operacaoFiscalExcecaoProdutoPisCofins in v_operacao_fiscal_excecao_produto_pis_cofins)
            {
                // This item type exposes GeraXml, not GerarXml, and it writes into the current
                // excecoes_pis_cofins_produto element.
                operacaoFiscalExcecaoProdutoPisCofins.GeraXml(writer);
            }

            writer.WriteEndElement();



        }


       
    }
}
