/*
 * One entry in a net amount list, pairing a payable amount with its converted amount; either one
 * stays null if absent.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models.Response;

internal class NetAmountBreakdownItem
{
    [JsonProperty("converted_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money ConvertedAmount { get; set; }
    
    [JsonProperty("payable_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money PayableAmount { get; set; }
}
