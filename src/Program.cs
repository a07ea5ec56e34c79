/*
 * Builds an ASP.NET Core app with mapped controllers, sets the shared logger level before
 * building, then runs until shutdown.
 */
using com.pelvevel.biz.legacy;
using IndexServer.Controllers;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
// Registers IHttpContextAccessor so that code outside a controller can reach the current request.
builder.Services.AddHttpContextAccessor();
GlobalInitializer.getLogger().Level = WebServerHelper.DefaultMonitoringLogLevel;
var app = builder.Build();
app.MapControllers();
app.Run();
