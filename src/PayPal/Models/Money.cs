#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class Money
{
    [JsonProperty("currency_code", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string CurrencyCode { get; set; }
    
    /// <summary>
    /// Ignore also drops a value of 0, because 0 is the default for decimal.
    /// </summary>
    [JsonProperty("value", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public decimal Value { get; set; }
}
