/*
 * Maps the payable amounts in a reply: gross, net, fee and total refunded, each as Money, plus a
 * list of net amount items. A field missing from the JSON stays null, and a missing list is null
 * rather than empty.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models.Response;

internal class MerchantPayableBreakdown
{
    [JsonProperty("gross_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money GrossAmount { get; set; }
    
    [JsonProperty("net_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money NetAmount { get; set; }
    
    [JsonProperty("net_amount_breakdown", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public List<NetAmountBreakdownItem> NetAmountBreakdown { get; set; }
    
    [JsonProperty("paypal_fee", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money PaypalFee { get; set; }
    
    [JsonProperty("total_refunded_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money TotalRefundedAmount { get; set; }
}
