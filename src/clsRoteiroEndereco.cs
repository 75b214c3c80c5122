/*
 * Holds one address stop of a route. Carregar loads it from a DataRow, the constructor starts it
 * with MinValue and empty-string sentinels, and GerarXml writes it as one dado_roteiro_endereco
 * element. Carregar reads fourteen columns but GerarXml writes twelve attributes, so the product
 * description and the visited flag are loaded and exposed through properties but never serialised.
 * Unset numbers and empty strings turn into missing attributes because EscreverAtributo skips
 * those sentinels.
 */
using System;
using System.Xml;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsRoteiroEndereco : clsBase
    {
        /// <summary>
        /// Procedure names start empty and are protected so a subclass can fill them; no method
        /// here reads them.
        /// </summary>
        protected string c_pr_inclui = "";
        protected string c_pr_altera = "";
        protected string c_pr_seleciona = "";
        protected string c_pr_seleciona_paginada = "";
        protected string c_pr_exclui = "";

        private int v_cd_roteiro_endereco;
        private int v_cd_roteiro;
        private int v_cd_cliente;
        private int v_cd_pedido_venda;
        private int v_cd_produto;
        private string v_ds_endereco;
        /// <summary>
        /// Decimal.MinValue marks an unset coordinate and is left out of the XML, while 0 is
        /// written like any other value.
        /// </summary>
        private decimal v_nr_latitude;
        private decimal v_nr_longitude;
        private string v_nr_numero;
        private string v_ds_complemento;
        private string v_ds_bairro;
        private string v_nr_cep;
        private string v_ds_produto;
        private Boolean v_fg_visitou;

        public int CodigoRoteiroEndereco
        {
            get { return v_cd_roteiro_endereco; }
            set { v_cd_roteiro_endereco = value; }
        }
        public int CodigoRoteiro
        {
            get { return v_cd_roteiro; }
            set { v_cd_roteiro = value; }
        }
        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        public string DsEndereco
        {
            get { return v_ds_endereco; }
            set { v_ds_endereco = value; }
        }
        public decimal NrLatitude
        {
            get { return v_nr_latitude; }
            set { v_nr_latitude = value; }
        }
        public decimal NrLongitude
        {
            get { return v_nr_longitude; }
            set { v_nr_longitude = value; }
        }
        public string NrNumero
        {
            get { return v_nr_numero; }
            set { v_nr_numero = value; }
        }
        public string DsComplemento
        {
            get { return v_ds_complemento; }
            set { v_ds_complemento = value; }
        }
        public string DsBairro
        {
            get { return v_ds_bairro; }
            set { v_ds_bairro = value; }
        }
        public string NrCep
        {
            get { return v_nr_cep; }
            set { v_nr_cep = value; }
        }
        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }
        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }
        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }
        public Boolean FgVisitou
        {
            get { return v_fg_visitou; }
            set { v_fg_visitou = value; }
        }

        /// <summary>
        /// Every field except v_fg_visitou gets a sentinel; that flag keeps the default false. A
        /// new object passed to GerarXml therefore writes an empty dado_roteiro_endereco element,
        /// since all twelve written fields hold values EscreverAtributo skips.
        /// </summary>
        public clsRoteiroEndereco()
        {
            v_cd_roteiro_endereco = Int32.MinValue;
            v_cd_roteiro = Int32.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_ds_endereco = String.Empty;
            v_nr_latitude = Decimal.MinValue;
            v_nr_longitude = Decimal.MinValue;
            v_nr_numero = String.Empty;
            v_ds_complemento = String.Empty;
            v_ds_bairro = String.Empty;
            v_nr_cep = String.Empty;
            v_cd_pedido_venda = Int32.MinValue;
            v_cd_produto = Int32.MinValue;
            v_ds_produto = String.Empty;
        }
       
        /// <summary>
        /// Virtual so a subclass can write a different element. It writes only attributes, so the
        /// writer must be where a child element is allowed, and the caller may add siblings
        /// afterwards. Attributes appear in the output in the order of the calls here.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_roteiro_endereco");
            clsUtil.EscreverAtributo(writer, "cd_roteiro_endereco", v_cd_roteiro_endereco);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_roteiro", v_cd_roteiro);
            clsUtil.EscreverAtributo(writer, "ds_endereco", v_ds_endereco);
            clsUtil.EscreverAtributo(writer, "nr_latitude", v_nr_latitude);
            clsUtil.EscreverAtributo(writer, "nr_longitude", v_nr_longitude);
            clsUtil.EscreverAtributo(writer, "nr_numero", v_nr_numero);
            clsUtil.EscreverAtributo(writer, "ds_complemento", v_ds_complemento);
            clsUtil.EscreverAtributo(writer, "ds_bairro", v_ds_bairro);
            clsUtil.EscreverAtributo(writer, "nr_cep", v_nr_cep);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Overwrites all fourteen fields, including fg_visitou and ds_produto, so it can refresh
        /// an object reused across rows. The result for a missing or null column depends on the
        /// base CarregaDataRow helpers.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            v_cd_roteiro_endereco = CarregaDataRowInt(dr, "cd_roteiro_endereco");
            v_cd_roteiro = CarregaDataRowInt(dr, "cd_roteiro");
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_ds_endereco = CarregaDataRowString(dr, "ds_endereco");
            v_nr_latitude = CarregaDataRowDecimal(dr, "nr_latitude");
            v_nr_longitude = CarregaDataRowDecimal(dr, "nr_longitude");
            v_nr_numero = CarregaDataRowString(dr, "nr_numero");
            v_ds_complemento = CarregaDataRowString(dr, "ds_complemento");
            v_ds_bairro = CarregaDataRowString(dr, "ds_bairro");
            v_nr_cep = CarregaDataRowString(dr, "nr_cep");
            v_cd_pedido_venda = CarregaDataRowInt(dr, "cd_pedido_venda");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_fg_visitou = CarregaDataRowBoolean(dr, "fg_visitou");
        }
    }
}
