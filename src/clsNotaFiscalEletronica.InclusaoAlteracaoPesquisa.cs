/*
 * Signs XML with an X.509 certificate and stores or reads electronic fiscal document records
 * through stored procedures. Assinatura loads an XML string and finds the Id attribute of a child
 * of the first evento element. It builds an enveloped XML-DSig signature over that reference and
 * hands the signed document back both as text and as an XmlDocument. The Inserir overloads and
 * Alterar/AlterarLote turn the instance's v_ fields into positional SqlParameter arrays; when the
 * stored number is still int.MinValue, Inserir first reads it from the stored XML. AlterarAssinada
 * calls Carregar before overwriting the XML and signed flag, and the remaining methods run
 * selection procedures and return their results.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Windows;
using System.Security.Cryptography.Xml;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, Interfaces.IclsNotaFiscalEletronica
    {
        /// <summary>
        /// Metodo responsavel por Assinar o xml
        /// </summary>
        public static bool Assinatura(string XMLEntrada, string RefUri, X509Certificate2 oCertificado, out string msgResultado, out string xmlSaida, out XmlDocument XMLDoc)
        {
            // Both outputs get a value before the try, so every exit, including the catch path,
            // leaves them defined; on failure the caller receives an empty string and an empty
            // XmlDocument.
            xmlSaida = string.Empty;
            XMLDoc = new XmlDocument();

            try
            {
                //Armazena o XML no objeto XML
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities named in the
                // input, so parsing depends only on the given string.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XMLEntrada);

                //Seta o caminho da assinatura digital
                if (!oCertificado.HasPrivateKey)
                {
                    // The message is set and then an exception is thrown; the catch below replaces
                    // msgResultado with ex.Message, which carries the same text, and the method
                    // returns false.
                    msgResultado = "Certificado Digital deve possuir chave privada.";
                    throw new Exception("Certificado Digital deve possuir chave privada.");
                }

                // Takes the first element whose tag name is evento, selects its child element
                // named by RefUri through the XmlElement indexer, and prefixes its Id with "#" to
                // make a same-document reference. For example, RefUri "infEvento" with Id="X1"
                // gives "#X1". If evento, that child or the Id attribute is missing, the resulting
                // null dereference is caught and the method returns false.
                string xid = "#" + xmlDoc.GetElementsByTagName("evento").Item(0)[RefUri].Attributes["Id"].Value;
                msgResultado = xid;

                Reference Referencia = new Reference();
                Referencia.Uri = xid;
                msgResultado = Referencia.Uri;

                // The enveloped transform leaves the Signature element out of the digest, so
                // appending it to the root later does not change the signed content.
                // Canonicalization then normalizes the XML before hashing.
                Referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                Referencia.AddTransform(new XmlDsigC14NTransform());

                msgResultado = "transform";

                SignedXml signedXml = new SignedXml(xmlDoc);
                // HasPrivateKey was checked above, so a certificate without a private key never
                // reaches this assignment.
                signedXml.SigningKey = oCertificado.PrivateKey;
                signedXml.AddReference(Referencia);

                msgResultado = "addreference";

                // Must follow AddReference: the digest of the referenced element and the signature
                // over SignedInfo are computed here from the references already added.
                signedXml.ComputeSignature();

                msgResultado = "signature";

                // KeyInfo is not part of SignedInfo, so it can be attached after ComputeSignature
                // and still appears in the block returned by GetXml. It embeds the certificate so
                // a verifier can obtain the public key.
                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(oCertificado));
                signedXml.KeyInfo = keyInfo;

                msgResultado = "keyinfo";

                XmlElement xmlDigitalSignature = signedXml.GetXml();

                msgResultado = "obter bloco";

                // The signature element belongs to the SignedXml's own document, so it is imported
                // before being appended as the last child of the root element, outside the
                // referenced element.
                xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));

                msgResultado = "adicionar elemento";

                msgResultado = "Assinatura realizada com sucesso";

                // Only on success is the empty document from the start replaced by the signed one,
                // and xmlSaida is filled with its full markup.
                XMLDoc = xmlDoc;

                xmlSaida = XMLDoc.OuterXml.ToString();
            }
            catch (Exception ex)
            {
                msgResultado = ex.Message;
                return false;
            }
            return true;
        }

        public DataTable CarregarChave(string chave)
        {
            // Returns only the first table of the result; a dataset with no tables would make
            // Tables[0] throw.
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_chave_seleciona", MinValueToNull(chave)).Tables[0];
        }

        /// <summary>
        /// Metodo responsavel por incluir uma nfe
        /// </summary>
        public int Inserir()
        {
            // Fourteen parameters are built by name, each matched to one v_ field. The number
            // fields read below are filled in from the XML before being sent.
            SqlParameter[] parameters = new SqlParameter[14];
            //@cd_empresa_admin int,
            parameters[0] = new SqlParameter("@cd_empresa_admin", SqlDbType.Int);
            parameters[0].Value = MinValueToNull(v_cd_empresa_admin);

            //@ds_xml varbinary(max),
            parameters[1] = new SqlParameter("@ds_xml", SqlDbType.VarBinary);
            // The XML is stored as the UTF-8 bytes of RetiraEspeciais' output. The same processed
            // text is parsed below, so any number taken from it comes from the content that is
            // saved.
            parameters[1].Value = System.Text.Encoding.UTF8.GetBytes(RetiraEspeciais(v_ds_xml));

            //@cd_usuario_inclusao int,
            parameters[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Bit);
            // This overload always records user 1 as the inclusion user; the overload with
            // codigoUsuario passes the caller's value instead.
            parameters[2].Value = MinValueToNull(Convert.ToInt32(1));

            //@fg_xml_assinado bit,
            parameters[3] = new SqlParameter("@fg_xml_assinado", SqlDbType.Bit);
            parameters[3].Value = MinValueToNull(v_fg_xml_assinado);

            //@cd_nota_fiscal_eletronica_tipo int,
            parameters[4] = new SqlParameter("@cd_nota_fiscal_eletronica_tipo", SqlDbType.Int);
            parameters[4].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_tipo));

            //@nr_chave char(47),
            parameters[5] = new SqlParameter("@nr_chave", SqlDbType.Char);
            parameters[5].Value = MinValueToNull(v_nr_chave);

            //@nr_nota_fiscal_eletronica INT,
            parameters[6] = new SqlParameter("@nr_nota_fiscal_eletronica", SqlDbType.Int);
            
            // int.MinValue marks the number as unset. Only then is it read from the XML, so a
            // number already assigned to the instance is never replaced.
            if (v_cd_nota_fiscal_eletronica_tipo == Tipo.Normal)
            {
                //pega o numero da nfe do xml
                if (v_nr_nota_fiscal_eletronica == int.MinValue)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.LoadXml(RetiraEspeciais(v_ds_xml));
                    System.Xml.XPath.XPathNavigator nav = xDoc.CreateNavigator();
                    System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(nav.NameTable);
                    nsmgr.AddNamespace("nfe", @"http://www.portalfiscal.inf.br/nfe");

                    // The path is fully qualified with the prefix bound just above; an nNF text of
                    // "1234" becomes 1234. Non-numeric text makes Convert.ToInt32 throw, and
                    // nothing here catches it, so the insert is not executed.
                    System.Xml.XPath.XPathNodeIterator nodesideticket = nav.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:nNF", nsmgr);
                    nodesideticket.MoveNext();
                    v_nr_nota_fiscal_eletronica = Convert.ToInt32(nodesideticket.Current.Value);
                }
            }
            else if (v_cd_nota_fiscal_eletronica_tipo == Tipo.CTe)
            {
                // Same lookup for a CTe document, reading nCT under its own namespace prefix.
                if (v_nr_nota_fiscal_eletronica == int.MinValue)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.LoadXml(RetiraEspeciais(v_ds_xml));
                    System.Xml.XPath.XPathNavigator nav = xDoc.CreateNavigator();
                    System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(nav.NameTable);
                    nsmgr.AddNamespace("cte", @"http://www.portalfiscal.inf.br/cte");

                    System.Xml.XPath.XPathNodeIterator nodesideticket = nav.Select("/cte:CTe/cte:infCte/cte:ide/cte:nCT", nsmgr);
                    nodesideticket.MoveNext();
                    v_nr_nota_fiscal_eletronica = Convert.ToInt32(nodesideticket.Current.Value);
                }                
            }
            // The number is captured at this point, after the Normal/CTe extraction but before the
            // service-invoice block further down.
            parameters[6].Value = MinValueToNull(v_nr_nota_fiscal_eletronica);

            //@ds_email_destinatario VARCHAR(100),
            parameters[7] = new SqlParameter("@ds_email_destinatario", SqlDbType.VarChar);
            parameters[7].Value = MinValueToNull(v_ds_email_destinatario);

            //@fg_entrada int
            parameters[8] = new SqlParameter("@fg_entrada", SqlDbType.Bit);
            parameters[8].Value = MinValueToNull(Convert.ToInt32(v_fg_entrada));

            //@nr_tpemissao TINYINT
            parameters[9] = new SqlParameter("@nr_tpemissao", SqlDbType.TinyInt);
            parameters[9].Value = MinValueToNull(Convert.ToInt32(v_nr_tpemissao));

            //@fg_cancela_contingenciado
            parameters[10] = new SqlParameter("@fg_cancela_contingenciado", SqlDbType.Bit);
            parameters[10].Value = MinValueToNull(Convert.ToInt32(v_fg_cancela_contingenciado));

            //@cd_nota_fiscal_eletronica_contingenciada
            parameters[11] = new SqlParameter("@cd_nota_fiscal_eletronica_contingenciada", SqlDbType.Int);
            parameters[11].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_contingenciada));

            //@cd_nota_fiscal_eletronica_situacao INT
            parameters[12] = new SqlParameter("@cd_nota_fiscal_eletronica_situacao", SqlDbType.Int);
            parameters[12].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_situacao));

            //@nr_rps INT
            parameters[13] = new SqlParameter("@nr_rps", SqlDbType.Int);
            // For a service invoice, the XML is read only when both the document number and the
            // RPS number are still unset.
            if (v_cd_nota_fiscal_eletronica_tipo == Tipo.NFServico && v_nr_nota_fiscal_eletronica == int.MinValue && v_nr_rps == int.MinValue)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(RetiraEspeciais(v_ds_xml));
                System.Xml.XPath.XPathNavigator nav = xDoc.CreateNavigator();
                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(nav.NameTable);
                nsmgr.AddNamespace("nfe", @"http://www.prefeitura.sp.gov.br/nfe");

                try
                {
                    // Only the root step is prefixed, so the inner steps match elements without a
                    // namespace. Any failure here is swallowed and the next lookup still runs.
                    System.Xml.XPath.XPathNodeIterator nodesideticket = nav.Select("/nfe:PedidoEnvioRPS/RPS/ChaveRPS/NumeroRPS", nsmgr);
                    nodesideticket.MoveNext();
                    v_nr_rps = Convert.ToInt32(nodesideticket.Current.Value);
                    // Parameter 6 was already filled above, so this copy stays on the instance. It
                    // reaches the database through later calls that send
                    // v_nr_nota_fiscal_eletronica, such as Alterar.
                    v_nr_nota_fiscal_eletronica = v_nr_rps;
                }
                catch (Exception)
                {
                }

                try
                {
                    // Second attempt: the first element named numeroAEDF anywhere in the document.
                    // If both attempts succeed, this value wins; if neither does, v_nr_rps stays
                    // int.MinValue.
                    v_nr_rps = Convert.ToInt32(xDoc.GetElementsByTagName("numeroAEDF").Item(0).InnerText);
                    v_nr_nota_fiscal_eletronica = v_nr_rps;
                }
                catch (Exception)
                {
                }                             
            }
            parameters[13].Value = MinValueToNull(Convert.ToInt32(v_nr_rps));

            // The procedure's scalar is converted directly; a database null would make
            // Convert.ToInt32 throw here, unlike the overload below, which returns 0 for it.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parameters));
        }

        /// <summary>
        /// Metodo responsavel por incluir uma nfe
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            // Same fourteen parameters, but built in a different order and with the inclusion user
            // taken from codigoUsuario. Since they are matched by name, the array order does not
            // need to follow the other overload.
            SqlParameter[] parameters = new SqlParameter[14];
            //@cd_empresa_admin int,
            parameters[0] = new SqlParameter("@cd_empresa_admin", SqlDbType.Int);
            parameters[0].Value = MinValueToNull(v_cd_empresa_admin);

            //@ds_xml varbinary(max),
            parameters[1] = new SqlParameter("@ds_xml", SqlDbType.VarBinary);
            parameters[1].Value = System.Text.Encoding.UTF8.GetBytes(RetiraEspeciais(v_ds_xml));

            //@fg_xml_assinado bit,
            parameters[2] = new SqlParameter("@fg_xml_assinado", SqlDbType.Bit);
            parameters[2].Value = MinValueToNull(v_fg_xml_assinado);

            //@cd_usuario_inclusao int,
            parameters[3] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parameters[3].Value = MinValueToNull(codigoUsuario);

            //@cd_nota_fiscal_eletronica_tipo int,
            parameters[4] = new SqlParameter("@cd_nota_fiscal_eletronica_tipo", SqlDbType.Int);
            // Type and key are sent as they are, without MinValueToNull, unlike in the
            // parameterless overload.
            parameters[4].Value = Convert.ToInt32(v_cd_nota_fiscal_eletronica_tipo);

            //@nr_chave char(47),
            parameters[5] = new SqlParameter("@nr_chave", SqlDbType.Char);
            parameters[5].Value = v_nr_chave;


            //@nr_nota_fiscal_eletronica INT,
            parameters[6] = new SqlParameter("@nr_nota_fiscal_eletronica", SqlDbType.Int);

            // Only Normal documents get their number read from the XML here; this overload has no
            // CTe branch.
            if (v_cd_nota_fiscal_eletronica_tipo == Tipo.Normal && v_nr_nota_fiscal_eletronica == int.MinValue)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(RetiraEspeciais(v_ds_xml));
                System.Xml.XPath.XPathNavigator nav = xDoc.CreateNavigator();
                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(nav.NameTable);
                nsmgr.AddNamespace("nfe", @"http://www.portalfiscal.inf.br/nfe");

                System.Xml.XPath.XPathNodeIterator nodesideticket = nav.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:nNF", nsmgr);
                nodesideticket.MoveNext();
                v_nr_nota_fiscal_eletronica = Convert.ToInt32(nodesideticket.Current.Value);
            }
            parameters[6].Value = MinValueToNull(v_nr_nota_fiscal_eletronica);

            //@ds_email_destinatario VARCHAR(100),
            parameters[7] = new SqlParameter("@ds_email_destinatario", SqlDbType.VarChar);
            parameters[7].Value = MinValueToNull(v_ds_email_destinatario);

            //@fg_entrada bit
            parameters[8] = new SqlParameter("@fg_entrada", SqlDbType.Bit);
            parameters[8].Value = MinValueToNull(Convert.ToInt32(v_fg_entrada));

            //@nr_tpemissao TINYINT
            parameters[9] = new SqlParameter("@nr_tpemissao", SqlDbType.TinyInt);
            parameters[9].Value = MinValueToNull(Convert.ToInt32(v_nr_tpemissao));

            //@fg_cancela_contingenciado
            parameters[10] = new SqlParameter("@fg_cancela_contingenciado", SqlDbType.Bit);
            parameters[10].Value = MinValueToNull(Convert.ToInt32(v_fg_cancela_contingenciado));

            //@cd_nota_fiscal_eletronica_contingenciada
            parameters[11] = new SqlParameter("@cd_nota_fiscal_eletronica_contingenciada", SqlDbType.Int);
            parameters[11].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_contingenciada));

            //@cd_nota_fiscal_eletronica_situacao INT
            parameters[12] = new SqlParameter("@cd_nota_fiscal_eletronica_situacao", SqlDbType.Int);
            parameters[12].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_situacao));

            //@nr_rps INT
            parameters[13] = new SqlParameter("@nr_rps", SqlDbType.Int);
            // Service-invoice RPS extraction needs only v_nr_rps to be unset. It tries just the
            // PedidoEnvioRPS path, with no try block, so a missing node or non-numeric text
            // propagates to the caller.
            if (v_cd_nota_fiscal_eletronica_tipo == Tipo.NFServico && v_nr_rps == int.MinValue)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(RetiraEspeciais(v_ds_xml));
                System.Xml.XPath.XPathNavigator nav = xDoc.CreateNavigator();
                System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(nav.NameTable);
                nsmgr.AddNamespace("nfe", @"http://www.prefeitura.sp.gov.br/nfe");

                System.Xml.XPath.XPathNodeIterator nodesideticket = nav.Select("/nfe:PedidoEnvioRPS/RPS/ChaveRPS/NumeroRPS", nsmgr);
                nodesideticket.MoveNext();
                // This overload does not copy the RPS number into v_nr_nota_fiscal_eletronica.
                v_nr_rps = Convert.ToInt32(nodesideticket.Current.Value);
            }
            parameters[13].Value = MinValueToNull(v_nr_rps);

            object retval = SqlHelper.ExecuteScalar(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parameters);

            // A database null from the procedure is turned into 0 instead of causing a conversion
            // error; any other value is converted to int.
            if (retval == Convert.DBNull)
                return 0;
            else
                return Convert.ToInt32(retval);
        }

        /// <summary>
        /// Metodo responsavel por alterar uma nota e apenas salvar o xml assinado de volta no banco de dados
        /// </summary>
        /// <param name="codigoEmpresaAdmin">empresa administradora</param>
        /// <param name="codigoUsuario">usuario responsavel pela alteracao</param>
        /// <param name="codigoNotaFiscalEletronica">nota a ser assinada</param>
        /// <param name="xml">xml a ser salvo</param>
        public void AlterarAssinada(int codigoEmpresaAdmin, int codigoUsuario, int codigoNotaFiscalEletronica, string xml)
        {
            // Carregar runs first, and the three assignments after it must come after it, or any
            // fields Carregar fills would overwrite the new identifier, XML and signed flag before
            // Alterar writes them.
            Carregar(codigoEmpresaAdmin, codigoNotaFiscalEletronica);
            v_cd_nota_fiscal_eletronica = codigoNotaFiscalEletronica;
            v_ds_xml = xml;
            v_fg_xml_assinado = true;
            Alterar(codigoUsuario);
        }

        /// <summary>
        /// Metodo responsavel por alterar uma nota fiscal eletrônica com as informações de retorno
        /// </summary>
        /// <param name="codigoUsuario">codigo do usuario</param>
        public void Alterar(int codigoUsuario)
        {
            // Twenty-four parameters are built by name from the instance's current fields, so
            // every field must hold the desired value before this call. Both XML fields must be
            // non-null, because Encoding.GetBytes throws on a null string.
            SqlParameter[] parameters = new SqlParameter[24];

            //@cd_nota_fiscal_eletronica INT,
            parameters[0] = new SqlParameter("@cd_nota_fiscal_eletronica", SqlDbType.Int);
            parameters[0].Value = MinValueToNull(v_cd_nota_fiscal_eletronica);

            //@cd_nota_fiscal_eletronica_lote INT,
            parameters[1] = new SqlParameter("@cd_nota_fiscal_eletronica_lote", SqlDbType.Int);
            parameters[1].Value = MinValueToNull(v_cd_nota_fiscal_eletronica_lote);

            //@ds_xml VARBINARY (MAX),
            parameters[2] = new SqlParameter("@ds_xml", SqlDbType.VarBinary);
            // Unlike Inserir, the XML is encoded as it is, without RetiraEspeciais.
            parameters[2].Value = System.Text.Encoding.UTF8.GetBytes(v_ds_xml);

            //@ds_xml_resposta VARBINARY (MAX),
            parameters[3] = new SqlParameter("@ds_xml_resposta", SqlDbType.VarBinary);
            parameters[3].Value = System.Text.Encoding.UTF8.GetBytes(v_ds_xml_resposta);

            //@cd_nota_fiscal_eletronica_tipo INT,
            parameters[4] = new SqlParameter("@cd_nota_fiscal_eletronica_tipo", SqlDbType.Int);
            parameters[4].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_tipo));

            //@fg_xml_assinado bit,
            parameters[5] = new SqlParameter("@fg_xml_assinado", SqlDbType.Bit);
            parameters[5].Value = MinValueToNull(v_fg_xml_assinado);

            //@dt_emissao DATETIME = NULL,
            parameters[6] = new SqlParameter("@dt_emissao", SqlDbType.DateTime);
            parameters[6].Value = MinValueToNull(v_dt_emissao);

            //@dt_resposta DATETIME = NULL,
            parameters[7] = new SqlParameter("@dt_resposta", SqlDbType.DateTime);
            parameters[7].Value = MinValueToNull(v_dt_resposta);

            //@cd_nota_fiscal_eletronica_situacao INT,
            parameters[8] = new SqlParameter("@cd_nota_fiscal_eletronica_situacao", SqlDbType.Int);
            parameters[8].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_situacao));

            //@fg_danf_gerada bit,
            parameters[9] = new SqlParameter("@fg_danf_gerada", SqlDbType.Bit);
            parameters[9].Value = MinValueToNull(v_fg_danf_gerada);

            //@cd_usuario_alteracao int,
            parameters[10] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parameters[10].Value = MinValueToNull(codigoUsuario);

            //@nr_protocolo varchar(15),
            parameters[11] = new SqlParameter("@nr_protocolo", SqlDbType.VarChar);
            parameters[11].Value = MinValueToNull(v_nr_protocolo);

            //@nr_codigo_retorno INT,
            parameters[12] = new SqlParameter("@nr_codigo_retorno", SqlDbType.Int);
            parameters[12].Value = MinValueToNull(v_nr_codigo_retorno);

            //@ds_retorno varchar(3000),
            parameters[13] = new SqlParameter("@ds_retorno", SqlDbType.VarChar);
            parameters[13].Value = MinValueToNull(v_ds_retorno);

            //@nr_chave varchar(46),
            parameters[14] = new SqlParameter("@nr_chave", SqlDbType.VarChar);
            parameters[14].Value = MinValueToNull(v_nr_chave);

             //@nr_protocolo_autorizacao varchar(15), 
            parameters[15] = new SqlParameter("@nr_protocolo_autorizacao", SqlDbType.VarChar);
            parameters[15].Value = MinValueToNull(v_nr_protocolo_autorizacao);

            //@fg_email_enviado bit,
            parameters[16] = new SqlParameter("@fg_email_enviado", SqlDbType.Bit);
            parameters[16].Value = MinValueToNull(v_fg_email_enviado);

            //@fg_entrada bit,
            parameters[17] = new SqlParameter("@fg_entrada", SqlDbType.Bit);
            parameters[17].Value = MinValueToNull(Convert.ToInt32(v_fg_entrada));

            //@nr_tpemissao TINYINT,
            parameters[18] = new SqlParameter("@nr_tpemissao", SqlDbType.TinyInt);
            parameters[18].Value = MinValueToNull(Convert.ToInt32(v_nr_tpemissao));

            //@fg_cancela_contingenciado bit
            parameters[19] = new SqlParameter("@fg_cancela_contingenciado", SqlDbType.Bit);
            parameters[19].Value = MinValueToNull(Convert.ToInt32(v_fg_cancela_contingenciado));

            //@cd_nota_fiscal_eletronica_contingenciada int,
            parameters[20] = new SqlParameter("@cd_nota_fiscal_eletronica_contingenciada", SqlDbType.Int);
            parameters[20].Value = MinValueToNull(Convert.ToInt32(v_cd_nota_fiscal_eletronica_contingenciada));

            //@nr_rps INT,
            parameters[21] = new SqlParameter("@nr_rps", SqlDbType.Int);
            parameters[21].Value = MinValueToNull(Convert.ToInt32(v_nr_rps));

            //@nr_nota_fiscal_eletronica int
            parameters[22] = new SqlParameter("@nr_nota_fiscal_eletronica", SqlDbType.Int);
            parameters[22].Value = MinValueToNull(Convert.ToInt32(v_nr_nota_fiscal_eletronica));

            //@fg_selecionado bit
            parameters[23] = new SqlParameter("@fg_selecionado", SqlDbType.Bit);
            parameters[23].Value = MinValueToNull(v_fg_selecionado);

            // When the return code equals 656, the whole update is skipped without any signal to
            // the caller. The parameters are still built first, so a null XML field throws even in
            // that case.
            if (v_nr_codigo_retorno != 656)
                SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, parameters);                        
        }

        /// <summary>
        /// Metodo responsavel por alterar um lote
        /// </summary>
        /// <param name="codigoUsuario">codigo do usuario</param>
        public void AlterarLote(int codigoUsuario)
        {
            // Nine parameters from the instance's lot fields; v_ds_xml_resposta must be non-null
            // for the UTF-8 encoding below.
            SqlParameter[] parameters = new SqlParameter[9];
            //@nr_protocolo varchar(15),
            parameters[0] = new SqlParameter("@nr_protocolo", SqlDbType.VarChar);
            parameters[0].Value = MinValueToNull(v_nr_protocolo);

            //@cd_nota_fiscal_eletronica_situacao int,
            parameters[1] = new SqlParameter("@cd_nota_fiscal_eletronica_situacao", SqlDbType.Int);
            parameters[1].Value = MinValueToNull(v_cd_nota_fiscal_eletronica_situacao);

            //@dt_resposta datetime,
            parameters[2] = new SqlParameter("@dt_resposta", SqlDbType.DateTime);
            parameters[2].Value = MinValueToNull(v_dt_resposta);

            //@nr_codigo_retorno int,
            parameters[3] = new SqlParameter("@nr_codigo_retorno", SqlDbType.Int);
            parameters[3].Value = MinValueToNull(v_nr_codigo_retorno);

            //@ds_retorno varchar(100),
            parameters[4] = new SqlParameter("@ds_retorno", SqlDbType.VarChar);
            parameters[4].Value = MinValueToNull(v_ds_retorno);

            //@ds_xml_resposta VARBINARY (MAX),
            parameters[5] = new SqlParameter("@ds_xml_resposta", SqlDbType.VarBinary);
            parameters[5].Value = System.Text.Encoding.UTF8.GetBytes(v_ds_xml_resposta);

            //@cd_usuario_alteracao int [null]
            parameters[6] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parameters[6].Value = MinValueToNull(codigoUsuario);

            //@nr_rps INT,
            parameters[7] = new SqlParameter("@nr_rps", SqlDbType.Int);
            parameters[7].Value = MinValueToNull(v_nr_rps);

            //@cd_empresa_admin
            parameters[8] = new SqlParameter("@cd_empresa_admin", SqlDbType.Int);
            parameters[8].Value = MinValueToNull(v_cd_empresa_admin);

            // The lot procedure is always run here; there is no return-code check like the one in
            // Alterar.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera_lote, parameters);      
        }

        /// <summary>
        /// Metodo responsavel por pesquisar notas não assinadas no momento do envio do lote
        /// </summary>
        public DataSet PesquisarNotasNaoAssinadas(int codigoEmpresaAdmin, int TipoNFe)
        {
            DataSet retorno = null;
            // The two values are passed by position, not by name, so their order must stay as the
            // procedure expects.
            retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_nota_fiscal_eletronica_nao_assinada_seleciona, MinValueToNull(codigoEmpresaAdmin, TipoNFe));
            return retorno;
        }

        /// <summary>
        /// Metodo responsavel por retornar o lote
        /// </summary>
        /// <param name="codigoEmpresaAdmin">empresa administradora</param>
        /// <param name="codigoUsuario">codigo do usuario</param>
        public int RetornaLote(int codigoEmpresaAdmin, int codigoUsuario)
        {
            // Two named parameters. The scalar result is converted directly, so a database null
            // would make Convert.ToInt32 throw.
            SqlParameter[] parameters = new SqlParameter[2];

            //@cd_empresa_admin INT,
            parameters[0] = new SqlParameter("@cd_empresa_admin", SqlDbType.Int);
            parameters[0].Value = MinValueToNull(codigoEmpresaAdmin);

            //@cd_usuario_inclusao INT = NULL
            parameters[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parameters[1].Value = MinValueToNull(codigoUsuario);

            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, CommandType.StoredProcedure, c_pr_retorna_lote, parameters));

        }

        /// <summary>
        /// Metodo responsavel por pesquisar uma nota fiscal eletronica
        /// </summary>
        /// <param name="codigoEmpresaAdmin">codigo da empresa</param>
        /// <param name="numeroProtocolo">numero do protocolo</param>
        /// <param name="codigoNotaFiscalEletronicaSituacao">codigo da situacao</param>
        /// <param name="dataEmissaoDe">data emissao de</param>
        /// <param name="dataEmissaoAte">data emissao ate</param>
        /// <param name="pageSize">tamanho da pagina</param>
        /// <param name="pageNumber">numero da pagina</param>
        /// <param name="strSortExpression">campo a ser ordenado</param>
        public DataSet Pesquisar(int codigoEmpresaAdmin, string numeroProtocolo, DateTime dataEmissaoDe, DateTime dataEmissaoAte, int numeroNotaFiscal, int codigoNotaFiscalEletronicaSituacao, bool NFEntrada, string razaoSocial, int codigoNFEletronicaTipo, int pageSize, int pageNumber, string strSortExpression, int tipoReq)
        {
            DataSet retorno = null;

            // -1 means "any situation": the else branch passes null in that position instead. For
            // example, 3 filters by situation 3, while -1 sends null.
            if (codigoNotaFiscalEletronicaSituacao != -1)
            {
                // Arguments are positional; NFEntrada becomes 1 or 0, and pageNumber comes before
                // pageSize, the reverse of the signature order, so keep this order when adding or
                // moving arguments.
                retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoEmpresaAdmin, numeroProtocolo, dataEmissaoDe, dataEmissaoAte, numeroNotaFiscal, codigoNotaFiscalEletronicaSituacao, Convert.ToInt32(NFEntrada), razaoSocial, codigoNFEletronicaTipo, pageNumber, pageSize, strSortExpression, tipoReq));
            }
            else
            {
                retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoEmpresaAdmin, numeroProtocolo, dataEmissaoDe, dataEmissaoAte, numeroNotaFiscal, null, Convert.ToInt32(NFEntrada), razaoSocial, codigoNFEletronicaTipo, pageNumber, pageSize, strSortExpression, tipoReq));
            }

            return retorno;
        }
    }
}
