/*
 * Turns stored-procedure results into chart XML strings for a set of dashboard charts. Each public
 * chart method first gets its rows, in most cases through a Dados method that runs one procedure
 * via SqlHelper.ExecuteDataset (RendimentoProducao runs its procedure directly). It then writes a
 * chart element with display attributes, categories, datasets and sets through an XmlTextWriter
 * over a StringWriter. It returns the text with every double quote changed to a single quote. No
 * state is kept between calls beyond the connection string, so the methods can be called in any
 * order, and each call queries the database again.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using System.Xml.Serialization;
using System.Collections;
using System.Web;

namespace lormero.Negocio
{
    /// <summary>
    /// Two groups of public methods share this class. The string methods each return one finished
    /// chart document. The Dados methods and retornaAnoPrevisao return raw tables that the chart
    /// methods consume, and can also be called on their own. Several chart methods depend on a
    /// result having a given number of tables, on column names, or on a first row existing, so a
    /// change to a procedure's output has to be matched here.
    /// </summary>
    public class clsGrafico : clsBase, IclsGrafico
    {
        /// <summary>
        /// These constants are stored-procedure names passed to SqlHelper.ExecuteDataset as the
        /// command text. The paged forecast procedures and the stock-by-product procedure are named
        /// inline in their Dados methods instead. c_pr_forca_vendas serves three chart methods,
        /// which differ only in the tipoRetorno value they send.
        /// </summary>
        private const string c_pr_materiasprimasmaisvendidas = "pr_grafico_materia_prima_maisvendidas";
        private const string c_pr_orcadorealizado = "pr_grafico_orcamento_orcadorealizado";
        private const string c_pr_vendas_forecast = "pr_grafico_forecast_vendas";
        private const string c_pr_clientes_abc = "pr_grafico_clientes_abc";
        private const string c_pr_forca_vendas = "pr_grafico_forca_vendas";
        private const string c_pr_forca_vendas_resultado_anual = "pr_grafico_forca_vendas_evolucao_visitas";
        private const string c_pr_estoque_forecast_producao = "pr_grafico_estoque_forecast";
        private const string c_pr_grafico_rendimento_producao = "pr_grafico_rendimento_producao";
        private const string c_pr_grafico_ano_previsao_despesa = "pr_grafico_ano_previsao_despesa";

        /// <summary>
        /// Shape of pr_grafico_forca_vendas's answer. The region chart's pop-up link asks for 1 with a region:
        /// the representatives of that region.
        /// </summary>
        public enum EnumTipoRequisicao
        {
            /// <summary>
            /// Callers send Convert.ToInt32 of a member as tipoRetorno, so the numbers themselves
            /// are what the procedure receives. Renumbering a member changes which result shape
            /// comes back.
            /// </summary>
            QtdeClientesPorRepresentante = 1,
            ClientesPorRegiao = 2,
            ClientesPorExecutivo = 3
        }

        public clsGrafico()
        {
        }

        #region FUNÇÕES

        /// <summary>
        /// Column chart with one bar per row of DadosMateriasPrimasMaisVendidas, in the order the
        /// procedure returns them. When there are no rows, only the chart element and its
        /// attributes are written.
        /// </summary>
        public string MateriasPrimasMaisVendidas()
        {
            DataTable dtbDados = DadosMateriasPrimasMaisVendidas();
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Matérias-primas mais utilizadas");
            clsUtil.EscreverAtributo(writer, "subCaption", "Últimos 12 meses");
            clsUtil.EscreverAtributo(writer, "xAxisName", "Matéria-Prima");
            clsUtil.EscreverAtributo(writer, "yAxisName", "Qtde (Kgs)");
            clsUtil.EscreverAtributo(writer, "labelDisplay", "Rotate");
            clsUtil.EscreverAtributo(writer, "slantLabels", "1");
            clsUtil.EscreverAtributo(writer, "decimals", "3");
            clsUtil.EscreverAtributo(writer, "palette", "2");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            // The value attribute below is the column's plain ToString, which follows the current
            // culture. This attribute tells the chart that a comma marks decimals in those values,
            // so the server culture and this setting have to agree.
            clsUtil.EscreverAtributo(writer, "inDecimalSeparator", ",");

            if (dtbDados.Rows.Count > 0)
            {
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    //MONTAR SET E ATRIBUTOS
                    writer.WriteStartElement("set");
                    // UrlEncode turns spaces into '+' and reserved characters into %XX sequences,
                    // so the attribute holds the encoded code; for example "AB 12" becomes
                    // "AB+12".
                    clsUtil.EscreverAtributo(writer, "label", HttpUtility.UrlEncode(dtbDados.Rows[i]["nr_codigo_materia_prima"].ToString()));
                    clsUtil.EscreverAtributo(writer, "value", dtbDados.Rows[i]["total"].ToString());
                    clsUtil.EscreverAtributo(writer, "showValue", "1");
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
            writer.Close();

            // XmlTextWriter puts attribute values in double quotes, so this turns every double
            // quote in the output into a single quote. The XML can then sit inside a double-quoted
            // string. A literal double quote in the data is already escaped as &quot; and is not
            // touched.
            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Multi-series chart that compares budgeted and realised amounts per account type. It
        /// writes one category per row, then an "Orçado" dataset from previsto and a "Realizado"
        /// dataset from realizado.
        /// </summary>
        public string OrcadoRealizado(int ano)
        {
            DataTable dtbDados = DadosOrcadoRealizado(ano);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Comparativo Orçado x Realizado");
            clsUtil.EscreverAtributo(writer, "subCaption", "Orçamento - " + System.DateTime.Now.Year.ToString());
            clsUtil.EscreverAtributo(writer, "yAxisName", "em R$");
            clsUtil.EscreverAtributo(writer, "labelDisplay", "Rotate");
            clsUtil.EscreverAtributo(writer, "slantLabels", "1");
            clsUtil.EscreverAtributo(writer, "decimals", "2");
            clsUtil.EscreverAtributo(writer, "palette", "2");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            clsUtil.EscreverAtributo(writer, "inDecimalSeparator", ",");

            // With no rows, neither categories nor datasets are written, and the chart element is
            // closed empty.
            if (dtbDados.Rows.Count > 0)
            {
                writer.WriteStartElement("categories");
                // All three loops walk the same rows in the same order, so the nth set of each
                // dataset belongs to the nth category. Reordering or filtering only one loop would
                // shift the bars against their labels.
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("category");
                    clsUtil.EscreverAtributo(writer, "label", HttpUtility.UrlEncode(dtbDados.Rows[i]["ds_tipo_conta_contabil"].ToString()));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("dataset");
                clsUtil.EscreverAtributo(writer, "seriesName", "Orçado");
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("set");
                    clsUtil.EscreverAtributo(writer, "value", dtbDados.Rows[i]["previsto"].ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("dataset");
                clsUtil.EscreverAtributo(writer, "seriesName", "Realizado");
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("set");
                    clsUtil.EscreverAtributo(writer, "value", dtbDados.Rows[i]["realizado"].ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();

            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Daily production chart for the month that contains mes. Tables[0] holds quantities keyed
        /// by dt_dia, the day of the month. The first row of Tables[1], when present, holds the
        /// target. The method writes one category per day, one dataset with the running total up to
        /// now, and a trend line at the target.
        /// </summary>
        public string RendimentoProducao(DateTime mes)
        {
            DataSet dts = SqlHelper.ExecuteDataset(v_connectionstring,
                                                   c_pr_grafico_rendimento_producao,
                                                   clsBase.MinValueToNull(mes));

            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            // The result must contain at least two tables, because Tables[1] is read here without
            // a check. Tables[1] may still have no rows, and every later use tests drw.Count
            // first.
            DataRowCollection drw = dts.Tables[1].Rows;
            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Rendimento de Produção (Acumulado / Mês)");
            clsUtil.EscreverAtributo(writer, "lineThickness", 2);
            clsUtil.EscreverAtributo(writer, "showValues", 0);
            clsUtil.EscreverAtributo(writer, "areaOverColumns", 0);
            clsUtil.EscreverAtributo(writer, "formatNumberScale", 0);
            clsUtil.EscreverAtributo(writer, "useRoundEdges", 1);
            clsUtil.EscreverAtributo(writer, "palette", 2);
            clsUtil.EscreverAtributo(writer, "legendBorderAlpha", 0);
            // Subtracting Day and adding one gives the first of the month, keeping mes's time of
            // day. Example: 2024-02-15 gives AddDays(-14), which is 2024-02-01, and mesMetodo
            // becomes 2.
            DateTime dtInicio = mes.AddDays((mes.Day * (-1)) + 1);
            int mesMetodo = dtInicio.Month;
            dtInicio = dtInicio = mes.AddDays((mes.Day * (-1)) + 1);
            int intAcumulado = 0;
            DataRow[] drwTotais;
            // This first pass only sums the whole month so the axis can be sized. Each day selects
            // rows with a matching dt_dia and adds the first match; a day without a row adds
            // nothing, and further rows for the same day are ignored. The loop ends when AddDays
            // rolls into the next month, so February 2024 takes 29 passes.
            do
            {
                drwTotais = dts.Tables[0].Select("dt_dia = " + dtInicio.Day.ToString());
                if (drwTotais.Length > 0)
                {
                    intAcumulado += Convert.ToInt32(drwTotais[0]["nr_quantidade"].ToString());
                }
                dtInicio = dtInicio.AddDays(1);
            } while (mesMetodo == dtInicio.Month);

            // The axis must fit both the full-month total and the target line, so the larger of
            // the two is used.
            int maximoValor = intAcumulado;

            if (drw.Count > 0)
            {
                if (maximoValor < Convert.ToInt32(drw[0]["nr_quantidade"].ToString()))
                {
                    maximoValor = Convert.ToInt32(drw[0]["nr_quantidade"].ToString());
                }
            }
            
            // Adds 10% headroom. 1000 gives 1100.0, which becomes 1100. Convert.ToInt32 of a
            // double rounds to the nearest integer with ties to even, so 1005 gives 1105.5 and
            // then 1106.
            clsUtil.EscreverAtributo(writer, "yAxisMaxValue", Convert.ToInt32(maximoValor + (maximoValor * 0.1)));

            //CABEÇALHO
            dtInicio = mes.AddDays((mes.Day * (-1)) + 1);
            writer.WriteStartElement("categories");
            do
            {
                writer.WriteStartElement("category");
                clsUtil.EscreverAtributo(writer, "label", dtInicio.Day);
                writer.WriteEndElement();

                dtInicio = dtInicio.AddDays(1);
            } while (mesMetodo == dtInicio.Month);

            writer.WriteEndElement();

            dtInicio = dtInicio = mes.AddDays((mes.Day * (-1)) + 1);
            writer.WriteStartElement("dataset");
            // The running total is rebuilt from zero because the first pass only produced the
            // month total.
            intAcumulado = 0;
            DataRow[] drwTotaisAcumulado;
            do
            {
                drwTotaisAcumulado = dts.Tables[0].Select("dt_dia = " + dtInicio.Day.ToString());
                if (drwTotaisAcumulado.Length > 0)
                {
                    intAcumulado += Convert.ToInt32(drwTotaisAcumulado[0]["nr_quantidade"].ToString());
                }
                writer.WriteStartElement("set");
                // Days later than the current instant are written as 0 rather than the running
                // total. Example: day 1 = 10, day 2 = 5, no row for day 3, today is day 3 gives
                // 10, 15, 15, 0, 0 and so on. The tick comparison includes dtInicio's time of day,
                // which comes from mes, so whether today is counted depends on that time.
                if (dtInicio.Ticks <= DateTime.Now.Ticks)
                {
                    clsUtil.EscreverAtributo(writer, "value", intAcumulado);
                }
                else
                {
                    clsUtil.EscreverAtributo(writer, "value", 0);
                }
                writer.WriteEndElement();

                dtInicio = dtInicio.AddDays(1);
            } while (mesMetodo == dtInicio.Month);
            writer.WriteEndElement();

            // The target line is drawn only when Tables[1] returned a row. Its start value is the
            // raw column text of the same nr_quantidade that raised the axis maximum above.
            if (drw.Count > 0)
            {
                writer.WriteStartElement("trendLines");
                writer.WriteStartElement("line");
                clsUtil.EscreverAtributo(writer, "startValue", drw[0]["nr_quantidade"].ToString());
                clsUtil.EscreverAtributo(writer, "color", "359A35");
                clsUtil.EscreverAtributo(writer, "displayvalue", "Meta");
                clsUtil.EscreverAtributo(writer, "showOnTop ", "1");
                clsUtil.EscreverAtributo(writer, "valueOnRight", 1);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();

            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Half-circle gauge that sets the amount invoiced so far against the sales forecast for a
        /// month, or for the current year when mes is DateTime.MinValue. It reads the first row of
        /// both tables with no row check, so an empty table throws. A DBNull in either column makes
        /// Convert.ToDecimal throw InvalidCastException.
        /// </summary>
        public string ForecastVendas(DateTime mes)
        {
            DataSet dtbDados = DadosForecastVendas(mes);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);
            
            // These two fractions split the dial. Example: a forecast of 1000 gives dblTopValue
            // 1300 and dblTweenValue 750, so the bands run 0–750, 750–1000 and 1000–1300.
            Decimal percentTween = (Convert.ToDecimal(75) / 100);
            Decimal percentTop = (Convert.ToDecimal(30) / 100);

            Decimal atual = Convert.ToDecimal(dtbDados.Tables[1].Rows[0]["vlr_faturado"]);
            Decimal forecast = Convert.ToDecimal(dtbDados.Tables[0].Rows[0]["valor_forecast"]);
            Decimal dblTopValue = Convert.ToDecimal(forecast + (forecast * percentTop));
            Decimal dblTweenValue = forecast * percentTween;

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "lowerLimit", "0");
            clsUtil.EscreverAtributo(writer, "caption", "hdhd");
            // upperLimit is the forecast plus 30%, so a result above the forecast still fits on
            // the dial up to that margin.
            clsUtil.EscreverAtributo(writer, "upperLimit", dblTopValue);
            clsUtil.EscreverAtributo(writer, "lowerLimitDisplay", "0");
            clsUtil.EscreverAtributo(writer, "upperLimitDisplay", dblTopValue.ToString());
            clsUtil.EscreverAtributo(writer, "gaugeStartAngle", "180");
            clsUtil.EscreverAtributo(writer, "gaugeEndAngle", "0");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            clsUtil.EscreverAtributo(writer, "palette", "1");
            clsUtil.EscreverAtributo(writer, "showValue", "1");
            clsUtil.EscreverAtributo(writer, "decimals", "2");
            clsUtil.EscreverAtributo(writer, "decimalSeparator", ".");

            // Three bands cover the dial without gaps, since each band's minValue is the previous
            // band's maxValue.
            writer.WriteStartElement("colorRange");
                writer.WriteStartElement("color");
                    clsUtil.EscreverAtributo(writer, "minValue", Convert.ToDecimal(0));
                    clsUtil.EscreverAtributo(writer, "maxValue", dblTweenValue);
                    clsUtil.EscreverAtributo(writer, "code", "FF654F");
                writer.WriteEndElement();
                writer.WriteStartElement("color");
                    clsUtil.EscreverAtributo(writer, "minValue", dblTweenValue);
                    clsUtil.EscreverAtributo(writer, "maxValue", forecast);
                    clsUtil.EscreverAtributo(writer, "code", "F6BD0F");
                writer.WriteEndElement();
                writer.WriteStartElement("color");
                    clsUtil.EscreverAtributo(writer, "minValue", forecast);
                    // The top value is written the same way as upperLimit, so the last band ends
                    // exactly at the end of the dial.
                    clsUtil.EscreverAtributo(writer, "maxValue", dblTopValue);
                    clsUtil.EscreverAtributo(writer, "code", "8BBA00");
                writer.WriteEndElement();
            writer.WriteEndElement();

            // One needle, placed at the invoiced amount from Tables[1].
            writer.WriteStartElement("dials");
                writer.WriteStartElement("dial");
                    clsUtil.EscreverAtributo(writer, "value", atual);
                    clsUtil.EscreverAtributo(writer, "baseWidth", "20");
                    clsUtil.EscreverAtributo(writer, "topWidth", "4");
                writer.WriteEndElement();
            writer.WriteEndElement();
            
            writer.WriteEndElement();

            writer.Close();

            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Pie chart with one slice per customer returned by DadosABCClientes, labelled with the
        /// URL-encoded trade name and valued by valor_faturado_reais.
        /// </summary>
        public string ABCClientes()
        {
            DataTable dtbDados = DadosABCClientes();
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Top 10 - Clientes");
            clsUtil.EscreverAtributo(writer, "subcaption", "Últimos 12 meses");
            clsUtil.EscreverAtributo(writer, "showPercentValues", "0");
            clsUtil.EscreverAtributo(writer, "decimals", "2");
            clsUtil.EscreverAtributo(writer, "isSliced", "1");
            clsUtil.EscreverAtributo(writer, "streamlinedData", "0");
            clsUtil.EscreverAtributo(writer, "isHollow", "0");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            // DecimalSeparator and thousandSeparator control how numbers are shown.
            // inDecimalSeparator states that the incoming values use a comma as the decimal mark.
            clsUtil.EscreverAtributo(writer, "DecimalSeparator", ",");
            clsUtil.EscreverAtributo(writer, "formatNumberScale", "0");
            clsUtil.EscreverAtributo(writer, "thousandSeparator", ".");
            clsUtil.EscreverAtributo(writer, "inDecimalSeparator", ",");

            if (dtbDados.Rows.Count > 0)
            {
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("set");
                    clsUtil.EscreverAtributo(writer, "label", HttpUtility.UrlEncode(dtbDados.Rows[i]["ds_nome_fantasia"].ToString()));
                    // decimal.ToString follows the current culture, which must produce the comma
                    // that inDecimalSeparator declares. A DBNull in the column makes
                    // Convert.ToDecimal throw.
                    clsUtil.EscreverAtributo(writer, "value", Convert.ToDecimal(dtbDados.Rows[i]["valor_faturado_reais"]).ToString());
                    Console.Write(Convert.ToDecimal(dtbDados.Rows[i]["valor_faturado_reais"]));
                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
            writer.Close();
            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Pie chart of client counts per region for the requested year. Int32.MinValue fills the
        /// region and executive slots, the same way the other two force-of-sales methods fill the
        /// slot they do not use.
        /// </summary>
        public string ForcaVendasClientesRegiao(int anoSolicitado)
        {
            DataTable dtbDados = DadosForcaVendas(anoSolicitado, Convert.ToInt32(EnumTipoRequisicao.ClientesPorRegiao), Int32.MinValue, Int32.MinValue);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Clientes por Região");
            clsUtil.EscreverAtributo(writer, "palette", "2");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            clsUtil.EscreverAtributo(writer, "formatNumberScale", "0");
            clsUtil.EscreverAtributo(writer, "pieSliceDepth", "20");
            clsUtil.EscreverAtributo(writer, "startingAngle", "125");
            clsUtil.EscreverAtributo(writer, "thousandSeparator", ".");
            
            if (dtbDados.Rows.Count > 0)
            {
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("set");
                    clsUtil.EscreverAtributo(writer, "label", dtbDados.Rows[i]["ds_regiao"].ToString());
                    clsUtil.EscreverAtributo(writer, "value", Convert.ToDecimal(dtbDados.Rows[i]["QTDE"]).ToString());
                    // Each slice links to a pop-up. The text is "P-" plus a window name and window
                    // features, then "-" and the page address with its query. The query separators
                    // are written as %26, the percent-encoded &. Example: region 4 named Sul in
                    // 2024 ends with "titulo=Representantes por Região -
                    // Sul%26cd_regiao=4%26tiporequisicao=1%26ano=2024".
                    clsUtil.EscreverAtributo(writer, "link", "P-detailsWin,width=690,height=490,toolbar=no,scrollbars=no, resizable=no" +
                                                              "-padraoPopUpGrafico.aspx?" +
                                                              "titulo=" + "Representantes por Região - " + dtbDados.Rows[i]["ds_regiao"].ToString() +
                                                              "%26cd_regiao=" + dtbDados.Rows[i]["cd_regiao"] + 
                                                              "%26tiporequisicao=" + "1" +
                                                              "%26ano=" + anoSolicitado);
                    // The first three rows are pulled out of the pie. Row order comes from the
                    // procedure, so its sort decides which slices stand out.
                    if (i < 3)
                    {
                        clsUtil.EscreverAtributo(writer, "isSliced", "1");
                    }
                    else
                    {
                        clsUtil.EscreverAtributo(writer, "isSliced", "0");
                    }
                    writer.WriteEndElement();
                }
            }

            // Defines a 10-point grey font style named CaptionFont and applies it to the caption.
            // It is written even when there are no rows. The same block is repeated in the other
            // pie charts and in the monthly visits chart.
            writer.WriteStartElement("styles");
            writer.WriteStartElement("definition");
            writer.WriteStartElement("style");
            clsUtil.EscreverAtributo(writer, "type", "font");
            clsUtil.EscreverAtributo(writer, "name", "CaptionFont");
            clsUtil.EscreverAtributo(writer, "size", "10");
            clsUtil.EscreverAtributo(writer, "color", "666666");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("application");
            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "caption");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.Close();
            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Pie chart of visit results for one account executive in the given year. The region slot
        /// gets Int32.MinValue, and each slice is labelled with the resultado column.
        /// </summary>
        public string ForcaVendasClientesPorExecutivo(int ano, int codigoExecutivoConta)
        {
            DataTable dtbDados = DadosForcaVendas(ano, Convert.ToInt32(EnumTipoRequisicao.ClientesPorExecutivo), Int32.MinValue, codigoExecutivoConta);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Resultado de Visitas");
            clsUtil.EscreverAtributo(writer, "palette", "2");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            clsUtil.EscreverAtributo(writer, "formatNumberScale", "0");
            clsUtil.EscreverAtributo(writer, "pieSliceDepth", "20");
            clsUtil.EscreverAtributo(writer, "startingAngle", "125");
            clsUtil.EscreverAtributo(writer, "thousandSeparator", ".");

            if (dtbDados.Rows.Count > 0)
            {
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("set");
                    clsUtil.EscreverAtributo(writer, "label", dtbDados.Rows[i]["resultado"].ToString());
                    clsUtil.EscreverAtributo(writer, "value", Convert.ToDecimal(dtbDados.Rows[i]["QTDE"]).ToString());                    
                    if (i < 3)
                    {
                        clsUtil.EscreverAtributo(writer, "isSliced", "1");
                    }
                    else
                    {
                        clsUtil.EscreverAtributo(writer, "isSliced", "0");
                    }
                    writer.WriteEndElement();
                }
            }
            writer.WriteStartElement("styles");
            writer.WriteStartElement("definition");
            writer.WriteStartElement("style");
            clsUtil.EscreverAtributo(writer, "type", "font");
            clsUtil.EscreverAtributo(writer, "name", "CaptionFont");
            clsUtil.EscreverAtributo(writer, "size", "10");
            clsUtil.EscreverAtributo(writer, "color", "666666");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("application");
            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "caption");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.Close();
            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Pie chart of client counts per representative within one region. It sends type 1 with
        /// the region code and Int32.MinValue for the executive, and labels slices with the nome
        /// column.
        /// </summary>
        public string ForcaVendasAbrangenciaRepresentantenaRegiao(int ano, int codigoRegiao)
        {
            DataTable dtbDados = DadosForcaVendas(ano, Convert.ToInt32(EnumTipoRequisicao.QtdeClientesPorRepresentante), codigoRegiao, Int32.MinValue);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);            

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Abrangência de Representantes na Região");
            clsUtil.EscreverAtributo(writer, "palette", "2");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            clsUtil.EscreverAtributo(writer, "formatNumberScale", "0");
            clsUtil.EscreverAtributo(writer, "pieSliceDepth", "20");
            clsUtil.EscreverAtributo(writer, "startingAngle", "125");
            clsUtil.EscreverAtributo(writer, "thousandSeparator", ".");
            if (dtbDados.Rows.Count > 0)
            {
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("set");
                    clsUtil.EscreverAtributo(writer, "label", dtbDados.Rows[i]["nome"].ToString());
                    clsUtil.EscreverAtributo(writer, "value", Convert.ToDecimal(dtbDados.Rows[i]["QTDE"]).ToString());
                    if (i < 3)
                    {
                        clsUtil.EscreverAtributo(writer, "isSliced", "1");
                    }
                    else
                    {
                        clsUtil.EscreverAtributo(writer, "isSliced", "0");
                    }
                    writer.WriteEndElement();
                }
            }
            writer.WriteStartElement("styles");
            writer.WriteStartElement("definition");
            writer.WriteStartElement("style");
            clsUtil.EscreverAtributo(writer, "type", "font");
            clsUtil.EscreverAtributo(writer, "name", "CaptionFont");
            clsUtil.EscreverAtributo(writer, "size", "10");
            clsUtil.EscreverAtributo(writer, "color", "666666");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("application");
            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "caption");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.Close();
            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Line chart of monthly visit counts per visit-result type for one executive. Tables[0]
        /// lists the result types, one series each. Tables[1] holds counts per type and month
        /// number. The twelve fixed month categories are written before any data.
        /// </summary>
        public string ForcaVendasEvolucaoAnual(int ano, int codigoExecutivoConta)
        {
            DataSet dtsDados = DadosForcaVendasAnual(ano, codigoExecutivoConta);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Evolução Mensal de Visitas");
            clsUtil.EscreverAtributo(writer, "XAxisName", "Mes");
            clsUtil.EscreverAtributo(writer, "palette", "2");
            clsUtil.EscreverAtributo(writer, "animation", "1");
            clsUtil.EscreverAtributo(writer, "formatNumberScale", "0");
            clsUtil.EscreverAtributo(writer, "showValues", "0");
            clsUtil.EscreverAtributo(writer, "numDivLines", "4");
            clsUtil.EscreverAtributo(writer, "thousandSeparator", ".");
            clsUtil.EscreverAtributo(writer, "legendPosition", "RIGHT");
            writer.WriteStartElement("categories");
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Jan");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Fev");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Mar");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Abr");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Mai");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Jun");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Jul");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Ago");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Set");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Out");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Nov");
            writer.WriteEndElement();
            writer.WriteStartElement("category");
            clsUtil.EscreverAtributo(writer, "label", "Dez");
            writer.WriteEndElement();
            writer.WriteEndElement();

            if (dtsDados.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dtsDados.Tables[0].Rows.Count; i++)
                {
                    writer.WriteStartElement("dataset");
                    clsUtil.EscreverAtributo(writer, "seriesName", dtsDados.Tables[0].Rows[i]["ds_tipo_resultado_visita"].ToString());

                    // j runs from 1 to 12 to match the Jan–Dez categories by position. Single
                    // quotes in the type name are doubled so the name stays one string literal
                    // inside the Select filter; for example a'b becomes 'a''b'.
                    for (int j = 1; j <= 12; j++)
                    {
                        DataRow[] drwRetorno = dtsDados.Tables[1].Select(@"ds_tipo_resultado_visita = '" + dtsDados.Tables[0].Rows[i]["ds_tipo_resultado_visita"].ToString().Replace("'", "''") + @"' AND mes = " + j.ToString());
                        writer.WriteStartElement("set");
                        // A month with no row is written as "0" so every series keeps twelve
                        // points. When several rows match, only the first is used.
                        if (drwRetorno.Length == 0)
                        {
                            clsUtil.EscreverAtributo(writer, "value", "0");
                        }
                        else
                        {
                            clsUtil.EscreverAtributo(writer, "value", drwRetorno[0]["QTDE"].ToString());
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }
            writer.WriteStartElement("styles");
            writer.WriteStartElement("definition");
            writer.WriteStartElement("style");
            clsUtil.EscreverAtributo(writer, "type", "font");
            clsUtil.EscreverAtributo(writer, "name", "CaptionFont");
            clsUtil.EscreverAtributo(writer, "size", "10");
            clsUtil.EscreverAtributo(writer, "color", "666666");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("application");
            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "caption");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.Close();
            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Line chart that spans twelve months back to six months ahead for raw materials. Its rows
        /// come from DadosForecastProducao, which picks the procedure from indGraficoForecast. Each
        /// row becomes one series.
        /// </summary>
        public String EstoqueForecastProducao(Int32 codigoMateriaPrima, Int32 codigoFornecedor, Boolean indTop10, Int32 indGraficoForecast,int indTipoApresentacao)
        {
            DataTable dtbDados = DadosForecastProducao(codigoMateriaPrima, codigoFornecedor, indTop10, indGraficoForecast);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            //CONFIGURAÇÃO DO GRÁFICO
            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Previsão de Consumo de Matéria-Prima");
            clsUtil.EscreverAtributo(writer, "subcaption", "Comparativo FCST Vendas x Utilização Produção");
            clsUtil.EscreverAtributo(writer, "lineThickness", "1");
            clsUtil.EscreverAtributo(writer, "showValues", "0");
            clsUtil.EscreverAtributo(writer, "formatNumberScale", "0");
            clsUtil.EscreverAtributo(writer, "anchorRadius", "2");
            clsUtil.EscreverAtributo(writer, "divLineAlpha", "20");
            clsUtil.EscreverAtributo(writer, "divLineColor", "CC3300");
            clsUtil.EscreverAtributo(writer, "divLineIsDashed", "1");
            clsUtil.EscreverAtributo(writer, "showAlternateHGridColor", "1");
            clsUtil.EscreverAtributo(writer, "alternateHGridAlpha", "5");
            clsUtil.EscreverAtributo(writer, "alternateHGridColor", "CC3300");
            clsUtil.EscreverAtributo(writer, "shadowAlpha", "40");
            clsUtil.EscreverAtributo(writer, "labelStep", "2");
            clsUtil.EscreverAtributo(writer, "numvdivlines", "5");
            clsUtil.EscreverAtributo(writer, "chartRightMargin", "35");
            clsUtil.EscreverAtributo(writer, "bgColor", "FFFFFF,CC3300");
            clsUtil.EscreverAtributo(writer, "bgAngle", "270");
            clsUtil.EscreverAtributo(writer, "bgAlpha", "10,10");

            //MONTA CABEÇALHO
            writer.WriteStartElement("categories");

            ArrayList arlMeses = new ArrayList();
            arlMeses.Add("Jan");
            arlMeses.Add("Fev");
            arlMeses.Add("Mar");
            arlMeses.Add("Abr");
            arlMeses.Add("Mai");
            arlMeses.Add("Jun");
            arlMeses.Add("Jul");
            arlMeses.Add("Ago");
            arlMeses.Add("Set");
            arlMeses.Add("Out");
            arlMeses.Add("Nov");
            arlMeses.Add("Dez");

            // i runs from -12 to 6, which gives 19 labels built from the arlMeses abbreviation at
            // Month - 1 and the four-digit year. Example: in May 2024 the labels run from Mai/2023
            // through Mai/2024 to Nov/2024.
            for (Int32 i = -12; i <= 6; i++)
            {
                writer.WriteStartElement("category");
                clsUtil.EscreverAtributo(writer, "label", arlMeses[System.DateTime.Now.AddMonths(i).Month - 1] + "/" + System.DateTime.Now.AddMonths(i).ToString("yyyy"));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            if (dtbDados.Rows.Count > 0)
            {
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("dataset");
                    // The series name is the material code followed by tipo in parentheses; code
                    // 1234 with tipo X gives "1234(X)".
                    clsUtil.EscreverAtributo(writer, "seriesName", dtbDados.Rows[i]["nr_codigo_materia_prima"].ToString() + "(" + dtbDados.Rows[i]["tipo"].ToString() + ")");

                    // Columns 0 and 1 are skipped. Every later column becomes one point in column
                    // order, and the chart pairs points with the 19 labels by position. Each value
                    // goes through Convert.ToInt32, so a DBNull cell throws.
                    for (int j = 2; j < dtbDados.Columns.Count; j++)
                    {
                        writer.WriteStartElement("set");
                        clsUtil.EscreverAtributo(writer, "value", Convert.ToInt32(dtbDados.Rows[i][j]).ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }
                        
             writer.WriteStartElement("styles");
             writer.WriteStartElement("definition");
            writer.WriteStartElement("style");
            clsUtil.EscreverAtributo(writer, "type", "font");
            clsUtil.EscreverAtributo(writer, "name", "CaptionFont");
            clsUtil.EscreverAtributo(writer, "size", "10");
            clsUtil.EscreverAtributo(writer, "color", "666666");
            writer.WriteEndElement();
            writer.WriteEndElement();
            
            // The same CaptionFont style is applied to both the caption and the subcaption here.
            writer.WriteStartElement("application");
            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "CAPTION");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();

            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "SUBCAPTION");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.Close();

            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        /// <summary>
        /// Same 19-month line layout as EstoqueForecastProducao, but for products. Data comes from
        /// DadosEstoque, each series is named nr_codigo_produto(tipo), and columns from index 2
        /// onward are plotted.
        /// </summary>
        public String EstoqueProdutos(Int32 codigoProduto, Boolean indTop10)
        {
            DataTable dtbDados = DadosEstoque(codigoProduto, indTop10);
            StringWriter sw = new StringWriter();
            XmlWriter writer = new XmlTextWriter(sw);

            //CONFIGURAÇÃO DO GRÁFICO
            writer.WriteStartElement("chart");
            clsUtil.EscreverAtributo(writer, "caption", "Previsão de Consumo de Produtos");
            clsUtil.EscreverAtributo(writer, "subcaption", "Utilização Estoque");
            clsUtil.EscreverAtributo(writer, "lineThickness", "1");
            clsUtil.EscreverAtributo(writer, "showValues", "0");
            clsUtil.EscreverAtributo(writer, "formatNumberScale", "0");
            clsUtil.EscreverAtributo(writer, "anchorRadius", "2");
            clsUtil.EscreverAtributo(writer, "divLineAlpha", "20");
            clsUtil.EscreverAtributo(writer, "divLineColor", "CC3300");
            clsUtil.EscreverAtributo(writer, "divLineIsDashed", "1");
            clsUtil.EscreverAtributo(writer, "showAlternateHGridColor", "1");
            clsUtil.EscreverAtributo(writer, "alternateHGridAlpha", "5");
            clsUtil.EscreverAtributo(writer, "alternateHGridColor", "CC3300");
            clsUtil.EscreverAtributo(writer, "shadowAlpha", "40");
            clsUtil.EscreverAtributo(writer, "labelStep", "2");
            clsUtil.EscreverAtributo(writer, "numvdivlines", "5");
            clsUtil.EscreverAtributo(writer, "chartRightMargin", "35");
            clsUtil.EscreverAtributo(writer, "bgColor", "FFFFFF,CC3300");
            clsUtil.EscreverAtributo(writer, "bgAngle", "270");
            clsUtil.EscreverAtributo(writer, "bgAlpha", "10,10");

            //MONTA CABEÇALHO
            writer.WriteStartElement("categories");

            ArrayList arlMeses = new ArrayList();
            arlMeses.Add("Jan");
            arlMeses.Add("Fev");
            arlMeses.Add("Mar");
            arlMeses.Add("Abr");
            arlMeses.Add("Mai");
            arlMeses.Add("Jun");
            arlMeses.Add("Jul");
            arlMeses.Add("Ago");
            arlMeses.Add("Set");
            arlMeses.Add("Out");
            arlMeses.Add("Nov");
            arlMeses.Add("Dez");

            // The labels are computed exactly as in the raw-material chart, so both charts share
            // the same 19-month window for the same moment.
            for (Int32 i = -12; i <= 6; i++)
            {
                writer.WriteStartElement("category");
                clsUtil.EscreverAtributo(writer, "label", arlMeses[System.DateTime.Now.AddMonths(i).Month - 1] + "/" + System.DateTime.Now.AddMonths(i).ToString("yyyy"));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            if (dtbDados.Rows.Count > 0)
            {
                for (int i = 0; i < dtbDados.Rows.Count; i++)
                {
                    writer.WriteStartElement("dataset");
                    clsUtil.EscreverAtributo(writer, "seriesName", dtbDados.Rows[i]["nr_codigo_produto"].ToString() + "(" + dtbDados.Rows[i]["tipo"].ToString() + ")");

                    for (int j = 2; j < dtbDados.Columns.Count; j++)
                    {
                        writer.WriteStartElement("set");
                        clsUtil.EscreverAtributo(writer, "value", Convert.ToInt32(dtbDados.Rows[i][j]).ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }

            writer.WriteStartElement("styles");
            writer.WriteStartElement("definition");
            writer.WriteStartElement("style");
            clsUtil.EscreverAtributo(writer, "type", "font");
            clsUtil.EscreverAtributo(writer, "name", "CaptionFont");
            clsUtil.EscreverAtributo(writer, "size", "10");
            clsUtil.EscreverAtributo(writer, "color", "666666");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("application");
            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "CAPTION");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();

            writer.WriteStartElement("apply");
            clsUtil.EscreverAtributo(writer, "toObject", "SUBCAPTION");
            clsUtil.EscreverAtributo(writer, "styles", "CaptionFont");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.Close();

            return sw.ToString().Replace(Convert.ToChar("\""), Convert.ToChar("'"));
        }

        #endregion

        #region TRATAMENTO DE DADOS

        /// <summary>
        /// The window starts twelve months ago at midnight and ends at the current instant.
        /// Example: at 2024-05-10 14:30 the window is 2023-05-10 00:00 to 2024-05-10 14:30.
        /// </summary>
        public DataTable DadosMateriasPrimasMaisVendidas()
        {
            DateTime dblDataInicio = DateTime.Now.AddMonths(-12).Date;
            DateTime dblDataFim = DateTime.Now;

            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_materiasprimasmaisvendidas,
                                                clsBase.MinValueToNull(dblDataInicio, dblDataFim)).Tables[0];
        }

        /// <summary>
        /// ano is the only argument, and only the first result table is returned.
        /// </summary>
        public DataTable DadosOrcadoRealizado(int ano)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_orcadorealizado,
                                                clsBase.MinValueToNull(ano)).Tables[0];
        }

        /// <summary>
        /// Uses the same twelve-month window as DadosMateriasPrimasMaisVendidas and returns the
        /// first table.
        /// </summary>
        public DataTable DadosABCClientes()
        {
            DateTime dblDataInicio = DateTime.Now.AddMonths(-12).Date;
            DateTime dblDataFim = DateTime.Now;

            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_clientes_abc,
                                                clsBase.MinValueToNull(dblDataInicio, dblDataFim)).Tables[0];

        }

        /// <summary>
        /// Returns the whole DataSet because ForecastVendas reads two tables from it.
        /// DateTime.MinValue selects the whole current year. Any other date selects the first
        /// through last day of its month.
        /// </summary>
        public DataSet DadosForecastVendas(DateTime mes)
        {
            DateTime dblDataInicio;
            DateTime dblDataFim;

            if (mes == DateTime.MinValue)
            {
                // The dates are built as day/month/year text and parsed with Convert.ToDateTime
                // under the current culture, so the parse depends on a culture that reads the day
                // first.
                dblDataInicio = Convert.ToDateTime("01/01/" + DateTime.Now.Year);
                dblDataFim = Convert.ToDateTime("31/12/" + DateTime.Now.Year);
            }
            else
            {
                String Span;
                // Picks the last day of the month. Months 1, 3, 5, 7, 8, 10 and 12 get 31, and 4,
                // 6, 9 and 11 get 30. February gets 29 in a leap year and 28 otherwise; for
                // example 2024 gives 29 and 2023 gives 28.
                if (mes.Month == 1 || mes.Month == 3 || mes.Month == 5 || mes.Month == 7 ||
                    mes.Month == 8 || mes.Month == 10 || mes.Month == 12)
                {
                    Span = "31";
                }
                else if (mes.Month == 4 || mes.Month == 6 || mes.Month == 9 || mes.Month == 11)
                {
                    Span = "30";
                }
                else
                {
                    Span = DateTime.IsLeapYear(mes.Year) ? "29" : "28";
                }
                dblDataInicio = Convert.ToDateTime("01" + "/" + mes.Month + "/" + mes.Year);
                dblDataFim = Convert.ToDateTime(Span + "/" + mes.Month + "/" + mes.Year);
            }

            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_vendas_forecast,
                                                clsBase.MinValueToNull(dblDataInicio, dblDataFim));
        }

        /// <summary>
        /// The four values reach the procedure in this order: year, request type, region,
        /// executive. Only the first table is returned.
        /// </summary>
        public DataTable DadosForcaVendas(int ano, int tipoRetorno, int codigoRegiao, int codigoExecutivoConta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_forca_vendas,
                                                clsBase.MinValueToNull(ano, tipoRetorno, codigoRegiao, codigoExecutivoConta)).Tables[0];
        }

        /// <summary>
        /// Returns the whole DataSet because ForcaVendasEvolucaoAnual reads both the list of result
        /// types and the monthly counts.
        /// </summary>
        public DataSet DadosForcaVendasAnual(int ano, int codigoExecutivoConta)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                    c_pr_forca_vendas_resultado_anual,
                                    clsBase.MinValueToNull(ano, codigoExecutivoConta));
        }

        /// <summary>
        /// indGraficoForecast 1 and 2 select the two paged forecast procedures. Both get the three
        /// filters followed by 1, 9999 and null. Any other value falls through to
        /// c_pr_estoque_forecast_producao, which gets only the three filters. All branches return
        /// the first table.
        /// </summary>
        public DataTable DadosForecastProducao(Int32 codigoMateriaPrima, Int32 codigoFornecedor, Boolean indTop10, Int32 indGraficoForecast)
        {
            if (indGraficoForecast == 1)
            {
                return SqlHelper.ExecuteDataset(v_connectionstring,
                                                    "pr_forecast_consulta_paginada_produto_produto",
                                                    clsBase.MinValueToNull(codigoMateriaPrima, codigoFornecedor, indTop10, 1, 9999, null)).Tables[0];
            }
            else if (indGraficoForecast == 2)
            {
                return SqlHelper.ExecuteDataset(v_connectionstring,
                                                      "pr_forecast_consulta_paginada",
                                                      clsBase.MinValueToNull(codigoMateriaPrima, codigoFornecedor, indTop10, 1, 9999, null)).Tables[0];
            }

            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_estoque_forecast_producao,
                                                clsBase.MinValueToNull(codigoMateriaPrima, codigoFornecedor, indTop10)).Tables[0];
        }

        /// <summary>
        /// Sends the product code and the top-10 flag, and returns the first table, which
        /// EstoqueProdutos plots from column 2 onward.
        /// </summary>
        public DataTable DadosEstoque(Int32 codigoProduto, Boolean indTop10)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                                "pr_grafico_estoque_produto",
                                                clsBase.MinValueToNull(codigoProduto, indTop10)).Tables[0];
        }

        /// <summary>
        /// The procedure takes no parameters, so an empty argument array is passed. The first table
        /// of its result is returned.
        /// </summary>
        public DataTable retornaAnoPrevisao()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,
                                            c_pr_grafico_ano_previsao_despesa, new object[0]).Tables[0];
        }
        #endregion
    }
}
