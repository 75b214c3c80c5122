/*
 * Holds the header data of a shipping packing list plus its list of sales orders, and moves it to
 * and from the database through stored procedures. Inserir and Alterar both serialize the whole
 * object with GeraXml and send that XML together with the user code. Carregar reads the first row
 * of the first result table into the fields and takes the second result table as Pedidos. Numeric
 * and date fields start at Int32.MinValue or DateTime.MinValue to mark them as not set, and every
 * argument array goes through MinValueToNull before the call.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio
{
	/// <summary>
	/// Packing list de embarque.
	/// </summary>
	public class clsPackingListEmbarque : clsBase
	{
		#region var

		/// <summary>
		/// Stays at Int32.MinValue until Carregar runs or the property is set; GeraXml always
		/// writes it, so Alterar depends on it holding the real key.
		/// </summary>
		private int v_cd_packing_list_embarque;
		private string v_ds_navio;
		private DateTime v_dt_embarque;
		private int v_cd_pais;
		private string v_ds_container;
		private string v_ds_destino_final;
		private string v_ds_reserva;
		private string v_ds_porto_desembarque;
        /// <summary>
        /// GeraXml reads the cd_pedido_venda column from every row of this table. Carregar replaces
        /// it with the second result table, so that table must carry that column for a later save.
        /// </summary>
        private DataTable v_dtPedidos;
        private string v_ds_lote;
        private string v_ds_classe;
        private DateTime v_dt_validade;
        private string v_ds_dimensao;

        #endregion

        #region Propriedades

        /// <summary>
        /// Lista dos pedidos de venda
        /// </summary>
        public DataTable Pedidos
        {
            // Returns the same DataTable instance, so rows a caller adds or removes here are what
            // GeraXml will serialize.
            get { return v_dtPedidos;}
            set { v_dtPedidos = value; }
        }

        /// <summary>
        /// Descrição do Porto Desembarque
        /// </summary>
		public string PortoDesembarque
		{
			set { v_ds_porto_desembarque = value; }
			get { return v_ds_porto_desembarque; }
		}

        /// <summary>
        /// Descrição da Reserva
        /// </summary>
		public string Reserva
		{
			set { v_ds_reserva = value; }
			get { return v_ds_reserva; }
		}

        /// <summary>
        /// Descrição do Destino Final
        /// </summary>
		public string DestinoFinal
		{
			set { v_ds_destino_final = value; }
			get { return v_ds_destino_final; }
		}

        /// <summary>
        /// Descrição do Container
        /// </summary>
		public string DescContainer
		{
			set { v_ds_container = value; }
			get { return v_ds_container; }
		}

        /// <summary>
        /// Código do País
        /// </summary>
		public int CodigoPais
		{
			set { v_cd_pais = value; }
			get { return v_cd_pais; }
		}

        /// <summary>
        /// Data do Embarque
        /// </summary>
		public DateTime DataEmbarque
		{
			set { v_dt_embarque = value; }
			get { return v_dt_embarque; }
		}

        /// <summary>
        /// Número do Lote
        /// </summary>
        public string NumeroLote
        {
            set { v_ds_lote = value; }
            get { return v_ds_lote; }
        }

        /// <summary>
        /// Descrição da Classe
        /// </summary>
        public string Classe
        {
            set { v_ds_classe = value; }
            get { return v_ds_classe; }
        }

        /// <summary>
        /// Data da Validade
        /// </summary>
        public DateTime DataValidade
        {
            set { v_dt_validade = value; }
            get { return v_dt_validade; }
        }

        /// <summary>
        /// Indica a Dimenção
        /// </summary>
        public string Dimensao
        {
            set { v_ds_dimensao = value; }
            get { return v_ds_dimensao; }
        }

        /// <summary>
        /// Descrição do Navio
        /// </summary>
        public string DescNavio
        {
            set { v_ds_navio = value; }
            get { return v_ds_navio; }
        }

        /// <summary>
        /// Codigo Packing list Embarque
        /// </summary>
        public int CodiogoPackingListEmbarque
        {
            set { v_cd_packing_list_embarque = value; }
            get { return v_cd_packing_list_embarque; }
        }
        #region STORED PROCEDURES
        //Define as PR´s que serão usadas
        protected string c_pr_inclui = "pr_packing_list_embarque_inclui";
        /// <summary>
        /// These procedure names are protected instance fields, so a derived class can make the
        /// same methods call other procedures.
        /// </summary>
        protected string c_pr_altera = "pr_packing_list_embarque_altera";
        protected string c_pr_seleciona = "pr_packing_list_embarque_seleciona";
        protected string c_pr_exclui = "pr_packing_list_embarque_exclui";
        /// <summary>
        /// Used only by ConsultaPedidosVendaPackingListEmbarque, not by the insert, update or load
        /// path.
        /// </summary>
        protected string c_pr_packing_list_embarque_pedido_venda = "pr_packing_list_embarque_pedido_venda";
        #endregion

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrao.
        /// </summary>
        public clsPackingListEmbarque()
        {
            // MinValue sentinels mark a fresh object as having no key, country or dates.
            v_cd_packing_list_embarque = Int32.MinValue;
            v_ds_navio = string.Empty;
            v_dt_embarque = DateTime.MinValue;
            v_cd_pais = Int32.MinValue;
            v_ds_container = string.Empty;
            v_ds_destino_final = string.Empty;
            v_ds_reserva = string.Empty;
            v_ds_porto_desembarque = string.Empty;
            // Starts as an empty table with no columns; with zero rows GeraXml writes an empty
            // dados_pedidos element and never touches the missing column.
            v_dtPedidos = new DataTable();
            v_ds_lote = string.Empty;
            v_ds_classe = string.Empty;
            v_dt_validade = DateTime.MinValue;
            v_ds_dimensao = string.Empty;
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Inclusão no banco de Dados.
        /// </summary>
        /// <param name="_codigoUsuario">Código do usuário logado</param>
        /// <returns>Retorna o código do registro inserido</returns>
        public int Inserir(int _codigoUsuario)
        {
            // The new key is read from column cd_packing_list_embarque of the first row of the
            // first table; no row raises an index error, and DBNull there makes Convert.ToInt32
            // throw. The returned key is not copied into v_cd_packing_list_embarque.
            return Convert.ToInt32(lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_inclui,
                MinValueToNull(new object[] { GeraXml(), _codigoUsuario })).Tables[0].Rows[0]["cd_packing_list_embarque"]);
        }

		/// <summary>
		/// Alteração no banco de Dados.
		/// </summary>
		/// <param name="_codigoUsuario">Código do usuário logado</param>
		public void Alterar(int _codigoUsuario)
		{
            // Sends the same XML shape as Inserir; the record to change is identified only by
            // cd_packing_list_embarque inside that XML, so this object must have been loaded or
            // keyed first.
            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, this.c_pr_altera,
                MinValueToNull(new object[] { GeraXml(), _codigoUsuario }));
		}

		/// <summary>
		/// Carrega instancia com base no identificador.
		/// </summary>
		/// <param name="_codigoPackingList">Código do Packinglist</param>
		public void Carregar(int _codigoPackingList)
		{
            // Requires the procedure to return at least two tables; if no row matches the code,
            // the Rows[0] access below throws before any field changes.
            DataSet ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, MinValueToNull(new object[] { _codigoPackingList })); 
		    v_cd_packing_list_embarque = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_packing_list_embarque");
            v_ds_navio = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_navio");
            v_dt_embarque = CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_embarque");
            v_cd_pais = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_pais");
            v_ds_container = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_container");
            v_ds_destino_final = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_destino_final");
            v_ds_reserva = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_reserva");
            v_ds_porto_desembarque = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_porto_desembarque");
            v_ds_lote = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_lote");
            v_ds_classe = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_classe");
            v_dt_validade = CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_validade");
            v_ds_dimensao = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_dimensao");
            // Replaces the Pedidos reference, so a table a caller obtained earlier from Pedidos no
            // longer belongs to this object.
            v_dtPedidos = ds.Tables[1];
        }

		/// <summary>
		/// Exclui do BD.
		/// </summary>
		/// <param name="_codigoPackingList">Código do Packinglist</param>
		/// <param name="_codigoUsuario">Codigo do usuario</param>
		public void Excluir(int _codigoPackingList, int _codigoUsuario)
		{
            // Deletes by the argument, not by v_cd_packing_list_embarque, and leaves this object's
            // fields unchanged.
            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, this.c_pr_exclui, MinValueToNull(new object[] { _codigoPackingList, _codigoUsuario }));
		}

        /// <summary>
        /// Geramos a string xml que sera passada pela procedure
        /// PR_PACKING_LIST_EMBARQUE_INCLUI e PR_PACKING_LIST_EMBARQUE_ALTERA
        /// </summary>
        /// <returns></returns>
        private string GeraXml()
		{
			// The XML is built in memory in a StringWriter; WriteStartDocument is never called, so
			// the text has no XML declaration.
			StringWriter textWriter = new StringWriter();
			XmlWriter writer = new XmlTextWriter(textWriter);

            // Resulting shape: an xml root holding dados_packing_list, which contains one
            // dado_packing_list element with the header attributes followed by dados_pedidos.
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_packing_list");
			writer.WriteStartElement("dado_packing_list");
            clsUtil.EscreverAtributo(writer, "cd_packing_list_embarque", v_cd_packing_list_embarque);
            clsUtil.EscreverAtributo(writer, "ds_navio", v_ds_navio);
            clsUtil.EscreverAtributo(writer, "dt_embarque", v_dt_embarque);
            clsUtil.EscreverAtributo(writer, "cd_pais", v_cd_pais);
            clsUtil.EscreverAtributo(writer, "ds_container", v_ds_container);
            clsUtil.EscreverAtributo(writer, "ds_destino_final", v_ds_destino_final);
            clsUtil.EscreverAtributo(writer, "ds_reserva", v_ds_reserva);
            clsUtil.EscreverAtributo(writer, "ds_porto_desembarque", v_ds_porto_desembarque);
            clsUtil.EscreverAtributo(writer, "ds_lote", v_ds_lote);
            clsUtil.EscreverAtributo(writer, "ds_classe", v_ds_classe);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "ds_dimensao", v_ds_dimensao);
			// Closing dado_packing_list here makes dados_pedidos its sibling inside
			// dados_packing_list rather than its child.
			writer.WriteEndElement();

            writer.WriteStartElement("dados_pedidos");
            if (v_dtPedidos.Rows.Count > 0)
            {
                for (int i = 0; i < v_dtPedidos.Rows.Count; i++)
                {
                    writer.WriteStartElement("dado_pedidos");
                    // Each row becomes one dado_pedidos element. With rows holding 10 and 25, the
                    // output is two elements carrying cd_pedido_venda 10 and 25. A missing column
                    // or a DBNull value makes this line throw.
                    clsUtil.EscreverAtributo(writer, "cd_pedido_venda", Convert.ToInt32(v_dtPedidos.Rows[i]["cd_pedido_venda"]));
                    writer.WriteEndElement();
                }
            }
            // These three closings end dados_pedidos, dados_packing_list and xml in that order.
            // They must mirror the opening calls, or the XML will be malformed.
            writer.WriteEndElement();
			writer.WriteEndElement();
			writer.WriteEndElement();
			
			// Read only after every element is closed, so the string holds the complete document.
			return textWriter.ToString();
		}

        /// <summary>
        /// Consulta no banco de dados e retorna uma tabela de dados representando
        /// os registros encontrados.
        /// </summary>
        /// <returns>Retorna uma tabela de dados de Pedidos de Venda</returns>
        public DataTable ConsultaPedidosVendaPackingListEmbarque(int codigoPedidoVenda, int codigoCliente, int situacao, bool gerado, int codigoPack)
        {
            // Arguments are passed by position and must keep this order for the procedure; only
            // the first result table is returned.
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_packing_list_embarque_pedido_venda,
                MinValueToNull(new object[] { codigoPedidoVenda, codigoCliente, situacao, gerado, codigoPack })).Tables[0];
        }
        #endregion
    }
}
