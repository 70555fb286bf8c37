/*
 * Checks that the wizard page base raises each of its seven events from the matching On method, in
 * call order, and that a page has no Modified flag or Data by default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SlugTestAcq.Wizard;
using Xunit;

public class WizardPageModelTests
{
	/// <summary>
	/// A minimal concrete page; RaiseAllowedChanged exposes the two protected raisers.
	/// </summary>
	sealed class Page : WizardPage
	{
		public override bool HelpEnabled { get { return false; } }
		public override bool NextAllowed { get { return true; } }
		public override bool BackAllowed { get { return true; } }
		public override void Apply() { }
		public void RaiseAllowedChanged() { OnNextAllowedChanged(); OnBackAllowedChanged(); }
	}

	[Fact]
	public void EachOnMethodRaisesItsEvent()
	{
		var page = new Page();
		var raised = new List<string>();
		page.NextAllowedChanged += (o, e) => raised.Add("NextAllowedChanged");
		page.BackAllowedChanged += (o, e) => raised.Add("BackAllowedChanged");
		page.Enter += (o, e) => raised.Add("Enter");
		page.BackOrCancel += (o, e) => raised.Add("BackOrCancel");
		page.NextOrFinishing += (o, e) => raised.Add("NextOrFinishing");
		page.NextOrFinished += (o, e) => raised.Add("NextOrFinished");
		page.PrevTestClicked += (o, e) => raised.Add("PrevTestClicked");

		page.RaiseAllowedChanged();
		page.OnEnter();
		page.OnBackOrCancel();
		page.OnNextOrFinishing(new CancelEventArgs());
		page.OnNextOrFinished();
		page.OnPrevTestClicked();

		// One entry per call shows that each On method raises its own event once and no other.
		Assert.Equal(new[] { "NextAllowedChanged", "BackAllowedChanged", "Enter", "BackOrCancel", "NextOrFinishing", "NextOrFinished", "PrevTestClicked" }, raised);
		Assert.False(page.Modified);
		Assert.Null(((IWizardPage)page).Data);
	}
}
