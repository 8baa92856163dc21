/*
 * Seller-protection data from a PayPal reply: a status string and a list of dispute-category
 * strings, each null when absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CalviVo.PayPal.Models.Response
{
    internal class SellerProtection
    {
        [JsonProperty("dispute_categories", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<string> DisputeCategories { get; set; }

        [JsonProperty("status", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Status { get; set; }
    }
}
