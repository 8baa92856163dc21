/*
 * Maps the receivable amounts in a reply: gross, net, fee and receivable sums, each a Money that
 * stays null when the JSON lacks that field.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models.Response;

internal class MerchantReceivableBreakdown
{
    [JsonProperty("gross_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money GrossAmount { get; set; }
    
    [JsonProperty("net_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money NetAmount { get; set; }
    
    [JsonProperty("paypal_fee", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money PaypalFee { get; set; }
    
    [JsonProperty("receivable_amount", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public Money ReceivableAmount { get; set; }
}
