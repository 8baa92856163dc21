/*
 * Holds the optional parts that make up an order amount, such as discount, handling, shipping and
 * tax, each as a Money under its snake_case JSON key. Because of DefaultValueHandling.Ignore, a
 * part left null is dropped from the JSON rather than written as null.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class AmountBreakdown
{
    /// <summary>
    /// A null Discount is left out entirely, while a Money whose value is 0 is still written with
    /// its zero.
    /// </summary>
    [JsonProperty("discount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money Discount { get; set; }
    
    [JsonProperty("handling", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money Handling { get; set; }
    
    [JsonProperty("insurance", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money Insurance { get; set; }
    
    [JsonProperty("item_total", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money ItemTotal { get; set; }
    
    [JsonProperty("shipping", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money Shipping { get; set; }
    
    [JsonProperty("shipping_discount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money ShippingDiscount { get; set; }
    
    [JsonProperty("tax_total", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money TaxTotal { get; set; }
}
