/*
 * Saves, updates, deletes and loads one project development record through stored procedures.
 * GerarXml turns the fields and the nested product into one XML string, which Inserir and Alterar
 * send with the user code to the insert or update procedure. Carregar reads the first row of the
 * select procedure back into most of the fields, and Excluir sends only a record code and user
 * code. Numeric fields start at their type's MinValue until set or loaded, and every database call
 * goes through MinValueToNull from clsBase.
 */
using System;
using System.Xml;
using lormero.Negocio;
using System.Data;
using lormero.AcessoDados;
using System.IO;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Empresas.GalraRix
{
    public class clsDesenvolvimentoProjetoFormula : clsBase, IclsDesenvolvimentoProjetoFormula
    {
        /// <summary>
        /// Procedure names are filled in by the constructor. Each public method reads one of these,
        /// so a subclass can point them at other procedures after base construction.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_exclui;
        protected string c_pr_seleciona;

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
        /// These two setters have no getter. Their values only reach the database through GerarXml,
        /// and Carregar never reloads them.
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

        /// <summary>
        /// MinValue marks a number as not set, so a new object can be told apart from one with a
        /// stored zero. Produto starts as a real instance because GerarXml calls v_produto.GerarXml
        /// without a null check. Setting Produto to null makes Inserir and Alterar throw.
        /// </summary>
        public clsDesenvolvimentoProjetoFormula()
        {
            c_pr_inclui = "pr_segmento_tinta_projeto_desenvolvimento_inclui";
            c_pr_altera = "pr_segmento_tinta_projeto_desenvolvimento_altera";
            c_pr_exclui = "pr_projeto_desenvolvimento_exclui";
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_seleciona";
            
            v_cd_projeto_desenvolvimento = Int32.MinValue;
            v_cd_projeto_solicitacao_briefing = Int32.MinValue;
            v_cd_projeto_solicitacao = Int32.MinValue;
            v_vlr_custo_materia_prima = Decimal.MinValue;
            v_fg_selecionado = false;
            v_ds_nome_empresa = String.Empty;
            v_ds_nome_arquivo = String.Empty;
            v_vlr_mao_obra = Decimal.MinValue;
            v_vlr_preco_final = Decimal.MinValue;
            v_vlr_custo_maquina = Decimal.MinValue;
            v_produto = new clsProduto();
            v_ds_letra_linha = String.Empty;
            v_ds_letra_cor = string.Empty;
            v_nr_caixa_amostra = Int32.MinValue;
            v_ds_observacao_amostra = string.Empty;
        }

        /// <summary>
        /// The XML string comes first and the user code second, and that order must match the
        /// insert procedure's parameters. The scalar it returns comes back as text. A null scalar
        /// would make ToString throw.
        /// </summary>
        public string Inserir(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui,
                MinValueToNull(GerarXml(), codigoUsuario)).ToString();
        }

        /// <summary>
        /// Sends the same XML shape as Inserir, so the update procedure must accept the full field
        /// set, including cd_projeto_desenvolvimento to find the row.
        /// </summary>
        public string Alterar(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(v_connectionstring, c_pr_altera,
                MinValueToNull(GerarXml(), codigoUsuario)).ToString();
        }

        /// <summary>
        /// Produces one root element "xml" holding a single "dado_projeto_desenvolvimento" element.
        /// Each field is an attribute, written under its column name by clsUtil.EscreverAtributo.
        /// </summary>
        private string GerarXml()
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(stringWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dado_projeto_desenvolvimento");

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

            // The product writes into the open inner element. It must come after every attribute
            // call, because XmlWriter rejects attributes once element content has started.
            v_produto.GerarXml(writer);

            writer.WriteEndElement();
            writer.WriteEndElement();
            // Closing flushes the writer into stringWriter. Without it, ToString could return a
            // cut-off document.
            writer.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Unlike insert and update, the record code is sent directly instead of through XML, and
        /// the user code follows it.
        /// </summary>
        public void Excluir(int codigoDesenvolvimentoProjeto, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
                MinValueToNull(codigoDesenvolvimentoProjeto, codigoUsuario));
        }

        /// <summary>
        /// The select procedure takes three parameters, and only the third, the record code, is
        /// filled here. The first two go as null.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(null, null, codigoDesenvolvimentoProjeto));

            // Only the first row is used. An unknown code that returns no rows makes Rows[0] throw
            // instead of leaving the object empty.
            DataRow dr = ds.Tables[0].Rows[0];

            // NomeEmpresa, the two letter codes and Produto are not read from the row. After a
            // load they keep whatever values they held before, for example the constructor's empty
            // strings and new product.
            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_projeto_solicitacao = CarregaDataRowInt(dr, "cd_projeto_solicitacao");
            v_cd_projeto_solicitacao_briefing = CarregaDataRowInt(dr, "cd_projeto_solicitacao_briefing");
            v_vlr_custo_materia_prima = CarregaDataRowDecimal(dr, "vlr_custo_materia_prima");
            v_fg_selecionado = CarregaDataRowBoolean(dr, "fg_selecionado");
            v_ds_nome_arquivo = CarregaDataRowString(dr, "ds_nome_arquivo");
            v_vlr_mao_obra = CarregaDataRowDecimal(dr, "vlr_mao_obra");
            v_vlr_preco_final = CarregaDataRowDecimal(dr, "vlr_preco_final");
            v_vlr_custo_maquina = CarregaDataRowDecimal(dr, "vlr_custo_maquina");
            v_nr_caixa_amostra = CarregaDataRowInt(dr, "nr_caixa_amostra");
            v_ds_observacao_amostra = CarregaDataRowString(dr, "ds_observacao_amostra");

            ds.Dispose();
        }
    }
}
