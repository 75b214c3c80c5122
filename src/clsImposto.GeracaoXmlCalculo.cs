/*
 * Builds an XML tax-calculation request for a single item and hands it, as a string, to
 * CalculaImpostos from elsewhere in the partial class. Each public method first loads the records
 * it needs: system configuration, supplier or client, product or raw material, and fiscal
 * operation. It then writes a dados root holding dado_local (origin and destination states),
 * dado_linha (the item line) and dado_outros (freight and other charges). The four variants differ
 * in how the item and the DI element are obtained: a description lookup, a caller-given NCM, a
 * product code, or a product code plus an inventory description. Only the CalculaImpostos call is
 * guarded, and its failures come back as text starting with "Erro: ".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using System.Xml;
using System.IO;

namespace lormero.Negocio
{
    // classe de papel                    classe --> clsImposto
    // tipo big                           big    --> 0  
    // valores inteiros                   int    --> 0   
    // valores decimais                   dec    --> 0.00
    // string como NULL                   str    --> NULL
    // datetime                           dt     --> 21001231 23:59:59.000

    public partial class clsImposto: Interfaces.IclsImposto
    {
        /// <summary>
        /// Handles either a client or a supplier as destination, and either a product or a raw
        /// material as item. Callers pass int.MinValue for the absent party and decimal.MinValue
        /// when no freight is given.
        /// </summary>
        public string GeraXmlCalculoImposto(int codigoCliente, int codigoFornecedor, int codigoItem, string descricaoItem,
                                            int quantidade, decimal valorUnitario, decimal valorProduto, decimal valorFrete,
                                            decimal valorDesconto, int OperacaoFiscal)
        {            
            // The XmlTextWriter writes into this StringWriter, whose text becomes the request once
            // the writer is closed.
            StringWriter swriter = new StringWriter();
            XmlWriter xw = new XmlTextWriter(swriter);
            // The configuration is a shared static object. Carregar is called on it on every
            // request before UFEmpresa is read as the origin state.
            clsConfiguracaoSistema cnfg = clsStaticConfiguracaoSistema.objConfig;
            cnfg.Carregar();                        
            clsProduto objProd = new clsProduto();            
            clsMateriaPrima objMt = new clsMateriaPrima();

            clsFornecedor objFornecedorNfe = new clsFornecedor();
            clsCliente objClienteNfe = new clsCliente();

            // int.MinValue means no supplier or no client was given; each one that was given is
            // loaded.
            if (codigoFornecedor != int.MinValue)
            {
                objFornecedorNfe.Carregar(codigoFornecedor);
            }
            if (codigoCliente != int.MinValue)
            {
                objClienteNfe.carregar(codigoCliente);
            }
            
            bool isProduto = true;
            DataTable dtItemNfe = new DataTable();
            // Whether the item is a product is decided by searching products by description: a
            // match with codigoItem's own product makes it a product code, and no such match
            // makes it a raw material code.
            dtItemNfe = objProd.Pesquisar(string.Empty, descricaoItem, -1, true, int.MinValue, int.MinValue);

            // codigoItem is an int, so the filter needs no quoting. With 42 it reads "cd_produto =
            // 42", and it only sees the rows the description search returned.
            if (dtItemNfe.Select("cd_produto = " + codigoItem).Length > 0)
            {
                objProd.Carregar(codigoItem);
            }
            else
            {
                isProduto = false;
                objMt.Carregar(codigoItem);
            }

            clsOperacaoFiscal objOperacaoFiscal = new clsOperacaoFiscal();
            // The fiscal operation record loaded here supplies the cfop and csticms values of the
            // line.
            objOperacaoFiscal.Carregar(OperacaoFiscal);

            xw.WriteStartElement("dados");

                xw.WriteStartElement("dado_local");
                    clsUtil.EscreverElemento(xw, "uforigem", cnfg.UFEmpresa);
                    // The destination state comes from the client's first address when a client
                    // code was given, and otherwise from the supplier's. The chosen party
                    // therefore needs at least one address loaded.
                    if (codigoCliente != int.MinValue)
                    {
                        clsUtil.EscreverElemento(xw, "ufdestino", ((clsEndereco)(objClienteNfe.Endereco[0])).UF);
                    }
                    else
                    {
                        clsUtil.EscreverElemento(xw, "ufdestino", ((clsEndereco)(objFornecedorNfe.Endereco[0])).UF);
                    }
                    // Both codes are written as received, so an absent party appears in the XML as
                    // int.MinValue.
                    clsUtil.EscreverElemento(xw, "codfornecedor", codigoFornecedor);
                    clsUtil.EscreverElemento(xw, "codcliente", codigoCliente);                    
                xw.WriteEndElement();
                
                // Both branches write the same element names. They differ in tipo (1 or 2), in
                // linha (0 or 1), in element order, and in which loaded object supplies codigo,
                // origem_mercadoria and ncm.
                if (isProduto)
                {
                    xw.WriteStartElement("dado_linha");
                        clsUtil.EscreverElemento(xw, "tipo", 1); // 1=produto final; 2=materia prima
                        clsUtil.EscreverElemento(xw, "linha", 0);                        
                        clsUtil.EscreverElemento(xw, "codigo", objProd.CodigoProduto);
                        clsUtil.EscreverElemento(xw, "origem_mercadoria", objProd.CodigoIcmsOrigemMercadoria);
                        clsUtil.EscreverElemento(xw, "ncm", objProd.CodigoNcm);                                                
                        clsUtil.EscreverElemento(xw, "quantidade", quantidade);                        
                        clsUtil.EscreverElemento(xw, "valorunitario", valorUnitario);
                        // cfop takes the fiscal operation's ID, and csticms takes its tax
                        // situation code.
                        clsUtil.EscreverElemento(xw, "cfop", objOperacaoFiscal.ID);
                        clsUtil.EscreverElemento(xw, "csticms", objOperacaoFiscal.CodigoSituacaoTributaria);
                    xw.WriteEndElement();
                }
                else
                {
                    xw.WriteStartElement("dado_linha");
                        clsUtil.EscreverElemento(xw, "linha", 1);
                        clsUtil.EscreverElemento(xw, "tipo", 2); // 1=produto final; 2=materia prima
                        clsUtil.EscreverElemento(xw, "codigo", objMt.IDMateriaPrima);
                        clsUtil.EscreverElemento(xw, "origem_mercadoria", objMt.CodigoIcmsOrigemMercadoria);
                        clsUtil.EscreverElemento(xw, "ncm", objMt.CodigoNCM);                                                                        
                        clsUtil.EscreverElemento(xw, "quantidade", quantidade);
                        clsUtil.EscreverElemento(xw, "valorunitario", valorUnitario);
                        clsUtil.EscreverElemento(xw, "cfop", objOperacaoFiscal.ID);
                        clsUtil.EscreverElemento(xw, "csticms", objOperacaoFiscal.CodigoSituacaoTributaria);
                    xw.WriteEndElement();
                }

                xw.WriteStartElement("dado_outros");
                // A freight of decimal.MinValue means none was given and is sent as 0. tipo_frete,
                // seguro and outras are fixed values.
                clsUtil.EscreverElemento(xw, "frete", valorFrete != decimal.MinValue ? valorFrete : 0);
                    clsUtil.EscreverElemento(xw, "tipo_frete", 1);
                    clsUtil.EscreverElemento(xw, "seguro", 0);
                    clsUtil.EscreverElemento(xw, "outras", 0);
                    clsUtil.EscreverElemento(xw, "outras", 0);
                xw.WriteEndElement();

            xw.WriteEndElement();

            // Closing flushes the writer, so the StringWriter holds the complete document before
            // ToString is read. A StringWriter keeps its text after being closed.
            xw.Close();

            string retorno = "";
            // Loading and XML writing above sit outside the try, so their exceptions reach the
            // caller. Only an exception from the calculation is turned into a message string.
            try
            {
                retorno = (this.CalculaImpostos(swriter.ToString()));
            }
            catch (Exception ex)
            {
                retorno = "Erro: " + ex.Message;
            }

            return (retorno);
        }

        /// <summary>
        /// Simulates a calculation without a stored item. The line uses codigo -1,
        /// origem_mercadoria 1 and the caller's NCM, and freight is 0. Only the supplier is loaded,
        /// and its first address gives the destination state.
        /// </summary>
        public string GeraXmlCalculoImpostoSimulacao(int codigoFornecedor, int codigoNcm,
                                            int quantidade, decimal valorUnitario, int OperacaoFiscal)
        {
            StringWriter swriter = new StringWriter();
            XmlWriter xw = new XmlTextWriter(swriter);
            clsConfiguracaoSistema cnfg = clsStaticConfiguracaoSistema.objConfig;
            cnfg.Carregar();
            clsFornecedor objFornecedorNfe = new clsFornecedor();
            objFornecedorNfe.Carregar(codigoFornecedor);
            clsOperacaoFiscal objOperacaoFiscal = new clsOperacaoFiscal();
            objOperacaoFiscal.Carregar(OperacaoFiscal);

            xw.WriteStartElement("dados");

            xw.WriteStartElement("dado_local");
            clsUtil.EscreverElemento(xw, "uforigem", cnfg.UFEmpresa);
            clsUtil.EscreverElemento(xw, "ufdestino", ((clsEndereco)(objFornecedorNfe.Endereco[0])).UF);
            clsUtil.EscreverElemento(xw, "codfornecedor", codigoFornecedor);
            // A fixed DI value is written here. The general method writes no DI element at all.
            clsUtil.EscreverElemento(xw, "DI", "123456789");
            xw.WriteEndElement();

            xw.WriteStartElement("dado_linha");
            clsUtil.EscreverElemento(xw, "tipo", 1); // 1=produto final; 2=materia prima
            clsUtil.EscreverElemento(xw, "linha", 0);                        
            clsUtil.EscreverElemento(xw, "codigo", -1);
            clsUtil.EscreverElemento(xw, "origem_mercadoria", 1);
            clsUtil.EscreverElemento(xw, "ncm", codigoNcm);                                                
            clsUtil.EscreverElemento(xw, "quantidade", quantidade);
            clsUtil.EscreverElemento(xw, "valorunitario", valorUnitario);
            clsUtil.EscreverElemento(xw, "cfop", objOperacaoFiscal.ID);
            clsUtil.EscreverElemento(xw, "csticms", objOperacaoFiscal.CodigoSituacaoTributaria);
            xw.WriteEndElement();

            xw.WriteStartElement("dado_outros");
            clsUtil.EscreverElemento(xw, "frete", 0);
            clsUtil.EscreverElemento(xw, "tipo_frete", 1);
            clsUtil.EscreverElemento(xw, "seguro", 0);
            clsUtil.EscreverElemento(xw, "outras", 0);
            clsUtil.EscreverElemento(xw, "outras", 0);
            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.Close();

            string retorno = "";
            try
            {
                retorno = (this.CalculaImpostos(swriter.ToString()));
            }
            catch (Exception ex)
            {
                retorno = "Erro: " + ex.Message;
            }

            return (retorno);
        }

        /// <summary>
        /// Works like the simulation but for a stored product. codigoItem is loaded directly as a
        /// product, with no description lookup, and the line is always written with tipo 1 and
        /// linha 0.
        /// </summary>
        public string GeraXmlCalculoImpostoSlot(int codigoFornecedor, int codigoItem,
                                    int quantidade, decimal valorUnitario, int OperacaoFiscal)
        {
            StringWriter swriter = new StringWriter();
            XmlWriter xw = new XmlTextWriter(swriter);
            clsConfiguracaoSistema cnfg = clsStaticConfiguracaoSistema.objConfig;
            cnfg.Carregar();
            clsProduto objProd = new clsProduto();
            clsFornecedor objFornecedorNfe = new clsFornecedor();

            objFornecedorNfe.Carregar(codigoFornecedor);
            objProd.Carregar(codigoItem);


            clsOperacaoFiscal objOperacaoFiscal = new clsOperacaoFiscal();
            objOperacaoFiscal.Carregar(OperacaoFiscal);

            xw.WriteStartElement("dados");

            xw.WriteStartElement("dado_local");
            clsUtil.EscreverElemento(xw, "uforigem", cnfg.UFEmpresa);
            clsUtil.EscreverElemento(xw, "ufdestino", ((clsEndereco)(objFornecedorNfe.Endereco[0])).UF);
            clsUtil.EscreverElemento(xw, "codfornecedor", codigoFornecedor);
            clsUtil.EscreverElemento(xw, "DI", "123456789");
            xw.WriteEndElement();

            xw.WriteStartElement("dado_linha");
            clsUtil.EscreverElemento(xw, "tipo", 1); // 1=produto final; 2=materia prima
            clsUtil.EscreverElemento(xw, "linha", 0);
            clsUtil.EscreverElemento(xw, "codigo", objProd.CodigoProduto);
            clsUtil.EscreverElemento(xw, "origem_mercadoria", objProd.CodigoIcmsOrigemMercadoria);
            clsUtil.EscreverElemento(xw, "ncm", objProd.CodigoNcm);
            clsUtil.EscreverElemento(xw, "quantidade", quantidade);
            clsUtil.EscreverElemento(xw, "valorunitario", valorUnitario);
            clsUtil.EscreverElemento(xw, "cfop", objOperacaoFiscal.ID);
            clsUtil.EscreverElemento(xw, "csticms", objOperacaoFiscal.CodigoSituacaoTributaria);
            xw.WriteEndElement();

            xw.WriteStartElement("dado_outros");
            clsUtil.EscreverElemento(xw, "frete", 0);
            clsUtil.EscreverElemento(xw, "tipo_frete", 1);
            clsUtil.EscreverElemento(xw, "seguro", 0);
            clsUtil.EscreverElemento(xw, "outras", 0);
            clsUtil.EscreverElemento(xw, "outras", 0);
            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.Close();

            string retorno = "";
            try
            {
                // As in the other variants, a failed calculation returns "Erro: " followed by the
                // exception message instead of throwing.
                retorno = (this.CalculaImpostos(swriter.ToString()));
            }
            catch (Exception ex)
            {
                retorno = "Erro: " + ex.Message;
            }

            return (retorno);
        }

        /// <summary>
        /// Works like the slot variant except for the DI element, which depends on
        /// descricaoInventario. That argument must not be null, because ToUpper is called on it
        /// outside the try.
        /// </summary>
        public string GeraXmlCalculoImpostoLisec(int codigoFornecedor, int codigoItem,
                                    int quantidade, decimal valorUnitario, decimal valorProduto, int OperacaoFiscal, string descricaoInventario)
        {
            StringWriter swriter = new StringWriter();
            XmlWriter xw = new XmlTextWriter(swriter);
            clsConfiguracaoSistema cnfg = clsStaticConfiguracaoSistema.objConfig;
            cnfg.Carregar();
            clsProduto objProd = new clsProduto();
            clsFornecedor objFornecedorNfe = new clsFornecedor();

            objFornecedorNfe.Carregar(codigoFornecedor);
            objProd.Carregar(codigoItem);

            clsOperacaoFiscal objOperacaoFiscal = new clsOperacaoFiscal();
            objOperacaoFiscal.Carregar(OperacaoFiscal);

            xw.WriteStartElement("dados");

            xw.WriteStartElement("dado_local");
            clsUtil.EscreverElemento(xw, "uforigem", cnfg.UFEmpresa);
            clsUtil.EscreverElemento(xw, "ufdestino", ((clsEndereco)(objFornecedorNfe.Endereco[0])).UF);
            clsUtil.EscreverElemento(xw, "codfornecedor", codigoFornecedor);
            // Both spellings are checked after upper-casing. "Courier Express" or "courrier"
            // selects the first fixed DI value, and any other text selects the second.
            if (descricaoInventario.ToUpper().Contains("COURRIER") || descricaoInventario.ToUpper().Contains("COURIER"))
            {
                    clsUtil.EscreverElemento(xw, "DI", "987654321");
            }
            else
            {
                clsUtil.EscreverElemento(xw, "DI", "123456789");
            }
            xw.WriteEndElement();

            xw.WriteStartElement("dado_linha");
            clsUtil.EscreverElemento(xw, "tipo", 1); // 1=produto final; 2=materia prima
            clsUtil.EscreverElemento(xw, "linha", 0);
            clsUtil.EscreverElemento(xw, "codigo", objProd.CodigoProduto);
            clsUtil.EscreverElemento(xw, "origem_mercadoria", objProd.CodigoIcmsOrigemMercadoria);
            clsUtil.EscreverElemento(xw, "ncm", objProd.CodigoNcm);
            clsUtil.EscreverElemento(xw, "quantidade", quantidade);
            clsUtil.EscreverElemento(xw, "valorunitario", valorUnitario);
            clsUtil.EscreverElemento(xw, "cfop", objOperacaoFiscal.ID);
            clsUtil.EscreverElemento(xw, "csticms", objOperacaoFiscal.CodigoSituacaoTributaria);
            xw.WriteEndElement();

            xw.WriteStartElement("dado_outros");
            clsUtil.EscreverElemento(xw, "frete", 0);
            clsUtil.EscreverElemento(xw, "tipo_frete", 1);
            clsUtil.EscreverElemento(xw, "seguro", 0);
            clsUtil.EscreverElemento(xw, "outras", 0);
            clsUtil.EscreverElemento(xw, "outras", 0);
            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.Close();

            string retorno = "";
            try
            {
                retorno = (this.CalculaImpostos(swriter.ToString()));
            }
            catch (Exception ex)
            {
                retorno = "Erro: " + ex.Message;
            }

            return (retorno);
        }

        /// <summary>
        /// Maps the decimal.MinValue sentinel to 0 and returns any other value unchanged, the same
        /// rule applied inline to the freight. For example, decimal.MinValue gives 0 and 12.5m
        /// gives 12.5m.
        /// </summary>
        private decimal CarregarDecimal(decimal valor)
        {
            if (valor == decimal.MinValue)
            {
                return (0);
            }
            else
            {
                return (valor);
            }
        }
    }
}
