/*
 * Drives the EuPago client against the in-process sandbox and checks two things: what the client
 * returns, and what the sandbox stored in sandbox.State.References (amount text, phone or token).
 * Both test classes share the "sandbox" collection, so xUnit runs them one at a time. That keeps
 * one test's change to EUPAGO_SANDBOX_URL or CultureInfo.CurrentCulture from leaking into another,
 * and each such change is undone in finally.
 */
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using CalviVo.EuPago;
using PaymentSandbox;

namespace CalviVo.Tests;

[Collection("sandbox")]
public class EuPagoTests(Sandbox sandbox)
{
    private readonly Request _request = new("test-key", live: false);

    [Fact]
    public async Task CreateMultibancoReference_SendsAnInvariantAmountUnderADecimalComma()
    {
        var culture = CultureInfo.CurrentCulture;
        // pt-PT writes decimals with a comma, so 12.5m formatted under the current culture would
        // read "12,5". The stored "12.50" shows the client formats invariantly with two decimals.
        CultureInfo.CurrentCulture = new CultureInfo("pt-PT");
        try
        {
            var (success, entity, reference, endDate, _) = await _request.CreateMultibancoReference("order-1", 12.5m, 3);

            Assert.True(success);
            Assert.Equal(sandbox.State.Entity, entity);
            Assert.Equal("12.50", sandbox.State.References[reference!].Value);
            Assert.Equal(DateOnly.FromDateTime(DateTime.Now).AddDays(3), endDate);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public async Task CreateMultibancoReference_FailsWhenTheKeyIsRefused()
    {
        // The sandbox refuses a blank apikey with sucesso false, and the client turns that into
        // success false with a null reference.
        var (success, _, reference, _, _) = await new Request("", live: false).CreateMultibancoReference("order-1", 12.5m, 3);

        Assert.False(success);
        Assert.Null(reference);
    }

    [Fact]
    public async Task CreateMbWayReference_ReturnsTheReferenceSentToThePhone()
    {
        var (success, reference, _) = await _request.CreateMbWayReference("order-2", 7.25m, "912345678");

        Assert.True(success);
        Assert.Equal("912345678", sandbox.State.References[reference!].Phone);
    }

    [Fact]
    public async Task CreateMbWayReference_FailsOnARefusedPhone()
    {
        // The sandbox accepts only exactly nine ASCII digits, so "12345" is refused.
        Assert.False((await _request.CreateMbWayReference("order-2", 7.25m, "12345")).success);
    }

    [Fact]
    public async Task EveryCall_ReportsFailureWhenTheHostDropsTheConnection_AfterSwitchingHostsOnceButMbWay()
    {
        // This listener accepts each connection on a free loopback port and disposes the socket at
        // once, so every request fails without a reply. The counter records how many connections
        // each call opened.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var connections = 0;
        _ = Task.Run(async () =>
        {
            while (true)
            {
                using var socket = await listener.AcceptSocketAsync();
                Interlocked.Increment(ref connections);
            }
        });
        var url = Environment.GetEnvironmentVariable("EUPAGO_SANDBOX_URL");
        Environment.SetEnvironmentVariable("EUPAGO_SANDBOX_URL", $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
        try
        {
            // The counts are cumulative: Multibanco opens 2, MB WAY adds 1 (giving 3), card adds 2
            // (giving 5) and ReferenceInfo adds 2 (giving 7). So every call but MB WAY tries a
            // second time, and each failure returns the all-default tuple.
            Assert.Equal<(bool, string?, string?, DateOnly?, string?)>((false, null, null, null, null), await _request.CreateMultibancoReference("order-1", 12.5m, 3));
            Assert.Equal(2, Volatile.Read(ref connections));
            Assert.Equal<(bool, string?, string?)>((false, null, null), await _request.CreateMbWayReference("order-2", 7.25m, "912345678"));
            Assert.Equal(3, Volatile.Read(ref connections));
            Assert.Equal<(bool, string?, string?, string?)>((false, null, null, null), await _request.CreateCreditCardPayment("order-3", 30m, "PT", "https://shop.test/ok", "https://shop.test/fail", "https://shop.test/back"));
            Assert.Equal(5, Volatile.Read(ref connections));
            Assert.Equal<(decimal, string?, bool)>((0m, null, false), await _request.ReferenceInfo("123456789"));
            Assert.Equal(7, Volatile.Read(ref connections));
        }
        finally
        {
            Environment.SetEnvironmentVariable("EUPAGO_SANDBOX_URL", url);
            listener.Stop();
        }
    }

    [Fact]
    public async Task CreateCreditCardPayment_ReturnsTheReferenceAndPaymentPage()
    {
        var (success, reference, redirectUrl, _) = await _request.CreateCreditCardPayment("order-3", 30m, "PT", "https://shop.test/ok", "https://shop.test/fail", "https://shop.test/back");

        Assert.True(success);
        Assert.Equal("order-3", sandbox.State.References[reference!].Token);
        Assert.StartsWith(Environment.GetEnvironmentVariable("EUPAGO_SANDBOX_URL"), redirectUrl);
    }

    [Fact]
    public async Task ReferenceInfo_SumsOnlyPaidPaymentsMadePositiveUnderADecimalComma()
    {
        var (_, _, reference, _, _) = await _request.CreateMultibancoReference("order-4", 20m, 3);
        // The three payments are paga -10.50, em processamento 5 and cancelada 100. The expected
        // total is 10.50 + 5 = 15.50, so the cancelled 100 is left out and the negative paid value
        // is counted as positive.
        sandbox.State.References[reference!].Payments.AddRange([
            new SandboxPayment("paga", "-10.50"), new SandboxPayment("em processamento", "5"), new SandboxPayment("cancelada", "100")]);
        var culture = CultureInfo.CurrentCulture;
        // de-DE also uses a comma for decimals, so reading "-10.50" under the current culture
        // would not give 10.50. An exact 15.50 shows the amounts are parsed invariantly.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var (value, _, expired) = await _request.ReferenceInfo(reference);

            Assert.Equal(15.50m, value);
            Assert.False(expired);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public async Task ReferenceInfo_ReportsAPastEndDateUnpaidAsExpired()
    {
        // limitDays -1 puts the end date at yesterday, so the sandbox answers expirada. With no
        // payments the value stays 0.
        var (_, _, reference, _, _) = await _request.CreateMultibancoReference("order-5", 20m, -1);

        var (value, _, expired) = await _request.ReferenceInfo(reference!);

        Assert.Equal(0m, value);
        Assert.True(expired);
    }
}
