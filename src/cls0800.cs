/*
 * Wraps one kind of record stored in SQL Server behind stored procedures: a search, an insert, an
 * update and a delete, plus a lookup of a client's contact data. Callers set the public
 * properties, which only read and write private fields, and then call a method. Each method reads
 * the fields as they are at that moment, builds its parameters, passes them through MinValueToNull
 * from clsBase and runs the procedure through SqlHelper with the inherited v_connectionstring.
 * Fields the caller never set keep the starting values the constructor gives them, and those
 * values are what gets sent.
 */
namespace lormero.Negocio
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using lormero.AcessoDados;
    using lormero.Negocio.Interfaces;


    /// <summary>
    /// Gets v_connectionstring, CodigoUsuario and MinValueToNull from clsBase. An instance keeps
    /// its field values between calls, so a property set for one operation still applies to the
    /// next operation on the same object.
    /// </summary>
    public class cls0800 : clsBase, Icls0800
    {
        //Construtor da classe. Sempre zera todas as variáveis
        public cls0800()
        {
            // Each int and DateTime field starts at its type's MinValue, the decimal at
            // decimal.MinValue and each string at string.Empty; these are the values the methods
            // send through MinValueToNull for anything the caller leaves untouched.
            v_cd_codigo = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_dt_compra = DateTime.MinValue;
            v_ds_local_compra = string.Empty;
            v_cd_produto = int.MinValue;
            v_dt_contato = DateTime.MinValue;
            v_ds_observacao = string.Empty;
            v_cd_dominio_situacao_conserto = int.MinValue;
            v_nr_valor_pago = decimal.MinValue;
            v_ds_referente_a = string.Empty;
            v_dt_pagamento = DateTime.MinValue;
            v_nr_codigo_postagem = string.Empty;
            v_nr_dias_prazo_restante = int.MinValue;
            v_dt_entrada_de = DateTime.MinValue;
            v_dt_entrada_ate = DateTime.MinValue;
            v_ds_UF = string.Empty;
            v_ds_cidade = string.Empty;
            v_cd_codigo_os = int.MinValue;
            v_ds_nome = string.Empty;
            v_ds_situacao_OS = string.Empty;
            v_dt_entrada = DateTime.MinValue;
            v_dt_saida = DateTime.MinValue;
            // Names of the stored procedures run by Pesquisar, Inserir, Alterar, Excluir and
            // RetornaTelefoneEmail, in that order; they are set only here.
            v_pr_seleciona = "pr_0800_seleciona";
            v_pr_inclui = "pr_0800_inclui";
            v_pr_altera = "pr_0800_altera";
            v_pr_exclui = "pr_0800_exclui";
            v_pr_seleciona_email_tel = "pr_seleciona_dados_cliente";
            v_cd_codigo = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_dt_compra = DateTime.MinValue;
            v_ds_local_compra = string.Empty;
            v_cd_produto = int.MinValue;
            v_dt_contato = DateTime.MinValue;
            v_ds_observacao = string.Empty;
            v_cd_dominio_situacao_conserto = int.MinValue;
            v_nr_valor_pago = decimal.MinValue;
            v_ds_referente_a = string.Empty;
            v_dt_pagamento = DateTime.MinValue;
            v_nr_codigo_postagem = string.Empty;
            v_nr_dias_prazo_restante = int.MinValue;
            v_dt_entrada_de = DateTime.MinValue;
            v_dt_entrada_ate = DateTime.MinValue;
            v_ds_UF = string.Empty;
            v_ds_cidade = string.Empty;
            v_cd_codigo_os = int.MinValue;
            v_ds_nome = string.Empty;
            v_ds_situacao_OS = string.Empty;
            v_dt_entrada = DateTime.MinValue;
            v_dt_saida = DateTime.MinValue;
        }

        #region atributos da classe

        /// <summary>
        /// Backing state for the properties below. Pesquisar, Inserir and Alterar each read a
        /// different subset, so a field set for one call may be ignored by another.
        /// </summary>
        private int v_cd_codigo;
        private int v_cd_cliente;
        private DateTime v_dt_compra;
        private string v_ds_local_compra;
        private int v_cd_produto;
        private DateTime v_dt_contato;
        private string v_ds_observacao;
        private int v_cd_dominio_situacao_conserto;
        private decimal v_nr_valor_pago;
        private string v_ds_referente_a;
        private DateTime v_dt_pagamento;
        private string v_nr_codigo_postagem;
        private int v_nr_dias_prazo_restante;
        /// <summary>
        /// Lower and upper bounds of an entry date range, read only by Pesquisar; they go as two
        /// separate parameters, so setting only DataEntradaDe leaves the upper bound at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime v_dt_entrada_de;
        private DateTime v_dt_entrada_ate;
        /// <summary>
        /// UF and city are read only by Pesquisar as filters; Inserir and Alterar do not send them.
        /// </summary>
        private string v_ds_UF;
        private string v_ds_cidade;
        private int v_cd_codigo_os;
        private string v_ds_nome;
        private string v_ds_situacao_OS;
        private DateTime v_dt_entrada;
        private DateTime v_dt_saida;
        string v_pr_seleciona;
        string v_pr_inclui;
        string v_pr_altera;
        string v_pr_exclui;
        string v_pr_seleciona_email_tel;
        #endregion

        #region propriedades da classe

        public int Codigo
        {
            get
            {
                return v_cd_codigo;
            }
            set
            {
                v_cd_codigo = value;
            }
        }

        public int CodigoCliente
        {
            get
            {
                return v_cd_cliente;
            }
            set
            {
                v_cd_cliente = value;
            }
        }

        public DateTime DataCompra
        {
            get
            {
                return v_dt_compra;
            }
            set
            {
                v_dt_compra = value;
            }
        }

        public string LocalCompra
        {
            get
            {
                return v_ds_local_compra;
            }
            set
            {
                v_ds_local_compra = value;
            }
        }

        public int CodigoProduto
        {
            get
            {
                return v_cd_produto;
            }
            set
            {
                v_cd_produto = value;
            }
        }


        public DateTime DataContato
        {
            get
            {
                return v_dt_contato;
            }
            set
            {
                v_dt_contato = value;
            }
        }


        public string Observacao
        {
            get
            {
                return v_ds_observacao;
            }
            set
            {
                v_ds_observacao = value;
            }
        }


        public int CodigoSituacaoConserto
        {
            get
            {
                return v_cd_dominio_situacao_conserto;
            }
            set
            {
                v_cd_dominio_situacao_conserto = value;
            }
        }


        public decimal ValorPago
        {
            get
            {
                return v_nr_valor_pago;
            }
            set
            {
                v_nr_valor_pago = value;
            }
        }


        public string ReferenteA
        {
            get
            {
                return v_ds_referente_a;
            }
            set
            {
                v_ds_referente_a = value;
            }
        }


        public DateTime DataPagamento
        {
            get
            {
                return v_dt_pagamento;
            }
            set
            {
                v_dt_pagamento = value;
            }
        }


        public string CodigoPostagem
        {
            get
            {
                return v_nr_codigo_postagem;
            }
            set
            {
                v_nr_codigo_postagem = value;
            }
        }


        public int PrazoRestante
        {
            get
            {
                return v_nr_dias_prazo_restante;
            }
            set
            {
                v_nr_dias_prazo_restante = value;
            }
        }


        public DateTime DataEntradaDe
        {
            get
            {
                return v_dt_entrada_de;
            }
            set
            {
                v_dt_entrada_de = value;
            }
        }


        public DateTime DataEntradaAte
        {
            get
            {
                return v_dt_entrada_ate;
            }
            set
            {
                v_dt_entrada_ate = value;
            }
        }


        public string UF
        {
            get
            {
                return v_ds_UF;
            }
            set
            {
                v_ds_UF = value;
            }
        }


        public string Cidade
        {
            get
            {
                return v_ds_cidade;
            }
            set
            {
                v_ds_cidade = value;
            }
        }


        /// <summary>
        /// Of the Os properties, Inserir sends OsNome, OsSituacao, OsEntrada and OsSaida, while
        /// Alterar sends all five including OsCodigo.
        /// </summary>
        public int OsCodigo
        {
            get
            {
                return v_cd_codigo_os;
            }
            set
            {
                v_cd_codigo_os = value;
            }
        }


        public string OsNome
        {
            get
            {
                return v_ds_nome;
            }
            set
            {
                v_ds_nome = value;
            }
        }


        public string OsSituacao
        {
            get
            {
                return v_ds_situacao_OS;
            }
            set
            {
                v_ds_situacao_OS = value;
            }
        }


        public DateTime OsEntrada
        {
            get
            {
                return v_dt_entrada;
            }
            set
            {
                v_dt_entrada = value;
            }
        }


        public DateTime OsSaida
        {
            get
            {
                return v_dt_saida;
            }
            set
            {
                v_dt_saida = value;
            }
        }
        #endregion

        #region métodos da classe
        /// <summary>
        /// Método de consulta da classe.
        /// Neste método , se uma das propridades da classe estiver preenchida 
        /// no momento em que a mesma for invocada,ela será usada como parâmetro para a consulta.
        /// Ex : instancia e seta a propriedade Código , o resultado é que o metodo ira filtrar 
        /// o conteúdo do campo Codigo com o valor da propriedade Codigo
        /// </summary>
        public DataSet Pesquisar()
        {

            // Nine filter parameters are built from the current fields, whether or not the caller
            // set them; the array size must match the highest index used below.
            SqlParameter[] param = new SqlParameter[9];

            param[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            param[0].Value = v_cd_codigo;

            param[1] = new SqlParameter("@dt_entrada_de", SqlDbType.DateTime);
            param[1].Value = v_dt_entrada_de;

            param[2] = new SqlParameter("@dt_entrada_ate", SqlDbType.DateTime);
            param[2].Value = v_dt_entrada_ate;

            param[3] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            param[3].Value = v_cd_cliente;

            // Takes the same field as @cd_codigo, so one value fills both parameters: with Codigo
            // = 42, both @cd_codigo and @nr_protocolo carry 42.
            param[4] = new SqlParameter("@nr_protocolo", SqlDbType.Int);
            param[4].Value = v_cd_codigo;

            param[5] = new SqlParameter("@cd_0800_OS", SqlDbType.Int);
            param[5].Value = v_cd_codigo_os;

            param[6] = new SqlParameter("@cd_dominio_situacao_conserto", SqlDbType.Int);
            param[6].Value = v_cd_dominio_situacao_conserto;

            // No size is given, so ADO.NET sizes the VarChar parameter from the string it holds.
            param[7] = new SqlParameter("@cd_UF", SqlDbType.VarChar);
            param[7].Value = v_ds_UF;

            param[8] = new SqlParameter("@ds_cidade", SqlDbType.VarChar);
            param[8].Value = v_ds_cidade;

            // Receives the finished array, so it runs after every Value is assigned and before the
            // procedure is executed.
            MinValueToNull(param);
            // Returns the whole DataSet, leaving the choice of result table to the caller.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona, param);
        }

        /// <summary>
        /// Método para inserir um registro no banco de dados
        /// </summary>
        public DataTable Inserir()
        {

            // Values go as an unnamed object array, so only their position binds each one to a
            // procedure parameter; adding, removing or reordering a property here must follow the
            // procedure's parameter order. Codigo is not in the list and CodigoUsuario goes last.
            // Only the first result table is returned, and indexing Tables[0] throws if the
            // procedure yields no result set.
            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_inclui,
            MinValueToNull(new object[] {CodigoCliente, DataCompra,LocalCompra,CodigoProduto,DataContato,
                                        Observacao,CodigoSituacaoConserto,ValorPago,ReferenteA,DataPagamento,
                                        CodigoPostagem,OsNome,OsSituacao,OsEntrada,OsSaida,CodigoUsuario})).Tables[0];
        }

        /// <summary>
        /// Takes the client code as an argument instead of reading CodigoCliente, so no field of
        /// the instance is used apart from the inherited connection string.
        /// </summary>
        public DataSet RetornaTelefoneEmail(int codigoCliente)
        {
            // The single value is passed positionally like in Inserir; an argument of int.MinValue
            // goes through MinValueToNull the same way an unset property does.
            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona_email_tel,
                 MinValueToNull(new object[] { codigoCliente }));
        }

        /// <summary>
        /// Método para alterar o registro
        /// </summary>
        public void Alterar()
        {
            // Eighteen named parameters: the stored record fields plus the inherited CodigoUsuario
            // as @cd_usuario_alteracao; the search-only fields (entry date range, UF, Cidade) are
            // not sent. Because every field is sent, a property the caller did not set goes with
            // its starting value rather than being skipped.
            SqlParameter[] param = new SqlParameter[18];
            // Codigo must be set before calling; otherwise @cd_codigo carries int.MinValue into
            // MinValueToNull like any unset field.
            param[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            param[0].Value = v_cd_codigo;

            param[1] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            param[1].Value = v_cd_cliente;

            param[2] = new SqlParameter("@dt_compra", SqlDbType.DateTime);
            param[2].Value = v_dt_compra;

            param[3] = new SqlParameter("@ds_local_compra", SqlDbType.VarChar);
            param[3].Value = v_ds_local_compra;

            param[4] = new SqlParameter("@cd_produto", SqlDbType.Int);
            param[4].Value = v_cd_produto;

            param[5] = new SqlParameter("@dt_contato", SqlDbType.DateTime);
            param[5].Value = v_dt_contato;

            param[6] = new SqlParameter("@ds_observacao", SqlDbType.VarChar);
            param[6].Value = v_ds_observacao;

            param[7] = new SqlParameter("@cd_dominio_situacao_conserto", SqlDbType.Int);
            param[7].Value = v_cd_dominio_situacao_conserto;

            param[8] = new SqlParameter("@nr_valor_pago", SqlDbType.Decimal);
            param[8].Value = v_nr_valor_pago;

            param[9] = new SqlParameter("@ds_referente_a", SqlDbType.VarChar);
            param[9].Value = v_ds_referente_a;

            param[10] = new SqlParameter("@dt_pagamento", SqlDbType.DateTime);
            param[10].Value = v_dt_pagamento;

            param[11] = new SqlParameter("@nr_codigo_postagem", SqlDbType.VarChar);
            param[11].Value = v_nr_codigo_postagem;

            param[12] = new SqlParameter("@cd_codigo_os", SqlDbType.Int);
            param[12].Value = v_cd_codigo_os;

            param[13] = new SqlParameter("@ds_nome", SqlDbType.VarChar);
            param[13].Value = v_ds_nome;

            param[14] = new SqlParameter("@ds_situacao_OS", SqlDbType.VarChar);
            param[14].Value = v_ds_situacao_OS;

            param[15] = new SqlParameter("@dt_entrada", SqlDbType.DateTime);
            param[15].Value = v_dt_entrada;

            param[16] = new SqlParameter("@dt_saida", SqlDbType.DateTime);
            param[16].Value = v_dt_saida;

            // The user code comes from clsBase rather than from this class's fields.
            param[17] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            param[17].Value = CodigoUsuario;

            // Runs after all eighteen values are assigned, as in Pesquisar.
            MinValueToNull(param);
            // The row count returned by ExecuteNonQuery is discarded, so a caller cannot tell from
            // this method how many rows were changed.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, param);
        }

        /// <summary>
        /// Sends only Codigo and the current user code; every other property has no effect on the
        /// delete.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            param[0].Value = v_cd_codigo;

            param[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            param[1].Value = CodigoUsuario;

            // Applied to both parameters, so an unset Codigo reaches the procedure in whatever
            // form MinValueToNull gives int.MinValue.
            MinValueToNull(param);
            // As in Alterar, the count from ExecuteNonQuery is dropped and nothing is returned.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, param);
        }

        #endregion
    }
}
