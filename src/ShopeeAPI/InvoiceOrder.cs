/*
 * Shapes invoice data for one order. InvoiceOrder pairs an order number with an InvoiceData
 * holding number, series, access key, issue date, totals and tax code, all written by Json.NET
 * under snake_case keys.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class InvoiceData {

        public string v_Number;
        /// <summary>
        /// NullValueHandling.Ignore drops this key from the output when the string is null, so an
        /// unset number is omitted rather than sent as null.
        /// </summary>
        [JsonProperty("number", NullValueHandling = NullValueHandling.Ignore)]
        public string Number
        {
            get { return v_Number; }
            set { v_Number = value; }
        }

        public string v_SeriesNumber;
        [JsonProperty("series_number", NullValueHandling = NullValueHandling.Ignore)]
        public string SeriesNumber
        {
            get { return v_SeriesNumber; }
            set { v_SeriesNumber = value; }
        }

        public string v_AccessKey;
        /// <summary>
        /// Unlike its neighbours, this key has no null handling, so a null access key is written as
        /// an explicit null.
        /// </summary>
        [JsonProperty("access_key")]
        public string AccessKey
        {
            get { return v_AccessKey; }
            set { v_AccessKey = value; }
        }

        /// <summary>
        /// As a non-nullable int this value is never null, so the ignore setting never applies and
        /// an unset date is written as 0; the same holds for the two double totals below.
        /// </summary>
        public int v_IssueDate;
        [JsonProperty("issue_date", NullValueHandling = NullValueHandling.Ignore)]
        public int IssueDate
        {
            get { return v_IssueDate; }
            set { v_IssueDate = value; }
        }

        public double v_TotalValue;
        [JsonProperty("total_value", NullValueHandling = NullValueHandling.Ignore)]
        public double TotalValue
        {
            get { return v_TotalValue; }
            set { v_TotalValue = value; }
        }

        public double v_ProductsTotalValue;
        [JsonProperty("products_total_value", NullValueHandling = NullValueHandling.Ignore)]
        public double ProductsTotalValue
        {
            get { return v_ProductsTotalValue; }
            set { v_ProductsTotalValue = value; }
        }

        public string v_TaxCode;
        [JsonProperty("tax_code", NullValueHandling = NullValueHandling.Ignore)]
        public string TaxCode
        {
            get { return v_TaxCode; }
            set { v_TaxCode = value; }
        }

    }

    public class InvoiceOrder
    {
        public string v_OrderSn;
        [JsonProperty("order_sn")]
        public string OrderSn {
            get { return v_OrderSn; }
            set { v_OrderSn = value; }
        }

        public InvoiceData v_InvoiceData;
        [JsonProperty("invoice_data")]
        public InvoiceData InvoiceData
        {
            get { return v_InvoiceData; }
            set { v_InvoiceData = value; }
        }
    }
}
