/*
 * Holds the parts of a person's name, each a string under its snake_case key.
 * DefaultValueHandling.Ignore drops only null values, since null is a string's default, so an
 * empty string is still written as "". ShippingDetail uses this type for its name field.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class Name
{
    [JsonProperty("alternate_full_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string AlternateFullName { get; set; }
    
    [JsonProperty("full_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string FullName { get; set; }
    
    [JsonProperty("given_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string GivenName { get; set; }
    
    [JsonProperty("middle_name", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string MiddleName { get; set; }
    
    [JsonProperty("prefix", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Prefix { get; set; }
    
    [JsonProperty("suffix", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Suffix { get; set; }
    
    [JsonProperty("surname", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Surname { get; set; }
}
