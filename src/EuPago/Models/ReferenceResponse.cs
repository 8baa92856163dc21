/*
 * Maps a JSON reply onto private properties and an inner Payment list, then derives the amount
 * paid and whether the reference has expired. PaidValue gates on the reply's success and status
 * fields, filters the payments by their status text and sums their parsed values. IsExpired
 * compares one status string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace CalviVo.EuPago.Models;

internal class ReferenceResponse {
    [JsonProperty("entidade")]
    private string EntityString {
        get;
        set;
    }

    [JsonProperty("referencia")]
    private string ReferenceString {
        get;
        set;
    }

    [JsonProperty("identificador")]
    private string IdString {
        get;
        set;
    }

    [JsonProperty("estado")]
    private string StatusString {
        get;
        set;
    }

    [JsonProperty("data_criacao")]
    private string CreationDateString {
        get;
        set;
    }

    [JsonProperty("hora_criacao")]
    private string CreationTimeString {
        get;
        set;
    }

    [JsonProperty("estado_referencia")]
    private string ReferenceStatus {
        get;
        set;
    }

    [JsonProperty("pagamentos")]
    private List<Payment> Payments {
        get;
        set;
    }

    [JsonProperty("sucesso")]
    private string SuccessString {
        get;
        set;
    }

    [JsonProperty("resposta")]
    private string ResponseString {
        get;
        set;
    }

    /// <summary>
    /// Returns zero unless "sucesso" is "true", "estado" is exactly "0" and at least one payment
    /// exists.
    /// </summary>
    public decimal PaidValue() {
        if (!string.Equals(SuccessString, "true", StringComparison.InvariantCultureIgnoreCase))
            return decimal.Zero;
        if (!string.Equals(StatusString, "0", StringComparison.InvariantCultureIgnoreCase))
            return decimal.Zero;
        if (Payments == null || !Payments.Any())
            return decimal.Zero;
        // Any parse failure inside the sum yields zero instead of a partial total.
        try {
            // Only these status texts count, compared case-insensitively; a payment with a null or
            // other status adds nothing.
            List<string> paymentValidStatus = new List<string>{
            "paga",
            "em processamento",
            "transferida"
        };
            // Values parse with the invariant culture, so a comma-decimal entry fails. Math.Abs
            // makes negatives add: entries "paga" 10.00 and "transferida" -2.50 sum to 12.50.
            return Payments.Where(p => paymentValidStatus.Any(pvs => pvs.Equals(p.Status, StringComparison.InvariantCultureIgnoreCase))).Sum(p => Math.Abs(decimal.Parse(p.Value, CultureInfo.InvariantCulture)));
        } catch {
            return decimal.Zero;
        }
    }

    /// <summary>
    /// Exact, case-sensitive match on "estado_referencia"; null or any other text counts as not
    /// expired.
    /// </summary>
    public bool IsExpired() => ReferenceStatus == "expirada";

    /// <summary>
    /// One entry of the "pagamentos" array, kept as raw strings; PaidValue reads only Status and
    /// Value.
    /// </summary>
    internal class Payment {
        [JsonProperty("estado")]
        public string Status {
            get;
            set;
        }

        [JsonProperty("valor")]
        public string Value {
            get;
            set;
        }

        [JsonProperty("comissao")]
        public string Commission {
            get;
            set;
        }

        [JsonProperty("data_pagamento")]
        public string PaymentDate {
            get;
            set;
        }

        [JsonProperty("hora_pagamento")]
        public string PaymentTime {
            get;
            set;
        }

        [JsonProperty("local_pagamento")]
        public string PaymentLocal {
            get;
            set;
        }
    }
}
