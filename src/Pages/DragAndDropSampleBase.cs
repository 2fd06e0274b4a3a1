using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using WelveZo.Data;

namespace WelveZo.Pages
{
  /// <summary>
  /// Items and drag handlers shared by the list and div samples; each sample instance holds its
  /// own items, so two samples on one page never move each other's.
  /// </summary>
  public class DragAndDropSampleBase : ComponentBase
  {
    [Inject]
    private SampleDataService SampleDataService { get; set; }

    protected List<DraggableItem<string>> draggableItems;

    /// <summary>
    /// The item being dragged from this sample; null while no drag started here.
    /// </summary>
    private DraggableItem<string> curItem;

    protected override void OnInitialized()
    {
      draggableItems = SampleDataService.GenerateSampleDraggableItems();
    }

    protected void HandleDragStart(DragEventArgs e, DraggableItem<string> item)
    {
      curItem = item;
    }

    protected void HandleDragEnd(DragEventArgs e)
    {
      curItem = null;
    }

    /// <summary>
    /// Moves the dragged item into the group so that it takes the given position there; a
    /// position past the group's end means its end.
    /// </summary>
    protected void HandleMove(DragEventArgs e, string groupName, int position)
    {
      // A drag that started in another sample, or outside the page, has no current item here.
      if (curItem == null)
      {
        return;
      }

      var oldGroupName = curItem.GroupName;
      var newGroup = GroupItems(groupName).Where(x => x != curItem).ToList();
      newGroup.Insert(Math.Min(position, newGroup.Count), curItem);
      curItem.GroupName = groupName;

      // Renumbering both groups closes the gap left in the old one; the item's own position
      // renumbers to what it was, so repeated dragovers change nothing.
      Renumber(newGroup);
      Renumber(GroupItems(oldGroupName).ToList());
    }

    private IEnumerable<DraggableItem<string>> GroupItems(string groupName)
    {
      return draggableItems.Where(x => x.GroupName == groupName).OrderBy(x => x.Order);
    }

    private static void Renumber(List<DraggableItem<string>> groupItems)
    {
      for (var order = 0; order < groupItems.Count; order++)
      {
        groupItems[order].Order = order;
      }
    }
  }
}
