/*
 * Tests the binding library in two parts. The first is a four-source builder that pushes a
 * combining function's result to a target, optionally gated by an update condition. The second is
 * a property node that follows one member of an INotifyPropertyChanged parent. Source raises
 * ValueChanged on each set, and Target records each pushed value in order, so the tests compare
 * Target.Values with sums worked out by hand. Gauge counts reads of Name, which shows whether the
 * node read the member when the change was raised or only when Value was asked for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using SlugTestAcq.Binding;
using Xunit;

public class BindingTests
{
	sealed class Source : IValueSource<int>
	{
		int value;
		public Source(int value) { this.value = value; }
		/// <summary>
		/// The setter raises ValueChanged without comparing values, so even assigning the current
		/// value triggers a push.
		/// </summary>
		public int Value { get { return value; } set { this.value = value; ValueChanged?.Invoke(this, EventArgs.Empty); } }
		public event EventHandler ValueChanged;
	}

	sealed class Target : IValueTarget<int>
	{
		/// <summary>
		/// Holds every pushed value in order, so the push made at construction and the later pushes
		/// can be checked together.
		/// </summary>
		public readonly List<int> Values = new List<int>();
		public void SetValue(int value) { Values.Add(value); }
	}

	// The parent object a node reads its member from.
	sealed class Gauge : INotifyPropertyChanged
	{
		string name;
		public int Reads;
		public Gauge(string name) { this.name = name; }
		/// <summary>
		/// Each get of Name increments Reads, so a test can tell exactly when the node read the
		/// member.
		/// </summary>
		public string Name { get { Reads++; return name; } }
		public void Rename(string value) { name = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name")); }
		public event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>
	/// The node reads holder.Current.Name, so assigning Current swaps the parent; the node only
	/// sees the new parent after Refresh.
	/// </summary>
	sealed class Holder { public Gauge Current; }

	readonly Target target = new Target();
	/// <summary>
	/// The sources start at 1, 2, 3 and 4, so the first Sum pushed is 10.
	/// </summary>
	readonly Source[] s = { new Source(1), new Source(2), new Source(3), new Source(4) };

	FourSourceBindingBuilder<object, int, int, int, int, int> Builder()
	{
		return new FourSourceBindingBuilder<object, int, int, int, int, int>(this, target, new BindingOptions(), s[0], s[1], s[2], s[3]);
	}

	static int Sum(int a, int b, int c, int d) { return a + b + c + d; }

	// Counts the node's changes in changes[0] without reading its value.
	// The owner of a node calls UpdateParent once it has replaced the object holding the parent.
	sealed class Node : PropertyValueNode
	{
		public Node(MemberExpression e) : base(e) { }
		public void Refresh() { UpdateParent(); }
	}

	static Node NameNode(Holder holder, int[] changes)
	{
		Expression<Func<string>> e = () => holder.Current.Name;
		var node = new Node((MemberExpression)e.Body);
		node.ValueChanged += (o, a) => changes[0]++;
		return node;
	}

	[Fact]
	public void TargetReceivesTheFunctionAtOnceAndAfterASourceChanges()
	{
		// WithFunc pushes 1+2+3+4 = 10 at once; setting the fourth source to 40 pushes 1+2+3+40 =
		// 46.
		Builder().WithFunc(Sum);
		s[3].Value = 40;
		Assert.Equal(new[] { 10, 46 }, target.Values);
	}

	[Fact]
	public void NothingIsPushedWhileTheConditionFails()
	{
		// The first source is 1, so a > 1 fails and setting s[1] to 5 pushes nothing; setting the
		// first source to 2 then pushes 2+5+3+4 = 14.
		Builder().WithUpdateCondition((a, b, c, d) => a > 1).WithFunc(Sum);
		s[1].Value = 5;
		Assert.Empty(target.Values);
		s[0].Value = 2;
		Assert.Equal(new[] { 14 }, target.Values);
	}

	[Fact]
	public void AConditionSetAfterWithFuncDoesNotApply()
	{
		var builder = Builder();
		builder.WithFunc(Sum);
		// This always-false condition is added after WithFunc, so setting the first source to 0
		// still pushes 0+2+3+4 = 9.
		builder.WithUpdateCondition((a, b, c, d) => false);
		s[0].Value = 0;
		Assert.Equal(new[] { 10, 9 }, target.Values);
	}

	[Fact]
	public void ANullSourceThrows()
	{
		Assert.Throws<ArgumentNullException>(() => new FourSourceBindingBuilder<object, int, int, int, int, int>(this, target, new BindingOptions(), s[0], s[1], null, s[3]));
	}

	[Fact]
	public void NodeReadsTheMemberOnlyWhenAskedAfterTheParentReportsAChange()
	{
		var gauge = new Gauge("a");
		var changes = new int[1];
		var node = NameNode(new Holder { Current = gauge }, changes);
		// Taken after construction, so reads made while the node is being built do not count.
		int reads = gauge.Reads;

		// The rename raises exactly one change but does not read Name; the first read happens when
		// Value is asked for.
		gauge.Rename("b");
		Assert.Equal(1, changes[0]);
		Assert.Equal(reads, gauge.Reads);
		Assert.Equal("b", node.Value);
		Assert.Equal(reads + 1, gauge.Reads);

		// After Dispose the node no longer listens, so a later rename leaves the count at 1.
		node.Dispose();
		gauge.Rename("c");
		Assert.Equal(1, changes[0]);
	}

	[Fact]
	public void NewParentRaisesAChangeOnlyForADifferentValue()
	{
		var holder = new Holder { Current = new Gauge("a") };
		var changes = new int[1];
		var node = NameNode(holder, changes);

		// A new parent whose Name equals the old value raises nothing; a different value raises
		// exactly one change.
		holder.Current = new Gauge("a");
		node.Refresh();
		Assert.Equal(0, changes[0]);

		holder.Current = new Gauge("b");
		node.Refresh();
		Assert.Equal(1, changes[0]);
		Assert.Equal("b", node.Value);
	}

	[Fact]
	public void ParentWithNoValueGivesNullAndOneChange()
	{
		var holder = new Holder { Current = new Gauge("a") };
		var changes = new int[1];
		var node = NameNode(holder, changes);

		holder.Current = null;
		node.Refresh();
		// The second Refresh finds null again, so the two calls together raise only one change.
		node.Refresh();
		Assert.False(node.HasValue);
		Assert.Null(node.Value);
		Assert.Equal(1, changes[0]);
	}
}
