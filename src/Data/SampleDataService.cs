/*
 * Builds 21 sample string items: Group 1 to Group 3, each holding seven items with Order 0 through
 * 6, added group by group.
 */
using System.Collections.Generic;

namespace WelveZo.Data
{
  public class SampleDataService
  {
    public List<DraggableItem<string>> GenerateSampleDraggableItems()
    {
      var result = new List<DraggableItem<string>>();
      for (var groupIDX = 0; groupIDX < 3; groupIDX++)
      {
        for (var itemIDX = 0; itemIDX < 7; itemIDX++)
        {
          result.Add(new DraggableItem<string>()
          {
            GroupName = $"Group {groupIDX + 1}",
            Order = itemIDX,
            Item = $"Group {groupIDX + 1}, Item {itemIDX + 1}"
          });
        }
      }
      return result;
    }
  }
}
