/*
 * A paint-segment stock movement that adds location, segregation, balance, ICMS ST, PIS, COFINS,
 * FCI and certificate data to the base stock class and sets the Tinta stored procedure names.
 * GerarXmlMovimentacao writes the object as one dado_estoque_movimentacao element. Before writing,
 * when the system segment is TINTA, it copies the configured inventory code into the destination
 * and current inventory fields. Movimenta sends the XML from the inherited GerarXml, together with
 * the user code, to c_pr_movimentacao. A subclass constructor can replace that procedure name, as
 * the Bebida class does.
 */
namespace lormero.Negocio.Segmento.Tinta
{
    using lormero.Negocio;
    using lormero.Negocio.Interfaces;
    using System;
    using System.Xml;

    public class clsEstoque : lormero.Negocio.clsEstoque, IclsEstoque
    {
        protected string v_ds_local;
        protected bool v_fg_segregado;
        protected decimal v_nr_saldo;
        /// <summary>
        /// This constructor does not set the ICMS ST amount or base, so both start at 0. The Bebida
        /// subclass sets both to decimal.MinValue instead.
        /// </summary>
        protected decimal v_vlr_icms_st;
        protected decimal v_vlr_base_calculo_icms_st;
        /// <summary>
        /// Private, unlike the other added fields, so subclasses reach it only through NumeroFci.
        /// No constructor sets it, so it stays null until it is assigned.
        /// </summary>
        private string v_nr_fci;
        protected decimal v_nr_perc_pis;
        protected decimal v_vlr_pis;
        protected decimal v_nr_perc_cofins;
        protected decimal v_vlr_cofins;
        protected string v_nr_codigo_certificado;

        public string NumeroFci
        {
            get { return v_nr_fci; }
            set { v_nr_fci = value; }
        }

        public decimal Saldo
        {
            get
            {
                return this.v_nr_saldo;
            }
            set
            {
                this.v_nr_saldo = value;
            }
        }

        public string Local
        {
            get
            {
                return this.v_ds_local;
            }
            set
            {
                this.v_ds_local = value;
            }
        }

        public bool EstoqueSegregado
        {
            get
            {
                return this.v_fg_segregado;
            }
            set
            {
                this.v_fg_segregado = value;
            }
        }

        public decimal ICMSST
        {
            get
            {
                return this.v_vlr_icms_st;
            }
            set
            {
                this.v_vlr_icms_st = value;
            }
        }

        public decimal PercPIS
        {
            get
            {
                return this.v_nr_perc_pis;
            }
            set
            {
                this.v_nr_perc_pis = value;
            }
        }

        public decimal ValorPIS
        {
            get
            {
                return this.v_vlr_pis;
            }
            set
            {
                this.v_vlr_pis = value;
            }
        }

        public decimal PercCOFINS
        {
            get
            {
                return this.v_nr_perc_cofins;
            }
            set
            {
                this.v_nr_perc_cofins = value;
            }
        }

        public decimal ValorCOFINS
        {
            get
            {
                return this.v_vlr_cofins;
            }
            set
            {
                this.v_vlr_cofins = value;
            }
        }

        public decimal BaseCalculoIcmsSt
        {
            get { return this.v_vlr_base_calculo_icms_st; }
            set { this.v_vlr_base_calculo_icms_st = value; }
        }

        public string CodigoCertificado
        {
            get { return this.v_nr_codigo_certificado; }
            set { this.v_nr_codigo_certificado = value; }
        }

        /// <summary>
        /// Runs after the base constructor, so these procedure names replace any the base set. A
        /// subclass constructor runs later still and can replace them again.
        /// </summary>
        public clsEstoque()
        {
            this.c_pr_movimentacao = "pr_segmento_tinta_estoque_movimentacao";
            this.c_pr_consulta = "pr_segmento_tinta_estoque_consulta";
            this.c_pr_consulta_movimentacao = "pr_segmento_tinta_estoque_movimentacao_consulta";
            this.c_pr_consulta_pedido_venda = "pr_segmento_tinta_estoque_consulta_pedido_venda";
            this.v_ds_local = string.Empty;
            this.v_fg_segregado = false;
            // Int32.MinValue marks the ICMS origin as not set. The other added decimal fields keep
            // their default of 0.
            this.v_cd_icms_origem_mercadoria = Int32.MinValue;
            this.v_nr_codigo_certificado = string.Empty;
        }

