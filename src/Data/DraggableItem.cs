/*
 * Wraps any value with a group name, a sort order and a fresh GUID string as its identity.
 */
using System;

namespace WelveZo.Data
{
  public class DraggableItem<T>
  {
    public string GroupName { get; set; } = "";

    public DraggableItem()
    {
      Id = Guid.NewGuid().ToString();
    }

    public string Id { get; private set; }

    public int Order { get; set; }

    public T Item { get; set; }
  }
}
