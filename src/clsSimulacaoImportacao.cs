/*
 * Holds one import simulation record in plain fields and moves it to and from the database through
 * the five procedure names kept in the c_pr_ fields. Both constructors call InicializarVariaveis,
 * so codes and amounts start at their type's MinValue, strings start empty, and the list and
 * tables start empty rather than null. Carregar(int) runs the select procedure and hands its
 * DataSet to Carregar(DataSet), which fills the scalar fields from the first row of table 0 and
 * takes tables 2 and 3 when present. Inserir and Alterar send GerarXml's output with
 * CodigoUsuario, while Excluir and Pesquisar pass their own arguments straight through.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// CodigoUsuario, v_connectionstring, MinValueToNull and the CarregaDataRow helpers are not
    /// declared here and come from clsBase.
    /// </summary>
    public class clsSimulacaoImportacao : clsBase, IclsSimulacaoImportacao
    {
        #region "Enumerators"

        /// <summary>
        /// Nulo uses int.MinValue, the same value InicializarVariaveis uses to mark an unset
        /// integer field.
        /// </summary>
        public enum eStatusSimulacaoImportacao
        {
            Digitacao = 0,
            Reprovada = 1,
            Negociacao = 2,
            Aprovada = 3,
            Nulo = int.MinValue,
        }

        #endregion "Enumerators"

        #region "Propriedades"

        /// <summary>
        /// Obtém ou atribui o valor da propriedade nr_referencia.
        /// </summary>
        public string NumeroReferencia
        {
            get
            {
                return this.v_nr_referencia;
            }

            set
            {
                this.v_nr_referencia = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade nr_referencia_DI.
        /// </summary>
        public string NumeroReferenciaDI
        {
            get
            {
                return this.v_nr_referencia_DI;
            }

            set
            {
                this.v_nr_referencia_DI = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade nr_DI.
        /// </summary>
        public string NumeroDI
        {
            get
            {
                return this.v_nr_DI;
            }

            set
            {
                this.v_nr_DI = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade ds_descricao.
        /// </summary>
        public string Descricao
        {
            get
            {
                return this.v_ds_descricao;
            }

            set
            {
                this.v_ds_descricao = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade DataTable v_dt_despesas_importacao.
        /// </summary>
        public DataTable DespesasImportacao
        {
            get
            {
                return this.v_dt_despesas_importacao;
            }

            set
            {
                this.v_dt_despesas_importacao = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade DataTable v_dt_importacao.
        /// </summary>
        public DataTable Importacao
        {
            get
            {
                return this.v_dt_importacao;
            }

            set
            {
                this.v_dt_importacao = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade DataTable v_dt_calculo_importacao.
        /// </summary>
        public DataTable CalculoImportacao
        {
            get
            {
                return this.v_dt_calculo_importacao;
            }

            set
            {
                this.v_dt_calculo_importacao = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade cd_cliente.
        /// </summary>
        public int CodigoCliente
        {
            get
            {
                return this.v_cd_cliente;
            }

            set
            {
                this.v_cd_cliente = value;
            }
        }
        
        /// <summary>
        /// Obtém ou atribui o valor da propriedade cd_endereco_faturamento.
        /// </summary>
        public int CodigoEnderecoFaturamento
        {
            get
            {
                return this.v_cd_endereco_faturamento;
            }

            set
            {
                this.v_cd_endereco_faturamento = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade cd_pessoa.
        /// </summary>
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

        /// <summary>
        /// Obtém ou atribui o valor da propriedade cd_telefone.
        /// </summary>
        public int CodigoTelefone
        {
            get
            {
                return this.v_cd_telefone;
            }

            set
            {
                this.v_cd_telefone = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade vlr_icms.
        /// </summary>
        public decimal ValorICMS
        {
            get
            {
                return this.v_vlr_icms;
            }

            set
            {
                this.v_vlr_icms = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade vlr_ipi.
        /// </summary>
        public decimal ValorIPI
        {
            get
            {
                return this.v_vlr_ipi;
            }

            set
            {
                this.v_vlr_ipi = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade vlr_icmsst.
        /// </summary>
        public decimal ValorICMSST
        {
            get
            {
                return this.v_vlr_icmsst;
            }

            set
            {
                this.v_vlr_icmsst = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade vlr_pis.
        /// </summary>
        public decimal ValorPIS
        {
            get
            {
                return this.v_vlr_pis;
            }

            set
            {
                this.v_vlr_pis = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade vlr_cofins.
        /// </summary>
        public decimal ValorCOFINS
        {
            get
            {
                return this.v_vlr_cofins;
            }

            set
            {
                this.v_vlr_cofins = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade vlr_total_produtos.
        /// </summary>
        public decimal ValorTotalProdutos
        {
            get
            {
                return this.v_vlr_total_produtos;
            }

            set
            {
                this.v_vlr_total_produtos = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade vlr_total_geral.
        /// </summary>
        public decimal ValorTotalGeral
        {
            get
            {
                return this.v_vlr_total_geral;
            }

            set
            {
                this.v_vlr_total_geral = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o valor da propriedade cd_simulacao_importacao.
        /// </summary>
        public int CodigoSimulacaoImportacao
        {
            get
            {
                return this.v_cd_simulacao_importacao;
            }

            set
            {
                this.v_cd_simulacao_importacao = value;
            }
        }

        /// <summary>
        /// Starts as an empty list from InicializarVariaveis, and neither Carregar overload fills
        /// it, so it holds items only when a caller assigns a list or adds to this one.
        /// </summary>
        public System.Collections.Generic.List<lormero.Negocio.Interfaces.IclsSimulacaoImportacaoItem> ItensSimulacaoImportacao
        {
            get
            {
                return this.v_itens_simulacao_importacao;
            }

            set
            {
                this.v_itens_simulacao_importacao = value;
            }
        }

        #endregion "Propriedades"

        #region "Atributos"

        /// <summary>
        /// Backing fields for the properties above; InicializarVariaveis resets all of them, and
        /// Carregar(DataSet) overwrites every int, decimal and string among them.
        /// </summary>
        protected int v_cd_simulacao_importacao;
        protected int v_cd_cliente;
        protected int v_cd_endereco_faturamento;
        protected int v_cd_pessoa;
        protected int v_cd_telefone;
        /// <summary>
        /// decimal.MinValue marks an amount as unset until Carregar or a setter replaces it, so a
        /// fresh object reads -79228162514264337593543950335 here rather than 0.
        /// </summary>
        protected decimal v_vlr_icms;
        protected decimal v_vlr_ipi;
        protected decimal v_vlr_icmsst;
        protected decimal v_vlr_pis;
        protected decimal v_vlr_cofins;
        protected decimal v_vlr_total_produtos;
        protected decimal v_vlr_total_geral;
        protected string v_nr_DI;
        protected string v_ds_descricao;
        protected string v_nr_referencia_DI;
        protected string v_nr_referencia;
        protected System.Collections.Generic.List<lormero.Negocio.Interfaces.IclsSimulacaoImportacaoItem> v_itens_simulacao_importacao;
        /// <summary>
        /// Carregar swaps in references to tables of the loaded DataSet for v_dt_importacao and
        /// v_dt_despesas_importacao instead of copying their rows; v_dt_calculo_importacao changes
        /// only through its property.
        /// </summary>
        protected System.Data.DataTable v_dt_importacao;
        protected System.Data.DataTable v_dt_calculo_importacao;
        protected System.Data.DataTable v_dt_despesas_importacao;

        /// <summary>
        /// These are instance fields rather than constants, so a subclass can point Carregar,
        /// Inserir, Alterar, Excluir and Pesquisar at other procedure names without overriding
        /// those methods.
        /// </summary>
        protected string c_pr_inclui = "pr_simulacao_importacao_inclui";
        protected string c_pr_altera = "pr_simulacao_importacao_altera";
        protected string c_pr_seleciona = "pr_simulacao_importacao_seleciona";
        protected string c_pr_exclui = "pr_simulacao_importacao_exclui";
        protected string c_pr_seleciona_paginada = "pr_simulacao_importacao_seleciona_paginada";
        #endregion "Atributos"

        #region "Construtores"

        /// <summary>
        /// Sets CodigoUsuario, which Inserir, Alterar and Excluir each send as the last argument to
        /// their procedure.
        /// </summary>
        public clsSimulacaoImportacao(int codigoUsuarioLogado)
        {
            this.CodigoUsuario = codigoUsuarioLogado;
            this.InicializarVariaveis();
        }

        /// <summary>
        /// Does not set CodigoUsuario, so Inserir, Alterar and Excluir send whatever the base class
        /// holds unless the caller sets it first.
        /// </summary>
        public clsSimulacaoImportacao()
        {
            this.InicializarVariaveis();
        }
        /// <summary>
        /// Both constructors call this virtual method, so an override runs before a derived
        /// constructor's body and must not rely on fields that body sets.
        /// </summary>
        protected virtual void InicializarVariaveis()
        {
            // The integer codes start at int.MinValue, so a new object reads -2147483648 for every
            // code until Carregar or a setter replaces it.
            this.v_cd_simulacao_importacao = int.MinValue;
            this.v_cd_cliente = int.MinValue;
            this.v_cd_endereco_faturamento = int.MinValue;
            this.v_cd_pessoa = int.MinValue;
            this.v_cd_telefone = int.MinValue;
            this.v_vlr_icms = decimal.MinValue;
            this.v_vlr_ipi = decimal.MinValue;
            this.v_vlr_icmsst = decimal.MinValue;
            this.v_vlr_pis = decimal.MinValue;
            this.v_vlr_cofins = decimal.MinValue;
            this.v_vlr_total_produtos = decimal.MinValue;
            this.v_vlr_total_geral = decimal.MinValue;
            this.v_nr_DI = string.Empty;
            this.v_ds_descricao = string.Empty;
            this.v_nr_referencia_DI = string.Empty;
            this.v_nr_referencia = string.Empty;
            // The collections are created here so callers can add to them or iterate over them
            // without a null check.
            this.v_itens_simulacao_importacao = new System.Collections.Generic.List<lormero.Negocio.Interfaces.IclsSimulacaoImportacaoItem>();
            this.v_dt_importacao = new System.Data.DataTable();
            this.v_dt_calculo_importacao = new System.Data.DataTable();
            this.v_dt_despesas_importacao = new System.Data.DataTable();
        }

        #endregion "Construtores"

        /// <summary>
        /// Passes the single code through MinValueToNull like every other call here, then delegates
        /// all field filling to Carregar(DataSet), so both load paths share one mapping.
        /// </summary>
        public virtual void Carregar(int codigoSimulacaoImportacao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(
                            this.v_connectionstring,
                            this.c_pr_seleciona,
                            MinValueToNull(
                                    codigoSimulacaoImportacao
                                ));
            Carregar(ds);
        }

        /// <summary>
        /// Reads the record from table 0; table 1 is not read here, table 2 becomes Importacao and
        /// table 3 becomes DespesasImportacao.
        /// </summary>
        public virtual void Carregar(DataSet dsDados)
        {
            // Needs at least one table with at least one row. With an empty result the indexer
            // throws before any field is assigned, so the object keeps its previous values.
            DataRow dr = dsDados.Tables[0].Rows[0];

            // Each helper reads the named column of dr, so these names must match the columns the
            // select procedure returns.
            this.v_cd_simulacao_importacao = CarregaDataRowInt(dr, "cd_simulacao_importacao");
            this.v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            this.v_cd_endereco_faturamento = CarregaDataRowInt(dr, "cd_endereco_faturamento");
            this.v_cd_pessoa = CarregaDataRowInt(dr, "cd_pessoa");
            this.v_cd_telefone = CarregaDataRowInt(dr, "cd_telefone");
            this.v_cd_endereco_faturamento = CarregaDataRowInt(dr, "cd_endereco_faturamento");
            this.v_vlr_icms = CarregaDataRowDecimal(dr, "vlr_icms");
            this.v_vlr_ipi = CarregaDataRowDecimal(dr, "vlr_ipi");
            this.v_vlr_icmsst = CarregaDataRowDecimal(dr, "vlr_icmsst");
            this.v_vlr_pis = CarregaDataRowDecimal(dr, "vlr_pis");
            this.v_vlr_cofins = CarregaDataRowDecimal(dr, "vlr_cofins");
            this.v_vlr_total_geral = CarregaDataRowDecimal(dr, "vlr_total_geral");
            this.v_vlr_total_produtos = CarregaDataRowDecimal(dr, "vlr_total_produtos");
            this.v_nr_DI = CarregaDataRowString(dr, "nr_DI");
            this.v_nr_referencia_DI = CarregaDataRowString(dr, "nr_referencia_DI");
            this.v_nr_referencia = CarregaDataRowString(dr, "nr_referencia");
            this.v_ds_descricao = CarregaDataRowString(dr, "ds_descricao");

            // The count checks let a DataSet with only two or three tables load without touching
            // these properties; they then keep their previous tables, which are empty after
            // construction.
            if (dsDados.Tables.Count > 2)
            {
                // The table is assigned by reference, so it still belongs to dsDados and any
                // change made through Importacao is a change to that same table.
                this.v_dt_importacao = dsDados.Tables[2];
            }

            if (dsDados.Tables.Count > 3)
            {
                this.v_dt_despesas_importacao = dsDados.Tables[3];
            }

            dr = null;
        }

        /// <summary>
        /// Produces the first argument that Inserir and Alterar send. This version gives an empty
        /// string, and as a virtual method an override decides what those procedures receive.
        /// </summary>
        protected virtual string GerarXml()
        {
            return string.Empty;
        }

        /// <summary>
        /// Converts the scalar the insert procedure returns. Convert.ToInt32 gives 0 for a null
        /// reference and throws InvalidCastException for DBNull. The returned code is not stored in
        /// CodigoSimulacaoImportacao.
        /// </summary>
        public virtual int Inserir()
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(
                            this.v_connectionstring,
                            this.c_pr_inclui,
                            MinValueToNull(
                                    this.GerarXml(),
                                    this.CodigoUsuario
                                    ))
                    );
        }

        /// <summary>
        /// Reads the first cell of table 0 itself so that a database null can map to int.MinValue.
        /// For example, a cell holding 42 returns 42, and DBNull returns -2147483648.
        /// </summary>
        public virtual int Alterar()
        {
            DataSet ds = SqlHelper.ExecuteDataset(
                            this.v_connectionstring,
                            this.c_pr_altera,
                            MinValueToNull(
                                    this.GerarXml(),
                                    this.CodigoUsuario
                                    )
                    );

            // Both indexers run before the null test, so a result with no table or no row throws
            // here instead of returning int.MinValue.
            if (ds.Tables[0].Rows[0][0] == DBNull.Value)
            {
                return int.MinValue;
            }
            else
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
        }

        /// <summary>
        /// Deletes by the code passed in, not by CodigoSimulacaoImportacao, so a loaded record's
        /// own code must be passed explicitly. The object's fields are left as they were.
        /// </summary>
        public virtual void Excluir(int codigoSimulacaoImportacao)
        {
            SqlHelper.ExecuteNonQuery(
                            this.v_connectionstring,
                            this.c_pr_exclui,
                            MinValueToNull(
                                    codigoSimulacaoImportacao,
                                    this.CodigoUsuario
                                    )
                    );
        }

        /// <summary>
        /// Uses no instance state besides the connection string, so it works on a fresh object. The
        /// eight values go through MinValueToNull in this order and are passed to the paged
        /// procedure positionally, and its DataSet comes back unchanged.
        /// </summary>
        public System.Data.DataSet Pesquisar(int codigoSimuladorImportacao, int codigoCliente, DateTime dataInclusaoDe, DateTime dataInclusaoAte, string numeroReferencia, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(
                            this.v_connectionstring,
                            this.c_pr_seleciona_paginada,
                            MinValueToNull(
                                    codigoSimuladorImportacao,
                                    codigoCliente,
                                    dataInclusaoDe,
                                    dataInclusaoAte,
                                    numeroReferencia,
                                    pageSize,
                                    pageNumber,
                                    strSortExpression
                                    ));
        }
    }
}
