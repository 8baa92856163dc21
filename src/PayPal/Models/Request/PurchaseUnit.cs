#nullable disable
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    /// <summary>
    /// One purchase unit of an order to create; the amount goes out under the "amount" key.
    /// </summary>
    internal class PurchaseUnit
    {
        [JsonProperty("amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public AmountWithBreakdown AmountWithBreakdown { get; set; }

        [JsonProperty("reference_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ReferenceId { get; set; }
    }
}
