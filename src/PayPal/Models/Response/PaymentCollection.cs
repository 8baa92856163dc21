using Newtonsoft.Json;
using System.Collections.Generic;

namespace CalviVo.PayPal.Models.Response
{
    /// <summary>
    /// Payments recorded against one purchase unit. A list absent from the JSON stays null rather
    /// than empty, so check it before iterating.
    /// </summary>
    internal class PaymentCollection
    {
        [JsonProperty("authorizations", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Authorization> Authorizations { get; set; }

        /// <summary>
        /// An array of captured payments for this purchase unit.
        /// </summary>
        [JsonProperty("captures", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Capture> Captures { get; set; }

        /// <summary>
        /// An array of refunds for this order.
        /// </summary>
        [JsonProperty("refunds", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Refund> Refunds { get; set; }
    }
}
