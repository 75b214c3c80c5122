/*
 * Turns query results held by clsECommerce into XML text, writing one element per row with the
 * row's values as attributes through clsUtil.EscreverAtributo. Each generator loops over row
 * indexes and calls Carregar for the index before reading the v_ fields, so the fields always
 * reflect the row being written. The two public methods create a StringWriter-backed
 * XmlTextWriter, open a root element, delegate to a protected overload and return the text. Client
 * output nests the address, phone and contact generators inside each client element. The v_aux row
 * count and the v_aux_endereco flag are shared state that gate which rows get written.
 */
using System.IO;
using System.Xml;
using lormero.Web.Controls;

namespace lormero.Negocio
{
	public partial class clsECommerce : clsBase
	{
		
		#region Métodos

        /// <summary>
        /// Writes one block per row for the current TipoConsulta, iterating v_aux times, so v_aux
        /// must already hold the row count (GerarXmlCliente sets it from Pesquisar before looping).
        /// Rows are written only while v_aux_endereco is true. Apart from "estoqueconsulta", each
        /// row gets two nested elements with the same name, e.g. a "marca_produto" row becomes a
        /// marca_produto element inside another marca_produto element. An unmatched TipoConsulta
        /// still writes the empty element pair.
        /// </summary>
        protected virtual void GerarXml( XmlWriter writer )
        {
            for (int cont = 0; cont < v_aux; cont++)
            {
                // Carregar runs before any attribute is read so the v_ fields hold row cont;
                // skipping it would repeat the previous row's values.
                Carregar(cont, TipoConsulta);

                if(v_aux_endereco)
                {
                // Outer element; the inner one below is skipped for "estoqueconsulta", which
                // therefore produces a single flat element per row.
                writer.WriteStartElement( TipoConsulta );
                if (TipoConsulta != "estoqueconsulta")
                    {
                            writer.WriteStartElement(TipoConsulta);
                    }
                    // Each case picks the attribute set for its query type; the attribute names
                    // are the keys consumers of this XML will see, so renaming one changes the
                    // output format.
                    switch (TipoConsulta)
                    {
                        case "condicao_faturamento":
                            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", this.v_cd_condicao_faturamento);
                            clsUtil.EscreverAtributo(writer, "ds_condicao_faturamento", this.v_ds_condicao_faturamento);
                            break;
                        case "unidade_medida":
                            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", this.v_cd_unidade_medida);
                            clsUtil.EscreverAtributo(writer, "ds_unidade_medida", this.v_ds_unidade_medida);
                                break;
                        case "uf_cidade":
                            clsUtil.EscreverAtributo(writer, "cd_uf", v_cd_uf);
                            clsUtil.EscreverAtributo(writer, "ds_municipio", this.v_ds_municipio);
                                break;
                        case "marca_produto":
                            clsUtil.EscreverAtributo(writer, "cd_produto_marca", this.v_cd_produto_marca);
                            clsUtil.EscreverAtributo(writer, "ds_produto_marca", this.v_ds_produto_marca);
                            break;
                        case "grupo_produto":
                            clsUtil.EscreverAtributo(writer, "cd_produto_grupo", this.v_cd_produto_grupo);
                            clsUtil.EscreverAtributo(writer, "ds_produto_grupo", this.v_ds_produto_grupo);
                            break;
                        case "produto":
                            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
                            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", this.v_cd_situacao_tributaria);
                            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", this.v_cd_unidade_medida);
                            clsUtil.EscreverAtributo(writer, "vlr_custo_total", this.v_vlr_custo_total);
                            clsUtil.EscreverAtributo(writer, "nr_perc_markup", this.v_nr_perc_markup);
                            clsUtil.EscreverAtributo(writer, "dt_inclusao", this.v_dt_inclusao);
                            clsUtil.EscreverAtributo(writer, "dt_alteracao", this.v_dt_alteracao);
                            clsUtil.EscreverAtributo(writer, "ds_classificao_fiscal", this.v_ds_classificao_fiscal);
                            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", this.v_cd_executivo_conta);
                            clsUtil.EscreverAtributo(writer, "ds_codigo_barra", this.v_ds_codigo_barra);
                            clsUtil.EscreverAtributo(writer, "vlr_ultimo_preco", this.v_vlr_ultimo_preco);
                            clsUtil.EscreverAtributo(writer, "dt_ultimo_aumento", this.v_dt_ultimo_aumento);
                            clsUtil.EscreverAtributo(writer, "nr_estoque_minimo", this.v_nr_estoque_minimo);
                            clsUtil.EscreverAtributo(writer, "nr_ipi", this.v_nr_ipi);
                            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", this.v_vlr_preco_venda);
                            clsUtil.EscreverAtributo(writer, "vlr_preco_venda_prazo", this.v_vlr_preco_venda_prazo);
                            clsUtil.EscreverAtributo(writer, "cd_produto_grupo", this.v_cd_produto_grupo);
                            clsUtil.EscreverAtributo(writer, "cd_produto_marca", this.v_cd_produto_marca);
                            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria_substituicao", this.v_nr_situacao_tributaria_substituicao);
                            clsUtil.EscreverAtributo(writer, "nr_perc_markup_prazo", this.v_nr_perc_markup_prazo);
                            clsUtil.EscreverAtributo(writer, "nr_ST_PIS", this.v_nr_ST_PIS);
                            clsUtil.EscreverAtributo(writer, "nr_ST_COFINS", this.v_nr_ST_COFINS);
                            clsUtil.EscreverAtributo(writer, "nr_ST_IPI", this.v_nr_ST_IPI);
                            clsUtil.EscreverAtributo(writer, "nr_origem", this.v_nr_origem);
                            clsUtil.EscreverAtributo(writer, "nr_perc_iva", this.v_nr_perc_iva);
                            clsUtil.EscreverAtributo(writer, "nr_perc_reducao_base_icms", this.v_nr_perc_reducao_base_icms);
                            clsUtil.EscreverAtributo(writer, "nr_modalidade_BC_ICMS", this.v_nr_modalidade_BC_ICMS);
                            clsUtil.EscreverAtributo(writer, "cd_ncm", this.v_cd_ncm);
                            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", this.v_cd_operacao_fiscal);
                            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal_outra_uf", this.v_cd_operacao_fiscal_outra_uf);
                            clsUtil.EscreverAtributo(writer, "nr_perc_diferimento", this.v_nr_perc_diferimento);
                            clsUtil.EscreverAtributo(writer, "nr_qtde_embalagem", this.v_nr_qtde_embalagem);
                            clsUtil.EscreverAtributo(writer, "nr_peso_produto", this.v_nr_peso_produto);
                            break;
                        case "endereco":
                            clsUtil.EscreverAtributo(writer, "ds_endereco", this.v_ds_endereco);
                            break;
                        case "estoqueconsulta":
                            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
                            // The attribute is named nr_quantidade but its value is taken from
                            // v_nr_quantidade_atual.
                            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade_atual);
                            clsUtil.EscreverAtributo(writer, "cd_produto_grupo", this.v_cd_produto_grupo);
                            clsUtil.EscreverAtributo(writer, "cd_produto_marca", this.v_cd_produto_marca);
                            break;
                        case "statuspedido":
                            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
                            clsUtil.EscreverAtributo(writer, "ind_status_pedido_venda", this.v_ind_status_pedido_venda);
                            break;
           }
					// Closes the element opened by the first WriteStartElement. The conditional
					// close below must mirror the conditional open above, or the writer's nesting
					// goes out of balance for the following rows.
					writer.WriteEndElement();
                    if (TipoConsulta != "estoqueconsulta")
                    {
                        writer.WriteEndElement();
                    }
                }
            }
        }
        /// <summary>
        /// Consulta retornando o status do pedido.
        /// </summary>
        public virtual string GerarXmlStatusPedido(int codigoPedidoVenda)
        {
            // The StringWriter collects the XML in memory; the XmlTextWriter writes into it
            // without indentation or an XML declaration, since none is requested.
            StringWriter textoXml = new StringWriter();
            XmlWriter writer = new XmlTextWriter( textoXml );

            // The root name is the text of the e_commerce enum member, so renaming that member
            // changes the root element.
            writer.WriteStartElement(clsECommerce.e_commerce.status_pedidos.ToString());
            GerarXmlStatusPedido(writer, codigoPedidoVenda);
            writer.WriteEndElement();

            // Close ends any open elements and flushes buffered output into the StringWriter;
            // reading textoXml before this could return incomplete XML.
            writer.Close();

            return textoXml.ToString();
        }
        /// <summary>
        /// Consulta retornando o status do pedido, por filho.
        /// </summary>
        protected virtual void GerarXmlStatusPedido(XmlWriter writer, int codigoPedidoVenda)
        {
            // Stores the order code in a field as well as passing it on, so other members of the
            // class can see which order is being queried.
            this.v_codigoPedidoVenda = codigoPedidoVenda;
            // The loop condition calls PesquisarStatusPedido again on each pass, so the bound is
            // the row count of the latest result. If it returns no rows, only the empty root
            // element is produced by the public overload.
            for (int cont = 0; cont < PesquisarStatusPedido(codigoPedidoVenda).Tables[0].Rows.Count; cont++)
            {
                // Loads row cont as "statuspedido" so v_cd_pedido_venda and
                // v_ds_status_pedido_venda hold that row's values.
                Carregar(cont, "statuspedido");
                writer.WriteStartElement("StatusPedido");

                clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
                clsUtil.EscreverAtributo(writer, "ds_status_pedido", this.v_ds_status_pedido_venda);

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Consulta retornando os clientes.
        /// </summary>
        public virtual string GerarXmlCliente()
        {
            StringWriter textoXml = new StringWriter();
            XmlWriter writer = new XmlTextWriter( textoXml );

            // Sets v_aux, the loop bound used by the protected overload; Pesquisar runs once here
            // rather than on every pass.
            v_aux = Pesquisar().Tables[0].Rows.Count;
            writer.WriteStartElement(clsECommerce.e_commerce.clientes.ToString());

            GerarXmlCliente(writer);

            writer.WriteEndElement();

            writer.Close();

            return textoXml.ToString();
        }

        /// <summary>
        /// For each client row writes an outer element named after TipoConsulta containing an inner
        /// element of the same name with the client attributes, then enderecos, telefones and
        /// contatos sections. The inner element is closed before the sections so they are siblings
        /// of the attributes element, not children of it.
        /// </summary>
        protected virtual void GerarXmlCliente(XmlWriter writer)
        {
            for (int cont = 0; cont < v_aux; cont++)
            {
                // Reloads row cont for TipoConsulta on every pass, which restores the client
                // fields before they are written.
                Carregar(cont, TipoConsulta);

                if (v_aux_endereco)
                {
                    writer.WriteStartElement(TipoConsulta);
                    writer.WriteStartElement(TipoConsulta);

                    // The client attributes are all written before the child generators run their
                    // own Carregar calls with other query types.
                    clsUtil.EscreverAtributo(writer, "cd_cliente", this.v_cd_cliente);
                    clsUtil.EscreverAtributo(writer, "ds_razao_social", this.v_ds_razao_social);
                    clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", this.v_ds_nome_fantasia);
                    clsUtil.EscreverAtributo(writer, "ds_web_site", this.v_ds_web_site);
                    clsUtil.EscreverAtributo(writer, "vlr_dolar", this.v_vlr_dolar);
                    clsUtil.EscreverAtributo(writer, "nr_tempo_empresa", this.v_nr_tempo_empresa);
                    clsUtil.EscreverAtributo(writer, "nr_inscricao_estadual", this.v_nr_inscricao_estadual);
                    clsUtil.EscreverAtributo(writer, "nr_cpf", this.v_nr_cpf);
                    clsUtil.EscreverAtributo(writer, "nr_cnpj", this.v_nr_cnpj);
                    clsUtil.EscreverAtributo(writer, "cd_transportadora", this.v_cd_transportadora);
                    clsUtil.EscreverAtributo(writer, "vlr_encargos", this.v_vlr_encargos);
                    clsUtil.EscreverAtributo(writer, "cd_dia_semana_faturamento", this.v_cd_dia_semana_faturamento);
                    clsUtil.EscreverAtributo(writer, "ds_observacoes", this.v_ds_observacoes);
                    clsUtil.EscreverAtributo(writer, "vlr_credito", this.v_vlr_credito);
                    clsUtil.EscreverAtributo(writer, "nr_inscricao_suframa", this.v_nr_inscricao_suframa);
                    clsUtil.EscreverAtributo(writer, "nr_dia_mes_faturamento", this.v_nr_dia_mes_faturamento);
                    clsUtil.EscreverAtributo(writer, "cd_banco", this.v_cd_banco);
                    clsUtil.EscreverAtributo(writer, "nr_perc_desconto", this.v_nr_perc_desconto);
                    clsUtil.EscreverAtributo(writer, "ds_nome_motorista", this.v_ds_nome_motorista);
                    clsUtil.EscreverAtributo(writer, "nr_percentual_vpc", this.v_nr_percentual_vpc);
                    clsUtil.EscreverAtributo(writer, "nr_caixa1", this.v_nr_caixa1);
                    clsUtil.EscreverAtributo(writer, "nr_caixa2", this.v_nr_caixa2);
                    clsUtil.EscreverAtributo(writer, "nr_caixa3", this.v_nr_caixa3);
                    clsUtil.EscreverAtributo(writer, "vlr_taxa_minima", this.v_vlr_taxa_minima);
                    clsUtil.EscreverAtributo(writer, "vlr_item_individual", this.v_vlr_item_individual);
                    clsUtil.EscreverAtributo(writer, "nr_codigo_fornecimento", this.v_nr_codigo_fornecimento);
                    writer.WriteEndElement();

                    // Each section wrapper is written even when its generator finds no rows,
                    // giving an empty element such as enderecos.
                    writer.WriteStartElement("enderecos");
                    GerarXmlEndereco(writer);
                    writer.WriteEndElement();

                    writer.WriteStartElement("telefones");
                    GerarXmlTelefone(writer);
                    writer.WriteEndElement();

                    writer.WriteStartElement("contatos");
            GerarXmlContato(writer);
                    writer.WriteEndElement();

                    // Closes the outer TipoConsulta element opened first in this row.
                    writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes one endereco element per address row. Like the phone and contact generators, it
        /// first sets v_aux_endereco to true, the flag GerarXml and GerarXmlCliente test before
        /// writing a row, so once any of the three has run the flag stays true for later rows
        /// unless other code resets it.
        /// </summary>
        protected virtual void GerarXmlEndereco( XmlWriter writer )
		{
            this.v_aux_endereco = true;
                // PesquisarEndereco takes no arguments and is called again on every pass of the
                // condition; the rows it returns depend on the object's state when it is called.
                for (int cont = 0; cont < PesquisarEndereco().Tables[0].Rows.Count; cont++)
                {
                    // Loads address row cont into the v_ fields read below, replacing whatever
                    // those fields held for the client row.
                    Carregar(cont, "endereco");

                    writer.WriteStartElement("endereco");
                    clsUtil.EscreverAtributo(writer, "ds_endereco", this.v_ds_endereco);
                    clsUtil.EscreverAtributo(writer, "nr_numero", this.v_nr_numero);
                    clsUtil.EscreverAtributo(writer, "ds_complemento", this.v_ds_complemento);
                    clsUtil.EscreverAtributo(writer, "ds_bairro", this.v_ds_bairro);
                    clsUtil.EscreverAtributo(writer, "nr_cep", this.v_nr_cep);
                    clsUtil.EscreverAtributo(writer, "ds_cidade", this.v_ds_cidade);
                    clsUtil.EscreverAtributo(writer, "ds_UF", this.v_ds_UF);
                    writer.WriteEndElement();
                }
        }

        /// <summary>
        /// Writes one telefone element per phone row with the DDI, DDD and number as separate
        /// attributes, setting v_aux_endereco first like the address generator.
        /// </summary>
        protected virtual void GerarXmlTelefone( XmlWriter writer )
        {
            this.v_aux_endereco = true;
                // PesquisarTelefone is re-run on each pass, so the bound is the row count of its
                // latest result.
                for (int cont = 0; cont < PesquisarTelefone().Tables[0].Rows.Count; cont++)
                {
                    Carregar(cont, "telefone");
                    writer.WriteStartElement("telefone");
                    clsUtil.EscreverAtributo(writer, "nr_DDI", this.v_nr_DDI);
                    clsUtil.EscreverAtributo(writer, "nr_DDD", this.v_nr_DDD);
                    clsUtil.EscreverAtributo(writer, "nr_telefone", this.v_nr_telefone);
                    writer.WriteEndElement();
                }
        }

        /// <summary>
        /// Writes one contato element per contact row with name, email and position, setting
        /// v_aux_endereco first like the other child generators.
        /// </summary>
        protected virtual void GerarXmlContato( XmlWriter writer )
        {
            this.v_aux_endereco = true;
            // PesquisarContato is re-run on each pass, so the bound is the row count of its latest
            // result; zero rows leaves the contatos wrapper empty.
            for (int cont = 0; cont < PesquisarContato( ).Tables[0].Rows.Count; cont++)
            {
                Carregar(cont, "contato");
                writer.WriteStartElement("contato");
                clsUtil.EscreverAtributo(writer, "ds_nome", this.v_ds_nome);
                clsUtil.EscreverAtributo(writer, "ds_email", this.v_ds_email);
                clsUtil.EscreverAtributo(writer, "ds_cargo", this.v_ds_cargo);
                writer.WriteEndElement();
            }
        }
		
		#endregion



	}
}
