/*
 * Groups a shipping address, a recipient Name and a list of ShippingOption entries; any member
 * left null, the list included, is left out of the JSON.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class ShippingDetail
{
    [JsonProperty("address", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public AddressPortable AddressPortable { get; set; }
    
    [JsonProperty("name", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Name Name { get; set; }
    
    [JsonProperty("options", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public List<ShippingOption> Options { get; set; }
}
