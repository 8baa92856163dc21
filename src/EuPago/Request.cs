/*
 * Sends payment requests to eupago. Each public method builds an anonymous payload, posts it
 * through PostAsync with a fresh HttpClient, and turns the JSON reply into a tuple that also
 * carries the raw body as requestDump. The Multibanco, credit-card and reference-info calls try
 * the current host once; on a null body they call ChangeEndpoint and try once more. That switch
 * lives in the shared Endpoints instance, so it also moves every later call on the same Request,
 * MB WAY included. An empty result gives a failure tuple instead of an exception.
 */
using CalviVo.EuPago.Models;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace CalviVo.EuPago
{
    public class Request
    {
        /// <summary>
        /// Sent as apikey in the JSON body, and for the card and reference-info calls also as an
        /// ApiKey Authorization header.
        /// </summary>
        private string _key;

        private readonly Endpoints _endpoints;

        public Request(string key, bool live)
        {
            _key = key;
            _endpoints = new Endpoints(live);
        }

        /// <summary>
        /// Posts the payload as UTF-8 JSON and returns the body whatever the HTTP status. Any
        /// exception, including a timeout, is swallowed and gives null; the callers that switch
        /// hosts turn that null into an exception to reach their switch.
        /// </summary>
        private async Task<string?> PostAsync(HttpClient client, string endpoint, object payload)
        {
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(endpoint, content);
                return await response.Content.ReadAsStringAsync();
            }
            catch { }
            return null;
        }

        public async Task<(bool success, string? entity, string? reference, DateOnly? endDate, string? requestDump)> CreateMultibancoReference(string token, decimal value, int limitDays)
        {
            using var client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(30);
            // Amounts go out with two decimals and a dot whatever the culture, so 12.5m becomes
            // "12.50". data_max is today's local date plus limitDays, so 3 gives the date three
            // days from today.
            var payload = new {
                chave = token,
                valor = value.ToString("0.00", CultureInfo.InvariantCulture),
                apikey = _key,
                data_max = DateTime.Now.Date.AddDays(limitDays).ToString("yyyy-MM-dd"),
                per_dup = 0
            };
            string responseString;
            try {
                responseString = await PostAsync(client, _endpoints.MultibancoCreate, payload) ?? throw new HttpRequestException();
            }
            catch {
                // Only one retry is made. If the other host also fails, responseString stays null
                // and the check below returns the failure tuple, while the switched host stays in
                // place for later calls.
                _endpoints.ChangeEndpoint();
                responseString = await PostAsync(client, _endpoints.MultibancoCreate, payload);
            }
            // An empty or null body sets every field to null, requestDump included, which is how a
            // caller can tell that no reply arrived.
            if (string.IsNullOrEmpty(responseString))
                return (false, null, null, null, null);
            var response = JsonConvert.DeserializeObject<MultibancoResponse>(responseString);
            return (response.Success, response.Entity, response.Reference, response.EndDate, responseString);
        }

        public async Task<(bool success, string? reference, string? requestDump)> CreateMbWayReference(string token, decimal value, string phoneNumber)
        {
            using var client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(30);
            var payload = new {
                chave = token,
                valor = value.ToString("0.00", CultureInfo.InvariantCulture),
                apikey = _key,
                tlm = phoneNumber
            };
            // Unlike the other calls there is no host switch: one attempt at the current host,
            // whichever host earlier failures left in place.
            var responseString = await PostAsync(client, _endpoints.MbWayCreate, payload);
            if (string.IsNullOrEmpty(responseString))
                return (false, null, null);
            var response = JsonConvert.DeserializeObject<MbWayResponse>(responseString);
            return (response.Success, response.Reference, responseString);
        }

        public async Task<(bool success, string? reference, string? redirectUrl, string? requestDump)> CreateCreditCardPayment(string token, decimal value, string language, string successUrl, string failUrl, string backUrl)
        {
            using var client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(30);
            // The card payload has no apikey field, so this header is the only place the key is
            // sent for this call.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("ApiKey", _key);
            // Currency is fixed to EUR, and the amount is formatted as in the other calls.
            var payload = new {
                payment = new
                {
                    identifier = token,
                    amount = new
                    {
                        value = value.ToString("0.00", CultureInfo.InvariantCulture),
                        currency = "EUR"
                    },
                    successUrl = successUrl,
                    failUrl = failUrl,
                    backUrl = backUrl,
                    lang = language
                }
            };
            string responseString;
            try {
                responseString = await PostAsync(client, _endpoints.CreditCardCreate, payload) ?? throw new HttpRequestException();
            }
            catch {
                _endpoints.ChangeEndpoint();
                responseString = await PostAsync(client, _endpoints.CreditCardCreate, payload);
            }
            if (string.IsNullOrEmpty(responseString))
                return (false, null, null, null);
            var response = JsonConvert.DeserializeObject<CreditCardResponse>(responseString);
            return (response.Success, response.Reference, response.RedirectUrl, responseString);
        }

        public async Task<(decimal value, string? requestDump, bool expired)> ReferenceInfo(string reference, string? entity = null)
        {
            using var client = new HttpClient();
            // Three seconds per attempt, so with the retry a call can take about six seconds
            // before giving up.
            client.Timeout = TimeSpan.FromSeconds(3);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("ApiKey", _key);
            // A null entity is sent as a JSON null, since no ignore setting applies to this
            // anonymous object.
            var payload = new
            {
                apikey = _key,
                referencia = reference,
                entity = entity
            };
            string responseString;
            try {
                responseString = await PostAsync(client, _endpoints.ReferenceInfo, payload) ?? throw new HttpRequestException();
            }
            catch {
                _endpoints.ChangeEndpoint();
                responseString = await PostAsync(client, _endpoints.ReferenceInfo, payload);
            }
            // With no reply the result is zero and not expired; a null requestDump is what
            // separates this case from a real reply.
            if (string.IsNullOrEmpty(responseString))
                return (decimal.Zero, null, false);
            var response = JsonConvert.DeserializeObject<ReferenceResponse>(responseString);
            return (response.PaidValue(), responseString, response.IsExpired());
        }
    }
}
