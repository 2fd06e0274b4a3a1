using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using WelveZo.Data;

namespace WelveZo
{
  public class Program
  {
    public static async Task Main(string[] args)
    {
      var builder = WebAssemblyHostBuilder.CreateDefault(args);
      // The host page's <app> element holds the router.
      builder.RootComponents.Add<App>("app");
      // Each sample injects it to load its own items.
      builder.Services.AddSingleton<SampleDataService>();
      await builder.Build().RunAsync();
    }
  }
}
