/*
 * A Windows Forms wizard that steps through an ordered list of setup pages and holds the
 * acquisition settings they edit. The constructor builds three pages and can mark the first two as
 * excluded, and OnShown displays the first included page. Next calls the current page's
 * OnNextOrFinished and then moves forward past excluded pages. Previous moves back without that
 * call, and Finish calls it and then closes with OK. Every setter that changes a value re-runs
 * UpdateButtons, except FileNameIndex and ZeroValue, so changing a setting can enable or disable
 * navigation.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Collections.Generic;

using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using SlugTestAcq.Acquisition;

namespace SlugTestAcq.Wizard
{
	public class SlugTestSetup : Form, AcquisitionSettings
	{
		#region Fields

		private IList<SetupPage> pages;
		private SetupPage currentPage;

		private string filePath;
		private string fileName;
		private bool autoNumberName;
		private int fileNameIndex;

		private DigitalIO.PressureRegulator sensor;

		private int frequency;
		private float zeroValue;
		#endregion

		#region Controls

		private System.ComponentModel.IContainer components;
		private Panel pagePanel;
		private Button finishButton;
		private Button nextButton;
		private Button previousButton;
		private Button cancelButton;
		#endregion

		#region Properties

		private SetupPage GetCurrentPage()
		{
			return currentPage;
		}

		/// <summary>
		/// BeforeShow runs before the page joins pagePanel. The client area then takes the page's
		/// width and changes height by the difference between page and panel heights: with the
		/// designer's 463 client height and 420 panel, a 300-high page gives 463 - 420 + 300 = 343.
		/// </summary>
		private void SetCurrentPage(SetupPage page)
		{
			pagePanel.Controls.Clear();

			if (page != null)
			{
				page.BeforeShow();
			}
			
			currentPage = page;

			if (currentPage != null)
				pagePanel.Controls.Add(currentPage);

			ClientSize = new System.Drawing.Size(currentPage.Width, ClientSize.Height - pagePanel.Height + currentPage.Height);

			page.Shown();
		}

		#endregion

		#region Constructor

		internal SlugTestSetup(SerialSensor context, bool skipFirstPages = false)
		{
			autoNumberName = true;
			fileNameIndex = 1;
			sensor = DigitalIO.PressureRegulator.PR1;

			InitializeComponent();

			pages = new List<SetupPage>();

			AdvancedChannelSelectionPage firstPage = new AdvancedChannelSelectionPage(this);
			// The minimum width is the span of the button row: the cancel button's left edge is at
			// 226 and the finish button's right edge is at 491 + 75 = 566, so every page is at
			// least 340 wide.
			firstPage.SetMinimumWidth(finishButton.Right - cancelButton.Left);
			pages.Add(firstPage);

			ZeroPage secondPage = new ZeroPage(this, context);
			secondPage.SetMinimumWidth(finishButton.Right - cancelButton.Left);
			pages.Add(secondPage);

			FileNamePage thirdPage = new FileNamePage(this);
			thirdPage.SetMinimumWidth(finishButton.Right - cancelButton.Left);
			pages.Add(thirdPage);

			// Only the file name page stays included, so the wizard opens directly on it.
			if (skipFirstPages)
			{
				pages[0].Exclude();
				pages[1].Exclude();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Pages are disposed here when disposing, because only the current page sits in
		/// pagePanel. The others are not child controls, so base.Dispose would not reach them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (SetupPage c in pages)
				{
					c.Dispose();
				}
			}

			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
					
			if (pages.Count() == 0)
			{
				cancelButton_Click(this, null);
			}

			// List order is wizard order, so the first included page in the list is shown first.
			SetCurrentPage(pages.First(page => page.IsIncluded()));

			UpdateButtons();
		}
		
		private void finishButton_Click(object sender, EventArgs e)
		{
			GetCurrentPage().OnNextOrFinished();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void nextButton_Click(object sender, EventArgs e)
		{
			GetCurrentPage().OnNextOrFinished();
			SetCurrentPage(GetNextPage());
			UpdateButtons();
		}

		private void previousButton_Click(object sender, EventArgs e)
		{
			// Going back does not call OnNextOrFinished on the page being left.
			SetCurrentPage(GetPreviousPage());
			UpdateButtons();
		}

		/// <summary>
		/// When the page can continue, exactly one of Next and Finish is enabled, and Finish only
		/// when no later page is included. With skipFirstPages, Finish is the only one that can be
		/// enabled, and Previous stays disabled because both earlier pages are excluded.
		/// </summary>
		private void UpdateButtons()
		{
			if (GetCurrentPage() == null)
				return;

			if (GetCurrentPage().CanContinue)
			{
				bool hasNext = GetNextPage() != null;

				nextButton.Enabled = hasNext;
				finishButton.Enabled = !hasNext;
			}
			else
			{
				nextButton.Enabled = false;
				finishButton.Enabled = false;
			}

			previousButton.Enabled = GetPreviousPage() != null;
		}

		/// <summary>
		/// SkipWhile drops the pages before the current one and leaves the current page first.
		/// FirstOrDefault then passes over it and any excluded page, and yields null at the end of
		/// the list.
		/// </summary>
		private SetupPage GetNextPage()
		{
			IEnumerable<SetupPage> remaining = pages.SkipWhile(page => GetCurrentPage() != null && page != GetCurrentPage());

			if (remaining == null)
				return null;

			return remaining.FirstOrDefault(page => page != GetCurrentPage() && page.IsIncluded());
		}

		/// <summary>
		/// TakeWhile keeps only the pages before the current one. Reversing them finds the nearest
		/// earlier included page.
		/// </summary>
		private SetupPage GetPreviousPage()
		{
			IEnumerable<SetupPage> preceding = pages.TakeWhile(page => GetCurrentPage() != null && page != GetCurrentPage());

			if (preceding == null)
				return null;

			return preceding.Reverse().FirstOrDefault(next => next.IsIncluded());
		}

		public void DPCDFCIGJOPKGGNOFIAMONLEBPGMFMDEBGPD(SetupPage page)
		{
		}

		public void RefreshButtons(SetupPage page)
		{
			UpdateButtons();
		}

		#endregion

		#region Events

		public event EventHandler PFBKKIDLGJANBLLOKOIDPMEKBMHMPCPAECID;

		#endregion

		#region DataExchange

		public string FilePath
		{
			get
			{
				return filePath;
			}

			// A full path is split into directory and name. For example, data\run.csv becomes
			// filePath "data" and fileName "run", and the extension is dropped. Null or empty
			// clears both fields.
			set
			{
				if (value == filePath)
					return;

				if (string.IsNullOrEmpty(value))
				{
					fileName = "";
					filePath = "";
				}
				else
				{
					filePath = System.IO.Path.GetDirectoryName(value);
					fileName = System.IO.Path.GetFileNameWithoutExtension(value);
				}

				UpdateButtons();
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}

			set
			{
				if (value == fileName)
					return;

				fileName = value;
				UpdateButtons();
			}
		}

		public bool AutoNumberName
		{
			get
			{
				return autoNumberName;
			}

			set
			{
				if (value == autoNumberName)
					return;

				autoNumberName = value;
				UpdateButtons();
			}
		}

		public int FileNameIndex
		{
			get
			{
				return fileNameIndex;
			}

			set
			{
				fileNameIndex = value;
			}
		}

		/// <summary>
		/// The result joins the directory, a separator string, the name, an index suffix formatted
		/// with a format string only when AutoNumberName is set, and a closing string.
		/// </summary>
		public string FullPathName
		{
			get
			{
				string suffix;

				if (!AutoNumberName)
					suffix = "";
				else
				{
					suffix = FileNameIndex.ToString(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4176));
				}
				return FilePath + FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4184) + FileName + suffix + FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4190);
			}
		}

		public DigitalIO.PressureRegulator Sensor
		{
			get
			{
				return sensor;
			}

			set
			{
				if (ReferenceEquals(value, sensor))
					return;

				sensor = value;
				UpdateButtons();
			}
		}

		public int Frequency
		{
			get
			{
				return frequency;
			}

			set
			{
				if (value == frequency)
					return;

				frequency = value;
				UpdateButtons();
			}
		}

		public float ZeroValue
		{
			get
			{
				return zeroValue;
			}

			set
			{
				zeroValue = value;
			}
		}
		#endregion

		#region Components

		/// <summary>
		/// The 43-pixel strip below pagePanel (463 - 420) holds the buttons, and SetCurrentPage
		/// keeps that strip while resizing to fit each page.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlugTestSetup));
			pagePanel = new System.Windows.Forms.Panel();
			finishButton = new System.Windows.Forms.Button();
			nextButton = new System.Windows.Forms.Button();
			previousButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pagePanel
			// 
			pagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			pagePanel.Location = new System.Drawing.Point(1, 1);
			pagePanel.Name = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4202);
			pagePanel.Size = new System.Drawing.Size(576, 420);
			pagePanel.TabIndex = 0;
			// 
			// finishButton
			// 
			finishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			finishButton.Location = new System.Drawing.Point(491, 428);
			finishButton.Name = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4226);
			finishButton.Size = new System.Drawing.Size(75, 23);
			finishButton.TabIndex = 1;
			finishButton.Text = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4256);
			finishButton.UseVisualStyleBackColor = true;
			finishButton.Click += finishButton_Click;
			// 
			// nextButton
			// 
			nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			nextButton.Location = new System.Drawing.Point(400, 428);
			nextButton.Name = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4274);
			nextButton.Size = new System.Drawing.Size(75, 23);
			nextButton.TabIndex = 2;
			nextButton.Text = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4300);
			nextButton.UseVisualStyleBackColor = true;
			nextButton.Click += nextButton_Click;
			// 
			// previousButton
			// 
			previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			previousButton.Location = new System.Drawing.Point(319, 428);
			previousButton.Name = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4318);
			previousButton.Size = new System.Drawing.Size(75, 23);
			previousButton.TabIndex = 3;
			previousButton.Text = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4352);
			previousButton.UseVisualStyleBackColor = true;
			previousButton.Click += previousButton_Click;
			// 
			// cancelButton
			// 
			cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			cancelButton.Location = new System.Drawing.Point(226, 428);
			cancelButton.Name = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4370);
			cancelButton.Size = new System.Drawing.Size(75, 23);
			cancelButton.TabIndex = 4;
			cancelButton.Text = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4400);
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += cancelButton_Click;
			// 
			// SlugTestSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(578, 463);
			this.Controls.Add(cancelButton);
			this.Controls.Add(previousButton);
			this.Controls.Add(nextButton);
			this.Controls.Add(finishButton);
			this.Controls.Add(pagePanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)resources.GetObject(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4418));
			MaximizeBox = false;
			this.Name = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4442);
			this.Text = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4478);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
