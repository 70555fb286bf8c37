using System.Collections.Generic;
using SlugTestAcq.Events;
using Xunit;

public class ItemEventArgsTests
{
	[Fact]
	public void NoEntryHasPositionMinusOneAndTheCollectionShowsLaterChanges()
	{
		Assert.Equal(-1, new ItemEventArgs().GetIndex());

		var items = new List<string> { "a" };
		var args = new ItemEventArgs("a", 0, items);
		items.Add("b");
		Assert.Equal(new[] { "a", "b" }, (IEnumerable<string>)args.GetItems());
	}
}
