/*
 * Computes the taxes of an invoice request in one pass and returns them as XML. The request is
 * read into the Dados dataset. The first dado_local row gives the states, the customer and the
 * import flag, and the first dado_outros row gives the header charges. Each line is priced in a
 * fixed order (II, IPI, PIS/COFINS, ICMS, then ICMS ST) because each later base uses the earlier
 * amounts. Operations and NCMs are loaded once per code and cached for the run. Line results fill
 * Impostos, whose total_geral row is built last from their sums.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// The tax calculation (IclsImposto.CalculaImpostos). It reads the request that GeraXmlCalculoImposto and the order
    /// imports write (the Dados schema: dado_local, dado_linha, dado_outros), works out each line's ICMS, ICMS ST,
    /// poverty fund, IPI, PIS, COFINS and II from the line's values, its NCM, its operação fiscal with that operation's
    /// ICMS/IPI/PIS/COFINS exceptions, the customer and the product, and answers the Impostos schema (dado_linha,
    /// total_geral) as XML, which the callers read back into Impostos.
    /// </summary>
    public partial class clsImposto
    {
        /// <summary>
        /// Answers one dado_linha per request line, in request order, and a single total_geral row,
        /// with every amount rounded to two places. A request without dado_linha rows still yields
        /// a total row with zero products.
        /// </summary>
        public string CalculaImpostos(string xmlEntrada)
        {
            DataSet dados = Dados;
            // IgnoreSchema reads the data into the tables Dados already defines, so any element or
            // column outside that schema is dropped silently.
            dados.ReadXml(new StringReader(xmlEntrada), XmlReadMode.IgnoreSchema);
            // Only the first row of each header table counts. When one is missing the row is null
            // and Texto, Valor and Inteiro give empty, zero and MinValue, so both states compare
            // as empty strings.
            DataRow local = dados.Tables["dado_local"].Rows.Count > 0 ? dados.Tables["dado_local"].Rows[0] : null;
            DataRow outros = dados.Tables["dado_outros"].Rows.Count > 0 ? dados.Tables["dado_outros"].Rows[0] : null;
            string ufOrigem = Texto(local, "uforigem");
            string ufDestino = Texto(local, "ufdestino");
            // Any non-empty DI value marks an import, which switches on II and the grossed-up ICMS
            // base further down.
            bool importacao = Texto(local, "DI") != string.Empty;

            // A customer who buys for consumption or pays no ICMS also pays ICMS on the IPI.
            clsCliente cliente = null;
            int codigoCliente = Inteiro(local, "codcliente");
            // Inteiro gives int.MinValue for a missing code, so the customer is loaded only for a
            // positive code and consumidorFinal stays false otherwise.
            if (codigoCliente > 0)
            {
                cliente = new clsCliente();
                cliente.carregar(codigoCliente);
            }
            bool consumidorFinal = cliente != null && (cliente.VendaConsumo || cliente.NaoContribuinteICMS);

            DataTable linhas = dados.Tables["dado_linha"];
            // The full product total must be known before the main loop, because each line's share
            // of the header charges is its value divided by this unrounded sum.
            decimal totalProdutos = 0;
            foreach (DataRow linha in linhas.Rows)
                totalProdutos += Valor(linha, "quantidade") * Valor(linha, "valorunitario");

            // The CST table is read once per call and scanned for every line.
            DataTable situacoes = new clsSituacaoTributaria().Pesquisar().Tables[0];
            // Caches keyed by CFOP and NCM code, so each operation and NCM is loaded once per call
            // however many lines share it.
            Hashtable operacoes = new Hashtable();
            Hashtable ncms = new Hashtable();
            DataSet impostos = Impostos;
            DataTable resultado = impostos.Tables["dado_linha"];

            for (int i = 0; i < linhas.Rows.Count; i++)
            {
                DataRow linha = linhas.Rows[i];
                int codigoNcm = Inteiro(linha, "ncm");
                // A missing origin (MinValue) is clamped to 0, which is then used for the origin
                // matches and as the first digit of sttributaria.
                int origem = Math.Max(Inteiro(linha, "origem_mercadoria"), 0);
                int cfop = Inteiro(linha, "cfop");
                if (!operacoes.ContainsKey(cfop))
                {
                    clsOperacaoFiscal carregada = new clsOperacaoFiscal();
                    carregada.Carregar(cfop);
                    operacoes[cfop] = carregada;
                }
                clsOperacaoFiscal operacao = (clsOperacaoFiscal)operacoes[cfop];
                if (!ncms.ContainsKey(codigoNcm))
                {
                    clsNcm carregado = new clsNcm();
                    carregado.Carregar(codigoNcm);
                    ncms[codigoNcm] = carregado;
                }
                clsNcm ncm = (clsNcm)ncms[codigoNcm];

                // Freight, insurance, other charges and the discount are shared by the lines in proportion to their value.
                decimal valor = Valor(linha, "quantidade") * Valor(linha, "valorunitario");
                // Example: lines worth 300 and 100 get shares 0.75 and 0.25, so a freight of 10
                // becomes 7.50 and 2.50. Each share is rounded on its own, so three equal lines
                // split 10 as 3.33 each and the line sums can differ from the header amount by a
                // cent. A zero product total gives every line a zero share.
                decimal parte = totalProdutos > 0 ? valor / totalProdutos : 0;
                decimal frete = Arredonda(Valor(outros, "frete") * parte);
                decimal seguro = Arredonda(Valor(outros, "seguro") * parte);
                decimal outras = Arredonda(Valor(outros, "outras") * parte);
                decimal desconto = Arredonda(Valor(outros, "valor_desconto") * parte);
                decimal baseOperacao = valor + frete + seguro + outras - desconto;
                decimal aliquotaII = importacao ? Aliquota(ncm.AliquotaII) : 0;
                // II is charged on the goods value alone, without freight or discount; Aliquota
                // turns an unset (MinValue) rate into 0.
                decimal ii = Arredonda(valor * aliquotaII / 100);

                // ICMS: the state pair's row of the NCM gives the rate, the reduction, the MVA and the poverty fund; the
                // origin of the goods may set another rate; the operation's exception for the NCM changes the CST.
                clsNcmIcms icmsNcm = null;
                // Only the first row for the exact origin/destination pair is used. With no such
                // row the ICMS rate, reduction, poverty fund, MVA and ST all fall to zero.
                foreach (clsNcmIcms candidato in ncm.NcmIcms)
                    if (candidato.UfOrigem == ufOrigem && candidato.UfDestino == ufDestino && icmsNcm == null)
                        icmsNcm = candidato;
                decimal aliquotaIcms = icmsNcm != null ? Aliquota(icmsNcm.AliquotaIcms) : 0;
                // Every matching origin row overwrites the rate, so the last one in the list wins.
                // A row with CodigoCliente MinValue matches any customer, so a generic row listed
                // after the customer's own row replaces it.
                if (ncm.NcmOrigemMercadoria != null)
                    foreach (clsNcmOrigemMercadoria porOrigem in ncm.NcmOrigemMercadoria)
                        if (porOrigem.CodigoOrigemMercadoria == origem && porOrigem.UFDestino == ufDestino
                            && (porOrigem.CodigoCliente == int.MinValue || porOrigem.CodigoCliente == codigoCliente))
                            aliquotaIcms = Aliquota(porOrigem.AliquotaIcms);
                // A positive rate sent on the line overrides both the NCM rate and the origin
                // rate.
                if (Valor(linha, "aliquotaicms") > 0)
                    aliquotaIcms = Valor(linha, "aliquotaicms");
                string cstIcms = Texto(linha, "csticms");
                // The last exception for this NCM with a non-empty CST wins.
                foreach (clsOperacaoFiscalExcessaoICMS excecao in operacao.ExcessaoFiscalICMS)
                    if (excecao.CodigoNCM == codigoNcm && excecao.NumeroSituacaoTributaria != string.Empty)
                        cstIcms = excecao.NumeroSituacaoTributaria;
                DataRow situacao = null;
                // The last row with this CST wins. An unknown or empty CST leaves situacao null,
                // which counts as taxed, without ST and without base reduction.
                foreach (DataRow candidata in situacoes.Rows)
                    if (candidata["nr_situacao_tributaria"].ToString() == cstIcms)
                        situacao = candidata;
                bool tributado = situacao == null || Marcado(situacao, "fg_tributado");
                bool substituicao = situacao != null && Marcado(situacao, "fg_substituicao_tributaria");

                // IPI: the NCM's rate, or the operation's exception for the NCM (by state and origin when it names
                // them), or the line's own TIPI exception; none when the operation's IPI CST exempts it.
                decimal aliquotaIpi = Aliquota(ncm.AliquotaIpi);
                // Aplica decides each exception. Later matches overwrite earlier ones, and the
                // line's TIPI exception below beats them all.
                foreach (clsOperacaoFiscalExcessaoIPI excecao in operacao.ExcessaoFiscalIPI)
                    if (Aplica(excecao.CodigoNCM, excecao.UF, excecao.OrigemMercadoria, codigoNcm, ufDestino, origem))
                        aliquotaIpi = Aliquota(excecao.PercentualAliquota);
                if (Marcado(linha, "fg_excecao_ipi") && !linha.IsNull("vlr_excessao_tipi"))
                    aliquotaIpi = Valor(linha, "vlr_excessao_tipi");
                string cstIpi = string.Empty;
                if (operacao.CodigoSituacaoTributariaIpiSaida != int.MinValue)
                {
                    clsSituacaoTributariaIpi situacaoIpi = new clsSituacaoTributariaIpi();
                    situacaoIpi.Carregar(operacao.CodigoSituacaoTributariaIpiSaida);
                    cstIpi = situacaoIpi.NumeroSituacaoTributariaIpi;
                }
                // These IPI CSTs zero the rate, even one set by the TIPI exception, so both the
                // IPI and its reported base come out zero.
                if (Array.IndexOf(new string[] { "02", "03", "04", "05", "51", "52", "53", "54", "55" }, cstIpi) >= 0)
                    aliquotaIpi = 0;
                // The IPI base is the operation base plus II. Example: base 1000, II 0 and rate 10
                // give 100.00.
                decimal ipi = Arredonda((baseOperacao + ii) * aliquotaIpi / 100);

                // PIS and COFINS: the operation's CSTs, or its exception for the product; the NCM's rates, or the
                // operation's exception for the NCM. Only CST 01 and 02 are charged.
                string cstPis = operacao.CodigoSituacaoTributariaPis;
                string cstCofins = operacao.CodigoSituacaoTributariaCofins;
                // Lines of tipo 2 never take a product exception. For the other lines, the last
                // exception with the line's codigo sets both CSTs.
                foreach (clsOperacaoFiscalExcecaoProdutoPisCofins excecao in operacao.ExcessaoFiscalProdutoPisCofins)
                    if (Inteiro(linha, "tipo") != 2 && excecao.CodigoProduto == Inteiro(linha, "codigo"))
                    {
                        cstPis = excecao.NumeroSituacaoTributariaPis;
                        cstCofins = excecao.NumeroSituacaoTributariaCofins;
                    }
                decimal aliquotaPis = Aliquota(ncm.AliquotaPis);
                foreach (clsOperacaoFiscalExcessaoPIS excecao in operacao.ExcessaoFiscalPIS)
                    if (Aplica(excecao.CodigoNCM, excecao.UF, excecao.OrigemMercadoria, codigoNcm, ufDestino, origem))
                        aliquotaPis = Aliquota(excecao.PercentualAliquota);
                decimal aliquotaCofins = Aliquota(ncm.AliquotaCofins);
                foreach (clsOperacaoFiscalExcessaoCOFINS excecao in operacao.ExcessaoFiscalCOFINS)
                    if (Aplica(excecao.CodigoNCM, excecao.UF, excecao.OrigemMercadoria, codigoNcm, ufDestino, origem))
                        aliquotaCofins = Aliquota(excecao.PercentualAliquota);
                // PIS and COFINS use the goods value less the discount share, leaving out freight,
                // insurance and other charges.
                decimal basePisCofins = valor - desconto;
                decimal pis = cstPis == "01" || cstPis == "02" ? Arredonda(basePisCofins * aliquotaPis / 100) : 0;
                decimal cofins = cstCofins == "01" || cstCofins == "02" ? Arredonda(basePisCofins * aliquotaCofins / 100) : 0;

                // The base reduction applies only when the CST is flagged for it and a state-pair
                // row exists. For imports the ICMS base below is grossed up by the ICMS rate:
                // base, II, IPI, PIS and COFINS of 1000 at 18% give 1000 / 0.82 = 1219.51.
                // Otherwise the ICMS base is the operation base, plus the IPI for a final
                // consumer. The reduction percentage is taken off last.
                decimal reducao = icmsNcm != null && situacao != null && Marcado(situacao, "fg_reducao_base") ? Aliquota(icmsNcm.AliquotaReducaoBase) : 0;
                // An import's ICMS base carries the II, the IPI, PIS and COFINS and the ICMS itself.
                decimal baseIcms = tributado ? Arredonda((importacao ? (baseOperacao + ii + ipi + pis + cofins) / (1 - aliquotaIcms / 100)
                    : baseOperacao + (consumidorFinal ? ipi : 0)) * (1 - reducao / 100)) : 0;
                // Example: a base of 1219.51 at 18% gives 219.51. An untaxed CST leaves the base,
                // and so the ICMS, at zero.
                decimal icms = Arredonda(baseIcms * aliquotaIcms / 100);
                // The line's own deferral, when positive, replaces v_diferimento. Example: ICMS of
                // 180 with 50% deferred leaves 90.00, and the percentage used is written to the
                // output.
                decimal diferimento = Valor(linha, "diferimento") > 0 ? Valor(linha, "diferimento") : v_diferimento;
                icms -= Arredonda(icms * diferimento / 100);
                decimal fundoPobreza = icmsNcm != null ? Aliquota(icmsNcm.PercentualFundoProbreza) : 0;

                // ICMS ST: the customer's MVA for the NCM, else the state pair's; the interstate ST rate when set.
                decimal mva = 0, baseIcmsSt = 0, icmsSt = 0;
                // ST is computed only for a CST flagged for substitution that also has a
                // state-pair row; otherwise MVA, base and amount stay zero.
                if (substituicao && icmsNcm != null)
                {
                    mva = Aliquota(icmsNcm.AliquotaMva);
                    // A matching customer entry replaces the state pair's MVA, and the last match
                    // wins.
                    if (ncm.NcmCliente != null)
                        foreach (clsNcmCliente ivaCliente in ncm.NcmCliente)
                            if (ivaCliente.CodigoCliente == codigoCliente)
                                mva = Aliquota(ivaCliente.AliquotaIVA);
                    // Between different states, a positive interstate ST rate replaces the line's
                    // ICMS rate.
                    decimal aliquotaSt = ufOrigem != ufDestino && Aliquota(icmsNcm.AliquotaICMSOutraUF) > 0 ? icmsNcm.AliquotaICMSOutraUF : aliquotaIcms;
                    baseIcmsSt = Arredonda((baseOperacao + ipi) * (1 + mva / 100) * (1 - Aliquota(icmsNcm.AliquotaReducaoBaseIcmsSt) / 100));
                    // Example: base 1000, IPI 100, MVA 40% and no reduction give 1540.00. At 18%
                    // that is 277.20, and less the own ICMS of 180 it leaves 97.20. A result below
                    // zero is reported as zero.
                    icmsSt = Math.Max(0, Arredonda(baseIcmsSt * aliquotaSt / 100) - icms);
                }

                DataRow saida = resultado.NewRow();
                // The request's line number is kept when sent; otherwise the position in the
                // request is used.
                saida["linha"] = linha.IsNull("linha") ? i : linha["linha"];
                saida["tipo"] = linha["tipo"];
                saida["codigo"] = linha["codigo"];
                saida["codigokit"] = linha["codigokit"];
                saida["origem_mercadoria"] = origem;
                saida["ncm"] = codigoNcm;
                saida["codigoCFOP"] = operacao.Codigo;
                // The origin digit and the CST string are concatenated, so origin 0 and CST 00
                // give 000.
                saida["sttributaria"] = origem + cstIcms;
                saida["fg_brinde"] = Marcado(linha, "fg_brinde");
                saida["lote"] = Texto(linha, "lote");
                saida["diferimento"] = diferimento;
                saida["vlr_frete"] = frete;
                saida["vlr_seguro"] = seguro;
                saida["vlr_despesa"] = outras;
                // An untaxed CST reports a zero rate even when one was found.
                saida["aliquotaicms"] = tributado ? aliquotaIcms : 0;
                saida["ICMSReducaoBase"] = reducao;
                saida["bcicms"] = baseIcms;
                saida["icms"] = icms;
                saida["aliquotaicmspobreza"] = fundoPobreza;
                saida["bcicmspobreza"] = fundoPobreza > 0 ? baseIcms : 0;
                // The poverty fund amounts are the fund percentage times the ICMS and ST bases. A
                // zero percentage zeroes both the reported bases and the amounts.
                saida["icmspobreza"] = Arredonda(baseIcms * fundoPobreza / 100);
                saida["bcicmspobrezaST"] = fundoPobreza > 0 ? baseIcmsSt : 0;
                saida["icmspobrezaST"] = Arredonda(baseIcmsSt * fundoPobreza / 100);
                saida["ICMS_MVA"] = mva;
                saida["bcicmsst"] = baseIcmsSt;
                saida["icmsst"] = icmsSt;
                // Without a state-pair row, or with the codes unset, the modalities default to 3
                // and 4.
                saida["modalidade_BC"] = icmsNcm != null && icmsNcm.CodigoIcmsModalidadeBaseCalculo != int.MinValue ? icmsNcm.CodigoIcmsModalidadeBaseCalculo : 3;
                saida["ind_modalidade_BC_substituicao_tributaria"] = icmsNcm != null && icmsNcm.CodigoIcmsModalidadeBaseCalculoSubstituicao != int.MinValue ? icmsNcm.CodigoIcmsModalidadeBaseCalculoSubstituicao : 4;
                saida["aliquotaipi"] = aliquotaIpi;
                // IPI, II, PIS and COFINS bases are reported only when their rate, import flag or
                // amount makes them apply.
                saida["bcipi"] = aliquotaIpi > 0 ? baseOperacao + ii : 0;
                saida["ipi"] = ipi;
                saida["descricao_ST_IPI"] = cstIpi;
                saida["aliquotaii"] = aliquotaII;
                saida["bcii"] = importacao ? valor : 0;
                saida["ii"] = ii;
                saida["aliquotapis"] = aliquotaPis;
                saida["bcpis"] = pis > 0 ? basePisCofins : 0;
                saida["pis"] = pis;
                saida["descricao_ST_PIS"] = cstPis;
                saida["aliquotacofins"] = aliquotaCofins;
                saida["bccofins"] = cofins > 0 ? basePisCofins : 0;
                saida["cofins"] = cofins;
                saida["descricao_ST_COFINS"] = cstCofins;
                saida["totallinha"] = Arredonda(valor);
                saida["valorunit"] = Valor(linha, "valorunitario");
                // Any decimal column still null or holding -1 is set to 0. As a result, every
                // decimal in the answer has a value, including columns this method never writes.
                foreach (DataColumn coluna in resultado.Columns)
                    if (coluna.DataType == typeof(decimal) && (saida.IsNull(coluna) || (decimal)saida[coluna] == -1))
                        saida[coluna] = 0m;
                resultado.Rows.Add(saida);
            }

            // The invoice totals: the sums of the lines, and what the customer pays.
            DataTable totais = impostos.Tables["total_geral"];
            DataRow total = totais.NewRow();
            // Each decimal total column takes the sum of the line column of the same name, or 0
            // when the lines have none. The specific totals below then overwrite some of these
            // sums.
            foreach (DataColumn coluna in totais.Columns)
                if (coluna.DataType == typeof(decimal))
                    total[coluna] = resultado.Columns.Contains(coluna.ColumnName) ? Soma(resultado, coluna.ColumnName) : 0m;
            // Header amounts are used as sent rather than the rounded per-line shares, so the
            // totals repeat the request's own freight, insurance, other charges and discount.
            decimal acrescimos = Valor(outros, "frete") + Valor(outros, "seguro") + Valor(outros, "outras") - Valor(outros, "valor_desconto");
            total["totalprodutos"] = Arredonda(totalProdutos);
            total["totalfrete"] = Valor(outros, "frete");
            total["totaldesconto"] = Valor(outros, "valor_desconto");
            total["total_despesas"] = Valor(outros, "seguro") + Valor(outros, "outras");
            total["total_icms_st_cobrar"] = Soma(resultado, "icmsst") + Soma(resultado, "icmspobrezaST");
            total["total_ipi_cobrar"] = Soma(resultado, "ipi");
            // The invoice total adds products, IPI, ST with its poverty fund, and the net charges;
            // the own ICMS is not added. Example: 1000 + 100 + 97.20 + 10 = 1207.20.
            total["total"] = Arredonda(totalProdutos) + Soma(resultado, "ipi") + (decimal)total["total_icms_st_cobrar"] + acrescimos;
            total["total_cobrar"] = total["total"];
            total["msg_legal"] = string.Empty;
            total["bcis"] = "0";
            total["bcibs"] = "0";
            total["bccbs"] = "0";
            totais.Rows.Add(total);
            // GetXml writes the data without the schema; the callers read it back into their
            // Impostos dataset.
            return impostos.GetXml();
        }

        /// <summary>
        /// An exception of the operation applies to the NCM when it names it, and to the state and origin it names.
        /// </summary>
        private static bool Aplica(int ncmExcecao, string ufExcecao, int origemExcecao, int ncm, string uf, int origem)
        {
            // The NCM must match exactly, while an empty UF or a MinValue origin matches any state
            // or origin. Example: an exception for NCM 5 with an empty UF and origin 1 applies to
            // NCM 5 in every state, but only for origin 1.
            return ncmExcecao == ncm && (string.IsNullOrEmpty(ufExcecao) || ufExcecao == uf)
                && (origemExcecao == int.MinValue || origemExcecao == origem);
        }

        private static decimal Soma(DataTable tabela, string coluna)
        {
            decimal soma = 0;
            foreach (DataRow linha in tabela.Rows)
                soma += Valor(linha, coluna);
            return soma;
        }

        private static decimal Arredonda(decimal valor)
        {
            // Midpoints round away from zero: 2.345 becomes 2.35, where the default banker's
            // rounding would give 2.34.
            return Math.Round(valor, 2, MidpointRounding.AwayFromZero);
        }

        private static decimal Aliquota(decimal valor)
        {
            // MinValue marks an unset rate, which counts as zero.
            return valor == decimal.MinValue ? 0 : valor;
        }

        private static decimal Valor(DataRow linha, string coluna)
        {
            // A null row or a DBNull value reads as 0; any other value goes through
            // Convert.ToDecimal.
            return linha == null || linha.IsNull(coluna) ? 0 : Convert.ToDecimal(linha[coluna]);
        }

        private static int Inteiro(DataRow linha, string coluna)
        {
            // A missing value reads as int.MinValue, the same unset marker the loaded records use,
            // so callers test for it or clamp it.
            return linha == null || linha.IsNull(coluna) ? int.MinValue : Convert.ToInt32(linha[coluna]);
        }

        private static string Texto(DataRow linha, string coluna)
        {
            // A null row or a DBNull value reads as the empty string.
            return linha == null || linha.IsNull(coluna) ? string.Empty : linha[coluna].ToString();
        }

        private static bool Marcado(DataRow linha, string coluna)
        {
            // A null row or a DBNull value reads as false; any other value goes through
            // Convert.ToBoolean.
            return linha != null && !linha.IsNull(coluna) && Convert.ToBoolean(linha[coluna]);
        }
    }
}
