/*
 * Holds one development formula, with its costs, sample data, file name and an attached product,
 * and moves it to and from the database through stored procedures whose names sit in protected
 * fields. Inserir and Alterar turn every data field into a single XML string through GerarXml and
 * send it with the user code. Excluir sends only the two codes. Carregar fills the fields from the
 * first row of the select result and then lets the product read the same DataSet. A subclass
 * changes behaviour only by assigning other procedure names in its constructor, which runs after
 * this one.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Tinta
{
    [Serializable]
    public class clsDesenvolvimentoProjetoFormula : clsBase, IclsDesenvolvimentoProjetoFormula
    {
        #region [Stored Procedure]

        /// <summary>
        /// These are the procedure names used by the four data methods. This constructor sets all
        /// four, and a subclass constructor may overwrite any of them because it runs afterwards.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_exclui;
        protected string c_pr_seleciona;

        #endregion

        #region [Propriedades]

        protected int v_cd_projeto_desenvolvimento;

        protected int v_cd_projeto_solicitacao_briefing;

        protected int v_cd_projeto_solicitacao;

        protected decimal v_vlr_custo_materia_prima;

        protected bool v_fg_selecionado;

        protected string v_ds_nome_arquivo;

        protected string v_ds_nome_empresa;

        protected decimal v_vlr_mao_obra;

        protected decimal v_vlr_preco_final;

        protected decimal v_vlr_custo_maquina;

        /// <summary>
        /// The constructor creates this product, and GerarXml and Carregar dereference it without a
        /// check. Assigning null through Produto makes both of those methods throw.
        /// </summary>
        protected clsProduto v_produto;

        protected string v_ds_letra_cor;

        protected string v_ds_letra_linha;

        protected string v_ds_observacao_amostra;

        protected int v_nr_caixa_amostra;

        public string ObservacaoAmostra
        {
            get { return v_ds_observacao_amostra; }
            set { v_ds_observacao_amostra = value; }
        }

        public int CaixaAmostra
        {
            get { return v_nr_caixa_amostra; }
            set { v_nr_caixa_amostra = value; }
        }

        /// <summary>
        /// These two letters are write-only. They have no getter, and they leave the object only as
        /// attributes in GerarXml. Carregar never refills them.
        /// </summary>
        public string LetraCodigoCor
        {
            set { v_ds_letra_cor = value; }
        }

        public string LetraCodigoLinha
        {
            set { v_ds_letra_linha = value; }
        }

        public clsProduto Produto
        {
            get { return v_produto; }
            set { v_produto = value; }
        }

        public int CodigoProjetoDesenvolvimento
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }

        public int CodigoSolicitacaoBriefing
        {
            get { return v_cd_projeto_solicitacao_briefing; }
            set { v_cd_projeto_solicitacao_briefing = value; }
        }

        public int CodigoProjetoSolicitacao
        {
            get { return v_cd_projeto_solicitacao; }
            set { v_cd_projeto_solicitacao = value; }
        }

        public decimal ValorCustoMateriaPrima
        {
            get { return v_vlr_custo_materia_prima; }
            set { v_vlr_custo_materia_prima = value; }
        }

        public bool Selecionado
        {
            get { return v_fg_selecionado; }
            set { v_fg_selecionado = value; }
        }

        public string NomeEmpresa
        {
            get { return v_ds_nome_empresa; }
            set { v_ds_nome_empresa = value; }
        }

        public string CaminhoArquivo
        {
            get { return v_ds_nome_arquivo; }
            set { v_ds_nome_arquivo = value; }
        }

        public decimal ValorMaoObra
        {
            get { return v_vlr_mao_obra; }
            set { v_vlr_mao_obra = value; }
        }

        public decimal PrecoFinal
        {
            get { return v_vlr_preco_final; }
            set { v_vlr_preco_final = value; }
        }

        public decimal CustoMaquina
        {
            get { return v_vlr_custo_maquina; }
            set { v_vlr_custo_maquina = value; }
        }


        #endregion

        /// <summary>
        /// The defaults set here are what GerarXml sends for any field that was not assigned or
        /// loaded before Inserir or Alterar.
        /// </summary>
        public clsDesenvolvimentoProjetoFormula()
        {
            #region [Stored Procedure]

            c_pr_inclui = "pr_segmento_tinta_projeto_desenvolvimento_inclui";
            c_pr_altera = "pr_segmento_tinta_projeto_desenvolvimento_altera";
            c_pr_exclui = "pr_projeto_desenvolvimento_exclui";
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_seleciona";

            #endregion

            #region [Propriedades]

            // Code, count and money fields start at MinValue rather than zero. They reach the XML
            // as that value unless they are assigned or loaded first.
            v_cd_projeto_desenvolvimento = Int32.MinValue;

            v_cd_projeto_solicitacao_briefing = Int32.MinValue;

            v_cd_projeto_solicitacao = Int32.MinValue;

            v_vlr_custo_materia_prima = Decimal.MinValue;

            v_fg_selecionado = false;

            v_ds_nome_empresa = string.Empty;

            v_ds_nome_arquivo = string.Empty;

            v_vlr_mao_obra = Decimal.MinValue;

            v_vlr_preco_final = Decimal.MinValue;

            v_vlr_custo_maquina = Decimal.MinValue;

            // The product is created up front, so GerarXml can always call into it even on a fresh
            // object.
            v_produto = new clsProduto();

            v_ds_letra_linha = string.Empty;

            v_ds_letra_cor = string.Empty;

            v_nr_caixa_amostra = Int32.MinValue;

            v_ds_observacao_amostra = string.Empty;


            #endregion
        }
        /// <summary>
        /// Runs c_pr_inclui with two positional parameters, the XML first and the user code second.
        /// It returns the first column of the first result row as text.
        /// </summary>
        public string Inserir(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(this.v_connectionstring, this.c_pr_inclui,
                          clsBase.MinValueToNull
                          (
                                GerarXml(),
                                codigoUsuario
                          )).ToString();
        }

        /// <summary>
        /// Uses the same call shape as Inserir, against c_pr_altera. The row to update is
        /// identified only by the cd_projeto_desenvolvimento attribute inside the XML, so that
        /// field must be set or loaded before the call.
        /// </summary>
        public string Alterar(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(this.v_connectionstring, this.c_pr_altera,
                         clsBase.MinValueToNull
                         (
                                GerarXml(),
                                codigoUsuario
                         )).ToString();
        }

        /// <summary>
        /// Builds an xml root holding one dado_projeto_desenvolvimento element with one attribute
        /// per field, followed by whatever the product writes. WriteStartDocument is never called,
        /// so no XML declaration is written.
        /// </summary>
        private string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dado_projeto_desenvolvimento");

            // All attributes have to come before v_produto.GerarXml. Once child content has been
            // written to an element, an XmlWriter cannot add more attributes to it.
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "vlr_custo_materia_prima", v_vlr_custo_materia_prima);
            clsUtil.EscreverAtributo(writer, "fg_selecionado", v_fg_selecionado);
            clsUtil.EscreverAtributo(writer, "ds_nome_empresa", v_ds_nome_empresa);
            clsUtil.EscreverAtributo(writer, "ds_nome_arquivo", v_ds_nome_arquivo);
            clsUtil.EscreverAtributo(writer, "vlr_mao_obra", v_vlr_mao_obra);
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "vlr_custo_maquina", v_vlr_custo_maquina);
            clsUtil.EscreverAtributo(writer, "ds_letra_cor", v_ds_letra_cor);
            clsUtil.EscreverAtributo(writer, "ds_letra_linha", v_ds_letra_linha);
            clsUtil.EscreverAtributo(writer, "ds_observacao_amostra", v_ds_observacao_amostra);
            clsUtil.EscreverAtributo(writer, "nr_caixa_amostra", v_nr_caixa_amostra);
            v_produto.GerarXml(writer);

            // The first call closes the data element and the second closes the xml root, matching
            // the two WriteStartElement calls in reverse order.
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Close flushes pending output into stringWriter. Reading the string before this call
            // could return incomplete text.
            writer.Close();
            return stringWriter.ToString();
        }

        /// <summary>
        /// Takes the code as an argument instead of using the loaded field, so it works on an
        /// object that was never loaded. It uses c_pr_exclui, which the Solvatec subclass leaves at
        /// the base name.
        /// </summary>
        public void Excluir(int codigoDesenvolvimentoProjeto, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, this.c_pr_exclui,
                          clsBase.MinValueToNull
                          (
                                codigoDesenvolvimentoProjeto,
                                codigoUsuario
                          ));
        }

        public void Carregar(int codigoDesenvolvimentoProjeto)
        {
            // The select procedure takes three positional parameters. Only the third, the
            // development code, is supplied, and the first two are sent as null.
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona,
                          clsBase.MinValueToNull
                          (
                                null,
                                null,
                                codigoDesenvolvimentoProjeto
                          ));

            // Only the first row of the first table is read. A code with no matching row leaves
            // Rows empty, and indexing position zero then throws.
            DataRow dr = ds.Tables[0].Rows[0];

            // The company name and the two letter fields are not read from the row, so they keep
            // whatever values the object held before Carregar.
            v_cd_projeto_desenvolvimento = clsBase.CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");

            v_cd_projeto_solicitacao = clsBase.CarregaDataRowInt(dr, "cd_projeto_solicitacao");

            v_cd_projeto_solicitacao_briefing = clsBase.CarregaDataRowInt(dr, "cd_projeto_solicitacao_briefing");

            v_vlr_custo_materia_prima = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_materia_prima");

            v_fg_selecionado = clsBase.CarregaDataRowBoolean(dr, "fg_selecionado");

            v_ds_nome_arquivo = clsBase.CarregaDataRowString(dr, "ds_nome_arquivo");

            v_vlr_mao_obra = clsBase.CarregaDataRowDecimal(dr, "vlr_mao_obra");

            v_vlr_preco_final = clsBase.CarregaDataRowDecimal(dr, "vlr_preco_final");

            v_vlr_custo_maquina = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_maquina");

            v_nr_caixa_amostra = clsBase.CarregaDataRowInt(dr, "nr_caixa_amostra");

            v_ds_observacao_amostra = clsBase.CarregaDataRowString(dr, "ds_observacao_amostra");

            // The product loads its own part from the same DataSet. That is why the DataSet is
            // disposed only after this call returns.
            v_produto.CarregarDesenvolvimento(ds);

            ds.Dispose();
        }
    }
}
