#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

/// <summary>
/// The buyer of an order. CaptureOrder and OrderDetails read its id and e-mail.
/// </summary>
internal class Payer
{
    [JsonProperty("email_address", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Email { get; set; }
    
    [JsonProperty("payer_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string PayerId { get; set; }
}
