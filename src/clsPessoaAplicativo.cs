/*
 * Holds one person's profile and phone list, loaded from a DataSet. The constructor fills every
 * field with an unset value (Int32.MinValue, DateTime.MinValue, an empty string, NaoInformado, an
 * empty list). CarregarApp then overwrites those fields from the first row of table 2, turning
 * database nulls back into the same unset values. After that it moves this person's phones out of
 * table 3 into Telefones and deletes each row it consumes, which leaves the rows of any later
 * person at the top of the table for the next call with the same DataSet.
 */
using System.Data;
using System;
using System.Collections;

namespace lormero.Negocio
{
    public class clsPessoaAplicativo
    {
        #region +++++++++Variáveis+++++++++++++++++
            private int v_cd_pessoa;
            private DateTime v_dt_aniversario;
            private string v_ds_email;
            private string v_ds_cpf;
            private Boolean v_fg_sexo;
            private string v_ds_nome_pai;
            private string v_ds_nome_mae;
            private string v_ds_profissao;
            private string v_ds_responsavel;
            private clsPessoa.EnumEstadoCivil v_estado_civil;
            private string v_ds_nome;
            /// <summary>
            /// Holds clsTelefoneAplicativo objects added by CarregarApp; the list is created once
            /// in the constructor and never cleared, so each load appends to it.
            /// </summary>
            private ArrayList v_arr_telefone;
            /// <summary>
            /// Not read from the DataSet: CarregarApp takes it from its caller and passes it to
            /// every phone it loads.
            /// </summary>
            private int v_cd_empresa_admin;
        #endregion
        #region++++++++++Construtor++++++++++++++++
            public clsPessoaAplicativo()
            {
                // Int32.MinValue is the starting value of both integer codes until CarregarApp or
                // a setter replaces it.
                v_cd_pessoa = Int32.MinValue;
                v_dt_aniversario = DateTime.MinValue;
                v_ds_email = string.Empty;
                v_ds_cpf = string.Empty;
                // False is also what CarregarApp stores for a null fg_sexo, so a false value alone
                // cannot tell an unset flag from a stored false.
                v_fg_sexo = false;
                v_ds_nome_pai = string.Empty;
                v_ds_nome_mae = string.Empty;
                v_ds_profissao = string.Empty;
                v_ds_responsavel = string.Empty;
                v_estado_civil = clsPessoa.EnumEstadoCivil.NaoInformado;
                v_arr_telefone = new ArrayList();
                v_ds_nome = string.Empty;
                v_cd_empresa_admin = Int32.MinValue;  
            }
        #endregion
        #region ++++++++++++++++++Propriedades+++++++++++++++++++++
            public int CodigoPessoa
            {
                get { return v_cd_pessoa; }
                set { v_cd_pessoa = value; }
            }
            public DateTime DataAniversario
            {
                get { return v_dt_aniversario; }
                set { v_dt_aniversario = value; }
            }
            public string email
            {
                get { return v_ds_email; }
                set { v_ds_email = value; }
            }
            public string CPF
            {
                get { return v_ds_cpf; }
                set { v_ds_cpf = value; }
            }
            public Boolean Sexo
            {
                get { return v_fg_sexo; }
                set { v_fg_sexo = value; }
            }
            public string NomePai
            {
                get { return v_ds_nome_pai; }
                set { v_ds_nome_pai = value; }
            }
            public string NomeMae
            {
                get { return v_ds_nome_mae; }
                set { v_ds_nome_mae = value; }
            }
            public string Profissao
            {
                get { return v_ds_profissao; }
                set { v_ds_profissao = value; }
            }
            public string Responsavel
            {
                get { return v_ds_responsavel; }
                set { v_ds_responsavel = value; }
            }
            public string Nome
            {
                get { return v_ds_nome; }
                set { v_ds_nome = value; }
            }
            public clsPessoa.EnumEstadoCivil EstadoCivil
            {
                get { return v_estado_civil; }
                set { v_estado_civil = value; }
            }
            public ArrayList Telefones
            {
                get { return v_arr_telefone; }
                set { v_arr_telefone = value; }
            }
            public int CodigoEmpresa
            {
                get { return v_cd_empresa_admin; }
                set { v_cd_empresa_admin = value; }
            }
        #endregion
        #region++++++++++Métodos+++++++++++++++++++
        /// <summary>
        /// Expects the DataSet to have at least four tables, with table 2 holding a row whose
        /// cd_pessoa is not null; an empty table 2 makes Rows[0] throw, and a null cd_pessoa makes
        /// the conversion throw. Only row 0 of table 2 is read.
        /// </summary>
        public void CarregarApp(DataSet dsCliente, int cdEmpresaAdmin)
        {
            v_cd_pessoa = Convert.ToInt32(dsCliente.Tables[2].Rows[0]["cd_pessoa"]);
            v_dt_aniversario = dsCliente.Tables[2].Rows[0]["dt_aniversario"] == System.Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsCliente.Tables[2].Rows[0]["dt_aniversario"]);
            v_ds_email = dsCliente.Tables[2].Rows[0]["ds_email"] == System.Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_email"].ToString();
            v_ds_cpf = dsCliente.Tables[2].Rows[0]["ds_cpf"] == System.Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_cpf"].ToString();
            // True only when the column is not null and converts to true; a null gives false.
            v_fg_sexo = dsCliente.Tables[2].Rows[0]["fg_sexo"] != System.Convert.DBNull && Convert.ToBoolean(dsCliente.Tables[2].Rows[0]["fg_sexo"]) ? true : false;
            v_ds_nome_pai = dsCliente.Tables[2].Rows[0]["ds_nome_pai"] == System.Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_nome_pai"].ToString();
            v_ds_nome_mae = dsCliente.Tables[2].Rows[0]["ds_nome_mae"] == System.Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_nome_mae"].ToString();
            v_ds_profissao = dsCliente.Tables[2].Rows[0]["ds_profissao"] == System.Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_profissao"].ToString();
            v_ds_responsavel = dsCliente.Tables[2].Rows[0]["ds_responsavel"] == System.Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_responsavel"].ToString();
            // When ind_estado_civil is null, the status becomes NaoInformado, as in the constructor.
            v_estado_civil = dsCliente.Tables[2].Rows[0]["ind_estado_civil"] == System.Convert.DBNull ? clsPessoa.EnumEstadoCivil.NaoInformado : (clsPessoa.EnumEstadoCivil)Convert.ToInt32(dsCliente.Tables[2].Rows[0]["ind_estado_civil"]);
            v_ds_nome = dsCliente.Tables[2].Rows[0]["ds_nome"] == System.Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_nome"].ToString();
            // The company code comes from the argument, not from the DataSet.
            v_cd_empresa_admin = cdEmpresaAdmin;
            clsTelefoneAplicativo telefone = new clsTelefoneAplicativo();
            // i is never incremented, so the loop always inspects row 0, and each removal moves
            // the next row up; setting i to the row count is the only way out besides the table
            // running empty.
            int i = 0;
            while (i < dsCliente.Tables[3].Rows.Count)
            {
                telefone = new clsTelefoneAplicativo();
                // The first row that belongs to another person ends the load, so this person's
                // phones must come first and together in table 3. For example, with cd_pessoa
                // values 7, 7, 9 and v_cd_pessoa 7, two phones are added and removed, then the row
                // for 9 stops the loop and stays in the table.
                if (Convert.ToInt32(dsCliente.Tables[3].Rows[i]["cd_pessoa"]) != v_cd_pessoa)
                {
                    i = dsCliente.Tables[3].Rows.Count;
                }
                else
                {
                    telefone.CarregarApp(dsCliente.Tables[3].Rows[0], v_cd_empresa_admin );
                    v_arr_telefone.Add(telefone);
                    // Removes the row from the caller's own DataSet, so table 3 shrinks with every
                    // call; an empty table 3 skips the loop entirely.
                    dsCliente.Tables[3].Rows.RemoveAt(0);
                }
            }
        }
        #endregion
    }
}
