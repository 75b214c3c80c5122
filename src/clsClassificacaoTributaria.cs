/*
 * Loads one tax classification row from a stored procedure into fields exposed as read-write
 * properties, or returns the procedure's whole result table for searching. Carregar and Pesquisar
 * call the same procedure through SqlHelper with the base class's connection string, and they
 * differ only in the argument they pass. Carregar reads only the first row and maps database nulls
 * to int.MinValue for the code, empty strings for text and false for the flags. An empty result
 * throws before any field changes. The properties do no checking, so values that callers set are
 * not validated against the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Security.Cryptography;
using lormero.AcessoDados;
using lormero.Negocio;
using lormero.Web.Controls;
using lormero.Negocio.clsGenerica;

namespace lormero.Negocio
{
    public class clsClassificacaoTributaria : clsBase
    {
        /// <summary>
        /// Carregar and Pesquisar both use this procedure, so renaming it changes both the single
        /// lookup and the listing.
        /// </summary>
        public const string c_pr_seleciona = "pr_classificacao_tributaria_seleciona";

        #region Atributos da Classe

        /// <summary>
        /// Until Carregar runs, these fields hold the language defaults of 0, null and false,
        /// because the constructor sets nothing. A loaded row with null columns gives int.MinValue
        /// and empty strings instead, so callers testing for "no value" must handle both forms.
        /// </summary>
        private int v_cd_classificacao_tributaria;
        private string v_nr_classificacao_tributaria;
        private string v_ds_classificacao_tributaria;
        private bool v_fg_exige_tributacao;
        private bool v_fg_reducao_base;
        private bool v_fg_reducao_aliquota;
        private bool v_fg_tranferencia_credito;
        private bool v_fg_diferimento;
        private bool v_fg_monofasica;
        private bool v_fg_credito_presumido_ibs_zfm;
        private bool v_fg_ajuste_credito;
        
        #endregion

        #region Propriedades da Classe

        public int CodigoClassificacaoTributaria
        {
            get
            {
                return v_cd_classificacao_tributaria;
            }
            set
            {
                v_cd_classificacao_tributaria = value;
            }
        }

        public string NumeroClassificacaoTributaria
        {
            get
            {
                return v_nr_classificacao_tributaria;
            }
            set
            {
                v_nr_classificacao_tributaria = value;
            }
        }

        public string DescricaoClassificacaoTributaria
        {
            get
            {
                return v_ds_classificacao_tributaria;
            }
            set
            {
                v_ds_classificacao_tributaria = value;
            }
        }

        public bool FlagExigeTributacao
        {
            get
            {
                return v_fg_exige_tributacao;
            }
            set
            {
                v_fg_exige_tributacao = value;
            }
        }

        public bool FlagReducaoBase
        {
            get
            {
                return v_fg_reducao_base;
            }
            set
            {
                v_fg_reducao_base = value;
            }
        }

        public bool FlagReducaoAliquota
        {
            get
            {
                return v_fg_reducao_aliquota;
            }
            set
            {
                v_fg_reducao_aliquota = value;
            }
        }

        public bool FlagTranferenciaCredito
        {
            get
            {
                return v_fg_tranferencia_credito;
            }
            set
            {
                v_fg_tranferencia_credito = value;
            }
        }

        public bool FlagDiferimento
        {
            get
            {
                return v_fg_diferimento;
            }
            set
            {
                v_fg_diferimento = value;
            }
        }

        public bool FlagMonofasica
        {
            get
            {
                return v_fg_monofasica;
            }
            set
            {
                v_fg_monofasica = value;
            }
        }

        public bool FlagCreditoPresumidoIbsZfm
        {
            get
            {
                return v_fg_credito_presumido_ibs_zfm;
            }
            set
            {
                v_fg_credito_presumido_ibs_zfm = value;
            }
        }

        public bool FlagAjusteCredito
        {
            get
            {
                return v_fg_ajuste_credito;
            }
            set
            {
                v_fg_ajuste_credito = value;
            }
        }        
        
        #endregion

        #region Construtor

        //Metodo Construtor da Classe
        public clsClassificacaoTributaria()
        {
            
        }

        #endregion

        #region Funcoes da classe

        /// <summary>
        /// Descrição: Fazer o Carregar da Classe para os atributos da Classe
        /// </summary>
        /// <param name="codigoClassificacaoTributaria"></param>
        public void Carregar(int codigoClassificacaoTributaria)
        {
            // The code goes through the base helper MinValueToNull before it reaches the
            // procedure, and only the first table of the returned dataset is used.
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoClassificacaoTributaria, null)).Tables[0];

            DataRow dr = null;

            // Only the first row is read, and any further rows are ignored.
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
            }
            else
            {
                // Throwing here, before any of the assignments below, leaves every field with its
                // earlier value when no row is found.
                throw new Exception("Classificação tributária não encontrada.");
            }

            // A null code becomes int.MinValue. For example, a row whose
            // cd_classificacao_tributaria is NULL leaves CodigoClassificacaoTributaria at
            // -2147483648.
            v_cd_classificacao_tributaria = dr["cd_classificacao_tributaria"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_classificacao_tributaria"]);

            v_nr_classificacao_tributaria = dr["nr_classificacao_tributaria"] == Convert.DBNull ? string.Empty : dr["nr_classificacao_tributaria"].ToString();

            v_ds_classificacao_tributaria = dr["ds_classificacao_tributaria"] == Convert.DBNull ? string.Empty : dr["ds_classificacao_tributaria"].ToString();

            // The && short-circuits, so Convert.ToBoolean runs only for values that are not null:
            // NULL gives false, 1 gives true and 0 gives false. Each flag below uses the same
            // pattern.
            v_fg_exige_tributacao = dr["fg_exige_tributacao"] != Convert.DBNull && Convert.ToBoolean(dr["fg_exige_tributacao"]);

            v_fg_reducao_base = dr["fg_reducao_base"] != Convert.DBNull && Convert.ToBoolean(dr["fg_reducao_base"]);

            v_fg_reducao_aliquota = dr["fg_reducao_aliquota"] != Convert.DBNull && Convert.ToBoolean(dr["fg_reducao_aliquota"]);

            v_fg_tranferencia_credito = dr["fg_tranferencia_credito"] != Convert.DBNull && Convert.ToBoolean(dr["fg_tranferencia_credito"]);

            v_fg_diferimento = dr["fg_diferimento"] != Convert.DBNull && Convert.ToBoolean(dr["fg_diferimento"]);

            v_fg_monofasica = dr["fg_monofasica"] != Convert.DBNull && Convert.ToBoolean(dr["fg_monofasica"]);

            v_fg_credito_presumido_ibs_zfm = dr["fg_credito_presumido_ibs_zfm"] != Convert.DBNull && Convert.ToBoolean(dr["fg_credito_presumido_ibs_zfm"]);

            v_fg_ajuste_credito = dr["fg_ajuste_credito"] != Convert.DBNull && Convert.ToBoolean(dr["fg_ajuste_credito"]);

            // Only the DataTable is disposed, and the fields keep the values already read from the
            // row.
            dt.Dispose();

            dr = null;
        }

        /// <summary>
        /// Descrição: Funcao para Pesquisa, usando a Classe
        /// </summary>
        /// <returns></returns>
        public DataTable Pesquisar()
        {
            // Passes null where Carregar passes a code, so the procedure decides which rows come
            // back. The caller gets the table itself, and no field of this object changes.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null)).Tables[0];
        }

        #endregion
    }
}
