/*
 * Builds the root component in code: a Router that renders each matched route's page through
 * RouteView, or a fixed "nothing at this address" message when no route matches.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace WelveZo
{
  /// <summary>
  /// Routes to the pages of this assembly by their Route attributes; no layout wraps them.
  /// </summary>
  public class App : ComponentBase
  {
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      builder.OpenComponent<Router>(0);
      // Only this assembly is scanned for routable pages, since no additional assemblies are given
      // to the router.
      builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
      builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => foundBuilder =>
      {
        foundBuilder.OpenComponent<RouteView>(3);
        foundBuilder.AddAttribute(4, "RouteData", routeData);
        foundBuilder.CloseComponent();
      }));
      builder.AddAttribute(5, "NotFound", (RenderFragment)(notFoundBuilder =>
      {
        // The unknown-address test checks this text.
        notFoundBuilder.AddMarkupContent(6, "<p>Sorry, there's nothing at this address.</p>");
      }));
      builder.CloseComponent();
    }
  }
}
