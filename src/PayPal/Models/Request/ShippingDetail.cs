/*
 * Shipping block of a PayPal request: address, recipient name and a list of shipping options, each
 * member omitted from the JSON when null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CalviVo.PayPal.Models.Request
{
    internal class ShippingDetail
    {
        [JsonProperty("address", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public AddressPortable AddressPortable { get; set; }

        [JsonProperty("name", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Name Name { get; set; }

        [JsonProperty("options", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<ShippingOption> Options { get; set; }

    }

}
