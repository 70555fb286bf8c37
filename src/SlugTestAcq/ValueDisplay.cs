using System;
using System.Drawing;
using System.Windows.Forms;

namespace SlugTestAcq
{
	/// <summary>
	/// A caption over a value. Device events set Value from serial-port threads, so the setter
	/// hands itself to the UI thread when it has to.
	/// </summary>
	internal class ValueDisplay : UserControl
	{
		private readonly Label titleLabel = new Label { Dock = DockStyle.Top, Height = 18 };

		private readonly Label valueLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight, Font = new Font(FontFamily.GenericSansSerif, 14.25f) };

		public ValueDisplay()
		{
			BorderStyle = BorderStyle.FixedSingle;
			Controls.Add(valueLabel);
			Controls.Add(titleLabel);
		}

		public string Title
		{
			get { return titleLabel.Text; }
			set { titleLabel.Text = value; }
		}

		public string Value
		{
			get { return valueLabel.Text; }
			set
			{
				if (!InvokeRequired)
				{
					valueLabel.Text = value;
				}
				// A closed wizard page can still be subscribed to the device; its values are dropped.
				else if (!IsDisposed)
				{
					BeginInvoke(new Action(() => valueLabel.Text = value));
				}
			}
		}
	}
}
