/*
 * Holds one authorization as Newtonsoft reads it from snake_case JSON: its amount, id and status,
 * plus nested status details and seller protection. DefaultValueHandling.Ignore leaves null
 * members out if the object is written back.
 */
#nullable disable
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Response
{
    /// <summary>
    /// Authorization entry from a payment collection, kept as the provider sends it.
    /// </summary>
    internal class Authorization
    {
        [JsonProperty("amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Money Amount { get; set; }

        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        /// The JSON key decides the mapping, so the property can keep its type-based name without
        /// changing what is read.
        /// </summary>
        [JsonProperty("status_details", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public AuthorizationStatusDetails AuthorizationStatusDetails { get; set; }

        [JsonProperty("seller_protection", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public SellerProtection SellerProtection { get; set; }

        /// <summary>
        /// Status stays a raw string, so any status text the JSON carries is accepted unchecked.
        /// </summary>
        [JsonProperty("status", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Status { get; set; }
    }
}
