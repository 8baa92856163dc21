/*
 * Shape into which a PayPal order reply is read: identifiers, status, payer, purchase units and
 * links. The time fields stay as the strings PayPal sent and are not parsed into dates, so a
 * caller that compares them must parse them itself.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CalviVo.PayPal.Models.Response
{
    internal class Order
    {
        [JsonProperty("intent", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CheckoutPaymentIntent { get; set; }

        [JsonProperty("create_time", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CreateTime { get; set; }

        [JsonProperty("expiration_time", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ExpirationTime { get; set; }

        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        /// Stays null when the reply has no links array, so callers must check before iterating.
        /// </summary>
        [JsonProperty("links", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<LinkDescription> Links { get; set; }

        [JsonProperty("payer", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Payer Payer { get; set; }

        [JsonProperty("purchase_units", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<PurchaseUnit> PurchaseUnits { get; set; }

        [JsonProperty("status", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Status { get; set; }

        [JsonProperty("update_time", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UpdateTime { get; set; }
    }
}
