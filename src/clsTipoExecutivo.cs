/*
 * Holds an executive account type together with its commission percentages by client situation,
 * and saves and reads it through stored procedures. GerarXml serializes the type and its
 * commission rows for Inserir and Alterar. Inserir returns the new code from the procedure's
 * result, and Carregar fills the fields from the first table and, when present, the second. The
 * procedure names are protected instance fields, so a derived class can replace them before
 * calling these methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio
{
	public class clsTipoExecutivo : clsBase
	{
        /// <summary>
        /// Normal to TipoCliente take 0 to 3, and Nulo is int.MinValue.
        /// </summary>
        public enum eTipoApuracao
        {
            Normal = 0, SituacaoCliente, TipoProduto, TipoCliente, Nulo = int.MinValue
        }

        //Declaração de Variáveis
        private int                         v_cd_tipo_executivo_conta;
        private string                      v_ds_tipo_executivo_conta;
        /// <summary>
        /// Starts as Normal, not Nulo.
        /// </summary>
        private clsTipoExecutivo.eTipoApuracao v_ind_tipo_apuracao;
        /// <summary>
        /// Each row needs nr_perc_comissao_ativo, nr_perc_comissao_recuperado and
        /// nr_perc_comissao_novo.
        /// </summary>
        private DataTable                   v_dt_comissao_situacao_cliente;
        private Boolean                     v_fg_excecao_tipo_cliente;

        //Declaração de Strings de Procedures
        protected string c_pr_inclui = "pr_tipo_executivo_conta_inclui";
        protected string c_pr_altera = "pr_tipo_executivo_conta_altera";
        protected string c_pr_seleciona = "pr_tipo_executivo_conta_seleciona";
        protected string c_pr_seleciona_paginada = "pr_tipo_executivo_conta_seleciona_paginada";
        protected string c_pr_exclui = "pr_tipo_executivo_conta_exclui";

        public clsTipoExecutivo()
		{
            v_cd_tipo_executivo_conta = int.MinValue;
            v_ds_tipo_executivo_conta = string.Empty;
            v_ind_tipo_apuracao = eTipoApuracao.Normal;
            v_dt_comissao_situacao_cliente = new DataTable();
            v_fg_excecao_tipo_cliente = false;
		}

        public eTipoApuracao TipoApuracao
        {
            get
            {
                return v_ind_tipo_apuracao;
            }
            set
            {
                v_ind_tipo_apuracao = value;
            }
        }

        public string TipoExecutivo
        {
            get
            {
                return v_ds_tipo_executivo_conta;
            }
            set
            {
                v_ds_tipo_executivo_conta = value;
            }
        }

        public int CodigoTipoExecutivo
        {
            get
            {
                return v_cd_tipo_executivo_conta;
            }
            set
            {
                v_cd_tipo_executivo_conta = value;
            }
        }

        public DataTable ComissaoSituacaoCliente
        {
            get
            {
                return v_dt_comissao_situacao_cliente;
            }
            set
            {
                v_dt_comissao_situacao_cliente = value;
            }
        }

        public Boolean ExcecaoTipoCliente
        {
            get
            {
                return v_fg_excecao_tipo_cliente;
            }
            set
            {
                v_fg_excecao_tipo_cliente = value;
            }
        }

        /// <summary>
        /// Builds xml &gt; dados_tipo_executivo_conta, which holds one attribute element for the
        /// type and a dados_tipo_executivo_conta_comissao wrapper with one child per commission
        /// row.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");

            xw.WriteStartElement("dados_tipo_executivo_conta");

            xw.WriteStartElement("dado_tipo_executivo_conta");

            lormero.Negocio.clsUtil.EscreverAtributo(xw, "cd_tipo_executivo_conta", v_cd_tipo_executivo_conta);
            lormero.Negocio.clsUtil.EscreverAtributo(xw, "ds_tipo_executivo_conta", v_ds_tipo_executivo_conta);
            // Sent as Int16. Values 0 to 3 fit, but Nulo (int.MinValue) makes Convert.ToInt16
            // throw OverflowException.
            lormero.Negocio.clsUtil.EscreverAtributo(xw, "ind_tipo_apuracao", Convert.ToInt16(v_ind_tipo_apuracao));
            lormero.Negocio.clsUtil.EscreverAtributo(xw, "fg_excecao_tipo_cliente", v_fg_excecao_tipo_cliente);      
      
            xw.WriteEndElement();

            xw.WriteStartElement("dados_tipo_executivo_conta_comissao");

            for (int i = 0; i < v_dt_comissao_situacao_cliente.Rows.Count; i++)
            {
                xw.WriteStartElement("dado_tipo_executivo_conta_comissao");

                // Values are converted directly, so a DBNull cell throws InvalidCastException.
                lormero.Negocio.clsUtil.EscreverAtributo(xw, "nr_perc_comissao_ativo", Convert.ToDecimal(v_dt_comissao_situacao_cliente.Rows[i]["nr_perc_comissao_ativo"]));
                lormero.Negocio.clsUtil.EscreverAtributo(xw, "nr_perc_comissao_recuperado", Convert.ToDecimal(v_dt_comissao_situacao_cliente.Rows[i]["nr_perc_comissao_recuperado"]));
                lormero.Negocio.clsUtil.EscreverAtributo(xw, "nr_perc_comissao_novo", Convert.ToDecimal(v_dt_comissao_situacao_cliente.Rows[i]["nr_perc_comissao_novo"]));

                xw.WriteEndElement();
            }

            // The three closings end the commission wrapper, the type's data element and the xml
            // root, in that order.
            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.Close();

            return sw.ToString();
        }

        public int Inserir(int CodigoUsuario)
		{
            // Returns the new code from cd_tipo_executivo_conta in the first row of the first
            // table, but does not store it in CodigoTipoExecutivo.
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(new object[] { GerarXml(), CodigoUsuario })).Tables[0].Rows[0]["cd_tipo_executivo_conta"]);
        }

        public void Alterar(int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(new object[] { GerarXml(), CodigoUsuario }));
		}

        public DataTable Pesquisar(int CodigoTipoExecutivo, string DescricaoTipoExecutivo, int PAGE, int PAGECOUNT)
		{
			// Uses the paginated procedure, with page before page count, and returns only its
			// first table.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new Object[] { CodigoTipoExecutivo, DescricaoTipoExecutivo, PAGE, PAGECOUNT })).Tables[0];
		}

        public void Excluir(int CodigoTipoExecutivo, int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new Object[] { CodigoTipoExecutivo, CodigoUsuario }));
		}

        public void Carregar(int CodigoTipoExecutivo)
        {
            // An unknown code gives no row in table 0, and Rows[0] then throws.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new Object[] { CodigoTipoExecutivo }));

            v_cd_tipo_executivo_conta = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_executivo_conta");
            v_ds_tipo_executivo_conta = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_executivo_conta");
            // The stored integer is cast straight to the enum, so a value outside 0 to 3 and
            // int.MinValue gives an unnamed enum value.
            v_ind_tipo_apuracao = (eTipoApuracao)CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_apuracao");
            v_fg_excecao_tipo_cliente = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_excecao_tipo_cliente");

            // The commission table is optional; without it, the current table is kept.
            if (ds.Tables.Count > 1)
            {
                v_dt_comissao_situacao_cliente = ds.Tables[1];
            }
        }
	}
}
