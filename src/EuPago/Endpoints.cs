/*
 * Builds the eupago URLs a Request posts to. The base is a sandbox host taken from the
 * EUPAGO_SANDBOX_URL environment variable or its fallback, or in live mode one of two live hosts.
 * ChangeEndpoint swaps the live host in place, so every later URL from the same instance uses the
 * other host.
 */
namespace CalviVo.EuPago
{
    internal class Endpoints
    {
        private bool _live;
        private const string EndpointRestApi = "{0}/clientes/rest_api";
        private const string EndpointCreditCard = "{0}/api/v1.02";
        /// <summary>
        /// Read on every access, so a change to the variable applies to the next URL built.
        /// </summary>
        private static string SandboxUrl => System.Environment.GetEnvironmentVariable("EUPAGO_SANDBOX_URL") ?? "https://sandbox.eupago.pt";
        private const string LiveUrl1 = "https://clientes.eupago.pt";
        private const string LiveUrl2 = "https://seguro.eupago.pt";

        private string _liveUrl;

        public Endpoints(bool live)
        {
            _live = live;
            _liveUrl = LiveUrl1;
        }

        public void ChangeEndpoint()
        {
            _liveUrl = _liveUrl == LiveUrl1 ? LiveUrl2 : LiveUrl1;
        }

        public string MultibancoCreate => string.Format(EndpointRestApi, _live ? _liveUrl : SandboxUrl) + "/multibanco/create";
        public string MbWayCreate => string.Format(EndpointRestApi, _live ? _liveUrl : SandboxUrl) + "/mbway/create";
        public string ReferenceInfo => string.Format(EndpointRestApi, _live ? _liveUrl : SandboxUrl) + "/multibanco/info";
        public string CreditCardCreate => string.Format(EndpointCreditCard, _live ? _liveUrl : SandboxUrl) + "/creditcard/create";
    }
}
