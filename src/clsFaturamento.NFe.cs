using System;
using System.Data;
using System.Globalization;

namespace lormero.Negocio
{
    public partial class clsFaturamento
    {
        /// <summary>
        /// Builds the billing's product NF-e (layout 4.00, model 55) from the invoice detail report
        /// (clsRelatorios.PesquisarNotaFiscalDetalhe: 0 billing and recipient, 2 issuer, 3 items, 4 carrier, 5 e-mails,
        /// 6 contingency, 8 instalments), works out its access key and hands it to the queue through the lormeRoNFe
        /// service the way EnviaNFeServico does for the RPS: signed (IncluirNotaFiscalEletronicaAssinada) or not
        /// (IncluirNotaFiscalEletronicaNaoAssinada). With SincronizaNFe the lot is sent and its return read at once.
        /// </summary>
        public bool EnviaNFe(int codigoFaturamento, int codigoEmpresaAdmin, int codigoUsuario, bool AssinaNFe, bool SincronizaNFe, string PathCertificado)
        {
            System.Web.UI.Page page = new System.Web.UI.Page();
            CultureInfo ponto = CultureInfo.InvariantCulture;

            clsRelatorios relatorio = new clsRelatorios();
            DataSet ds = relatorio.PesquisarNotaFiscalDetalhe(int.MinValue, codigoFaturamento, false, codigoUsuario);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return false;

            DataRow nota = ds.Tables[0].Rows[0];
            DataRow emitente = ds.Tables[2].Rows[0];
            DataTable itens = ds.Tables[3];
            DataTable transportadora = ds.Tables[4];
            DataTable emails = ds.Tables[5];
            DataTable contingencia = ds.Tables[6];
            DataTable parcelas = ds.Tables.Count > 8 ? ds.Tables[8] : new DataTable();

            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            config.CarregarParametrosNFe(codigoEmpresaAdmin);
            config.Carregar();

            // Access key: cUF, AAMM, CNPJ, model, series, number, emission type, numeric code and check digit.
            string uf = emitente["ds_UF"].ToString();
            string cnpjEmitente = SoNumeros(emitente["nr_cnpj"].ToString());
            DateTime emissao = nota["dt_emissao"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(nota["dt_emissao"]);
            string serie = nota["nr_serie"] == DBNull.Value ? config.NumeroSerieNotaFiscal.ToString() : nota["nr_serie"].ToString();
            string numero = nota["nr_nota_fiscal"].ToString();
            string tpEmis = contingencia.Rows.Count > 0 && contingencia.Rows[0]["nr_tpemissao"] != DBNull.Value ? contingencia.Rows[0]["nr_tpemissao"].ToString() : "1";
            string cNF = GeranumeroAleatorio(uf).Substring(0, 8);
            string chave = RetornaCodUF(uf) + emissao.ToString("yyMM") + cnpjEmitente.PadLeft(14, '0') + "55"
                + serie.PadLeft(3, '0') + numero.PadLeft(9, '0') + tpEmis + cNF;
            string cDV = RetornaDV(chave);
            chave = chave + cDV;

            System.IO.StringWriter XmlWriter = new System.IO.StringWriter();
            System.Xml.XmlWriter xml = new System.Xml.XmlTextWriter(XmlWriter);
            xml.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            xml.WriteStartElement("NFe", "http://www.portalfiscal.inf.br/nfe");
            xml.WriteStartElement("infNFe");
            xml.WriteAttributeString("Id", "NFe" + chave);
            xml.WriteAttributeString("versao", "4.00");

            string ufDestinatario = nota["ds_cliente_UF"].ToString();
            xml.WriteStartElement("ide");
            xml.WriteElementString("cUF", RetornaCodUF(uf));
            xml.WriteElementString("cNF", cNF);
            xml.WriteElementString("natOp", Limita(RetiraEspeciais(nota["ds_natureza_operacao"].ToString()), 60));
            xml.WriteElementString("mod", "55");
            xml.WriteElementString("serie", Convert.ToInt32(serie).ToString());
            xml.WriteElementString("nNF", Convert.ToInt32(numero).ToString());
            xml.WriteElementString("dhEmi", emissao.ToString("yyyy-MM-dd'T'HH:mm:sszzz"));
            xml.WriteElementString("tpNF", nota["ind_movimentacao"] != DBNull.Value && Convert.ToInt32(nota["ind_movimentacao"]) == 0 ? "0" : "1");
            xml.WriteElementString("idDest", ufDestinatario == "EX" ? "3" : (ufDestinatario == uf ? "1" : "2"));
            xml.WriteElementString("cMunFG", emitente["cd_municipio"].ToString());
            xml.WriteElementString("tpImp", "1");
            xml.WriteElementString("tpEmis", tpEmis);
            xml.WriteElementString("cDV", cDV);
            xml.WriteElementString("tpAmb", config.UtilizandoHomologacao ? "2" : "1");
            xml.WriteElementString("finNFe", nota["fg_complementar"] != DBNull.Value && Convert.ToBoolean(nota["fg_complementar"]) ? "2" : "1");
            xml.WriteElementString("indFinal", SoNumeros(nota["ds_cliente_cnpj"].ToString()).Length == 14 ? "0" : "1");
            xml.WriteElementString("indPres", "9");
            xml.WriteElementString("procEmi", "0");
            xml.WriteElementString("verProc", "lormero");
            if (tpEmis != "1")
            {
                xml.WriteElementString("dhCont", Convert.ToDateTime(contingencia.Rows[0]["dt_contingencia"]).ToString("yyyy-MM-dd'T'HH:mm:sszzz"));
                xml.WriteElementString("xJust", Limita(RetiraEspeciais(contingencia.Rows[0]["ds_justificativa"].ToString()), 256));
            }
            xml.WriteEndElement();

            xml.WriteStartElement("emit");
            xml.WriteElementString("CNPJ", cnpjEmitente);
            xml.WriteElementString("xNome", Limita(RetiraEspeciais(emitente["ds_razao_social"].ToString().Trim()), 60));
            EscreverEndereco(xml, "enderEmit", emitente["ds_endereco"], emitente["nr_numero"], emitente["ds_complemento"], emitente["ds_bairro"],
                emitente["cd_municipio"], emitente["ds_cidade"], uf, emitente["nr_cep"], emitente["ds_fone"]);
            xml.WriteElementString("IE", SoNumeros(emitente["nr_inscricao_estadual"].ToString()));
            xml.WriteElementString("CRT", emitente["nr_crt"] == DBNull.Value ? "3" : emitente["nr_crt"].ToString());
            xml.WriteEndElement();

            string documentoDestinatario = SoNumeros(nota["ds_cliente_cnpj"].ToString());
            string ieDestinatario = SoNumeros(nota["ds_cliente_ie"].ToString());
            xml.WriteStartElement("dest");
            xml.WriteElementString(documentoDestinatario.Length == 11 ? "CPF" : "CNPJ", documentoDestinatario);
            xml.WriteElementString("xNome", Limita(RetiraEspeciais(nota["ds_cliente_razao_social"].ToString().Trim()), 60));
            EscreverEndereco(xml, "enderDest", nota["ds_cliente_endereco"], nota["ds_cliente_endereco_numero"], nota["ds_cliente_endereco_complemento"],
                nota["ds_cliente_bairro"], nota["cd_municipio_cliente"], nota["ds_cliente_municipio"], ufDestinatario, nota["ds_cliente_cep"], nota["ds_cliente_fone"]);
            xml.WriteElementString("indIEDest", ieDestinatario == string.Empty ? "9" : "1");
            if (ieDestinatario != string.Empty)
                xml.WriteElementString("IE", ieDestinatario);
            if (emails.Rows.Count > 0 && emails.Rows[0]["ds_email"].ToString().Trim() != string.Empty)
                xml.WriteElementString("email", emails.Rows[0]["ds_email"].ToString().Trim());
            xml.WriteEndElement();

            for (int i = 0; i < itens.Rows.Count; i++)
            {
                DataRow item = itens.Rows[i];
                xml.WriteStartElement("det");
                xml.WriteAttributeString("nItem", (i + 1).ToString());
                xml.WriteStartElement("prod");
                xml.WriteElementString("cProd", item["nr_codigo_produto"].ToString());
                string ean = item["ds_codigo_barras"].ToString().Trim();
                xml.WriteElementString("cEAN", ean == string.Empty ? "SEM GTIN" : ean);
                xml.WriteElementString("xProd", Limita(RetiraEspeciais(item["ds_produto"].ToString().Trim()), 120));
                xml.WriteElementString("NCM", SoNumeros(item["ds_clasificao_fiscal"].ToString()).PadRight(8, '0').Substring(0, 8));
                xml.WriteElementString("CFOP", item["nr_codigo_cfop"].ToString());
                xml.WriteElementString("uCom", item["ds_unidade"].ToString());
                xml.WriteElementString("qCom", Valor(item["nr_quantidade"], "0.0000"));
                xml.WriteElementString("vUnCom", Valor(item["vlr_unitario"], "0.0000000000"));
                xml.WriteElementString("vProd", Valor(item["vlr_total"], "0.00"));
                xml.WriteElementString("cEANTrib", ean == string.Empty ? "SEM GTIN" : ean);
                xml.WriteElementString("uTrib", item["ds_unidade"].ToString());
                xml.WriteElementString("qTrib", Valor(item["nr_quantidade"], "0.0000"));
                xml.WriteElementString("vUnTrib", Valor(item["vlr_unitario"], "0.0000000000"));
                xml.WriteElementString("indTot", "1");
                xml.WriteEndElement();

                xml.WriteStartElement("imposto");
                string cstIcms = item["ds_situacao_tributaria"].ToString().Trim();
                cstIcms = cstIcms.Length > 2 ? cstIcms.Substring(cstIcms.Length - 2) : cstIcms.PadLeft(2, '0');
                xml.WriteStartElement("ICMS");
                xml.WriteStartElement(cstIcms == "00" ? "ICMS00" : "ICMS40");
                xml.WriteElementString("orig", item["nr_origem_mercadoria"] == DBNull.Value ? "0" : item["nr_origem_mercadoria"].ToString());
                xml.WriteElementString("CST", cstIcms == "00" ? "00" : (cstIcms == "41" || cstIcms == "50" ? cstIcms : "40"));
                if (cstIcms == "00")
                {
                    xml.WriteElementString("modBC", "3");
                    xml.WriteElementString("vBC", Valor(item["vlr_base_calculo_icms"], "0.00"));
                    xml.WriteElementString("pICMS", Valor(item["nr_perc_icms"], "0.00"));
                    xml.WriteElementString("vICMS", Valor(item["vlr_icms"], "0.00"));
                }
                xml.WriteEndElement();
                xml.WriteEndElement();
                if (NumeroDecimal(item["vlr_ipi"]) > 0)
                {
                    xml.WriteStartElement("IPI");
                    xml.WriteElementString("cEnq", "999");
                    xml.WriteStartElement("IPITrib");
                    xml.WriteElementString("CST", item["ds_situacao_tributaria_IPI"] == DBNull.Value ? "50" : item["ds_situacao_tributaria_IPI"].ToString());
                    xml.WriteElementString("vBC", Valor(item["vlr_base_calculo_ipi"], "0.00"));
                    xml.WriteElementString("pIPI", Valor(item["nr_perc_ipi"], "0.00"));
                    xml.WriteElementString("vIPI", Valor(item["vlr_ipi"], "0.00"));
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }
                EscreverPisCofins(xml, "PIS", item["ds_situacao_tributaria_PIS"], item["vlr_base_calculo_PIS"], item["nr_aliquota_PIS"], item["vlr_PIS"]);
                EscreverPisCofins(xml, "COFINS", item["ds_situacao_tributaria_COFINS"], item["vlr_base_calculo_COFINS"], item["nr_aliquota_COFINS"], item["vlr_COFINS"]);
                xml.WriteEndElement();
                if (item["ds_informacao_adicional_produto"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("infAdProd", Limita(RetiraEspeciais(item["ds_informacao_adicional_produto"].ToString().Trim()), 500));
                xml.WriteEndElement();
            }

            xml.WriteStartElement("total");
            xml.WriteStartElement("ICMSTot");
            xml.WriteElementString("vBC", Valor(nota["vlr_base_icms"], "0.00"));
            xml.WriteElementString("vICMS", Valor(nota["vlr_icms"], "0.00"));
            xml.WriteElementString("vICMSDeson", "0.00");
            xml.WriteElementString("vFCP", "0.00");
            xml.WriteElementString("vBCST", Valor(nota["vlr_base_icms_substituicao"], "0.00"));
            xml.WriteElementString("vST", Valor(nota["vlr_icms_substituicao"], "0.00"));
            xml.WriteElementString("vFCPST", "0.00");
            xml.WriteElementString("vFCPSTRet", "0.00");
            xml.WriteElementString("vProd", Valor(nota["vlr_total_prod"], "0.00"));
            xml.WriteElementString("vFrete", Valor(nota["vlr_frete"], "0.00"));
            xml.WriteElementString("vSeg", Valor(nota["vlr_seguro"], "0.00"));
            xml.WriteElementString("vDesc", Valor(nota["vlr_total_desconto"], "0.00"));
            xml.WriteElementString("vII", "0.00");
            xml.WriteElementString("vIPI", Valor(nota["vlr_ipi"], "0.00"));
            xml.WriteElementString("vIPIDevol", "0.00");
            xml.WriteElementString("vPIS", Valor(nota["vlr_PIS"], "0.00"));
            xml.WriteElementString("vCOFINS", Valor(nota["vlr_COFINS"], "0.00"));
            xml.WriteElementString("vOutro", Valor(nota["vlr_despesas"], "0.00"));
            xml.WriteElementString("vNF", Valor(nota["vlr_total_nf"], "0.00"));
            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.WriteStartElement("transp");
            xml.WriteElementString("modFrete", nota["ind_frete"] == DBNull.Value ? "9" : nota["ind_frete"].ToString());
            if (transportadora.Rows.Count > 0)
            {
                DataRow t = transportadora.Rows[0];
                xml.WriteStartElement("transporta");
                string documentoTransportadora = SoNumeros(t["nr_cnpj"].ToString());
                if (documentoTransportadora != string.Empty)
                    xml.WriteElementString(documentoTransportadora.Length == 11 ? "CPF" : "CNPJ", documentoTransportadora);
                xml.WriteElementString("xNome", Limita(RetiraEspeciais(t["ds_razao_social"].ToString().Trim()), 60));
                if (SoNumeros(t["nr_inscricao_estadual"].ToString()) != string.Empty)
                    xml.WriteElementString("IE", SoNumeros(t["nr_inscricao_estadual"].ToString()));
                if (t["ds_endereco"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("xEnder", Limita(RetiraEspeciais(t["ds_endereco"].ToString().Trim()), 60));
                if (t["ds_cidade"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("xMun", RetiraEspeciais(t["ds_cidade"].ToString().Trim()));
                if (t["ds_uf"].ToString().Trim() != string.Empty)
                    xml.WriteElementString("UF", t["ds_uf"].ToString().Trim());
                xml.WriteEndElement();
            }
            if (NumeroDecimal(nota["nr_quantidade"]) > 0)
            {
                xml.WriteStartElement("vol");
                xml.WriteElementString("qVol", Convert.ToInt32(NumeroDecimal(nota["nr_quantidade"])).ToString());
                if (nota["ds_especie"].ToString().Trim() != string.Empty) xml.WriteElementString("esp", nota["ds_especie"].ToString().Trim());
                if (nota["ds_marca"].ToString().Trim() != string.Empty) xml.WriteElementString("marca", nota["ds_marca"].ToString().Trim());
                if (nota["ds_numero"].ToString().Trim() != string.Empty) xml.WriteElementString("nVol", nota["ds_numero"].ToString().Trim());
                xml.WriteElementString("pesoL", Valor(nota["nr_peso_liquido"], "0.000"));
                xml.WriteElementString("pesoB", Valor(nota["nr_peso_bruto"], "0.000"));
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            if (parcelas.Rows.Count > 0)
            {
                xml.WriteStartElement("cobr");
                xml.WriteStartElement("fat");
                xml.WriteElementString("nFat", Convert.ToInt32(numero).ToString());
                xml.WriteElementString("vOrig", Valor(nota["vlr_total_nf"], "0.00"));
                xml.WriteElementString("vDesc", "0.00");
                xml.WriteElementString("vLiq", Valor(nota["vlr_total_nf"], "0.00"));
                xml.WriteEndElement();
                for (int i = 0; i < parcelas.Rows.Count; i++)
                {
                    xml.WriteStartElement("dup");
                    xml.WriteElementString("nDup", (i + 1).ToString("000"));
                    xml.WriteElementString("dVenc", Convert.ToDateTime(parcelas.Rows[i]["dt_parcela"]).ToString("yyyy-MM-dd"));
                    xml.WriteElementString("vDup", Valor(parcelas.Rows[i]["vlr_parcela"], "0.00"));
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            xml.WriteStartElement("pag");
            xml.WriteStartElement("detPag");
            xml.WriteElementString("tPag", parcelas.Rows.Count > 0 ? "15" : "90");
            xml.WriteElementString("vPag", parcelas.Rows.Count > 0 ? Valor(nota["vlr_total_nf"], "0.00") : "0.00");
            xml.WriteEndElement();
            xml.WriteEndElement();

            if (nota["ds_observacao"].ToString().Trim() != string.Empty)
            {
                xml.WriteStartElement("infAdic");
                xml.WriteElementString("infCpl", Limita(RetiraEspeciais(nota["ds_observacao"].ToString().Trim()), 5000));
                xml.WriteEndElement();
            }

            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.Close();

            string emailsDestinatario = string.Empty;
            foreach (DataRow e in emails.Rows)
                emailsDestinatario += (emailsDestinatario == string.Empty ? string.Empty : ";") + e["ds_email"].ToString();

            System.Configuration.AppSettingsReader AppRead = new System.Configuration.AppSettingsReader();
            NFe.lormeRoNFe lormeroNFe = new lormero.Negocio.NFe.lormeRoNFe();
            lormeroNFe.Url = AppRead.GetValue("lormero.WebService", typeof(string)).ToString();
            string chaveCriptografada = "CHAVE_INTEGRACAO_NFE";
            string retorno;
            if (AssinaNFe == false)
            {
                retorno = lormeroNFe.IncluirNotaFiscalEletronicaNaoAssinada(codigoEmpresaAdmin, XmlWriter.ToString(), emailsDestinatario, false, chaveCriptografada);
            }
            else
            {
                string caminhoArquCert = AppRead.GetValue("lormero.caminho.fisico", typeof(string)).ToString()
                    + page.Session["v_admin_empresa_nome"].ToString().Replace(" ", "") + "/CERTIFICADO.pfx";
                System.Security.Cryptography.X509Certificates.X509Certificate2 x509 =
                    new System.Security.Cryptography.X509Certificates.X509Certificate2(caminhoArquCert, Decrypt(config.senhaCertificadoDigital, "<chave-secreta>", true));
                string xmlAssinado = new AssinaturaDigital().Assinar(XmlWriter.ToString(), "infNFe", x509);
                retorno = lormeroNFe.IncluirNotaFiscalEletronicaAssinada(codigoEmpresaAdmin, xmlAssinado, emailsDestinatario, false, chaveCriptografada);
            }
            if (retorno != string.Empty)
                throw new Exception("(1)Problema enviando dados para módulo de NFe:" + retorno);

            if (SincronizaNFe)
            {
                lormero.Negocio.clsNotaFiscalEletronica notaFiscalEnviar = new lormero.Negocio.clsNotaFiscalEletronica();
                notaFiscalEnviar.RetornoResultadoLote(codigoEmpresaAdmin, String.Empty, Convert.ToInt32((config.UtilizandoHomologacao)), codigoUsuario);
                notaFiscalEnviar.EnviarLote(codigoEmpresaAdmin, codigoUsuario);
                notaFiscalEnviar.RetornoResultadoLote(codigoEmpresaAdmin, String.Empty, Convert.ToInt32((config.UtilizandoHomologacao)), codigoUsuario);
            }
            return true;
        }

        private void EscreverEndereco(System.Xml.XmlWriter xml, string elemento, object logradouro, object numero, object complemento, object bairro,
            object codigoMunicipio, object municipio, string uf, object cep, object fone)
        {
            xml.WriteStartElement(elemento);
            xml.WriteElementString("xLgr", Limita(RetiraEspeciais(logradouro.ToString().Trim()), 60));
            xml.WriteElementString("nro", numero.ToString().Trim() == string.Empty ? "S/N" : numero.ToString().Trim());
            if (complemento.ToString().Trim() != string.Empty)
                xml.WriteElementString("xCpl", Limita(RetiraEspeciais(complemento.ToString().Trim()), 60));
            xml.WriteElementString("xBairro", Limita(RetiraEspeciais(bairro.ToString().Trim()), 60));
            xml.WriteElementString("cMun", codigoMunicipio.ToString());
            xml.WriteElementString("xMun", RetiraEspeciais(municipio.ToString().Trim()));
            xml.WriteElementString("UF", uf);
            xml.WriteElementString("CEP", SoNumeros(cep.ToString()).PadLeft(8, '0'));
            xml.WriteElementString("cPais", "1058");
            xml.WriteElementString("xPais", "BRASIL");
            if (SoNumeros(fone.ToString()) != string.Empty)
                xml.WriteElementString("fone", SoNumeros(fone.ToString()));
            xml.WriteEndElement();
        }

        private static void EscreverPisCofins(System.Xml.XmlWriter xml, string tributo, object cst, object baseCalculo, object aliquota, object valor)
        {
            string codigo = cst == DBNull.Value || cst.ToString().Trim() == string.Empty ? "07" : cst.ToString().Trim().PadLeft(2, '0');
            xml.WriteStartElement(tributo);
            if (codigo == "01" || codigo == "02")
            {
                xml.WriteStartElement(tributo + "Aliq");
                xml.WriteElementString("CST", codigo);
                xml.WriteElementString("vBC", Valor(baseCalculo, "0.00"));
                xml.WriteElementString("p" + tributo, Valor(aliquota, "0.0000"));
                xml.WriteElementString("v" + tributo, Valor(valor, "0.00"));
            }
            else
            {
                xml.WriteStartElement(tributo + "NT");
                xml.WriteElementString("CST", codigo);
            }
            xml.WriteEndElement();
            xml.WriteEndElement();
        }

        private static decimal NumeroDecimal(object valor)
        {
            return valor == null || valor == DBNull.Value ? 0m : Convert.ToDecimal(valor);
        }

        private static string Valor(object valor, string formato)
        {
            return NumeroDecimal(valor).ToString(formato, CultureInfo.InvariantCulture);
        }

        private static string SoNumeros(string texto)
        {
            return System.Text.RegularExpressions.Regex.Replace(texto ?? string.Empty, @"[^\d]", "");
        }

        private static string Limita(string texto, int tamanho)
        {
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }
    }
}
