/*
 * Models the shipping parameters response, deserialized with Newtonsoft.Json: the fields each
 * handover method needs and the options available for it. InfoNeeded lists the required field
 * names per method, Pickup offers AddressPickup entries with their time slots, and Dropoff offers
 * branches and slugs. A caller picks from these to fill the PickupIntegration or
 * DropoffIntegration sent through IntegrationTransport.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class InfoNeeded
    {
        /// <summary>
        /// Each list holds field names for one method; a list stays null when its key is absent,
        /// which differs from an empty list.
        /// </summary>
        private List<string> v_Dropoff;
        private List<string> v_Pickup;
        private List<string> v_Non_integraded;

        [JsonProperty("dropoff")]
        public List<string> Dropoff { get => v_Dropoff; set => v_Dropoff = value; }

        [JsonProperty("pickup")]
        public List<string> Pickup { get => v_Pickup; set => v_Pickup = value; }

        /// <summary>
        /// The property keeps the spelling Non_integraded while binding to the JSON key
        /// non_integrated.
        /// </summary>
        [JsonProperty("non_integrated")]
        public List<string> Non_integraded { get => v_Non_integraded; set => v_Non_integraded = value; }

    }

    public class Pickup
    {
        private List<AddressPickup> v_AddressList;

        [JsonProperty("address_list")]
        public List<AddressPickup> AddressList { get => v_AddressList; set => v_AddressList = value; }
    }

    public class BranchDropoff 
    {
        /// <summary>
        /// BranchId corresponds to the branch_id that DropoffIntegration sends, and it is 0 if the
        /// key is missing.
        /// </summary>
        private int v_branchId;
        private string v_Region;
        private string v_State;
        private string v_City;
        private string v_District;
        private string v_Town;
        private string v_Address;
        private string v_Zipcode;

        [JsonProperty("branch_id")]
        public int BranchId { get => v_branchId; set => v_branchId = value; }

        [JsonProperty("region")]
        public string Region { get => v_Region; set => v_Region = value; }

        [JsonProperty("state")]
        public string State { get => v_State; set => v_State = value; }

        [JsonProperty("city")]
        public string City { get => v_City; set => v_City = value; }

        [JsonProperty("district")]
        public string District { get => v_District; set => v_District = value; }

        [JsonProperty("town")]
        public string Town { get => v_Town; set => v_Town = value; }

        [JsonProperty("address")]
        public string Address { get => v_Address; set => v_Address = value; }

        [JsonProperty("zipcode")]
        public string Zipcode { get => v_Zipcode; set => v_Zipcode = value; }
    }

    /// <summary>
    /// Slug is the value written back through DropoffIntegration.Slug, and SlugName accompanies it
    /// in the response.
    /// </summary>
    public class SlugDropoff { 
        private string v_Slug;
        private string v_SlugName;

        [JsonProperty("slug")]
        public string Slug { get => v_Slug; set => v_Slug = value; }

        [JsonProperty("slug_name")]
        public string SlugName { get => v_SlugName; set => v_SlugName = value; }
    }

    public class Dropoff
    {
        /// <summary>
        /// Either list may be null when the response omits it, so callers check before choosing a
        /// branch or slug.
        /// </summary>
        private List<BranchDropoff> v_Branch_list;
        private List<SlugDropoff> v_Slug_list;

        [JsonProperty("branch_list")]
        public List<BranchDropoff> Branch_list { get => v_Branch_list; set => v_Branch_list = value; }

        [JsonProperty("slug_list")]
        public List<SlugDropoff> Slug_list { get => v_Slug_list; set => v_Slug_list = value; }
    }

    public class ShippingParams
    {
        private InfoNeeded v_InfoNeeded;
        private Dropoff v_Dropoff;
        private Pickup v_Pickup;

        [JsonProperty("info_needed")]
        public InfoNeeded InfoNeeded { get => v_InfoNeeded; set => v_InfoNeeded = value; }

        [JsonProperty("dropoff")]
        public Dropoff Dropoff { get => v_Dropoff; set => v_Dropoff = value; }

        [JsonProperty("pickup")]
        public Pickup Pickup { get => v_Pickup; set => v_Pickup = value; }
    }
}
