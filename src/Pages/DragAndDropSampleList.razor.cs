/*
 * Renders the introduction, then one list per group, with groups ordered by name and items by
 * Order. Each item is draggable and has two drop zones, its content and a thin strip after it, and
 * the group container is a fallback zone. Every zone calls HandleMove with the group name and a
 * target position. The callbacks use this component as receiver, so each handled event re-renders
 * the lists from the current Order values.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using WelveZo.Data;
using System.Linq;

namespace WelveZo.Pages
{
  /// <summary>
  /// Routable at /dnd-list, and also mounted as a child component by Index.
  /// </summary>
  [Route("/dnd-list")]
  public class DragAndDropSampleList : DragAndDropSampleBase
  {
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      builder.OpenComponent<DragAndDropSampleIntroduction>(0);
      builder.CloseComponent();
      builder.AddMarkupContent(1, "\r\n\r\n");
      builder.AddMarkupContent(2, "<h3>Drag And Drop Sample - Using an Unorderd List</h3>\r\n\r\n");

      builder.OpenElement(3, "div");
      builder.AddAttribute(4, "class", "draganddrop-container");
      builder.AddMarkupContent(5, "\r\n");

      // A null or empty collection renders a placeholder paragraph instead of any group markup.
      if (draggableItems == null || draggableItems.Count() == 0)
      {
        builder.AddContent(6, "    ");
        builder.AddMarkupContent(7, "<p>TODO: Display empty list</p>\r\n");
      }
      else
      {
        // Each name appears once, sorted as strings; with the sample data that gives Group 1,
        // Group 2, Group 3.
        var groupNames = draggableItems
          .Select(x => x.GroupName)
          .Distinct()
          .OrderBy(groupName => groupName);

        foreach (var curDNDGroup in groupNames)
        {
          builder.AddContent(8, "      ");
          builder.OpenElement(9, "div");
          builder.AddAttribute(10, "class", "draganddrop-group");
          // This is a plain inline browser handler; cancelling dragover is what makes the group a
          // valid drop target.
          builder.AddAttribute(11, "ondragover", "event.preventDefault();");
          // The count is taken when the drop happens, not at render time. A group holding Orders 0
          // to 6 yields 7, one past the last Order. The foreach variable is fresh on each pass, so
          // each lambda keeps its own group name.
          builder.AddAttribute(12, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this,
            (DragEventArgs e) => HandleMove(e, curDNDGroup, draggableItems.Count(d => d.GroupName == curDNDGroup))));
          // Suppresses the browser's own drop handling, such as opening a dropped link or file.
          builder.AddEventPreventDefaultAttribute(13, "ondrop", true);

          builder.AddMarkupContent(14, "\r\n        ");
          builder.OpenElement(15, "div");
          builder.AddAttribute(16, "class", "draganddrop-groupname");
          builder.AddContent(17, curDNDGroup);
          builder.CloseElement();

          builder.AddMarkupContent(18, "\r\n        ");
          builder.OpenElement(19, "ul");
          builder.AddAttribute(20, "class", "draganddrop-item-list");
          builder.AddMarkupContent(21, "\r\n");

          var groupItems = draggableItems
            .Where(x => x.GroupName == curDNDGroup)
            .OrderBy(x => x.Order);

          foreach (DraggableItem<string> curDNDItem in groupItems)
          {
            builder.AddContent(22, "            ");
            builder.OpenElement(23, "li");
            builder.AddAttribute(24, "class", "draganddrop-item");
            builder.AddAttribute(25, "draggable", "true");
            builder.AddAttribute(26, "data-value", curDNDItem);
            builder.AddAttribute(27, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleDragStart(e, curDNDItem)));
            builder.AddAttribute(28, "ondragend", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleDragEnd(e)));

            builder.AddMarkupContent(29, "\r\n              ");
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "draganddrop-itemcontent");
            // A drop on an item's content targets that item's own Order, for example 2 for the
            // third sample item.
            builder.AddAttribute(32, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order)));
            // Keeps the drop from bubbling to the group container, whose handler would otherwise
            // also run with the group count.
            builder.AddEventStopPropagationAttribute(33, "ondrop", true);
            // HandleMove also runs on every dragover across the content, not only on drop, with
            // the same target.
            builder.AddAttribute(34, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order)));
            builder.AddEventStopPropagationAttribute(35, "ondragover", true);
            builder.AddAttribute(36, "style", "height:1em; overflow-y:visible;");
            builder.AddMarkupContent(37, "\r\n                ");
            builder.AddContent(38, curDNDItem.Item);
            builder.AddMarkupContent(39, "\r\n              ");
            builder.CloseElement();

            builder.AddMarkupContent(40, "\r\n              ");
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "draganddrop-dropafter");
            // The strip targets the next slot: Order 2 yields 3. In the sample, the last item
            // (Order 6) yields 7, the same as the group-level count.
            builder.AddAttribute(43, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order + 1)));
            builder.AddEventStopPropagationAttribute(44, "ondrop", true);
            builder.AddAttribute(45, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order + 1)));
            builder.AddEventStopPropagationAttribute(46, "ondragover", true);
            builder.AddAttribute(47, "style", "height:.4em;");
            builder.CloseElement();

            builder.AddMarkupContent(48, "\r\n            ");
            builder.CloseElement();
            builder.AddMarkupContent(49, "\r\n");
          }

          builder.AddContent(50, "        ");
          builder.CloseElement();
          builder.AddMarkupContent(51, "\r\n      ");
          builder.CloseElement();
          builder.AddMarkupContent(52, "\r\n");
        }
      }

      builder.CloseElement();
    }
  }
}
