/*
 * Maps a JSON reply onto private properties through JsonProperty attributes and exposes a success
 * flag, the entity, the reference and an optional end date parsed from the "data_fim" text.
 */
using System;
using Newtonsoft.Json;

namespace CalviVo.EuPago.Models;

internal class MultibancoResponse {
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

    [JsonProperty("entidade")]
    private string EntityString {
        get;
        set;
    }

    [JsonProperty("valor")]
    private string ValueString {
        get;
        set;
    }

    [JsonProperty("data_inicio")]
    private string DateStartString {
        get;
        set;
    }

    [JsonProperty("data_fim")]
    private string DateEndString {
        get;
        set;
    }

    /// <summary>
    /// Same rule as the MbWayResponse reply: both "sucesso" equal to "true" and "resposta" equal to
    /// "OK" are needed, case ignored.
    /// </summary>
    public bool Success => string.Equals(SuccessString, "true", StringComparison.InvariantCultureIgnoreCase) && string.Equals(ResponseString, "OK", StringComparison.InvariantCultureIgnoreCase);

    public string Entity => EntityString;

    public string Reference => ReferenceString;

    /// <summary>
    /// Reads a ten-character string by fixed positions, with characters 0–3 as year, 5–6 as month
    /// and 8–9 as day; null or any other length gives null, while non-digits make int.Parse throw
    /// and an out-of-range month or day makes DateOnly throw.
    /// </summary>
    public DateOnly? EndDate => DateEndString == null ? null : DateEndString.Length == 10 ? new DateOnly(int.Parse(DateEndString[..4]), int.Parse(DateEndString.Substring(5, 2)), int.Parse(DateEndString.Substring(8, 2))) : null;
}
