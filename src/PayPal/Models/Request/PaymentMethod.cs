/*
 * Two string preferences of a PayPal payment method, mapped to payee_preferred and payer_selected
 * and skipped when null.
 */
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    internal class PaymentMethod
    {
        [JsonProperty("payee_preferred", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PayeePreferred { get; set; }

        [JsonProperty("payer_selected", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PayerSelected { get; set; }
    }

}
