/*
 * Records warehouse stock movements by calling stored procedures through SqlHelper. An instance
 * holds one movement's product, lot, quantity, current address and destination address. Inserir,
 * Transferencia and Saida first split those dotted address strings into rua, predio and andar
 * parts with ObterComponentesEndereco, then send them. The remaining methods take their data only
 * from their arguments: whole-address transfers, picking status updates, deletion, and paged or
 * movement queries that return DataSets. Carregar fills the fields from one stored row, and
 * CarregaEnderecos copies the split parts of the stored addresses into the Rua, Predio and Andar
 * properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Inherits v_connectionstring, MinValueToNull and the CarregaDataRow helpers from clsBase;
    /// every database call here goes through them.
    /// </summary>
    public class clsWmsLancamento : clsBase
    {
        #region "Atributos DB"

        /// <summary>
        /// Integer and decimal fields start at their type's MinValue rather than zero, and every
        /// value sent to the database first passes through MinValueToNull.
        /// </summary>
        private int v_cd_wms_lancamento = System.Int32.MinValue;
        /// <summary>
        /// Unlike the other procedure names, these two are protected instance fields rather than
        /// constants, so a derived class can point Inserir and Alterar at other procedures.
        /// </summary>
        protected string c_pr_inclui = "pr_wms_lancamento_inclui";
        protected string c_pr_altera = "pr_wms_lancamento_altera";
        private const string c_pr_exclui = "pr_wms_lancamento_exclui";
        private const string c_pr_seleciona = "pr_wms_lancamento_seleciona";
        private const string c_pr_seleciona_paginada = "pr_wms_lancamento_seleciona_paginada";
        private const string c_pr_transferencia = "pr_wms_lancamento_tranferencia";
        private const string c_pr_saida = "pr_wms_lancamento_saida";
        /// <summary>
        /// Both TransferiEnderecoCompleto and FinalizaPicking run this procedure.
        /// </summary>
        private const string c_pr_transferencia_endereco_completo = "pr_wms_lancamento_inclui_endereco_completo";
        private const string c_pr_transferencia_endereco_completo_picking = "pr_wms_lancamento_inclui_endereco_completo_picking";
        private const string c_pr_seleciona_movimentacoes = "pr_relatorio_WMS_movimentacoes";
        private const string c_pr_atualizacao_produto_picking = "pr_wms_atualiza_status_picking";

        private int v_cd_produto = System.Int32.MinValue;
        private string v_nr_codigo_produto;
        private string v_ds_produto;
        private int v_cd_endereco = System.Int32.MinValue;
        /// <summary>
        /// Starts empty rather than null, but an empty string splits into a single part, so
        /// ObterComponentesEndereco still throws on it when reading the second part.
        /// </summary>
        private string v_ds_endereco_destino = string.Empty;
        private bool v_fg_excluido = false;
        private bool v_fg_retirada = false;
        private string v_nr_lote = string.Empty;
        private decimal v_nr_quantidade = decimal.MinValue;
        private int v_cd_wms_endereco_produto = System.Int32.MinValue;
        private string v_ds_endereco_atual = string.Empty;

        private bool v_fg_produto = false;
        private string v_nr_codigo_barra;

        /// <summary>
        /// Filled by CarregaEnderecos from the split current address; null until that runs.
        /// </summary>
        private string v_ds_rua_atual;
        private string v_ds_predio_atual;
        private string v_ds_andar_atual;


        /// <summary>
        /// Filled by CarregaEnderecos from the split destination address; null until that runs.
        /// </summary>
        private string v_ds_rua_destino;
        private string v_ds_predio_destino;
        private string v_ds_andar_destino;

        #endregion

        #region "Construtor"
        public clsWmsLancamento()
            : base()
        {
        }

        /// <summary>
        /// Sets product, lot, quantity, current address and codes; the database ids go back to
        /// MinValue and the destination becomes empty. EnderecoDestino must therefore be set before
        /// Inserir or Transferencia, which split it.
        /// </summary>
        public clsWmsLancamento(
                                int CodigoProduto,
                                string DescricaoProduto,
                                string Lote,
                                decimal Quantidade,
                                string EnderecoAtual,
                                bool produto,
                                string codigoBarra,
                                string NrCodigoProduto
            )
        {
            
            this.v_cd_wms_lancamento = System.Int32.MinValue;
            this.v_cd_produto = @CodigoProduto;
            this.v_cd_endereco = System.Int32.MinValue;
            this.v_fg_excluido = false;
            this.v_fg_retirada = false;
            this.v_nr_lote = @Lote;
            this.v_nr_quantidade = @Quantidade;
            this.v_cd_wms_endereco_produto = System.Int32.MinValue;
            this.v_ds_endereco_destino = "";
            this.v_ds_endereco_atual = @EnderecoAtual;
            this.v_nr_codigo_produto = NrCodigoProduto;

            this.v_fg_produto = produto;
            this.v_ds_produto = DescricaoProduto;
            this.v_nr_codigo_barra = codigoBarra;

        }
        #endregion

        #region "Propriedades"

        public string AndarDestino
        {
            get { return v_ds_andar_destino; }
            set { v_ds_andar_destino = value; }
        }

        public string PredioDestino
        {
            get { return v_ds_predio_destino; }
            set { v_ds_predio_destino = value; }
        }

        public string RuaDestino {
        get{return v_ds_rua_destino;}
            set {v_ds_rua_destino = value;}
        }

        public string AndarAtual
        {
            get { return v_ds_andar_atual; }
            set { v_ds_andar_atual = value; }
        }

        public string PredioAtual
        {
            get { return v_ds_predio_atual; }
            set { v_ds_predio_atual = value; }
        }

        public string RuaAtual {
        get{return v_ds_rua_atual;}
            set {v_ds_rua_atual = value;}
        }

        public bool Produto
        {
            get { return v_fg_produto; }
            set { v_fg_produto = value; }
        }

        public int CodigoWms
        {
            get { return this.v_cd_wms_lancamento; }
            set { this.v_cd_wms_lancamento = value; }
        }

        public int CodigoProduto
        {
            get { return this.v_cd_produto; }
            set { this.v_cd_produto = value; }
        }

        public int CodigoEndereco
        {
            get { return this.v_cd_endereco; }
            set { this.v_cd_endereco = value; }
        }

        /// <summary>
        /// Status reads and writes the fg_excluido flag that Carregar loads.
        /// </summary>
        public bool Status
        {
            get { return this.v_fg_excluido; }
            set { this.v_fg_excluido = value; }
        }

        /// <summary>
        /// Retido reads and writes the fg_retirada flag that Carregar loads.
        /// </summary>
        public bool Retido
        {
            get { return this.v_fg_retirada; }
            set { this.v_fg_retirada = value; }
        }

        public string Lote
        {
            get { return this.v_nr_lote; }
            set { this.v_nr_lote = value; }
        }

        public decimal Quantidade
        {
            get { return this.v_nr_quantidade; }
            set { this.v_nr_quantidade = value; }
        }

        public string NrCodigoProduto
        {
            get { return this.v_nr_codigo_produto; }
            set { this.v_nr_codigo_produto = value; }
        }

        public string DsProduto
        {
            get { return this.v_ds_produto; }
            set { this.v_ds_produto = value; }
        }

        public string EnderecoDestino
        {
            get { return this.v_ds_endereco_destino; }
            set { this.v_ds_endereco_destino = value; }
        }

        public string EnderecoAtual
        {
            get { return this.v_ds_endereco_atual; }
            set { this.v_ds_endereco_atual = value; }
        }

        public int CodigoEnderecoProduto
        {
            get { return this.v_cd_wms_endereco_produto; }
            set { this.v_cd_wms_endereco_produto = value; }
        }

        public string CodigoBarra {
        get{return v_nr_codigo_barra;}
            set {v_nr_codigo_barra = value;}
        }

        #endregion

        /// <summary>
        /// Splits the destination address, not the current one, and sends its three parts followed
        /// by product, lot, quantity, user and flag. The Produto argument shadows the Produto
        /// property, so the property's value is not what gets sent.
        /// </summary>
        public void Inserir(int codigoUsuario, bool Produto)
        {
         //dados do endereco
            string rua;
            string predio;
            string andar;
            ObterComponentesEndereco(v_ds_endereco_destino, out rua, out predio, out andar);
            // The values carry no names, so their order here is what pairs them with the
            // procedure's parameters.
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                this.c_pr_inclui,
                MinValueToNull
                (
                    //rua
                    rua,
                    //predio
                     predio,
                     //andar
                    andar,
                    this.v_cd_produto,
                    this.v_nr_codigo_produto,
                    this.v_nr_lote,
                    this.v_nr_quantidade,
                    codigoUsuario,
                    Produto
                )
            );

        }

        /// <summary>
        /// Splits on every dot; the first part is rua, the second is predio, and everything after
        /// them is andar.
        /// </summary>
        private void ObterComponentesEndereco(string enderecoCompleto, out string rua, out string predio, out string andar)
        {
            string[] enderecoDestino = enderecoCompleto.Split('.');
            // An address with fewer than two parts throws IndexOutOfRangeException on the next
            // line, and a null address throws NullReferenceException at the Split.
            rua = enderecoDestino[0];
            predio = enderecoDestino[1];
            andar = "";
            // Parts from the third onward are rejoined with dots. For example, "A.01.02.03" gives
            // rua "A", predio "01" and andar "02.03", while "A.01" leaves andar empty.
            if (enderecoDestino.Length >= 3)
            {
                for (int i = 2; i < enderecoDestino.Length; i++)
                {
                    // A dot goes only between parts, so the result has no leading dot.
                    if (andar.Length > 0)
                    {
                        andar = andar + ".";
                    }
                    andar = andar + enderecoDestino[i];
                }
            }

        }

        /// <summary>
        /// Splits both the destination and current addresses, so both must hold at least two
        /// dot-separated parts.
        /// </summary>
        public void Transferencia(int CodigoUsuario, bool Produto)
        {
            //dados do endereco de destino
            string rua;
            string predio;
            string andar;
            ObterComponentesEndereco(v_ds_endereco_destino, out rua, out predio, out andar);

            //dados do endereco atual
            string rua_atual;
            string predio_atual;
            string andar_atual;
            ObterComponentesEndereco(v_ds_endereco_atual, out rua_atual, out predio_atual, out andar_atual);
            
            // Destination and current values alternate part by part (rua, rua atual, predio,
            // predio atual, andar, andar atual), and this order pairs them with the procedure's
            // parameters.
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                c_pr_transferencia,
                MinValueToNull
                (
                    //rua destino
                    rua,
                    // rua atual
                    rua_atual,
                    // predio destino
                    predio,
                     // predio atual
                     predio_atual,

                    //andar destino
                    andar,
                    //andar atual
                    andar_atual,

                    this.v_cd_produto,
                    this.v_nr_codigo_produto,
                    this.v_nr_lote,
                    this.v_nr_quantidade,
                    CodigoUsuario,
                    Produto
                )
            );
        }

        /// <summary>
        /// Uses only the current address, because the stock is leaving from where it is now; the
        /// destination is ignored.
        /// </summary>
        public void Saida(int codigoUsuario, bool Produto)
        {
            string rua;
            string predio;
            string andar;
            ObterComponentesEndereco(v_ds_endereco_atual, out rua, out predio, out andar);

            // Same trailing order as Inserir: product, lot, quantity, user, then the flag
            // argument.
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                c_pr_saida,
                MinValueToNull
                (
                    //rua atual
                    rua,
                    //predio atual
                    predio,
                     //andar
                    andar,
                    this.v_cd_produto,
                    this.v_nr_codigo_produto,
                    this.v_nr_lote,
                    this.v_nr_quantidade,
                    codigoUsuario,
                    Produto
                )
            );

        }

        /// <summary>
        /// Unlike the other writes, builds named parameters, so their order does not matter. Only
        /// the lancamento id, the endereco code and the user are sent; the other fields are
        /// ignored.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlParameter[] sqlParameter_arr = new SqlParameter[3];

            sqlParameter_arr[0] = new SqlParameter("@cd_wms_lancamento", SqlDbType.Int);
            // CodigoWms must already be set, either directly or by Carregar, to identify the row.
            sqlParameter_arr[0].Value = this.v_cd_wms_lancamento;

            sqlParameter_arr[1] = new SqlParameter("@cd_wms_endereco", SqlDbType.VarChar);
            sqlParameter_arr[1].Value = this.v_cd_endereco;

            sqlParameter_arr[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            sqlParameter_arr[2].Value = codigoUsuario;

            // Runs over the whole array after all three values are set, so it sees the final
            // values.
            MinValueToNull(sqlParameter_arr);
            SqlHelper.ExecuteNonQuery
            (
               this.v_connectionstring,
               System.Data.CommandType.StoredProcedure,
               this.c_pr_altera,
               sqlParameter_arr
            );
        }

        /// <summary>
        /// Works only from its arguments; no instance field is read.
        /// </summary>
        public void Excluir(int codigoWmsEnderecoProduto, string Lote, decimal Quantidade, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                c_pr_exclui,
                MinValueToNull
                (
                    codigoWmsEnderecoProduto,
                    Lote,
                    Quantidade,
                    codigoUsuario
                )
            );
        }

        /// <summary>
        /// Sends the destination before the current address, the reverse of this method's own
        /// parameter order.
        /// </summary>
        public void TransferiEnderecoCompleto(string enderecoAtual, string enderecoDestino, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                c_pr_transferencia_endereco_completo,
                MinValueToNull
                (
                    enderecoDestino,
                    enderecoAtual,
                    codigoUsuario
                )
            );
        }

        /// <summary>
        /// Here the current address goes before the destination, the opposite of
        /// TransferiEnderecoCompleto, and the sales order id comes before the user.
        /// </summary>
        public void TransferiEnderecoCompletoPicking(string enderecoAtual, string enderecoDestino, int CodigoPedido_venda, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                c_pr_transferencia_endereco_completo_picking,
                MinValueToNull
                (
                    enderecoAtual,
                    enderecoDestino,
                    CodigoPedido_venda,
                    codigoUsuario
                )
            );
        }

        /// <summary>
        /// Runs the same procedure with the same three values in the same order as
        /// TransferiEnderecoCompleto.
        /// </summary>
        public void FinalizaPicking(string enderecoAtual, string enderecoDestino, int codigoPedidoVenda, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                c_pr_transferencia_endereco_completo,
                MinValueToNull
                (
                    enderecoDestino,
                    enderecoAtual,
                    codigoUsuario
                )
            );
        }



        /// <summary>
        /// Overwrites the fields from the first row of the first returned table; if nothing comes
        /// back, Rows[0] throws IndexOutOfRangeException.
        /// </summary>
        public void Carregar(int codigoWms)
        {
            //pr_wms_lancamento_seleciona

            DataSet dataSet_ = SqlHelper.ExecuteDataset
            (
                this.v_connectionstring,
                c_pr_seleciona,
                MinValueToNull
                (
                    codigoWms
                )
            );
            this.v_cd_wms_lancamento        = CarregaDataRowInt(dataSet_.Tables[0].Rows[0], "cd_wms_lancamento");
            this.v_cd_produto               = CarregaDataRowInt(dataSet_.Tables[0].Rows[0], "cd_produto");
            // Fields not listed here keep their previous values, including CodigoEnderecoProduto,
            // the current address and CodigoBarra.
            this.v_cd_endereco              = CarregaDataRowInt(dataSet_.Tables[0].Rows[0], "cd_endereco");
            this.v_fg_excluido              = CarregaDataRowBoolean(dataSet_.Tables[0].Rows[0], "fg_excluido");
            this.v_fg_retirada              = CarregaDataRowBoolean(dataSet_.Tables[0].Rows[0], "fg_retirada");
            this.v_nr_lote                  = CarregaDataRowString(dataSet_.Tables[0].Rows[0], "nr_lote");
            this.v_nr_quantidade            = CarregaDataRowDecimal(dataSet_.Tables[0].Rows[0], "nr_quantidade");
            // The stored ds_endereco_completo goes into the destination field, which Inserir,
            // Transferencia and CarregaEnderecos later split.
            this.v_ds_endereco_destino      = CarregaDataRowString(dataSet_.Tables[0].Rows[0], "ds_endereco_completo");
            this.v_nr_codigo_produto        = CarregaDataRowString(dataSet_.Tables[0].Rows[0], "nr_codigo_produto");
            this.v_ds_produto               = CarregaDataRowString(dataSet_.Tables[0].Rows[0], "ds_produto");
            
        }

        /// <summary>
        /// Returns the procedure's whole DataSet. The seven values are passed in this order, with
        /// paging and sorting left to the procedure.
        /// </summary>
        public DataSet ConsultaPaginada(
                             string cd_wms_endereco,
                             string nr_codigo_produto,
                             int ind_tipo_pesquisa,
                             int fg_movel,
                             int pageSize,
                             int pageNumber,
                             string strSortExpression
        )
        {
            return SqlHelper.ExecuteDataset
            (
                this.v_connectionstring,
                c_pr_seleciona_paginada,
                MinValueToNull(
                                cd_wms_endereco,
                                nr_codigo_produto,
                                ind_tipo_pesquisa,
                                fg_movel,
                                pageSize,
                                pageNumber,
                                strSortExpression
                               )
            );
        }
        /// <summary>
        /// The procedure name is written inline rather than as a constant; only the first result
        /// table is returned.
        /// </summary>
        public DataTable ConsultaEnderecosDisponiveis(int cd_wms_lancamento)
        {
            return SqlHelper.ExecuteDataset
            (
                this.v_connectionstring,
                "pr_wms_carrega_endereco",
                MinValueToNull
                (
                    cd_wms_lancamento
                )
            ).Tables[0];
        }

        /// <summary>
        /// Checks the arguments' part counts, then splits the instance's stored current and
        /// destination addresses and copies their parts into the Rua, Predio and Andar properties.
        /// </summary>
        public void CarregaEnderecos(string EnderecoAtual, string EnderecoDestino)
        {
            int campos_atual   =   (EnderecoAtual.Split('.')).Length;
            int campos_destino =   (EnderecoDestino.Split('.')).Length;

            // Both arguments must have three to five dot-separated parts. For example, "A.01.02"
            // (3 parts) passes while "A.01" (2) fails, and on failure the properties keep their
            // earlier values.
            if ((campos_atual >= 3 && campos_atual <= 5) && (campos_destino >= 3 && campos_destino <= 5))
            {
                //separao cada parte do endereco de destino
                string rua    ;
                string predio ;
                string andar  ;
                // The split uses the stored fields, not the arguments counted above.
                ObterComponentesEndereco(v_ds_endereco_destino, out rua, out predio, out andar);

                //separao cada parte do endereco atual
                string rua_atual;
                string predio_atual;
                string andar_atual;
                ObterComponentesEndereco(v_ds_endereco_atual  , out rua_atual, out predio_atual, out andar_atual);

                #region preenche propriedades
                this.RuaAtual     =  rua_atual    ;
                this.PredioAtual  =  predio_atual ;
                this.AndarAtual   =  andar_atual  ;
                this.RuaDestino   =  rua          ;
                this.PredioDestino=  predio       ;
                this.AndarDestino =  andar        ;
                #endregion
            }
        }

        /// <summary>
        /// Returns the movement report DataSet. Both dates are sent as they are, and the nine
        /// values are passed in this order.
        /// </summary>
        public DataSet ConsultaMovimentacoes(int codigoProduto, int codigoMateriaPrima, int filtro, int codigoEndereco, DateTime dataInclusao, DateTime dataInclusaoFinal, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset
            (
                this.v_connectionstring,
                c_pr_seleciona_movimentacoes,
                MinValueToNull
                (
                    codigoProduto, 
                    codigoMateriaPrima, 
                    filtro, 
                    codigoEndereco, 
                    dataInclusao, 
                    dataInclusaoFinal, 
                    pageSize, 
                    pageNumber, 
                    strSortExpression 
                )
            );
        }

        /// <summary>
        /// Sends the order, product, user and the contemEndereco flag in this order; no instance
        /// field is used.
        /// </summary>
        public void AtualizaStatusPicking(int CodigoPedidoVenda, int CodigoProduto, int CodigoUsuarioAlteracao, bool contemEndereco)
        {
            SqlHelper.ExecuteNonQuery
            (
                this.v_connectionstring,
                c_pr_atualizacao_produto_picking,
                MinValueToNull
                (
                    CodigoPedidoVenda,
                    CodigoProduto,
                    CodigoUsuarioAlteracao,
                    contemEndereco
                )
            );
        }

    }
}
