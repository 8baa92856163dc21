// Runs each call of the two libraries once in sandbox mode; point EUPAGO_SANDBOX_URL and
// PAYPAL_SANDBOX_URL at a running sandbox first (see the README).
var eupago = new CalviVo.EuPago.Request("example-key", live: false);

// limitDays: 3 sets the end date three days after today, as the tests check. The tuple's success,
// entity, reference and endDate are printed next.
var multibanco = await eupago.CreateMultibancoReference("order-1", 12.50m, limitDays: 3);
Console.WriteLine($"Multibanco: success {multibanco.success}, entity {multibanco.entity}, reference {multibanco.reference}, ends {multibanco.endDate}");

var mbWay = await eupago.CreateMbWayReference("order-2", 7.25m, "912345678");
Console.WriteLine($"MB WAY: success {mbWay.success}, reference {mbWay.reference}");

var card = await eupago.CreateCreditCardPayment("order-3", 30m, "PT", "https://shop.example/ok", "https://shop.example/fail", "https://shop.example/back");
Console.WriteLine($"Card: success {card.success}, reference {card.reference}, pay at {card.redirectUrl}");

// The ! takes the reference as present, but a refused create call gives a null reference, so this
// line relies on the Multibanco call having succeeded.
var info = await eupago.ReferenceInfo(multibanco.reference!);
Console.WriteLine($"Reference {multibanco.reference}: paid {info.value}, expired {info.expired}");

var paypal = new CalviVo.PayPal.Request("example-client", "example-secret", live: false);

var order = await paypal.CreateOrder("order-4", 19.90m, "https://shop.example/return", "https://shop.example/cancel");
Console.WriteLine($"PayPal order: success {order.Success}, id {order.PaypalOrderId}, approve at {order.RedirectUrl}");

// Success here means the order is completed, so a new, unapproved order prints false next to its
// raw JSON.
var details = await paypal.OrderDetails(order.PaypalOrderId);
Console.WriteLine($"PayPal details: completed {details.Success}, {details.Json}");

// Capture needs the buyer to have approved at the printed link first; without that it reports
// false.
var capture = await paypal.CaptureOrder(order.PaypalOrderId);
Console.WriteLine($"PayPal capture: success {capture.Success}, {capture.Json}");
