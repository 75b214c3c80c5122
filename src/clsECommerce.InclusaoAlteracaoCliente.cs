/*
 * Reads a client record for the e-commerce channel out of an XML string and saves it through the
 * business classes, and looks up the status of a sales order. InsereCliente and AlteraCliente make
 * the same single pass over the XML. Attributes of self-closing elements fill the client and its
 * telephone, and attributes of elements that have content fill the address and the contact person.
 * After the pass, both methods link the four objects into one chain (client, address, person,
 * telephone) before calling Inserir or Alterar. PesquisarStatusPedido also sets the class member
 * v_ds_status_pedido_venda as a side effect of returning the order-status data.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Data.Common;
using lormero.AcessoDados;
using Microsoft.SqlServer.Server;

namespace lormero.Negocio
{
    public partial class clsECommerce : lormero.Negocio.clsBase
    {
        #region Metodos

        /// <summary>
        /// Runs the order-status stored procedure for one sales order and returns its DataSet. On
        /// the way it turns the ind_status_pedido_venda column of the first row into an
        /// eStatusPedidoVenda name and keeps that name in v_ds_status_pedido_venda for later use.
        /// </summary>
        protected virtual DataSet PesquisarStatusPedido(int codigoPedidoVenda)
        {

            // This empty DataSet is only a starting value, because the next statement replaces it
            // with the one that ExecuteDataset builds.
            DataSet ds = new DataSet();

            // Calls the procedure named by c_pr_ecommerce_retorna_status_pedido on
            // v_connectionstring. The order code is passed through clsBase.MinValueToNull,
            // together with the 1, rather than directly.
            ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ecommerce_retorna_status_pedido, clsBase.MinValueToNull(1, codigoPedidoVenda));
            // Enum.Parse accepts either a member name or its number as text, so a column value of
            // "2" gives the member whose value is 2. If the query returns no rows, Rows[0] throws,
            // and the status field keeps its previous value.
            lormero.Negocio.clsPedidoVenda.eStatusPedidoVenda e = (lormero.Negocio.clsPedidoVenda.eStatusPedidoVenda)Enum.Parse(typeof(lormero.Negocio.clsPedidoVenda.eStatusPedidoVenda), ds.Tables[0].Rows[0]["ind_status_pedido_venda"].ToString());
            // Stores the member name, not the number, so later readers of v_ds_status_pedido_venda
            // see text such as the enum identifier.
            v_ds_status_pedido_venda = e.ToString();

            // The whole DataSet is returned, so the caller can still read every column of the
            // status row, not just the parsed indicator.
            return ds;

        }
        /// <summary>
        /// Builds one client, one address, one contact person and one telephone from the XML
        /// attributes, links them together, and inserts the client with the given user code. Values
        /// are taken only from attributes, never from element text.
        /// </summary>
        public virtual void InsereCliente(int codigoEmpresaAdmin, string xml, int CodigoUsuario)
        {
            // Exactly one object of each kind exists per call. If the XML has several elements
            // carrying the same attribute, the later one overwrites the earlier, so only the last
            // address, person or phone survives.
            lormero.Negocio.clsCliente o_cliente = new lormero.Negocio.clsCliente();
            lormero.Negocio.clsEndereco o_endereco = new lormero.Negocio.clsEndereco();
            lormero.Negocio.clsPessoa o_pessoa = new lormero.Negocio.clsPessoa();
            lormero.Negocio.clsTelefone o_telefone = new lormero.Negocio.clsTelefone();

            // The reader works directly on the in-memory string, so the XML must be complete and
            // well formed. Malformed input makes Read throw before anything is saved.
            StringReader theReader = new StringReader(xml);
            XmlTextReader xr = new XmlTextReader(theReader);
            // With no resolver, the reader does not fetch any external DTD or entity that the XML
            // might reference.
            xr.XmlResolver = null;


            // Read visits every node in document order, including end tags, text and whitespace.
            // Those nodes are filtered out by the start-element test below.
            while (xr.Read())
            {

                // IsStartElement first calls MoveToContent, which skips whitespace, comments and
                // processing instructions. Only opening or self-closing tags then reach the
                // attribute handling.
                if (xr.IsStartElement())
                {
                    // Self-closing elements carry the client fields and telephone fields. The
                    // element name itself is never checked, only the names of its attributes.
                    if (xr.IsEmptyElement)
                    {
                        // Echoes the element to the console as it is parsed, starting with
                        // "<name". The closing "/>" is written after the attributes are read.
                        Console.Write("<{0}", xr.Name);
                        if (xr.HasAttributes)
                        {
                            //atributos do nó atual
                            while (xr.MoveToNextAttribute())
                            {
                                // Attribute names are matched exactly and case-sensitively, so
                                // "CD_CLIENTE" would fall through to the telephone switch and be
                                // ignored.
                                switch (xr.Name)
                                {

                                    case "ds_razao_social":
                                        o_cliente.RazaoSocial = xr.Value;
                                        break;
                                    case "ds_nome_fantasia":
                                        o_cliente.NomeFantasia = xr.Value;
                                        break;
                                    case "ds_web_site":
                                        o_cliente.WebSite = xr.Value;
                                        break;
                                    case "nr_cnpj":
                                        o_cliente.CNPJ = xr.Value;
                                        break;
                                    case "nr_cpf":
                                        o_cliente.CPF = xr.Value;
                                        break;
                                    case "cd_cliente":
                                        // Convert.ToInt32 throws FormatException for text such as
                                        // "" or "12a". Because nothing here catches it, the whole
                                        // call stops and Inserir is never reached.
                                        o_cliente.Codigo = Convert.ToInt32(xr.Value);
                                        break;
                                    case "cd_transportadora":
                                        o_cliente.CodigoTransportadora = Convert.ToInt32(xr.Value);
                                        break;
                                    case "nr_inscricao_estadual":
                                        o_cliente.InscricaoEstadual = xr.Value;
                                        break;
                                    case "cd_regiao":
                                        o_cliente.CodigoRegiao = Convert.ToInt32(xr.Value);
                                        break;
                                    case "cd_tipo_cliente":
                                        o_cliente.TipoCliente = Convert.ToInt32(xr.Value);
                                        break;
                                    case "cd_condicao_faturamento":
                                        o_cliente.CondicaoFaturamento = Convert.ToInt32(xr.Value);
                                        break;
                                    case "ind_tipo_dolar":
                                        o_cliente.TipoDolar = Convert.ToInt32(xr.Value);
                                        break;
                                    case "vlr_dolar":
                                        o_cliente.ValorDolar = Convert.ToDouble(xr.Value);
                                        break;
                                    case "vlr_encargos":
                                        o_cliente.ValorEncargos = Convert.ToDecimal(xr.Value);
                                        break;
                                    case "ind_terceirista":
                                        // Only the exact text "0" gives false. Every other value,
                                        // such as "1", "false" or an empty string, gives true, and
                                        // the same rule applies to all the flag attributes below.
                                        o_cliente.Terceirista = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "ind_isento_ipi":
                                        o_cliente.IsentoIPI = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "fg_credito_verificado":
                                        o_cliente.CreditoVerificado = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "fg_credito_aprovado":
                                        o_cliente.CreditoAprovado = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "ind_apuracao_fiscal":
                                        // The integer is cast straight to ApuracaoFiscal. Any
                                        // number is accepted, including one with no named member,
                                        // and it is stored as that raw value.
                                        o_cliente.ModeloApuracaoFiscal = (clsCliente.ApuracaoFiscal)Convert.ToInt32(xr.Value);
                                        break;
                                    case "nr_dia_mes_faturamento":
                                        o_cliente.DiaFaturamento = Convert.ToInt32(xr.Value);
                                        break;
                                    case "ind_boleto":
                                        o_cliente.GeraBoletoBancario = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_utiliza_estoque_terceirista":
                                        o_cliente.UtilizaEstoqueTerceirista = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_puxada":
                                        o_cliente.Puxada = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_retencao":
                                        o_cliente.Retencao = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_laudo":
                                        o_cliente.Laudo = (xr.Value == "0" ? false : true);
                                        break;
                                    case "cd_banco":
                                        o_cliente.CodigoBanco = Convert.ToInt32(xr.Value);
                                        break;
                                    case "nr_perc_desconto":
                                        o_cliente.PercentualDesconto = Convert.ToDecimal(xr.Value);
                                        break;
                                    case "fg_pre_faturamento":
                                        o_cliente.PreFaturamento = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_frete":
                                        o_cliente.TipoFrete = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_isento_icms":
                                        o_cliente.IsentoICMS = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_venda_consumo":
                                        o_cliente.VendaConsumo = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_faturamento_mes_subsequente":
                                        o_cliente.FaturamentoMesSubsequente = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_nao_contribuinte_icms":
                                        o_cliente.NaoContribuinteICMS = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_ativo":
                                        o_cliente.Ativo = (xr.Value == "0" ? false : true);
                                        break;

                                    default:
                                        // Observacoes is cleared each time a self-closing element
                                        // has an attribute that is not a client field. When no
                                        // such attribute appears, Observacoes keeps whatever value
                                        // the new clsCliente starts with.
                                        o_cliente.Observacoes = String.Empty;
                                        // Attributes that are neither client nor telephone fields
                                        // fall through this inner switch without any effect.
                                        switch (xr.Name)
                                        {
                                            case "cd_telefone":
                                                o_telefone.CodigoTelefone = Convert.ToInt32(xr.Value);
                                                break;
                                            case "cd_tipo_telefone":
                                                o_telefone.TipoTelefone = Convert.ToInt32(xr.Value);
                                                break;
                                            case "nr_ddd":
                                                o_telefone.DDD = Convert.ToInt32(xr.Value);
                                                break;
                                            case "nr_ddi":
                                                o_telefone.DDI = Convert.ToInt32(xr.Value);
                                                break;
                                            case "nr_telefone":
                                                o_telefone.Telefone = xr.Value;
                                                break;

                                        }
                                        break;


                                }

                            }
                            // Returns the reader from its last attribute to the owning element, so
                            // the next Read moves on from the element itself.
                            xr.MoveToElement();
                        }
                        // Completes the console echo of the self-closing element.
                        Console.WriteLine(@"/>");
                    }
                    else if (xr.HasAttributes)
                    {
                        //atributos do nó atual
                        while (xr.MoveToNextAttribute())
                        {
                            // Elements that have content carry the address and contact person
                            // fields. Here, too, only attribute names decide where a value goes.
                            switch (xr.Name)
                            {
                                case "cd_endereco":
                                    o_endereco.Codigo = Convert.ToInt32(xr.Value);
                                    break;
                                case "cd_tipo_endereco":
                                    o_endereco.TipoEndereco = Convert.ToInt32(xr.Value);
                                    break;
                                case "ds_endereco":
                                    o_endereco.Endereco = xr.Value;
                                    break;
                                case "nr_numero":
                                    o_endereco.Numero = xr.Value;
                                    break;
                                case "ds_bairro":
                                    o_endereco.Bairro = xr.Value;
                                    break;
                                case "nr_cep":
                                    o_endereco.CEP = xr.Value;
                                    break;
                                case "ds_cidade":
                                    o_endereco.Cidade = xr.Value;
                                    break;
                                case "ds_uf":
                                    o_endereco.UF = xr.Value;
                                    break;

                                // Any name that is not an address field is tried as a person
                                // field. Names that match neither are dropped, and client names
                                // such as cd_cliente are never read from elements that have
                                // content.
                                default:
                                    switch (xr.Name)
                                    {

                                        case "cd_pessoa":
                                            o_pessoa.CodigoPessoa = Convert.ToInt32(xr.Value);
                                            break;
                                        case "ds_nome":
                                            o_pessoa.Nome = xr.Value;
                                            break;
                                        case "ds_email":
                                            o_pessoa.email = xr.Value;
                                            break;
                                        case "cd_cargo":
                                            o_pessoa.Cargo = Convert.ToInt32(xr.Value);
                                            break;

                                    }
                                    break;
                            }

                        }
                        // For elements with content, only ">" is echoed, without the element name.
                        Console.WriteLine(">");
                        // Moves back to the element node, as in the self-closing branch, before
                        // the loop calls Read again.
                        xr.MoveToElement();
                    }
                }


            }

            //POPULA AS LISTAS
            o_cliente.Endereco.Add(o_endereco);
            // Each list gets exactly one item per call, even when the XML held no matching
            // attributes; in that case the item is a freshly constructed, unfilled object. The
            // objects are added by reference, so every value parsed above travels with the client
            // into Inserir.
            o_endereco.Pessoas.Add(o_pessoa);
            o_pessoa.Telefones.Add(o_telefone);
            // The user code must be on the client before Inserir runs, since Inserir is the only
            // save step and receives nothing else from this method.
            o_cliente.CodigoUsuario = CodigoUsuario;
            //// SALVA O CLIENTE
            o_cliente.Inserir();
        }


        /// <summary>
        /// Parses the XML exactly as InsereCliente does. It then searches for an existing client by
        /// CPF or CNPJ, and if one is found, overwrites the parsed client code with the stored one
        /// before calling Alterar.
        /// </summary>
        public virtual void AlteraCliente(int codigoEmpresaAdmin, string xml, int CodigoUsuario)
        {
            // One object of each kind again, so repeated attributes in the XML overwrite earlier
            // ones in the same way as on insert.
            lormero.Negocio.clsCliente o_cliente = new lormero.Negocio.clsCliente();
            lormero.Negocio.clsEndereco o_endereco = new lormero.Negocio.clsEndereco();
            lormero.Negocio.clsPessoa o_pessoa = new lormero.Negocio.clsPessoa();
            lormero.Negocio.clsTelefone o_telefone = new lormero.Negocio.clsTelefone();

            StringReader theReader = new StringReader(xml);
            XmlTextReader xr = new XmlTextReader(theReader);
            // No resolver, so external DTDs or entities referenced by the XML are not fetched
            // during parsing.
            xr.XmlResolver = null;


            // Walks all nodes. Only start tags with attributes change the four objects.
            while (xr.Read())
            {

                if (xr.IsStartElement())
                {
                    // Self-closing elements feed the client and telephone fields, and elements
                    // with content feed the address and person fields, mirroring the insert path.
                    if (xr.IsEmptyElement)
                    {
                        Console.Write("<{0}", xr.Name);
                        if (xr.HasAttributes)
                        {
                            //atributos do nó atual
                            while (xr.MoveToNextAttribute())
                            {
                                // Same exact, case-sensitive attribute matching as on insert.
                                // Unknown names fall to the telephone switch and are otherwise
                                // ignored.
                                switch (xr.Name)
                                {

                                    case "ds_razao_social":
                                        o_cliente.RazaoSocial = xr.Value;
                                        break;
                                    case "ds_nome_fantasia":
                                        o_cliente.NomeFantasia = xr.Value;
                                        break;
                                    case "ds_web_site":
                                        o_cliente.WebSite = xr.Value;
                                        break;
                                    case "nr_cnpj":
                                        o_cliente.CNPJ = xr.Value;
                                        break;
                                    case "nr_cpf":
                                        o_cliente.CPF = xr.Value;
                                        break;
                                    // This code from the XML is kept only when the CPF/CNPJ search
                                    // below finds no row. A match replaces it.
                                    case "cd_cliente":
                                        // A non-numeric cd_cliente throws here, which ends the
                                        // call before any search or update happens.
                                        o_cliente.Codigo = Convert.ToInt32(xr.Value);
                                        break;
                                    case "cd_transportadora":
                                        o_cliente.CodigoTransportadora = Convert.ToInt32(xr.Value);
                                        break;
                                    case "nr_inscricao_estadual":
                                        o_cliente.InscricaoEstadual = xr.Value;
                                        break;
                                    case "cd_regiao":
                                        o_cliente.CodigoRegiao = Convert.ToInt32(xr.Value);
                                        break;
                                    case "cd_tipo_cliente":
                                        o_cliente.TipoCliente = Convert.ToInt32(xr.Value);
                                        break;
                                    case "cd_condicao_faturamento":
                                        o_cliente.CondicaoFaturamento = Convert.ToInt32(xr.Value);
                                        break;
                                    case "ind_tipo_dolar":
                                        o_cliente.TipoDolar = Convert.ToInt32(xr.Value);
                                        break;
                                    case "vlr_dolar":
                                        // Culture-dependent parsing of the decimal separator, as
                                        // on insert.
                                        o_cliente.ValorDolar = Convert.ToDouble(xr.Value);
                                        break;
                                    case "vlr_encargos":
                                        o_cliente.ValorEncargos = Convert.ToDecimal(xr.Value);
                                        break;
                                    case "ind_terceirista":
                                        // Only "0" means false here as well; any other text,
                                        // including "", sets the flag.
                                        o_cliente.Terceirista = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "ind_isento_ipi":
                                        o_cliente.IsentoIPI = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "fg_credito_verificado":
                                        o_cliente.CreditoVerificado = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "fg_credito_aprovado":
                                        o_cliente.CreditoAprovado = (((xr.Value == "0") ? false : true));
                                        break;
                                    case "ind_apuracao_fiscal":
                                        // Unchecked integer-to-enum cast, so numbers without a
                                        // named member are kept as raw values.
                                        o_cliente.ModeloApuracaoFiscal = (clsCliente.ApuracaoFiscal)Convert.ToInt32(xr.Value);
                                        break;
                                    case "nr_dia_mes_faturamento":
                                        o_cliente.DiaFaturamento = Convert.ToInt32(xr.Value);
                                        break;
                                    case "ind_boleto":
                                        o_cliente.GeraBoletoBancario = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_utiliza_estoque_terceirista":
                                        o_cliente.UtilizaEstoqueTerceirista = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_puxada":
                                        o_cliente.Puxada = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_retencao":
                                        o_cliente.Retencao = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_laudo":
                                        o_cliente.Laudo = (xr.Value == "0" ? false : true);
                                        break;
                                    case "cd_banco":
                                        o_cliente.CodigoBanco = Convert.ToInt32(xr.Value);
                                        break;
                                    case "nr_perc_desconto":
                                        o_cliente.PercentualDesconto = Convert.ToDecimal(xr.Value);
                                        break;
                                    case "fg_pre_faturamento":
                                        o_cliente.PreFaturamento = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_frete":
                                        o_cliente.TipoFrete = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_isento_icms":
                                        o_cliente.IsentoICMS = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_venda_consumo":
                                        o_cliente.VendaConsumo = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_faturamento_mes_subsequente":
                                        o_cliente.FaturamentoMesSubsequente = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_nao_contribuinte_icms":
                                        o_cliente.NaoContribuinteICMS = (xr.Value == "0" ? false : true);
                                        break;
                                    case "fg_ativo":
                                        o_cliente.Ativo = (xr.Value == "0" ? false : true);
                                        break;
                                    default:
                                        // Cleared each time an unmatched attribute appears on a
                                        // self-closing element, exactly as in the insert path.
                                        o_cliente.Observacoes = String.Empty;
                                        switch (xr.Name)
                                        {
                                            case "cd_telefone":
                                                o_telefone.CodigoTelefone = Convert.ToInt32(xr.Value);
                                                break;
                                            case "cd_tipo_telefone":
                                                o_telefone.TipoTelefone = Convert.ToInt32(xr.Value);
                                                break;
                                            case "nr_ddd":
                                                o_telefone.DDD = Convert.ToInt32(xr.Value);
                                                break;
                                            case "nr_ddi":
                                                o_telefone.DDI = Convert.ToInt32(xr.Value);
                                                break;
                                            case "nr_telefone":
                                                o_telefone.Telefone = xr.Value;
                                                break;

                                        }
                                        break;


                                }

                            }
                            // Back to the element node before the next Read.
                            xr.MoveToElement();
                        }
                        // Ends the console echo of the self-closing element.
                        Console.WriteLine(@"/>");
                    }
                    else if (xr.HasAttributes)
                    {
                        //atributos do nó atual
                        while (xr.MoveToNextAttribute())
                        {
                            // Address attributes from elements with content. Later elements
                            // overwrite the fields of the single address object.
                            switch (xr.Name)
                            {
                                case "cd_endereco":
                                    o_endereco.Codigo = Convert.ToInt32(xr.Value);
                                    break;
                                case "cd_tipo_endereco":
                                    o_endereco.TipoEndereco = Convert.ToInt32(xr.Value);
                                    break;
                                case "ds_endereco":
                                    o_endereco.Endereco = xr.Value;
                                    break;
                                case "nr_numero":
                                    o_endereco.Numero = xr.Value;
                                    break;
                                case "ds_bairro":
                                    o_endereco.Bairro = xr.Value;
                                    break;
                                case "nr_cep":
                                    o_endereco.CEP = xr.Value;
                                    break;
                                case "ds_cidade":
                                    o_endereco.Cidade = xr.Value;
                                    break;
                                case "ds_uf":
                                    o_endereco.UF = xr.Value;
                                    break;

                                default:
                                    // Contact person attributes, handled after the address names
                                    // fail to match.
                                    switch (xr.Name)
                                    {

                                        case "cd_pessoa":
                                            o_pessoa.CodigoPessoa = Convert.ToInt32(xr.Value);
                                            break;
                                        case "ds_nome":
                                            o_pessoa.Nome = xr.Value;
                                            break;
                                        case "ds_email":
                                            o_pessoa.email = xr.Value;
                                            break;
                                        case "cd_cargo":
                                            o_pessoa.Cargo = Convert.ToInt32(xr.Value);
                                            break;

                                    }
                                    break;
                            }

                        }
                        // Echo of an element with content, without its name.
                        Console.WriteLine(">");
                        // Returns from the attributes to the element before the loop continues.
                        xr.MoveToElement();
                    }
                }


            }

            //POPULA AS LISTAS
            o_cliente.CodigoUsuario = CodigoUsuario;
            // Links the single address, person and telephone into the client, so Alterar receives
            // the full chain, including objects the XML left unfilled.
            o_cliente.Endereco.Add(o_endereco);
            o_endereco.Pessoas.Add(o_pessoa);
            o_pessoa.Telefones.Add(o_telefone);


            /// ALTERA O NEGOCIO
            //CHAMADA DE FUNÇÃO PARA VALIDAR A EXISTENCIA DO CLIENTE

            if (!String.IsNullOrEmpty(o_cliente.CPF))
            {
                // Searches the stored clients using both CPF and CNPJ from the XML, with
                // Int32.MinValue, empty strings and false for the other filters. The result goes
                // into ds, which is not declared in this method, so it is a member of the class.
                ds = o_cliente.Pesquisar(Int32.MinValue, String.Empty, String.Empty, String.Empty, o_cliente.CPF, o_cliente.CNPJ, Int32.MinValue, false);
            }
            // When both CPF and CNPJ are present, this second identical search replaces the result
            // of the first one.
            if (!String.IsNullOrEmpty(o_cliente.CNPJ))
            {
                // Same arguments as the CPF search. When only CNPJ is filled, this is the only
                // search that runs.
                ds = o_cliente.Pesquisar(Int32.MinValue, String.Empty, String.Empty, String.Empty, o_cliente.CPF, o_cliente.CNPJ, Int32.MinValue, false);
            }
            // A non-empty result means the client already exists. Its stored code is then used for
            // the update instead of the code parsed from cd_cliente.
            if (ds.Tables[0].Rows.Count != 0)
            {
                // Takes the first column of the first returned row. For example, if the search
                // returns a row whose first column holds 42, Alterar runs against client 42
                // whatever cd_cliente said.
                o_cliente.Codigo = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            // Saves the changes using the code settled above, together with the linked address,
            // person, telephone and user code.
            o_cliente.Alterar();
        }
        #endregion
    }

}
