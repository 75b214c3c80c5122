/*
 * Loads, saves, searches and cancels heat-treatment orders and their items through stored
 * procedures, holding one order and one item at a time in protected fields exposed by properties.
 * Reads go through c_pr_seleciona, which returns the order header plus a table of remessas, or
 * c_pr_item_seleciona, which returns header and item detail in one row. Writes turn the fields
 * into an XML string with GerarXml and pass it, with the user code, to the insert or update
 * procedure. Number and date fields start at their type's MinValue, which CarregarItem's decimal
 * checks treat as "no value". Fields persist between calls, so a load followed by Alterar sends
 * back what the load filled in plus any property changes.
 */
using System;
using System.Xml;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.IO;

namespace lormero.Negocio.Segmento.TratamentoTermico
{
    /// <summary>
    /// Derives from clsBase, whose v_connectionstring, MinValueToNull and CarregaDataRow readers
    /// are used by every data method here. GerarXml, Carregar and CarregarItem are virtual and the
    /// fields are protected, so a subclass can extend what is sent or loaded.
    /// </summary>
    public class clsOrdemServico : clsBase, IclsOrdemServico
    {
        #region Atributos

        /// <summary>
        /// Stored procedure names, assigned in the constructor and passed to SqlHelper as the
        /// command. Each data method uses exactly one of them. Because they are protected, a
        /// subclass can point a method at another procedure after the base constructor runs.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_item_seleciona;
        protected string c_pr_cancela;

        /// <summary>
        /// Keys of the order and of its item. GerarXml writes both as the first attributes of the
        /// order element, so Alterar sends whatever they hold, which is int.MinValue if they were
        /// never set or loaded.
        /// </summary>
        protected int v_cd_ordem_producao;
        protected int v_cd_ordem_producao_item;
        /// <summary>
        /// Order number text. It is filled by Carregar, CarregarItem and Inserir and is never
        /// written into the XML.
        /// </summary>
        protected string v_nr_codigo_ordem_producao;
        protected string v_ds_embalagem;
        /// <summary>
        /// Set only by the loads from column dt_inclusao and read through DataRegistro. It is not
        /// part of the XML.
        /// </summary>
        protected DateTime v_dt_inclusao;
        protected int v_nr_nf_cliente;
        protected int v_nr_nf_cliente_itens;
        /// <summary>
        /// Kept as a string, unlike the integer v_cd_produto, and sent as an item attribute.
        /// </summary>
        protected string v_cd_produto_devolucao;
        protected int v_cd_produto;
        protected string v_nr_codigo_produto;
        protected string v_ds_produto;
        protected int v_cd_prazo;
        /// <summary>
        /// Exit date and the client's company name are loaded for display but are not written by
        /// GerarXml.
        /// </summary>
        protected DateTime v_dt_saida;
        protected int v_cd_cliente;
        protected string v_ds_razao_social;
        protected decimal v_nr_peso;
        protected decimal v_nr_quantidade;
        protected int v_cd_embalagem;
        protected int v_nr_quantidade_embalagem;
        /// <summary>
        /// Rework quantities and rework codes are paired by their suffix 1 to 3 and travel side by
        /// side in the item element.
        /// </summary>
        protected int v_nr_qtde_retrabalho1;
        protected int v_nr_qtde_retrabalho2;
        protected int v_nr_qtde_retrabalho3;
        protected int v_cd_retrabalho1;
        protected int v_cd_retrabalho2;
        protected int v_cd_retrabalho3;
        /// <summary>
        /// Inspector codes 1 to 6. Codes 7 to 12 are declared further down and are read and written
        /// through their properties rather than directly.
        /// </summary>
        protected int v_cd_usuario_inspetor1;
        protected int v_cd_usuario_inspetor2;
        protected int v_cd_usuario_inspetor3;
        protected int v_cd_usuario_inspetor4;
        protected int v_cd_usuario_inspetor5;
        protected int v_cd_usuario_inspetor6;
        /// <summary>
        /// Retained piece counts 1 to 7, exposed as QtdePecasRetidas1 to 7. Count 7 has a free-text
        /// companion in v_ds_descricao_pecas7.
        /// </summary>
        protected int v_nr_qtde_pecas1;
        protected int v_nr_qtde_pecas2;
        protected int v_nr_qtde_pecas3;
        protected int v_nr_qtde_pecas4;
        protected int v_nr_qtde_pecas5;
        protected int v_nr_qtde_pecas6;
        protected int v_nr_qtde_pecas7;
        protected string v_ds_descricao_pecas7;
        protected string v_ds_observacao2;
        protected int v_nr_qtde_amostra1;
        protected int v_nr_qtde_amostra2;
        protected string v_ds_dureza1;
        protected string v_ds_dureza2;
        protected decimal v_nr_quantidade_produzida;
        /// <summary>
        /// Filled only by CarregarItem, from column ds_nome, and exposed read-only as
        /// ResponsavelDigitacao.
        /// </summary>
        protected string v_ds_pessoa;
        /// <summary>
        /// The constructor leaves this unassigned, so it is null until Carregar or the Remessas
        /// setter runs. CarregarItem does not touch it, and it is never sent in the XML.
        /// </summary>
        protected DataTable v_dt_remessa;
        protected decimal v_nr_qtde_gramas;
        /// <summary>
        /// The furnace-hour fields map one to one to the columns with the same suffixes 1, 2 and 4.
        /// </summary>
        protected decimal v_nr_qtde_horas_forno1;
        protected decimal v_nr_qtde_horas_forno2;
        protected decimal v_nr_qtde_horas_forno4;
        /// <summary>
        /// Defaults to false, so unlike the integer fields an unset flag cannot be told apart from
        /// an explicit false.
        /// </summary>
        protected bool v_fg_desengraxe;
        /// <summary>
        /// Stored as given. Nothing in this class adds up the v_nr_qtde_pecas counts into this
        /// total.
        /// </summary>
        protected int v_nr_quantidade_retida_total;
        protected int v_cd_resultado;
        protected string v_ds_resultado;
        /// <summary>
        /// Outsourcing data. The note number, package code, package quantity and instructions are
        /// sent in the XML, while the package description is only loaded.
        /// </summary>
        protected int v_nr_nota_terceirizado;
        protected int v_cd_embalagem_terceirizado;
        protected int v_nr_quantidade_embalagem_terceirizado;
        protected string v_ds_instrucoes_terceirizado;
        protected string v_ds_embalagem_terceirizado;
        protected bool v_fg_retornado_terceirizacao;
        /// <summary>
        /// Write-only through QuantidadeSaldo and sent in the XML, but no load reads it back. After
        /// CarregarItem it keeps its previous value, which is int.MinValue on a fresh object.
        /// </summary>
        protected int v_nr_quantidade_saldo;
        protected int v_cd_usuario_inspetor7;
        protected int v_cd_usuario_inspetor8;
        protected int v_cd_usuario_inspetor9;
        protected int v_cd_usuario_inspetor10;
        protected int v_cd_usuario_inspetor11;
        protected int v_cd_usuario_inspetor12;
        protected decimal v_vlr_envio_mercadoria;

