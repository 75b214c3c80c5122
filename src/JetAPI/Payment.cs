/*
 * Plain JSON data classes for a payment catalogue nested four levels deep: a PaymentGateway holds
 * a list of PaymentMethod, each method holds a list of PaymentBrand, and each brand holds a list
 * of Installment entries. Every public property only reads or writes its private backing field and
 * carries a Newtonsoft JsonProperty name, so the serialized keys stay camel-case whatever the C#
 * property is called. No list is created by a constructor, so each level's collection is null
 * until a caller assigns it or a deserializer fills it from JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// One installment option of a brand; number, rate, value and total are stored as given, and no
    /// property works out Total from InstallmentNumber, Value or InterestRate.
    /// </summary>
    public class Installment
    {
        private int idInstallment;
        private string description;
        private int installmentNumber;
        private double interestRate;
        /// <summary>
        /// Field named value: in the getter this name means the field, but in the setter the
        /// implicit parameter shadows it.
        /// </summary>
        private double value;
        private double total;

        /// <summary>
        /// JsonProperty fixes the JSON key, so renaming the C# property leaves the wire format
        /// unchanged as long as this string stays the same.
        /// </summary>
        [JsonProperty("idInstallment")]
        public int IdInstallment
        {
            get 
            {
                return idInstallment;
            }
            set
            {
                idInstallment = value;
            }
        }
        [JsonProperty("description")]
        public string Description
        {
            get
            {
                return description;
            }
            set 
            {
                description = value;
            }
        }
        [JsonProperty("installmentNumber")]
        public int InstallmentNumber
        {
            get
            {
                return installmentNumber;
            }
            set
            {
                installmentNumber = value;
            }
        }
        [JsonProperty("interestRate")]
        public double InterestRate
        {
            get
            {
                return interestRate;
            }
            set
            {
                interestRate = value;
            }
        }
        [JsonProperty("value")]
        public double Value
        {
            get
            {
                return value;
            }
            set
            {
                // this.value is required here; a bare value = value would assign the setter
                // parameter to itself and leave the field unchanged.
                this.value = value;
            }
        }
        [JsonProperty("total")]
        public double Total
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
            }
        }
    }

    /// <summary>
    /// A brand entry inside a PaymentMethod, carrying its own Status flag, Discount and list of
    /// installment plans.
    /// </summary>
    public class PaymentBrand
    {
        private int idPaymentBrand;
        private string name;
        private string namePayment;
        private bool status;
        private double discount;
        /// <summary>
        /// Null until set, so code walking Installments must check for null when the JSON left out
        /// the key.
        /// </summary>
        private List<Installment> installments;

        [JsonProperty("idPaymentBrand")]
        public int IdPaymentBrand
        {
            get
            {
                return idPaymentBrand;
            }
            set
            {
                idPaymentBrand = value;
            }
        }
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
        [JsonProperty("namePayment")]
        public string NamePayment
        {
            get
            {
                return namePayment;
            }
            set
            {
                namePayment = value;
            }
        }
        [JsonProperty("status")]
        public bool Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        [JsonProperty("discount")]
        public double Discount
        {
            get
            {
                return discount;
            }
            set
            {
                discount = value;
            }
        }
        [JsonProperty("installments")]
        public List<Installment> Installments
        {
            get
            {
                return installments;
            }
            set
            {
                installments = value;
            }
        }
    }

    /// <summary>
    /// Groups the brands offered under one method; its Name and Status are separate from those of
    /// each PaymentBrand.
    /// </summary>
    public class PaymentMethod
    {
        private int idPaymentMethod;
        private string name;
        private bool status;
        private List<PaymentBrand> paymentBrands;

        [JsonProperty("idPaymentMethod")]
        public int IdPaymentMethod
        {
            get
            {
                return idPaymentMethod;
            }
            set
            {
                idPaymentMethod = value;
            }
        }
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
        [JsonProperty("status")]
        public bool Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        [JsonProperty("paymentBrands")]
        public List<PaymentBrand> PaymentBrands
        {
            get
            {
                return paymentBrands;
            }
            set
            {
                paymentBrands = value;
            }
        }
    }

    /// <summary>
    /// Root of the payment tree; deserializing one gateway object yields the whole nested method,
    /// brand and installment structure.
    /// </summary>
    public class PaymentGateway
    {
        private int idPaymentGateway;
        private string name;
        private bool status;
        /// <summary>
        /// Declared without an access modifier, so it is private like the other fields; only the
        /// PaymentMethods property exposes it.
        /// </summary>
        List<PaymentMethod> paymentMethods;

        [JsonProperty("idPaymentGateway")]
        public int IdPaymentGateway
        {
            get
            {
                return idPaymentGateway;
            }
            set
            {
                idPaymentGateway = value;
            }
        }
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
        [JsonProperty("status")]
        public bool Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        [JsonProperty("paymentMethods")]
        public List<PaymentMethod> PaymentMethods
        {
            get
            {
                return paymentMethods;
            }
            set
            {
                paymentMethods = value;
            }
        }
    }
}
