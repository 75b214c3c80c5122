/*
 * Saves, deletes, searches and loads contracts through stored procedures, keeping the contract
 * fields and its product rows on the instance between calls. Inserir and Alterar both build one
 * XML document from the instance through the overridable GerarXmlDadoContrato and send it as a
 * single NText parameter together with the user code. Excluir and Pesquisar pass plain named
 * parameters instead. carregar fills the fields from the first row of the first result table and
 * replaces Produtos with the second table, so loading and then calling Alterar resubmits the
 * loaded fields and product rows, changed or not. int.MinValue and DateTime.MinValue are the
 * constructor's "not set" values, and every call routes its parameters through MinValueToNull.
 */
using System;
using lormero.AcessoDados;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.IO;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Gets v_connectionstring, MinValueToNull and the CarregaDataRow helpers from clsBase.
    /// </summary>
    public class clsCadContrato : clsBase, IclsContrato
    {
        private const string c_pr_inclui = "pr_contrato_inclui";
        private const string c_pr_altera = "pr_contrato_altera";
        private const string c_pr_seleciona = "pr_contrato_seleciona";
        private const string c_pr_seleciona_paginada = "pr_contrato_seleciona_paginada";
        private const string c_pr_exclui = "pr_contrato_exclui";

        private int v_cd_contrato;
        private string v_nr_contrato;
        private int v_cd_cliente;
        private DateTime v_dt_inicio;
        private DateTime v_dt_vencimento;
        private bool v_ch_allow_vencido;
        private int  v_cd_condicao_faturamento;
        private string v_ds_condicao_faturamento;
        private int v_cd_forma_pagamento;
        private string v_ds_forma_pagamento;
        /// <summary>
        /// Never assigned in this class, so it stays false unless a derived class sets it; the XML's
        /// fg_allow_vencimento is written from AutorizaVencimento instead.
        /// </summary>
        private bool v_fg_allow_vencimento; //indica se o contrato permite que a data de vencimento seja alterada

        /// <summary>
        /// Rows must carry the columns nr_codigo_produto, cd_produto, vlr_produto and
        /// nr_quantidade, which GerarXmlDadoContrato reads by name; a missing column throws while
        /// the XML is being built.
        /// </summary>
        private DataTable v_dt_produtos; //produtos do contrato
        private string v_ds_cliente;
        private string v_ds_observacao;

        #region [ Propriedades ]

        /// <summary>
        /// Retorna ou atribui a propriedade Observacao
        /// </summary>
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
        /// <summary>
        /// Retorna a descricao da forma de faturamento
        /// </summary>
        public string DescricaoCondicaoFaturamento
        {
            // Read-only and filled only by carregar, from ds_condicao_faturamento. Assigning
            // CodigoCondicaoFaturamento does not change it, and it is not written to the XML.
            get
            {
                return v_ds_condicao_faturamento;
            }
        }

        /// <summary>
        /// Retorna a descricao da forma de pagamento
        /// </summary>
        public string DescricaoFormaPagamento
        {
            // Read-only and filled only by carregar; it is not sent back in the XML.
            get
            {
                return v_ds_forma_pagamento;
            }
        }
        /// <summary>
        /// Retorna ou atribui a propriedade Produtos
        /// </summary>
        public DataTable Produtos
        {
            get
            {
                return v_dt_produtos;
            }
            set
            {
                v_dt_produtos = value;
            }
        }

        /// <summary>
        /// Retorna e atribui a CodigoCondicaoFaturamento 
        /// </summary>
        public int CodigoCondicaoFaturamento
        {
            get
            {
                return v_cd_condicao_faturamento;
            }
            set
            {
                v_cd_condicao_faturamento = value;
            }
        }

        /// <summary>
        /// Propriedade AutorizaVencimento
        /// </summary>
        public bool AutorizaVencimento
        {
            get
            {
                return v_ch_allow_vencido;
            }
            set
            {
                v_ch_allow_vencido = value;
            }
        }

        /// <summary>
        /// Código do Cliente do Contrato
        /// </summary>
        public int CodigoCliente
        {
            get
            {
                return v_cd_cliente;
            }
            set
            {
                v_cd_cliente = value;
            }
        }

        /// <summary>
        /// Descrição do Cliente do Contrato
        /// </summary>
        public string DescCliente
        {
            get
            {
                return v_ds_cliente;
            }
            set
            {
                v_ds_cliente = value;
            }
        }

        /// <summary>
        /// Número do Código do Contrato
        /// </summary>
        public string CodigoContrato
        {
            // Despite its name, this returns the contract number string v_nr_contrato; the int key
            // is CDCodigoContrato.
            get
            {
                return v_nr_contrato;
            }
            set
            {
                v_nr_contrato = value;
            }
        }

        /// <summary>
        /// Data de Inicio do Contrato
        /// </summary>
        public DateTime DtInicio
        {
            get
            {
                return v_dt_inicio;
            }
            set
            {
                v_dt_inicio = value;
            }
        }

        /// <summary>
        /// Data de Vencimento do Contrato
        /// </summary>
        public DateTime DtVencimento
        {
            get
            {
                return v_dt_vencimento;
            }
            set
            {
                v_dt_vencimento = value;
            }
        }

        /// <summary>
        /// Pagamento do Contrato
        /// </summary>
        public int Pagamento
        {
            get
            {
                return v_cd_forma_pagamento;
            }
            set
            {
                v_cd_forma_pagamento = value;
            }
        }

        public int CDCodigoContrato
        {
            get
            {
                // The int key cd_contrato, written first in the XML; it stays int.MinValue until
                // it is set or loaded.
                return v_cd_contrato;
            }
            set
            {
                v_cd_contrato = value;
            }
        }

        #endregion

        /// <summary>
        /// Método construtor.
        /// </summary>
        public clsCadContrato()
        {
            // Produtos starts as an empty table rather than null, so the XML loop runs zero times
            // for a new contract instead of failing on Rows.
            v_cd_contrato = int.MinValue;
            v_nr_contrato = string.Empty;
            v_cd_cliente = int.MinValue;
            v_dt_inicio = DateTime.MinValue;
            v_dt_vencimento = DateTime.MinValue;
            v_cd_condicao_faturamento = int.MinValue;
            v_cd_forma_pagamento = int.MinValue;
            v_ds_condicao_faturamento = string.Empty;
            v_ds_forma_pagamento = string.Empty;
            v_dt_produtos = new DataTable();
            v_ds_observacao = string.Empty;
        }

        #region [ Métodos ]
        /// <summary>
        /// Gerar o xml 
        /// </summary>
        /// <param name="writer">Informações Xml</param>
        protected virtual void GerarXmlDadoContrato(XmlWriter writer)
        {
            // Writes the contract fields first and the product elements after them, inside the
            // dado_contrato element the caller has opened and will close. An override in a derived
            // class is picked up by both Inserir and Alterar.
            clsUtil.EscreverAtributo(writer, "cd_contrato", v_cd_contrato);
            clsUtil.EscreverAtributo(writer, "nr_contrato", v_nr_contrato);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "dt_inicio", v_dt_inicio);
            clsUtil.EscreverAtributo(writer, "dt_vencimento", v_dt_vencimento);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(writer, "cd_forma_pagamento", v_cd_forma_pagamento);
            clsUtil.EscreverAtributo(writer, "fg_allow_vencimento", v_ch_allow_vencido);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);

            //itens do contrato
            for (int i = 0; i < v_dt_produtos.Rows.Count; i++)
            {
                // One dado_produto element per row, in row order; for example, two rows give two
                // sibling elements. The raw row objects are passed through unconverted, DBNull
                // included.
                writer.WriteStartElement("dado_produto");
                clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_dt_produtos.Rows[i]["nr_codigo_produto"]);
                clsUtil.EscreverAtributo(writer, "cd_produto", v_dt_produtos.Rows[i]["cd_produto"]);
                clsUtil.EscreverAtributo(writer, "vlr_produto", v_dt_produtos.Rows[i]["vlr_produto"]);
                clsUtil.EscreverAtributo(writer, "nr_quantidade", v_dt_produtos.Rows[i]["nr_quantidade"]);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Inserir o contrato
        /// </summary>
        public void Inserir(int CodigoUsuario)
        {
            // Two parameters: the XML document and the code of the user doing the insert.
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@xml_dados_contrato", SqlDbType.NText);

            // The XML is built in memory as an xml element that contains dados_contrato, which
            // contains one dado_contrato holding the contract data and its dado_produto children.
            StringWriter sw = new StringWriter();
            XmlWriter xt = new XmlTextWriter(sw);
            xt.WriteStartElement("xml");
            xt.WriteStartElement("dados_contrato");

            xt.WriteStartElement("dado_contrato");
            GerarXmlDadoContrato(xt);

            // The three end calls close dado_contrato, dados_contrato and xml, innermost first,
            // matching the three opening calls above.
            xt.WriteEndElement();
            xt.WriteEndElement();
            xt.WriteEndElement();

            // Close flushes the writer into sw, so it must come before sw.ToString() or the string
            // could be incomplete.
            xt.Close();

            parameters[0].Value = sw.ToString();

            parameters[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parameters[1].Value = CodigoUsuario;
            // Called only after both parameters hold values, so the user code goes through
            // MinValueToNull too.
            MinValueToNull(parameters);

            // Uses named SqlParameters with CommandType.StoredProcedure, so values bind by name
            // rather than by position in the array.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parameters);
        }

        /// <summary>
        /// Alterar o contrato
        /// </summary>
        /// <param name="codigoUsuario">CodigoUsuario</param>
        public void Alterar(int codigoUsuario)
        {
            // Builds the same XML as Inserir, and only the user parameter name and the procedure
            // differ. A change to the wrapper elements must be made in both methods.
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@xml_dados_contrato", SqlDbType.NText);

            StringWriter sw = new StringWriter();
            XmlWriter xt = new XmlTextWriter(sw);
            xt.WriteStartElement("xml");
            xt.WriteStartElement("dados_contrato");

            xt.WriteStartElement("dado_contrato");
            GerarXmlDadoContrato(xt);

            xt.WriteEndElement();
            xt.WriteEndElement();
            xt.WriteEndElement();

            xt.Close();

            parameters[0].Value = sw.ToString();
            parameters[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            // Uses the codigoUsuario argument; C# names are case sensitive, so CodigoUsuario would
            // be a different member.
            parameters[1].Value = codigoUsuario;
            MinValueToNull(parameters);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_altera, parameters);
        }

        /// <summary>
        /// Excluir o contrato
        /// </summary>
        /// <param name="cd_contrato">Código do contrato</param>
        public void Excluir(int cd_contrato, int codigoUsuario)
        {
            // Takes the contract key as an argument instead of reading CDCodigoContrato, so the
            // instance does not need to be loaded first.
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@cd_contrato", SqlDbType.Int);
            parameters[0].Value = cd_contrato;
            parameters[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parameters[1].Value = codigoUsuario;

            // Called after both values are assigned, as in Inserir.
            MinValueToNull(parameters);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, parameters);
        }

        /// <summary>
        /// Método para utilização no controle ConsultaDataGrid
        /// </summary>
        public DataSet Pesquisar(int cd_contrato, String nr_contrato, int cd_cliente, DateTime dt_inicio, DateTime dt_vencimento, bool vencido, int codigoproduto, int pageSize, int pageNumber, string strSortExpression)
        {
            // Ten named parameters, each value passed through MinValueToNull on its own. The array
            // order differs from the argument order, which is harmless because the parameters bind
            // by name.
            SqlParameter[] parameters = new SqlParameter[10];
            parameters[0] = new SqlParameter("@nr_contrato", SqlDbType.VarChar);
            parameters[0].Value = MinValueToNull((object)nr_contrato);
            parameters[1] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            parameters[1].Value = MinValueToNull((object)cd_cliente);
            parameters[2] = new SqlParameter("@dt_inicio", SqlDbType.SmallDateTime);
            parameters[2].Value = MinValueToNull((object)dt_inicio);
            parameters[3] = new SqlParameter("@dt_vencimento", SqlDbType.SmallDateTime);
            parameters[3].Value = MinValueToNull((object)dt_vencimento);
            // vencido is a bool, so unlike the int and date filters it has no MinValue "not set"
            // value.
            parameters[4] = new SqlParameter("@vencido", SqlDbType.Bit);
            parameters[4].Value = MinValueToNull((object)vencido);
            parameters[5] = new SqlParameter("@cd_produto", SqlDbType.Int);
            parameters[5].Value = MinValueToNull((object)codigoproduto);
            parameters[6] = new SqlParameter("@cd_contrato", SqlDbType.Int);
            parameters[6].Value = MinValueToNull((object)cd_contrato);
            // pageNumber goes to @page and pageSize to @pagecount; swapping the two arguments at a
            // call site still compiles, since both are int.
            parameters[7] = new SqlParameter("@page", SqlDbType.Int);
            parameters[7].Value = MinValueToNull((object)pageNumber);
            parameters[8] = new SqlParameter("@pagecount", SqlDbType.Int);
            parameters[8].Value = MinValueToNull((object)pageSize);
            parameters[9] = new SqlParameter("@sortexpression", SqlDbType.VarChar);
            parameters[9].Value = MinValueToNull((object)strSortExpression);

            // Returns the whole DataSet, so the caller reads whichever tables the paged procedure
            // returns.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_paginada, parameters);
        }

        public void carregar(int codigoContrato)
        {
            // Sends the contract key as one positional value. The result needs at least two
            // tables: the contract row first and the products second.
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring,c_pr_seleciona, MinValueToNull (new object[] { codigoContrato })); 
          
            // Rows[0] throws IndexOutOfRangeException when no contract matches, so an unknown key
            // surfaces as an exception rather than as an empty object.
            this.v_cd_contrato = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_contrato");
            this.v_nr_contrato = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_contrato");
            this.v_cd_cliente = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_cliente");
            this.v_dt_inicio = clsBase.CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_inicio");
            this.v_dt_vencimento = clsBase.CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_vencimento");
            this.v_cd_condicao_faturamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_condicao_faturamento");
            this.v_cd_forma_pagamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_forma_pagamento");
            this.v_ds_condicao_faturamento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_condicao_faturamento");
            // The payment description is read from the ds_tipo_documento column.
            this.v_ds_forma_pagamento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_documento");
            this.v_ds_observacao = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_observacao");

            // Produtos becomes the second result table itself. Its columns must match the names
            // GerarXmlDadoContrato reads, or a later Alterar throws while building the XML.
            v_dt_produtos = ds.Tables[1];
        }
        #endregion

    }
}
