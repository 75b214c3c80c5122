/*
 * Converts one online store order, held as typed totals and dates plus nested dictionaries for
 * status, customer, delivery address, shipments, items and payments, into one XML string, then
 * passes it with the user code to a stored procedure that imports the order. GerarXml reads every
 * dictionary and array directly, so all of them must be filled before either Inserir overload
 * runs. Shipment and payment entries keep some nested values as JSON text, which is parsed again
 * while writing. ExportasPedidos is separate: it only asks the database for the export list of
 * orders for a user.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.Negocio;

namespace lormero.Negocio
{
    public class clsPedidoVendaLojaIntegrada : clsBase
    {
        /// <summary>
        /// Totals, weight and dates are copied as-is into attributes of the dado_pedido element;
        /// nothing here checks that subtotal, shipping and discount add up to the total.
        /// </summary>
        private decimal v_vlr_total;
        private decimal v_vlr_sub_total;
        private decimal v_vlr_envio;
        private decimal v_vlr_desconto;
        /// <summary>
        /// GerarXml reads the keys aprovado, cancelado, id, final, nome and notificar_comprador
        /// from this dictionary, so it must be set first; a null value throws
        /// NullReferenceException there.
        /// </summary>
        private IDictionary<string, object> v_objs_situacao;
        private decimal v_nr_peso_real;
        /// <summary>
        /// Each payment entry must carry forma_pagamento and parcelamento values whose ToString
        /// gives JSON object text, because GerarXml parses both.
        /// </summary>
        private IDictionary<string, object>[] v_objs_pagamentos;
        private int v_nr_numero;
        /// <summary>
        /// Iterated in array order, one item element per entry; a null array throws in the foreach,
        /// while an empty one yields an empty itens element.
        /// </summary>
        private IDictionary<string, object>[] v_objs_itens;
        /// <summary>
        /// Each shipment needs a forma_envio value that renders as JSON object text with a nome
        /// key; GerarXml keeps only that name.
        /// </summary>
        private IDictionary<string, object>[] v_objs_envios;
        /// <summary>
        /// Read by key for every delivery attribute, from bairro through tipo; a missing key or a
        /// null dictionary stops GerarXml.
        /// </summary>
        private IDictionary<string, object> v_objs_enderecos_entregas;
        private DateTime v_dt_modificacao;
        private DateTime v_dt_expiracao;
        private DateTime v_dt_criacao;
        /// <summary>
        /// Read directly through the field, not through the cliente property, but both refer to the
        /// same dictionary.
        /// </summary>
        private IDictionary<string, object> v_objs_clientes;
        private string v_observacoes;

        public decimal valor_total
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        public decimal valor_subtotal
        {
            get { return v_vlr_sub_total; }
            set { v_vlr_sub_total = value; }
        }

        public decimal valor_envio
        {
            get { return v_vlr_envio; }
            set { v_vlr_envio = value; }
        }
   
        public decimal valor_desconto
        {
            get { return v_vlr_desconto; }
            set { v_vlr_desconto = value; }
        }

        public IDictionary<string, object> situacao
        {
            get { return v_objs_situacao; }
            set { v_objs_situacao = value; }
        }

        public decimal peso_real
        {
            get { return v_nr_peso_real; }
            set { v_nr_peso_real = value; }
        }

        public IDictionary<string, object>[] pagamentos
        {
            get { return v_objs_pagamentos; }
            set { v_objs_pagamentos = value; }
        }

        public int numero
        {
            get { return v_nr_numero; }
            set { v_nr_numero = value; }
        }

        public IDictionary<string, object>[] itens
        {
            get { return v_objs_itens; }
            set { v_objs_itens = value; }
        }

        public IDictionary<string, object>[] envios
        {
            get { return v_objs_envios; }
            set { v_objs_envios = value; }
        }

        public IDictionary<string, object> endereco_entrega
        {
            get { return v_objs_enderecos_entregas; }
            set { v_objs_enderecos_entregas = value; }
        }

        public DateTime data_modificacao
        {
            get { return v_dt_modificacao; }
            set { v_dt_modificacao = value; }
        }

        public DateTime data_expiracao
        {
            get { return v_dt_expiracao; }
            set { v_dt_expiracao = value; }
        }

        public DateTime data_criacao
        {
            get { return v_dt_criacao; }
            set { v_dt_criacao = value; }
        }

        public IDictionary<string, object> cliente
        {
            get { return v_objs_clientes; }
            set { v_objs_clientes = value; }
        }


        public string cliente_obs
        {
            get { return v_observacoes; }
            set { v_observacoes = value; }
        }

        /// <summary>
        /// Sends the generated XML and the user code to the import procedure and returns the first
        /// table of its result set.
        /// </summary>
        public DataTable Inserir(int codigoUsuario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_importar_pedidos_loja_integrada", MinValueToNull(GerarXml(), codigoUsuario)).Tables[0];
        }

        /// <summary>
        /// Variant that also sends the company code to a second procedure and returns its scalar
        /// result as an int; Convert.ToInt32 gives 0 for a null result and throws
        /// InvalidCastException for DBNull.
        /// </summary>
        public int Inserir(int codigoUsuario, int cd_empresa_admin)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, "pr_importar_pedidos_loja_integrada_outra_uf", MinValueToNull(GerarXml(), codigoUsuario, cd_empresa_admin)));
        }

        /// <summary>
        /// Builds the nesting xml &gt; dados_pedido &gt; dado_pedido, with cliente,
        /// endereco_entrega, envios, itens and pagamentos as children of dado_pedido, so one call
        /// produces one order.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xmlDoc = new XmlTextWriter(sw);

            

            xmlDoc.WriteStartElement("xml");
            xmlDoc.WriteStartElement("dados_pedido");

            // All order-level values go in before the first child element starts, because an
            // XmlWriter no longer accepts attributes once an element has content.
            xmlDoc.WriteStartElement("dado_pedido");
            clsUtil.EscreverAtributo(xmlDoc, "data_criacao", data_criacao);
            clsUtil.EscreverAtributo(xmlDoc, "data_expiracao", data_expiracao);
            clsUtil.EscreverAtributo(xmlDoc, "data_modificacao", data_modificacao);
            clsUtil.EscreverAtributo(xmlDoc, "numero", numero);
            clsUtil.EscreverAtributo(xmlDoc, "peso_real", peso_real);
            clsUtil.EscreverAtributo(xmlDoc, "valor_desconto", valor_desconto);
            clsUtil.EscreverAtributo(xmlDoc, "valor_envio", valor_envio);
            clsUtil.EscreverAtributo(xmlDoc, "valor_subtotal", valor_subtotal);
            clsUtil.EscreverAtributo(xmlDoc, "valor_total", valor_total);
            clsUtil.EscreverAtributo(xmlDoc, "aprovado", situacao["aprovado"]);
            clsUtil.EscreverAtributo(xmlDoc, "cancelado", situacao["cancelado"]);
            // The status id is written under the attribute name codigo, not id.
            clsUtil.EscreverAtributo(xmlDoc, "codigo", situacao["id"]);
            clsUtil.EscreverAtributo(xmlDoc, "final", situacao["final"]);
            clsUtil.EscreverAtributo(xmlDoc, "nome", situacao["nome"]);
            clsUtil.EscreverAtributo(xmlDoc, "notificar_comprador", situacao["notificar_comprador"]);
            // The customer note is written on the order element as observacao, not inside cliente.
            clsUtil.EscreverAtributo(xmlDoc, "observacao", cliente_obs);
            

            // Each cliente and endereco_entrega attribute is read by key, so a dictionary without
            // one of these keys stops generation partway through.
            xmlDoc.WriteStartElement("cliente");
            clsUtil.EscreverAtributo(xmlDoc, "cnpj", v_objs_clientes["cnpj"]);
            clsUtil.EscreverAtributo(xmlDoc, "cpf", v_objs_clientes["cpf"]);
            clsUtil.EscreverAtributo(xmlDoc, "data_nascimento", v_objs_clientes["data_nascimento"]);
            clsUtil.EscreverAtributo(xmlDoc, "email", v_objs_clientes["email"]);
            clsUtil.EscreverAtributo(xmlDoc, "id", v_objs_clientes["id"]);
            clsUtil.EscreverAtributo(xmlDoc, "nome", v_objs_clientes["nome"]);
            clsUtil.EscreverAtributo(xmlDoc, "razao_social", v_objs_clientes["razao_social"]);
            clsUtil.EscreverAtributo(xmlDoc, "resource_uri", v_objs_clientes["resource_uri"]);
            clsUtil.EscreverAtributo(xmlDoc, "sexo", v_objs_clientes["sexo"]);
            clsUtil.EscreverAtributo(xmlDoc, "telefone_celular", v_objs_clientes["telefone_celular"]);
            clsUtil.EscreverAtributo(xmlDoc, "telefone_principal", v_objs_clientes["telefone_principal"]);
            xmlDoc.WriteEndElement();

            xmlDoc.WriteStartElement("endereco_entrega");
            clsUtil.EscreverAtributo(xmlDoc, "bairro", v_objs_enderecos_entregas["bairro"]);
            clsUtil.EscreverAtributo(xmlDoc, "cep", v_objs_enderecos_entregas["cep"]);
            clsUtil.EscreverAtributo(xmlDoc, "cidade", v_objs_enderecos_entregas["cidade"]);
            clsUtil.EscreverAtributo(xmlDoc, "cnpj", v_objs_enderecos_entregas["cnpj"]);
            clsUtil.EscreverAtributo(xmlDoc, "complemento", v_objs_enderecos_entregas["complemento"]);
            clsUtil.EscreverAtributo(xmlDoc, "cpf", v_objs_enderecos_entregas["cpf"]);
            clsUtil.EscreverAtributo(xmlDoc, "endereco", v_objs_enderecos_entregas["endereco"]);
            clsUtil.EscreverAtributo(xmlDoc, "estado", v_objs_enderecos_entregas["estado"]);
            clsUtil.EscreverAtributo(xmlDoc, "id", v_objs_enderecos_entregas["id"]);
            clsUtil.EscreverAtributo(xmlDoc, "ie", v_objs_enderecos_entregas["ie"]);
            clsUtil.EscreverAtributo(xmlDoc, "nome", v_objs_enderecos_entregas["nome"]);
            clsUtil.EscreverAtributo(xmlDoc, "numero", v_objs_enderecos_entregas["numero"]);
            clsUtil.EscreverAtributo(xmlDoc, "pais", v_objs_enderecos_entregas["pais"]);
            clsUtil.EscreverAtributo(xmlDoc, "razao_social", v_objs_enderecos_entregas["razao_social"]);
            clsUtil.EscreverAtributo(xmlDoc, "referencia", v_objs_enderecos_entregas["referencia"]);
            clsUtil.EscreverAtributo(xmlDoc, "rg", v_objs_enderecos_entregas["rg"]);
            clsUtil.EscreverAtributo(xmlDoc, "tipo", v_objs_enderecos_entregas["tipo"]);            
            xmlDoc.WriteEndElement();

            // Written as a wrapper element even when the shipment array is empty; with one
            // shipment the result is envios > envio with eight attributes.
            xmlDoc.WriteStartElement("envios");

            IDictionary<string, object> forma_envio;
            foreach (IDictionary<string, object> dr in v_objs_envios)
            {
                xmlDoc.WriteStartElement("envio");
                
                clsUtil.EscreverAtributo(xmlDoc, "data_criacao", dr["data_criacao"]);
                clsUtil.EscreverAtributo(xmlDoc, "data_modificacao", dr["data_modificacao"]);                                
                // The nested value is turned back into text and parsed as a Dictionary, which
                // assumes its ToString gives JSON, as a Json.NET JObject does; a null value throws
                // NullReferenceException, and a parsed object without nome throws
                // KeyNotFoundException.
                forma_envio = JsonConvert.DeserializeObject<Dictionary<string, object>>(dr["forma_envio"].ToString());
                // Only the shipping method's name survives; its other fields are dropped.
                clsUtil.EscreverAtributo(xmlDoc, "forma_envio", forma_envio["nome"]);
                clsUtil.EscreverAtributo(xmlDoc, "id", dr["id"]);
                clsUtil.EscreverAtributo(xmlDoc, "objeto", dr["objeto"]);
                clsUtil.EscreverAtributo(xmlDoc, "prazo", dr["prazo"]);
                clsUtil.EscreverAtributo(xmlDoc, "valor", dr["valor"]);

                xmlDoc.WriteEndElement();
            }
            xmlDoc.WriteEndElement();

            xmlDoc.WriteStartElement("itens");
            // Every item is written with the same nineteen attributes in a fixed order, so each
            // item dictionary must contain all of those keys.
            foreach (IDictionary<string,object>item in v_objs_itens)
            {
                xmlDoc.WriteStartElement("item");
                clsUtil.EscreverAtributo(xmlDoc, "altura", item["altura"]);
                clsUtil.EscreverAtributo(xmlDoc, "disponibilidade", item["disponibilidade"]);
                clsUtil.EscreverAtributo(xmlDoc, "id", item["id"]);
                clsUtil.EscreverAtributo(xmlDoc, "largura", item["largura"]);
                clsUtil.EscreverAtributo(xmlDoc, "linha", item["linha"]);
                clsUtil.EscreverAtributo(xmlDoc, "nome", item["nome"]);
                clsUtil.EscreverAtributo(xmlDoc, "pedido", item["pedido"]);
                clsUtil.EscreverAtributo(xmlDoc, "peso", item["peso"]);
                clsUtil.EscreverAtributo(xmlDoc, "preco_cheio", item["preco_cheio"]);
                clsUtil.EscreverAtributo(xmlDoc, "preco_custo", item["preco_custo"]);
                clsUtil.EscreverAtributo(xmlDoc, "preco_promocional", item["preco_promocional"]);
                clsUtil.EscreverAtributo(xmlDoc, "preco_subtotal", item["preco_subtotal"]);
                clsUtil.EscreverAtributo(xmlDoc, "preco_venda", item["preco_venda"]);
                clsUtil.EscreverAtributo(xmlDoc, "produto", item["produto"]);
                clsUtil.EscreverAtributo(xmlDoc, "produto_pai", item["produto_pai"]);
                clsUtil.EscreverAtributo(xmlDoc, "profundidade", item["profundidade"]);
                clsUtil.EscreverAtributo(xmlDoc, "quantidade", item["quantidade"]);
                clsUtil.EscreverAtributo(xmlDoc, "sku", item["sku"]);
                clsUtil.EscreverAtributo(xmlDoc, "tipo", item["tipo"]);
                xmlDoc.WriteEndElement();
            }
            xmlDoc.WriteEndElement();

            xmlDoc.WriteStartElement("pagamentos");
           
            IDictionary<string, object> forma_pagamento, nome_forma_pagamento, objparcelamento;
            // One pagamento element per entry; an empty array gives an empty pagamentos element.
            foreach (IDictionary<string,object> item in v_objs_pagamentos)
            {
                xmlDoc.WriteStartElement("pagamento");

                // The code of the payment method is taken from the parsed forma_pagamento object.
                forma_pagamento = JsonConvert.DeserializeObject<IDictionary<string, object>>(item["forma_pagamento"].ToString());
                clsUtil.EscreverAtributo(xmlDoc, "codigo", forma_pagamento["codigo"]);


                // The entry's banco value is written under the name pagamento_banco.
                clsUtil.EscreverAtributo(xmlDoc, "pagamento_banco", item["banco"]);
                clsUtil.EscreverAtributo(xmlDoc, "valor", item["valor"]);
                clsUtil.EscreverAtributo(xmlDoc, "valor_pago", item["valor_pago"]);
                clsUtil.EscreverAtributo(xmlDoc, "bandeira", item["bandeira"]);

                // The same forma_pagamento text is parsed a second time, here to read the method's
                // name.
                nome_forma_pagamento = JsonConvert.DeserializeObject<Dictionary<string, object>>(item["forma_pagamento"].ToString());
                clsUtil.EscreverAtributo(xmlDoc, "nome_pagamento", nome_forma_pagamento["nome"]);

                objparcelamento = JsonConvert.DeserializeObject<Dictionary<string, object>>(item["parcelamento"].ToString());
                // An empty parcelamento object such as {} writes no installment attributes; a
                // non-empty object must hold both numero_parcelas and valor_parcela, or the
                // indexer throws.
                if (objparcelamento.Count > 0)
                {
                    clsUtil.EscreverAtributo(xmlDoc, "numero_parcelas", objparcelamento["numero_parcelas"]);
                    clsUtil.EscreverAtributo(xmlDoc, "valor_parcela", objparcelamento["valor_parcela"]);
                }                 

                xmlDoc.WriteEndElement();
            }
            xmlDoc.WriteEndElement();

            // These three calls close dado_pedido, dados_pedido and xml, in that order, which
            // matches the three elements opened at the start.
            xmlDoc.WriteEndElement();
            xmlDoc.WriteEndElement();
            xmlDoc.WriteEndElement();

            // Closing flushes the writer so that sw holds the complete document before it is
            // returned.
            xmlDoc.Close();
            return sw.ToString();                    
        }

        /// <summary>
        /// Runs the export procedure for the given user and returns its first result table; no
        /// order fields of this object are used.
        /// </summary>
        public DataTable ExportasPedidos(int usuario)
        {
            DataTable dtPedidos = SqlHelper.ExecuteDataset(v_connectionstring, "pr_exportacao_pedido_venda_loja_integrada", MinValueToNull(usuario)).Tables[0];

            return dtPedidos;
        }                       
    }
}
