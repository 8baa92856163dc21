/*
 * Identifies a payee by client id, email or merchant id, plus display data from the Request models
 * namespace; any member left null is omitted when serialized.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class Payee
{
    [JsonProperty("client_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string ClientId { get; set; }
    
    [JsonProperty("email_address", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Email { get; set; }
    
    [JsonProperty("merchant_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string MerchantId { get; set; }
    
    [JsonProperty("display_data", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Request.PayeeDisplayable PayeeDisplayable { get; set; }
}
