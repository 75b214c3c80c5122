/*
 * Holds one incoming invoice entry as a flat set of fields exposed through properties, and moves
 * it to and from the database through stored procedures called with SqlHelper. Writes go through
 * GerarXml: Inserir and Alterar turn every serialized field into an attribute of one XML element
 * and send that string with the user code, so the record key travels inside the XML. Reads go the
 * other way: Carregar fetches one row and copies its columns into the fields, mapping DBNull to
 * the type's MinValue or string.Empty, the same markers the constructor seeds. Excluir and both
 * Pesquisar overloads take everything they need as arguments and leave the fields untouched. Every
 * procedure call passes a positional object array through MinValueToNull.
 */
using System;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using lormero.AcessoDados;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Classe com todas as regras de negócios
    /// </summary>
    public class clsNotaFiscalLancamento : clsBase, IclsNotaFiscalLancamento
    {
        #region Constantes

        /// <summary>
        /// Stored procedure names. The selection procedure is shared by the unpaged Pesquisar and
        /// by Carregar, which call it with seven and eight positional arguments respectively.
        /// </summary>
        private const string c_pr_inclui = "pr_nota_fiscal_lancamento_inclui";
        private const string c_pr_altera = "pr_nota_fiscal_lancamento_altera";
        private const string c_pr_seleciona = "pr_nota_fiscal_lancamento_seleciona";
        /// <summary>
        /// Used only by the paged Pesquisar overload, which hands back the whole DataSet instead of
        /// its first table.
        /// </summary>
        private const string c_pr_seleciona_paginada = "pr_nota_fiscal_lancamento_seleciona_paginada";
        private const string c_pr_exclui = "pr_nota_fiscal_lancamento_exclui";

        #endregion

        #region Atributos locais

        /// <summary>
        /// Backing fields for the properties below. Most get a MinValue or empty-string marker in
        /// the constructor, and Carregar assigns the same marker when a column is DBNull, so a
        /// never-loaded field and a loaded null column hold the same value.
        /// </summary>
        string v_ds_modelo;
        string v_ds_operacao_fiscal;
        int v_cd_nota_fiscal_lancamento;
        /// <summary>
        /// Kept as a string, unlike the other codes, and written to the XML as cd_conta_pagar;
        /// Carregar does not read it back, so after a load it keeps whatever it held before.
        /// </summary>
        string v_cd_conta_pagar;
        int v_cd_fornecedor;
        int v_cd_transportadora;
        int v_cd_modelo;
        int v_cd_operacao_fiscal;
        DateTime v_dt_emissao;
        DateTime v_dt_entrada;
        decimal v_vlr_total_nf;
        string v_ds_observacao;
        string v_ds_nome_fornecedor;
        /// <summary>
        /// Filled by Carregar from ds_nome_transportadora. It is not among the attributes GerarXml
        /// emits, so changing it has no effect on what Inserir or Alterar send.
        /// </summary>
        string v_ds_nome_transportadora;
        int v_cd_servico_ibpt;
        string v_ds_serie;
        string v_ds_sub_serie;
        string v_ds_numero_nf;
        decimal v_vlr_percentual_icms;
        decimal v_vlr_base_calculo_icms;
        decimal v_vlr_icms;
        decimal v_vlr_base_calculo_icms_subst;
        decimal v_vlr_icms_subst;
        decimal v_vlr_total_produtos;
        decimal v_vlr_frete;
        decimal v_vlr_seguro;
        decimal v_vlr_outras_despesas;
        decimal v_vlr_base_calculo_ipi;
        decimal v_vlr_ipi;
        /// <summary>
        /// Serialized under the attribute name ind_tipo_cte and loaded from the column of that
        /// name, not from a tipo_cte column.
        /// </summary>
        int v_tipo_cte;
        string v_nr_chave_cte;
        int v_ind_tipo_emitente;
        int v_cd_centro_custo;
        int v_cd_conta_contabil;
        int v_cd_tipo_documento;
        int v_cd_banco;
        int v_cd_condicao_faturamento;
        decimal v_vlr_inss;
        decimal v_vlr_csll;
        decimal v_vlr_issqn;
        decimal v_vlr_irrf;
        /// <summary>
        /// Read from the nr_conhecimento column and written as the nr_conhecimento attribute; the
        /// field's own spelling differs, so trace it by the column name.
        /// </summary>
        string v_nr_conheciemnto;
        decimal v_vlr_pis;
        decimal v_vlr_cofins;
        string v_ds_caminho_arquivo_origem;
        string v_ds_codigo_barras;
        /// <summary>
        /// Written as the fg_conta_xml attribute. Carregar never assigns it, so after a load it
        /// still holds the value set before, or string.Empty on a fresh object.
        /// </summary>
        string v_fg_gerou_conta_via_xml;

        #endregion

        #region Propriedades

        /// <summary>
        /// Carregar updates this only when the result has a ds_caminho_arquivo_origem column;
        /// otherwise the earlier value stays.
        /// </summary>
        public string ArquivoOrigem
        {
            get { return v_ds_caminho_arquivo_origem; }
            set { v_ds_caminho_arquivo_origem = value; }
        }

        /// <summary>
        /// Same rule as ArquivoOrigem: refreshed by Carregar only if the ds_codigo_barras column is
        /// present.
        /// </summary>
        public string CodigoBarras
        {
            get { return v_ds_codigo_barras; }
            set { v_ds_codigo_barras = value; }
        }

        public string GerouContaViaXML
        {
            get { return v_fg_gerou_conta_via_xml; }
            set { v_fg_gerou_conta_via_xml = value; }
        }

        public string NumerodeConhecimento
        {
            get { return v_nr_conheciemnto; }
            set { v_nr_conheciemnto = value; }
        }

        /// <summary>
        /// The constructor leaves this at 0, not int.MinValue. Carregar always assigns it through
        /// CarregaDataRowInt from cd_condicao_faturamento.
        /// </summary>
        public int CondicaoFaturamento
        {
            get { return v_cd_condicao_faturamento; }
            set { v_cd_condicao_faturamento = value; }
        }

        /// <summary>
        /// Starts at 0 because the constructor does not set it, while Carregar maps a DBNull
        /// ind_tipo_cte to int.MinValue, so a fresh object and a loaded null differ here.
        /// </summary>
        public int TipoCTe
        {
            get { return v_tipo_cte; }
            set { v_tipo_cte = value; }
        }


        /// <summary>
        /// Read-only: these two descriptions are filled only by Carregar, yet GerarXml still writes
        /// them as ds_modelo and ds_operacao_fiscal into the XML sent on insert and update.
        /// </summary>
        public string DescricaoModelo
        {
            get { return v_ds_modelo; }
        }
        public string DescricaoOperacaoFiscal
        {
            get { return v_ds_operacao_fiscal; }
        }
        /// <summary>
        /// The key. Alterar sends no other identifier than this value inside the XML, so set it
        /// directly or through Carregar before calling Alterar. On a fresh object it is
        /// int.MinValue, which is what Inserir serializes.
        /// </summary>
        public int CodigoNotaFiscalLancamento
        {
            get { return v_cd_nota_fiscal_lancamento; }
            set { v_cd_nota_fiscal_lancamento = value; }
        }

        public string CodigoContaPagar
        {
            get { return v_cd_conta_pagar; }
            set { v_cd_conta_pagar = value; }
        }
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }
        /// <summary>
        /// Starts at 0 rather than int.MinValue, since the constructor does not list it; Carregar
        /// maps DBNull to int.MinValue.
        /// </summary>
        public int CodigoTransportadora
        {
            get { return v_cd_transportadora; }
            set { v_cd_transportadora = value; }
        }
        public int CodigoModelo
        {
            get { return v_cd_modelo; }
            set { v_cd_modelo = value; }
        }
        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }

        public DateTime DataEmissao
        {
            get { return v_dt_emissao; }
            set { v_dt_emissao = value; }
        }
        public DateTime DataEntrada
        {
            get { return v_dt_entrada; }
            set { v_dt_entrada = value; }
        }
        /// <summary>
        /// Starts at decimal.MinValue, not zero, and returns to it when the column is DBNull. Code
        /// that sums or compares totals has to treat that marker as unset.
        /// </summary>
        public decimal ValorTotalNF
        {
            get { return v_vlr_total_nf; }
            set { v_vlr_total_nf = value; }
        }
        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }
        public string NomeFornecedor
        {
            get { return v_ds_nome_fornecedor; }
            set { v_ds_nome_fornecedor = value; }
        }
        public string NomeTransportadora
        {
            get { return v_ds_nome_transportadora; }
            set { v_ds_nome_transportadora = value; }
        }
        public int CodigoServicoIBPT
        {
            get { return v_cd_servico_ibpt; }
            set { v_cd_servico_ibpt = value; }
        }
        public string Serie
        {
            get { return v_ds_serie; }
            set { v_ds_serie = value; }
        }
        public string SubSerie
        {
            get { return v_ds_sub_serie; }
            set { v_ds_sub_serie = value; }
        }
        public string NumeroNF
        {
            get { return v_ds_numero_nf; }
            set { v_ds_numero_nf = value; }
        }
        /// <summary>
        /// Carregar only refreshes this when the result has a vlr_percentual_icms column; otherwise
        /// the previous value, possibly the constructor marker, stays.
        /// </summary>
        public decimal ValorPercentualICMS
        {
            get { return v_vlr_percentual_icms; }
            set { v_vlr_percentual_icms = value; }
        }
        /// <summary>
        /// Backs vlr_base_calculo_icms; the property name is used as it stands by callers, so a
        /// rename reaches them too.
        /// </summary>
        public decimal BaseCalcucloICMS
        {
            get { return v_vlr_base_calculo_icms; }
            set { v_vlr_base_calculo_icms = value; }
        }
        public decimal ValorICMS
        {
            get { return v_vlr_icms; }
            set { v_vlr_icms = value; }
        }
        public decimal BaseCalcucloICMSSubst
        {
            get { return v_vlr_base_calculo_icms_subst; }
            set { v_vlr_base_calculo_icms_subst = value; }
        }
        public decimal ValorICMSSubst
        {
            get { return v_vlr_icms_subst; }
            set { v_vlr_icms_subst = value; }
        }
        public decimal ValorTotalProdutos
        {
            get { return v_vlr_total_produtos; }
            set { v_vlr_total_produtos = value; }
        }
        public decimal ValorFrete
        {
            get { return v_vlr_frete; }
            set { v_vlr_frete = value; }
        }
        public decimal ValorSeguro
        {
            get { return v_vlr_seguro; }
            set { v_vlr_seguro = value; }
        }
        public decimal ValorOutrasDespesas
        {
            get { return v_vlr_outras_despesas; }
            set { v_vlr_outras_despesas = value; }
        }
        public decimal BaseCalculoIPI
        {
            get { return v_vlr_base_calculo_ipi; }
            set { v_vlr_base_calculo_ipi = value; }
        }
        public decimal ValorIPI
        {
            get { return v_vlr_ipi; }
            set { v_vlr_ipi = value; }
        }
        public string ChaveCTe
        {
            get { return v_nr_chave_cte; }
            set { v_nr_chave_cte = value; }
        }
        public int TipoEmitente
        {
            get { return v_ind_tipo_emitente; }
            set { v_ind_tipo_emitente = value; }
        }

        public int CentroCusto
        {
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }

        public int ContaContabil
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }

        public int TipoDocumento
        {
            get { return v_cd_tipo_documento; }
            set { v_cd_tipo_documento = value; }
        }

        public int Banco
        {
            get { return v_cd_banco; }
            set { v_cd_banco = value; }
        }

        /// <summary>
        /// Not set by the constructor, so a new object holds 0 here rather than a MinValue marker,
        /// and Carregar updates it only when the vlr_irrf column is present. The same holds for
        /// ISSQN, CSLL, INSS, PIS and COFINS below.
        /// </summary>
        public decimal ValorIRRF
        {
            get { return v_vlr_irrf; }
            set { v_vlr_irrf = value; }
        }
        public decimal ValorISSQN
        {
            get { return v_vlr_issqn; }
            set { v_vlr_issqn = value; }
        }
        public decimal ValorCSLL
        {
            get { return v_vlr_csll; }
            set { v_vlr_csll = value; }
        }
        public decimal ValorINSS
        {
            get { return v_vlr_inss; }
            set { v_vlr_inss = value; }
        }

        public decimal ValorPIS
        {
            get { return v_vlr_pis; }
            set { v_vlr_pis = value; }
        }

        public decimal ValorCOFINS
        {
            get { return v_vlr_cofins; }
            set { v_vlr_cofins = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Seeds each listed field with an unset marker: int.MinValue, decimal.MinValue,
        /// DateTime.MinValue or string.Empty. The transport code and name, CTe type, billing
        /// condition and the INSS, CSLL, ISSQN, IRRF, PIS and COFINS amounts are not listed and
        /// keep the language default of 0 or null.
        /// </summary>
        public clsNotaFiscalLancamento()
            : base()
        {
            v_ds_modelo = string.Empty;
            v_ds_operacao_fiscal = string.Empty;
            // A new object therefore carries int.MinValue as its key, and that is the value
            // GerarXml writes for cd_nota_fiscal_lancamento when Inserir runs.
            v_cd_nota_fiscal_lancamento = int.MinValue;
            v_cd_conta_pagar = string.Empty;
            v_cd_fornecedor = int.MinValue;
            v_cd_modelo = int.MinValue;
            v_cd_servico_ibpt = int.MinValue;
            v_cd_operacao_fiscal = int.MinValue;
            v_dt_emissao = DateTime.MinValue;
            v_dt_entrada = DateTime.MinValue;
            v_vlr_total_nf = decimal.MinValue;
            v_ds_observacao = string.Empty;
            v_ds_nome_fornecedor = string.Empty;
            v_ds_serie = string.Empty;
            v_ds_sub_serie = string.Empty;
            v_ds_numero_nf = string.Empty;
            v_vlr_percentual_icms = decimal.MinValue;
            v_vlr_base_calculo_icms = decimal.MinValue;
            v_vlr_icms = decimal.MinValue;
            v_vlr_base_calculo_icms_subst = decimal.MinValue;
            v_vlr_icms_subst = decimal.MinValue;
            v_vlr_total_produtos = decimal.MinValue;
            v_vlr_frete = decimal.MinValue;
            v_vlr_seguro = decimal.MinValue;
            v_vlr_outras_despesas = decimal.MinValue;
            v_vlr_base_calculo_ipi = decimal.MinValue;
            v_vlr_ipi = decimal.MinValue;
            v_nr_chave_cte = string.Empty;
            v_ind_tipo_emitente = int.MinValue;
            v_cd_conta_contabil = int.MinValue;
            v_cd_centro_custo = int.MinValue;
            v_cd_tipo_documento = int.MinValue;
            v_cd_banco = int.MinValue;
            v_nr_conheciemnto = string.Empty;

            // These three strings start empty rather than null, so GerarXml always receives a
            // non-null string for them on a fresh object.
            v_ds_caminho_arquivo_origem = string.Empty;
            v_ds_codigo_barras = string.Empty;
            v_fg_gerou_conta_via_xml = string.Empty;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Insere um Nota fiscal no banco
        /// </summary>
        /// <returns>Código da Nota Fiscal Lançamento inserido</returns>
        public int Inserir(int codigoUsuario)
        {
            // Serializes the current fields with GerarXml and passes the XML and the user code as
            // the procedure's two positional arguments. The scalar result becomes the returned
            // key; Convert.ToInt32 throws if it is DBNull or not numeric, and the key is not
            // copied into CodigoNotaFiscalLancamento here, so callers must store it themselves
            // before Alterar.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui,
                clsBase.MinValueToNull(new object[] { 
                    GerarXml(), codigoUsuario
                }))
            );
        }

        /// <summary>
        /// Atualiza um Nota fiscal lançamento no Banco de Dados
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            // Sends the same XML as Inserir. Nothing identifies the target record except the
            // cd_nota_fiscal_lancamento attribute inside it, and no result is read back, so a key
            // that matches no row is not reported here.
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                c_pr_altera, clsBase.MinValueToNull(new object[] {   GerarXml(), codigoUsuario 
                }));
        }

        /// <summary>
        /// Gera o xml do itens da nota
        /// </summary>
        /// <returns>String com o xml do itens</returns>
        public string GerarXml()
        {
            // Instância do stringwriter que irá receber o texto do xml
            StringWriter stringWriter = new StringWriter();
            // Instancia do xmlTextwriter que irá receber a escrita do xml
            XmlWriter xmlw = new XmlTextWriter(stringWriter);

            //Início do xml
            xmlw.WriteStartElement("xml");

            //Início dos dados da Nota Fiscal Lançamento
            xmlw.WriteStartElement("dados_nota_fiscal_lancamento");

            // One attribute per field through clsUtil.EscreverAtributo. Values are passed as they
            // are, MinValue markers and 0 defaults included; how each type is rendered is left to
            // that helper.
            clsUtil.EscreverAtributo(xmlw, "cd_nota_fiscal_lancamento", v_cd_nota_fiscal_lancamento);
            clsUtil.EscreverAtributo(xmlw, "cd_modelo", v_cd_modelo);
            clsUtil.EscreverAtributo(xmlw, "cd_servico_ibpt", v_cd_servico_ibpt);
            clsUtil.EscreverAtributo(xmlw, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xmlw, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(xmlw, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(xmlw, "ds_modelo", v_ds_modelo);
            clsUtil.EscreverAtributo(xmlw, "ds_nome_fornecedor", v_ds_nome_fornecedor);
            clsUtil.EscreverAtributo(xmlw, "ds_operacao_fiscal", v_ds_operacao_fiscal);
            // Both dates use DateTime.MinValue as their unset marker, from the constructor or from
            // a DBNull column in Carregar.
            clsUtil.EscreverAtributo(xmlw, "dt_emissao", v_dt_emissao);
            clsUtil.EscreverAtributo(xmlw, "dt_entrada", v_dt_entrada);
            clsUtil.EscreverAtributo(xmlw, "ds_serie", v_ds_serie);
            clsUtil.EscreverAtributo(xmlw, "ds_sub_serie", v_ds_sub_serie);
            clsUtil.EscreverAtributo(xmlw, "ds_numero_nf", v_ds_numero_nf);
            clsUtil.EscreverAtributo(xmlw, "vlr_percentual_icms", v_vlr_percentual_icms);
            clsUtil.EscreverAtributo(xmlw, "vlr_base_calculo_icms", v_vlr_base_calculo_icms);
            clsUtil.EscreverAtributo(xmlw, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(xmlw, "vlr_base_calculo_icms_subst", v_vlr_base_calculo_icms_subst);
            clsUtil.EscreverAtributo(xmlw, "vlr_icms_subst", v_vlr_icms_subst);
            clsUtil.EscreverAtributo(xmlw, "vlr_total_produtos", v_vlr_total_produtos);
            clsUtil.EscreverAtributo(xmlw, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(xmlw, "vlr_seguro", v_vlr_seguro);
            clsUtil.EscreverAtributo(xmlw, "vlr_outras_despesas", v_vlr_outras_despesas);
            clsUtil.EscreverAtributo(xmlw, "vlr_base_calculo_ipi", v_vlr_base_calculo_ipi);
            clsUtil.EscreverAtributo(xmlw, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(xmlw, "vlr_total_nf", v_vlr_total_nf);
            clsUtil.EscreverAtributo(xmlw, "ds_observacao", v_ds_observacao);
            // The attribute names, not the field names, form the XML contract: this one comes from
            // v_tipo_cte, so renaming a field changes nothing in the output while renaming an
            // attribute does.
            clsUtil.EscreverAtributo(xmlw, "ind_tipo_cte", v_tipo_cte);
            clsUtil.EscreverAtributo(xmlw, "nr_chave_cte", v_nr_chave_cte);
            clsUtil.EscreverAtributo(xmlw, "ind_tipo_emitente", v_ind_tipo_emitente);
            clsUtil.EscreverAtributo(xmlw, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xmlw, "cd_conta_contabil", v_cd_conta_contabil);
            clsUtil.EscreverAtributo(xmlw, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(xmlw, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(xmlw, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            // The only place the string-typed payable code enters the XML; its empty default from
            // the constructor is written as is.
            clsUtil.EscreverAtributo(xmlw, "cd_conta_pagar", v_cd_conta_pagar);
            clsUtil.EscreverAtributo(xmlw, "vlr_inss", v_vlr_inss);
            clsUtil.EscreverAtributo(xmlw, "vlr_csll", v_vlr_csll);
            clsUtil.EscreverAtributo(xmlw, "vlr_issqn", v_vlr_issqn);
            clsUtil.EscreverAtributo(xmlw, "vlr_irrf", v_vlr_irrf);
            // Attribute nr_conhecimento is fed from the field with the differing spelling; keep
            // both names in mind when matching XML to properties.
            clsUtil.EscreverAtributo(xmlw, "nr_conhecimento", v_nr_conheciemnto);
            clsUtil.EscreverAtributo(xmlw, "vlr_pis", v_vlr_pis);
            clsUtil.EscreverAtributo(xmlw, "vlr_cofins", v_vlr_cofins);

            clsUtil.EscreverAtributo(xmlw, "ds_caminho_arquivo_origem", v_ds_caminho_arquivo_origem);
            clsUtil.EscreverAtributo(xmlw, "ds_codigo_barras", v_ds_codigo_barras);
            // The attribute is fg_conta_xml even though the property is GerouContaViaXML.
            clsUtil.EscreverAtributo(xmlw, "fg_conta_xml", v_fg_gerou_conta_via_xml); 

            //Fim dos dados da Nota Fiscal Lançamento 
            xmlw.WriteEndElement();

            // Fim do documento xml 
            xmlw.WriteEndElement();

            // Fecha o documento xml
            xmlw.Close();

            // Close flushes the XmlTextWriter into the StringWriter, so the text is read only
            // after it. No WriteStartDocument is called, so the result carries no XML declaration
            // and starts directly with the xml root element holding the single data element.
            return stringWriter.ToString();
        }

        /// <summary>
        /// Exclui uma Nota fiscal Lançamento do Banco de Dados
        /// </summary>
        public void Excluir(int codigoNotaFiscalLancamento, int codigoUsuario)
        {
            // Takes the key and user code as arguments, in that order, and ignores the object's
            // fields, so it can run on a fresh instance without calling Carregar first.
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                      c_pr_exclui, clsBase.MinValueToNull(
                                      new object[] {
                                          codigoNotaFiscalLancamento, codigoUsuario
                }));
        }

        /// <summary>
        /// Pesquisa as Nota Fiscal Lançamento do cadastro do banco de dados conforme os parâmetros informados
        /// </summary>
        /// <returns>Uma instância da DataTable com o resultado da pesquisa</returns>
        public DataTable Pesquisar(int codigoFornecedor,
                                   DateTime dataEmissaoDe, DateTime dataEmissaoAte,
                                   DateTime dataEntradaDe, DateTime dataEntradaAte,
                                   decimal valorNF, string numeroDocumento)
        {
            // Seven filter values are passed positionally, so their order in the array has to
            // match the procedure's parameter order. Only Tables[0] of the result is returned to
            // the caller.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] {
                                                                                                  codigoFornecedor,
                                                                                                  dataEmissaoDe, dataEmissaoAte,
                                                                                                  dataEntradaDe, dataEntradaAte,
                                                                                                  valorNF, numeroDocumento}
                                                                                                   )).Tables[0];
        }

        /// <summary>
        /// Pesquisa as Nota Fiscal Lançamento do cadastro do banco de dados conforme os parâmetros informados
        /// </summary>
        /// <returns>Uma instância do DataSet com o resultado da pesquisa</returns>
        public DataSet Pesquisar(int codigoFornecedor, int codigoTransportadora,
                                 DateTime dataEmissaoDe, DateTime dataEmissaoAte,
                                 DateTime dataEntradaDe, DateTime dataEntradaAte,
                                 decimal valorNF, string numeroDocumento,
                                 int pageSize, int pageNumber, string strSortExpression)
        {
            // Here the array puts pageNumber before pageSize, the reverse of the method signature,
            // and it is the array order that reaches the procedure. Callers receive the whole
            // DataSet rather than only its first table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] {
                                                                                                  codigoFornecedor,
                                                                                                  codigoTransportadora,
                                                                                                  dataEmissaoDe, dataEmissaoAte,
                                                                                                  dataEntradaDe, dataEntradaAte,
                                                                                                  valorNF, numeroDocumento,
                                                                                                  pageNumber, pageSize, strSortExpression}
                                                                                                   ));
        }

        /// <summary>
        /// Carrega as propriedades da Nota fiscal lançamento conforme o chave parâmetro informada.                          
        /// </summary>
        public void Carregar(int codigoNotaFiscalLancamento)
        {
            // This reuses the search procedure with only the key, which the procedure takes after its seven
            // filters. If no row comes back, Rows[0] throws instead of leaving the object empty.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { null, null, null, null, null, null, null, codigoNotaFiscalLancamento }));

            // Carrega as propriedades
            v_ds_modelo = (ds.Tables[0].Rows[0]["ds_modelo"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_modelo"].ToString();
            // Each column follows one pattern: DBNull becomes the type's MinValue or string.Empty,
            // matching the constructor. Indexing a column by name throws if the result lacks it,
            // so every column read without a Columns.Contains check must be in the result.
            v_ds_operacao_fiscal = (ds.Tables[0].Rows[0]["ds_operacao_fiscal"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_operacao_fiscal"].ToString();
            // The key is reloaded from the row rather than taken from the argument, so the field
            // ends up holding what the procedure returned.
            v_cd_nota_fiscal_lancamento = ds.Tables[0].Rows[0]["cd_nota_fiscal_lancamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_nota_fiscal_lancamento"]);
            v_cd_fornecedor = ds.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
            v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"]);
            v_cd_modelo = ds.Tables[0].Rows[0]["cd_modelo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_modelo"]);
            v_cd_operacao_fiscal = ds.Tables[0].Rows[0]["cd_operacao_fiscal"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_operacao_fiscal"]);
            v_dt_emissao = ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_entrada = ds.Tables[0].Rows[0]["dt_entrada"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrada"]);
            v_vlr_total_nf = ds.Tables[0].Rows[0]["vlr_total_nf"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_nf"]);
            v_ds_observacao = (ds.Tables[0].Rows[0]["ds_observacao"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_ds_nome_fornecedor = (ds.Tables[0].Rows[0]["ds_nome_fornecedor"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_fornecedor"].ToString();
            v_ds_nome_transportadora = (ds.Tables[0].Rows[0]["ds_nome_transportadora"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_transportadora"].ToString();
            // Parsed from the column's text form instead of converted, so the value must read as a
            // plain integer: "12" gives 12, while text such as "12.0" throws a FormatException.
            v_cd_servico_ibpt = (ds.Tables[0].Rows[0]["cd_servico_ibpt"] == Convert.DBNull) ? int.MinValue : int.Parse(ds.Tables[0].Rows[0]["cd_servico_ibpt"].ToString());
            v_ds_serie = (ds.Tables[0].Rows[0]["ds_serie"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_serie"].ToString();
            v_ds_sub_serie = (ds.Tables[0].Rows[0]["ds_sub_serie"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_sub_serie"].ToString();
            v_ds_numero_nf = (ds.Tables[0].Rows[0]["ds_numero_nf"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_numero_nf"].ToString();
            // Columns in these guarded blocks may be absent from the result. When one is absent
            // its field keeps its previous value, which on a reused object is the last loaded
            // record's value rather than the constructor marker.
            if (ds.Tables[0].Columns.Contains("vlr_percentual_icms"))
            {
                v_vlr_percentual_icms = ds.Tables[0].Rows[0]["vlr_percentual_icms"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_percentual_icms"]);
            }
            v_vlr_base_calculo_icms = ds.Tables[0].Rows[0]["vlr_base_calculo_icms"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_base_calculo_icms"]);
            v_vlr_icms = ds.Tables[0].Rows[0]["vlr_icms"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_icms"]);
            v_vlr_base_calculo_icms_subst = ds.Tables[0].Rows[0]["vlr_base_calculo_icms_subst"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_base_calculo_icms_subst"]);
            v_vlr_icms_subst = ds.Tables[0].Rows[0]["vlr_icms_subst"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_icms_subst"]);
            v_vlr_total_produtos = ds.Tables[0].Rows[0]["vlr_total_produtos"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_produtos"]);
            v_vlr_frete = ds.Tables[0].Rows[0]["vlr_frete"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_frete"]);
            v_vlr_seguro = ds.Tables[0].Rows[0]["vlr_seguro"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_seguro"]);
            v_vlr_outras_despesas = ds.Tables[0].Rows[0]["vlr_outras_despesas"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_outras_despesas"]);
            v_vlr_base_calculo_ipi = ds.Tables[0].Rows[0]["vlr_base_calculo_ipi"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_base_calculo_ipi"]);
            v_vlr_ipi = ds.Tables[0].Rows[0]["vlr_ipi"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ipi"]);
            v_tipo_cte = ds.Tables[0].Rows[0]["ind_tipo_cte"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_cte"]);
            // From here the CarregaDataRow helpers take over the DBNull handling for their
            // columns; these first seven are still read without a Columns.Contains guard.
            v_nr_chave_cte = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_chave_cte");
            v_ind_tipo_emitente = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_emitente");
            v_cd_banco = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_banco");
            v_cd_tipo_documento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_documento");
            v_cd_centro_custo = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_centro_custo");
            v_cd_conta_contabil = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_conta_contabil");
            v_cd_condicao_faturamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_condicao_faturamento");
            if (ds.Tables[0].Columns.Contains("vlr_inss"))
            {
                v_vlr_inss = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_inss");
            }
            if (ds.Tables[0].Columns.Contains("vlr_csll"))
            {
                v_vlr_csll = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_csll");
            }
            if (ds.Tables[0].Columns.Contains("vlr_issqn"))
            {
                v_vlr_issqn = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_issqn");
            }
            if (ds.Tables[0].Columns.Contains("vlr_irrf"))
            {
                v_vlr_irrf = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_irrf");
            }
            if (ds.Tables[0].Columns.Contains("nr_conhecimento"))
            {
                v_nr_conheciemnto = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_conhecimento");
            }
            if (ds.Tables[0].Columns.Contains("vlr_pis"))
            {
                v_vlr_pis = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_pis");
            }
            if (ds.Tables[0].Columns.Contains("vlr_cofins"))
            {
                v_vlr_cofins = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_cofins");
            }
            if (ds.Tables[0].Columns.Contains("ds_caminho_arquivo_origem"))
            {
                // DBNull maps to string.Empty, the same value the constructor gives this field, so
                // an empty path and a null column look alike.
                v_ds_caminho_arquivo_origem = (ds.Tables[0].Rows[0]["ds_caminho_arquivo_origem"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_caminho_arquivo_origem"].ToString();
            }
            if (ds.Tables[0].Columns.Contains("ds_codigo_barras"))
            {
                v_ds_codigo_barras = (ds.Tables[0].Rows[0]["ds_codigo_barras"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_codigo_barras"].ToString();
            }
            // Released once every field has been copied, since the loaded values are plain values
            // and strings that no longer need the DataSet.
            ds.Dispose();
        }

        #endregion
    }
}
