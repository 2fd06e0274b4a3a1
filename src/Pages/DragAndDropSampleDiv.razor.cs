using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using WelveZo.Data;
using System.Linq;

namespace WelveZo.Pages
{
  /// <summary>
  /// The "div soup" version of DragAndDropSampleList: the same groups, items, class names and
  /// handlers, with div elements where the list uses ul and li. Also rendered first inside the
  /// welcome page preview.
  /// </summary>
  [Route("/dnd-div")]
  public class DragAndDropSampleDiv : DragAndDropSampleBase
  {
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      // No DragAndDropSampleIntroduction here: on the welcome page the list sample shows it, and a
      // second copy would repeat the checkbox id that its label toggles.
      builder.AddMarkupContent(0, "<h3>Drag And Drop Sample - Using Divs</h3>\r\n\r\n");

      builder.OpenElement(1, "div");
      builder.AddAttribute(2, "class", "draganddrop-container");

      if (draggableItems == null || draggableItems.Count() == 0)
      {
        builder.AddMarkupContent(3, "<p>TODO: Display empty list</p>\r\n");
      }
      else
      {
        var groupNames = draggableItems
          .Select(x => x.GroupName)
          .Distinct()
          .OrderBy(groupName => groupName);

        foreach (var curDNDGroup in groupNames)
        {
          builder.OpenElement(4, "div");
          builder.AddAttribute(5, "class", "draganddrop-group");
          // As in the list sample: the inline script lets the browser drop on the group, and a drop
          // outside any item appends at the group's item count, taken when the drop happens.
          builder.AddAttribute(6, "ondragover", "event.preventDefault();");
          builder.AddAttribute(7, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this,
            (DragEventArgs e) => HandleMove(e, curDNDGroup, draggableItems.Count(d => d.GroupName == curDNDGroup))));
          builder.AddEventPreventDefaultAttribute(8, "ondrop", true);

          builder.OpenElement(9, "div");
          builder.AddAttribute(10, "class", "draganddrop-groupname");
          builder.AddContent(11, curDNDGroup);
          builder.CloseElement();

          builder.OpenElement(12, "div");
          builder.AddAttribute(13, "class", "draganddrop-item-list");

          var groupItems = draggableItems
            .Where(x => x.GroupName == curDNDGroup)
            .OrderBy(x => x.Order);

          foreach (DraggableItem<string> curDNDItem in groupItems)
          {
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "draganddrop-item");
            builder.AddAttribute(16, "draggable", "true");
            builder.AddAttribute(17, "data-value", curDNDItem);
            builder.AddAttribute(18, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleDragStart(e, curDNDItem)));
            builder.AddAttribute(19, "ondragend", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleDragEnd(e)));

            // The content takes the item's Order and the strip below it Order + 1; both stop the
            // drop and dragover from reaching the group, which would append the item instead.
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "draganddrop-itemcontent");
            builder.AddAttribute(22, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order)));
            builder.AddEventStopPropagationAttribute(23, "ondrop", true);
            builder.AddAttribute(24, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order)));
            builder.AddEventStopPropagationAttribute(25, "ondragover", true);
            builder.AddAttribute(26, "style", "height:1em; overflow-y:visible;");
            builder.AddContent(27, curDNDItem.Item);
            builder.CloseElement();

            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "draganddrop-dropafter");
            builder.AddAttribute(30, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order + 1)));
            builder.AddEventStopPropagationAttribute(31, "ondrop", true);
            builder.AddAttribute(32, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this,
              (DragEventArgs e) => HandleMove(e, curDNDGroup, curDNDItem.Order + 1)));
            builder.AddEventStopPropagationAttribute(33, "ondragover", true);
            builder.AddAttribute(34, "style", "height:.4em;");
            builder.CloseElement();

            builder.CloseElement();
          }

          builder.CloseElement();
          builder.CloseElement();
        }
      }

      builder.CloseElement();
    }
  }
}
