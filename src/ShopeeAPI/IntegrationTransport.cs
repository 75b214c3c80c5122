/*
 * Builds the JSON body that chooses how an order is handed over for shipping: pickup from an
 * address, dropoff at a branch, or no integration. Each IntegrationTransport constructor sets the
 * order number and exactly one of the three method objects. Because every method property ignores
 * nulls, the serialized body carries only that one method. The address_id, pickup_time_id and
 * branch_id keys match those read into AddressPickup, TimeSlot and BranchDropoff. TrackingNumber
 * separately maps the several tracking codes returned for an order.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class PickupIntegration
    {
        /// <summary>
        /// AddressId is an int, so it is always written and is 0 if never set.
        /// </summary>
        public int v_AddressId;
        public string v_PickupTimeId;
        public string v_TrackingNumber;

        [JsonProperty("address_id")]
        public int AddressId { get => v_AddressId; set => v_AddressId = value; }

        /// <summary>
        /// PickupTimeId and TrackingNumber are dropped from the JSON when null, so a minimal pickup
        /// object holds only address_id.
        /// </summary>
        [JsonProperty("pickup_time_id", NullValueHandling = NullValueHandling.Ignore)]
        public string PickupTimeId { get => v_PickupTimeId; set => v_PickupTimeId = value; }

        [JsonProperty("tracking_number", NullValueHandling = NullValueHandling.Ignore)]
        public string TrackingNumber { get => v_TrackingNumber; set => v_TrackingNumber = value; }

    }

    public class DropoffIntegration
    {
        /// <summary>
        /// None of these dropoff properties ignores nulls, so an unset string is written as an
        /// explicit null and BranchId as 0.
        /// </summary>
        private int v_BranchId;
        private string v_SenderRealName;
        private string v_Slug;
        private string v_TrackingNumber;
    
        [JsonProperty("branch_id")]
        public int BranchId { get => v_BranchId; set => v_BranchId = value; }

        [JsonProperty("sender_real_name")]
        public string SenderRealName { get => v_SenderRealName; set => v_SenderRealName = value; }

        [JsonProperty("slug")]
        public string Slug { get => v_Slug; set => v_Slug = value; }

        [JsonProperty("tracking_number")]
        public string TrackingNumber { get => v_TrackingNumber; set => v_TrackingNumber = value; }
    }

    public class NonIntegrated
    {
        private string v_TrackingNumber;

        [JsonProperty("tracking_number")]
        public string TrackingNumber { get => v_TrackingNumber; set => v_TrackingNumber = value; }
    }

    public class IntegrationTransport 
    {
        private string v_OrderId;
        private string v_PackageNumber;
        private PickupIntegration v_Pickup;
        private DropoffIntegration v_Dropoff;
        private NonIntegrated v_NonIntegrated;

        /// <summary>
        /// Leaves Dropoff and NonIntegrated null, so only pickup appears next to order_sn when
        /// serialized. The other two constructors do the same with their own object.
        /// </summary>
        public IntegrationTransport(string order_sn, PickupIntegration pickup)
        {
            this.OrderId = order_sn;
            this.Pickup = pickup;    
        }

        public IntegrationTransport(string order_sn, DropoffIntegration dropoff)
        {
            this.OrderId = order_sn;
            this.Dropoff = dropoff;    
        }

        public IntegrationTransport(string order_sn, NonIntegrated nonIntegrated)
        {
            this.OrderId = order_sn;
            this.NonIntegrated = nonIntegrated;    
        }


        [JsonProperty("order_sn")]
        public string OrderId { get => v_OrderId; set => v_OrderId = value; }

        /// <summary>
        /// No constructor sets PackageNumber; it appears in the JSON only when assigned afterwards.
        /// </summary>
        [JsonProperty("package_number", NullValueHandling = NullValueHandling.Ignore)]
        public string PackageNumber { get => v_PackageNumber; set => v_PackageNumber = value; }

        [JsonProperty("pickup", NullValueHandling = NullValueHandling.Ignore)]
        public PickupIntegration Pickup { get => v_Pickup; set => v_Pickup = value; }

        [JsonProperty("dropoff", NullValueHandling = NullValueHandling.Ignore)]
        public DropoffIntegration Dropoff { get => v_Dropoff; set => v_Dropoff = value; }

        [JsonProperty("non_integrated", NullValueHandling = NullValueHandling.Ignore)]
        public NonIntegrated NonIntegrated { get => v_NonIntegrated; set => v_NonIntegrated = value; }
        
    }

    public class TrackingNumber
    {
        /// <summary>
        /// Each field stays null when its key is absent from the parsed JSON. The tracking_number
        /// key binds to TrackingCode because a member cannot share the name of its enclosing class.
        /// </summary>
        public string v_TrackingCode;
        public string v_FirstMileTrackingNumber;
        public string v_LastMileTrackingNumber;
        public string v_PlpNumber;
        public string v_hint;
    
        [JsonProperty("tracking_number")]
        public string TrackingCode { get => v_TrackingCode; set => v_TrackingCode = value; }

        [JsonProperty("first_mile_tracking_number")]
        public string FirstMileTrackingNumber { get => v_FirstMileTrackingNumber; set => v_FirstMileTrackingNumber = value; }

        [JsonProperty("last_mile_tracking_number")]
        public string LastMileTrackingNumber { get => v_LastMileTrackingNumber; set => v_LastMileTrackingNumber = value; }

        [JsonProperty("plp_number")]
        public string PlpNumber { get => v_PlpNumber; set => v_PlpNumber = value; }

        [JsonProperty("hint")]
        public string Hint { get => v_hint; set => v_hint = value; }
    }
}
