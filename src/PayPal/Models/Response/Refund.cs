/*
 * Reads a refund from a PayPal reply: amount, status and its reason, invoice id, note to the
 * payer, links and the seller's payable breakdown. RefundStatusDetails holds the status_details
 * object, whose only mapped field is reason.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CalviVo.PayPal.Models.Response
{
    internal class Refund
    {
        [JsonProperty("amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Money Amount { get; set; }

        /// <summary>
        /// Times are kept as the strings sent, not parsed.
        /// </summary>
        [JsonProperty("create_time", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CreateTime { get; set; }

        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("invoice_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string InvoiceId { get; set; }

        [JsonProperty("links", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<LinkDescription> Links { get; set; }

        [JsonProperty("note_to_payer", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string NoteToPayer { get; set; }

        [JsonProperty("status_details", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public RefundStatusDetails RefundStatusDetails { get; set; }

        [JsonProperty("seller_payable_breakdown", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public MerchantPayableBreakdown SellerPayableBreakdown { get; set; }

        /// <summary>
        /// Status and the reason in RefundStatusDetails come from separate keys. The reason is read
        /// only when status_details is present; otherwise RefundStatusDetails stays null.
        /// </summary>
        [JsonProperty("status", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Status { get; set; }

        [JsonProperty("update_time", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UpdateTime { get; set; }
    }

    internal class RefundStatusDetails
    {
        [JsonProperty("reason", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Reason { get; set; }
    }
}
