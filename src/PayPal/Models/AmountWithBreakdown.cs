/*
 * Describes an order amount as a currency, a total and an optional AmountBreakdown, with the total
 * sent as a fixed two-decimal string.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class AmountWithBreakdown
{
    [JsonProperty("breakdown", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public AmountBreakdown AmountBreakdown { get; set; }
    
    [JsonProperty("currency_code", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string CurrencyCode { get; set; }

    /// <summary>
    /// Newtonsoft serializes this private getter because of the attribute, and invariant culture
    /// keeps a dot as separator: 12.5 becomes "12.50" and 3.456 becomes "3.46".
    /// </summary>
    [JsonProperty("value")]
    private string ValueString => Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
    
    [JsonIgnore]
    public decimal Value { get; set; }
}
