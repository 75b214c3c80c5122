/*
 * Maps one raw-material sample record between its fields and a set of stored procedures. Inserir
 * and Alterar serialize the current fields through GerarXml, which wraps the element built by
 * GerarXmlMateriaPrima, and send that XML together with the user code. Carregar runs the select
 * procedure and copies the first returned row back into the same fields. Excluir and Pesquisar
 * take their key and filters as arguments and never read the fields. The constructor seeds every
 * field with MinValue or an empty string, so unset values stay distinguishable from real ones.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;

namespace lormero.Negocio.Empresas.Solvatec
{
    public class clsAmostraMateriaPrima : clsBase
    {
        #region Atributos
        /// <summary>
        /// The insert, update, load and paged-search procedure names are protected instance fields,
        /// so a derived class can reassign them in its constructor; the delete name below is a
        /// private constant and cannot be replaced that way.
        /// </summary>
        protected string c_pr_inclui = "pr_amostra_inclui";
        protected string c_pr_altera = "pr_amostra_altera";
        private const string c_pr_exclui = "pr_amostra_exclui";
        protected string c_pr_seleciona = "pr_amostra_seleciona";
        protected string c_pr_seleciona_paginada = "pr_amostra_seleciona_paginada";

        /// <summary>
        /// Backing fields shared by the properties, GerarXml and Carregar; each one starts at
        /// MinValue or an empty string from the constructor.
        /// </summary>
        protected int v_cd_amostra_materia_prima;
        protected string v_ds_fornecedor;
        protected string v_ds_nome_amostra;
        protected string v_ds_laudo;
        protected string v_nr_lote;
        protected DateTime v_dt_fabricacao;
        protected DateTime v_dt_entrada;
        protected DateTime v_dt_saida;
        protected string v_ds_padrao;
        protected int v_cd_dominio_categoria_produto;
        /// <summary>
        /// The category and family descriptions are filled only by Carregar, since
        /// GerarXmlMateriaPrima sends the codes but not these texts.
        /// </summary>
        protected string v_ds_dominio_categoria_produto;
        protected string v_ds_fabricante;
        protected string v_ds_observacao;
        protected int v_ind_situacao;
        protected int v_cd_dominio_familia;
        protected string v_ds_dominio_familia;
        #endregion

        #region Propriedades


        /// <summary>
        /// Fabricante da matéria prima
        /// </summary>
        public string Fabricante
        {
            get
            {
                return this.v_ds_fabricante;
            }
            set
            {
                this.v_ds_fabricante = value;
            }
        }

        /// <summary>
        /// Observação da amostra da matéria prima
        /// </summary>
        public string Observacao
        {
            get
            {
                return this.v_ds_observacao;
            }
            set
            {
                this.v_ds_observacao = value;
            }
        }

        /// <summary>
        /// Situação da amostra de matéria prima
        /// </summary>
        public int Situacao
        {
            get
            {
                return this.v_ind_situacao;
            }
            set
            {
                this.v_ind_situacao = value;
            }
        }

        /// <summary>
        /// Código do domínio de família do material
        /// </summary>
        public int CodigoDominioFamilia
        {
            get
            {
                return this.v_cd_dominio_familia;
            }
            set
            {
                this.v_cd_dominio_familia = value;
            }
        }

        /// <summary>
        /// Descrição da família da matéria prima
        /// </summary>
        public string DescricaoDominioFamilia
        {
            // Read-only: the value arrives only through Carregar, while callers change the family
            // by setting CodigoDominioFamilia.
            get
            {
                return this.v_ds_dominio_familia;
            }
        }

        /// <summary>
        /// Código de identificação da amostra de matéria prima
        /// </summary>
        public int Codigo
        {
            get
            {
                return this.v_cd_amostra_materia_prima;
            }
            set
            {
                this.v_cd_amostra_materia_prima = value;
            }
        }

        /// <summary>
        /// Fornecedor da Matéria Prima
        /// </summary>
        public string Fornecedor
        {
            get
            {
                return this.v_ds_fornecedor;
            }
            set
            {
                this.v_ds_fornecedor = value;
            }
        }

        /// <summary>
        /// Nome da Amostra Matéria Prima
        /// </summary>
        public string Nome
        {
            get
            {
                return this.v_ds_nome_amostra;
            }
            set
            {
                this.v_ds_nome_amostra = value;
            }
        }

        /// <summary>
        /// Laudo da Amostra Matéria Prima
        /// </summary>
        public string Laudo
        {
            get
            {
                return this.v_ds_laudo;
            }
            set
            {
                this.v_ds_laudo = value;
            }
        }

        /// <summary>
        /// Lote da Amostra Matéria Prima
        /// </summary>
        public string Lote
        {
            get
            {
                return this.v_nr_lote;
            }
            set
            {
                this.v_nr_lote = value;
            }
        }

        /// <summary>
        /// Fabricação da Amostra Matéria Prima
        /// </summary>
        public DateTime Fabricacao
        {
            get
            {
                return this.v_dt_fabricacao;
            }
            set
            {
                this.v_dt_fabricacao = value;
            }
        }

        /// <summary>
        /// Entrada da Amostra Matéria Prima
        /// </summary>
        public DateTime Entrada
        {
            get
            {
                return this.v_dt_entrada;
            }
            set
            {
                this.v_dt_entrada = value;
            }
        }

        /// <summary>
        /// Saída da Amostra da Matéria Prima
        /// </summary>
        public DateTime Saida
        {
            get
            {
                return this.v_dt_saida;
            }
            set
            {
                this.v_dt_saida = value;
            }
        }

        /// <summary>
        /// Padrão da Amostra Matéria Prima
        /// </summary>
        public string Padrao
        {
            get
            {
                return this.v_ds_padrao;
            }
            set
            {
                this.v_ds_padrao = value;
            }
        }

        /// <summary>
        /// Código do Domínio da Categoria do Produto
        /// </summary>
        public int CodigoCategoria
        {
            get
            {
                return this.v_cd_dominio_categoria_produto;
            }
            set
            {
                this.v_cd_dominio_categoria_produto = value;
            }
        }

        /// <summary>
        /// Descrição do Domínio da Categoria do Produto
        /// </summary>
        public string DescricaoCategoriaProduto
        {
            get
            {
                return this.v_ds_dominio_categoria_produto;
            }
            set
            {
                this.v_ds_dominio_categoria_produto = value;
            }
        }
        #endregion

        #region Construtor
        public clsAmostraMateriaPrima()
        {
            // A new object keeps Int32.MinValue here until Carregar or the Codigo setter replaces
            // it, which tells an unsaved sample apart from any stored code.
            this.v_cd_amostra_materia_prima = Int32.MinValue;
            this.v_ds_fornecedor = string.Empty;
            this.v_ds_nome_amostra = string.Empty;
            this.v_ds_laudo = string.Empty;
            this.v_nr_lote = string.Empty;
            // The date fields are not nullable, so DateTime.MinValue stands for a date that was
            // never set.
            this.v_dt_fabricacao = DateTime.MinValue;
            this.v_dt_entrada = DateTime.MinValue;
            this.v_dt_saida = DateTime.MinValue;
            this.v_ds_padrao = string.Empty;
            this.v_cd_dominio_categoria_produto = Int32.MinValue;
            this.v_ds_dominio_categoria_produto = string.Empty;
            this.v_ds_fabricante = string.Empty;
            this.v_ds_observacao = string.Empty;
            this.v_ind_situacao = Int32.MinValue;
            this.v_cd_dominio_familia = Int32.MinValue;
            this.v_ds_dominio_familia = string.Empty;
        }
        #endregion

        #region "Métodos"

        public void Inserir(int codigoUsuario)
        {
            // The whole record travels as one XML string in the first procedure parameter and the
            // user code in the second; nothing is read back, so Codigo is not updated after an
            // insert.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(this.GerarXml(), codigoUsuario));
        }

        public void Alterar(int codigoUsuario)
        {
            // Sends the same XML as Inserir to the update procedure; the only key it carries is
            // the cd_amostra_materia_prima attribute, so Codigo needs a real value, set or loaded,
            // before calling.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(this.GerarXml(), codigoUsuario));
        }

        public virtual string GerarXml()
        {
            // The writer targets an in-memory StringWriter, so the XML is returned as text instead
            // of going to a stream.
            StringWriter writerString = new StringWriter();
            XmlWriter writer = new XmlTextWriter(writerString);

            // Nesting is xml, then dados_amostra_materia_prima, then the single
            // dado_amostra_materia_prima element that GerarXmlMateriaPrima writes.
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_amostra_materia_prima");

            // Virtual hook: a derived class can override GerarXmlMateriaPrima to add attributes
            // while keeping this wrapper unchanged.
            this.GerarXmlMateriaPrima(writer);

            writer.WriteEndElement();
            writer.WriteEndElement();

            // Closing flushes everything still pending into the StringWriter; reading writerString
            // before this could return incomplete XML.
            writer.Close();

            return writerString.ToString();
        }

        public virtual void GerarXmlMateriaPrima(XmlWriter writer)
        {
            // The attribute names below form the contract with the XML the procedures receive;
            // renaming one changes what reaches them.
            writer.WriteStartElement("dado_amostra_materia_prima");

            clsUtil.EscreverAtributo(writer, "cd_amostra_materia_prima", this.v_cd_amostra_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_fornecedor", this.v_ds_fornecedor);
            clsUtil.EscreverAtributo(writer, "ds_nome_amostra", this.v_ds_nome_amostra);
            clsUtil.EscreverAtributo(writer, "ds_laudo", this.v_ds_laudo);
            clsUtil.EscreverAtributo(writer, "nr_lote", this.v_nr_lote);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", this.v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_entrada", this.v_dt_entrada);
            clsUtil.EscreverAtributo(writer, "dt_saida", this.v_dt_saida);
            clsUtil.EscreverAtributo(writer, "ds_padrao", this.v_ds_padrao);
            // Only the category code is written: DescricaoCategoriaProduto has a setter but never
            // reaches the insert or update XML, and the family description is likewise left out.
            clsUtil.EscreverAtributo(writer, "cd_dominio_categoria_produto", this.v_cd_dominio_categoria_produto);
            clsUtil.EscreverAtributo(writer, "ds_fabricante", this.v_ds_fabricante);
            clsUtil.EscreverAtributo(writer, "ds_observacao", this.v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "ind_situacao", this.v_ind_situacao);
            clsUtil.EscreverAtributo(writer, "cd_dominio_familia", this.v_cd_dominio_familia);

            writer.WriteEndElement();
        }

        public void Excluir(int codigoMateriaPrima, int codigoUsuario)
        {
            // Deletes by the code passed in, not by this object's Codigo, so the instance needs no
            // load first and its fields stay unchanged.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoMateriaPrima, codigoUsuario));

        }

        public DataSet Pesquisar(int codigoAmostraMateriaPrima, string fornecedor, string nome_amostra, string padrao, string fabricante, int codigoFamilia, int situacao, int pagenumber, int pagesize, string order)
        {
            // SqlHelper matches these values to the procedure parameters by position, so their
            // order here must follow the procedure's parameter list; the whole DataSet is
            // returned, leaving the caller to read each table the procedure produces.
            DataSet retorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoAmostraMateriaPrima, fornecedor, nome_amostra, padrao, fabricante, codigoFamilia, situacao, pagenumber, pagesize, order));
            return retorno;
        }

        public virtual void Carregar(int codigoAmostraMateriaPrima)
        {
            DataTable dtbRetorno = new DataTable();
            // Only the first table and its first row are used; an empty result makes Rows[0] throw
            // IndexOutOfRangeException and leaves the fields as they were.
            dtbRetorno = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoAmostraMateriaPrima)).Tables[0];

            // Each column goes through the CarregaDataRow helper for its field type; the result
            // also carries the two description columns that GerarXml never sends.
            this.v_cd_amostra_materia_prima = CarregaDataRowInt(dtbRetorno.Rows[0], "cd_amostra_materia_prima");
            this.v_ds_fornecedor = CarregaDataRowString(dtbRetorno.Rows[0], "ds_fornecedor");
            this.v_ds_nome_amostra = CarregaDataRowString(dtbRetorno.Rows[0], "ds_nome_amostra");
            this.v_ds_laudo = CarregaDataRowString(dtbRetorno.Rows[0], "ds_laudo");
            this.v_nr_lote = CarregaDataRowString(dtbRetorno.Rows[0], "nr_lote");
            this.v_dt_fabricacao = CarregaDataRowDateTime(dtbRetorno.Rows[0], "dt_fabricacao");
            this.v_dt_entrada = CarregaDataRowDateTime(dtbRetorno.Rows[0], "dt_entrada");
            this.v_dt_saida = CarregaDataRowDateTime(dtbRetorno.Rows[0], "dt_saida");
            this.v_ds_padrao = CarregaDataRowString(dtbRetorno.Rows[0], "ds_padrao");
            this.v_cd_dominio_categoria_produto = CarregaDataRowInt(dtbRetorno.Rows[0], "cd_dominio_categoria_produto");
            this.v_ds_dominio_categoria_produto = CarregaDataRowString(dtbRetorno.Rows[0], "ds_dominio_categoria_produto");
            this.v_ds_fabricante = CarregaDataRowString(dtbRetorno.Rows[0], "ds_fabricante");
            this.v_ds_observacao = CarregaDataRowString(dtbRetorno.Rows[0], "ds_observacao");
            this.v_ind_situacao = CarregaDataRowInt(dtbRetorno.Rows[0], "ind_situacao");
            this.v_cd_dominio_familia = CarregaDataRowInt(dtbRetorno.Rows[0], "cd_dominio_familia");
            this.v_ds_dominio_familia = CarregaDataRowString(dtbRetorno.Rows[0], "ds_dominio_familia");
            dtbRetorno.Dispose();
        }
        #endregion
    }
}
