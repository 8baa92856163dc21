/*
 * Carries a single disbursement mode string, omitted from the JSON when null.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class PaymentInstruction
{
    [JsonProperty("disbursement_mode", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string DisbursementMode { get; set; }
}
