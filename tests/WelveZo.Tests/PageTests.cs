using System.Linq;
using AngleSharp.Dom;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using WelveZo.Data;
using WelveZo.Pages;
using Xunit;

namespace WelveZo.Tests
{
  public class PageTests : BunitContext
  {
    public PageTests()
    {
      // As Program registers it.
      Services.AddSingleton<SampleDataService>();
    }

    /// <summary>
    /// Each group's items in the order shown, e.g. "1: 1.2 2.3" for Group 1 holding "Group 1, Item 2"
    /// then "Group 2, Item 3".
    /// </summary>
    private static string[] Groups(IElement container)
    {
      return container.QuerySelectorAll(".draganddrop-group").Select(group =>
        group.QuerySelector(".draganddrop-groupname").TextContent.Replace("Group ", "") + ":" + string.Concat(
          group.QuerySelectorAll(".draganddrop-itemcontent").Select(item => " " + item.TextContent.Trim()
            .Replace("Group ", "").Replace(", Item ", "."))))
        .ToArray();
    }

    private static IElement Item(IElement container, string text)
    {
      return container.QuerySelectorAll(".draganddrop-itemcontent").Single(item => item.TextContent.Trim() == text);
    }

    private static IElement Group(IElement container, string name)
    {
      return container.QuerySelectorAll(".draganddrop-groupname").Single(group => group.TextContent == name);
    }

    private IElement RenderList()
    {
      return Render<DragAndDropSampleList>().Find(".draganddrop-container");
    }

    /// <summary>
    /// Dragstart on the item, a drop on the target, then dragend; the live dragover has its own test.
    /// The target is found after dragstart, whose re-render replaces the event handlers.
    /// </summary>
    private static void Drag(IElement container, string text, System.Func<IElement> target)
    {
      Item(container, text).ParentElement.DragStart();
      target().Drop();
      container.QuerySelectorAll(".draganddrop-item").First().DragEnd();
    }

    [Fact]
    public void WelcomePageShowsBothSamplesDivFirst()
    {
      var page = Render<Index>();

      Assert.Contains("Welcome", page.Find("h1").TextContent);
      Assert.Contains("Drag and Drop - Live Reorder", page.Find(".preview-panel-title").TextContent);
      var samples = page.FindAll(".preview-panel-page .draganddrop-container");
      Assert.Equal(2, samples.Count);
      Assert.Equal(21, samples[0].QuerySelectorAll("div.draganddrop-item").Length);
      Assert.Equal(21, samples[1].QuerySelectorAll("li.draganddrop-item").Length);
      Assert.All(samples, sample => Assert.Equal(3, Groups(sample).Length));
    }

    [Fact]
    public void DragOverAnItemOfTheSameGroupTakesItsPlaceWhileDragging()
    {
      var list = RenderList();

      Item(list, "Group 1, Item 1").ParentElement.DragStart();
      Item(list, "Group 1, Item 3").DragOver();

      Assert.Equal("1: 1.2 1.3 1.1 1.4 1.5 1.6 1.7", Groups(list)[0]);
      Item(list, "Group 1, Item 1").Drop();
      Assert.Equal("1: 1.2 1.3 1.1 1.4 1.5 1.6 1.7", Groups(list)[0]);
    }

    [Fact]
    public void DropOnAnItemOrTheStripBelowItMovesToThatSlotOfAnotherGroup()
    {
      var list = RenderList();

      Drag(list, "Group 1, Item 1", () => Item(list, "Group 2, Item 3"));
      Drag(list, "Group 1, Item 2", () => Item(list, "Group 3, Item 1").NextElementSibling);

      Assert.Equal(new[]
      {
        "1: 1.3 1.4 1.5 1.6 1.7",
        "2: 2.1 2.2 1.1 2.3 2.4 2.5 2.6 2.7",
        "3: 3.1 1.2 3.2 3.3 3.4 3.5 3.6 3.7"
      }, Groups(list));
    }

    [Fact]
    public void DropOnAGroupHeaderOrItsEmptyAreaAppends()
    {
      var list = RenderList();

      Drag(list, "Group 1, Item 1", () => Group(list, "Group 2"));
      Drag(list, "Group 1, Item 2", () => Group(list, "Group 3").ParentElement);

      Assert.Equal("2: 2.1 2.2 2.3 2.4 2.5 2.6 2.7 1.1", Groups(list)[1]);
      Assert.Equal("3: 3.1 3.2 3.3 3.4 3.5 3.6 3.7 1.2", Groups(list)[2]);
    }

