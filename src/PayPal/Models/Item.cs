/*
 * Describes one line item of a purchase: name, description, category, sku, a quantity, and
 * per-unit price and tax as Money. Members left null are omitted when the item is serialized.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class Item
{
    [JsonProperty("category", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Category { get; set; }
    
    [JsonProperty("description", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Description { get; set; }
    
    [JsonProperty("name", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Name { get; set; }
    
    /// <summary>
    /// Quantity is a string, so it goes out in quotes, e.g. "2", and an empty string is still sent
    /// because only null counts as the default.
    /// </summary>
    [JsonProperty("quantity", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Quantity { get; set; }
    
    [JsonProperty("sku", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Sku { get; set; }
    
    [JsonProperty("tax", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money Tax { get; set; }
    
    [JsonProperty("unit_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money UnitAmount { get; set; }
}
