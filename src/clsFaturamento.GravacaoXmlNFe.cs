/*
 * Imports a supplier NF-e XML into the database in a single pass. The text is parsed and read with
 * XPath in the NF-e namespace, and its values are gathered into instance fields, one
 * clsFaturamentoLinha per item and one clsFaturamentoParcela per instalment. The ide, emit, dest,
 * det, total, transp, cobr, exporta and infAdic blocks are read in that order, and
 * v_ind_movimentacao routes issuer and recipient data into cliente or emitente fields. All
 * gathered values are then written as one internal XML document, header attributes first and item
 * and instalment elements after, and are passed with v_fg_cliente to a stored procedure. A failed
 * conversion throws before that procedure call.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Data;
using System.Data.SqlClient;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public partial class clsFaturamento : clsBase, IclsFaturamento
    {
        /// <summary>
        /// Reads the NF-e in xml and stores it through c_pr_gera_automatico_nota_entrada. A
        /// v_ind_movimentacao of 1 makes the issuer the cliente, and 0 makes the recipient the
        /// cliente. v_fg_cliente is passed through as the procedure's bit flag. Scalar results go
        /// to instance fields that are assigned only when their element is found, so a value left
        /// by an earlier call on the same object survives when the new XML lacks that element.
        /// </summary>
        public void GravaXMLOriginal(string xml, int v_ind_movimentacao, bool v_fg_cliente)
        {

            // The procedure takes two parameters: the generated XML as NText and the bit flag that
            // is added at the end.
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@xml_dados_faturamento", SqlDbType.NText);
            clsFaturamento f = new clsFaturamento();
            // node is reused for every det. Each LoadXml replaces the previous item, so one
            // instance serves the whole item loop.
            XmlDocument node = new XmlDocument();

            //Definir variáveis auxiliares
            XmlDocument xmlnode = new XmlDocument();
            // With no resolver, loading never fetches external DTDs or entities referenced by the
            // incoming invoice.
            xmlnode.XmlResolver = null;

            // These locals carry ide, emit and dest values as raw text, with no conversion, to the
            // attribute-writing section. They start empty, and an element that is absent leaves
            // them empty.
            string v_cufValue = string.Empty;
            string v_cnfValue = string.Empty;
            string v_descricaoCFOP = string.Empty;
            string v_tipopagamento = string.Empty;
            string v_codigoMunicipio = string.Empty;
            string v_impressao = string.Empty;
            string v_tipoEmis = string.Empty;
            string v_verificadorChave = string.Empty;
            string v_tipoAmbiente = string.Empty;
            string v_finalidadeNota = string.Empty;
            string v_processoEmissao = string.Empty;
            string v_versaoNota = string.Empty;
            string v_ds_versao = string.Empty;

            // The emitente-named locals below and the class's cliente fields are the two sides
            // that v_ind_movimentacao fills from emit and dest.
            string v_ds_nome_fantasia = string.Empty;
            string v_ds_emitente_CNPJ = string.Empty;
            string v_ds_emitente_Razao_Social = string.Empty;
            string v_ds_emitente_Endereco = string.Empty;
            string v_ds_emitente_Numero = string.Empty;
            string v_ds_emitente_Bairro = string.Empty;
            string v_ds_emitente_Cidade = string.Empty;
            string v_ds_emitente_Complemento = string.Empty;
            string v_ds_emitente_Inscricao_Municipal = string.Empty;
            string v_ds_emitente_Substituicao_Tributaria = string.Empty;
            string v_ds_emitente_CNAE = string.Empty;
            string v_cd_municipio = string.Empty;

            string v_ds_emitente_UF = string.Empty;
            string v_ds_emitente_CEP = string.Empty;
            string v_ds_paisdest = string.Empty;
            string v_ds_nomePaisdest = string.Empty;
            string v_ds_emitente_telefone = string.Empty;
            string v_ds_emitente_IE = string.Empty;
            string v_ds_emailDest = string.Empty;
            string v_ds_suframaDest = string.Empty;
            // v_cd_pais_emitente and v_ds_paisemitente receive the cliente side's country in both
            // directions. v_ds_paisdest and v_ds_nomePaisdest receive the emitente side's country.
            string v_cd_pais_emitente = string.Empty;
            string v_ds_paisemitente = string.Empty;
            // Unlike the other cliente values, the number, complement and municipality code are
            // locals. They start empty on every call and never carry over from an earlier one.
            string v_ds_cliente_complemento = string.Empty;
            string v_ds_cliente_numero = string.Empty;
            string v_cd_cliente_municipio = string.Empty;

            // The whole supplier document is parsed at once, so malformed XML throws here before
            // any field is read and nothing reaches the database.
            xmlnode.LoadXml(xml);
            xmlnode.GetNamespaceOfPrefix("");
            // The navigator is used only to read the infNFe attributes. Everything after it works
            // on XmlNode objects with the same namespace manager.
            XPathNavigator navigator = xmlnode.CreateNavigator();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlnode.NameTable);
            // NF-e elements sit in this default namespace, so every XPath below must use the "nf"
            // prefix or it matches nothing.
            nsmgr.AddNamespace("nf", "http://www.portalfiscal.inf.br/nfe");
            // Only the first infNFe is read for the access key and layout version; both must be
            // known before the ide block, which picks date element names by version.
            XPathNodeIterator iterator = navigator.Select("//nf:NFe/nf:infNFe", nsmgr);
            iterator.MoveNext();
            // The Id attribute carries a three-character prefix before the access key, so it is
            // dropped. An Id shorter than three characters throws.
            v_nr_chave = iterator.Current.GetAttribute("Id", "").Substring(3);
            // The version string is compared literally further down, so "3.10" and "4.00" must
            // match exactly, with no trimming or numeric parsing.
            v_ds_versao = iterator.Current.GetAttribute("versao", "").ToString();

            // Everything down to the stored-procedure call runs inside this loop, so the internal
            // XML is built and sent once for each NFe element found.
            foreach (XmlNode nfe in xmlnode.SelectNodes("//nf:NFe", nsmgr))
            {
                // This path is absolute, so it lists every infNFe in the document, not only those
                // under nfe. With one NFe holding one infNFe the body runs once. Each extra match
                // repeats the body and adds the items and instalments again.
                foreach (XmlNode infNFe in nfe.SelectNodes("//nf:infNFe", nsmgr))
                {
                    // Like most paths in this method, //nf:ide searches from the document root,
                    // not from infNFe. The child lookups below behave the same way, so each one
                    // returns the first element of its name anywhere in the document.
                    XmlNode newNodeIde = infNFe.SelectSingleNode("//nf:ide", nsmgr);
                    if (newNodeIde != null)
                    {
                        // cUF and the other ide codes are kept as text and written out unconverted
                        // as attributes.
                        XmlNode cUF = newNodeIde.SelectSingleNode("//nf:cUF", nsmgr);
                        if (cUF != null)
                        {
                            v_cufValue = cUF.InnerText;
                        }

                        // cNF stays text, so any leading zeros in it reach cnfValue intact.
                        XmlNode cNF = newNodeIde.SelectSingleNode("//nf:cNF", nsmgr);
                        if (cNF != null)
                        {
                            v_cnfValue = cNF.InnerText;
                        }

                        // natOp is the operation description, and it is written out as the
                        // descricaoCFOP attribute.
                        XmlNode natOp = newNodeIde.SelectSingleNode("//nf:natOp", nsmgr);
                        if (natOp != null)
                        {
                            v_descricaoCFOP = natOp.InnerText;
                        }

                        XmlNode indPag = newNodeIde.SelectSingleNode("//nf:indPag", nsmgr);
                        if (indPag != null)
                        {
                            v_tipopagamento = indPag.InnerText;
                        }

                        // mod, serie and nNF go into integer fields. Convert.ToInt32 throws on
                        // empty or non-numeric text, which stops the import before anything is
                        // stored. For example, "001" becomes 1.
                        XmlNode mod = newNodeIde.SelectSingleNode("//nf:mod", nsmgr);
                        if (mod != null)
                        {
                            v_nr_modelo = Convert.ToInt32(mod.InnerText);
                        }

                        XmlNode serie = newNodeIde.SelectSingleNode("//nf:serie", nsmgr);
                        if (serie != null)
                        {
                            v_nr_serie = Convert.ToInt32(serie.InnerText);
                        }

                        XmlNode nNF = newNodeIde.SelectSingleNode("//nf:nNF", nsmgr);
                        if (nNF != null)
                        {
                            v_nr_nota_fiscal = Convert.ToInt32(nNF.InnerText);
                        }

                        // dhEmi holds whichever element the version selects, so the same null
                        // check and conversion serve both layouts.
                        XmlNode dhEmi;
                        // Layouts 3.10 and 4.00 carry date-time elements (dhEmi, dhSaiEnt). Any
                        // other version falls back to the date-only dEmi and dSaiEnt.
                        if (v_ds_versao == "3.10" || v_ds_versao == "4.00")
                        {
                            dhEmi = newNodeIde.SelectSingleNode("//nf:dhEmi", nsmgr);
                        }
                        else
                        {
                            dhEmi = newNodeIde.SelectSingleNode("//nf:dEmi", nsmgr);
                        }

                        if (dhEmi != null)
                        {
                            // Convert.ToDateTime uses the current culture. An ISO value with an
                            // offset is shifted to local time.
                            v_dt_emissao = Convert.ToDateTime(dhEmi.InnerText);
                        }

                        XmlNode dhSaiEnt;
                        if (v_ds_versao == "3.10" || v_ds_versao == "4.00")
                        {
                            dhSaiEnt = newNodeIde.SelectSingleNode("//nf:dhSaiEnt", nsmgr);
                        }
                        else
                        {
                            dhSaiEnt = newNodeIde.SelectSingleNode("//nf:dSaiEnt", nsmgr);
                        }

                        // When the element is absent, v_dt_saida_entrada keeps whatever value it
                        // already had on this instance.
                        if (dhSaiEnt != null)
                        {
                            v_dt_saida_entrada = Convert.ToDateTime(dhSaiEnt.InnerText);
                        }

                        // cMunFG is the ide municipality code. It is kept apart from the party
                        // municipality codes that the address blocks read.
                        XmlNode cMunFG = newNodeIde.SelectSingleNode("//nf:cMunFG", nsmgr);
                        if (cMunFG != null)
                        {
                            v_codigoMunicipio = cMunFG.InnerText;
                        }

                        XmlNode tpImp = newNodeIde.SelectSingleNode("//nf:tpImp", nsmgr);
                        if (tpImp != null)
                        {
                            v_impressao = tpImp.InnerText;
                        }

                        XmlNode tpEmis = newNodeIde.SelectSingleNode("//nf:tpEmis", nsmgr);
                        if (tpEmis != null)
                        {
                            v_tipoEmis = tpEmis.InnerText;
                        }

                        // cDV is stored exactly as given and is not compared against v_nr_chave.
                        XmlNode cDV = newNodeIde.SelectSingleNode("//nf:cDV", nsmgr);
                        if (cDV != null)
                        {
                            v_verificadorChave = cDV.InnerText;
                        }

                        XmlNode tpAmb = newNodeIde.SelectSingleNode("//nf:tpAmb", nsmgr);
                        if (tpAmb != null)
                        {
                            v_tipoAmbiente = tpAmb.InnerText;
                        }

                        XmlNode finNFe = newNodeIde.SelectSingleNode("//nf:finNFe", nsmgr);
                        if (finNFe != null)
                        {
                            v_finalidadeNota = finNFe.InnerText;
                        }

                        XmlNode procEmi = newNodeIde.SelectSingleNode("//nf:procEmi", nsmgr);
                        if (procEmi != null)
                        {
                            v_processoEmissao = procEmi.InnerText;
                        }

                        // verProc is stored as versaoNota. It is separate from v_ds_versao, the
                        // infNFe layout version that chose the date elements above.
                        XmlNode verProc = newNodeIde.SelectSingleNode("//nf:verProc", nsmgr);
                        if (verProc != null)
                        {
                            v_versaoNota = verProc.InnerText;
                        }
                    }

                    // The emit lookup and its child lookups are absolute, so each returns the
                    // first match in the document. This block therefore depends on emit coming
                    // before dest and transporta, which carry their own CNPJ, CPF, xNome and IE.
                    XmlNode newNodeEmit = infNFe.SelectSingleNode("//nf:emit", nsmgr);
                    if (newNodeEmit != null)
                    {
                        // For the issuer, v_ind_movimentacao == 1 routes its data into the cliente
                        // fields. Any other value routes it into the emitente fields. The dest
                        // block below does the reverse, so one movement type always fills both
                        // sides.
                        XmlNode CNPJ = newNodeEmit.SelectSingleNode("//nf:CNPJ", nsmgr);
                        // Routing example: with v_ind_movimentacao 1, the issuer CNPJ lands in
                        // v_ds_cliente_cnpj and the dest block later fills v_ds_emitente_CNPJ.
                        // With 0, the issuer CNPJ lands in v_ds_emitente_CNPJ and dest fills the
                        // cliente side. With any other value both sides go to the emitente fields,
                        // and the dest values, read later, replace the issuer's.
                        if (CNPJ != null)
                        {
                            if (v_ind_movimentacao == 1)
                            {
                                v_ds_cliente_cnpj = CNPJ.InnerText;
                            }
                            else
                            {
                                v_ds_emitente_CNPJ = CNPJ.InnerText;
                            }
                        }
                        else
                        {
                            // CPF is consulted only when there is no CNPJ, so a company issuer is
                            // never overwritten by a personal id.
                            XmlNode CPF = newNodeEmit.SelectSingleNode("//nf:CPF", nsmgr);
                            // A CPF is stored in the same CNPJ fields, so the data sent on does
                            // not distinguish the two kinds of id.
                            if (CPF != null)
                                if (v_ind_movimentacao == 1)
                                {
                                    v_ds_cliente_cnpj = CPF.InnerText;
                                }
                                else
                                {
                                    v_ds_emitente_CNPJ = CPF.InnerText;
                                }
                        }

                        XmlNode xNome = newNodeEmit.SelectSingleNode("//nf:xNome", nsmgr);
                        if (xNome != null)
                        {
                            if (v_ind_movimentacao == 1)
                                v_ds_cliente_razao_social = xNome.InnerText;
                            else
                                v_ds_emitente_Razao_Social = xNome.InnerText;
                        }

                        XmlNode xFant = newNodeEmit.SelectSingleNode("//nf:xFant", nsmgr);
                        // The trade name is kept only when the issuer is stored as the cliente.
                        // For the other direction it comes from the dest name instead.
                        if (xFant != null)
                            if (v_ind_movimentacao == 1)
                                v_ds_nome_fantasia = xFant.InnerText;

                        // The enderEmit search is absolute and lists every enderEmit in the
                        // document, not only the one under newNodeEmit.
                        foreach (XmlNode node1 in newNodeEmit.SelectNodes("//nf:enderEmit", nsmgr))
                        {

                            // Re-selecting //nf:enderEmit from node1 returns the document's first
                            // enderEmit rather than node1 itself, so every iteration reads the
                            // same element.
                            XmlNode enderEmit = node1.SelectSingleNode("//nf:enderEmit", nsmgr);
                            if (enderEmit != null)
                            {
                                // xLgr, nro, xBairro, cMun, xMun, UF, CEP, cPais and xPais are
                                // absolute searches. Each takes the first element of its name in
                                // the document, which is the issuer's address only while enderEmit
                                // comes before enderDest.
                                XmlNode xLgr = enderEmit.SelectSingleNode("//nf:xLgr", nsmgr);
                                if (xLgr != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_endereco = xLgr.InnerText;
                                    else
                                        v_ds_emitente_Endereco = xLgr.InnerText;
                                }
                                XmlNode nro = enderEmit.SelectSingleNode("//nf:nro", nsmgr);
                                if (nro != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_numero = nro.InnerText;
                                    else
                                        v_ds_emitente_Numero = nro.InnerText;
                                }
                                // xCpl and fone use relative paths, so they are read only when
                                // they are direct children of enderEmit. A missing complement is
                                // therefore never taken from enderDest.
                                XmlNode xCpl = enderEmit.SelectSingleNode("nf:xCpl", nsmgr);
                                if (xCpl != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_complemento = xCpl.InnerText;
                                    else
                                        v_ds_emitente_Complemento = xCpl.InnerText;
                                }
                                XmlNode xBairro = enderEmit.SelectSingleNode("//nf:xBairro", nsmgr);
                                if (xBairro != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_bairro = xBairro.InnerText;
                                    else
                                        v_ds_emitente_Bairro = xBairro.InnerText;
                                }
                                // cMun stays text. With direction 1 it becomes the cliente
                                // municipality code, written as nr_codigo_municipio_emitente;
                                // otherwise it goes to v_cd_municipio.
                                XmlNode cMun = enderEmit.SelectSingleNode("//nf:cMun", nsmgr);
                                if (cMun != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_cd_cliente_municipio = cMun.InnerText;
                                    else
                                        v_cd_municipio = cMun.InnerText;
                                }
                                XmlNode xMun = enderEmit.SelectSingleNode("//nf:xMun", nsmgr);
                                if (xMun != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_municipio = xMun.InnerText;
                                    else
                                        v_ds_emitente_Cidade = xMun.InnerText;
                                }
                                XmlNode UF = enderEmit.SelectSingleNode("//nf:UF", nsmgr);
                                if (UF != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_uf = UF.InnerText;
                                    else
                                        v_ds_emitente_UF = UF.InnerText;
                                }
                                XmlNode CEP = enderEmit.SelectSingleNode("//nf:CEP", nsmgr);
                                if (CEP != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_CEP = CEP.InnerText;
                                    else
                                        v_ds_emitente_CEP = CEP.InnerText;
                                }
                                XmlNode cPais = enderEmit.SelectSingleNode("//nf:cPais", nsmgr);
                                if (cPais != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_cd_pais_emitente = cPais.InnerText;
                                    else
                                        v_ds_paisdest = cPais.InnerText;
                                }
                                XmlNode xPais = enderEmit.SelectSingleNode("//nf:xPais", nsmgr);
                                if (xPais != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_paisemitente = xPais.InnerText;
                                    else
                                        v_ds_nomePaisdest = xPais.InnerText;
                                }
                                XmlNode fone = enderEmit.SelectSingleNode("nf:fone", nsmgr);
                                if (fone != null)
                                {
                                    if (v_ind_movimentacao == 1)
                                        v_ds_cliente_fone = fone.InnerText;
                                    else
                                        v_ds_emitente_telefone = fone.InnerText;
                                }
                            }
                        }

                        XmlNode IE = newNodeEmit.SelectSingleNode("//nf:IE", nsmgr);
                        if (IE != null)
                        {
                            if (v_ind_movimentacao == 1)
                                v_ds_cliente_ie = IE.InnerText;
                            else
                                v_ds_emitente_IE = IE.InnerText;
                        }

                        // IM, IEST and CNAE always go to the emitente fields, whatever
                        // v_ind_movimentacao is, even when the issuer's other data was routed to
                        // the cliente.
                        XmlNode IM = newNodeEmit.SelectSingleNode("//nf:IM", nsmgr);
                        if (IM != null)
                            v_ds_emitente_Inscricao_Municipal = IM.InnerText;

                        XmlNode IEST = newNodeEmit.SelectSingleNode("//nf:IEST", nsmgr);
                        if (IEST != null)
                            v_ds_emitente_Substituicao_Tributaria = IEST.InnerText;

                        XmlNode CNAE = newNodeEmit.SelectSingleNode("//nf:CNAE", nsmgr);
                        if (CNAE != null)
                            v_ds_emitente_CNAE = CNAE.InnerText;
                    }


                    // The recipient block mirrors emit with the roles swapped: 0 sends its data to
                    // the cliente fields and any other value sends it to the emitente fields.
                    XmlNode newNodeDest = infNFe.SelectSingleNode("//nf:dest", nsmgr);
                    if (newNodeDest != null)
                    {
                        // Dest lookups here are relative ("nf:CNPJ"), so they read only the direct
                        // children of dest.
                        XmlNode CNPJ = newNodeDest.SelectSingleNode("nf:CNPJ", nsmgr);
                        if (CNPJ != null)
                        {
                            if (v_ind_movimentacao == 0)
                            {
                                v_ds_cliente_cnpj = CNPJ.InnerText;
                            }
                            else
                            {
                                v_ds_emitente_CNPJ = CNPJ.InnerText;
                            }
                        }

                        // CPF is read after CNPJ. If both are present, the CPF value is the one
                        // stored.
                        XmlNode CPF = newNodeDest.SelectSingleNode("nf:CPF", nsmgr);
                        if (CPF != null)
                            if (v_ind_movimentacao == 0)
                            {
                                v_ds_cliente_cnpj = CPF.InnerText;
                            }
                            else
                            {
                                v_ds_emitente_CNPJ = CPF.InnerText;
                            }

                        XmlNode xNome = newNodeDest.SelectSingleNode("nf:xNome", nsmgr);
                        if (xNome != null)
                        {
                            if (v_ind_movimentacao == 0)
                            {
                                // The dest name fills both the company name and the trade name
                                // when dest is the cliente.
                                v_ds_cliente_razao_social = v_ds_nome_fantasia = xNome.InnerText;
                            }
                            else
                            {
                                v_ds_emitente_Razao_Social = xNome.InnerText;
                            }

                        }

                        // Dest address fields follow the same v_ind_movimentacao routing as the
                        // dest identifiers above, with 0 meaning dest is the cliente.
                        foreach (XmlNode node1 in nfe.SelectNodes("//nf:enderDest", nsmgr))
                        {
                            // Re-selecting the absolute //nf:enderDest returns the document's
                            // first enderDest on every iteration, whichever node1 is current.
                            XmlNode enderDest = node1.SelectSingleNode("//nf:enderDest", nsmgr);
                            if (enderDest != null)
                            {
                                // Unlike the enderEmit reads, these lookups are relative. Only
                                // fields directly inside the selected enderDest are taken, and a
                                // missing one leaves its variable unchanged.
                                XmlNode xLgr = enderDest.SelectSingleNode("nf:xLgr", nsmgr);
                                if (xLgr != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_endereco = xLgr.InnerText;
                                    else
                                        v_ds_emitente_Endereco = xLgr.InnerText;
                                }

                                XmlNode nro = enderDest.SelectSingleNode("nf:nro", nsmgr);
                                if (nro != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_numero = nro.InnerText;
                                    else
                                        v_ds_emitente_Numero = nro.InnerText;
                                }

                                XmlNode xCpl = enderDest.SelectSingleNode("nf:xCpl", nsmgr);
                                if (xCpl != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_complemento = xCpl.InnerText;
                                    else
                                        v_ds_emitente_Complemento = xCpl.InnerText;
                                }

                                XmlNode xBairro = enderDest.SelectSingleNode("nf:xBairro", nsmgr);
                                if (xBairro != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_bairro = xBairro.InnerText;
                                    else
                                        v_ds_emitente_Bairro = xBairro.InnerText;
                                }

                                // With direction 0 the recipient's cMun fills
                                // v_cd_cliente_municipio. Otherwise it fills v_cd_municipio, the
                                // same variable the issuer's code uses when the issuer is the
                                // emitente.
                                XmlNode cMun = enderDest.SelectSingleNode("nf:cMun", nsmgr);
                                if (cMun != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_cd_cliente_municipio = cMun.InnerText;
                                    else
                                        v_cd_municipio = cMun.InnerText;
                                }

                                XmlNode xMun = enderDest.SelectSingleNode("nf:xMun", nsmgr);
                                if (xMun != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_municipio = xMun.InnerText;
                                    else
                                        v_ds_emitente_Cidade = xMun.InnerText;
                                }

                                XmlNode UF = enderDest.SelectSingleNode("nf:UF", nsmgr);
                                if (UF != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_uf = UF.InnerText;
                                    else
                                        v_ds_emitente_UF = UF.InnerText;
                                }

                                XmlNode CEP = enderDest.SelectSingleNode("nf:CEP", nsmgr);
                                if (CEP != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_CEP = CEP.InnerText;
                                    else
                                        v_ds_emitente_CEP = CEP.InnerText;
                                }

                                XmlNode cPais = enderDest.SelectSingleNode("nf:cPais", nsmgr);
                                if (cPais != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_cd_pais_emitente = cPais.InnerText;
                                    else
                                        v_ds_paisdest = cPais.InnerText;
                                }

                                XmlNode xPais = enderDest.SelectSingleNode("nf:xPais", nsmgr);
                                if (xPais != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_paisemitente = xPais.InnerText;
                                    else
                                        v_ds_nomePaisdest = xPais.InnerText;
                                }

                                XmlNode fone = enderDest.SelectSingleNode("nf:fone", nsmgr);
                                if (fone != null)
                                {
                                    if (v_ind_movimentacao == 0)
                                        v_ds_cliente_fone = fone.InnerText;
                                    else
                                        v_ds_emitente_telefone = fone.InnerText;
                                }
                            }
                        }

                        XmlNode IE = newNodeDest.SelectSingleNode("nf:IE", nsmgr);
                        if (IE != null)
                        {
                            if (v_ind_movimentacao == 0)
                            {
                                v_ds_cliente_ie = IE.InnerText;
                            }
                            else
                            {
                                v_ds_emitente_IE = IE.InnerText;
                            }
                        }

                        // The recipient email is kept only for direction 1, where the recipient is
                        // the emitente side. For 0 it is dropped.
                        XmlNode email = newNodeDest.SelectSingleNode("nf:email", nsmgr);
                        if (email != null)
                            if (v_ind_movimentacao == 1)
                                v_ds_emailDest = email.InnerText;

                        // ISUF is stored for every direction, unlike the other dest values.
                        XmlNode ISUF = newNodeDest.SelectSingleNode("nf:ISUF", nsmgr);
                        if (ISUF != null)
                            v_ds_suframaDest = ISUF.InnerText;
                    }

                    // Each det is copied into its own XmlDocument, so the "//" lookups below
                    // search only that item. Without the copy they would keep returning the first
                    // item's values.
                    foreach (XmlNode node1 in infNFe.SelectNodes("//nf:det", nsmgr))
                    {
                        // A fresh line object per item means no field carries over from a previous
                        // item. Fields absent from the XML keep the object's defaults.
                        clsFaturamentoLinha n = new clsFaturamentoLinha();
                        // OuterXml carries the det's namespace declaration, so the nf prefix still
                        // matches inside the copy.
                        node.LoadXml(node1.OuterXml);

                        if (node != null)
                        {
                            XmlNode prod = node.SelectSingleNode("//nf:cProd", nsmgr);
                            if (prod != null)
                                n.CodigoItem = prod.InnerText;

                            XmlNode cEAN = node.SelectSingleNode("//nf:cEAN", nsmgr);
                            if (cEAN != null)
                                n.CodigoBarras = cEAN.InnerText;

                            XmlNode xProd = node.SelectSingleNode("//nf:xProd", nsmgr);
                            if (xProd != null)
                                n.DescricaoItem = xProd.InnerText;

                            XmlNode NCM = node.SelectSingleNode("//nf:NCM", nsmgr);
                            // NCM is copied as text into ClasificaoFiscal, so any leading zeros
                            // are kept.
                            if (NCM != null)
                                n.ClasificaoFiscal = NCM.InnerText;

                            XmlNode CFOP = node.SelectSingleNode("//nf:CFOP", nsmgr);
                            // CFOP is stored as an integer. Non-numeric text throws and aborts the
                            // whole import.
                            if (CFOP != null)
                                n.CodigoCfop = Convert.ToInt32(CFOP.InnerText);

                            XmlNode uCom = node.SelectSingleNode("//nf:uCom", nsmgr);
                            if (uCom != null)
                                n.Unidade = uCom.InnerText;

                            XmlNode qCom = node.SelectSingleNode("//nf:qCom", nsmgr);
                            // Decimal parsing assumes a culture whose decimal separator is a
                            // comma. "12.5000" becomes "12,5000", which is 12.5 under such a
                            // culture. Under a dot culture the comma becomes a group separator and
                            // the value is wrong. The same rule applies to every Replace(".", ",")
                            // below.
                            if (qCom != null)
                                n.Quantidade = Convert.ToDecimal(qCom.InnerText.Replace(".", ","));

                            // Example under the comma convention: a vUnCom of "10.5000" becomes
                            // "10,5000", which gives a ValorUnitario of 10.5. An empty element
                            // throws from Convert.ToDecimal and stops the import.
                            XmlNode vUnCom = node.SelectSingleNode("//nf:vUnCom", nsmgr);
                            if (vUnCom != null)
                                n.ValorUnitario = Convert.ToDecimal(vUnCom.InnerText.Replace(".", ","));

                            // vProd is stored as declared. It is neither recomputed nor compared
                            // with Quantidade times ValorUnitario.
                            XmlNode vProd = node.SelectSingleNode("//nf:vProd", nsmgr);
                            if (vProd != null)
                                n.ValorTotal = Convert.ToDecimal(vProd.InnerText.Replace(".", ","));

                            // vFrete, vSeg, vDesc and vOutro here are the item's own shares. The
                            // invoice totals come from ICMSTot further down.
                            XmlNode vFrete = node.SelectSingleNode("//nf:vFrete", nsmgr);
                            if (vFrete != null)
                                n.ValorFrete = Convert.ToDecimal(vFrete.InnerText.Replace(".", ","));

                            XmlNode vSeg = node.SelectSingleNode("//nf:vSeg", nsmgr);
                            if (vSeg != null)
                                n.Seguro = Convert.ToDecimal(vSeg.InnerText.Replace(".", ","));

                            XmlNode vDesc = node.SelectSingleNode("//nf:vDesc", nsmgr);
                            if (vDesc != null)
                                n.ValorDesconto = Convert.ToDecimal(vDesc.InnerText.Replace(".", ","));

                            XmlNode nFCI = node.SelectSingleNode("//nf:nFCI", nsmgr);
                            if (nFCI != null)
                                n.NumeroFCI = nFCI.InnerText;

                            XmlNode vOutro = node.SelectSingleNode("//nf:vOutro", nsmgr);
                            if (vOutro != null)
                                n.Despesas = Convert.ToDecimal(vOutro.InnerText.Replace(".", ","));

                            // The import declaration number is held at invoice level, so when
                            // several items carry one, the last item's number is the one stored.
                            XmlNode nDI = node.SelectSingleNode("//nf:DI/nf:nDI", nsmgr);
                            if (nDI != null)
                                v_nr_DI = nDI.InnerText;

                            // This vTotTrib search stays inside the item copy, so it is the item's
                            // tax total, kept apart from the ICMSTot value read later.
                            XmlNode vTotTrib = node.SelectSingleNode("//nf:vTotTrib", nsmgr);
                            if (vTotTrib != null)
                                n.ValorTotalTributo = Convert.ToDecimal(vTotTrib.InnerText.Replace(".", ","));

                            XmlNode infAdProd = node.SelectSingleNode("//nf:infAdProd", nsmgr);
                            if (infAdProd != null)
                                n.InformacaoAdicionalProduto = infAdProd.InnerText;

                            // Each traceability group appends to the lot fields with a trailing
                            // ";" separator. For example, lots A1 and B2 give "A1;B2;". Dates are
                            // formatted with the current culture.
                            for (int i = 0; i < node.GetElementsByTagName("rastro").Count; i++)
                            {
                                // GetElementsByTagName matches on the element name, and the
                                // default namespace adds no prefix, so "rastro" finds the NF-e
                                // elements.
                                XmlNode oRastroItemNota = node.GetElementsByTagName("rastro")[i];
                                if (oRastroItemNota != null)
                                {
                                    // nLote, dFab and dVal are looked up as direct children of
                                    // each rastro, so each traceability group is read on its own.
                                    XmlNode newLote = oRastroItemNota.SelectSingleNode("nf:nLote", nsmgr);
                                    if (newLote != null)
                                    {
                                        n.Lote = n.Lote + newLote.InnerText + ";";
                                    }

                                    XmlNode newDataFabricacao = oRastroItemNota.SelectSingleNode("nf:dFab", nsmgr);
                                    if (newDataFabricacao != null)
                                    {
                                        // dFab is parsed and then written back with ToString in
                                        // the current culture. The appended text is therefore a
                                        // culture-formatted date and time, with a midnight time
                                        // part.
                                        n.Fabricacao = n.Fabricacao + Convert.ToDateTime(newDataFabricacao.InnerText).ToString() + ";";
                                    }

                                    XmlNode newDataValidade = oRastroItemNota.SelectSingleNode("nf:dVal", nsmgr);
                                    if (newDataValidade != null)
                                    {
                                        n.Validade = n.Validade + Convert.ToDateTime(newDataValidade.InnerText).ToString() + ";";
                                    }

                                    XmlNode newquantidade = oRastroItemNota.SelectSingleNode("nf:qLote", nsmgr);
                                    if (newDataValidade != null)
                                    {
                                        n.QuantidadeLote = n.QuantidadeLote + newquantidade.InnerText + ";";
                                    }
                                }
                            }

                            #region ICMS
                            // Only one ICMS group is expected per item. If several were present,
                            // the later blocks would overwrite the shared fields, because every
                            // block writes the same line properties.
                            XmlNode newNodeICMS00 = node.SelectSingleNode("//nf:ICMS00", nsmgr);
                            if (newNodeICMS00 != null)
                            {
                                // Inside the item copy this absolute path returns the item's first
                                // orig, whichever ICMS group newNodeICMS00 happens to be.
                                XmlNode orig = newNodeICMS00.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                // //nf:CST returns the first CST in the item. It is the ICMS CST
                                // only while the ICMS group comes before IPI, PIS and COFINS,
                                // which also carry CST elements.
                                XmlNode CST = newNodeICMS00.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }

                                XmlNode modBC = newNodeICMS00.SelectSingleNode("//nf:modBC", nsmgr);
                                if (modBC != null)
                                {
                                    n.ModalidadeBC = Convert.ToInt32(modBC.InnerText);
                                }

                                // vBC has the same ordering dependence. If the ICMS group has no
                                // vBC, the search can reach the IPI, PIS or COFINS vBC of the same
                                // item.
                                XmlNode vBC = newNodeICMS00.SelectSingleNode("//nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMS = newNodeICMS00.SelectSingleNode("//nf:pICMS", nsmgr);
                                if (pICMS != null)
                                {
                                    // pICMS is stored as the percentage written, not as a
                                    // fraction. For example, "18.00" gives 18.00 under the comma
                                    // culture.
                                    n.PorcentagemIcms = Convert.ToDecimal(pICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMS = newNodeICMS00.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }
                            }

                            // The ICMS blocks are tested one after another, not as alternatives,
                            // so the code never stops at the first group it finds. ICMS10 reads
                            // the ICMS00 fields plus the substitution fields.
                            XmlNode newNodeICMS10 = node.SelectSingleNode("//nf:ICMS10", nsmgr);
                            if (newNodeICMS10 != null)
                            {
                                XmlNode orig = newNodeICMS10.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CST = newNodeICMS10.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }

                                XmlNode modBC = newNodeICMS10.SelectSingleNode("//nf:modBC", nsmgr);
                                if (modBC != null)
                                {
                                    n.ModalidadeBC = Convert.ToInt32(modBC.InnerText);
                                }

                                XmlNode vBC = newNodeICMS10.SelectSingleNode("//nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMS = newNodeICMS10.SelectSingleNode("//nf:pICMS", nsmgr);
                                if (pICMS != null)
                                {
                                    n.PorcentagemIcms = Convert.ToDecimal(pICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMS = newNodeICMS10.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }

                                // modBCST has its own property, so it never overwrites the
                                // ModalidadeBC read just above.
                                XmlNode modBCST = newNodeICMS10.SelectSingleNode("//nf:modBCST", nsmgr);
                                if (modBCST != null)
                                {
                                    n.ModalidadeBCSubstituicaoTributaria = Convert.ToInt32(modBCST.InnerText);
                                }

                                XmlNode pMVAST = newNodeICMS10.SelectSingleNode("//nf:pMVAST", nsmgr);
                                if (pMVAST != null)
                                {
                                    n.PercMargemValorAdicionadoST = Convert.ToDecimal(pMVAST.InnerText.Replace(".", ","));
                                }
                                XmlNode pRedBCST = newNodeICMS10.SelectSingleNode("//nf:pRedBCST", nsmgr);
                                if (pRedBCST != null)
                                {
                                    n.PercentualReducaoBaseICMSST = Convert.ToDecimal(pRedBCST.InnerText.Replace(".", ","));
                                }
                                XmlNode vBCST = newNodeICMS10.SelectSingleNode("//nf:vBCST", nsmgr);
                                if (vBCST != null)
                                {
                                    n.ValorBaseCalculoICMSST = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));
                                }
                                XmlNode pICMSST = newNodeICMS10.SelectSingleNode("//nf:pICMSST", nsmgr);
                                if (pICMSST != null)
                                {
                                    n.PercAliquotaIcmsST = Convert.ToDecimal(pICMSST.InnerText.Replace(".", ","));
                                }
                                XmlNode vICMSST = newNodeICMS10.SelectSingleNode("//nf:vICMSST", nsmgr);
                                if (vICMSST != null)
                                {
                                    n.ValorICMSST = Convert.ToDecimal(vICMSST.InnerText.Replace(".", ","));
                                }
                            }

                            XmlNode newNodeICMS20 = node.SelectSingleNode("//nf:ICMS20", nsmgr);
                            if (newNodeICMS20 != null)
                            {
                                XmlNode orig = newNodeICMS20.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CST = newNodeICMS20.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }

                                XmlNode modBC = newNodeICMS20.SelectSingleNode("//nf:modBC", nsmgr);
                                if (modBC != null)
                                {
                                    n.ModalidadeBC = Convert.ToInt32(modBC.InnerText);
                                }

                                // pRedBC is read only by the 20, 51, 70, 90 and SN900 blocks.
                                // Other groups leave PercReducaoBCICMS at the line's default.
                                XmlNode pRedBC = newNodeICMS20.SelectSingleNode("//nf:pRedBC", nsmgr);
                                if (pRedBC != null)
                                {
                                    n.PercReducaoBCICMS = Convert.ToDecimal(pRedBC.InnerText.Replace(".", ","));
                                }

                                XmlNode vBC = newNodeICMS20.SelectSingleNode("//nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMS = newNodeICMS20.SelectSingleNode("//nf:pICMS", nsmgr);
                                if (pICMS != null)
                                {
                                    n.PorcentagemIcms = Convert.ToDecimal(pICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMS = newNodeICMS20.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }
                            }

                            // The 30 block reads no vBC, pICMS or vICMS, so ValorBaseCalculoIcms
                            // and ValorIcms keep their defaults. Only origin, CST and the
                            // substitution fields are set.
                            XmlNode newNodeICMS30 = node.SelectSingleNode("//nf:ICMS30", nsmgr);
                            if (newNodeICMS30 != null)
                            {
                                XmlNode orig = newNodeICMS30.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CST = newNodeICMS30.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }

                                XmlNode modBCST = newNodeICMS30.SelectSingleNode("//nf:modBCST", nsmgr);
                                if (modBCST != null)
                                {
                                    n.ModalidadeBCSubstituicaoTributaria = Convert.ToInt32(modBCST.InnerText);
                                }

                                XmlNode pMVAST = newNodeICMS30.SelectSingleNode("//nf:pMVAST", nsmgr);
                                if (pMVAST != null)
                                {
                                    n.PercMargemValorAdicionadoST = Convert.ToDecimal(pMVAST.InnerText.Replace(".", ","));
                                }

                                XmlNode pRedBCST = newNodeICMS30.SelectSingleNode("//nf:pRedBCST", nsmgr);
                                if (pRedBCST != null)
                                {
                                    n.PercentualReducaoBaseICMSST = Convert.ToDecimal(pRedBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode vBCST = newNodeICMS30.SelectSingleNode("//nf:vBCST", nsmgr);
                                if (vBCST != null)
                                {
                                    n.ValorBaseCalculoICMSST = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMSST = newNodeICMS30.SelectSingleNode("//nf:pICMSST", nsmgr);
                                if (pICMSST != null)
                                {
                                    n.PercAliquotaIcmsST = Convert.ToDecimal(pICMSST.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMSST = newNodeICMS30.SelectSingleNode("//nf:vICMSST", nsmgr);
                                if (vICMSST != null)
                                {
                                    n.ValorICMSST = Convert.ToDecimal(vICMSST.InnerText.Replace(".", ","));
                                }
                            }

                            // The 40 block sets only origin, CST and vICMS. Every other ICMS
                            // property keeps the line's default.
                            XmlNode newNodeICMS40 = node.SelectSingleNode("//nf:ICMS40", nsmgr);
                            if (newNodeICMS40 != null)
                            {
                                XmlNode orig = newNodeICMS40.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CST = newNodeICMS40.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }

                                XmlNode vICMS = newNodeICMS40.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }
                            }

                            // The 51 block reads the same fields as the 20 block.
                            XmlNode newNodeICMS51 = node.SelectSingleNode("//nf:ICMS51", nsmgr);
                            if (newNodeICMS51 != null)
                            {
                                XmlNode orig = newNodeICMS51.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CST = newNodeICMS51.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }

                                XmlNode modBC = newNodeICMS51.SelectSingleNode("//nf:modBC", nsmgr);
                                if (modBC != null)
                                {
                                    n.ModalidadeBC = Convert.ToInt32(modBC.InnerText);
                                }

                                XmlNode pRedBC = newNodeICMS51.SelectSingleNode("//nf:pRedBC", nsmgr);
                                if (pRedBC != null)
                                {
                                    n.PercReducaoBCICMS = Convert.ToDecimal(pRedBC.InnerText.Replace(".", ","));
                                }

                                XmlNode vBC = newNodeICMS51.SelectSingleNode("//nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMS = newNodeICMS51.SelectSingleNode("//nf:pICMS", nsmgr);
                                if (pICMS != null)
                                {
                                    n.PorcentagemIcms = Convert.ToDecimal(pICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMS = newNodeICMS51.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }
                            }

                            XmlNode newNodeICMS60 = node.SelectSingleNode("//nf:ICMS60", nsmgr);
                            if (newNodeICMS60 != null)
                            {
                                XmlNode orig = newNodeICMS60.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CST = newNodeICMS60.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }
                                // vBCSTRet and vICMSSTRet go to the Retido properties, which only
                                // the 60 and SN500 blocks fill.
                                XmlNode vBCSTRet = newNodeICMS60.SelectSingleNode("//nf:vBCSTRet", nsmgr);
                                if (vBCSTRet != null)
                                {
                                    n.ValorBaseCalculoICMSSTRetido = Convert.ToDecimal(vBCSTRet.InnerText.Replace(".", ","));
                                }
                                XmlNode vICMSSubstituto = newNodeICMS60.SelectSingleNode("//nf:vICMSSubstituto", nsmgr);
                                if (vICMSSubstituto != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vICMSSubstituto.InnerText.Replace(".", ","));
                                }
                                XmlNode vICMSSTRet = newNodeICMS60.SelectSingleNode("//nf:vICMSSTRet", nsmgr);
                                if (vICMSSTRet != null)
                                {
                                    n.ValorICMSSTRetido = Convert.ToDecimal(vICMSSTRet.InnerText.Replace(".", ","));
                                }
                            }

                            // The 70 block reads the union of what the 10 and 20 blocks read.
                            XmlNode newNodeICMS70 = node.SelectSingleNode("//nf:ICMS70", nsmgr);
                            if (newNodeICMS70 != null)
                            {
                                XmlNode orig = newNodeICMS70.SelectSingleNode("//nf:orig", nsmgr);
                                if (newNodeICMS70 != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CST = newNodeICMS70.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }

                                XmlNode modBC = newNodeICMS70.SelectSingleNode("//nf:modBC", nsmgr);
                                if (modBC != null)
                                {
                                    n.ModalidadeBC = Convert.ToInt32(modBC.InnerText);
                                }

                                XmlNode pRedBC = newNodeICMS70.SelectSingleNode("//nf:pRedBC", nsmgr);
                                if (pRedBC != null)
                                {
                                    n.PercReducaoBCICMS = Convert.ToDecimal(pRedBC.InnerText.Replace(".", ","));
                                }

                                XmlNode vBC = newNodeICMS70.SelectSingleNode("//nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMS = newNodeICMS70.SelectSingleNode("//nf:pICMS", nsmgr);
                                if (pICMS != null)
                                {
                                    n.PorcentagemIcms = Convert.ToDecimal(pICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMS = newNodeICMS70.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode modBCST = newNodeICMS70.SelectSingleNode("//nf:modBCST", nsmgr);
                                if (modBCST != null)
                                {
                                    n.ModalidadeBCSubstituicaoTributaria = Convert.ToInt32(modBCST.InnerText);
                                }

                                XmlNode pMVAST = newNodeICMS70.SelectSingleNode("//nf:pMVAST", nsmgr);
                                if (pMVAST != null)
                                {
                                    n.PercMargemValorAdicionadoST = Convert.ToDecimal(pMVAST.InnerText.Replace(".", ","));
                                }

                                XmlNode pRedBCST = newNodeICMS70.SelectSingleNode("//nf:pRedBCST", nsmgr);
                                if (pRedBCST != null)
                                {
                                    n.PercentualReducaoBaseICMSST = Convert.ToDecimal(pRedBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode vBCST = newNodeICMS70.SelectSingleNode("//nf:vBCST", nsmgr);
                                if (vBCST != null)
                                {
                                    n.ValorBaseCalculoICMSST = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMSST = newNodeICMS70.SelectSingleNode("//nf:pICMSST", nsmgr);
                                if (pICMSST != null)
                                {
                                    n.PercAliquotaIcmsST = Convert.ToDecimal(pICMSST.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMSST = newNodeICMS70.SelectSingleNode("//nf:vICMSST", nsmgr);
                                if (vICMSST != null)
                                {
                                    n.ValorICMSST = Convert.ToDecimal(vICMSST.InnerText.Replace(".", ","));
                                }
                            }

                            // The 90 block reads the same set as the 70 block in a different
                            // order. The order does not matter, because each value has its own
                            // property.
                            XmlNode newNodeICMS90 = node.SelectSingleNode("//nf:ICMS90", nsmgr);
                            if (newNodeICMS90 != null)
                            {
                                XmlNode orig = newNodeICMS90.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }
                                XmlNode CST = newNodeICMS90.SelectSingleNode("//nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributaria = CST.InnerText;
                                }
                                XmlNode modBC = newNodeICMS90.SelectSingleNode("//nf:modBC", nsmgr);
                                if (modBC != null)
                                {
                                    n.ModalidadeBC = Convert.ToInt32(modBC.InnerText);
                                }
                                XmlNode vBC = newNodeICMS90.SelectSingleNode("//nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }
                                XmlNode pRedBC = newNodeICMS90.SelectSingleNode("//nf:pRedBC", nsmgr);
                                if (pRedBC != null)
                                {
                                    n.PercReducaoBCICMS = Convert.ToDecimal(pRedBC.InnerText.Replace(".", ","));
                                }
                                XmlNode pICMS = newNodeICMS90.SelectSingleNode("//nf:pICMS", nsmgr);
                                if (pICMS != null)
                                {
                                    n.PorcentagemIcms = Convert.ToDecimal(pICMS.InnerText.Replace(".", ","));
                                }
                                XmlNode vICMS = newNodeICMS90.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }
                                XmlNode modBCST = newNodeICMS90.SelectSingleNode("//nf:modBCST", nsmgr);
                                if (modBCST != null)
                                {
                                    n.ModalidadeBCSubstituicaoTributaria = Convert.ToInt32(modBCST.InnerText);
                                }
                                XmlNode pMVAST = newNodeICMS90.SelectSingleNode("//nf:pMVAST", nsmgr);
                                if (pMVAST != null)
                                {
                                    n.PercMargemValorAdicionadoST = Convert.ToDecimal(pMVAST.InnerText.Replace(".", ","));
                                }
                                XmlNode pRedBCST = newNodeICMS90.SelectSingleNode("//nf:pRedBCST", nsmgr);
                                if (pRedBCST != null)
                                {
                                    n.PercentualReducaoBaseICMSST = Convert.ToDecimal(pRedBCST.InnerText.Replace(".", ","));
                                }
                                XmlNode vBCST = newNodeICMS90.SelectSingleNode("//nf:vBCST", nsmgr);
                                if (vBCST != null)
                                {
                                    n.ValorBaseCalculoICMSST = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));
                                }
                                XmlNode pICMSST = newNodeICMS90.SelectSingleNode("//nf:pICMSST", nsmgr);
                                if (pICMSST != null)
                                {
                                    n.PercAliquotaIcmsST = Convert.ToDecimal(pICMSST.InnerText.Replace(".", ","));
                                }
                                XmlNode vICMSST = newNodeICMS90.SelectSingleNode("//nf:vICMSST", nsmgr);
                                if (vICMSST != null)
                                {
                                    n.ValorICMSST = Convert.ToDecimal(vICMSST.InnerText.Replace(".", ","));
                                }
                            }

                            //SIMPLES
                            XmlNode newNodeICMSSN101 = node.SelectSingleNode("//nf:ICMSSN101", nsmgr);
                            if (newNodeICMSSN101 != null)
                            {
                                XmlNode orig = newNodeICMSSN101.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                // The Simples Nacional groups carry CSOSN instead of CST, and it
                                // is written to the same SituacaoTributaria property, so both
                                // kinds of code share one property.
                                XmlNode CSOSN = newNodeICMSSN101.SelectSingleNode("//nf:CSOSN", nsmgr);
                                if (CSOSN != null)
                                {
                                    n.SituacaoTributaria = CSOSN.InnerText;
                                }

                                // pCredSN and vCredICMSSN are read only by the SN101, SN201 and
                                // SN900 blocks.
                                XmlNode pCredSN = newNodeICMSSN101.SelectSingleNode("//nf:pCredSN", nsmgr);
                                if (pCredSN != null)
                                {
                                    n.PercentualCreditoSimples = Convert.ToDecimal(pCredSN.InnerText.Replace(".", ","));
                                }

                                XmlNode vCredICMSSN = newNodeICMSSN101.SelectSingleNode("//nf:vCredICMSSN", nsmgr);
                                if (vCredICMSSN != null)
                                {
                                    n.ValorCreditoSimples = Convert.ToDecimal(vCredICMSSN.InnerText.Replace(".", ","));
                                }
                            }

                            // The SN102 block sets only origin and CSOSN.
                            XmlNode newNodeICMSSN102 = node.SelectSingleNode("//nf:ICMSSN102", nsmgr);
                            if (newNodeICMSSN102 != null)
                            {
                                XmlNode orig = newNodeICMSSN102.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CSOSN = newNodeICMSSN102.SelectSingleNode("//nf:CSOSN", nsmgr);
                                if (CSOSN != null)
                                {
                                    n.SituacaoTributaria = CSOSN.InnerText;
                                }
                            }

                            // SN201 and SN202 read the same substitution fields. Only SN201 adds
                            // the credit values.
                            XmlNode newNodeICMSSN201 = node.SelectSingleNode("//nf:ICMSSN201", nsmgr);
                            if (newNodeICMSSN201 != null)
                            {
                                XmlNode orig = newNodeICMSSN201.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CSOSN = newNodeICMSSN201.SelectSingleNode("//nf:CSOSN", nsmgr);
                                if (CSOSN != null)
                                {
                                    n.SituacaoTributaria = CSOSN.InnerText;
                                }

                                XmlNode modBCST = newNodeICMSSN201.SelectSingleNode("//nf:modBCST", nsmgr);
                                if (modBCST != null)
                                {
                                    n.ModalidadeBCSubstituicaoTributaria = Convert.ToInt32(modBCST.InnerText);
                                }

                                XmlNode pMVAST = newNodeICMSSN201.SelectSingleNode("//nf:pMVAST", nsmgr);
                                if (pMVAST != null)
                                {
                                    n.PercMargemValorAdicionadoST = Convert.ToDecimal(pMVAST.InnerText.Replace(".", ","));
                                }

                                XmlNode pRedBCST = newNodeICMSSN201.SelectSingleNode("//nf:pRedBCST", nsmgr);
                                if (pRedBCST != null)
                                {
                                    n.PercentualReducaoBaseICMSST = Convert.ToDecimal(pRedBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode vBCST = newNodeICMSSN201.SelectSingleNode("//nf:vBCST", nsmgr);
                                if (vBCST != null)
                                {
                                    n.ValorBaseCalculoICMSST = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMSST = newNodeICMSSN201.SelectSingleNode("//nf:pICMSST", nsmgr);
                                if (pICMSST != null)
                                {
                                    n.PercAliquotaIcmsST = Convert.ToDecimal(pICMSST.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMSST = newNodeICMSSN201.SelectSingleNode("//nf:vICMSST", nsmgr);
                                if (vICMSST != null)
                                {
                                    n.ValorICMSST = Convert.ToDecimal(vICMSST.InnerText.Replace(".", ","));
                                }

                                XmlNode pCredSN = newNodeICMSSN201.SelectSingleNode("//nf:pCredSN", nsmgr);
                                if (pCredSN != null)
                                {
                                    n.PercentualCreditoSimples = Convert.ToDecimal(pCredSN.InnerText.Replace(".", ","));
                                }

                                XmlNode vCredICMSSN = newNodeICMSSN201.SelectSingleNode("//nf:vCredICMSSN", nsmgr);
                                if (vCredICMSSN != null)
                                {
                                    n.ValorCreditoSimples = Convert.ToDecimal(vCredICMSSN.InnerText.Replace(".", ","));
                                }
                            }

                            XmlNode newNodeICMSSN202 = node.SelectSingleNode("//nf:ICMSSN202", nsmgr);
                            if (newNodeICMSSN202 != null)
                            {
                                XmlNode orig = newNodeICMSSN202.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CSOSN = newNodeICMSSN202.SelectSingleNode("//nf:CSOSN", nsmgr);
                                if (CSOSN != null)
                                {
                                    n.SituacaoTributaria = CSOSN.InnerText;
                                }

                                XmlNode modBCST = newNodeICMSSN202.SelectSingleNode("//nf:modBCST", nsmgr);
                                if (modBCST != null)
                                {
                                    n.ModalidadeBCSubstituicaoTributaria = Convert.ToInt32(modBCST.InnerText);
                                }

                                XmlNode pMVAST = newNodeICMSSN202.SelectSingleNode("//nf:pMVAST", nsmgr);
                                if (pMVAST != null)
                                {
                                    n.PercMargemValorAdicionadoST = Convert.ToDecimal(pMVAST.InnerText.Replace(".", ","));
                                }

                                XmlNode pRedBCST = newNodeICMSSN202.SelectSingleNode("//nf:pRedBCST", nsmgr);
                                if (pRedBCST != null)
                                {
                                    n.PercentualReducaoBaseICMSST = Convert.ToDecimal(pRedBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode vBCST = newNodeICMSSN202.SelectSingleNode("//nf:vBCST", nsmgr);
                                if (vBCST != null)
                                {
                                    n.ValorBaseCalculoICMSST = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMSST = newNodeICMSSN202.SelectSingleNode("//nf:pICMSST", nsmgr);
                                if (pICMSST != null)
                                {
                                    n.PercAliquotaIcmsST = Convert.ToDecimal(pICMSST.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMSST = newNodeICMSSN202.SelectSingleNode("//nf:vICMSST", nsmgr);
                                if (vICMSST != null)
                                {
                                    n.ValorICMSST = Convert.ToDecimal(vICMSST.InnerText.Replace(".", ","));
                                }
                            }

                            // SN500 reads the same retained values as the 60 block, into the same
                            // properties.
                            XmlNode newNodeICMSSN500 = node.SelectSingleNode("//nf:ICMSSN500", nsmgr);
                            if (newNodeICMSSN500 != null)
                            {
                                XmlNode orig = newNodeICMSSN500.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CSOSN = newNodeICMSSN500.SelectSingleNode("//nf:CSOSN", nsmgr);
                                if (CSOSN != null)
                                {
                                    n.SituacaoTributaria = CSOSN.InnerText;
                                }

                                XmlNode vBCSTRet = newNodeICMSSN500.SelectSingleNode("//nf:vBCSTRet", nsmgr);
                                if (vBCSTRet != null)
                                {
                                    n.ValorBaseCalculoICMSSTRetido = Convert.ToDecimal(vBCSTRet.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMSSubstituto = newNodeICMSSN500.SelectSingleNode("//nf:vICMSSubstituto", nsmgr);
                                if (vICMSSubstituto != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vICMSSubstituto.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMSSTRet = newNodeICMSSN500.SelectSingleNode("//nf:vICMSSTRet", nsmgr);
                                if (vICMSSTRet != null)
                                {
                                    n.ValorICMSSTRetido = Convert.ToDecimal(vICMSSTRet.InnerText.Replace(".", ","));
                                }

                            }

                            // SN900 reads the widest set of fields: the normal ICMS values, the
                            // substitution values and the credit values.
                            XmlNode newNodeICMSSN900 = node.SelectSingleNode("//nf:ICMSSN900", nsmgr);
                            if (newNodeICMSSN900 != null)
                            {
                                XmlNode orig = newNodeICMSSN900.SelectSingleNode("//nf:orig", nsmgr);
                                if (orig != null)
                                {
                                    n.OrigemMercadoria = Convert.ToInt32(orig.InnerText);
                                }

                                XmlNode CSOSN = newNodeICMSSN900.SelectSingleNode("//nf:CSOSN", nsmgr);
                                if (CSOSN != null)
                                {
                                    n.SituacaoTributaria = CSOSN.InnerText;
                                }

                                XmlNode modBC = newNodeICMSSN900.SelectSingleNode("//nf:modBC", nsmgr);
                                if (modBC != null)
                                {
                                    n.ModalidadeBC = Convert.ToInt32(modBC.InnerText);
                                }

                                XmlNode vBC = newNodeICMSSN900.SelectSingleNode("//nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIcms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pRedBC = newNodeICMSSN900.SelectSingleNode("//nf:pRedBC", nsmgr);
                                if (pRedBC != null)
                                {
                                    n.PercReducaoBCICMS = Convert.ToDecimal(pRedBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMS = newNodeICMSSN900.SelectSingleNode("//nf:pICMS", nsmgr);
                                if (pICMS != null)
                                {
                                    n.PorcentagemIcms = Convert.ToDecimal(pICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMS = newNodeICMSSN900.SelectSingleNode("//nf:vICMS", nsmgr);
                                if (vICMS != null)
                                {
                                    n.ValorIcms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));
                                }

                                XmlNode modBCST = newNodeICMSSN900.SelectSingleNode("//nf:modBCST", nsmgr);
                                if (modBCST != null)
                                {
                                    n.ModalidadeBCSubstituicaoTributaria = Convert.ToInt32(modBCST.InnerText);
                                }

                                XmlNode pMVAST = newNodeICMSSN900.SelectSingleNode("//nf:pMVAST", nsmgr);
                                if (pMVAST != null)
                                {
                                    n.PercMargemValorAdicionadoST = Convert.ToDecimal(pMVAST.InnerText.Replace(".", ","));
                                }

                                XmlNode pRedBCST = newNodeICMSSN900.SelectSingleNode("//nf:pRedBCST", nsmgr);
                                if (pRedBCST != null)
                                {
                                    n.PercentualReducaoBaseICMSST = Convert.ToDecimal(pRedBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode vBCST = newNodeICMSSN900.SelectSingleNode("//nf:vBCST", nsmgr);
                                if (vBCST != null)
                                {
                                    n.ValorBaseCalculoICMSST = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));
                                }

                                XmlNode pICMSST = newNodeICMSSN900.SelectSingleNode("//nf:pICMSST", nsmgr);
                                if (pICMSST != null)
                                {
                                    n.PercAliquotaIcmsST = Convert.ToDecimal(pICMSST.InnerText.Replace(".", ","));
                                }

                                XmlNode vICMSST = newNodeICMSSN900.SelectSingleNode("//nf:vICMSST", nsmgr);
                                if (vICMSST != null)
                                {
                                    n.ValorICMSST = Convert.ToDecimal(vICMSST.InnerText.Replace(".", ","));
                                }

                                XmlNode pCredSN = newNodeICMSSN900.SelectSingleNode("//nf:pCredSN", nsmgr);
                                if (pCredSN != null)
                                {
                                    n.PercentualCreditoSimples = Convert.ToDecimal(pCredSN.InnerText.Replace(".", ","));
                                }

                                XmlNode vCredICMSSN = newNodeICMSSN900.SelectSingleNode("//nf:vCredICMSSN", nsmgr);
                                if (vCredICMSSN != null)
                                {
                                    n.ValorCreditoSimples = Convert.ToDecimal(vCredICMSSN.InnerText.Replace(".", ","));
                                }
                            }
                            #endregion

                            #region IPI
                            // IPI, PIS and COFINS use relative child paths under their group, so
                            // only that group's own CST and values are read.
                            XmlNode newNodeIPITrib = node.SelectSingleNode("//nf:IPITrib", nsmgr);
                            if (newNodeIPITrib != null)
                            {
                                XmlNode CST = newNodeIPITrib.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaIPI = CST.InnerText;
                                }

                                // This vBC path is relative to IPITrib, so it reads that group's
                                // own base and never the ICMS base earlier in the item.
                                XmlNode vBC = newNodeIPITrib.SelectSingleNode("nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoIpi = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pIPI = newNodeIPITrib.SelectSingleNode("nf:pIPI", nsmgr);
                                if (pIPI != null)
                                {
                                    n.PorcentagemIpi = Convert.ToDecimal(pIPI.InnerText.Replace(".", ","));
                                }

                                XmlNode vIPI = newNodeIPITrib.SelectSingleNode("nf:vIPI", nsmgr);
                                if (vIPI != null)
                                {
                                    n.ValorIpi = Convert.ToDecimal(vIPI.InnerText.Replace(".", ","));
                                }

                            }

                            // The non-taxed IPI, PIS and COFINS groups supply only the CST. The
                            // base, rate and value stay at their defaults.
                            XmlNode newNodeIPINT = node.SelectSingleNode("//nf:IPINT", nsmgr);
                            if (newNodeIPINT != null)
                            {
                                XmlNode CST = newNodeIPINT.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaIPI = CST.InnerText;
                                }
                            }
                            #endregion

                            #region PIS
                            // PISAliq and PISOutr fill the same four PIS properties. If both were
                            // present, PISOutr, which is read second, would replace the PISAliq
                            // values.
                            XmlNode newNodePISAliq = node.SelectSingleNode("//nf:PISAliq", nsmgr);
                            if (newNodePISAliq != null)
                            {
                                XmlNode CST = newNodePISAliq.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaPIS = CST.InnerText;
                                }

                                XmlNode vBC = newNodePISAliq.SelectSingleNode("nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoPIS = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pPIS = newNodePISAliq.SelectSingleNode("nf:pPIS", nsmgr);
                                if (pPIS != null)
                                {
                                    n.AliquotaPIS = Convert.ToDecimal(pPIS.InnerText.Replace(".", ","));
                                }

                                XmlNode vPIS = newNodePISAliq.SelectSingleNode("nf:vPIS", nsmgr);
                                if (vPIS != null)
                                {
                                    n.ValorPIS = Convert.ToDecimal(vPIS.InnerText.Replace(".", ","));
                                }

                            }

                            XmlNode newNodePISOutr = node.SelectSingleNode("//nf:PISOutr", nsmgr);
                            if (newNodePISOutr != null)
                            {
                                XmlNode CST = newNodePISOutr.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaPIS = CST.InnerText;
                                }

                                XmlNode vBC = newNodePISOutr.SelectSingleNode("nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoPIS = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pPIS = newNodePISOutr.SelectSingleNode("nf:pPIS", nsmgr);
                                if (pPIS != null)
                                {
                                    n.AliquotaPIS = Convert.ToDecimal(pPIS.InnerText.Replace(".", ","));
                                }

                                XmlNode vPIS = newNodePISOutr.SelectSingleNode("nf:vPIS", nsmgr);
                                if (vPIS != null)
                                {
                                    n.ValorPIS = Convert.ToDecimal(vPIS.InnerText.Replace(".", ","));
                                }
                            }

                            XmlNode newNodePISNT = node.SelectSingleNode("//nf:PISNT", nsmgr);
                            if (newNodePISNT != null)
                            {
                                XmlNode CST = newNodePISNT.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaPIS = CST.InnerText;
                                }
                            }
                            #endregion

                            #region COFINS
                            // COFINS is read in the order Aliq, NT, Outr, while PIS is read as
                            // Aliq, Outr, NT. Only the CST depends on that order, since NT
                            // supplies nothing else.
                            XmlNode newNodeCOFINSAliq = node.SelectSingleNode("//nf:COFINSAliq", nsmgr);
                            if (newNodeCOFINSAliq != null)
                            {
                                XmlNode CST = newNodeCOFINSAliq.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaCOFINS = CST.InnerText;
                                }

                                XmlNode vBC = newNodeCOFINSAliq.SelectSingleNode("nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoCOFINS = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pCOFINS = newNodeCOFINSAliq.SelectSingleNode("nf:pCOFINS", nsmgr);
                                if (pCOFINS != null)
                                {
                                    n.AliquotaCOFINS = Convert.ToDecimal(pCOFINS.InnerText.Replace(".", ","));
                                }

                                XmlNode vCOFINS = newNodeCOFINSAliq.SelectSingleNode("nf:vCOFINS", nsmgr);
                                if (vCOFINS != null)
                                {
                                    n.ValorCOFINS = Convert.ToDecimal(vCOFINS.InnerText.Replace(".", ","));
                                }

                            }

                            XmlNode newNodeCOFINSNT = node.SelectSingleNode("//nf:COFINSNT", nsmgr);
                            if (newNodeCOFINSNT != null)
                            {
                                XmlNode CST = newNodeCOFINSNT.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaCOFINS = CST.InnerText;
                                }
                            }

                            XmlNode newNodeCOFINSOutr = node.SelectSingleNode("//nf:COFINSOutr", nsmgr);
                            if (newNodeCOFINSOutr != null)
                            {
                                XmlNode CST = newNodeCOFINSOutr.SelectSingleNode("nf:CST", nsmgr);
                                if (CST != null)
                                {
                                    n.SituacaoTributariaCOFINS = CST.InnerText;
                                }

                                XmlNode vBC = newNodeCOFINSOutr.SelectSingleNode("nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoCOFINS = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                XmlNode pCOFINS = newNodeCOFINSOutr.SelectSingleNode("nf:pCOFINS", nsmgr);
                                if (pCOFINS != null)
                                {
                                    n.AliquotaCOFINS = Convert.ToDecimal(pCOFINS.InnerText.Replace(".", ","));
                                }

                                XmlNode vCOFINS = newNodeCOFINSOutr.SelectSingleNode("nf:vCOFINS", nsmgr);
                                if (vCOFINS != null)
                                {
                                    n.ValorCOFINS = Convert.ToDecimal(vCOFINS.InnerText.Replace(".", ","));
                                }

                            }
                            #endregion

                            #region Imposto Importação
                            // Import tax values are stored per item. The invoice-level total comes
                            // separately from ICMSTot.
                            XmlNode newNodeII = node.SelectSingleNode("//nf:II", nsmgr);
                            if (newNodeII != null)
                            {
                                XmlNode vBC = newNodeII.SelectSingleNode("nf:vBC", nsmgr);
                                if (vBC != null)
                                {
                                    n.ValorBaseCalculoII = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));
                                }

                                // vDespAdu and vIOF have their own properties and are not added
                                // into ValorII.
                                XmlNode vDespAdu = newNodeII.SelectSingleNode("nf:vDespAdu", nsmgr);
                                if (vDespAdu != null)
                                {
                                    n.ValorDespesaAduaneira = Convert.ToDecimal(vDespAdu.InnerText.Replace(".", ","));
                                }

                                XmlNode vII = newNodeII.SelectSingleNode("nf:vII", nsmgr);
                                if (vII != null)
                                {
                                    n.ValorII = Convert.ToDecimal(vII.InnerText.Replace(".", ","));
                                }

                                XmlNode vIOF = newNodeII.SelectSingleNode("nf:vIOF", nsmgr);
                                if (vIOF != null)
                                {
                                    n.ValorIOF = Convert.ToDecimal(vIOF.InnerText.Replace(".", ","));
                                }
                            }
                            #endregion
                            // The item is added even when none of its fields were found, so the
                            // line count always equals the det count.
                            FaturamentoLinha.Add(n);
                        }
                    }

                    // Both the total search and the ICMSTot search inside it are absolute, so
                    // every iteration reads the document's first ICMSTot. Its children are then
                    // read with relative paths.
                    foreach (XmlNode node1 in infNFe.SelectNodes("//nf:total", nsmgr))
                    {
                        XmlNode ICMSTot = node1.SelectSingleNode("//nf:ICMSTot", nsmgr);
                        if (ICMSTot != null)
                        {
                            // Totals are taken as declared in ICMSTot and are not recomputed from
                            // the items. A mismatch between the two passes through unchanged.
                            XmlNode vBC = ICMSTot.SelectSingleNode("nf:vBC", nsmgr);
                            // vBC and vICMS at this level are the invoice's ICMS totals. The
                            // relative paths keep them apart from the per-item values of the same
                            // names.
                            if (vBC != null)
                                v_vlr_base_icms = Convert.ToDecimal(vBC.InnerText.Replace(".", ","));

                            XmlNode vICMS = ICMSTot.SelectSingleNode("nf:vICMS", nsmgr);
                            if (vICMS != null)
                                v_vlr_icms = Convert.ToDecimal(vICMS.InnerText.Replace(".", ","));

                            XmlNode vBCST = ICMSTot.SelectSingleNode("nf:vBCST", nsmgr);
                            if (vBCST != null)
                                v_vlr_base_icms_substituicao = Convert.ToDecimal(vBCST.InnerText.Replace(".", ","));

                            XmlNode vST = ICMSTot.SelectSingleNode("nf:vST", nsmgr);
                            if (vST != null)
                                v_vlr_icms_substituicao = Convert.ToDecimal(vST.InnerText.Replace(".", ","));

                            // vProd, vFrete, vSeg, vDesc and vOutro here write the invoice-level
                            // fields, not any line.
                            XmlNode vProd = ICMSTot.SelectSingleNode("nf:vProd", nsmgr);
                            if (vProd != null)
                                v_vlr_total_prod = Convert.ToDecimal(vProd.InnerText.Replace(".", ","));

                            XmlNode vFrete = ICMSTot.SelectSingleNode("nf:vFrete", nsmgr);
                            if (vFrete != null)
                                v_vlr_frete = Convert.ToDecimal(vFrete.InnerText.Replace(".", ","));

                            XmlNode vSeg = ICMSTot.SelectSingleNode("nf:vSeg", nsmgr);
                            if (vSeg != null)
                                v_vlr_seguro = Convert.ToDecimal(vSeg.InnerText.Replace(".", ","));

                            XmlNode vDesc = ICMSTot.SelectSingleNode("nf:vDesc", nsmgr);
                            if (vDesc != null)
                                v_vlr_total_desconto = Convert.ToDecimal(vDesc.InnerText.Replace(".", ","));

                            // The vII and vIPI totals go to v_vlr_total_II and v_vlr_ipi, which
                            // are written later as vlr_II and vlr_total_ipi.
                            XmlNode vII = ICMSTot.SelectSingleNode("nf:vII", nsmgr);
                            if (vII != null)
                                v_vlr_total_II = Convert.ToDecimal(vII.InnerText.Replace(".", ","));

                            XmlNode vIPI = ICMSTot.SelectSingleNode("nf:vIPI", nsmgr);
                            if (vIPI != null)
                                v_vlr_ipi = Convert.ToDecimal(vIPI.InnerText.Replace(".", ","));

                            XmlNode vPIS = ICMSTot.SelectSingleNode("nf:vPIS", nsmgr);
                            if (vPIS != null)
                                v_vlr_total_PIS = Convert.ToDecimal(vPIS.InnerText.Replace(".", ","));

                            XmlNode vCOFINS = ICMSTot.SelectSingleNode("nf:vCOFINS", nsmgr);
                            if (vCOFINS != null)
                                v_vlr_total_COFINS = Convert.ToDecimal(vCOFINS.InnerText.Replace(".", ","));

                            XmlNode vOutro = ICMSTot.SelectSingleNode("nf:vOutro", nsmgr);
                            if (vOutro != null)
                                v_vlr_despesas = Convert.ToDecimal(vOutro.InnerText.Replace(".", ","));

                            // vNF is stored as declared. For example, "1234.56" becomes 1234.56
                            // under the comma culture.
                            XmlNode vNF = ICMSTot.SelectSingleNode("nf:vNF", nsmgr);
                            if (vNF != null)
                                v_vlr_total_nf = Convert.ToDecimal(vNF.InnerText.Replace(".", ","));

                            XmlNode vTotTrib = ICMSTot.SelectSingleNode("nf:vTotTrib", nsmgr);
                            if (vTotTrib != null)
                                v_vlr_total_tributo = Convert.ToDecimal(vTotTrib.InnerText.Replace(".", ","));
                        }
                    }

                    // Transport and volume data are kept at invoice level. Only the first vol
                    // found is read, so weights and counts of later volumes are not summed.
                    foreach (XmlNode node1 in infNFe.SelectNodes("//nf:transp", nsmgr))
                    {
                        // modFrete, placa and the vehicle UF use absolute paths and take the first
                        // match in the document. Non-numeric modFrete text throws.
                        XmlNode modFrete = node1.SelectSingleNode("//nf:modFrete", nsmgr);
                        if (modFrete != null)
                            v_ind_frete = Convert.ToInt32(modFrete.InnerText);

                        XmlNode placa = node1.SelectSingleNode("//nf:veicTransp/nf:placa", nsmgr);
                        if (placa != null)
                            v_ds_placa = placa.InnerText;

                        // Because the path ends in veicTransp/UF, only a UF directly inside
                        // veicTransp matches, never a party's UF.
                        XmlNode ufplaca = node1.SelectSingleNode("//nf:veicTransp/nf:UF", nsmgr);
                        if (ufplaca != null)
                            v_ds_uf_placa = ufplaca.InnerText;

                        // transporta is found with an absolute path, but its fields are read as
                        // direct children, so party data from emit or dest is never mixed in.
                        XmlNode transporta = node1.SelectSingleNode("//nf:transporta", nsmgr);
                        if (transporta != null)
                        {
                            XmlNode CNPJ = transporta.SelectSingleNode("nf:CNPJ", nsmgr);
                            if (CNPJ != null)
                            {
                                v_ds_transportador_cnpj = CNPJ.InnerText;
                            }

                            // The CPF is read after the CNPJ and overwrites it when both exist.
                            XmlNode CPF = transporta.SelectSingleNode("nf:CPF", nsmgr);
                            if (CPF != null)
                            {
                                v_ds_transportador_cnpj = CPF.InnerText;
                            }

                            XmlNode xNome = transporta.SelectSingleNode("nf:xNome", nsmgr);
                            if (xNome != null)
                            {
                                v_ds_transportador_razao_social = xNome.InnerText;
                            }

                            XmlNode IE = transporta.SelectSingleNode("nf:IE", nsmgr);
                            if (IE != null)
                            {
                                v_ds_transportador_ie = IE.InnerText;
                            }

                            XmlNode xEnder = transporta.SelectSingleNode("nf:xEnder", nsmgr);
                            if (xEnder != null)
                            {
                                v_ds_transportador_endereco = xEnder.InnerText;
                            }

                            XmlNode UF = transporta.SelectSingleNode("nf:UF", nsmgr);
                            if (UF != null)
                            {
                                v_ds_transportador_uf = UF.InnerText;
                            }

                            XmlNode xMun = transporta.SelectSingleNode("nf:xMun", nsmgr);
                            if (xMun != null)
                            {
                                v_ds_transportador_municipio = xMun.InnerText;
                            }
                        }

                        // vol and all its fields use absolute paths, so each value is the first
                        // element of its name anywhere in the document.
                        XmlNode vol = node1.SelectSingleNode("//nf:vol", nsmgr);
                        if (vol != null)
                        {
                            XmlNode qVol = vol.SelectSingleNode("//nf:qVol", nsmgr);
                            if (qVol != null)
                                v_vlr_qtde = Convert.ToDecimal(qVol.InnerText.Replace(".", ","));

                            XmlNode marca = vol.SelectSingleNode("//nf:marca", nsmgr);
                            if (marca != null)
                                v_ds_marca = marca.InnerText;

                            XmlNode esp = vol.SelectSingleNode("//nf:esp", nsmgr);
                            if (esp != null)
                                v_ds_especie = esp.InnerText;

                            XmlNode nVol = vol.SelectSingleNode("//nf:nVol", nsmgr);
                            // nVol is stored in v_ds_numero and written as ds_numero. The parties'
                            // street numbers use other variables, so the two never clash.
                            if (nVol != null)
                                v_ds_numero = nVol.InnerText;

                            XmlNode pesoL = vol.SelectSingleNode("//nf:pesoL", nsmgr);
                            if (pesoL != null)
                                v_dec_peso_liquido = Convert.ToDecimal(pesoL.InnerText.Replace(".", ","));

                            XmlNode pesoB = vol.SelectSingleNode("//nf:pesoB", nsmgr);
                            if (pesoB != null)
                                v_dec_peso_bruto = Convert.ToDecimal(pesoB.InnerText.Replace(".", ","));
                        }
                    }

                    // The dup search inside this loop is again absolute and lists every dup in the
                    // document. With one cobr each instalment is added once, and each further cobr
                    // would add all of them again.
                    foreach (XmlNode node3 in infNFe.SelectNodes("//nf:cobr", nsmgr))
                    {
                        foreach (XmlNode node2 in infNFe.SelectNodes("//nf:dup", nsmgr))
                        {
                            // A new parcel object per dup means no value carries over between
                            // instalments.
                            clsFaturamentoParcela n = new clsFaturamentoParcela();
                            // Each instalment is loaded into its own document, so "//nf:nDup" and
                            // the like resolve within that dup only.
                            XmlDocument node4 = new XmlDocument();
                            // OuterXml carries the namespace declaration into node4, so the nf
                            // prefix still matches in the copy.
                            node4.LoadXml(node2.OuterXml);
                            XmlNode node6 = node4;
                            if (node6 != null)
                            {
                                // nDup goes into NumeroNotaFiscal as text, so an instalment number
                                // such as "001" keeps its leading zeros.
                                XmlNode nDup = node6.SelectSingleNode("//nf:nDup", nsmgr);
                                if (nDup!= null)
                                    n.NumeroNotaFiscal = nDup.InnerText;

                                XmlNode dVenc = node6.SelectSingleNode("//nf:dVenc", nsmgr);
                                // dVenc is parsed with Convert.ToDateTime in the current culture.
                                // Text it cannot parse throws and stops the import.
                                if (dVenc != null)
                                    n.DataParcela = Convert.ToDateTime(dVenc.InnerText);

                                XmlNode vDup = node6.SelectSingleNode("//nf:vDup", nsmgr);
                                if (vDup != null)
                                    n.ValorParcela = Convert.ToDecimal(vDup.InnerText.Replace(".", ","));

                            }
                            // An instalment is added even when its fields are missing, with
                            // default date and value.
                            FaturamentoParcela.Add(n);
                        }
                    }

                    // Export and additional-info values are kept on a scratch clsFaturamento
                    // instance and only read back when the attributes are written.
                    XmlNode Exporta = infNFe.SelectSingleNode("//nf:exporta/nf:UFEmbarq", nsmgr);
                    // UFEmbarq and xLocEmbarq are read through exporta-qualified paths, so only
                    // elements directly under an exporta element match.
                    if (Exporta != null)
                        f.UFEmbarque = Exporta.InnerText;

                    XmlNode xLocEmbarq = infNFe.SelectSingleNode("//nf:exporta/nf:xLocEmbarq", nsmgr);
                    if (xLocEmbarq != null)
                        f.LocalEmbarque = xLocEmbarq.InnerText;

                    // Only the first infCpl in the document is kept. It goes into f.Observacao and
                    // is written out as ds_observacao.
                    XmlNode observacao = infNFe.SelectSingleNode("//nf:infAdic/nf:infCpl", nsmgr);
                    if (observacao != null)
                    {
                        f.Observacao = observacao.InnerText;
                    }
                }

                #region XML to Database
                // The internal XML is built as xml/dados_faturamento/dado_faturamento. The three
                // WriteEndElement calls below close them in reverse order.
                StringWriter sw = new StringWriter();
                // No WriteStartDocument is called, so the text passed to the procedure has no XML
                // declaration and starts with the xml element.
                XmlWriter xe = new XmlTextWriter(sw);
                xe.WriteStartElement("xml");
                xe.WriteStartElement("dados_faturamento");
                xe.WriteStartElement("dado_faturamento");
                // All header attributes must be written before GerarXml adds child elements.
                // XmlWriter rejects attributes after content has started.
                clsUtil.EscreverAtributo(xe, "cufValue", v_cufValue);
                clsUtil.EscreverAtributo(xe, "cnfValue", v_cnfValue);
                clsUtil.EscreverAtributo(xe, "descricaoCFOP", v_descricaoCFOP);
                clsUtil.EscreverAtributo(xe, "tipopagamento", v_tipopagamento);
                clsUtil.EscreverAtributo(xe, "codigoMunicipio", v_codigoMunicipio);
                clsUtil.EscreverAtributo(xe, "impressao", v_impressao);
                clsUtil.EscreverAtributo(xe, "tipoEmis", v_tipoEmis);
                clsUtil.EscreverAtributo(xe, "verificadorChave", v_verificadorChave);
                clsUtil.EscreverAtributo(xe, "tipoAmbiente", v_tipoAmbiente);
                clsUtil.EscreverAtributo(xe, "finalidadeNota", v_finalidadeNota);
                clsUtil.EscreverAtributo(xe, "processoEmissao", v_processoEmissao);
                clsUtil.EscreverAtributo(xe, "versaoNota", v_versaoNota);
                // The attribute names here are what the stored procedure receives, so renaming any
                // of them changes what it can read. Serie and modelo arrive as the integers parsed
                // from ide, so "001" arrives as 1.
                clsUtil.EscreverAtributo(xe, "v_nr_serie", v_nr_serie);
                clsUtil.EscreverAtributo(xe, "nr_modelo", v_nr_modelo);
                // The movement direction is sent along, so the procedure can interpret the cliente
                // and emitente fields in the same orientation used while parsing.
                clsUtil.EscreverAtributo(xe, "ind_movimentacao", v_ind_movimentacao);
                clsUtil.EscreverAtributo(xe, "nr_nota_fiscal", v_nr_nota_fiscal);
                // ds_nome_fantasia holds the issuer's xFant for direction 1 or the recipient's
                // xNome for 0. For any other value it stays empty, because it is a local.
                clsUtil.EscreverAtributo(xe, "ds_nome_fantasia", v_ds_nome_fantasia);
                clsUtil.EscreverAtributo(xe, "ds_cliente_razao_social", v_ds_cliente_razao_social);
                clsUtil.EscreverAtributo(xe, "ds_cliente_cnpj", v_ds_cliente_cnpj);
                clsUtil.EscreverAtributo(xe, "ds_cliente_ie", v_ds_cliente_ie);

                clsUtil.EscreverAtributo(xe, "ds_cliente_endereco", v_ds_cliente_endereco);
                clsUtil.EscreverAtributo(xe, "ds_cliente_bairro", v_ds_cliente_bairro);
                clsUtil.EscreverAtributo(xe, "ds_cliente_CEP", v_ds_cliente_CEP);
                clsUtil.EscreverAtributo(xe, "ds_cliente_municipio", v_ds_cliente_municipio);
                clsUtil.EscreverAtributo(xe, "ds_cliente_uf", v_ds_cliente_uf);
                // The cliente attributes carry the party chosen by v_ind_movimentacao, despite
                // names such as ds_cliente_fone_emitente and nr_numero_emitente.
                clsUtil.EscreverAtributo(xe, "ds_cliente_fone_emitente", v_ds_cliente_fone);

                // These three come from locals that start empty on each call. The other cliente
                // attributes come from fields that may still hold values from an earlier call.
                clsUtil.EscreverAtributo(xe, "nr_numero_emitente", v_ds_cliente_numero);
                clsUtil.EscreverAtributo(xe, "ds_complemento_emitente", v_ds_cliente_complemento);
                clsUtil.EscreverAtributo(xe, "nr_codigo_municipio_emitente", v_cd_cliente_municipio);
                clsUtil.EscreverAtributo(xe, "cd_pais_emitente", v_cd_pais_emitente);
                clsUtil.EscreverAtributo(xe, "ds_pais_emitente", v_ds_paisemitente);

                // The emitente attributes hold the other party. For direction 1 that party is the
                // recipient read from dest.
                clsUtil.EscreverAtributo(xe, "ds_emitente_CNPJ", v_ds_emitente_CNPJ);
                clsUtil.EscreverAtributo(xe, "ds_emitente_razao_social", v_ds_emitente_Razao_Social);
                clsUtil.EscreverAtributo(xe, "ds_emitente_endereco", v_ds_emitente_Endereco);
                clsUtil.EscreverAtributo(xe, "ds_emitente_numero", v_ds_emitente_Numero);
                clsUtil.EscreverAtributo(xe, "ds_emitente_complemento", v_ds_emitente_Complemento);
                clsUtil.EscreverAtributo(xe, "ds_emitente_bairro", v_ds_emitente_Bairro);
                clsUtil.EscreverAtributo(xe, "ds_emitente_cidade", v_ds_emitente_Cidade);
                clsUtil.EscreverAtributo(xe, "ds_emitente_nome_fantasia", v_ds_emitente_Razao_Social);
                // IM, IEST and CNAE are the issuer's values in every direction, exactly as read in
                // the emit block.
                clsUtil.EscreverAtributo(xe, "ds_emitente_inscricao_municipal", v_ds_emitente_Inscricao_Municipal);
                clsUtil.EscreverAtributo(xe, "ds_emitente_substituicao_tributaria", v_ds_emitente_Substituicao_Tributaria);
                clsUtil.EscreverAtributo(xe, "ds_emitente_CNAE", v_ds_emitente_CNAE);
                clsUtil.EscreverAtributo(xe, "cd_municipio", v_cd_municipio);
                clsUtil.EscreverAtributo(xe, "ds_emitente_uf", v_ds_emitente_UF);
                clsUtil.EscreverAtributo(xe, "ds_emitente_CEP", v_ds_emitente_CEP);
                // codigoPaisdestinatario and NomePaisdestinatario carry the emitente side's
                // country, following the mapping in both address blocks.
                clsUtil.EscreverAtributo(xe, "codigoPaisdestinatario", v_ds_paisdest);
                clsUtil.EscreverAtributo(xe, "NomePaisdestinatario", v_ds_nomePaisdest);
                clsUtil.EscreverAtributo(xe, "ds_emitente_telefone", v_ds_emitente_telefone);
                clsUtil.EscreverAtributo(xe, "ds_emitente_ie", v_ds_emitente_IE);
                clsUtil.EscreverAtributo(xe, "emailDestinatario", v_ds_emailDest);
                clsUtil.EscreverAtributo(xe, "SuframaDest", v_ds_suframaDest);

                // The totals are passed as the decimals parsed from ICMSTot, and EscreverAtributo
                // decides their text form.
                clsUtil.EscreverAtributo(xe, "vlr_base_icms", v_vlr_base_icms);
                clsUtil.EscreverAtributo(xe, "vlr_icms", v_vlr_icms);
                clsUtil.EscreverAtributo(xe, "vlr_base_icms_substituicao", v_vlr_base_icms_substituicao);
                clsUtil.EscreverAtributo(xe, "vlr_icms_substituicao", v_vlr_icms_substituicao);
                clsUtil.EscreverAtributo(xe, "vlr_total_prod", v_vlr_total_prod);
                clsUtil.EscreverAtributo(xe, "vlr_frete", v_vlr_frete);
                clsUtil.EscreverAtributo(xe, "vlr_seguro", v_vlr_seguro);
                clsUtil.EscreverAtributo(xe, "vlr_despesas", v_vlr_despesas);
                clsUtil.EscreverAtributo(xe, "vlr_total_desconto", v_vlr_total_desconto);
                clsUtil.EscreverAtributo(xe, "vlr_total_ipi", v_vlr_ipi);
                clsUtil.EscreverAtributo(xe, "vlr_total_nf", v_vlr_total_nf);

                // The transport and volume attributes reflect the first match of each element in
                // the document, as read in the transp loop.
                clsUtil.EscreverAtributo(xe, "ind_frete", v_ind_frete);
                clsUtil.EscreverAtributo(xe, "ds_placa", v_ds_placa);
                clsUtil.EscreverAtributo(xe, "ds_uf_placa", v_ds_uf_placa);
                clsUtil.EscreverAtributo(xe, "nr_quantidade", v_vlr_qtde);
                clsUtil.EscreverAtributo(xe, "ds_especie", v_ds_especie);
                clsUtil.EscreverAtributo(xe, "ds_marca", v_ds_marca);
                clsUtil.EscreverAtributo(xe, "ds_numero", v_ds_numero);
                clsUtil.EscreverAtributo(xe, "nr_peso_liquido", v_dec_peso_liquido);
                clsUtil.EscreverAtributo(xe, "nr_peso_bruto", v_dec_peso_bruto);
                // f.Observacao, f.UFEmbarque and f.LocalEmbarque come from the scratch instance.
                // For an invoice without those elements they hold whatever a new clsFaturamento
                // starts with.
                clsUtil.EscreverAtributo(xe, "ds_observacao", f.Observacao);

                clsUtil.EscreverAtributo(xe, "vlr_II", v_vlr_total_II);
                clsUtil.EscreverAtributo(xe, "vlr_PIS", v_vlr_total_PIS);
                clsUtil.EscreverAtributo(xe, "vlr_COFINS", v_vlr_total_COFINS);
                clsUtil.EscreverAtributo(xe, "nr_DI", v_nr_DI);
                clsUtil.EscreverAtributo(xe, "cd_UF", f.UFEmbarque);
                clsUtil.EscreverAtributo(xe, "ds_local_embarque", f.LocalEmbarque);

                clsUtil.EscreverAtributo(xe, "dt_emissao", v_dt_emissao);
                clsUtil.EscreverAtributo(xe, "dt_saida_entrada", v_dt_saida_entrada);
                clsUtil.EscreverAtributo(xe, "nr_chave", v_nr_chave);

                clsUtil.EscreverAtributo(xe, "ds_transportador_razao_social", v_ds_transportador_razao_social);
                // The transport id is written as ds_transportadora_cnpj even when it came from a
                // CPF.
                clsUtil.EscreverAtributo(xe, "ds_transportadora_cnpj", v_ds_transportador_cnpj);
                clsUtil.EscreverAtributo(xe, "ds_transportador_ie", v_ds_transportador_ie);
                clsUtil.EscreverAtributo(xe, "ds_transportador_endereco", v_ds_transportador_endereco);
                clsUtil.EscreverAtributo(xe, "ds_transportador_municipio", v_ds_transportador_municipio);
                clsUtil.EscreverAtributo(xe, "ds_transportador_uf", v_ds_transportador_uf);

                // Lines and instalments are written as children of dado_faturamento, after all of
                // its attributes.
                foreach (clsFaturamentoLinha c in v_faturamento_linha)
                {
                    // Each line writes its own element through GerarXml, in the order held by
                    // v_faturamento_linha, inside the still-open dado_faturamento.
                    c.GerarXml(xe);
                }
                foreach (clsFaturamentoParcela p2 in v_faturamento_parcela)
                {
                    p2.GerarXml(xe);
                }
                xe.WriteEndElement();
                xe.WriteEndElement();
                xe.WriteEndElement();
                // Closing the writer flushes it, so the StringWriter holds the full document only
                // after this call.
                xe.Close();
                #endregion

                //gravar dados em banco
                p[0].Value = sw.ToString();
                // The second parameter is created only here, so p[1] stays null until the document
                // has been fully built.
                p[1] = new SqlParameter("@fg_carga_nfe_nota_cliente", SqlDbType.Bit);
                // The bool is sent as a Bit value, so true becomes 1 and false becomes 0.
                p[1].Value = v_fg_cliente;
                MinValueToNull(p);

                // The procedure receives the whole invoice as one XML text, so header, lines and
                // instalments are stored in a single call.
                SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_gera_automatico_nota_entrada, p);
            }

        }
    }
}
