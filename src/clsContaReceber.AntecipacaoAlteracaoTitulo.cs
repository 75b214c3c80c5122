/*
 * Builds XML payloads from DataTables and instance fields and passes them, with other arguments,
 * to stored procedures via SqlHelper for three receivable operations. Antecipacao and
 * GerarXmlRemessa follow the same pattern: an XmlTextWriter over a StringWriter, an xml root, a
 * child list built from rows, and then the closed writer's text as the procedure argument. This
 * partial class shares its connection string and fields with the rest of clsContaReceber.
 * Antecipacao reads those fields, so they must be set before calling it.
 */
using CobreBemX;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Xml;

namespace lormero.Negocio
{
    public partial class clsContaReceber : clsBase, IclsContaReceber
    {
        #region Métodos Públicos

        /// <summary>
        /// Antecipa uma conta receber
        /// </summary>
        /// <param name="dtContasSelecionadas">DataTable com as parcelas selecionadas</param>
        /// <param name="codigoUsuario">Código do usuário logado</param>
        public void Antecipacao(DataTable dtContasSelecionadas, int codigoUsuario)
        {
            // The payload has two parts under the xml root: a list of the selected installment
            // codes, and one dados_conta_nova element.
            System.IO.StringWriter objSW = new System.IO.StringWriter();
            XmlWriter objXW = new XmlTextWriter(objSW);

            objXW.WriteStartElement("xml");

            objXW.WriteStartElement("codigos_conta_receber_parcela");
            // Each row adds one element holding only its cd_conta_receber_parcela as text. The
            // table must have that column, and an empty table leaves the list empty.
            foreach (DataRow dr in dtContasSelecionadas.Rows)
            {
                objXW.WriteStartElement("codigo_conta_receber_parcela");
                clsUtil.EscreverAtributo(objXW, "cd_conta_receber_parcela", dr["cd_conta_receber_parcela"].ToString());
                objXW.WriteEndElement();
            }
            objXW.WriteEndElement();

            // Every attribute here comes from instance fields, not parameters, and the XML names
            // differ from the field names. For example, v_dt_despesa is written as dt_negociacao
            // and v_vlr_total as vlr_taxa_juros.
            objXW.WriteStartElement("dados_conta_nova");
            clsUtil.EscreverAtributo(objXW, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(objXW, "dt_negociacao", v_dt_despesa);
            clsUtil.EscreverAtributo(objXW, "vlr_taxa_juros", v_vlr_total);
            clsUtil.EscreverAtributo(objXW, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(objXW, "cd_conta_contabil", v_cd_conta_contabil);
            clsUtil.EscreverAtributo(objXW, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(objXW, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(objXW, "nr_documento", v_nr_documento);
            clsUtil.EscreverAtributo(objXW, "cd_fornecedor", v_cd_fornecedor);

            objXW.WriteEndElement();

            objXW.WriteEndElement();
            // Closing the writer flushes the pending end tags into objSW, which is why the string
            // is read only after this.
            objXW.Close();

            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_conta_receber_realiza_antecipacao",
                                                         MinValueToNull(objSW.ToString(),
                                                                        codigoUsuario));
        }

        /// <summary>
        /// Persiste a alteração de título, que muda a data de vencimento da parcela e registra o log de alteração de data de vencimento
        /// </summary>
        /// <param name="contaReceberParcela">Código da parcela do conta a receber</param>
        /// <param name="dataVencimento">Data de vencimento da parcela</param>
        /// <param name="codigoUsuario">Código do usuário logado</param>
        public void AlteracaoTitulo(int contaReceberParcela, DateTime? dataVencimento, int codigoUsuario)
        {
            // No XML is built here; the three values are passed straight to the procedure.
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_conta_receber_alteracao_titulo",
                                                          MinValueToNull(contaReceberParcela,
                                                                         dataVencimento,
                                                                         codigoUsuario));
        }

        public void AlterarDadosImportacaoArquivo(DataTable dtRemessa,
                                                  int numeroSeguencia,
                                                  int codigoBanco)
        {
            // The XML built from dtRemessa is passed together with the sequence number and bank
            // code as the three procedure arguments.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera_dados_importacao_arquivo,
                                                         MinValueToNull(GerarXmlRemessa(dtRemessa),
                                                                        numeroSeguencia,
                                                                        codigoBanco));
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// For rows with nr_nosso_numero 1 and 2, this yields an xml root containing
        /// dados_conta_receber with two dado_conta_receber_parcela elements, each written through
        /// EscreverAtributo. The column must exist in dtRemessa.
        /// </summary>
        private string GerarXmlRemessa(DataTable dtRemessa)
        {
            System.IO.StringWriter objSW = new System.IO.StringWriter();
            XmlWriter objXW = new XmlTextWriter(objSW);

            objXW.WriteStartElement("xml");

            objXW.WriteStartElement("dados_conta_receber");
            foreach (DataRow dr in dtRemessa.Rows)
            {
                objXW.WriteStartElement("dado_conta_receber_parcela");
                clsUtil.EscreverAtributo(objXW, "nr_nosso_numero", dr["nr_nosso_numero"].ToString());
                objXW.WriteEndElement();
            }
            objXW.WriteEndElement();

            objXW.WriteEndElement();
            objXW.Close();

            return objSW.ToString();
        }

        #endregion Métodos Privados
    }
}
