/*
 * Holds one order as exchanged in JSON with the order service; each property maps through
 * JsonProperty to a camelCase key, except CpfCnpj and RgIe, which use cpf_cnpj and rg_ie.
 * OrderQueue carries an instance in its "entity" field. Every property only reads and writes its
 * own backing field with no checks, so totals, installments and status fields are kept exactly as
 * received. With Newtonsoft, a missing key leaves the default value (null, or 0 for int and
 * double). An explicit JSON null is accepted only by nullable and reference-typed properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// No constructor is declared, so deserialization uses the implicit parameterless one. The
    /// lists and nested objects start as null until the JSON or the caller sets them.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Being nullable, an order without an expiration date keeps null and serializes as JSON
        /// null instead of DateTime.MinValue.
        /// </summary>
        [JsonProperty("expirationDate")]
        public DateTime? ExpirationDate
        {
            get { return v_expirationDate; }
            set { v_expirationDate = value; }
        }

        /// <summary>
        /// Null when the key is missing or null. Nothing here ties it to DateOrder or to the
        /// payment fields.
        /// </summary>
        [JsonProperty("paymentDate")]
        public DateTime? PaymentDate
        {
            get { return v_paymentDate; }
            set { v_paymentDate = value; }
        }
        
        /// <summary>
        /// Kept as a string, unlike the int ids IdPaymentBrand and IdTypePayment further down.
        /// </summary>
        [JsonProperty("paymentFormId")]
        public string PaymentFormId
        {
            get { return v_paymentFormId; }
            set { v_paymentFormId = value; }
        }
        
        [JsonProperty("paymentFormDescription")]
        public string PaymentFormDescription
        {
            get { return v_paymentFormDescription; }
            set { v_paymentFormDescription = value; }
        }
        
        /// <summary>
        /// A plain int: a missing key leaves 0, and a JSON null makes Newtonsoft throw a
        /// JsonSerializationException while reading the order.
        /// </summary>
        [JsonProperty("idShipping")]
        public int IdShipping
        {
            get { return v_idShipping; }
            set { v_idShipping = value; }
        }
        
        /// <summary>
        /// Same rules as IdShipping, so a stored 0 cannot be told apart from a key that was not
        /// sent.
        /// </summary>
        [JsonProperty("idShippingHub")]
        public int IdShippingHub
        {
            get { return v_idShippingHub; }
            set { v_idShippingHub = value; }
        }
        
        [JsonProperty("shippingCompany")]
        public string ShippingCompany
        {
            get { return v_shippingCompany; }
            set { v_shippingCompany = value; }
        }
        
        [JsonProperty("shippingMode")]
        public string ShippingMode
        {
            get { return v_shippingMode; }
            set { v_shippingMode = value; }
        }
        
        /// <summary>
        /// ShippingCompany, ShippingMode and ShippingRegister are plain strings, stored as
        /// received, with no fixed set of values checked here.
        /// </summary>
        [JsonProperty("shippingRegister")]
        public string ShippingRegister
        {
            get { return v_shippingRegister; }
            set { v_shippingRegister = value; }
        }
        
        [JsonProperty("typeCustomer")]
        public string TypeCustomer
        {
            get { return v_typeCustomer; }
            set { v_typeCustomer = value; }
        }
        
        /// <summary>
        /// Read with Newtonsoft's default settings, a value with an offset such as
        /// "1990-05-01T00:00:00-03:00" becomes a local-kind DateTime. Its clock time can therefore
        /// differ from the text.
        /// </summary>
        [JsonProperty("birthDate")]
        public DateTime? BirthDate
        {
            get { return v_birthDate; }
            set { v_birthDate = value; }
        }
        
        /// <summary>
        /// A char?, so the JSON value must be a one-character string or null; a longer string is
        /// rejected when deserializing.
        /// </summary>
        [JsonProperty("gender")]
        public char? Gender
        {
            get { return v_gender; }
            set { v_gender = value; }
        }
        
        [JsonProperty("phone1")]
        public string Phone1
        {
            get { return v_phone1; }
            set { v_phone1 = value; }
        }
        
        [JsonProperty("phone2")]
        public string Phone2
        {
            get { return v_phone2; }
            set { v_phone2 = value; }
        }
        
        [JsonProperty("group")]
        public string Group
        {
            get { return v_group; }
            set { v_group = value; }
        }
        
        /// <summary>
        /// An int rather than a bool or enum, so any integer in the JSON is accepted and kept as
        /// sent.
        /// </summary>
        [JsonProperty("b2bB2c")]
        public int B2bB2c
        {
            get { return v_b2bB2c; }
            set { v_b2bB2c = value; }
        }
        
        [JsonProperty("externalId")]
        public string ExternalId
        {
            get { return v_externalId; }
            set { v_externalId = value; }
        }
        
        [JsonProperty("idPaymentType")]
        public string IdPaymentType
        {
            get { return v_idPaymentType; }
            set { v_idPaymentType = value; }
        }
        
        [JsonProperty("idAdminCard")]
        public string IdAdminCard
        {
            get { return v_idAdminCard; }
            set { v_idAdminCard = value; }
        }
        
        [JsonProperty("cardAuthorizationCode")]
        public string CardAuthorizationCode
        {
            get { return v_cardAuthorizationCode; }
            set { v_cardAuthorizationCode = value; }
        }
        
        [JsonProperty("cardNsu")]
        public string CardNsu
        {
            get { return v_cardNsu; }
            set { v_cardNsu = value; }
        }
        
        [JsonProperty("orderNotes")]
        public string OrderNotes
        {
            get { return v_orderNotes; }
            set { v_orderNotes = value; }
        }
        
        [JsonProperty("marketPlaceNumberOrder")]
        public string MarketPlaceNumberOrder
        {
            get { return v_marketPlaceNumberOrder; }
            set { v_marketPlaceNumberOrder = value; }
        }
        
        /// <summary>
        /// A plain int, so an order without this key carries 0 here. IdSeller below is int? and can
        /// hold null.
        /// </summary>
        [JsonProperty("marketPlaceID")]
        public int MarketPlaceID
        {
            get { return v_marketPlaceID; }
            set { v_marketPlaceID = value; }
        }
        
        [JsonProperty("marketPlaceName")]
        public string MarketPlaceName
        {
            get { return v_marketPlaceName; }
            set { v_marketPlaceName = value; }
        }
        
        [JsonProperty("marketPlaceDateCreated")]
        public DateTime? MarketPlaceDateCreated
        {
            get { return v_marketPlaceDateCreated; }
            set { v_marketPlaceDateCreated = value; }
        }
        
        [JsonProperty("marketPlaceStore")]
        public string MarketPlaceStore
        {
            get { return v_marketPlaceStore; }
            set { v_marketPlaceStore = value; }
        }

        /// <summary>
        /// Nullable, unlike the other int ids, so "idSeller": null is accepted and stays null.
        /// </summary>
        [JsonProperty("idSeller")]
        public int? IdSeller
        {
            get { return v_idSeller; }
            set { v_idSeller = value; }
        }

        /// <summary>
        /// A missing key leaves 0, and a JSON null here fails deserialization as for any
        /// non-nullable int.
        /// </summary>
        [JsonProperty("crossDocking")]
        public int CrossDocking
        {
            get { return v_crossDocking; }
            set { v_crossDocking = value; }
        }
        
        [JsonProperty("billNumber")]
        public string BillNumber
        {
            get { return v_billNumber; }
            set { v_billNumber = value; }
        }

        [JsonProperty("proofOfSale")]
        public string ProofOfSale
        {
            get { return v_proofOfSale; }
            set { v_proofOfSale = value; }
        }
                
        /// <summary>
        /// OrderZapcommerce, OrderCD and SellerCode are nested objects read by their own types.
        /// Each is null when its key is absent.
        /// </summary>
        [JsonProperty("orderZapcommerce")]
        public OrderZapcommerce OrderZapcommerce
        {
            get { return v_orderZapcommerce; }
            set { v_orderZapcommerce = value; }
        }

        [JsonProperty("orderCD")]
        public OrderCD OrderCD
        {
            get { return v_orderCD; }
            set { v_orderCD = value; }
        }
                
        [JsonProperty("sellerCode")]
        public SellerCode SellerCode
        {
            get { return v_sellerCode; }
            set { v_sellerCode = value; }
        }
        
        [JsonProperty("idCustomer")]
        public int IdCustomer
        {
            get { return v_idCustomer; }
            set { v_idCustomer = value; }
        }
        
        /// <summary>
        /// Amounts here are double, so a value such as 19.9 is held as the nearest binary fraction
        /// and can show extra digits after arithmetic.
        /// </summary>
        [JsonProperty("totalShipping")]
        public double TotalShipping
        {
            get { return v_totalShipping; }
            set { v_totalShipping = value; }
        }
        
        [JsonProperty("totalDiscount")]
        public double TotalDiscount
        {
            get { return v_totalDiscount; }
            set { v_totalDiscount = value; }
        }
        
        /// <summary>
        /// Address and BillingAddress are separate types and separate fields; nothing here copies
        /// one into the other.
        /// </summary>
        [JsonProperty("address")]
        public Address Address
        {
            get { return v_address; }
            set { v_address = value; }
        }
        
        [JsonProperty("billingAddress")]
        public BillingAddress BillingAddress
        {
            get { return v_billingAddress; }
            set { v_billingAddress = value; }
        }
        

        /// <summary>
        /// Stored as sent, with no format check in this class.
        /// </summary>
        [JsonProperty("email")]
        public string Email
        {
            get { return v_email; }
            set { v_email = value; }
        }
        
        [JsonProperty("idPaymentBrand")]
        public int IdPaymentBrand
        {
            get { return v_idPaymentBrand; }
            set { v_idPaymentBrand = value; }
        }
        
        [JsonProperty("codeBank")]
        public string CodeBank
        {
            get { return v_codeBank; }
            set { v_codeBank = value; }
        }
        
        [JsonProperty("nameBank")]
        public string NameBank
        {
            get { return v_nameBank; }
            set { v_nameBank = value; }
        }
        
        [JsonProperty("agency")]
        public string Agency
        {
            get { return v_agency; }
            set { v_agency = value; }
        }
        
        [JsonProperty("checkingAccount")]
        public string CheckingAccount
        {
            get { return v_checkingAccount; }
            set { v_checkingAccount = value; }
        }
        
        [JsonProperty("creditCardFlag")]
        public string CreditCardFlag
        {
            get { return v_creditCardFlag; }
            set { v_creditCardFlag = value; }
        }
        
        /// <summary>
        /// NumberOfInstallments, ValueOfInstallment and TotalInstallment are independent fields.
        /// For example, 3 installments of 33.33 need not match the TotalInstallment stored.
        /// </summary>
        [JsonProperty("numberOfInstallments")]
        public int NumberOfInstallments
        {
            get { return v_numberOfInstallments; }
            set { v_numberOfInstallments = value; }
        }
        
        [JsonProperty("valueOfInstallment")]
        public double ValueOfInstallment
        {
            get { return v_valueOfInstallment; }
            set { v_valueOfInstallment = value; }
        }
        
        /// <summary>
        /// Null when the key is missing; an empty JSON array gives an empty list instead.
        /// </summary>
        [JsonProperty("orderItems")]
        public List<OrderItem> OrderItems
        {
            get { return v_orderItems; }
            set { v_orderItems = value; }
        }
        
        [JsonProperty("nameCustomer")]
        public string NameCustomer
        {
            get { return v_nameCustomer; }
            set { v_nameCustomer = value; }
        }
        
        /// <summary>
        /// Kept as a string, so leading zeros and any punctuation survive as sent.
        /// </summary>
        [JsonProperty("cpf_cnpj")]
        public string CpfCnpj
        {
            get { return v_cpf_cnpj; }
            set { v_cpf_cnpj = value; }
        }
        
        /// <summary>
        /// Like CpfCnpj, its JSON key uses an underscore, unlike the camelCase keys around it.
        /// </summary>
        [JsonProperty("rg_ie")]
        public string RgIe
        {
            get { return v_rg_ie; }
            set { v_rg_ie = value; }
        }
        
        [JsonProperty("nameShipping")]
        public string NameShipping
        {
            get { return v_nameShipping; }
            set { v_nameShipping = value; }
        }
        
        [JsonProperty("deliveryShipping")]
        public string DeliveryShipping
        {
            get { return v_deliveryShipping; }
            set { v_deliveryShipping = value; }
        }
        
        [JsonProperty("totalItens")]
        public double TotalItens
        {
            get { return v_totalItens; }
            set { v_totalItens = value; }
        }
        
        [JsonProperty("totalInstallment")]
        public double TotalInstallment
        {
            get { return v_totalInstallment; }
            set { v_totalInstallment = value; }
        }
        
        /// <summary>
        /// Null when absent. Entries keep the order of the JSON array, and nothing here sorts them.
        /// </summary>
        [JsonProperty("historyListOrderStatus")]
        public List<HistoryListOrderStatus> HistoryListOrderStatus
        {
            get { return v_historyListOrderStatus; }
            set { v_historyListOrderStatus = value; }
        }
        
        [JsonProperty("customerExternalId")]
        public string CustomerExternalId
        {
            get { return v_customerExternalId; }
            set { v_customerExternalId = value; }
        }
        
        [JsonProperty("paymentLink")]
        public string PaymentLink
        {
            get { return v_paymentLink; }
            set { v_paymentLink = value; }
        }

        /// <summary>
        /// Must be a JSON string in the payload; an object or array sent under metaData does not
        /// deserialize into this property.
        /// </summary>
        [JsonProperty("metaData")]
        public string MetaData
        {
            get { return v_metaData; }
            set { v_metaData = value; }
        }
        
        [JsonProperty("totalShoppingVoucher")]
        public double TotalShoppingVoucher
        {
            get { return v_totalShoppingVoucher; }
            set { v_totalShoppingVoucher = value; }
        }
        
        [JsonProperty("idTypePayment")]
        public int IdTypePayment
        {
            get { return v_idTypePayment; }
            set { v_idTypePayment = value; }
        }
        
        /// <summary>
        /// A nested object that is null when the key is absent. It is not checked against
        /// IdTypePayment, IdPaymentBrand or the installment fields.
        /// </summary>
        [JsonProperty("orderPayment")]
        public OrderPayment OrderPayment
        {
            get { return v_orderPayment; }
            set { v_orderPayment = value; }
        }
        
        /// <summary>
        /// Its JSON key is written in Portuguese, unlike the English keys of the other shipping
        /// fields.
        /// </summary>
        [JsonProperty("codigoExternoFrete")]
        public string CodigoExternoFrete
        {
            get { return v_codigoExternoFrete; }
            set { v_codigoExternoFrete = value; }
        }
        
        [JsonProperty("deliveryTime")]
        public int? DeliveryTime
        {
            get { return v_deliveryTime; }
            set { v_deliveryTime = value; }
        }
        
        /// <summary>
        /// A bool? has three states, so a missing or null key is kept apart from an explicit false.
        /// </summary>
        [JsonProperty("usefulDay")]
        public bool? UsefulDay
        {
            get { return v_usefulDay; }
            set { v_usefulDay = value; }
        }
        
        [JsonProperty("nameCarrying")]
        public string NameCarrying
        {
            get { return v_nameCarrying; }
            set { v_nameCarrying = value; }
        }
        
        [JsonProperty("trackingLink")]
        public string TrackingLink
        {
            get { return v_trackingLink; }
            set { v_trackingLink = value; }
        }
        
        [JsonProperty("recurrentCodePlan")]
        public string RecurrentCodePlan
        {
            get { return v_recurrentCodePlan; }
            set { v_recurrentCodePlan = value; }
        }
        
        [JsonProperty("recurrentSelectedTime")]
        public string RecurrentSelectedTime
        {
            get { return v_recurrentSelectedTime; }
            set { v_recurrentSelectedTime = value; }
        }
        
        [JsonProperty("interestValue")]
        public double InterestValue
        {
            get { return v_interestValue; }
            set { v_interestValue = value; }
        }
        
        /// <summary>
        /// A plain int, so an order built in code and not yet numbered serializes with "idOrder":
        /// 0.
        /// </summary>
        [JsonProperty("idOrder")]
        public int IdOrder
        {
            get { return v_idOrder; }
            set { v_idOrder = value; }
        }
        
        /// <summary>
        /// Nullable, so an order read without a date keeps null here. Dates with an offset follow
        /// the same local-time reading described for BirthDate.
        /// </summary>
        [JsonProperty("dateOrder")]
        public DateTime? DateOrder
        {
            get { return v_dateOrder; }
            set { v_dateOrder = value; }
        }
        
        /// <summary>
        /// Stored as sent; this class never derives it from TotalItens, TotalShipping,
        /// TotalDiscount or other amounts.
        /// </summary>
        [JsonProperty("total")]
        public double Total
        {
            get { return v_total; }
            set { v_total = value; }
        }
        
        [JsonProperty("namePaymentMethodGateway")]
        public string NamePaymentMethodGateway
        {
            get { return v_namePaymentMethodGateway; }
            set { v_namePaymentMethodGateway = value; }
        }
        
        [JsonProperty("nameStatus")]
        public string NameStatus
        {
            get { return v_nameStatus; }
            set { v_nameStatus = value; }
        }
        
        /// <summary>
        /// NameStatus and OrderType are free strings, so any status or type text from the service
        /// is accepted unchanged.
        /// </summary>
        [JsonProperty("orderType")]
        public string OrderType
        {
            get { return v_orderType; }
            set { v_orderType = value; }
        }

        /// <summary>
        /// Each backing field is touched only by its property, so its starting value is the type
        /// default: null, 0 or 0.0.
        /// </summary>
        private DateTime? v_expirationDate;
        private DateTime? v_paymentDate;
        private string v_paymentFormId;
        private string v_paymentFormDescription;
        private int v_idShipping;
        private int v_idShippingHub;
        private string v_shippingCompany;
        private string v_shippingMode;
        private string v_shippingRegister;
        private string v_typeCustomer;
        private DateTime? v_birthDate;
        private char? v_gender;
        private string v_phone1;
        private string v_phone2;
        private string v_group;
        private int v_b2bB2c;
        private string v_externalId;
        private string v_idPaymentType;
        private string v_idAdminCard;
        private string v_cardAuthorizationCode;
        private string v_cardNsu;
        private string v_orderNotes;
        private string v_marketPlaceNumberOrder;
        private int v_marketPlaceID;
        private string v_marketPlaceName;
        private DateTime? v_marketPlaceDateCreated;
        private string v_marketPlaceStore;
        private int? v_idSeller;
        private int v_crossDocking;
        private string v_billNumber;
        private string v_proofOfSale;
        private OrderZapcommerce v_orderZapcommerce;
        private OrderCD v_orderCD;
        private SellerCode v_sellerCode;
        private int v_idCustomer;
        private double v_totalShipping;
        private double v_totalDiscount;
        private Address v_address;
        private BillingAddress v_billingAddress;
        private string v_email;
        private int v_idPaymentBrand;
        private string v_codeBank;
        private string v_nameBank;
        private string v_agency;
        private string v_checkingAccount;
        private string v_creditCardFlag;
        private int v_numberOfInstallments;
        private double v_valueOfInstallment;
        private List<OrderItem> v_orderItems;
        private string v_nameCustomer;
        private string v_cpf_cnpj;
        private string v_rg_ie;
        private string v_nameShipping;
        private string v_deliveryShipping;
        private double v_totalItens;
        private double v_totalInstallment;
        private List<HistoryListOrderStatus> v_historyListOrderStatus;
        private string v_customerExternalId;
        private string v_paymentLink;
        private string v_metaData;
        private double v_totalShoppingVoucher;
        private int v_idTypePayment;
        private OrderPayment v_orderPayment;
        private string v_codigoExternoFrete;
        private int? v_deliveryTime;
        private bool? v_usefulDay;
        private string v_nameCarrying;
        private string v_trackingLink;
        private string v_recurrentCodePlan;
        private string v_recurrentSelectedTime;
        private double v_interestValue;
        private int v_idOrder;
        private DateTime? v_dateOrder;
        private double v_total;
        private string v_namePaymentMethodGateway;
        private string v_nameStatus;
        private string v_orderType;
    }
}
