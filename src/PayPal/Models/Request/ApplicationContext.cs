#nullable disable
using Newtonsoft.Json;

namespace CalviVo.PayPal.Models.Request
{
    /// <summary>
    /// Where the buyer is sent after approving or cancelling the order.
    /// </summary>
    internal class ApplicationContext
    {
        [JsonProperty("cancel_url", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CancelUrl { get; set; }

        [JsonProperty("return_url", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ReturnUrl { get; set; }
    }
}
