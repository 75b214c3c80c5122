/*
 * Carries the data of one admin company record as five plain get/set properties backed by private
 * fields. The properties do no validation and have no side effects. The constructor gives every
 * field a starting value, so a new instance never holds null strings.
 */
using System.Data.SqlClient;
using System.Data.Common;
using lormero.AcessoDados;
using System.Web.UI;

namespace lormero.Negocio
{
    public class clsEmpresaAdmin
    {
        #region Propriedades
        private int v_cd_empresa_admin;
        private string v_ds_nome_empresa;
        private bool v_fg_padrao;
        private string v_ds_url_logo;
        private string v_codigo_seguranca;

        public bool Padrao
        {
            get
            {
                return v_fg_padrao;
            }
            set
            {
                v_fg_padrao = value;
            }
        }

        public string NomeEmpresaAdmin
        {
            get
            {
                return v_ds_nome_empresa;
            }
            set
            {
                v_ds_nome_empresa = value;
            }
        }

        public int CodigoEmpresaAdmin
        {
            get
            {
                return v_cd_empresa_admin;
            }
            set
            {
                v_cd_empresa_admin = value;
            }
        }

        public string UrlLogo
        {
            get
            {
                return v_ds_url_logo;
            }
            set
            {
                v_ds_url_logo = value;
            }
        }

        public string CodigoSeguranca
        {
            get
            {
                return v_codigo_seguranca;
            }
            set
            {
                v_codigo_seguranca = value;
            }
        }

        #endregion
        /// <summary>
        /// Construtor de objetos. Esta função cria as variaveis para o próoprio objeto class
        /// </summary>
        public clsEmpresaAdmin()
        {
            // The code starts at int.MinValue rather than 0, so a caller can tell a never-assigned
            // code apart from zero.
            v_cd_empresa_admin = int.MinValue;
            // Strings start as empty text and the flag starts as false, so reading any property
            // before it is set returns these values.
            v_ds_nome_empresa = string.Empty;
            v_fg_padrao = false;
            v_ds_url_logo = string.Empty;
            v_codigo_seguranca = string.Empty;
        }

    }
}
