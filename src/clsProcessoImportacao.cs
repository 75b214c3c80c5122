/*
 * Holds the fields of one import process and moves them to and from the database through stored
 * procedures run by SqlHelper on v_connectionstring. Searches and product loading send their
 * arguments through MinValueToNull. Inserir and Alterar send the XML string built by GerarXml
 * together with the user code. GerarXml reads the current field values and the rows of the
 * Produtos table, so every property that should reach the database must be set before Inserir or
 * Alterar is called. Excluir and the read methods depend only on their own arguments, not on the
 * instance state.
 */
using System;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// Classe de definição das propriedades referentes a Processo de Importação. 
    /// </summary>
    /// <description>
    /// Objeto descreve as propriedades que são utilizadas na camada de negócio da aplicação
    /// </description>
    public class clsProcessoImportacao : clsBase, IclsProcessoImportacao
    {

        #region Atributos

        /// <summary>
        /// Table of products linked to the process. GerarXml reads only column 0 of each row, as
        /// the product code, so any other columns are ignored when saving. It has no initializer;
        /// the constructor is what makes it an empty table instead of null.
        /// </summary>
        private DataTable v_produtos;

        /// <summary>
        /// Int fields start at int.MinValue, date fields at DateTime.MinValue and text fields at
        /// string.Empty. These are the values GerarXml writes for any property the caller never
        /// set.
        /// </summary>
        private int v_cd_codigo = int.MinValue;
        private string v_nr_processo = string.Empty;
        private int v_cd_fornecedor = int.MinValue;
        private int v_cd_modalidade = int.MinValue;
        private string v_nr_proforma = string.Empty;
        private int v_cd_modal = int.MinValue;
        private string v_nr_contrato_cambio = string.Empty;
        /// <summary>
        /// The exchange closing date is kept as a string, not a DateTime, so it reaches the XML
        /// exactly as the caller typed it, with no date handling in this class.
        /// </summary>
        private string v_ds_data_fechamento_cambio = string.Empty;
        private DateTime v_dt_previsao_embarque = DateTime.MinValue;
        private string v_nr_documento = string.Empty;
        private DateTime v_dt_prev_chegada_zona_alfandegaria = DateTime.MinValue;
        /// <summary>
        /// These two indicators are ints, not bools, so they can also hold int.MinValue when unset,
        /// unlike the bool numerario flag further down, which defaults to false.
        /// </summary>
        private int v_ind_remocao = int.MinValue;
        private int v_ind_documento_original = int.MinValue;
        private string v_nr_di = string.Empty;
        private int v_cd_canal_parametrizacao = int.MinValue;
        private DateTime v_dt_ci = DateTime.MinValue;
        private DateTime v_dt_prev_chegada_armazenagem = DateTime.MinValue;
        private string v_ds_despachante = string.Empty;
        private string v_ds_observacao = string.Empty;
        private string v_ds_arquivo_proforma = string.Empty;
        private string v_ds_arquivo_documento = string.Empty;
        private string v_ds_arquivo_invoice = string.Empty;
        private string v_ds_arquivo_packing_list = string.Empty;
        private string v_ds_arquivo_di = string.Empty;
        private string v_ds_arquivo_contrato_cambio = string.Empty;
        /// <summary>
        /// Second exchange contract number and closing date, stored and serialized separately from
        /// the first pair under their own attribute names.
        /// </summary>
        private string v_nr_contrato_cambio2 = string.Empty;
        private string v_ds_data_fechamento_cambio2 = string.Empty;
        private bool v_fg_numerario_enviado = false;
        private DateTime v_dt_numerario = DateTime.MinValue;

        #endregion

        #region Procedures

        /// <summary>
        /// Names of the stored procedures. Each one is run by SqlHelper with an argument list whose
        /// order must match the procedure's parameters, since the values are passed positionally.
        /// </summary>
        string c_pr_seleciona = "pr_processo_importacao_seleciona";
        string c_pr_inclui = "pr_processo_importacao_inclui";
        string c_pr_altera = "pr_processo_importacao_altera";
        string c_pr_exclui = "pr_processo_importacao_exclui";
        string c_pr_seleciona_produtos = "pr_processo_importacao_seleciona_produtos";

        #endregion

        #region Construtor

        /// <summary>
        /// Inicializa uma nova instância da classe. 
        /// </summary>
        public clsProcessoImportacao()
        {
            // Repeats the field initializers. The only assignment here with an effect the
            // initializers lack is the creation of v_produtos.
            v_cd_codigo = int.MinValue;
            v_nr_processo = string.Empty;
            v_cd_fornecedor = int.MinValue;
            v_cd_modalidade = int.MinValue;
            v_nr_proforma = string.Empty;
            v_cd_modal = int.MinValue;
            v_nr_contrato_cambio = string.Empty;
            v_ds_data_fechamento_cambio = string.Empty;
            v_dt_previsao_embarque = DateTime.MinValue;
            v_nr_documento = string.Empty;
            v_dt_prev_chegada_zona_alfandegaria = DateTime.MinValue;
            v_ind_remocao = int.MinValue;
            v_ind_documento_original = int.MinValue;
            v_nr_di = string.Empty;
            v_cd_canal_parametrizacao = int.MinValue;
            v_dt_ci = DateTime.MinValue;
            v_dt_prev_chegada_armazenagem = DateTime.MinValue;
            v_ds_despachante = string.Empty;
            v_ds_observacao = string.Empty;
            // Without this, v_produtos would be null and the product loop in GerarXml would throw
            // when it reads Rows.
            v_produtos = new DataTable();
            v_ds_arquivo_proforma = string.Empty;
            v_ds_arquivo_documento = string.Empty;
            v_ds_arquivo_invoice = string.Empty;
            v_ds_arquivo_packing_list = string.Empty;
            v_ds_arquivo_di = string.Empty;
            v_ds_arquivo_contrato_cambio = string.Empty;
            v_nr_contrato_cambio2 = string.Empty;
            v_ds_data_fechamento_cambio2 = string.Empty;
            v_fg_numerario_enviado = false;
            v_dt_numerario = DateTime.MinValue;

         }

        #endregion

        #region Propriedades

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

        public string NumeroProcesso
        {
            get
            {
                return v_nr_processo;
            }
            set
            {
                v_nr_processo = value;
            }
        }

        public int CodigoFornecedor
        {
            get
            {
                return v_cd_fornecedor;
            }
            set
            {
                v_cd_fornecedor = value;
            }
        }

        public int CodigoModalidade
        {
            get
            {
                return v_cd_modalidade;
            }
            set
            {
                v_cd_modalidade = value;
            }
        }

        public string NumeroProforma
        {
            get
            {
                return v_nr_proforma;
            }
            set
            {
                v_nr_proforma = value;
            }
        }

        public int CodigoModal
        {
            get
            {
                return v_cd_modal;
            }
            set
            {
                v_cd_modal = value;
            }
        }

        public string NumeroContratoCambio
        {
            get
            {
                return v_nr_contrato_cambio;
            }
            set
            {
                v_nr_contrato_cambio = value;
            }
        }
        
        /// <summary>
        /// Plain string pass-through. No parsing or validation happens here, so any text is
        /// accepted as the closing date.
        /// </summary>
        public string DataFechamentoCambio
        {
            get
            {
                return v_ds_data_fechamento_cambio;
            }
            set
            {
                v_ds_data_fechamento_cambio = value;
            }
        }

        public DateTime DataPrevisaoEmbarque
        {
            get
            {
                return v_dt_previsao_embarque;
            }
            set
            {
                v_dt_previsao_embarque = value;
            }
        }

        public string NumeroDocumento
        {
            get
            {
                return v_nr_documento;
            }
            set
            {
                v_nr_documento = value;
            }
        }

        public DateTime DataPrevisaoChegadaZonaAlfandegaria
        {
            get
            {
                return v_dt_prev_chegada_zona_alfandegaria;
            }
            set
            {
                v_dt_prev_chegada_zona_alfandegaria = value;
            }
        }

        public int Remocao
        {
            get
            {
                return v_ind_remocao;
            }
            set
            {
                v_ind_remocao = value;
            }
        }

        public int DocumentoOriginal
        {
            get
            {
                return v_ind_documento_original;
            }
            set
            {
                v_ind_documento_original = value;
            }
        }

        public string NumeroDI
        {
            get
            {
                return v_nr_di;
            }
            set
            {
                v_nr_di = value;
            }
        }

        public int CanalParametrizacao
        {
            get
            {
                return v_cd_canal_parametrizacao;
            }
            set
            {
                v_cd_canal_parametrizacao = value;
            }
        }

        public DateTime DataCI
        {
            get
            {
                return v_dt_ci;
            }
            set
            {
                v_dt_ci = value;
            }
        }

        public DateTime DataPrevisaoChegadaArmazenagem
        {
            get
            {
                return v_dt_prev_chegada_armazenagem;
            }
            set
            {
                v_dt_prev_chegada_armazenagem = value;
            }
        }

        public string Despachante
        {
            get
            {
                return v_ds_despachante;
            }
            set
            {
                v_ds_despachante = value;
            }
        }

        public string Observacao
        {
            get
            {
                return v_ds_observacao;
            }
            set
            {
                v_ds_observacao = value;
            }
        }

        /// <summary>
        /// Setting this replaces the whole table reference. Assigning null makes GerarXml throw
        /// when it counts the rows, and the table's first column must hold product codes.
        /// </summary>
        public DataTable Produtos
        {
            get
            {
                return v_produtos;
            }
            set
            {
                v_produtos = value;
            }
        }

        public string ArquivoProforma
        {
            get
            {
                return v_ds_arquivo_proforma;
            }
            set
            {
                v_ds_arquivo_proforma = value;
            }
        }

        public string ArquivoDocumento
        {
            get
            {
                return v_ds_arquivo_documento;
            }
            set
            {
                v_ds_arquivo_documento = value;
            }
        }

        public string ArquivoInvoice
        {
            get
            {
                return v_ds_arquivo_invoice;
            }
            set
            {
                v_ds_arquivo_invoice = value;
            }
        }

        public string ArquivoPackingList
        {
            get
            {
                return v_ds_arquivo_packing_list;
            }
            set
            {
                v_ds_arquivo_packing_list = value;
            }
        }

        public string ArquivoDI
        {
            get
            {
                return v_ds_arquivo_di;
            }
            set
            {
                v_ds_arquivo_di = value;
            }
        }

        public string ArquivoContratoCambio
        {
            get
            {
                return v_ds_arquivo_contrato_cambio;
            }
            set
            {
                v_ds_arquivo_contrato_cambio = value;
            }
        }

        public string NumeroContratoCambio2
        {
            get
            {
                return v_nr_contrato_cambio2;
            }
            set
            {
                v_nr_contrato_cambio2 = value;
            }
        }

        public string DataFechamentoCambio2
        {
            get
            {
                return v_ds_data_fechamento_cambio2;
            }
            set
            {
                v_ds_data_fechamento_cambio2 = value;
            }
        }

        public DateTime DataNumerario
        {
            get
            {
                return v_dt_numerario;
            }
            set
            {
                v_dt_numerario = value;
            }
        }

        /// <summary>
        /// Maps to fg_numerario_enviado in the XML. It defaults to false, so it is always written
        /// with a concrete value, unlike the MinValue defaults of the int and date fields.
        /// </summary>
        public bool Numerario
        {
            get
            {
                return v_fg_numerario_enviado;
            }
            set
            {
                v_fg_numerario_enviado = value;
            }
        }

        #endregion

        #region Métodos Interface

        /// <summary>
        /// Runs the search procedure with five filters in this fixed order: code, process number,
        /// DI number, start date, end date. Callers pass int.MinValue, DateTime.MinValue or other
        /// unset values for filters they do not use. The result is the full DataSet, with all
        /// result sets the procedure returns.
        /// </summary>
        public DataSet Pesquisar(int codigoProcessoImortacao, string numeroProcesso, string numeroDI, DateTime dataInicial, DateTime dataFinal)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoProcessoImortacao, numeroProcesso, numeroDI, dataInicial, dataFinal));
        }

        /// <summary>
        /// Sends the whole current state as one XML string, followed by the user code. It returns
        /// the DataSet the include procedure produces, so the caller can read whatever the
        /// procedure selects after inserting.
        /// </summary>
        public DataSet Inserir(int codigoUsuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Uses the same XML as Inserir, so Codigo travels inside it as cd_processo_importacao,
        /// both on the main element and on every product element. Any result sets from the
        /// procedure are discarded.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Works only from its arguments; the instance's Codigo and other fields are not used here.
        /// </summary>
        public void Excluir(int codigoProcessoImportacao, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoProcessoImportacao, codigoUsuario));
        }

        /// <summary>
        /// Builds a document whose root is an element named xml holding one
        /// dado_processo_importacao element. All of the process values are written as attributes
        /// first, then one child element per product row. No XML declaration is emitted, because
        /// WriteStartDocument is never called, so the string starts directly with the root tag.
        /// </summary>
        public string GerarXml()
        {
            StringWriter writer = new StringWriter();
            // The XmlTextWriter writes into an in-memory StringWriter, so nothing touches disk.
            // The text is read back from the StringWriter at the end.
            XmlWriter xw = new XmlTextWriter(writer);

            xw.WriteStartElement("xml");
            xw.WriteStartElement("dado_processo_importacao");

            // All attribute calls must come before the first child element. An XmlWriter only
            // accepts attributes while the element's start tag is still open. Opening a product
            // element closes that tag, and a later attribute write would then fail.
            clsUtil.EscreverAtributo(xw, "cd_processo_importacao", v_cd_codigo);
            clsUtil.EscreverAtributo(xw, "nr_processo", v_nr_processo);
            clsUtil.EscreverAtributo(xw, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xw, "cd_modalidade", v_cd_modalidade);
            clsUtil.EscreverAtributo(xw, "nr_proforma", v_nr_proforma);
            clsUtil.EscreverAtributo(xw, "ds_arquivo_proforma", v_ds_arquivo_proforma);
            clsUtil.EscreverAtributo(xw, "cd_modal", v_cd_modal);
            clsUtil.EscreverAtributo(xw, "nr_contrato_cambio", v_nr_contrato_cambio);
            clsUtil.EscreverAtributo(xw, "ds_data_fechamento_cambio", v_ds_data_fechamento_cambio);
            clsUtil.EscreverAtributo(xw, "dt_previsao_embarque", v_dt_previsao_embarque);
            clsUtil.EscreverAtributo(xw, "nr_documento", v_nr_documento);
            clsUtil.EscreverAtributo(xw, "dt_prev_chegada_zona_alfandegaria", v_dt_prev_chegada_zona_alfandegaria);
            clsUtil.EscreverAtributo(xw, "ind_remocao", v_ind_remocao);
            clsUtil.EscreverAtributo(xw, "ind_documento_original", v_ind_documento_original);
            clsUtil.EscreverAtributo(xw, "nr_di", v_nr_di);
            clsUtil.EscreverAtributo(xw, "cd_canal_parametrizacao", v_cd_canal_parametrizacao);
            clsUtil.EscreverAtributo(xw, "dt_ci", v_dt_ci);
            clsUtil.EscreverAtributo(xw, "dt_prev_chegada_armazenagem", v_dt_prev_chegada_armazenagem);
            clsUtil.EscreverAtributo(xw, "ds_despachante", v_ds_despachante);
            clsUtil.EscreverAtributo(xw, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xw, "produtos", v_produtos);
            clsUtil.EscreverAtributo(xw, "ds_arquivo_documento", v_ds_arquivo_documento);
            clsUtil.EscreverAtributo(xw, "ds_arquivo_invoice", v_ds_arquivo_invoice);
            clsUtil.EscreverAtributo(xw, "ds_arquivo_packing_list", v_ds_arquivo_packing_list);
            clsUtil.EscreverAtributo(xw, "ds_arquivo_di", v_ds_arquivo_di);
            clsUtil.EscreverAtributo(xw, "ds_arquivo_contrato_cambio", v_ds_arquivo_contrato_cambio);
            clsUtil.EscreverAtributo(xw, "nr_contrato_cambio2", v_nr_contrato_cambio2);
            clsUtil.EscreverAtributo(xw, "ds_data_fechamento_cambio2", v_ds_data_fechamento_cambio2);
            clsUtil.EscreverAtributo(xw, "fg_numerario_enviado", v_fg_numerario_enviado);
            clsUtil.EscreverAtributo(xw, "dt_numerario", v_dt_numerario);
            
            // One child element per row, in row order. Example: with two rows whose first columns
            // hold 10 and 20, two dado_processo_importacao_produto elements are written. Each
            // carries the same cd_processo_importacao (the current Codigo), with cd_produto 10 and
            // 20 respectively. With an empty table, no child elements are written.
            for (int i = 0; i < v_produtos.Rows.Count; i++)
            {
                xw.WriteStartElement("dado_processo_importacao_produto");
                clsUtil.EscreverAtributo(xw, "cd_processo_importacao", v_cd_codigo);
                clsUtil.EscreverAtributo(xw, "cd_produto", v_produtos.Rows[i][0]);
                xw.WriteEndElement();
            }

            // The first call closes dado_processo_importacao and the second closes the xml root,
            // matching the two start calls in reverse order.
            xw.WriteEndElement();
            xw.WriteEndElement();
            // Closing the writer flushes any buffered output into the StringWriter. Reading the
            // string before this could return an incomplete document.
            xw.Close();

            return writer.ToString();
        }

        /// <summary>
        /// Returns only the first table of the procedure's DataSet. If the procedure produced no
        /// result set, Tables[0] throws instead of returning an empty table. The result is not
        /// stored in Produtos; the caller has to assign it if it should be saved back.
        /// </summary>
        public DataTable CarregarProdutos(int codigoProcessoImortacao)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_produtos, MinValueToNull(codigoProcessoImortacao)).Tables[0];
        }

        #endregion
    }
}
