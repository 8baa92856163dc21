/*
 * Talks to the payment REST API over HttpClient to create, capture and look up orders. Each public
 * method first calls GenerateAccessToken, which trades the client id and secret for a bearer token
 * kept in _accessToken. It then sends one request carrying that token and deserializes the reply
 * into the response Order model. Because the token is instance state rewritten on every call, a
 * public method depends on that call finishing first. The live flag chooses between a fixed live
 * host and a sandbox host that an environment variable can override.
 */
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using ApplicationContext = CalviVo.PayPal.Models.Request.ApplicationContext;
using PurchaseUnit = CalviVo.PayPal.Models.Request.PurchaseUnit;

namespace CalviVo.PayPal;

public class Request
{
    #region Fields

    /// <summary>
    /// The client id and secret are joined as "id:secret", UTF-8 encoded and Base64-encoded into
    /// the Basic header whenever a token is requested.
    /// </summary>
    private string _clientId;
    private string _secret;
    /// <summary>
    /// Chooses the host in BaseUrl: true selects live and false selects sandbox.
    /// </summary>
    private bool _live;

    /// <summary>
    /// Holds the latest bearer token. The null! only silences the nullable warning, because every
    /// public method calls GenerateAccessToken before it builds a header from this field.
    /// </summary>
    private string _accessToken = null!;

    #endregion

    #region URL Endpoints

    /// <summary>
    /// The variable is read on each access, so a change to PAYPAL_SANDBOX_URL takes effect without
    /// a new instance; when it is unset, the built-in sandbox host is used.
    /// </summary>
    private static string SandboxUrl => Environment.GetEnvironmentVariable("PAYPAL_SANDBOX_URL") ?? "https://api-m.sandbox.paypal.com";
    private const string LiveUrl = "https://api-m.paypal.com";

    #endregion

    #region Constructor

