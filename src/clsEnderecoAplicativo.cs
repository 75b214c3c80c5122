/*
 * Maps one client address from a dataset into an object for the app, together with the persons at
 * that address. CarregarApp reads the address from the first row of table 1. It then walks table 2
 * from the top, building one clsPessoaAplicativo for each row that carries the same address code
 * and removing each row once it has been loaded. Int32.MinValue marks an absent code and the empty
 * string marks an absent text, both in the constructor and when a column is DBNull.
 */
using System;
using System.Collections;
using System.Data;

namespace lormero.Negocio
{
    /// <summary>
    /// Endereço do cliente no formato do aplicativo, com as pessoas (e seus telefones) do endereço.
    /// </summary>
    public class clsEnderecoAplicativo
    {
        /// <summary>
        /// The address code also decides which table 2 rows CarregarApp attaches to this address.
        /// </summary>
        private int v_cd_endereco;
        private string v_ds_endereco;
        private int v_cd_tipo_endereco;
        private string v_ds_tipo_endereco;
        private string v_ds_numero;
        private string v_ds_complemento;
        private string v_ds_cep;
        private string v_ds_cidade;
        private string v_ds_uf;
        private string v_ds_bairro;
        private ArrayList v_arr_pessoa;
        private int v_cd_empresa_admin;

        public clsEnderecoAplicativo()
        {
            // Int32.MinValue is the marker for a missing code. A new object and one loaded from a
            // DBNull type column therefore carry the same value.
            v_cd_endereco = Int32.MinValue;
            v_ds_endereco = string.Empty;
            v_cd_tipo_endereco = Int32.MinValue;
            v_ds_tipo_endereco = string.Empty;
            v_ds_numero = string.Empty;
            v_ds_complemento = string.Empty;
            v_ds_cep = string.Empty;
            v_ds_cidade = string.Empty;
            v_ds_uf = string.Empty;
            v_ds_bairro = string.Empty;
            // The list starts empty and CarregarApp only appends to it, so loading twice into the
            // same object keeps the persons from the first load.
            v_arr_pessoa = new ArrayList();
            v_cd_empresa_admin = Int32.MinValue;
        }

        public int CodigoEndereco { get { return v_cd_endereco; } set { v_cd_endereco = value; } }
        public string Endereco { get { return v_ds_endereco; } set { v_ds_endereco = value; } }
        public int CodigoTipoEndereco { get { return v_cd_tipo_endereco; } set { v_cd_tipo_endereco = value; } }
        public string DescricaoTipoEndereco { get { return v_ds_tipo_endereco; } set { v_ds_tipo_endereco = value; } }
        public string Numero { get { return v_ds_numero; } set { v_ds_numero = value; } }
        public string Complemento { get { return v_ds_complemento; } set { v_ds_complemento = value; } }
        public string CEP { get { return v_ds_cep; } set { v_ds_cep = value; } }
        public string Cidade { get { return v_ds_cidade; } set { v_ds_cidade = value; } }
        public string UF { get { return v_ds_uf; } set { v_ds_uf = value; } }
        public string Bairro { get { return v_ds_bairro; } set { v_ds_bairro = value; } }
        /// <summary>
        /// If null is assigned here, the next CarregarApp throws when it adds a person.
        /// </summary>
        public ArrayList Pessoas { get { return v_arr_pessoa; } set { v_arr_pessoa = value; } }
        public int CodigoEmpresa { get { return v_cd_empresa_admin; } set { v_cd_empresa_admin = value; } }

        /// <summary>
        /// Lê o endereço da primeira linha da tabela 1 e as pessoas dele da tabela 2 (consumindo
        /// as linhas lidas, como clsEndereco.CarregarApp).
        /// </summary>
        public void CarregarApp(DataSet dsCliente, int cdEmpresaAdmin)
        {
            // cd_endereco has no DBNull check, so a null value throws. An empty table 1 also
            // throws, because Rows[0] must exist.
            v_cd_endereco = Convert.ToInt32(dsCliente.Tables[1].Rows[0]["cd_endereco"]);
            v_ds_endereco = dsCliente.Tables[1].Rows[0]["ds_endereco"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_endereco"].ToString();
            v_cd_tipo_endereco = dsCliente.Tables[1].Rows[0]["cd_tipo_endereco"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsCliente.Tables[1].Rows[0]["cd_tipo_endereco"]);
            v_ds_tipo_endereco = dsCliente.Tables[1].Rows[0]["ds_tipo_endereco"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_tipo_endereco"].ToString();
            v_ds_numero = dsCliente.Tables[1].Rows[0]["nr_numero"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["nr_numero"].ToString();
            v_ds_complemento = dsCliente.Tables[1].Rows[0]["ds_complemento"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_complemento"].ToString();
            v_ds_cep = dsCliente.Tables[1].Rows[0]["nr_cep"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["nr_cep"].ToString();
            v_ds_cidade = dsCliente.Tables[1].Rows[0]["ds_cidade"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_cidade"].ToString();
            v_ds_uf = dsCliente.Tables[1].Rows[0]["ds_uf"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_uf"].ToString();
            v_ds_bairro = dsCliente.Tables[1].Rows[0]["ds_bairro"] == Convert.DBNull ? string.Empty : dsCliente.Tables[1].Rows[0]["ds_bairro"].ToString();
            v_cd_empresa_admin = cdEmpresaAdmin;

            // i is never incremented. Each pass reads row 0 again because the previous match has
            // been removed, and setting i to Count is the only way out. An empty table 2 skips the
            // loop entirely.
            for (int i = 0; i < dsCliente.Tables[2].Rows.Count; )
            {
                // The first row with a different address code ends the loop, so table 2 must list
                // this address's rows first. For example, with codes 7, 7, 9 and an address code
                // of 7, two persons are loaded and the row for 9 stays at the top for the next
                // address.
                if (Convert.ToInt32(dsCliente.Tables[2].Rows[i]["cd_endereco"]) != v_cd_endereco)
                {
                    i = dsCliente.Tables[2].Rows.Count;
                }
                else
                {
                    // The whole dataset is passed with the matching row still at index 0. The row
                    // is removed only after the person has loaded.
                    clsPessoaAplicativo pessoa = new clsPessoaAplicativo();
                    pessoa.CarregarApp(dsCliente, v_cd_empresa_admin);
                    v_arr_pessoa.Add(pessoa);
                    dsCliente.Tables[2].Rows.RemoveAt(0);
                }
            }
        }
    }
}
