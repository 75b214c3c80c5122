/*
 * Models a JSON response about invoice requests for orders. OrderClientInvoiceInfo holds a list of
 * InvoiceInfoList entries; each entry has an order number, an invoice type, a request flag, error
 * text and an InvoiceDetail, which in turn nests an AddressBreakdown. Json.NET maps each property
 * to its snake_case key through JsonProperty, so renaming a C# property leaves the mapping intact,
 * but changing an attribute string breaks it. Keys missing from the JSON leave strings and nested
 * objects null and the bool false, so readers must check before dereferencing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    /// <summary>
    /// Splits an address into region, state, city, district, town, postcode, detailed address,
    /// additional info and a full text line; every part is a string, so a postcode keeps leading
    /// zeros and any formatting exactly as received.
    /// </summary>
    public class AddressBreakdown {

        public string v_Region;
        [JsonProperty("region")]
        public string Region {
            get { return v_Region; }
            set { v_Region = value; }
        }

        public string v_State;
        [JsonProperty("state")]
        public string State
        {
            get { return v_State; }
            set { v_State = value; }
        }

        public string v_City;
        [JsonProperty("city")]
        public string City
        {
            get { return v_City; }
            set { v_City = value; }
        }

        public string v_District;
        [JsonProperty("district")]
        public string District
        {
            get { return v_District; }
            set { v_District = value; }
        }

        public string v_Town;
        [JsonProperty("town")]
        public string Town
        {
            get { return v_Town; }
            set { v_Town = value; }
        }

        public string v_Postcode;
        [JsonProperty("postcode")]
        public string Postcode
        {
            get { return v_Postcode; }
            set { v_Postcode = value; }
        }
        public string v_DetailedAddress;
        [JsonProperty("detailed_address")]
        public string DetailedAddress
        {
            get { return v_DetailedAddress; }
            set { v_DetailedAddress = value; }
        }

        public string v_AdditionalInfo;
        [JsonProperty("additional_info")]
        public string AdditionalInfo
        {
            get { return v_AdditionalInfo; }
            set { v_AdditionalInfo = value; }
        }

        public string v_FullAddress;
        [JsonProperty("full_address")]
        public string FullAddress
        {
            get { return v_FullAddress; }
            set { v_FullAddress = value; }
        }
    }

    /// <summary>
    /// Buyer data for an invoice; a single Name and separate FirstName and LastName are all mapped,
    /// and none is derived from the others here, so any of them may be empty depending on what the
    /// JSON carries.
    /// </summary>
    public class InvoiceDetail
    {
        private string v_Name;
        private string v_Email;
        private string v_Address;
        private string v_FirstName;
        private string v_LastName;
        private string v_dni;
        private string v_PhoneNumber;
        private string v_TaxId;
        private AddressBreakdown v_AddressBreakdown;

        [JsonProperty("name")]
        public string Name
        {
            get { return v_Name; }
            set { v_Name = value; }
        }

        [JsonProperty("email")]
        public string Email
        {
            get { return v_Email; }
            set { v_Email = value; }
        }

        [JsonProperty("address")]
        public string Address
        {
            get { return v_Address; }
            set { v_Address = value; }
        }

        [JsonProperty("first_name")]
        public string FirstName
        {
            get { return v_FirstName; }
            set { v_FirstName = value; }
        }

        [JsonProperty("last_name")]
        public string LastName
        {
            get { return v_LastName; }
            set { v_LastName = value; }
        }

        [JsonProperty("dni")]
        public string Dni
        {
            get { return v_dni; }
            set { v_dni = value; }
        }

        [JsonProperty("phone_number")]
        public string PhoneNumber
        {
            get { return v_PhoneNumber; }
            set { v_PhoneNumber = value; }
        }

        [JsonProperty("tax_id")]
        public string TaxId
        {
            get { return v_TaxId; }
            set { v_TaxId = value; }
        }

        /// <summary>
        /// Null when the JSON omits address_breakdown, even if the flat Address string is present.
        /// </summary>
        [JsonProperty("address_breakdown")]
        public AddressBreakdown AddressBreakdown
        {
            get { return v_AddressBreakdown; }
            set { v_AddressBreakdown = value; }
        }
    }
    /// <summary>
    /// One invoice entry for one order, tied back to that order through OrderSn.
    /// </summary>
    public class InvoiceInfoList
    {
        private string v_OrderSn;
        private string v_InvoiceType;
        private InvoiceDetail v_InvoiceDetail;
        private bool v_IsRequested;
        private string v_Error;

        [JsonProperty("order_sn")]
        public string OrderSn
        {
            get { return v_OrderSn; }
            set { v_OrderSn = value; }
        }

        [JsonProperty("invoice_type")]
        public string InvoiceType
        {
            get { return v_InvoiceType; }
            set { v_InvoiceType = value; }
        }

        [JsonProperty("invoice_detail")]
        public InvoiceDetail InvoiceDetail
        {
            get { return v_InvoiceDetail; }
            set { v_InvoiceDetail = value; }
        }

        /// <summary>
        /// Defaults to false when the key is absent, which reads the same as an explicit false.
        /// </summary>
        [JsonProperty("is_requested")]
        public bool IsRequested
        {
            get { return v_IsRequested; }
            set { v_IsRequested = value; }
        }

        /// <summary>
        /// Text returned for this entry; the class does not inspect it, so callers decide whether
        /// the other fields are usable.
        /// </summary>
        [JsonProperty("error")]
        public string Error
        {
            get { return v_Error; }
            set { v_Error = value; }
        }
    }

    /// <summary>
    /// Top-level wrapper for the invoice_info_list array; the list stays null, not empty, when the
    /// key is missing or null.
    /// </summary>
    public class OrderClientInvoiceInfo
    {
        private List<InvoiceInfoList> v_InvoiceInfoList;

        [JsonProperty("invoice_info_list")]
        public List<InvoiceInfoList> InvoiceInfoList
        {
            get { return v_InvoiceInfoList; }
            set { v_InvoiceInfoList = value; }
        }
    }
}
