using Microsoft.AspNetCore.Builder;
using PaymentSandbox;

namespace CalviVo.Tests;

/// <summary>
/// Hosts the payment sandbox in this process on a free loopback port and points both libraries at it.
/// </summary>
public sealed class Sandbox : IAsyncLifetime
{
    private WebApplication _app = null!;

    public SandboxState State { get; } = new();

    public async Task InitializeAsync()
    {
        _app = SandboxApp.Build(State, ["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default", "Warning"]);
        await _app.StartAsync();
        Environment.SetEnvironmentVariable("EUPAGO_SANDBOX_URL", _app.Urls.First());
        Environment.SetEnvironmentVariable("PAYPAL_SANDBOX_URL", _app.Urls.First());
    }

    public async Task DisposeAsync() => await _app.DisposeAsync();
}

[CollectionDefinition("sandbox")]
public class SandboxCollection : ICollectionFixture<Sandbox>;
