/*
 * Models one pickup address read from JSON through Newtonsoft.Json, with each property bound to a
 * snake_case key and backed by a private field. Instances arrive inside Pickup.AddressList of
 * ShippingParams, and their address_id and time slots supply the values that PickupIntegration
 * sends back.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class AddressPickup
    {
        /// <summary>
        /// Stays 0 when address_id is missing from the JSON, since an int cannot be null.
        /// </summary>
        private int v_AddressId;
        private string v_Region;
        private string v_State;
        private string v_City;
        private string v_District;
        private string v_Town;
        private string v_Address;
        private string v_Zipcode;
        /// <summary>
        /// Both lists stay null rather than empty when their keys are absent, so callers must check
        /// before iterating.
        /// </summary>
        private List<string> v_AddressFlag;
        private List<TimeSlot> v_TimeSlotList;

        [JsonProperty("address_id")]
        public int AddressId { get => v_AddressId; set => v_AddressId = value; }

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

        [JsonProperty("address_flag")]
        public List<string> AddressFlag { get => v_AddressFlag; set => v_AddressFlag = value; }

        [JsonProperty("time_slot_list")]
        public List<TimeSlot> TimeSlotList { get => v_TimeSlotList; set => v_TimeSlotList = value; }

    }

}
