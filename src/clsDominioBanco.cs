/*
 * Maps one bank account record between this object and SQL Server stored procedures. Properties
 * hold the account, boleto and international transfer data, Pesquisar and PesquisarBanco query,
 * and Inserir, Alterar, AlterarSeguencia and Excluir write. Inserir and Alterar send the main
 * columns as separate parameters and put the international, printing and station values, the
 * address list and the user list into one XML string built by GerarXml. ConsultaBanco fills the
 * object back from a result of several tables: the first gives field values, the second address
 * codes that clsEndereco loads one by one, and an optional third gives user codes. Integer fields
 * start at Int32.MinValue, and every parameter set except those of GeraNossoNumero and
 * PegaNossoNumero passes through MinValueToNull before it runs.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Define as propriedades do banco
    /// </summary>
    public class clsDominioBanco : clsBase, IclsDominioBanco
    {
        //cursores de seleção 
        private string v_pr_seleciona_banco = "pr_banco_seleciona_banco";
        /// <summary>
        /// Names of the stored procedures the methods run. v_pr_seleciona serves two methods:
        /// Pesquisar calls it with named parameters and ConsultaBanco with positional values.
        /// </summary>
        private string v_pr_seleciona = "pr_banco_seleciona";
        private string v_pr_inclui = "pr_banco_inclui";
        private string v_pr_altera = "pr_banco_altera";
        private string v_pr_altera_seguencia = "pr_banco_altera_seguencia";
        private string v_pr_exclui = "pr_banco_exclui";
        private string v_pr_nosso_numero = "pr_banco_seleciona_nosso_numero";
        private string v_pr_conta_receber_nosso_numero = "pr_conta_receber_seleciona_nosso_numero";


        //Campos
        private string v_ds_descricao = String.Empty;
        /// <summary>
        /// Int32.MinValue marks an integer field as not yet set. Pesquisar, Inserir, Alterar and
        /// Excluir hand these fields to MinValueToNull together with the rest of their parameters.
        /// </summary>
        private int v_cd_codigo = Int32.MinValue;
        private string v_nr_Banco = String.Empty;
        private string v_nr_agencia = String.Empty;
        private string v_nr_conta = String.Empty;
        private string v_nr_carteira = String.Empty;
        private string v_nr_cedente = String.Empty;
        private string v_ds_instrucoes = String.Empty;
        private string v_ds_tipo_envio = String.Empty;
        private string v_nr_nosso_numero = String.Empty;
        private string v_nr_seguencia = String.Empty;
        private string v_ds_tipo_documento = String.Empty;
        private bool v_fg_conta_poupanca_investimento = false;
        private bool v_fg_utiliza_emissao_via_api = false;
        private string v_cd_transmissao_especifico = String.Empty;
        private string v_nr_cnpj = String.Empty;
        private int v_cd_centro_custo = Int32.MinValue;
        private string v_ds_centro_custo = String.Empty;
        private int v_cd_conta_contabil = Int32.MinValue;
        private string v_ds_conta_contabil = String.Empty;
        private string v_ds_intermediary_banker_dolar = string.Empty;
        private string v_ds_intermediary_banker_euro = string.Empty;
        private string v_ds_swift_code_dolar = string.Empty;
        private string v_ds_swift_code_euro = string.Empty;
        private string v_ds_ABA_dolar = string.Empty;
        private string v_ds_ABA_euro = string.Empty;
        private string v_ds_account_dolar = string.Empty;
        private string v_ds_account_euro = string.Empty;
        private string v_ds_iban_dolar = string.Empty;
        private string v_ds_iban_euro = string.Empty;
        private string v_ds_beneficiary_dolar = string.Empty;
        private string v_ds_beneficiary_euro = string.Empty;
        private string v_ds_arquivo_utilizado_remessa_pagamento = String.Empty;
        private string v_ds_codigo_convenio_remessa_pagamento = string.Empty;

        /// <summary>
        /// These four fields and v_nr_posto have no initializer, and the constructor does not set
        /// them. They stay null until a setter or ConsultaBanco assigns them, and GerarXml writes
        /// them as they are.
        /// </summary>
        private string v_ds_beneficiary_dolar_nacional;
        private string v_ds_beneficiary_euro_nacional;
        private string v_ds_swift_code_dolar_nacional;
        private string v_ds_swift_code_euro_nacional;
        private bool v_fg_caixa = false;

        private bool v_fg_utiliza_api_cobranca = false;
        private bool v_fg_imprime_canhoto_boleto = false;
        private bool v_fg_utiliza_boleto_proprio = false;
        private string v_ds_estacao = String.Empty;

        private string v_nr_posto;
        /// <summary>
        /// Filter value used only by Pesquisar. It is separate from CodigoUsuario, which Inserir,
        /// Alterar and Excluir send as the acting user.
        /// </summary>
        private int v_cd_usuario_pesq = Int32.MinValue;

        /* ArrayLists */
        protected ArrayList v_arr_endereco;
        /// <summary>
        /// Holds user codes. GerarXml turns each entry into text and parses it back as an Int32, so
        /// every entry must print as an integer.
        /// </summary>
        protected ArrayList v_arr_users;

        /// <summary>
        /// Construtora 
        /// </summary>
        public clsDominioBanco() : base()
        {
            //Campos
            v_ds_descricao = String.Empty;
            // These assignments repeat the values the field initializers already gave. The
            // starting state is the same whichever of the two sets is kept.
            v_fg_utiliza_api_cobranca = false;
            v_cd_codigo = Int32.MinValue;
            v_nr_Banco = String.Empty;
            v_nr_agencia = String.Empty;
            v_nr_conta = String.Empty;
            v_nr_carteira = String.Empty;
            v_nr_cedente = String.Empty;
            v_ds_instrucoes = String.Empty;
            v_ds_tipo_envio = String.Empty;
            v_nr_nosso_numero = String.Empty;
            v_nr_seguencia = String.Empty;
            v_ds_tipo_documento = String.Empty;
            v_fg_conta_poupanca_investimento = false;
            v_fg_utiliza_emissao_via_api = false;
            v_cd_transmissao_especifico = String.Empty;
            v_nr_cnpj = string.Empty;

            /* ArrayLists */
            v_arr_endereco = new ArrayList();
            // The two lists exist only because of these lines, since their fields have no
            // initializer. ConsultaBanco calls Clear on v_arr_endereco unconditionally, so it
            // needs that list to exist.
            v_arr_users = new ArrayList();
            v_cd_usuario_pesq = Int32.MinValue;

            //Campos 
            v_cd_centro_custo = Int32.MinValue;
            v_ds_centro_custo = String.Empty;
            v_cd_conta_contabil = Int32.MinValue;
            v_ds_conta_contabil = String.Empty;

            v_ds_intermediary_banker_dolar = string.Empty;
            v_ds_intermediary_banker_euro = string.Empty;
            v_ds_swift_code_dolar = string.Empty;
            v_ds_swift_code_euro = string.Empty;
            v_ds_ABA_dolar = string.Empty;
            v_ds_ABA_euro = string.Empty;
            v_ds_account_dolar = string.Empty;
            v_ds_account_euro = string.Empty;
            v_ds_iban_dolar = string.Empty;
            v_ds_iban_euro = string.Empty;
            v_ds_beneficiary_dolar = string.Empty;
            v_ds_beneficiary_euro = string.Empty;
            v_ds_codigo_convenio_remessa_pagamento = string.Empty;
            v_ds_arquivo_utilizado_remessa_pagamento = string.Empty;
            v_fg_caixa = false;
            v_fg_imprime_canhoto_boleto = false;
            v_fg_utiliza_boleto_proprio = false;
            v_ds_estacao = String.Empty;
        }

        #region Propriedades
        /// <summary>
        /// Lista dos endereços
        /// </summary>
        public ArrayList Endereco
        {
            // Holds clsEndereco objects. GerarXml passes this list unchanged to
            // clsEndereco.GeraXMLEndereco, and ConsultaBanco clears and refills it, so setting it
            // to null makes a later ConsultaBanco throw.
            get { return v_arr_endereco; }
            set { v_arr_endereco = value; }
        }

        /// <summary>
        /// Retorna a coleção de Usuarios
        /// </summary>
        public ArrayList Usuarios
        {
            // GerarXml converts each entry with Int32.Parse(entry.ToString()), so ints and numeric
            // strings both work. A null list or an empty list writes no dado_usuario elements.
            // ConsultaBanco clears this list when a third table comes back, so the list must not
            // be null at that point.
            get { return v_arr_users; }
            set { v_arr_users = value; }
        }

        /// <summary>
        /// Numero do CNPJ
        /// </summary>
        public string NumeroCnpj
        {
            get { return v_nr_cnpj; }
            set { v_nr_cnpj = value; }
        }

        /// <summary>
        /// Estacao
        /// </summary>
        public string Estacao
        {
            // Alterar sends this both as the @ds_estacao parameter and inside the XML. Inserir
            // sends it only inside the XML.
            get { return v_ds_estacao; }
            set { v_ds_estacao = value; }
        }

        /// <summary>
        /// Utiliza o Banco de Tabela Propria do Ezgestao para Geração de Boleto.
        /// </summary>
        public bool UtilizaBoletoProprio
        {
            // Alterar sends it as @fg_utiliza_boleto_proprio and also inside the XML. Inserir
            // carries it only in the XML. ConsultaBanco reads it back from its own column.
            get { return v_fg_utiliza_boleto_proprio; }
            set { v_fg_utiliza_boleto_proprio = value; }
        }

        /// <summary>
        /// Retorna/altera o usuario que esta acessando o sistema
        /// </summary>
        public int CodigoUsuarioPesq
        {
            get { return v_cd_usuario_pesq; }
            set { v_cd_usuario_pesq = value; }
        }

        /// <summary>
        /// Flag indica se imprime canhoto do Boleto
        /// </summary>
        public bool ImprimeCanhoto
        {
            // Same handling as UtilizaBoletoProprio: Alterar sends it as
            // @fg_imprime_canhoto_boleto and in the XML, while Inserir sends it only in the XML.
            get { return v_fg_imprime_canhoto_boleto; }
            set { v_fg_imprime_canhoto_boleto = value; }
        }

        /// <summary>
        /// Flag que indica se utiliza a API do Banco
        /// </summary>
        public bool UtilizaAPICobranca
        {
            // Sent as @fg_utiliza_api_cobranca by both Inserir and Alterar and read back by
            // ConsultaBanco. GerarXml does not write it.
            get { return v_fg_utiliza_api_cobranca; }
            set { v_fg_utiliza_api_cobranca = value; }
        }

        /// <summary>
        /// Define a Seguencia
        /// </summary>
        public string Seguencia
        {
            // Only Alterar sends this value, as @nr_seguencia. AlterarSeguencia writes its own
            // argument and leaves this field unchanged. ConsultaBanco does not load it.
            get { return v_nr_seguencia; }
            set { v_nr_seguencia = value; }
        }
        /// <summary>
        /// Define a Carteira
        /// </summary>
        public string Carteira
        {
            // ConsultaBanco reads nr_carteira only when the result has that column. Inserir and
            // Alterar always send this field.
            get { return v_nr_carteira; }
            set { v_nr_carteira = value; }
        }
        /// <summary>
        /// Cedente
        /// </summary>
        public string Cedente
        {
            // Sent by Inserir and Alterar but not read back by ConsultaBanco. After a
            // ConsultaBanco, this field still holds whatever it held before.
            get { return v_nr_cedente; }
            set { v_nr_cedente = value; }
        }
        /// <summary>
        /// Instrucoes
        /// </summary>
        public string Instrucoes
        {
            get { return v_ds_instrucoes; }
            set { v_ds_instrucoes = value; }
        }
        /// <summary>
        /// Tipo de Envio
        /// </summary>
        public string ArquivoEnvio
        {
            get { return v_ds_tipo_envio; }
            set { v_ds_tipo_envio = value; }
        }
        /// <summary>
        /// Nosso Numero (Atualmente, apenas SICOOB CASTRO utiliza). Nas demais contas, utilizamos v_nr_seguencia como base para o Nosso Numero.
        /// </summary>
        public string NossoNumero
        {
            // ConsultaBanco reads this only when the result has an nr_nosso_numero column;
            // otherwise the previous value stays. Inserir and Alterar send it as @nr_nosso_numero.
            get { return v_nr_nosso_numero; }
            set { v_nr_nosso_numero = value; }
        }
        /// <summary>
        /// Código da conta
        /// </summary>
        public int Codigo
        {
            // ConsultaBanco does not set this from its id. Assign Codigo before calling Alterar,
            // AlterarSeguencia or Excluir, because all three key on @cd_codigo.
            get { return v_cd_codigo; }
            set { v_cd_codigo = value; }
        }

        /// <summary>
        /// Descrição do banco
        /// </summary>
        public string Descricao
        {
            // ConsultaBanco fills this from the ds_banco column. Pesquisar, Inserir and Alterar
            // send it as @ds_descricao.
            get { return v_ds_descricao; }
            set { v_ds_descricao = value; }
        }

        /// <summary>
        /// Numero do banco
        /// </summary>
        public string Banco
        {
            // ConsultaBanco reads nr_banco, nr_agencia and nr_conta only when the result contains
            // those columns. Pesquisar uses all three as filters.
            get { return v_nr_Banco; }
            set { v_nr_Banco = value; }
        }

        /// <summary>
        /// Numero da agencia
        /// </summary>
        public string Agencia
        {
            get { return v_nr_agencia; }
            set { v_nr_agencia = value; }
        }

        /// <summary>
        /// Numero da conta
        /// </summary>
        public string Conta
        {
            get { return v_nr_conta; }
            set { v_nr_conta = value; }
        }
        /// <summary>
        /// Tipo do Documento
        /// </summary>
        public string TipoDocumento
        {
            // Sent by Inserir and Alterar but not loaded by ConsultaBanco. The same holds for
            // CodigoTransmissaoEspec, CentroCusto and CodigoContaContabil.
            get { return v_ds_tipo_documento; }
            set { v_ds_tipo_documento = value; }
        }

        /// <summary>
        /// Conta Poupança ou Investimento
        /// </summary>
        public bool ContaPoupancaInvestimento
        {
            // Sent as a Bit parameter by Inserir and Alterar. ConsultaBanco reads it from the
            // first row without checking that the column exists.
            get { return v_fg_conta_poupanca_investimento; }
            set { v_fg_conta_poupanca_investimento = value; }
        }

        /// <summary>
        /// Flag que determina se o banco irá utilizar a ferramenta de geração de remessa do Ezgestao ou utilizará a API que o bando disponablizar.
        /// </summary>
        public bool UtilizaEmissaoViaAPI
        {
            // ConsultaBanco loads this when the fg_utiliza_emissao_via_api column exists. Inserir,
            // Alterar and GerarXml do not send it.
            get { return v_fg_utiliza_emissao_via_api; }
            set { v_fg_utiliza_emissao_via_api = value; }
        }

        /// <summary>
        /// Codigo Transmissao Específico para cada remessa
        /// </summary>
        public string CodigoTransmissaoEspec
        {
            get { return v_cd_transmissao_especifico; }
            set { v_cd_transmissao_especifico = value; }
        }
        /// <summary>
        /// Codigo do Centro de Custo
        /// </summary>
        public int CentroCusto
        {
            // If left at Int32.MinValue, this value goes to MinValueToNull in Inserir and Alterar
            // along with CodigoContaContabil.
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }
        /// <summary>
        /// Descrição do Centro de Custo
        /// </summary>
        public string DescricaoCentroCusto
        {
            get { return v_ds_centro_custo; }
            set { v_ds_centro_custo = value; }
        }
        /// <summary>
        /// Codigo da Conta Contabil
        /// </summary>
        public int CodigoContaContabil
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }
        /// <summary>
        /// Descrição da Conta Contabil
        /// </summary>
        public string DescricaoContaContabil
        {
            get { return v_ds_conta_contabil; }
        }

        /// <summary>
        /// Beneficiary Dolar
        /// </summary>
        public String BeneficiaryDolar
        {
            // The twelve Dolar and Euro transfer values are not separate parameters. Inserir and
            // Alterar send them only inside the XML from GerarXml, and ConsultaBanco reads them
            // back as columns of the first table.
            get { return v_ds_beneficiary_dolar; }
            set { v_ds_beneficiary_dolar = value; }
        }

        /// <summary>
        /// Iban Euro
        /// </summary>
        public String IbanEuro
        {
            get { return v_ds_iban_euro; }
            set { v_ds_iban_euro = value; }
        }

        /// <summary>
        /// Iban Dolar
        /// </summary>
        public String IbanDolar
        {
            get { return v_ds_iban_dolar; }
            set { v_ds_iban_dolar = value; }
        }

        /// <summary>
        /// Account Euro
        /// </summary>
        public String AccountEuro
        {
            get { return v_ds_account_euro; }
            set { v_ds_account_euro = value; }
        }

        /// <summary>
        /// Account Dolar
        /// </summary>
        public String AccountDolar
        {
            get { return v_ds_account_dolar; }
            set { v_ds_account_dolar = value; }
        }

        /// <summary>
        /// ABA Euro
        /// </summary>
        public String ABAEuro
        {
            get { return v_ds_ABA_euro; }
            set { v_ds_ABA_euro = value; }
        }

        /// <summary>
        /// ABA Dolar
        /// </summary>
        public String ABADolar
        {
            get { return v_ds_ABA_dolar; }
            set { v_ds_ABA_dolar = value; }
        }

        /// <summary>
        /// SWIFT Code Euro
        /// </summary>
        public String SwiftCodeEuro
        {
            get { return v_ds_swift_code_euro; }
            set { v_ds_swift_code_euro = value; }
        }

        /// <summary>
        /// SWIFT Code Dolar
        /// </summary>
        public String SwiftCodeDolar
        {
            get { return v_ds_swift_code_dolar; }
            set { v_ds_swift_code_dolar = value; }
        }

        /// <summary>
        /// Intermediary Banker Euro
        /// </summary>
        public String IntermediaryBankerEuro
        {
            get { return v_ds_intermediary_banker_euro; }
            set { v_ds_intermediary_banker_euro = value; }
        }

        /// <summary>
        /// Intermediary Banker Dolar
        /// </summary>
        public String IntermediaryBankerDolar
        {
            get { return v_ds_intermediary_banker_dolar; }
            set { v_ds_intermediary_banker_dolar = value; }
        }

        /// <summary>
        /// Beneficiary Euro
        /// </summary>
        public String BeneficiaryEuro
        {
            get { return v_ds_beneficiary_euro; }
            set { v_ds_beneficiary_euro = value; }
        }

        /// <summary>
        /// Código do arquivo-padrão utilizado para a geração do arquivo de remessa de pagamentos no formato XML para esse banco
        /// </summary>
        public string RemessaPagamentoCodArquivoUtilizado
        {
            // ConsultaBanco loads this value. No parameter list here and not GerarXml include it,
            // so Inserir and Alterar do not write it.
            get { return v_ds_arquivo_utilizado_remessa_pagamento; }
            set { v_ds_arquivo_utilizado_remessa_pagamento = value; }
        }

        /// <summary>
        /// Código do convênio (SICOOB PAGAMENTO) utilizado para a geração do arquivo de remessa de pagamentos no formato XML para esse banco
        /// </summary>
        public string RemessaPagamentoCodigoConvenio
        {
            // GerarXml writes it into the XML, and ConsultaBanco reads it back as a column.
            get { return v_ds_codigo_convenio_remessa_pagamento; }
            set { v_ds_codigo_convenio_remessa_pagamento = value; }
        }

        /// <summary>
        /// Swift Code Euro Nacional
        /// </summary>
        public String SwiftCodeEuroNacional
        {
            get { return v_ds_swift_code_euro_nacional; }
            set { v_ds_swift_code_euro_nacional = value; }
        }

        /// <summary>
        /// Swift Code Dolar Nacional
        /// </summary>
        public String SwiftCodeDolarNacional
        {
            get { return v_ds_swift_code_dolar_nacional; }
            set { v_ds_swift_code_dolar_nacional = value; }
        }

        /// <summary>
        /// Beneficiary Euro Nacional
        /// </summary>
        public String BeneficiaryEuroNacional
        {
            get { return v_ds_beneficiary_euro_nacional; }
            set { v_ds_beneficiary_euro_nacional = value; }
        }

        /// <summary>
        /// Beneficiary Dolar Nacional
        /// </summary>
        public String BeneficiaryDolarNacional
        {
            get { return v_ds_beneficiary_dolar_nacional; }
            set { v_ds_beneficiary_dolar_nacional = value; }
        }

        /// <summary>
        /// Flag que indica se é uma conta caixa.
        /// </summary>
        public bool Caixa
        {
            // Carried only in the XML, and read back from the fg_caixa column.
            get { return v_fg_caixa; }
            set { v_fg_caixa = value; }
        }

        /// <summary>
        /// Numero do Posto
        /// </summary>
        public string Posto
        {
            // Starts null. Inserir and Alterar send it as @nr_posto and also write it into the
            // XML.
            get { return v_nr_posto; }
            set { v_nr_posto = value; }
        }

        #endregion

        //Métodos
        /// <summary>
        /// Retorna um DataSet com o resultado da pesquisa 
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Pesquisar()
        {
            // Every field read here acts as a filter. For example, on a fresh instance with only
            // Descricao set, @ds_descricao gets that text, the bank, agency and account filters
            // get empty strings, and both integer filters get Int32.MinValue. MinValueToNull then
            // processes all six values.
            SqlParameter[] p = new SqlParameter[6];
            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_codigo;

            p[1] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[1].Value = v_ds_descricao;

            p[2] = new SqlParameter("@nr_banco", SqlDbType.VarChar);
            p[2].Value = v_nr_Banco;

            p[3] = new SqlParameter("@nr_agencia", SqlDbType.VarChar);
            p[3].Value = v_nr_agencia;

            p[4] = new SqlParameter("@nr_conta", SqlDbType.VarChar);
            p[4].Value = v_nr_conta;

            p[5] = new SqlParameter("@cd_usuario_pesq", SqlDbType.Int);
            p[5].Value = v_cd_usuario_pesq;
            MinValueToNull(p);

            // Returns the whole DataSet that the procedure produces. The object's fields are not
            // filled from it; ConsultaBanco does that.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona, p);
        }

        /// <summary>
        /// Seleciona
        /// </summary>
        /// <param name="_Codigo">Codigo</param>
        /// <returns>DataSet</returns>
        public DataSet PesquisarBanco(int _Codigo)
        {
            // Unlike Pesquisar, this takes the code as an argument and leaves the object's fields
            // untouched. An argument of Int32.MinValue goes through MinValueToNull like any other
            // integer value.
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = _Codigo;
            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona_banco, p);
        }

        /// <summary>
        /// Inserir
        /// </summary>
        public void Inserir()
        {
            // Nineteen parameters. There is no @cd_codigo, because the row is new, and no
            // @nr_seguencia. The printing, own-boleto and station flags travel only inside the XML
            // in p[15], while Alterar also sends them as separate parameters.
            SqlParameter[] p = new SqlParameter[19];

            p[0] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[0].Value = v_ds_descricao;

            p[1] = new SqlParameter("@nr_banco", SqlDbType.VarChar);
            p[1].Value = v_nr_Banco;

            p[2] = new SqlParameter("@nr_agencia", SqlDbType.VarChar);
            p[2].Value = v_nr_agencia;

            p[3] = new SqlParameter("@nr_conta", SqlDbType.VarChar);
            p[3].Value = v_nr_conta;

            p[4] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            // CodigoUsuario, not CodigoUsuarioPesq, is recorded as the inserting user.
            p[4].Value = CodigoUsuario;

            p[5] = new SqlParameter("@nr_carteira", SqlDbType.VarChar);
            p[5].Value = v_nr_carteira;

            p[6] = new SqlParameter("@nr_cedente", SqlDbType.VarChar);
            p[6].Value = v_nr_cedente;

            p[7] = new SqlParameter("@ds_instrucoes", SqlDbType.VarChar);
            p[7].Value = v_ds_instrucoes;

            p[8] = new SqlParameter("@ds_tipo_envio", SqlDbType.VarChar);
            p[8].Value = v_ds_tipo_envio;

            p[9] = new SqlParameter("@nr_nosso_numero", SqlDbType.VarChar);
            p[9].Value = v_nr_nosso_numero;

            p[10] = new SqlParameter("@ds_tipo_documento", SqlDbType.VarChar);
            p[10].Value = v_ds_tipo_documento;

            p[11] = new SqlParameter("@fg_conta_poupanca_investimento", SqlDbType.Bit);
            p[11].Value = v_fg_conta_poupanca_investimento;

            p[12] = new SqlParameter("@cd_transmissao_especifico", SqlDbType.VarChar);
            p[12].Value = v_cd_transmissao_especifico;

            p[13] = new SqlParameter("@cd_conta_contabil", SqlDbType.Int);
            p[13].Value = v_cd_conta_contabil;

            p[14] = new SqlParameter("@cd_centro_custo", SqlDbType.Int);
            p[14].Value = v_cd_centro_custo;

            p[15] = new SqlParameter("@ds_xml_banco", SqlDbType.NText);
            // GerarXml runs here, so the address and user lists must be complete before Inserir is
            // called. Their content reaches the database only through this string.
            p[15].Value = GerarXml();

            p[16] = new SqlParameter("@fg_utiliza_api_cobranca", SqlDbType.Bit);
            p[16].Value = v_fg_utiliza_api_cobranca;

            p[17] = new SqlParameter("@nr_cnpj", SqlDbType.VarChar);
            p[17].Value = v_nr_cnpj;

            p[18] = new SqlParameter("@nr_posto", SqlDbType.VarChar);
            p[18].Value = v_nr_posto;

            // Runs once over the finished array. Any new parameter must be assigned above this
            // call, and the array length raised to match its index.
            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, p);
        }

        /// <summary>
        /// Alterar
        /// </summary>
        public void AlterarSeguencia(string seguencia)
        {
            // Only the code and the sequence are sent. The argument is written, not
            // v_nr_seguencia, and v_cd_codigo must already identify the row.
            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_codigo;

            p[1] = new SqlParameter("@nr_seguencia", SqlDbType.VarChar);
            p[1].Value = seguencia;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera_seguencia, p);
        }

        /// <summary>
        /// Alterar
        /// </summary>
        public void Alterar()
        {
            // Twenty-four parameters: everything Inserir sends, plus the code, the sequence, and
            // the printing, own-boleto and station values. The array length is fixed, so adding a
            // parameter means raising 24 and using the next index.
            SqlParameter[] p = new SqlParameter[24];

            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_codigo;

            p[1] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[1].Value = v_ds_descricao;

            p[2] = new SqlParameter("@nr_banco", SqlDbType.VarChar);
            p[2].Value = v_nr_Banco;

            p[3] = new SqlParameter("@nr_agencia", SqlDbType.VarChar);
            p[3].Value = v_nr_agencia;

            p[4] = new SqlParameter("@nr_conta", SqlDbType.VarChar);
            p[4].Value = v_nr_conta;

            p[5] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            // The acting user goes in as @cd_usuario_alteracao here, while Inserir uses
            // @cd_usuario_inclusao for the same CodigoUsuario value.
            p[5].Value = CodigoUsuario;

            p[6] = new SqlParameter("@nr_carteira", SqlDbType.VarChar);
            p[6].Value = v_nr_carteira;

            p[7] = new SqlParameter("@nr_cedente", SqlDbType.VarChar);
            p[7].Value = v_nr_cedente;

            p[8] = new SqlParameter("@ds_instrucoes", SqlDbType.VarChar);
            p[8].Value = v_ds_instrucoes;

            p[9] = new SqlParameter("@ds_tipo_envio", SqlDbType.VarChar);
            p[9].Value = v_ds_tipo_envio;

            p[10] = new SqlParameter("@nr_nosso_numero", SqlDbType.VarChar);
            p[10].Value = v_nr_nosso_numero;

            p[11] = new SqlParameter("@nr_seguencia", SqlDbType.VarChar);
            p[11].Value = v_nr_seguencia;

            p[12] = new SqlParameter("@ds_tipo_documento", SqlDbType.VarChar);
            p[12].Value = v_ds_tipo_documento;

            p[13] = new SqlParameter("@fg_conta_poupanca_investimento", SqlDbType.Bit);
            p[13].Value = v_fg_conta_poupanca_investimento;

            p[14] = new SqlParameter("@cd_transmissao_especifico", SqlDbType.VarChar);
            p[14].Value = v_cd_transmissao_especifico;

            p[15] = new SqlParameter("@cd_conta_contabil", SqlDbType.Int);
            p[15].Value = v_cd_conta_contabil;

            p[16] = new SqlParameter("@cd_centro_custo", SqlDbType.Int);
            p[16].Value = v_cd_centro_custo;

            p[17] = new SqlParameter("@ds_xml_banco", SqlDbType.NText);
            // The XML is rebuilt from the current lists. An Alterar called right after
            // ConsultaBanco therefore writes back the addresses and users that ConsultaBanco
            // loaded.
            p[17].Value = GerarXml();

            p[18] = new SqlParameter("@fg_utiliza_api_cobranca", SqlDbType.Bit);
            p[18].Value = v_fg_utiliza_api_cobranca;

            p[19] = new SqlParameter("@fg_imprime_canhoto_boleto", SqlDbType.Bit);
            p[19].Value = v_fg_imprime_canhoto_boleto;

            p[20] = new SqlParameter("@fg_utiliza_boleto_proprio", SqlDbType.Bit);
            p[20].Value = v_fg_utiliza_boleto_proprio;

            // The station text is sent as NText, the same type as the XML parameter above.
            p[21] = new SqlParameter("@ds_estacao", SqlDbType.NText);
            p[21].Value = v_ds_estacao;

            p[22] = new SqlParameter("@nr_cnpj", SqlDbType.VarChar);
            p[22].Value = v_nr_cnpj;

            p[23] = new SqlParameter("@nr_posto", SqlDbType.VarChar);
            p[23].Value = v_nr_posto;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, p);
        }

        /// <summary>
        /// Excluir
        /// </summary>
        public void Excluir()
        {
            // Excluir keys only on v_cd_codigo and records CodigoUsuario as @cd_usuario_alteracao.
            // No other field affects the call.
            SqlParameter[] p = new SqlParameter[2];

            //Codigo
            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_codigo;

            //Cd_Usuario_Alteracao
            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, p);
        }

        #region Nosso Numero

        /// <summary>
        /// Gera Nosso Numero
        /// </summary>
        public string GeraNossoNumero(int codigoBanco)
        {
            // Takes the bank code as an argument and skips MinValueToNull. It returns the
            // procedure's scalar result converted with ToString and updates nothing in the object.
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@cd_banco", SqlDbType.Int);
            p[0].Value = codigoBanco;

            return SqlHelper.ExecuteScalar(v_connectionstring, CommandType.StoredProcedure, v_pr_nosso_numero, p).ToString();
        }

        /// <summary>
        /// Pega Nosso Numero
        /// </summary>
        public string PegaNossoNumero(int CodigoDocumento)
        {
            // Same pattern as GeraNossoNumero, but keyed on a document number and running
            // v_pr_conta_receber_nosso_numero. The object's own NossoNumero is left unchanged.
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@nr_documento", SqlDbType.Int);
            p[0].Value = CodigoDocumento;

            return SqlHelper.ExecuteScalar(v_connectionstring, CommandType.StoredProcedure, v_pr_conta_receber_nosso_numero, p).ToString();
        }
        #endregion


        protected virtual string GerarXml()
        {
            // Builds the XML in memory through a StringWriter. No XML declaration is written, and
            // the outermost element is literally named xml.
            StringWriter sw = new StringWriter();
            XmlWriter w = new XmlTextWriter(sw);
            //escreve o cabecalho do xml
            w.WriteStartElement("xml");
            // Layout: xml contains dados_banco, which holds one dado_banco with the bank values
            // and address output, followed by one dado_usuario per user as siblings of dado_banco.
            w.WriteStartElement("dados_banco");

            // The bank values below are written through clsUtil.EscreverAtributo while dado_banco
            // is the open element, under the same names ConsultaBanco reads back as columns. If
            // GeraXMLEndereco writes child elements, any new EscreverAtributo call must go above
            // it, because an XmlWriter rejects attributes once an element has content.
            w.WriteStartElement("dado_banco");

            // Intermediary Banker Dolar
            clsUtil.EscreverAtributo(w, "ds_intermediary_banker_dolar", v_ds_intermediary_banker_dolar);

            // Intermediary Banker Euro
            clsUtil.EscreverAtributo(w, "ds_intermediary_banker_euro", v_ds_intermediary_banker_euro);

            // Swift Code Dolar
            clsUtil.EscreverAtributo(w, "ds_swift_code_dolar", v_ds_swift_code_dolar);

            // Swift Code Euro
            clsUtil.EscreverAtributo(w, "ds_swift_code_euro", v_ds_swift_code_euro);

            // ABA Dolar
            clsUtil.EscreverAtributo(w, "ds_ABA_dolar", v_ds_ABA_dolar);

            // ABA Euro
            clsUtil.EscreverAtributo(w, "ds_ABA_euro", v_ds_ABA_euro);

            // Account Dolar
            clsUtil.EscreverAtributo(w, "ds_account_dolar", v_ds_account_dolar);

            // Account Euro
            clsUtil.EscreverAtributo(w, "ds_account_euro", v_ds_account_euro);

            // IBAN Dolar
            clsUtil.EscreverAtributo(w, "ds_iban_dolar", v_ds_iban_dolar);

            // IBAN Euro
            clsUtil.EscreverAtributo(w, "ds_iban_euro", v_ds_iban_euro);

            // Beneficiary Dolar
            clsUtil.EscreverAtributo(w, "ds_beneficiary_dolar", v_ds_beneficiary_dolar);

            // Beneficiary Euro
            clsUtil.EscreverAtributo(w, "ds_beneficiary_euro", v_ds_beneficiary_euro);

            // Código do convênio (SICOOB PAGAMENTOS) utilizado durante a geração do arquivo de remesssa de pagamento (CNAB400)
            clsUtil.EscreverAtributo(w, "ds_codigo_convenio_remessa_pagamento", v_ds_codigo_convenio_remessa_pagamento);
                        
            // Beneficiary Dolar Nacional
            clsUtil.EscreverAtributo(w, "ds_beneficiary_dolar_nacional", v_ds_beneficiary_dolar_nacional);

            // Beneficiary Euro Nacional
            clsUtil.EscreverAtributo(w, "ds_beneficiary_euro_nacional", v_ds_beneficiary_euro_nacional);

            // Swift Code Dolar Nacional
            clsUtil.EscreverAtributo(w, "ds_swift_code_dolar_nacional", v_ds_swift_code_dolar_nacional);

            // Swift Code Euro Nacional
            clsUtil.EscreverAtributo(w, "ds_swift_code_euro_nacional", v_ds_swift_code_euro_nacional);

            //Indica se o Boleto utilizará a função Caixa
            clsUtil.EscreverAtributo(w, "fg_caixa", v_fg_caixa);

            //Indica se imprime canhoto ou não
            clsUtil.EscreverAtributo(w, "fg_imprime_canhoto_boleto", v_fg_imprime_canhoto_boleto);

            //Indica se utiliza Gerador de Boleto próprio
            clsUtil.EscreverAtributo(w, "fg_utiliza_boleto_proprio", v_fg_utiliza_boleto_proprio);

            //Indica a estação de Trabalho que utilizará o Gerador de Boleto próprio
            clsUtil.EscreverAtributo(w, "ds_estacao", v_ds_estacao);

            // Número do CNPJ
            clsUtil.EscreverAtributo(w, "nr_cnpj", v_nr_cnpj);

            // Número do Posto
            clsUtil.EscreverAtributo(w, "nr_posto", v_nr_posto);

            // Endereco
            clsEndereco.GeraXMLEndereco(w, v_arr_endereco);

            // Closes dado_banco, so the user elements that follow sit beside it under dados_banco,
            // not inside it.
            w.WriteEndElement();

            // Usuarios            
            if (v_arr_users != null && v_arr_users.Count > 0)
            {
                // Example: a list holding 7 and "12" writes two dado_usuario elements, with
                // cd_usuario 7 and 12. An entry whose text is not an integer makes Int32.Parse
                // throw FormatException, and then no XML is returned.
                for (int _Cont = 0; _Cont < v_arr_users.Count; _Cont++)
                {
                    w.WriteStartElement("dado_usuario");
                    clsUtil.EscreverAtributo(w, "cd_usuario", Int32.Parse(v_arr_users[_Cont].ToString()));
                    w.WriteEndElement();
                }
            }

            // These two calls close dados_banco and then the outer xml element, in that order.
            w.WriteEndElement();

            w.WriteEndElement();
            // Close flushes the writer, so it must come before sw.ToString reads the text.
            w.Close();
            return sw.ToString();
        }

        /// <summary>
        /// Consulta banco
        /// </summary>
        /// <param name="id">id</param>
        public void ConsultaBanco(int id)
        {
            // Only the first of seven positional values is set; the other six stay null. The
            // result must hold at least two tables, and the first table must have a row, because
            // Tables[1] and Rows[0] are read without checks.
            object[] parametros = new object[7];
            parametros[0] = id;
            DataSet data = SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona, MinValueToNull(parametros));

            // Every column from here down to nr_posto is read from the first row without a
            // presence check, so the procedure must return each one. The columns further down are
            // checked with Columns.Contains.
            v_ds_intermediary_banker_dolar = CarregaDataRowString(data.Tables[0].Rows[0], "ds_intermediary_banker_dolar");
            v_ds_intermediary_banker_euro = CarregaDataRowString(data.Tables[0].Rows[0], "ds_intermediary_banker_euro");
            v_ds_swift_code_dolar = CarregaDataRowString(data.Tables[0].Rows[0], "ds_swift_code_dolar");
            v_ds_swift_code_euro = CarregaDataRowString(data.Tables[0].Rows[0], "ds_swift_code_euro");
            v_ds_ABA_dolar = CarregaDataRowString(data.Tables[0].Rows[0], "ds_ABA_dolar");
            v_ds_ABA_euro = CarregaDataRowString(data.Tables[0].Rows[0], "ds_ABA_euro");
            v_ds_account_dolar = CarregaDataRowString(data.Tables[0].Rows[0], "ds_account_dolar");
            v_ds_account_euro = CarregaDataRowString(data.Tables[0].Rows[0], "ds_account_euro");
            v_ds_iban_dolar = CarregaDataRowString(data.Tables[0].Rows[0], "ds_iban_dolar");
            v_ds_iban_euro = CarregaDataRowString(data.Tables[0].Rows[0], "ds_iban_euro");
            v_ds_beneficiary_dolar = CarregaDataRowString(data.Tables[0].Rows[0], "ds_beneficiary_dolar");
            v_ds_beneficiary_euro = CarregaDataRowString(data.Tables[0].Rows[0], "ds_beneficiary_euro");
            v_ds_arquivo_utilizado_remessa_pagamento = CarregaDataRowString(data.Tables[0].Rows[0], "ds_arquivo_utilizado_remessa_pagamento");
            v_ds_codigo_convenio_remessa_pagamento = CarregaDataRowString(data.Tables[0].Rows[0], "ds_codigo_convenio_remessa_pagamento");

            v_ds_beneficiary_dolar_nacional = CarregaDataRowString(data.Tables[0].Rows[0], "ds_beneficiary_dolar_nacional");
            v_ds_beneficiary_euro_nacional = CarregaDataRowString(data.Tables[0].Rows[0], "ds_beneficiary_euro_nacional");
            v_ds_swift_code_dolar_nacional = CarregaDataRowString(data.Tables[0].Rows[0], "ds_swift_code_dolar_nacional");
            v_ds_swift_code_euro_nacional = CarregaDataRowString(data.Tables[0].Rows[0], "ds_swift_code_euro_nacional");


            // Cedente, instructions, send type, sequence, document type, transmission code, cost
            // centre, accounting account and Codigo are not loaded here. They keep their earlier
            // values, and a following Alterar sends those values.
            v_fg_conta_poupanca_investimento = CarregaDataRowBoolean(data.Tables[0].Rows[0], "fg_conta_poupanca_investimento");
            v_fg_utiliza_api_cobranca = CarregaDataRowBoolean(data.Tables[0].Rows[0], "fg_utiliza_api_cobranca");
            v_fg_caixa = CarregaDataRowBoolean(data.Tables[0].Rows[0], "fg_caixa");
            // The description comes from the ds_banco column, not from a column with the field's
            // own name.
            v_ds_descricao = CarregaDataRowString(data.Tables[0].Rows[0], "ds_banco");

            v_ds_estacao = CarregaDataRowString(data.Tables[0].Rows[0], "ds_estacao");
            v_fg_utiliza_boleto_proprio = CarregaDataRowBoolean(data.Tables[0].Rows[0], "fg_utiliza_boleto_proprio");
            v_fg_imprime_canhoto_boleto = CarregaDataRowBoolean(data.Tables[0].Rows[0], "fg_imprime_canhoto_boleto");
            v_nr_cnpj = CarregaDataRowString(data.Tables[0].Rows[0], "nr_cnpj");
            v_nr_posto = CarregaDataRowString(data.Tables[0].Rows[0], "nr_posto");

            // These optional columns are loaded only when present. If a column is missing, the
            // matching field keeps its earlier value.
            if (data.Tables[0].Columns.Contains("nr_banco"))
            {
                v_nr_Banco = CarregaDataRowString(data.Tables[0].Rows[0], "nr_banco");
            }

            if (data.Tables[0].Columns.Contains("nr_agencia"))
            {
                v_nr_agencia = CarregaDataRowString(data.Tables[0].Rows[0], "nr_agencia");
            }

            if (data.Tables[0].Columns.Contains("nr_conta"))
            {
                v_nr_conta = CarregaDataRowString(data.Tables[0].Rows[0], "nr_conta");
            }

            if (data.Tables[0].Columns.Contains("nr_carteira"))
            {
                v_nr_carteira = CarregaDataRowString(data.Tables[0].Rows[0], "nr_carteira");
            }

            if (data.Tables[0].Columns.Contains("nr_nosso_numero"))
            {
                v_nr_nosso_numero = CarregaDataRowString(data.Tables[0].Rows[0], "nr_nosso_numero");
            }

            if (data.Tables[0].Columns.Contains("fg_utiliza_emissao_via_api"))
            {
                v_fg_utiliza_emissao_via_api = CarregaDataRowBoolean(data.Tables[0].Rows[0], "fg_utiliza_emissao_via_api");
            }

            // The second result table lists one address code per row, and each address is loaded
            // by a separate call. v_arr_endereco is cleared first, so calling ConsultaBanco twice
            // on the same instance does not double the addresses that GerarXml writes.
            v_arr_endereco.Clear();
            foreach (DataRow dr in data.Tables[1].Rows)
            {
                clsEndereco endereco = new clsEndereco();
                // Each address is loaded by its own Carregar call, given the address code and this
                // bank's id. So N address rows mean N further Carregar calls.
                endereco.Carregar(Convert.ToInt32(dr["cd_endereco"]), id);
                v_arr_endereco.Add(endereco);
            }

            // The users table is optional. When only two tables come back, v_arr_users is left as
            // it was. When a third table comes back, the list is cleared and its rows are added
            // the same way the addresses are.
            if (data.Tables.Count > 2)
            {
                //Users
                v_arr_users.Clear();
                foreach (DataRow drUser in data.Tables[2].Rows)
                {
                    // Codes are stored as int, and GerarXml later turns them back into text and
                    // parses them again.
                    v_arr_users.Add(int.Parse(drUser["cd_usuario"].ToString()));
                }
            }
            // The DataSet is disposed only after every value has been copied into fields and
            // lists.
            data.Dispose();
        }

        /// <summary>
        /// Seleciona o banco, agência, conta, carteira e numero de cedente principais da empresa
        /// </summary>
        /// <param name="CodigoEmpresa">CodigoEmpresa</param>
        public DataRow SelecionaBancoSacadorAvalista(int CodigoEmpresa)
        {
            // The procedure name is written inline here rather than kept with the other names
            // above. Only the company code is passed, after MinValueToNull.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, "pr_financeiro_seleciona_banco_sacador_avalista ", MinValueToNull(new object[] { CodigoEmpresa }));
            // Only the first row of the first table is returned. An empty table makes Rows[0]
            // throw IndexOutOfRangeException.
            return ds.Tables[0].Rows[0];
        }
    }
}
