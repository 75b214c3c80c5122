/*
 * Extends Tinta.clsOrdemProducaoItem with customer, mould, cycle, setup, cost-centre and kit data.
 * It also holds five DataTables for occurrences, failures, operations, logbook entries and serial
 * numbers. IniciarVariavel first resets both base and local fields to markers: MinValue for
 * numbers and dates, empty strings, and null tables. Carregar then fills the fields from one
 * stored-procedure call whose result sets come in a fixed order; the DataRow constructor only
 * takes the key and delegates to Carregar. GerarXml writes this state as one
 * dado_ordem_producao_item element with nested children, so the tables must be loaded or assigned
 * before it runs.
 */
using System;
using lormero.AcessoDados;
using System.Xml;
using System.Data;

namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Objeto responsável pelo controle da Ordem de Produção Item para RA.
    /// </summary>
    public class clsOrdemProducaoItem : lormero.Negocio.Segmento.Tinta.clsOrdemProducaoItem,lormero.Negocio.Interfaces.IclsOrdemProducaoItemNovo
    {
        #region variaveis

        /// <summary>
        /// Each numeric and date field below uses its type's MinValue as the "not set" marker,
        /// assigned in IniciarVariavel. GerarXml checks that marker to decide whether
        /// nr_quantidade_refugada is written at all.
        /// </summary>
        protected decimal v_nr_quantidade_refugada;
        protected string v_nr_codigo_cliente;
        protected int v_cd_cliente;
        protected string v_ds_razao_social;
        protected DateTime v_dt_aberturaOP;
        protected DateTime v_dt_desejada;
        protected DateTime v_dt_entrega;
        protected string v_nr_molde;
        protected int v_nr_cavidades_peca;
        protected string v_ds_cor;
        protected bool v_fg_estufar;
        protected decimal v_nr_produto_reciclado;
        protected int v_nr_operacoes;        
        protected string v_nr_tempo_ciclo_individual;
        protected string v_nr_tempo_ciclo_total;
        /// <summary>
        /// The five DataTable fields are null after IniciarVariavel until Carregar or a setter
        /// assigns them. GerarXml iterates every one of them, so all five must be set before it is
        /// called.
        /// </summary>
        protected DataTable v_dt_ocorrencia;
        protected DataTable v_dt_falha;
        protected DataTable v_dt_operacoes;
        protected DataTable v_dt_serial_number_lote;
        protected DataTable v_dt_diario;
        protected DateTime v_dt_setup_inicio;
        protected DateTime v_dt_setup_fim;
        protected int v_cd_setup_usuario;
        protected string v_ds_setup_responsavel;
        protected int v_nr_setup_refugo;
        /// <summary>
        /// Carregar does not read this column, so the value stays 0 from IniciarVariavel unless
        /// ModeloAtualizacao is set. It is still written as ind_atualizacao.
        /// </summary>
        protected int v_ind_atualizacao;
        /// <summary>
        /// Neither reset by IniciarVariavel nor loaded by Carregar, so it holds decimal's default 0
        /// until Peso_Especifico is assigned. GerarXml does not write it.
        /// </summary>
        protected decimal v_nr_peso_especifico;
        protected string v_ds_maquinas_producao;
        protected int v_cd_centro_custo;
        protected int v_cd_usuario_responsavel_centro_custo;
        protected string v_ds_centro_custo;
        protected string v_ds_responsavel_centro_custo;
        protected int v_nr_cavidade_ativa;
        protected int v_cd_produto_kit;
        /// <summary>
        /// Private, unlike its neighbours, so subclasses reach it only through TempoCicloTotal1.
        /// </summary>
        private string v_nr_tempo_ciclo_total1;
        protected int v_nr_operacoes1;
        /// <summary>
        /// Reset to int.MinValue and written as cd_inventario, but Carregar does not read it, so
        /// only the Inventario setter changes it.
        /// </summary>
        protected int v_cd_inventario;

        #endregion

        #region propriedadesSobrescritas

        /// <summary>
        /// Peso específico na Ordem de Produção.
        /// </summary>
        public decimal Peso_Especifico
        {
            get { return v_nr_peso_especifico; }
            set { v_nr_peso_especifico = value; }
        }

        /// <summary>
        /// Relacionado a forma como os dados atualizaro ( 0 = rascunho ; 1 = ficha imarkinng; 2 = monitoramento; 3 = offline; 4 = online)
        /// </summary>
        public int ModeloAtualizacao
        {
            get { return v_ind_atualizacao; }
            set { v_ind_atualizacao = value; }
        }

        /// <summary>
        /// Cavidade ativa
        /// </summary>
        public int CavidadeAtiva
        {
            // Loaded from nr_cavidade_ativa and written back under the same name; stays
            // int.MinValue on a default-constructed object.
            get { return v_nr_cavidade_ativa; }
            set { v_nr_cavidade_ativa = value; }
        }

        /// <summary>
        /// data inicio do setup
        /// </summary>
        public DateTime SetupInicio
        {
            // Setup start and end are loaded from dt_setup_inicio and dt_setup_fim and written
            // back as-is, including DateTime.MinValue when no setup was recorded.
            get { return v_dt_setup_inicio; }
            set { v_dt_setup_inicio = value; }
        }

        /// <summary>
        /// data fim do setup
        /// </summary>
        public DateTime SetupFim
        {
            get { return v_dt_setup_fim; }
            set { v_dt_setup_fim = value; }
        }

        /// <summary>
        /// codigo usuario do setup
        /// </summary>
        public int SetupCodigoUsuario
        {
            get { return v_cd_setup_usuario; }
            set { v_cd_setup_usuario = value; }
        }

        /// <summary>
        /// nome do usuario do setup
        /// </summary>
        public string SetupNomeResponsavel
        {
            get { return v_ds_setup_responsavel; }
            set { v_ds_setup_responsavel = value; }
        }

        /// <summary>
        /// quantidade refugada do setup
        /// </summary>
        public int SetupQtdeRefugada
        {
            // Setup scrap is an int, while QuantidadeRefugada is a decimal; both keep their own
            // MinValue marker.
            get { return v_nr_setup_refugo; }
            set { v_nr_setup_refugo = value; }
        }

		/// <summary>
        /// Data table com informacoes do formulario de diario de bordo
        /// </summary>
        public DataTable DiarioBordo
        {
            // Each row must provide cd_ordem_producao_item, cd_usuario, dt_data and ds_observacao.
            // GerarXml writes only rows whose cd_usuario is not int.MinValue.
            get { return v_dt_diario; }
            set { v_dt_diario = value; }
        }

        /// <summary>
        /// Quantidade Refugada da ordem de Producao.
        /// </summary>
        public decimal QuantidadeRefugada
        {
            // Written by GerarXml only when it is not decimal.MinValue, and then as a rounded int.
            get { return v_nr_quantidade_refugada; }
            set { v_nr_quantidade_refugada = value; }
        }

        /// <summary>
        /// Código do produto do cliente.
        /// </summary>
        public string CodigoProdutoCliente
        {
            // Read-only, like the customer, date, mould, colour and cycle properties that follow.
            // Within this class these fields are filled only by Carregar, so a default-constructed
            // object returns their empty markers.
            get { return v_nr_codigo_cliente; }
        }
        
        /// <summary>
        /// Código do Cliente.
        /// </summary>
        public int CodigoCliente
        {
            get { return v_cd_cliente; }
        }
        
        /// <summary>
        /// Razão Social do Cliente.
        /// </summary>
        public string RazaoSocialCliente
        {
            get { return v_ds_razao_social; }
        }
        
        /// <summary>
        /// Data de Abertura da Ordem de Produção.
        /// </summary>
        public DateTime DataAberturaOP
        {
            get { return v_dt_aberturaOP; }
        }
        
        /// <summary>
        /// Data Desejada da Ordem de Produção.
        /// </summary>
        public DateTime DataDesejada
        {
            get { return v_dt_desejada; }
        }

        /// <summary>
        /// Data de Entrega da Ordem de Produção.
        /// </summary>
        public DateTime DataEntrega
        {
            get { return v_dt_entrega; }
        }
        
        /// <summary>
        /// Número do Molde.
        /// </summary>
        public string NumeroMolde
        {
            get { return v_nr_molde; }
        }

        /// <summary>
        /// Quantidade de cavidades da peça.
        /// </summary>
        public int CavidadesPeca
        {
            get { return v_nr_cavidades_peca; }
        }

        /// <summary>
        /// Cor da peça.
        /// </summary>
        public string CorPeca
        {
            get { return v_ds_cor; }
        }

        /// <summary>
        /// Estufar.
        /// </summary>
        public bool Estufar
        {
            get { return v_fg_estufar; }
        }

        /// <summary>
        /// Producto reciclado em percentual.
        /// </summary>
        public decimal PercentualReciclado
        {
            get { return v_nr_produto_reciclado; }
        }
        
        /// <summary>
        /// Quantidade de operações existentes na Ordem de Produção Item (OP).
        /// </summary>
        public int QtdeOperacoes
        {
            get { return v_nr_operacoes; }
        }

        /// <summary>
        /// Quantidade de operações existentes na Ordem de Produção Item (OP).
        /// </summary>
        public int QtdeOperacoes1
        {
            // Same shape as QtdeOperacoes but read from the separate nr_operacoes1 column.
            get { return v_nr_operacoes1; }
        }
        
        /// <summary>
        /// Tempo de um ciclo individual (em segundos).
        /// </summary>
        public string TempoCicloIndividual
        {
            get { return v_nr_tempo_ciclo_individual; }
        }
        
        /// <summary>
        /// Tempo total de todos os ciclos (em segundos).
        /// </summary>
        public string TempoCicloTotal
        {
            get { return v_nr_tempo_ciclo_total; }
        }

        /// <summary>
        /// Tempo total de todos os ciclos (em segundos).
        /// </summary>
        public string TempoCicloTotal1
        {
            // Loaded from nr_tempo_ciclo_total1; the text is returned exactly as the query
            // delivered it, with no parsing.
            get { return v_nr_tempo_ciclo_total1; }
        }
        
        /// <summary>
        /// DataTable contendo o item dentro das ocorrências lançadas.
        /// </summary>
        public DataTable Ocorrencias
        {
            // Rows are written as dado_occorrencia children only when dt_data is not
            // DateTime.MinValue. An assigned table needs the cd_ordem_producao_item, dt_data,
            // hr_inicial, hr_final and cd_tipo_ocorrencia columns.
            get { return v_dt_ocorrencia; }
            set { v_dt_ocorrencia = value; }
        }

        /// <summary>
        /// DataTable contendo o item dentro das falhas lançadas.
        /// </summary>
        public DataTable Falhas
        {
            // An assigned table needs cd_ordem_producao_item, dt_data, hr_inicial, hr_final,
            // nr_quantidade and cd_tipo_falha. Rows dated DateTime.MinValue are skipped on output.
            get { return v_dt_falha; }
            set { v_dt_falha = value; }
        }
        
        /// <summary>
        /// DataTable contendo o item dentro das operações lançadas para a ordem de produção.
        /// </summary>
        public DataTable Operacoes
        {
            // Besides the fixed columns, GerarXml reads cd_maquina and the two
            // cd_projeto_desenvolvimento_operacoes_* columns by name. An assigned table must
            // contain them even when they are null.
            get { return v_dt_operacoes; }
            set { v_dt_operacoes = value; }
        }

        public DataTable SerialNumberLote
        {
            // Every row is written with no filter, using the nr_item, nr_serial_number and
            // fg_movimentou columns.
            get { return v_dt_serial_number_lote; }
            set { v_dt_serial_number_lote = value; }
        }

        /// <summary>
        /// codigo centro de custo
        /// </summary>
        public int CentroCusto
        {
            // Cost-centre code, responsible user and both descriptions are loaded by Carregar but
            // not written by GerarXml.
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }

        /// <summary>
        /// codigo usuario  resp. centro de custo
        /// </summary>
        public int ResponsavelCentroCusto
        {
            get { return v_cd_usuario_responsavel_centro_custo; }
            set { v_cd_usuario_responsavel_centro_custo = value; }
        }

        /// <summary>
        /// descrição centro de custo
        /// </summary>
        public string DescricaoCentroCusto
        {
            get { return v_ds_centro_custo; }
            set { v_ds_centro_custo = value; }
        }

        /// <summary>
        /// descrição responsável do centro de custo
        /// </summary>
        public string DescricaoResponsavelCentroCusto
        {
            get { return v_ds_responsavel_centro_custo; }
            set { v_ds_responsavel_centro_custo = value; }
        }

        /// <summary>
        /// descrição maquinas de produção
        /// </summary>
        public string DescricaoMaquinasProducao
        {
            get { return v_ds_maquinas_producao; }
            set { v_ds_maquinas_producao = value; }
        }

        /// <summary>
        /// Codigo do produto do kit
        /// </summary>
        public int CodigoProdutoKit
        {
            // Loaded from cd_produto_kit; not written by GerarXml.
            get { return v_cd_produto_kit; }
            set { v_cd_produto_kit = value; }
        }

        public int Inventario
        {
            get { return v_cd_inventario; }
            set { v_cd_inventario = value; }
        }		
        #endregion
        
        #region metodosconstrutores

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public clsOrdemProducaoItem()
        {
            // Only resets fields. Nothing is loaded, so the DataTables stay null until assigned.
            IniciarVariavel();
        }
        
        /// <summary>
        /// Construtor onde é passado uma linha de Ordem de Produção Item.
        /// </summary>
        public clsOrdemProducaoItem(DataRow drOrdemProducaoItem)
        {
            // Only cd_ordem_producao_item is taken from the row; everything else comes from a
            // fresh query in Carregar. The row may therefore come from any result set carrying
            // that key, but a DBNull key makes Convert.ToInt32 throw.
            IniciarVariavel();
            Carregar(Convert.ToInt32(drOrdemProducaoItem["cd_ordem_producao_item"]));
        }

        #endregion

        #region metodosSobrescritos

        /// <summary>
        /// Inicia as variáveis locais com valores vazios.
        /// </summary>
        protected override void IniciarVariavel()
        {
            // Base fields are reset first so that the inherited Tinta fields also start from their
            // empty markers before Carregar overwrites them.
            base.IniciarVariavel();
            v_nr_quantidade_refugada = decimal.MinValue;
            v_nr_codigo_cliente = string.Empty;
            v_cd_cliente = int.MinValue;
            v_ds_razao_social = string.Empty;
            v_dt_aberturaOP = DateTime.MinValue;
            v_dt_desejada = DateTime.MinValue;
            v_dt_entrega = DateTime.MinValue;
            v_nr_molde = string.Empty;
            v_nr_cavidades_peca = int.MinValue;
            v_ds_cor = string.Empty;
            v_fg_estufar = false;
            v_nr_produto_reciclado = decimal.MinValue;
            v_nr_operacoes = int.MinValue;
            v_nr_operacoes1 = int.MinValue;
            v_nr_tempo_ciclo_individual = string.Empty;
            v_nr_tempo_ciclo_total = string.Empty;
            v_nr_tempo_ciclo_total1 = string.Empty;
            // Null rather than empty tables, so GerarXml needs them replaced before use.
            v_dt_ocorrencia = null;
            v_dt_falha = null;
            v_dt_operacoes = null;
            v_dt_serial_number_lote = null;
            v_dt_diario = null;
            v_dt_setup_inicio = DateTime.MinValue;
            v_dt_setup_fim = DateTime.MinValue;
            v_cd_setup_usuario = int.MinValue;
            v_nr_setup_refugo = int.MinValue;
            v_ds_setup_responsavel = string.Empty;
            // Zero is the first value in the ModeloAtualizacao list. Apart from its setter, this
            // is the only place the field is assigned.
            v_ind_atualizacao = 0;
            v_ds_maquinas_producao = string.Empty;
            v_cd_centro_custo = int.MinValue;
            v_cd_usuario_responsavel_centro_custo = int.MinValue;
            v_ds_centro_custo = string.Empty;
            v_ds_responsavel_centro_custo = string.Empty;
            v_nr_cavidade_ativa = int.MinValue;
            v_cd_produto_kit = int.MinValue;
            v_cd_inventario = int.MinValue;
        }

        /// <summary>
        /// Gerar XML.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            // grava registro ordem de produção item
            writer.WriteStartElement("dado_ordem_producao_item");
                // Inherited fields come first, then the local setup, cavity and inventory fields.
                // Each is passed as held, including MinValue markers, and clsUtil.EscreverAtributo
                // decides how those appear.
                clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
                clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
                clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
                clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
                clsUtil.EscreverAtributo(writer, "nr_quantidade_bombonas", v_nr_quantidade_bombonas);
                clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
                clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
                clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
                clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
                clsUtil.EscreverAtributo(writer, "nr_quantidade_produzida", v_nr_quantidade_produzida);
                clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
                clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
                // v_fg_finalizado is the Tinta Status enum, so Convert.ToInt32 writes its
                // underlying number, not its name.
                clsUtil.EscreverAtributo(writer, "fg_finalizado", Convert.ToInt32(v_fg_finalizado));
                clsUtil.EscreverAtributo(writer, "ind_atualizacao", v_ind_atualizacao);
                clsUtil.EscreverAtributo(writer, "dt_setup_inicio", v_dt_setup_inicio);
                clsUtil.EscreverAtributo(writer, "dt_setup_fim", v_dt_setup_fim);
                clsUtil.EscreverAtributo(writer, "cd_setup_usuario", v_cd_setup_usuario);
                clsUtil.EscreverAtributo(writer, "nr_setup_refugo", v_nr_setup_refugo);
                clsUtil.EscreverAtributo(writer, "nr_cavidade_ativa", v_nr_cavidade_ativa);
                clsUtil.EscreverAtributo(writer, "cd_inventario", v_cd_inventario);

                // Unlike the attributes above, this one is left out entirely while it holds
                // decimal.MinValue. Convert.ToInt32 rounds to the nearest integer, with halves
                // going to even: 12.7 is written as 13 and 2.5 as 2.
                if (v_nr_quantidade_refugada != decimal.MinValue)
                {
                    clsUtil.EscreverAtributo(writer, "nr_quantidade_refugada", Convert.ToInt32(v_nr_quantidade_refugada));
                }
            
                // grava ordem de produção item matéria prima
                foreach (clsOrdemProducaoItemMateriaPrima obj in v_ordem_producao_item_materia_prima.Values)
                {
                    obj.GerarXml(writer);
                }
                //grava ocorrencia
                for (int i = 0; i < v_dt_ocorrencia.Rows.Count; i++)
                {
                    // Rows whose date converts to DateTime.MinValue are treated as placeholders
                    // and skipped. A DBNull dt_data makes Convert.ToDateTime throw, so every row
                    // needs a real value there.
                    if (Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["dt_data"]) != DateTime.MinValue)
                    {
                        writer.WriteStartElement("dado_ocorrencia");
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_ocorrencia.Rows[i]["cd_ordem_producao_item"]));
                        clsUtil.EscreverAtributo(writer, "dt_data", Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["dt_data"]));
                        clsUtil.EscreverAtributo(writer, "hr_inicial", Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["hr_inicial"]));
                        clsUtil.EscreverAtributo(writer, "hr_final", Convert.ToDateTime(v_dt_ocorrencia.Rows[i]["hr_final"]));
                        clsUtil.EscreverAtributo(writer, "cd_tipo_ocorrencia", Convert.ToInt32(v_dt_ocorrencia.Rows[i]["cd_tipo_ocorrencia"]));
                        writer.WriteEndElement();
                    }
                }
                
                //grava falha
                for (int i = 0; i < v_dt_falha.Rows.Count; i++)
                {
                    // Same placeholder rule as occurrences. Quantity keeps its decimal form here,
                    // whereas operations write it as an int.
                    if (Convert.ToDateTime(v_dt_falha.Rows[i]["dt_data"]) != DateTime.MinValue)
                    {
                        writer.WriteStartElement("dado_falha");
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_falha.Rows[i]["cd_ordem_producao_item"]));
                        clsUtil.EscreverAtributo(writer, "dt_data", Convert.ToDateTime(v_dt_falha.Rows[i]["dt_data"]));
                        clsUtil.EscreverAtributo(writer, "hr_inicial", Convert.ToDateTime(v_dt_falha.Rows[i]["hr_inicial"]));
                        clsUtil.EscreverAtributo(writer, "hr_final", Convert.ToDateTime(v_dt_falha.Rows[i]["hr_final"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(v_dt_falha.Rows[i]["nr_quantidade"]));
                        clsUtil.EscreverAtributo(writer, "cd_tipo_falha", Convert.ToInt32(v_dt_falha.Rows[i]["cd_tipo_falha"]));
                        writer.WriteEndElement();
                    }
                }

                //grava operação
                for (int i = 0; i < v_dt_operacoes.Rows.Count; i++)
                {
                    // Operations are filtered on cd_usuario instead of a date, so a row whose user
                    // is int.MinValue is skipped.
                    if (Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_usuario"]) != int.MinValue)
                    {
                        writer.WriteStartElement("dado_operacao");
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_ordem_producao_item"]));
                        clsUtil.EscreverAtributo(writer, "cd_usuario", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_usuario"]));
                        clsUtil.EscreverAtributo(writer, "dt_inicial", Convert.ToDateTime(v_dt_operacoes.Rows[i]["dt_inicial"]));
                        clsUtil.EscreverAtributo(writer, "dt_final", Convert.ToDateTime(v_dt_operacoes.Rows[i]["dt_final"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToInt32(v_dt_operacoes.Rows[i]["nr_quantidade"]));
                        clsUtil.EscreverAtributo(writer, "nr_contador_inicial", Convert.ToInt32(v_dt_operacoes.Rows[i]["nr_contador_inicial"]));
                        clsUtil.EscreverAtributo(writer, "nr_contador_final", Convert.ToInt32(v_dt_operacoes.Rows[i]["nr_contador_final"]));
                        clsUtil.EscreverAtributo(writer, "cd_maquina_utilizada", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_maquina_utilizada"]));
                        // DBNull.ToString() returns an empty string, so a null cd_maquina leaves
                        // the attribute out. A present value is written under the different name
                        // cd_segmento_usinagem_maquina.
                        if (v_dt_operacoes.Rows[i]["cd_maquina"].ToString() != string.Empty)
                        {
                            clsUtil.EscreverAtributo(writer, "cd_segmento_usinagem_maquina", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_maquina"]));
                        }

                        // The two project-operation keys follow the same rule: written only when
                        // the cell is neither null nor empty text, and otherwise omitted.
                        if (v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_tapecaria"].ToString() != string.Empty)
                        {
                            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento_operacoes_tapecaria", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_tapecaria"]));
                        }

                        if (v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_formagem"].ToString() != string.Empty)
                        {
                            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento_operacoes_formagem", Convert.ToInt32(v_dt_operacoes.Rows[i]["cd_projeto_desenvolvimento_operacoes_formagem"]));
                        }
                        writer.WriteEndElement();
                    }
                }

                // Logbook rows use the same cd_usuario filter as operations. ds_observacao goes
                // through ToString, so a null cell becomes an empty attribute value.
                for (int i = 0; i < v_dt_diario.Rows.Count; i++)
                {
                    if (Convert.ToInt32(v_dt_diario.Rows[i]["cd_usuario"]) != int.MinValue)
                    {
                        writer.WriteStartElement("dado_diario");
                        clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", Convert.ToInt32(v_dt_diario.Rows[i]["cd_ordem_producao_item"]));                        
                        clsUtil.EscreverAtributo(writer, "cd_usuario", Convert.ToInt32(v_dt_diario.Rows[i]["cd_usuario"]));
                        clsUtil.EscreverAtributo(writer, "dt_data", Convert.ToDateTime(v_dt_diario.Rows[i]["dt_data"]));
                        clsUtil.EscreverAtributo(writer, "ds_observacao", v_dt_diario.Rows[i]["ds_observacao"].ToString());
                        writer.WriteEndElement();
                    }
                }

                // Serial numbers are written with no filter and carry no cd_ordem_producao_item
                // attribute. fg_movimentou is the cell's ToString text, so a bool cell gives True
                // or False.
                for (int i = 0; i < v_dt_serial_number_lote.Rows.Count; i++)
                {
                    writer.WriteStartElement("dado_serial_number_lote");
                        clsUtil.EscreverAtributo(writer, "nr_item", Convert.ToInt32(v_dt_serial_number_lote.Rows[i]["nr_item"]));
                        clsUtil.EscreverAtributo(writer, "nr_serial_number", v_dt_serial_number_lote.Rows[i]["nr_serial_number"].ToString());
                        clsUtil.EscreverAtributo(writer, "fg_movimentou", v_dt_serial_number_lote.Rows[i]["fg_movimentou"].ToString());
                    writer.WriteEndElement();
                }
            // Closes dado_ordem_producao_item only after all children, so every nested element
            // lies inside it.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Carregar OrdemProducaoItem pelo código OrdemProducaoItem.
        /// </summary>       
        public override void Carregar(int codigoOrdemProducaoItem)
        {
            // One call to the procedure named by c_pr_seleciona returns every result set used
            // below. The key is passed through MinValueToNull first.
            DataSet dsOPI = SqlHelper.ExecuteDataset(v_connectionstring,
                clsOrdemProducaoItem.c_pr_seleciona,
                MinValueToNull(codigoOrdemProducaoItem));

            // Table 0 must hold at least one row, the item itself; if it is empty, Rows[0] throws
            // IndexOutOfRangeException. Table 1 carries the raw-material lines.
            DataRow drOPI = dsOPI.Tables[0].Rows[0];
            DataTable dtOPIMP = dsOPI.Tables[1];


            // Inherited fields are assigned directly here; base.Carregar is not called, so only
            // the columns listed below are read.
            v_cd_ordem_producao_item = CarregaDataRowInt(drOPI, "cd_ordem_producao_item");
            v_cd_ordem_producao = CarregaDataRowInt(drOPI, "cd_ordem_producao");
            v_cd_pedido_venda = CarregaDataRowInt(drOPI, "cd_pedido_venda");
            v_cd_produto = CarregaDataRowInt(drOPI, "cd_produto");
            v_nr_lote = CarregaDataRowString(drOPI, "nr_lote");
            v_nr_quantidade_bombonas = CarregaDataRowInt(drOPI, "nr_quantidade_bombonas");
            v_ds_observacao = CarregaDataRowString(drOPI, "ds_observacao");
            v_dt_fabricacao = CarregaDataRowDateTime(drOPI, "dt_fabricacao");
            v_dt_validade = CarregaDataRowDateTime(drOPI, "dt_validade");
            v_nr_quantidade = CarregaDataRowDecimal(drOPI, "nr_quantidade");
            v_nr_quantidade_produzida = CarregaDataRowDecimal(drOPI, "nr_quantidade_produzida");
            v_nr_codigo_produto = CarregaDataRowString(drOPI, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(drOPI, "ds_produto");
            // The byte is cast straight to the Status enum. A byte with no matching member is kept
            // as that bare number and written back the same way.
            v_fg_finalizado = (lormero.Negocio.Segmento.Tinta.clsOrdemProducaoItem.Status) CarregaDataRowByte(drOPI, "fg_finalizado");
            v_nr_quantidade_litros = CarregaDataRowDecimal(drOPI, "nr_quantidade_litros");
            v_nr_quantidade_envase = CarregaDataRowDecimal(drOPI, "nr_quantidade_envase");
            v_nr_quantidade_refugada = CarregaDataRowDecimal(drOPI, "nr_quantidade_refugada");

            v_nr_codigo_cliente = CarregaDataRowString(drOPI, "nr_codigo_cliente");
            v_cd_cliente = CarregaDataRowInt(drOPI, "cd_cliente");
            v_ds_razao_social = CarregaDataRowString(drOPI, "ds_razao_social");
            v_dt_aberturaOP = CarregaDataRowDateTime(drOPI, "dt_aberturaOP");
            v_dt_desejada = CarregaDataRowDateTime(drOPI, "dt_desejada");
            v_dt_entrega = CarregaDataRowDateTime(drOPI, "dt_entrega");
            v_nr_molde = CarregaDataRowString(drOPI, "nr_molde");
            v_nr_cavidades_peca = CarregaDataRowInt(drOPI, "nr_cavidades_peca");
            v_ds_cor = CarregaDataRowString(drOPI, "ds_cor");
            v_fg_estufar = CarregaDataRowBoolean(drOPI, "fg_estufar");
            v_nr_produto_reciclado = CarregaDataRowDecimal(drOPI, "nr_produto_reciclado");
            v_nr_operacoes = CarregaDataRowInt(drOPI, "nr_operacoes");
            v_nr_operacoes1 = CarregaDataRowInt(drOPI, "nr_operacoes1");
            v_nr_tempo_ciclo_individual = CarregaDataRowString(drOPI, "nr_tempo_ciclo_individual");
            v_nr_tempo_ciclo_total = CarregaDataRowString(drOPI, "nr_tempo_ciclo_total");
            v_nr_tempo_ciclo_total1 = CarregaDataRowString(drOPI, "nr_tempo_ciclo_total1");
            v_dt_setup_inicio = CarregaDataRowDateTime(drOPI, "dt_setup_inicio");
            v_dt_setup_fim = CarregaDataRowDateTime(drOPI, "dt_setup_fim");
            v_cd_setup_usuario = CarregaDataRowInt(drOPI, "cd_setup_usuario");            
            v_nr_setup_refugo = CarregaDataRowInt(drOPI, "nr_setup_refugo");
            v_ds_maquinas_producao = CarregaDataRowString(drOPI, "ds_maquinas_producao");
            v_cd_centro_custo = CarregaDataRowInt(drOPI, "cd_centro_custo");
            v_cd_usuario_responsavel_centro_custo = CarregaDataRowInt(drOPI, "cd_usuario_responsavel_centro_custo");
            v_ds_centro_custo = CarregaDataRowString(drOPI, "ds_centro_custo");
            // The description comes from ds_nome_responsavel_centro_custo, whose name differs from
            // the field's.
            v_ds_responsavel_centro_custo = CarregaDataRowString(drOPI, "ds_nome_responsavel_centro_custo");
            v_nr_cavidade_ativa = CarregaDataRowInt(drOPI, "nr_cavidade_ativa");
            v_cd_produto_kit = CarregaDataRowInt(drOPI, "cd_produto_kit");
            
            // Result-set order is fixed: 2 is operations, 3 failures, 4 occurrences, 5 logbook and
            // 6 serial numbers. The procedure must return all seven tables, or the index throws.
            v_dt_ocorrencia = dsOPI.Tables[4];
            v_dt_falha = dsOPI.Tables[3];
            v_dt_operacoes = dsOPI.Tables[2];
            v_dt_diario = dsOPI.Tables[5];
            v_dt_serial_number_lote = dsOPI.Tables[6];
            // The raw-material table is kept both as a DataTable and, below, as one
            // clsOrdemProducaoItemMateriaPrima per row.
            v_dt_ordem_producao_itens_materia_prima = dtOPIMP;
            // Keys are the row positions 0, 1, 2 and so on, in result order.
            int i = 0;
            foreach (DataRow dr in dtOPIMP.Rows)
            {
                v_ordem_producao_item_materia_prima.Add(i++, new clsOrdemProducaoItemMateriaPrima(dr));
            }
            // Called only after every table and row reference has been read and stored in fields.
            dtOPIMP.Dispose();
            dsOPI.Dispose();
        }

        #endregion
    }//fim classe clsOrdemProducaoItem
}//fim namespace lormero.Negocio.Segmento.Autopeca
