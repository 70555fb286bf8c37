/*
 * Lets the user take the sensor's current reading as the zero value in the acquisition settings.
 * BeforeShow subscribes to the reader's ValueReceived event, and OnNextOrFinished unsubscribes. In
 * between, each reading is kept in lastReading and shown in the current-value display. A click on
 * the button copies lastReading into settings.ZeroValue and shows it in the zero display.
 * ArrangeControls centres and stacks the three controls whenever the minimum width changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace SlugTestAcq.Wizard
{
	internal partial class ZeroPage : SetupPage
	{
		private Button setZeroButton;

		private Acquisition.AcquisitionSettings settings;

		private SerialSensor reader;

		private ValueDisplay currentValueLabel;

		private ValueDisplay zeroValueLabel;

		private float lastReading;

		/// <summary>
		/// Chains to the private constructor first, so InitializeComponent has built the controls
		/// before the reader and settings are stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZeroPage(Acquisition.AcquisitionSettings settings, SerialSensor reader)
			: this()
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
			this.reader = reader;
			this.settings = settings;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ZeroPage()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ArrangeControls()
		{
			this.SuspendLayout();
			// The width is set before the Left values below are computed from Width.
			SetPageWidth(GetMinimumWidth());
			// Centres horizontally with integer division; with 653 and a 150-wide label, Left is
			// 251.
			currentValueLabel.Left = (Width - currentValueLabel.Width) / 2;
			zeroValueLabel.Left = (Width - zeroValueLabel.Width) / 2;
			setZeroButton.Left = (Width - setZeroButton.Width) / 2;
			// The controls are stacked top to bottom with 8-pixel gaps, so each Top depends on the
			// one above.
			currentValueLabel.Top = GetTopMargin() + 8;
			zeroValueLabel.Top = currentValueLabel.Bottom + 8;
			setZeroButton.Top = zeroValueLabel.Bottom + 8;
			// Passes the stack's height, measured from the same base as the first label's offset.
			SetPageHeight(setZeroButton.Bottom - GetTopMargin());
			// Pairs with SuspendLayout above, so the moves and resizes are applied in one layout
			// pass.
			this.ResumeLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			setZeroButton = new Button();
			zeroValueLabel = new ValueDisplay();
			currentValueLabel = new ValueDisplay();
			this.SuspendLayout();
			setZeroButton.Font = new Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4696), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			setZeroButton.Location = new Point(245, 201);
			setZeroButton.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4740);
			setZeroButton.Size = new Size(128, 38);
			setZeroButton.TabIndex = 2;
			setZeroButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4764);
			setZeroButton.UseVisualStyleBackColor = true;
			setZeroButton.Click += SetZeroButton_Click;
			zeroValueLabel.Location = new Point(0, 0);
			zeroValueLabel.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4798);
			zeroValueLabel.Size = new Size(150, 55);
			zeroValueLabel.TabIndex = 4;
			zeroValueLabel.TabStop = false;
			zeroValueLabel.Title = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4826);
			currentValueLabel.Location = new Point(399, 141);
			currentValueLabel.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4838);
			currentValueLabel.Size = new Size(150, 55);
			currentValueLabel.TabIndex = 3;
			currentValueLabel.Title = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4868);
			Controls.Add(currentValueLabel);
			Controls.Add(zeroValueLabel);
			Controls.Add(setZeroButton);
			Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4882);
			Size = new Size(653, 417);
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetZeroButton_Click(object sender, EventArgs e)
		{
			// Stores the most recent reading; if no reading has arrived since the page was
			// created, this stores 0.
			settings.ZeroValue = lastReading;
			zeroValueLabel.Value = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4914), settings.ZeroValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void OnMinimumWidthChanged()
		{
			// Positions are recomputed for the new width before the base handler runs.
			ArrangeControls();
			base.OnMinimumWidthChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void BeforeShow()
		{
			// Paired with the removal in OnNextOrFinished, so readings reach this page only while
			// it is the active step.
			reader.ValueReceived += Reader_ValueReceived;
			base.BeforeShow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Shown()
		{
			base.Shown();
			setZeroButton.Focus();
			// Shows the zero already stored in the settings, so a value set on an earlier visit
			// appears again on return.
			zeroValueLabel.Value = settings.ZeroValue.ToString(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4930));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void OnNextOrFinished()
		{
			// Removes the handler added in BeforeShow, so the page stops updating after the user
			// moves on and a later BeforeShow does not attach it twice.
			reader.ValueReceived -= Reader_ValueReceived;
			base.OnNextOrFinished();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Reader_ValueReceived(object sender, float value)
		{
			// Kept so a later click on the set-zero button stores the value shown here.
			lastReading = value;
			currentValueLabel.Value = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(4938), value);
		}
	}
}