        #endregion

        #region Propriedades [Get;Set;]

        /// <summary>
        /// Inspectors 7 to 12 and ValorMercadoriaEnviada are plain wrappers. GerarXml and
        /// CarregarItem go through them, which behaves the same as using the fields because the
        /// accessors only read and assign.
        /// </summary>
        public int CodigoInspetor7
        {
            get { return v_cd_usuario_inspetor7; }
            set { v_cd_usuario_inspetor7 = value; }
        }

        public int CodigoInspetor8
        {
            get { return v_cd_usuario_inspetor8; }
            set { v_cd_usuario_inspetor8 = value; }
        }

        public int CodigoInspetor9
        {
            get { return v_cd_usuario_inspetor9; }
            set { v_cd_usuario_inspetor9 = value; }
        }

        public int CodigoInspetor10
        {
            get { return v_cd_usuario_inspetor10; }
            set { v_cd_usuario_inspetor10 = value; }
        }

        public int CodigoInspetor11
        {
            get { return v_cd_usuario_inspetor11; }
            set { v_cd_usuario_inspetor11 = value; }
        }

        public int CodigoInspetor12
        {
            get { return v_cd_usuario_inspetor12; }
            set { v_cd_usuario_inspetor12 = value; }
        }

        public decimal ValorMercadoriaEnviada
        {
            get { return v_vlr_envio_mercadoria; }
            set { v_vlr_envio_mercadoria = value; }
        }

        /// <summary>
        /// Setter only: the value can be sent to the procedures but not read back from this object.
        /// </summary>
        public int QuantidadeSaldo
        {
            set { v_nr_quantidade_saldo = value; }
        }

        public bool RetornadoTerceirizacao
        {
            get { return v_fg_retornado_terceirizacao; }
            set { v_fg_retornado_terceirizacao = value; }
        }

        public int NumeroNotaTerceiro
        {
            get { return v_nr_nota_terceirizado; }
            set { v_nr_nota_terceirizado = value; }
        }

        public int CodigoEmbalagemTerceiro
        {
            get { return v_cd_embalagem_terceirizado; }
            set { v_cd_embalagem_terceirizado = value; }
        }

        public int QuantidadeEmbalagemTerceiro
        {
            get { return v_nr_quantidade_embalagem_terceirizado; }
            set { v_nr_quantidade_embalagem_terceirizado = value; }
        }

        public string InstrucoesTerceiro
        {
            get { return v_ds_instrucoes_terceirizado; }
            set { v_ds_instrucoes_terceirizado = value; }
        }

        /// <summary>
        /// Read-only. Only CarregarItem assigns it; it stays an empty string otherwise.
        /// </summary>
        public string DescricaoEmbalagemTerceirizado
        {
            get { return v_ds_embalagem_terceirizado; }
        }

        public bool Desengraxe
        {
            get { return v_fg_desengraxe; }
            set { v_fg_desengraxe = value; }
        }

        public int QuantidadeTotalRetida
        {
            get { return v_nr_quantidade_retida_total; }
            set { v_nr_quantidade_retida_total = value; }
        }

        public int CodigoResultado
        {
            get { return v_cd_resultado; }
            set { v_cd_resultado = value; }
        }

        public string DescricaoResultado
        {
            get { return v_ds_resultado; }
            set { v_ds_resultado = value; }
        }

        public decimal QuantidadeGramas
        {
            get { return v_nr_qtde_gramas; }
            set { v_nr_qtde_gramas = value; }
        }

        public decimal QtdeHorasForno1
        {
            get { return v_nr_qtde_horas_forno1; }
            set { v_nr_qtde_horas_forno1 = value; }
        }

