/*
 * Postal address that Newtonsoft maps to snake_case JSON keys. Every field is a string.
 * DefaultValueHandling.Ignore leaves a field out when writing only if it is null. An empty string
 * is not the default for string, so it is still written as "".
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models;

internal class AddressPortable
{
    [JsonProperty("address_line_1", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string AddressLine1 { get; set; }
    
    [JsonProperty("address_line_2", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string AddressLine2 { get; set; }
    
    [JsonProperty("admin_area_1", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string AdminArea1 { get; set; }
    
    [JsonProperty("admin_area_2", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string AdminArea2 { get; set; }
    
    /// <summary>
    /// country_code and postal_code are written exactly as set, with no format or length check.
    /// </summary>
    [JsonProperty("country_code", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string CountryCode { get; set; }
    
    [JsonProperty("postal_code", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string PostalCode { get; set; }
}
