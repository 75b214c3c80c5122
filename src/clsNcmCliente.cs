using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Holds one customer's IVA rate for one NCM code; integer and decimal fields use MinValue as
    /// the "no value" marker.
    /// </summary>
    public class clsNcmCliente : clsBase, IclsNcmCliente
    {
        private int v_cd_ncm;
        /// <summary>
        /// Propriedade que define o código do NCM.
        /// </summary>
        public int CodigoNcm
        {
            set { v_cd_ncm = value; }
            get { return v_cd_ncm; }
        }

        private int v_cd_cliente;
        /// <summary>
        /// Propriedade que define o Código do Cliente.
        /// </summary>
        public int CodigoCliente
        {
            set { v_cd_cliente = value; }
            get { return v_cd_cliente; }
        }

        private decimal v_nr_aliquota_iva;
        /// <summary>
        /// Propriedade que define a Aliquota de IVA.
        /// </summary>
        public decimal AliquotaIVA
        {
            set { v_nr_aliquota_iva = value; }
            get { return v_nr_aliquota_iva; }
        }

        private string v_ds_razao_social;
        /// <summary>
        /// Propriedade que define a Razão Social.
        /// </summary>
        public string RazaoSocial
        {
            set { v_ds_razao_social = value; }
            get { return v_ds_razao_social; }

        }

        /// <summary>
        /// Construtor da Classe de NCM Clientes
        /// </summary>
        public clsNcmCliente()
            : base()
        {
            //Inicializa os atributos chaves.
            v_cd_cliente = Int32.MinValue;
            // MinValue marks an unset rate, so a real rate of zero stays distinct from one never
            // assigned.
            v_nr_aliquota_iva = decimal.MinValue;
            v_cd_ncm = Int32.MinValue;
        }

        /// <summary>
        /// Construtor da Classe de NCM Clientes carregado a partir de um DataRow.
        /// </summary>
        public clsNcmCliente(DataRow dr)
        {
            // The row must contain cd_ncm, cd_cliente, ds_razao_social and nr_aliquota_iva, or the
            // DataRow indexer throws.
            Carregar(dr);
        }

        /// <summary>
        /// Gera uma string xml das propriedades da instância.
        /// </summary>
        public string GerarXml()
        {
            System.IO.StringWriter s = new System.IO.StringWriter();
            XmlWriter w = new XmlTextWriter(s);

            //ncm
            w.WriteStartElement("ncm_iva");

            //Propriedades principais
            clsUtil.EscreverAtributo(w, "cd_cliente", v_cd_cliente);
            // This overload writes only cd_cliente and the rate; the XmlWriter overload also
            // writes cd_ncm and ds_razao_social.
            clsUtil.EscreverAtributo(w, "nr_aliquota_iva", v_nr_aliquota_iva);
            w.WriteEndElement();

            return s.ToString();
        }

        /// <summary>
        /// Preenche um XmlWriter passado com as propriedades da instância.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            //ncm_iva
            writer.WriteStartElement("ncm_iva");

            //Propriedades principais
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "ds_razao_social", v_ds_razao_social);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_iva", v_nr_aliquota_iva);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Carrega as propriedades da classe a partir de um DataRow passado.
        /// </summary>
        public void Carregar(DataRow dr)
        {

            //Propriedades principais
            v_cd_ncm = (dr["cd_ncm"] == DBNull.Value) ?
                Int32.MinValue : Convert.ToInt32(dr["cd_ncm"]);

            // A null column maps to the same MinValue marker the parameterless constructor sets.
            v_cd_cliente = (dr["cd_cliente"] == DBNull.Value) ?
                Int32.MinValue : Convert.ToInt32(dr["cd_cliente"]);
            
            // A null column gives an empty string, while a newly constructed instance leaves
            // RazaoSocial null.
            v_ds_razao_social = (dr["ds_razao_social"] == DBNull.Value) ?
                string.Empty : Convert.ToString(dr["ds_razao_social"]);

            v_nr_aliquota_iva = (dr["nr_aliquota_iva"] == DBNull.Value) ?
                decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_iva"]);

        }
    }
}
