/*
 * Models an order record and its nested parts for Json.NET. OrderList wraps the "order_list"
 * array, and each OrderDetail holds the order's own values plus an ItemOrder list, a list of
 * PackageList shipments and a RecipientAddress. Each PackageList carries its own ItemOrder list.
 * Every property is a getter and setter over a v_ field, with a JsonProperty attribute naming its
 * snake_case key, so deserializing an OrderList fills the whole tree from the top down. No member
 * computes or validates anything.
 */
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI
{
    using Newtonsoft.Json;

    /// <summary>
    /// Under Json.NET's default settings, JSON keys that match no JsonProperty name are skipped.
    /// Keys that are absent leave their member at its default: 0, false or null.
    /// </summary>
    public class OrderDetail
    {
        /// <summary>
        /// These fields are public and the class has no opt-in member setting. When an OrderDetail
        /// is serialized, Json.NET writes each value under the snake_case property key and also
        /// under its v_ field name. Reading JSON fills the fields through the properties from the
        /// snake_case keys.
        /// </summary>
        public int v_ActualShippingFee;
        public bool v_ActualShippingFeeConfirmed;
        public string v_BuyerCancelReason;
        public string v_BuyerCpfId;
        /// <summary>
        /// As an int this holds values only up to 2147483647, so a larger "buyer_user_id" does not
        /// fit.
        /// </summary>
        public int v_BuyerUserId;
        public string v_BuyerUsername;
        public string v_CancelBy;
        public string v_CancelReason;
        public string v_CheckoutShippingCarrier;
        public bool v_Cod;
        /// <summary>
        /// CreateTime, NoteUpdateTime, PayTime, PickupDoneTime, ShipByDate and UpdateTime are plain
        /// ints copied as given. No conversion to DateTime happens here, so any date arithmetic is
        /// left to callers.
        /// </summary>
        public int v_CreateTime;
        public string v_Currency;
        public int v_DaysToShip;
        public string v_Dropshipper;
        public string v_DropshipperPhone;
        public int v_EdtFrom;
        public int v_EdtTo;
        /// <summary>
        /// EstimatedShippingFee and TotalAmount are double while ActualShippingFee and
        /// ReverseShippingFee are int, so a fraction such as 12.5 has a place only in the double
        /// fields. Sums of these doubles can carry binary rounding error.
        /// </summary>
        public double v_EstimatedShippingFee;
        public string v_FulfillmentFlag;
        public bool v_GoodsToDeclare;
        /// <summary>
        /// InvoiceData and RecipientAddress stay null when their key is missing or is null in the
        /// JSON, so check them before reading their members.
        /// </summary>
        public InvoiceData v_InvoiceData;
        /// <summary>
        /// ItemList, PackageList and PrescriptionImages are null when the key is absent and empty
        /// when the JSON gives [], so a loop over any of them needs a null guard.
        /// </summary>
        public List<ItemOrder> v_ItemList;
        public string v_MessageToSeller;
        public string v_Note;
        public int v_NoteUpdateTime;
        public int v_OrderChargeableWeightGram;
        public string v_OrderSn;
        public string v_OrderStatus;
        public List<PackageList> v_PackageList;
        public int v_PayTime;
        public string v_PaymentMethod;
        public int v_PickupDoneTime;
        /// <summary>
        /// This is nullable, so a JSON null here becomes null. A plain bool would make Json.NET
        /// raise a serialization error on that input. The field can hold true, false or no value.
        /// </summary>
        public bool? v_PrescriptionCheckStatus;
        public List<string> v_PrescriptionImages;
        public RecipientAddress v_RecipientAddress;
        public string v_Region;
        public int v_ReverseShippingFee;
        public int v_ShipByDate;
        public string v_ShippingCarrier;
        public bool v_SplitUp;
        public double v_TotalAmount;
        public int v_UpdateTime;

        [JsonProperty("actual_shipping_fee")]
        public int ActualShippingFee { get => v_ActualShippingFee; set => v_ActualShippingFee = value; }

        [JsonProperty("actual_shipping_fee_confirmed")]
        public bool ActualShippingFeeConfirmed
        {
            get => v_ActualShippingFeeConfirmed;
            set => v_ActualShippingFeeConfirmed = value;
        }

        [JsonProperty("buyer_cancel_reason")]
        public string BuyerCancelReason
        {
            get => v_BuyerCancelReason;
            set => v_BuyerCancelReason = value;
        }

        [JsonProperty("buyer_cpf_id")]
        public string BuyerCpfId { get => v_BuyerCpfId; set => v_BuyerCpfId = value; }

        [JsonProperty("buyer_user_id")]
        public int BuyerUserId { get => v_BuyerUserId; set => v_BuyerUserId = value; }

        [JsonProperty("buyer_username")]
        public string BuyerUsername { get => v_BuyerUsername; set => v_BuyerUsername = value; }

        [JsonProperty("cancel_by")]
        public string CancelBy { get => v_CancelBy; set => v_CancelBy = value; }

        [JsonProperty("cancel_reason")]
        public string CancelReason { get => v_CancelReason; set => v_CancelReason = value; }

        [JsonProperty("checkout_shipping_carrier")]
        public string CheckoutShippingCarrier { get => v_CheckoutShippingCarrier; set => v_CheckoutShippingCarrier = value; }

        [JsonProperty("cod")]
        public bool Cod { get => v_Cod; set => v_Cod = value; }

        [JsonProperty("create_time")]
        public int CreateTime { get => v_CreateTime; set => v_CreateTime = value; }

        [JsonProperty("currency")]
        public string Currency { get => v_Currency; set => v_Currency = value; }

        [JsonProperty("days_to_ship")]
        public int DaysToShip { get => v_DaysToShip; set => v_DaysToShip = value; }

        [JsonProperty("dropshipper")]
        public string Dropshipper { get => v_Dropshipper; set => v_Dropshipper = value; }

        [JsonProperty("dropshipper_phone")]
        public string DropshipperPhone { get => v_DropshipperPhone; set => v_DropshipperPhone = value; }

        [JsonProperty("edt_from")]
        public int EdtFrom { get => v_EdtFrom; set => v_EdtFrom = value; }

        [JsonProperty("edt_to")]
        public int EdtTo { get => v_EdtTo; set => v_EdtTo = value; }

        [JsonProperty("estimated_shipping_fee")]
        public double EstimatedShippingFee { get => v_EstimatedShippingFee; set => v_EstimatedShippingFee = value; }

        [JsonProperty("fulfillment_flag")]
        public string FulfillmentFlag { get => v_FulfillmentFlag; set => v_FulfillmentFlag = value; }

        [JsonProperty("goods_to_declare")]
        public bool GoodsToDeclare { get => v_GoodsToDeclare; set => v_GoodsToDeclare = value; }

        [JsonProperty("invoice_data")]
        public InvoiceData InvoiceData { get => v_InvoiceData; set => v_InvoiceData = value; }

        [JsonProperty("item_list")]
        public List<ItemOrder> ItemList { get => v_ItemList; set => v_ItemList = value; }

        [JsonProperty("message_to_seller")]
        public string MessageToSeller { get => v_MessageToSeller; set => v_MessageToSeller = value; }

        [JsonProperty("note")]
        public string Note { get => v_Note; set => v_Note = value; }

        [JsonProperty("note_update_time")]
        public int NoteUpdateTime { get => v_NoteUpdateTime; set => v_NoteUpdateTime = value; }

        [JsonProperty("order_chargeable_weight_gram")]
        public int OrderChargeableWeightGram { get => v_OrderChargeableWeightGram; set => v_OrderChargeableWeightGram = value; }

        [JsonProperty("order_sn")]
        public string OrderSn { get => v_OrderSn; set => v_OrderSn = value; }

        [JsonProperty("order_status")]
        public string OrderStatus { get => v_OrderStatus; set => v_OrderStatus = value; }

        [JsonProperty("package_list")]
        public List<PackageList> PackageList { get => v_PackageList; set => v_PackageList = value; }

        [JsonProperty("pay_time")]
        public int PayTime { get => v_PayTime; set => v_PayTime = value; }

        [JsonProperty("payment_method")]
        public string PaymentMethod { get => v_PaymentMethod; set => v_PaymentMethod = value; }

        [JsonProperty("pickup_done_time")]
        public int PickupDoneTime { get => v_PickupDoneTime; set => v_PickupDoneTime = value; }

        [JsonProperty("prescription_check_status")]
        public bool? PrescriptionCheckStatus { get => v_PrescriptionCheckStatus; set => v_PrescriptionCheckStatus = value; }

        [JsonProperty("prescription_images")]
        public List<string> PrescriptionImages { get => v_PrescriptionImages; set => v_PrescriptionImages = value; }

        [JsonProperty("recipient_address")]
        public RecipientAddress RecipientAddress { get => v_RecipientAddress; set => v_RecipientAddress = value; }

        [JsonProperty("region")]
        public string Region { get => v_Region; set => v_Region = value; }

        [JsonProperty("reverse_shipping_fee")]
        public int ReverseShippingFee { get => v_ReverseShippingFee; set => v_ReverseShippingFee = value; }

        [JsonProperty("ship_by_date")]
        public int ShipByDate { get => v_ShipByDate; set => v_ShipByDate = value; }

        [JsonProperty("shipping_carrier")]
        public string ShippingCarrier { get => v_ShippingCarrier; set => v_ShippingCarrier = value; }

        [JsonProperty("split_up")]
        public bool SplitUp { get => v_SplitUp; set => v_SplitUp = value; }

        [JsonProperty("total_amount")]
        public double TotalAmount { get => v_TotalAmount; set => v_TotalAmount = value; }

        [JsonProperty("update_time")]
        public int UpdateTime { get => v_UpdateTime; set => v_UpdateTime = value; }
    }

    /// <summary>
    /// Represents one shipment inside an order. Its ItemList uses the same ItemOrder type as
    /// OrderDetail.ItemList, so the same item shape is read at both levels. Its public v_ fields
    /// are also written under their own names on serialization.
    /// </summary>
    public class PackageList
    {
        public string v_PackageNumber;
        public string v_LogisticsStatus;
        public string v_ShippingCarrier;
        public System.Collections.Generic.List<ItemOrder> v_ItemList;
        /// <summary>
        /// This is copied as an int from "parcel_chargeable_weight_gram". Nothing here ties it to
        /// the order's OrderChargeableWeightGram.
        /// </summary>
        public int v_ParcelChargeableWeightGram;

        [JsonProperty("package_number")]
        public string PackageNumber { get => v_PackageNumber; set => v_PackageNumber = value; }

        [JsonProperty("logistics_status")]
        public string LogisticsStatus { get => v_LogisticsStatus; set => v_LogisticsStatus = value; }

        [JsonProperty("shipping_carrier")]
        public string ShippingCarrier { get => v_ShippingCarrier; set => v_ShippingCarrier = value; }

        [JsonProperty("item_list")]
        public System.Collections.Generic.List<ItemOrder> ItemList { get => v_ItemList; set => v_ItemList = value; }

        [JsonProperty("parcel_chargeable_weight_gram")]
        public int ParcelChargeableWeightGram { get => v_ParcelChargeableWeightGram; set => v_ParcelChargeableWeightGram = value; }
    }

    /// <summary>
    /// Every part is a string, so a zipcode such as "01310100" keeps its leading zero, where a
    /// numeric type would give 1310100. Its Region comes from the address object's own "region" key
    /// and is filled apart from OrderDetail.Region.
    /// </summary>
    public class RecipientAddress
    {
        public string v_Name;
        public string v_Phone;
        public string v_Town;
        public string v_District;
        public string v_City;
        public string v_State;
        public string v_Region;
        public string v_Zipcode;
        /// <summary>
        /// FullAddress is stored as received. Nothing here builds it from Town, City or the other
        /// parts, or checks it against them.
        /// </summary>
        public string v_FullAddress;

        [JsonProperty("name")]
        public string Name { get => v_Name; set => v_Name = value; }

        [JsonProperty("phone")]
        public string Phone { get => v_Phone; set => v_Phone = value; }

        [JsonProperty("town")]
        public string Town { get => v_Town; set => v_Town = value; }

        [JsonProperty("district")]
        public string District { get => v_District; set => v_District = value; }

        [JsonProperty("city")]
        public string City { get => v_City; set => v_City = value; }

        [JsonProperty("state")]
        public string State { get => v_State; set => v_State = value; }

        [JsonProperty("region")]
        public string Region { get => v_Region; set => v_Region = value; }

        [JsonProperty("zipcode")]
        public string Zipcode { get => v_Zipcode; set => v_Zipcode = value; }

        [JsonProperty("full_address")]
        public string FullAddress { get => v_FullAddress; set => v_FullAddress = value; }
    }

    /// <summary>
    /// Top-level wrapper for JSON shaped like {"order_list":[...]}. Deserializing into it yields
    /// one OrderDetail per array element, in array order.
    /// </summary>
    public class OrderList
    {
        /// <summary>
        /// With no access modifier this field is private, so Json.NET writes only OrderDetailList,
        /// under "order_list". A missing key leaves the list null, and an empty array gives an
        /// empty list.
        /// </summary>
        List<OrderDetail> v_OrderList;

        [JsonProperty("order_list")]
        public List<OrderDetail> OrderDetailList { get => v_OrderList; set => v_OrderList = value; }
    }
}
