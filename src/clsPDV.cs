/*
 * Records PDV form entries and moves them to and from the database through the stored procedures
 * named by the protected constants. Inserts and updates send one XML string built only from the
 * rows of DataTableInsercao, together with the user code, so scalar properties such as Dia,
 * HoraEntrada or NomeClienteReal are not part of that payload. Carregar works the other way: it
 * runs the selection procedure, copies header values from the first row into fields and keeps the
 * whole result table as DataTableInsercao, so a load followed by Alterar resends the same rows.
 * DataTableInsercao starts null, so it must be set or loaded before any insert or update.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
	public class clsPDV : clsBase, IclsPDV
	{
		#region Variaveis

        private int v_cd_pdv_formulario;
        private int v_cd_usuario_inclusao;
        private int v_cd_usuario_alteracao;
        private DateTime v_dt_inclusao;
        private DateTime v_dt_alteracao;
        private int v_cd_dia;
        private int v_cd_dia_semana;
        private int v_cd_mes;
        private int v_cd_ano;
        private int v_cd_executivo_conta;
        private string v_ds_nome_executivo;
        private int v_cd_usuario;
        private string v_ds_nome_promotora;
        private int v_cd_cliente_previsto;
        private string v_ds_nome_cliente_previsto;
        private int v_cd_cliente_real;
        private string v_ds_nome_cliente_real;
        private DateTime v_dt_hora_entrada;
        private DateTime v_dt_hora_saida;
        private bool v_fg_aprovado;

        /// <summary>
        /// Rows to serialise, each needing the ten columns GerarXml reads. Carregar also replaces
        /// this with its first result table.
        /// </summary>
        private DataTable v_dt_inclusao_pdv;
        /// <summary>
        /// Second result table from Carregar, assigned only when that table exists and has at least
        /// one row.
        /// </summary>
        private DataTable v_dt_mes_ano;

		protected string c_pr_inclui = "pr_pdv_formulario_inclui";
		protected string c_pr_altera = "pr_pdv_formulario_altera";
        protected string c_pr_seleciona = "pr_pdv_formulario_seleciona";
        protected string c_pr_seleciona_paginada = "pr_pdv_formulario_seleciona_paginada";
        protected string c_pr_exclui = "pr_pdv_formulario_exclui";

		#endregion Variaveis

		#region Propriedades
		
        public int CodigoFormulario
        {
            get { return v_cd_pdv_formulario; }
            set { v_cd_pdv_formulario = value; }
        }
        public int CodigoUsuarioInclusao
        {
            get { return v_cd_usuario_inclusao; }
            set { v_cd_usuario_inclusao = value; }
        }
        public int CodigoUsuarioAlteracao
        {
            get { return v_cd_usuario_alteracao; }
            set { v_cd_usuario_alteracao = value; }
        }

        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }
        public DateTime DataAlteracao
        {
            get { return v_dt_alteracao; }
            set { v_dt_alteracao = value; }
        }

        public int Dia
        {
            get { return v_cd_dia; }
            set { v_cd_dia = value; }
        }
        public int DiaSemana
        {
            get { return v_cd_dia_semana; }
            set { v_cd_dia_semana = value; }
        }
        public int Mes
        {
            get { return v_cd_mes; }
            set { v_cd_mes = value; }
        }
        public int Ano
        {
            get { return v_cd_ano; }
            set { v_cd_ano = value; }
        }

        public int CodigoExecutivoConta
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }
        public string NomeExecutivoConta
        {
            get { return v_ds_nome_executivo; }
            set { v_ds_nome_executivo = value; }
        }

        public int CodigoUsuarioPromotora
        {
            get { return v_cd_usuario; }
            set { v_cd_usuario = value; }
        }
        public string NomePromotora
        {
            get { return v_ds_nome_promotora; }
            set { v_ds_nome_promotora = value; }
        }

        public int CodigoClientePrevisto
        {
            get { return v_cd_cliente_previsto; }
            set { v_cd_cliente_previsto = value; }
        }
        public string NomeClientePrevisto
        {
            get { return v_ds_nome_cliente_previsto; }
            set { v_ds_nome_cliente_previsto = value; }
        }

        public int CodigoClienteReal
        {
            get { return v_cd_cliente_real; }
            set { v_cd_cliente_real = value; }
        }
        public string NomeClienteReal
        {
            get { return v_ds_nome_cliente_real; }
            set { v_ds_nome_cliente_real = value; }
        }

        public DateTime HoraEntrada
        {
            get { return v_dt_hora_entrada; }
            set { v_dt_hora_entrada = value; }
        }
        public DateTime HoraSaida
        {
            get { return v_dt_hora_saida; }
            set { v_dt_hora_saida = value; }
        }

        public bool Aprovado
        {
            get { return v_fg_aprovado; }
            set { v_fg_aprovado = value; }
        }

        public DataTable DataTableInsercao
        {
            get { return v_dt_inclusao_pdv; }
            set { v_dt_inclusao_pdv = value; }
        }
        public DataTable DtMes_Ano
        {
            get { return v_dt_mes_ano; }
            set { v_dt_mes_ano = value; }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Leaves every field at its default, including a null DataTableInsercao.
        /// </summary>
        public clsPDV()
		{
		}

		#endregion Construtor

		#region Métodos

		#region Publicos
        /// <summary>
        /// Returns the first column of the first row the insert procedure yields, converted to int.
        /// </summary>
        public virtual int Inserir(int codigoUsuario)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, 
                MinValueToNull(GerarXml(), codigoUsuario)));
        }

        /// <summary>
        /// Runs the same insert procedure with the same XML but through ExecuteDataset, so the new
        /// key is taken by column name rather than by position.
        /// </summary>
        public int Inserir(int codigoUsuario, bool retornaValor)
        {
            DataSet dsAux = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
            // Reads the new key from the first row of the first result table; an empty result throws.
            return Convert.ToInt32(dsAux.Tables[0].Rows[0]["cd_pdv_formulario"]);
        }

        public void Alterar(int codigoUsuario)
        {
            // The whole set of rows in DataTableInsercao is resent to the update procedure.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }
        /// <summary>
        /// Wraps the rows in xml and dados_formulario elements. For example, two rows give
        /// &lt;xml&gt;&lt;dados_formulario&gt;&lt;dado_formulario .../&gt;&lt;dado_formulario
        /// .../&gt;&lt;/dados_formulario&gt;&lt;/xml&gt;. No XML declaration is written, because
        /// WriteStartDocument is never called.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_formulario");

            GerarXml(writer);

            writer.WriteEndElement();
            writer.WriteEndElement();
            // Closing flushes the writer before ToString; reading the StringWriter earlier could
            // return incomplete text.
            writer.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Emits one dado_formulario element per row, in table order. Every value goes through
        /// ToString, so a DBNull cell becomes an empty string and dates take the current culture's
        /// format. A row without one of the named columns throws ArgumentException.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            for (int i = 0; i < v_dt_inclusao_pdv.Rows.Count; i++)
            {
                writer.WriteStartElement("dado_formulario");
                clsUtil.EscreverAtributo(writer, "ds_dia_semana", v_dt_inclusao_pdv.Rows[i]["ds_dia_semana"].ToString());
                clsUtil.EscreverAtributo(writer, "dt_data", v_dt_inclusao_pdv.Rows[i]["dt_data"].ToString());
                clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_dt_inclusao_pdv.Rows[i]["cd_executivo_conta"].ToString());
                clsUtil.EscreverAtributo(writer, "cd_usuario", v_dt_inclusao_pdv.Rows[i]["cd_usuario"].ToString());
                clsUtil.EscreverAtributo(writer, "cd_cliente_previsto", v_dt_inclusao_pdv.Rows[i]["cd_cliente_previsto"].ToString());
                clsUtil.EscreverAtributo(writer, "cd_cliente_real", v_dt_inclusao_pdv.Rows[i]["cd_cliente_real"].ToString());
                clsUtil.EscreverAtributo(writer, "dt_hora_entrada", v_dt_inclusao_pdv.Rows[i]["dt_hora_entrada"].ToString());
                clsUtil.EscreverAtributo(writer, "dt_hora_saida", v_dt_inclusao_pdv.Rows[i]["dt_hora_saida"].ToString());
                clsUtil.EscreverAtributo(writer, "nr_quantidade_vendida", v_dt_inclusao_pdv.Rows[i]["nr_quantidade_vendida"].ToString());
                clsUtil.EscreverAtributo(writer, "fg_aprovado", v_dt_inclusao_pdv.Rows[i]["fg_aprovado"].ToString());
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Deletion is keyed by promoter and month/year rather than by form code, with the user
        /// code passed last.
        /// </summary>
        public void Excluir(int codigoPromotor, DateTime mes_ano, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, 
                MinValueToNull(codigoPromotor, mes_ano, codigoUsuario));
        }

        /// <summary>
        /// Uses the same selection procedure as Carregar, but with only the form code as argument.
        /// </summary>
        public virtual DataTable Pesquisar(int codigoFormulario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoFormulario)).Tables[0];
        }

        /// <summary>
        /// Values reach the procedure by position in the order listed, ending with page number,
        /// page size and sort expression.
        /// </summary>
        public virtual DataSet Pesquisar(int codigoEC, int codigoUsuario, int codigoCliente, 
                            DateTime dtDe, DateTime dtAte, int fgAprovado, 
                            int pageNumber, int pageSize, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(codigoEC, codigoUsuario, codigoCliente, dtDe, dtAte, fgAprovado, pageNumber, pageSize, strSortExpression));
        }

        public virtual void Carregar(int codigoFormulario, DateTime mes)
        {
            // The first row of the first table supplies promoter, name, executive and approval, so
            // an empty result throws on Rows[0]. The approval flag comes from that first row
            // alone, even when the table holds several rows.
            DataSet dsAux = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoFormulario, mes));
            v_cd_usuario = Convert.ToInt32(dsAux.Tables[0].Rows[0]["cd_usuario"]);
            v_ds_nome_promotora = dsAux.Tables[0].Rows[0]["ds_nome"].ToString();
            v_cd_executivo_conta = Convert.ToInt32(dsAux.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_dt_inclusao_pdv = dsAux.Tables[0];
            v_fg_aprovado = Convert.ToBoolean(dsAux.Tables[0].Rows[0]["fg_aprovado"]);
            // A missing or empty second table leaves DtMes_Ano holding whatever it had before the
            // call.
            if (dsAux.Tables.Count > 1 && dsAux.Tables[1].Rows.Count > 0)
            {
                v_dt_mes_ano = dsAux.Tables[1];
            }
            dsAux.Dispose();
        }

		#endregion Publicos

		#endregion Métodos
	}
}