    [Fact]
    public void ASampleIgnoresMovesWhileItHasNoCurrentItem()
    {
      var page = Render<Index>();
      // Found again each time: a sample's re-render replaces the welcome page's elements.
      IElement Sample(int index) => page.FindAll(".draganddrop-container")[index];
      var before = Groups(Sample(1));

      // A drag started in the div sample passes over and drops on the list sample.
      Item(Sample(0), "Group 1, Item 1").ParentElement.DragStart();
      Item(Sample(1), "Group 2, Item 3").DragOver();
      Item(Sample(1), "Group 2, Item 3").Drop();
      Assert.Equal(before, Groups(Sample(1)));

      // Drag end forgets the item, so a later dragover moves nothing.
      Item(Sample(0), "Group 1, Item 1").ParentElement.DragEnd();
      Item(Sample(0), "Group 2, Item 3").DragOver();
      Assert.Equal("1: 1.1 1.2 1.3 1.4 1.5 1.6 1.7", Groups(Sample(0))[0]);
    }

    [Fact]
    public void DivSampleAtItsOwnRouteMovesAnItem()
    {
      var div = Render<DragAndDropSampleDiv>().Find(".draganddrop-container");

      Drag(div, "Group 1, Item 1", () => Item(div, "Group 2, Item 3"));

      Assert.Equal("2: 2.1 2.2 1.1 2.3 2.4 2.5 2.6 2.7", Groups(div)[1]);
    }

    [Fact]
    public void IntroLabelFlipsBetweenMoreAndLess()
    {
      var intro = Render<DragAndDropSampleIntroduction>();

      Assert.Equal("more", intro.Find("label[for=more-less-check]").TextContent);
      intro.Find("#more-less-check").Change(false);
      Assert.Equal("less", intro.Find("label[for=more-less-check]").TextContent);
      intro.Find("#more-less-check").Change(true);
      Assert.Equal("more", intro.Find("label[for=more-less-check]").TextContent);
    }

    [Fact]
    public void UnknownAddressShowsNotFoundMessage()
    {
      Services.GetRequiredService<NavigationManager>().NavigateTo("/nothing-here");

      Assert.Contains("nothing at this address", Render<App>().Markup);
    }

    [Fact]
    public void MovesKeepEachGroupsOrderWithoutGapsAndClampPastTheEnd()
    {
      var list = RenderList();

      // Onto its own position: dragover repeats and nothing changes.
      Item(list, "Group 1, Item 4").ParentElement.DragStart();
      Item(list, "Group 1, Item 4").DragOver();
      Item(list, "Group 1, Item 4").DragOver();
      Assert.Equal("1: 1.1 1.2 1.3 1.4 1.5 1.6 1.7", Groups(list)[0]);

      // The strip below the last item of its own group is past the end: the item goes last.
      Drag(list, "Group 1, Item 1", () => Item(list, "Group 1, Item 7").NextElementSibling);
      Assert.Equal("1: 1.2 1.3 1.4 1.5 1.6 1.7 1.1", Groups(list)[0]);

      // Moving 1.3 out closes its gap: the strip below 1.4, now second, must be the third slot.
      Drag(list, "Group 1, Item 3", () => Item(list, "Group 2, Item 1"));
      Drag(list, "Group 1, Item 6", () => Item(list, "Group 1, Item 4").NextElementSibling);
      Assert.Equal("1: 1.2 1.4 1.6 1.5 1.7 1.1", Groups(list)[0]);
      // The group it joined has no duplicate: 1.3 took slot 0, so onto 2.1 is now slot 1.
      Drag(list, "Group 1, Item 7", () => Item(list, "Group 2, Item 1"));
      Assert.Equal("2: 1.3 1.7 2.1 2.2 2.3 2.4 2.5 2.6 2.7", Groups(list)[1]);
    }

    [Fact]
    public void AGroupThatLosesItsLastItemIsNoLongerShown()
    {
      var list = RenderList();

      for (var item = 1; item <= 7; item++)
      {
        Drag(list, $"Group 3, Item {item}", () => Group(list, "Group 1"));
      }

      Assert.Equal(new[] { "1", "2" }, list.QuerySelectorAll(".draganddrop-groupname").Select(g => g.TextContent.Replace("Group ", "")));
    }
  }
}
