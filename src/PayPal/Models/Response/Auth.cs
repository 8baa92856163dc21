/*
 * Maps the token reply; GenerateAccessToken keeps AccessToken and throws with Error when no token
 * came back.
 */
#nullable disable
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Response;

internal class Auth
{
    [JsonProperty("scope")]
    public string Scope { get; set; }
    
    [JsonProperty("access_token")]
    public string AccessToken { get; set; }

    [JsonProperty("error")]
    public string Error { get; set; }
}