        public override void GerarXmlMovimentacao(XmlWriter writer)
        {
            writer.WriteStartElement("dado_estoque_movimentacao");

            // An exact, case-sensitive comparison with the global configuration. When it matches,
            // both inventory fields are overwritten on the object itself, not only in the XML. Any
            // destination a caller had set is lost and stays replaced after the call, while the
            // origin is left untouched.
            if (clsStaticConfiguracaoSistema.objConfig.SegmentoEmpresa == "TINTA")
            {
                this.v_cd_inventario_destino = clsStaticConfiguracaoSistema.objConfig.CodigoInventario;
                this.v_cd_inventario = clsStaticConfiguracaoSistema.objConfig.CodigoInventario;
            }

            // Each field goes out as an attribute through clsUtil.EscreverAtributo, so the
            // procedure receives one flat element. The attribute names, not the field names, are
            // what the movement procedure parses.
            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", this.v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", this.v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", this.v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "ind_movimentacao", this.v_ind_movimentacao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            // The balance is sent as held; nothing here derives it from the quantity.
            clsUtil.EscreverAtributo(writer, "nr_saldo", this.v_nr_saldo);
            clsUtil.EscreverAtributo(writer, "vlr_valor_unitario", v_vlr_valor_unitario);
            clsUtil.EscreverAtributo(writer, "ds_NF", this.v_ds_NF);
            clsUtil.EscreverAtributo(writer, "nr_lote", this.v_nr_lote);
            clsUtil.EscreverAtributo(writer, "nr_codigo_if", this.v_nr_codigo_if);
            clsUtil.EscreverAtributo(writer, "ds_laudo", this.v_ds_laudo);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", this.v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", this.v_dt_validade);
            clsUtil.EscreverAtributo(writer, "ds_local", this.v_ds_local);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", this.v_ds_observacoes);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", this.v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "nr_classificacao_fiscal", this.v_nr_classificacao_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria", this.v_nr_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_reserva_materia_prima", this.v_cd_reserva_materia_prima);
            // fg_amostra is converted with Convert.ToInt32 before it is written, while
            // fg_segregado below is passed unconverted, so the two may be rendered differently.
            clsUtil.EscreverAtributo(writer, "fg_amostra", Convert.ToInt32(this.v_fg_amostra));
            // Sends the inherited field, unlike the Bebida version, which always writes 1.
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_quantidade_liberada_qualidade", this.v_ind_movimentacao_quantidade_liberada_qualidade);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_materia_prima", this.v_cd_pedido_compra_materia_prima);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_produto", this.v_cd_pedido_compra_produto);
            clsUtil.EscreverAtributo(writer, "fg_segregado", this.v_fg_segregado);
            // Client and supplier are always written as Int32.MinValue, whatever the object holds.
            clsUtil.EscreverAtributo(writer, "cd_cliente", Int32.MinValue);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", Int32.MinValue);
            clsUtil.EscreverAtributo(writer, "vlr_icms_st", this.v_vlr_icms_st);
            clsUtil.EscreverAtributo(writer, "nr_perc_pis", this.v_nr_perc_pis);
            clsUtil.EscreverAtributo(writer, "vlr_pis", this.v_vlr_pis);
            clsUtil.EscreverAtributo(writer, "nr_perc_cofins", this.v_nr_perc_cofins);
            clsUtil.EscreverAtributo(writer, "vlr_cofins", this.v_vlr_cofins);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_icms_st", this.v_vlr_base_calculo_icms_st);
            clsUtil.EscreverAtributo(writer, "cd_inventario_origem", this.v_cd_inventario_origem);
            clsUtil.EscreverAtributo(writer, "cd_inventario_destino", this.v_cd_inventario_destino);
            clsUtil.EscreverAtributo(writer, "cd_inventario", this.v_cd_inventario);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_fornecedor", v_nr_codigo_materia_prima_fornecedor);
            clsUtil.EscreverAtributo(writer, "ds_materia_prima_fornecedor", v_ds_materia_prima_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "ind_servico", v_ind_servico);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_icms", v_nr_icms);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "ds_unidade_medida", v_ds_unidade_medida);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "cd_ordem_servico", v_cd_ordem_servico);
            // The position field v_nr_posicao_os is sent under the name nr_posicao_ordem_producao.
            clsUtil.EscreverAtributo(writer, "nr_posicao_ordem_producao", this.v_nr_posicao_os);
            clsUtil.EscreverAtributo(writer, "nr_codigo_certificado", this.v_nr_codigo_certificado);
            clsUtil.EscreverAtributo(writer, "cd_wms_endereco", this.v_cd_wms_endereco);
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_producao", Convert.ToInt32(this.v_ind_movimentacao_producao));           
            clsUtil.EscreverAtributo(writer, "nr_fci", v_nr_fci);

            // Closes the single element opened above. The caller owns the writer and any elements
            // that wrap this one.
            writer.WriteEndElement();
        }

        public override void Movimenta(int codigoUsuario)
        {
            // The procedure fixes the parameter order: DBNull.Value first, then the generated XML,
            // the user code and null, with the array passed through clsBase.MinValueToNull. The
            // procedure name comes from c_pr_movimentacao, so the same code runs
            // pr_estoque_movimentacao for Bebida objects. No result is read back.
            AcessoDados.SqlHelper.ExecuteNonQuery(this.v_connectionstring, this.c_pr_movimentacao, clsBase.MinValueToNull(new object[] { DBNull.Value, this.GerarXml(), codigoUsuario, null }));
        }
    }
}
