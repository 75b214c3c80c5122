/*
 * Represents one person record: it loads the record from stored procedures through SqlHelper,
 * takes it from a DataSet the caller has already fetched, or writes it as XML attributes. Carregar
 * reads the person's fields from the first row of result table 0. It then builds one clsTelefone
 * per row of table 1, and each of those makes its own query. CarregarApp reads table 2 of the
 * caller's DataSet and uses up the leading rows of table 3 that carry the same cd_pessoa. The
 * search methods return the first result table unchanged. Unset integer codes hold int.MinValue,
 * unset strings hold string.Empty and an unset date holds DateTime.MinValue.
 */
namespace lormero.Negocio
{
    using lormero.AcessoDados;
    using lormero.Negocio.Interfaces;
    using System;
    using System.Collections;
    using System.Data;
    using System.Xml;

    /// <summary>
    /// Inherits v_connectionstring from clsBase, and every query method passes it to SqlHelper.
    /// </summary>
    public class clsPessoa : clsBase, IclsPessoa
    {
        /// <summary>
        /// Stored procedure names. c_pr_seleciona serves Carregar, Pesquisar and PesquisarPorCargo,
        /// which differ only in which of its seven positional arguments they fill.
        /// </summary>
        private const string c_pr_inclui = "pr_pessoa_inclui";
        private const string c_pr_altera = "pr_pessoa_altera";
        private const string c_pr_exclui = "pr_pessoa_exclui";
        private const string c_pr_seleciona = "pr_pessoa_seleciona";
        private const string c_pr_seleciona_aniversariantes = "pr_segmento_bebida_aniversariantes_seleciona";
        private const string c_pr_pessoa_operador_seleciona = "pr_pessoa_operador_seleciona";
        private string v_ds_nome;
        private string v_ds_email;
        private string v_ds_cpf;
        private string v_ds_rg;
        private DateTime v_dt_aniversario;
        private int v_cd_cargo;
        private string v_ds_cargo;
        private int v_cd_pessoa;
        private int v_cd_usuario_operador;
        /// <summary>
        /// Holds clsTelefone objects. Both load methods append to this list rather than replace it,
        /// and GeraXML passes it to clsTelefone.GeraXMLTelefone.
        /// </summary>
        private ArrayList v_arr_telefone;

        private bool v_fg_sexo;
        private string v_ds_nome_mae;
        private string v_ds_nome_pai;
        private string v_ds_profissao;
        private string v_ds_responsavel;
        private int v_cd_aplicativo;
        private EnumEstadoCivil v_estado_civil;

        public enum EnumEstadoCivil
        {
            /// <summary>
            /// NaoInformado shares the int.MinValue value that this class uses for unset integer
            /// codes. A cast from int does not check the range, so an ind_estado_civil outside 1–4
            /// is kept as an unnamed value.
            /// </summary>
            NaoInformado = int.MinValue,
            Casado = 1,
            Solteiro = 2,
            Viúvo = 3,
            Divorciado = 4
        }

        /// <summary>
        /// Sets the fields to their "unset" values. v_cd_usuario_operador and v_cd_aplicativo are
        /// not assigned here, so they start at 0, not int.MinValue.
        /// </summary>
        public clsPessoa() : base()
        {
            this.v_ds_nome = string.Empty;
            this.v_ds_email = string.Empty;
            this.v_ds_cpf = string.Empty;
            this.v_ds_rg = string.Empty;
            this.v_dt_aniversario = DateTime.MinValue;
            this.v_cd_cargo = int.MinValue;
            this.v_ds_cargo = string.Empty;
            this.v_cd_pessoa = int.MinValue;
            this.v_arr_telefone = new ArrayList();
            this.v_fg_sexo = false;
            this.v_ds_nome_pai = string.Empty;
            this.v_ds_nome_mae = string.Empty;
            this.v_ds_profissao = string.Empty;
            this.v_ds_responsavel = string.Empty;
            this.v_estado_civil = EnumEstadoCivil.NaoInformado;
        }

        public int CdAplicativo
        {
            get
            {
                return this.v_cd_aplicativo;
            }
            set
            {
                this.v_cd_aplicativo = value;
            }
        }

        public int CodigoPessoa
        {
            get
            {
                return this.v_cd_pessoa;
            }
            set
            {
                this.v_cd_pessoa = value;
            }
        }

        public int CodigoUsuarioOperador
        {
            get
            {
                return this.v_cd_usuario_operador;
            }
            set
            {
                this.v_cd_usuario_operador = value;
            }
        }

        public string Nome
        {
            get
            {
                return this.v_ds_nome;
            }
            set
            {
                this.v_ds_nome = value;
            }
        }

        public string email
        {
            get
            {
                return this.v_ds_email;
            }
            set
            {
                this.v_ds_email = value;
            }
        }

