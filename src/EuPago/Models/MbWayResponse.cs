/*
 * Maps a JSON reply onto private properties through Newtonsoft.Json's JsonProperty attributes, and
 * exposes only a success flag and the reference string to callers.
 */
using System;
using Newtonsoft.Json;

namespace CalviVo.EuPago.Models;

internal class MbWayResponse {
    [JsonProperty("sucesso")]
    private string SuccessString {
        get;
        set;
    }

    [JsonProperty("estado")]
    private int Status {
        get;
        set;
    }

    [JsonProperty("resposta")]
    private string ResponseString {
        get;
        set;
    }

    [JsonProperty("referencia")]
    private string ReferenceString {
        get;
        set;
    }

    [JsonProperty("valor")]
    private string ValueString {
        get;
        set;
    }

    [JsonProperty("alias")]
    private string Alias {
        get;
        set;
    }

    /// <summary>
    /// True only when "sucesso" reads "true" and "resposta" reads "OK", ignoring case; a null in
    /// either gives false.
    /// </summary>
    public bool Success => string.Equals(SuccessString, "true", StringComparison.InvariantCultureIgnoreCase) && string.Equals(ResponseString, "OK", StringComparison.InvariantCultureIgnoreCase);

    public string Reference => ReferenceString;

}
