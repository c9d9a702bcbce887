using BrandingResources;

// The DesktopService: serves VirtualAdapterGrpc over HTTP/2 on a Unix domain socket.
var builder = WebApplication.CreateBuilder(args);

string socketPath = AppResources.UnixDomainSocketPath;
if (File.Exists(socketPath))
{
    File.Delete(socketPath);
}

builder.WebHost.ConfigureKestrel(options =>
    options.ListenUnixSocket(socketPath, listen => listen.Protocols = Microsoft.AspNetCore.Server.Kestrel.Core.HttpProtocols.Http2));

builder.Services.AddGrpc();
builder.Services.AddSingleton<IRoutingService, RoutingNativeManager>();
builder.Services.AddSingleton<AdapterSettings>();

var app = builder.Build();
app.MapGrpcService<VirtualAdapterHandler>();
app.Run();
