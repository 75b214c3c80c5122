/*
 * Parses a CT-e XML document and its response XML with XPath, copies their values into the
 * properties of clsConhecimentoTraspEletronico, then writes those values into one flat dados_CTE
 * XML payload and passes it to the pr_cte_inclui stored procedure. GravaXMLCTE and
 * GravaXMLCTECargaAutomatica run the same sequence. They load both documents, walk the ide, compl,
 * emit, rem, dest, vPrest, imp and infCTeNorm sections, read protCTe from the response, serialise,
 * and execute. The instance fields carry the values from the parsing step to the serialising step,
 * so a value missing from the input keeps whatever the instance held before. Quantity lines from
 * infQ are collected in InformacoesQuantidade and written as dados_Linhas children after the
 * scalar values.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace lormero.Negocio
{
    /// <summary>
    /// Holds one CT-e as flat properties and fields, which the two Grava methods fill from XML and
    /// then serialise back out. v_connectionstring and MinValueToNull are used when saving but are
    /// not declared in this class; they come through clsBase. Values persist between calls, so
    /// reusing an instance carries over any value that the next document does not contain.
    /// </summary>
    public class clsConhecimentoTraspEletronico : clsBase
    {
        const string pr_cte_inclui = "pr_cte_inclui";
        /// <summary>
        /// v_nProt is set from the nProt element of the response document and written as
        /// Numero_Protocolo. ds_xml and ds_xml_resposta receive the two raw input strings, which
        /// are stored verbatim inside the payload next to the values parsed from them.
        /// </summary>
        string v_nProt, fg_xml_assinado, cd_empresa_admin, ds_xml, ds_xml_resposta;

        /// <summary>
        /// Backs Tipo_Nota_Fiscal_Eletronica. Both Grava methods overwrite it with the fixed code 8
        /// right before serialising, so a value a caller set beforehand does not reach the
        /// database.
        /// </summary>
        int cd_nota_fiscal_eletronica_tipo;
        DateTime dt_inclusao;
        /// <summary>
        /// dt_emissao receives a copy of Dt_Emissao_Cte at save time. xmotivo receives the xMotivo
        /// text of the response exactly as written there.
        /// </summary>
        string dt_emissao, xmotivo;
        /// <summary>
        /// Filled with the dhRecbto text of the response as written, without parsing or
        /// reformatting, unlike the dates taken from the CT-e itself.
        /// </summary>
        string dt_resposta;
        /// <summary>
        /// Receives the cCT value (Numero_Cct) at save time, not the nCT value. The payload
        /// therefore carries the same number under Numero_Cct and
        /// Numero_Nota_Fiscal_Eletronica_Cte, while Numero_Nct carries nCT.
        /// </summary>
        int nr_nota_fiscal_eletronica;

        string 
            nr_chave,
            nr_codigo_retorno,
            ds_retorno,
            nr_protocolo_autorizacao;

        /// <summary>
        /// Filled only from the response's protCTe section. If the response has no protCTe or no
        /// nProt, the property keeps its earlier value, which is null on a new instance.
        /// </summary>
        public string Numero_Protocolo { get { return v_nProt; } set { v_nProt = value; } }
        public string Codigo_Nota_Fiscal_Eletronica { get { return fg_xml_assinado; } set { fg_xml_assinado = value; } }
        public string Codigo_Empresa_Admin { get { return cd_empresa_admin; } set { cd_empresa_admin = value; } }
        /// <summary>
        /// Set to the full input CT-e string during saving and written into the payload as one
        /// value. The stored procedure therefore receives the raw document alongside the fields
        /// parsed out of it; Descricao_Xml_Resposta does the same for the response.
        /// </summary>
        public string Descricao_Xml { get { return ds_xml; } set { ds_xml = value; } }
        public string Descricao_Xml_Resposta { get { return ds_xml_resposta; } set { ds_xml_resposta = value; } }
        public int Tipo_Nota_Fiscal_Eletronica { get { return cd_nota_fiscal_eletronica_tipo; } set { cd_nota_fiscal_eletronica_tipo = value; } }
        public DateTime Data_Inclusao_Atual { get { return dt_inclusao; } set { dt_inclusao = value; } }
        public string Data_Emissao { get { return dt_emissao; } set { dt_emissao = value; } }
        /// <summary>
        /// Carries the xMotivo text from the response's protCTe unchanged; it keeps its previous
        /// value when the response lacks that element.
        /// </summary>
        public string xMotivo { get { return xmotivo; } set { xmotivo = value; } }
        public string Data_Resposta { get { return dt_resposta; } set { dt_resposta = value; } }
        public int Numero_Nota_Fiscal_Eletronica_Cte { get { return nr_nota_fiscal_eletronica; } set { nr_nota_fiscal_eletronica = value; } }
        public string Numero_Chave_Cte { get { return nr_chave; } set { nr_chave = value; } }
        public string Numero_Codigo_Retorno { get { return nr_codigo_retorno; } set { nr_codigo_retorno = value; } }
        public string Descricao_Retorno { get { return ds_retorno; } set { ds_retorno = value; } }
        public string Numero_Protocolo_Autorizado { get { return nr_protocolo_autorizacao; } set { nr_protocolo_autorizacao = value; } }

        /// <summary>
        /// Collects one clsConhecimentoTraspEletronicoLinhas per infQ element visited during
        /// parsing. The Grava methods add to it without clearing it first, so a second call on the
        /// same instance writes the earlier lines again next to the new ones.
        /// </summary>
        protected ArrayList v_Inf_quantidade = new System.Collections.ArrayList();
        /// <summary>
        /// The setter replaces the list object itself. Parsing adds through the field
        /// v_Inf_quantidade and serialising enumerates this property; both reach the same list
        /// because the setter assigns that field. Items must be
        /// clsConhecimentoTraspEletronicoLinhas, since the write-out foreach casts each element to
        /// that type and throws InvalidCastException for anything else.
        /// </summary>
        public ArrayList InformacoesQuantidade { get { return v_Inf_quantidade; } set { v_Inf_quantidade = value; } }


        /// <summary>
        /// Destination fields filled from the dest section. CNPJ, IE, xNome and fone are read
        /// directly under dest, and cMun is read from enderDest.
        /// </summary>
        string v_ds_cMun_ender_Dest, v_nr_fone_dest, v_nr_CNPJ_ender_Dest, v_ds_IE_ender_Dest, v_ds_xNome_ender_Dest;

        /// <summary>
        /// Receives the cMun text of enderDest and is written to the payload as cMun_Destinatario.
        /// Codigo_Municipio_Destinatario is backed by a different field, v_ds_cMun_enderDest.
        /// </summary>
        public string cMun_Destinatario { get { return v_ds_cMun_ender_Dest; } set { v_ds_cMun_ender_Dest = value; } }
        public string Numero_Telefone_Destinatario { get { return v_nr_fone_dest; } set { v_nr_fone_dest = value; } }
        public string Numero_Cnpj_Destinatario { get { return v_nr_CNPJ_ender_Dest; } set { v_nr_CNPJ_ender_Dest = value; } }

        public string Numero_IE_Destinatario { get { return v_ds_IE_ender_Dest; } set { v_ds_IE_ender_Dest = value; } }
        public string Nome_Destinatario { get { return v_ds_xNome_ender_Dest; } set { v_ds_xNome_ender_Dest = value; } }


        int v_mod;
        /// <summary>
        /// Receives the ide/mod value, which the payload writes under the name V_mod. Numero_Mod
        /// has its own separate field, v_nr_mod.
        /// </summary>
        public int V_mod { get { return v_mod; } set { v_mod = value; } }

        /// <summary>
        /// Remitter address fields filled from enderReme. v_ds_infnfe holds the chave of the last
        /// infNFe matched in the document.
        /// </summary>
        string v_ds_infnfe, v_ds_xLgr_rem, v_ds_nro_rem, v_ds_xBairro_rem, v_ds_cMun_rem, v_ds_xMun_rem;
        /// <summary>
        /// Kept as int, so the CEP text loses its leading zeros on conversion: '00012345' is stored
        /// as 12345.
        /// </summary>
        int v_nr_CEP_rem;
        string v_ds_UF_rem;

        /// <summary>
        /// When the document holds several infNFe elements, each one overwrites this value in turn.
        /// Only the chave of the last one in document order reaches the payload.
        /// </summary>
        public string InfNFe_Remetente_chave { get { return v_ds_infnfe; } set { v_ds_infnfe = value; } }
        public string xLgrRemetente { get { return v_ds_xLgr_rem; } set { v_ds_xLgr_rem = value; } }
        public string NumeroRemetente { get { return v_ds_nro_rem; } set { v_ds_nro_rem = value; } }
        public string BairroRemetente { get { return v_ds_xBairro_rem; } set { v_ds_xBairro_rem = value; } }
        public string cMuRemetente { get { return v_ds_cMun_rem; } set { v_ds_cMun_rem = value; } }
        public string xMunRemetente { get { return v_ds_xMun_rem; } set { v_ds_xMun_rem = value; } }
        public int CepRemetente { get { return v_nr_CEP_rem; } set { v_nr_CEP_rem = value; } }
        public string UfRemetente { get { return v_ds_UF_rem; } set { v_ds_UF_rem = value; } }

        /*
         * /TAG do xml de Retorno/
        */
        string v_x_obs;
        /// <summary>
        /// Backs v_x_obs, which holds the text of the last xObs in the document. The payload writes
        /// the field under the name v_x_obs.
        /// </summary>
        public string xObservacao { get { return v_x_obs; } set { v_x_obs = value; } }

        int v_serie;
        string v_cd_id;
        /// <summary>
        /// v_nr_cct is filled from cCT and later copied into nr_nota_fiscal_eletronica. v_nr_cuf
        /// and v_nr_cfop hold cUF and CFOP as integers, which drops any leading zeros.
        /// </summary>
        int cd_cte, v_nr_versao, v_nr_cuf, v_nr_cct, v_nr_cfop;
        string v_natop;
        int v_nr_forpag, v_nr_mod, v_nr_serie, v_nr_nCT;
        /// <summary>
        /// Both fields come from one dhEmi value. v_dt_dhEmi holds the date with its separators
        /// removed, while Dt_Emissao_Cte holds the same date with separators and no time part.
        /// </summary>
        string v_dt_dhEmi, Dt_Emissao_Cte;
        int v_nr_tpImp, v_nr_tpEmis, v_nr_cDV, v_nr_tpAmb, v_nr_tpCTe, v_nr_procEmi;
        string v_ds_verProc, nr_chave_do_cte;
        int v_nr_cMunEnv;
        string v_nr_xMunEnv, v_nr_UFEnv;
        int v_nr_modal, v_nr_tpServ, v_nr_cMunIni;
        string v_nr_xMunIni, v_nr_UFIni;
        int v_nr_cMunFim;
        /// <summary>
        /// v_nr_UFFim is assigned directly rather than through Numero_UfFim, and it goes to the
        /// payload under the field's own name, v_nr_UFFim.
        /// </summary>
        string v_nr_xMunFim, v_nr_UFFim;
        int v_nr_retira;
        string v_ds_municipio;
        int v_cd_id_toma, v_nr_toma, v_cd_dados_compl_cte_op_com;
        string v_ds_xEmi;
        int v_cd_previsao_fluxo_carga;
        string v_ds_xOrig, v_ds_xDest;
        int v_cd_entre_dt_def, v_nr_tpPer;
        /// <summary>
        /// Holds dProg reformatted as day, month and year digits in ddMMyyyy order. This differs
        /// from the year-first order used for v_dt_dhEmi.
        /// </summary>
        string dv_t_dProg;
        int v_nr_tpHor;
        string v_ds_origCalc, v_ds_destCalc, v_nr_CNPJ, v_nr_IE, v_ds_xNome, v_ds_enderEmit, v_ds_xLgr, v_ds_nro, v_ds_xBairro, v_ds_cMun, v_ds_xMun;
        int v_nr_CEP;
        string v_ds_UF, v_nr_fone;
        int v_nr_CNPJ_rem;
        string v_ds_IE_rem, v_ds_xNome_rem, v_nr_fone_rem, v_ds_xLgr_enderReme, v_ds_nro_enderReme, v_ds_xBairro_enderReme, v_ds_cMun_enderReme, v_ds_xMun_enderReme;
        int v_nr_CEP_enderReme;
        string v_ds_UF_enderReme;
        int v_inf_dest_;
        /// <summary>
        /// v_nr_CNPJ_enderReme holds the rem CNPJ as text through Numero_Cnpj_Remetente. The int
        /// field v_nr_CNPJ_rem behind Cnpj_Remetente is a separate value and does not appear in the
        /// payload.
        /// </summary>
        string v_nr_CNPJ_enderReme, v_ds_IE_enderReme, v_ds_xNome_enderReme, v_ds_xLgr_enderDest, v_ds_nro_enderDest, v_ds_xBairro_enderDest, v_ds_cMun_enderDest, v_ds_xMun_enderDest;
        int v_nr_CEP_enderDest;
        /// <summary>
        /// cv_d_vlr_prest_serv keeps the vTPrest text unconverted, so the payload receives it
        /// exactly as written in the document.
        /// </summary>
        string v_ds_UF_enderDest, cv_d_vlr_prest_serv;
        int v_nr_vTPrest;
        /// <summary>
        /// Holds the vRec text unconverted. Both Grava methods assign this field directly and write
        /// it under the name v_nr_vRec.
        /// </summary>
        string v_nr_vRec;
        int v_cd_comp_vlr_prest_comp;
        string v_ds_xNome_comp;
        /// <summary>
        /// Decimal value of the last Comp/vComp read. With several Comp elements, only the last one
        /// in document order survives, together with its xNome in v_ds_xNome_comp.
        /// </summary>
        decimal v_nr_vComp_comp;
        int v_cd_inf_relativas_impostos;
        /// <summary>
        /// Holds the CST left-padded to three characters by the ICMS45 and ICMS00 branches.
        /// </summary>
        string v_nr_CST;
        /// <summary>
        /// vBC and pICMS are parsed as decimals after the dot is swapped for a comma, and the parse
        /// uses the thread's current culture.
        /// </summary>
        decimal v_nr_vBC, v_nr_pICMS;
        /// <summary>
        /// vICMS is kept as text, unlike vBC and pICMS.
        /// </summary>
        string v_nr_vICMS;
        int v_cd_inf_carga_cte;
        /// <summary>
        /// v_nr_vCarga comes from infCarga/vCarga. vlr_red_bc is reset to zero by both Grava
        /// methods just before serialising.
        /// </summary>
        decimal v_nr_vCarga, vlr_red_bc;
        string v_ds_proPred;
        int v_cd_quant_carga;
        /// <summary>
        /// RNTRC, dPrev and lota come from the rodo element inside infModal. v_nr_dPrev is a
        /// reformatted date string, and the other two are copied as text.
        /// </summary>
        string v_nr_RNTRC, v_nr_dPrev, v_nr_lota;

        public int Serie { get { return v_serie; } set { v_serie = value; } }
        public string Codigo_Id { get { return v_cd_id; } set { v_cd_id = value; } }
        public int Codigo_Cte { get { return cd_cte; } set { cd_cte = value; } }
        public int Numero_versao { get { return v_nr_versao; } set { v_nr_versao = value; } }
        public int Numero_Cuf { get { return v_nr_cuf; } set { v_nr_cuf = value; } }
        public int Numero_Cct { get { return v_nr_cct; } set { v_nr_cct = value; } }
        public int Numero_Cfop { get { return v_nr_cfop; } set { v_nr_cfop = value; } }
        public string Natureza_Ope { get { return v_natop; } set { v_natop = value; } }
        public int Numero_ForPag { get { return v_nr_forpag; } set { v_nr_forpag = value; } }
        public int Numero_Mod { get { return v_nr_mod; } set { v_nr_mod = value; } }
        public int Numero_Serie { get { return v_nr_serie; } set { v_nr_serie = value; } }
        public int Numero_Nct { get { return v_nr_nCT; } set { v_nr_nCT = value; } }
        public string Data_dhEmitente { get { return v_dt_dhEmi; } set { v_dt_dhEmi = value; } }
        /// <summary>
        /// String form of dhEmi produced by ToString with 'yyyy/MM/dd'; at save time it also
        /// becomes Data_Emissao.
        /// </summary>
        public string Data_Emissao_Cte { get { return Dt_Emissao_Cte; } set { Dt_Emissao_Cte = value; } }
        public int Numero_tpImp { get { return v_nr_tpImp; } set { v_nr_tpImp = value; } }
        public int Numero_Tp_Emis { get { return v_nr_tpEmis; } set { v_nr_tpEmis = value; } }
        public int Numero_Cdv { get { return v_nr_cDV; } set { v_nr_cDV = value; } }
        public int Numero_TpAmb { get { return v_nr_tpAmb; } set { v_nr_tpAmb = value; } }
        public int Numero_tpCte { get { return v_nr_tpCTe; } set { v_nr_tpCTe = value; } }
        public int Numero_ProcEmi { get { return v_nr_procEmi; } set { v_nr_procEmi = value; } }
        public string Versao_Processo { get { return v_ds_verProc; } set { v_ds_verProc = value; } }
        /// <summary>
        /// Set from the chCTe element of the response, not from the CT-e itself. Numero_Chave_Cte
        /// is a separate field.
        /// </summary>
        public string Chave_do_Cte { get { return nr_chave_do_cte; } set { nr_chave_do_cte = value; } }
        public int Numero_cMunEnv { get { return v_nr_cMunEnv; } set { v_nr_cMunEnv = value; } }
        public string Numero_xMunEnv { get { return v_nr_xMunEnv; } set { v_nr_xMunEnv = value; } }
        public string Numero_UfEnv { get { return v_nr_UFEnv; } set { v_nr_UFEnv = value; } }
        public int Numero_Modal { get { return v_nr_modal; } set { v_nr_modal = value; } }
        public int Numero_tp_Serv { get { return v_nr_tpServ; } set { v_nr_tpServ = value; } }
        public int Numero_cMunIni { get { return v_nr_cMunIni; } set { v_nr_cMunIni = value; } }
        public string Numero_xMunIni { get { return v_nr_xMunIni; } set { v_nr_xMunIni = value; } }
        public string Numero_UfIni { get { return v_nr_UFIni; } set { v_nr_UFIni = value; } }
        public int Numero_cMunFim { get { return v_nr_cMunFim; } set { v_nr_cMunFim = value; } }
        public string Numero_xMunFim { get { return v_nr_xMunFim; } set { v_nr_xMunFim = value; } }
        public string Numero_UfFim { get { return v_nr_UFFim; } set { v_nr_UFFim = value; } }
        public int Numero_retira { get { return v_nr_retira; } set { v_nr_retira = value; } }
        public string Municipio { get { return v_ds_municipio; } set { v_ds_municipio = value; } }
        public int Id_Toma { get { return v_cd_id_toma; } set { v_cd_id_toma = value; } }
        public int Numero_Toma { get { return v_nr_toma; } set { v_nr_toma = value; } }
        public int Dados_Complementares_CTE_op_com { get { return v_cd_dados_compl_cte_op_com; } set { v_cd_dados_compl_cte_op_com = value; } }
        public string Funcionario_Emissor_Cte { get { return v_ds_xEmi; } set { v_ds_xEmi = value; } }
        public int Previsao_Fluxo_Carga { get { return v_cd_previsao_fluxo_carga; } set { v_cd_previsao_fluxo_carga = value; } }
        public string Sigla_Codigo_Interno { get { return v_ds_xOrig; } set { v_ds_xOrig = value; } }
        public string Sigla_Cod_Interno_xDest { get { return v_ds_xDest; } set { v_ds_xDest = value; } }
        public int Entre_Data_Def { get { return v_cd_entre_dt_def; } set { v_cd_entre_dt_def = value; } }
        public int Numero_TpPer { get { return v_nr_tpPer; } set { v_nr_tpPer = value; } }
        public string Data_Programada { get { return dv_t_dProg; } set { dv_t_dProg = value; } }
        public int Tipo_Hora { get { return v_nr_tpHor; } set { v_nr_tpHor = value; } }
        public string Origem_Calculo { get { return v_ds_origCalc; } set { v_ds_origCalc = value; } }
        public string Valor_ds_destCalc { get { return v_ds_destCalc; } set { v_ds_destCalc = value; } }
        public string Numero_Cnpj { get { return v_nr_CNPJ; } set { v_nr_CNPJ = value; } }
        public string Numero_IE { get { return v_nr_IE; } set { v_nr_IE = value; } }
        public string Razao_Social_Nome_Emitente { get { return v_ds_xNome; } set { v_ds_xNome = value; } }
        public string Endereco_Emitente { get { return v_ds_enderEmit; } set { v_ds_enderEmit = value; } }
        public string Logradouro_Emit { get { return v_ds_xLgr; } set { v_ds_xLgr = value; } }
        public string Numero_Local { get { return v_ds_nro; } set { v_ds_nro = value; } }
        public string Bairro_Emit { get { return v_ds_xBairro; } set { v_ds_xBairro = value; } }
        public string Codigo_Municipio_Emit { get { return v_ds_cMun; } set { v_ds_cMun = value; } }
        public string Nome_Municipio_Emit { get { return v_ds_xMun; } set { v_ds_xMun = value; } }
        public int Numero_CEP_Emit { get { return v_nr_CEP; } set { v_nr_CEP = value; } }
        public string UF_Emit { get { return v_ds_UF; } set { v_ds_UF = value; } }
        public string Numero_Telefone_Emit { get { return v_nr_fone; } set { v_nr_fone = value; } }
        public int Cnpj_Remetente { get { return v_nr_CNPJ_rem; } set { v_nr_CNPJ_rem = value; } }
        public string Numero_IE_remetente { get { return v_ds_IE_rem; } set { v_ds_IE_rem = value; } }
        public string Nome_Remetente { get { return v_ds_xNome_rem; } set { v_ds_xNome_rem = value; } }
        public string Numero_Telefone_Remetente { get { return v_nr_fone_rem; } set { v_nr_fone_rem = value; } }
        public string Endereco_Remetente { get { return v_ds_xLgr_enderReme; } set { v_ds_xLgr_enderReme = value; } }
        public string Numero_Endereco_Remetente { get { return v_ds_nro_enderReme; } set { v_ds_nro_enderReme = value; } }
        public string Bairro_Remetente { get { return v_ds_xBairro_enderReme; } set { v_ds_xBairro_enderReme = value; } }
        public string Codigo_Mun_Remetente { get { return v_ds_cMun_enderReme; } set { v_ds_cMun_enderReme = value; } }
        public string Nome_Municipio_Remetente { get { return v_ds_xMun_enderReme; } set { v_ds_xMun_enderReme = value; } }
        public int Numero_Cep_Remetente { get { return v_nr_CEP_enderReme; } set { v_nr_CEP_enderReme = value; } }
        public string Uf_Endereco_Remetente { get { return v_ds_UF_enderReme; } set { v_ds_UF_enderReme = value; } }
        public int V_inf_dest_ { get { return v_inf_dest_; } set { v_inf_dest_ = value; } }
        public string Numero_Cnpj_Remetente { get { return v_nr_CNPJ_enderReme; } set { v_nr_CNPJ_enderReme = value; } }
        public string Numeri_IE_Remetente { get { return v_ds_IE_enderReme; } set { v_ds_IE_enderReme = value; } }
        public string Nome_Endereco_Remetente { get { return v_ds_xNome_enderReme; } set { v_ds_xNome_enderReme = value; } }
        public string Logradouro_Endereco_Destinatario { get { return v_ds_xLgr_enderDest; } set { v_ds_xLgr_enderDest = value; } }
        public string Numero_Endereco_Destinatario { get { return v_ds_nro_enderDest; } set { v_ds_nro_enderDest = value; } }
        public string Bairro_Endereco_Destinatario { get { return v_ds_xBairro_enderDest; } set { v_ds_xBairro_enderDest = value; } }
        public string Codigo_Municipio_Destinatario { get { return v_ds_cMun_enderDest; } set { v_ds_cMun_enderDest = value; } }
        public string Municipo_Destinatario { get { return v_ds_xMun_enderDest; } set { v_ds_xMun_enderDest = value; } }
        public int Numero_Cep_Destinatario { get { return v_nr_CEP_enderDest; } set { v_nr_CEP_enderDest = value; } }
        public string Uf_Destinatario { get { return v_ds_UF_enderDest; } set { v_ds_UF_enderDest = value; } }
        /// <summary>
        /// Receives vTPrest as text. Valor_Total_Prest_Servico, an int, is a separate field.
        /// </summary>
        public string Valor_Prestacao_Servico { get { return cv_d_vlr_prest_serv; } set { cv_d_vlr_prest_serv = value; } }
        public int Valor_Total_Prest_Servico { get { return v_nr_vTPrest; } set { v_nr_vTPrest = value; } }
        public string Valor_A_Receber { get { return v_nr_vRec; } set { v_nr_vRec = value; } }
        public int Valor_Prest_Componente { get { return v_cd_comp_vlr_prest_comp; } set { v_cd_comp_vlr_prest_comp = value; } }
        public string Nome_Componente { get { return v_ds_xNome_comp; } set { v_ds_xNome_comp = value; } }
        public decimal Valor_Componente { get { return v_nr_vComp_comp; } set { v_nr_vComp_comp = value; } }
        public int Informacoes_Relativas_Impostos { get { return v_cd_inf_relativas_impostos; } set { v_cd_inf_relativas_impostos = value; } }
        public string Numero_Cst { get { return v_nr_CST; } set { v_nr_CST = value; } }
        public decimal Valor_Bc_Icms { get { return v_nr_vBC; } set { v_nr_vBC = value; } }
        public decimal Numero_Icms_Aliquota { get { return v_nr_pICMS; } set { v_nr_pICMS = value; } }
        public string Valor_Icms { get { return v_nr_vICMS; } set { v_nr_vICMS = value; } }
        public int Informacoes_Carga_Cte { get { return v_cd_inf_carga_cte; } set { v_cd_inf_carga_cte = value; } }
        public decimal Numero_Valor_Total_Carga { get { return v_nr_vCarga; } set { v_nr_vCarga = value; } }
        public decimal Valor_Red_Bc { get { return vlr_red_bc; } set { vlr_red_bc = value; } }
        public string Produto_Predominante { get { return v_ds_proPred; } set { v_ds_proPred = value; } }
        public int Quanti_Carga { get { return v_cd_quant_carga; } set { v_cd_quant_carga = value; } }
        public string Registro_Nacional_Transportes_Rod_Carga { get { return v_nr_RNTRC; } set { v_nr_RNTRC = value; } }
        public string Data_Prevista { get { return v_nr_dPrev; } set { v_nr_dPrev = value; } }
        public string Numero_Indicacao_Lotacao { get { return v_nr_lota; } set { v_nr_lota = value; } }

        /*   Funções   */

        #region Função que carrega parâmetro que o cliente insere na tela 
        public void CarregaParametroCte(int codigodaEmpresaAdministradora)
        {
            SqlHelper.ExecuteDataset(
              "",
              "",
               new object[] { "" });
            
        }
        #endregion

        #region Função que carrega todos os dados dos xml CTE
        public void Carregar()
        {
        }
        #endregion

        public clsConhecimentoTraspEletronico() { InformacoesQuantidade = new ArrayList(); }

        #region Gravando XML CTE
        /// <summary>
        /// Parses xml (the CT-e) and xmldeResposta (the response holding protCTe), fills this
        /// instance and saves through pr_cte_inclui. Both strings must be well-formed XML; LoadXml
        /// throws otherwise and nothing is saved. A numeric or date tag whose text Convert.ToInt32,
        /// Convert.ToDecimal or DateTime.Parse rejects also throws. Nothing here catches these
        /// exceptions, so the call ends before the database write. The write happens only inside
        /// the emit branch.
        /// </summary>
        public void GravaXMLCTE(int codigoEmpresa, string xml, int v_ind_movimentacao, string xmldeResposta)
        {
            // One NText parameter carries the whole payload. It gets its value only after the XML
            // has been written, which happens only inside the emit branch.
            SqlParameter[] prs_inclui = new SqlParameter[1];
            prs_inclui[0] = new SqlParameter("@xml_dados_cte", SqlDbType.NText);
            lormero.Negocio.clsFaturamento v_cla_fat = new lormero.Negocio.clsFaturamento();

            XmlDocument doc = new XmlDocument();
            XmlDocument doc2 = new XmlDocument();
            XmlDocument doc3 = new XmlDocument();
            // Clearing the resolvers on all three documents stops LoadXml from fetching external
            // DTDs or entities named in the input.
            doc.XmlResolver = null;
            doc2.XmlResolver = null;
            doc3.XmlResolver = null;

            //carrga o xml
            doc.LoadXml(xml);

            //carrega a resposta do xml
            doc2.LoadXml(xmldeResposta);
                          
            // Declara os namespaces do XML
            string ns = doc.GetNamespaceOfPrefix("");

            XPathNavigator nav = doc.CreateNavigator();

            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);

            XmlNamespaceManager manager2 = new XmlNamespaceManager(doc2.NameTable);

            // XPath prefixes need a namespace manager. cteProc is bound to the CT-e namespace URI,
            // so an element matches only when it is in that namespace, whatever prefix the input
            // uses. A document whose elements lack that namespace yields no matches, so no loop
            // body runs and nothing is saved.
            manager.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

            // The response document gets its own manager, bound to the same URI, which the protCTe
            // lookups near the end use.
            manager2.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

            XPathNodeIterator intE = nav.Select("//cteProc:CTe//cteProc:infCte", manager);

            intE.MoveNext();

            // Each CTe in the document drives the inner loop. The inner SelectNodes begins with
            // '//', so it returns every infCte in the whole document, not just those under node.
            // With one CTe holding one infCte, the body runs once; each further match repeats the
            // full parse and the stored procedure call.
            foreach (XmlNode node in doc.SelectNodes("//cteProc:CTe", manager))
            {
                foreach (XmlNode node2 in node.SelectNodes("//cteProc:infCte", manager))
                {
                    #region Selecionando as informações da tag <ide>

                    // A path starting with '//' is evaluated from the document root even when
                    // called on node2, so this returns the first ide in the document. The same
                    // holds for every '//' lookup below, whichever node it is called on.
                    XmlNode vTagIDE = node2.SelectSingleNode("//cteProc:ide", manager);

                    if (vTagIDE != null)
                    {
                        #region Gravando as informações da tag "< ide >"



                        #region <cUF>
                        // Because of the leading '//', this finds the first cUF anywhere in the
                        // document, not only a child of vTagIDE. The vTagIDE null check only
                        // decides whether this block runs.
                        XmlNode vTagcUF = vTagIDE.SelectSingleNode("//cteProc:cUF", manager);
                        if (vTagcUF != null)
                        {
                            // Convert.ToInt32 throws FormatException on empty or non-numeric text
                            // and OverflowException above the int range. Nothing catches these, so
                            // the call ends with no database write. Leading zeros are dropped:
                            // '07' becomes 7.
                            this.Numero_Cuf = Convert.ToInt32(vTagcUF.InnerText);

                        }
                        #endregion

                        #region <cCT>
                        XmlNode vTagcCT = vTagIDE.SelectSingleNode("//cteProc:cCT", manager);
                        if (vTagcCT != null)
                        {
                            // cCT becomes Numero_Cct here and, at save time,
                            // Numero_Nota_Fiscal_Eletronica_Cte as well; text of '00001234' is
                            // stored as 1234.
                            this.Numero_Cct = Convert.ToInt32(vTagcCT.InnerText);
                        }
                        #endregion

                        #region <CFOP>
                        XmlNode vTagCfop = vTagIDE.SelectSingleNode("//cteProc:CFOP", manager);
                        if (vTagCfop != null)
                        {
                            // CFOP is stored as an int, so text such as '1234' becomes 1234 and
                            // non-numeric text throws.
                            this.Numero_Cfop = Convert.ToInt32(vTagCfop.InnerText);
                        }
                        #endregion

                        #region <v_natOp>
                        XmlNode vTagV_natOp = vTagIDE.SelectSingleNode("//cteProc:natOp", manager);
                        if (vTagV_natOp != null)
                        {
                            // natOp is kept as text. The assignments in this block sit behind null
                            // checks, so a missing tag leaves the previous value in place.
                            this.Natureza_Ope = vTagV_natOp.InnerText;
                        }
                        #endregion

                        #region <forPag>
                        XmlNode vTagForPag = vTagIDE.SelectSingleNode("//cteProc:forPag", manager);
                        if (vTagForPag != null)
                        {
                            // forPag is converted to int. When the tag is absent, Numero_ForPag
                            // keeps its previous value, which is 0 on a new instance.
                            this.Numero_ForPag = Convert.ToInt32(vTagForPag.InnerText);
                        }
                        #endregion

                        #region <mod>
                        XmlNode vTagMod = vTagIDE.SelectSingleNode("//cteProc:mod", manager);
                        if (vTagMod != null)
                        {
                            // The mod value goes to V_mod, not to Numero_Mod, and is written to
                            // the payload under the name V_mod.
                            this.V_mod = Convert.ToInt32(vTagMod.InnerText);
                        }
                        #endregion

                        #region <serie>
                        XmlNode vTagSerie = vTagIDE.SelectSingleNode("//cteProc:serie", manager);
                        if (vTagSerie != null)
                        {
                            // serie goes to Serie, not Numero_Serie, and the payload writes Serie.
                            this.Serie = Convert.ToInt32(vTagSerie.InnerText);
                        }
                        #endregion

                        #region <nCT>
                        XmlNode vTagNCT = vTagIDE.SelectSingleNode("//cteProc:nCT", manager);
                        if (vTagNCT != null)
                        {
                            // nCT is stored in Numero_Nct and written separately from the
                            // cCT-based Numero_Nota_Fiscal_Eletronica_Cte.
                            this.Numero_Nct = Convert.ToInt32(vTagNCT.InnerText);
                        }
                        #endregion

                        #region <dhEmi>
                        XmlNode vTagdhEmi = vTagIDE.SelectSingleNode("//cteProc:dhEmi", manager);
                        if (vTagdhEmi != null)
                        {
                            // DateTime.Parse accepts the ISO form with a 'T' and an offset. When
                            // an offset is present, the result is converted to the machine's local
                            // time, so near midnight the day written below can differ from the day
                            // in the text. Unparsable text throws and ends the call.
                            DateTime dt_valida = DateTime.Parse(vTagdhEmi.InnerText);
                            // In a custom format, '/' stands for the current culture's date
                            // separator. Where that separator is '/', formatting gives
                            // 'yyyy/MM/dd' and the Replace leaves eight digits, so a date in year
                            // YYYY, month MM and day DD becomes 'YYYYMMDD'. Convert.ToString on a
                            // string returns it unchanged.
                            string dh = Convert.ToString(dt_valida.ToString("yyyy/MM/dd").Replace("/", ""));
                            this.Data_dhEmitente = dh;

                            dt_valida = DateTime.Parse(vTagdhEmi.InnerText);
                            // dhEmi is parsed again into the same variable, giving the same
                            // DateTime. The result keeps its date separators and has no time part,
                            // because the format string contains none. This value also becomes
                            // Data_Emissao at save time.
                            this.Data_Emissao_Cte = Convert.ToString(dt_valida.ToString("yyyy/MM/dd").Replace("T", " "));

                        }
                        #endregion

                        #region <tpImp>
                        XmlNode vTagTpImp = vTagIDE.SelectSingleNode("//cteProc:tpImp", manager);
                        if (vTagTpImp != null)
                        {
                            this.Numero_tpImp = Convert.ToInt32(vTagTpImp.InnerText);
                        }
                        #endregion

                        #region <tpEmis>
                        XmlNode vTagtpEmis = vTagIDE.SelectSingleNode("//cteProc:tpEmis", manager);
                        if (vTagtpEmis != null)
                        {
                            // tpEmis, cDV, tpAmb, tpCTe and procEmi below are also integer
                            // conversions, and each throws on text that is not a number.
                            this.Numero_Tp_Emis = Convert.ToInt32(vTagtpEmis.InnerText);
                        }
                        #endregion

                        #region <cDV>
                        XmlNode vTagcDV = vTagIDE.SelectSingleNode("//cteProc:cDV", manager);
                        if (vTagcDV != null)
                        {
                            this.Numero_Cdv = Convert.ToInt32(vTagcDV.InnerText);
                        }
                        #endregion

                        #region <tpAmb>
                        XmlNode vTagTpAmb = vTagIDE.SelectSingleNode("//cteProc:tpAmb", manager);
                        if (vTagTpAmb != null)
                        {
                            this.Numero_TpAmb = Convert.ToInt32(vTagTpAmb.InnerText);
                        }
                        #endregion

                        #region <tpCTe>
                        XmlNode vTagTpCte = vTagIDE.SelectSingleNode("//cteProc:tpCTe", manager);
                        if (vTagTpCte != null)
                        {
                            this.Numero_tpCte = Convert.ToInt32(vTagTpCte.InnerText);
                        }
                        #endregion

                        #region <procEmi>
                        XmlNode vTagProcEmi = vTagIDE.SelectSingleNode("//cteProc:procEmi", manager);
                        if (vTagProcEmi != null)
                        {
                            this.Numero_ProcEmi = Convert.ToInt32(vTagProcEmi.InnerText);
                        }
                        #endregion

                        #region <verProc>
                        XmlNode vTagVerProc = vTagIDE.SelectSingleNode("//cteProc:verProc", manager);
                        if (vTagVerProc != null)
                        {
                            // verProc is copied as text, so non-numeric content is accepted here.
                            this.Versao_Processo = vTagVerProc.InnerText;
                        }
                        #endregion

                        #region <cMunEnv>
                        XmlNode vTagCmunEnv = vTagIDE.SelectSingleNode("//cteProc:cMunEnv", manager);
                        if (vTagCmunEnv != null)
                        {
                            // cMunEnv is held as an int while the matching name and UF stay as
                            // text, so leading zeros in the code are lost.
                            this.Numero_cMunEnv = Convert.ToInt32(vTagCmunEnv.InnerText);
                        }
                        #endregion

                        #region <xMunEnv>
                        XmlNode vTagXMunEnv = vTagIDE.SelectSingleNode("//cteProc:xMunEnv", manager);
                        if (vTagXMunEnv != null)
                        {
                            // xMunEnv and UFEnv are kept as text, even though their properties are
                            // named with Numero_.
                            this.Numero_xMunEnv = vTagXMunEnv.InnerText;
                        }
                        #endregion

                        #region <UFEnv>
                        XmlNode vTagUfEnv = vTagIDE.SelectSingleNode("//cteProc:UFEnv", manager);
                        if (vTagUfEnv != null)
                        {
                            this.Numero_UfEnv = vTagUfEnv.InnerText;
                        }
                        #endregion

                        #region <modal>
                        XmlNode vTagModal = vTagIDE.SelectSingleNode("//cteProc:modal", manager);
                        if (vTagModal != null)
                        {
                            // modal is stored as an integer code. The tpServ, cMunIni and cMunFim
                            // lookups below convert the same way and throw on non-numeric text.
                            this.Numero_Modal = Convert.ToInt32(vTagModal.InnerText);
                        }
                        #endregion

                        #region <tpServ>
                        XmlNode vTagTpServ = vTagIDE.SelectSingleNode("//cteProc:tpServ", manager);
                        if (vTagTpServ != null)
                        {
                            this.Numero_tp_Serv = Convert.ToInt32(vTagTpServ.InnerText);
                        }
                        #endregion

                        #region <cMunIni> 
                        XmlNode vTagCMunIni = vTagIDE.SelectSingleNode("//cteProc:cMunIni", manager);
                        if (vTagCMunIni != null)
                        {
                            this.Numero_cMunIni = Convert.ToInt32(vTagCMunIni.InnerText);
                        }
                        #endregion

                        #region <xMunIni>
                        XmlNode vTagXMunIni = vTagIDE.SelectSingleNode("//cteProc:xMunIni", manager);
                        if (vTagXMunIni != null)
                        {
                            this.Numero_xMunIni = vTagXMunIni.InnerText;
                        }
                        #endregion

                        #region <UFIni>
                        XmlNode vTagUfIni = vTagIDE.SelectSingleNode("//cteProc:UFIni", manager);
                        if (vTagUfIni != null)
                        {
                            this.Numero_UfIni = vTagUfIni.InnerText;
                        }
                        #endregion

                        #region <cMunFim>
                        XmlNode vTagCmunFim = vTagIDE.SelectSingleNode("//cteProc:cMunFim", manager);
                        if (vTagCmunFim != null)
                        {
                            this.Numero_cMunFim = Convert.ToInt32(vTagCmunFim.InnerText);
                        }
                        #endregion

                        #region <xMunFim>
                        XmlNode vTagXMunFim = vTagIDE.SelectSingleNode("//cteProc:xMunFim", manager);
                        if (vTagXMunFim != null)
                        {
                            this.Numero_xMunFim = vTagXMunFim.InnerText;
                        }
                        #endregion

                        #region <UFFim>
                        XmlNode vTagUfFim = vTagIDE.SelectSingleNode("//cteProc:UFFim", manager);
                        if (vTagUfFim != null)
                        {
                            // Written straight to the field rather than through Numero_UfFim. The
                            // payload writes the same field under the name v_nr_UFFim.
                            this.v_nr_UFFim = vTagUfFim.InnerText;
                        }
                        #endregion

                        #region <retira>
                        XmlNode vTagRetira = vTagIDE.SelectSingleNode("//cteProc:retira", manager);
                        if (vTagRetira != null)
                        {
                            // retira is converted to int. A missing retira leaves Numero_retira at
                            // its previous value, which is 0 on a new instance.
                            this.Numero_retira = Convert.ToInt32(vTagRetira.InnerText);
                        }
                        #endregion

                        #region <toma03>
                        // Iterates every toma03 in the document. The lookups inside start with
                        // '//', so each pass reads the first toma03 again and assigns the same
                        // number.
                        foreach (XmlNode node3 in vTagIDE.SelectNodes("//cteProc:toma03", manager))
                        {
                            XmlNode vTagtoma03 = node3.SelectSingleNode("//cteProc:toma03", manager);

                            if (vTagtoma03 != null)
                            {
                                #region <toma>
                                
                                // InnerText of the toma03 element concatenates the text of all its
                                // descendants. With a single toma child,
                                // '<toma03><toma>3</toma></toma03>' gives '3', which the next
                                // lines turn into 3. If toma03 had more than one text child, the
                                // texts would be joined into one longer string before conversion.
                                XmlNode vTagTomadorServic = vTagtoma03.SelectSingleNode("//cteProc:toma03", manager);
                                    
                                if (vTagTomadorServic != null)
                                {
                                    this.Numero_Toma = Convert.ToInt32(vTagTomadorServic.InnerText);
                                   
                                }
                                #endregion
                            }
                 
                        }
                        #endregion
                        #endregion
                    }
                    #endregion

                    #region Selecionando as informações da tag <compl> 

                    // compl is looked up from the document root, like ide. If it is absent, the
                    // fields below keep their previous values and parsing moves on to emit.
                    XmlNode vTagCompl = node2.SelectSingleNode("//cteProc:compl", manager);

                    if (vTagCompl != null)
                    {
                        #region Gravando as informações da tag "< compl >"
                        #region <emi>
                        // Because of the leading '//', xEmi is found anywhere in the document, not
                        // only under compl.
                        XmlNode vTagEmi = vTagCompl.SelectSingleNode("//cteProc:xEmi", manager);
                        if (vTagEmi != null)
                        {
                            // The xEmi text is copied unchanged into Funcionario_Emissor_Cte.
                            this.Funcionario_Emissor_Cte = vTagEmi.InnerText;
                        }
                        #endregion
                        #region <flui>
                        // Each fluxo match reassigns xOrig and xDest from the first such elements
                        // in the document, so several fluxo elements all produce the same values.
                        foreach (XmlNode node3 in vTagCompl.SelectNodes("//cteProc:fluxo", manager))
                        {
                            #region <xOrig>
                            XmlNode vTagxOrig = node3.SelectSingleNode("//cteProc:xOrig", manager);
                            if (vTagxOrig != null)
                            {
                                // xOrig and xDest are copied as text without checks.
                                this.Sigla_Codigo_Interno = vTagxOrig.InnerText;
                            }
                            #endregion
                            #region <xDest>
                            XmlNode vTagxDest = node3.SelectSingleNode("//cteProc:xDest", manager);
                            if (vTagxDest != null)
                            {
                                this.Sigla_Cod_Interno_xDest = vTagxDest.InnerText;
                            }
                            #endregion
                        }
                        #endregion
                        #region <Entrega>
                        // When nothing matches, the loop body does not run, so a CT-e without
                        // Entrega leaves Numero_TpPer, Data_Programada and Tipo_Hora as they were.
                        if (vTagCompl.SelectNodes("//cteProc:Entrega", manager) != null)
                        {
                            foreach (XmlNode node3 in vTagCompl.SelectNodes("//cteProc:Entrega", manager))
                            {
                                #region <comData>
                                // comData is looked up twice. The loop on the next line runs over
                                // one XmlNode, and enumerating an XmlNode walks its child nodes,
                                // so the body runs once per child of the first comData in the
                                // document.
                                if (node3.SelectSingleNode("//cteProc:comData", manager) != null)
                                {
                                    foreach (XmlNode node4 in node3.SelectSingleNode("//cteProc:comData", manager))
                                    {
                                        #region <tpPer>
                                        // node4 is a child of comData, but the '//' lookup starts
                                        // from the document root, so every pass assigns the same
                                        // first tpPer and dProg.
                                        XmlNode vTagtpPer = node4.SelectSingleNode("//cteProc:tpPer", manager);
                                        if (vTagtpPer != null)
                                        {
                                            this.Numero_TpPer = Convert.ToInt32(vTagtpPer.InnerText);
                                        }
                                        #endregion
                                        #region <dProg>
                                        XmlNode vTagdProg = node4.SelectSingleNode("//cteProc:dProg", manager);

                                        if (vTagdProg != null)
                                        {
                                            DateTime dt_valida = DateTime.Parse(vTagdProg.InnerText);
                                            // Unlike Data_dhEmitente, this uses day-first order.
                                            // Where the culture's date separator is '/', a date of
                                            // day DD, month MM and year YYYY ends up as
                                            // 'DDMMYYYY'.
                                            string dh = Convert.ToString(dt_valida.ToString("dd/MM/yyyy").Replace("/", ""));
                                            this.Data_Programada = dh;
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                                #region <semHora>
                                if (node3.SelectNodes("//cteProc:semHora", manager) != null)
                                {
                                    // Each semHora match sets Tipo_Hora from the first tpHor in
                                    // the document.
                                    foreach (XmlNode node4 in node3.SelectNodes("//cteProc:semHora", manager))
                                    {
                                        #region <tpHor>
                                        XmlNode vTagtpHor = node4.SelectSingleNode("//cteProc:tpHor", manager);
                                        if (vTagtpHor != null)
                                        {
                                            // tpHor is converted to int, and non-numeric text
                                            // throws.
                                            this.Tipo_Hora = Convert.ToInt32(vTagtpHor.InnerText);
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region <origCalc>
                        XmlNode vTagorigCalc = vTagCompl.SelectSingleNode("//cteProc:origCalc", manager);
                        if (vTagorigCalc != null)
                        {
                            // origCalc here and destCalc below are copied as text without checks.
                            this.Origem_Calculo = vTagorigCalc.InnerText;
                        }
                        #endregion
                        #region <destCalc>
                        XmlNode vTagdestCalc = vTagCompl.SelectSingleNode("//cteProc:destCalc", manager);
                        if (vTagdestCalc != null)
                        {
                            this.Valor_ds_destCalc = vTagdestCalc.InnerText;
                        }
                        #endregion
                        #region <xObs>
                        if (vTagCompl.SelectNodes("//cteProc:xObs", manager) != null)
                        {
                            foreach (XmlNode node3 in vTagCompl.SelectNodes("//cteProc:xObs", manager))
                            {
                                #region <xObs>
                                // Each xObs overwrites the previous one, so only the text of the
                                // last xObs in document order is kept. Earlier observations are
                                // not written to the payload.
                                this.v_x_obs = node3.InnerText;
                                #endregion
                            }
                        }
                        #endregion
                        #endregion
                    }
                    #endregion

                    #region Selecionando as informações da tag <emit>

                    // Besides emit, this branch contains the rem, dest, vPrest, imp and infCTeNorm
                    // parsing, the response parsing and the database write. A CT-e with no emit
                    // element is therefore parsed only as far as compl, and nothing is saved.
                    XmlNode vTagemit = node2.SelectSingleNode("//cteProc:emit", manager);

                    if (vTagemit != null)
                    {

                        #region Gravando as informações da tag "< emit >"

                        //Emitente

                        #region <CNPJ>

                        XmlNode vTagEmitCnpj = vTagemit.SelectSingleNode("cteProc:CNPJ", manager);

                        // The emit children are read with relative paths such as 'cteProc:CNPJ',
                        // which match only direct children of vTagemit, unlike the '//' lookups. A
                        // CNPJ nested deeper is not found here.
                        if (vTagEmitCnpj != null)
                        {
                            this.Numero_Cnpj = vTagEmitCnpj.InnerText;
                        }

                        #endregion

                        #region <IE>

                        XmlNode vTagEmitIe = vTagemit.SelectSingleNode("cteProc:IE", manager);

                        if (vTagEmitIe != null)
                        {
                            // IE is kept as text, so leading zeros and letters are preserved.
                            this.Numero_IE = vTagEmitIe.InnerText;
                        }
                        #endregion
                        #region <xNome>
                        XmlNode vTagEmitxNome = vTagemit.SelectSingleNode("cteProc:xNome", manager);

                        if (vTagEmitxNome != null)
                        {
                            this.Razao_Social_Nome_Emitente = vTagEmitxNome.InnerText;
                        }

                        #endregion
                        #region <enderEmits>
                        // enderEmit is searched from the document root, and each match overwrites
                        // the address fields. With one enderEmit, the loop runs once.
                        if (vTagemit.SelectNodes("//cteProc:enderEmit", manager) != null)
                        {
                            foreach (XmlNode node3 in vTagemit.SelectNodes("//cteProc:enderEmit", manager))
                            {

                                #region <xLgr>
                                XmlNode vTagxLgr = node3.SelectSingleNode("cteProc:xLgr", manager);

                                if (vTagxLgr != null)
                                {
                                    // The children of each enderEmit are read by relative path
                                    // from the current enderEmit.
                                    this.Logradouro_Emit = vTagxLgr.InnerText;
                                }
                                #endregion
                                #region <nro>
                                XmlNode vTagnro = node3.SelectSingleNode("cteProc:nro", manager);

                                if (vTagnro != null)
                                {
                                    this.Numero_Local = vTagnro.InnerText;
                                }
                                #endregion
                                #region <xBairro>
                                XmlNode vTagxBairro = node3.SelectSingleNode("cteProc:xBairro", manager);

                                if (vTagxBairro != null)
                                {
                                    this.Bairro_Emit = vTagxBairro.InnerText;
                                }
                                #endregion
                                #region <cMun>
                                XmlNode vTagcMun = node3.SelectSingleNode("cteProc:cMun", manager);

                                if (vTagcMun != null)
                                {
                                    this.Codigo_Municipio_Emit = vTagcMun.InnerText;
                                }
                                #endregion
                                #region <xMun>
                                XmlNode vTagxMun = node3.SelectSingleNode("cteProc:xMun", manager);

                                if (vTagxMun != null)
                                {
                                    this.Nome_Municipio_Emit = vTagxMun.InnerText;
                                }
                                #endregion
                                #region <CEP>
                                XmlNode vTagCEP = node3.SelectSingleNode("cteProc:CEP", manager);

                                if (vTagCEP != null)
                                {
                                    // CEP is stored as an int, so '00012345' becomes 12345 and the
                                    // payload receives the shorter number.
                                    this.Numero_CEP_Emit = Convert.ToInt32(vTagCEP.InnerText);
                                }
                                #endregion
                                #region <UF>
                                XmlNode vTagUF = node3.SelectSingleNode("cteProc:UF", manager);

                                if (vTagUF != null)
                                {
                                    this.UF_Emit = vTagUF.InnerText;
                                }
                                #endregion
                                #region <fone>
                                XmlNode vTagfone = node3.SelectSingleNode("cteProc:fone", manager);

                                if (vTagfone != null)
                                {
                                    // fone stays text, keeping any leading zeros.
                                    this.Numero_Telefone_Emit = vTagfone.InnerText;
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region <remetente>
                        // rem is taken from the document root through '//', even though node2 is
                        // the caller. Its fields are then read with relative child paths.
                        XmlNode vTagDadosRemetente = node2.SelectSingleNode("//cteProc:rem", manager);
                        if (vTagDadosRemetente != null)
                        {
                            #region <CNPJ>
                            XmlNode vTagRemCNPJ = vTagDadosRemetente.SelectSingleNode("cteProc:CNPJ", manager);
                            if (vTagRemCNPJ != null)
                            {
                                // The rem CNPJ text goes to Numero_Cnpj_Remetente, which is
                                // written to the payload. The int property Cnpj_Remetente is left
                                // untouched.
                                this.Numero_Cnpj_Remetente = vTagRemCNPJ.InnerText;
                            }
                            #endregion
                            #region <IE>
                            XmlNode vTagRemIe = vTagDadosRemetente.SelectSingleNode("cteProc:IE", manager);
                            if (vTagRemIe != null)
                            {
                                this.Numero_IE_remetente = vTagRemIe.InnerText;
                            }
                            #endregion
                            #region<xNome>
                            XmlNode vTagRemxNome = vTagDadosRemetente.SelectSingleNode("cteProc:xNome", manager);
                            if (vTagRemxNome != null)
                            {
                                this.Nome_Remetente = vTagRemxNome.InnerText;
                            }
                            #endregion
                            #region <fone>
                            XmlNode vTagRemFone = vTagDadosRemetente.SelectSingleNode("cteProc:fone", manager);
                            if (vTagRemFone != null)
                            {
                                this.Numero_Telefone_Remetente = vTagRemFone.InnerText;
                            }
                            #endregion
                            #region <DadosEnderecoRemetente>
                            if (vTagDadosRemetente.SelectNodes("//cteProc:enderReme", manager) != null)
                            {
                                // Every enderReme in the document is visited, and each one
                                // overwrites the remitter address fields, so the last one in
                                // document order wins.
                                foreach (XmlNode node3 in vTagDadosRemetente.SelectNodes("//cteProc:enderReme", manager))
                                {
                                    #region <xLgr>
                                    XmlNode vTagxLgr = node3.SelectSingleNode("cteProc:xLgr", manager);
                                    if (vTagxLgr != null)
                                    {
                                        this.xLgrRemetente = vTagxLgr.InnerText;
                                    }

                                    #endregion
                                    #region <nro>
                                    XmlNode vTagnro = node3.SelectSingleNode("cteProc:nro", manager);
                                    if (vTagnro != null)
                                    {
                                        this.NumeroRemetente = vTagnro.InnerText;
                                    }
                                    #endregion
                                    #region <xBairro>

                                    XmlNode vTagxBairro = node3.SelectSingleNode("cteProc:xBairro", manager);

                                    if (vTagxBairro != null)
                                    {

                                        this.BairroRemetente = vTagxBairro.InnerText;
                                    }
                                    #endregion
                                    #region <cMun>

                                    XmlNode vTagcMun = node3.SelectSingleNode("cteProc:cMun", manager);

                                    if (vTagcMun != null)
                                    {
                                        this.cMuRemetente = vTagcMun.InnerText;
                                    }

                                    #endregion
                                    #region <xMun>
                                    XmlNode vTagxMun = node3.SelectSingleNode("cteProc:xMun", manager);

                                    if (vTagxMun != null)
                                    {
                                        this.xMunRemetente = vTagxMun.InnerText;
                                    }

                                    #endregion
                                    #region <CEP>
                                    XmlNode vTagCEP = node3.SelectSingleNode("cteProc:CEP", manager);

                                    if (vTagCEP != null)
                                    {
                                        // CepRemetente is an int, so leading zeros of the CEP text
                                        // are dropped, as with the emitter CEP.
                                        this.CepRemetente = Convert.ToInt32(vTagCEP.InnerText);
                                    }
                                    #endregion
                                    #region <UF>
                                    XmlNode vTagUF = node3.SelectSingleNode("cteProc:UF", manager);

                                    if (vTagUF != null)
                                    {
                                        this.UfRemetente = vTagUF.InnerText;
                                    }
                                    #endregion
                                }
                            }
                            #endregion

                            #region <DadosNFe>

                            if (vTagDadosRemetente.SelectNodes("//cteProc:infNFe", manager) != null)
                            {
                                // infNFe is searched across the whole document, not just under
                                // rem, and each chave found overwrites InfNFe_Remetente_chave. The
                                // chave kept can therefore come from an infNFe placed elsewhere in
                                // the document.
                                foreach (XmlNode node4 in vTagDadosRemetente.SelectNodes("//cteProc:infNFe", manager))
                                {

                                    #region <chave>
                                    XmlNode vTagNfeChave = node4.SelectSingleNode("cteProc:chave", manager);

                                    if (vTagNfeChave != null)
                                    {
                                       
                                        this.InfNFe_Remetente_chave = vTagNfeChave.InnerText;
                                    }
                                    #endregion
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region  <Destinatario>
                        // Destinatario
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:dest", manager))
                        {
                            #region Recolhendo dados do <DESTINATARIO>
                            #region <CNPJ>

                            // The enclosing loop visits every dest in the document, and each one
                            // overwrites the destination fields. The CNPJ, IE, xNome and fone
                            // lookups are relative to the current dest.
                            XmlNode vTagDestinatarioCnpj = node3.SelectSingleNode("cteProc:CNPJ", manager);

                            if (vTagDestinatarioCnpj != null)
                            {
                                // CNPJ stays text, so leading zeros survive, unlike in the CEP
                                // fields.
                                this.Numero_Cnpj_Destinatario = vTagDestinatarioCnpj.InnerText;
                            }

                            #endregion
                            #region <IE>

                            XmlNode vTagDestinatarioIe = node3.SelectSingleNode("cteProc:IE", manager);

                            if (vTagDestinatarioIe != null)
                            {
                                this.Numero_IE_Destinatario = vTagDestinatarioIe.InnerText;
                            }
                            #endregion
                            #region <xNome>
                            XmlNode vTagDestinatarioXnome = node3.SelectSingleNode("cteProc:xNome", manager);

                            if (vTagDestinatarioXnome != null)
                            {
                                this.Nome_Destinatario = vTagDestinatarioXnome.InnerText;
                            }
                            #endregion
                            #region <fone>
                            XmlNode vTagDestinatarioFone = node3.SelectSingleNode("cteProc:fone", manager);

                            if (vTagDestinatarioFone != null)
                            {
                                this.Numero_Telefone_Destinatario = vTagDestinatarioFone.InnerText;
                            }
                            #endregion
                            #endregion
                            #region  RECOLHENDO ENDEREÇDO DO DESTINATARIO

                            // enderDest is searched from the root for each dest. With several dest
                            // elements, every pass reads all enderDest elements, and the values of
                            // the last one remain.
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:enderDest", manager))
                            {

                                //Informações adicionais da endereço de Destinatario



                                #region <xLgr>
                                XmlNode vTagDestinatarioLogradouro = node4.SelectSingleNode("cteProc:xLgr", manager);

                                if (vTagDestinatarioLogradouro != null)
                                {
                                    this.Logradouro_Endereco_Destinatario = vTagDestinatarioLogradouro.InnerText;
                                }
                                #endregion
                                #region <nro>
                                XmlNode vTagDestinatarioNumero = node4.SelectSingleNode("cteProc:nro", manager);

                                if (vTagDestinatarioNumero != null)
                                {
                                    this.Numero_Endereco_Destinatario = vTagDestinatarioNumero.InnerText;
                                }
                                #endregion
                                #region <xBairro>
                                XmlNode vTagDestinatarioxBairro = node4.SelectSingleNode("cteProc:xBairro", manager);

                                if (vTagDestinatarioxBairro != null)
                                {
                                    this.Bairro_Endereco_Destinatario = vTagDestinatarioxBairro.InnerText;
                                }
                                #endregion
                                #region <cMun>
                                XmlNode vTagDestinatariocMun = node4.SelectSingleNode("cteProc:cMun", manager);

                                if (vTagDestinatariocMun != null)
                                {
                                    // cMun goes to cMun_Destinatario, the property the payload
                                    // writes, not to Codigo_Municipio_Destinatario.
                                    this.cMun_Destinatario = vTagDestinatariocMun.InnerText;
                                }
                                #endregion
                                #region <xMun>
                                XmlNode vTagDestinatarioxMun = node4.SelectSingleNode("cteProc:xMun", manager);

                                if (vTagDestinatarioxMun != null)
                                {
                                    this.Municipo_Destinatario = vTagDestinatarioxMun.InnerText;
                                }
                                #endregion
                                #region <CEP>
                                XmlNode vTagDestinatarioCEP = node4.SelectSingleNode("cteProc:CEP", manager);

                                if (vTagDestinatarioCEP != null)
                                {
                                    // Converted to int like the other CEPs; non-numeric CEP text
                                    // throws FormatException and stops the save.
                                    this.Numero_Cep_Destinatario = Convert.ToInt32(vTagDestinatarioCEP.InnerText);
                                }
                                #endregion
                                #region <UF>
                                XmlNode vTagDestinatarioUF = node4.SelectSingleNode("cteProc:UF", manager);

                                if (vTagDestinatarioUF != null)
                                {
                                    this.Uf_Destinatario = vTagDestinatarioUF.InnerText;
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                        #region <vPresta>
                        // Valor de prestacao de serviços
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:vPrest", manager))
                        {
                            #region Gravando
                            #region <vTPrest>
                            // The enclosing loop visits every vPrest in the document. vTPrest is
                            // kept as text in Valor_Prestacao_Servico rather than converted to the
                            // int Valor_Total_Prest_Servico, so a decimal such as '150.75' reaches
                            // the payload unchanged.
                            XmlNode vTagvTPrest = node3.SelectSingleNode("cteProc:vTPrest", manager);

                            if (vTagvTPrest != null)
                            {
                                this.Valor_Prestacao_Servico = vTagvTPrest.InnerText;
                            }
                            #endregion
                            #region <vRec>
                            XmlNode vTagvRec = node3.SelectSingleNode("cteProc:vRec", manager);

                            if (vTagvRec != null)
                            {
                                // vRec is assigned to the field directly and serialised under the
                                // field's own name, v_nr_vRec.
                                this.v_nr_vRec = vTagvRec.InnerText;
                            }
                            #endregion
                            // The Comp search starts at the root, so all Comp elements in the
                            // document are visited, and the last xNome and vComp pair is the one
                            // kept.
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:Comp", manager))
                            {

                                #region <xNome>

                                XmlNode vTagxNome = node4.SelectSingleNode("cteProc:xNome", manager);

                                if (vTagxNome != null)
                                {
                                    // The component's xNome overwrites Nome_Componente on each
                                    // Comp, in step with Valor_Componente below.
                                    this.Nome_Componente = vTagxNome.InnerText;
                                }
                                #endregion
                                #region <vComp>

                                XmlNode vTagvComp = node4.SelectSingleNode("cteProc:vComp", manager);

                                if (vTagvComp != null)
                                {
                                    // vComp is parsed with the invariant culture, so the dot in the
                                    // document is read as the decimal separator whatever the
                                    // current culture is.
                                    this.Valor_Componente = Convert.ToDecimal(vTagvComp.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                }
                                #endregion
                            }
                            #endregion

                        }
                        #endregion
                        #region <imposto>
                        // Tax parsing uses three nested loops, and each starts its search with
                        // '//'. With one imp and one ICMS element, the ICMS45 and ICMS00 bodies
                        // run once each. Only the ICMS45 and ICMS00 groups are read; under any
                        // other ICMS group, the tax fields keep their previous values.
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:imp", manager))
                        {
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:ICMS", manager))
                            {
                                // For ICMS45 only the CST is read, so vBC, pICMS and vICMS stay as
                                // they were.
                                foreach (XmlNode node5 in node4.SelectNodes("//cteProc:ICMS45", manager))
                                {
                                    #region <cST 45>
                                    XmlNode vTagCST45 = node5.SelectSingleNode("cteProc:CST", manager);

                                    if (vTagCST45 != null)
                                    {
                                        string cst_ = vTagCST45.InnerText;

                                        // The CST is left-padded to three characters: '45' becomes
                                        // '045' and '0' becomes '000'. A CST of any other length,
                                        // including three characters or empty, leaves Numero_Cst
                                        // unchanged.
                                        if (cst_.Length == 2)
                                        {
                                            this.Numero_Cst = "0" + cst_;

                                        }
                                        if (cst_.Length == 1)
                                        {
                                            this.Numero_Cst = "00" + cst_;

                                        }


                                    }
                                    #endregion
                                }
                                #region <ICMS00>
                                // ICMS00 is processed after ICMS45, so if both groups are present
                                // the ICMS00 CST overwrites the ICMS45 one.
                                foreach (XmlNode node5 in node4.SelectNodes("//cteProc:ICMS00", manager))
                                {
                                    #region <CST 00>
                                    XmlNode vTagCST00 = node5.SelectSingleNode("cteProc:CST", manager);

                                    if (vTagCST00 != null)
                                    {
                                        string cst_ = vTagCST00.InnerText;

                                        if (cst_.Length == 2)
                                        {
                                            // Padding works as in the ICMS45 branch: '00' becomes
                                            // '000'.
                                            this.Numero_Cst = "0" + cst_;

                                        }

                                        if (cst_.Length == 1)
                                        {
                                            this.Numero_Cst = "00" + cst_;

                                        }

                                    }
                                    #endregion
                                    #region <vBC>
                                    XmlNode vTagvBC = node5.SelectSingleNode("cteProc:vBC", manager);

                                    if (vTagvBC != null)
                                    {
                                        // The dot is swapped for a comma and the text is parsed
                                        // with the current culture. Under a culture with a comma
                                        // decimal separator, '1500.00' becomes '1500,00' and
                                        // yields 1500.00. The same step is used for pICMS and
                                        // vCarga.
                                        this.Valor_Bc_Icms = Convert.ToDecimal(vTagvBC.InnerText.Replace(".", ","));
                                    }
                                    #endregion
                                    #region <pICMS>
                                    XmlNode vTagpICMS = node5.SelectSingleNode("cteProc:pICMS", manager);

                                    if (vTagpICMS != null)
                                    {
                                        // pICMS goes through the same comma swap, so '12.00'
                                        // becomes '12,00' before parsing.
                                        this.Numero_Icms_Aliquota = Convert.ToDecimal(vTagpICMS.InnerText.Replace(".", ","));
                                    }
                                    #endregion
                                    #region <vICMS>
                                    XmlNode vTagvICMS = node5.SelectSingleNode("cteProc:vICMS", manager);

                                    if (vTagvICMS != null)
                                    {
                                        // vICMS stays as text and is written to the payload
                                        // exactly as read.
                                        this.Valor_Icms = vTagvICMS.InnerText;
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region <infNorma>/// Informações Normais
                        // infCTeNorm, infCarga and infQ are all searched from the document root,
                        // so with one of each the nested bodies run once. Extra matches at an
                        // outer level repeat the inner loops and add the infQ lines again.
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:infCTeNorm", manager))
                        {

                            #region <infCarga>
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:infCarga", manager))
                            {


                                #region <vCarga>
                                XmlNode vTagvCarga = node4.SelectSingleNode("cteProc:vCarga", manager);

                                if (vTagvCarga != null)
                                {
                                    // vCarga is parsed the same way as vBC, while proPred below
                                    // stays text.
                                    this.Numero_Valor_Total_Carga = Convert.ToDecimal(vTagvCarga.InnerText.Replace(".", ","));
                                }
                                #endregion
                                #region <proPred>
                                XmlNode vTagproPred = node4.SelectSingleNode("cteProc:proPred", manager);

                                if (vTagproPred != null)
                                {
                                    // proPred is copied as text without checks.
                                    this.Produto_Predominante = vTagproPred.InnerText;
                                }
                                #endregion
                                #region <infQ>
                                foreach (XmlNode node5 in node4.SelectNodes("//cteProc:infQ", manager))
                                {
                                    // A new line object is created for each infQ. Fields whose
                                    // tags are missing keep the starting values of that object.
                                    clsConhecimentoTraspEletronicoLinhas v_lin_cte = new clsConhecimentoTraspEletronicoLinhas();
                                    #region <cUnid>
                                    XmlNode vTagcUnid = node5.SelectSingleNode("cteProc:cUnid", manager);

                                    if (vTagcUnid != null)
                                    {
                                        // cUnid is converted to int; non-numeric text throws and
                                        // the save does not happen.
                                        v_lin_cte.CodigoUnidadeMedida = Convert.ToInt32(vTagcUnid.InnerText);
                                    }
                                    #endregion
                                    #region <tpMed>
                                    XmlNode vTagtpMed = node5.SelectSingleNode("cteProc:tpMed", manager);

                                    if (vTagtpMed != null)
                                    {
                                        // tpMed stays text.
                                        v_lin_cte.Tipo_Medida = vTagtpMed.InnerText;
                                    }
                                    #endregion
                                    #region <qCarga>
                                    XmlNode vTagqCarga = node5.SelectSingleNode("cteProc:qCarga", manager);

                                    if (vTagqCarga != null)
                                    {
                                        // qCarga is stored as text, so a decimal such as
                                        // '1250.5000' passes through unconverted.
                                        v_lin_cte.Numero_Quantidade = vTagqCarga.InnerText;
                                    }
                                    #endregion

                                    // Appended to the shared list. The list is not cleared
                                    // anywhere in this method, so earlier entries remain.
                                    v_Inf_quantidade.Add(v_lin_cte);
                                }
                                #endregion
                                #region <infModal>
                                // This loop sits inside the infCarga loop but searches from the
                                // document root, so the rodo values are read once per infCarga
                                // match and per infModal found.
                                foreach (XmlNode node6 in node3.SelectNodes("//cteProc:infModal", manager))
                                {
                                    // The infModal subtree is copied into doc3, replacing what
                                    // doc3 held before. A '//' search on doc3 then stays inside
                                    // that copy, so rodo elements elsewhere in the CT-e are not
                                    // reached.
                                    doc3.LoadXml(node6.OuterXml);
                                    foreach (XmlNode node5 in doc3.SelectNodes("//cteProc:rodo", manager))
                                    {
                                        #region <RNTRC>
                                        // Child lookups under rodo are relative. RNTRC and lota
                                        // are kept as text.
                                        XmlNode vTagRNTRC = node5.SelectSingleNode("cteProc:RNTRC", manager);

                                        if (vTagRNTRC != null)
                                        {
                                            Registro_Nacional_Transportes_Rod_Carga = vTagRNTRC.InnerText;
                                        }
                                        #endregion
                                        #region <dPrev>
                                        XmlNode vTagdPrev = node5.SelectSingleNode("cteProc:dPrev", manager);

                                        if (vTagdPrev != null)
                                        {
                                            DateTime dt_valida = DateTime.Parse(vTagdPrev.InnerText);
                                            // dPrev is reformatted with its date separators and no
                                            // time part. Unparsable text throws, and nothing is
                                            // saved.
                                            this.Data_Prevista = Convert.ToString(dt_valida.ToString("yyyy/MM/dd").Replace("T", " "));
                                        }
                                        #endregion
                                        #region <lota>
                                        XmlNode vTaglota = node5.SelectSingleNode("cteProc:lota", manager);

                                        if (vTaglota != null)
                                        {
                                            this.Numero_Indicacao_Lotacao = vTaglota.InnerText;
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                        #region Outras tags que vai para o Banco


                        //Cada tipo de nota grava um xml especifico no campo:Descricao_Xml/Descricao_Xml_Resposta
                        this.Descricao_Xml_Resposta = xmldeResposta;
                        // Both raw inputs are kept here and later written into the payload in
                        // full, next to the fields parsed from them.
                        this.Descricao_Xml = xml;

                        // Fixed code 8, written to the payload as Tipo_Nota_Fiscal_Eletronica.
                        this.Tipo_Nota_Fiscal_Eletronica = 8;
                        // Copies Dt_Emissao_Cte. If the CT-e had no dhEmi, this is whatever that
                        // field held before, which is null on a new instance.
                        this.Data_Emissao = Dt_Emissao_Cte;
                        // The cCT value, not nCT, becomes Numero_Nota_Fiscal_Eletronica_Cte.
                        this.Numero_Nota_Fiscal_Eletronica_Cte = Numero_Cct;

                        // Reads the response document. Each protCTe match looks up chCTe,
                        // dhRecbto, nProt and xMotivo from the response root, so with several
                        // protCTe elements every pass assigns the values of the first ones found.
                        foreach (XmlNode node3 in doc2.SelectNodes("//cteProc:protCTe", manager2))
                        {
                            XmlNode vTagProtChCTe = node3.SelectSingleNode("//cteProc:chCTe", manager2);

                            if (vTagProtChCTe != null)
                            {
                                this.Chave_do_Cte = vTagProtChCTe.InnerText;
                            }

                            XmlNode vTagProtDhEmte = node3.SelectSingleNode("//cteProc:dhRecbto", manager2);

                            if (vTagProtDhEmte != null)
                            {
                                // dhRecbto is copied as text without parsing, so its original
                                // format, offset included, reaches Data_Resposta.
                                this.Data_Resposta = vTagProtDhEmte.InnerText;
                            }

                            XmlNode vTagProtNProt = node3.SelectSingleNode("//cteProc:nProt", manager2);

                            if (vTagProtNProt != null)
                            {
                                // nProt is kept as text, so its leading zeros survive.
                                this.Numero_Protocolo = vTagProtNProt.InnerText;
                            }

                            XmlNode vTagProtxMotivo = node3.SelectSingleNode("//cteProc:xMotivo", manager2);

                            if (vTagProtxMotivo != null)
                            {
                                // The xMotivo text is copied unchanged.
                                this.xMotivo = vTagProtxMotivo.InnerText;

                            }
                        }


                        // Valor_Red_Bc is set from this constant on each save, replacing any
                        // earlier value. '0.0' becomes '0,0', which parses to zero under cultures
                        // that use a comma as either the decimal or the group separator.
                        String v_r_Valor_Red_Bc = "0.0";
                        Valor_Red_Bc = Convert.ToDecimal(v_r_Valor_Red_Bc.Replace(".", ","));


                        // Monto o xml
                        System.IO.StringWriter sw = new System.IO.StringWriter();
                        // An XmlTextWriter over a StringWriter builds the payload in memory.
                        // WriteStartDocument is not called, so the string has no XML declaration.
                        System.Xml.XmlWriter xw = new System.Xml.XmlTextWriter(sw);

                        // The payload is an 'xml' root holding one 'dados_CTE' element. The scalar
                        // values are written through clsUtil.EscreverAtributo while dados_CTE is
                        // the open element, and the quantity lines follow as dados_Linhas child
                        // elements.
                        xw.WriteStartElement("xml");
                        xw.WriteStartElement("dados_CTE");

                        // Atribuição de valores nas tags no xml....

                        clsUtil.EscreverAtributo(xw, "CodigoEmpresa", codigoEmpresa);
                        // The payload carries the string names given here, not the property names.
                        // Renaming a property changes nothing in the output, while editing a
                        // string here changes the payload.
                        clsUtil.EscreverAtributo(xw, "Numero_Cuf", Numero_Cuf);
                        clsUtil.EscreverAtributo(xw, "Numero_Cct", Numero_Cct);
                        clsUtil.EscreverAtributo(xw, "Numero_Cfop", Numero_Cfop);
                        clsUtil.EscreverAtributo(xw, "Natureza_Ope", Natureza_Ope);
                        clsUtil.EscreverAtributo(xw, "Numero_ForPag", Numero_ForPag);
                        clsUtil.EscreverAtributo(xw, "V_mod", V_mod);
                        clsUtil.EscreverAtributo(xw, "Serie", Serie);
                        clsUtil.EscreverAtributo(xw, "Numero_Nct", Numero_Nct);
                        // Data_dhEmitente carries the separator-free date built from dhEmi.
                        clsUtil.EscreverAtributo(xw, "Data_dhEmitente", Data_dhEmitente);
                        clsUtil.EscreverAtributo(xw, "Numero_tpImp", Numero_tpImp);
                        clsUtil.EscreverAtributo(xw, "Numero_Tp_Emis", Numero_Tp_Emis);
                        clsUtil.EscreverAtributo(xw, "Numero_Cdv", Numero_Cdv);
                        clsUtil.EscreverAtributo(xw, "Numero_TpAmb", Numero_TpAmb);
                        clsUtil.EscreverAtributo(xw, "Numero_tpCte", Numero_tpCte);
                        clsUtil.EscreverAtributo(xw, "Numero_ProcEmi", Numero_ProcEmi);
                        clsUtil.EscreverAtributo(xw, "Versao_Processo", Versao_Processo);
                        clsUtil.EscreverAtributo(xw, "Numero_cMunEnv", Numero_cMunEnv);
                        clsUtil.EscreverAtributo(xw, "Numero_xMunEnv", Numero_xMunEnv);
                        clsUtil.EscreverAtributo(xw, "Numero_UfEnv", Numero_UfEnv);
                        clsUtil.EscreverAtributo(xw, "Numero_Modal", Numero_Modal);
                        clsUtil.EscreverAtributo(xw, "Numero_tp_Serv", Numero_tp_Serv);
                        clsUtil.EscreverAtributo(xw, "Numero_cMunIni", Numero_cMunIni);
                        clsUtil.EscreverAtributo(xw, "Numero_xMunIni", Numero_xMunIni);
                        clsUtil.EscreverAtributo(xw, "Numero_UfIni", Numero_UfIni);
                        clsUtil.EscreverAtributo(xw, "Numero_cMunFim", Numero_cMunFim);
                        clsUtil.EscreverAtributo(xw, "Numero_xMunFim", Numero_xMunFim);
                        // Written under the field name v_nr_UFFim rather than a property name.
                        clsUtil.EscreverAtributo(xw, "v_nr_UFFim", this.v_nr_UFFim);
                        clsUtil.EscreverAtributo(xw, "Numero_retira", Numero_retira);
                        clsUtil.EscreverAtributo(xw, "Numero_Toma", Numero_Toma);
                        clsUtil.EscreverAtributo(xw, "Funcionario_Emissor_Cte", Funcionario_Emissor_Cte);
                        clsUtil.EscreverAtributo(xw, "Sigla_Codigo_Interno", Sigla_Codigo_Interno);
                        clsUtil.EscreverAtributo(xw, "Sigla_Cod_Interno_xDest", Sigla_Cod_Interno_xDest);
                        clsUtil.EscreverAtributo(xw, "Numero_TpPer", Numero_TpPer);
                        clsUtil.EscreverAtributo(xw, "Data_Programada", Data_Programada);
                        clsUtil.EscreverAtributo(xw, "Tipo_Hora", Tipo_Hora);
                        clsUtil.EscreverAtributo(xw, "Origem_Calculo", Origem_Calculo);
                        clsUtil.EscreverAtributo(xw, "Valor_ds_destCalc", Valor_ds_destCalc);
                        // Only the text of the last xObs is written.
                        clsUtil.EscreverAtributo(xw, "v_x_obs", v_x_obs);
                        clsUtil.EscreverAtributo(xw, "Numero_Cnpj", Numero_Cnpj);
                        clsUtil.EscreverAtributo(xw, "Numero_IE", Numero_IE);
                        clsUtil.EscreverAtributo(xw, "Razao_Social_Nome_Emitente", Razao_Social_Nome_Emitente);
                        clsUtil.EscreverAtributo(xw, "Numero_Local", Numero_Local);
                        clsUtil.EscreverAtributo(xw, "Bairro_Emit", Bairro_Emit);
                        clsUtil.EscreverAtributo(xw, "Codigo_Municipio_Emit", Codigo_Municipio_Emit);
                        clsUtil.EscreverAtributo(xw, "Nome_Municipio_Emit", Nome_Municipio_Emit);
                        clsUtil.EscreverAtributo(xw, "Numero_CEP_Emit", Numero_CEP_Emit);
                        clsUtil.EscreverAtributo(xw, "UF_Emit", UF_Emit);
                        clsUtil.EscreverAtributo(xw, "Numero_Telefone_Emit", Numero_Telefone_Emit);
                        // This is the rem CNPJ text; Cnpj_Remetente, the int property, does not
                        // appear in the payload.
                        clsUtil.EscreverAtributo(xw, "Numero_Cnpj_Remetente", Numero_Cnpj_Remetente);
                        clsUtil.EscreverAtributo(xw, "Logradouro_Emit", Logradouro_Emit);
                        clsUtil.EscreverAtributo(xw, "Numero_IE_remetente", Numero_IE_remetente);
                        clsUtil.EscreverAtributo(xw, "Nome_Remetente", Nome_Remetente);
                        clsUtil.EscreverAtributo(xw, "Numero_Telefone_Remetente", Numero_Telefone_Remetente);
                        clsUtil.EscreverAtributo(xw, "xLgrRemetente", xLgrRemetente);
                        clsUtil.EscreverAtributo(xw, "NumeroRemetente", NumeroRemetente);
                        clsUtil.EscreverAtributo(xw, "BairroRemetente", BairroRemetente);
                        clsUtil.EscreverAtributo(xw, "cMuRemetente", cMuRemetente);
                        clsUtil.EscreverAtributo(xw, "CepRemetente", CepRemetente);
                        clsUtil.EscreverAtributo(xw, "UfRemetente", UfRemetente);
                        clsUtil.EscreverAtributo(xw, "InfNFe_Remetente_chave", InfNFe_Remetente_chave);
                        clsUtil.EscreverAtributo(xw, "Numero_Cnpj_Destinatario", Numero_Cnpj_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_IE_Destinatario", Numero_IE_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Nome_Destinatario", Nome_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_Telefone_Destinatario", Numero_Telefone_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Logradouro_Endereco_Destinatario", Logradouro_Endereco_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_Endereco_Destinatario", Numero_Endereco_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Bairro_Endereco_Destinatario", Bairro_Endereco_Destinatario);
                        clsUtil.EscreverAtributo(xw, "cMun_Destinatario", cMun_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Municipo_Destinatario", Municipo_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_Cep_Destinatario", Numero_Cep_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Uf_Destinatario", Uf_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Valor_Prestacao_Servico", Valor_Prestacao_Servico);
                        clsUtil.EscreverAtributo(xw, "v_nr_vRec", this.v_nr_vRec);
                        clsUtil.EscreverAtributo(xw, "Nome_Componente", Nome_Componente);
                        // Valor_Componente and the other decimal values are passed as decimals, so
                        // their text form is decided inside clsUtil.EscreverAtributo, not by the
                        // input text.
                        clsUtil.EscreverAtributo(xw, "Valor_Componente", Valor_Componente);
                        clsUtil.EscreverAtributo(xw, "Numero_Cst", Numero_Cst);
                        clsUtil.EscreverAtributo(xw, "Valor_Bc_Icms", Valor_Bc_Icms);
                        clsUtil.EscreverAtributo(xw, "Numero_Icms_Aliquota", Numero_Icms_Aliquota);
                        clsUtil.EscreverAtributo(xw, "Valor_Icms", Valor_Icms);
                        clsUtil.EscreverAtributo(xw, "Numero_Valor_Total_Carga", Numero_Valor_Total_Carga);
                        clsUtil.EscreverAtributo(xw, "Produto_Predominante", Produto_Predominante);
                        clsUtil.EscreverAtributo(xw, "Numero_Indicacao_Lotacao", Numero_Indicacao_Lotacao);
                        clsUtil.EscreverAtributo(xw, "Registro_Nacional_Transportes_Rod_Carga", Registro_Nacional_Transportes_Rod_Carga);
                        clsUtil.EscreverAtributo(xw, "Data_Prevista", Data_Prevista);
                        clsUtil.EscreverAtributo(xw, "Data_Emissao_Cte", Data_Emissao_Cte);
                        clsUtil.EscreverAtributo(xw, "Chave_do_Cte", Chave_do_Cte);
                        // Writes the zero set just above.
                        clsUtil.EscreverAtributo(xw, "Valor_Red_Bc", Valor_Red_Bc);
                        // Both raw documents travel inside the payload, so the payload is at least
                        // as long as the two input strings together.
                        clsUtil.EscreverAtributo(xw, "Descricao_Xml_Resposta", Descricao_Xml_Resposta);
                        clsUtil.EscreverAtributo(xw, "Descricao_Xml", Descricao_Xml);
                        clsUtil.EscreverAtributo(xw, "Tipo_Nota_Fiscal_Eletronica", Tipo_Nota_Fiscal_Eletronica);
                        clsUtil.EscreverAtributo(xw, "Data_Emissao", Data_Emissao);
                        clsUtil.EscreverAtributo(xw, "Numero_Nota_Fiscal_Eletronica_Cte", Numero_Nota_Fiscal_Eletronica_Cte);
                        clsUtil.EscreverAtributo(xw, "Data_Resposta", Data_Resposta);
                        clsUtil.EscreverAtributo(xw, "Numero_Protocolo", Numero_Protocolo);
                        clsUtil.EscreverAtributo(xw, "xMotivo", xMotivo);
                        #region Loop no array de Itens do CTE
                        // Each collected line becomes one dados_Linhas element inside dados_CTE.
                        // Because the list is not cleared, this includes lines from earlier calls
                        // on the same instance.
                        foreach (clsConhecimentoTraspEletronicoLinhas v_cla_cte1 in InformacoesQuantidade)
                        {
                            xw.WriteStartElement("dados_Linhas");
                            clsUtil.EscreverAtributo(xw, "CodigoUnidadeMedida", v_cla_cte1.CodigoUnidadeMedida);
                            clsUtil.EscreverAtributo(xw, "Numero_Quantidade", v_cla_cte1.Numero_Quantidade);
                            clsUtil.EscreverAtributo(xw, "Tipo_Medida", v_cla_cte1.Tipo_Medida);
                            xw.WriteEndElement();
                        }
                        #endregion
                        // Closes dados_CTE and then the xml root; these two calls balance the two
                        // WriteStartElement calls above.
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                        // Close flushes the writer into the StringWriter. Reading sw before this
                        // point could return an incomplete payload.
                        xw.Close();
                        // Fim de criação do xml...
                        // Joga o xml montado no parametro
                        prs_inclui[0].Value = sw.ToString();

                        // The parameter array passes through MinValueToNull, inherited through
                        // clsBase, before execution.
                        MinValueToNull(prs_inclui);

                        // Runs pr_cte_inclui on v_connectionstring with the payload. It sits
                        // inside the loops, so it runs once per CTe/infCte match, and a SQL error
                        // propagates to the caller.
                        SqlHelper.ExecuteNonQuery(v_connectionstring, System.Data.CommandType.StoredProcedure, pr_cte_inclui, prs_inclui);
                        #endregion
                        #endregion
                    }
                    #endregion
                }
            }
        }
        #endregion

        #region Gravando XML CTE carga automatica
        /// <summary>
        /// Runs the same parse-and-save sequence as GravaXMLCTE, statement for statement, with the
        /// same parameters and the same pr_cte_inclui call. From an instance in the same state,
        /// both methods produce an identical payload. A change to the parsing or to the payload in
        /// one method makes the two produce different rows unless the same change is made in both.
        /// </summary>
        public void GravaXMLCTECargaAutomatica(int codigoEmpresa, string xml, int v_ind_movimentacao, string xmldeResposta)
        {
            // As in GravaXMLCTE, the single NText parameter receives its value only after the
            // payload has been written inside the emit branch.
            SqlParameter[] prs_inclui = new SqlParameter[1];
            prs_inclui[0] = new SqlParameter("@xml_dados_cte", SqlDbType.NText);
            lormero.Negocio.clsFaturamento v_cla_fat = new lormero.Negocio.clsFaturamento();

            XmlDocument doc = new XmlDocument();
            XmlDocument doc2 = new XmlDocument();
            XmlDocument doc3 = new XmlDocument();
            // Resolvers are cleared before any LoadXml, so external DTDs and entities referenced
            // by either input are not fetched.
            doc.XmlResolver = null;
            doc2.XmlResolver = null;
            doc3.XmlResolver = null;

            //carrga o xml
            doc.LoadXml(xml);

            //carrega a resposta do xml
            doc2.LoadXml(xmldeResposta);

            // Declara os namespaces do XML
            string ns = doc.GetNamespaceOfPrefix("");

            XPathNavigator nav = doc.CreateNavigator();

            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);

            XmlNamespaceManager manager2 = new XmlNamespaceManager(doc2.NameTable);

            // Both managers bind cteProc to the CT-e namespace URI. Input whose elements sit in a
            // different namespace matches nothing, and the method returns without saving.
            manager.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

            manager2.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

            XPathNodeIterator intE = nav.Select("//cteProc:CTe//cteProc:infCte", manager);

            intE.MoveNext();

            // The nested loops repeat the whole body, save included, for each CTe and for each
            // infCte found anywhere in the document. A single CTe with one infCte gives one save.
            foreach (XmlNode node in doc.SelectNodes("//cteProc:CTe", manager))
            {
                foreach (XmlNode node2 in node.SelectNodes("//cteProc:infCte", manager))
                {
                    #region Selecionando as informações da tag <ide>

                    // ide and the fields under it are found from the document root because of the
                    // leading '//'. The node each lookup is called on does not narrow the search.
                    XmlNode vTagIDE = node2.SelectSingleNode("//cteProc:ide", manager);

                    if (vTagIDE != null)
                    {
                        #region Gravando as informações da tag "< ide >"



                        #region <cUF>
                        // Integers from ide lose leading zeros: cUF text '07' is stored as 7.
                        XmlNode vTagcUF = vTagIDE.SelectSingleNode("//cteProc:cUF", manager);
                        if (vTagcUF != null)
                        {
                            this.Numero_Cuf = Convert.ToInt32(vTagcUF.InnerText);

                        }
                        #endregion

                        #region <cCT>
                        XmlNode vTagcCT = vTagIDE.SelectSingleNode("//cteProc:cCT", manager);
                        if (vTagcCT != null)
                        {
                            // cCT '00001234' becomes 1234 here and is copied to
                            // Numero_Nota_Fiscal_Eletronica_Cte before serialising.
                            this.Numero_Cct = Convert.ToInt32(vTagcCT.InnerText);
                        }
                        #endregion

                        #region <CFOP>
                        XmlNode vTagCfop = vTagIDE.SelectSingleNode("//cteProc:CFOP", manager);
                        if (vTagCfop != null)
                        {
                            this.Numero_Cfop = Convert.ToInt32(vTagCfop.InnerText);
                        }
                        #endregion

                        #region <v_natOp>
                        XmlNode vTagV_natOp = vTagIDE.SelectSingleNode("//cteProc:natOp", manager);
                        if (vTagV_natOp != null)
                        {
                            this.Natureza_Ope = vTagV_natOp.InnerText;
                        }
                        #endregion

                        #region <forPag>
                        XmlNode vTagForPag = vTagIDE.SelectSingleNode("//cteProc:forPag", manager);
                        if (vTagForPag != null)
                        {
                            this.Numero_ForPag = Convert.ToInt32(vTagForPag.InnerText);
                        }
                        #endregion

                        #region <mod>
                        XmlNode vTagMod = vTagIDE.SelectSingleNode("//cteProc:mod", manager);
                        if (vTagMod != null)
                        {
                            this.V_mod = Convert.ToInt32(vTagMod.InnerText);
                        }
                        #endregion

                        #region <serie>
                        XmlNode vTagSerie = vTagIDE.SelectSingleNode("//cteProc:serie", manager);
                        if (vTagSerie != null)
                        {
                            this.Serie = Convert.ToInt32(vTagSerie.InnerText);
                        }
                        #endregion

                        #region <nCT>
                        XmlNode vTagNCT = vTagIDE.SelectSingleNode("//cteProc:nCT", manager);
                        if (vTagNCT != null)
                        {
                            this.Numero_Nct = Convert.ToInt32(vTagNCT.InnerText);
                        }
                        #endregion

                        #region <dhEmi>
                        XmlNode vTagdhEmi = vTagIDE.SelectSingleNode("//cteProc:dhEmi", manager);
                        if (vTagdhEmi != null)
                        {
                            // When the text carries an offset, parsing converts it to local time,
                            // so the stored day is the local day of that instant.
                            DateTime dt_valida = DateTime.Parse(vTagdhEmi.InnerText);
                            // Where the culture's date separator is '/', the Replace strips it and
                            // leaves an eight-digit year-month-day string.
                            string dh = Convert.ToString(dt_valida.ToString("yyyy/MM/dd").Replace("/", ""));
                            this.Data_dhEmitente = dh;

                            dt_valida = DateTime.Parse(vTagdhEmi.InnerText);
                            // The same date in a second form, with separators kept and no time
                            // part; it becomes Data_Emissao at save time.
                            this.Data_Emissao_Cte = Convert.ToString(dt_valida.ToString("yyyy/MM/dd").Replace("T", " "));

                        }
                        #endregion

                        #region <tpImp>
                        XmlNode vTagTpImp = vTagIDE.SelectSingleNode("//cteProc:tpImp", manager);
                        if (vTagTpImp != null)
                        {
                            this.Numero_tpImp = Convert.ToInt32(vTagTpImp.InnerText);
                        }
                        #endregion

                        #region <tpEmis>
                        XmlNode vTagtpEmis = vTagIDE.SelectSingleNode("//cteProc:tpEmis", manager);
                        if (vTagtpEmis != null)
                        {
                            this.Numero_Tp_Emis = Convert.ToInt32(vTagtpEmis.InnerText);
                        }
                        #endregion

                        #region <cDV>
                        XmlNode vTagcDV = vTagIDE.SelectSingleNode("//cteProc:cDV", manager);
                        if (vTagcDV != null)
                        {
                            this.Numero_Cdv = Convert.ToInt32(vTagcDV.InnerText);
                        }
                        #endregion

                        #region <tpAmb>
                        XmlNode vTagTpAmb = vTagIDE.SelectSingleNode("//cteProc:tpAmb", manager);
                        if (vTagTpAmb != null)
                        {
                            this.Numero_TpAmb = Convert.ToInt32(vTagTpAmb.InnerText);
                        }
                        #endregion

                        #region <tpCTe>
                        XmlNode vTagTpCte = vTagIDE.SelectSingleNode("//cteProc:tpCTe", manager);
                        if (vTagTpCte != null)
                        {
                            this.Numero_tpCte = Convert.ToInt32(vTagTpCte.InnerText);
                        }
                        #endregion

                        #region <procEmi>
                        XmlNode vTagProcEmi = vTagIDE.SelectSingleNode("//cteProc:procEmi", manager);
                        if (vTagProcEmi != null)
                        {
                            this.Numero_ProcEmi = Convert.ToInt32(vTagProcEmi.InnerText);
                        }
                        #endregion

                        #region <verProc>
                        XmlNode vTagVerProc = vTagIDE.SelectSingleNode("//cteProc:verProc", manager);
                        if (vTagVerProc != null)
                        {
                            this.Versao_Processo = vTagVerProc.InnerText;
                        }
                        #endregion

                        #region <cMunEnv>
                        XmlNode vTagCmunEnv = vTagIDE.SelectSingleNode("//cteProc:cMunEnv", manager);
                        if (vTagCmunEnv != null)
                        {
                            this.Numero_cMunEnv = Convert.ToInt32(vTagCmunEnv.InnerText);
                        }
                        #endregion

                        #region <xMunEnv>
                        XmlNode vTagXMunEnv = vTagIDE.SelectSingleNode("//cteProc:xMunEnv", manager);
                        if (vTagXMunEnv != null)
                        {
                            this.Numero_xMunEnv = vTagXMunEnv.InnerText;
                        }
                        #endregion

                        #region <UFEnv>
                        XmlNode vTagUfEnv = vTagIDE.SelectSingleNode("//cteProc:UFEnv", manager);
                        if (vTagUfEnv != null)
                        {
                            this.Numero_UfEnv = vTagUfEnv.InnerText;
                        }
                        #endregion

                        #region <modal>
                        XmlNode vTagModal = vTagIDE.SelectSingleNode("//cteProc:modal", manager);
                        if (vTagModal != null)
                        {
                            this.Numero_Modal = Convert.ToInt32(vTagModal.InnerText);
                        }
                        #endregion

                        #region <tpServ>
                        XmlNode vTagTpServ = vTagIDE.SelectSingleNode("//cteProc:tpServ", manager);
                        if (vTagTpServ != null)
                        {
                            this.Numero_tp_Serv = Convert.ToInt32(vTagTpServ.InnerText);
                        }
                        #endregion

                        #region <cMunIni> 
                        XmlNode vTagCMunIni = vTagIDE.SelectSingleNode("//cteProc:cMunIni", manager);
                        if (vTagCMunIni != null)
                        {
                            this.Numero_cMunIni = Convert.ToInt32(vTagCMunIni.InnerText);
                        }
                        #endregion

                        #region <xMunIni>
                        XmlNode vTagXMunIni = vTagIDE.SelectSingleNode("//cteProc:xMunIni", manager);
                        if (vTagXMunIni != null)
                        {
                            this.Numero_xMunIni = vTagXMunIni.InnerText;
                        }
                        #endregion

                        #region <UFIni>
                        XmlNode vTagUfIni = vTagIDE.SelectSingleNode("//cteProc:UFIni", manager);
                        if (vTagUfIni != null)
                        {
                            this.Numero_UfIni = vTagUfIni.InnerText;
                        }
                        #endregion

                        #region <cMunFim>
                        XmlNode vTagCmunFim = vTagIDE.SelectSingleNode("//cteProc:cMunFim", manager);
                        if (vTagCmunFim != null)
                        {
                            this.Numero_cMunFim = Convert.ToInt32(vTagCmunFim.InnerText);
                        }
                        #endregion

                        #region <xMunFim>
                        XmlNode vTagXMunFim = vTagIDE.SelectSingleNode("//cteProc:xMunFim", manager);
                        if (vTagXMunFim != null)
                        {
                            this.Numero_xMunFim = vTagXMunFim.InnerText;
                        }
                        #endregion

                        #region <UFFim>
                        XmlNode vTagUfFim = vTagIDE.SelectSingleNode("//cteProc:UFFim", manager);
                        if (vTagUfFim != null)
                        {
                            // Assigned directly to the field; the payload writes it under the name
                            // v_nr_UFFim.
                            this.v_nr_UFFim = vTagUfFim.InnerText;
                        }
                        #endregion

                        #region <retira>
                        XmlNode vTagRetira = vTagIDE.SelectSingleNode("//cteProc:retira", manager);
                        if (vTagRetira != null)
                        {
                            this.Numero_retira = Convert.ToInt32(vTagRetira.InnerText);
                        }
                        #endregion

                        #region <toma03>
                        // Every toma03 match reads the first toma03 in the document, so repeated
                        // toma03 elements give the same Numero_Toma.
                        foreach (XmlNode node3 in vTagIDE.SelectNodes("//cteProc:toma03", manager))
                        {
                            XmlNode vTagtoma03 = node3.SelectSingleNode("//cteProc:toma03", manager);

                            if (vTagtoma03 != null)
                            {
                                #region <toma>

                                XmlNode vTagTomadorServic = vTagtoma03.SelectSingleNode("//cteProc:toma03", manager);

                                if (vTagTomadorServic != null)
                                {
                                    // InnerText of toma03 joins the text of its descendants, so a
                                    // single toma child holding '0' yields 0.
                                    this.Numero_Toma = Convert.ToInt32(vTagTomadorServic.InnerText);

                                }
                                #endregion
                            }

                        }
                        #endregion
                        #endregion
                    }
                    #endregion

                    #region Selecionando as informações da tag <compl> 

                    // A missing compl leaves the xEmi, fluxo, Entrega, origCalc, destCalc and xObs
                    // values from any earlier call untouched.
                    XmlNode vTagCompl = node2.SelectSingleNode("//cteProc:compl", manager);

                    if (vTagCompl != null)
                    {
                        #region Gravando as informações da tag "< compl >"
                        #region <emi>
                        XmlNode vTagEmi = vTagCompl.SelectSingleNode("//cteProc:xEmi", manager);
                        if (vTagEmi != null)
                        {
                            this.Funcionario_Emissor_Cte = vTagEmi.InnerText;
                        }
                        #endregion
                        #region <flui>
                        foreach (XmlNode node3 in vTagCompl.SelectNodes("//cteProc:fluxo", manager))
                        {
                            #region <xOrig>
                            XmlNode vTagxOrig = node3.SelectSingleNode("//cteProc:xOrig", manager);
                            if (vTagxOrig != null)
                            {
                                this.Sigla_Codigo_Interno = vTagxOrig.InnerText;
                            }
                            #endregion
                            #region <xDest>
                            XmlNode vTagxDest = node3.SelectSingleNode("//cteProc:xDest", manager);
                            if (vTagxDest != null)
                            {
                                this.Sigla_Cod_Interno_xDest = vTagxDest.InnerText;
                            }
                            #endregion
                        }
                        #endregion
                        #region <Entrega>
                        if (vTagCompl.SelectNodes("//cteProc:Entrega", manager) != null)
                        {
                            foreach (XmlNode node3 in vTagCompl.SelectNodes("//cteProc:Entrega", manager))
                            {
                                #region <comData>
                                if (node3.SelectSingleNode("//cteProc:comData", manager) != null)
                                {
                                    // Enumerating the single comData node walks its children, so
                                    // tpPer and dProg are reassigned once per child, with the same
                                    // values each time.
                                    foreach (XmlNode node4 in node3.SelectSingleNode("//cteProc:comData", manager))
                                    {
                                        #region <tpPer>
                                        XmlNode vTagtpPer = node4.SelectSingleNode("//cteProc:tpPer", manager);
                                        if (vTagtpPer != null)
                                        {
                                            this.Numero_TpPer = Convert.ToInt32(vTagtpPer.InnerText);
                                        }
                                        #endregion
                                        #region <dProg>
                                        XmlNode vTagdProg = node4.SelectSingleNode("//cteProc:dProg", manager);

                                        if (vTagdProg != null)
                                        {
                                            DateTime dt_valida = DateTime.Parse(vTagdProg.InnerText);
                                            // Output is day-first. With '/' as the culture's
                                            // separator, the result is eight digits in ddMMyyyy
                                            // order, unlike the year-first Data_dhEmitente.
                                            string dh = Convert.ToString(dt_valida.ToString("dd/MM/yyyy").Replace("/", ""));
                                            this.Data_Programada = dh;
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                                #region <semHora>
                                if (node3.SelectNodes("//cteProc:semHora", manager) != null)
                                {
                                    foreach (XmlNode node4 in node3.SelectNodes("//cteProc:semHora", manager))
                                    {
                                        #region <tpHor>
                                        XmlNode vTagtpHor = node4.SelectSingleNode("//cteProc:tpHor", manager);
                                        if (vTagtpHor != null)
                                        {
                                            this.Tipo_Hora = Convert.ToInt32(vTagtpHor.InnerText);
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region <origCalc>
                        XmlNode vTagorigCalc = vTagCompl.SelectSingleNode("//cteProc:origCalc", manager);
                        if (vTagorigCalc != null)
                        {
                            this.Origem_Calculo = vTagorigCalc.InnerText;
                        }
                        #endregion
                        #region <destCalc>
                        XmlNode vTagdestCalc = vTagCompl.SelectSingleNode("//cteProc:destCalc", manager);
                        if (vTagdestCalc != null)
                        {
                            this.Valor_ds_destCalc = vTagdestCalc.InnerText;
                        }
                        #endregion
                        #region <xObs>
                        if (vTagCompl.SelectNodes("//cteProc:xObs", manager) != null)
                        {
                            foreach (XmlNode node3 in vTagCompl.SelectNodes("//cteProc:xObs", manager))
                            {
                                #region <xObs>
                                // Later xObs elements overwrite earlier ones, so only the last
                                // text is saved.
                                this.v_x_obs = node3.InnerText;
                                #endregion
                            }
                        }
                        #endregion
                        #endregion
                    }
                    #endregion

                    #region Selecionando as informações da tag <emit>

                    XmlNode vTagemit = node2.SelectSingleNode("//cteProc:emit", manager);

                    // As in GravaXMLCTE, everything from here to the database call runs only when
                    // emit is present.
                    if (vTagemit != null)
                    {

                        #region Gravando as informações da tag "< emit >"

                        //Emitente

                        #region <CNPJ>

                        XmlNode vTagEmitCnpj = vTagemit.SelectSingleNode("cteProc:CNPJ", manager);

                        if (vTagEmitCnpj != null)
                        {
                            // Emit children are matched by relative paths, so only direct children
                            // of the first emit count.
                            this.Numero_Cnpj = vTagEmitCnpj.InnerText;
                        }

                        #endregion

                        #region <IE>

                        XmlNode vTagEmitIe = vTagemit.SelectSingleNode("cteProc:IE", manager);

                        if (vTagEmitIe != null)
                        {
                            this.Numero_IE = vTagEmitIe.InnerText;
                        }
                        #endregion
                        #region <xNome>
                        XmlNode vTagEmitxNome = vTagemit.SelectSingleNode("cteProc:xNome", manager);

                        if (vTagEmitxNome != null)
                        {
                            this.Razao_Social_Nome_Emitente = vTagEmitxNome.InnerText;
                        }

                        #endregion
                        #region <enderEmits>
                        if (vTagemit.SelectNodes("//cteProc:enderEmit", manager) != null)
                        {
                            foreach (XmlNode node3 in vTagemit.SelectNodes("//cteProc:enderEmit", manager))
                            {

                                #region <xLgr>
                                XmlNode vTagxLgr = node3.SelectSingleNode("cteProc:xLgr", manager);

                                if (vTagxLgr != null)
                                {
                                    this.Logradouro_Emit = vTagxLgr.InnerText;
                                }
                                #endregion
                                #region <nro>
                                XmlNode vTagnro = node3.SelectSingleNode("cteProc:nro", manager);

                                if (vTagnro != null)
                                {
                                    this.Numero_Local = vTagnro.InnerText;
                                }
                                #endregion
                                #region <xBairro>
                                XmlNode vTagxBairro = node3.SelectSingleNode("cteProc:xBairro", manager);

                                if (vTagxBairro != null)
                                {
                                    this.Bairro_Emit = vTagxBairro.InnerText;
                                }
                                #endregion
                                #region <cMun>
                                XmlNode vTagcMun = node3.SelectSingleNode("cteProc:cMun", manager);

                                if (vTagcMun != null)
                                {
                                    this.Codigo_Municipio_Emit = vTagcMun.InnerText;
                                }
                                #endregion
                                #region <xMun>
                                XmlNode vTagxMun = node3.SelectSingleNode("cteProc:xMun", manager);

                                if (vTagxMun != null)
                                {
                                    this.Nome_Municipio_Emit = vTagxMun.InnerText;
                                }
                                #endregion
                                #region <CEP>
                                XmlNode vTagCEP = node3.SelectSingleNode("cteProc:CEP", manager);

                                if (vTagCEP != null)
                                {
                                    this.Numero_CEP_Emit = Convert.ToInt32(vTagCEP.InnerText);
                                }
                                #endregion
                                #region <UF>
                                XmlNode vTagUF = node3.SelectSingleNode("cteProc:UF", manager);

                                if (vTagUF != null)
                                {
                                    this.UF_Emit = vTagUF.InnerText;
                                }
                                #endregion
                                #region <fone>
                                XmlNode vTagfone = node3.SelectSingleNode("cteProc:fone", manager);

                                if (vTagfone != null)
                                {
                                    this.Numero_Telefone_Emit = vTagfone.InnerText;
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region <remetente>
                        // rem is taken from the document root, and its CNPJ becomes the text
                        // property Numero_Cnpj_Remetente.
                        XmlNode vTagDadosRemetente = node2.SelectSingleNode("//cteProc:rem", manager);
                        if (vTagDadosRemetente != null)
                        {
                            #region <CNPJ>
                            XmlNode vTagRemCNPJ = vTagDadosRemetente.SelectSingleNode("cteProc:CNPJ", manager);
                            if (vTagRemCNPJ != null)
                            {
                                this.Numero_Cnpj_Remetente = vTagRemCNPJ.InnerText;
                            }
                            #endregion
                            #region <IE>
                            XmlNode vTagRemIe = vTagDadosRemetente.SelectSingleNode("cteProc:IE", manager);
                            if (vTagRemIe != null)
                            {
                                this.Numero_IE_remetente = vTagRemIe.InnerText;
                            }
                            #endregion
                            #region<xNome>
                            XmlNode vTagRemxNome = vTagDadosRemetente.SelectSingleNode("cteProc:xNome", manager);
                            if (vTagRemxNome != null)
                            {
                                this.Nome_Remetente = vTagRemxNome.InnerText;
                            }
                            #endregion
                            #region <fone>
                            XmlNode vTagRemFone = vTagDadosRemetente.SelectSingleNode("cteProc:fone", manager);
                            if (vTagRemFone != null)
                            {
                                this.Numero_Telefone_Remetente = vTagRemFone.InnerText;
                            }
                            #endregion
                            #region <DadosEnderecoRemetente>
                            if (vTagDadosRemetente.SelectNodes("//cteProc:enderReme", manager) != null)
                            {
                                foreach (XmlNode node3 in vTagDadosRemetente.SelectNodes("//cteProc:enderReme", manager))
                                {
                                    #region <xLgr>
                                    XmlNode vTagxLgr = node3.SelectSingleNode("cteProc:xLgr", manager);
                                    if (vTagxLgr != null)
                                    {
                                        this.xLgrRemetente = vTagxLgr.InnerText;
                                    }

                                    #endregion
                                    #region <nro>
                                    XmlNode vTagnro = node3.SelectSingleNode("cteProc:nro", manager);
                                    if (vTagnro != null)
                                    {
                                        this.NumeroRemetente = vTagnro.InnerText;
                                    }
                                    #endregion
                                    #region <xBairro>

                                    XmlNode vTagxBairro = node3.SelectSingleNode("cteProc:xBairro", manager);

                                    if (vTagxBairro != null)
                                    {

                                        this.BairroRemetente = vTagxBairro.InnerText;
                                    }
                                    #endregion
                                    #region <cMun>

                                    XmlNode vTagcMun = node3.SelectSingleNode("cteProc:cMun", manager);

                                    if (vTagcMun != null)
                                    {
                                        this.cMuRemetente = vTagcMun.InnerText;
                                    }

                                    #endregion
                                    #region <xMun>
                                    XmlNode vTagxMun = node3.SelectSingleNode("cteProc:xMun", manager);

                                    if (vTagxMun != null)
                                    {
                                        this.xMunRemetente = vTagxMun.InnerText;
                                    }

                                    #endregion
                                    #region <CEP>
                                    XmlNode vTagCEP = node3.SelectSingleNode("cteProc:CEP", manager);

                                    if (vTagCEP != null)
                                    {
                                        this.CepRemetente = Convert.ToInt32(vTagCEP.InnerText);
                                    }
                                    #endregion
                                    #region <UF>
                                    XmlNode vTagUF = node3.SelectSingleNode("cteProc:UF", manager);

                                    if (vTagUF != null)
                                    {
                                        this.UfRemetente = vTagUF.InnerText;
                                    }
                                    #endregion
                                }
                            }
                            #endregion

                            #region <DadosNFe>

                            if (vTagDadosRemetente.SelectNodes("//cteProc:infNFe", manager) != null)
                            {
                                foreach (XmlNode node4 in vTagDadosRemetente.SelectNodes("//cteProc:infNFe", manager))
                                {

                                    #region <chave>
                                    XmlNode vTagNfeChave = node4.SelectSingleNode("cteProc:chave", manager);

                                    if (vTagNfeChave != null)
                                    {

                                        // With several infNFe elements in the document, the last
                                        // chave in document order is the one kept.
                                        this.InfNFe_Remetente_chave = vTagNfeChave.InnerText;
                                    }
                                    #endregion
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region  <Destinatario>
                        // Destinatario
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:dest", manager))
                        {
                            #region Recolhendo dados do <DESTINATARIO>
                            #region <CNPJ>

                            XmlNode vTagDestinatarioCnpj = node3.SelectSingleNode("cteProc:CNPJ", manager);

                            if (vTagDestinatarioCnpj != null)
                            {
                                this.Numero_Cnpj_Destinatario = vTagDestinatarioCnpj.InnerText;
                            }

                            #endregion
                            #region <IE>

                            XmlNode vTagDestinatarioIe = node3.SelectSingleNode("cteProc:IE", manager);

                            if (vTagDestinatarioIe != null)
                            {
                                this.Numero_IE_Destinatario = vTagDestinatarioIe.InnerText;
                            }
                            #endregion
                            #region <xNome>
                            XmlNode vTagDestinatarioXnome = node3.SelectSingleNode("cteProc:xNome", manager);

                            if (vTagDestinatarioXnome != null)
                            {
                                this.Nome_Destinatario = vTagDestinatarioXnome.InnerText;
                            }
                            #endregion
                            #region <fone>
                            XmlNode vTagDestinatarioFone = node3.SelectSingleNode("cteProc:fone", manager);

                            if (vTagDestinatarioFone != null)
                            {
                                this.Numero_Telefone_Destinatario = vTagDestinatarioFone.InnerText;
                            }
                            #endregion
                            #endregion
                            #region  RECOLHENDO ENDEREÇDO DO DESTINATARIO

                            // enderDest is searched from the root for each dest, so the last
                            // enderDest in the document supplies the destination address.
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:enderDest", manager))
                            {

                                //Informações adicionais da endereço de Destinatario



                                #region <xLgr>
                                XmlNode vTagDestinatarioLogradouro = node4.SelectSingleNode("cteProc:xLgr", manager);

                                if (vTagDestinatarioLogradouro != null)
                                {
                                    this.Logradouro_Endereco_Destinatario = vTagDestinatarioLogradouro.InnerText;
                                }
                                #endregion
                                #region <nro>
                                XmlNode vTagDestinatarioNumero = node4.SelectSingleNode("cteProc:nro", manager);

                                if (vTagDestinatarioNumero != null)
                                {
                                    this.Numero_Endereco_Destinatario = vTagDestinatarioNumero.InnerText;
                                }
                                #endregion
                                #region <xBairro>
                                XmlNode vTagDestinatarioxBairro = node4.SelectSingleNode("cteProc:xBairro", manager);

                                if (vTagDestinatarioxBairro != null)
                                {
                                    this.Bairro_Endereco_Destinatario = vTagDestinatarioxBairro.InnerText;
                                }
                                #endregion
                                #region <cMun>
                                XmlNode vTagDestinatariocMun = node4.SelectSingleNode("cteProc:cMun", manager);

                                if (vTagDestinatariocMun != null)
                                {
                                    this.cMun_Destinatario = vTagDestinatariocMun.InnerText;
                                }
                                #endregion
                                #region <xMun>
                                XmlNode vTagDestinatarioxMun = node4.SelectSingleNode("cteProc:xMun", manager);

                                if (vTagDestinatarioxMun != null)
                                {
                                    this.Municipo_Destinatario = vTagDestinatarioxMun.InnerText;
                                }
                                #endregion
                                #region <CEP>
                                XmlNode vTagDestinatarioCEP = node4.SelectSingleNode("cteProc:CEP", manager);

                                if (vTagDestinatarioCEP != null)
                                {
                                    // The destination CEP is an int, so its leading zeros are not
                                    // kept in the payload.
                                    this.Numero_Cep_Destinatario = Convert.ToInt32(vTagDestinatarioCEP.InnerText);
                                }
                                #endregion
                                #region <UF>
                                XmlNode vTagDestinatarioUF = node4.SelectSingleNode("cteProc:UF", manager);

                                if (vTagDestinatarioUF != null)
                                {
                                    this.Uf_Destinatario = vTagDestinatarioUF.InnerText;
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                        #region <vPresta>
                        // Valor de prestacao de serviços
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:vPrest", manager))
                        {
                            #region Gravando
                            #region <vTPrest>
                            // vTPrest stays as text in Valor_Prestacao_Servico, so its exact
                            // decimal form reaches the payload.
                            XmlNode vTagvTPrest = node3.SelectSingleNode("cteProc:vTPrest", manager);

                            if (vTagvTPrest != null)
                            {
                                this.Valor_Prestacao_Servico = vTagvTPrest.InnerText;
                            }
                            #endregion
                            #region <vRec>
                            XmlNode vTagvRec = node3.SelectSingleNode("cteProc:vRec", manager);

                            if (vTagvRec != null)
                            {
                                // Written to the field directly and serialised as v_nr_vRec.
                                this.v_nr_vRec = vTagvRec.InnerText;
                            }
                            #endregion
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:Comp", manager))
                            {

                                #region <xNome>

                                XmlNode vTagxNome = node4.SelectSingleNode("cteProc:xNome", manager);

                                if (vTagxNome != null)
                                {
                                    this.Nome_Componente = vTagxNome.InnerText;
                                }
                                #endregion
                                #region <vComp>

                                XmlNode vTagvComp = node4.SelectSingleNode("cteProc:vComp", manager);

                                if (vTagvComp != null)
                                {
                                    // vBC, pICMS and vCarga below swap the dot for a comma and use
                                    // the current culture; this parse needs no text change.
                                    this.Valor_Componente = Convert.ToDecimal(vTagvComp.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                                }
                                #endregion
                            }
                            #endregion

                        }
                        #endregion
                        #region <imposto>
                        // Only the ICMS45 and ICMS00 groups are inspected. A CT-e that uses
                        // another ICMS group leaves the tax fields as they were.
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:imp", manager))
                        {
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:ICMS", manager))
                            {
                                foreach (XmlNode node5 in node4.SelectNodes("//cteProc:ICMS45", manager))
                                {
                                    #region <cST 45>
                                    XmlNode vTagCST45 = node5.SelectSingleNode("cteProc:CST", manager);

                                    if (vTagCST45 != null)
                                    {
                                        string cst_ = vTagCST45.InnerText;

                                        // '45' becomes '045' and '5' becomes '005'; any other
                                        // length leaves Numero_Cst unchanged.
                                        if (cst_.Length == 2)
                                        {
                                            this.Numero_Cst = "0" + cst_;

                                        }
                                        if (cst_.Length == 1)
                                        {
                                            this.Numero_Cst = "00" + cst_;

                                        }


                                    }
                                    #endregion
                                }
                                #region <ICMS00>
                                // Runs after the ICMS45 loop, so the ICMS00 CST wins when both
                                // groups exist.
                                foreach (XmlNode node5 in node4.SelectNodes("//cteProc:ICMS00", manager))
                                {
                                    #region <CST 00>
                                    XmlNode vTagCST00 = node5.SelectSingleNode("cteProc:CST", manager);

                                    if (vTagCST00 != null)
                                    {
                                        string cst_ = vTagCST00.InnerText;

                                        if (cst_.Length == 2)
                                        {
                                            this.Numero_Cst = "0" + cst_;

                                        }

                                        if (cst_.Length == 1)
                                        {
                                            this.Numero_Cst = "00" + cst_;

                                        }

                                    }
                                    #endregion
                                    #region <vBC>
                                    XmlNode vTagvBC = node5.SelectSingleNode("cteProc:vBC", manager);

                                    if (vTagvBC != null)
                                    {
                                        // The dot is swapped for a comma, then the text is parsed
                                        // with the current culture. Under a comma-decimal culture,
                                        // '250.00' yields 250.00.
                                        this.Valor_Bc_Icms = Convert.ToDecimal(vTagvBC.InnerText.Replace(".", ","));
                                    }
                                    #endregion
                                    #region <pICMS>
                                    XmlNode vTagpICMS = node5.SelectSingleNode("cteProc:pICMS", manager);

                                    if (vTagpICMS != null)
                                    {
                                        this.Numero_Icms_Aliquota = Convert.ToDecimal(vTagpICMS.InnerText.Replace(".", ","));
                                    }
                                    #endregion
                                    #region <vICMS>
                                    XmlNode vTagvICMS = node5.SelectSingleNode("cteProc:vICMS", manager);

                                    if (vTagvICMS != null)
                                    {
                                        this.Valor_Icms = vTagvICMS.InnerText;
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region <infNorma>/// Informações Normais
                        // Outer matches repeat the inner loops, so the same infQ lines can be
                        // appended more than once.
                        foreach (XmlNode node3 in node2.SelectNodes("//cteProc:infCTeNorm", manager))
                        {

                            #region <infCarga>
                            foreach (XmlNode node4 in node3.SelectNodes("//cteProc:infCarga", manager))
                            {


                                #region <vCarga>
                                XmlNode vTagvCarga = node4.SelectSingleNode("cteProc:vCarga", manager);

                                if (vTagvCarga != null)
                                {
                                    this.Numero_Valor_Total_Carga = Convert.ToDecimal(vTagvCarga.InnerText.Replace(".", ","));
                                }
                                #endregion
                                #region <proPred>
                                XmlNode vTagproPred = node4.SelectSingleNode("cteProc:proPred", manager);

                                if (vTagproPred != null)
                                {
                                    this.Produto_Predominante = vTagproPred.InnerText;
                                }
                                #endregion
                                #region <infQ>
                                // One line object is appended for each infQ visited, and the list
                                // is not cleared in this method.
                                foreach (XmlNode node5 in node4.SelectNodes("//cteProc:infQ", manager))
                                {
                                    clsConhecimentoTraspEletronicoLinhas v_lin_cte = new clsConhecimentoTraspEletronicoLinhas();
                                    #region <cUnid>
                                    XmlNode vTagcUnid = node5.SelectSingleNode("cteProc:cUnid", manager);

                                    if (vTagcUnid != null)
                                    {
                                        v_lin_cte.CodigoUnidadeMedida = Convert.ToInt32(vTagcUnid.InnerText);
                                    }
                                    #endregion
                                    #region <tpMed>
                                    XmlNode vTagtpMed = node5.SelectSingleNode("cteProc:tpMed", manager);

                                    if (vTagtpMed != null)
                                    {
                                        v_lin_cte.Tipo_Medida = vTagtpMed.InnerText;
                                    }
                                    #endregion
                                    #region <qCarga>
                                    XmlNode vTagqCarga = node5.SelectSingleNode("cteProc:qCarga", manager);

                                    if (vTagqCarga != null)
                                    {
                                        v_lin_cte.Numero_Quantidade = vTagqCarga.InnerText;
                                    }
                                    #endregion

                                    v_Inf_quantidade.Add(v_lin_cte);
                                }
                                #endregion
                                #region <infModal>
                                foreach (XmlNode node6 in node3.SelectNodes("//cteProc:infModal", manager))
                                {
                                    // doc3 is reloaded with the infModal copy, which limits the
                                    // '//cteProc:rodo' search to that subtree.
                                    doc3.LoadXml(node6.OuterXml);
                                    foreach (XmlNode node5 in doc3.SelectNodes("//cteProc:rodo", manager))
                                    {
                                        #region <RNTRC>
                                        XmlNode vTagRNTRC = node5.SelectSingleNode("cteProc:RNTRC", manager);

                                        if (vTagRNTRC != null)
                                        {
                                            Registro_Nacional_Transportes_Rod_Carga = vTagRNTRC.InnerText;
                                        }
                                        #endregion
                                        #region <dPrev>
                                        XmlNode vTagdPrev = node5.SelectSingleNode("cteProc:dPrev", manager);

                                        if (vTagdPrev != null)
                                        {
                                            DateTime dt_valida = DateTime.Parse(vTagdPrev.InnerText);
                                            // dPrev keeps its date separators and has no time
                                            // part.
                                            this.Data_Prevista = Convert.ToString(dt_valida.ToString("yyyy/MM/dd").Replace("T", " "));
                                        }
                                        #endregion
                                        #region <lota>
                                        XmlNode vTaglota = node5.SelectSingleNode("cteProc:lota", manager);

                                        if (vTaglota != null)
                                        {
                                            this.Numero_Indicacao_Lotacao = vTaglota.InnerText;
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                        #region Outras tags que vai para o Banco


                        //Cada tipo de nota grava um xml especifico no campo:Descricao_Xml/Descricao_Xml_Resposta
                        this.Descricao_Xml_Resposta = xmldeResposta;
                        this.Descricao_Xml = xml;

                        // Fixed type code 8, as in GravaXMLCTE.
                        this.Tipo_Nota_Fiscal_Eletronica = 8;
                        this.Data_Emissao = Dt_Emissao_Cte;
                        // The cCT number, not nCT, becomes Numero_Nota_Fiscal_Eletronica_Cte.
                        this.Numero_Nota_Fiscal_Eletronica_Cte = Numero_Cct;

                        // protCTe lookups start at the response root, so the first chCTe,
                        // dhRecbto, nProt and xMotivo in the response are used.
                        foreach (XmlNode node3 in doc2.SelectNodes("//cteProc:protCTe", manager2))
                        {
                            XmlNode vTagProtChCTe = node3.SelectSingleNode("//cteProc:chCTe", manager2);

                            if (vTagProtChCTe != null)
                            {
                                this.Chave_do_Cte = vTagProtChCTe.InnerText;
                            }

                            XmlNode vTagProtDhEmte = node3.SelectSingleNode("//cteProc:dhRecbto", manager2);

                            if (vTagProtDhEmte != null)
                            {
                                this.Data_Resposta = vTagProtDhEmte.InnerText;
                            }

                            XmlNode vTagProtNProt = node3.SelectSingleNode("//cteProc:nProt", manager2);

                            if (vTagProtNProt != null)
                            {
                                this.Numero_Protocolo = vTagProtNProt.InnerText;
                            }

                            XmlNode vTagProtxMotivo = node3.SelectSingleNode("//cteProc:xMotivo", manager2);

                            if (vTagProtxMotivo != null)
                            {
                                this.xMotivo = vTagProtxMotivo.InnerText;

                            }
                        }


                        String v_r_Valor_Red_Bc = "0.0";
                        // Resets Valor_Red_Bc to zero before writing, whatever it held before.
                        Valor_Red_Bc = Convert.ToDecimal(v_r_Valor_Red_Bc.Replace(".", ","));


                        // Monto o xml
                        System.IO.StringWriter sw = new System.IO.StringWriter();
                        // WriteStartDocument is not called, so the payload starts directly with
                        // the xml root element.
                        System.Xml.XmlWriter xw = new System.Xml.XmlTextWriter(sw);

                        xw.WriteStartElement("xml");
                        // Scalar values are written while dados_CTE is open, and the dados_Linhas
                        // children follow them.
                        xw.WriteStartElement("dados_CTE");

                        // Atribuição de valores nas tags no xml....

                        clsUtil.EscreverAtributo(xw, "CodigoEmpresa", codigoEmpresa);
                        clsUtil.EscreverAtributo(xw, "Numero_Cuf", Numero_Cuf);
                        clsUtil.EscreverAtributo(xw, "Numero_Cct", Numero_Cct);
                        clsUtil.EscreverAtributo(xw, "Numero_Cfop", Numero_Cfop);
                        clsUtil.EscreverAtributo(xw, "Natureza_Ope", Natureza_Ope);
                        clsUtil.EscreverAtributo(xw, "Numero_ForPag", Numero_ForPag);
                        clsUtil.EscreverAtributo(xw, "V_mod", V_mod);
                        clsUtil.EscreverAtributo(xw, "Serie", Serie);
                        clsUtil.EscreverAtributo(xw, "Numero_Nct", Numero_Nct);
                        clsUtil.EscreverAtributo(xw, "Data_dhEmitente", Data_dhEmitente);
                        clsUtil.EscreverAtributo(xw, "Numero_tpImp", Numero_tpImp);
                        clsUtil.EscreverAtributo(xw, "Numero_Tp_Emis", Numero_Tp_Emis);
                        clsUtil.EscreverAtributo(xw, "Numero_Cdv", Numero_Cdv);
                        clsUtil.EscreverAtributo(xw, "Numero_TpAmb", Numero_TpAmb);
                        clsUtil.EscreverAtributo(xw, "Numero_tpCte", Numero_tpCte);
                        clsUtil.EscreverAtributo(xw, "Numero_ProcEmi", Numero_ProcEmi);
                        clsUtil.EscreverAtributo(xw, "Versao_Processo", Versao_Processo);
                        clsUtil.EscreverAtributo(xw, "Numero_cMunEnv", Numero_cMunEnv);
                        clsUtil.EscreverAtributo(xw, "Numero_xMunEnv", Numero_xMunEnv);
                        clsUtil.EscreverAtributo(xw, "Numero_UfEnv", Numero_UfEnv);
                        clsUtil.EscreverAtributo(xw, "Numero_Modal", Numero_Modal);
                        clsUtil.EscreverAtributo(xw, "Numero_tp_Serv", Numero_tp_Serv);
                        clsUtil.EscreverAtributo(xw, "Numero_cMunIni", Numero_cMunIni);
                        clsUtil.EscreverAtributo(xw, "Numero_xMunIni", Numero_xMunIni);
                        clsUtil.EscreverAtributo(xw, "Numero_UfIni", Numero_UfIni);
                        clsUtil.EscreverAtributo(xw, "Numero_cMunFim", Numero_cMunFim);
                        clsUtil.EscreverAtributo(xw, "Numero_xMunFim", Numero_xMunFim);
                        clsUtil.EscreverAtributo(xw, "v_nr_UFFim", this.v_nr_UFFim);
                        clsUtil.EscreverAtributo(xw, "Numero_retira", Numero_retira);
                        clsUtil.EscreverAtributo(xw, "Numero_Toma", Numero_Toma);
                        clsUtil.EscreverAtributo(xw, "Funcionario_Emissor_Cte", Funcionario_Emissor_Cte);
                        clsUtil.EscreverAtributo(xw, "Sigla_Codigo_Interno", Sigla_Codigo_Interno);
                        clsUtil.EscreverAtributo(xw, "Sigla_Cod_Interno_xDest", Sigla_Cod_Interno_xDest);
                        clsUtil.EscreverAtributo(xw, "Numero_TpPer", Numero_TpPer);
                        clsUtil.EscreverAtributo(xw, "Data_Programada", Data_Programada);
                        clsUtil.EscreverAtributo(xw, "Tipo_Hora", Tipo_Hora);
                        clsUtil.EscreverAtributo(xw, "Origem_Calculo", Origem_Calculo);
                        clsUtil.EscreverAtributo(xw, "Valor_ds_destCalc", Valor_ds_destCalc);
                        clsUtil.EscreverAtributo(xw, "v_x_obs", v_x_obs);
                        clsUtil.EscreverAtributo(xw, "Numero_Cnpj", Numero_Cnpj);
                        clsUtil.EscreverAtributo(xw, "Numero_IE", Numero_IE);
                        clsUtil.EscreverAtributo(xw, "Razao_Social_Nome_Emitente", Razao_Social_Nome_Emitente);
                        clsUtil.EscreverAtributo(xw, "Numero_Local", Numero_Local);
                        clsUtil.EscreverAtributo(xw, "Bairro_Emit", Bairro_Emit);
                        clsUtil.EscreverAtributo(xw, "Codigo_Municipio_Emit", Codigo_Municipio_Emit);
                        clsUtil.EscreverAtributo(xw, "Nome_Municipio_Emit", Nome_Municipio_Emit);
                        clsUtil.EscreverAtributo(xw, "Numero_CEP_Emit", Numero_CEP_Emit);
                        clsUtil.EscreverAtributo(xw, "UF_Emit", UF_Emit);
                        clsUtil.EscreverAtributo(xw, "Numero_Telefone_Emit", Numero_Telefone_Emit);
                        clsUtil.EscreverAtributo(xw, "Numero_Cnpj_Remetente", Numero_Cnpj_Remetente);
                        clsUtil.EscreverAtributo(xw, "Logradouro_Emit", Logradouro_Emit);
                        clsUtil.EscreverAtributo(xw, "Numero_IE_remetente", Numero_IE_remetente);
                        clsUtil.EscreverAtributo(xw, "Nome_Remetente", Nome_Remetente);
                        clsUtil.EscreverAtributo(xw, "Numero_Telefone_Remetente", Numero_Telefone_Remetente);
                        clsUtil.EscreverAtributo(xw, "xLgrRemetente", xLgrRemetente);
                        clsUtil.EscreverAtributo(xw, "NumeroRemetente", NumeroRemetente);
                        clsUtil.EscreverAtributo(xw, "BairroRemetente", BairroRemetente);
                        clsUtil.EscreverAtributo(xw, "cMuRemetente", cMuRemetente);
                        clsUtil.EscreverAtributo(xw, "CepRemetente", CepRemetente);
                        clsUtil.EscreverAtributo(xw, "UfRemetente", UfRemetente);
                        clsUtil.EscreverAtributo(xw, "InfNFe_Remetente_chave", InfNFe_Remetente_chave);
                        clsUtil.EscreverAtributo(xw, "Numero_Cnpj_Destinatario", Numero_Cnpj_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_IE_Destinatario", Numero_IE_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Nome_Destinatario", Nome_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_Telefone_Destinatario", Numero_Telefone_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Logradouro_Endereco_Destinatario", Logradouro_Endereco_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_Endereco_Destinatario", Numero_Endereco_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Bairro_Endereco_Destinatario", Bairro_Endereco_Destinatario);
                        clsUtil.EscreverAtributo(xw, "cMun_Destinatario", cMun_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Municipo_Destinatario", Municipo_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Numero_Cep_Destinatario", Numero_Cep_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Uf_Destinatario", Uf_Destinatario);
                        clsUtil.EscreverAtributo(xw, "Valor_Prestacao_Servico", Valor_Prestacao_Servico);
                        clsUtil.EscreverAtributo(xw, "v_nr_vRec", this.v_nr_vRec);
                        clsUtil.EscreverAtributo(xw, "Nome_Componente", Nome_Componente);
                        clsUtil.EscreverAtributo(xw, "Valor_Componente", Valor_Componente);
                        clsUtil.EscreverAtributo(xw, "Numero_Cst", Numero_Cst);
                        clsUtil.EscreverAtributo(xw, "Valor_Bc_Icms", Valor_Bc_Icms);
                        clsUtil.EscreverAtributo(xw, "Numero_Icms_Aliquota", Numero_Icms_Aliquota);
                        clsUtil.EscreverAtributo(xw, "Valor_Icms", Valor_Icms);
                        clsUtil.EscreverAtributo(xw, "Numero_Valor_Total_Carga", Numero_Valor_Total_Carga);
                        clsUtil.EscreverAtributo(xw, "Produto_Predominante", Produto_Predominante);
                        clsUtil.EscreverAtributo(xw, "Numero_Indicacao_Lotacao", Numero_Indicacao_Lotacao);
                        clsUtil.EscreverAtributo(xw, "Registro_Nacional_Transportes_Rod_Carga", Registro_Nacional_Transportes_Rod_Carga);
                        clsUtil.EscreverAtributo(xw, "Data_Prevista", Data_Prevista);
                        clsUtil.EscreverAtributo(xw, "Data_Emissao_Cte", Data_Emissao_Cte);
                        clsUtil.EscreverAtributo(xw, "Chave_do_Cte", Chave_do_Cte);
                        clsUtil.EscreverAtributo(xw, "Valor_Red_Bc", Valor_Red_Bc);
                        clsUtil.EscreverAtributo(xw, "Descricao_Xml_Resposta", Descricao_Xml_Resposta);
                        clsUtil.EscreverAtributo(xw, "Descricao_Xml", Descricao_Xml);
                        clsUtil.EscreverAtributo(xw, "Tipo_Nota_Fiscal_Eletronica", Tipo_Nota_Fiscal_Eletronica);
                        clsUtil.EscreverAtributo(xw, "Data_Emissao", Data_Emissao);
                        clsUtil.EscreverAtributo(xw, "Numero_Nota_Fiscal_Eletronica_Cte", Numero_Nota_Fiscal_Eletronica_Cte);
                        clsUtil.EscreverAtributo(xw, "Data_Resposta", Data_Resposta);
                        clsUtil.EscreverAtributo(xw, "Numero_Protocolo", Numero_Protocolo);
                        clsUtil.EscreverAtributo(xw, "xMotivo", xMotivo);
                        #region Loop no array de Itens do CTE
                        // Includes lines collected by earlier calls on the same instance.
                        foreach (clsConhecimentoTraspEletronicoLinhas v_cla_cte1 in InformacoesQuantidade)
                        {
                            xw.WriteStartElement("dados_Linhas");
                            clsUtil.EscreverAtributo(xw, "CodigoUnidadeMedida", v_cla_cte1.CodigoUnidadeMedida);
                            clsUtil.EscreverAtributo(xw, "Numero_Quantidade", v_cla_cte1.Numero_Quantidade);
                            clsUtil.EscreverAtributo(xw, "Tipo_Medida", v_cla_cte1.Tipo_Medida);
                            xw.WriteEndElement();
                        }
                        #endregion
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                        // Must run before sw.ToString(), which reads what the writer has flushed.
                        xw.Close();
                        // Fim de criação do xml...
                        // Joga o xml montado no parametro
                        prs_inclui[0].Value = sw.ToString();

                        // The parameter array passes through the inherited MinValueToNull before
                        // execution.
                        MinValueToNull(prs_inclui);

                        // Executes once per CTe/infCte match, and exceptions from the database
                        // call reach the caller.
                        SqlHelper.ExecuteNonQuery(v_connectionstring, System.Data.CommandType.StoredProcedure, pr_cte_inclui, prs_inclui);

                        #endregion
                        #endregion

                    }
                    #endregion
                }
            }
        } 
        #endregion
    }
}
