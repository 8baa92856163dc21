/*
 * Holds eupago's card-payment reply as Json.NET fills it. Success needs the status "success" in
 * any letter case and a non-blank redirect URL, so a success reply without one counts as a
 * failure.
 */
using Newtonsoft.Json;
using System;

namespace CalviVo.EuPago.Models
{
    internal class CreditCardResponse
    {
        /// <summary>
        /// Not public, but the attribute still lets Json.NET set it; only Success reads it.
        /// </summary>
        [JsonProperty("transactionStatus")]
        string TransactionStatus { get; set; }
        [JsonProperty("transactionId")]
        public string TransactionId { get; set; }
        [JsonProperty("reference")]
        public string Reference { get; set; }
        [JsonProperty("redirectUrl")]
        public string RedirectUrl { get; set; }
        public bool Success => string.Equals(TransactionStatus, "success", StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrWhiteSpace(RedirectUrl);
    }
}
