/*
 * Describes one link in a reply: its target, HTTP method, media and encoding types, relation and
 * title. CreateOrder picks the link whose Rel is exactly "approve", compared case-sensitively, and
 * returns that link's Href as the redirect URL.
 */
#nullable disable
#region

using Newtonsoft.Json;

#endregion

namespace CalviVo.PayPal.Models.Response;

internal class LinkDescription
{
    [JsonProperty("encType", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string EncType { get; set; }
    
    [JsonProperty("href", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Href { get; set; }
    
    [JsonProperty("mediaType", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string MediaType { get; set; }
    
    [JsonProperty("method", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Method { get; set; }
    
    [JsonProperty("rel", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Rel { get; set; }
    
    [JsonProperty("title", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Title { get; set; }
}
