/*
 * Specialises the general material class so it loads, serialises and moves stock for one material
 * through this segment's own stored procedures. The constructor swaps in the segment's procedure
 * names. Carregar fills the scalar fields from the first row of result table 0 and keeps tables 1
 * to 7 as data sources. GerarXml then writes those same fields and tables as one XML fragment.
 * GerarXml reads v_dt_tipo_produto, v_dt_fornecedor, v_dt_cliente and v_categoria_abifra without a
 * null check, so they must be set before it runs. InserirEmbalagem and RetornaValorCustoEstoque
 * each make a single procedure call that is independent of the loaded tables.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using System.Collections.Generic;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Adds weight, specific weight, DL50, a packaging flag, volume and a text copy of the NCM code
    /// to the inherited material fields. It reuses the base class's fields and procedure-name slots
    /// for everything else.
    /// </summary>
    public class clsMateriaPrima : lormero.Negocio.clsMateriaPrima, IclsMateriaPrima
    {
        /// <summary>
        /// Name of the procedure that records a packaging movement; only InserirEmbalagem uses it.
        /// </summary>
        private const string pr_segmento_terceirista_movimenta_embalagens = "pr_segmento_terceirista_movimenta_embalagens";

        /// <summary>
        /// Text form of the same cd_ncm column that fills v_cd_ncm. It is exposed read-only through
        /// DescricaoNCM, so only Carregar can change it.
        /// </summary>
        private string v_ds_ncm;
        private decimal v_nr_peso;
        private decimal v_nr_peso_especifico;
        /// <summary>
        /// Carregar sets this only when the result has an nr_dl50_oral column, storing
        /// decimal.MinValue for a NULL. Without that column it keeps its previous value, which is 0
        /// on a new object.
        /// </summary>
        private decimal v_nr_dl50_oral;
        private bool v_fg_embalagem;
        /// <summary>
        /// Like v_nr_dl50_oral, this is set by Carregar only when a vlr_volume column is present,
        /// with decimal.MinValue for NULL.
        /// </summary>
        private decimal v_vlr_volume;

        public decimal Peso
        {
            get { return v_nr_peso; }
            set { v_nr_peso = value; }
        }

        public decimal PesoEspecifico
        {
            get { return v_nr_peso_especifico; }
            set { v_nr_peso_especifico = value; }
        }

        public decimal Dl50Oral
        {
            get { return v_nr_dl50_oral; }
            set { v_nr_dl50_oral = value; }
        }

        /// <summary>
        /// Has no setter; the value comes from Carregar or stays empty as set by the constructor.
        /// </summary>
        public string DescricaoNCM
        {
            get { return v_ds_ncm; }
        }

        public bool Embalagem
        {
            get { return v_fg_embalagem; }
            set { v_fg_embalagem = value; }
        }

        public decimal Volume
        {
            get { return v_vlr_volume; }
            set { v_vlr_volume = value; }
        }

        /// <summary>
        /// Prepares an empty object and points the inherited procedure-name fields at this
        /// segment's procedures. Carregar below uses c_pr_seleciona from this set.
        /// </summary>
        public clsMateriaPrima()
        {
            // Creating the dictionary here lets GerarXmlMateriaPrima enumerate it and Carregar
            // clear it on an object that was never loaded.
            v_qualidade_item = new Dictionary<int, clsQualidadeItem>();
            v_ds_ncm = string.Empty;
            // int.MinValue is the same marker Carregar stores when cd_ncm is NULL, so a new object
            // and a loaded one with no NCM look alike.
            v_cd_ncm = int.MinValue;
            v_fg_controle_qualidade = false;
            v_fg_embalagem = false;

            // These assignments replace the values held in the base fields, so any inherited
            // operation that reads c_pr_* runs the segment procedure instead.
            c_pr_inclui = "pr_segmento_terceirista_materia_prima_inclui";
            c_pr_altera = "pr_segmento_terceirista_materia_prima_altera";
            c_pr_seleciona = "pr_segmento_terceirista_materia_prima_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_terceirista_materia_prima_seleciona_paginada";
        }

        /// <summary>
        /// Builds one dados_materia_prima element. Inside it comes the dado_materia_prima scalar
        /// element, then one child per row of the category, type, supplier, supplier-file, client
        /// and formulation tables in that fixed order, and last the ABIFRA categories.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dados_materia_prima");
            GerarXmlMateriaPrima(writer);
            // Of the table sources, only categories and formulation are null-checked here; when
            // the category table is absent, no Categoria elements are written.
            if (v_dt_categoria_produto != null)
            {
                for (int i = 0; i < v_dt_categoria_produto.Rows.Count; i++)
                {
                    writer.WriteStartElement("Categoria");
                    clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_dt_categoria_produto.Rows[i]["cd_categoria_produto"]);
                    writer.WriteEndElement();
                }
            }
            // Writes one tipo element per row of the table Carregar takes from result table 3.
            for (int i = 0; i < v_dt_tipo_produto.Rows.Count; i++)
            {
                writer.WriteStartElement("tipo");
                clsUtil.EscreverAtributo(writer, "cd_tipo_produto", v_dt_tipo_produto.Rows[i]["cd_tipo_produto"]);
                writer.WriteEndElement();
            }//for
            for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
            {
                writer.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                clsUtil.EscreverAtributo(writer, "ds_observacao", v_dt_fornecedor.Rows[i]["ds_observacao"]);
                // A NULL reference date is replaced with DateTime.MinValue before writing; any
                // other value is converted with Convert.ToDateTime.
                clsUtil.EscreverAtributo(writer, "dt_referencia", v_dt_fornecedor.Rows[i]["dt_referencia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(v_dt_fornecedor.Rows[i]["dt_referencia"]));
                clsUtil.EscreverAtributo(writer, "vlr_materia_prima", v_dt_fornecedor.Rows[i]["vlr_materia_prima"]);
                clsUtil.EscreverAtributo(writer, "ds_descricao", v_dt_fornecedor.Rows[i]["ds_descricao"]);
                clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_dt_fornecedor.Rows[i]["cd_icms_origem_mercadoria"]);
                clsUtil.EscreverAtributo(writer, "nr_lead_time", v_dt_fornecedor.Rows[i]["nr_lead_time"]);
                clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_dt_fornecedor.Rows[i]["cd_unidade_medida"]);
                clsUtil.EscreverAtributo(writer, "nr_fator_conversao", v_dt_fornecedor.Rows[i]["nr_fator_conversao"]);
                clsUtil.EscreverAtributo(writer, "nr_lote_minimo", v_dt_fornecedor.Rows[i]["nr_lote_minimo"]);
                writer.WriteEndElement();
            }
            // This second pass over the supplier rows pairs each supplier index i with row i of
            // the file table. For example, with 3 supplier rows and 1 file row, the first
            // arq_fornecedor gets the file attributes and the other two are written empty. A null
            // file table makes every arq_fornecedor empty.
            for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
            {
                writer.WriteStartElement("arq_fornecedor");

                if (v_dt_arquivo_carregado != null)
                {
                    if (v_dt_arquivo_carregado.Rows.Count > i)
                    {
                        clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_dt_arquivo_carregado.Rows[i]["cd_fornecedor"]);
                        clsUtil.EscreverAtributo(writer, "ds_session_id_fispq", v_dt_arquivo_carregado.Rows[i]["ds_session_id_fispq"]);
                        clsUtil.EscreverAtributo(writer, "ds_arq_fispq", v_dt_arquivo_carregado.Rows[i]["ds_arq_fispq"]);
                        clsUtil.EscreverAtributo(writer, "ds_session_id_ficha", v_dt_arquivo_carregado.Rows[i]["ds_session_id_ficha"]);
                        clsUtil.EscreverAtributo(writer, "ds_arq_ficha", v_dt_arquivo_carregado.Rows[i]["ds_arq_ficha"]);
                        clsUtil.EscreverAtributo(writer, "ds_session_id_carta_anvisa", v_dt_arquivo_carregado.Rows[i]["ds_session_id_carta_anvisa"]);
                        clsUtil.EscreverAtributo(writer, "ds_arq_carta_anvisa", v_dt_arquivo_carregado.Rows[i]["ds_arq_carta_anvisa"]);
                    }
                }

                writer.WriteEndElement();
            }
            // Client rows carry the client's own material code and, unlike supplier rows, no
            // nr_lote_minimo attribute.
            for (int i = 0; i < v_dt_cliente.Rows.Count; i++)
            {
                writer.WriteStartElement("cliente");
                clsUtil.EscreverAtributo(writer, "cd_cliente", v_dt_cliente.Rows[i]["cd_cliente"]);
                clsUtil.EscreverAtributo(writer, "ds_observacao", v_dt_cliente.Rows[i]["ds_observacao"]);
                // Uses the same NULL-to-DateTime.MinValue substitution as the supplier rows.
                clsUtil.EscreverAtributo(writer, "dt_referencia", v_dt_cliente.Rows[i]["dt_referencia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(v_dt_cliente.Rows[i]["dt_referencia"]));
                clsUtil.EscreverAtributo(writer, "vlr_materia_prima", v_dt_cliente.Rows[i]["vlr_materia_prima"]);
                clsUtil.EscreverAtributo(writer, "ds_descricao", v_dt_cliente.Rows[i]["ds_descricao"]);
                clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_dt_cliente.Rows[i]["cd_icms_origem_mercadoria"]);
                clsUtil.EscreverAtributo(writer, "nr_lead_time", v_dt_cliente.Rows[i]["nr_lead_time"]);
                clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_cliente", v_dt_cliente.Rows[i]["nr_codigo_materia_prima_cliente"]);
                clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_dt_cliente.Rows[i]["cd_unidade_medida"]);
                clsUtil.EscreverAtributo(writer, "nr_fator_conversao", v_dt_cliente.Rows[i]["nr_fator_conversao"]);
                writer.WriteEndElement();
            }

            // v_dt_formulacao is only filled when Carregar finds a sixth result table. Otherwise
            // this block is skipped for a new object, or it repeats whatever an earlier load left
            // behind.
            if (v_dt_formulacao != null)
            {
                for (int i = 0; i < v_dt_formulacao.Rows.Count; i++)
                {
                    writer.WriteStartElement("dado_materia_prima_formulacao");
                    clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_dt_formulacao.Rows[i]["cd_materia_prima"]);
                    clsUtil.EscreverAtributo(writer, "vlr_formula_perc", v_dt_formulacao.Rows[i]["vlr_formula_perc"]);
                    clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_dt_formulacao.Rows[i]["vlr_custo_total"]);
                    clsUtil.EscreverAtributo(writer, "nr_ordem", v_dt_formulacao.Rows[i]["nr_ordem"]);
                    clsUtil.EscreverAtributo(writer, "ds_fase", v_dt_formulacao.Rows[i]["ds_fase"]);
                    writer.WriteEndElement();
                }
            }

            // Each ABIFRA category writes its own element through its GerarXml. Carregar keys
            // these entries 1 to n.
            foreach (KeyValuePair<int, clsMateriaPrimaCategoriaAbifra> c in v_categoria_abifra)
            {
                c.Value.GerarXml(writer);
            }
        }//GerarXML

        /// <summary>
        /// Writes all scalar fields as attributes of a single dado_materia_prima element, then
        /// nests the quality items inside it before closing it. GerarXml calls this first, so these
        /// attributes lead its output.
        /// </summary>
        public override void GerarXmlMateriaPrima(XmlWriter writer)
        {
            writer.WriteStartElement("dado_materia_prima");

            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "cd_descricao_olfativa", v_cd_descricao_olfativa);
            clsUtil.EscreverAtributo(writer, "ds_materia_prima", v_ds_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_minima_estoque", v_nr_quantidade_minima_estoque);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_maxima_estoque", v_nr_quantidade_maxima_estoque);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            clsUtil.EscreverAtributo(writer, "cd_formulacao", v_cd_formulacao);
            clsUtil.EscreverAtributo(writer, "vlr_encargos", v_vlr_encargos);
            // Convert.ToInt32 turns the boolean into 1 or 0 before it is written.
            clsUtil.EscreverAtributo(writer, "fg_insumo_interno", Convert.ToInt32(v_fg_insumo_interno));
            // The Indexacao enum is written as its integer value. Carregar maps a NULL column to
            // 0, so a NULL round-trips as 0.
            clsUtil.EscreverAtributo(writer, "ind_indexado", Convert.ToInt32(v_ind_indexado));
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_maxima", Convert.ToDecimal(v_nr_analise_densidade_maxima));
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_minima", Convert.ToDecimal(v_nr_analise_densidade_minima));
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_minima", Convert.ToDecimal(v_nr_analise_refracao_minima));
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_maxima", Convert.ToDecimal(v_nr_analise_refracao_maxima));
            clsUtil.EscreverAtributo(writer, "cd_cores", Convert.ToInt32(v_cd_cor));
            clsUtil.EscreverAtributo(writer, "cd_ncm", Convert.ToInt32(v_cd_ncm));
            // nr_peso and nr_peso_especifico are the subclass's own fields, written alongside the
            // inherited ones.
            clsUtil.EscreverAtributo(writer, "nr_peso", v_nr_peso);
            clsUtil.EscreverAtributo(writer, "nr_peso_especifico", v_nr_peso_especifico);
            clsUtil.EscreverAtributo(writer, "ds_INCI_Name_portugues", v_ds_INCI_Name_portugues);
            clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "ds_icms_origem_mercadoria", v_ds_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "fg_controle_qualidade", v_fg_controle_qualidade);
            clsUtil.EscreverAtributo(writer, "ds_nome_comercial_mp", v_ds_nome_comercial_mp);
            clsUtil.EscreverAtributo(writer, "ds_cas_number", v_ds_cas_number);
            clsUtil.EscreverAtributo(writer, "nr_perc_diferimento", v_nr_perc_diferimento);
            clsUtil.EscreverAtributo(writer, "cd_wms_endereco", v_cd_wms_endereco);
            clsUtil.EscreverAtributo(writer, "nr_indice_perda", v_nr_indice_perda);
            clsUtil.EscreverAtributo(writer, "ds_natureza_quimica", v_ds_natureza_quimica);

            ///campos do inv
            clsUtil.EscreverAtributo(writer, "ds_material", v_ds_material);
            clsUtil.EscreverAtributo(writer, "ds_versao_arte_grafica", v_ds_versao_arte_grafica);
            clsUtil.EscreverAtributo(writer, "nr_pureza", v_nr_pureza);
            clsUtil.EscreverAtributo(writer, "nr_gramas_kg", v_nr_gramas_kg);
            clsUtil.EscreverAtributo(writer, "nr_largura", v_nr_largura);
            clsUtil.EscreverAtributo(writer, "nr_altura", v_nr_altura);
            // dl50 and volume are written even when Carregar never found their columns; in that
            // case they carry their unchanged value.
            clsUtil.EscreverAtributo(writer, "nr_dl50_oral", v_nr_dl50_oral);
            clsUtil.EscreverAtributo(writer, "vlr_volume", v_vlr_volume);
            //fim campos inv

            foreach (KeyValuePair<int, clsQualidadeItem> c in v_qualidade_item)
            {
                // Quality items are written before the end element below, so they become children
                // of dado_materia_prima rather than siblings.
                c.Value.GerarXml(writer);
            }
            // Closing here lets GerarXml continue with sibling elements at the dados_materia_prima
            // level.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Runs the select procedure for one material and copies the result into the object. The
        /// procedure must return at least one row in table 0, because every scalar read uses
        /// Rows[0] and an empty table throws. Tables 1 to 4 are taken by position, and tables 5 to
        /// 7 only when present.
        /// </summary>
        public override void Carregar(int codigoMateriaPrima)
        {
            // The ten parameters are positional, with the material code in the sixth slot and
            // every other filter null. Changing the order would filter on a different procedure
            // argument.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { null, null, null, null, null, codigoMateriaPrima, null, null, null, null }));
            // The id comes from the argument, not from the result row, so the object keeps the
            // requested code even if the row says otherwise.
            v_cd_materia_prima = codigoMateriaPrima;
            // Most columns follow this pattern: a NULL becomes a MinValue marker (int, decimal or
            // DateTime) or string.Empty, and any other value is converted to the field's type.
            v_cd_unidade_medida = ds.Tables[0].Rows[0]["cd_unidade_medida"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_unidade_medida"].ToString());
            v_cd_descricao_olfativa = ds.Tables[0].Rows[0]["cd_descricao_olfativa"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_descricao_olfativa"].ToString());
            v_ds_materia_prima = ds.Tables[0].Rows[0]["ds_materia_prima"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_materia_prima"].ToString();
            v_ds_codigo_barras = ds.Tables[0].Rows[0]["ds_codigo_barras"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_codigo_barras"].ToString();
            v_vlr_preco_venda = ds.Tables[0].Rows[0]["vlr_preco_venda"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_preco_venda"].ToString());
            v_vlr_custo = ds.Tables[0].Rows[0]["vlr_custo"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_custo"].ToString());
            v_nr_icms = ds.Tables[0].Rows[0]["nr_icms"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_icms"].ToString());
            v_nr_quantidade_minima_estoque = ds.Tables[0].Rows[0]["nr_quantidade_minima_estoque"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade_minima_estoque"].ToString());
            v_nr_quantidade_maxima_estoque = ds.Tables[0].Rows[0]["nr_quantidade_maxima_estoque"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade_maxima_estoque"].ToString());
            v_nr_ipi = ds.Tables[0].Rows[0]["nr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_ipi"].ToString());
            v_nr_codigo_materia_prima = ds.Tables[0].Rows[0]["nr_codigo_materia_prima"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_materia_prima"].ToString();
            v_dt_ultima_entrada = ds.Tables[0].Rows[0]["dt_ultima_entrada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_ultima_entrada"]);
            v_cd_formulacao = ds.Tables[0].Rows[0]["cd_formulacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_formulacao"].ToString());
            v_vlr_encargos = ds.Tables[0].Rows[0]["vlr_encargos"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_encargos"].ToString());
            // There is no DBNull check here, and Convert.ToBoolean throws on DBNull, so
            // fg_insumo_interno and fg_embalagem must never be NULL in the result.
            v_fg_insumo_interno = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_insumo_interno"]);
            v_fg_embalagem = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_embalagem"]);
            v_nr_analise_densidade_maxima = ds.Tables[0].Rows[0]["nr_analise_densidade_maxima"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_densidade_maxima"]);
            v_nr_analise_densidade_minima = ds.Tables[0].Rows[0]["nr_analise_densidade_minima"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_densidade_minima"]);
            v_nr_analise_refracao_minima = ds.Tables[0].Rows[0]["nr_analise_refracao_minima"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_refracao_minima"]);
            v_nr_analise_refracao_maxima = ds.Tables[0].Rows[0]["nr_analise_refracao_maxima"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_analise_refracao_maxima"]);
            v_cd_cor = ds.Tables[0].Rows[0]["cd_cor"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cor"]);
            v_ds_cor = ds.Tables[0].Rows[0]["ds_cores"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_cores"].ToString();
            v_ds_descricao_olfativa = ds.Tables[0].Rows[0]["ds_descricao_olfativa"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_descricao_olfativa"].ToString();
            v_ds_tipo_produto = ds.Tables[0].Rows[0]["ds_tipo_produto"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_tipo_produto"].ToString();
            v_ds_unidade_medida = ds.Tables[0].Rows[0]["ds_unidade_medida"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_unidade_medida"].ToString();
            // DBNull.ToString() returns an empty string, so a NULL ind_indexado maps to enum value
            // 0; a value of 2 maps to (Indexacao)2.
            v_ind_indexado = (Indexacao)(ds.Tables[0].Rows[0]["ind_indexado"].ToString() == string.Empty ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_indexado"]));
            // Tables are read by index: 1 holds categories, 3 product types and 4 suppliers. Table
            // 2 is consumed below as quality items.
            v_dt_categoria_produto = ds.Tables[1];
            v_dt_tipo_produto = ds.Tables[3];
            v_dt_fornecedor = ds.Tables[4];
            v_dt_ultimo_aumento = ds.Tables[0].Rows[0]["dt_ultimo_aumento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_ultimo_aumento"]);
            v_vlr_ultimo_preco = ds.Tables[0].Rows[0]["vlr_ultimo_preco"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ultimo_preco"]);
            v_cd_ncm = ds.Tables[0].Rows[0]["cd_ncm"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ncm"].ToString());
            // Reads the same cd_ncm column again as text. For example, a cd_ncm of 1234 gives
            // v_cd_ncm 1234 and DescricaoNCM "1234", and a NULL gives int.MinValue and an empty
            // string.
            v_ds_ncm = ds.Tables[0].Rows[0]["cd_ncm"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["cd_ncm"].ToString();
            v_nr_peso = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_peso");
            v_nr_peso_especifico = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_peso_especifico");
            v_fg_ativo = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_ativo");
            v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_icms_origem_mercadoria");
            v_ds_icms_origem_mercadoria = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_icms_origem_mercadoria");
            // Like the flags above, fg_controle_qualidade is converted without a NULL check.
            v_fg_controle_qualidade = Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_controle_qualidade"]);
            v_ds_nome_comercial_mp = ds.Tables[0].Rows[0]["ds_nome_comercial_mp"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_comercial_mp"].ToString();
            v_nr_conversao = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_conversao");
            v_ds_cas_number = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_cas_number");
            v_nr_perc_diferimento = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_diferimento");
            v_cd_wms_endereco = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_wms_endereco");
            v_nr_indice_perda = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_indice_perda");

            // Optional column: when the procedure doesn't return it, v_ds_INCI_Name_portugues
            // keeps its previous value.
            if (ds.Tables[0].Columns.Contains("ds_INCI_Name_portugues"))
            {
                v_ds_INCI_Name_portugues = ds.Tables[0].Rows[0]["ds_INCI_Name_portugues"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_INCI_Name_portugues"].ToString();
            }

            // The dictionary is cleared first because Add throws on a duplicate key, and a second
            // Carregar on the same object would otherwise reuse keys 0, 1, and so on. Keys here
            // start at 0.
            int _x = 0;
            v_qualidade_item.Clear();
            foreach (DataRow _dr in ds.Tables[2].Rows)
                v_qualidade_item.Add(_x++, new clsQualidadeItem(_dr));

            // An unnamed result table is named Table, Table1, Table2 and so on by position, so
            // "Table5" is the table at index 5. If it is missing, v_dt_formulacao is left as it
            // was.
            if (ds.Tables.Contains("Table5"))
            {
                v_dt_formulacao = ds.Tables[5];
            }

            // Cleared for the same duplicate-key reason as the quality items. Keys here start at 1
            // (i + 1), so the first of three rows gets key 1 and the last gets key 3.
            v_categoria_abifra.Clear();
            if (ds.Tables.Contains("Table6"))
            {
                for (int i = 0; i < ds.Tables[6].Rows.Count; i++)
                {
                    clsMateriaPrimaCategoriaAbifra _c = new clsMateriaPrimaCategoriaAbifra();
                    // Each category object reads its own fields from its row.
                    _c.Carregar(ds.Tables[6].Rows[i]);
                    v_categoria_abifra.Add((i + 1), _c);
                }
            }//if

            if (ds.Tables.Contains("Table7"))
            {
                // Client rows come from the eighth result table when it exists. GerarXml iterates
                // v_dt_cliente without a null check, so that table must exist or be set another
                // way.
                v_dt_cliente = ds.Tables[7];
            }

            if (ds.Tables[0].Columns.Contains("ds_natureza_quimica"))
            {
                // Optional column handled like INCI name: it is read only when present, and a NULL
                // becomes an empty string.
                v_ds_natureza_quimica = ds.Tables[0].Rows[0]["ds_natureza_quimica"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_natureza_quimica"].ToString();
            }

            ///
            ///inclusão dos campos do inv
            ///

            if (ds.Tables[0].Columns.Contains("ds_material"))
            {
                // Each of the following columns is read only when present in table 0. A NULL
                // becomes string.Empty or decimal.MinValue, and a missing column leaves the field
                // untouched.
                v_ds_material = ds.Tables[0].Rows[0]["ds_material"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_material"].ToString();
            }
            if (ds.Tables[0].Columns.Contains("ds_versao_arte_grafica"))
            {
                v_ds_versao_arte_grafica = ds.Tables[0].Rows[0]["ds_versao_arte_grafica"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_versao_arte_grafica"].ToString();
            }
            if (ds.Tables[0].Columns.Contains("nr_pureza"))
            {
                v_nr_pureza = ds.Tables[0].Rows[0]["nr_pureza"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_pureza"]);
            }
            if (ds.Tables[0].Columns.Contains("nr_gramas_kg"))
            {            
                v_nr_gramas_kg = ds.Tables[0].Rows[0]["nr_gramas_kg"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_gramas_kg"]);
            }
            if (ds.Tables[0].Columns.Contains("nr_largura"))
            {            
                v_nr_largura = ds.Tables[0].Rows[0]["nr_largura"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_largura"]);
            }
            if (ds.Tables[0].Columns.Contains("nr_altura"))
            {
                v_nr_altura = ds.Tables[0].Rows[0]["nr_altura"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_altura"]);
            }
            if (ds.Tables[0].Columns.Contains("nr_dl50_oral"))
            {
                v_nr_dl50_oral = ds.Tables[0].Rows[0]["nr_dl50_oral"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_dl50_oral"]);
            }
            if (ds.Tables[0].Columns.Contains("vlr_volume"))
            {
                v_vlr_volume = ds.Tables[0].Rows[0]["vlr_volume"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_volume"]);
            }
            ///
            ///fim da inclusão dos campos do inv
            ///
            ds.Dispose();
        }//Carregar

        /// <summary>
        /// Records a packaging movement for this material by calling the movement procedure with
        /// six positional arguments: this object's id and cost, then inventory, sales order, user
        /// and quantity. The returned data set is discarded. The id and cost are whatever the
        /// object holds when the method is called.
        /// </summary>
        public void InserirEmbalagem(int cd_pedido_venda, int cd_inventario, int codigoUsuario, decimal nr_quantidade)
        {
            SqlHelper.ExecuteDataset(v_connectionstring, lormero.Negocio.Segmento.Terceirista.clsMateriaPrima.pr_segmento_terceirista_movimenta_embalagens, clsBase.MinValueToNull(new object[] {                
                IDMateriaPrima,
                ValorCusto,
                cd_inventario,
                cd_pedido_venda,
                codigoUsuario,
                nr_quantidade
            }));
        }

        /// <summary>
        /// Reads the stock cost for one material in one inventory from the first cell of the
        /// procedure's first table. Table 0 must contain a row, since Rows[0] throws when it is
        /// empty.
        /// </summary>
        public override decimal RetornaValorCustoEstoque(int codigoMP, int codigoInventario)
        {
            object valor = SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_terceirista_materia_prima_seleciona_custo_estoque", clsBase.MinValueToNull(new object[] { codigoMP, codigoInventario })).Tables[0].Rows[0][0];
            // A NULL cost yields 0 instead of an error; otherwise the cell is parsed from its
            // string form. For example, a cell of 12.50 returns 12.50, and NULL returns 0.
            if (valor != DBNull.Value)
            {
                return decimal.Parse(valor.ToString());
            }
            else
            {
                return 0;
            }
        }
    }
}