        public string CPF
        {
            get
            {
                return this.v_ds_cpf;
            }
            set
            {
                this.v_ds_cpf = value;
            }
        }

        public string RG
        {
            get
            {
                return this.v_ds_rg;
            }
            set
            {
                this.v_ds_rg = value;
            }
        }

        public ArrayList Telefones
        {
            get
            {
                return this.v_arr_telefone;
            }
            set
            {
                this.v_arr_telefone = value;
            }
        }

        public DateTime DataAniversario
        {
            get
            {
                return this.v_dt_aniversario;
            }
            set
            {
                this.v_dt_aniversario = value;
            }
        }

        public int Cargo
        {
            get
            {
                return this.v_cd_cargo;
            }
            set
            {
                this.v_cd_cargo = value;
            }
        }

        public string DescricaoCargo
        {
            get
            {
                return this.v_ds_cargo;
            }
            set
            {
                this.v_ds_cargo = value;
            }
        }

        public bool Sexo
        {
            get
            {
                return this.v_fg_sexo;
            }
            set
            {
                this.v_fg_sexo = value;
            }
        }

        public string NomeMae
        {
            get
            {
                return this.v_ds_nome_mae;
            }
            set
            {
                this.v_ds_nome_mae = value;
            }
        }

        public string NomePai
        {
            get
            {
                return this.v_ds_nome_pai;
            }
            set
            {
                this.v_ds_nome_pai = value;
            }
        }

        public string Profissao
        {
            get
            {
                return this.v_ds_profissao;
            }
            set
            {
                this.v_ds_profissao = value;
            }
        }

        public string Responsavel
        {
            get
            {
                return this.v_ds_responsavel;
            }
            set
            {
                this.v_ds_responsavel = value;
            }
        }

        public EnumEstadoCivil EstadoCivil
        {
            get
            {
                return this.v_estado_civil;
            }
            set
            {
                this.v_estado_civil = value;
            }
        }

