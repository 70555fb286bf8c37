using System;
using System.Windows.Forms;

namespace SlugTestAcq.Wizard
{
	/// <summary>
	/// Base of the wizard's pages. The wizard gives each page the width of its button row and then
	/// sizes itself to the page, so a page is that width plus a margin on each side.
	/// </summary>
	public class SetupPage : UserControl
	{
		private const int PageMargin = 12;

		private int minimumWidth;

		private bool excluded;

		public void SetMinimumWidth(int width)
		{
			minimumWidth = width;
			OnMinimumWidthChanged();
		}

		public int GetMinimumWidth()
		{
			return minimumWidth;
		}

		public void Exclude()
		{
			excluded = true;
		}

		public bool IsIncluded()
		{
			return !excluded;
		}

		public virtual bool CanContinue
		{
			get { return true; }
		}

		internal virtual void OnMinimumWidthChanged()
		{
		}

		internal virtual void BeforeShow()
		{
		}

		internal virtual void Shown()
		{
		}

		internal virtual void OnNextOrFinished()
		{
		}

		protected int GetLeftMargin()
		{
			return PageMargin;
		}

		protected int GetTopMargin()
		{
			return PageMargin;
		}

		protected void SetPageWidth(int width)
		{
			Width = Math.Max(width, minimumWidth) + 2 * PageMargin;
		}

		/// <summary>
		/// The height is given from the top margin down, so both margins are added back.
		/// </summary>
		protected void SetPageHeight(int height)
		{
			Height = height + 2 * PageMargin;
		}
	}
}
