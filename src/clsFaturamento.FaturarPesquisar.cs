/*
 * Turns the billing data held in this object's fields into one XML document and passes it, along
 * with a user code, to a stored procedure that generates the invoice. It also wraps several other
 * stored procedures for import invoices, FCI validation, mirror updates and paginated searches.
 * The constructor stores the procedure names in the c_ fields and resets the v_ fields to default
 * values. Callers then fill those fields and collections before calling Faturar, which builds the
 * XML through GerarXml at call time, so the XML reflects the state at that moment. Each call goes
 * through SqlHelper with the shared v_connectionstring, and most methods read fixed rows and
 * columns from the first table of the returned DataSet.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using System.Web;

using lormero.Negocio.Interfaces;
using System.Runtime.Remoting.Messaging;
using System.Xml;
using System.IO;

namespace lormero.Negocio
{
    public partial class clsFaturamento : clsBase, IclsFaturamento
    {
        #region Public Functions

        /// <summary>
        /// Sets up a blank billing record: stored procedure names first, then a starting value for
        /// each field that GerarXml and the other methods read. The values set here are what reach
        /// the XML for any field the caller never assigns.
        /// </summary>
        public clsFaturamento()
        {           

            // Each c_ field holds a stored procedure name used by the methods below. Faturar uses
            // c_pr_gera_automatico, ValidaFci uses c_pr_faturamento_valida_fci, AtualizaEspelho
            // uses c_pr_atualiza_espelho, the Pesquisar overloads use c_pr_seleciona_paginada and
            // PesquisaParcelas uses c_pr_seleciona_parcela.
            c_pr_inclui = "pr_faturamento_inclui";
            c_pr_gera_automatico = "pr_faturamento_gera_automatico";
            c_pr_seleciona = "pr_faturamento_seleciona";            
            c_pr_seleciona_paginada = "pr_faturamento_seleciona_paginada";
            c_pr_faturamento_cancela = "pr_faturamento_cancela";
            c_pr_faturamento_retorna = "pr_pedido_venda_retorna_faturamento";            
            c_pr_faturamento_pedido_venda_afim_seleciona = "pr_faturamento_pedido_venda_afim_seleciona";
            c_pr_faturamento_ordem_servico_afim_seleciona = "pr_faturamento_ordem_servico_afim_seleciona";
            c_pr_faturamento_atualiza_nfe = "pr_faturamento_atualiza_nfe";
            c_pr_faturamento_recupera_nfe = "pr_faturamento_recupera_nfe";         
            c_pr_gera_automatico_nota_entrada = "pr_faturamento_gera_automatico_entrada";
            c_pr_faturamento_valida_fci = "pr_faturamento_valida_fci";
            c_pr_faturamento_atualiza_nfse = "pr_faturamento_atualiza_nfse";
            c_pr_faturamento_seleciona_observacao = "pr_faturamento_seleciona_observacao";
            c_pr_faturamento_entrada_seleciona = "pr_faturamento_entrada_seleciona";
            c_pr_faturamento_pedido_venda_seleciona = "pr_faturamento_pedido_venda_seleciona";
            c_pr_seleciona_parcela = "pr_parcelas_faturamento_seleciona";
            c_pr_atualiza_espelho = "pr_faturamento_atualiza_espelho";

            // Integer codes start at Int32.MinValue, decimals at clsUtil.c_Dec_MinValue, text at
            // an empty string and flags at false. All of these pass through unchanged into
            // GerarXml unless the caller overwrites them.
            v_cd_banco = Int32.MinValue;
            v_fg_gera_boleto = false;
            v_fg_nfe_manual = false;

            v_cd_inventario = Int32.MinValue;
            v_cd_inventario_origem = Int32.MinValue;
            v_ds_observacao_operao_fiscal = String.Empty;
            v_nr_referencia = String.Empty;
            v_cd_fornecedor = Int32.MinValue;
            v_cd_condicao_faturamento = Int32.MinValue;
            v_nr_nota_fiscal_cliente = String.Empty;
            v_cd_transportadora = Int32.MinValue;
            v_cd_montagem_carga = Int32.MinValue;
            v_fg_faturado = false;
            v_cd_faturamento = Int32.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_ds_cliente = string.Empty;
            v_cd_executivo_conta = Int32.MinValue;
            v_ds_executivo_conta = String.Empty;
            v_ds_condicao_faturamento = String.Empty;
            v_ds_tipo_documento = String.Empty;

            v_vlr_total_prod = clsUtil.c_Dec_MinValue;
            v_vlr_ipi = clsUtil.c_Dec_MinValue;
            v_vlr_total_nf = clsUtil.c_Dec_MinValue;
            v_vlr_total_tributo = clsUtil.c_Dec_MinValue;

            // The parcel and line lists start empty rather than null, so the foreach loops over
            // them in GerarXml run zero times instead of failing.
            v_faturamento_parcela = new ArrayList();
            v_faturamento_linha = new ArrayList();
            v_ds_cidade = String.Empty;
            v_vlr_qtde = clsUtil.c_Dec_MinValue;
            v_ds_especie = String.Empty;
            v_ds_marca = String.Empty;
            v_ds_numero = String.Empty;
            v_dec_peso_liquido = clsUtil.c_Dec_MinValue;
            v_dec_peso_bruto = clsUtil.c_Dec_MinValue;

            v_vlr_frete = clsUtil.c_Dec_MinValue;
            v_vlr_seguro = clsUtil.c_Dec_MinValue;
            v_vlr_despesas = clsUtil.c_Dec_MinValue;

            v_vlr_base_icms = clsUtil.c_Dec_MinValue;
            v_vlr_icms = clsUtil.c_Dec_MinValue;
            v_vlr_base_icms_substituicao = clsUtil.c_Dec_MinValue;
            v_vlr_icms_substituicao = clsUtil.c_Dec_MinValue;
            v_cd_endereco = Int32.MinValue;
            v_ds_cnpj = String.Empty;
            v_ds_cep = String.Empty;
            v_ds_endereco = String.Empty;
            v_ds_bairro = String.Empty;
            v_ds_uf = String.Empty;
            v_ds_ie = String.Empty;
            v_ds_cliente_fone = String.Empty;
            v_ind_dolar_faturamento= Int32.MinValue;
            v_dolar_faturamento = clsUtil.c_Dec_MinValue;
            v_ds_observacoes_comerciais_pedido_venda = String.Empty;
            v_faturar_usina = false;

            v_nr_aliquota_iss = clsUtil.c_Dec_MinValue;
            v_vlr_total_iss = clsUtil.c_Dec_MinValue;
            v_vlr_total_servicos = clsUtil.c_Dec_MinValue;
            // This table is left null while the tables around it are created empty. GerarXml
            // checks this one for null before reading its rows.
            v_dt_faturamento_pedido_venda = null;
            v_dt_faturamento_completa = new DataTable();

            v_vlr_total_desconto = clsUtil.c_Dec_MinValue;
            v_vlr_total_II = clsUtil.c_Dec_MinValue;
            v_nr_DI = String.Empty;
            v_dt_entrada = DateTime.MinValue;
            v_ind_nfe = Int32.MinValue;
            v_dt_ordem_servico = new DataTable();

            v_vlr_total_base_icms_st_retido = clsUtil.c_Dec_MinValue;
            v_vlr_total_icms_st_retido = clsUtil.c_Dec_MinValue;

            v_cd_UF = String.Empty;
            v_ds_local_embarque = String.Empty;
            v_ds_local_despacho = String.Empty;
            v_ds_transportador_bairro = String.Empty;
            v_ds_transportador_CEP = String.Empty;
            v_ds_transportador_cnpj = String.Empty;
            v_ds_transportador_endereco = String.Empty;
            v_ds_transportador_ie = String.Empty;
            v_ds_transportador_municipio = String.Empty;
            v_ds_transportador_razao_social = String.Empty;
            v_ds_transportador_uf = String.Empty;

            v_vlr_desconto_instrucao_avista = clsUtil.c_Dec_MinValue;

            v_cd_embalagem = Int32.MinValue;
            v_nr_quantidade_embalagem = Int32.MinValue;
            v_nr_codigo_requisicao_compra = String.Empty;
            // With v_nr_rps at Int32.MinValue, the out overload of Faturar returns column 0 of the
            // result row. It switches to column 2 only once a caller sets a value of zero or more.
            v_nr_rps = Int32.MinValue;
            v_ind_tipo_faturamento = Int32.MinValue;
            v_nr_chave_referencia = String.Empty;
            v_dtDadosRetornoMercadoria = new DataTable();
            v_dt_condicao_faturamento = new DataTable();

            v_vlr_ICMS_pobreza = clsUtil.c_Dec_MinValue;
            v_vlr_base_calculo_ICMS_pobreza = clsUtil.c_Dec_MinValue;
            v_vlr_ICMS_pobrezaST = clsUtil.c_Dec_MinValue;
            v_vlr_base_calculo_ICMS_pobrezaST = clsUtil.c_Dec_MinValue;
            v_vlr_ICMS_destino = clsUtil.c_Dec_MinValue;
            v_vlr_ICMS_remetente = clsUtil.c_Dec_MinValue;

            v_fg_pedido_vinculado = false;
            // While this flag stays false, GerarXml writes the returned-goods section whenever
            // v_dtDadosRetornoMercadoria has rows. Setting it to true leaves that section out
            // entirely.
            v_fg_gerar_duas_notas_retorno = false;
            // This flag decides whether fg_mudou_de_nfe_para_nfce goes into the XML as 1 or 0, so
            // by default it goes out as 0.
            v_fg_pedido_venda_nfc = false;
            v_fg_complementar = false;
            v_cd_retorno_mercadoria_avariada = Int32.MinValue;
            v_fg_presente = false;
            v_fg_gera_parcela_st = false;
            v_fg_espelho = false;
            v_retorno = Int32.MinValue;
            v_nr_conta_contabil = Int32.MinValue;
        }

        /// <summary>
        /// Builds the XML from the current field values and sends it with the user code to the
        /// automatic generation procedure. It returns the integer in the first column of the first
        /// row.
        /// </summary>
        public int Faturar(int codigoUsuario)
        {
            // The two values are given in this order, XML first and user code second, and the
            // procedure receives them by position.
            object[] aParam = new object[2];

            aParam[0] = this.GerarXml();

            aParam[1] = codigoUsuario;

            DataSet oData = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_gera_automatico, MinValueToNull(aParam));

            // If the procedure returns no row, Rows[0] throws IndexOutOfRangeException. A DBNull
            // in that cell makes Convert.ToInt32 throw rather than return zero.
            return Convert.ToInt32(oData.Tables[0].Rows[0][0]);
        }


        
        /// <summary>
        /// Runs the usina procedure with the three codes and discards any result. Each code goes
        /// through MinValueToNull, like the other calls in this file.
        /// </summary>
        public void FaturarUsina(int codigoFaturamento, int codigoProposta, int codigoCFOP)
        {
            SqlHelper.ExecuteNonQuery(
                v_connectionstring,
                "pr_faturamento_usina_mtr ",
                MinValueToNull(codigoFaturamento, codigoProposta, codigoCFOP)
                );
        }

        /// <summary>
        /// Rotina para faturar notas de importação
        /// </summary>
        /// <param name="xmlNfe">Xml com dados da nota de importação</param>
        /// <param name="codigoUsuario">Código do usuário que está importando</param>
        /// <param name="codigoFornecedor">Código do fornecedor que está sendo importado</param>
        /// <param name="observacoesNfe">Observações da nota fiscal</param>
        /// <param name="codigoTransportadora">Código da transportadora</param>
        public DataRow Faturar(string xmlNfe,
                           int codigoUsuario,
                           int codigoFornecedor,
                           string observacoesNfe,
                           int codigoTransportadora,
                           int volume)
        {             
            // Unlike the other Faturar overloads, this one does not use GerarXml: the caller
            // supplies the invoice XML directly. The method returns the whole first row of the
            // first table, and throws IndexOutOfRangeException when that table is empty.
            return SqlHelper.ExecuteDataset(
                v_connectionstring, 
                "pr_geracao_automatica_nfe_importacao ",                
                MinValueToNull(xmlNfe,codigoUsuario,codigoFornecedor,observacoesNfe,codigoTransportadora,volume)                
                ).Tables[0].Rows[0];
        }

        /// <summary>
        /// Sends the sales order code and a product XML to the FCI validation procedure and returns
        /// the first cell of the first table as text. A DBNull cell comes back as an empty string,
        /// because Convert.ToString turns DBNull into "".
        /// </summary>
        public string ValidaFci(int codigoPedidoVenda, string xmlProdutos)
        {
            return Convert.ToString(SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_faturamento_valida_fci,
                MinValueToNull(codigoPedidoVenda, xmlProdutos)).Tables[0].Rows[0][0]);
        }


        /// <summary>
        /// Besides the invoice code, this call reads v_fg_nfe_manual from the instance. Callers
        /// must set that flag before calling; otherwise it goes out as the constructor's false.
        /// </summary>
        public void AtualizaEspelho(int codigoFaturamento)
        {
            SqlHelper.ExecuteNonQuery(
               v_connectionstring,
               c_pr_atualiza_espelho,
               MinValueToNull(codigoFaturamento,v_fg_nfe_manual));
        }

        /// <summary>
        /// Same generation call as the one-argument Faturar, but it also hands back the invoice
        /// code from column 1. It picks the return value according to v_nr_rps.
        /// </summary>
        public virtual int Faturar(int codigoUsuario, out int codigoFaturamento)
        {
            object[] aParam = new object[2];

            aParam[0] = this.GerarXml();

            aParam[1] = codigoUsuario;

            DataSet oData = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_gera_automatico, MinValueToNull(aParam));

            // The out value is assigned before the return column is chosen, so it is set on every
            // path that does not throw.
            codigoFaturamento = Convert.ToInt32(oData.Tables[0].Rows[0][1]);

            // Example: with v_nr_rps = 15 the method returns column 2 of the first row. With the
            // default Int32.MinValue it returns column 0, the same cell the one-argument overload
            // returns.
            if (v_nr_rps >= 0)
            {
                return Convert.ToInt32(oData.Tables[0].Rows[0][2]); 
            }

            return Convert.ToInt32(oData.Tables[0].Rows[0][0]); 
        }

        #endregion

        #region Protected Functions


        /// <summary>
        /// Writes every billing field, the parcel and line collections and the optional related
        /// tables into one XML string. Both generation procedures receive this string, so attribute
        /// names here must match what those procedures read.
        /// </summary>
        protected string GerarXml()
        {
            // The writer sends its text into a StringWriter, and the method returns that buffer's
            // contents after Close flushes the writer.
            StringWriter oStringWriter = new StringWriter();
            XmlWriter oXmlWriter = new XmlTextWriter(oStringWriter);

            // Structure: an xml root holds dados_faturamento. Inside that sits one
            // dado_faturamento element carrying the header attributes and child elements, followed
            // by the optional afim, returned-goods and billing-condition groups as its siblings.
            oXmlWriter.WriteStartElement("xml");

            oXmlWriter.WriteStartElement("dados_faturamento");

            oXmlWriter.WriteStartElement("dado_faturamento");

            // All the header values below go onto the dado_faturamento element opened just above.
            // They stay there until the parcel and line objects start writing into the same
            // element.
            clsUtil.EscreverAtributo(oXmlWriter, "cd_faturamento", v_cd_faturamento);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_nota_fiscal_cliente", v_nr_nota_fiscal_cliente);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_cliente", v_ds_cliente);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_cliente_fone", v_ds_cliente_fone);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_dolar_faturamento", v_dolar_faturamento);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_nota_fiscal", v_nr_nota_fiscal);            
            clsUtil.EscreverAtributo(oXmlWriter, "cd_endereco", v_cd_endereco);
            clsUtil.EscreverAtributo(oXmlWriter, "faturar_usina", v_faturar_usina);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_base_icms", v_vlr_base_icms);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_base_icms_substituicao", v_vlr_base_icms_substituicao);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_icms_substituicao", v_vlr_icms_substituicao);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_total_prod", v_vlr_total_prod);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_frete", v_vlr_frete);            
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_seguro", v_vlr_seguro);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_despesas", v_vlr_despesas);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_total_desconto", v_vlr_total_desconto);                        
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_total_nf", v_vlr_total_nf);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_inventario", v_cd_inventario);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_inventario_origem", v_cd_inventario_origem); 
            clsUtil.EscreverAtributo(oXmlWriter, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_montagem_carga", v_cd_montagem_carga);
            clsUtil.EscreverAtributo(oXmlWriter, "ind_frete", v_ind_frete);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_placa", v_ds_placa);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_uf_placa", v_ds_uf_placa);
            // vlr_qtde is the only header value behind a condition. It is written only when
            // v_vlr_qtde differs from Int32.MinValue; every other attribute call runs whatever the
            // field holds.
            if (v_vlr_qtde != Int32.MinValue)
            {
                clsUtil.EscreverAtributo(oXmlWriter, "vlr_qtde", v_vlr_qtde);
            }
            clsUtil.EscreverAtributo(oXmlWriter, "ds_especie", v_ds_especie);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_marca", v_ds_marca);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_numero", v_ds_numero);
            clsUtil.EscreverAtributo(oXmlWriter, "dec_peso_liquido", v_dec_peso_liquido);
            clsUtil.EscreverAtributo(oXmlWriter, "dec_peso_bruto", v_dec_peso_bruto);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_observacao_operao_fiscal", v_ds_observacao_operao_fiscal);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_referencia", v_nr_referencia);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_aliquota_iss", v_nr_aliquota_iss);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_total_iss", v_vlr_total_iss);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_total_servicos", v_vlr_total_servicos);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_II", v_vlr_total_II);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_PIS", v_vlr_total_PIS);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_COFINS", v_vlr_total_COFINS);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_DI", v_nr_DI);
            clsUtil.EscreverAtributo(oXmlWriter, "dt_entrada", v_dt_entrada);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_gera_boleto", v_fg_gera_boleto);            
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_total_base_icms_st_retido", v_vlr_total_base_icms_st_retido);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_total_icms_st_retido", v_vlr_total_icms_st_retido);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_UF", v_cd_UF);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_local_embarque", v_ds_local_embarque);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_local_despacho", v_ds_local_despacho);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_desconto_instrucao_avista", v_vlr_desconto_instrucao_avista);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_codigo_requisicao_compra", v_nr_codigo_requisicao_compra);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_pedido_compra_ordem_saida", v_cd_pedido_compra_ordem_saida);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_pedido_vinculado", v_fg_pedido_vinculado);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_rps", v_nr_rps);
            clsUtil.EscreverAtributo(oXmlWriter, "ind_tipo_faturamento", v_ind_tipo_faturamento);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_chave_referencia", v_nr_chave_referencia);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_complementar", v_fg_complementar);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_ICMS_pobreza", v_vlr_ICMS_pobreza);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_base_calculo_ICMS_pobreza", v_vlr_base_calculo_ICMS_pobreza);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_ICMS_pobrezaST", v_vlr_ICMS_pobrezaST);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_base_calculo_ICMS_pobrezaST", v_vlr_base_calculo_ICMS_pobrezaST);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_ICMS_destino", v_vlr_ICMS_destino);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_ICMS_remetente", v_vlr_ICMS_remetente);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_retorno_mercadoria_avariada", v_cd_retorno_mercadoria_avariada);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_presente", v_fg_presente);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_gera_parcela_st", v_fg_gera_parcela_st);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_espelho", v_fg_espelho);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_emitente_substituicao_tributaria", v_ds_IEST);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_conta_contabil", v_nr_conta_contabil);
            // The boolean is turned into 1 or 0 before writing, so the procedure sees a number for
            // this attribute.
            if (v_fg_pedido_venda_nfc)
            {
                clsUtil.EscreverAtributo(oXmlWriter, "fg_mudou_de_nfe_para_nfce", 1);
            }
            else
            {
                clsUtil.EscreverAtributo(oXmlWriter, "fg_mudou_de_nfe_para_nfce", 0);
            }
            

            // Each parcel and then each line writes itself with the same writer. Their output
            // nests inside dado_faturamento, after the attributes and in list order. The casts
            // throw InvalidCastException if the ArrayList holds any other type.
            foreach(clsFaturamentoParcela oParcela in v_faturamento_parcela)
            {
                oParcela.GerarXml(oXmlWriter);
            }

            foreach (clsFaturamentoLinha oLinha in v_faturamento_linha)
            {                
                oLinha.GerarXml(oXmlWriter);
            }

            // Adds one dado_faturamento_pedido_venda element per row, holding only
            // cd_pedido_venda. A row without that column throws ArgumentException, and a DBNull
            // value makes Convert.ToInt32 throw.
            if (v_dt_faturamento_pedido_venda != null)
            {
                foreach (DataRow oRow in v_dt_faturamento_pedido_venda.Rows)
                {
                    oXmlWriter.WriteStartElement("dado_faturamento_pedido_venda");
                    clsUtil.EscreverAtributo(oXmlWriter, "cd_pedido_venda", Convert.ToInt32(oRow["cd_pedido_venda"]));
                    oXmlWriter.WriteEndElement();
                }
            }

            // Closes dado_faturamento. The groups below are written as siblings of it inside
            // dados_faturamento, not as its children.
            oXmlWriter.WriteEndElement();

            // Written only when the list exists and has at least one entry. Each entry becomes a
            // cd_ordem_producao_item attribute as text, taken from ToString.
            if(v_cd_faturamento_afins != null && v_cd_faturamento_afins.Count > 0)
            {
                oXmlWriter.WriteStartElement("dados_faturamento_afim");

                for (int i = 0; i < v_cd_faturamento_afins.Count; ++i)
                {                   
                    oXmlWriter.WriteStartElement("dado_faturamento_afim");
                    clsUtil.EscreverAtributo(oXmlWriter, "cd_ordem_producao_item", v_cd_faturamento_afins[i].ToString());
                    oXmlWriter.WriteEndElement();
                }

                oXmlWriter.WriteEndElement();
            }

            // Three conditions must all hold: the table exists, the two-notes flag is off and
            // there is at least one row. With the flag on, the returned-goods rows are left out
            // even when present.
            if (v_dtDadosRetornoMercadoria != null && !v_fg_gerar_duas_notas_retorno && v_dtDadosRetornoMercadoria.Rows.Count > 0)
            {                
                oXmlWriter.WriteStartElement("dados_faturamento_retorno_mercadoria");
                // iIndex moves along with the foreach, so Rows[iIndex] below is always the same
                // row as oRow. It is incremented at the end of each pass.
                int iIndex = 0;
                foreach (DataRow oRow in v_dtDadosRetornoMercadoria.Rows)
                {
                    oXmlWriter.WriteStartElement("dado_faturamento_retorno_mercadoria");
                    // These five columns are read without checks. The table must contain
                    // cd_produto, cd_materia_prima, cd_estoque_movimentacao,
                    // nr_quantidade_retornar and fg_debito with non-null values, or the
                    // conversions throw.
                    clsUtil.EscreverAtributo(oXmlWriter, "cd_produto", Convert.ToInt32(oRow["cd_produto"]));
                    clsUtil.EscreverAtributo(oXmlWriter, "cd_materia_prima", Convert.ToInt32(oRow["cd_materia_prima"]));
                    clsUtil.EscreverAtributo(oXmlWriter, "cd_estoque_movimentacao", Convert.ToInt32(oRow["cd_estoque_movimentacao"]));
                    // The XML attribute is named nr_quantidade, but its value comes from the
                    // nr_quantidade_retornar column.
                    clsUtil.EscreverAtributo(oXmlWriter, "nr_quantidade", Convert.ToDecimal(oRow["nr_quantidade_retornar"]));
                    clsUtil.EscreverAtributo(oXmlWriter, "fg_debito", Convert.ToBoolean(oRow["fg_debito"]));
                    // Each optional column is written only when the table has it and the current
                    // row's value is not DBNull. Absent or null values leave the attribute out
                    // instead of failing.
                    if (v_dtDadosRetornoMercadoria.Columns.Contains("ds_NF") && v_dtDadosRetornoMercadoria.Rows[iIndex]["ds_NF"] != DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(oXmlWriter, "ds_NF", oRow["ds_NF"].ToString());
                    }
                    if (v_dtDadosRetornoMercadoria.Columns.Contains("nr_lote") && v_dtDadosRetornoMercadoria.Rows[iIndex]["nr_lote"] != DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(oXmlWriter, "nr_lote", oRow["nr_lote"].ToString());
                    }
                    if (v_dtDadosRetornoMercadoria.Columns.Contains("vlr_unitario") && v_dtDadosRetornoMercadoria.Rows[iIndex]["vlr_unitario"] != DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(oXmlWriter, "vlr_unitario", Convert.ToDecimal(oRow["vlr_unitario"]));
                    }
                    if (v_dtDadosRetornoMercadoria.Columns.Contains("cd_operacao_fiscal") && v_dtDadosRetornoMercadoria.Rows[iIndex]["cd_operacao_fiscal"] != DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(oXmlWriter, "cd_operacao_fiscal", Convert.ToInt32(oRow["cd_operacao_fiscal"]));
                    }
                    if (v_dtDadosRetornoMercadoria.Columns.Contains("dt_inclusao") && v_dtDadosRetornoMercadoria.Rows[iIndex]["dt_inclusao"] != DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(oXmlWriter, "dt_inclusao", Convert.ToDateTime(oRow["dt_inclusao"]));
                    }
                    if (v_dtDadosRetornoMercadoria.Columns.Contains("cd_ordem_producao") && v_dtDadosRetornoMercadoria.Rows[iIndex]["cd_ordem_producao"] != DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(oXmlWriter, "cd_ordem_producao", Convert.ToInt32(oRow["cd_ordem_producao"]));
                    }

                    oXmlWriter.WriteEndElement();
                    ++iIndex;
                }
                oXmlWriter.WriteEndElement();                
            }

            // Billing conditions are written only for a non-null table with at least one row. Even
            // then, the group element may end up empty if no row passes the amount filter below.
            if (v_dt_condicao_faturamento != null  && v_dt_condicao_faturamento.Rows.Count > 0)
            {
                oXmlWriter.WriteStartElement("dados_faturamento_condicao_faturamento");
                foreach (DataRow oRow in v_dt_condicao_faturamento.Rows)
                {
                    // Only rows with an amount above zero produce an element. Example: with
                    // amounts 100 and 0, only the first row is written. A DBNull amount makes
                    // Convert.ToDecimal throw.
                    if (Convert.ToDecimal(oRow["vlr_condicao_faturamento"]) > 0)
                    {
                        oXmlWriter.WriteStartElement("dado_faturamento_condicao_faturamento");                        
                        clsUtil.EscreverAtributo(oXmlWriter, "cd_tipo_documento", Convert.ToInt32(oRow["cd_tipo_documento"]));
                        clsUtil.EscreverAtributo(oXmlWriter, "cd_condicao_faturamento", Convert.ToInt32(oRow["cd_condicao_faturamento"]));
                        clsUtil.EscreverAtributo(oXmlWriter, "vlr_condicao_faturamento", Convert.ToDecimal(oRow["vlr_condicao_faturamento"]));
                        // This check looks at the columns of dtCondicoesFaturamento, while the
                        // value comes from oRow of v_dt_condicao_faturamento. Whether the
                        // attribute is written therefore depends on the former table.
                        if (dtCondicoesFaturamento.Columns.Contains("fg_parcela_st"))
                        {
                            clsUtil.EscreverAtributo(oXmlWriter, "fg_parcela_st", oRow["fg_parcela_st"]);
                        }
                        oXmlWriter.WriteEndElement();
                    }
                }
                oXmlWriter.WriteEndElement();
            }
            // These two closes end dados_faturamento and then the xml root. Removing either one
            // would leave an element unclosed when Close runs.
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.Close();
            return oStringWriter.ToString();
        }

        /// <summary>
        /// Paginated search over invoices filtered by customer, installment dates, executive, note
        /// number, order, CNPJ, CPF and NFe indicator. It returns the procedure's DataSet as is.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, DateTime dataParcelaDe,
                                    DateTime dataParcelaAte, bool bContasFaturadas, 
                                    int executivo, int numeroNF, 
                                    int codigoPedidoVenda, string CNPJ, string CPF,int indNfe, int pageSize, int pageNumber, string strSortExpression)
        {
            // Values are passed by position. Slot 5 and slots 12 to 15 are sent as null, and
            // pageNumber goes ahead of pageSize, the reverse of their order in the parameter list.
            // The last value is Int32.MinValue, in the slot where the longest overload passes
            // codigoTransportadora.
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, MinValueToNull(codigoCliente,
                dataParcelaDe, dataParcelaAte, bContasFaturadas, null, executivo, numeroNF,
                codigoPedidoVenda,CNPJ,CPF,indNfe,null,null,null,null,pageNumber,pageSize,strSortExpression, Int32.MinValue));
        }

        /// <summary>
        /// Takes exactly the same parameters as the first Pesquisar overload, so callers pick
        /// between the two only by method name.
        /// </summary>
        public DataSet PesquisarTratamentoTermico(int codigoCliente, DateTime dataParcelaDe,
                                    DateTime dataParcelaAte, bool bContasFaturadas,
                                    int executivo, int numeroNF,
                                    int codigoPedidoVenda, string CNPJ, string CPF, int indNfe, int pageSize, int pageNumber, string strSortExpression)
        {
            // This call sends an empty string in the fifth slot where the other overloads send
            // null. The other values sit in the same positions as in the first overload.
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada, MinValueToNull(codigoCliente,
                dataParcelaDe, dataParcelaAte, bContasFaturadas, string.Empty, executivo, numeroNF,
                codigoPedidoVenda, CNPJ, CPF, indNfe, null, null, null, null, pageNumber, pageSize, strSortExpression, Int32.MinValue));
        }

        /// <summary>
        /// Fullest search overload. It fills the slots the shorter overloads leave null with
        /// forecast date, service and movement indicators and RPS number, and adds carrier, load
        /// and reference filters.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, DateTime dataParcelaDe,
                                    DateTime dataParcelaAte, bool bContasFaturadas,
                                    int executivo, int numeroNF,
                                    int codigoPedidoVenda, string CNPJ, string CPF, int indNfe,
                                    DateTime dtPrevisao, int indServico, int indMovimentacao, int numeroRPS,
                                    int pageSize, int pageNumber, string strSortExpression, int codigoTransportadora, int codigoCarga, string numeroReferencia)
        {
            // This call sends 21 values against 19 in the shorter overloads. Positions 1 to 18
            // line up with theirs, including pageNumber before pageSize, so the slot order must
            // stay the same across all three.
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada,
                MinValueToNull(codigoCliente,
                    dataParcelaDe, dataParcelaAte, bContasFaturadas, null, executivo, numeroNF,
                    codigoPedidoVenda, CNPJ, CPF, indNfe, dtPrevisao, indServico, indMovimentacao,numeroRPS,
                    pageNumber, pageSize, strSortExpression, codigoTransportadora,
                    codigoCarga, numeroReferencia));
        }

        /// <summary>
        /// Returns the first table of the intercompany load procedure for one invoice code.
        /// </summary>
        public DataTable CarregaDadosIntercompany(int codigoFaturamento)
        {
            // The code is passed as is, without MinValueToNull, unlike the other calls in this
            // file.
            return SqlHelper.ExecuteDataset(v_connectionstring, "pr_carga_nfe_intercompany", codigoFaturamento).Tables[0];
        }

        /// <summary>
        /// Looks up installments by note number and purchase order through c_pr_seleciona_parcela.
        /// Both values pass through MinValueToNull, and the whole DataSet is returned.
        /// </summary>
        public DataSet PesquisaParcelas(string notaFiscal, int pedidoCompra)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_parcela, MinValueToNull(notaFiscal, pedidoCompra));
        }
        #endregion
    }
}
