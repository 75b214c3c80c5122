/*
 * Holds the income breakdown of a single order as read from JSON by Json.NET: buyer amounts, fees,
 * discounts, vouchers, taxes, shipping charges, escrow values, an item list and voucher codes,
 * each under its own snake_case key. No value is computed from another here; every property stores
 * what arrives, sign included, so any net or total figure has to be worked out by the caller. The
 * numeric properties use three types, double, decimal and int, and the type decides how they can
 * be combined. Keys missing from the JSON leave numbers at 0 and lists null, so an absent value
 * cannot be told from a real zero.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class OrderIncome
    {
        /// <summary>
        /// ActualShippingFee, CommissionFee, EscrowAmount, EstimatedShippingFee and
        /// ShopeeShippingRebate are double while most other amounts are decimal; C# has no implicit
        /// conversion between the two, so an expression such as (decimal)EscrowAmount -
        /// BuyerTotalAmount needs an explicit cast, and the direction chosen decides whether the
        /// result is exact.
        /// </summary>
        private double v_ActualShippingFee;
        /// <summary>
        /// The decimal fields keep base-10 values exactly; for example, 19.90m + 5.10m is exactly
        /// 25.00m, so sums of these amounts do not drift.
        /// </summary>
        private decimal v_BuyerPaidShippingFee;
        private decimal v_BuyerTotalAmount;
        private decimal v_BuyerTransactionFee;
        private decimal v_CampaignFee;
        private decimal v_Coins;
        private double v_CommissionFee;
        private decimal v_CostOfGoodsSold;
        private decimal v_CreditCardPromotion;
        private decimal v_CreditCardTransactionFee;
        /// <summary>
        /// The int fields hold whole numbers only; an int widens to decimal or double implicitly,
        /// but dividing two ints truncates (7 / 2 gives 3), so cast before dividing.
        /// </summary>
        private int v_CrossBorderTax;
        private int v_DeliverySellerProtectionFeePremiumAmount;
        private int v_DrcAdjustableRefund;
        private double v_EscrowAmount;
        private int v_EscrowTax;
        private double v_EstimatedShippingFee;
        private int v_FinalEscrowProductGst;
        private int v_FinalEscrowShippingGst;
        private int v_FinalProductProtection;
        private int v_FinalProductVatTax;
        private int v_FinalReturnToSellerShippingFee;
        private decimal v_FinalShippingFee;
        private int v_FinalShippingVatTax;
        /// <summary>
        /// Stays null when the JSON has no items key; when the key is present, Json.NET creates the
        /// list and adds one ItemEscrow for each array element.
        /// </summary>
        private List<ItemEscrow> v_Items;
        private int v_OrderChargeableWeight;
        private decimal v_OriginalCostOfGoodsSold;
        private decimal v_OriginalPrice;
        private decimal v_OriginalShopeeDiscount;
        private decimal v_PaymentPromotion;
        private decimal v_ReverseShippingFee;
        private decimal v_RsfSellerProtectionFeeClaimAmount;
        private decimal v_RsfSellerProtectionFeePremiumAmount;
        private decimal v_SellerCoinCashBack;
        private decimal v_SellerDiscount;
        private decimal v_SellerLostCompensation;
        private decimal v_SellerReturnRefund;
        private decimal v_SellerShippingDiscount;
        private decimal v_SellerTransactionFee;
        /// <summary>
        /// A list of codes rather than one string; it is null when the key is absent and may be
        /// empty when it is present, so test both before reading the first entry.
        /// </summary>
        private List<string> v_SellerVoucherCode;
        private decimal v_ServiceFee;
        private decimal v_ShippingFeeDiscountFrom3pl;
        private decimal v_ShopeeDiscount;
        private double v_ShopeeShippingRebate;
        private decimal v_VoucherFromSeller;
        private decimal v_VoucherFromShopee;

        /// <summary>
        /// A double, like EstimatedShippingFee, so comparing the two stays in double arithmetic;
        /// binary rounding makes results such as 0.1 + 0.2 come out as 0.30000000000000004, so
        /// compare with a tolerance rather than ==.
        /// </summary>
        [JsonProperty("actual_shipping_fee")]
        public double ActualShippingFee
        {
            get { return v_ActualShippingFee; }
            set { v_ActualShippingFee = value; }
        }


        /// <summary>
        /// Decimal, so it adds to FinalShippingFee or the other decimal amounts without any cast.
        /// </summary>
        [JsonProperty("buyer_paid_shipping_fee")]
        public decimal BuyerPaidShippingFee
        {
            get { return v_BuyerPaidShippingFee; }
            set { v_BuyerPaidShippingFee = value; }
        }


        /// <summary>
        /// A missing key leaves this at 0, the same as an explicit 0 in the JSON.
        /// </summary>
        [JsonProperty("buyer_total_amount")]
        public decimal BuyerTotalAmount
        {
            get { return v_BuyerTotalAmount; }
            set { v_BuyerTotalAmount = value; }
        }


        [JsonProperty("buyer_transaction_fee")]
        public decimal BuyerTransactionFee
        {
            get { return v_BuyerTransactionFee; }
            set { v_BuyerTransactionFee = value; }
        }


        [JsonProperty("campaign_fee")]
        public decimal CampaignFee
        {
            get { return v_CampaignFee; }
            set { v_CampaignFee = value; }
        }


        [JsonProperty("coins")]
        public decimal Coins
        {
            get { return v_Coins; }
            set { v_Coins = value; }
        }


        [JsonProperty("commission_fee")]
        public double CommissionFee
        {
            get { return v_CommissionFee; }
            set { v_CommissionFee = value; }
        }


        [JsonProperty("cost_of_goods_sold")]
        public decimal CostOfGoodsSold
        {
            get { return v_CostOfGoodsSold; }
            set { v_CostOfGoodsSold = value; }
        }

        [JsonProperty("credit_card_promotion")]
        public decimal CreditCardPromotion
        {
            get { return v_CreditCardPromotion; }
            set { v_CreditCardPromotion = value; }
        }


        [JsonProperty("credit_card_transaction_fee")]
        public decimal CreditCardTransactionFee
        {
            get { return v_CreditCardTransactionFee; }
            set { v_CreditCardTransactionFee = value; }
        }


        [JsonProperty("cross_border_tax")]
        public int CrossBorderTax
        {
            get { return v_CrossBorderTax; }
            set { v_CrossBorderTax = value; }
        }


        [JsonProperty("delivery_seller_protection_fee_premium_amount")]
        public int DeliverySellerProtectionFeePremiumAmount
        {
            get { return v_DeliverySellerProtectionFeePremiumAmount; }
            set { v_DeliverySellerProtectionFeePremiumAmount = value; }
        }


        [JsonProperty("drc_adjustable_refund")]
        public int DrcAdjustableRefund
        {
            get { return v_DrcAdjustableRefund; }
            set { v_DrcAdjustableRefund = value; }
        }


        /// <summary>
        /// Double; (decimal)EscrowAmount rounds to the nearest decimal the double can express, so a
        /// parsed 45.3 becomes 45.3m, while a value beyond decimal's range throws
        /// OverflowException.
        /// </summary>
        [JsonProperty("escrow_amount")]
        public double EscrowAmount
        {
            get { return v_EscrowAmount; }
            set { v_EscrowAmount = value; }
        }


        /// <summary>
        /// Unlike EscrowAmount this is an int, so a tax computed from EscrowAmount must be rounded
        /// or truncated before it is stored here; the cast (int) truncates toward zero, so
        /// (int)3.99 is 3.
        /// </summary>
        [JsonProperty("escrow_tax")]
        public int EscrowTax
        {
            get { return v_EscrowTax; }
            set { v_EscrowTax = value; }
        }


        [JsonProperty("estimated_shipping_fee")]
        public double EstimatedShippingFee
        {
            get { return v_EstimatedShippingFee; }
            set { v_EstimatedShippingFee = value; }
        }


        [JsonProperty("final_escrow_product_gst")]
        public int FinalEscrowProductGst
        {
            get { return v_FinalEscrowProductGst; }
            set { v_FinalEscrowProductGst = value; }
        }


        [JsonProperty("final_escrow_shipping_gst")]
        public int FinalEscrowShippingGst
        {
            get { return v_FinalEscrowShippingGst; }
            set { v_FinalEscrowShippingGst = value; }
        }


        [JsonProperty("final_product_protection")]
        public int FinalProductProtection
        {
            get { return v_FinalProductProtection; }
            set { v_FinalProductProtection = value; }
        }


        [JsonProperty("final_product_vat_tax")]
        public int FinalProductVatTax
        {
            get { return v_FinalProductVatTax; }
            set { v_FinalProductVatTax = value; }
        }


        [JsonProperty("final_return_to_seller_shipping_fee")]
        public int FinalReturnToSellerShippingFee
        {
            get { return v_FinalReturnToSellerShippingFee; }
            set { v_FinalReturnToSellerShippingFee = value; }
        }


        /// <summary>
        /// Decimal while ActualShippingFee and EstimatedShippingFee are double, so checking one fee
        /// against another needs a cast, as in FinalShippingFee == (decimal)ActualShippingFee.
        /// </summary>
        [JsonProperty("final_shipping_fee")]
        public decimal FinalShippingFee
        {
            get { return v_FinalShippingFee; }
            set { v_FinalShippingFee = value; }
        }


        [JsonProperty("final_shipping_vat_tax")]
        public int FinalShippingVatTax
        {
            get { return v_FinalShippingVatTax; }
            set { v_FinalShippingVatTax = value; }
        }


        [JsonProperty("items")]
        public List<ItemEscrow> Items
        {
            get { return v_Items; }
            set { v_Items = value; }
        }


        /// <summary>
        /// An int, so the weight is always a whole number; this class does not state its unit.
        /// </summary>
        [JsonProperty("order_chargeable_weight")]
        public int OrderChargeableWeight
        {
            get { return v_OrderChargeableWeight; }
            set { v_OrderChargeableWeight = value; }
        }


        /// <summary>
        /// Original and current values sit side by side, such as OriginalCostOfGoodsSold with
        /// CostOfGoodsSold and OriginalShopeeDiscount with ShopeeDiscount; nothing here keeps them
        /// in step, so each is read independently.
        /// </summary>
        [JsonProperty("original_cost_of_goods_sold")]
        public decimal OriginalCostOfGoodsSold
        {
            get { return v_OriginalCostOfGoodsSold; }
            set { v_OriginalCostOfGoodsSold = value; }
        }

        [JsonProperty("original_price")]
        public decimal OriginalPrice
        {
            get { return v_OriginalPrice; }
            set { v_OriginalPrice = value; }
        }


        [JsonProperty("original_shopee_discount")]
        public decimal OriginalShopeeDiscount
        {
            get { return v_OriginalShopeeDiscount; }
            set { v_OriginalShopeeDiscount = value; }
        }


        [JsonProperty("payment_promotion")]
        public decimal PaymentPromotion
        {
            get { return v_PaymentPromotion; }
            set { v_PaymentPromotion = value; }
        }


        [JsonProperty("reverse_shipping_fee")]
        public decimal ReverseShippingFee
        {
            get { return v_ReverseShippingFee; }
            set { v_ReverseShippingFee = value; }
        }


        /// <summary>
        /// The Rsf pair stores a claim amount and a premium amount as separate decimals; neither is
        /// derived from the other.
        /// </summary>
        [JsonProperty("rsf_seller_protection_fee_claim_amount")]
        public decimal RsfSellerProtectionFeeClaimAmount
        {
            get { return v_RsfSellerProtectionFeeClaimAmount; }
            set { v_RsfSellerProtectionFeeClaimAmount = value; }
        }


        [JsonProperty("rsf_seller_protection_fee_premium_amount")]
        public decimal RsfSellerProtectionFeePremiumAmount
        {
            get { return v_RsfSellerProtectionFeePremiumAmount; }
            set { v_RsfSellerProtectionFeePremiumAmount = value; }
        }


        [JsonProperty("seller_coin_cash_back")]
        public decimal SellerCoinCashBack
        {
            get { return v_SellerCoinCashBack; }
            set { v_SellerCoinCashBack = value; }
        }


        [JsonProperty("seller_discount")]
        public decimal SellerDiscount
        {
            get { return v_SellerDiscount; }
            set { v_SellerDiscount = value; }
        }


        [JsonProperty("seller_lost_compensation")]
        public decimal SellerLostCompensation
        {
            get { return v_SellerLostCompensation; }
            set { v_SellerLostCompensation = value; }
        }


        [JsonProperty("seller_return_refund")]
        public decimal SellerReturnRefund
        {
            get { return v_SellerReturnRefund; }
            set { v_SellerReturnRefund = value; }
        }


        [JsonProperty("seller_shipping_discount")]
        public decimal SellerShippingDiscount
        {
            get { return v_SellerShippingDiscount; }
            set { v_SellerShippingDiscount = value; }
        }


        [JsonProperty("seller_transaction_fee")]
        public decimal SellerTransactionFee
        {
            get { return v_SellerTransactionFee; }
            set { v_SellerTransactionFee = value; }
        }


        [JsonProperty("seller_voucher_code")]
        public List<string> SellerVoucherCode
        {
            get { return v_SellerVoucherCode; }
            set { v_SellerVoucherCode = value; }
        }


        [JsonProperty("service_fee")]
        public decimal ServiceFee
        {
            get { return v_ServiceFee; }
            set { v_ServiceFee = value; }
        }

        [JsonProperty("shipping_fee_discount_from_3pl")]
        public decimal ShippingFeeDiscountFrom3pl
        {
            get { return v_ShippingFeeDiscountFrom3pl; }
            set { v_ShippingFeeDiscountFrom3pl = value; }
        }

        [JsonProperty("shopee_discount")]
        public decimal ShopeeDiscount
        {
            get { return v_ShopeeDiscount; }
            set { v_ShopeeDiscount = value; }
        }

        /// <summary>
        /// A double like ActualShippingFee and EstimatedShippingFee, so it combines with those
        /// without a cast but needs one next to the decimal discounts around it.
        /// </summary>
        [JsonProperty("shopee_shipping_rebate")]
        public double ShopeeShippingRebate
        {
            get { return v_ShopeeShippingRebate; }
            set { v_ShopeeShippingRebate = value; }
        }

        [JsonProperty("voucher_from_seller")]
        public decimal VoucherFromSeller
        {
            get { return v_VoucherFromSeller; }
            set { v_VoucherFromSeller = value; }
        }

        /// <summary>
        /// VoucherFromSeller and VoucherFromShopee are separate decimals with no combined total
        /// here; adding them gives the full voucher value, so 5.00m + 3.50m gives 8.50m.
        /// </summary>
        [JsonProperty("voucher_from_shopee")]
        public decimal VoucherFromShopee
        {
            get { return v_VoucherFromShopee; }
            set { v_VoucherFromShopee = value; }
        }
    }
}
