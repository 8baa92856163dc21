/*
 * Holds the reason string for a capture status, left null when the reply has none.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models.Response;

internal class CaptureStatusDetails
{
    [JsonProperty("reason", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Reason { get; set; }
}
