// Plain stand-in for the two payment services: what the sandbox keeps in memory. Only the tests
// add payments to a reference or set an order to APPROVED with a payer.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

namespace PaymentSandbox;

public class SandboxState
{
    public string Entity { get; } = "12345";
    public ConcurrentDictionary<string, SandboxReference> References { get; } = new();
    public ConcurrentDictionary<string, SandboxOrder> Orders { get; } = new();
    public ConcurrentDictionary<string, bool> AccessTokens { get; } = new();

    /// <summary>Keeps the reference under a new 9-digit number and returns that number.</summary>
    public string Add(SandboxReference reference)
    {
        string number;
        do number = Random.Shared.Next(100_000_000, 1_000_000_000).ToString();
        while (!References.TryAdd(number, reference));
        return number;
    }
}

public class SandboxReference
{
    public string? Token { get; init; }
    public string? Value { get; init; }
    public string? EndDate { get; init; }
    public string? Phone { get; init; }
    public List<SandboxPayment> Payments { get; } = new();
}

public record SandboxPayment(string Status, string Value);

public class SandboxOrder
{
    public required string Id { get; init; }
    public string? Intent { get; init; }
    public string Status { get; set; } = "CREATED";
    public JsonNode? PurchaseUnits { get; init; }
    public string? PayerId { get; set; }
    public string? PayerEmail { get; set; }
}
