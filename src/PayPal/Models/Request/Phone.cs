/*
 * A PayPal phone number split into country code, extension and national number. All three are
 * strings, so leading zeros stay as typed, and null parts are not serialized.
 */
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    internal class Phone
    {
        [JsonProperty("country_code", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CountryCallingCode { get; set; }

        [JsonProperty("extension_number", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ExtensionNumber { get; set; }

        [JsonProperty("national_number", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string NationalNumber { get; set; }
    }

}
