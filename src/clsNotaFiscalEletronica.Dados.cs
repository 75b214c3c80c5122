using System;
using System.Xml.Schema;

namespace lormero.Negocio
{
    /// <summary>
    /// Data part of clsNotaFiscalEletronica: the record's fields (one per column of tb_nota_fiscal_eletronica), the
    /// properties the other parts and their callers use, the procedure names and the schema validation handler.
    /// </summary>
    public partial class clsNotaFiscalEletronica
    {
        private const string c_pr_inclui = "pr_nota_fiscal_eletronica_inclui";
        private const string c_pr_altera = "pr_nota_fiscal_eletronica_altera";
        private const string c_pr_altera_lote = "pr_nota_fiscal_eletronica_altera_lote";
        private const string c_pr_exclui = "pr_nota_fiscal_eletronica_exclui";
        private const string c_pr_seleciona = "pr_nota_fiscal_eletronica_seleciona";
        private const string c_pr_seleciona_paginada = "pr_nota_fiscal_eletronica_seleciona_paginada";
        private const string c_pr_retorna_lote = "pr_nota_fiscal_eletronica_retorna_lote";
        private const string c_pr_nota_fiscal_eletronica_nao_assinada_seleciona = "pr_nota_fiscal_eletronica_nao_assinada_seleciona";
        private const string c_pr_nota_fiscal_eletronica_assinada_lote_seleciona = "pr_nota_fiscal_eletronica_assinada_lote_seleciona";
        private const string c_pr_nota_fiscal_eletronica_lote_pendente_seleciona = "pr_nota_fiscal_eletronica_lote_pendente_seleciona";
        private const string c_pr_nota_fiscal_eletronica_retorno_seleciona = "pr_nota_fiscal_eletronica_retorno_seleciona";
        private const string c_pr_nota_fiscal_eletronica_seleciona_cancelamento = "pr_nota_fiscal_eletronica_seleciona_cancelamento";
        private const string c_pr_retornar_nfse = "pr_nota_fiscal_eletronica_retornar_nfse";
        private const string c_pr_retorna_pedido_venda_nota_fical = "pr_nota_fiscal_eletronica_retorna_pedido_venda";
        private const string c_pr_relatorio_nota_fiscal_consumidor_detalhe = "pr_relatorio_nota_fiscal_consumidor_detalhe";

        /// <summary>Largest lot message SEFAZ accepts (500 KB).</summary>
        private const int c_tamanho_maximo_arquivo = 500 * 1024;

        private int v_cd_nota_fiscal_eletronica = int.MinValue;
        private int v_cd_nota_fiscal_eletronica_lote = int.MinValue;
        private int v_cd_empresa_admin = int.MinValue;
        private string v_ds_xml = string.Empty;
        private string v_ds_xml_resposta = string.Empty;
        private bool v_fg_xml_assinado;
        private Tipo v_cd_nota_fiscal_eletronica_tipo = Tipo.Nulo;
        private Situacao v_cd_nota_fiscal_eletronica_situacao = Situacao.Nulo;
        private string v_nr_chave = string.Empty;
        private int v_nr_nota_fiscal_eletronica = int.MinValue;
        private int v_nr_rps = int.MinValue;
        private string v_ds_email_destinatario = string.Empty;
        private bool v_fg_entrada;
        private int v_nr_tpemissao = int.MinValue;
        private bool v_fg_cancela_contingenciado;
        private int v_cd_nota_fiscal_eletronica_contingenciada = int.MinValue;
        private DateTime v_dt_inclusao = DateTime.MinValue;
        private DateTime v_dt_emissao = DateTime.MinValue;
        private DateTime v_dt_resposta = DateTime.MinValue;
        private bool v_fg_danf_gerada;
        private string v_nr_protocolo = string.Empty;
        private int v_nr_codigo_retorno = int.MinValue;
        private string v_ds_retorno = string.Empty;
        private string v_nr_protocolo_autorizacao = string.Empty;
        private bool v_fg_email_enviado;
        private bool v_fg_selecionado;
        private int v_cd_status_cancelamento = int.MinValue;
        private bool v_fgNfc;
        private string v_retornolote = string.Empty;
        private string v_has_valid_xml = string.Empty;