        public decimal QtdeHorasForno2
        {
            get { return v_nr_qtde_horas_forno2; }
            set { v_nr_qtde_horas_forno2 = value; }
        }

        public decimal QtdeHorasForno4
        {
            get { return v_nr_qtde_horas_forno4; }
            set { v_nr_qtde_horas_forno4 = value; }
        }

        /// <summary>
        /// Read-only name text loaded by CarregarItem from the ds_nome column.
        /// </summary>
        public string ResponsavelDigitacao
        {
            get { return v_ds_pessoa; }
        }

        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }

        public int CodigoOrdemProducaoItem
        {
            get { return v_cd_ordem_producao_item; }
            set { v_cd_ordem_producao_item = value; }
        }

        /// <summary>
        /// Read-only. After Inserir it holds the order number returned by the insert procedure.
        /// </summary>
        public string NumeroOrdemProducao
        {
            get { return v_nr_codigo_ordem_producao; }
        }

        /// <summary>
        /// Read-only. Only CarregarItem fills it; Carregar leaves it unchanged.
        /// </summary>
        public string DescricaoEmbalagem
        {
            get { return v_ds_embalagem; }
        }

        /// <summary>
        /// Null until Carregar runs or a table is assigned here.
        /// </summary>
        public DataTable Remessas
        {
            get { return v_dt_remessa; }
            set { v_dt_remessa = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue until a load fills it.
        /// </summary>
        public DateTime DataRegistro
        {
            get { return v_dt_inclusao; }
        }

        public int NFCliente
        {
            get { return v_nr_nf_cliente; }
            set { v_nr_nf_cliente = value; }
        }

        public int NFClienteItens
        {
            get { return v_nr_nf_cliente_itens; }
            set { v_nr_nf_cliente_itens = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public string NrCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string CodigoProdutoDevolucao
        {
            get { return v_cd_produto_devolucao; }
            set { v_cd_produto_devolucao = value; }
        }

        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        /// <summary>
        /// Wraps v_cd_prazo; GerarXml sends it as cd_prazo.
        /// </summary>
        public int Codigoprazao
        {
            get { return v_cd_prazo; }
            set { v_cd_prazo = value; }
        }

        public DateTime DataSaida
        {
            get { return v_dt_saida; }
            set { v_dt_saida = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public string RazaoSocialCliente
        {
            get { return v_ds_razao_social; }
            set { v_ds_razao_social = value; }
        }

        /// <summary>
        /// Holds decimal.MinValue until set or loaded, and that value is sent as is when the object
        /// is saved.
        /// </summary>
        public decimal Peso
        {
            get { return v_nr_peso; }
            set { v_nr_peso = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public int CodigoEmbalagem
        {
            get { return v_cd_embalagem; }
            set { v_cd_embalagem = value; }
        }

        public int Quantidadeembalagem
        {
            get { return v_nr_quantidade_embalagem; }
            set { v_nr_quantidade_embalagem = value; }
        }

        public int QuantidadeRetrabalho1
        {
            get { return v_nr_qtde_retrabalho1; }
            set { v_nr_qtde_retrabalho1 = value; }
        }

        public int QuantidadeRetrabalho2
        {
            get { return v_nr_qtde_retrabalho2; }
            set { v_nr_qtde_retrabalho2 = value; }
        }

        public int QuantidadeRetrabalho3
        {
            get { return v_nr_qtde_retrabalho3; }
            set { v_nr_qtde_retrabalho3 = value; }
        }

        public int CodigoRetrabalho1
        {
            get { return v_cd_retrabalho1; }
            set { v_cd_retrabalho1 = value; }
        }

        public int CodigoRetrabalho2
        {
            get { return v_cd_retrabalho2; }
            set { v_cd_retrabalho2 = value; }
        }

        public int CodigoRetrabalho3
        {
            get { return v_cd_retrabalho3; }
            set { v_cd_retrabalho3 = value; }
        }

        public int CodigoInspetor1
        {
            get { return v_cd_usuario_inspetor1; }
            set { v_cd_usuario_inspetor1 = value; }
        }

        public int CodigoInspetor2
        {
            get { return v_cd_usuario_inspetor2; }
            set { v_cd_usuario_inspetor2 = value; }
        }

        public int CodigoInspetor3
        {
            get { return v_cd_usuario_inspetor3; }
            set { v_cd_usuario_inspetor3 = value; }
        }

        public int CodigoInspetor4
        {
            get { return v_cd_usuario_inspetor4; }
            set { v_cd_usuario_inspetor4 = value; }
        }

        public int CodigoInspetor5
        {
            get { return v_cd_usuario_inspetor5; }
            set { v_cd_usuario_inspetor5 = value; }
        }

        public int CodigoInspetor6
        {
            get { return v_cd_usuario_inspetor6; }
            set { v_cd_usuario_inspetor6 = value; }
        }

        /// <summary>
        /// QtdePecasRetidas1 to 7 map to nr_qtde_pecas1 to 7 in both the XML and the item row.
        /// </summary>
        public int QtdePecasRetidas1
        {
            get { return v_nr_qtde_pecas1; }
            set { v_nr_qtde_pecas1 = value; }
        }

        public int QtdePecasRetidas2
        {
            get { return v_nr_qtde_pecas2; }
            set { v_nr_qtde_pecas2 = value; }
        }

        public int QtdePecasRetidas3
        {
            get { return v_nr_qtde_pecas3; }
            set { v_nr_qtde_pecas3 = value; }
        }

        public int QtdePecasRetidas4
        {
            get { return v_nr_qtde_pecas4; }
            set { v_nr_qtde_pecas4 = value; }
        }

        public int QtdePecasRetidas5
        {
            get { return v_nr_qtde_pecas5; }
            set { v_nr_qtde_pecas5 = value; }
        }

        public int QtdePecasRetidas6
        {
            get { return v_nr_qtde_pecas6; }
            set { v_nr_qtde_pecas6 = value; }
        }

        public int QtdePecasRetidas7
        {
            get { return v_nr_qtde_pecas7; }
            set { v_nr_qtde_pecas7 = value; }
        }

        /// <summary>
        /// Describes retained piece count 7 and is stored as ds_descricao_pecas7.
        /// </summary>
        public string DescricaoRetencao
        {
            get { return v_ds_descricao_pecas7; }
            set { v_ds_descricao_pecas7 = value; }
        }

        public string Observacoes2
        {
            get { return v_ds_observacao2; }
            set { v_ds_observacao2 = value; }
        }

        public int QtdeAmostra1
        {
            get { return v_nr_qtde_amostra1; }
            set { v_nr_qtde_amostra1 = value; }
        }

        public int QtdeAmostra2
        {
            get { return v_nr_qtde_amostra2; }
            set { v_nr_qtde_amostra2 = value; }
        }

        public string Dureza1
        {
            get { return v_ds_dureza1; }
            set { v_ds_dureza1 = value; }
        }

        public string Dureza2
        {
            get { return v_ds_dureza2; }
            set { v_ds_dureza2 = value; }
        }

        /// <summary>
        /// CarregarItem overwrites this only when its column has a value, so an earlier setting can
        /// survive a load.
        /// </summary>
        public decimal QuantidadeProduzida
        {
            get { return v_nr_quantidade_produzida; }
            set { v_nr_quantidade_produzida = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Sets the procedure names, then puts every number and date field at its type's MinValue,
        /// every string at empty and both flags at false. v_dt_remessa is the only field left
        /// unassigned.
        /// </summary>
        public clsOrdemServico()
        {
            c_pr_inclui = string.Empty;
            c_pr_altera = string.Empty;
            c_pr_seleciona = string.Empty;
            c_pr_seleciona_paginada = string.Empty;
            c_pr_item_seleciona = string.Empty;
            c_pr_cancela = string.Empty;

            c_pr_inclui = "pr_segmento_tratamentotermico_ordem_producao_inclui";
            c_pr_altera = "pr_segmento_tratamentotermico_ordem_producao_altera";
            c_pr_seleciona = "pr_segmento_tratamentotermico_ordem_producao_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_tratamentotermico_ordem_producao_seleciona_paginada";
            c_pr_item_seleciona = "pr_segmento_tratamentotermico_ordem_producao_item_seleciona";
            c_pr_cancela = "pr_segmento_tratamentotermico_ordem_producao_cancela";


            // MinValue marks "not set". CarregarItem compares decimal columns against
            // decimal.MinValue before assigning, and GerarXml sends this value for any property
            // the caller never filled.
            v_cd_ordem_producao = int.MinValue;
            v_cd_ordem_producao_item = int.MinValue;
            v_nr_codigo_ordem_producao = string.Empty;
            v_ds_embalagem = string.Empty;
            v_dt_inclusao = DateTime.MinValue;
            v_nr_nf_cliente = int.MinValue;
            v_nr_nf_cliente_itens = int.MinValue;
            v_cd_produto = int.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_cd_produto_devolucao = String.Empty;
            v_cd_prazo = int.MinValue;
            v_dt_saida = DateTime.MinValue;
            v_cd_cliente = int.MinValue;
            v_ds_razao_social = string.Empty;
            v_nr_peso = decimal.MinValue;
            v_nr_quantidade = decimal.MinValue;
            v_cd_embalagem = int.MinValue;
            v_nr_quantidade_embalagem = int.MinValue;
            v_nr_qtde_retrabalho1 = int.MinValue;
            v_nr_qtde_retrabalho2 = int.MinValue;
            v_nr_qtde_retrabalho3 = int.MinValue;
            v_cd_retrabalho1 = int.MinValue;
            v_cd_retrabalho2 = int.MinValue;
            v_cd_retrabalho3 = int.MinValue;
            v_cd_usuario_inspetor1 = int.MinValue;
            v_cd_usuario_inspetor2 = int.MinValue;
            v_cd_usuario_inspetor3 = int.MinValue;
            v_cd_usuario_inspetor4 = int.MinValue;
            v_cd_usuario_inspetor5 = int.MinValue;
            v_cd_usuario_inspetor6 = int.MinValue;
            v_nr_qtde_pecas1 = int.MinValue;
            v_nr_qtde_pecas2 = int.MinValue;
            v_nr_qtde_pecas3 = int.MinValue;
            v_nr_qtde_pecas4 = int.MinValue;
            v_nr_qtde_pecas5 = int.MinValue;
            v_nr_qtde_pecas6 = int.MinValue;
            v_nr_qtde_pecas7 = int.MinValue;
            v_ds_descricao_pecas7 = string.Empty;
            v_ds_observacao2 = string.Empty;
            v_nr_qtde_amostra1 = int.MinValue;
            v_nr_qtde_amostra2 = int.MinValue;
            v_ds_dureza1 = string.Empty;
            v_ds_dureza2 = string.Empty;
            v_nr_quantidade_produzida = decimal.MinValue;
            v_ds_pessoa = string.Empty;
            v_nr_qtde_gramas = decimal.MinValue;
            v_nr_qtde_horas_forno1 = decimal.MinValue;
            v_nr_qtde_horas_forno2 = decimal.MinValue;
            v_nr_qtde_horas_forno4 = decimal.MinValue;

            // The flags have no unset marker and simply start false.
            v_fg_desengraxe = false;
            v_nr_quantidade_retida_total = int.MinValue;

            v_cd_resultado = int.MinValue;
            v_ds_resultado = string.Empty;

            v_cd_embalagem_terceirizado = Int32.MinValue;
            v_ds_embalagem_terceirizado = string.Empty;
            v_nr_quantidade_embalagem_terceirizado = Int32.MinValue;
            v_ds_instrucoes_terceirizado = string.Empty;

            v_nr_nota_terceirizado = Int32.MinValue;
            v_fg_retornado_terceirizacao = false;
            // Saldo starts unset and changes only through QuantidadeSaldo.
            v_nr_quantidade_saldo = Int32.MinValue;
            v_cd_usuario_inspetor7 = Int32.MinValue;
            v_cd_usuario_inspetor8 = Int32.MinValue;
            v_cd_usuario_inspetor9 = Int32.MinValue;
            v_cd_usuario_inspetor10 = Int32.MinValue;
            v_cd_usuario_inspetor11 = Int32.MinValue;
            v_cd_usuario_inspetor12 = Int32.MinValue;
            v_vlr_envio_mercadoria = Decimal.MinValue;
        }

        #endregion

        /// <summary>
        /// Gera o xml para inserir e alterar
        /// </summary>
        /// <returns>string XML</returns>
        protected virtual string GerarXml()
        {
            // The XML is built in memory: the XmlTextWriter writes into stringWriter, and its text
            // becomes the return value.
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            // A single root element named "xml" wraps the whole payload.
            xmlWriter.WriteStartElement("xml");

            // Order-level values belong to this element and must be written before the nested item
            // element opens, because an XmlWriter does not accept attributes for an element once
            // its content has started.
            xmlWriter.WriteStartElement("dado_ordem_producao");

            // For an object built fresh and never loaded, both keys still hold int.MinValue at
            // this point.
            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nf_cliente", v_nr_nf_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nf_cliente_itens", v_nr_nf_cliente_itens);
            clsUtil.EscreverAtributo(xmlWriter, "cd_prazo", v_cd_prazo);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente", v_cd_cliente);

            // The item element is nested inside the order element, so the procedures receive one
            // order with exactly one item.
            xmlWriter.WriteStartElement("dado_ordem_producao_item");

            clsUtil.EscreverAtributo(xmlWriter, "cd_produto_devolucao", v_cd_produto_devolucao);
            clsUtil.EscreverAtributo(xmlWriter, "nr_peso", v_nr_peso);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", v_cd_embalagem);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_embalagem", v_nr_quantidade_embalagem);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_retrabalho1", v_nr_qtde_retrabalho1);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_retrabalho2", v_nr_qtde_retrabalho2);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_retrabalho3", v_nr_qtde_retrabalho3);
            clsUtil.EscreverAtributo(xmlWriter, "cd_retrabalho1", v_cd_retrabalho1);
            clsUtil.EscreverAtributo(xmlWriter, "cd_retrabalho2", v_cd_retrabalho2);
            clsUtil.EscreverAtributo(xmlWriter, "cd_retrabalho3", v_cd_retrabalho3);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor1", v_cd_usuario_inspetor1);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor2", v_cd_usuario_inspetor2);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor3", v_cd_usuario_inspetor3);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor4", v_cd_usuario_inspetor4);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor5", v_cd_usuario_inspetor5);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor6", v_cd_usuario_inspetor6);
            // These values come through the properties, not the fields, which gives the same
            // result because the accessors are plain.
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor7", CodigoInspetor7);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor8", CodigoInspetor8);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor9", CodigoInspetor9);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor10", CodigoInspetor10);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor11", CodigoInspetor11);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inspetor12", CodigoInspetor12);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_envio_mercadoria", ValorMercadoriaEnviada);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_pecas1", v_nr_qtde_pecas1);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_pecas2", v_nr_qtde_pecas2);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_pecas3", v_nr_qtde_pecas3);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_pecas4", v_nr_qtde_pecas4);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_pecas5", v_nr_qtde_pecas5);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_pecas6", v_nr_qtde_pecas6);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_pecas7", v_nr_qtde_pecas7);
            clsUtil.EscreverAtributo(xmlWriter, "ds_descricao_pecas7", v_ds_descricao_pecas7);
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacao2", v_ds_observacao2);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_amostra1", v_nr_qtde_amostra1);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_amostra2", v_nr_qtde_amostra2);
            clsUtil.EscreverAtributo(xmlWriter, "ds_dureza1", v_ds_dureza1);
            clsUtil.EscreverAtributo(xmlWriter, "ds_dureza2", v_ds_dureza2);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_produzida", v_nr_quantidade_produzida);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_gramas", v_nr_qtde_gramas);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_horas_forno1", v_nr_qtde_horas_forno1);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_horas_forno2", v_nr_qtde_horas_forno2);
            clsUtil.EscreverAtributo(xmlWriter, "nr_qtde_horas_forno4", v_nr_qtde_horas_forno4);
            clsUtil.EscreverAtributo(xmlWriter, "fg_desengraxe", v_fg_desengraxe);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_retida_total", v_nr_quantidade_retida_total);
            clsUtil.EscreverAtributo(xmlWriter, "cd_resultado", v_cd_resultado);
            clsUtil.EscreverAtributo(xmlWriter, "ds_resultado", v_ds_resultado);

            // The outsourcing package description is loaded but not sent; only these four
            // outsourcing values go out.
            clsUtil.EscreverAtributo(xmlWriter, "nr_nota_terceirizado", v_nr_nota_terceirizado);
            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem_terceirizado", v_cd_embalagem_terceirizado);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_embalagem_terceirizado", v_nr_quantidade_embalagem_terceirizado);
            clsUtil.EscreverAtributo(xmlWriter, "ds_instrucoes_terceirizado", v_ds_instrucoes_terceirizado);

            clsUtil.EscreverAtributo(xmlWriter, "fg_retornado_terceirizacao", v_fg_retornado_terceirizacao);
            // Written even though no load ever fills it, so the value is whatever QuantidadeSaldo
            // last set, or int.MinValue.
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_saldo", v_nr_quantidade_saldo);


            // Closes the item element; the next two calls close the order element and then the
            // root, in that order.
            xmlWriter.WriteEndElement();


            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();



            // fecha o xml
            xmlWriter.Close();

            // Reading the text after Close ensures the writer has flushed everything.
            // StringWriter.ToString still returns the accumulated text after the writer is closed.
            return stringWriter.ToString();
        }

        /// <summary>
        /// Carrega os dados da Ordem de Produção na tela de Histórico de Produção
        /// </summary>
        /// <param name="codigoOrdemProducao">Código da Ordem de Produção</param>
        public virtual void Carregar(int codigoOrdemProducao)
        {
            //seleciona os dados da ordem de servico
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                     c_pr_seleciona,
                                                     clsBase.MinValueToNull(codigoOrdemProducao));

            // Expects at least one row in the first result table. With no row, Rows[0] throws
            // IndexOutOfRangeException and the fields keep their earlier values. Only header
            // columns are read here, so item fields such as v_cd_ordem_producao_item and
            // v_ds_embalagem keep whatever they held before.
            DataRow dr = ds.Tables[0].Rows[0];

            //carrega os attributos

            v_cd_ordem_producao = CarregaDataRowInt(dr, "cd_ordem_producao");
            // Each CarregaDataRow reader turns one column of the header row into the matching
            // field type.
            v_dt_inclusao = CarregaDataRowDateTime(dr, "dt_inclusao");
            v_nr_nf_cliente = CarregaDataRowInt(dr, "nr_nf_cliente");
            v_nr_nf_cliente_itens = CarregaDataRowInt(dr, "nr_nf_cliente_itens");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_cd_prazo = CarregaDataRowInt(dr, "cd_prazo");
            v_dt_saida = CarregaDataRowDateTime(dr, "dt_saida");
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_ds_razao_social = CarregaDataRowString(dr, "ds_razao_social");
            // This overwrites any number set earlier by Inserir or CarregarItem.
            v_nr_codigo_ordem_producao = CarregaDataRowString(dr, "nr_codigo_ordem_producao");

            // The procedure must return a second table of remessas, otherwise Tables[1] throws.
            // The table stays referenced by v_dt_remessa, so Remessas exposes it after this method
            // returns.
            v_dt_remessa = ds.Tables[1];

            // The DataSet is released here while its second table stays reachable through
            // v_dt_remessa.
            ds.Dispose();
        }

        /// <summary>
        /// Carrega os dados do item da Ordem de Produção
        /// </summary>
        /// <param name="codigoOrdemProducaoItem">Código do item da Ordem de Produção</param>
        public virtual void CarregarItem(int codigoOrdemProducaoItem)
        {
            // Reads a single row from c_pr_item_seleciona that carries header, item detail and
            // display texts together; an empty result throws at Rows[0]. Only the first table is
            // read, so Remessas is left as it was.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_item_seleciona,
                                                  clsBase.MinValueToNull(codigoOrdemProducaoItem));

            DataRow dr = ds.Tables[0].Rows[0];

            //carrega os attributos

            v_cd_ordem_producao = CarregaDataRowInt(dr, "cd_ordem_producao");
            // This is the only load that sets the item key, which Alterar then sends back in the
            // XML.
            v_cd_ordem_producao_item = CarregaDataRowInt(dr, "cd_ordem_producao_item");
            v_nr_codigo_ordem_producao = CarregaDataRowString(dr, "nr_codigo_ordem_producao");
            // Package description is filled only here, from the same row as the item data.
            v_ds_embalagem = CarregaDataRowString(dr, "ds_embalagem");
            v_dt_inclusao = CarregaDataRowDateTime(dr, "dt_inclusao");
            v_nr_nf_cliente = CarregaDataRowInt(dr, "nr_nf_cliente");
            v_nr_nf_cliente_itens = CarregaDataRowInt(dr, "nr_nf_cliente_itens");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            // Read as a string to match the field's type.
            v_cd_produto_devolucao = CarregaDataRowString(dr, "cd_produto_devolucao");
            v_cd_prazo = CarregaDataRowInt(dr, "cd_prazo");
            v_dt_saida = CarregaDataRowDateTime(dr, "dt_saida");
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_ds_razao_social = CarregaDataRowString(dr, "ds_razao_social");
            v_nr_peso = CarregaDataRowDecimal(dr, "nr_peso");
            // Convert.ToDecimal on a decimal returns it unchanged, so this works the same as the
            // direct assignment used for nr_peso.
            v_nr_quantidade = Convert.ToDecimal(CarregaDataRowDecimal(dr, "nr_quantidade"));
            v_cd_embalagem = CarregaDataRowInt(dr, "cd_embalagem");
            v_nr_quantidade_embalagem = CarregaDataRowInt(dr, "nr_quantidade_embalagem");
            v_nr_qtde_retrabalho1 = CarregaDataRowInt(dr, "nr_qtde_retrabalho1");
            v_nr_qtde_retrabalho2 = CarregaDataRowInt(dr, "nr_qtde_retrabalho2");
            v_nr_qtde_retrabalho3 = CarregaDataRowInt(dr, "nr_qtde_retrabalho3");
            v_cd_retrabalho1 = CarregaDataRowInt(dr, "cd_retrabalho1");
            v_cd_retrabalho2 = CarregaDataRowInt(dr, "cd_retrabalho2");
            v_cd_retrabalho3 = CarregaDataRowInt(dr, "cd_retrabalho3");
            v_cd_usuario_inspetor1 = CarregaDataRowInt(dr, "cd_usuario_inspetor1");
            v_cd_usuario_inspetor2 = CarregaDataRowInt(dr, "cd_usuario_inspetor2");
            v_cd_usuario_inspetor3 = CarregaDataRowInt(dr, "cd_usuario_inspetor3");
            v_cd_usuario_inspetor4 = CarregaDataRowInt(dr, "cd_usuario_inspetor4");
            v_cd_usuario_inspetor5 = CarregaDataRowInt(dr, "cd_usuario_inspetor5");
            v_cd_usuario_inspetor6 = CarregaDataRowInt(dr, "cd_usuario_inspetor6");
            // Inspectors 7 to 12 are assigned through their properties, which write straight to
            // the fields.
            CodigoInspetor7 = CarregaDataRowInt(dr, "cd_usuario_inspetor7");
            CodigoInspetor8 = CarregaDataRowInt(dr, "cd_usuario_inspetor8");
            CodigoInspetor9 = CarregaDataRowInt(dr, "cd_usuario_inspetor9");
            CodigoInspetor10 = CarregaDataRowInt(dr, "cd_usuario_inspetor10");
            CodigoInspetor11 = CarregaDataRowInt(dr, "cd_usuario_inspetor11");
            CodigoInspetor12 = CarregaDataRowInt(dr, "cd_usuario_inspetor12");
            ValorMercadoriaEnviada = CarregaDataRowDecimal(dr, "vlr_envio_mercadoria");
            v_nr_qtde_pecas1 = CarregaDataRowInt(dr, "nr_qtde_pecas1");
            v_nr_qtde_pecas2 = CarregaDataRowInt(dr, "nr_qtde_pecas2");
            v_nr_qtde_pecas3 = CarregaDataRowInt(dr, "nr_qtde_pecas3");
            v_nr_qtde_pecas4 = CarregaDataRowInt(dr, "nr_qtde_pecas4");
            v_nr_qtde_pecas5 = CarregaDataRowInt(dr, "nr_qtde_pecas5");
            v_nr_qtde_pecas6 = CarregaDataRowInt(dr, "nr_qtde_pecas6");
            v_nr_qtde_pecas7 = CarregaDataRowInt(dr, "nr_qtde_pecas7");
            v_ds_descricao_pecas7 = CarregaDataRowString(dr, "ds_descricao_pecas7");
            v_ds_observacao2 = CarregaDataRowString(dr, "ds_observacao2");
            v_nr_qtde_amostra1 = CarregaDataRowInt(dr, "nr_qtde_amostra1");
            v_nr_qtde_amostra2 = CarregaDataRowInt(dr, "nr_qtde_amostra2");
            v_ds_dureza1 = CarregaDataRowString(dr, "ds_dureza1");
            v_ds_dureza2 = CarregaDataRowString(dr, "ds_dureza2");
            // The column is ds_nome, but the value lands in v_ds_pessoa and is shown by
            // ResponsavelDigitacao.
            v_ds_pessoa = CarregaDataRowString(dr, "ds_nome");
            // The flags come from the CarregaDataRowBoolean reader. Unlike the integer columns,
            // they have no MinValue marker.
            v_fg_desengraxe = CarregaDataRowBoolean(dr, "fg_desengraxe");
            v_nr_quantidade_retida_total = CarregaDataRowInt(dr, "nr_quantidade_retida_total");
            v_cd_resultado = CarregaDataRowInt(dr, "cd_resultado");
            v_ds_resultado = CarregaDataRowString(dr, "ds_resultado");

            // Outsourcing values are all loaded here, including the package description that
            // GerarXml does not send. nr_quantidade_saldo is not among the columns read.
            v_nr_nota_terceirizado = CarregaDataRowInt(dr, "nr_nota_terceirizado");
            v_cd_embalagem_terceirizado = CarregaDataRowInt(dr, "cd_embalagem_terceirizado");
            v_nr_quantidade_embalagem_terceirizado = CarregaDataRowInt(dr, "nr_quantidade_embalagem_terceirizado");
            v_ds_instrucoes_terceirizado = CarregaDataRowString(dr, "ds_instrucoes_terceirizado");
            v_ds_embalagem_terceirizado = CarregaDataRowString(dr, "ds_embalagem_terceirizado");
            v_fg_retornado_terceirizacao = CarregaDataRowBoolean(dr, "fg_retornado_terceirizacao");

            // Unlike the columns above, the last five decimals are assigned only when the reader
            // does not return decimal.MinValue. For example, if nr_quantidade_produzida has no
            // value, the field keeps what it held before: decimal.MinValue on a fresh object, or a
            // value set through QuantidadeProduzida or by an earlier load. Each column is read
            // twice, once for the test and once for the assignment.
            if (CarregaDataRowDecimal(dr, "nr_quantidade_produzida") != decimal.MinValue)
            {
                v_nr_quantidade_produzida = Convert.ToDecimal(CarregaDataRowDecimal(dr, "nr_quantidade_produzida"));
            }
            // This follows the same "has a value" check. The decimal read here is stored as a
            // decimal, so any fraction is kept.
            if (CarregaDataRowDecimal(dr, "nr_qtde_gramas") != decimal.MinValue)
            {
                v_nr_qtde_gramas = Convert.ToDecimal(CarregaDataRowDecimal(dr, "nr_qtde_gramas"));
            }
            // Furnace hours are also stored as decimals, keeping any fraction. A column with
            // no value leaves the field untouched.
            if (CarregaDataRowDecimal(dr, "nr_qtde_horas_forno1") != decimal.MinValue)
            {
                v_nr_qtde_horas_forno1 = Convert.ToDecimal(CarregaDataRowDecimal(dr, "nr_qtde_horas_forno1"));
            }
            if (CarregaDataRowDecimal(dr, "nr_qtde_horas_forno2") != decimal.MinValue)
            {
                v_nr_qtde_horas_forno2 = Convert.ToDecimal(CarregaDataRowDecimal(dr, "nr_qtde_horas_forno2"));
            }
            if (CarregaDataRowDecimal(dr, "nr_qtde_horas_forno4") != decimal.MinValue)
            {
                v_nr_qtde_horas_forno4 = Convert.ToDecimal(CarregaDataRowDecimal(dr, "nr_qtde_horas_forno4"));
            }
        }

        /// <summary>
        /// Inseri ordem de serviço.
        /// </summary>
        /// <returns></returns>
        public int Inserir(int codigoUsuario, bool retornaValor)
        {

            // Sends the XML built from the current fields, plus codigoUsuario, through
            // MinValueToNull to c_pr_inclui. It then reads the first row of the first returned
            // table, so an empty result throws at Rows[0].
            DataSet retorno = SqlHelper.ExecuteDataset(v_connectionstring,
                                                     c_pr_inclui,
                                                     MinValueToNull(GerarXml(),
                                                                    codigoUsuario));

            // Stores the generated order number so NumeroOrdemProducao shows it afterwards.
            // Calling ToString on a DBNull column gives an empty string.
            v_nr_codigo_ordem_producao = retorno.Tables[0].Rows[0]["nr_codigo_ordem_producao"].ToString();

            // Returns the new key without storing it in v_cd_ordem_producao. A caller that wants
            // to run Alterar next has to assign CodigoOrdemProducao itself. A DBNull key makes
            // Convert.ToInt32 throw InvalidCastException.
            return Convert.ToInt32(retorno.Tables[0].Rows[0]["cd_ordem_producao"]);
        }

        /// <summary>
        /// Alteração da Ordem de Serviço
        /// </summary>
        public void Alterar(int codigoUsuario)
        {

            // Uses the same XML as Inserir and reads no result. The only identification sent is
            // the two keys inside the XML, so load with CarregarItem or set CodigoOrdemProducao
            // and CodigoOrdemProducaoItem first; otherwise int.MinValue goes out for them.
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                                     c_pr_altera,
                                                     MinValueToNull(GerarXml(),
                                                                    codigoUsuario));
        }

        /// <summary>
        /// Runs the paged search and returns the DataSet as received, so the caller owns it and
        /// disposes it.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, bool opIncompleta, string codigoOrdemServico, int codigoProduto, int NFCliente, int NFFaturamento, int pageNumber, int PageCount, string SortExpression)
        {
            // Arguments are positional and must match the procedure's parameter order.
            // Convert.ToInt32 turns opIncompleta into 1 or 0. PageCount is sent ahead of
            // pageNumber, the reverse of this method's signature: calling with pageNumber 3 and
            // PageCount 20 sends 20 and then 3.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                            c_pr_seleciona_paginada,
                                            MinValueToNull(codigoCliente,
                                                           codigoExecutivoConta,
                                                           Convert.ToInt32(opIncompleta),
                                                           codigoOrdemServico,
                                                           codigoProduto,
                                                           NFCliente,
                                                           NFFaturamento,
                                                           PageCount,
                                                           pageNumber,
                                                           SortExpression));
        }

        /// <summary>
        /// Cancela a ordem de produçao.
        /// </summary>
        /// <param name="CodigoOrdemServico">Codigo da Ordem de Produçao</param>
        /// <returns>Status retornado pelo cancelamento</returns>
        public int Cancela(string CodigoOrdemServico)
        {
            // Passes the order code text through MinValueToNull to c_pr_cancela and expects at
            // least one row back.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_cancela,
                                                  MinValueToNull(CodigoOrdemServico));

            // Returns the ind_status column of the first row as an integer. With no row, Rows[0]
            // throws IndexOutOfRangeException before any status is read.
            return CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status");

        }
    }
}
