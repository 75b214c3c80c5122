/*
 * Order update payloads built as an inheritance chain. BaseUpdateOrder holds the order id, status
 * code, message, external id, status name and marketplace order number; UpdateOrderStatus adds the
 * status id and registration date; UpdateOrderNF adds invoice number, date, key, series, content
 * and a nested InvoiceData; UpdateOrderDelivery adds carrier, shipping method, tracking number and
 * a list of volumes. OrderStatus extends UpdateOrderNF and declares the delivery fields again, so
 * one object serializes both invoice and delivery data. Each constructor passes its leading
 * arguments to the base constructor first, and the only check in the file is the 44-character test
 * on InvoiceData.Key.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// Abstract, so it is only created through a derived update class; its fields are protected so
    /// subclasses can reach them directly.
    /// </summary>
    public abstract class BaseUpdateOrder
    {
        protected int idOrder;
        /// <summary>
        /// The status code is a string, so codes are passed and compared as text.
        /// </summary>
        protected string statusCode;
        protected string message;
        protected string externalId;
        protected string statusName;
        protected string marketPlaceNumberOrder;

        /// <summary>
        /// idLormero is stored under externalId and numeroPedidoMarketPlace under
        /// marketPlaceNumberOrder.
        /// </summary>
        public BaseUpdateOrder(int idOrder, string statusCode, string message, string idLormero, string statusNome, string numeroPedidoMarketPlace)
        {
            // Each value goes through its public setter; none of these setters changes or checks
            // the value.
            IdOrder = idOrder;
            StatusCode = statusCode;
            Message = message;
            ExternalId = idLormero;
            StatusName = statusNome;
            MarketPlaceNumberOrder = numeroPedidoMarketPlace;
        }

        [JsonProperty("idOrder")]
        public int IdOrder
        {
            get
            {
                return idOrder;
            }
            set
            {
                idOrder = value;
            }
        }
        [JsonProperty("statusCode")]
        public string StatusCode
        {
            get
            {
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }
        [JsonProperty("message")]
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }
        [JsonProperty("externalId")]
        public string ExternalId
        {
            get
            {
                return externalId;
            }
            set
            {
                externalId = value;
            }
        }
        [JsonProperty("statusName")]
        public string StatusName
        {
            get
            {
                return statusName;
            }
            set
            {
                statusName = value;
            }
        }
        [JsonProperty("marketPlaceNumberOrder")]
        public string MarketPlaceNumberOrder
        {
            get
            {
                return marketPlaceNumberOrder;
            }
            set
            {
                marketPlaceNumberOrder = value;
            }
        }
    }

    /// <summary>
    /// Invoice details sent inside UpdateOrderNF. Every value, including totals, tax amounts and
    /// the date, is kept as a string, so all of them serialize as JSON strings and no number or
    /// date parsing happens here.
    /// </summary>
    public class InvoiceData
    {
        /// <summary>
        /// Scratch counter used only by the Key setter; because it is a field, it must be reset
        /// before each count.
        /// </summary>
        private int contador;
        private string type;
        private string infoColeta;
        private string customerId;
        private string volume;
        private string number;
        private string serie;
        private string data;
        private string valueTotal;
        private string valueProducts;
        private string baseValueCalculationICMS;
        private string valueICMS;
        private string baseValueCalculationICMSSt;
        private string valueICMSSt;
        private string nature;
        private string destinationReferencePoint;
        private string key;
        private string cfop;

        /// <summary>
        /// Type, nature and CFOP are free strings; no set of allowed codes is enforced.
        /// </summary>
        [JsonProperty("type")]
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        [JsonProperty("infoColeta")]
        public string InfoColeta
        {
            get
            {
                return infoColeta;
            }
            set
            {
                infoColeta = value;
            }
        }
        [JsonProperty("customerId")]
        public string CustomerId
        {
            get
            {
                return customerId;
            }
            set
            {
                customerId = value;
            }
        }
        [JsonProperty("volume")]
        public string Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
            }
        }
        [JsonProperty("number")]
        public string Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
            }
        }
        [JsonProperty("serie")]
        public string Serie
        {
            get
            {
                return serie;
            }
            set
            {
                serie = value;
            }
        }
        [JsonProperty("data")]
        public string Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        [JsonProperty("valueTotal")]
        public string ValueTotal
        {
            get
            {
                return valueTotal;
            }
            set
            {
                valueTotal = value;
            }
        }
        [JsonProperty("valueProducts")]
        public string ValueProducts
        {
            get
            {
                return valueProducts;
            }
            set
            {
                valueProducts = value;
            }
        }
        [JsonProperty("baseValueCalculationICMS")]
        public string BaseValueCalculationICMS
        {
            get
            {
                return baseValueCalculationICMS;
            }
            set
            {
                baseValueCalculationICMS = value;
            }
        }
        [JsonProperty("valueICMS")]
        public string ValueICMS
        {
            get
            {
                return valueICMS;
            }
            set
            {
                valueICMS = value;
            }
        }
        [JsonProperty("baseValueCalculationICMSSt")]
        public string BaseValueCalculationICMSSt
        {
            get
            {
                return baseValueCalculationICMSSt;
            }
            set
            {
                baseValueCalculationICMSSt = value;
            }
        }
        [JsonProperty("valueICMSSt")]
        public string ValueICMSSt
        {
            get
            {
                return valueICMSSt;
            }
            set
            {
                valueICMSSt = value;
            }
        }
        [JsonProperty("nature")]
        public string Nature
        {
            get
            {
                return nature;
            }
            set
            {
                nature = value;
            }
        }

        [JsonProperty("destinationReferencePoint")]
        public string DestinationReferencePoint
        {
            get
            {
                return destinationReferencePoint;
            }
            set
            {
                destinationReferencePoint = value;
            }
        }
        /// <summary>
        /// Every assignment goes through the setter below, so key is either null, when never
        /// assigned, or exactly 44 characters long.
        /// </summary>
        [JsonProperty("key")]
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                // If an earlier assignment threw, the reset after the check was skipped and the
                // counter still holds that length; without this reset a later 44-character key
                // would be counted on top of it and rejected.
                contador = 0;
                // Iterating a string yields its chars, each converted to int, so this counts
                // characters, not digits: a 44-letter string passes. A null value throws
                // NullReferenceException here, before the length check.
                foreach (int a in value)
                    contador++;

                // Any length other than 44 rejects the value and leaves key unchanged; for
                // example, a 43-character key throws ArgumentException with the parameter name
                // UpdateOrderNF.nfeKey.
                if (contador != 44)
                    throw new ArgumentException("Chave NFE invalida, não possui 44 digitos ", "UpdateOrderNF.nfeKey");
                contador = 0;
                key = value;
            }
        }
        [JsonProperty("cfop")]
        public string Cfop
        {
            get
            {
                return cfop;
            }
            set
            {
                cfop = value;
            }
        }
    }
    /// <summary>
    /// Describes a single shipping volume; UpdateOrderDelivery and OrderStatus hold lists of these.
    /// Weight and dimensions are whole numbers, and no units are set here.
    /// </summary>
    public class ShipmentOrderVolumeArray
    {
        private string name;
        private int shipmentOrderVolumeNumber;
        /// <summary>
        /// Weight is an int, so a fractional weight must be rounded by the caller before it is
        /// stored.
        /// </summary>
        private int weight;
        private string volumeTypeCode;
        private int width;
        private int height;
        private int length;
        private string productsNature;
        private int productsQuantity;
        private bool isICMSExempt;
        /// <summary>
        /// Per-volume tracking code, kept apart from the order-level TrackingNumber on
        /// UpdateOrderDelivery and OrderStatus.
        /// </summary>
        private string trackingCode;
        private string clientPreShipmentList;

        [JsonProperty("name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// The volume's number within the shipment; nothing here checks that the numbers in a list
        /// are unique or consecutive.
        /// </summary>
        [JsonProperty("shipmentOrderVolumeNumber")]
        public int ShipmentOrderVolumeNumber
        {
            get
            {
                return shipmentOrderVolumeNumber;
            }
            set
            {
                shipmentOrderVolumeNumber = value;
            }
        }
        [JsonProperty("weight")]
        public int Weight
        {
            get
            {
                return weight;
            }
            set
            {
                weight = value;
            }
        }
        [JsonProperty("volumeTypeCode")]
        public string VolumeTypeCode
        {
            get
            {
                return volumeTypeCode;
            }
            set
            {
                volumeTypeCode = value;
            }
        }
        [JsonProperty("width")]
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        [JsonProperty("height")]
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        [JsonProperty("length")]
        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }
        [JsonProperty("productsNature")]
        public string ProductsNature
        {
            get
            {
                return productsNature;
            }
            set
            {
                productsNature = value;
            }
        }
        [JsonProperty("productsQuantity")]
        public int ProductsQuantity
        {
            get
            {
                return productsQuantity;
            }
            set
            {
                productsQuantity = value;
            }
        }
        [JsonProperty("isICMSExempt")]
        public bool IsICMSExempt
        {
            get
            {
                return isICMSExempt;
            }
            set
            {
                isICMSExempt = value;
            }
        }
        [JsonProperty("trackingCode")]
        public string TrackingCode
        {
            get
            {
                return trackingCode;
            }
            set
            {
                trackingCode = value;
            }
        }
        [JsonProperty("clientPreShipmentList")]
        public string ClientPreShipmentList
        {
            get
            {
                return clientPreShipmentList;
            }
            set
            {
                clientPreShipmentList = value;
            }
        }
    }

    /// <summary>
    /// Adds the id of the status record and the time it was registered to the shared order fields.
    /// </summary>
    public class UpdateOrderStatus : BaseUpdateOrder
    {
        private int idOrderStatus;
        /// <summary>
        /// DateTime is a value type, so if a caller passes default it serializes as the minimum
        /// date, year 1, rather than null.
        /// </summary>
        private DateTime dateRegisterStatus;

        /// <summary>
        /// The base constructor runs first and fills the six shared fields; then the two status
        /// fields are set.
        /// </summary>
        public UpdateOrderStatus(int idOrder, string statusCode, string message, string idLormero, string statusNome, string numeroPedidoMarketPlace, int idOrderStatus, DateTime dateRegisterStatus) : base(idOrder, statusCode, message, idLormero, statusNome, numeroPedidoMarketPlace)
        {
            IdOrderStatus = idOrderStatus;
            DateRegisterStatus = dateRegisterStatus;
        }

        [JsonProperty("idOrderStatus")]
        public int IdOrderStatus
        {
            get
            {
                return idOrderStatus;
            }
            set
            {
                idOrderStatus = value;
            }
        }

        [JsonProperty("dateRegisterStatus")]
        public DateTime DateRegisterStatus
        {
            get
            {
                return dateRegisterStatus;
            }
            set
            {
                dateRegisterStatus = value;
            }
        }
    }

    /// <summary>
    /// Invoice update; its constructor forwards the first eight arguments to UpdateOrderStatus and
    /// stores the invoice values itself.
    /// </summary>
    public class UpdateOrderNF : UpdateOrderStatus
    {
        private string invoiceNumber;
        /// <summary>
        /// invoiceDate cannot be null either; default(DateTime) would be sent as year 1.
        /// </summary>
        private DateTime invoiceDate;
        private string nfeKey;
        private string invoiceOrderSeries;
        private string nfeConteudo;
        private InvoiceData invoiceData;
        private int contador;

        /// <summary>
        /// InvoiceData has its own Number, Serie and Data strings, which are set independently of
        /// these properties.
        /// </summary>
        [JsonProperty("invoiceNumber")]
        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                invoiceNumber = value;
            }
        }

        [JsonProperty("invoiceDate")]
        public DateTime InvoiceDate
        {
            get
            {
                return invoiceDate;
            }
            set
            {
                invoiceDate = value;
            }
        }
        [JsonProperty("nfeKey")]
        public string NfeKey
        {
            get
            {
                return nfeKey;
            }
            set
            {
                // Stored as given: the 44-character check applies only to InvoiceData.Key, not to
                // this key.
                nfeKey = value;
            }
        }
        [JsonProperty("invoiceOrderSeries")]
        public string InvoiceOrderSeries
        {
            get
            {
                return invoiceOrderSeries;
            }
            set
            {
                invoiceOrderSeries = value;
            }
        }
        /// <summary>
        /// Kept as a plain string and serialized under nfeConteudo; this class neither reads nor
        /// checks it.
        /// </summary>
        [JsonProperty("nfeConteudo")]
        public string NfeConteudo
        {
            get
            {
                return nfeConteudo;
            }
            set
            {
                nfeConteudo = value;
            }
        }
        /// <summary>
        /// Nested object serialized under invoiceData; if it is null, Newtonsoft's default settings
        /// write a JSON null.
        /// </summary>
        [JsonProperty("invoiceData")]
        public InvoiceData InvoiceData
        {
            get
            {
                return invoiceData;
            }
            set
            {
                invoiceData = value;
            }
        }

        /// <summary>
        /// invoiceData is stored by reference and may be null. InvoiceData checks its own key when
        /// that key is assigned, so a bad key fails while the InvoiceData is being filled, before
        /// this constructor runs.
        /// </summary>
        public UpdateOrderNF(int idOrder, string statusCode, string message, string idLormero, string statusNome, string numeroPedidoMarketPlace, int idOrderStatus, DateTime dateRegisterStatus, string invoiceNumber, DateTime invoiceDate, string nfeKey, string invoiceOrderSeries, string nfeConteudo, InvoiceData invoiceData) : base(idOrder, statusCode, message, idLormero, statusNome, numeroPedidoMarketPlace, idOrderStatus, dateRegisterStatus)
        {
            InvoiceNumber = invoiceNumber;
            InvoiceDate = invoiceDate;
            // InvoiceData is assigned before NfeKey, but the setters are independent, so this
            // order has no effect.
            InvoiceData = invoiceData;
            NfeKey = nfeKey;
            InvoiceOrderSeries = invoiceOrderSeries;
            NfeConteudo = nfeConteudo;
        }
    }

    /// <summary>
    /// Delivery update; it sits beside UpdateOrderNF in the hierarchy, so it carries the status
    /// fields but no invoice data.
    /// </summary>
    public class UpdateOrderDelivery : UpdateOrderStatus
    {
        private string deliveryCompany;
        private string shippingMethod;
        private string trackingNumber;
        /// <summary>
        /// Has no access modifier, so it is private; the constructor does not set it, which leaves
        /// ShipmentOrderVolumeArray null until it is assigned after construction.
        /// </summary>
        List<ShipmentOrderVolumeArray> shipmentOrderVolumeArray;

        [JsonProperty("deliveryCompany")]
        public string DeliveryCompany
        {
            get
            {
                return deliveryCompany;
            }
            set
            {
                deliveryCompany = value;
            }
        }
        [JsonProperty("shippingMethod")]
        public string ShippingMethod
        {
            get
            {
                return shippingMethod;
            }
            set
            {
                shippingMethod = value;
            }
        }
        [JsonProperty("trackingNumber")]
        public string TrackingNumber
        {
            get
            {
                return trackingNumber;
            }
            set
            {
                trackingNumber = value;
            }
        }
        [JsonProperty("shipmentOrderVolumeArray")]
        public List<ShipmentOrderVolumeArray> ShipmentOrderVolumeArray
        {
            get
            {
                return shipmentOrderVolumeArray;
            }
            set
            {
                shipmentOrderVolumeArray = value;
            }
        }

        /// <summary>
        /// Takes the eight status arguments for the base chain plus carrier, method and tracking
        /// number; volumes must be added through the property.
        /// </summary>
        public UpdateOrderDelivery(int idOrder, string statusCode, string message, string idLormero, string statusNome, string numeroPedidoMarketPlace, int idOrderStatus, DateTime dateRegisterStatus, string deliveryCompany, string shippingMethod, string trackingNumber) : base(idOrder, statusCode, message, idLormero, statusNome, numeroPedidoMarketPlace, idOrderStatus, dateRegisterStatus)
        {
            DeliveryCompany = deliveryCompany;
            ShippingMethod = shippingMethod;
            TrackingNumber = trackingNumber;

        }
    }
    /// <summary>
    /// Combines invoice and delivery data in one payload. C# allows only one base class, so it
    /// inherits the invoice side from UpdateOrderNF and declares its own copies of
    /// UpdateOrderDelivery's fields under the same JSON keys.
    /// </summary>
    public class OrderStatus : UpdateOrderNF
    {
        private string deliveryCompany;
        private string shippingMethod;
        private string trackingNumber;
        /// <summary>
        /// Private by default and not set by the constructor, so it stays null until assigned.
        /// </summary>
        List<ShipmentOrderVolumeArray> shipmentOrderVolumeArray;

        /// <summary>
        /// The first fourteen arguments go down the chain through UpdateOrderNF; the last three
        /// fill the delivery fields declared here.
        /// </summary>
        public OrderStatus(int idOrder, string statusCode, string message, string idLormero, string statusNome, string numeroPedidoMarketPlace, int idOrderStatus, DateTime dateRegisterStatus, string invoiceNumber, DateTime invoiceDate, string nfeKey, string invoiceOrderSeries, string nfeConteudo, InvoiceData invoiceData, string deliveryCompany, string shippingMethod, string trackingNumber) : base(idOrder, statusCode, message, idLormero, statusNome, numeroPedidoMarketPlace, idOrderStatus, dateRegisterStatus, invoiceNumber, invoiceDate, nfeKey, invoiceOrderSeries, nfeConteudo, invoiceData)
        {
            DeliveryCompany = deliveryCompany;
            ShippingMethod = shippingMethod;
            TrackingNumber = trackingNumber;

        }
        /// <summary>
        /// Uses the same JSON keys as UpdateOrderDelivery, so delivery data reads the same way from
        /// either class.
        /// </summary>
        [JsonProperty("deliveryCompany")]
        public string DeliveryCompany
        {
            get
            {
                return deliveryCompany;
            }
            set
            {
                deliveryCompany = value;
            }
        }
        [JsonProperty("shippingMethod")]
        public string ShippingMethod
        {
            get
            {
                return shippingMethod;
            }
            set
            {
                shippingMethod = value;
            }
        }
        [JsonProperty("trackingNumber")]
        public string TrackingNumber
        {
            get
            {
                return trackingNumber;
            }
            set
            {
                trackingNumber = value;
            }
        }
        [JsonProperty("shipmentOrderVolumeArray")]
        public List<ShipmentOrderVolumeArray> ShipmentOrderVolumeArray
        {
            get
            {
                return shipmentOrderVolumeArray;
            }
            set
            {
                shipmentOrderVolumeArray = value;
            }
        }

    }
}
