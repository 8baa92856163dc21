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
    /// Always written, so a value of 0 is sent too.
    /// </summary>
    [JsonProperty("value")]
    public decimal Value { get; set; }
}
