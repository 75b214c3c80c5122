/*
 * Moves e-commerce data between XML text and the business objects. AlteraEnderecoCliente and
 * InserePedidoVenda read an incoming XML string attribute by attribute into clsCliente or
 * clsPedidoVenda objects and then save them. The Gera methods build outgoing XML strings, either
 * from stored-procedure results or from DataTable fields already held by the instance. The readers
 * tell tags apart only by whether an element is empty and by attribute name, never by element
 * name, so a given attribute name always fills the same object. Every generator collects its text
 * in a StringWriter and returns it as a string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using System.IO;
using System.Xml.Serialization;


using lormero.AcessoDados;
using lormero.Negocio;
using System.Data.SqlTypes;
using lormero.Negocio.Interfaces;
using lormero.Negocio.Segmento.Distribuicao;

using System.IO.Compression;


namespace lormero.Negocio
{
    public partial class clsECommerce : clsBase
    {
        #region Metodos
        /// <summary>
        /// Builds one client with a single address, person and telephone from the XML. It then
        /// looks up an existing client by CPF or CNPJ and saves the result with Alterar.
        /// </summary>
        public virtual void AlteraEnderecoCliente(int codigoEmpresaAdmin, string xml,int CodigoUsuario)
        {
            #region instancia
            clsCliente Cliente = new clsCliente();
            clsEndereco Endereco = new clsEndereco();
            clsPessoa Pessoa = new clsPessoa();
            clsTelefone Telefone = new clsTelefone();
            #endregion

            // The XML is read as a forward-only stream; setting XmlResolver to null stops the
            // reader from resolving external DTDs or entities named in the document.
            StringReader strreader = new StringReader(xml);
            XmlTextReader reader = new XmlTextReader(strreader);
            reader.XmlResolver = null;

            while (reader.Read())
            {
                // Empty elements carry the client and telephone attributes, and non-empty elements
                // with attributes carry the address and person attributes; end tags and text nodes
                // are skipped.
                if (reader.IsStartElement())
                {
                    if (reader.IsEmptyElement)
                    {
                        // Echoes each empty element to the console as its tag name followed by the
                        // closing mark; the attribute values are not printed.
                        Console.Write("<{0}", reader.Name);
                        if (reader.HasAttributes)
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                switch (reader.Name)
                                {
                                    #region atributos de tag login
                                    case "ds_razao_social":
                                        Cliente.RazaoSocial = reader.Value;
                                        break;
                                    case "ds_nome_fantasia":
                                        Cliente.NomeFantasia = reader.Value;
                                        break;
                                    case "ds_web_site":
                                        Cliente.WebSite = reader.Value;
                                        break;
                                    case "nr_cnpj":
                                        Cliente.CNPJ = reader.Value;
                                        break;
                                    case "nr_cpf":
                                        Cliente.CPF = reader.Value;
                                        break;
                                    case "cd_cliente":
                                        // cd_cliente sets Codigo here, but a CPF or CNPJ match
                                        // found after parsing can replace it.
                                        Cliente.Codigo = Convert.ToInt32(reader.Value);
                                        break;
                                    case "cd_transportadora":
                                        Cliente.CodigoTransportadora = Convert.ToInt32(reader.Value);
                                        break;
                                    case "nr_inscricao_estadual":
                                        Cliente.InscricaoEstadual = reader.Value;
                                        break;
                                    case "cd_regiao":
                                        Cliente.CodigoRegiao = Convert.ToInt32(reader.Value);
                                        break;
                                    case "cd_tipo_cliente":
                                        Cliente.TipoCliente = Convert.ToInt32(reader.Value);
                                        break;
                                    case "cd_condicao_faturamento":
                                        Cliente.CondicaoFaturamento = Convert.ToInt32(reader.Value);
                                        break;
                                    case "ind_tipo_dolar":
                                        Cliente.TipoDolar = Convert.ToInt32(reader.Value);
                                        break;
                                    case "vlr_dolar":
                                        Cliente.ValorDolar = Convert.ToDouble(reader.Value);
                                        break;
                                    case "vlr_encargos":
                                        Cliente.ValorEncargos = Convert.ToDecimal(reader.Value);
                                        break;
                                    case "ind_terceirista":
                                        // A flag is true for any value other than the literal 0,
                                        // so both 1 and S count as set.
                                        Cliente.Terceirista = reader.Value != "0";
                                        break;
                                    case "ind_isento_ipi":
                                        Cliente.IsentoIPI = reader.Value != "0";
                                        break;
                                    case "fg_credito_verificado":
                                        Cliente.CreditoVerificado = reader.Value != "0";
                                        
                                        break;
                                    case "fg_credito_aprovado":
                                        Cliente.CreditoAprovado = reader.Value != "0";
                                        break;
                                    case "ind_apuracao_fiscal":
                                        // The integer is cast to clsCliente.ApuracaoFiscal without
                                        // a range check, so any number is kept as it stands.
                                        Cliente.ModeloApuracaoFiscal = (clsCliente.ApuracaoFiscal)Convert.ToInt32(reader.Value);
                                        break;
                                    case "nr_dia_mes_faturamento":
                                        Cliente.DiaFaturamento = Convert.ToInt32(reader.Value);
                                        break;
                                    case "ind_boleto":
                                        Cliente.GeraBoletoBancario = reader.Value != "0";
                                        break;
                                    case "fg_utiliza_estoque_terceirista":
                                        Cliente.UtilizaEstoqueTerceirista = reader.Value != "0";
                                        break;
                                    case "fg_puxada":
                                        Cliente.Puxada = reader.Value != "0";
                                        break;
                                    case "fg_retencao":
                                        Cliente.Retencao = reader.Value != "0";
                                        break;
                                    case "fg_laudo":
                                        Cliente.Laudo = reader.Value != "0";
                                        break;
                                    case "cd_banco":
                                        Cliente.CodigoBanco = Convert.ToInt32(reader.Value);
                                        break;
                                    case "nr_perc_desconto":
                                        Cliente.PercentualDesconto = Convert.ToDecimal(reader.Value);
                                        break;
                                    case "fg_pre_faturamento":
                                        Cliente.PreFaturamento = reader.Value != "0";
                                        break;
                                    case "fg_frete":
                                        Cliente.TipoFrete = reader.Value != "0";
                                        break;
                                    case "fg_isento_icms":
                                        Cliente.IsentoICMS = reader.Value != "0";
                                        break;
                                    case "fg_venda_consumo":
                                        Cliente.VendaConsumo = reader.Value != "0";
                                        break;
                                    case "fg_faturamento_mes_subsequente":
                                        Cliente.FaturamentoMesSubsequente = reader.Value != "0";
                                        break;
                                    case "fg_nao_contribuinte_icms":
                                        Cliente.NaoContribuinteICMS = reader.Value != "0";
                                        break;
                                    case "fg_ativo":
                                        Cliente.Ativo = reader.Value != "0";
                                        break;
                                    default:
                                        // Any attribute outside the client list clears Observacoes
                                        // before the telephone names are tried, so an element
                                        // carrying telephone or unknown attributes leaves
                                        // Observacoes empty.
                                        Cliente.Observacoes = String.Empty;
                                        #endregion
                                        // Telephone attributes are recognised only on empty
                                        // elements, because this switch sits inside the
                                        // empty-element branch; names it does not list have no
                                        // effect.
                                        switch (reader.Name)
                                        {

                                            //tag "telefone"
                                            #region atributos de tag telefone
                                            case "cd_telefone":
                                                Telefone.CodigoTelefone = Convert.ToInt32(reader.Value);
                                                break;
                                            case "cd_tipo_telefone":
                                                Telefone.TipoTelefone = Convert.ToInt32(reader.Value);
                                                break;
                                            case "nr_ddd":
                                                Telefone.DDD = Convert.ToInt32(reader.Value);
                                                break;
                                            case "nr_ddi":
                                                Telefone.DDI = Convert.ToInt32(reader.Value);
                                                break;
                                            case "nr_telefone":
                                                Telefone.Telefone = reader.Value;
                                                break;
                                                #endregion
                                        }
                                        break;
                                }

                            }

                            // Moves the reader from the last attribute back to the element node,
                            // so the next Read continues after this element.
                            reader.MoveToElement();
                        }

                        Console.WriteLine("/>");

                    }
                    else if (reader.HasAttributes)
                    {
                        // Only one Endereco and one Pessoa exist, so a second element carrying
                        // these attributes overwrites the same objects instead of adding another
                        // address or person.
                        while (reader.MoveToNextAttribute())
                        {

                            switch (reader.Name)
                            {
                                case "cd_endereco":
                                    Endereco.Codigo = Convert.ToInt32(reader.Value);
                                    break;
                                case "cd_tipo_endereco":
                                    Endereco.TipoEndereco = Convert.ToInt32(reader.Value);
                                    break;
                                case "ds_endereco":
                                    Endereco.Endereco = reader.Value;
                                    break;
                                case "nr_numero":
                                    Endereco.Numero = reader.Value;
                                    break;
                                case "ds_bairro":
                                    Endereco.Bairro = reader.Value;
                                    break;
                                case "nr_cep":
                                    Endereco.CEP = reader.Value;
                                    break;
                                case "ds_cidade":
                                    Endereco.Cidade = reader.Value;
                                    break;
                                case "ds_uf":
                                    Endereco.UF = reader.Value;
                                    break;
                                //tag "pessoa"
                                #region atributos de tag pessoa
                                case "cd_pessoa":
                                    Pessoa.CodigoPessoa = Convert.ToInt32(reader.Value);
                                    break;
                                case "ds_nome":
                                    Pessoa.Nome = reader.Value;
                                    break;
                                case "ds_email":
                                    Pessoa.email = reader.Value;
                                    break;
                                case "cd_cargo":
                                    Pessoa.Cargo = Convert.ToInt32(reader.Value);
                                    break;
                                default: break;
                                    #endregion
                            }
                        }

                        // Console echo of a non-empty start tag, with the attributes left out as
                        // in the empty-element branch.
                        Console.WriteLine(">");
                        reader.MoveToElement();
                    }
                }
            }

            // The parsed objects are linked only after the whole document is read: telephone under
            // person, person under address, address under client, even when the XML held none of
            // their attributes.
            Cliente.CodigoUsuario = CodigoUsuario;
            Cliente.Endereco.Add(Endereco);
            Endereco.Pessoas.Add(Pessoa);
            Pessoa.Telefones.Add(Telefone);
            
            //Verificar se já tem um cadastro com este Cpf/Cnpj, caso exista, alterar
            if (!string.IsNullOrEmpty(Cliente.CPF))
                ds = Cliente.Pesquisar(int.MinValue, String.Empty, String.Empty, String.Empty, Cliente.CPF, Cliente.CNPJ,
                    int.MinValue, false);

            // Both checks search with CPF and CNPJ together; when both are present, the CNPJ
            // search runs second and its result replaces the CPF result. ds is not declared in
            // this method, so with neither document it keeps the value left by earlier use of this
            // instance.
            if (!string.IsNullOrEmpty(Cliente.CNPJ))
                ds = Cliente.Pesquisar(int.MinValue, String.Empty, String.Empty, String.Empty, Cliente.CPF, Cliente.CNPJ,
                    int.MinValue, false);

            // On a match, the client code is taken from the first column of the first row, so the
            // update goes to the stored client rather than to the cd_cliente given in the XML.
            if (ds.Tables[0].Rows.Count > 0)
                Cliente.Codigo = Convert.ToInt32(ds.Tables[0].Rows[0][0]);

            // carregar runs with the resolved code, and Alterar writes the client only after that.
            Cliente.carregar(Cliente.Codigo);
            Cliente.Alterar();
  
        }

        /// <summary>
        /// Builds one order and its list of items from the XML, then inserts it with the user code.
        /// Items are closed by empty elements with attributes; order and item values come from
        /// non-empty elements.
        /// </summary>
        public virtual void InserePedidoVenda(int codigoEmpresaAdmin, string xml, int CodigoUsuario)
        {
            #region instancia
            clsPedidoVenda PedidoVenda = new clsPedidoVenda();
            clsPedidoVendaProduto PedidoVendaProduto = new clsPedidoVendaProduto();
            #endregion

            StringReader strreader = new StringReader(xml);
            XmlTextReader reader = new XmlTextReader(strreader);
            reader.XmlResolver = null;

            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    if (reader.IsEmptyElement)
                    {
                        // Console echo of the empty element's tag name, as in
                        // AlteraEnderecoCliente.
                        Console.Write("<{0}", reader.Name);
                        // An empty element with no attributes adds no item, because the add and
                        // the fresh item sit inside this check.
                        if (reader.HasAttributes)
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                // Empty elements describe the product of the current item;
                                // attributes not listed here are ignored, but the item is still
                                // closed.
                                switch (reader.Name)
                                {
                                    //Produtos
                                    #region atributos de tag Produto
                                    case "cd_produto":
                                        PedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(reader.Value);
                                        break;
                                    case "ds_produto":
                                        PedidoVendaProduto.Produto.NomeProduto = reader.Value;
                                        break;
                                    case "vlr_custo_total":
                                        PedidoVendaProduto.Produto.ValorCustoTotal = Convert.ToDecimal(reader.Value);
                                        break;
                                    case "fg_ativo":
                                        PedidoVendaProduto.Produto.Ativo = reader.Value != "0";
                                        break;
                                    #endregion
                                }
                            }
                            // Puts the reader back on the element node before the item is handed
                            // to the order, so the next Read moves past this element.
                            reader.MoveToElement();
                            // The product closes its item: the item goes into the order and the next one starts.
                            PedidoVenda.PedidoVendaProduto.Add(PedidoVendaProduto);
                            PedidoVendaProduto = new clsPedidoVendaProduto();
                        }
                        Console.WriteLine("/>");
                    }
                    else if (reader.HasAttributes)
                    {
                        // Non-empty elements carry both the order attributes and the value fields
                        // of the item in progress. An item's values must therefore arrive before
                        // the empty product element that closes it; values that come after the
                        // last product stay on an item that is never added.
                        while (reader.MoveToNextAttribute())
                        {
                            switch (reader.Name)
                            {
                                case "cd_cliente":
                                    PedidoVenda.CodigoCliente = Convert.ToInt32(reader.Value);
                                    break;
                                case "cd_endereco_cliente":
                                    PedidoVenda.CodigoEnderecoCliente = Convert.ToInt32(reader.Value);
                                    break;
                                case "cd_executivo_conta":
                                    PedidoVenda.CodigoExecutivoConta = Convert.ToInt32(reader.Value);
                                    break;
                                case "cd_condicao_faturamento":
                                    PedidoVenda.CodigoCondicaoFaturamento = Convert.ToInt32(reader.Value);
                                    break;
                                case "ind_dolar_faturamento":
                                    // The integer is cast straight to clsPedidoVenda.eDolar
                                    // without a range check, as ind_status_pedido_venda is cast to
                                    // eStatusPedidoVenda below.
                                    PedidoVenda.DolarFaturamento = (clsPedidoVenda.eDolar)Convert.ToInt32(reader.Value);
                                    break;
                                case "vlr_dolar_faturamento":
                                    // Dots become commas before Convert.ToDecimal, which parses
                                    // with the current culture. For example, 12.50 becomes 12,50
                                    // and reads as twelve and a half under a culture that uses a
                                    // comma for decimals.
                                    PedidoVenda.ValorDolarFaturamento = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "vlr_encargos_cliente":
                                    PedidoVenda.ValorEncargosCliente = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "vlr_IPI":
                                    PedidoVenda.ValorIPI = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "ind_status_pedido_venda":
                                    PedidoVenda.StatusPedidoVenda = (clsPedidoVenda.eStatusPedidoVenda)Convert.ToInt32(reader.Value);
                                    break;
                                case "vlr_comissao":
                                    PedidoVenda.ValorComissao = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "vlr_total":
                                    PedidoVenda.ValorTotal = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "fg_ecommerce":
                                     // Stored as an integer from Convert.ToInt32, unlike the
                                     // client fg_ attributes, which become booleans.
                                     PedidoVenda.Ecommerce = Convert.ToInt32(reader.Value);
                                    break;
                                #region atributos de tag produto
                                // Item value fields are read from non-empty elements and go to the
                                // PedidoVendaProduto currently being filled.
                                case "vlr_produto":
                                    PedidoVendaProduto.ValorProduto = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "vlr_unitario":
                                    PedidoVendaProduto.ValorUnitario = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "nr_quantidade":
                                    PedidoVendaProduto.Quantidade = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "vlr_adicional":
                                    PedidoVendaProduto.ValorAdicional = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "nr_icms":
                                    PedidoVendaProduto.AliquotaIcms = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                case "nr_ipi":
                                    PedidoVendaProduto.AliquotaIpi = Convert.ToDecimal(reader.Value.Replace('.', ','));
                                    break;
                                #endregion
                            }
                        }
                        Console.WriteLine(">");
                        reader.MoveToElement();
                    }
                }
            }

            //Incluir a venda
            PedidoVenda.Inserir(CodigoUsuario);
          
        }

        /// <summary>
        /// Writes one sale as an xml element holding dados_venda, which contains a dado_venda
        /// element of attributes followed by a dados_parcela_venda group and a dados_produtos_venda
        /// group. Every value comes from the instance's DataTables, which must be loaded before
        /// this call.
        /// </summary>
        public virtual string GeraXmlPedidoFTP()
        {
            StringWriter stringwriter = new StringWriter();
            XmlWriter xmlwriter = new XmlTextWriter(stringwriter);
            xmlwriter.WriteStartElement("xml");
            xmlwriter.WriteStartElement("dados_venda");
            xmlwriter.WriteStartElement("dado_venda");
            // Only row 0 of the sale, client, total and freight tables is read, so each of them
            // needs at least one row or Rows[0] throws.
            clsUtil.EscreverAtributo(xmlwriter, "ds_capitacao", v_dtVendaEcommerce.Rows[0]["ds_capitacao"]);
            clsUtil.EscreverAtributo(xmlwriter, "nr_pedido", v_dtVendaEcommerce.Rows[0]["nr_pedido"]);
            clsUtil.EscreverAtributo(xmlwriter, "dt_pedido", v_dtVendaEcommerce.Rows[0]["dt_pedido"]);
            clsUtil.EscreverAtributo(xmlwriter, "tipo_pessoa", v_dtClienteEcommerce.Rows[0]["tipo_pessoa"]);
            // Document, postal code, area code and phone values pass through RetiraEspeciais
            // before they are written.
            clsUtil.EscreverAtributo(xmlwriter, "nr_cpf", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_cpf"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "nr_rg", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_rg"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "nr_cnpj", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_cnpj"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "nr_i_e", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_i_e"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "ds_nome", v_dtClienteEcommerce.Rows[0]["ds_nome"]);
            clsUtil.EscreverAtributo(xmlwriter, "nr_cep", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_cep"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "ds_endereco", v_dtClienteEcommerce.Rows[0]["ds_endereco"]);
            clsUtil.EscreverAtributo(xmlwriter, "ds_bairro", v_dtClienteEcommerce.Rows[0]["ds_bairro"]);
            clsUtil.EscreverAtributo(xmlwriter, "nr_endereco", v_dtClienteEcommerce.Rows[0]["nr_endereco"]);
            clsUtil.EscreverAtributo(xmlwriter, "ds_cidade", v_dtClienteEcommerce.Rows[0]["ds_cidade"]);
            clsUtil.EscreverAtributo(xmlwriter, "ds_UF", v_dtClienteEcommerce.Rows[0]["ds_UF"]);
            clsUtil.EscreverAtributo(xmlwriter, "nr_ddd", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_ddd"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "nr_telefone", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_telefone"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "nr_celular", RetiraEspeciais(v_dtClienteEcommerce.Rows[0]["nr_celular"].ToString()));
            clsUtil.EscreverAtributo(xmlwriter, "ds_email", v_dtClienteEcommerce.Rows[0]["ds_email"]);
            clsUtil.EscreverAtributo(xmlwriter, "ds_d", v_dtTotal.Rows[0]["ds_d"]);
            // Decimal text is rewritten with a dot: a value that prints as 150,75 is written as
            // 150.75, whatever separator ToString produced.
            clsUtil.EscreverAtributo(xmlwriter, "vlr_total_desconto", v_dtTotal.Rows[0]["vlr_total_desconto"].ToString().Replace(",", "."));
            clsUtil.EscreverAtributo(xmlwriter, "vlr_total_pedido", v_dtTotal.Rows[0]["vlr_total_pedido"].ToString().Replace(",", "."));
            clsUtil.EscreverAtributo(xmlwriter, "ds_fob", v_dtFRETE.Rows[0]["ds_fob"]);
            clsUtil.EscreverAtributo(xmlwriter, "vlr_frete", v_dtFRETE.Rows[0]["vlr_frete"].ToString().Replace(",", "."));
            // Closes dado_venda; the parcel and product groups that follow are its siblings inside
            // dados_venda.
            xmlwriter.WriteEndElement();

            xmlwriter.WriteStartElement("dados_parcela_venda");
            
            // Writes one dado_parcela_venda per payment row; with no rows, an empty
            // dados_parcela_venda element is still written.
            if (v_dtMEIOPAG.Rows.Count > 0)
            {
                for (int i = 0; i < v_dtMEIOPAG.Rows.Count; i++)
                {
                    xmlwriter.WriteStartElement("dado_parcela_venda");
                    clsUtil.EscreverAtributo(xmlwriter, "ds_meio_pagamento", v_dtMEIOPAG.Rows[i]["ds_meio_pagamento"]);
                    clsUtil.EscreverAtributo(xmlwriter, "nr_parcela", v_dtMEIOPAG.Rows[i]["nr_parcela"]);
                    clsUtil.EscreverAtributo(xmlwriter, "nr_nosso_numero", v_dtMEIOPAG.Rows[i]["nr_nosso_numero"]);
                    clsUtil.EscreverAtributo(xmlwriter, "nr_cd_banco", v_dtMEIOPAG.Rows[i]["nr_cd_banco"]);                    
                    clsUtil.EscreverAtributo(xmlwriter, "vlr_total", v_dtMEIOPAG.Rows[i]["vlr_total"].ToString().Replace(",", "."));
                    // Dates go through Convert.ToDateTime, so a DBNull or unparseable value
                    // throws; clsUtil.EscreverAtributo decides how the date is written as text.
                    clsUtil.EscreverAtributo(xmlwriter, "dt_vencimento", Convert.ToDateTime(v_dtMEIOPAG.Rows[i]["dt_vencimento"]));
                    clsUtil.EscreverAtributo(xmlwriter, "dt_emissao", Convert.ToDateTime(v_dtMEIOPAG.Rows[i]["dt_emissao"]));
                    clsUtil.EscreverAtributo(xmlwriter, "vlr_parcela", v_dtMEIOPAG.Rows[i]["vlr_parcela"].ToString().Replace(",", "."));
                    xmlwriter.WriteEndElement();
                }
            }
            xmlwriter.WriteEndElement();

            xmlwriter.WriteStartElement("dados_produtos_venda");
            // Writes one dado_produto_venda per item row; with no rows, the group element is
            // written empty.
            if (v_dtItemEcommerce.Rows.Count > 0)
            {
                for (int i = 0; i < v_dtItemEcommerce.Rows.Count; i++)
                {
                    xmlwriter.WriteStartElement("dado_produto_venda");
                    clsUtil.EscreverAtributo(xmlwriter, "ds_SKU", v_dtItemEcommerce.Rows[i]["ds_SKU"]);
                    // The quantity passes through RetiraEspeciais instead of the comma-to-dot
                    // rewrite used for the unit price.
                    clsUtil.EscreverAtributo(xmlwriter, "nr_quantidade", RetiraEspeciais(v_dtItemEcommerce.Rows[i]["nr_quantidade"].ToString()));
                    clsUtil.EscreverAtributo(xmlwriter, "vlr_preco_unitario", v_dtItemEcommerce.Rows[i]["vlr_preco_unitario"].ToString().Replace(",", "."));
                    xmlwriter.WriteEndElement();
                }
            }
            // These three end calls close dados_produtos_venda, dados_venda and xml, in that
            // order.
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            // Close flushes the writer, so the StringWriter holds the complete text before it is
            // read.
            xmlwriter.Close();
            return stringwriter.ToString();
        }

        public virtual string GeraXmlProdutoWebService (int tipo, int tipoPlataformaEcommerce)
        {
            // Runs the product web-service procedure once and expects three result tables: table 2
            // holds the products, table 1 their technical specifications and table 0 their kit
            // items.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_produto_servico_webservice_seleciona, MinValueToNull(new Object[] { tipo, tipoPlataformaEcommerce }));
            XmlDocument xmldoc = new XmlDocument();
            StringWriter stringwriter = new StringWriter();
            XmlWriter xmlwriter = new XmlTextWriter(stringwriter);
            xmlwriter.WriteStartElement("xml");
            xmlwriter.WriteStartElement("produtos");
            // Each product scans all of tables 1 and 0 and joins rows by comparing cd_produto as
            // text, so the work grows with the number of products times the number of rows.
            for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
            {
                xmlwriter.WriteStartElement("dados_produto");
                // Values are written as child elements rather than attributes, using each column's
                // default ToString.
                xmlwriter.WriteElementString("id", ds.Tables[2].Rows[i]["cd_produto"].ToString());
                xmlwriter.WriteElementString("cd_sku", ds.Tables[2].Rows[i]["nr_codigo_produto"].ToString());
                xmlwriter.WriteElementString("descricao", ds.Tables[2].Rows[i]["ds_produto"].ToString());
                xmlwriter.WriteElementString("valor_venda", ds.Tables[2].Rows[i]["vlr_preco_venda"].ToString());
                xmlwriter.WriteElementString("observacao", ds.Tables[2].Rows[i]["ds_observacao"].ToString());
                xmlwriter.WriteElementString("categoria", ds.Tables[2].Rows[i]["ds_dominio_categoria_produto"].ToString());
                // Every matching specification row becomes its own especificacoes_tecnicas element
                // inside dados_produto.
                for (int j = 0; j < ds.Tables[1].Rows.Count; j++)
                {
                    if (ds.Tables[2].Rows[i]["cd_produto"].ToString() == ds.Tables[1].Rows[j]["cd_produto"].ToString())
                        {
                            xmlwriter.WriteStartElement("especificacoes_tecnicas");
                            xmlwriter.WriteElementString("descricao", ds.Tables[1].Rows[j]["ds_especificacao_tecnica"].ToString());
                            xmlwriter.WriteElementString("dado_padrão", ds.Tables[1].Rows[j]["ds_valor_padrao"].ToString());
                            xmlwriter.WriteEndElement();
                        }
                }
                // An empty fg_produto_kit, which is what DBNull gives through ToString, is written
                // as 0.
                xmlwriter.WriteElementString("fg_kit", ds.Tables[2].Rows[i]["fg_produto_kit"].ToString() == "" ? "0" : ds.Tables[2].Rows[i]["fg_produto_kit"].ToString());
                // Kit rows are linked through the parent's cd_produto, and the component is
                // written from cd_produto_kit.
                for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                {
                    if (ds.Tables[2].Rows[i]["cd_produto"].ToString() == ds.Tables[0].Rows[k]["cd_produto"].ToString())
                    {
                        xmlwriter.WriteStartElement("itens_kit");
                        xmlwriter.WriteElementString("id", ds.Tables[0].Rows[k]["cd_produto_kit"].ToString());
                        xmlwriter.WriteElementString("cd_sku", ds.Tables[0].Rows[k]["nr_codigo_produto"].ToString());
                        xmlwriter.WriteElementString("quantidade", ds.Tables[0].Rows[k]["nr_quantidade"].ToString());
                        xmlwriter.WriteElementString("valor_venda", ds.Tables[0].Rows[k]["vlr_preco_venda"].ToString());
                        xmlwriter.WriteElementString("lead_time", ds.Tables[0].Rows[k]["nr_lead_time"].ToString());
                        xmlwriter.WriteEndElement();
                    }
                }
                // Closes dados_produto before the next product starts.
                xmlwriter.WriteEndElement();
                xmldoc.WriteTo(xmlwriter);
            }
            // Closes produtos and then xml.
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            return stringwriter.ToString();
        }

        /// <summary>
        /// Uses the same procedure and arguments as GeraXmlProdutoWebService but reads only table
        /// 2. It maps cd_servico to cd_sku and ds_servico to descricao under a bare produtos root
        /// with no xml wrapper.
        /// </summary>
        public virtual string GeraXmlProdutoRetornoWebService(int tipo, int tipoPlataformaEcommerce)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_produto_servico_webservice_seleciona, MinValueToNull(new Object[] { tipo, tipoPlataformaEcommerce }));
            XmlDocument xmldoc = new XmlDocument();
            StringWriter stringwriter = new StringWriter();
            XmlWriter xmlwriter = new XmlTextWriter(stringwriter);
            xmlwriter.WriteStartElement("produtos");
            for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
            {
                xmlwriter.WriteStartElement("produto");
                xmlwriter.WriteElementString("id", ds.Tables[2].Rows[i]["cd_produto"].ToString());
                xmlwriter.WriteElementString("cd_sku", ds.Tables[2].Rows[i]["cd_servico"].ToString());
                xmlwriter.WriteElementString("nome", ds.Tables[2].Rows[i]["ds_produto"].ToString());
                xmlwriter.WriteElementString("descricao", ds.Tables[2].Rows[i]["ds_servico"].ToString());
                xmlwriter.WriteEndElement();
            }
            xmlwriter.WriteEndElement();
            return stringwriter.ToString();
        }

        /// <summary>
        /// Lists stock balances from the first table of c_pr_ecommerce_estoque_saldo, one
        /// saldo_estoque element per row, writing ds_sku as cd_sku and nr_estoque_minimo as
        /// nr_quantidade_minima.
        /// </summary>
        public virtual string GeraXmlEstoqueWebservice()
        {
            DataSet ds = new DataSet();
            // The DataSet created above is replaced by the procedure's result.
            ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_estoque_saldo);
            XmlDocument xmldoc = new XmlDocument();
            StringWriter stringwriter = new StringWriter();
            XmlWriter xmlwriter = new XmlTextWriter(stringwriter);
            xmlwriter.WriteStartElement("xml");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                xmlwriter.WriteStartElement("saldo_estoque");
                xmlwriter.WriteElementString("id", ds.Tables[0].Rows[i]["cd_produto"].ToString());
                xmlwriter.WriteElementString("cd_sku", ds.Tables[0].Rows[i]["ds_sku"].ToString());
                xmlwriter.WriteElementString("nr_quantidade", ds.Tables[0].Rows[i]["nr_quantidade"].ToString());
                xmlwriter.WriteElementString("nr_quantidade_minima", ds.Tables[0].Rows[i]["nr_estoque_minimo"].ToString());
                xmlwriter.WriteEndElement();
            }
            xmlwriter.WriteEndElement();
            return stringwriter.ToString();
        }

        /// <summary>
        /// Turns every table in ds into a controle_pedido_venda element and every row into a pedido
        /// holding the ERP order code, the site order code and the site status; each table must
        /// have those three columns.
        /// </summary>
        public virtual string GeraXMLRetornoPedidos(DataSet ds)
        {
            XmlDocument xmldoc = new XmlDocument();
            StringWriter stringwriter = new StringWriter();
            XmlWriter xmlwriter = new XmlTextWriter(stringwriter);
            xmlwriter.WriteStartElement("xml");
            // An empty DataSet yields only the xml element, and an empty table yields an empty
            // controle_pedido_venda.
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                xmlwriter.WriteStartElement("controle_pedido_venda");
                for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                {
                    xmlwriter.WriteStartElement("pedido");
                    xmlwriter.WriteElementString("cd_pedido_erp", ds.Tables[i].Rows[j]["cd_pedido_venda"].ToString());
                    xmlwriter.WriteElementString("cd_pedido_site", ds.Tables[i].Rows[j]["cd_pedido_venda_site"].ToString());
                    xmlwriter.WriteElementString("ind_situacao_pedido", ds.Tables[i].Rows[j]["ind_status_pedido_venda_site"].ToString());
                    xmlwriter.WriteEndElement();
                }
                xmlwriter.WriteEndElement();
                xmldoc.WriteTo(xmlwriter);
            }
            xmlwriter.WriteEndElement();
            return stringwriter.ToString();
        }

        /// <summary>
        /// Writes only row 0 of v_dtProdutos as one dado_produto inside dados_produtos and xml, so
        /// v_dtProdutos must hold at least one row.
        /// </summary>
        public virtual string GeraXmlProdutoFTP()
        {
            StringWriter stringwriter = new StringWriter();
            XmlWriter xmlwriter = new XmlTextWriter(stringwriter);
            xmlwriter.WriteStartElement("xml");
            xmlwriter.WriteStartElement("dados_produtos");
            xmlwriter.WriteStartElement("dado_produto");
            clsUtil.EscreverAtributo(xmlwriter, "ds_SKU", v_dtProdutos.Rows[0]["ds_SKU"]);
            clsUtil.EscreverAtributo(xmlwriter, "ds_produto", v_dtProdutos.Rows[0]["ds_produto"]);
            clsUtil.EscreverAtributo(xmlwriter, "nr_categoria", v_dtProdutos.Rows[0]["nr_categoria"]);
            clsUtil.EscreverAtributo(xmlwriter, "nr_sub_categoria", v_dtProdutos.Rows[0]["nr_sub_categoria"]);
            // Quantity and unit price get the comma-to-dot rewrite; for example, 3,5 is written as
            // 3.5.
            clsUtil.EscreverAtributo(xmlwriter, "nr_quantidade", v_dtProdutos.Rows[0]["nr_quantidade"].ToString().Replace(",", "."));
            clsUtil.EscreverAtributo(xmlwriter, "vlr_unitario", v_dtProdutos.Rows[0]["vlr_unitario"].ToString().Replace(",", "."));
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            // Close flushes the writer before the StringWriter's text is returned.
            xmlwriter.Close();
            return stringwriter.ToString();
        }
        #endregion
    }
}
