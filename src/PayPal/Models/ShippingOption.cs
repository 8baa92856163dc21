/*
 * Describes one shipping choice with its id, label, type and Money amount.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class ShippingOption
{
    [JsonProperty("amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money Amount { get; set; }
    
    [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Id { get; set; }
    
    [JsonProperty("label", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Label { get; set; }
    
    /// <summary>
    /// Selected is bool?, so its default is null and only null is dropped; an explicit false
    /// differs from that default and is still written.
    /// </summary>
    [JsonProperty("selected", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public bool? Selected { get; set; }
    
    [JsonProperty("type", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string ShippingType { get; set; }
}
