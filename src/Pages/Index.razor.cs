/*
 * Serves the root route as a landing page. Fixed text comes first, then a preview panel that
 * mounts the two drag-and-drop samples side by side. The only live content is the pair of child
 * components, DragAndDropSampleDiv and DragAndDropSampleList, each inside its own
 * preview-panel-page wrapper; every other frame is fixed markup. Because DragAndDropSampleList is
 * also a routed page, the same component type runs both here and at its own route.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace WelveZo.Pages
{
  [Route("/")]
  public class Index : ComponentBase
  {
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      // AddMarkupContent inserts its string as raw HTML rather than encoded text, so the tags
      // inside these blocks render as elements.
      builder.AddMarkupContent(0, "<h1>Welcome</h1>\r\n\r\n");
      builder.AddMarkupContent(1, "<p>\r\n  Welcome to WelveZo's GitHub Pages.  The items contained within are samples of projects in my GitHub repositories. Currently,\r\n  the only one I have here is the <a href=\"https://github.com/welvezo/another-blazor-dragdrop-component\">Another Blazor Drag and \r\n  Drop Component</a> repo. As I make updates to the component, I will update these pages to show the progress. I hope to refine\r\n  this component since I currently need a fully customizable drag and drop/reorderable items component for a project I am \r\n  working on for the organization I work for.  I also wanted to have the practice of creating a reusable component (and \r\n  eventually a component library) that I could add to the pool of tools shared with the developer community.  \r\n</p>\r\n");
      builder.AddMarkupContent(2, "<p>\r\n  If you are visiting this page, I hope that you can find something useful.  Below is the drag and drop sample I am working on.\r\n  Feel free to message me if you have any suggestions, comments, or general discussion.  My responsiveness will be hit or miss\r\n  while I get used to opening up lines of communication while balancing work and home life.  \r\n</p>\r\n");
      builder.AddMarkupContent(3, "<p>\r\n  <strong><em>Quick Note:</em></strong> The project in the <a href=\"https://github.com/welvezo/another-blazor-dragdrop-component\">\r\n  GitHub repo</a> is a Blazor Server-side project.  I modified it to be a Blazor WebAssembly project to publish it to these \r\n  GitHub Pages, but it seems to have a performance issue.  My initial guess (without investigating) is that it is the Javascript \r\n  function that listens for DOM changes.  This might interfere with the WebAssembly blazor bootstrap.  I am not worrying about\r\n  it too much at the moment, but just wanted to make a note that I am aware of this behavior.\r\n</p>\r\n");

      // This outer preview-panel div stays open until the final CloseElement; the title, the
      // description and the samples container are all its children.
      builder.OpenElement(4, "div");
      builder.AddAttribute(5, "class", "preview-panel");
      builder.AddMarkupContent(6, "\r\n  ");
      builder.AddMarkupContent(7, "<div class=\"preview-panel-title\">\r\n    Drag and Drop - Live Reorder\r\n  </div>\r\n  ");
      // The quotes around true are written as &quot; entities, so the page shows the literal
      // draggable attribute inside the code element.
      builder.AddMarkupContent(8, "<div class=\"preview-panel-description\">\r\n    <p>\r\n      The samples below show pages that use the HTML5 <code>draggable=&quot;true&quot;</code> attribute to enable drag\r\n      and drop of structured div elements (first) or li elements (second). The order updates while dragging. It seems\r\n      like I would have more freedom to customize the div soup version rather than being constrained to the unordered\r\n      list. I will continue exploring both, however.\r\n    </p>\r\n    <p>\r\n      Speaking of exploring further, while setting up this page, I am now seeing what happens when there are multiple\r\n      drag and drop containers on the same page. At the moment, I have simply instructed the event handler for\r\n      dropping to ignore the drop if that component does not have its curItem populated. This will need to be\r\n      modified for cases when the intended use is for allowing dropping of items from outside sources (such as an\r\n      image from another page or application.)\r\n    </p>\r\n  </div>\r\n  ");

      // The samples container holds the two preview-panel-page wrappers, each with exactly one
      // sample component.
      builder.OpenElement(9, "div");
      builder.AddAttribute(10, "class", "preview-panel-samples");
      builder.AddMarkupContent(11, "\r\n    ");

      builder.OpenElement(12, "div");
      builder.AddAttribute(13, "class", "preview-panel-page");
      builder.AddMarkupContent(14, "\r\n      ");
      // No parameters are passed, so nothing from this page flows into the sample.
      builder.OpenComponent<DragAndDropSampleDiv>(15);
      builder.CloseComponent();
      builder.AddMarkupContent(16, "\r\n    ");
      builder.CloseElement();

      builder.AddMarkupContent(17, "\r\n    ");
      builder.OpenElement(18, "div");
      builder.AddAttribute(19, "class", "preview-panel-page");
      builder.AddMarkupContent(20, "\r\n      ");
      // Mounted as an ordinary child, the routed list page brings its introduction component and
      // heading into this panel as well.
      builder.OpenComponent<DragAndDropSampleList>(21);
      builder.CloseComponent();
      builder.AddMarkupContent(22, "\r\n    ");
      builder.CloseElement();

      builder.AddMarkupContent(23, "\r\n  ");
      // Closes the samples container opened at sequence 9.
      builder.CloseElement();

      builder.AddMarkupContent(24, "\r\n");
      // Closes the outer preview-panel div opened at sequence 4, ending the page's element tree.
      builder.CloseElement();
    }
  }
}
