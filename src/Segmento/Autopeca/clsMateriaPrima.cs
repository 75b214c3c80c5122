/*
 * Represents one raw-material record for the auto-parts segment and moves it between the database
 * and callers. Carregar reads a single stored-procedure call that returns several result tables:
 * the main row, suppliers, quality items, incompatible materials and, optionally, clients. It
 * spreads them over scalar fields, DataTables and two dictionaries. GerarXml later reads that same
 * state back into one XML document whose procedure names the constructor sets. The Pesquisar
 * overloads, the supplier-file deletion and the CSV helpers each run one procedure call and keep
 * no state of their own.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Text;
using lormero.Negocio.Interfaces;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Fields and procedure names here extend the base record. Int32.MinValue and Decimal.MinValue
    /// mark a value as not set, and the constructor starts the numeric fields with those markers.
    /// </summary>
    public class clsMateriaPrima : lormero.Negocio.clsMateriaPrima, IclsMateriaPrima
    {
        private bool v_fg_embalagem;
        private decimal v_nr_peso_especifico;
        private int v_cd_dominio_categoria;
        private string v_ds_padrao_cor;
        private string v_ds_ncm;
        private string v_ds_observacao;
        private string v_ds_dominio_categoria;
        private string v_ds_dominio_paleta_cor;
        protected bool v_fg_controle_qualidade;
        protected int v_cd_departamento;
        protected int v_cd_familia;
        protected int v_cd_tipo_uso;
        protected string v_ds_enderecamento;
        protected string v_ds_departamento;
        protected string v_ds_familia;
        protected string v_ds_tipo_uso;
        protected decimal v_nr_peso;
        protected DataTable v_dt_arq_fornecedores;
        protected int v_cd_tp_compatibilidade;
        protected bool v_fg_ativo;
        /// <summary>
        /// Keyed by load position (0, 1, 2, ...) rather than by any database code, so the keys only
        /// give an order.
        /// </summary>
        private Dictionary<int, clsQualidadeItem> v_qualidade_item;
        /// <summary>
        /// Keyed by load position in the same way as v_qualidade_item, and filled from the fourth
        /// result table.
        /// </summary>
        private Dictionary<int, clsMateriaPrimaIncompativel> v_materia_prima_incompativel;
        protected string c_pr_exclui;
        protected string c_pr_seleciona_arquivos;
        protected string c_pr_empresa_mirivan_materia_prima_sequencia_seleciona;
        protected string c_pr_carga_materia_prima_fornecedor;
        protected string v_ds_arquivo;
        protected int v_cd_tipo_produto;
        protected int v_cd_inventario;
        protected int v_nr_frequencia_skip_lote;
        protected int v_nr_frequencia_skip_lote_utilizado;

        public string ImagemArquivo
        {
            get { return v_ds_arquivo; }
            set { v_ds_arquivo = value; }
        }

        /// <summary>
        /// Declared with new, so this hides the base Peso: code holding a base-class reference
        /// reads the base member, not v_nr_peso.
        /// </summary>
        public new decimal Peso
        {
            get { return v_nr_peso; }
            set { v_nr_peso = value; }
        }
        public bool ControleQualidade
        {
            get { return v_fg_controle_qualidade; }
            set { v_fg_controle_qualidade = value; }
        }
        public bool Embalagem
        {
            get
            {
                return v_fg_embalagem;
            }
            set
            {
                v_fg_embalagem = value;
            }
        }
        public decimal PesoEspecifico
        {
            get
            {
                return v_nr_peso_especifico;
            }
            set
            {
                v_nr_peso_especifico = value;
            }
        }
        public string PadraoCor
        {
            get
            {
                return v_ds_padrao_cor;
            }
            set
            {
                v_ds_padrao_cor = value;
            }
        }
        public string DescricaoNcm
        {
            get
            {
                return v_ds_ncm;
            }
            set
            {
                v_ds_ncm = value;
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
        public int CodigoDominioCategoria
        {
            get
            {
                return v_cd_dominio_categoria;
            }
            set
            {
                v_cd_dominio_categoria = value;
            }
        }
        public string DescricaoDominioCategoria
        {
            get
            {
                return v_ds_dominio_categoria;
            }
            set
            {
                v_ds_dominio_categoria = value;
            }
        }
        public string DescricaoDominioPaletaCor
        {
            get
            {
                return v_ds_dominio_paleta_cor;
            }
            set
            {
                v_ds_dominio_paleta_cor = value;
            }
        }
        public int Departamento
        {
            get { return v_cd_departamento; }
            set { v_cd_departamento = value; }
        }
        public int Familia
        {
            get { return v_cd_familia; }
            set { v_cd_familia = value; }
        }
        public int TipoUso
        {
            get { return v_cd_tipo_uso; }
            set { v_cd_tipo_uso = value; }
        }
        public string LocalizacaoEstoque
        {
            get { return v_ds_enderecamento; }
            set { v_ds_enderecamento = value; }
        }
        
        public Dictionary<int, clsQualidadeItem> QualidadeItem
        {
            get { return v_qualidade_item; }
            set { v_qualidade_item = value; }
        }
        public Dictionary<int, clsMateriaPrimaIncompativel> MateriaPrimaIncompativel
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

        public int Tipo_Produto
        {
            get { return v_cd_tipo_produto; }
            set { v_cd_tipo_produto = value; }
        }

        public int CodigoInventario
        {
            get { return v_cd_inventario; }
            set { v_cd_inventario = value; }
        }

        public string DescDepartamento
        {
            get { return v_ds_departamento; }
            set { v_ds_departamento = value; }
        }

        public string DescFamilia
        {
            get { return v_ds_familia; }
            set { v_ds_familia = value; }
        }

        public string DescTipoUso
        {
            get { return v_ds_tipo_uso; }
            set { v_ds_tipo_uso = value; }
        }

        public int FrequenciaSkipLote
        {
            get { return v_nr_frequencia_skip_lote; }
            set { v_nr_frequencia_skip_lote = value; }
        }

        public int FrequenciaSkipLoteUtilizado
        {
            get { return v_nr_frequencia_skip_lote_utilizado; }
            set { v_nr_frequencia_skip_lote_utilizado = value; }
        }

        /// <summary>
        /// The base constructor runs first, so the procedure names assigned here replace any the
        /// base set. The two dictionaries and the supplier-file table are created non-null so that
        /// GerarXml can loop over them on a fresh instance.
        /// </summary>
        public clsMateriaPrima()
        {
            c_pr_exclui = "pr_materia_prima_arquivo_fornecedor_exclui";
            c_pr_seleciona_arquivos = "pr_materia_prima_arquivo_fornecedor_seleciona";
            c_pr_empresa_mirivan_materia_prima_sequencia_seleciona =
                "pr_empresa_mirivan_materia_prima_sequencia_seleciona";
            c_pr_carga_materia_prima_fornecedor = "pr_carga_materia_prima_fornecedor";

            v_ds_unidade_medida = string.Empty;
            v_cd_unidade_medida = Int32.MinValue;
            v_cd_ncm = int.MinValue;
            v_nr_peso_especifico = Decimal.MinValue;
            v_cd_dominio_categoria = int.MinValue;
            v_ds_padrao_cor = string.Empty;
            v_ds_ncm = string.Empty;
            v_ds_observacao = string.Empty;
            v_ds_dominio_categoria = string.Empty;
            v_ds_dominio_paleta_cor = string.Empty;
            v_ds_departamento = string.Empty;
            v_ds_familia = string.Empty;
            v_ds_tipo_uso = string.Empty;
            v_fg_controle_qualidade = false;
            v_cd_departamento = int.MinValue;
            v_cd_familia = int.MinValue;
            v_cd_tipo_uso = int.MinValue;
            v_ds_enderecamento = string.Empty;
            v_nr_peso = Decimal.MinValue;
            // A new record starts active, unlike the flags above, which start false.
            v_fg_ativo = true;
            v_qualidade_item = new Dictionary<int, clsQualidadeItem>();
            v_materia_prima_incompativel = new Dictionary<int, clsMateriaPrimaIncompativel>();
            v_dt_arq_fornecedores = new DataTable();

            //Cadastro (2013-07-25)
            c_pr_inclui = "pr_segmento_autopeca_materia_prima_inclui";
            c_pr_altera = "pr_segmento_autopeca_materia_prima_altera";

            //Consulta (2013-07-25)
            c_pr_seleciona = "pr_segmento_autopeca_materia_prima_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_autopeca_materia_prima_seleciona_paginada";

            v_ds_arquivo = string.Empty;

            v_cd_tipo_produto = int.MinValue;
        }

        /// <summary>
        /// Sends 23 values to the paginated search procedure, matched by position, after passing
        /// them through MinValueToNull. pageNumber goes before pageSize even though the signature
        /// lists them the other way round, so the array order must stay as it is. This overload
        /// fills the inventory slot (the 17th value) and sends Int32.MinValue for the five family,
        /// type, category, use and department slots, with 0 in the last slot.
        /// </summary>
        public DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codDominioLinha,
                                 int codDominioFuncao, decimal valorCusto, decimal valorCustoAte,
                                 int insumoInterno, int codigoFornecedor, int emEstoque, int Embalagem,
                                 int statusMateriaPrima, int CodigoDominioCategoria, int MateriaPrimaCompativel,
                                 int pageSize, int pageNumber, string strSortExpression, int CodigoInventario)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] 
            { 
                codMateriaPrima 
                ,descricaoMateriaPrima 
                ,codDominioLinha
                ,codDominioFuncao
                ,valorCusto
                ,valorCustoAte
                ,insumoInterno
                ,codigoFornecedor
                ,emEstoque
                ,Embalagem
                ,statusMateriaPrima
                ,CodigoDominioCategoria
                ,MateriaPrimaCompativel
                ,pageNumber
                ,pageSize
                ,strSortExpression
                ,CodigoInventario
                ,Int32.MinValue
                ,Int32.MinValue
                ,Int32.MinValue
                ,Int32.MinValue
                ,Int32.MinValue
                ,0
            }
            
            ));          
            
        }

        /// <summary>
        /// Same call as the overload above, except that the inventory slot also gets
        /// Int32.MinValue. A caller with no inventory filter sends the same sentinel there as for
        /// the other unused slots.
        /// </summary>
        public DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codDominioLinha,
                                 int codDominioFuncao, decimal valorCusto, decimal valorCustoAte,
                                 int insumoInterno, int codigoFornecedor, int emEstoque, int Embalagem,
                                 int statusMateriaPrima, int CodigoDominioCategoria, int MateriaPrimaCompativel,
                                 int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] 
            { 
                codMateriaPrima 
                ,descricaoMateriaPrima 
                ,codDominioLinha
                ,codDominioFuncao
                ,valorCusto
                ,valorCustoAte
                ,insumoInterno
                ,codigoFornecedor
                ,emEstoque
                ,Embalagem
                ,statusMateriaPrima
                ,CodigoDominioCategoria
                ,MateriaPrimaCompativel
                ,pageNumber
                ,pageSize
                ,strSortExpression
                ,Int32.MinValue
                ,Int32.MinValue
                ,Int32.MinValue
                ,Int32.MinValue
                ,Int32.MinValue
                ,Int32.MinValue
                ,0
            }
            ));
        }

        /// <summary>
        /// Leaves the inventory slot as Int32.MinValue and fills the family, material type,
        /// category, use type and department slots. The caller's indPesquisa goes in the last
        /// position, where the other overloads pass 0.
        /// </summary>
        public DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codDominioLinha,
                                 int codDominioFuncao, decimal valorCusto, decimal valorCustoAte,
                                 int insumoInterno, int codigoFornecedor, int emEstoque, int Embalagem,
                                 int statusMateriaPrima, int CodigoDominioCategoria, int MateriaPrimaCompativel,
                                 int pageSize, int pageNumber, string strSortExpression, int codFamilia,
                                 int codTipoMateria, int codCategoria, int codTipoUso, int codDepartamento,
                                 int indPesquisa)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] 
            { 
                codMateriaPrima 
                ,descricaoMateriaPrima 
                ,codDominioLinha
                ,codDominioFuncao
                ,valorCusto
                ,valorCustoAte
                ,insumoInterno
                ,codigoFornecedor
                ,emEstoque
                ,Embalagem
                ,statusMateriaPrima
                ,CodigoDominioCategoria
                ,MateriaPrimaCompativel
                ,pageNumber
                ,pageSize
                ,strSortExpression
                ,Int32.MinValue
                ,codFamilia
                ,codTipoMateria
                ,codCategoria
                ,codTipoUso
                ,codDepartamento
                ,indPesquisa
            }
            ));
        }

        /// <summary>
        /// Uses the same procedure as Carregar but returns the raw DataSet with all its result
        /// tables and changes no fields.
        /// </summary>
        public DataSet Pesquisar(int codigoMateriaPrima)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoMateriaPrima }));
        }

        public DataSet PesquisarArquivosFornecedores(int codigoFornecedor, int codigoMateriaPrima)
        {
            // Lists the stored files for one supplier and material pair.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_arquivos, MinValueToNull(new object[] { codigoFornecedor, codigoMateriaPrima }));
        }

        /// <summary>
        /// Returns ds_codigo_retorno from the first row of the first table. If the procedure
        /// returns no table or no row, the indexers throw instead of returning an empty string.
        /// </summary>
        public string PesquisaSequenciaCodigoMateriaPrima(string codigo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_empresa_mirivan_materia_prima_sequencia_seleciona, MinValueToNull(new object[] { codigo }))
                   .Tables[0].Rows[0]["ds_codigo_retorno"].ToString();
        }

        /// <summary>
        /// Builds an xml root holding one dado_materia_prima element. The scalar fields are written
        /// while that element is still open, and the quality items, incompatibilities, suppliers,
        /// clients and supplier files follow as nested elements in that order.
        /// </summary>
        public override string GerarXml()
        {
            StringWriter oStringWriter = new StringWriter();

            XmlWriter oXmlWriter = new XmlTextWriter(oStringWriter);

            oXmlWriter.WriteStartElement("xml");
            oXmlWriter.WriteStartElement("dado_materia_prima");

            clsUtil.EscreverAtributo(oXmlWriter, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_materia_prima", v_ds_materia_prima);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_quantidade_minima_estoque", v_nr_quantidade_minima_estoque);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_quantidade_maxima_estoque", v_nr_quantidade_maxima_estoque);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            // Convert.ToInt32 turns the boolean into 1 or 0 for the procedure. fg_embalagem below
            // is handled the same way.
            clsUtil.EscreverAtributo(oXmlWriter, "fg_insumo_interno", Convert.ToInt32(v_fg_insumo_interno));
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_encargos", v_vlr_encargos);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_ncm", Convert.ToInt32(v_cd_ncm));
            clsUtil.EscreverAtributo(oXmlWriter, "nr_peso_especifico", Convert.ToDecimal(v_nr_peso_especifico));
            clsUtil.EscreverAtributo(oXmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_dominio_categoria", Convert.ToInt32(v_cd_dominio_categoria));
            clsUtil.EscreverAtributo(oXmlWriter, "ds_padrao_cor", v_ds_padrao_cor);
            // Casts the enum to its underlying int, so the XML holds the number, not the member
            // name.
            clsUtil.EscreverAtributo(oXmlWriter, "ind_indexado", Convert.ToInt32((int)v_ind_indexado));
            clsUtil.EscreverAtributo(oXmlWriter, "cd_unidade_medida", Convert.ToDecimal(v_cd_unidade_medida));
            clsUtil.EscreverAtributo(oXmlWriter, "fg_embalagem", Convert.ToInt32(v_fg_embalagem));
            clsUtil.EscreverAtributo(oXmlWriter, "nr_peso", v_nr_peso);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_ativo", v_fg_ativo);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_arquivo", v_ds_arquivo);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_tipo_produto", v_cd_tipo_produto);

            clsUtil.EscreverAtributo(oXmlWriter, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);

            // Cadastro completo da MP
            clsUtil.EscreverAtributo(oXmlWriter, "fg_controle_qualidade", v_fg_controle_qualidade);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_departamento", v_cd_departamento);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_familia", v_cd_familia);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_tipo_uso", v_cd_tipo_uso);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_enderecamento", v_ds_enderecamento);

            // Gerar XML do item de Qualidade, se existir
            foreach (KeyValuePair<int, clsQualidadeItem> QItem in v_qualidade_item)
            {
                QItem.Value.GerarXml(oXmlWriter);
            }

            // Gerar XML da Incompatibilidade da Materia Prima Atual com outra da lista, se existir
            foreach (KeyValuePair<int, clsMateriaPrimaIncompativel> Incomp in v_materia_prima_incompativel)
            {
                Incomp.Value.GerarXml(oXmlWriter);
            }

            // Gera os fornecedores
            for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
            {
                oXmlWriter.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(oXmlWriter, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);

                clsUtil.EscreverAtributo(oXmlWriter, "ds_observacao", v_dt_fornecedor.Rows[i]["ds_observacao"]);
                // Convert.ToDateTime throws if a row's dt_referencia is DBNull, so every supplier
                // row needs a reference date.
                clsUtil.EscreverAtributo(oXmlWriter, "dt_referencia", Convert.ToDateTime(v_dt_fornecedor.Rows[i]["dt_referencia"]));
                clsUtil.EscreverAtributo(oXmlWriter, "vlr_materia_prima", v_dt_fornecedor.Rows[i]["vlr_materia_prima"]);
                clsUtil.EscreverAtributo(oXmlWriter, "ds_descricao", v_dt_fornecedor.Rows[i]["ds_descricao"]);

                clsUtil.EscreverAtributo(oXmlWriter, "cd_icms_origem_mercadoria", v_dt_fornecedor.Rows[i]["cd_icms_origem_mercadoria"]);

                clsUtil.EscreverAtributo(oXmlWriter, "nr_frequencia_skip_lote", v_dt_fornecedor.Rows[i]["nr_frequencia_skip_lote"]);
                clsUtil.EscreverAtributo(oXmlWriter, "nr_frequencia_skip_lote_utilizado", v_dt_fornecedor.Rows[i]["nr_frequencia_skip_lote_utilizado"]);
                clsUtil.EscreverAtributo(oXmlWriter, "nr_lead_time", v_dt_fornecedor.Rows[i]["nr_lead_time"]);
                oXmlWriter.WriteEndElement();
            }

            // Gera os clientes
            for (int i = 0; i < v_dt_cliente.Rows.Count; i++)
            {
                oXmlWriter.WriteStartElement("cliente");
                clsUtil.EscreverAtributo(oXmlWriter, "cd_cliente", v_dt_cliente.Rows[i]["cd_cliente"]);
                clsUtil.EscreverAtributo(oXmlWriter, "nr_codigo_materia_prima_cliente", v_dt_cliente.Rows[i]["nr_codigo_materia_prima_cliente"]);
                
                clsUtil.EscreverAtributo(oXmlWriter, "ds_observacao", v_dt_cliente.Rows[i]["ds_observacao"]);
                // Same rule as for suppliers: a null dt_referencia in a client row makes
                // Convert.ToDateTime throw.
                clsUtil.EscreverAtributo(oXmlWriter, "dt_referencia", Convert.ToDateTime(v_dt_cliente.Rows[i]["dt_referencia"]));
                clsUtil.EscreverAtributo(oXmlWriter, "vlr_materia_prima", v_dt_cliente.Rows[i]["vlr_materia_prima"]);
                clsUtil.EscreverAtributo(oXmlWriter, "ds_descricao", v_dt_cliente.Rows[i]["ds_descricao"]);

                clsUtil.EscreverAtributo(oXmlWriter, "cd_icms_origem_mercadoria", v_dt_cliente.Rows[i]["cd_icms_origem_mercadoria"]);

                // Lead Time Cliente
                clsUtil.EscreverAtributo(oXmlWriter, "nr_lead_time", v_dt_cliente.Rows[i]["nr_lead_time"]);
                
                oXmlWriter.WriteEndElement();
            }

            // Arquivos Fornecedores
            foreach (DataRow dr in v_dt_arq_fornecedores.Rows)
            {
                string arquivoFispq = dr["ds_arq_fispq"].ToString();
                string arquivoFicha = dr["ds_arq_ficha"].ToString();
                oXmlWriter.WriteStartElement("arq_fornecedor");
                clsUtil.EscreverAtributo(oXmlWriter, "cd_fornecedor", dr["cd_fornecedor"]);
                clsUtil.EscreverAtributo(oXmlWriter, "ds_session_id_fispq", dr["ds_session_id_fispq"]);
                if (arquivoFispq != "")
                {
                    clsUtil.EscreverAtributo(oXmlWriter, "ds_arq_fispq", dr["ds_arq_fispq"]);
                }
                else
                {
                    clsUtil.EscreverAtributo(oXmlWriter, "ds_arq_fispq", string.Empty);
                }
                clsUtil.EscreverAtributo(oXmlWriter, "ds_session_id_ficha", dr["ds_session_id_ficha"]);
                if (arquivoFicha != "")
                {
                    clsUtil.EscreverAtributo(oXmlWriter, "ds_arq_ficha", dr["ds_arq_ficha"]);
                }
                else
                {
                    clsUtil.EscreverAtributo(oXmlWriter, "ds_arq_ficha", string.Empty);
                }
                oXmlWriter.WriteEndElement();
            }

			// Closes dado_materia_prima and then xml. Close flushes the writer, so the
			// StringWriter holds the whole document before ToString reads it.
			oXmlWriter.WriteEndElement();
			oXmlWriter.WriteEndElement();
			oXmlWriter.Close();

			return oStringWriter.ToString();
		}
        /// <summary>
        /// Fills this instance from the selection procedure. Table 0, row 0 holds the scalar
        /// columns, and the later tables hold the collections, read by their default names Table1
        /// to Table4. Rows[0] throws when the code matches no record. Tables["Table2"] and
        /// Tables["Table3"] return null when absent, which makes .Rows throw, so the procedure must
        /// return at least four tables. The dictionaries are added to without being cleared, so a
        /// second call on the same instance repeats key 0 and Dictionary.Add throws.
        /// </summary>
        public override void Carregar(int codigoMateriaPrima)
        {           

            DataSet oDataSetRetorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { codigoMateriaPrima }));
           
            DataRow dr = oDataSetRetorno.Tables[0].Rows[0];

            // Keeps the requested code rather than reading it from the row.
            v_cd_materia_prima = codigoMateriaPrima;
            v_ds_materia_prima = CarregaDataRowString(dr, "ds_materia_prima");
            v_ds_codigo_barras = CarregaDataRowString(dr, "ds_codigo_barras");
            v_vlr_preco_venda = CarregaDataRowDecimal(dr, "vlr_preco_venda");
            v_vlr_custo = CarregaDataRowDecimal(dr, "vlr_custo");
            v_nr_quantidade_minima_estoque = CarregaDataRowDecimal(dr, "nr_quantidade_minima_estoque");
            v_nr_quantidade_maxima_estoque = CarregaDataRowDecimal(dr, "nr_quantidade_maxima_estoque");
            v_nr_codigo_materia_prima = CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_dt_ultima_entrada = CarregaDataRowDateTime(dr, "dt_ultima_entrada");
            v_vlr_encargos = CarregaDataRowDecimal(dr, "vlr_encargos");
            v_fg_insumo_interno = CarregaDataRowBoolean(dr, "fg_insumo_interno");
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");            
            v_nr_peso_especifico = CarregaDataRowDecimal(dr, "nr_peso_especifico");
            v_cd_dominio_categoria = CarregaDataRowInt(dr, "cd_dominio_categoria");
            v_ds_padrao_cor = CarregaDataRowString(dr, "ds_padrao_cor");
                                          
            // An empty ToString() (DBNull) maps to 0 before the enum cast. For example, a stored 2
            // becomes (Indexacao)2.
            v_ind_indexado = (Indexacao)(oDataSetRetorno.Tables[0].Rows[0]["ind_indexado"].ToString() == string.Empty ? 0 : Convert.ToInt32(oDataSetRetorno.Tables[0].Rows[0]["ind_indexado"]));
                  
           v_ds_ncm = CarregaDataRowString(dr, "ds_ncm");
           v_ds_observacao = CarregaDataRowString(dr, "ds_observacao");
           v_ds_dominio_categoria = CarregaDataRowString(dr, "ds_dominio_categoria");
           v_ds_dominio_paleta_cor = CarregaDataRowString(dr, "ds_dominio_paleta_cor");

           v_dt_ultimo_aumento = CarregaDataRowDateTime(dr, "dt_ultimo_aumento");
           v_vlr_ultimo_preco = CarregaDataRowDecimal(dr, "vlr_ultimo_preco");

           // The second result table becomes the supplier list that GerarXml walks.
           v_dt_fornecedor = oDataSetRetorno.Tables[1];
           v_cd_unidade_medida = CarregaDataRowInt(dr, "cd_unidade_medida");
           v_ds_unidade_medida = CarregaDataRowString(dr, "ds_unidade_medida");
           // Read with Convert.ToBoolean directly rather than a CarregaDataRow helper, so this
           // column has to hold a value in every row.
           v_fg_embalagem = Convert.ToBoolean(dr["fg_embalagem"]);
           v_nr_peso = CarregaDataRowDecimal(dr, "nr_peso");
           v_fg_ativo = CarregaDataRowBoolean(dr, "fg_ativo");
           v_ds_arquivo = CarregaDataRowString(dr, "ds_arquivo");
           v_cd_tipo_produto = CarregaDataRowInt(dr, "cd_tipo_produto");

           v_cd_icms_origem_mercadoria = CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
           v_ds_icms_origem_mercadoria = CarregaDataRowString(dr, "ds_icms_origem_mercadoria");

           // Campos do Cadastro
           v_cd_departamento = CarregaDataRowInt(dr, "cd_departamento");
           v_cd_familia = CarregaDataRowInt(dr, "cd_familia");
           v_cd_tipo_uso = CarregaDataRowInt(dr, "cd_tipo_uso");
           v_ds_enderecamento = CarregaDataRowString(dr, "ds_enderecamento");
           v_ds_departamento = CarregaDataRowString(dr, "ds_departamento");
           v_ds_familia = CarregaDataRowString(dr, "ds_familia");
           v_ds_tipo_uso = CarregaDataRowString(dr, "ds_tipo_uso");
           v_nr_conversao = CarregaDataRowDecimal(dr, "nr_conversao");

           v_fg_controle_qualidade = CarregaDataRowBoolean(dr, "fg_controle_qualidade");

           // Itens de Qualidade
           int iCount = 0;
           // The counter gives keys 0, 1, 2... in row order, so three quality rows become keys 0
           // to 2.
           foreach (DataRow row in oDataSetRetorno.Tables["Table2"].Rows)
           {
               v_qualidade_item.Add(iCount++, new clsQualidadeItem(row));
           }

           // Incompatibilidade de Materias Primas
           iCount = 0;
           foreach (DataRow row in oDataSetRetorno.Tables["Table3"].Rows)
           {
               v_materia_prima_incompativel.Add(iCount++, new clsMateriaPrimaIncompativel(row));
           }

           // Arquivos Fornecedores
           v_dt_arq_fornecedores = oDataSetRetorno.Tables["Table1"];
           // The client table is optional. Without it, v_dt_cliente keeps whatever it held before
           // the call.
           if (oDataSetRetorno.Tables.Contains("Table4"))
           {
               v_dt_cliente = oDataSetRetorno.Tables["Table4"];
           }
           // The DataTables kept in fields stay readable after the DataSet itself is disposed.
           oDataSetRetorno.Dispose();
        }

        /// <summary>
        /// Deletes one supplier file entry, identified by supplier, material and file type
        /// together.
        /// </summary>
        public void Excluir(int codigoFornecedor, int codigoMateriaPrima, int codigoTipoArquivo)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new object[]
            {
                codigoFornecedor,
                codigoMateriaPrima,
                codigoTipoArquivo
            }));
        }

        /// <summary>
        /// Writes a fresh CSV holding only a header line, with fields separated by semicolons and a
        /// trailing ';', in ISO-8859-1. caminho is concatenated directly, so it must end with a
        /// path separator. For example, "cargas/" with empresa "7" gives
        /// cargas/carga_fornecedor_materia_prima_7.csv.
        /// </summary>
        public void gerarCsvMateriaPrimaComFornecedor(string caminho, string empresa)
        {
            string linha = string.Empty;
            string c_str_arq_saida = "carga_fornecedor_materia_prima_" + empresa + ".csv";

            // Runs before the write, so the directory exists and any earlier file of the same name
            // is gone. Opening with append=true then still starts an empty file.
            validarCaminho(caminho, c_str_arq_saida);

            linha += "Codigo Materia Prima do Fornecedor" + ";";
            linha += "Valor da Materia Prima" + ";";

            using (StreamWriter sw = new StreamWriter(caminho + c_str_arq_saida, true, System.Text.Encoding.GetEncoding("ISO-8859-1")))
            {
                sw.WriteLine(linha);
            }
        }
        /// <summary>
        /// Loads one split CSV line for a supplier. separado[0] becomes ds_descricao and
        /// separado[1] becomes vlr_materia_prima, so the array needs at least two elements or the
        /// indexer throws. The XML is sent as text together with the user and supplier codes, and
        /// the returned DataSet is not read.
        /// </summary>
        public void SalvarCsvMateriaPrimaComFornecedor(string[] separado, string cd_usuario, string  cd_fornecedor)
        {


            StringWriter oStringWriter = new StringWriter();

            XmlWriter oXmlWriter = new XmlTextWriter(oStringWriter);

            oXmlWriter.WriteStartElement("xml");
            oXmlWriter.WriteStartElement("dado_materia_prima");
            clsUtil.EscreverAtributo(oXmlWriter, "ds_descricao", separado[0]);
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_materia_prima", separado[1]);
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            // Close must run before oStringWriter.ToString() below, or the closing tags would be
            // missing from the text passed to the procedure.
            oXmlWriter.Close();

            SqlHelper.ExecuteDataset(v_connectionstring, c_pr_carga_materia_prima_fornecedor, MinValueToNull(new object[]
            {
                oStringWriter.ToString(),
                cd_usuario,
                cd_fornecedor
            }));


          

       }

        /// <summary>
        /// Creates the directory before the file check, then removes an existing output file so the
        /// next writer starts from an empty file.
        /// </summary>
        public void validarCaminho(string caminho, string c_str_arq_saida)
        {
            if (!Directory.Exists(caminho))
            {
                Directory.CreateDirectory(caminho);
            }
            if (File.Exists(caminho + c_str_arq_saida))
            {
                File.Delete(caminho + c_str_arq_saida);
            }
        }
    }
}
