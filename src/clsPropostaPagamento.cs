/*
 * Holds the fields of one proposal payment row. The row is filled either from a DataRow or with
 * MinValue and empty-string sentinels, and each column is exposed through a get/set property.
 * GerarXml turns the current values into one dado_proposta_pagamento element for a caller that is
 * building a larger XML document. clsUtil.EscreverAtributo drops any sentinel or empty value, so
 * unset fields become missing attributes. Excluir does not use the loaded data: it takes the
 * payment code and user code as arguments and runs the procedure named in c_pr_exclui.
 */
using System;
using lormero.AcessoDados;
using System.Xml;
using System.Data;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsPropostaPagamento : clsBase, IclsPropostaPagamento
    {
        int v_cd_proposta_comercial;
        int v_cd_dominio_categoria_produto;        
        string v_ds_dominio_categoria_produto;        
        decimal v_nr_com_hedge;        
        decimal v_nr_sem_hedge;        
        decimal v_vlr_com_hedge;        
        decimal v_vlr_sem_hedge;        
        string v_ds_tipo_evento;        
        string v_ds_prazo;        
        DateTime v_dt_previsao_pagamento;        
        bool v_fg_realizado;        
        string v_ds_moeda;        
        int v_cd_tipo_evento;        
        int v_cd_proposta_pagamento;
        /// <summary>
        /// Protected and not readonly, so a subclass can point Excluir at another procedure. The
        /// field initializer already sets it, so the DataRow constructor needs no assignment of its
        /// own.
        /// </summary>
        protected string c_pr_exclui = "pr_proposta_pagamento_exclui";

        /// <summary>
        /// Reads fourteen named columns through the base CarregaDataRow helpers. What a missing or
        /// null column yields depends on those helpers, not on this class.
        /// </summary>
        public clsPropostaPagamento(DataRow dr)
        {
            v_cd_proposta_comercial = CarregaDataRowInt(dr, "cd_proposta_comercial");
            v_cd_dominio_categoria_produto = CarregaDataRowInt(dr, "cd_dominio_categoria_produto");
            v_ds_dominio_categoria_produto = CarregaDataRowString(dr, "ds_dominio_categoria_produto");
            v_nr_com_hedge = CarregaDataRowDecimal(dr, "nr_com_hedge");
            v_nr_sem_hedge = CarregaDataRowDecimal(dr, "nr_sem_hedge");
            v_vlr_sem_hedge = CarregaDataRowDecimal(dr, "vlr_sem_hedge");
            v_vlr_com_hedge = CarregaDataRowDecimal(dr, "vlr_com_hedge");
            v_ds_tipo_evento = CarregaDataRowString(dr, "ds_tipo_evento");
            v_ds_prazo = CarregaDataRowString(dr, "ds_prazo");
            v_dt_previsao_pagamento = CarregaDataRowDateTime(dr, "dt_previsao_pagamento");
            v_fg_realizado = CarregaDataRowBoolean(dr, "fg_realizado");
            v_ds_moeda = CarregaDataRowString(dr, "ds_moeda");
            v_cd_tipo_evento = CarregaDataRowInt(dr, "cd_tipo_evento");
            v_cd_proposta_pagamento = CarregaDataRowInt(dr, "cd_proposta_pagamento");
        }
        /// <summary>
        /// Uses MinValue for numbers and dates and String.Empty for text as the not-set marker.
        /// EscreverAtributo recognises exactly these values and omits the attribute, so a fresh
        /// object serialises to an element whose only attribute is fg_realizado="0".
        /// </summary>
        public clsPropostaPagamento()
        {
            c_pr_exclui = "pr_proposta_pagamento_exclui";
            v_cd_proposta_comercial = Int32.MinValue;
            v_cd_dominio_categoria_produto = Int32.MinValue;
            v_ds_dominio_categoria_produto = String.Empty;
            v_nr_com_hedge = Decimal.MinValue;
            v_nr_sem_hedge = Decimal.MinValue;
            v_vlr_sem_hedge = Decimal.MinValue;
            v_vlr_com_hedge = Decimal.MinValue;
            v_ds_tipo_evento = String.Empty;
            v_ds_prazo = String.Empty;
            v_dt_previsao_pagamento = DateTime.MinValue;
            v_fg_realizado = false;
            v_ds_moeda = String.Empty;
            v_cd_tipo_evento = Int32.MinValue;
            v_cd_proposta_pagamento = Int32.MinValue;
        } 

        public int CodigoProposta
        {
            get { return v_cd_proposta_comercial; }
            set { v_cd_proposta_comercial = value; }
        }
        public int CodigoDominioCategoria
        {
            get { return v_cd_dominio_categoria_produto; }
            set { v_cd_dominio_categoria_produto = value; }
        }
        public string DescricaoDominioCategoria
        {
            get { return v_ds_dominio_categoria_produto; }
            set { v_ds_dominio_categoria_produto = value; }
        }
        public decimal ComHedge
        {
            get { return v_nr_com_hedge; }
            set { v_nr_com_hedge = value; }
        }
        public decimal SemHedge
        {
            get { return v_nr_sem_hedge; }
            set { v_nr_sem_hedge = value; }
        }
        public decimal ValorComHedge
        {
            get { return v_vlr_com_hedge; }
            set { v_vlr_com_hedge = value; }
        }
        public decimal ValorSemHedge
        {
            get { return v_vlr_sem_hedge; }
            set { v_vlr_sem_hedge = value; }
        }
        public string DescricaoEvento
        {
            get { return v_ds_tipo_evento; }
            set { v_ds_tipo_evento = value; }
        }
        public string DescricaoPrazo
        {
            get { return v_ds_prazo; }
            set { v_ds_prazo = value; }
        }
        public DateTime DataPrevisaoPagamento
        {
            get { return v_dt_previsao_pagamento; }
            set { v_dt_previsao_pagamento = value; }
        }
        public bool Realizado
        {
            get { return v_fg_realizado; }
            set { v_fg_realizado = value; }
        }
        public string Moeda
        {
            get { return v_ds_moeda; }
            set { v_ds_moeda = value; }
        }
        public int CodigoTipoEvento
        {
            get { return v_cd_tipo_evento; }
            set { v_cd_tipo_evento = value; }
        }
        public int CodigoPropostaPagamento
        {
            get { return v_cd_proposta_pagamento; }
            set { v_cd_proposta_pagamento = value; }
        }

        /// <summary>
        /// Does not read the instance fields: both codes come from the arguments and pass in this
        /// order through the base MinValueToNull helper before the procedure runs, so any instance
        /// can perform the delete. Virtual, so a subclass can replace it.
        /// </summary>
        public virtual void Excluir(int codigoPropostaPagamento, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                	  c_pr_exclui,
                                	  MinValueToNull
                                		  (
                                			  codigoPropostaPagamento,
                                              codigoUsuario
                                		  ));
        }
        /// <summary>
        /// Writes all attributes straight after WriteStartElement and before WriteEndElement, since
        /// XmlWriter needs attributes before any child content. The writer must be where a child
        /// element is allowed. cd_proposta_comercial is not written. Example: DataPrevisaoPagamento
        /// left at DateTime.MinValue and ValorComHedge at Decimal.MinValue both disappear from the
        /// output, while Realizado true appears as fg_realizado="1".
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_proposta_pagamento");
            clsUtil.EscreverAtributo(writer, "cd_dominio_categoria_produto", v_cd_dominio_categoria_produto);
            clsUtil.EscreverAtributo(writer, "ds_dominio_categoria_produto",v_ds_dominio_categoria_produto);
            clsUtil.EscreverAtributo(writer, "cd_tipo_evento",v_cd_tipo_evento);
            clsUtil.EscreverAtributo(writer, "ds_tipo_evento",v_ds_tipo_evento);
            clsUtil.EscreverAtributo(writer, "nr_com_hedge",v_nr_com_hedge);
            clsUtil.EscreverAtributo(writer, "nr_sem_hedge",v_nr_sem_hedge);
            clsUtil.EscreverAtributo(writer, "vlr_sem_hedge",v_vlr_sem_hedge);
            clsUtil.EscreverAtributo(writer, "vlr_com_hedge",v_vlr_com_hedge);
            clsUtil.EscreverAtributo(writer, "ds_prazo",v_ds_prazo);
            clsUtil.EscreverAtributo(writer, "dt_previsao_pagamento",v_dt_previsao_pagamento);
            clsUtil.EscreverAtributo(writer, "fg_realizado", v_fg_realizado);
            clsUtil.EscreverAtributo(writer, "ds_moeda", v_ds_moeda);
            clsUtil.EscreverAtributo(writer, "cd_proposta_pagamento",v_cd_proposta_pagamento);
            writer.WriteEndElement();
        }
    }
}
