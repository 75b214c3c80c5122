/*
 * Stores a bank's payment-document setup, including the SISPAG layout codes, through five stored
 * procedures: one each to insert, update, look up, list and delete. Inserir, Alterar and Excluir
 * take all their values as arguments and never read the instance properties. Pesquisar does read
 * the Documento and Remessa properties, so callers must set those first. Every call passes its
 * values through MinValueToNull into SqlHelper, using the connection string held by clsBase.
 * Throughout, int.MinValue marks an integer as unset, and eTipoDocumento.Nulo carries that same
 * value.
 */
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsBancoTipoDocumento:clsBase
    {
        #region Declaração das StoreProcedures
        /// <summary>
        /// SqlHelper calls the database procedures by exactly these names, so a renamed procedure
        /// must be renamed here as well.
        /// </summary>
        const string c_pr_inclui = "pr_banco_documento_pagamento_inclui";
        const string c_pr_altera = "pr_banco_documento_pagamento_altera";
        const string c_pr_documento = "pr_banco_documento_pagamento_documento";
        const string c_pr_seleciona = "pr_banco_documento_pagamento_seleciona";
        const string c_pr_exclui = "pr_banco_documento_pagamento_exclui";
        #endregion

        #region Declaração das Variáveis
        /// <summary>
        /// int.MinValue is the "not set" marker for every integer field, and these raw values are
        /// what Pesquisar hands to MinValueToNull.
        /// </summary>
        protected int v_cd_banco = int.MinValue;
        protected int v_cd_tipo_documento = int.MinValue;
        protected int v_cd_remessa = int.MinValue;
        protected string v_ds_descricao = string.Empty;
        protected int v_cd_codigo = int.MinValue;

	    //Layout SISPAG (SUFIXOS e SIGLAS)
        private eTipoDocumento v_ind_tipo_documento_pagamento;
        /// <summary>
        /// These fields have no initializer, so the constructor is what makes them start as empty
        /// strings instead of null.
        /// </summary>
        private string v_nr_tipo_servico;
        private string v_nr_forma_lancamento;
        private string v_nr_finalidade_doc;
        private string v_nr_finalidade_ted;
        private string v_nr_finalidade_complementar;
        private string v_cd_camara_compensacao;
        private string v_cd_historico_credito; 
        #endregion

        #region Propriedades
        /// <summary>
        /// Each property just reads or writes its backing field, with no validation. Descricao,
        /// Codigo and Banco are not read by any method in this class.
        /// </summary>
        public string Descricao
        {
            get
            {
                return v_ds_descricao;
            }
            set
            {
                v_ds_descricao = value;
            }
        }

        public int Remessa
        {
            get
            {
                return v_cd_remessa;
            }
            set
            {
                v_cd_remessa = value;
            }
        }

        public int Codigo
        {
            get
            {
                return v_cd_codigo;
            }
            set
            {
                v_cd_codigo = value;
            }
        }

        public int Banco
        {
            get
            {
                return v_cd_banco;
            }
            set
            {
                v_cd_banco = value;
            }
        }

        public int Documento
        {
            get
            {
                return v_cd_tipo_documento;
            }
            set
            {
                v_cd_tipo_documento = value;
            }
        }

	    //Layout SISPAG (SUFIXOS e SIGLAS)
        public string TipoServico
        {
            // The SISPAG string properties return whatever was last assigned, which is an empty
            // string on a freshly built object.
            get
            {
                return v_nr_tipo_servico;
            }
            set
            {
                v_nr_tipo_servico = value;
            }
        }

        public string FormaLancamento
        {
            get
            {
                return v_nr_forma_lancamento;
            }
            set
            {
                v_nr_forma_lancamento = value;
            }
        }

        public string FinalidadeDOC
        {
            get
            {
                return v_nr_finalidade_doc;
            }
            set
            {
                v_nr_finalidade_doc = value;
            }
        }

        public string FinalidadeTED
        {
            get
            {
                return v_nr_finalidade_ted;
            }
            set
            {
                v_nr_finalidade_ted = value;
            }
        }

        public string FinalidadeComplementar
        {
            get
            {
                return v_nr_finalidade_complementar;
            }
            set
            {
                v_nr_finalidade_complementar = value;
            }
        }

        public string CodCamaraCompensacao
        {
            get
            {
                return v_cd_camara_compensacao;
            }
            set
            {
                v_cd_camara_compensacao = value;
            }
        }

        public string CodHistoricoCredito
        {
            get
            {
                return v_cd_historico_credito;
            }
            set
            {
                v_cd_historico_credito = value;
            }
        }

        public eTipoDocumento TipoDocumentoPagamento
        {
            get
            {
                return v_ind_tipo_documento_pagamento;
            }
            set
            {
                v_ind_tipo_documento_pagamento = value;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Repeats the integer sentinels from the field initializers. It also sets the SISPAG
        /// fields, which would otherwise be null strings and an enum value of 0, and 0 is not a
        /// member of eTipoDocumento.
        /// </summary>
        public clsBancoTipoDocumento()
        {
		    //Variáveis
            v_cd_banco = int.MinValue;
            v_cd_tipo_documento = int.MinValue;
            v_cd_remessa = int.MinValue;
            v_cd_codigo = int.MinValue;

            //Layout SISPAG (SUFIXOS e SIGLAS)
            v_ind_tipo_documento_pagamento = eTipoDocumento.Nulo;
            v_nr_tipo_servico = string.Empty;
            v_nr_forma_lancamento = string.Empty;
            v_nr_finalidade_doc = string.Empty;
            v_nr_finalidade_ted = string.Empty;
            v_nr_finalidade_complementar = string.Empty;
            v_cd_camara_compensacao = string.Empty;
            v_cd_historico_credito = string.Empty;
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Nothing is read from the object's properties. The values go out in a different order
        /// from the parameter list: codigoUsuario moves to fourth place, ahead of
        /// indTipoDocPagamento. Any change to this list must be checked against the order the
        /// insert procedure expects.
        /// </summary>
        public void Inserir(int codigoBanco, int codigoDocumento, int codigoRemessa, int indTipoDocPagamento,
                             string tipoServico, string formaLancamento, string finalidadeDoc, string finalidadeTed,
                             string finalidadeComplementar, string camaraCompensacao, string historicoCredito, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui,
                                      MinValueToNull(codigoBanco, codigoDocumento, codigoRemessa, codigoUsuario, indTipoDocPagamento,
                                      tipoServico, formaLancamento, finalidadeDoc, finalidadeTed, finalidadeComplementar, camaraCompensacao, historicoCredito));
        }

        /// <summary>
        /// Uses the same value order as Inserir, with codigoUsuario fourth. The two methods differ
        /// only in the procedure they call.
        /// </summary>
        public void Alterar(int codigoBanco, int codigoDocumento, int codigoRemessa, int indTipoDocPagamento,
                             string tipoServico, string formaLancamento, string finalidadeDoc, string finalidadeTed,
                             string finalidadeComplementar, string camaraCompensacao, string historicoCredito, int codigoUsuario)
        {

            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera,
                                      MinValueToNull(codigoBanco, codigoDocumento, codigoRemessa, codigoUsuario, indTipoDocPagamento, 
                                      tipoServico, formaLancamento, finalidadeDoc, finalidadeTed, finalidadeComplementar, camaraCompensacao, historicoCredito));
        }

        public DataSet Pesquisar()
        {
            // Filters on the fields behind Documento and Remessa. On a new object that was never
            // assigned, both int.MinValue sentinels are sent. The whole DataSet is returned, so
            // the caller chooses the table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_documento, MinValueToNull(v_cd_tipo_documento,v_cd_remessa));
        }

	    //Layout SISPAG (SUFIXOS e SIGLAS)
        public DataTable PesquisarBancoDocumento(int codigoBanco)
        {
            // Takes the bank code as an argument rather than reading the Banco property. Only the
            // first result table is returned.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoBanco)).Tables[0];
        }

        public void Excluir(int codigoBanco, int codigoUsuario)
        {
            // Sends only the bank code and user code, so the delete procedure gets no document
            // type or remittance to narrow it down.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoBanco, codigoUsuario));
        }

        #endregion

        #region Layout SISPAG (SUFIXOS e SIGLAS)

        /// <summary>
        /// Cast to int, these members give the value expected in the indTipoDocPagamento argument
        /// of Inserir and Alterar. For example, Boleto becomes 5.
        /// </summary>
        public enum eTipoDocumento : int
        {
            TED = 1,
            DOC = 2,
            Transferencia_CC = 3,
            Transferencia_PP = 4,
            Boleto = 5,
            Imposto_CB = 6,
            Imposto_GPS = 7,
            Imposto_DARF_SIMPLES = 8,
            Imposto_DAF = 9,
            Concessionarias = 10,
            /// <summary>
            /// Nulo equals int.MinValue, so casting it to int gives the same unset marker that the
            /// integer fields use.
            /// </summary>
            Nulo = int.MinValue
        }

        #endregion
    }
}
