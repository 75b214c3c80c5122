/*
 * Holds one development record of a project request and moves it to and from the database through
 * three stored procedures. The record carries cost figures, quantities, product data, quality
 * checklist flags and eight DataTables of child rows. Carregar runs the select procedure and fills
 * the scalar fields from the first row of result set 0 and the eight tables from result sets 1
 * through 8. Inserir and Alterar both turn the whole object into one XML string with GerarXml and
 * pass it, along with the user code, to the insert or update procedure. Because GerarXml walks
 * every child table, all eight must be assigned, by Carregar or by the caller, before either save
 * call.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Empresas.Talbevex
{
    /// <summary>
    /// Classe responsável pela lógica da entidade DesenvolvimentoProjeto
    /// </summary>
    /// 
    /// <remarks>
    /// Warning: Classe de Negócio Gerada Automaticamente Pela sisGerador
    ///          Veja [definição] na Wiki Oficial do eGestão
    /// </remarks>
    public class clsDesenvolvimentoProjeto : clsBase
    {
        #region Variáveis

        /// <summary>
        /// Names of the insert, update and select stored procedures, fixed in the constructor.
        /// Inserir, Alterar and Carregar run them through SqlHelper against the inherited
        /// v_connectionstring.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        /// <summary>
        /// Integer codes and counts start at int.MinValue rather than 0, so an unset value can be
        /// told apart from a real zero. The child-row check in GerarXml treats int.MinValue the
        /// same way.
        /// </summary>
        protected int v_cd_projeto_desenvolvimento;
        protected int v_cd_projeto_solicitacao;
        /// <summary>
        /// Flags start false and have no separate unset state, so a flag that was never set goes
        /// out exactly like an explicit false.
        /// </summary>
        protected Boolean v_fg_finalizado;
        protected Boolean v_fg_selecionado;
        protected string v_nr_codigo_produto_cliente;
        /// <summary>
        /// Money amounts, rates and decimal quantities start at decimal.MinValue in the
        /// constructor, mirroring the int.MinValue convention used for codes.
        /// </summary>
        protected decimal v_vlr_final_unitario;
        protected decimal v_vlr_custo_desenvolvimento;
        protected decimal v_vlr_custo_molde;
        protected decimal v_vlr_custo_formagem_material;
        protected decimal v_vlr_custo_formagem_mo;
        protected decimal v_vlr_custo_finalizacao;
        protected decimal v_vlr_custo_tapecaria;
        protected decimal v_vlr_custo_acabamento_mo;
        protected decimal v_vlr_custo_total;
        protected decimal v_vlr_overhead;
        protected decimal v_vlr_margem;
        protected decimal v_vlr_impostos;
        protected decimal v_vlr_adicional_comercial;
        protected int v_nr_desenvolvimento_qtde_prevista;
        protected decimal v_nr_desenvolvimento_qtde_horas;
        protected int v_nr_desenvolvimento_qtde_viagens;
        protected decimal v_vlr_desenvolvimento_viagem;
        protected decimal v_vlr_desenvolvimento_custo;
        protected decimal v_nr_modelagem_qtde_mo;
        protected int v_cd_formagem_maquina_eva;
        protected int v_nr_formagem_qtde_pecas_forma;
        protected int v_nr_formagem_qtde_hora_eva;
        protected decimal v_nr_formagem_qtde_hora_producao;
        protected int v_nr_embalagem_quantidade_itens;
        protected int v_nr_embalagem_quantidade_embalagem;
        protected decimal v_vlr_custo_frete;
        protected decimal v_vlr_embalagem_finalizacao_unitario;
        protected string v_ds_observacoes;
        protected string v_ds_produto;
        protected int v_cd_ncm;
        protected int v_cd_icms_origem_mercadoria;
        protected int v_cd_unidade_medida;
        protected string v_ds_unidade_medida;
        protected string v_nr_codigo_produto;
        /// <summary>
        /// The constructor does not assign this field, so it starts at the language default 0
        /// rather than int.MinValue. Only the write-only CodigoClienteExistente sets it, and
        /// Carregar never loads it. GerarXml sends it as "cd_cliente".
        /// </summary>
        protected int v_cd_cliente;
        /// <summary>
        /// These eight tables stay null after construction. Carregar points them at result sets 1
        /// to 8 in this order: modelagem, formagem, tapeçaria, finalização, embalagem, tapeçaria
        /// operations, formagem operations, then quality. GerarXml enumerates each table's Rows, so
        /// a table left null stops serialization before any procedure is called.
        /// </summary>
        protected DataTable v_dt_materiais_modelagem;
        protected DataTable v_dt_materiais_formagem;
        protected DataTable v_dt_materiais_tapecaria;
        protected DataTable v_dt_materiais_finalizacao;
        protected DataTable v_dt_materiais_embalagem;
        protected DataTable v_dt_operacoes_tapecaria;
        protected DataTable v_dt_operacoes_formagem;
        protected DataTable v_dt_qualidade;
        /// <summary>
        /// Like v_cd_cliente, this field is not initialized by the constructor and starts at 0. It
        /// is set only through CodigoProdutoExistente, is never loaded by Carregar, and goes out in
        /// the XML under the name "produto_existente", which differs from the field name.
        /// </summary>
        protected int v_cd_produto_existente;
        protected Boolean v_fg_molde_amortizado;
        protected string v_ds_observacao_embalagem;
        protected int v_cd_tapecaria_maquina;
        protected decimal v_nr_tapecaria_qtde_hora;
        protected decimal v_nr_tapecaria_custo_costura;
        protected string v_nr_molde;
        /// <summary>
        /// Holds whatever integer the caller or the loaded row supplies. Nothing in this class
        /// checks it against the status codes listed on StatusProjeto.
        /// </summary>
        protected int v_ind_status;
        protected Boolean v_fg_equipamentos_adequados;
        protected Boolean v_fg_disponibilidade_maquina;
        protected Boolean v_fg_atender_especificacao;
        protected Boolean v_fg_requisitos_estatutarios;
        protected Boolean v_fg_requisitos_necessarios;
        /// <summary>
        /// Código da Máquina para a Tapeçaria.
        /// @ignore
        /// </summary>
        public int CodigoMaquinaTapecaria
        {
            // Read and written as the "cd_tapecaria_maquina" column and XML attribute, so the
            // property name does not match the stored name.
            set { this.v_cd_tapecaria_maquina = value; }
            get { return this.v_cd_tapecaria_maquina; }
        }
        /// <summary>
        /// Quantidade de Horas da Máquina da Tapeçaria.
        /// @ignore
        /// </summary>
        public decimal QtdeMaquinaTapecaria
        {
            // Stored as "nr_tapecaria_qtde_hora", a decimal, so fractional hours are kept.
            set { this.v_nr_tapecaria_qtde_hora = value; }
            get { return this.v_nr_tapecaria_qtde_hora; }
        }
        /// <summary>
        /// Valor do Custo da Máquina da Tapeçaria.
        /// @ignore
        /// </summary>
        public decimal ValorCustoMaquinaTapecaria
        {
            // This property is backed by v_nr_tapecaria_custo_costura, and both Carregar and
            // GerarXml use the name "nr_tapecaria_custo_costura". Renaming the property does not
            // affect storage, but renaming the field's XML or column name breaks the mapping on
            // one side.
            set { this.v_nr_tapecaria_custo_costura = value; }
            get { return this.v_nr_tapecaria_custo_costura; }
        }
        /// <summary>
        /// Se este Molde aumentará o valor custo final do Produto.
        /// @ignore
        /// </summary>
        public Boolean AmortizaMolde
        {
            // Persisted as "fg_molde_amortizado". This class only stores the flag. It computes no
            // cost from it.
            set { this.v_fg_molde_amortizado = value; }
            get { return this.v_fg_molde_amortizado; }
        }
        /// <summary>
        /// Observação da Embalagem.
        /// @ignore
        /// </summary>
        public string ObservacaoEmbalagem
        {
            // Round-trips as "ds_observacao_embalagem" and starts as an empty string, not null.
            set { this.v_ds_observacao_embalagem = value; }
            get { return this.v_ds_observacao_embalagem; }
        }
        /// <summary>
        /// Código do Cliente caso seja selecionado um já existente.
        /// @ignore
        /// </summary>
        public int CodigoClienteExistente
        {
            // Write-only, so a caller cannot read back what it set. The value only leaves the
            // object through GerarXml.
            set { this.v_cd_cliente = value; }
        }
        /// <summary>
        /// Código do Produto caso seja selecionado um já existente.
        /// @ignore
        /// </summary>
        public int CodigoProdutoExistente
        {
            // Write-only. It feeds the "produto_existente" attribute, and Carregar does not
            // restore it after a reload.
            set { this.v_cd_produto_existente = value; }
        }
        /// <summary>
        /// Critérios de Qualidade.
        /// @ignore
        /// </summary>
        public DataTable CriteriosQualidade
        {
            // Each row becomes a "dado_qualidade_item" element. The cd_qualidade and nr_ordem
            // cells must convert to int, while the six text columns may be DBNull.
            set { this.v_dt_qualidade = value; }
            get { return this.v_dt_qualidade; }
        }
        /// <summary>
        /// Identificador pelo Código da Desenvolvimentoconstante na tabela Projeto Desenvolvimento.
        /// </summary>
        public int CodigoProjetoDesenvolvimento
        {
            // Equals int.MinValue on a new object until set or loaded. Carregar copies it from the
            // returned row, and GerarXml sends it as a header attribute.
            get { return this.v_cd_projeto_desenvolvimento; }
            set { this.v_cd_projeto_desenvolvimento = value; }
        }
        /// <summary>
        /// Código do Projeto.
        /// </summary>
        public int CodigoProjetoSolicitacao
        {
            // Carregar sets this from its first argument before reading the row, so it holds the
            // requested code even when no row comes back.
            get { return this.v_cd_projeto_solicitacao; }
            set { this.v_cd_projeto_solicitacao = value; }
        }
        /// <summary>
        /// Se o projeto está finalizado.
        /// </summary>
        public Boolean Finalizado
        {
            get { return this.v_fg_finalizado; }
            set { this.v_fg_finalizado = value; }
        }
        /// <summary>
        /// Determina se o registro de desenvolvimento é o que foi selecionado e passado adiante para o endsolicitação.
        /// </summary>
        public Boolean Selecionado
        {
            get { return this.v_fg_selecionado; }
            set { this.v_fg_selecionado = value; }
        }
        /// <summary>
        /// Código do Produto utilizado pelo Cliente.
        /// </summary>
        public string CodigoProdutoCliente
        {
            get { return this.v_nr_codigo_produto_cliente; }
            set { this.v_nr_codigo_produto_cliente = value; }
        }
        /// <summary>
        /// Valor final unitário da amostra.
        /// </summary>
        public decimal ValorFinalUnitario
        {
            // Stored exactly as assigned. This class never derives the unit price from the cost
            // and rate fields.
            get { return this.v_vlr_final_unitario; }
            set { this.v_vlr_final_unitario = value; }
        }
        /// <summary>
        /// Valor de CustomDesenvolvimento.
        /// </summary>
        public decimal ValorCustoDesenvolvimento
        {
            get { return this.v_vlr_custo_desenvolvimento; }
            set { this.v_vlr_custo_desenvolvimento = value; }
        }
        /// <summary>
        /// Valor de Custo do Molde.
        /// </summary>
        public decimal ValorCustoMolde
        {
            get { return this.v_vlr_custo_molde; }
            set { this.v_vlr_custo_molde = value; }
        }
        /// <summary>
        /// Valor de Custo da Formagem Material.
        /// </summary>
        public decimal ValorCustoFormagemMaterial
        {
            get { return this.v_vlr_custo_formagem_material; }
            set { this.v_vlr_custo_formagem_material = value; }
        }
        /// <summary>
        /// Valor de Custo da Formagem MO.
        /// </summary>
        public decimal ValorCustoFormagemMO
        {
            get { return this.v_vlr_custo_formagem_mo; }
            set { this.v_vlr_custo_formagem_mo = value; }
        }
        /// <summary>
        /// Valor de Custo da Finalização.
        /// </summary>
        public decimal ValorCustoFinalizacao
        {
            get { return this.v_vlr_custo_finalizacao; }
            set { this.v_vlr_custo_finalizacao = value; }
        }
        /// <summary>
        /// Valor de Custo da Tapeçaria.
        /// </summary>
        public decimal ValorCustoTapecaria
        {
            get { return this.v_vlr_custo_tapecaria; }
            set { this.v_vlr_custo_tapecaria = value; }
        }
        /// <summary>
        /// Valor de Custo do Acabamento Mo.
        /// </summary>
        public decimal ValorCustoAcabamentoMO
        {
            get { return this.v_vlr_custo_acabamento_mo; }
            set { this.v_vlr_custo_acabamento_mo = value; }
        }
        /// <summary>
        /// Valor do Custototal.
        /// </summary>
        public decimal ValorCustototal
        {
            // Taken as given. No code here sums the molde, formagem, finalização, tapeçaria and
            // acabamento costs into this total, so the caller must keep it consistent with them.
            get { return this.v_vlr_custo_total; }
            set { this.v_vlr_custo_total = value; }
        }
        /// <summary>
        /// %O.H.
        /// </summary>
        public decimal AliquotaOverHead
        {
            // The four rate properties accept any decimal with no range check. They start at
            // decimal.MinValue until set or loaded.
            get { return this.v_vlr_overhead; }
            set { this.v_vlr_overhead = value; }
        }
        /// <summary>
        /// %Margem.
        /// </summary>
        public decimal AliquotaMargem
        {
            get { return this.v_vlr_margem; }
            set { this.v_vlr_margem = value; }
        }
        /// <summary>
        /// %Impostos.
        /// </summary>
        public decimal AliquotaImpostos
        {
            get { return this.v_vlr_impostos; }
            set { this.v_vlr_impostos = value; }
        }
        /// <summary>
        /// %C.Adic.
        /// </summary>
        public decimal AliquotaAdicionalComercial
        {
            get { return this.v_vlr_adicional_comercial; }
            set { this.v_vlr_adicional_comercial = value; }
        }
        /// <summary>
        /// Quantidade de Peçasdesenvolvimento Prevista.
        /// </summary>
        public int DesenvolvimentoQtdePrevista
        {
            // Stays int.MinValue until set or loaded, so an unset forecast can be told apart from
            // a forecast of zero pieces.
            get { return this.v_nr_desenvolvimento_qtde_prevista; }
            set { this.v_nr_desenvolvimento_qtde_prevista = value; }
        }
        /// <summary>
        /// Quantidade de Horasdesenvolvimento.
        /// </summary>
        public decimal DesenvolvimentoQtdeHoras
        {
            get { return this.v_nr_desenvolvimento_qtde_horas; }
            set { this.v_nr_desenvolvimento_qtde_horas = value; }
        }
        /// <summary>
        /// Quantidadedesenvolvimento Viagens.
        /// </summary>
        public int DesenvolvimentoQtdeviagens
        {
            get { return this.v_nr_desenvolvimento_qtde_viagens; }
            set { this.v_nr_desenvolvimento_qtde_viagens = value; }
        }
        /// <summary>
        /// Valor dasdesenvolvimento Viagens.
        /// </summary>
        public decimal DesenvolvimentoVaorViagens
        {
            get { return this.v_vlr_desenvolvimento_viagem; }
            set { this.v_vlr_desenvolvimento_viagem = value; }
        }
        /// <summary>
        /// Custodesenvolvimento.
        /// </summary>
        public decimal DesenvolvimentoValorCusto
        {
            get { return this.v_vlr_desenvolvimento_custo; }
            set { this.v_vlr_desenvolvimento_custo = value; }
        }
        /// <summary>
        /// Quantidade de MO da Modelagem.
        /// </summary>
        public decimal ModelagemQtdeMO
        {
            get { return this.v_nr_modelagem_qtde_mo; }
            set { this.v_nr_modelagem_qtde_mo = value; }
        }
        /// <summary>
        /// Máquina de EVA.
        /// </summary>
        public int FormagemCodigoMaquinaEVA
        {
            get { return this.v_cd_formagem_maquina_eva; }
            set { this.v_cd_formagem_maquina_eva = value; }
        }
        /// <summary>
        /// Quantidade de Pesdas Forma.
        /// </summary>
        public int FormagemQtdePecasForma
        {
            // Integer count read and written as "nr_formagem_qtde_pecas_forma". It is not used in
            // any calculation in this class.
            get { return this.v_nr_formagem_qtde_pecas_forma; }
            set { this.v_nr_formagem_qtde_pecas_forma = value; }
        }
        /// <summary>
        /// Quantidade de Hora de EVA.
        /// </summary>
        public int FormagemQtdeHoraEVA
        {
            // Unlike the production hours beside it, which are decimal, EVA hours are an int, so
            // the setter only accepts whole hours.
            get { return this.v_nr_formagem_qtde_hora_eva; }
            set { this.v_nr_formagem_qtde_hora_eva = value; }
        }
        /// <summary>
        /// Quantidade de Horade Provação.
        /// </summary>
        public decimal FormagemQtdeHoraProucao
        {
            get { return this.v_nr_formagem_qtde_hora_producao; }
            set { this.v_nr_formagem_qtde_hora_producao = value; }
        }
        /// <summary>
        /// Quantidade de Itens por Embalagem.
        /// </summary>
        public int EmbalagemQtdeItens
        {
            // The two packaging counts are plain ints that start at int.MinValue and are not
            // checked against each other here.
            get { return this.v_nr_embalagem_quantidade_itens; }
            set { this.v_nr_embalagem_quantidade_itens = value; }
        }
        /// <summary>
        /// Quantidadeembalagem.
        /// </summary>
        public int EmbalagemQtdeembalagem
        {
            get { return this.v_nr_embalagem_quantidade_embalagem; }
            set { this.v_nr_embalagem_quantidade_embalagem = value; }
        }
        /// <summary>
        /// Custo doFrete.
        /// </summary>
        public decimal ValorCustoFrete
        {
            get { return this.v_vlr_custo_frete; }
            set { this.v_vlr_custo_frete = value; }
        }
        /// <summary>
        /// Embalagem Finalização Unitária.
        /// </summary>
        public decimal EmbalagemFinalizacaoUnitario
        {
            get { return this.v_vlr_embalagem_finalizacao_unitario; }
            set { this.v_vlr_embalagem_finalizacao_unitario = value; }
        }
        /// <summary>
        /// Observações do Projeto.
        /// </summary>
        public string Observacoes
        {
            get { return this.v_ds_observacoes; }
            set { this.v_ds_observacoes = value; }
        }
        /// <summary>
        /// Descrição do Produto.
        /// </summary>
        public string DescricaoProduto
        {
            get { return this.v_ds_produto; }
            set { this.v_ds_produto = value; }
        }
        /// <summary>
        /// NCM/SH.
        /// </summary>
        public int CodigoNCM
        {
            // Stored as an int, so any leading zeros in a textual NCM code are not kept by this
            // property.
            get { return this.v_cd_ncm; }
            set { this.v_cd_ncm = value; }
        }
        /// <summary>
        /// Origem da Mercadoria.
        /// </summary>
        public int CodigoOrigemMercadoria
        {
            // Persisted under the name "cd_icms_origem_mercadoria", not under a name derived from
            // the property.
            get { return this.v_cd_icms_origem_mercadoria; }
            set { this.v_cd_icms_origem_mercadoria = value; }
        }
        /// <summary>
        /// Unidade de Medida.
        /// </summary>
        public int CodigoUnidadeMedida
        {
            get { return this.v_cd_unidade_medida; }
            set { this.v_cd_unidade_medida = value; }
        }
        /// <summary>
        /// Unidade de Medida.
        /// </summary>
        public string DescricaoUnidadeMedida
        {
            get { return this.v_ds_unidade_medida; }
        }

        /// <summary>
        /// Código do Produto.
        /// </summary>
        public string NumeroCodigoProduto
        {
            // String product code, as opposed to the numeric CodigoProdutoExistente. It
            // round-trips as "nr_codigo_produto".
            get { return this.v_nr_codigo_produto; }
            set { this.v_nr_codigo_produto = value; }
        }

        /// <summary>
        /// Materiais da Modelagem.
        /// </summary>
        /// <returns>DataTable</returns>
        ///
        /// <remarks>
        /// Nas operações insert e update, a coluna cd_projeto_desenvolvimento 
        /// indica qual o código dos materiais será inserido na DesenvolvimentoProjeto. 
        /// Caso não tenha o campo, será instanciada uma nova DesenvolvimentoProjeto com os dados desta, incluindo as
        /// entidades vinculadas.
        /// </remarks>
        public DataTable MateriaisModelagem
        {
            // GerarXml reads cd_materia_prima as an int and nr_quantidade and vlr_total as
            // decimals from every row. Those cells must hold convertible non-null values, because
            // Convert throws on DBNull.
            get { return this.v_dt_materiais_modelagem; }
            set { this.v_dt_materiais_modelagem = value; }
        }
        /// <summary>
        /// Materiais da Formagem/Usinagem/Matriz
        /// </summary>
        /// <returns>DataTable</returns>
        ///
        /// <remarks>
        /// Nas operações insert e update, a coluna cd_projeto_desenvolvimento 
        /// indica qual o código dos materiais será inserido na DesenvolvimentoProjeto. 
        /// Caso não tenha o campo, será instanciada uma nova DesenvolvimentoProjeto com os dados desta, incluindo as
        /// entidades vinculadas.
        /// </remarks>
        public DataTable MateriaisFormagem
        {
            // Formagem material rows need more columns than the other material tables:
            // nr_comprimento, nr_largura, nr_espessura, fg_cola, vlr_cola and nr_peso, in addition
            // to cd_materia_prima and vlr_total. None of them may be DBNull.
            get { return this.v_dt_materiais_formagem; }
            set { this.v_dt_materiais_formagem = value; }
        }
        /// <summary>
        /// Materiais de Tapeçaria.
        /// </summary>
        /// <returns>DataTable</returns>
        /// 
        /// <remarks>
        /// Nas operações insert e update, a coluna cd_projeto_desenvolvimento 
        /// indica qual o código dos materiais será inserido na DesenvolvimentoProjeto. 
        /// Caso não tenha o campo, será instanciada uma nova DesenvolvimentoProjeto com os dados desta, incluindo as
        /// entidades vinculadas.
        /// </remarks>
        public DataTable MateriaisTapecaria
        {
            // Uses the same three columns as the modelagem materials, and each row becomes a
            // "materiais_tapecaria" element.
            get { return this.v_dt_materiais_tapecaria; }
            set { this.v_dt_materiais_tapecaria = value; }
        }
        /// <summary>
        /// Materiais da Finalização.
        /// </summary>
        /// <returns>DataTable</returns>
        /// 
        /// <remarks>
        /// Nas operações insert e update, a coluna cd_projeto_desenvolvimento 
        /// indica qual o código dos materiais será inserido na DesenvolvimentoProjeto. 
        /// Caso não tenha o campo, será instanciada uma nova DesenvolvimentoProjeto com os dados desta, incluindo as
        /// entidades vinculadas.
        /// </remarks>
        public DataTable MateriaisFinalizacao
        {
            // Same column shape as the modelagem materials. Each row is written as
            // "materiais_finalizacao".
            get { return this.v_dt_materiais_finalizacao; }
            set { this.v_dt_materiais_finalizacao = value; }
        }
        /// <summary>
        /// Materiais da Embalagem.
        /// </summary>
        /// <returns>DataTable</returns>
        ///
        /// <remarks>
        /// Nas operações insert e update, a coluna cd_projeto_desenvolvimento 
        /// indica qual o código dos materiais será inserido na DesenvolvimentoProjeto. 
        /// Caso não tenha o campo, será instanciada uma nova DesenvolvimentoProjeto com os dados desta, incluindo as
        /// entidades vinculadas.
        /// </remarks>
        public DataTable MateriaisEmbalagem
        {
            // Adds a fg_plano column that must convert to bool, on top of the usual material
            // columns.
            get { return this.v_dt_materiais_embalagem; }
            set { this.v_dt_materiais_embalagem = value; }
        }
        /// <summary>
        /// Operações da Tapeçaria.
        /// </summary>
        /// <returns>DataTable</returns>
        /// 
        /// <remarks>
        /// Nas operações insert e update, a coluna cd_projeto_desenvolvimento 
        /// indica qual o código dos materiais será inserido na DesenvolvimentoProjeto. 
        /// Caso não tenha o campo, será instanciada uma nova DesenvolvimentoProjeto com os dados desta, incluindo as
        /// entidades vinculadas.
        /// </remarks>
        public DataTable OperacoesTapecaria
        {
            // Operation rows carry cd_segmento_usinagem_maquina instead of cd_materia_prima. They
            // also carry a ds_caracteristicas_criticas text column that may be DBNull.
            get { return this.v_dt_operacoes_tapecaria; }
            set { this.v_dt_operacoes_tapecaria = value; }
        }
        /// <summary>
        /// Operações da Formagem/Usinagem/Matriz.
        /// </summary>
        /// <returns>DataTable</returns>
        ///
        /// <remarks>
        /// Nas operações insert e update, a coluna cd_projeto_desenvolvimento 
        /// indica qual o código dos materiais será inserido na DesenvolvimentoProjeto. 
        /// Caso não tenha o campo, será instanciada uma nova DesenvolvimentoProjeto com os dados desta, incluindo as
        /// entidades vinculadas.
        /// </remarks>
        public DataTable OperacoesFormagem
        {
            // Same column shape as the tapeçaria operations. Each row is written as
            // "operacoes_formagem".
            get { return this.v_dt_operacoes_formagem; }
            set { this.v_dt_operacoes_formagem = value; }
        }
        /// <summary>
        /// Número do Molde.
        /// </summary>
        public string NumeroMolde
        {
            // Text mould number. It starts as an empty string and round-trips as "nr_molde".
            get { return this.v_nr_molde; }
            set { this.v_nr_molde = value; }
        }
        /// <summary>
        /// Status do projeto.<br/>1 - Em Desenvolvimento<br/>2 - Amostra<br/>3 - Aprovado<br/>4 - Standby
        /// </summary>
        public int StatusProjeto
        {
            // Accepts any int. The listed codes 1 to 4 are not enforced anywhere in this class.
            get { return this.v_ind_status; }
            set { this.v_ind_status = value; }
        }
        /// <summary>
        /// Tem equipamentos adequados?
        /// </summary>
        public Boolean EquipamentosAdequados
        {
            // The five checklist flags below all start false. Each maps to an "fg_" column of the
            // same meaning in both Carregar and GerarXml.
            get { return this.v_fg_equipamentos_adequados; }
            set { this.v_fg_equipamentos_adequados = value; }
        }
        /// <summary>
        /// Disponibilidade para a produção dos produtos nas máquinas para atender o cliente?
        /// </summary>
        public Boolean DisponibilidadeMaquina
        {
            get { return this.v_fg_disponibilidade_maquina; }
            set { this.v_fg_disponibilidade_maquina = value; }
        }
        /// <summary>
        /// Podemos atender toda a especificação técnica do produto?
        /// </summary>
        public Boolean AtendeEspecificacao
        {
            get { return this.v_fg_atender_especificacao; }
            set { this.v_fg_atender_especificacao = value; }
        }
        /// <summary>
        /// Requisitos Estatutários
        /// </summary>
        public Boolean RequisitosEstatutarios
        {
            get { return this.v_fg_requisitos_estatutarios; }
            set { this.v_fg_requisitos_estatutarios = value; }
        }
        /// <summary>
        /// RequisitosNecessarios
        /// </summary>
        public Boolean RequisitosNecessarios
        {
            get { return this.v_fg_requisitos_necessarios; }
            set { this.v_fg_requisitos_necessarios = value; }
        }
        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        /// <returns>clsDesenvolvimentoProjeto</returns>
        /// 
        /// <remarks>
        /// Todas as variáveis da classe recebem valor inicial
        /// </remarks>
        public clsDesenvolvimentoProjeto()
        {
            // These procedure names are the only link to the database schema. Inserir, Alterar and
            // Carregar all depend on them.
            c_pr_inclui = "pr_empresa_talbevex_projeto_desenvolvimento_inclui";
            c_pr_altera = "pr_empresa_talbevex_projeto_desenvolvimento_altera";
            c_pr_seleciona = "pr_empresa_talbevex_projeto_desenvolvimento_seleciona";
            // From here on, scalars get their not-set values. The eight DataTables, v_cd_cliente,
            // v_cd_produto_existente and v_ds_unidade_medida are not assigned here.
            v_cd_projeto_solicitacao = int.MinValue;
            v_fg_finalizado = false;
            v_fg_selecionado = false;
            // Strings start as empty strings rather than null, so GerarXml never receives a null
            // header string unless a caller assigns one.
            v_nr_codigo_produto_cliente = System.String.Empty;
            v_vlr_final_unitario = decimal.MinValue;
            v_vlr_custo_desenvolvimento = decimal.MinValue;
            v_vlr_custo_molde = decimal.MinValue;
            v_vlr_custo_formagem_material = decimal.MinValue;
            v_vlr_custo_formagem_mo = decimal.MinValue;
            v_vlr_custo_finalizacao = decimal.MinValue;
            v_vlr_custo_tapecaria = decimal.MinValue;
            v_vlr_custo_acabamento_mo = decimal.MinValue;
            v_vlr_custo_total = decimal.MinValue;
            v_vlr_overhead = decimal.MinValue;
            v_vlr_margem = decimal.MinValue;
            v_vlr_impostos = decimal.MinValue;
            v_vlr_adicional_comercial = decimal.MinValue;
            v_nr_desenvolvimento_qtde_prevista = int.MinValue;
            v_nr_desenvolvimento_qtde_horas = decimal.MinValue;
            v_nr_desenvolvimento_qtde_viagens = int.MinValue;
            v_vlr_desenvolvimento_viagem = decimal.MinValue;
            v_vlr_desenvolvimento_custo = decimal.MinValue;
            v_nr_modelagem_qtde_mo = decimal.MinValue;
            v_cd_formagem_maquina_eva = int.MinValue;
            v_nr_formagem_qtde_pecas_forma = int.MinValue;
            v_nr_formagem_qtde_hora_eva = int.MinValue;
            v_nr_formagem_qtde_hora_producao = decimal.MinValue;
            v_nr_embalagem_quantidade_itens = int.MinValue;
            v_nr_embalagem_quantidade_embalagem = int.MinValue;
            v_vlr_custo_frete = decimal.MinValue;
            v_vlr_embalagem_finalizacao_unitario = decimal.MinValue;
            v_ds_observacoes = System.String.Empty;
            v_ds_produto = System.String.Empty;
            v_cd_ncm = int.MinValue;
            v_cd_icms_origem_mercadoria = int.MinValue;
            v_cd_unidade_medida = int.MinValue;
            v_nr_codigo_produto = System.String.Empty;
            // The order of these assignments does not matter, because no initializer reads another
            // field.
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_fg_molde_amortizado = false;
            v_ds_observacao_embalagem = System.String.Empty;
            v_cd_tapecaria_maquina = int.MinValue;
            v_nr_tapecaria_qtde_hora = decimal.MinValue;
            v_nr_tapecaria_custo_costura = decimal.MinValue;
            v_nr_molde = string.Empty;
            v_ind_status = int.MinValue;
            // The checklist flags start false, meaning unanswered and "no" look the same until the
            // user sets them.
            v_fg_atender_especificacao = false;
            v_fg_disponibilidade_maquina = false;
            v_fg_equipamentos_adequados = false;
            v_fg_requisitos_estatutarios = false;
            v_fg_requisitos_necessarios = false;
        }
        /// <summary>
        /// Inclui um registro na base de dados
        /// </summary>
        /// <returns>int</returns>
        ///
        /// <remarks>
        /// Insere um registro na base de dados com os dados dos atributos do objeto.<br/>
        /// Retorna o código da inclusão<br/>
        /// Exemplo de uso:<br/>
        /// clsDesenvolvimentoProjeto clsDesenvolvimentoProjeto = new clsDesenvolvimentoProjeto();<br/>
        /// clsDesenvolvimentoProjeto.CodigoProjetoSolicitacao = 1;<br/>
        /// int novoId = clsDesenvolvimentoProjeto.Inserir(1);
        /// </remarks>
        public int Inserir( int codigoUsuario )
        {
            // ExecuteScalar returns the first column of the first row the insert procedure
            // selects. Convert.ToInt32 turns a null result into 0 and throws on DBNull, so the
            // caller sees 0 if the procedure returns no row. The child tables must already be set,
            // because GerarXml runs before the call.
            return System.Convert.ToInt32(SqlHelper.ExecuteScalar(this.v_connectionstring, this.c_pr_inclui,
                    clsBase.MinValueToNull(
                            this.GerarXml()
                        ,
                            codigoUsuario
                        )
                    ));
        }

        /// <summary>
        /// Altera um registro na base de dados
        /// </summary>
        ///
        /// <remarks>
        /// Altera um registro na base de dados com os dados dos atributos do objeto.<br/>
        /// Exemplo de uso:<br/>
        /// clsDesenvolvimentoProjeto clsDesenvolvimentoProjeto = new clsDesenvolvimentoProjeto();<br/>
        /// clsDesenvolvimentoProjeto.CodigoProjetoSolicitacao= 1;<br/>
        /// clsDesenvolvimentoProjeto.Alterar(1);
        /// </remarks>
        public void Alterar( int codigoUsuario )
        {
            // Sends the same XML as Inserir, so the only difference between an insert and an
            // update is which procedure receives it. The affected-row count from ExecuteNonQuery
            // is discarded. Child rows that still carry a cd_projeto_desenvolvimento value are
            // written with that attribute, while rows added since Carregar are written without it.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, this.c_pr_altera,
                    clsBase.MinValueToNull(
                            this.GerarXml()
                        ,
                            codigoUsuario
                        )
                    );
        }

        /// <summary>
        /// Virtual so that a subclass can change the payload that Inserir and Alterar send. It
        /// builds the whole document in memory and touches no database.
        /// </summary>
        protected virtual string GerarXml()
        {
            // The XmlTextWriter writes into this StringWriter, whose text becomes the return
            // value. No formatting or XML declaration is requested, so the result is one line that
            // starts at the root element.
            StringWriter dados = new System.IO.StringWriter();
            XmlWriter xmlDados = new XmlTextWriter(dados);

            // início xml
            xmlDados.WriteStartElement("xml");

            // This header element stays open until the first of the two closing calls at the end.
            // Every row element written by the loops below is therefore nested inside it, beneath
            // the "xml" root.
            xmlDados.WriteStartElement("dado_projeto_desenvolvimento");

            // All header values are written before the first child element is started. Once a row
            // element is opened, anything written goes to that row, so these calls must stay above
            // the loops.
            clsUtil.EscreverAtributo(xmlDados, "cd_projeto_solicitacao", this.v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", this.v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(xmlDados, "fg_finalizado", this.v_fg_finalizado);
            clsUtil.EscreverAtributo(xmlDados, "fg_selecionado", this.v_fg_selecionado);
            clsUtil.EscreverAtributo(xmlDados, "nr_codigo_produto_cliente", this.v_nr_codigo_produto_cliente);
            clsUtil.EscreverAtributo(xmlDados, "vlr_final_unitario", this.v_vlr_final_unitario);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_desenvolvimento", this.v_vlr_custo_desenvolvimento);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_molde", this.v_vlr_custo_molde);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_formagem_material", this.v_vlr_custo_formagem_material);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_formagem_mo", this.v_vlr_custo_formagem_mo);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_finalizacao", this.v_vlr_custo_finalizacao);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_tapecaria", this.v_vlr_custo_tapecaria);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_acabamento_mo", this.v_vlr_custo_acabamento_mo);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_total", this.v_vlr_custo_total);
            clsUtil.EscreverAtributo(xmlDados, "vlr_overhead", this.v_vlr_overhead);
            clsUtil.EscreverAtributo(xmlDados, "vlr_margem", this.v_vlr_margem);
            clsUtil.EscreverAtributo(xmlDados, "vlr_impostos", this.v_vlr_impostos);
            clsUtil.EscreverAtributo(xmlDados, "vlr_adicional_comercial", this.v_vlr_adicional_comercial);
            clsUtil.EscreverAtributo(xmlDados, "nr_desenvolvimento_qtde_prevista", this.v_nr_desenvolvimento_qtde_prevista);
            clsUtil.EscreverAtributo(xmlDados, "nr_desenvolvimento_qtde_horas", this.v_nr_desenvolvimento_qtde_horas);
            clsUtil.EscreverAtributo(xmlDados, "nr_desenvolvimento_qtde_viagens", this.v_nr_desenvolvimento_qtde_viagens);
            clsUtil.EscreverAtributo(xmlDados, "vlr_desenvolvimento_viagem", this.v_vlr_desenvolvimento_viagem);
            clsUtil.EscreverAtributo(xmlDados, "vlr_desenvolvimento_custo", this.v_vlr_desenvolvimento_custo);
            clsUtil.EscreverAtributo(xmlDados, "nr_modelagem_qtde_mo", this.v_nr_modelagem_qtde_mo);
            clsUtil.EscreverAtributo(xmlDados, "cd_formagem_maquina_eva", this.v_cd_formagem_maquina_eva);
            clsUtil.EscreverAtributo(xmlDados, "nr_formagem_qtde_pecas_forma", this.v_nr_formagem_qtde_pecas_forma);
            clsUtil.EscreverAtributo(xmlDados, "nr_formagem_qtde_hora_eva", this.v_nr_formagem_qtde_hora_eva);
            clsUtil.EscreverAtributo(xmlDados, "nr_formagem_qtde_hora_producao", this.v_nr_formagem_qtde_hora_producao);
            clsUtil.EscreverAtributo(xmlDados, "nr_embalagem_quantidade_itens", this.v_nr_embalagem_quantidade_itens);
            clsUtil.EscreverAtributo(xmlDados, "nr_embalagem_quantidade_embalagem", this.v_nr_embalagem_quantidade_embalagem);
            clsUtil.EscreverAtributo(xmlDados, "vlr_custo_frete", this.v_vlr_custo_frete);
            clsUtil.EscreverAtributo(xmlDados, "vlr_embalagem_finalizacao_unitario", this.v_vlr_embalagem_finalizacao_unitario);
            clsUtil.EscreverAtributo(xmlDados, "ds_observacoes", this.v_ds_observacoes);
            clsUtil.EscreverAtributo(xmlDados, "ds_produto", this.v_ds_produto);
            clsUtil.EscreverAtributo(xmlDados, "cd_ncm", this.v_cd_ncm);
            clsUtil.EscreverAtributo(xmlDados, "cd_icms_origem_mercadoria", this.v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(xmlDados, "cd_unidade_medida", this.v_cd_unidade_medida);
            clsUtil.EscreverAtributo(xmlDados, "nr_codigo_produto", this.v_nr_codigo_produto);
            // The XML names here do not follow the field names: "produto_existente" for
            // v_cd_produto_existente and "cd_cliente" for v_cd_cliente. The procedures depend on
            // these exact strings.
            clsUtil.EscreverAtributo(xmlDados, "produto_existente", this.v_cd_produto_existente);
            clsUtil.EscreverAtributo(xmlDados, "cd_cliente", this.v_cd_cliente);
            clsUtil.EscreverAtributo(xmlDados, "fg_molde_amortizado", this.v_fg_molde_amortizado);
            clsUtil.EscreverAtributo(xmlDados, "nr_molde", this.v_nr_molde);
            clsUtil.EscreverAtributo(xmlDados, "ds_observacao_embalagem", this.v_ds_observacao_embalagem);
            clsUtil.EscreverAtributo(xmlDados, "cd_tapecaria_maquina", this.v_cd_tapecaria_maquina);
            clsUtil.EscreverAtributo(xmlDados, "nr_tapecaria_qtde_hora", this.v_nr_tapecaria_qtde_hora);
            clsUtil.EscreverAtributo(xmlDados, "nr_tapecaria_custo_costura", this.v_nr_tapecaria_custo_costura);
            clsUtil.EscreverAtributo(xmlDados, "ind_status", this.v_ind_status);
            clsUtil.EscreverAtributo(xmlDados, "fg_atender_especificacao", this.v_fg_atender_especificacao);
            clsUtil.EscreverAtributo(xmlDados, "fg_disponibilidade_maquina", this.v_fg_disponibilidade_maquina);
            clsUtil.EscreverAtributo(xmlDados, "fg_equipamentos_adequados", this.v_fg_equipamentos_adequados);
            clsUtil.EscreverAtributo(xmlDados, "fg_requisitos_estatutarios", this.v_fg_requisitos_estatutarios);
            clsUtil.EscreverAtributo(xmlDados, "fg_requisitos_necessarios", this.v_fg_requisitos_necessarios);
            // One "materiais_modelagem" element per row. An empty table produces no elements,
            // while a null table throws before anything is returned.
            foreach (DataRow item in v_dt_materiais_modelagem.Rows)
            {
                xmlDados.WriteStartElement("materiais_modelagem");
                // The && short-circuits, so Convert.ToInt32 never sees DBNull. For example, a row
                // loaded with cd_projeto_desenvolvimento 12 gets that attribute. A row with DBNull
                // or int.MinValue in that cell gets none, which is how new rows are marked.
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue )
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                // These conversions have no DBNull guard. A row with an empty cd_materia_prima,
                // nr_quantidade or vlr_total throws InvalidCastException and aborts the whole
                // save.
                clsUtil.EscreverAtributo(xmlDados, "cd_materia_prima", Convert.ToInt32(item["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_quantidade", Convert.ToDecimal(item["nr_quantidade"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_total", Convert.ToDecimal(item["vlr_total"]));
                xmlDados.WriteEndElement();
            }
            // Formagem material rows write eight values besides the optional key, and all of them
            // are required. fg_cola goes through Convert.ToBoolean, so the cell must hold a bool
            // or a convertible value.
            foreach (DataRow item in v_dt_materiais_formagem.Rows)
            {
                xmlDados.WriteStartElement("materiais_formagem");
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                clsUtil.EscreverAtributo(xmlDados, "cd_materia_prima", Convert.ToInt32(item["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_comprimento", Convert.ToDecimal(item["nr_comprimento"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_largura", Convert.ToDecimal(item["nr_largura"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_espessura", Convert.ToDecimal(item["nr_espessura"]));
                clsUtil.EscreverAtributo(xmlDados, "fg_cola", Convert.ToBoolean(item["fg_cola"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_cola", Convert.ToDecimal(item["vlr_cola"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_peso", Convert.ToDecimal(item["nr_peso"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_total", Convert.ToDecimal(item["vlr_total"]));
                xmlDados.WriteEndElement();


            }
            // Tapeçaria materials use the same three required columns and the same optional-key
            // rule as modelagem.
            foreach (DataRow item in v_dt_materiais_tapecaria.Rows)
            {
                xmlDados.WriteStartElement("materiais_tapecaria");
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                clsUtil.EscreverAtributo(xmlDados, "cd_materia_prima", Convert.ToInt32(item["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_quantidade", Convert.ToDecimal(item["nr_quantidade"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_total", Convert.ToDecimal(item["vlr_total"]));
                xmlDados.WriteEndElement();
            }
            // Finalização materials follow the same shape, each row written under the element name
            // "materiais_finalizacao".
            foreach (DataRow item in v_dt_materiais_finalizacao.Rows)
            {
                xmlDados.WriteStartElement("materiais_finalizacao");
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                clsUtil.EscreverAtributo(xmlDados, "cd_materia_prima", Convert.ToInt32(item["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_quantidade", Convert.ToDecimal(item["nr_quantidade"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_total", Convert.ToDecimal(item["vlr_total"]));
                xmlDados.WriteEndElement();
            }
            // Packaging rows add fg_plano after vlr_total. Like fg_cola, it must convert with
            // Convert.ToBoolean.
            foreach (DataRow item in v_dt_materiais_embalagem.Rows)
            {
                xmlDados.WriteStartElement("materiais_embalagem");
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                clsUtil.EscreverAtributo(xmlDados, "cd_materia_prima", Convert.ToInt32(item["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_quantidade", Convert.ToDecimal(item["nr_quantidade"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_total", Convert.ToDecimal(item["vlr_total"]));
                clsUtil.EscreverAtributo(xmlDados, "fg_plano", Convert.ToBoolean(item["fg_plano"]));
                xmlDados.WriteEndElement();
            }
            // The text column is written with ToString, so a DBNull cell becomes an empty string
            // instead of throwing. The numeric columns still require values.
            foreach (DataRow item in v_dt_operacoes_tapecaria.Rows)
            {
                xmlDados.WriteStartElement("operacoes_tapecaria");
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                clsUtil.EscreverAtributo(xmlDados, "cd_segmento_usinagem_maquina", Convert.ToInt32(item["cd_segmento_usinagem_maquina"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_quantidade", Convert.ToDecimal(item["nr_quantidade"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_total", Convert.ToDecimal(item["vlr_total"]));
                clsUtil.EscreverAtributo(xmlDados, "ds_caracteristicas_criticas", item["ds_caracteristicas_criticas"].ToString());
                xmlDados.WriteEndElement();
            }
            // Formagem operations write exactly the same attributes as tapeçaria operations. Only
            // the element name tells them apart.
            foreach (DataRow item in v_dt_operacoes_formagem.Rows)
            {
                xmlDados.WriteStartElement("operacoes_formagem");
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                clsUtil.EscreverAtributo(xmlDados, "cd_segmento_usinagem_maquina", Convert.ToInt32(item["cd_segmento_usinagem_maquina"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_quantidade", Convert.ToDecimal(item["nr_quantidade"]));
                clsUtil.EscreverAtributo(xmlDados, "vlr_total", Convert.ToDecimal(item["vlr_total"]));
                clsUtil.EscreverAtributo(xmlDados, "ds_caracteristicas_criticas", item["ds_caracteristicas_criticas"].ToString());
                xmlDados.WriteEndElement();
            }
            // Quality rows convert cd_qualidade and nr_ordem to int without a guard. The six text
            // columns go through ToString and become empty strings when the cell is DBNull.
            foreach (DataRow item in v_dt_qualidade.Rows)
            {
                xmlDados.WriteStartElement("dado_qualidade_item");
                if (item["cd_projeto_desenvolvimento"] != DBNull.Value && Convert.ToInt32(item["cd_projeto_desenvolvimento"]) != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xmlDados, "cd_projeto_desenvolvimento", Convert.ToInt32(item["cd_projeto_desenvolvimento"]));
                }
                clsUtil.EscreverAtributo(xmlDados, "cd_qualidade", Convert.ToInt32(item["cd_qualidade"]));
                clsUtil.EscreverAtributo(xmlDados, "nr_ordem", Convert.ToInt32(item["nr_ordem"]));
                clsUtil.EscreverAtributo(xmlDados, "ds_caracteristica", item["ds_caracteristica"].ToString());
                clsUtil.EscreverAtributo(xmlDados, "ds_metodo", item["ds_metodo"].ToString());
                clsUtil.EscreverAtributo(xmlDados, "ds_especificacao", item["ds_especificacao"].ToString());
                clsUtil.EscreverAtributo(xmlDados, "ds_caracteristica_utilizada", item["ds_caracteristica_utilizada"].ToString());
                clsUtil.EscreverAtributo(xmlDados, "ds_especificacao_utilizada", item["ds_especificacao_utilizada"].ToString());
                clsUtil.EscreverAtributo(xmlDados, "ds_resultado", item["ds_resultado"].ToString());
                xmlDados.WriteEndElement();
            }


            // Closes the "dado_projeto_desenvolvimento" element opened before the header values,
            // after all the row elements.
            xmlDados.WriteEndElement();
            // fim xml
            xmlDados.WriteEndElement();

            // Close flushes the XML writer into the StringWriter, so it must come before reading
            // the text. Reading earlier could miss buffered output.
            xmlDados.Close();

            return dados.ToString();
        }

        /// <summary>
        /// Carrega os dados do Banco para a Entidade
        /// </summary>
        /// 
        /// <remarks>
        /// Utilizado antes de um Alterar
        /// </remarks>
        public virtual void Carregar( int codigoSolicitacaoProjeto, int codigoprojetoDesenvolvimento)
        {
            // The selection procedure receives the solicitation code and then the development
            // code, in that order. It must return at least nine result sets, because tables 0 to 8
            // are indexed below.
            DataSet objDataset = SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona,
                    clsBase.MinValueToNull(
                            codigoSolicitacaoProjeto,
                            codigoprojetoDesenvolvimento
                        )
                    );
            // Assigned before the row check so that, when no row matches, the object still carries
            // the requested solicitation code. All other scalars then keep their previous values.
            this.v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;
            if (objDataset.Tables[0].Rows.Count > 0)
            {
                // Only the first row of result set 0 is read. Any further rows are ignored.
                DataRow objRow = objDataset.Tables[0].Rows[0];
                this.v_cd_projeto_desenvolvimento = clsBase.CarregaDataRowInt(objRow, "cd_projeto_desenvolvimento");
                // Overwrites the value set from the argument with the stored one. v_cd_cliente and
                // v_cd_produto_existente are not among the columns loaded here.
                this.v_cd_projeto_solicitacao = clsBase.CarregaDataRowInt(objRow, "cd_projeto_solicitacao");
                this.v_fg_finalizado = clsBase.CarregaDataRowBoolean(objRow, "fg_finalizado");
                this.v_fg_selecionado = clsBase.CarregaDataRowBoolean(objRow, "fg_selecionado");
                this.v_nr_codigo_produto_cliente = clsBase.CarregaDataRowString(objRow, "nr_codigo_produto_cliente");
                this.v_vlr_final_unitario = clsBase.CarregaDataRowDecimal(objRow, "vlr_final_unitario");
                this.v_vlr_custo_desenvolvimento = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_desenvolvimento");
                this.v_vlr_custo_molde = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_molde");
                this.v_vlr_custo_formagem_material = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_formagem_material");
                this.v_vlr_custo_formagem_mo = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_formagem_mo");
                this.v_vlr_custo_finalizacao = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_finalizacao");
                this.v_vlr_custo_tapecaria = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_tapecaria");
                this.v_vlr_custo_acabamento_mo = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_acabamento_mo");
                this.v_vlr_custo_total = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_total");
                this.v_vlr_overhead = clsBase.CarregaDataRowDecimal(objRow, "vlr_overhead");
                this.v_vlr_margem = clsBase.CarregaDataRowDecimal(objRow, "vlr_margem");
                this.v_vlr_impostos = clsBase.CarregaDataRowDecimal(objRow, "vlr_impostos");
                this.v_vlr_adicional_comercial = clsBase.CarregaDataRowDecimal(objRow, "vlr_adicional_comercial");
                this.v_nr_desenvolvimento_qtde_prevista = clsBase.CarregaDataRowInt(objRow, "nr_desenvolvimento_qtde_prevista");
                this.v_nr_desenvolvimento_qtde_horas = clsBase.CarregaDataRowDecimal(objRow, "nr_desenvolvimento_qtde_horas");
                this.v_nr_desenvolvimento_qtde_viagens = clsBase.CarregaDataRowInt(objRow, "nr_desenvolvimento_qtde_viagens");
                this.v_vlr_desenvolvimento_viagem = clsBase.CarregaDataRowDecimal(objRow, "vlr_desenvolvimento_viagem");
                this.v_vlr_desenvolvimento_custo = clsBase.CarregaDataRowDecimal(objRow, "vlr_desenvolvimento_custo");
                this.v_nr_modelagem_qtde_mo = clsBase.CarregaDataRowDecimal(objRow, "nr_modelagem_qtde_mo");
                this.v_cd_formagem_maquina_eva = clsBase.CarregaDataRowInt(objRow, "cd_formagem_maquina_eva");
                this.v_nr_formagem_qtde_pecas_forma = clsBase.CarregaDataRowInt(objRow, "nr_formagem_qtde_pecas_forma");
                this.v_nr_formagem_qtde_hora_eva = clsBase.CarregaDataRowInt(objRow, "nr_formagem_qtde_hora_eva");
                this.v_nr_formagem_qtde_hora_producao = clsBase.CarregaDataRowDecimal(objRow, "nr_formagem_qtde_hora_producao");
                this.v_nr_embalagem_quantidade_itens = clsBase.CarregaDataRowInt(objRow, "nr_embalagem_quantidade_itens");
                this.v_nr_embalagem_quantidade_embalagem = clsBase.CarregaDataRowInt(objRow, "nr_embalagem_quantidade_embalagem");
                this.v_vlr_custo_frete = clsBase.CarregaDataRowDecimal(objRow, "vlr_custo_frete");
                this.v_vlr_embalagem_finalizacao_unitario = clsBase.CarregaDataRowDecimal(objRow, "vlr_embalagem_finalizacao_unitario");
                this.v_ds_observacoes = clsBase.CarregaDataRowString(objRow, "ds_observacoes");
                this.v_ds_produto = clsBase.CarregaDataRowString(objRow, "ds_produto");
                this.v_cd_ncm = clsBase.CarregaDataRowInt(objRow, "cd_ncm");
                this.v_cd_icms_origem_mercadoria = clsBase.CarregaDataRowInt(objRow, "cd_icms_origem_mercadoria");
                this.v_cd_unidade_medida = clsBase.CarregaDataRowInt(objRow, "cd_unidade_medida");
                this.v_nr_codigo_produto = clsBase.CarregaDataRowString(objRow, "nr_codigo_produto");
                this.v_fg_molde_amortizado = clsBase.CarregaDataRowBoolean(objRow, "fg_molde_amortizado");
                this.v_ds_observacao_embalagem = clsBase.CarregaDataRowString(objRow, "ds_observacao_embalagem");
                this.v_cd_tapecaria_maquina = clsBase.CarregaDataRowInt(objRow, "cd_tapecaria_maquina");
                this.v_nr_tapecaria_qtde_hora = clsBase.CarregaDataRowDecimal(objRow, "nr_tapecaria_qtde_hora");
                this.v_nr_tapecaria_custo_costura = clsBase.CarregaDataRowDecimal(objRow, "nr_tapecaria_custo_costura");
                this.v_ind_status = clsBase.CarregaDataRowInt(objRow, "ind_status");
                this.v_nr_molde = clsBase.CarregaDataRowString(objRow, "nr_molde");
                this.v_fg_atender_especificacao = clsBase.CarregaDataRowBoolean(objRow, "fg_atender_especificacao");
                this.v_fg_disponibilidade_maquina = clsBase.CarregaDataRowBoolean(objRow, "fg_disponibilidade_maquina");
                this.v_fg_equipamentos_adequados = clsBase.CarregaDataRowBoolean(objRow, "fg_equipamentos_adequados");
                this.v_fg_requisitos_estatutarios = clsBase.CarregaDataRowBoolean(objRow, "fg_requisitos_estatutarios");
                this.v_fg_requisitos_necessarios = clsBase.CarregaDataRowBoolean(objRow, "fg_requisitos_necessarios");
            }
            // The tables are assigned even when result set 0 was empty, so a later Alterar can
            // still serialize them. The object holds these table objects directly, so edits made
            // through the table properties change what GerarXml will send.
            this.v_dt_materiais_modelagem = objDataset.Tables[1];
            this.v_dt_materiais_formagem = objDataset.Tables[2];
            this.v_dt_materiais_tapecaria = objDataset.Tables[3];
            this.v_dt_materiais_finalizacao = objDataset.Tables[4];
            this.v_dt_materiais_embalagem = objDataset.Tables[5];
            this.v_dt_operacoes_tapecaria = objDataset.Tables[6];
            this.v_dt_operacoes_formagem = objDataset.Tables[7];
            this.v_dt_qualidade = objDataset.Tables[8];
            // The dataset is disposed only after the eight table references have been copied into
            // the fields above.
            objDataset.Dispose();
        }
    }
}
