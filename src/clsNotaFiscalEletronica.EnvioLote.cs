/*
 * Sends a company's pending fiscal documents to the tax authority web services and writes each
 * reply back onto the document's record. EnviarLote loads the company configuration, reads all
 * pending rows into one dataset and checks the service status. It then runs fixed sections in
 * order: normal NF-e, FS contingency batches, DPEC, SVC batches, cancellation and CT-e events,
 * number inutilisation, and correction letters. Each section picks its rows from table 0 by type
 * and emission codes. Results are written by loading a record into this instance with Carregar,
 * setting its reply fields and passing it to Alterar, so those steps must stay in that order. The
 * counter i, the lot number and the HasValidXML flag are shared between sections, and an exception
 * in any section after the normal one stops every later row and section.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, lormero.Negocio.Interfaces.IclsNotaFiscalEletronica
    {
        /// <summary>
        /// codigoEmpresaAdmin selects the configuration, the pending rows and every record loaded
        /// later. codigoUsuario goes to RetornaLote, DisparaLote and most Alterar calls. tipoNF
        /// goes to AtualizaStatus and DisparaLote, and the value 4 also picks the NFC-e event URL
        /// and sets v_fgNfc during cancellation. Nothing is returned: outcomes are left on the
        /// records, in v_retornolote and retornolote, or raised as exceptions to the caller.
        /// </summary>
        public void EnviarLote(int codigoEmpresaAdmin, int codigoUsuario, int tipoNF)
        {
            // Carrega as informações da empresa
            clsConfiguracaoSistema ConfiguracaoSistema = new clsConfiguracaoSistema();
            // Both configuration loads run before anything else because every later branch reads
            // ConfiguracaoSistema for versions, web service URLs, the UF, the company folder and
            // the certificate password.
            ConfiguracaoSistema.CarregarParametrosNFe(codigoEmpresaAdmin);
            ConfiguracaoSistema.Carregar();

            // Recupera os XML's 
            DataSet XMLNotasFiscais = null;
            // Starts as true, but the try below always replaces it before any section reads it,
            // either with the result of the 107 test or with false from the catch.
            bool statusSEFAZ = true;

            // The pending rows are loaded before the status check and the version check, so they
            // are read even when nothing is sent.
            XMLNotasFiscais = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_nota_fiscal_eletronica_assinada_lote_seleciona, clsBase.MinValueToNull(new object[] { codigoEmpresaAdmin, Convert.ToInt32(clsNotaFiscalEletronica.Tipo.Normal) }));

            try
            {
                // Any failure of the status check, including an exception, counts as "service
                // unavailable". Only a reply code of 107 enables the normal, cancellation, voiding
                // and correction sections. The contingency and DPEC sections below run whatever
                // this flag holds.
                statusSEFAZ = AtualizaStatus(codigoEmpresaAdmin, tipoNF).intCodigo == 107;
            }
            catch (Exception ex)
            {
                // The exception is dropped here. A failed status query leaves no message behind;
                // its only effect is that the status-dependent sections are skipped.
                statusSEFAZ = false;
            }

            // Declara as variáveis locais
            int i = 0, intNumeroLote = 0;



            // VALIDAÇÃO DE VERSÃO 1.10 REMOVIDO
            if (ConfiguracaoSistema.VersaoNFe == "1.10")
                return;

            // With no result table every section is skipped, including voiding and corrections.
            if (XMLNotasFiscais.Tables.Count > 0)
            {
                #region [ N O R M A L ]
                #region [ N F E ]
                // Recupera as notas com emissão normal (Tipo 1)
                var emissoesNormais = XMLNotasFiscais.Tables[0].Select("cd_nota_fiscal_eletronica_tipo = 1 AND nr_tpemissao = 1");

                // Collects one ResultadoEnvio per normal note, whether it succeeded or failed;
                // only this section adds to it.
                var resultados = new List<ResultadoEnvio>();

                if (emissoesNormais.Length > 0)
                {
                    // When the status check did not return 107, normal-emission rows are neither
                    // sent nor changed by this method, and the later sections still run.
                    if (statusSEFAZ)
                    {
                        // Each normal note travels in a lot of its own, with its own lot number
                        // and its own DisparaLote call, instead of being batched like the
                        // contingency notes.
                        foreach (DataRow row in emissoesNormais)
                        {
                            // This default is what the result carries if LoadXml or the key lookup
                            // throws before the real key is read.
                            var chaveNFe = "NFe_Nao_Identificada";
                            // Stays empty when the failure happens before nNF is read. In that
                            // case a 656 failure records "Indevido / " with no number after it.
                            var nNFNota = "";

                            // A failure for one note is recorded in resultados and the loop goes
                            // on to the next note, unlike the other sections, which throw.
                            try
                            {
                                // Inicialmente recupera uma das chaves
                                var xDoc = new XmlDocument();
                                xDoc.LoadXml(row["ds_xml"].ToString());
                                // The access key is taken from the infNFe Id attribute with the
                                // "NFe" prefix removed. A missing element or attribute throws and
                                // is recorded as a failed send for this note only.
                                chaveNFe = xDoc.GetElementsByTagName("infNFe")[0].Attributes["Id"].Value.Replace("NFe", "");
                                // The "*" namespace argument matches nNF in any namespace, so the
                                // NF-e default namespace on the element needs no namespace
                                // manager. Only the first nNF found is used.
                                nNFNota = xDoc.GetElementsByTagName("nNF", "*")[0].InnerText;

                                // Cria o objeto responsável por armazenar as NF-e e o cabeçalho de cada requisição
                                var objEnvioLote = new StringBuilder();
                                // Both builders are created per note, so nothing from a previous
                                // note's lot or header is carried into this one.
                                var cabecMsgNFe = new StringBuilder();

                                // Monta o XML de envio e o cabeçalho
                                intNumeroLote = RetornaLote(codigoEmpresaAdmin, codigoUsuario);
                                // A non-empty Versao310 wins over VersaoNFe. With Versao310
                                // "4.00", the lot and the header say 4.00. With Versao310 empty,
                                // they carry whatever VersaoNFe holds.
                                var versao = ConfiguracaoSistema.Versao310 == string.Empty ? ConfiguracaoSistema.VersaoNFe : ConfiguracaoSistema.Versao310;

                                objEnvioLote.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                                // The wrapper is built by string concatenation, so the stored row
                                // XML must already be a complete NFe element in the same
                                // namespace. Nothing is escaped or re-serialised on the way.
                                objEnvioLote.Append("<enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + versao + "\">");
                                objEnvioLote.Append("<idLote>" + intNumeroLote.ToString() + "</idLote>");
                                // indSinc is always written in this section, while the FS and SVC
                                // sections write it only when Versao310 is set.
                                objEnvioLote.Append("<indSinc>1</indSinc>");
                                // The row XML is inserted unchanged and is not schema-validated in
                                // this section before DisparaLote is called.
                                objEnvioLote.Append(row["ds_xml"].ToString());
                                objEnvioLote.Append("</enviNFe>");

                                cabecMsgNFe.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                                // The cabecMsg element itself carries the fixed version 1.02,
                                // while versaoDados carries the layout version of the lot body.
                                cabecMsgNFe.Append("<cabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.02\">");
                                cabecMsgNFe.Append("<versaoDados>" + versao + "</versaoDados>");
                                cabecMsgNFe.Append("</cabecMsg>");

                                // The fourth argument is true here and in the FS section, and
                                // false in the SVC section. A throw from DisparaLote lands in the
                                // catch below, and only this note is marked as failed.
                                DisparaLote(cabecMsgNFe.ToString(), objEnvioLote.ToString(), codigoUsuario, true, codigoEmpresaAdmin, tipoNF);

                                var resultado = new ResultadoEnvio();
                                resultado.ChaveNFe = chaveNFe;
                                resultado.Sucesso = true;
                                // Success means only that DisparaLote returned without throwing;
                                // the message says the dispatch was made, not that the note was
                                // authorised.
                                resultado.MensagemRetorno = "Disparo para a SEFAZ realizado. ";
                                resultados.Add(resultado);
                            }
                            catch (Exception ex)
                            {
                                var resultado = new ResultadoEnvio();
                                resultado.ChaveNFe = chaveNFe;
                                resultado.Sucesso = false;
                                // Only the exception message is kept in the result; the inner
                                // exceptions and stack trace are not stored.
                                resultado.MensagemRetorno = "Falha crítica no disparo: " + ex.Message;
                                resultados.Add(resultado);
                                // The match is on the whole exception text, so "656" anywhere in
                                // the message or the stack trace marks the note with its number.
                                if (Convert.ToString(ex).Contains("656"))
                                {
                                    // Each later note that also fails with 656 overwrites both
                                    // fields, so after the loop they name only the last such note.
                                    v_retornolote = "Indevido / " + nNFNota;
                                    retornolote = "Indevido / " + nNFNota;
                                }
                            }
                        }
                    }
                }
                #endregion
                #endregion
                #region [ C O N T I N G Ê N C I A ]
                // Recupera as notas emitidas em contingência FS (tpEmis = 2)
                var emissoesContingenciaFS = XMLNotasFiscais.Tables[0].Select("cd_nota_fiscal_eletronica_tipo = 1 AND nr_tpemissao = 2");

                // FS rows are batched and sent whatever statusSEFAZ holds.
                if (emissoesContingenciaFS.Length > 0)
                {
                    // The header is built once and reused unchanged for every batch of this
                    // section.
                    StringBuilder cabecMsgNFe = new StringBuilder();

                    // Monta o cabeçalho
                    cabecMsgNFe.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    cabecMsgNFe.Append("<cabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.02\">");
                    // Same version rule as the normal section: Versao310 when it is non-empty,
                    // VersaoNFe otherwise.
                    if (ConfiguracaoSistema.Versao310 == string.Empty)
                    {
                        cabecMsgNFe.Append("<versaoDados>" + ConfiguracaoSistema.VersaoNFe + "</versaoDados>");
                    }
                    else
                    {
                        cabecMsgNFe.Append("<versaoDados>" + ConfiguracaoSistema.Versao310 + "</versaoDados>");
                    }
                    cabecMsgNFe.Append("</cabecMsg>");

                    var xmlEnvioTMP = new StringBuilder();
                    // versaoFS is computed once and used both in the enviNFe version attribute and
                    // in the schema path, so the lot and its validation name the same version.
                    var versaoFS = ConfiguracaoSistema.Versao310 == string.Empty ? ConfiguracaoSistema.VersaoNFe : ConfiguracaoSistema.Versao310;

                    foreach (DataRow row in emissoesContingenciaFS)
                    {
                        // A fresh document per row keeps one row's schemas and content out of the
                        // next row's validation.
                        XmlDocument xmlEnvio = new XmlDocument();

                        // Opens or closes a batch. i == 0 opens the first one. i > 3 closes a
                        // batch after four rows. The size test closes it early when the next row
                        // would push the batch past c_tamanho_maximo_arquivo. With five rows, rows
                        // 1–4 are sent when row 5 arrives, a new batch opens with row 5, and that
                        // batch is sent after the loop.
                        if (i == 0 || (i > 3) || (xmlEnvioTMP.ToString().Length + cabecMsgNFe.ToString().Length + row["ds_xml"].ToString().Length > c_tamanho_maximo_arquivo))
                        {
                            // Only a batch that already holds rows is closed and sent here. On the
                            // very first row (i == 0) a batch is just opened.
                            if ((i > 3) || (xmlEnvioTMP.ToString().Length + cabecMsgNFe.ToString().Length + row["ds_xml"].ToString().Length > c_tamanho_maximo_arquivo))
                            {
                                // The closing tag must be appended before the send, because the
                                // builder is replaced right after it.
                                xmlEnvioTMP.Append("</enviNFe>");
                                // i is shared with the SVC section below; it is set back to 0 after
                                // this section's last lot too.
                                i = 0;
                                try
                                {
                                    // Sends the finished batch before the current row is added, so
                                    // the current row always starts the next batch.
                                    DisparaLote(cabecMsgNFe.ToString(), xmlEnvioTMP.ToString(), codigoUsuario, true, codigoEmpresaAdmin, tipoNF);
                                }
                                catch (Exception ex) { throw new Exception("(2) Falha disparando lote - tpEmis=2: " + ex.Message); }
                            }
                            // A new builder drops the batch just sent. The current row is added to
                            // this new one after validation below.
                            xmlEnvioTMP = new StringBuilder();

                            // Each batch, not each row, takes one lot number; four rows in one
                            // batch share it.
                            intNumeroLote = RetornaLote(codigoEmpresaAdmin, codigoUsuario);

                            xmlEnvioTMP.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                            xmlEnvioTMP.Append("<enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + versaoFS + "\">");
                            // The lot number is written as plain digits, without the zero padding
                            // used for event lots further down.
                            xmlEnvioTMP.Append("<idLote>" + intNumeroLote.ToString() + "</idLote>");
                            // Unlike the normal section, the lot carries indSinc here only when
                            // Versao310 is configured; with only VersaoNFe set, no indSinc element
                            // is written.
                            if (ConfiguracaoSistema.Versao310 != string.Empty)
                                xmlEnvioTMP.Append("<indSinc>1</indSinc>");
                        }

                        // Faz a validação do XML...
                        xmlEnvio.LoadXml(row["ds_xml"].ToString());
                        // The lot and its NF-e go in the configured version, the one DisparaLote
                        // validates the lot against (1.10 is never sent: EnviarLote returns above).
                        xmlEnvio.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\" + versaoFS + "\\nfe_v" + versaoFS + ".xsd");

                        var eventHandler = new ValidationEventHandler(this.ValidationEventHandler);
                        // HasValidXML is cleared before each validation and read right after it. A
                        // non-empty value after Validate marks the row as invalid, so the reset
                        // keeps one row's errors from rejecting the next row.
                        HasValidXML = string.Empty;
                        xmlEnvio.Validate(eventHandler);

                        // Se estiver válido, adiciona em um lote para envio posteriormente
                        if (HasValidXML == string.Empty)
                        {
                            // A row that fails schema validation is left out of the batch without
                            // any record or error, and its status is not changed here.
                            xmlEnvioTMP.Append(row["ds_xml"].ToString());
                        }

                        // i counts every row, including rows rejected by validation. A batch can
                        // therefore close with fewer than four notes in it.
                        i = i + 1;
                    }
                    // Closes and sends the last batch. If every row in it failed validation, the
                    // lot sent holds only idLote, plus indSinc when it is set.
                    xmlEnvioTMP.Append("</enviNFe>");
                    try
                    {
                        DisparaLote(cabecMsgNFe.ToString(), xmlEnvioTMP.ToString(), codigoUsuario, true, codigoEmpresaAdmin, tipoNF);
                    }
                    catch (Exception ex) { throw new Exception("(1) Falha disparando lote - tpEmis=2: " + ex.Message); }
                    // Resets the shared counter so the SVC section opens a fresh batch at its
                    // first row.
                    i = 0;
                }

                // DPEC
                var emissaoDPEC = XMLNotasFiscais.Tables[0].Select("cd_nota_fiscal_eletronica_tipo = 4");

                #region [ D P E C ]
                if (emissaoDPEC.Length > 0)
                {
                    // One DPEC client serves all DPEC rows; its URL and client certificate are set
                    // once, before the loop.
                    var dPEC = new lormero.Negocio.envioDPEC.SCERecepcaoRFB();
                    // The DPEC send uses WSSecEnvia, not any of the NF-e reception URLs.
                    dPEC.Url = ConfiguracaoSistema.WSSecEnvia;
                    dPEC.ClientCertificates.Add(RetornaCertificado());

                    foreach (DataRow row in emissaoDPEC)
                    {
                        XmlDocument xDoc = new XmlDocument();
                        // The stored row XML is the DPEC request. It is validated, sent, and then
                        // replaced in xDoc by the reply document.
                        xDoc.LoadXml(row["ds_xml"].ToString());

                        // DPEC rows always use the 1.01 envelope schema, whatever NF-e version is
                        // configured.
                        xDoc.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\envDPEC_v1.01.xsd");

                        var eventHandler = new ValidationEventHandler(this.ValidationEventHandler);
                        HasValidXML = string.Empty;
                        xDoc.Validate(eventHandler);

                        var horaInicio = DateTime.Now;
                        if (HasValidXML == "")
                        {
                            try
                            {
                                lormero.Negocio.envioDPEC.sceCabecMsg cabecProcDPEC = new lormero.Negocio.envioDPEC.sceCabecMsg();
                                // The header version is fixed to 1.01, matching the schema used
                                // above.
                                cabecProcDPEC.versaoDados = "1.01";
                                dPEC.sceCabecMsgValue = cabecProcDPEC;
                                // SelectNodes(".") returns the document node itself, so the whole
                                // request document is passed to the service.
                                xDoc.LoadXml(dPEC.sceRecepcaoDPEC(xDoc.SelectNodes(".").Item(0)).OuterXml);
                            }
                            catch (Exception ex)
                            {
                                // The first DPEC that cannot be sent aborts the remaining DPEC
                                // rows and every later section.
                                throw new Exception("Falha enviando DPEC ao ambiente nacional: " + ex.Message);
                            }
                        }
                        else
                        {
                            // An invalid DPEC request is not recorded on its row; the exception
                            // ends the method.
                            throw new Exception("Falha enviando solicitação da DPEC: " + HasValidXML);
                        }
                        // Carrega a emissão atual
                        Carregar(codigoEmpresaAdmin, Convert.ToInt32(row["cd_nota_fiscal_eletronica"].ToString()));

                        // Cria a referência ao retorno
                        var navRootResp = xDoc.CreateNavigator();
                        var nsmgrResp = new XmlNamespaceManager(navRootResp.NameTable);
                        // The nfe prefix is bound to the NF-e namespace because the reply elements
                        // are namespace-qualified and XPath has no default namespace.
                        nsmgrResp.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

                        // Consulta o status da resposta da consulta off-line
                        var xRespNodeDPEC = navRootResp.Select("nfe:retDPEC/nfe:infDPECReg/nfe:cStat", nsmgrResp);
                        xRespNodeDPEC.MoveNext();

                        // Any cStat other than 124 falls into the rejection branch, which reads
                        // only xMotivo from the reply.
                        if (Convert.ToInt32(xRespNodeDPEC.Current.Value) == 124) // 124 - Autorizada - Registrada com Sucesso 
                        {
                            // Stores 124 as the reply code. The iterator is then reused for each
                            // further field of infDPECReg.
                            CodigoResposta = Convert.ToInt32(xRespNodeDPEC.Current.Value);
                            CodigoNotaFiscalEletronicaSituacao = Situacao.Processado; // Autorizada
                            xRespNodeDPEC = navRootResp.Select("nfe:retDPEC/nfe:infDPECReg/nfe:nRegDPEC", nsmgrResp);
                            xRespNodeDPEC.MoveNext();
                            // The DPEC registration number is stored as the authorisation
                            // protocol.
                            ProtocoloAutorizacao = xRespNodeDPEC.Current.Value;
                            xRespNodeDPEC = navRootResp.Select("nfe:retDPEC/nfe:infDPECReg/nfe:dhRegDPEC", nsmgrResp);
                            // A missing or malformed dhRegDPEC makes Convert.ToDateTime throw
                            // before the record is saved.
                            xRespNodeDPEC.MoveNext();
                            // Both dates come from dhRegDPEC, so emission and reply dates are the
                            // same registration instant.
                            DataResposta = DataEmissao = Convert.ToDateTime(xRespNodeDPEC.Current.Value);
                            xRespNodeDPEC = navRootResp.Select("nfe:retDPEC/nfe:infDPECReg/nfe:xMotivo", nsmgrResp);
                            xRespNodeDPEC.MoveNext();
                            DescricaoResposta = xRespNodeDPEC.Current.Value;
                            // The whole reply document is stored as XmlResposta.
                            XmlResposta = xDoc.OuterXml;
                            XmlAssinado = true;
                            try
                            {
                                // Saves the DPEC record before any covered note is touched, so a
                                // failure on a covered note still leaves the DPEC result saved.
                                Alterar(codigoUsuario);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Falha atualizando status de retorno da DPEC (autorização): " + ex.Message);
                            }
                            // Reloads the request XML of the current record, as set by Carregar,
                            // to read the access keys covered by this DPEC.
                            xDoc.LoadXml(Xml);
                            #region [ Recupera e restaura chaves NF-e para nova emissão se necessário ]

                            // A new navigator and namespace manager are needed because xDoc now
                            // holds the request again, not the reply.
                            navRootResp = xDoc.CreateNavigator();
                            nsmgrResp = new XmlNamespaceManager(navRootResp.NameTable);
                            nsmgrResp.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

                            // Each chNFe under resNFe is the access key of one note covered by
                            // this DPEC.
                            var xRespNodeIterator = navRootResp.Select("nfe:envDPEC/nfe:infDPEC/nfe:resNFe/nfe:chNFe", nsmgrResp);

                            // On authorisation every note listed in the DPEC is set back to
                            // Pendente so that it can be sent again.
                            while (xRespNodeIterator.MoveNext())
                            {
                                // A separate instance is used per key, so the DPEC record loaded
                                // in this instance is not overwritten.
                                clsNotaFiscalEletronica nfeDesativada = new clsNotaFiscalEletronica();
                                // This Carregar overload looks the note up by its access key
                                // string rather than by its numeric code.
                                nfeDesativada.Carregar(codigoEmpresaAdmin, xRespNodeIterator.Current.Value);
                                nfeDesativada.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;
                                try
                                {
                                    // This call passes the instance's CodigoUsuario property,
                                    // while the DPEC record above is saved with the codigoUsuario
                                    // argument.
                                    nfeDesativada.Alterar(CodigoUsuario);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("Falha atualizando status de retorno da DPEC (Rejeição) - NF: " + nfeDesativada.NumeroNF + ": " + ex.Message);
                                }
                            }
                            #endregion
                        }
                        else // Rejeicao
                        {
                            CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado;
                            // A rejected DPEC is saved as Recusado, with both dates set to the
                            // current time instead of a value from the reply.
                            DataResposta = DataEmissao = DateTime.Now;
                            // The cStat value is read from the iterator positioned at the start of
                            // this row's reply handling, before that iterator is reused for
                            // xMotivo.
                            CodigoResposta = Convert.ToInt32(xRespNodeDPEC.Current.Value);
                            xRespNodeDPEC = navRootResp.Select("nfe:retDPEC/nfe:infDPECReg/nfe:xMotivo", nsmgrResp);
                            xRespNodeDPEC.MoveNext();
                            DescricaoResposta = xRespNodeDPEC.Current.Value;
                            XmlResposta = xDoc.OuterXml;
                            XmlAssinado = true;
                            try
                            {
                                // The rejection is saved on the DPEC record before its covered
                                // notes are restored.
                                Alterar(codigoUsuario);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Falha atualizando status de retorno da DPEC (Rejeição): " + ex.Message);
                            }
                            //Restaura denovo chaves NF-e para nova emissão...
                            xDoc.LoadXml(Xml);
                            #region [ Recupera e restaura chaves NF-e para nova emissão se necessário ]

                            // The namespace manager is rebuilt on the request's name table before
                            // the covered keys are read.
                            navRootResp = xDoc.CreateNavigator();
                            nsmgrResp = new XmlNamespaceManager(navRootResp.NameTable);
                            nsmgrResp.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

                            var xRespNodeIterator = navRootResp.Select("nfe:envDPEC/nfe:infDPEC/nfe:resNFe/nfe:chNFe", nsmgrResp);

                            while (xRespNodeIterator.MoveNext())
                            {
                                // Unlike the authorised branch, each covered note here is also
                                // rewritten as a normal emission before it is saved.
                                clsNotaFiscalEletronica nfeDesativada = new clsNotaFiscalEletronica();
                                nfeDesativada.Carregar(codigoEmpresaAdmin, xRespNodeIterator.Current.Value);
                                nfeDesativada.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;

                                var xDocTMP = new XmlDocument();
                                // The note's stored XML is edited through xDocTMP and navRootTMP.
                                // A navigator created from an XmlDocument edits that document in
                                // place.
                                xDocTMP.LoadXml(nfeDesativada.Xml);
                                var navRootTMP = xDocTMP.CreateNavigator();
                                // A manager on the note document's own name table is needed for
                                // the tpEmis query below.
                                nsmgrResp = new XmlNamespaceManager(navRootTMP.NameTable);
                                nsmgrResp.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                                // Verifica se a nota foi autorizada, se foi autorizada existira uma tag protocolo em NFe, a mesma será excluida.
                                if (nfeDesativada.XmlAssinado)
                                {
                                    // Assumes the stored document has the declaration at index 0
                                    // and the NFe element at index 1. It removes that element's
                                    // second child, which the comment above says is the protocol.
                                    XmlNode childNodeAuth = xDocTMP.ChildNodes[1].ChildNodes[1];
                                    // RemoveChild detaches the node from the NFe element, so the
                                    // later OuterXml no longer contains it.
                                    xDocTMP.ChildNodes[1].RemoveChild(childNodeAuth);
                                }
                                // The absolute path needs NFe as the document element. The XML
                                // declaration at index 0 is not an element and does not affect it.
                                xRespNodeDPEC = navRootTMP.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:tpEmis", nsmgrResp);
                                xRespNodeDPEC.MoveNext();
                                // Resets tpEmis to 1 in both the XML and the record, and in the key
                                // (Id, cDV and the stored key) that ContingenciaDPEC set to 4, so the
                                // note is resent as a normal emission.
                                xRespNodeDPEC.Current.SetValue("1");
                                // The record's TipoEmissao is set to match the tpEmis value just
                                // written to the XML.
                                nfeDesativada.TipoEmissao = 1;
                                // TrocaTipoEmissaoChave gets the same navigator, so it sees tpEmis
                                // already set to 1.
                                nfeDesativada.ChaveAcesso = TrocaTipoEmissaoChave(navRootTMP, nsmgrResp, "1");
                                // Serialises after all edits, so the saved Xml has tpEmis 1 and,
                                // when XmlAssinado was set, no protocol node.
                                nfeDesativada.Xml = xDocTMP.OuterXml;
                                try
                                {
                                    // As in the authorised branch, the covered note is saved with
                                    // this instance's CodigoUsuario property.
                                    nfeDesativada.Alterar(CodigoUsuario);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("Falha atualizando status de retorno da DPEC (Rejeição) - NF: " + nfeDesativada.NumeroNF + ": " + ex.Message);
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion

                // The NF-e reissued in SVC (tpEmis 6 or 7) by ContingenciaSCAN, batched and sent here.
                var emissoesContingenciaSVC = XMLNotasFiscais.Tables[0].Select("cd_nota_fiscal_eletronica_tipo = 1 AND nr_tpemissao IN (6, 7)");

                // SVC rows are batched and sent whatever statusSEFAZ holds, like the FS rows.
                if (emissoesContingenciaSVC.Length > 0)
                {

                    // This typed header holds cUF and versaoDados. The string header built below
                    // is the one passed to DisparaLote.
                    var cabecMsg = new lormero.Negocio.nfeRecepcaoLote2.nfeCabecMsg();
                    cabecMsg.cUF = RetornaCodUF(ConfiguracaoSistema.UFEmpresa);

                    if (ConfiguracaoSistema.Versao310 == string.Empty)
                    {
                        cabecMsg.versaoDados = ConfiguracaoSistema.VersaoNFe;
                    }
                    else
                    {
                        cabecMsg.versaoDados = ConfiguracaoSistema.Versao310;
                    }

                    StringBuilder cabecMsgNFe = new StringBuilder();

                    // Monta o cabeçalho
                    cabecMsgNFe.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    cabecMsgNFe.Append("<cabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.02\">");
                    if (ConfiguracaoSistema.Versao310 == string.Empty)
                    {
                        cabecMsgNFe.Append("<versaoDados>" + ConfiguracaoSistema.VersaoNFe + "</versaoDados>");
                    }
                    else
                    {
                        cabecMsgNFe.Append("<versaoDados>" + ConfiguracaoSistema.Versao310 + "</versaoDados>");
                    }
                    cabecMsgNFe.Append("</cabecMsg>");

                    // Starts empty. With i at 0 after the FS reset, the first row opens the first
                    // batch.
                    var xmlEnvioTMP = new StringBuilder();

                    foreach (DataRow row in emissoesContingenciaSVC)
                    {
                        XmlDocument xmlEnvio = new XmlDocument();

                        // Same batching rule as the FS section. With a batch of 300 characters so
                        // far, a header of 150 and a row of 600, the test compares 1050 with
                        // c_tamanho_maximo_arquivo, and the batch closes early if 1050 is larger.
                        if (i == 0 || (i > 3) || (xmlEnvioTMP.ToString().Length + cabecMsgNFe.ToString().Length + row["ds_xml"].ToString().Length > c_tamanho_maximo_arquivo))
                        {
                            if ((i > 3) || (xmlEnvioTMP.ToString().Length + cabecMsgNFe.ToString().Length + row["ds_xml"].ToString().Length > c_tamanho_maximo_arquivo))
                            {
                                xmlEnvioTMP.Append("</enviNFe>");
                                i = 0;
                                try
                                {
                                    // SVC batches pass false as the fourth argument, unlike the
                                    // normal and FS sections.
                                    DisparaLote(cabecMsgNFe.ToString(), xmlEnvioTMP.ToString(), codigoUsuario, false, codigoEmpresaAdmin, tipoNF);
                                }
                                catch (Exception ex) { throw new Exception("(2) Falha disparando lote - tpEmis = 6 ou 7: " + ex.Message); }
                            }
                            xmlEnvioTMP = new StringBuilder();

                            // One lot number is taken per SVC batch.
                            intNumeroLote = RetornaLote(codigoEmpresaAdmin, codigoUsuario);
                            var versao = ConfiguracaoSistema.Versao310 == string.Empty ? ConfiguracaoSistema.VersaoNFe : ConfiguracaoSistema.Versao310;

                            xmlEnvioTMP.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                            // The version here is recomputed for each batch, but it follows the
                            // same Versao310-over-VersaoNFe rule as the header.
                            xmlEnvioTMP.Append("<enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + versao + "\">");
                            xmlEnvioTMP.Append("<idLote>" + intNumeroLote.ToString() + "</idLote>");
                            if (ConfiguracaoSistema.Versao310 != string.Empty)
                            {
                                // indSinc is written only when Versao310 is configured: 1 (synchronous),
                                // the answer (protNFe) DisparaLote reads.
                                xmlEnvioTMP.Append("<indSinc>1</indSinc>");
                            }
                        }

                        // Faz a validação do XML...
                        xmlEnvio.LoadXml(row["ds_xml"].ToString());
                        // Picks the schema by configured version. 1.10 uses the flat file name,
                        // and other versions use a folder and file named after the version in use.
                        if (ConfiguracaoSistema.VersaoNFe == "1.10")
                        {
                            xmlEnvio.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\nfe_v1.10.xsd");
                        }
                        else if (ConfiguracaoSistema.Versao310 == string.Empty)
                        {
                            // With Versao310 empty and VersaoNFe "3.10", the schema is
                            // xsd\3.10\nfe_v3.10.xsd under v_caminhoFisicaoNFe.
                            xmlEnvio.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\" + ConfiguracaoSistema.VersaoNFe + "\\nfe_v" + ConfiguracaoSistema.VersaoNFe + ".xsd");
                        }
                        else
                        {
                            // With Versao310 "4.00", the schema becomes xsd\4.00\nfe_v4.00.xsd
                            // under v_caminhoFisicaoNFe.
                            xmlEnvio.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\" + ConfiguracaoSistema.Versao310 + "\\nfe_v" + ConfiguracaoSistema.Versao310 + ".xsd");
                        }

                        var eventHandler = new ValidationEventHandler(this.ValidationEventHandler);
                        HasValidXML = string.Empty;
                        xmlEnvio.Validate(eventHandler);

                        // Se estiver válido, adiciona em um lote para envio posteriormente
                        if (HasValidXML == string.Empty)
                        {
                            xmlEnvioTMP.Append(row["ds_xml"].ToString());
                        }

                        // Rejected rows are counted too, as in the FS section.
                        i = i + 1;
                    }
                    xmlEnvioTMP.Append("</enviNFe>");
                    try
                    {
                        // Sends the last SVC batch. As in the FS section, it is sent even if
                        // validation left it with no notes.
                        DisparaLote(cabecMsgNFe.ToString(), xmlEnvioTMP.ToString(), codigoUsuario, false, codigoEmpresaAdmin, tipoNF);
                    }
                    catch (Exception ex) { throw new Exception("(1) Falha disparando lote - tpEmis=3: " + ex.Message); }
                }
                #endregion
                #region [ C A N C E L A M E N T O ]
                // Recupera os lotes de CANCELAMENTO (Tipo 3)
                var cancelamentos = XMLNotasFiscais.Tables[0].Select("cd_nota_fiscal_eletronica_tipo  in (3,15,16)");

                if (cancelamentos.Length > 0)
                {
                    if (statusSEFAZ)
                    {
                        // Each event row is sent on its own, with its own client, certificate,
                        // header and lot number.
                        foreach (DataRow row in cancelamentos)
                        {
                            // Cria o objeto para envio e o cabeçalho do mesmo
                            lormero.Negocio.CCe.RecepcaoEvento cEvento = new lormero.Negocio.CCe.RecepcaoEvento();
                            cEvento.ClientCertificates.Add(RetornaCertificado());
                            lormero.Negocio.CCe.nfeCabecMsg CabecMsgEvento = new lormero.Negocio.CCe.nfeCabecMsg();
                            CabecMsgEvento.cUF = RetornaCodUF(ConfiguracaoSistema.UFEmpresa);
                            // The event header version comes from VersaoCCe for every event type
                            // in this section, cancellations included.
                            CabecMsgEvento.versaoDados = ConfiguracaoSistema.VersaoCCe;

                            // Cria o objeto responsável por armazenar as NF-e e o cabeçalho de cada requisição
                            StringBuilder objEnvioLote = new StringBuilder();

                            // The declaration comes first, so the event or envEvento element ends
                            // up at ChildNodes[1] when the string is parsed.
                            objEnvioLote.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                            // Types 15 and 16 are CT-e events sent bare, without the envEvento
                            // wrapper and idLote. Every other type is wrapped.
                            if (row["cd_nota_fiscal_eletronica_tipo"].ToString() != "15" && row["cd_nota_fiscal_eletronica_tipo"].ToString() != "16")
                            {
                                // Type 3 rows get the envEvento wrapper in the NF-e namespace,
                                // with VersaoCCe as its version.
                                objEnvioLote.Append("<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + ConfiguracaoSistema.VersaoCCe + "\">");
                            }

                            intNumeroLote = RetornaLote(codigoEmpresaAdmin, codigoUsuario);
                            // The lot number is turned into text so it can be padded to 15 digits
                            // below.
                            string idLote = intNumeroLote.ToString();
                            string strZeros = "";
                            // nf65 holds the current row when its key is of model 65 (an NFC-e
                            // event), which then uses the NFC-e URL.
                            DataRow[] nf65 = XMLNotasFiscais.Tables[0].Select("nr_modelo_nf = 65 AND cd_nota_fiscal_eletronica = " + row["cd_nota_fiscal_eletronica"]);

                            // For company 435 with a model-65 row, CancelamentoNFCe is called
                            // first. Its result is not checked, and the event below is still built
                            // and sent.
                            if (codigoEmpresaAdmin == 435 && nf65.Length > 0)
                            {
                                lormero.Negocio.eNotas.clseNotas eNotas = new lormero.Negocio.eNotas.clseNotas();
                                eNotas.CancelamentoNFCe("SEU_ID_ENOTAS", ConfiguracaoSistema.TokeneNotas, "2");
                            }



                            // Left-pads the lote number with zeros to 15 digits. For example, 42
                            // becomes "000000000000042". Numbers that already have 15 or more
                            // digits are left unchanged.
                            if (idLote.Length < 15)
                            {
                                // idLote.Length stays the same inside the loop because idLote is
                                // reassigned only after it, so the bound stays at 15 minus the
                                // original length.
                                for (int intContador = 0; intContador < (15 - idLote.Length); intContador++)
                                {
                                    strZeros = strZeros + "0";
                                }
                                idLote = strZeros + idLote;
                            }
                            // Only wrapped events get idLote; types 15 and 16 are sent without it.
                            if (row["cd_nota_fiscal_eletronica_tipo"].ToString() != "15" && row["cd_nota_fiscal_eletronica_tipo"].ToString() != "16")
                            {
                                objEnvioLote.Append("<idLote>" + idLote.ToString() + "</idLote>");
                            }
                            objEnvioLote.Append(row["ds_xml"].ToString());
                            if (row["cd_nota_fiscal_eletronica_tipo"].ToString() != "15" && row["cd_nota_fiscal_eletronica_tipo"].ToString() != "16")
                            {
                                objEnvioLote.Append("</envEvento>");
                            }
                            // These three hold the positional reply fields read after the send.
                            // They are used only in the message thrown for a lote-level rejection.
                            var CodigoStatusResposta = string.Empty;
                            var CodigoStatusResposta2 = int.MinValue;
                            var CodigoStatusResposta3 = string.Empty;
                            try
                            {
                                // Faz a validação do XML
                                var xmlDocLote = new XmlDocument();
                                // Parsing the built string also checks that the wrapper and the
                                // row XML together are well-formed; a parse error goes to the
                                // outer catch.
                                xmlDocLote.LoadXml(objEnvioLote.ToString());
                                // The schema chosen depends on the row type: CT-e schemas under
                                // xsd\cte\4.00 for 15 and 16, and the NF-e cancellation schema
                                // otherwise.
                                if (row["cd_nota_fiscal_eletronica_tipo"].ToString() == "15" || row["cd_nota_fiscal_eletronica_tipo"].ToString() == "16")
                                {
                                    if (row["cd_nota_fiscal_eletronica_tipo"].ToString() == "15")
                                    {
                                        // Type 15 is validated against the CT-e cancellation
                                        // schema and type 16 against the CT-e correction schema,
                                        // both in the CT-e namespace.
                                        xmlDocLote.Schemas.Add("http://www.portalfiscal.inf.br/cte", v_caminhoFisicaoNFe + "xsd\\cte\\4.00\\evCancCTe_v4.00.xsd");
                                    }
                                    else
                                    {
                                        xmlDocLote.Schemas.Add("http://www.portalfiscal.inf.br/cte", v_caminhoFisicaoNFe + "xsd\\cte\\4.00\\evCCeCTe_v4.00.xsd");

                                    }
                                }
                                else
                                {
                                    // NF-e cancellation events are validated against
                                    // envEventoCancNFe_v plus VersaoCancNfe; with VersaoCancNfe
                                    // 1.00, that is xsd\envEventoCancNFe_v1.00.xsd.
                                    xmlDocLote.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\envEventoCancNFe_v" + ConfiguracaoSistema.VersaoCancNfe.ToString() + ".xsd");
                                }

                                // The navigator and manager are used only for the tpAmb read
                                // below.
                                var navRoot = xmlDocLote.CreateNavigator();
                                var nsmgr = new XmlNamespaceManager(navRoot.NameTable);
                                if (row["cd_nota_fiscal_eletronica_tipo"].ToString() == "15" || row["cd_nota_fiscal_eletronica_tipo"].ToString() == "16")
                                {
                                    nsmgr.AddNamespace("cce", "http://www.portalfiscal.inf.br/cte");
                                }
                                else
                                {
                                    nsmgr.AddNamespace("cce", "http://www.portalfiscal.inf.br/cte");
                                }

                                var xNodeIterator = navRoot.Select("/cce:evento/cce:infEvento/cce:tpAmb", nsmgr);
                                xNodeIterator.MoveNext();
                                // Only the first character of tpAmb is used. The URL below is set
                                // only when that character is 0 or 1.
                                int tipoAmbiente = Convert.ToInt32(xNodeIterator.Current.Value.Substring(0, 1));


                                var eventHandler = new ValidationEventHandler(this.ValidationEventHandler);
                                HasValidXML = string.Empty;
                                // Validation runs for every type, but its result is acted on only
                                // for NF-e events, as checked below.
                                xmlDocLote.Validate(eventHandler);

                                var horaInicio = DateTime.Now;
                                if (row["cd_nota_fiscal_eletronica_tipo"].ToString() != "15" && row["cd_nota_fiscal_eletronica_tipo"].ToString() != "16")
                                {
                                    // The XSD result stops the send only for NF-e events. For CT-e
                                    // types the validation runs, but HasValidXML is not checked.
                                    if (HasValidXML != string.Empty)
                                    {
                                        throw new Exception("Falha ao validar o XML de envio. validação XSD: " + HasValidXML);
                                    }



                                }
                                else
                                {
                                    // For CT-e rows the URL is set only for ambient 0 or 1; for
                                    // other values cEvento keeps the URL it already had.
                                    if (tipoAmbiente == 0 || tipoAmbiente == 1)
                                    {
                                        cEvento.Url = ConfiguracaoSistema.WSSefazCCeCartaCorrecaoEletronica;
                                    }
                                }
                                // This URL overrides any URL set above, for NFC-e sends or
                                // when the event's row is model 65.
                                if (tipoNF == 4 || nf65.Length > 0)
                                {

                                    // tipoNF 4 sets this URL on cEvento for every row of the call.
                                    // CT-e rows are still sent through EnviaEventoCTE with the
                                    // CT-e event URL.
                                    cEvento.Url = ConfiguracaoSistema.WSprodNFCNfceRecepcao;
                                }
                                try
                                {

                                    // Reparsing gives a fresh document, so eventoXmlNode comes
                                    // from the built string rather than from the copy that was
                                    // validated.
                                    xmlDocLote.LoadXml(objEnvioLote.ToString());
                                    // Index 1 is the event element, because the built string
                                    // starts with an XML declaration.
                                    var eventoXmlNode = xmlDocLote.ChildNodes[1];

                                    // The header is attached only to the cEvento client; the
                                    // Conexao paths below receive no header object.
                                    cEvento.nfeCabecMsgValue = CabecMsgEvento;
                                    var cbt = new lormero.Negocio.ConexaoNova.Conexao();
                                    // The physical path for the CT-e certificate is read from the
                                    // application settings key lormero.caminho.fisico.
                                    System.Configuration.AppSettingsReader reader = new System.Configuration.AppSettingsReader();
                                    var caminhoCertificadoSCE = string.Empty;
                                    // SCE
                                    if (row["cd_nota_fiscal_eletronica_tipo"].ToString() == "15" || row["cd_nota_fiscal_eletronica_tipo"].ToString() == "16")
                                    {
                                        // The certificate path is built from the configured
                                        // physical path plus the company folder, and the password
                                        // is decrypted before use.
                                        caminhoCertificadoSCE = reader.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + ConfiguracaoSistema.PastaEmpresa + "\\CERTIFICADO.pfx";
                                        // The CT-e event is sent with the document element, the
                                        // company certificate and the CT-e event URL. The
                                        // environment argument is "2" under UtilizandoHomologacao
                                        // and "1" otherwise. The reply replaces xmlDocLote.
                                        xmlDocLote.LoadXml(cbt.EnviaEventoCTE("SEU_TOKEN_DE_ACESSO", xmlDocLote.DocumentElement, caminhoCertificadoSCE, clsBase.Decrypt(ConfiguracaoSistema.senhaCertificadoDigital, "<chave-secreta>", true), ConfiguracaoSistema.WSCTeSefazCteEvento, (ConfiguracaoSistema.UtilizandoHomologacao ? "2" : "1")).OuterXml);
                                        XmlNamespaceManager nsMgr = new XmlNamespaceManager(xmlDocLote.NameTable);
                                        nsMgr.AddNamespace("cte", "http://www.portalfiscal.inf.br/cte");
                                        // The // paths find infEvento anywhere in the reply.
                                        // SelectSingleNode returns null for a missing element
                                        // instead of throwing.
                                        var nodeCstat = xmlDocLote.SelectSingleNode("//cte:infEvento/cte:cStat", nsMgr);
                                        var nodeXmotivo = xmlDocLote.SelectSingleNode("//cte:infEvento/cte:xMotivo", nsMgr);
                                        var datarecebimento = xmlDocLote.SelectSingleNode("//cte:infEvento/cte:dhRegEvento", nsMgr);
                                        var protocolonfe = xmlDocLote.SelectSingleNode("//cte:infEvento/cte:nProt", nsMgr);



                                        // The code is set on the instance and then passed to
                                        // Carregar, so the record loaded is this row's record.
                                        CodigoNotaFiscalEletronica = Int32.Parse(row["cd_nota_fiscal_eletronica"].ToString());
                                        Carregar(codigoEmpresaAdmin, CodigoNotaFiscalEletronica);
                                        // XmlResposta is set after Carregar so the load does not
                                        // replace it, and it is kept even when the reply has no
                                        // cStat.
                                        XmlResposta = xmlDocLote.OuterXml;

                                        // When cStat or xMotivo is missing from the CT-e reply,
                                        // the record is loaded but not saved.
                                        if ((nodeCstat != null) && (nodeXmotivo != null))
                                        {
                                            Int32 numstatus = Convert.ToInt32(nodeCstat.InnerText);
                                            var xMotivo = nodeXmotivo.InnerText;
                                            CodigoResposta = numstatus;
                                            DescricaoResposta = xMotivo;
                                            // DataEmissao takes the current time here, while the
                                            // NF-e event branch takes it from dhRegEvento.
                                            DataEmissao = DateTime.Now;
                                            if (datarecebimento != null && datarecebimento.InnerText != "")
                                            {
                                                // An empty or missing dhRegEvento falls back to the
                                                // current time.
                                                DataResposta = DateTime.Parse(datarecebimento.InnerText);
                                            }
                                            else
                                            {
                                                DataResposta = DateTime.Now;
                                            }
                                            // 135 marks the event as registered. 301 and 302 map
                                            // to use denied. Every other code maps to refused.
                                            if (numstatus == 135) //Evento registrado
                                            {
                                                CodigoNotaFiscalEletronicaSituacao = Situacao.Processado;
                                                // nProt is read without a null test, so a 135 reply
                                                // without nProt throws here.
                                                ProtocoloAutorizacao = protocolonfe.InnerText;
                                            }
                                            else if (numstatus == 302 || numstatus == 301)
                                            {
                                                CodigoNotaFiscalEletronicaSituacao = Situacao.UsoDenegado; //Denegado   
                                            }
                                            else
                                            {
                                                CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado; //Rejeitado 
                                            }

                                            // UsoDenegado leaves the correction-letter table
                                            // untouched; only Processado and Recusado update it.
                                            var faturamentoCartaCorrecao = new clsFaturamentoCartaCorrecao();
                                            if (CodigoNotaFiscalEletronicaSituacao == Situacao.Processado)
                                            {
                                                // The key passed is the ChaveAcesso of the record
                                                // loaded above.
                                                faturamentoCartaCorrecao.AtualizarStatusCCe(ChaveAcesso, (Int32)clsFaturamentoCartaCorrecao.Status.CartaCorrecaoAutorizada, ProtocoloAutorizacao, codigoUsuario, DataResposta);
                                            }
                                            else if (CodigoNotaFiscalEletronicaSituacao == Situacao.Recusado)
                                            {
                                                // On rejection, the protocol passed is whatever the
                                                // loaded record already held, because it is set only
                                                // on 135.
                                                faturamentoCartaCorrecao.AtualizarStatusCCe(ChaveAcesso, (Int32)clsFaturamentoCartaCorrecao.Status.CartaCorrecaoRejeitada, ProtocoloAutorizacao, codigoUsuario, DataResposta);
                                            }

                                            // The record is saved after the correction-letter
                                            // table, so a failure there leaves this record
                                            // unsaved.
                                            Alterar(codigoUsuario);
                                        }
                                        // The CT-e reply is read in full above; the NF-e reply reads below don't fit it.
                                        continue;
                                    }
                                    else if (ConfiguracaoSistema.Versao310 == "4.00")
                                    {
                                        if (nf65.Length > 0)
                                        {

                                            // The NFC-e reception URL is passed explicitly, so
                                            // cEvento.Url does not matter on this path.
                                            xmlDocLote.LoadXml(cbt.RecepcaoEventoParam("SEU_TOKEN_DE_ACESSO", ConfiguracaoSistema.WSprodNFCNfceRecepcao, eventoXmlNode));
                                        }
                                        else
                                        {
                                            // When Versao310 is "4.00", other rows go to the
                                            // correction-letter URL through Conexao, cancellations
                                            // included.
                                            xmlDocLote.LoadXml(cbt.RecepcaoEventoParam("SEU_TOKEN_DE_ACESSO", ConfiguracaoSistema.WSSefazCCeCartaCorrecaoEletronica, eventoXmlNode));

                                        }

                                    }
                                    else
                                    {
                                        // Other versions send through the cEvento client, using
                                        // the URL and header set on it above.
                                        xmlDocLote.LoadXml(cEvento.nfeRecepcaoEvento(eventoXmlNode).OuterXml);
                                    }
                                    // Reads the reply by position: children 0, 4 and 5 of the
                                    // root's first child. Any change in the element order of the
                                    // reply breaks these reads.
                                    CodigoStatusResposta3 = xmlDocLote.ChildNodes[0].ChildNodes[0].InnerText;
                                    // A non-numeric child 4 throws here, and the catch below
                                    // reports it.
                                    CodigoStatusResposta2 = Convert.ToInt32(xmlDocLote.ChildNodes[0].ChildNodes[4].InnerText);
                                    CodigoStatusResposta = xmlDocLote.ChildNodes[0].ChildNodes[5].InnerText;
                                }
                                catch (Exception ex)
                                {
                                    // Every failure in the send or in the positional reads is
                                    // reported with the correction-letter message, even for
                                    // cancellation rows.
                                    throw new Exception("Falha enviando a carta de correção ao ambiente de autorização: " + ex.Message);
                                }

                                // The indexer returns null when retEnvEvento or cStat is absent,
                                // so such a reply throws a NullReferenceException here.
                                if (Convert.ToInt32(xmlDocLote["retEnvEvento"]["cStat"].InnerText) == (Int32)clsStatusSefaz.LoteProcessado) //Cstat 128
                                {
                                    try
                                    {
                                        #region[CCE]
                                        // Loads this row's record before any reply field is set,
                                        // so the fields are written onto it.
                                        Carregar(codigoEmpresaAdmin, Convert.ToInt32(row["cd_nota_fiscal_eletronica"]));

                                        // Both 135 and 155 count as a registered event.
                                        if (Convert.ToInt32(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["cStat"].InnerText) == (Int32)clsStatusSefaz.CCeRegistrada || Convert.ToInt32(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["cStat"].InnerText) == 155) //Registrado com sucesso cstat = 135 ou 155
                                        {
                                            CodigoNotaFiscalEletronicaSituacao = Situacao.Processado; //Processado
                                            // The event protocol is taken from the first infEvento
                                            // of the reply.
                                            ProtocoloAutorizacao = xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["nProt"].InnerText;
                                            XmlResposta = xmlDocLote.OuterXml;
                                            // Convert.ToDateTime on an empty dhRegEvento throws
                                            // before the empty check below is reached.
                                            DataEmissao = Convert.ToDateTime(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText);

                                        }
                                        else
                                        {
                                            CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado; //Rejeitado
                                            XmlResposta = xmlDocLote.OuterXml;
                                            // Any other infEvento cStat marks the event refused,
                                            // keeping the reply and its dhRegEvento.
                                            DataEmissao = Convert.ToDateTime(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText);
                                        }
                                        CodigoResposta = Convert.ToInt32(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["cStat"].InnerText);
                                        // CodigoResposta and DescricaoResposta come from
                                        // infEvento, not from the lote-level cStat of 128.
                                        DescricaoResposta = xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["xMotivo"].InnerText;

                                        if (xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText != "")
                                        {
                                            DataResposta = Convert.ToDateTime(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText);
                                        }
                                        else
                                        {
                                            DataResposta = DateTime.Now;
                                        }

                                        try
                                        {
                                            // Alterar runs before the email and billing steps, so
                                            // the event result is saved even if either of them
                                            // fails.
                                            Alterar(codigoUsuario);
                                        }
                                        catch (Exception ex)
                                        {
                                            // This message is wrapped again by the two outer
                                            // catches before it leaves the method.
                                            throw new Exception("Falha atualizando status de retorno do cancelamento: " + ex.Message);
                                        }

                                        // Envia o XML de Cancelamento para o destinatário
                                        if (CodigoNotaFiscalEletronicaSituacao == Situacao.Processado)
                                        {
                                            try
                                            {
                                                // A failed email is only logged. It does not stop
                                                // the billing status update below.
                                                v_fg_email_enviado = DisparaEmail(Convert.ToInt32(row["cd_nota_fiscal_eletronica"]), true, codigoEmpresaAdmin);
                                            }
                                            catch (Exception ex)
                                            {
                                                // The flag records the failed email; the billing
                                                // update below still runs.
                                                v_fg_email_enviado = false;

                                                var mensagemLogErro = "Falha ao enviar XML de cancelamento para o destinatário. Descrição erro: " + ex.Message;
                                                //Grava no LOG de erro a lista de itens inválidos
                                                try
                                                {
                                                    // Creating an event source needs administrative
                                                    // rights. Any logging failure is ignored, so the
                                                    // email error is not lost to a second exception.
                                                    if (!EventLog.SourceExists("NF-e-Gestao"))
                                                        System.Diagnostics.EventLog.CreateEventSource("NF-e-Gestao", "Application");
                                                    EventLog Log = new EventLog() { Source = "NF-e-Gestao" };
                                                    // The entry is written under the NF-e-Gestao source
                                                    // in the Application log.
                                                    Log.WriteEntry(mensagemLogErro, EventLogEntryType.Error);
                                                }
                                                catch { }
                                            }

                                            try
                                            {
                                                // The billing update runs only for a registered
                                                // cancellation.
                                                var faturamento = new clsFaturamento();
                                                // v_fgNfc follows tipoNF: 4 sets it true, and any
                                                // other value sets it false.
                                                if (tipoNF == 4)
                                                {
                                                    v_fgNfc = true;
                                                }
                                                else
                                                {
                                                    v_fgNfc = false;
                                                }
                                                // Upper-casing lets Replace strip an NFe prefix
                                                // written as NFE. In a 44-digit key without prefix,
                                                // UF, year-month, CNPJ, model and series take the
                                                // first 25 characters (2+4+14+2+3), so Substring(25,
                                                // 9) is the note number.
                                                var mChaveAcesso = ChaveAcesso.ToUpper();
                                                // Characters 25–33 (zero-based) of the upper-cased
                                                // key are parsed as the note number. A key shorter
                                                // than 34 characters, or with non-digits there,
                                                // throws and is wrapped below.
                                                faturamento.AtualizarStatusNFe(Convert.ToInt32(mChaveAcesso.Substring(25, 9)), (Int32)clsNotaFiscalEletronica.Situacao.Cancelado, codigoUsuario, mChaveAcesso.Replace("NFE", ""), v_fgNfc);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A billing failure is wrapped three times on its
                                                // way out: here, by the catch around the CCe region,
                                                // and by the row-level catch. The final text
                                                // therefore starts with "Falha enviando lote
                                                // Cancelamento:" followed by the two inner messages.
                                                throw new Exception("Falha atualizando status de retorno de NF-e no sistema de origem: " + ex.Message);
                                            }
                                        }
                                        #endregion
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("Falha atualizando status de retorno da CCe no sistema de origem: " + ex.Message);
                                    }
                                }
                                else if (Convert.ToInt32(xmlDocLote["retEnvEvento"]["cStat"].InnerText) != (Int32)clsStatusSefaz.LoteProcessado)
                                {
                                    // The refused status goes to this row's record, not to one loaded by an earlier row.
                                    Carregar(codigoEmpresaAdmin, Convert.ToInt32(row["cd_nota_fiscal_eletronica"]));
                                    // The reply fields come from the lote-level cStat and xMotivo
                                    // of retEnvEvento, not from infEvento.
                                    CodigoResposta = Convert.ToInt32(xmlDocLote["retEnvEvento"]["cStat"].InnerText);
                                    DescricaoResposta = xmlDocLote["retEnvEvento"]["xMotivo"].InnerText;
                                    DataResposta = DateTime.Now;
                                    XmlResposta = xmlDocLote.OuterXml;
                                    // The dates use the current time, since the lote-level reply
                                    // is not read for a registration time.
                                    CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado; // Rejeitada
                                    try
                                    {
                                        Alterar(codigoUsuario);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("Falha atualizando status de Lote de Cancelamento: " + ex.Message);
                                    }
                                    // A lote-level rejection is saved first and only then raised,
                                    // so the refused status is recorded even though the exception
                                    // follows.
                                    throw new Exception("Lote enviado com o número: " + CodigoStatusResposta3 + ", recebido com inconsistência:" + CodigoStatusResposta2.ToString() + " - " + CodigoStatusResposta);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Every exception in the row is wrapped once more here, including
                                // the one raised after a lote rejection, and it stops the
                                // remaining rows and every later section.
                                throw new Exception("Falha enviando lote Cancelamento: " + ex.Message);
                            }
                        }
                    }
                }
                #endregion
                #region [ IN U T I L I Z A Ç A O ]
                // Recupera os XML's de inutilização
                if (statusSEFAZ)
                {
                    // Inutilisation rows are read only when the status check returned 107;
                    // otherwise this section does nothing.
                    var emissoesInutilizacao = XMLNotasFiscais.Tables[0].Select("cd_nota_fiscal_eletronica_tipo = 2");

                    var wsInutil = new lormero.Negocio.nfeInutilizacaoNF2.NfeInutilizacao2();
                    // Both clients are created, but only the one matching the company UF gets a
                    // certificate and a header version; code 41 uses the NFpr client.
                    var wsInutilNFpr = new lormero.Negocio.nfeInutilizacaoNFpr.NfeInutilizacao3();

                    var cabecMsgInutil = new lormero.Negocio.nfeInutilizacaoNF2.nfeCabecMsg();
                    var cabecMsgInutilNFpr = new lormero.Negocio.nfeInutilizacaoNFpr.nfeCabecMsg();
                    // The chained assignment gives both headers the same UF code.
                    cabecMsgInutil.cUF = cabecMsgInutilNFpr.cUF = RetornaCodUF(ConfiguracaoSistema.UFEmpresa);

                    // The UF code decides which inutilisation service and header get the
                    // certificate. Only that pair is set up for the loop.
                    if (RetornaCodUF(ConfiguracaoSistema.UFEmpresa) != "41")
                    {
                        if (ConfiguracaoSistema.Versao310 == string.Empty)
                        {
                            cabecMsgInutil.versaoDados = ConfiguracaoSistema.VersaoNFe;
                        }
                        else
                        {
                            cabecMsgInutil.versaoDados = ConfiguracaoSistema.Versao310;
                        }
                        // Outside UF 41 the header version follows the usual rule: Versao310 when
                        // it is set, VersaoNFe otherwise.
                        wsInutil.ClientCertificates.Add(RetornaCertificado());
                    }
                    else
                    {
                        // UF 41 takes Versao310 directly, even when it is empty.
                        cabecMsgInutilNFpr.versaoDados = ConfiguracaoSistema.Versao310;
                        wsInutilNFpr.ClientCertificates.Add(RetornaCertificado());
                    }

                    // Each row is sent and recorded on its own. The first failure throws and stops
                    // the rest.
                    foreach (DataRow row in emissoesInutilizacao)
                    {
                        // Instância o documento para validação da versão do XML no XSD
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml(row["ds_xml"].ToString());

                        // Recupera os valores para buscar o UF
                        var xRootNodes = xDoc.CreateNavigator();
                        // The manager binds the nfe prefix so the inutNFe fields can be read with
                        // qualified paths.
                        var xNsmgr = new XmlNamespaceManager(xRootNodes.NameTable);
                        xNsmgr.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

                        // Serie, first and last number are read before validation. A missing node
                        // throws while reading them.
                        var xSerieNodeIteratorInut = xRootNodes.Select("/nfe:inutNFe/nfe:infInut/nfe:serie", xNsmgr);
                        xSerieNodeIteratorInut.MoveNext();
                        // The series is read as a number because it drives the 900 threshold
                        // below.
                        int serieInut = Convert.ToInt32(xSerieNodeIteratorInut.Current.Value);

                        xSerieNodeIteratorInut = xRootNodes.Select("/nfe:inutNFe/nfe:infInut/nfe:nNFIni", xNsmgr);
                        xSerieNodeIteratorInut.MoveNext();
                        // A non-numeric value throws here, before any schema validation.
                        var nNFIni = Convert.ToInt32(xSerieNodeIteratorInut.Current.Value);

                        xSerieNodeIteratorInut = xRootNodes.Select("/nfe:inutNFe/nfe:infInut/nfe:nNFFin", xNsmgr);
                        xSerieNodeIteratorInut.MoveNext();
                        var nFFin = Convert.ToInt32(xSerieNodeIteratorInut.Current.Value);

                        if (ConfiguracaoSistema.VersaoNFe == "1.10")
                        {
                            xDoc.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\inutNFe_v1.07.xsd");
                        }
                        else if (ConfiguracaoSistema.Versao310 == string.Empty)
                        {
                            xDoc.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\" + ConfiguracaoSistema.VersaoNFe + "\\inutNFe_v" + ConfiguracaoSistema.VersaoNFe + ".xsd");
                        }
                        else
                        {
                            // With Versao310 "4.00", the schema is xsd\4.00\inutNFe_v4.00.xsd
                            // under v_caminhoFisicaoNFe.
                            xDoc.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\" + ConfiguracaoSistema.Versao310 + "\\inutNFe_v" + ConfiguracaoSistema.Versao310 + ".xsd");
                        }

                        var eventHandler = new ValidationEventHandler(this.ValidationEventHandler);
                        HasValidXML = string.Empty;
                        xDoc.Validate(eventHandler);

                        var horaInicio = DateTime.Now;
                        if (HasValidXML == "")
                        {
                            // Version 4.00 goes through Conexao with the configured inutilisation
                            // URL, whatever the UF or series. The series-based URL choice applies
                            // only to the older clients.
                            if (ConfiguracaoSistema.Versao310 == "4.00")
                            {
                                var ConexaoNFe = new lormero.Negocio.ConexaoNova.Conexao();
                                // The prepended declaration makes ChildNodes[1] the inutNFe
                                // element that is sent.
                                xDoc.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + row["ds_xml"].ToString());

                                // The reply string becomes xDoc, and the result reads below expect
                                // it to contain retInutNFe.
                                xDoc.LoadXml(ConexaoNFe.InutilizacaoParam("SEU_TOKEN_DE_ACESSO", ConfiguracaoSistema.WSSefazNFeInutilizacao, xDoc.ChildNodes[1]));
                            }
                            else if (RetornaCodUF(ConfiguracaoSistema.UFEmpresa) != "41")
                            {
                                // Series 900 and above go to the Scan URL and lower series to the
                                // normal URL.
                                if (serieInut < 900)
                                {
                                    // Below series 900 the normal inutilisation URL is used; for
                                    // example, series 1 goes here and series 900 goes to the Scan
                                    // URL.
                                    wsInutil.Url = ConfiguracaoSistema.WSSefazNFeInutilizacao;
                                }
                                else
                                {
                                    wsInutil.Url = ConfiguracaoSistema.WSScanNFeInutilizacao;
                                }

                                try
                                {
                                    // The header is set just before the call; it was prepared with
                                    // the version before the loop.
                                    wsInutil.nfeCabecMsgValue = cabecMsgInutil;

                                    xDoc.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + row["ds_xml"].ToString());
                                    // With the declaration prepended, index 1 is the inutNFe
                                    // element passed to the service.
                                    var xmlNode = xDoc.ChildNodes[1];
                                    xDoc.LoadXml(wsInutil.nfeInutilizacaoNF2(xmlNode).OuterXml);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("Falha enviando inutilização ao ambiente autorizador: " + ex.Message);
                                }
                            }
                            else
                            {
                                // On this branch series below 900 keep the service's default URL.
                                if (serieInut >= 900)
                                {
                                    // Only series 900 and above change the URL of the UF 41
                                    // client.
                                    wsInutilNFpr.Url = ConfiguracaoSistema.WSScanNFeInutilizacao;
                                }

                                try
                                {
                                    // Same request shape as the other UF branch: a prepended
                                    // declaration, then ChildNodes[1].
                                    wsInutilNFpr.nfeCabecMsgValue = cabecMsgInutilNFpr;

                                    xDoc.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + row["ds_xml"].ToString());
                                    var xmlNode = xDoc.ChildNodes[1];
                                    // The UF 41 client exposes nfeInutilizacaoNF rather than
                                    // nfeInutilizacaoNF2.
                                    xDoc.LoadXml(wsInutilNFpr.nfeInutilizacaoNF(xmlNode).OuterXml);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("Falha enviando inutilização ao ambiente autorizador: " + ex.Message);
                                }
                            }
                        }
                        else
                        {
                            // An invalid request throws before Carregar, so its row is not
                            // updated.
                            throw new Exception("Falha enviando a inutilização da NF-e (validação do XML): " + HasValidXML);
                        }

                        // Carrega a emissão atual
                        Carregar(codigoEmpresaAdmin, Convert.ToInt32(row["cd_nota_fiscal_eletronica"].ToString()));

                        // Only InutilizacaoAceita sets Processado with protocol and receipt date.
                        // Any other code is Recusado, stamped with the current time.
                        if (Convert.ToInt32(xDoc["retInutNFe"].GetElementsByTagName("cStat").Item(0).InnerText) == (int)clsStatusSefaz.InutilizacaoAceita)
                        {
                            // Set only when cStat equals InutilizacaoAceita; any other code takes
                            // the Recusado branch.
                            CodigoNotaFiscalEletronicaSituacao = Situacao.Processado;

                            ProtocoloAutorizacao = xDoc["retInutNFe"].GetElementsByTagName("nProt").Item(0).InnerText;
                            // dhRecbto becomes both DataResposta and DataEmissao.
                            DataResposta = DataEmissao = Convert.ToDateTime(xDoc["retInutNFe"].GetElementsByTagName("dhRecbto").Item(0).InnerText);
                        }
                        else
                        {
                            CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado;
                            DataResposta = DataEmissao = DateTime.Now;
                        }
                        // Both branches have already set DataEmissao to DataResposta, so this
                        // keeps them equal.
                        DataEmissao = DataResposta;

                        // The reply code and text are stored whether the request was accepted or
                        // refused.
                        CodigoResposta = Convert.ToInt32(xDoc["retInutNFe"].GetElementsByTagName("cStat").Item(0).InnerText);
                        DescricaoResposta = xDoc["retInutNFe"].GetElementsByTagName("xMotivo").Item(0).InnerText;
                        // Only the retInutNFe element is stored, not the whole reply document.
                        XmlResposta = xDoc["retInutNFe"].OuterXml;
                        XmlAssinado = true;
                        try
                        {
                            // Alterar saves the loaded inutilisation record with its new status
                            // and reply.
                            Alterar(codigoUsuario);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Falha atualizando status de retorno da inutilização de NF-e: " + ex.Message);
                        }
                    }
                }

                #endregion
                #region [ CCE ORGÃO ESTADUAL]


                //cce orgão
                cancelamentos = XMLNotasFiscais.Tables[0].Select("cd_nota_fiscal_eletronica_tipo  = 7");

                // The cancelamentos variable is reused and now holds type-7 rows, which go through
                // the NF-e event service.
                if (cancelamentos.Length > 0)
                {
                    if (statusSEFAZ)
                    {
                        // Type-7 rows are sent only when the status check returned 107.
                        foreach (DataRow row in cancelamentos)
                        {
                            // Cria o objeto para envio e o cabeçalho do mesmo
                            lormero.Negocio.CCe.RecepcaoEvento cEvento = new lormero.Negocio.CCe.RecepcaoEvento();
                            cEvento.ClientCertificates.Add(RetornaCertificado());
                            lormero.Negocio.CCe.nfeCabecMsg CabecMsgEvento = new lormero.Negocio.CCe.nfeCabecMsg();
                            CabecMsgEvento.cUF = RetornaCodUF(ConfiguracaoSistema.UFEmpresa);
                            // As in the cancellation section, VersaoCCe sets the event header
                            // version.
                            CabecMsgEvento.versaoDados = ConfiguracaoSistema.VersaoCCe;

                            // Cria o objeto responsável por armazenar as NF-e e o cabeçalho de cada requisição
                            StringBuilder objEnvioLote = new StringBuilder();
                            objEnvioLote.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                            // Type 7 is always wrapped in envEvento, unlike the CT-e types of the
                            // previous section.
                            objEnvioLote.Append("<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + ConfiguracaoSistema.VersaoCCe + "\">");

                            intNumeroLote = RetornaLote(codigoEmpresaAdmin, codigoUsuario);
                            string idLote = intNumeroLote.ToString();
                            string strZeros = "";

                            // Same 15-digit zero padding as the cancellation section: a lot number
                            // of 1234 becomes 000000000001234.
                            if (idLote.Length < 15)
                            {
                                for (int intContador = 0; intContador < (15 - idLote.Length); intContador++)
                                {
                                    strZeros = strZeros + "0";
                                }
                                idLote = strZeros + idLote;
                            }

                            objEnvioLote.Append("<idLote>" + idLote.ToString() + "</idLote>");
                            objEnvioLote.Append(row["ds_xml"].ToString());
                            objEnvioLote.Append("</envEvento>");
                            // These hold the positional reply fields used only in the
                            // lote-rejection message.
                            var sCodigoResposta = string.Empty;
                            var iCodigoResposta = int.MinValue;
                            var sCodigoResposta2 = string.Empty;
                            try
                            {
                                var xmlDocLote = new XmlDocument();
                                xmlDocLote.LoadXml(objEnvioLote.ToString());
                                // The schema file name follows VersaoCCe, so a file for the
                                // configured version must exist under the xsd folder.
                                xmlDocLote.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + "xsd\\envCCe_v" + ConfiguracaoSistema.VersaoCCe + ".xsd");

                                var navRoot = xmlDocLote.CreateNavigator();
                                var nsmgr = new XmlNamespaceManager(navRoot.NameTable);
                                // Here the cce prefix is bound to the NF-e namespace, while the
                                // cancellation section binds it to the CT-e namespace.
                                nsmgr.AddNamespace("cce", "http://www.portalfiscal.inf.br/nfe");

                                // The path starts at /cce:evento, but the document built above has
                                // envEvento as its root.
                                var xNodeIterator = navRoot.Select("/cce:evento/cce:infEvento/cce:tpAmb", nsmgr);
                                xNodeIterator.MoveNext();
                                int tipoAmbiente = Convert.ToInt32(xNodeIterator.Current.Value.Substring(0, 1));

                                var eventHandler = new ValidationEventHandler(this.ValidationEventHandler);
                                HasValidXML = string.Empty;
                                xmlDocLote.Validate(eventHandler);

                                var horaInicio = DateTime.Now;
                                // Unlike the cancellation section, a schema failure always stops
                                // the send here.
                                if (HasValidXML != string.Empty)
                                {
                                    throw new Exception("Falha ao validar o XML de envio. validação XSD: " + HasValidXML);
                                }

                                // cEvento.Url is set only for ambient 0 or 1; other values keep
                                // the client's own URL.
                                if (tipoAmbiente == 0 || tipoAmbiente == 1)
                                {
                                    cEvento.Url = ConfiguracaoSistema.WSSefazCCeCartaCorrecaoEletronica;
                                }

                                try
                                {
                                    xmlDocLote.LoadXml(objEnvioLote.ToString());
                                    // Index 1 is envEvento, because the built string starts with a
                                    // declaration.
                                    var eventoXmlNode = xmlDocLote.ChildNodes[1];

                                    cEvento.nfeCabecMsgValue = CabecMsgEvento;

                                    // With Versao310 "4.00", the event goes through Conexao to the
                                    // correction-letter URL; this section has no model-65 branch.
                                    if (ConfiguracaoSistema.Versao310 == "4.00")
                                    {
                                        var ConexaoNFe = new lormero.Negocio.ConexaoNova.Conexao();
                                        xmlDocLote.LoadXml(ConexaoNFe.RecepcaoEventoParam("SEU_TOKEN_DE_ACESSO", ConfiguracaoSistema.WSSefazCCeCartaCorrecaoEletronica, eventoXmlNode));
                                    }
                                    else
                                    {
                                        // Other versions send through the cEvento client with the
                                        // header and URL set above.
                                        xmlDocLote.LoadXml(cEvento.nfeRecepcaoEvento(eventoXmlNode).OuterXml);
                                    }
                                    // Same positional reads as the cancellation section: children
                                    // 0, 4 and 5 of the reply root.
                                    sCodigoResposta2 = xmlDocLote.ChildNodes[0].ChildNodes[0].InnerText;
                                    iCodigoResposta = Convert.ToInt32(xmlDocLote.ChildNodes[0].ChildNodes[4].InnerText);
                                    sCodigoResposta = xmlDocLote.ChildNodes[0].ChildNodes[5].InnerText;
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception("Falha enviando a carta de correção ao ambiente de autorização: " + ex.Message);
                                }

                                if (Convert.ToInt32(xmlDocLote["retEnvEvento"]["cStat"].InnerText) == (Int32)clsStatusSefaz.LoteProcessado)
                                {
                                    #region[CCE]
                                    try
                                    {
                                        // Loads this row's record so the reply fields below are
                                        // written onto it.
                                        Carregar(codigoEmpresaAdmin, Convert.ToInt32(row["cd_nota_fiscal_eletronica"]));

                                        // Only CCeRegistrada (135) counts as registered here; 155
                                        // is accepted in the cancellation section but not here.
                                        if (Convert.ToInt32(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["cStat"].InnerText) == (Int32)clsStatusSefaz.CCeRegistrada)
                                        {
                                            CodigoNotaFiscalEletronicaSituacao = Situacao.Processado; //Processado
                                            ProtocoloAutorizacao = xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["nProt"].InnerText;
                                            XmlResposta = xmlDocLote.OuterXml;
                                            // A missing or unparsable dhRegEvento throws here and
                                            // goes to the outer catch.
                                            DataEmissao = Convert.ToDateTime(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText);
                                        }
                                        else
                                        {
                                            CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado; //Rejeitado
                                            XmlResposta = xmlDocLote.OuterXml;
                                            DataEmissao = Convert.ToDateTime(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText);
                                        }
                                        CodigoResposta = Convert.ToInt32(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["cStat"].InnerText);
                                        DescricaoResposta = xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["xMotivo"].InnerText;

                                        if (xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText != "")
                                        {
                                            DataResposta = Convert.ToDateTime(xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["dhRegEvento"].InnerText);
                                        }
                                        else
                                        {
                                            // An empty dhRegEvento falls back to the current time
                                            // for DataResposta.
                                            DataResposta = DateTime.Now;
                                        }

                                        try
                                        {
                                            // The correction letter is saved before the email and
                                            // table updates, so later failures leave it recorded.
                                            Alterar(codigoUsuario);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new Exception("Falha atualizando status de retorno da CC-e (rejeição): " + ex.Message);
                                        }

                                        // Envia a Carta de Correção para o destinatário
                                        if (CodigoNotaFiscalEletronicaSituacao == Situacao.Processado)
                                        {
                                            try
                                            {
                                                // false selects the correction-letter email rather
                                                // than the cancellation email sent above.
                                                v_fg_email_enviado = DisparaEmail(Convert.ToInt32(row["cd_nota_fiscal_eletronica"]), false, codigoEmpresaAdmin);
                                            }
                                            catch (Exception ex)
                                            {
                                                // The flag records the failed email; the table
                                                // update below still runs.
                                                v_fg_email_enviado = false;

                                                var mensagemLogErro = "Falha ao enviar a Carta de Correção Eletrônica para o destinatário. Descrição erro: " + ex.Message;
                                                //Grava no LOG de erro a lista de itens inválidos
                                                try
                                                {
                                                    if (!EventLog.SourceExists("NF-e-Gestao"))
                                                        System.Diagnostics.EventLog.CreateEventSource("NF-e-Gestao", "Application");
                                                    var Log = new EventLog() { Source = "NF-e-Gestao" };
                                                    Log.WriteEntry(mensagemLogErro, EventLogEntryType.Error);
                                                }
                                                catch { }
                                            }
                                        }

                                        try
                                        {
                                            // The key comes from the reply's infEvento, while the
                                            // CT-e branch above uses the loaded record's
                                            // ChaveAcesso.
                                            string strChaveCCe = xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["chNFe"].InnerText;
                                            string protNFe = string.Empty;

                                            // The event protocol is read only when the positional
                                            // code from child 4 equals LoteProcessado. Otherwise
                                            // an empty protocol is passed on.
                                            if (iCodigoResposta == (Int32)clsStatusSefaz.LoteProcessado)
                                            {
                                                protNFe = xmlDocLote["retEnvEvento"].GetElementsByTagName("infEvento").Item(0)["nProt"].InnerText;
                                            }

                                            clsFaturamentoCartaCorrecao faturamentoCartaCorrecao = new clsFaturamentoCartaCorrecao();
                                            // This branch sets only Processado or Recusado above,
                                            // so one of the two updates always runs.
                                            if (CodigoNotaFiscalEletronicaSituacao == Situacao.Processado)
                                            {
                                                faturamentoCartaCorrecao.AtualizarStatusCCe(strChaveCCe, (Int32)clsFaturamentoCartaCorrecao.Status.CartaCorrecaoAutorizada, protNFe, codigoUsuario, DataResposta);
                                            }
                                            else if (CodigoNotaFiscalEletronicaSituacao == Situacao.Recusado)
                                            {
                                                faturamentoCartaCorrecao.AtualizarStatusCCe(strChaveCCe, (Int32)clsFaturamentoCartaCorrecao.Status.CartaCorrecaoRejeitada, protNFe, codigoUsuario, DataResposta);
                                            }
                                        }
                                        catch (Exception ex)
                                        {

                                            // The inner message follows the text with no
                                            // separator.
                                            throw new Exception("Falha atualizando os registros na tabela de carta de correção" + ex.Message);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure in loading, saving or updating the table is
                                        // wrapped here and again by the row-level catch.
                                        throw new Exception("Falha atualizando status de retorno da CCe no sistema de origem: " + ex.Message);
                                    }
                                    #endregion
                                }
                                else if (Convert.ToInt32(xmlDocLote["retEnvEvento"]["cStat"].InnerText) != (Int32)clsStatusSefaz.LoteProcessado)
                                {
                                    // The refused status goes to this row's record, not to one loaded by an earlier row.
                                    Carregar(codigoEmpresaAdmin, Convert.ToInt32(row["cd_nota_fiscal_eletronica"]));
                                    CodigoResposta = Convert.ToInt32(xmlDocLote["retEnvEvento"]["cStat"].InnerText);
                                    // Text and code come from the lote level of retEnvEvento, not
                                    // from infEvento.
                                    DescricaoResposta = xmlDocLote["retEnvEvento"]["xMotivo"].InnerText;
                                    DataResposta = DateTime.Now;
                                    XmlResposta = xmlDocLote.OuterXml;
                                    CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado; // Rejeitada
                                    try
                                    {
                                        // The refused status is saved before the exception below
                                        // is raised.
                                        Alterar(codigoUsuario);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("Falha atualizando status de Lote de CCe's rejeitadas: " + ex.Message);
                                    }
                                    // Thrown after the rejected status is saved. The row-level
                                    // catch wraps it, and the method stops.
                                    throw new Exception("Lote enviado com o número: " + sCodigoResposta2 + ", recebido com inconsistência:" + iCodigoResposta + " - " + sCodigoResposta);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Every exception from a type-7 row ends here, and no later row is
                                // sent.
                                throw new Exception("Falha enviando lote da carta de correção: " + ex.Message);
                            }
                        }
                    }
                }
                #endregion
            }
        }
    }
}