    /// <summary>
    /// Only stores the values; it makes no request and checks nothing.
    /// </summary>
    public Request(string clientId, string secret, bool live)
    {
        _clientId = clientId;
        _secret = secret;
        _live = live;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Every endpoint below is built from BaseUrl, so the live flag switches all of them at once.
    /// </summary>
    private string BaseUrl => _live ? LiveUrl : SandboxUrl;
    private string AccessTokenUrl => BaseUrl + "/v1/oauth2/token";
    private string CreateOrderUrl => BaseUrl + "/v2/checkout/orders";
    /// <summary>
    /// {0} is a string.Format placeholder that CaptureOrder and OrderDetails fill with the order
    /// id; for example, id ABC gives .../orders/ABC/capture.
    /// </summary>
    private string CaptureOrderUrl => BaseUrl + "/v2/checkout/orders/{0}/capture";
    private string OrderDetailsUrl => BaseUrl + "/v2/checkout/orders/{0}";

    /// <summary>
    /// Posts a client-credentials form to the token endpoint and stores the token from the reply.
    /// If no token comes back, it throws with the service's error text, or with the fallback code
    /// when that text is blank.
    /// </summary>
    private async Task GenerateAccessToken()
    {
        var data = new Dictionary<string, string>
        {
            {"grant_type", "client_credentials"},
            {"ignoreCache", "true"}
        };

        using var client = new HttpClient();
        var content = new FormUrlEncodedContent(data);
        var byteArray = Encoding.UTF8.GetBytes(_clientId + ":" + _secret);
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

        var response = await client.PostAsync(AccessTokenUrl, content);
        var responseString = await response.Content.ReadAsStringAsync();
        var auth = JsonConvert.DeserializeObject<CalviVo.PayPal.Models.Response.Auth>(responseString);

        // The field is overwritten before the check, so after a failed call it holds null or empty
        // rather than the previous token.
        _accessToken = auth.AccessToken;

        if (string.IsNullOrEmpty(_accessToken))
            throw new Exception(string.IsNullOrWhiteSpace(auth.Error) ? "error_creating_access_token" : auth.Error);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Builds an order with capture intent and one purchase unit, then posts it. Success is true
    /// only when the reply has both an id and an approve link, and SuccessResult holds the raw
    /// reply JSON whatever the outcome.
    /// </summary>
    public async Task<(bool Success, string PaypalOrderId, string RedirectUrl, string SuccessResult)> CreateOrder(
        string referenceId,
        decimal value,
        string returnUrl,
        string cancelUrl,
        string currencyCode = "EUR")
    {
        if (string.IsNullOrWhiteSpace(referenceId))
            throw new ArgumentException("referenceId");

        if (string.IsNullOrWhiteSpace(returnUrl))
            throw new ArgumentException("returnUrl");

        if (string.IsNullOrWhiteSpace(cancelUrl))
            throw new ArgumentException("cancelUrl");
        
        // Amounts of 2 or less are refused before any network call: 2.00 throws, while 2.01 goes
        // on.
        if (value <= 2)
            throw new ArgumentException("value");
        
        // The token must be fetched first, because the Bearer header below is built from it.
        await GenerateAccessToken();
        
        var order = new CalviVo.PayPal.Models.Request.Order
        {
            CheckoutPaymentIntent = "CAPTURE",
            PurchaseUnits =
            [
                new PurchaseUnit
                {
                    // AmountWithBreakdown sends Value as a two-decimal invariant string, so 10m
                    // goes out as "10.00".
                    ReferenceId = referenceId,
                    AmountWithBreakdown = new() {CurrencyCode = currencyCode, Value = value},
                }
            ],
            ApplicationContext = new ApplicationContext
            {
                ReturnUrl = returnUrl,
                CancelUrl = cancelUrl,
            }
        };

        using var client = new HttpClient();

        var content = new StringContent(JsonConvert.SerializeObject(order), Encoding.UTF8,
            MediaTypeHeaderValue.Parse("application/json"));
        client.DefaultRequestHeaders.Authorization =
            new AuthenticationHeaderValue("Bearer", _accessToken);
        // return=representation asks the server to answer with the full order, which is where the
        // id and links below are read from.
        client.DefaultRequestHeaders.Add("Prefer", "return=representation");

        var response = await client.PostAsync(CreateOrderUrl, content);
        var responseString = await response.Content.ReadAsStringAsync();
        var theOrder =
            JsonConvert.DeserializeObject<CalviVo.PayPal.Models.Response.Order>(responseString);
        // A missing link list or a missing approve link both fall back to an empty string, which
        // then marks the result as failed.
        var link = theOrder.Links
            ?.FirstOrDefault(l => l.Rel == "approve")?.Href ?? string.Empty;
        var paypalOrderId = theOrder.Id;

        // Success is judged only from the parsed body: a reply without an id or approve link gives
        // false along with its JSON.
        var err = string.IsNullOrWhiteSpace(link) || string.IsNullOrWhiteSpace(paypalOrderId);
        return (!err, paypalOrderId, link, responseString);
    }

    /// <summary>
    /// Posts an empty JSON body to the capture endpoint for orderId. It reports Success only when
    /// the returned status equals "completed" in any letter case.
    /// </summary>
    public async Task<(bool Success, string? PayerId, string? PayerEmail, string Json)> CaptureOrder(string orderId)
    {
        await GenerateAccessToken();
        var captureUrl = string.Format(CaptureOrderUrl, orderId);

        using var client = new HttpClient();

        var content = new StringContent("", Encoding.UTF8,
            MediaTypeHeaderValue.Parse("application/json"));
        client.DefaultRequestHeaders.Authorization =
            new AuthenticationHeaderValue("Bearer", _accessToken);
        client.DefaultRequestHeaders.Add("Prefer", "return=representation");

        var response = await client.PostAsync(captureUrl, content);
        var responseString = await response.Content.ReadAsStringAsync();
        var capture =
            JsonConvert.DeserializeObject<CalviVo.PayPal.Models.Response.Order>(responseString);

        // Any other status returns null payer fields, while the completed branch returns empty
        // strings when no payer is present, so callers can tell the two cases apart.
        if (!string.Equals(capture.Status, "completed", StringComparison.InvariantCultureIgnoreCase))
            return (false, null, null, responseString);

        var payerId = capture.Payer?.PayerId ?? string.Empty;
        var payerEmail = capture.Payer?.Email ?? string.Empty;
        return (true, payerId, payerEmail, responseString);
    }
    
    /// <summary>
    /// Has the same result shape as CaptureOrder but fetches the order with a GET that carries no
    /// body and no Prefer header.
    /// </summary>
    public async Task<(bool Success, string? PayerId, string? PayerEmail, string Json)> OrderDetails(string orderId)
    {
        await GenerateAccessToken();
        var getUrl = string.Format(OrderDetailsUrl, orderId);

        using var client = new HttpClient();
        client.DefaultRequestHeaders.Authorization =
            new AuthenticationHeaderValue("Bearer", _accessToken);

        var response = await client.GetAsync(getUrl);
        var responseString = await response.Content.ReadAsStringAsync();
        var order =
            JsonConvert.DeserializeObject<CalviVo.PayPal.Models.Response.Order>(responseString);

        // Payer data comes back only for a completed order; any other status, compared ignoring
        // case, gives false together with the raw JSON.
        if (!string.Equals(order.Status, "completed", StringComparison.InvariantCultureIgnoreCase))
            return (false, null, null, responseString);

        var payerId = order.Payer?.PayerId ?? string.Empty;
        var payerEmail = order.Payer?.Email ?? string.Empty;
        return (true, payerId, payerEmail, responseString);
    }

    #endregion
}
