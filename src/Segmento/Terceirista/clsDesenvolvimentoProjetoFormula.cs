/*
 * Holds the costs, prices and descriptive data of one formula development project, together with
 * the product it belongs to. Inserir and Alterar both serialize the whole object into one XML
 * string and send it with the user code to a stored procedure. Each returns the procedure's scalar
 * result as text. The two Carregar overloads fill the object from the same select procedure,
 * search by an integer or a string code, and pass the whole DataSet on to the product. Excluir
 * acts only on its arguments. The product is created in the constructor because GerarXml and
 * Carregar both call methods on it.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.IO;

using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Development project formula of the terceirista segment. It uses procedures whose names say
    /// cosmetico for insert, alter and select, and a generic procedure for delete.
    /// </summary>
    public class clsDesenvolvimentoProjetoFormula : clsBase, IclsDesenvolvimentoProjetoFormula
    {
        #region Constantes

        private const string c_pr_inclui = "pr_segmento_cosmetico_projeto_desenvolvimento_inclui";
        private const string c_pr_altera = "pr_segmento_cosmetico_projeto_desenvolvimento_altera";
        private const string c_pr_seleciona = "pr_segmento_cosmetico_projeto_desenvolvimento_seleciona";
        private const string c_pr_exclui = "pr_projeto_desenvolvimento_exclui";

        #endregion
        #region Variáveis

        private int v_cd_projeto_desenvolvimento;
        private int v_cd_projeto_solicitacao_briefing;
        private int v_cd_projeto_solicitacao;
        private decimal v_vlr_custo_materia_prima;
        private decimal v_vlr_custo_total_st;
        private bool v_fg_selecionado;
        private string v_ds_nome_arquivo;
        private string v_ds_nome_empresa;
        private decimal v_vlr_mao_obra;
        private decimal v_vlr_preco_final;
        private decimal v_vlr_custo_maquina;
        private int v_cd_cliente;
        /// <summary>
        /// Only Carregar sets this field, from ds_nome_fantasia. The constructor does not, so
        /// NomeCliente is null until a load.
        /// </summary>
        private string v_ds_cliente;
        private int v_ind_tipo;
        /// <summary>
        /// Created in the constructor. The setter replaces it, and GerarXml and Carregar call
        /// methods on whatever instance it then holds.
        /// </summary>
        private clsProduto v_produto;
        private decimal v_vlr_perc_imposto;
        private string v_ds_olfativa;
        private string v_ds_observacoes;
        private bool v_padrao_anvisa;
        private string v_ds_resultado;
        private decimal v_nr_enchimento;
        public string DirecaoOlfativa
        {
            get { return v_ds_olfativa; }
            set { v_ds_olfativa = value; }
        }
        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        public decimal PercentualDeImposto
        {
            get { return v_vlr_perc_imposto; }
            set { v_vlr_perc_imposto = value; }
        }
        public string NomeCliente
        {
            get { return v_ds_cliente; }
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
        public decimal ValorCustoTotalST
        {
            get { return v_vlr_custo_total_st; }
            set { v_vlr_custo_total_st = value; }
        }
        public bool Selecionado
        {
            get { return v_fg_selecionado; }
            set { v_fg_selecionado = value; }
        }
        public bool PadraoAnvisa
        {
            get { return v_padrao_anvisa; }
            set { v_padrao_anvisa = value; }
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
        public string Observacoes
        {
            get { return v_ds_observacoes; }
            set { v_ds_observacoes = value; }
        }
        public string Resultado
        {
            get { return v_ds_resultado; }
            set { v_ds_resultado = value; }
        }
        public decimal Enchimento
        {
            get { return v_nr_enchimento; }
            set { v_nr_enchimento = value; }
        }


        #endregion

        /// <summary>
        /// Marks numbers as unset with MinValue and text as empty. Both flags start false and an
        /// empty product is attached.
        /// </summary>
        public clsDesenvolvimentoProjetoFormula()
        {
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_cd_projeto_solicitacao_briefing = int.MinValue;
            v_cd_projeto_solicitacao = int.MinValue;
            v_vlr_custo_materia_prima = Decimal.MinValue;
            v_vlr_custo_total_st = Decimal.MinValue;
            v_fg_selecionado = false;
            v_ds_nome_empresa = string.Empty;
            v_ds_nome_arquivo = string.Empty;
            v_vlr_mao_obra = Decimal.MinValue;
            v_vlr_preco_final = Decimal.MinValue;
            v_vlr_custo_maquina = decimal.MinValue;
            v_produto = new clsProduto();
            v_cd_cliente = int.MinValue;
            v_vlr_perc_imposto = Decimal.MinValue;
            v_ds_olfativa = String.Empty; 
            v_ds_observacoes = string.Empty;
            v_padrao_anvisa = false;
            v_ds_resultado = string.Empty;
            v_nr_enchimento = Decimal.MinValue;
        }

        /// <summary>
        /// Builds the XML before the call, so the current values of every field go into the insert.
        /// The returned text is whatever scalar the procedure produces, converted with ToString.
        /// </summary>
        public string Inserir(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(v_connectionstring,
                                                c_pr_inclui,
                                                MinValueToNull(new object[]{ GerarXml(), codigoUsuario})).ToString();
        }
        /// <summary>
        /// Works the same as Inserir, but through the alter procedure, so the code in
        /// cd_projeto_desenvolvimento inside the XML is what selects the row to change.
        /// </summary>
        public string Alterar(int codigoUsuario)
        {
            return SqlHelper.ExecuteScalar(  v_connectionstring,
                                                c_pr_altera,
                                                MinValueToNull(new object[]{GerarXml(),codigoUsuario})).ToString();
        }

        /// <summary>
        /// Writes &lt;xml&gt;&lt;dado_projeto_desenvolvimento .../&gt;&lt;/xml&gt; with every field
        /// as an attribute except Resultado and the client name. The bool PadraoAnvisa goes out as
        /// fg_padrao_anvisa.
        /// </summary>
        private string GerarXml()
        {
            StringWriter strWriter = new StringWriter();
            XmlWriter xml = new XmlTextWriter(strWriter);


            xml.WriteStartElement("xml");
            xml.WriteStartElement("dado_projeto_desenvolvimento");
            clsUtil.EscreverAtributo(xml, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(xml, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(xml, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(xml, "vlr_custo_materia_prima", v_vlr_custo_materia_prima);
            clsUtil.EscreverAtributo(xml, "vlr_custo_total_st", v_vlr_custo_total_st);
            clsUtil.EscreverAtributo(xml, "fg_selecionado", v_fg_selecionado);
            clsUtil.EscreverAtributo(xml, "ds_nome_empresa", v_ds_nome_empresa);
            clsUtil.EscreverAtributo(xml, "ds_nome_arquivo", v_ds_nome_arquivo);
            clsUtil.EscreverAtributo(xml, "vlr_mao_obra", v_vlr_mao_obra);
            clsUtil.EscreverAtributo(xml, "vlr_preco_final", v_vlr_preco_final);
            clsUtil.EscreverAtributo(xml, "vlr_custo_maquina", v_vlr_custo_maquina);
            clsUtil.EscreverAtributo(xml, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xml, "vlr_perc_imposto", v_vlr_perc_imposto);
            clsUtil.EscreverAtributo(xml, "ds_olfativa", v_ds_olfativa);
            clsUtil.EscreverAtributo(xml, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(xml, "fg_padrao_anvisa", v_padrao_anvisa);
            clsUtil.EscreverAtributo(xml, "nr_enchimento", v_nr_enchimento);          
            

            // The product writes its own elements inside dado_projeto_desenvolvimento, before the
            // two closing calls.
            v_produto.GerarXml(xml);

            xml.WriteEndElement();
            xml.WriteEndElement();
            // Close flushes the writer into strWriter before the text is returned.
            xml.Close();

            return strWriter.ToString();
        }

        /// <summary>
        /// Deletes by the code passed in. It neither reads nor changes this instance's fields.
        /// </summary>
        public void Excluir(int codigoDesenvolvimentoProjeto, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                      c_pr_exclui,
                                      MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoUsuario }));
        }

        /// <summary>
        /// Looks up by the integer code in the third of four procedure parameters. If the procedure
        /// returns no row, Rows[0] throws. Columns checked with Contains may be missing from the
        /// result set; when they are absent, the fields keep their current values.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto)
        {
            // The select procedure takes four positions. The integer code goes in the third, and
            // the other three are null.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_seleciona,
                                                  MinValueToNull(new object[] { null, null, codigoDesenvolvimentoProjeto, null }));
            DataRow dr = ds.Tables[0].Rows[0];

            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_projeto_solicitacao = CarregaDataRowInt(dr, "cd_projeto_solicitacao");
            v_cd_projeto_solicitacao_briefing = CarregaDataRowInt(dr, "cd_projeto_solicitacao_briefing");
            v_vlr_custo_materia_prima = CarregaDataRowDecimal(dr, "vlr_custo_materia_prima");
            // Each Contains check makes its column optional. If the column is absent, the field
            // keeps the value it already had, which on a new instance is the constructor's
            // sentinel.
            if (dr.Table.Columns.Contains("vlr_custo_total_st"))
            {
                v_vlr_custo_total_st = CarregaDataRowDecimal(dr, "vlr_custo_total_st");
            }
            v_fg_selecionado = CarregaDataRowBoolean(dr, "fg_selecionado");
            v_vlr_mao_obra = CarregaDataRowDecimal(dr, "vlr_mao_obra");
            v_vlr_preco_final = CarregaDataRowDecimal(dr, "vlr_preco_final");
            v_vlr_custo_maquina = CarregaDataRowDecimal(dr, "vlr_custo_maquina");
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            // The client name comes from ds_nome_fantasia, and the file path comes from
            // ds_caminho_arquivo. GerarXml writes that same path back as ds_nome_arquivo.
            v_ds_cliente = CarregaDataRowString(dr, "ds_nome_fantasia");
            v_ds_nome_arquivo = CarregaDataRowString(dr, "ds_caminho_arquivo");
            v_vlr_perc_imposto = CarregaDataRowDecimal(dr, "vlr_perc_imposto");
            v_ds_olfativa = CarregaDataRowString(dr, "ds_olfativa");
            if (dr.Table.Columns.Contains("ds_observacoes"))
            {
                v_ds_observacoes = CarregaDataRowString(dr, "ds_observacoes");
            }
            if (dr.Table.Columns.Contains("nr_enchimento"))
            {
                v_nr_enchimento = CarregaDataRowDecimal(dr, "nr_enchimento");
            }

            if (dr.Table.Columns.Contains("fg_padrao_anvisa"))
            {
                v_padrao_anvisa = CarregaDataRowBoolean(dr, "fg_padrao_anvisa");
            }

            // The whole DataSet goes to the product, so it can read tables beyond the first, and
            // this happens before the DataSet is disposed.
            v_produto.CarregarDesenvolvimento(ds);
            ds.Dispose();
        }

        /// <summary>
        /// Looks up by a string code in the fourth procedure parameter. Otherwise it is the same as
        /// the integer overload, including the read of fg_padrao_anvisa when that column is
        /// present.
        /// </summary>
        public void Carregar(string codigoDesenvolvimentoProjeto)
        {
            // Here the code goes in the fourth position and the integer slot stays null. After
            // that the reads follow the same order as the integer overload.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_seleciona,
                                                  MinValueToNull(new object[] { null, null, null, codigoDesenvolvimentoProjeto }));
            DataRow dr = ds.Tables[0].Rows[0];

            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
            v_cd_projeto_solicitacao = CarregaDataRowInt(dr, "cd_projeto_solicitacao");
            v_cd_projeto_solicitacao_briefing = CarregaDataRowInt(dr, "cd_projeto_solicitacao_briefing");
            v_vlr_custo_materia_prima = CarregaDataRowDecimal(dr, "vlr_custo_materia_prima");
            if (dr.Table.Columns.Contains("vlr_custo_total_st"))
            {
                v_vlr_custo_total_st = CarregaDataRowDecimal(dr, "vlr_custo_total_st");
            }
            v_fg_selecionado = CarregaDataRowBoolean(dr, "fg_selecionado");
            v_vlr_mao_obra = CarregaDataRowDecimal(dr, "vlr_mao_obra");
            v_vlr_preco_final = CarregaDataRowDecimal(dr, "vlr_preco_final");
            v_vlr_custo_maquina = CarregaDataRowDecimal(dr, "vlr_custo_maquina");
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_ds_cliente = CarregaDataRowString(dr, "ds_nome_fantasia");
            v_ds_nome_arquivo = CarregaDataRowString(dr, "ds_caminho_arquivo");
            v_vlr_perc_imposto = CarregaDataRowDecimal(dr, "vlr_perc_imposto");
            v_ds_olfativa = CarregaDataRowString(dr, "ds_olfativa");
            if (dr.Table.Columns.Contains("ds_observacoes"))
            {
                v_ds_observacoes = CarregaDataRowString(dr, "ds_observacoes");
            }
            if (dr.Table.Columns.Contains("nr_enchimento"))
            {
                v_nr_enchimento = CarregaDataRowDecimal(dr, "nr_enchimento");
            }
            if (dr.Table.Columns.Contains("fg_padrao_anvisa"))
            {
                v_padrao_anvisa = CarregaDataRowBoolean(dr, "fg_padrao_anvisa");
            }

            // Like the integer overload, this passes the whole DataSet to the product before
            // disposing of it.
            v_produto.CarregarDesenvolvimento(ds);
            ds.Dispose();
        }
    }
}
