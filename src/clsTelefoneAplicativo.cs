/*
 * Holds one phone record, with its type, country and area codes, number and company. The
 * constructor sets the numbers to Int32.MinValue and the text values to empty, and CarregarApp
 * fills every field from a data row, mapping DBNull to those same defaults.
 */
using System;
using System.Data; 
using System.Web; 
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsTelefoneAplicativo
    {
        private int v_cd_telefone;
        private int v_cd_tipo_telefone;
        private string v_ds_tipo_telefone;
        private int v_nr_ddd;
        private int v_nr_ddi;
        private string v_nr_telefone;
        private int v_cd_empresa_admin;

        public clsTelefoneAplicativo()
        {
            v_cd_telefone = Int32.MinValue;
            v_cd_tipo_telefone = Int32.MinValue;
            v_ds_tipo_telefone = String.Empty;
            v_nr_ddd = Int32.MinValue;
            v_nr_ddi = Int32.MinValue;
            v_nr_telefone = String.Empty;
            v_cd_empresa_admin = Int32.MinValue;
        }

        public Int32 CodigoTelefone
        {
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }
        public Int32 TipoTelefone
        {
            get { return v_cd_tipo_telefone; }
            set { v_cd_tipo_telefone = value; }
        }
        public String DescricaoTipoTelefone
        {
            get { return v_ds_tipo_telefone; }
            set { v_ds_tipo_telefone = value; }
        }
        public Int32 DDI
        {
            get { return v_nr_ddi; }
            set { v_nr_ddi = value; }
        }
        public Int32 DDD
        {
            get { return v_nr_ddd; }
            set { v_nr_ddd = value; }
        }
        public String Telefone
        {
            get { return v_nr_telefone; }
            set { v_nr_telefone = value; }
        }
        public Int32 CodigoEmpresa
        {
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }

        /// <summary>
        /// cd_telefone is converted with no DBNull check, so a null phone code throws
        /// InvalidCastException. Every other null column falls back to Int32.MinValue or an empty
        /// string, matching a freshly built object.
        /// </summary>
        public void CarregarApp(System.Data.DataRow dr, int cdEmpresaAdmin)
        {
            v_cd_telefone = Convert.ToInt32(dr["cd_telefone"]);
            v_cd_tipo_telefone = dr["cd_tipo_telefone"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_tipo_telefone"]);
            v_ds_tipo_telefone = dr["ds_tipo_telefone"] == DBNull.Value ? String.Empty : dr["ds_tipo_telefone"].ToString();
            v_nr_ddd = dr["nr_DDD"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_DDD"]);
            v_nr_ddi = dr["nr_DDI"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_DDI"]);
            v_nr_telefone = dr["nr_telefone"] == DBNull.Value ? String.Empty : dr["nr_telefone"].ToString();
            // The company comes from the argument, not from the row, so the same row can be loaded
            // for any company.
            v_cd_empresa_admin = cdEmpresaAdmin;
        }
    }
}
