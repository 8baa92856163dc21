using System;
using Newtonsoft.Json;

namespace CalviVo.EuPago.Models;

/// <summary>
/// Represents the response from an MB WAY payment request.
/// </summary>
internal class MBWayResponse
{
    [JsonProperty("sucesso")]
    private string SuccessString { get; set; }

    [JsonProperty("estado")]
    private int Status { get; set; }

    [JsonProperty("resposta")]
    private string ResponseString { get; set; }

    [JsonProperty("referencia")]
    private string ReferenceString { get; set; }

    [JsonProperty("valor")]
    private string ValueString { get; set; }

    [JsonProperty("alias")]
    private string Alias { get; set; }

    /// <summary>
    /// Indicates whether the request succeeded.
    /// </summary>
    public bool Success => string.Equals(SuccessString, "true", StringComparison.InvariantCultureIgnoreCase)
        && string.Equals(ResponseString, "OK", StringComparison.InvariantCultureIgnoreCase);

    /// <summary>
    /// The reference.
    /// </summary>
    public string Reference => ReferenceString;
}
