/*
 * Tax identifier and its type as two strings for a PayPal request, each left out when null.
 */
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    internal class TaxInfo
    {
        [JsonProperty("tax_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string TaxId { get; set; }

        [JsonProperty("tax_id_type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string TaxIdType { get; set; }
    }
}
