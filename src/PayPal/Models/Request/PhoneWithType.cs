/*
 * Wraps a Phone with a phone_type string; either one is dropped from the JSON when it is null.
 */
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    internal class PhoneWithType
    {
        [JsonProperty("phone_number", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Phone PhoneNumber { get; set; }

        [JsonProperty("phone_type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PhoneType { get; set; }

    }
}
