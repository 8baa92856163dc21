/*
 * Top-level body of a PayPal order request. Json.NET writes only the properties that are set, so a
 * caller fills just what the request needs. Null members, including a null purchase-unit list,
 * never appear in the JSON.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace CalviVo.PayPal.Models.Request
{
    internal class Order
    {
        [JsonProperty("application_context", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ApplicationContext ApplicationContext { get; set; }

        [JsonProperty("intent", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CheckoutPaymentIntent { get; set; }

        [JsonProperty("payer", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Payer Payer { get; set; }

        [JsonProperty("processing_instruction", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ProcessingInstruction { get; set; }

        [JsonProperty("purchase_units", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<PurchaseUnit> PurchaseUnits { get; set; }

    }
}
