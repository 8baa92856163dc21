// Plain stand-in for the two payment services' sandboxes; it listens on http://127.0.0.1:5080
// unless --urls says otherwise. It never pays a reference nor approves an order by itself.
using PaymentSandbox;

SandboxApp.Build(new SandboxState(), args).Run();
