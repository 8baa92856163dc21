/*
 * Payee details shown in a PayPal request: a brand name, a nested Phone and a business email, each
 * left out of the JSON while null.
 */
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    internal class PayeeDisplayable
    {
        [JsonProperty("brand_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string BrandName { get; set; }

        [JsonProperty("business_phone", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Phone BusinessPhone { get; set; }

        [JsonProperty("business_email", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Email { get; set; }
    }

}
