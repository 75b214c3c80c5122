/*
 * Persists one packaging record (description, capacity, three cubage dimensions, audit users and
 * dates) through stored procedures. The constructor fixes the procedure names and fills the fields
 * with sentinels: Int32.MinValue for codes, -1 for decimals and empty text for strings. Inserir
 * and Alterar serialize the fields as attributes of one dado_embalagem element and send that XML
 * together with the current user code, while Excluir sends only the packaging code and user.
 * Pesquisar runs the single or paged select, and Carregar(int) copies the first row of the single
 * select back into the fields, mapping database nulls to the same sentinels. Every parameter set
 * passes through the base class's MinValueToNull before the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using lormero.AcessoDados;
using System.Xml;
using System.IO;
using lormero.Negocio.Interfaces;


namespace lormero.Negocio
{
    public class clsEmbalagem: clsBase, IclsEmbalagem
    {
        /// <summary>
        /// Field values persist between calls, so one instance can be loaded with Carregar, edited
        /// through the properties and saved with Alterar.
        /// </summary>
        protected Int32 v_cd_embalagem;
        protected String v_ds_embalagem;
        protected Decimal v_nr_capacidade;
        protected Int32 v_cd_usuario_inclusao;
        protected Int32 v_cd_usuario_alteracao;
        protected Boolean v_fg_excluido;
        protected String v_dt_alteracao;
        protected String v_dt_inclusao;
        protected Decimal v_nr_cubagem_comprimento;
        protected Decimal v_nr_cubagem_largura;
        protected Decimal v_nr_cubagem_altura;
  

        /// <summary>
        /// Stored procedure names used by the CRUD methods; they are protected and set in the
        /// constructor, so a derived class can point the same methods at other procedures by
        /// reassigning them after base construction.
        /// </summary>
        protected String c_pr_inclui;
        protected String c_pr_altera;
        protected String c_pr_seleciona;
        protected String c_pr_seleciona_paginada;
        protected String c_pr_exclui;
		
		

        public Int32 CodigoEmbalagem
        {
            get
            {
              return v_cd_embalagem;
            }

            set
            {
              v_cd_embalagem = value;
            }
        }

        public String DescricaoEmbalagem
        {
            get
            {
              return v_ds_embalagem;
            }

            set
            {
              v_ds_embalagem = value;
            }
        }

        public Decimal NumeroCapacidade
        {
            get
            {
              return v_nr_capacidade;
            }

            set
            {
              v_nr_capacidade = value;
            }
        }

        public Int32 CodigoUsuarioInclusao
        {
            get
            {
              return v_cd_usuario_inclusao;
            }

            set
            {
              v_cd_usuario_inclusao = value;
            }
        }

        public Int32 CodigoUsuarioAlteracao
        {
            get
            {
              return v_cd_usuario_alteracao;
            }

            set
            {
              v_cd_usuario_alteracao = value;
            }
        }

        public Boolean Excluido
        {
            get
            {
              return v_fg_excluido;
            }

            set
            {
              v_fg_excluido = value;
            }
        }

        public String DataAlteracao
        {
            get
            {
              return v_dt_alteracao;
            }

            set
            {
              v_dt_alteracao = value;
            }
        }

        public String DataInclusao
        {
            get
            {
              return v_dt_inclusao;
            }

            set
            {
              v_dt_inclusao = value;
            }
        }

        public Decimal NumeroCubagemComprimento
        {
            get
            {
                return v_nr_cubagem_comprimento;
            }

            set
            {
                v_nr_cubagem_comprimento = value;
            }
        }

        public Decimal NumeroCubagemLargura
        {
            get
            {
                return v_nr_cubagem_largura;
            }

            set
            {
                v_nr_cubagem_largura = value;
            }
        }

        public Decimal NumeroCubagemAltura
        {
            get
            {
                return v_nr_cubagem_altura;
            }

            set
            {
                v_nr_cubagem_altura = value;
            }
        }
		



        /// <summary>
        /// These sentinels are the same values Carregar writes for database nulls, so a field still
        /// at its sentinel means either never set or null in the database; v_fg_excluido is not
        /// assigned and keeps the bool default of false.
        /// </summary>
        public clsEmbalagem()
        {
            #region Procedures

            c_pr_inclui				= "pr_embalagem_inclui";
            c_pr_altera				= "pr_embalagem_altera";
            c_pr_seleciona			= "pr_embalagem_seleciona";
            c_pr_seleciona_paginada	= "pr_embalagem_seleciona_paginada";
            c_pr_exclui				= "pr_embalagem_exclui";

            #endregion

            v_cd_embalagem = Int32.MinValue;
            v_ds_embalagem = String.Empty;
            v_nr_capacidade = (Decimal)(-1);
            v_cd_usuario_inclusao = Int32.MinValue;
            v_cd_usuario_alteracao = Int32.MinValue;
            v_dt_alteracao = String.Empty;
            v_dt_inclusao = String.Empty;
            v_nr_cubagem_comprimento = (Decimal)(-1);
            v_nr_cubagem_largura = (Decimal)(-1);
            v_nr_cubagem_altura = (Decimal)(-1);
		}

        /// <summary>
        /// Virtual so a subclass can send a different payload. Builds in memory XML with root xml,
        /// a dados_embalagem element and one dado_embalagem element whose attributes
        /// clsUtil.EscreverAtributo writes for every field, including fg_excluido, dt_inclusao and
        /// cd_usuario_inclusao.
        /// </summary>
        public virtual void Inserir()
        {
            #region Parametros

            SqlParameter[] p = new SqlParameter[2];

            // NText carries the whole XML document as one Unicode text value.
            p[0] = new SqlParameter("@xml_dados_embalagem", SqlDbType.NText);

            //Montar xml
            StringWriter sw = new StringWriter();

            XmlWriter w = new
            XmlTextWriter(sw);
            w.WriteStartElement("xml");
            w.WriteStartElement("dados_embalagem");
            w.WriteStartElement("dado_embalagem");
            clsUtil.EscreverAtributo(w, "cd_embalagem", v_cd_embalagem);
            clsUtil.EscreverAtributo(w, "ds_embalagem", v_ds_embalagem);
            clsUtil.EscreverAtributo(w, "nr_capacidade", v_nr_capacidade);
            clsUtil.EscreverAtributo(w, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            clsUtil.EscreverAtributo(w, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(w, "fg_excluido", v_fg_excluido);
            clsUtil.EscreverAtributo(w, "dt_alteracao", v_dt_alteracao);
            clsUtil.EscreverAtributo(w, "dt_inclusao", v_dt_inclusao);
            clsUtil.EscreverAtributo(w, "nr_cubagem_comprimento", v_nr_cubagem_comprimento);
            clsUtil.EscreverAtributo(w, "nr_cubagem_largura", v_nr_cubagem_largura);
            clsUtil.EscreverAtributo(w, "nr_cubagem_altura", v_nr_cubagem_altura);
            w.WriteEndElement();
            w.WriteEndElement();
            w.Close();



            p[0].Value = sw.ToString();

            p[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            // CodigoUsuario comes from the base class, not from v_cd_usuario_inclusao, so the
            // acting user is sent separately from the copy inside the XML.
            p[1].Value = CodigoUsuario;

            // Runs after both parameters are built, so it sees the final values, including the XML
            // text.
            MinValueToNull(p);

            #endregion

            // No result is read back, so v_cd_embalagem is not updated with any code the procedure
            // assigns.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, p);

        }

        /// <summary>
        /// Uses the same XML shape as Inserir but writes only the editable attributes: code,
        /// description, capacity, altering user, change date and the three cubage values. The
        /// inclusion user, inclusion date and fg_excluido are not sent by this call.
        /// </summary>
        public void Alterar()
        {
            #region Parametros

            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@xml_dados_embalagem", SqlDbType.NText);

            //Montar xml
            StringWriter sw = new StringWriter();

            XmlWriter w = new
            XmlTextWriter(sw);
            w.WriteStartElement("xml");
            w.WriteStartElement("dados_embalagem");
            w.WriteStartElement("dado_embalagem");
            clsUtil.EscreverAtributo(w, "cd_embalagem", v_cd_embalagem);
            clsUtil.EscreverAtributo(w, "ds_embalagem", v_ds_embalagem);
            clsUtil.EscreverAtributo(w, "nr_capacidade", v_nr_capacidade);
            clsUtil.EscreverAtributo(w, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(w, "dt_alteracao", v_dt_alteracao);
            clsUtil.EscreverAtributo(w, "nr_cubagem_comprimento", v_nr_cubagem_comprimento);
            clsUtil.EscreverAtributo(w, "nr_cubagem_largura", v_nr_cubagem_largura);
            clsUtil.EscreverAtributo(w, "nr_cubagem_altura", v_nr_cubagem_altura);
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.Close();



            p[0].Value = sw.ToString();

            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;
            MinValueToNull(p);

            #endregion

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, p);

        }

        /// <summary>
        /// Deletion needs only the code and the acting user; if v_cd_embalagem was never set, it
        /// still holds Int32.MinValue when handed to MinValueToNull.
        /// </summary>
        public void Excluir()
        {
            #region Parâmetros

            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@cd_embalagem", SqlDbType.Int);
            p[0].Value = v_cd_embalagem;

            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;
            MinValueToNull(p);

            #endregion

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, p);

        }

        /// <summary>
        /// Single-record select; the code passes through MinValueToNull and then to SqlHelper as
        /// the procedure's argument value.
        /// </summary>
        public virtual DataSet Pesquisar(int cd_embalagem)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(cd_embalagem));

        }

        /// <summary>
        /// All five values pass through MinValueToNull and reach the paged procedure in the order
        /// written here.
        /// </summary>
        public virtual DataSet Pesquisar(string ds_embalagem, decimal nr_capacidade, int PAGE, int PAGECOUNT, string SORTEXPRESSION)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(ds_embalagem, nr_capacidade, PAGE, PAGECOUNT, SORTEXPRESSION));
        }

        /// <summary>
        /// Loads into this instance rather than returning a new one. The requested code is stored
        /// first, so if no row comes back the code stays the requested one and every other field
        /// keeps its prior value.
        /// </summary>
        public virtual void Carregar(int cd_embalagem)
        {
            DataSet ds = Pesquisar(cd_embalagem);
            // Only the first table, and below it only its first row, is read; any extra rows are
            // ignored.
            DataTable dt = ds.Tables[0];
            v_cd_embalagem = cd_embalagem;
            //preenche as variáveis conforme os valores retornados do banco
            if (dt.Rows.Count > 0)
            {
                // Each column maps DBNull to the constructor's sentinel, so a loaded null and an
                // unset field look the same; user codes and dates are not read and keep their
                // prior values.
                v_cd_embalagem = dt.Rows[0]["cd_embalagem"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["cd_embalagem"]);
                v_ds_embalagem = dt.Rows[0]["ds_embalagem"] == System.DBNull.Value ? String.Empty : dt.Rows[0]["ds_embalagem"].ToString();
                v_nr_capacidade = dt.Rows[0]["nr_capacidade"] == System.DBNull.Value ? (Decimal)(-1) : Convert.ToDecimal(dt.Rows[0]["nr_capacidade"]);
                // Null reads as false; otherwise the value's text goes to Convert.ToBoolean, which
                // accepts the True or False text that a bit column gives.
                v_fg_excluido = dt.Rows[0]["fg_excluido"] != System.DBNull.Value && Convert.ToBoolean(dt.Rows[0]["fg_excluido"].ToString());
                v_nr_cubagem_comprimento = dt.Rows[0]["nr_cubagem_comprimento"] == System.DBNull.Value ? (Decimal)(-1) : Convert.ToDecimal(dt.Rows[0]["nr_cubagem_comprimento"]);
                v_nr_cubagem_largura = dt.Rows[0]["nr_cubagem_largura"] == System.DBNull.Value ? (Decimal)(-1) : Convert.ToDecimal(dt.Rows[0]["nr_cubagem_largura"]);
                v_nr_cubagem_altura = dt.Rows[0]["nr_cubagem_altura"] == System.DBNull.Value ? (Decimal)(-1) : Convert.ToDecimal(dt.Rows[0]["nr_cubagem_altura"]);
            }
            ds.Dispose();

        }

        public virtual void Carregar(int cd_estoque_movimentacao, bool TipoAnalise )
        {
            
        }

        public virtual void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC)
        {
            
        }

        public virtual void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC, int cd_estoque_movimentacao_qualidade)
        {
            
        }

    }
}
