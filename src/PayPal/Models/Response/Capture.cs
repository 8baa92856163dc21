/*
 * Holds one capture as Newtonsoft reads it from snake_case JSON: its amount, id and status, nested
 * status details and seller protection, and the breakdown of what the seller receives.
 * DefaultValueHandling.Ignore leaves null members out if the object is written back.
 */
#nullable disable
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Response
{
    /// <summary>
    /// Capture entry from a payment collection, kept as the provider sends it.
    /// </summary>
    internal class Capture
    {
        [JsonProperty("amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Money Amount { get; set; }

        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("status_details", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public CaptureStatusDetails CaptureStatusDetails { get; set; }

        [JsonProperty("seller_protection", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public SellerProtection SellerProtection { get; set; }

        /// <summary>
        /// The key says seller while the type says merchant. Only the attribute ties the two
        /// together, so renaming the property leaves the JSON key unchanged.
        /// </summary>
        [JsonProperty("seller_receivable_breakdown", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public MerchantReceivableBreakdown SellerReceivableBreakdown { get; set; }

        [JsonProperty("status", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Status { get; set; }
    }
}
