/*
 * Reads one purchase unit from a PayPal reply: its amount, identifiers, items, payee, shipping and
 * the payments made against it. Authorizations, captures and refunds for this unit are found
 * through Payments, which holds a PaymentCollection.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CalviVo.PayPal.Models.Response
{
    internal class PurchaseUnit
    {
        /// <summary>
        /// The JSON key is amount; the property name only reflects its AmountWithBreakdown type.
        /// </summary>
        [JsonProperty("amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public AmountWithBreakdown AmountWithBreakdown { get; set; }

        [JsonProperty("custom_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CustomId { get; set; }

        [JsonProperty("description", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Description { get; set; }
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }
        [JsonProperty("invoice_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string InvoiceId { get; set; }
        [JsonProperty("items", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Item> Items { get; set; }

        [JsonProperty("payee", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Payee Payee { get; set; }

        [JsonProperty("payment_instruction", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaymentInstruction PaymentInstruction { get; set; }

        /// <summary>
        /// Stays null when the reply has no payments object, and each list inside it can be null on
        /// its own as well.
        /// </summary>
        [JsonProperty("payments", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaymentCollection Payments { get; set; }

        /// <summary>
        /// reference_id is a separate key from id above; both are kept as strings.
        /// </summary>
        [JsonProperty("reference_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ReferenceId { get; set; }

        [JsonProperty("shipping", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ShippingDetail ShippingDetail { get; set; }      

        [JsonProperty("soft_descriptor", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SoftDescriptor { get; set; }
    }

}
