// Plain stand-in for the two payment services: the routes that src/EuPago and src/PayPal call,
// answered from the SandboxState it is given, with only the keys that their models read.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace PaymentSandbox;

public static class SandboxApp
{
    public static WebApplication Build(SandboxState state, string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] == null)
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull);
        var app = builder.Build();

        app.MapPost("/clientes/rest_api/multibanco/create", (JsonObject body) =>
        {
            if (Refusal(body) is string reason)
                return Refused(reason);
            var reference = new SandboxReference { Token = Text(body, "chave"), Value = Text(body, "valor"), EndDate = Text(body, "data_max") };
            return Results.Json(new { sucesso = true, estado = 0, resposta = "OK", referencia = state.Add(reference), entidade = state.Entity, valor = reference.Value, data_fim = reference.EndDate });
        });

        app.MapPost("/clientes/rest_api/mbway/create", (JsonObject body) =>
        {
            var phone = Text(body, "tlm");
            if ((Refusal(body) ?? (phone is { Length: 9 } && phone.All(char.IsAsciiDigit) ? null : "tlm inválido")) is string reason)
                return Refused(reason);
            var reference = new SandboxReference { Token = Text(body, "chave"), Value = Text(body, "valor"), Phone = phone };
            return Results.Json(new { sucesso = true, estado = 0, resposta = "OK", referencia = state.Add(reference), valor = reference.Value });
        });

        app.MapPost("/api/v1.02/creditcard/create", (HttpRequest request, JsonObject body) =>
        {
            var header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("ApiKey ") || string.IsNullOrWhiteSpace(header[7..]))
                return Results.Json(new { transactionStatus = "Rejected", text = "missing api key" }, statusCode: 401);
            var payment = body["payment"];
            var value = payment?["amount"]?["value"]?.ToString();
            if (!IsAmount(value))
                return Results.Json(new { transactionStatus = "Rejected", text = "invalid amount" }, statusCode: 400);
            var transactionId = Guid.NewGuid().ToString("N");
            var reference = state.Add(new SandboxReference { Token = payment?["identifier"]?.ToString(), Value = value });
            return Results.Json(new { transactionStatus = "Success", transactionId, reference, redirectUrl = $"{request.Scheme}://{request.Host}/creditcard/pay/{transactionId}" });
        });

        app.MapPost("/clientes/rest_api/multibanco/info", (JsonObject body) =>
        {
            var number = Text(body, "referencia");
            if (number == null || !state.References.TryGetValue(number, out var reference))
                return Refused("referência desconhecida");
            var expired = DateOnly.TryParseExact(reference.EndDate, "yyyy-MM-dd", out var end) && end < DateOnly.FromDateTime(DateTime.Now);
            return Results.Json(new
            {
                sucesso = true, estado = 0, resposta = "OK", entidade = state.Entity, referencia = number,
                estado_referencia = expired ? "expirada" : "pendente",
                pagamentos = reference.Payments.Select(p => new { estado = p.Status, valor = p.Value })
            });
        });

        app.MapPost("/v1/oauth2/token", async (HttpRequest request) =>
        {
            var header = request.Headers.Authorization.ToString();
            // Any client id and secret that are not blank pass here. PayPal, by contrast, answers
            // invalid_client unless the pair belongs to a registered app.
            var client = header.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(header[6..])).Split(':', 2) : [];
            if (client.Length != 2 || string.IsNullOrWhiteSpace(client[0]) || string.IsNullOrWhiteSpace(client[1]))
                return Error(401, "invalid_client");
            if ((await request.ReadFormAsync())["grant_type"] != "client_credentials")
                return Error(400, "unsupported_grant_type");
            var token = Guid.NewGuid().ToString("N");
            state.AccessTokens[token] = true;
            // The reply holds only access_token, with no token_type or expires_in as PayPal sends.
            // The token is also kept for good, while PayPal's tokens expire.
            return Results.Json(new { access_token = token });
        });

        app.MapPost("/v2/checkout/orders", (HttpRequest request, JsonObject body) =>
        {
            if (!Authorized(state, request))
                return Error(401, "invalid_token");
            var order = new SandboxOrder
            {
                Id = Guid.NewGuid().ToString("N")[..17].ToUpperInvariant(),
                Intent = Text(body, "intent"),
                PurchaseUnits = body["purchase_units"]?.DeepClone()
            };
            state.Orders[order.Id] = order;
            return Results.Json(Render(order, request), statusCode: 201);
        });

        app.MapGet("/v2/checkout/orders/{id}", (HttpRequest request, string id) =>
            Find(state, request, id, out var order) ?? Results.Json(Render(order!, request)));

        app.MapPost("/v2/checkout/orders/{id}/capture", (HttpRequest request, string id) =>
        {
            if (Find(state, request, id, out var order) is IResult error)
                return error;
            lock (order!)
            {
                // The approve link points back at this sandbox, which has no route for it. An
                // order therefore reaches APPROVED only when the state is changed directly,
                // whereas with PayPal the buyer approves on that page.
                if (order.Status != "APPROVED")
                    return Error(422, "ORDER_NOT_APPROVED");
                order.Status = "COMPLETED";
            }
            return Results.Json(Render(order, request), statusCode: 201);
        });

        return app;
    }

    private static string? Text(JsonObject body, string key) => body[key]?.ToString();

    private static bool IsAmount(string? value) =>
        decimal.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var amount) && amount > 0;

    /// <summary>The reason a create request is refused, or null when its key and amount are good.</summary>
    private static string? Refusal(JsonObject body) =>
        string.IsNullOrWhiteSpace(Text(body, "apikey")) ? "apikey em falta" : IsAmount(Text(body, "valor")) ? null : "valor inválido";

    private static IResult Refused(string reason) => Results.Json(new { sucesso = false, resposta = reason });

    /// <summary>
    /// Every error comes back as one error key. PayPal's order routes instead give name, message
    /// and details, so ORDER_NOT_APPROVED would appear inside details there.
    /// </summary>
    private static IResult Error(int status, string error) => Results.Json(new { error }, statusCode: status);

    private static bool Authorized(SandboxState state, HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ") && state.AccessTokens.ContainsKey(header[7..]);
    }

    private static IResult? Find(SandboxState state, HttpRequest request, string id, out SandboxOrder? order)
    {
        order = null;
        if (!Authorized(state, request))
            return Error(401, "invalid_token");
        return state.Orders.TryGetValue(id, out order) ? null : Error(404, "RESOURCE_NOT_FOUND");
    }

    private static object Render(SandboxOrder order, HttpRequest request)
    {
        var host = $"{request.Scheme}://{request.Host}";
        return new
        {
            id = order.Id, intent = order.Intent, status = order.Status, purchase_units = order.PurchaseUnits,
            payer = order.PayerId == null && order.PayerEmail == null ? null : new { payer_id = order.PayerId, email_address = order.PayerEmail },
            links = new[]
            {
                new { href = $"{host}/v2/checkout/orders/{order.Id}", rel = "self", method = "GET" },
                new { href = $"{host}/checkoutnow?token={order.Id}", rel = "approve", method = "GET" },
                new { href = $"{host}/v2/checkout/orders/{order.Id}/capture", rel = "capture", method = "POST" }
            }
        };
    }
}
