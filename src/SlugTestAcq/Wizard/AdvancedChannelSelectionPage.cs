/*
 * Lets the user pick one of two channels and one of four sample rates, and writes each choice into
 * a shared AcquisitionSettings. Each radio button's Tag carries its value, and the CheckedChanged
 * handlers turn the newly checked button's Tag into settings.Sensor or settings.Frequency.
 * ArrangeControls rebuilds the layout from preferred sizes whenever the minimum width changes, and
 * reports the page's width and height. CanContinue reads the same settings, so the public
 * constructor has to store them before it checks the default buttons.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SlugTestAcq.Acquisition;


namespace SlugTestAcq.Wizard
{
    internal partial class AdvancedChannelSelectionPage : SetupPage
    {
        private RadioButton channel2RadioButton;
        private RadioButton channel1RadioButton;
        private GroupBox sampleRateGroupBox;
        private RadioButton rate10RadioButton;
        private RadioButton rate5RadioButton;
        private RadioButton rate2RadioButton;
        private RadioButton rate1RadioButton;
        
        private GroupBox channelsGroupBox;
        /// <summary>
        /// Shared with the caller. The handlers write into it and CanContinue reads it, so it must
        /// be set before any button is checked.
        /// </summary>
        private AcquisitionSettings settings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdvancedChannelSelectionPage(AcquisitionSettings settings) : this()
        {
            global::SlugTestAcq.Runtime.Bootstrapper.Initialize();
            this.settings = settings;
            // Runs after this.settings is assigned, so the CheckedChanged handlers fired here
            // write into the given settings. Checking the last rate and channel 2 seeds Frequency
            // with 10 and Sensor with the channel 2 sensor, so CanContinue holds before the user
            // touches anything.
            rate10RadioButton.Checked = channel2RadioButton.Checked = true;
        }

        /// <summary>
        /// Private, so outside code builds the page only through the public constructor, which
        /// chains here to create the controls first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AdvancedChannelSelectionPage()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void OnMinimumWidthChanged()
        {
            // Layout runs before the base call, so the page width and height are already updated
            // when it runs.
            ArrangeControls();
            base.OnMinimumWidthChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ArrangeControls()
        {
            // Lays out each group as one row, with 8-pixel gaps, that starts at the box's
            // DisplayRectangle top. For example, if channel 1 is 40 wide, it spans x 8 to 48 and
            // channel 2 starts at 56.
            SuspendLayout();

            channelsGroupBox.Location = new System.Drawing.Point(
                GetLeftMargin(),
                GetTopMargin());

            // PreferredSize replaces the designer sizes, so the row follows the text and font.
            channel1RadioButton.Size = channel1RadioButton.PreferredSize;
            channel2RadioButton.Size = channel2RadioButton.PreferredSize;

            channel1RadioButton.Location = new System.Drawing.Point(8, channelsGroupBox.DisplayRectangle.Top);
            channel2RadioButton.Location = new System.Drawing.Point(channel1RadioButton.Right + 8, channel1RadioButton.Top);
            // Fits the box around its last button, plus an 8-pixel margin on the right and bottom.
            channelsGroupBox.ClientSize = new System.Drawing.Size(channel2RadioButton.Right + 8, channel2RadioButton.Bottom + 8);

            // The rate box sits 8 pixels to the right of the channels box, on the same top margin.
            sampleRateGroupBox.Location = new System.Drawing.Point(
                channelsGroupBox.Right + 8,
                GetTopMargin());

            rate1RadioButton.Size = rate1RadioButton.PreferredSize;
            rate2RadioButton.Size = rate2RadioButton.PreferredSize;
            rate5RadioButton.Size = rate5RadioButton.PreferredSize;
            rate10RadioButton.Size = rate10RadioButton.PreferredSize;

            rate1RadioButton.Location = new System.Drawing.Point(8, sampleRateGroupBox.DisplayRectangle.Top);
            rate2RadioButton.Location = new System.Drawing.Point(rate1RadioButton.Right + 8, rate1RadioButton.Top);
            rate5RadioButton.Location = new System.Drawing.Point(rate2RadioButton.Right + 8, rate2RadioButton.Top);
            rate10RadioButton.Location = new System.Drawing.Point(rate5RadioButton.Right + 8, rate5RadioButton.Top);
            sampleRateGroupBox.ClientSize = new System.Drawing.Size(rate10RadioButton.Right + 8, rate10RadioButton.Bottom + 8);

            SetPageWidth(sampleRateGroupBox.Right + 8);
            // The height is measured from the top margin, so the margin is not counted in the page
            // height.
            SetPageHeight(sampleRateGroupBox.Bottom - GetTopMargin());

            ResumeLayout();
        }

        /// <summary>
        /// Positions and sizes set here are replaced when ArrangeControls runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.channelsGroupBox = new System.Windows.Forms.GroupBox();
            this.channel2RadioButton = new System.Windows.Forms.RadioButton();
            this.channel1RadioButton = new System.Windows.Forms.RadioButton();
            this.sampleRateGroupBox = new System.Windows.Forms.GroupBox();
            this.rate10RadioButton = new System.Windows.Forms.RadioButton();
            this.rate5RadioButton = new System.Windows.Forms.RadioButton();
            this.rate2RadioButton = new System.Windows.Forms.RadioButton();
            this.rate1RadioButton = new System.Windows.Forms.RadioButton();
            
            this.channelsGroupBox.SuspendLayout();
            this.sampleRateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.channelsGroupBox.Controls.Add(this.channel2RadioButton);
            this.channelsGroupBox.Controls.Add(this.channel1RadioButton);
            this.channelsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.channelsGroupBox.Name = "groupBox2";
            this.channelsGroupBox.Size = new System.Drawing.Size(78, 100);
            this.channelsGroupBox.TabIndex = 0;
            this.channelsGroupBox.TabStop = false;
            this.channelsGroupBox.Text = "Channels";
            // 
            // _c1
            // 
            this.channel2RadioButton.AutoSize = true;
            this.channel2RadioButton.Location = new System.Drawing.Point(6, 61);
            this.channel2RadioButton.Name = "_c1";
            this.channel2RadioButton.Size = new System.Drawing.Size(69, 22);
            this.channel2RadioButton.TabIndex = 1;
            this.channel2RadioButton.Tag = "2";
            this.channel2RadioButton.Text = "&2 );";
            this.channel2RadioButton.UseVisualStyleBackColor = true;
            this.channel2RadioButton.CheckedChanged += new System.EventHandler(this.ChannelRadioButton_CheckedChanged);
            // 
            // _c0
            // 
            this.channel1RadioButton.AutoSize = true;
            this.channel1RadioButton.Location = new System.Drawing.Point(6, 38);
            this.channel1RadioButton.Name = "_c0";
            this.channel1RadioButton.Size = new System.Drawing.Size(69, 22);
            this.channel1RadioButton.TabIndex = 0;
            this.channel1RadioButton.Tag = "1";
            this.channel1RadioButton.Text = "&1 );";
            this.channel1RadioButton.UseVisualStyleBackColor = true;
            this.channel1RadioButton.CheckedChanged += new System.EventHandler(this.ChannelRadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.sampleRateGroupBox.Controls.Add(this.rate10RadioButton);
            this.sampleRateGroupBox.Controls.Add(this.rate5RadioButton);
            this.sampleRateGroupBox.Controls.Add(this.rate2RadioButton);
            this.sampleRateGroupBox.Controls.Add(this.rate1RadioButton);
            this.sampleRateGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleRateGroupBox.Location = new System.Drawing.Point(84, 3);
            this.sampleRateGroupBox.Name = "groupBox1";
            this.sampleRateGroupBox.Size = new System.Drawing.Size(78, 100);
            this.sampleRateGroupBox.TabIndex = 1;
            this.sampleRateGroupBox.TabStop = false;
            this.sampleRateGroupBox.Text = "Sample rate";
            // 
            // radioButton5
            // 
            this.rate10RadioButton.AutoSize = true;
            this.rate10RadioButton.Location = new System.Drawing.Point(6, 77);
            this.rate10RadioButton.Name = "radioButton5";
            this.rate10RadioButton.Size = new System.Drawing.Size(65, 22);
            this.rate10RadioButton.TabIndex = 3;
            this.rate10RadioButton.Tag = "10";
            this.rate10RadioButton.Text = "10/s";
            this.rate10RadioButton.UseVisualStyleBackColor = true;
            this.rate10RadioButton.CheckedChanged += new System.EventHandler(this.SampleRateRadioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.rate5RadioButton.AutoSize = true;
            this.rate5RadioButton.Location = new System.Drawing.Point(12, 58);
            this.rate5RadioButton.Name = "radioButton4";
            this.rate5RadioButton.Size = new System.Drawing.Size(57, 22);
            this.rate5RadioButton.TabIndex = 2;
            this.rate5RadioButton.Tag = "5";
            this.rate5RadioButton.Text = "5/s";
            this.rate5RadioButton.UseVisualStyleBackColor = true;
            this.rate5RadioButton.CheckedChanged += new System.EventHandler(this.SampleRateRadioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.rate2RadioButton.AutoSize = true;
            this.rate2RadioButton.Location = new System.Drawing.Point(6, 42);
            this.rate2RadioButton.Name = "radioButton3";
            this.rate2RadioButton.Size = new System.Drawing.Size(57, 22);
            this.rate2RadioButton.TabIndex = 1;
            this.rate2RadioButton.Tag = "2";
            this.rate2RadioButton.Text = "2/s";
            this.rate2RadioButton.UseVisualStyleBackColor = true;
            this.rate2RadioButton.CheckedChanged += new System.EventHandler(this.SampleRateRadioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            this.rate1RadioButton.AutoSize = true;
            this.rate1RadioButton.Location = new System.Drawing.Point(6, 19);
            this.rate1RadioButton.Name = "radioButton1";
            this.rate1RadioButton.Size = new System.Drawing.Size(57, 22);
            this.rate1RadioButton.TabIndex = 0;
            this.rate1RadioButton.Tag = "1";
            this.rate1RadioButton.Text = "1/s";
            this.rate1RadioButton.UseVisualStyleBackColor = true;
            this.rate1RadioButton.CheckedChanged += new System.EventHandler(this.SampleRateRadioButton_CheckedChanged);
            // 
            // AdvancedChannelSelectionPage
            // 
            this.Controls.Add(this.sampleRateGroupBox);
            this.Controls.Add(this.channelsGroupBox);
            this.Name = "AdvancedChannelSelectionPage";
            this.Size = new System.Drawing.Size(219, 150);
            this.channelsGroupBox.ResumeLayout(false);
            this.channelsGroupBox.PerformLayout();
            this.sampleRateGroupBox.ResumeLayout(false);
            this.sampleRateGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SampleRateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // Checking one button in a group also fires this event on the button it unchecks.
            // Returning on that event keeps only the newly checked rate.
            if (!radioButton.Checked)
            {
                return;
            }

            // The Tag holds the rate in readings per second as digits, so "5" becomes
            // Frequency 5. A Tag that is not an integer throws here.
            settings.Frequency = int.Parse(radioButton.Tag.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChannelRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // Skips the event raised for the button losing its check, as the rate handler does.
            if (!radioButton.Checked)
            {
                return;
            }

            // A Tag other than "1" or "2" leaves Sensor unchanged.
            switch (radioButton.Tag.ToString())
            {
                case "1":
                    settings.Sensor = DigitalIO.PressureRegulator.PR1;
                    break;
                case "2":
                    settings.Sensor = DigitalIO.PressureRegulator.PR2;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Shown()
        {
            channelsGroupBox.Focus();
            base.Shown();
        }

        /// <summary>
        /// Both a sensor and a positive rate are needed. The default checks in the public
        /// constructor already satisfy both.
        /// </summary>
        public override bool CanContinue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return settings.Sensor != null && settings.Frequency > 0; }
        }
    }
}