        public int CodigoNotaFiscalEletronica { get { return v_cd_nota_fiscal_eletronica; } set { v_cd_nota_fiscal_eletronica = value; } }
        /// <summary>The record's company (v_cd_empresa_admin, which Inserir sends), kept in step with clsBase's.</summary>
        public new int CodigoEmpresaAdmin { get { return v_cd_empresa_admin; } set { v_cd_empresa_admin = base.CodigoEmpresaAdmin = value; } }
        public string Xml { get { return v_ds_xml; } set { v_ds_xml = value; } }
        public string XmlResposta { get { return v_ds_xml_resposta; } set { v_ds_xml_resposta = value; } }
        public bool XmlAssinado { get { return v_fg_xml_assinado; } set { v_fg_xml_assinado = value; } }
        public Tipo CodigoNotaFiscalEletronicaTipo { get { return v_cd_nota_fiscal_eletronica_tipo; } set { v_cd_nota_fiscal_eletronica_tipo = value; } }
        public Situacao CodigoNotaFiscalEletronicaSituacao { get { return v_cd_nota_fiscal_eletronica_situacao; } set { v_cd_nota_fiscal_eletronica_situacao = value; } }
        public string ChaveAcesso { get { return v_nr_chave; } set { v_nr_chave = value; } }
        public int NumeroNF { get { return v_nr_nota_fiscal_eletronica; } set { v_nr_nota_fiscal_eletronica = value; } }
        public int NumeroRPS { get { return v_nr_rps; } set { v_nr_rps = value; } }
        public string emailDestinatario { get { return v_ds_email_destinatario; } set { v_ds_email_destinatario = value; } }
        public bool NFEntrada { get { return v_fg_entrada; } set { v_fg_entrada = value; } }
        public int TipoEmissao { get { return v_nr_tpemissao; } set { v_nr_tpemissao = value; } }
        public bool CancelaContingenciado { get { return v_fg_cancela_contingenciado; } set { v_fg_cancela_contingenciado = value; } }
        public int CodigoNFeContingenciada { get { return v_cd_nota_fiscal_eletronica_contingenciada; } set { v_cd_nota_fiscal_eletronica_contingenciada = value; } }
        public DateTime DataEmissao { get { return v_dt_emissao; } set { v_dt_emissao = value; } }
        public DateTime DataResposta { get { return v_dt_resposta; } set { v_dt_resposta = value; } }
        public bool DanfGerada { get { return v_fg_danf_gerada; } set { v_fg_danf_gerada = value; } }
        public string Protocolo { get { return v_nr_protocolo; } set { v_nr_protocolo = value; } }
        public int CodigoResposta { get { return v_nr_codigo_retorno; } set { v_nr_codigo_retorno = value; } }
        public string DescricaoResposta { get { return v_ds_retorno; } set { v_ds_retorno = value; } }
        public string ProtocoloAutorizacao { get { return v_nr_protocolo_autorizacao; } set { v_nr_protocolo_autorizacao = value; } }
        public bool emailEnviado { get { return v_fg_email_enviado; } set { v_fg_email_enviado = value; } }
        public int StatusCancelamento { get { return v_cd_status_cancelamento; } set { v_cd_status_cancelamento = value; } }
        public string retornolote { get { return v_retornolote; } set { v_retornolote = value; } }

        /// <summary>Messages gathered by ValidationEventHandler since it was last cleared; empty when the XML is valid.</summary>
        public string HasValidXML { get { return v_has_valid_xml; } set { v_has_valid_xml = value; } }

        /// <summary>Collects each schema error or warning raised by XmlDocument.Validate into HasValidXML.</summary>
        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            v_has_valid_xml += (v_has_valid_xml == string.Empty ? string.Empty : " | ") + e.Message;
        }
    }
}
