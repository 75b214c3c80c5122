/*
 * Holds one development project formula, loads it from the database and saves it back through
 * stored procedures. Carregar fills the fields from the first row of the select procedure's result
 * and passes the whole DataSet on to the nested product object. Inserir and Alterar turn the
 * fields and the product into one XML string through GerarXml and send it along with the user
 * code. Excluir deletes by the key it is given. The same product object is used by loading and by
 * saving, so whatever Carregar puts into it is what GerarXml later writes out.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using lormero.Negocio;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Autopeca
{
    public class clsDesenvolvimentoProjetoFormula : lormero.Negocio.clsBase, lormero.Negocio.Interfaces.IclsDesenvolvimentoProjetoFormula
    {

        #region String dos Procedimentos armazenados

        /// <summary>
        /// Procedure names are protected fields, so a subclass can point the same methods at other
        /// procedures. The delete procedure lacks the segment prefix that the other three carry.
        /// </summary>
        protected string c_pr_inclui = "pr_segmento_autopeca_projeto_desenvolvimento_inclui";
        protected string c_pr_altera = "pr_segmento_autopeca_projeto_desenvolvimento_altera";
        protected string c_pr_exclui = "pr_projeto_desenvolvimento_exclui";
        protected string c_pr_seleciona = "pr_segmento_autopeca_projeto_desenvolvimento_seleciona";

        #endregion

        #region Variaveis

        /// <summary>
        /// Numeric keys and amounts start at their type's MinValue and strings start empty. They
        /// keep those values until a property setter or Carregar replaces them, and GerarXml writes
        /// whatever they hold.
        /// </summary>
        protected int v_cd_projeto_desenvolvimento = int.MinValue;
        protected int v_cd_projeto_solicitacao_briefing = int.MinValue;
        protected int v_cd_projeto_solicitacao = int.MinValue;
        protected decimal v_vlr_custo_materia_prima = decimal.MinValue;
        protected bool v_fg_selecionado = false;
        protected string v_ds_nome_arquivo = string.Empty;
        protected string v_ds_nome_empresa = string.Empty;
        protected decimal v_vlr_mao_obra = decimal.MinValue;
        protected decimal v_vlr_preco_final = decimal.MinValue;
        protected decimal v_vlr_custo_maquina = decimal.MinValue;
        /// <summary>
        /// Created along with the object, so GerarXml and Carregar can call into it without a null
        /// check. Setting Produto to null would make both of those calls throw a
        /// NullReferenceException.
        /// </summary>
        protected clsProduto v_produto = new clsProduto();
        protected string v_ds_letra_cor = string.Empty;
        protected string v_ds_letra_linha = string.Empty;
        protected string v_ds_observacao_amostra = string.Empty;
        protected int v_nr_caixa_amostra = int.MinValue;
        protected string v_nr_molde;
        protected decimal v_nr_produto_reciclado;
        protected bool v_fg_estrutura_finalizada = false;

        #endregion

        #region Properties

        public string ObservacaoAmostra
        {
            get { return this.v_ds_observacao_amostra; }
            set { this.v_ds_observacao_amostra = value; }
        }

        public int CaixaAmostra
        {
            get { return this.v_nr_caixa_amostra; }
            set { this.v_nr_caixa_amostra = value; }
        }

        public string LetraCodigoCor
        {
            set { this.v_ds_letra_cor = value; }
        }

        public string LetraCodigoLinha
        {
            set { this.v_ds_letra_linha = value; }
        }


        public clsProduto Produto
        {
            get { return this.v_produto; }
            set { this.v_produto = value; }
        }

        public int CodigoProjetoDesenvolvimento
        {
            get { return this.v_cd_projeto_desenvolvimento; }
            set { this.v_cd_projeto_desenvolvimento = value; }
        }

        public int CodigoSolicitacaoBriefing
        {
            get { return this.v_cd_projeto_solicitacao_briefing; }
            set { this.v_cd_projeto_solicitacao_briefing = value; }
        }

        public int CodigoProjetoSolicitacao
        {
            get { return this.v_cd_projeto_solicitacao; }
            set { this.v_cd_projeto_solicitacao = value; }
        }

        public decimal ValorCustoMateriaPrima
        {
            get { return this.v_vlr_custo_materia_prima; }
            set { this.v_vlr_custo_materia_prima = value; }
        }

        public Boolean Selecionado
        {
            get { return this.v_fg_selecionado; }
            set { this.v_fg_selecionado = value; }
        }

        public string NomeEmpresa
        {
            get { return this.v_ds_nome_empresa; }
            set { this.v_ds_nome_empresa = value; }
        }

        public string CaminhoArquivo
        {
            get { return this.v_ds_nome_arquivo; }
            set { this.v_ds_nome_arquivo = value; }
        }

        public decimal ValorMaoObra
        {
            get { return this.v_vlr_mao_obra; }
            set { this.v_vlr_mao_obra = value; }
        }

        public decimal PrecoFinal
        {
            get { return this.v_vlr_preco_final; }
            set { this.v_vlr_preco_final = value; }
        }

        public decimal CustoMaquina
        {
            get { return this.v_vlr_custo_maquina; }
            set { this.v_vlr_custo_maquina = value; }
        }

        public Boolean FinalizaEstrutura
        {
            get { return this.v_fg_estrutura_finalizada; }
            set { this.v_fg_estrutura_finalizada = value; }
        }

        #endregion

        public clsDesenvolvimentoProjetoFormula() : base()
        {
        }

        /// <summary>
        /// GerarXml runs before the procedure call, so the product must already hold its data. The
        /// scalar the insert procedure returns is handed back as text.
        /// </summary>
        public string Inserir(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(
                        v_connectionstring
                        , c_pr_inclui
                        , MinValueToNull(new object[] { GerarXml() 
                                                        , codigoUsuario
                                                      })).ToString();
        }

        /// <summary>
        /// Has the same shape as Inserir but calls the update procedure. The key travels only
        /// inside the XML, as cd_projeto_desenvolvimento, so CodigoProjetoDesenvolvimento must hold
        /// it first, for example after Carregar.
        /// </summary>
        public string Alterar(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(
                        v_connectionstring
                        , c_pr_altera
                        , MinValueToNull(new object[] { GerarXml() 
                                                        , codigoUsuario
                                                      })).ToString();
        }

        /// <summary>
        /// Monta o xml para ser gravado no banco de dados
        /// </summary>
        private string GerarXml()
        {
            // The XmlTextWriter writes into an in-memory StringWriter, so the finished XML comes
            // back as a string rather than going to a file.
            var sb = new StringWriter();
            var writer = new XmlTextWriter(sb);

            // Builds an xml root holding a single dado_projeto_desenvolvimento element. Each field
            // becomes an attribute named after its database column.
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dado_projeto_desenvolvimento");
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", this.v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", this.v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", this.v_cd_projeto_solicitacao);                       
            clsUtil.EscreverAtributo(writer, "vlr_custo_materia_prima", this.v_vlr_custo_materia_prima);
            clsUtil.EscreverAtributo(writer, "fg_selecionado", this.v_fg_selecionado);            
            clsUtil.EscreverAtributo(writer, "ds_nome_empresa", this.v_ds_nome_empresa);
            clsUtil.EscreverAtributo(writer, "ds_nome_arquivo", this.v_ds_nome_arquivo);             
            clsUtil.EscreverAtributo(writer, "vlr_mao_obra", this.v_vlr_mao_obra);
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", this.v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "vlr_custo_maquina", this.v_vlr_custo_maquina);            
            clsUtil.EscreverAtributo(writer, "fg_estrutura_finalizada", this.v_fg_estrutura_finalizada);

            // The product writes into the same writer while dado_projeto_desenvolvimento is still
            // open, so its output is nested inside that element. The call has to stay after the
            // attribute calls and before the two WriteEndElement calls.
            this.v_produto.GerarXml(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();

            // Close flushes the writer into the StringWriter, so the text is complete before it is
            // read on the next line.
            writer.Close();
            
            return sb.ToString();
        }

        /// <summary>
        /// Uses the key passed in, not the loaded field, so it works on an object on which Carregar
        /// was never called.
        /// </summary>
        public void Excluir(int codigoDesenvolvimentoProjeto, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring
                                        , c_pr_exclui
                                        , MinValueToNull(new object[]
                                                            { codigoDesenvolvimentoProjeto
                                                              , codigoUsuario}));
        }

        /// <summary>
        /// Método reponsável por carregar os dados da tabela Projeto_Desenvolvimento
        /// </summary>
        /// <param name="codigoDesenvolvimentoProjeto"></param>
        public void Carregar(int codigoDesenvolvimentoProjeto)
        {
            // The select procedure gets three parameters. The first two are sent as null and only
            // the third, the development key, carries a value.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring
                                                    , c_pr_seleciona
                                                    , MinValueToNull(new object[]{ null, null, codigoDesenvolvimentoProjeto }));

            // Expects at least one row: if no row matches the key, the row indexer throws an
            // exception instead of leaving the fields empty. Any rows after the first are not read
            // here.
            DataRow dr = ds.Tables[0].Rows[0];

            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_projeto_solicitacao = CarregaDataRowInt(dr, "cd_projeto_solicitacao");
            v_cd_projeto_solicitacao_briefing = CarregaDataRowInt(dr, "cd_projeto_solicitacao_briefing");
            v_vlr_custo_materia_prima = CarregaDataRowDecimal(dr, "vlr_custo_materia_prima");
            v_fg_selecionado = CarregaDataRowBoolean(dr, "fg_selecionado");
            v_ds_nome_arquivo = CarregaDataRowString(dr, "ds_nome_arquivo");
            v_ds_nome_empresa = CarregaDataRowString(dr, "ds_nome_empresa");
            v_vlr_mao_obra = CarregaDataRowDecimal(dr, "vlr_mao_obra");
            v_vlr_preco_final = CarregaDataRowDecimal(dr, "vlr_preco_final");
            v_vlr_custo_maquina = CarregaDataRowDecimal(dr, "vlr_custo_maquina");
            // nr_molde is read with Convert.ToString instead of a CarregaDataRow helper, so a
            // DBNull value in that column becomes an empty string.
            v_nr_molde = Convert.ToString(dr["nr_molde"]);
            v_nr_produto_reciclado = CarregaDataRowDecimal(dr, "nr_produto_reciclado");
            v_fg_estrutura_finalizada = CarregaDataRowBoolean(dr, "fg_estrutura_finalizada");

            //carrega informações de produto
            this.v_produto.CarregarDesenvolvimento(ds);

            // The product reads from this same DataSet on the line above, so the Dispose call must
            // stay after that read.
            ds.Dispose();
        }
    }
}
