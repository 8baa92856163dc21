/*
 * Checks the PayPal client against the shared sandbox: creating orders, rejecting bad arguments
 * and credentials, and how OrderDetails and CaptureOrder read an order before and after approval.
 * The sandbox never approves an order itself, so the last test sets the status and payer on the
 * stored SandboxOrder directly before capturing.
 */
using CalviVo.PayPal;

namespace CalviVo.Tests;

[Collection("sandbox")]
public class PayPalTests(Sandbox sandbox)
{
    private readonly Request _request = new("test-client", "test-secret", live: false);

    private async Task<string> NewOrder() =>
        (await _request.CreateOrder("ref-1", 12.5m, "https://shop.test/return", "https://shop.test/cancel")).PaypalOrderId;

    [Fact]
    public async Task CreateOrder_ReturnsTheOrderIdAndItsApproveLink()
    {
        var (success, orderId, redirectUrl, _) = await _request.CreateOrder("ref-1", 12.5m, "https://shop.test/return", "https://shop.test/cancel");

        Assert.True(success);
        Assert.Contains(orderId, redirectUrl);
        // PurchaseUnits holds the JSON the client sent, so this reads back its reference_id and
        // its amount, where 12.5m went out as "12.50".
        var unit = sandbox.State.Orders[orderId].PurchaseUnits![0]!;
        Assert.Equal("ref-1", unit["reference_id"]!.ToString());
        Assert.Equal("12.50", unit["amount"]!["value"]!.ToString());
    }

    [Fact]
    public async Task CreateOrder_RejectsBadArgumentsAndCredentials()
    {
        await Assert.ThrowsAsync<ArgumentException>(() => _request.CreateOrder(" ", 12.5m, "https://shop.test/return", "https://shop.test/cancel"));
        await Assert.ThrowsAsync<ArgumentException>(() => _request.CreateOrder("ref-1", 12.5m, "", "https://shop.test/cancel"));
        await Assert.ThrowsAsync<ArgumentException>(() => _request.CreateOrder("ref-1", 12.5m, "https://shop.test/return", ""));
        // 2m is refused while 12.5m passes, so the client enforces some lower bound on the amount
        // between those values.
        await Assert.ThrowsAsync<ArgumentException>(() => _request.CreateOrder("ref-1", 2m, "https://shop.test/return", "https://shop.test/cancel"));

        // Blank credentials get invalid_client from the token route, and the client raises a plain
        // Exception with that text. ThrowsAsync<Exception> matches only that exact type, not a
        // subclass.
        var error = await Assert.ThrowsAsync<Exception>(() => new Request("", "", live: false).CreateOrder("ref-1", 12.5m, "https://shop.test/return", "https://shop.test/cancel"));
        Assert.Equal("invalid_client", error.Message);
    }

    [Fact]
    public async Task OrderDetails_ReadsAnUncompletedOrder()
    {
        var orderId = await NewOrder();

        var (success, payerId, _, json) = await _request.OrderDetails(orderId);

        // A fresh order is CREATED with no payer, so Success is false and PayerId is null, while
        // the raw JSON still contains the order id.
        Assert.False(success);
        Assert.Null(payerId);
        Assert.Contains(orderId, json);
    }

    [Fact]
    public async Task CaptureOrder_RefusesAnUnapprovedOrder()
    {
        var orderId = await NewOrder();

        var (success, payerId, payerEmail, _) = await _request.CaptureOrder(orderId);

        Assert.False(success);
        Assert.Null(payerId);
        Assert.Null(payerEmail);
        // The sandbox answers 422 and leaves the order CREATED, so a failed capture changes
        // nothing.
        Assert.Equal("CREATED", sandbox.State.Orders[orderId].Status);
    }

    [Fact]
    public async Task CaptureOrder_CompletesAnApprovedOrderWithItsPayer()
    {
        var orderId = await NewOrder();
        var order = sandbox.State.Orders[orderId];
        (order.Status, order.PayerId, order.PayerEmail) = ("APPROVED", "PAYER1", "buyer@shop.test");

        // Capture moves APPROVED to COMPLETED, so the OrderDetails call after it also sees a
        // completed order, and both report the same payer.
        var capture = await _request.CaptureOrder(orderId);
        var details = await _request.OrderDetails(orderId);

        Assert.Equal((true, "PAYER1", "buyer@shop.test"), (capture.Success, capture.PayerId, capture.PayerEmail));
        Assert.Equal((true, "PAYER1", "buyer@shop.test"), (details.Success, details.PayerId, details.PayerEmail));
    }
}
