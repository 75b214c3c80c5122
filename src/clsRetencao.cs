/*
 * Deletes and lists retained stock movements through stored procedures. The codes to delete are
 * kept in ItensRetidos. Excluir serialises them with the private GerarXml into one XML string and
 * sends it as the single procedure argument, so the list must be filled before Excluir is called.
 * The two Pesquisar overloads only forward their arguments and return the procedure result: its
 * first table, or the whole DataSet for the paged query.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsRetencao : clsBase, IclsRetencao
    {
        #region atributos

        private const string c_pr_seleciona = "pr_retencoes_seleciona";
        private const string c_pr_seleciona_paginada = "pr_retencoes_seleciona_paginada";
        private const string c_pr_exclui = "pr_retencoes_exclui";

        /// <summary>
        /// Untyped list; GerarXml passes each item to Convert.ToInt32, so every item must be
        /// convertible to int.
        /// </summary>
        private ArrayList v_arr_itens_retidos;
        #endregion

        #region construtores

        public clsRetencao() : base()
        {
              v_arr_itens_retidos = new ArrayList();
        }

        #endregion

        #region Propriedades
        public ArrayList ItensRetidos
        {
            get { return v_arr_itens_retidos; }
            set { v_arr_itens_retidos = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Produces &lt;xml&gt;&lt;dados_retencao&gt; with one dado_retencao child per item; items
        /// 5 and 9 give two children carrying cd_estoque_movimentacao 5 and 9. A null or empty list
        /// gives an empty dados_retencao.
        /// </summary>
        private string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);
            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_retencao");
            if (v_arr_itens_retidos != null)
            {
                for (int i = 0; i < v_arr_itens_retidos.Count; i++)
                {
                    writer.WriteStartElement("dado_retencao");
                    clsUtil.EscreverAtributo(writer, "cd_estoque_movimentacao", Convert.ToInt32(v_arr_itens_retidos[i]));
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            // Closing flushes the XmlTextWriter into the StringWriter; reading the string before
            // this could return incomplete XML.
            writer.Close();
            return stringWriter.ToString();
        }
        public void Excluir()
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                	  c_pr_exclui,
                                	  MinValueToNull
                                		  (
                                			  GerarXml()
                                		  )); 	   
        }
        public DataTable Pesquisar(Int32 codigoCliente)
        {
            // Tables[0] throws if the procedure returns no result set.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                	        c_pr_seleciona,
                                	        MinValueToNull
                                		            (
                                                        codigoCliente
                                		            )).Tables[0];
        }
        public DataSet Pesquisar(Int32 codigoCliente, 
            Int32 codigoProduto, 
            Int32 pageSize, 
            Int32 pageNumber,
            string strSortExpression)
        {
            // pageNumber is passed before pageSize, the reverse of this method's parameter order,
            // and that argument order is what reaches the procedure, so keep it when editing.
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                            c_pr_seleciona_paginada,
                                            MinValueToNull
                                                (
                                                    codigoCliente,
                                                    codigoProduto,
                                                    pageNumber,
                                                    pageSize,
                                                    strSortExpression
                                                )); 
        }

        #endregion
    }
}
