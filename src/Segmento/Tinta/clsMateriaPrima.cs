/*
 * Holds a paint-segment raw material. Its fields are filled from one stored procedure call in
 * Carregar and turned back into an XML string in GerarXml, and search and delete calls go to
 * further stored procedures. The constructor sets the procedure names and puts MinValue in numeric
 * fields as the not-set marker. A subclass constructor runs after it and can replace those names.
 * Carregar loads the supplier table, quality items and incompatible materials that GerarXml later
 * writes as child elements. GerarXml pairs each supplier row with the loaded-file row at the same
 * index.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data;

using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Adds paint fields, supplier file handling and its own procedure names on top of the general
    /// raw material class. The heat-treatment raw material class derives from this one and reuses
    /// all of it except the four main procedure names.
    /// </summary>
    public class clsMateriaPrima : lormero.Negocio.clsMateriaPrima, lormero.Negocio.Interfaces.IclsMateriaPrima
    {
        #region Variaveis locais

        // Propriedades
        protected decimal v_nr_peso;
        private bool v_fg_embalagem;
        private int v_nr_quantidade;
        private int v_cd_unidade_medida;
        private string v_ds_unidade_medida;
        private decimal v_nr_peso_especifico;
        private int v_cd_dominio_linha;
        private int v_cd_dominio_categoria;
        private string v_ds_padrao_cor;
        private int v_cd_dominio_funcao;
        private int v_cd_dominio_familia;
        private string v_ds_ncm;
        private string v_ds_observacao;

        private string v_ds_dominio_linha;
        private string v_ds_dominio_categoria;
        private string v_ds_dominio_paleta_cor;
        private string v_ds_dominio_funcao;
        private string v_ds_dominio_familia;
        /// <summary>
        /// After Carregar this points at the same DataTable instance as v_dt_fornecedor (result
        /// table 1). Changes made through ArquivosFornecedores therefore show up in the supplier
        /// rows that GerarXml writes.
        /// </summary>
        protected DataTable v_dt_arq_fornecedores;
        /// <summary>
        /// Keyed by load order, 0 to n-1, and not by any database code (see Carregar).
        /// </summary>
        private Dictionary<int, clsQualidadeItem> v_qualidade_item;
        private Dictionary<int, Autopeca.clsMateriaPrimaIncompativel> v_materia_prima_incompativel;

        /// <summary>
        /// Neither the constructor nor Carregar sets this, so it stays 0 until assigned through
        /// CodigoTipoCompatibilidade. GerarXml does not write it.
        /// </summary>
        protected int v_cd_tp_compatibilidade;
        protected bool v_fg_ativo;
        private decimal v_nr_concentracao;


        private decimal v_nr_perc_diferimento;

        /// <summary>
        /// Names of the supplier-file delete and select procedures. The constructor sets them, and
        /// the heat-treatment subclass leaves them unchanged, unlike c_pr_inclui and the other
        /// three.
        /// </summary>
        protected string c_pr_exclui;
        protected string c_pr_seleciona_arquivos;

        #endregion

        #region Propriedades

        public decimal Peso
        {
            get { return v_nr_peso; }
            set { v_nr_peso = value; }
        }

        public bool Embalagem
        {
            get { return v_fg_embalagem; }
            set { v_fg_embalagem = value; }
        }

        public int Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }



        public int CodigoUnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }


        public string UnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        /// <summary>
        /// Backed by v_cd_ncm, which the constructor resets to int.MinValue and Carregar fills from
        /// cd_ncm.
        /// </summary>
        public int CodigoNcm
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }


        public decimal PesoEspecifico
        {
            get { return v_nr_peso_especifico; }
            set { v_nr_peso_especifico = value; }
        }

        public int CodigoDominioLinha
        {
            get { return v_cd_dominio_linha; }
            set { v_cd_dominio_linha = value; }
        }

        public int CodigoDominioCategoria
        {
            get { return v_cd_dominio_categoria; }
            set { v_cd_dominio_categoria = value; }
        }

        public string PadraoCor
        {
            get { return v_ds_padrao_cor; }
            set { v_ds_padrao_cor = value; }
        }

        public int CodigoDominioFuncao
        {
            get { return v_cd_dominio_funcao; }
            set { v_cd_dominio_funcao = value; }
        }

        public int CodigoDominioFamilia
        {
            get { return v_cd_dominio_familia; }
            set { v_cd_dominio_familia = value; }
        }

        public string DescricaoNcm
        {
            get { return v_ds_ncm; }
            set { v_ds_ncm = value; }
        }

        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }

        public string DescricaoDominioLinha
        {
            get { return v_ds_dominio_linha; }
            set { v_ds_dominio_linha = value; }
        }

        public string DescricaoDominioCategoria
        {
            get { return v_ds_dominio_categoria; }
            set { v_ds_dominio_categoria = value; }
        }

        public string DescricaoDominioPaletaCor
        {
            get { return v_ds_dominio_paleta_cor; }
            set { v_ds_dominio_paleta_cor = value; }
        }

        public string DescricaoDominioFuncao
        {
            get { return v_ds_dominio_funcao; }
            set { v_ds_dominio_funcao = value; }
        }

        public string DescricaoDominioFamilia
        {
            get { return v_ds_dominio_familia; }
            set { v_ds_dominio_familia = value; }
        }

        /// <summary>
        /// Setting this replaces the dictionary. Carregar adds to whichever dictionary is current
        /// when it runs, so a replacement that already holds keys 0, 1 and so on makes that load
        /// throw.
        /// </summary>
        public Dictionary<int, clsQualidadeItem> QualidadeItem
        {
            get { return v_qualidade_item; }
            set { v_qualidade_item = value; }
        }

        public Dictionary<int, Autopeca.clsMateriaPrimaIncompativel> MateriaPrimaIncompativel
        {
            get { return v_materia_prima_incompativel; }
            set { v_materia_prima_incompativel = value; }
        }

        public DataTable ArquivosFornecedores
        {
            get { return v_dt_arq_fornecedores; }
            set { v_dt_arq_fornecedores = value; }
        }

        public int CodigoTipoCompatibilidade
        {
            get { return v_cd_tp_compatibilidade; }
            set { v_cd_tp_compatibilidade = value; }
        }

        public bool Ativo
        {
            get { return v_fg_ativo; }
            set { v_fg_ativo = value; }
        }

        public decimal Concentracao
        {
            get { return v_nr_concentracao; }
            set { v_nr_concentracao = value; }
        }

        public decimal Diferimento
        {

            get { return v_nr_perc_diferimento; }
            set { v_nr_perc_diferimento = value; }
        }

        #endregion

        #region construtores
        /// <summary>
        /// base() runs before this body, so every assignment here overrides what the general class
        /// set. A subclass constructor runs after this body and can override again, which is how
        /// the heat-treatment class swaps in its own c_pr_ names.
        /// </summary>
        public clsMateriaPrima()
            : base()
        {
            c_pr_exclui = "pr_materia_prima_arquivo_fornecedor_exclui";
            c_pr_seleciona_arquivos = "pr_materia_prima_arquivo_fornecedor_seleciona";

            //inicializa as variáveis externas ao programa
            v_ds_unidade_medida = String.Empty;
            // MinValue marks a number as not set, distinct from a real zero. For example, a new
            // item's CodigoUnidadeMedida reads -2147483648 until it is assigned or loaded.
            v_cd_unidade_medida = int.MinValue;
            v_cd_ncm = int.MinValue;
            v_nr_peso_especifico = decimal.MinValue;
            v_cd_dominio_linha = int.MinValue;
            v_cd_dominio_categoria = int.MinValue;
            v_ds_padrao_cor = String.Empty;
            v_cd_dominio_funcao = int.MinValue;
            v_cd_dominio_familia = int.MinValue;
            v_ds_ncm = String.Empty;
            v_ds_observacao = String.Empty;

            v_ds_dominio_linha = String.Empty;
            v_ds_dominio_categoria = String.Empty;
            v_ds_dominio_paleta_cor = String.Empty;
            v_ds_dominio_funcao = String.Empty;
            v_ds_dominio_familia = String.Empty;


            //inicializa as variáveis internas ao programa
            base.v_fg_controle_qualidade = false;
            v_nr_peso = decimal.MinValue;
            // New items start active and with empty collections. This lets the quality and
            // incompatible-material loops in GerarXml and the Add calls in Carregar work on a
            // fresh instance.
            v_fg_ativo = true;
            v_qualidade_item = new Dictionary<int, clsQualidadeItem>();
            v_materia_prima_incompativel = new Dictionary<int, Autopeca.clsMateriaPrimaIncompativel>();
            v_dt_arq_fornecedores = new DataTable();
            v_nr_concentracao = decimal.MinValue;
            v_nr_perc_diferimento = decimal.MinValue;


            //Armazena uma referência dos procedimentos da classe atual
            c_pr_inclui = "pr_segmento_tinta_materia_prima_inclui";
            c_pr_altera = "pr_segmento_tinta_materia_prima_altera";
            c_pr_seleciona = "pr_segmento_tinta_materia_prima_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_tinta_materia_prima_seleciona_paginada";
        }
        #endregion

        #region métodos
        /// <summary>
        /// Paged search. All filters plus paging and sort are passed as positional procedure
        /// parameters, so their order must match c_pr_seleciona_paginada's parameter list.
        /// pageNumber goes before pageSize here, the reverse of this method's signature.
        /// </summary>
        public override DataSet Pesquisar(String codMateriaPrima,
        String descricaoMateriaPrima,
        int codDominioLinha,
        int codDominioFuncao,
        decimal valorCusto,
        decimal valorCustoAte,
        int insumoInterno,
        int codigoFornecedor,
        int emEstoque,
        int Embalagem,
        int statusMateriaPrima,
        int pageSize,
        int pageNumber,
        string strSortExpression)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_paginada,
             clsBase.MinValueToNull(codMateriaPrima,
                                    descricaoMateriaPrima,
                                    codDominioLinha,
                                    codDominioFuncao,
                                    valorCusto,
                                    valorCustoAte,
                                    insumoInterno,
                                    codigoFornecedor,
                                    emEstoque,
                                    Embalagem,
                                    statusMateriaPrima,
                                    pageNumber,
                                    pageSize,
                                    strSortExpression)
                                    );
        }
        /// <summary>
        /// Selects one raw material by code through c_pr_seleciona, the same procedure Carregar
        /// uses. It returns the raw DataSet instead of filling fields.
        /// </summary>
        public DataSet Pesquisar(int codigoMateriaPrima)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona,
              clsBase.MinValueToNull(codigoMateriaPrima));
        }

        /// <summary>
        /// Lists supplier files for a supplier and a raw material. The two codes are passed
        /// positionally in that order.
        /// </summary>
        public DataSet PesquisarArquivosFornecedores(int codigoFornecedor, int codigoMateriaPrima)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona_arquivos,
              clsBase.MinValueToNull(codigoFornecedor, codigoMateriaPrima));
        }


        /// <summary>
        /// The result is rooted at an xml element holding one dado_materia_prima element. Scalar
        /// fields become its attributes. Its children follow in order: quality items, incompatible
        /// materials, one fornecedor per supplier row, then one arq_fornecedor per supplier row.
        /// </summary>
        public override string GerarXml()
        {
            StringWriter strWriterXMLResult = new StringWriter();
            XmlWriter xmlwResult = new XmlTextWriter(strWriterXMLResult);

            //Abre o XML
            xmlwResult.WriteStartElement("xml");

            //escreve o xml da materia-prima
            xmlwResult.WriteStartElement("dado_materia_prima");
            // Every attribute must be written before the first child element, because an XmlWriter
            // accepts attributes only before an element's content. Add new fields inside this
            // block, not after the loops.
            clsUtil.EscreverAtributo(xmlwResult, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(xmlwResult, "ds_materia_prima", v_ds_materia_prima);
            clsUtil.EscreverAtributo(xmlwResult, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(xmlwResult, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(xmlwResult, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(xmlwResult, "nr_quantidade_minima_estoque", v_nr_quantidade_minima_estoque);
            clsUtil.EscreverAtributo(xmlwResult, "nr_quantidade_maxima_estoque", v_nr_quantidade_maxima_estoque);
            clsUtil.EscreverAtributo(xmlwResult, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            // Boolean and enum values are passed here as Convert.ToInt32 results, so false goes as
            // 0 and true as 1. fg_controle_qualidade and fg_ativo further down are passed as bool
            // instead.
            clsUtil.EscreverAtributo(xmlwResult, "fg_insumo_interno", Convert.ToInt32(v_fg_insumo_interno));
            clsUtil.EscreverAtributo(xmlwResult, "vlr_encargos", v_vlr_encargos);

            // Unset numbers keep their MinValue marker. For example, a never-set cd_ncm is passed
            // as -2147483648.
            clsUtil.EscreverAtributo(xmlwResult, "cd_ncm", Convert.ToInt32(v_cd_ncm));
            clsUtil.EscreverAtributo(xmlwResult, "nr_peso_especifico", Convert.ToDecimal(v_nr_peso_especifico));
            clsUtil.EscreverAtributo(xmlwResult, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xmlwResult, "cd_dominio_linha", Convert.ToInt32(v_cd_dominio_linha));
            clsUtil.EscreverAtributo(xmlwResult, "cd_dominio_categoria", Convert.ToInt32(v_cd_dominio_categoria));
            clsUtil.EscreverAtributo(xmlwResult, "ds_padrao_cor", v_ds_padrao_cor);
            clsUtil.EscreverAtributo(xmlwResult, "cd_dominio_funcao", Convert.ToInt32(v_cd_dominio_funcao));
            clsUtil.EscreverAtributo(xmlwResult, "cd_dominio_familia", Convert.ToDecimal(v_cd_dominio_familia));
            clsUtil.EscreverAtributo(xmlwResult, "cd_unidade_medida", Convert.ToDecimal(v_cd_unidade_medida));
            clsUtil.EscreverAtributo(xmlwResult, "fg_embalagem", Convert.ToInt32(v_fg_embalagem));
            clsUtil.EscreverAtributo(xmlwResult, "fg_controle_qualidade", v_fg_controle_qualidade);
            clsUtil.EscreverAtributo(xmlwResult, "ind_indexado", Convert.ToInt32(v_ind_indexado));
            clsUtil.EscreverAtributo(xmlwResult, "nr_peso", v_nr_peso);
            clsUtil.EscreverAtributo(xmlwResult, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(xmlwResult, "nr_concentracao", v_nr_concentracao);

            clsUtil.EscreverAtributo(xmlwResult, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(xmlwResult, "nr_perc_diferimento", v_nr_perc_diferimento);

            //Gerar o xml da qualidade
            foreach (var item in v_qualidade_item)
            {
                // Each item writes its own content through the shared writer. Anything it opens
                // and leaves unclosed would make the elements written after it nest inside it.
                item.Value.GerarXml(xmlwResult);
            }

            //Gerar o xml da materiaPrimaIncompativel
            foreach (var item in v_materia_prima_incompativel)
            {
                item.Value.GerarXml(xmlwResult);
            }

            int count;
            //escreve o xml dos fornecedores
            for (count = 0; count < v_dt_fornecedor.Rows.Count; count++)
            {
                xmlwResult.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(xmlwResult, "cd_fornecedor", v_dt_fornecedor.Rows[count]["cd_fornecedor"]);
                clsUtil.EscreverAtributo(xmlwResult, "ds_observacao", v_dt_fornecedor.Rows[count]["ds_observacao"]);
                // dt_referencia goes through Convert.ToDateTime, so each supplier row needs a
                // non-null date here. The other columns are passed as the raw cell objects.
                clsUtil.EscreverAtributo(xmlwResult, "dt_referencia", Convert.ToDateTime(v_dt_fornecedor.Rows[count]["dt_referencia"]));
                clsUtil.EscreverAtributo(xmlwResult, "vlr_materia_prima", v_dt_fornecedor.Rows[count]["vlr_materia_prima"]);
                clsUtil.EscreverAtributo(xmlwResult, "ds_descricao", v_dt_fornecedor.Rows[count]["ds_descricao"]);
                clsUtil.EscreverAtributo(xmlwResult, "cd_icms_origem_mercadoria", v_dt_fornecedor.Rows[count]["cd_icms_origem_mercadoria"]);
                clsUtil.EscreverAtributo(xmlwResult, "cd_unidade_medida", v_dt_fornecedor.Rows[count]["cd_unidade_medida"]);
                clsUtil.EscreverAtributo(xmlwResult, "nr_fator_conversao", v_dt_fornecedor.Rows[count]["nr_fator_conversao"]);

                //fecha o xml do fornecedor
                xmlwResult.WriteEndElement();
            }

            //escreve o xml de arquivos carregados
            for (count = 0; count < v_dt_fornecedor.Rows.Count; count++)
            {
                xmlwResult.WriteStartElement("arq_fornecedor");

                // Rows pair by index: supplier row n gets loaded-file row n. If the loaded-file
                // table is null or shorter, the element is still written but empty. For example, 3
                // suppliers and 1 loaded row give one filled and two empty arq_fornecedor
                // elements. Loaded rows past the supplier count are never written.
                if (this.v_dt_arquivo_carregado != null && v_dt_arquivo_carregado.Rows.Count > count)
                {
                    clsUtil.EscreverAtributo(xmlwResult, "cd_fornecedor", v_dt_arquivo_carregado.Rows[count]["cd_fornecedor"]);

                    clsUtil.EscreverAtributo(xmlwResult, "ds_session_id_fispq", v_dt_arquivo_carregado.Rows[count]["ds_session_id_fispq"]);
                    clsUtil.EscreverAtributo(xmlwResult, "ds_arq_fispq", v_dt_arquivo_carregado.Rows[count]["ds_arq_fispq"]);

                    clsUtil.EscreverAtributo(xmlwResult, "ds_session_id_ficha", v_dt_arquivo_carregado.Rows[count]["ds_session_id_ficha"]);
                    clsUtil.EscreverAtributo(xmlwResult, "ds_arq_ficha", v_dt_arquivo_carregado.Rows[count]["ds_arq_ficha"]);

                    clsUtil.EscreverAtributo(xmlwResult, "ds_session_id_carta_anvisa", v_dt_arquivo_carregado.Rows[count]["ds_session_id_carta_anvisa"]);
                    clsUtil.EscreverAtributo(xmlwResult, "ds_arq_carta_anvisa", v_dt_arquivo_carregado.Rows[count]["ds_arq_carta_anvisa"]);
                }

                //fecha o xml do arquivo do fornecedor
                xmlwResult.WriteEndElement();
            }

            //fecha o xml da materia-prima
            xmlwResult.WriteEndElement();

            //fecha o elemento raiz
            xmlwResult.WriteEndElement();


            // Close flushes the writer's buffered output into the StringWriter, so ToString must
            // come after it.
            xmlwResult.Close();

            return strWriterXMLResult.ToString();
        }

        /// <summary>
        /// Fills this instance from c_pr_seleciona's result. Table 0 is the raw material and needs
        /// at least one row; table 1 holds suppliers, table 2 quality items and table 3
        /// incompatible materials. An empty table 0 throws at the next line, before any field is
        /// set.
        /// </summary>
        public override void Carregar(int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona,
             clsBase.MinValueToNull(codigoMateriaPrima));

            DataRow drMateriaPrima = ds.Tables[0].Rows[0];

            // The code comes from the argument, not from the row.
            this.v_cd_materia_prima = codigoMateriaPrima;
            this.v_ds_materia_prima = clsBase.CarregaDataRowString(drMateriaPrima, "ds_materia_prima");
            this.v_ds_codigo_barras = clsBase.CarregaDataRowString(drMateriaPrima, "ds_codigo_barras");
            this.v_vlr_preco_venda = clsBase.CarregaDataRowDecimal(drMateriaPrima, "vlr_preco_venda");
            this.v_vlr_custo = clsBase.CarregaDataRowDecimal(drMateriaPrima, "vlr_custo");
            this.v_nr_quantidade_minima_estoque = clsBase.CarregaDataRowDecimal(drMateriaPrima, "nr_quantidade_minima_estoque");
            this.v_nr_quantidade_maxima_estoque = clsBase.CarregaDataRowDecimal(drMateriaPrima, "nr_quantidade_maxima_estoque");
            this.v_nr_codigo_materia_prima = clsBase.CarregaDataRowString(drMateriaPrima, "nr_codigo_materia_prima");
            this.v_dt_ultima_entrada = clsBase.CarregaDataRowDateTime(drMateriaPrima, "dt_ultima_entrada");
            this.v_vlr_encargos = clsBase.CarregaDataRowDecimal(drMateriaPrima, "vlr_encargos");
            this.v_fg_insumo_interno = clsBase.CarregaDataRowBoolean(drMateriaPrima, "fg_insumo_interno");
            this.v_cd_ncm = clsBase.CarregaDataRowInt(drMateriaPrima, "cd_ncm");
            this.v_nr_peso_especifico = clsBase.CarregaDataRowDecimal(drMateriaPrima, "nr_peso_especifico");
            this.v_cd_dominio_linha = clsBase.CarregaDataRowInt(drMateriaPrima, "cd_dominio_linha");
            this.v_cd_dominio_categoria = clsBase.CarregaDataRowInt(drMateriaPrima, "cd_dominio_categoria");
            this.v_ds_padrao_cor = clsBase.CarregaDataRowString(drMateriaPrima, "ds_padrao_cor");
            this.v_cd_dominio_funcao = clsBase.CarregaDataRowInt(drMateriaPrima, "cd_dominio_funcao");
            this.v_cd_dominio_familia = clsBase.CarregaDataRowInt(drMateriaPrima, "cd_dominio_familia");
            this.v_ds_ncm = clsBase.CarregaDataRowString(drMateriaPrima, "ds_ncm");
            this.v_ds_observacao = clsBase.CarregaDataRowString(drMateriaPrima, "ds_observacao");
            this.v_ds_dominio_linha = clsBase.CarregaDataRowString(drMateriaPrima, "ds_dominio_linha");
            this.v_ds_dominio_categoria = clsBase.CarregaDataRowString(drMateriaPrima, "ds_dominio_categoria");
            this.v_ds_dominio_paleta_cor = clsBase.CarregaDataRowString(drMateriaPrima, "ds_dominio_paleta_cor");
            this.v_ds_dominio_funcao = clsBase.CarregaDataRowString(drMateriaPrima, "ds_dominio_funcao");
            this.v_ds_dominio_familia = clsBase.CarregaDataRowString(drMateriaPrima, "ds_dominio_familia");
            this.v_dt_ultimo_aumento = clsBase.CarregaDataRowDateTime(drMateriaPrima, "dt_ultimo_aumento");
            this.v_vlr_ultimo_preco = clsBase.CarregaDataRowDecimal(drMateriaPrima, "vlr_ultimo_preco");
            this.v_dt_fornecedor = ds.Tables[1];
            this.v_cd_unidade_medida = clsBase.CarregaDataRowInt(drMateriaPrima, "cd_unidade_medida");
            this.v_ds_unidade_medida = clsBase.CarregaDataRowString(drMateriaPrima, "ds_unidade_medida");
            // Converted directly rather than through a CarregaDataRow helper, so a null
            // fg_embalagem makes this line throw InvalidCastException.
            this.v_fg_embalagem = System.Convert.ToBoolean(drMateriaPrima["fg_embalagem"]);
            this.v_fg_controle_qualidade = clsBase.CarregaDataRowBoolean(drMateriaPrima, "fg_controle_qualidade");
            // A null ind_indexado becomes Indexacao.Nulo. Otherwise the number is cast to the enum
            // without a range check, so a value of 2 becomes (Indexacao)2.
            this.v_ind_indexado = ds.Tables[0].Rows[0]["ind_indexado"] == DBNull.Value ? Indexacao.Nulo : (Indexacao)Convert.ToInt32(ds.Tables[0].Rows[0]["ind_indexado"]);
            this.v_nr_peso = clsBase.CarregaDataRowDecimal(drMateriaPrima, "nr_peso");
            this.v_fg_ativo = clsBase.CarregaDataRowBoolean(drMateriaPrima, "fg_ativo");
            this.v_nr_concentracao = clsBase.CarregaDataRowDecimal(drMateriaPrima, "nr_concentracao");
            this.v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(drMateriaPrima, "cd_icms_origem_mercadoria");
            this.v_nr_conversao = clsBase.CarregaDataRowDecimal(drMateriaPrima, "nr_conversao");
            
            this.v_nr_perc_diferimento = clsBase.CarregaDataRowDecimal(drMateriaPrima, "nr_perc_diferimento");


            //carregar o dataset de qualidade
            int count = 0;
            // Keys restart at 0 and follow row order, so three quality rows get keys 0, 1 and 2.
            // Dictionary.Add throws on a key already present, so these dictionaries must be empty,
            // as on a new instance, when Carregar runs.
            foreach (DataRow item in ds.Tables[2].Rows)
            {
                v_qualidade_item.Add(count++, new clsQualidadeItem(item));
            }

            //carregar o dataset de MateriaPrimaIncompativel
            count = 0;
            // Keyed the same way as the quality items, with a separate count starting again from
            // 0.
            foreach (DataRow item in ds.Tables[3].Rows)
            {
                v_materia_prima_incompativel.Add(count++, new Autopeca.clsMateriaPrimaIncompativel(item));
            }

            // Both v_dt_fornecedor and v_dt_arq_fornecedores now reference result table 1.
            v_dt_arq_fornecedores = ds.Tables[1];

            ds.Dispose();
        }


        /// <summary>
        /// Deletes one supplier file record through c_pr_exclui. It is identified by supplier, raw
        /// material and file type codes, passed positionally in that order.
        /// </summary>
        public void Excluir(int codigoFornecedor, int codigoMateriaPrima, int codigoTipoArquivo)
        {

            SqlHelper.ExecuteNonQuery(v_connectionstring, this.c_pr_exclui,
             clsBase.MinValueToNull(codigoFornecedor, codigoMateriaPrima, codigoTipoArquivo)
                                    );
        }

        #endregion
    }
}
