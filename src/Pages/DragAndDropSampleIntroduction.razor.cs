/*
 * Renders a mostly static introduction whose only state is the less flag. A checkbox toggles the
 * flag, and a label shows it as "more" or "less". The checkbox is bound both ways: each render
 * writes the flag into its checked attribute, and its onchange binder writes the user's choice
 * back.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace WelveZo.Pages
{
  public class DragAndDropSampleIntroduction : ComponentBase
  {
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      // Sequence numbers are fixed per source position and rise in source order. The renderer
      // matches frames by them between renders, so they must stay literal constants.
      builder.OpenElement(0, "div");
      builder.AddAttribute(1, "class", "page-description");
      builder.AddMarkupContent(2, "\r\n  ");
      builder.AddMarkupContent(3, "<h3>Drag And Drop Introduction</h3>\r\n\r\n  ");

      builder.OpenElement(4, "input");
      builder.AddAttribute(5, "type", "checkbox");
      builder.AddAttribute(6, "id", "more-less-check");
      // BindConverter formats the bool for the attribute; because less starts true, the box
      // renders checked the first time.
      builder.AddAttribute(7, "checked", BindConverter.FormatValue(less, culture: null));
      // The binder parses the change event's value as a bool and stores it in less. The receiver
      // is this component, so it re-renders afterwards and the label text flips.
      builder.AddAttribute(8, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => less = value, less, culture: null));
      // Names checked as the attribute this binder updates, so the renderer keeps the DOM property
      // in step with the field after a toggle.
      builder.SetUpdatesAttributeName("checked");
      builder.CloseElement();

      builder.AddMarkupContent(9, "\r\n  ");
      builder.OpenElement(10, "div");
      builder.AddAttribute(11, "class", "intro-section");
      builder.AddMarkupContent(12, "\r\n    <div class=\"fading-tail\"></div>\r\n    <div class=\"clearfix\"></div>\r\n    ");

      builder.OpenElement(13, "div");
      builder.AddAttribute(14, "class", "collapser-text-wrapper");
      // The for attribute targets the checkbox id, so clicking the label text toggles the box and
      // fires the same binder.
      builder.OpenElement(15, "label");
      builder.AddAttribute(16, "for", "more-less-check");
      builder.AddAttribute(17, "class", "collapser-text text-muted");
      builder.OpenElement(18, "em");
      // Shows the opposite of the current state: "more" while less is true, "less" once it is
      // false.
      builder.AddContent(19, less ? "more" : "less");
      builder.CloseElement();
      builder.CloseElement();
      builder.CloseElement();

      builder.AddMarkupContent(20, "\r\n    ");
      builder.AddMarkupContent(21, "<p>\r\n      This drag and drop sample shows the desired behavior of a reusable drag and drop component. The functionality\r\n      to be implemented should allow users to:\r\n    </p>\r\n    ");
      builder.AddMarkupContent(22, "<ul>\r\n      <li>Drag items within a group to reorder.</li>\r\n      <li>Drag items between groups to move from one group to another in the desired location.</li>\r\n      <li>Drag items onto group headers to add to the end of that group.</li>\r\n    </ul>\r\n    ");
      builder.AddMarkupContent(23, "<p>\r\n      My goal is to turn this sample into a reusable component that has a good base (default) styling and functionality,\r\n      as well as one that allows for full customization.  I want to give the developer the freedom to:\r\n    </p>\r\n    ");
      builder.AddMarkupContent(24, "<ul>\r\n      <li>style the container for the 0 or more groups of draggable items</li>\r\n      <li>style the groups or draggable items</li>\r\n      <li>whether or not to show the group headers</li>\r\n      <li>style the draggable items</li>\r\n      <li>style the drop before, on, and after</li>\r\n      <li>decide where the user is allowed to drag from/drop to</li>\r\n      <li>allow any object collection to display as the items</li>\r\n      <li>and hopefully more</li>\r\n    </ul>\r\n    ");
      builder.AddMarkupContent(25, "<p class=\"text-light bg-dark p-2\" style=\"border-radius:.4em\">\r\n      <strong>NOTE:</strong> Currently, I am using JavaScript to listen for changes to the DOMTree since some browsers\r\n      requires the <code>ondragstart</code> event to perform <code>event.dataTransfer.setData(...)</code>.  I chose to\r\n      use a js file instead of using JS Interop since I have not dove into using JS Interop yet.  I am also hoping to\r\n      find a way to make the js file only download for browsers that require it.\r\n    </p>\r\n    ");
      builder.AddMarkupContent(26, "<p>\r\n      Below, I am starting with bare minimum styling (only class names are used, but no styling applied).  I want to\r\n      get the functionality working first. The goal is to create a version that moves the item as it is dragged up or\r\n      down.\r\n    </p>\r\n  ");
      builder.CloseElement();

      builder.AddMarkupContent(27, "\r\n");
      builder.CloseElement();
    }

    /// <summary>
    /// Starts true, so the first render shows the box checked and the label reading "more".
    /// </summary>
    private bool less = true;
  }
}
