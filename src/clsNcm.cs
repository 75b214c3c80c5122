/*
 * Holds one NCM record with its tax rates, situation codes, control flags and child collections,
 * and moves it between memory and stored procedures. Carregar fills the object from the selection
 * procedure's result set: the first table gives the scalar fields and the later tables give the
 * child lists. GerarXml turns the object into one XML string, which Inserir and Alterar pass to
 * their procedures. Excluir and the Pesquisar overloads skip the object state and pass their own
 * arguments. All calls use the connection string and parameter helper inherited from clsBase, so
 * fields not loaded or set keep their constructor defaults.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections;
using lormero.AcessoDados;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// The connection string v_connectionstring, MinValueToNull and the CarregaDataRow readers are
    /// not declared in this class, so they come from clsBase.
    /// </summary>
    public class clsNcm : clsBase, Interfaces.IclsNcm
    {
        #region Construtor da classe

        /// <summary>
        /// Gives each numeric field MinValue and each text field an empty string, so an unset value
        /// differs from a real zero. The two PIS and COFINS situation codes instead start at "01".
        /// </summary>
        public clsNcm()
        {
            this.v_cd_ncm = int.MinValue;   
            this.v_ds_ncm = string.Empty;
            this.v_cd_unidade_medida = int.MinValue;
            this.v_ds_unidade_medida = string.Empty;
            this.v_cd_unidade_medida_exportacao = int.MinValue;
            this.v_ds_unidade_medida_exportacao = string.Empty;
            this.v_cd_situacao_tributaria_ipi_entrada = int.MinValue;
            this.v_cd_situacao_tributaria_ipi_saida = int.MinValue;
            // Carregar does not overwrite these two codes, so a loaded object still holds "01"
            // here unless a caller sets another value.
            this.v_cd_situacao_tributaria_pis = "01";
            this.v_cd_situacao_tributaria_cofins = "01";
            this.v_nr_aliquota_ipi = decimal.MinValue;
            this.v_nr_aliquota_cofins = decimal.MinValue;
            this.v_nr_aliquota_pis = decimal.MinValue;
            this.v_nr_aliquota_cbs = decimal.MinValue;
            this.v_nr_aliquota_ibs = decimal.MinValue;
            this.v_nr_aliquota_is = decimal.MinValue;
            this.v_ds_mensagem_legal = string.Empty;
            this.v_nr_portaria_cat = string.Empty;
            // Only the ICMS and CNAE lists get an instance here. The client, product and origin
            // lists stay null until Carregar or a setter assigns them, and GerarXml checks those
            // three for null.
            this.v_ncm_icms = new ArrayList();
            this.v_ncm_CNAE = new ArrayList();
            this.v_nr_aliquota_ii = decimal.MinValue;
            this.v_nr_aliquota_cofins_entrada = decimal.MinValue;
            this.v_nr_aliquota_ipi_entrada = decimal.MinValue;
            this.v_nr_aliquota_pis_entrada = decimal.MinValue;
            this.v_fg_controle_exercito = false;
            this.v_fg_controle_policia_civil = false;
            this.v_fg_controle_policia_federal = false;
            this.v_nr_concentracao_policia_civil = decimal.MinValue;
            this.v_nr_concentracao_policia_federal = decimal.MinValue;
            this.v_nr_concentracao_exercito = decimal.MinValue;
            this.v_nr_codigo_genero_item = int.MinValue;
            this.v_nr_excecao_aliquota_ipi_saida = decimal.MinValue;
            this.v_nr_excecao_aliquota_ipi_entrada = decimal.MinValue;
            this.v_nr_codigo_especificacao_st = string.Empty;
            this.v_nr_codigo_excessao_especificacao_st = string.Empty;
            this.v_ds_systax_ipi_dispositivo_legal = string.Empty;
            this.v_ds_systax_ipi_observacoes = string.Empty;
            this.v_ds_systax_ipi_informacoes_adicionais = string.Empty;
            this.v_ds_systax_pis_dispositivo_legal = string.Empty;
            this.v_ds_systax_pis_observacoes = string.Empty;
            this.v_ds_systax_pis_informacoes_adicionais = string.Empty;
            this.v_ds_systax_cofins_dispositivo_legal = string.Empty;
            this.v_ds_systax_cofins_observacoes = string.Empty;
            this.v_ds_systax_cofins_informacoes_adicionais = string.Empty;
        }

        #endregion

        #region PROPRIEDADES PUBLICAS

        #region ExcecaoAliquotaIpiEntrada
        /// <summary>
        /// Written by GerarXml as nr_excecao_aliquota_ipi_entrada and read back by Carregar from
        /// the column of the same name, so it survives a save and reload.
        /// </summary>
        public decimal ExcecaoAliquotaIpiEntrada
        {
            get
            {
                return this.v_nr_excecao_aliquota_ipi_entrada;
            }
            set
            {
                this.v_nr_excecao_aliquota_ipi_entrada = value;
            }
        }
        #endregion

        #region ExcecaoAliquotaIpiSaida
        public decimal ExcecaoAliquotaIpiSaida
        {
            get
            {
                return this.v_nr_excecao_aliquota_ipi_saida;
            }
            set
            {
                this.v_nr_excecao_aliquota_ipi_saida = value;
            }
        }
        #endregion
        #region AliquotaIpiEntrada
        public decimal AliquotaIpiEntrada
        {
            get
            {
                return this.v_nr_aliquota_ipi_entrada;
            }
            set
            {
                this.v_nr_aliquota_ipi_entrada = value;
            }
        }
        #endregion
        #region AliquotaCofinsEntrada

        public decimal AliquotaCofinsEntrada
        {
            get
            {
                return this.v_nr_aliquota_cofins_entrada;
            }
            set
            {
                this.v_nr_aliquota_cofins_entrada = value;
            }
        }
        #endregion
        #region AliquotaPisEntrada

        public decimal AliquotaPisEntrada
        {
            get
            {
                return this.v_nr_aliquota_pis_entrada;
            }
            set
            {
                this.v_nr_aliquota_pis_entrada = value;
            }
        }
        #endregion
        #region AliquotaII

        public decimal AliquotaII
        {
            get
            {
                return this.v_nr_aliquota_ii;
            }
            set
            {
                this.v_nr_aliquota_ii = value;
            }
        }
        #endregion

        #region CodigoNcm

        /// <summary>
        /// Carregar copies the code it was given into this field rather than reading it from the
        /// row. GerarXml sends it as cd_ncm. Excluir and the Pesquisar overloads ignore it and use
        /// their own arguments.
        /// </summary>
        public int CodigoNcm
        {
            get
            {
                return this.v_cd_ncm;
            }
            set
            {
                this.v_cd_ncm = value;
            }
        }

        #endregion

        #region DescricaoNcm

        public string DescricaoNcm
        {
            get
            {
                return this.v_ds_ncm;
            }
            set
            {
                this.v_ds_ncm = value;
            }
        }

        #endregion

        #region DescricaoUnidadeMedida

        /// <summary>
        /// Carregar reads this description, but GerarXml never writes it, so changing it has no
        /// effect on what Inserir or Alterar send. Only CodigoUnidadeMedida travels to the
        /// procedures.
        /// </summary>
        public string DescricaoUnidadeMedida
        {
            get
            {
                return this.v_ds_unidade_medida;
            }
            set
            {
                this.v_ds_unidade_medida = value;
            }
        }

        #endregion

        #region CodigoUnidadeMedida

        /// <summary>
        /// Sent by GerarXml as cd_unidade_medida. The paired description is only read from the
        /// selection result.
        /// </summary>
        public int CodigoUnidadeMedida
        {
            get
            {
                return this.v_cd_unidade_medida;
            }
            set
            {
                this.v_cd_unidade_medida = value;
            }
        }

        #endregion

        #region DescricaoUnidadeMedidaExportacao

        public string DescricaoUnidadeMedidaExportacao
        {
            get
            {
                return this.v_ds_unidade_medida_exportacao;
            }
            set
            {
                this.v_ds_unidade_medida_exportacao = value;
            }
        }

        #endregion

        #region CodigoUnidadeMedidaExportacao

        public int CodigoUnidadeMedidaExportacao
        {
            get
            {
                return this.v_cd_unidade_medida_exportacao;
            }
            set
            {
                this.v_cd_unidade_medida_exportacao = value;
            }
        }

        #endregion

        #region CodigoSituacaoTributariaIpiEntrada

        /// <summary>
        /// Neither Carregar nor GerarXml touches the two IPI situation codes. They keep MinValue or
        /// whatever a caller assigns, and are never sent by Inserir or Alterar.
        /// </summary>
        public int CodigoSituacaoTributariaIpiEntrada
        {
            get
            {
                return this.v_cd_situacao_tributaria_ipi_entrada;
            }
            set
            {
                this.v_cd_situacao_tributaria_ipi_entrada = value;
            }
        }

        #endregion

        #region CodigoSituacaoTributariaIpiSaida

        public int CodigoSituacaoTributariaIpiSaida
        {
            get
            {
                return this.v_cd_situacao_tributaria_ipi_saida;
            }
            set
            {
                this.v_cd_situacao_tributaria_ipi_saida = value;
            }
        }

        #endregion

        #region CodigoSituacaoTributariaPis

        /// <summary>
        /// Stored as a string, unlike the integer IPI situation codes. GerarXml does not write it,
        /// so it stays in memory only.
        /// </summary>
        public string CodigoSituacaoTributariaPis
        {
            get
            {
                return this.v_cd_situacao_tributaria_pis;
            }
            set
            {
                this.v_cd_situacao_tributaria_pis = value;
            }
        }

        #endregion

        #region CodigoSituacaoTributariaCofins

        public string CodigoSituacaoTributariaCofins
        {
            get
            {
                return this.v_cd_situacao_tributaria_cofins;
            }
            set
            {
                this.v_cd_situacao_tributaria_cofins = value;
            }
        }

        #endregion

        #region DispositivoLegalIPI
        /// <summary>
        /// The nine DispositivoLegal, Observacoes and InformacoesAdicionais values for IPI, PIS and
        /// COFINS are filled by Carregar from ds_systax_ columns. GerarXml writes none of them, so
        /// edits here are not sent by Inserir or Alterar.
        /// </summary>
        public string DispositivoLegalIPI
        {
            get
            {
                return this.v_ds_systax_ipi_dispositivo_legal;
            }
            set
            {
                this.v_ds_systax_ipi_dispositivo_legal = value;
            }
        }
        #endregion
        #region ObservacoesIPI
        public string ObservacoesIPI
        {
            get
            {
                return this.v_ds_systax_ipi_observacoes;
            }
            set
            {
                this.v_ds_systax_ipi_observacoes = value;
            }
        }
        #endregion
        #region InformacoesAdicionasIPI
        public string InformacoesAdicionasIPI
        {
            get
            {
                return this.v_ds_systax_ipi_informacoes_adicionais;
            }
            set
            {
                this.v_ds_systax_ipi_informacoes_adicionais = value;
            }
        }
        #endregion
        #region DispositivoLegalPIS
        public string DispositivoLegalPIS
        {
            get
            {
                return this.v_ds_systax_pis_dispositivo_legal;
            }
            set
            {
                this.v_ds_systax_pis_dispositivo_legal = value;
            }
        }
        #endregion
        #region ObservacoesPIS
        public string ObservacoesPIS
        {
            get
            {
                return this.v_ds_systax_pis_observacoes;
            }
            set
            {
                this.v_ds_systax_pis_observacoes = value;
            }
        }
        #endregion
        #region InformacoesAdicionaisPIS
        public string InformacoesAdicionaisPIS
        {
            get
            {
                return this.v_ds_systax_pis_informacoes_adicionais;
            }
            set
            {
                this.v_ds_systax_pis_informacoes_adicionais = value;
            }
        }
        #endregion
        #region DispositivoLegalCOFINS
        public string DispositivoLegalCOFINS
        {
            get
            {
                return this.v_ds_systax_cofins_dispositivo_legal;
            }
            set
            {
                this.v_ds_systax_cofins_dispositivo_legal = value;
            }
        }
        #endregion
        #region ObservacoesCOFINS
        public string ObservacoesCOFINS
        {
            get
            {
                return this.v_ds_systax_cofins_observacoes;
            }
            set
            {
                this.v_ds_systax_cofins_observacoes = value;
            }
        }
        #endregion
        #region InformacoesAdicionaisCOFINS
        public string InformacoesAdicionaisCOFINS
        {
            get
            {
                return this.v_ds_systax_cofins_informacoes_adicionais;
            }
            set
            {
                this.v_ds_systax_cofins_informacoes_adicionais = value;
            }
        }
        #endregion
        #region AliquotaIpi

        /// <summary>
        /// Written as nr_aliquota_ipi and loaded from the same column. It stays at MinValue when
        /// neither happens.
        /// </summary>
        public decimal AliquotaIpi
        {
            get
            {
                return this.v_nr_aliquota_ipi;
            }
            set
            {
                this.v_nr_aliquota_ipi = value;
            }
        }

        #endregion

        #region AliquotaCofins

        public decimal AliquotaCofins
        {
            get
            {
                return this.v_nr_aliquota_cofins;
            }
            set
            {
                this.v_nr_aliquota_cofins = value;
            }
        }

        #endregion

        #region AliquotaPis

        public decimal AliquotaPis
        {
            get
            {
                return this.v_nr_aliquota_pis;
            }
            set
            {
                this.v_nr_aliquota_pis = value;
            }
        }

        #endregion

        #region AliquotaCbs

        /// <summary>
        /// The CBS, IBS and IS rates follow the same path as the other rates: constructor MinValue,
        /// loaded by Carregar, written by GerarXml under their nr_aliquota_ names.
        /// </summary>
        public decimal AliquotaCbs
        {
            get
            {
                return this.v_nr_aliquota_cbs;
            }
            set
            {
                this.v_nr_aliquota_cbs = value;
            }
        }

        #endregion

        #region AliquotaIbs

        public decimal AliquotaIbs
        {
            get
            {
                return this.v_nr_aliquota_ibs;
            }
            set
            {
                this.v_nr_aliquota_ibs = value;
            }
        }

        #endregion

        #region AliquotaIs

        public decimal AliquotaIs
        {
            get
            {
                return this.v_nr_aliquota_is;
            }
            set
            {
                this.v_nr_aliquota_is = value;
            }
        }

        #endregion

        #region MensagemLegal

        public string MensagemLegal
        {
            get
            {
                return this.v_ds_mensagem_legal;
            }
            set
            {
                this.v_ds_mensagem_legal = value;
            }
        }

        #endregion

        #region PortariaCAT

        /// <summary>
        /// Written last among the attributes by GerarXml and loaded by Carregar from
        /// nr_portaria_cat.
        /// </summary>
        public string PortariaCAT
        {
            get
            {
                return this.v_nr_portaria_cat;
            }
            set
            {
                this.v_nr_portaria_cat = value;
            }
        }

        #endregion

        #region NcmIcms

        /// <summary>
        /// The getter hands out the list itself, so items a caller adds appear in the next GerarXml
        /// call. GerarXml iterates this list without a null check and casts each item to
        /// clsNcmIcms, so it must be non-null and hold only that type.
        /// </summary>
        public ArrayList NcmIcms
        {
            get
            {
                return this.v_ncm_icms;
            }
            set
            {
                this.v_ncm_icms = value;
            }
        }

        #endregion

        #region NcmCNAE

        /// <summary>
        /// Same rules as NcmIcms: GerarXml expects a non-null list whose items are all clsNcmCNAE.
        /// </summary>
        public ArrayList NcmCNAE
        {
            get
            {
                return this.v_ncm_CNAE;
            }
            set
            {
                this.v_ncm_CNAE = value;
            }
        }

        #endregion

        #region NcmCliente

        /// <summary>
        /// Null after construction. GerarXml skips it while null. Carregar always replaces it with
        /// a new list, which is empty when the result has no fourth table.
        /// </summary>
        public ArrayList NcmCliente
        {
            get
            {
                return this.v_ncm_cliente;
            }
            set
            {
                this.v_ncm_cliente = value;
            }
        }

        #endregion

        #region NcmOrigemMercadoria
        /// <summary>
        /// Items must be clsNcmOrigemMercadoria because GerarXml casts them. Null is skipped, and
        /// Carregar fills it from the sixth result table when one exists.
        /// </summary>
        public ArrayList NcmOrigemMercadoria
        {
            get { return this.v_ncm_origem_mercadoria; }
            set { v_ncm_origem_mercadoria = value; }
        }
        #endregion

        #region NcmProduto

        /// <summary>
        /// Null until Carregar or this setter assigns it. Items must be clsNcmProduto for the cast
        /// in GerarXml.
        /// </summary>
        public ArrayList NcmProduto
        {
            get
            {
                return this.v_ncm_produto;
            }
            set
            {
                this.v_ncm_produto = value;
            }
        }

        #endregion

        #region ControleExercito

        /// <summary>
        /// The three control flags start false, are written by GerarXml under their fg_ names, and
        /// are reloaded by Carregar.
        /// </summary>
        public bool ControleExercito
        {
            get
            {
                return v_fg_controle_exercito;
            }
            set
            {
                v_fg_controle_exercito = value;
            }
        }

        #endregion

        #region ControlePoliciaCivil

        public bool ControlePoliciaCivil
        {
            get
            {
                return v_fg_controle_policia_civil;
            }
            set
            {
                v_fg_controle_policia_civil = value;
            }
        }

        #endregion

        #region ControlePoliciaFederal

        public bool ControlePoliciaFederal
        {
            get
            {
                return v_fg_controle_policia_federal;
            }
            set
            {
                v_fg_controle_policia_federal = value;
            }
        }

        #endregion

        #region ConcentracaoPoliciaFederal

        /// <summary>
        /// Like the other two concentration values, it starts at MinValue, is sent by GerarXml and
        /// is read back by Carregar.
        /// </summary>
        public decimal ConcentracaoPoliciaFederal
        {
            get
            {
                return v_nr_concentracao_policia_federal;
            }
            set
            {
                v_nr_concentracao_policia_federal = value;
            }
        }

        #endregion

        #region ConcentracaoPoliciaCivil

        public decimal ConcentracaoPoliciaCivil
        {
            get
            {
                return v_nr_concentracao_policia_civil;
            }
            set
            {
                v_nr_concentracao_policia_civil = value;
            }
        }

        #endregion

        #region ConcentracaoExercito

        public decimal ConcentracaoExercito
        {
            get
            {
                return v_nr_concentracao_exercito;
            }
            set
            {
                v_nr_concentracao_exercito = value;
            }
        }

        #endregion

        #region CodigoGeneroItem

        /// <summary>
        /// Sent and read as cd_genero_item, even though the field uses an nr_ prefix.
        /// </summary>
        public int CodigoGeneroItem
        {
            get { return v_nr_codigo_genero_item; }
            set { v_nr_codigo_genero_item = value; }
        }

        #endregion
        #region CodigoEspecificaçaoST
        /// <summary>
        /// Returned as stored. GerarXml removes dots only in the copy it sends, so a value kept as
        /// "12.345.67" goes out as "1234567". GerarXml calls Replace on it, so it must not be null
        /// then.
        /// </summary>
        public string CodigoEspecificaçaoST
        {
            get
            {
                return v_nr_codigo_especificacao_st;
            }
            set
            {
                v_nr_codigo_especificacao_st = value;
            }
        }
        #endregion
        #region CodigoExcessaoEspecificaçaoST
        /// <summary>
        /// Like CodigoEspecificaçaoST, dots are removed only in the copy GerarXml writes. It must
        /// be non-null when GerarXml runs.
        /// </summary>
        public string CodigoExcessaoEspecificaçaoST
        {
            get
            {
                return v_nr_codigo_excessao_especificacao_st;
            }
            set
            {
                v_nr_codigo_excessao_especificacao_st = value;
            }
        }
        #endregion
        #endregion
        #region PROCEDURES PRIVADAS

        /// <summary>
        /// The selection procedure serves four callers: both Pesquisar overloads that take no
        /// paging, PesquisarAtivos and Carregar. Only the paginated search uses its own procedure.
        /// </summary>
        private const string c_pr_inclui = "pr_ncm_inclui";
        private const string c_pr_altera = "pr_ncm_altera";
        private const string c_pr_seleciona = "pr_ncm_seleciona";
        private const string c_pr_seleciona_paginada = "pr_ncm_seleciona_paginada";
        private const string c_pr_exclui = "pr_ncm_exclui";

        #endregion

        #region VARIAVEIS PRIVADAS

        /// <summary>
        /// These fields back the public properties one to one. Sentinel MinValue or empty-string
        /// defaults come from the constructor.
        /// </summary>
        private int v_cd_ncm;
        private string v_ds_ncm;
        private int v_cd_unidade_medida;
        private string v_ds_unidade_medida;
        private int v_cd_unidade_medida_exportacao;
        private string v_ds_unidade_medida_exportacao;
        private int v_cd_situacao_tributaria_ipi_entrada;
        private int v_cd_situacao_tributaria_ipi_saida;
        private string v_cd_situacao_tributaria_pis;
        private string v_cd_situacao_tributaria_cofins;
        private decimal v_nr_aliquota_ipi;
        private decimal v_nr_aliquota_cofins;
        private decimal v_nr_aliquota_pis;
        private decimal v_nr_aliquota_cbs;
        private decimal v_nr_aliquota_ibs;
        private decimal v_nr_aliquota_is;
        private string v_ds_mensagem_legal;
        private string v_nr_portaria_cat;
        /// <summary>
        /// Replaced with a new list on every Carregar, so earlier items are dropped rather than
        /// merged.
        /// </summary>
        private ArrayList v_ncm_icms;
        private ArrayList v_ncm_CNAE;
        /// <summary>
        /// Declared without an initializer, so it is null on a new object, and so are v_ncm_produto
        /// and v_ncm_origem_mercadoria.
        /// </summary>
        private ArrayList v_ncm_cliente;
        private ArrayList v_ncm_produto;
        private decimal v_nr_aliquota_ii;
        private decimal v_nr_aliquota_ipi_entrada;
        private decimal v_nr_aliquota_cofins_entrada;
        private decimal v_nr_aliquota_pis_entrada;
        private bool v_fg_controle_exercito;
        private bool v_fg_controle_policia_civil;
        private bool v_fg_controle_policia_federal;
        private decimal v_nr_concentracao_policia_federal;
        private decimal v_nr_concentracao_policia_civil;
        private decimal v_nr_concentracao_exercito;
        private int v_nr_codigo_genero_item;
        private decimal v_nr_excecao_aliquota_ipi_saida;
        private decimal v_nr_excecao_aliquota_ipi_entrada;
        private string v_nr_codigo_especificacao_st;
        private string v_nr_codigo_excessao_especificacao_st;
        private string v_ds_systax_ipi_dispositivo_legal;
        private string v_ds_systax_ipi_observacoes;
        private string v_ds_systax_ipi_informacoes_adicionais;
        private string v_ds_systax_pis_dispositivo_legal;
        private string v_ds_systax_pis_observacoes;
        private string v_ds_systax_pis_informacoes_adicionais;
        private string v_ds_systax_cofins_dispositivo_legal;
        private string v_ds_systax_cofins_observacoes;
        private string v_ds_systax_cofins_informacoes_adicionais;
        private ArrayList v_ncm_origem_mercadoria;
        #endregion

        #region Inserir

        /// <summary>
        /// Sends the whole object as one XML string plus the user code to the insert procedure. The
        /// two values pass through MinValueToNull in that order.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            string xml = GerarXml();
            SqlHelper.ExecuteNonQuery(v_connectionstring, clsNcm.c_pr_inclui, MinValueToNull(xml, codigoUsuario));
        }

        #endregion
        #region Alterar

        /// <summary>
        /// Same as Inserir except for the procedure name. The full XML, child lists included, is
        /// sent, so load the object with Carregar first if the existing children must be kept.
        /// </summary>
        public void Alterar(int codigoUsuario) {
            String xml = GerarXml();
            SqlHelper.ExecuteNonQuery(v_connectionstring, clsNcm.c_pr_altera, MinValueToNull(xml, codigoUsuario));
        }

        #endregion
        #region GerarXml

        /// <summary>
        /// Builds &lt;xml&gt;&lt;dado_ncm .../&gt;&lt;/xml&gt;, with the scalar fields as
        /// attributes of dado_ncm and each child item writing its own content inside it. Returns
        /// the text, not the writer.
        /// </summary>
        public string GerarXml() {
            // The XmlTextWriter writes into this StringWriter, so the XML ends up in memory and is
            // read back with sw.ToString at the end.
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);
            // No WriteStartDocument call is made, so the output starts with the <xml> element and
            // has no XML declaration.
            xw.WriteStartElement("xml");
            xw.WriteStartElement("dado_ncm");
            // Every EscreverAtributo call comes before the collection loops because an XmlWriter
            // can add attributes only while the dado_ncm start tag is still open. Moving one after
            // a child write would make the writer throw.
            clsUtil.EscreverAtributo(xw, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(xw, "ds_ncm", v_ds_ncm);
            clsUtil.EscreverAtributo(xw, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(xw, "cd_unidade_medida_exportacao", v_cd_unidade_medida_exportacao);
            clsUtil.EscreverAtributo(xw, "ds_mensagem_legal", v_ds_mensagem_legal);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_ii", v_nr_aliquota_ii);
            clsUtil.EscreverAtributo(xw, "fg_controle_exercito", v_fg_controle_exercito);
            clsUtil.EscreverAtributo(xw, "fg_controle_policia_civil", v_fg_controle_policia_civil);
            clsUtil.EscreverAtributo(xw, "fg_controle_policia_federal", v_fg_controle_policia_federal);
            clsUtil.EscreverAtributo(xw, "nr_concentracao_policia_federal", v_nr_concentracao_policia_federal);
            clsUtil.EscreverAtributo(xw, "nr_concentracao_policia_civil", v_nr_concentracao_policia_civil);
            clsUtil.EscreverAtributo(xw, "nr_concentracao_exercito", v_nr_concentracao_exercito);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_ipi", v_nr_aliquota_ipi);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_cofins", v_nr_aliquota_cofins);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_pis", v_nr_aliquota_pis);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_cbs", v_nr_aliquota_cbs);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_ibs", v_nr_aliquota_ibs);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_is", v_nr_aliquota_is);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_ipi_entrada", v_nr_aliquota_ipi_entrada);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_cofins_entrada", v_nr_aliquota_cofins_entrada);
            clsUtil.EscreverAtributo(xw, "nr_aliquota_pis_entrada", v_nr_aliquota_pis_entrada);
            // The attribute is named cd_genero_item, like the result column Carregar reads,
            // although the field's prefix differs. The procedure reads it by this name.
            clsUtil.EscreverAtributo(xw, "cd_genero_item", v_nr_codigo_genero_item);
            clsUtil.EscreverAtributo(xw, "nr_excecao_aliquota_ipi_saida", v_nr_excecao_aliquota_ipi_saida);
            clsUtil.EscreverAtributo(xw, "nr_excecao_aliquota_ipi_entrada", v_nr_excecao_aliquota_ipi_entrada);
            // Removes every dot before sending, for example "01.02.03" becomes "010203". Both
            // Replace calls need a non-null string.
            clsUtil.EscreverAtributo(xw, "nr_codigo_especificacao_st", v_nr_codigo_especificacao_st.Replace(".", ""));
            clsUtil.EscreverAtributo(xw, "nr_codigo_excessao_especificacao_st", v_nr_codigo_excessao_especificacao_st.Replace(".", ""));
            clsUtil.EscreverAtributo(xw, "nr_portaria_cat", v_nr_portaria_cat);
            // Each child gets the same writer, so whatever it writes lands inside dado_ncm, in
            // list order. There is no null check, so this list must exist.
            foreach (clsNcmIcms icms in v_ncm_icms) {
                icms.GerarXml(xw);
            }
            foreach (clsNcmCNAE cnae in v_ncm_CNAE) {
                cnae.GerarXml(xw);
            }
            // These three lists can still be null if Carregar never ran and no setter assigned
            // them. The checks skip them instead of iterating null.
            if (v_ncm_cliente != null) {
                foreach (clsNcmCliente cliente in v_ncm_cliente) {
                    cliente.GerarXml(xw);
                }
            }
            if (v_ncm_produto != null) {
                foreach (clsNcmProduto produto in v_ncm_produto) {
                    produto.GerarXml(xw);
                }
            }
            if (v_ncm_origem_mercadoria != null) {
                foreach (clsNcmOrigemMercadoria origem_mercadoria in v_ncm_origem_mercadoria) {
                    // This child type exposes GeraXml rather than GerarXml. Its elements follow
                    // the products inside dado_ncm.
                    origem_mercadoria.GeraXml(xw);
                }
            }
            // The first call closes dado_ncm and the second closes the outer xml element, in
            // reverse order of opening.
            xw.WriteEndElement();
            xw.WriteEndElement();
            // Close flushes the writer into the StringWriter. Without it, buffered text could be
            // missing from the returned string. StringWriter.ToString still returns the text after
            // the writer is closed.
            xw.Close();
            return sw.ToString();
        }

        #endregion

        #region Excluir

        /// <summary>
        /// Uses the codigoNcm argument, not the CodigoNcm property, so the object need not be
        /// loaded. The user code goes along as the second value.
        /// </summary>
        public void Excluir(int codigoNcm, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, clsNcm.c_pr_exclui, MinValueToNull(codigoNcm, codigoUsuario));
        }

        #endregion

        #region Pesquisar

            #region pesquisa por codigo da NCM
            /// <summary>
            /// Returns the same multi-table DataSet that Carregar reads for this code, unconverted.
            /// The second value is passed as null.
            /// </summary>
            public DataSet Pesquisar(int codigoNcm)
            {
                return SqlHelper.ExecuteDataset(v_connectionstring, clsNcm.c_pr_seleciona, MinValueToNull(codigoNcm, null));
            }
            #endregion

            #region pesquisa todas as NCM

            /// <summary>
            /// Both values are null, the same call shape Carregar uses but without a code.
            /// </summary>
            public DataSet Pesquisar()
            {
                return SqlHelper.ExecuteDataset(v_connectionstring, clsNcm.c_pr_seleciona, MinValueToNull(null, null));
            }

            #endregion

            #region pesquisa todas as NCM ativas

            /// <summary>
            /// Differs from Pesquisar() only by passing 1 as the second value, with the code left
            /// null.
            /// </summary>
            public DataSet PesquisarAtivos() {
                return SqlHelper.ExecuteDataset(v_connectionstring, clsNcm.c_pr_seleciona, MinValueToNull(null,1));
            }

            #endregion

            #region pesquisa paginada

            /// <summary>
            /// Calls the paginated procedure with the values in the order code, description,
            /// pageNumber, pageSize and sort. pageNumber goes before pageSize, the reverse of this
            /// method's parameter list.
            /// </summary>
            public DataSet Pesquisar(string codigoNcm, string descricaoNcm, int pageSize, int pageNumber, string strSortExpression) {
                return SqlHelper.ExecuteDataset(v_connectionstring, clsNcm.c_pr_seleciona_paginada, MinValueToNull(codigoNcm, descricaoNcm,pageNumber, pageSize, strSortExpression));
            }

            #endregion

        #endregion

        #region Carregar

        /// <summary>
        /// Runs the selection procedure with the code and maps the result onto this object. Table 0
        /// row 0 gives the scalar fields, tables 1 and 2 are required for ICMS and CNAE, and tables
        /// 3 to 5 are optional.
        /// </summary>
        public void Carregar(int codigoNcm) {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, clsNcm.c_pr_seleciona, MinValueToNull(codigoNcm, null));

            // Throws before any field is assigned, so a missing NCM leaves the object exactly as
            // it was. The message includes the requested code.
            if (ds.Tables[0].Rows.Count == 0)
                throw new Exception("NCM "+ codigoNcm + " não cadastrado em Fiscal > Cadastro de NCM!");

            DataRow dr = ds.Tables[0].Rows[0];

            // Taken from the argument, so CodigoNcm matches the code requested even though the row
            // is not read for it.
            this.v_cd_ncm = codigoNcm;
            this.v_ds_ncm = clsBase.CarregaDataRowString(dr, "ds_ncm");
            this.v_cd_unidade_medida = clsBase.CarregaDataRowInt(dr, "cd_unidade_medida");
            this.v_ds_unidade_medida = clsBase.CarregaDataRowString(dr, "ds_unidade_medida");
            this.v_cd_unidade_medida_exportacao = clsBase.CarregaDataRowInt(dr, "cd_unidade_medida_exportacao");
            this.v_ds_unidade_medida_exportacao = clsBase.CarregaDataRowString(dr, "ds_unidade_medida_exportacao");
            this.v_nr_aliquota_ipi = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_ipi");
            this.v_nr_aliquota_cofins = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_cofins");
            this.v_nr_aliquota_pis = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_pis");
            this.v_nr_aliquota_cbs = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_cbs");
            this.v_nr_aliquota_ibs = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_ibs");
            this.v_nr_aliquota_is = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_is");
            this.v_ds_mensagem_legal = clsBase.CarregaDataRowString(dr, "ds_mensagem_legal");
            this.v_nr_aliquota_ii = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_ii");
            this.v_nr_aliquota_ipi_entrada = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_ipi_entrada");
            this.v_nr_aliquota_cofins_entrada = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_cofins_entrada");
            this.v_nr_aliquota_pis_entrada = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_pis_entrada");
            this.v_nr_excecao_aliquota_ipi_saida = clsBase.CarregaDataRowDecimal(dr, "nr_excecao_aliquota_ipi_saida");
            this.v_nr_excecao_aliquota_ipi_entrada = clsBase.CarregaDataRowDecimal(dr, "nr_excecao_aliquota_ipi_entrada");
            this.v_nr_codigo_especificacao_st = clsBase.CarregaDataRowString(dr, "nr_codigo_especificacao_st");
            this.v_nr_codigo_excessao_especificacao_st = clsBase.CarregaDataRowString(dr, "nr_codigo_excessao_especificacao_st");
            this.v_nr_codigo_genero_item = clsBase.CarregaDataRowInt(dr, "cd_genero_item");
            // The PIS and COFINS situation codes and the IPI situation codes are not read here, so
            // they keep whatever value they had before this call.
            this.v_nr_portaria_cat = clsBase.CarregaDataRowString(dr, "nr_portaria_cat");

            // CARREGANDO OS ICMS DA NCM
            this.v_ncm_icms = new ArrayList();
            // Tables 1 and 2 are read without checking Tables.Count, so the procedure must return
            // at least three tables. Each row becomes one child built from that row.
            foreach (DataRow drICMS in ds.Tables[1].Rows) {
                clsNcmIcms ICMS = new clsNcmIcms(drICMS);
                this.v_ncm_icms.Add(ICMS);
            }

            // CARREGANDO OS CNAES DA NCM
            this.v_ncm_CNAE = new ArrayList();
            foreach (DataRow drCNAE in ds.Tables[2].Rows) {
                clsNcmCNAE CNAE = new clsNcmCNAE(drCNAE);
                this.v_ncm_CNAE.Add(CNAE);
            }


            // CARREGANDO OS Clientes DA NCM
            this.v_ncm_cliente = new ArrayList();
            // Tables 3, 4 and 5 are loaded only when present. For example, with four tables the
            // client list is filled while the product and origin lists stay new and empty, not
            // null.
            if (ds.Tables.Count > 3) {
                foreach (DataRow drCliente in ds.Tables[3].Rows) {
                    clsNcmCliente cliente = new clsNcmCliente(drCliente);
                    this.v_ncm_cliente.Add(cliente);
                }
            }
            
            // CARREGANDO OS PRODUTOS DA NCM
            this.v_ncm_produto = new ArrayList();
            if (ds.Tables.Count > 4) {
                foreach (DataRow drProduto in ds.Tables[4].Rows) {
                    clsNcmProduto produto = new clsNcmProduto(drProduto);
                    this.v_ncm_produto.Add(produto);
                }
            }

            //CARREGANDO AS ORIGENS DE MERCADORIA DA NCM
            this.v_ncm_origem_mercadoria = new ArrayList();
            // A sixth table, at index 5, is needed for the origin list. Without it the list stays
            // empty.
            if (ds.Tables.Count > 5) {
                foreach (DataRow drOrigem in ds.Tables[5].Rows) {
                    clsNcmOrigemMercadoria dados_origem = new clsNcmOrigemMercadoria(drOrigem);
                    this.v_ncm_origem_mercadoria.Add(dados_origem);
                }
            }

            // These flags and concentrations come from the same first row as the earlier fields.
            // They are read after the child lists, but nothing before depends on them.
            this.v_fg_controle_exercito = clsBase.CarregaDataRowBoolean(dr, "fg_controle_exercito");
            this.v_fg_controle_policia_civil = clsBase.CarregaDataRowBoolean(dr, "fg_controle_policia_civil");
            this.v_fg_controle_policia_federal = clsBase.CarregaDataRowBoolean(dr, "fg_controle_policia_federal");
            this.v_nr_concentracao_policia_federal = clsBase.CarregaDataRowDecimal(dr, "nr_concentracao_policia_federal");
            this.v_nr_concentracao_policia_civil = clsBase.CarregaDataRowDecimal(dr, "nr_concentracao_policia_civil");
            this.v_nr_concentracao_exercito = clsBase.CarregaDataRowDecimal(dr, "nr_concentracao_exercito");
            #region Systax
            // Loaded for display only. GerarXml writes none of these, so they never go back to the
            // database through Inserir or Alterar.
            this.v_ds_systax_ipi_dispositivo_legal = clsBase.CarregaDataRowString(dr, "ds_systax_ipi_dispositivo_legal");
            this.v_ds_systax_ipi_observacoes = clsBase.CarregaDataRowString(dr, "ds_systax_ipi_observacoes");
            this.v_ds_systax_ipi_informacoes_adicionais = clsBase.CarregaDataRowString(dr, "ds_systax_ipi_informacoes_adicionais");
            this.v_ds_systax_pis_dispositivo_legal = clsBase.CarregaDataRowString(dr, "ds_systax_pis_dispositivo_legal");
            this.v_ds_systax_pis_observacoes = clsBase.CarregaDataRowString(dr, "ds_systax_pis_observacoes");
            this.v_ds_systax_pis_informacoes_adicionais = clsBase.CarregaDataRowString(dr, "ds_systax_pis_informacoes_adicionais");
            this.v_ds_systax_cofins_dispositivo_legal = clsBase.CarregaDataRowString(dr, "ds_systax_cofins_dispositivo_legal");
            this.v_ds_systax_cofins_observacoes = clsBase.CarregaDataRowString(dr, "ds_systax_cofins_observacoes");
            this.v_ds_systax_cofins_informacoes_adicionais = clsBase.CarregaDataRowString(dr, "ds_systax_cofins_informacoes_adicionais");
            #endregion
            // Runs only when every step above has succeeded. By then every value needed has been
            // copied into fields or child objects.
            ds.Dispose();
        }

        #endregion

    }
}