        /// <summary>
        /// Writes one "pessoa" element per list entry, in list order, with a 1-based nr_seq
        /// attribute. For a list of three people the attributes are 1, 2 and 3. Each entry must be
        /// a clsPessoa, or the cast throws InvalidCastException.
        /// </summary>
        public static void GeraXMLPessoa(XmlWriter writer, ArrayList v_arr_pessoa)
        {
            for (int i = 0; i < v_arr_pessoa.Count; i++)
            {
                writer.WriteStartElement("pessoa");
                clsUtil.EscreverAtributo(writer, "nr_seq", i + 1);
                GeraXML(writer, (clsPessoa)v_arr_pessoa[i]);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes a single "pessoa" element. Unlike the list overload, it adds no nr_seq attribute.
        /// </summary>
        public static void GeraXMLPessoa(XmlWriter writer, clsPessoa v_cls_pessoa)
        {
            writer.WriteStartElement("pessoa");
            GeraXML(writer, v_cls_pessoa);
            writer.WriteEndElement();
        }


        /// <summary>
        /// Writes attributes on the element the caller has just opened, so it must run between
        /// WriteStartElement and WriteEndElement, as both public overloads do. Unset values are
        /// written as stored, so an unset cd_pessoa appears as int.MinValue.
        /// </summary>
        private static void GeraXML(XmlWriter writer, clsPessoa v_cls_pessoa)
        {
            clsUtil.EscreverAtributo(writer, "cd_pessoa", v_cls_pessoa.CodigoPessoa);
            clsUtil.EscreverAtributo(writer, "ds_nome", v_cls_pessoa.Nome);
            clsUtil.EscreverAtributo(writer, "ds_email", v_cls_pessoa.email);
            clsUtil.EscreverAtributo(writer, "ds_cpf", v_cls_pessoa.CPF);
            clsUtil.EscreverAtributo(writer, "ds_rg", v_cls_pessoa.RG);
            clsUtil.EscreverAtributo(writer, "dt_aniversario", v_cls_pessoa.DataAniversario);
            clsUtil.EscreverAtributo(writer, "cd_cargo", v_cls_pessoa.Cargo);
            clsUtil.EscreverAtributo(writer, "fg_sexo", v_cls_pessoa.Sexo);
            clsUtil.EscreverAtributo(writer, "ds_nome_pai", v_cls_pessoa.NomePai);
            clsUtil.EscreverAtributo(writer, "ds_nome_mae", v_cls_pessoa.NomeMae);
            clsUtil.EscreverAtributo(writer, "ds_profissao", v_cls_pessoa.Profissao);
            clsUtil.EscreverAtributo(writer, "ds_responsavel", v_cls_pessoa.Responsavel);
            // Writes the enum as its integer, so NaoInformado becomes -2147483648 and Casado
            // becomes 1.
            clsUtil.EscreverAtributo(writer, "ind_estado_civil", (int)v_cls_pessoa.EstadoCivil);
            clsTelefone.GeraXMLTelefone(writer, v_cls_pessoa.Telefones);
        }

        /// <summary>
        /// Loads one person by code. Table 0 must have at least one row, because Rows[0] throws
        /// IndexOutOfRangeException on an empty table. Table 1 supplies the phone codes.
        /// </summary>
        public void Carregar(int codigoPessoa)
        {
            // The person code goes in the first of the seven procedure arguments. Pesquisar puts
            // its person code in the sixth.
            DataSet ds_result = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, MinValueToNull(codigoPessoa, null, null, null, null, null, null));

            // The code is taken from the argument, not from the result row.
            this.v_cd_pessoa = codigoPessoa;
            // Each DBNull column is mapped to the same unset value the constructor uses, so a NULL
            // cargo reads back as int.MinValue and a NULL birthday as DateTime.MinValue.
            this.v_cd_cargo = ds_result.Tables[0].Rows[0]["cd_cargo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds_result.Tables[0].Rows[0]["cd_cargo"]);
            this.v_ds_cargo = ds_result.Tables[0].Rows[0]["ds_cargo"] == Convert.DBNull ? string.Empty : ds_result.Tables[0].Rows[0]["ds_cargo"].ToString();
            this.v_ds_nome = ds_result.Tables[0].Rows[0]["ds_nome"] == Convert.DBNull ? string.Empty : ds_result.Tables[0].Rows[0]["ds_nome"].ToString();
            this.v_dt_aniversario = ds_result.Tables[0].Rows[0]["dt_aniversario"] == Convert.DBNull ? DateTime.MinValue: Convert.ToDateTime(ds_result.Tables[0].Rows[0]["dt_aniversario"]);
            this.v_ds_email = ds_result.Tables[0].Rows[0]["ds_email"] == Convert.DBNull ? string.Empty : ds_result.Tables[0].Rows[0]["ds_email"].ToString();
            this.v_ds_rg = ds_result.Tables[0].Rows[0]["ds_rg"] == Convert.DBNull ? string.Empty : ds_result.Tables[0].Rows[0]["ds_rg"].ToString();
            this.v_ds_cpf = ds_result.Tables[0].Rows[0]["ds_cpf"] == Convert.DBNull ? string.Empty : ds_result.Tables[0].Rows[0]["ds_cpf"].ToString();
            this.v_fg_sexo = CarregaDataRowBoolean(ds_result.Tables[0].Rows[0], "fg_sexo");
            this.v_ds_nome_pai = CarregaDataRowString(ds_result.Tables[0].Rows[0], "ds_nome_pai");
            this.v_ds_nome_mae = CarregaDataRowString(ds_result.Tables[0].Rows[0], "ds_nome_mae");
            this.v_ds_profissao = CarregaDataRowString(ds_result.Tables[0].Rows[0], "ds_profissao");
            this.v_ds_responsavel = CarregaDataRowString(ds_result.Tables[0].Rows[0], "ds_responsavel");
            this.v_estado_civil = (EnumEstadoCivil)CarregaDataRowInt(ds_result.Tables[0].Rows[0], "ind_estado_civil");


            //carregando um contato
            foreach (DataRow row in ds_result.Tables[1].Rows)
            {
                // Each phone is loaded by its own query on cd_telefone, so a person with N phones
                // costs N extra database round trips.
                clsTelefone i_cls_telefone = new clsTelefone();
                i_cls_telefone.Carregar(System.Convert.ToInt32(row["cd_telefone"]));
                this.v_arr_telefone.Add(i_cls_telefone);
            }
            // Disposes only this local DataSet. The phone objects hold no reference to it.
            ds_result.Dispose();
        }

        /// <summary>
        /// Fills the person from a DataSet the caller already has: row 0 of table 2, plus the rows
        /// of table 3 that lead for this person. Name, RG and cargo are not read here and keep
        /// their current values. This method removes rows from the caller's table 3.
        /// </summary>
        public void CarregarApp(DataSet dsCliente)
        {
            // cd_pessoa is read without a DBNull check, so a NULL value there makes
            // Convert.ToInt32 throw.
            this.v_cd_pessoa = Convert.ToInt32(dsCliente.Tables[2].Rows[0]["cd_pessoa"]);
            this.v_dt_aniversario = dsCliente.Tables[2].Rows[0]["dt_aniversario"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsCliente.Tables[2].Rows[0]["dt_aniversario"]);
            this.v_ds_email = dsCliente.Tables[2].Rows[0]["ds_email"] == Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_email"].ToString();
            this.v_ds_cpf = dsCliente.Tables[2].Rows[0]["ds_cpf"] == Convert.DBNull ? string.Empty : dsCliente.Tables[2].Rows[0]["ds_cpf"].ToString();
            this.v_fg_sexo = CarregaDataRowBoolean(dsCliente.Tables[2].Rows[0], "fg_sexo");
            this.v_ds_nome_pai = CarregaDataRowString(dsCliente.Tables[2].Rows[0], "ds_nome_pai");
            this.v_ds_nome_mae = CarregaDataRowString(dsCliente.Tables[2].Rows[0], "ds_nome_mae");
            this.v_ds_profissao = CarregaDataRowString(dsCliente.Tables[2].Rows[0], "ds_profissao");
            this.v_ds_responsavel = CarregaDataRowString(dsCliente.Tables[2].Rows[0], "ds_responsavel");
            this.v_estado_civil = (EnumEstadoCivil)CarregaDataRowInt(dsCliente.Tables[2].Rows[0], "ind_estado_civil");


            //carregando um contato

            for (int x = 0; x < dsCliente.Tables[3].Rows.Count; )
            {
                // x is never incremented, so this check always reads row 0. The loop ends when
                // table 3 runs out of rows, or when row 0 belongs to a different person, because x
                // is then set to Count. Example for person 7 with table 3 rows (7, 7, 9): two
                // phones are added, two rows are removed, the row for 9 stops the loop, and one
                // row is left.
                if (Convert.ToInt32(dsCliente.Tables[3].Rows[x]["cd_pessoa"]) == v_cd_pessoa)
                {
                    clsTelefone i_cls_telefone = new clsTelefone();
                    // Row 0 is loaded and then removed, so the next matching row moves to position
                    // 0. Rows for this person that follow a row for another person are never
                    // reached, so table 3 must keep each person's rows together and in the order
                    // of these calls.
                    i_cls_telefone.CarregarApp(dsCliente.Tables[3].Rows[0]);
                    this.v_arr_telefone.Add(i_cls_telefone);
                    dsCliente.Tables[3].Rows.RemoveAt(0);
                }
                else
                    x = dsCliente.Tables[3].Rows.Count;
            }

        }


        /// <summary>
        /// Each filter goes in its own argument position of the same select procedure. Only the
        /// first result table is returned, and any other tables are dropped.
        /// </summary>
        public DataTable Pesquisar(int codigoEndereco, int codigoFornecedor, int codigoCliente, int codigoPessoa)
        {
            DataSet ds_result = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, codigoEndereco, codigoFornecedor, codigoCliente, codigoPessoa, null));
            return (ds_result.Tables[0]);
        }

