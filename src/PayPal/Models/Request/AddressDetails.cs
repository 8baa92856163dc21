/*
 * Carries the finer parts of a street address for a PayPal request. With
 * DefaultValueHandling.Ignore on each property, any part left null is omitted from the serialized
 * JSON rather than sent as null. All six values are plain strings, sent as given.
 */
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    internal class AddressDetails
    {
        [JsonProperty("building_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string BuildingName { get; set; }

        [JsonProperty("delivery_service", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string DeliveryService { get; set; }

        [JsonProperty("street_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string StreetName { get; set; }

        [JsonProperty("street_number", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string StreetNumber { get; set; }

        [JsonProperty("street_type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string StreetType { get; set; }

        [JsonProperty("sub_building", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SubBuilding { get; set; }
    }

}