        /// <summary>
        /// Uses the same procedure as Pesquisar, with the cargo code in the seventh argument and
        /// the person code left null.
        /// </summary>
        public DataTable PesquisarPorCargo(int codigoFornecedor, int codigoCliente, int codigoCargo)
        {
            DataSet ds_result = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, codigoFornecedor, codigoCliente, null, codigoCargo));
            return (ds_result.Tables[0]);
        }

        /// <summary>
        /// Returns the first table of the birthday procedure for the given type code.
        /// </summary>
        public DataTable PesquisarAniversariantes(int codigoTipoPessoa)
        {
            DataSet ds_result = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_aniversariantes, MinValueToNull(codigoTipoPessoa));
            return (ds_result.Tables[0]);
        }

        /// <summary>
        /// Looks up a person by a string code through the operator procedure. It sets only
        /// cd_pessoa, email, CPF and cd_usuario, and leaves every other field unchanged.
        /// </summary>
        public void PesquisaPessoaOperador(string codigoFuncionario)
        {
            DataSet ds_result = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pessoa_operador_seleciona, MinValueToNull(codigoFuncionario));

            // When no row comes back, nothing is assigned, so the instance keeps its earlier
            // values. A NULL cd_pessoa or cd_usuario becomes int.MinValue.
            if (ds_result.Tables[0].Rows.Count > 0)
            {
                this.v_cd_pessoa = ds_result.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds_result.Tables[0].Rows[0]["cd_pessoa"]);
                this.v_ds_email = ds_result.Tables[0].Rows[0]["ds_email"] == Convert.DBNull ? string.Empty : ds_result.Tables[0].Rows[0]["ds_email"].ToString();
                this.v_ds_cpf = ds_result.Tables[0].Rows[0]["ds_cpf"] == Convert.DBNull ? string.Empty : ds_result.Tables[0].Rows[0]["ds_cpf"].ToString();
                this.v_cd_usuario_operador = ds_result.Tables[0].Rows[0]["cd_usuario"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds_result.Tables[0].Rows[0]["cd_usuario"]);

            }
            ds_result.Dispose();
        }

    }
}
