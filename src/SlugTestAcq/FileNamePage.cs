/*
 * A wizard page for choosing the output file of an acquisition, working on the settings object
 * passed to its constructor. Browsing stores the picked path in those settings and the checkbox
 * stores the auto-number flag; both then show the resulting full path and warn if that file
 * already exists. Each time the page is shown, the earlier choice is cleared, and CanContinue
 * stays false until a path and name are set that point to no existing file.
 */
using System;
using System.Windows.Forms;

namespace SlugTestAcq
{
  internal partial class FileNamePage : Wizard.SetupPage
  {
    private Label titleLabel;
    private Label pathLabel;
    private Button browseButton;
    private CheckBox autoNumberCheckBox;
    private Acquisition.AcquisitionSettings fileOptions;

    public FileNamePage(Acquisition.AcquisitionSettings settings)
      : this()
    {
      RuntimeCheck.Guard.Verify();
      this.fileOptions = settings;
    }

    private FileNamePage()
    {
      this.InitializeComponent();
    }

    internal override void OnMinimumWidthChanged()
    {
      this.AdjustLayout();
      base.OnMinimumWidthChanged();
    }

    private void AdjustLayout()
    {
      this.SuspendLayout();
      foreach (Control c in new Control[4]
      {
        this.autoNumberCheckBox,
        this.browseButton,
        this.pathLabel,
        this.titleLabel
      })
      {
        c.Left += this.GetLeftMargin();
        c.Top += this.GetTopMargin();
      }
      this.SetPageWidth(508);
      // The height runs from the top margin to the checkbox's bottom edge. With Top 65 and height
      // 22, that is 87 for any margin, since the margin is added and then subtracted.
      this.SetPageHeight(this.autoNumberCheckBox.Bottom - this.GetTopMargin());
      this.ResumeLayout();
    }

    private void InitializeComponent()
    {
      this.titleLabel = new Label();
      this.pathLabel = new Label();
      this.browseButton = new Button();
      this.autoNumberCheckBox = new CheckBox();
      this.SuspendLayout();
      this.titleLabel.AutoSize = true;
      this.titleLabel.Font = new System.Drawing.Font(StringResources.Decoder.GetString(3368), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.titleLabel.Location = new System.Drawing.Point(3, 10);
      this.titleLabel.Name = StringResources.Decoder.GetString(3412);
      this.titleLabel.Size = new System.Drawing.Size(105, 18);
      this.titleLabel.TabIndex = 0;
      this.titleLabel.Text = StringResources.Decoder.GetString(3428);
      this.pathLabel.AutoSize = true;
      this.pathLabel.Font = new System.Drawing.Font(StringResources.Decoder.GetString(3458), 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.pathLabel.Location = new System.Drawing.Point(3, 38);
      this.pathLabel.Name = StringResources.Decoder.GetString(3502);
      this.pathLabel.Size = new System.Drawing.Size(0, 24);
      this.pathLabel.TabIndex = 1;
      this.browseButton.Font = new System.Drawing.Font(StringResources.Decoder.GetString(3534), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.browseButton.Location = new System.Drawing.Point(114, 3);
      this.browseButton.Name = StringResources.Decoder.GetString(3578);
      this.browseButton.Size = new System.Drawing.Size(83, 32);
      this.browseButton.TabIndex = 2;
      this.browseButton.Text = StringResources.Decoder.GetString(3608);
      this.browseButton.UseVisualStyleBackColor = true;
      this.browseButton.Click += new EventHandler(this.BrowseButton_Click);
      this.autoNumberCheckBox.AutoSize = true;
      this.autoNumberCheckBox.Checked = true;
      this.autoNumberCheckBox.CheckState = CheckState.Checked;
      this.autoNumberCheckBox.Font = new System.Drawing.Font(StringResources.Decoder.GetString(3632), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.autoNumberCheckBox.Location = new System.Drawing.Point(7, 65);
      this.autoNumberCheckBox.Name = StringResources.Decoder.GetString(3676);
      this.autoNumberCheckBox.Size = new System.Drawing.Size(175, 22);
      this.autoNumberCheckBox.TabIndex = 0;
      this.autoNumberCheckBox.Text = StringResources.Decoder.GetString(3708);
      this.autoNumberCheckBox.UseVisualStyleBackColor = true;
      this.autoNumberCheckBox.CheckedChanged += new EventHandler(this.AutoNumberCheckBox_CheckedChanged);
      this.Controls.Add(this.autoNumberCheckBox);
      this.Controls.Add(this.browseButton);
      this.Controls.Add(this.pathLabel);
      this.Controls.Add(this.titleLabel);
      this.Name = StringResources.Decoder.GetString(3754);
      this.Size = new System.Drawing.Size(323, 178);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    internal override void BeforeShow()
    {
      // Clearing these makes CanContinue return false until a file is chosen again.
      this.fileOptions.FileNameIndex = 1;
      this.fileOptions.FileName = "";
      this.fileOptions.FilePath = "";
      this.autoNumberCheckBox.Checked = this.fileOptions.AutoNumberName;
      base.BeforeShow();
    }

    internal override void Shown()
    {
      this.browseButton.Focus();
      base.Shown();
    }

    private void AutoNumberCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      this.fileOptions.AutoNumberName = this.autoNumberCheckBox.Checked;
      // FullPathName is read after the flag is stored, so the label shows the path under the new
      // setting.
      this.pathLabel.Text = this.fileOptions.FullPathName;
      if (!System.IO.File.Exists(this.fileOptions.FullPathName))
        return;
      MessageBox.Show(StringResources.Decoder.GetString(3812), StringResources.Decoder.GetString(3960));
    }

    public override bool CanContinue
    {
      get
      {
        string filePath = this.fileOptions.FilePath;
        string fileName = this.fileOptions.FileName;
        // All three must hold, so an empty path, an empty name or an existing file blocks
        // continuing.
        return !string.IsNullOrEmpty(filePath) && !string.IsNullOrEmpty(fileName) && !System.IO.File.Exists(this.fileOptions.FullPathName);
      }
    }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
      using (SaveFileDialog saveFileDialog = new SaveFileDialog())
      {
        saveFileDialog.AddExtension = true;
        saveFileDialog.DefaultExt = StringResources.Decoder.GetString(3988);
        // The dialog's own overwrite prompt is off; an existing file is reported below and blocked
        // by CanContinue.
        saveFileDialog.OverwritePrompt = false;
        if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
          return;
        this.fileOptions.FilePath = saveFileDialog.FileName;
        this.pathLabel.Text = this.fileOptions.FullPathName;
        if (!System.IO.File.Exists(this.fileOptions.FullPathName))
          return;
        MessageBox.Show(StringResources.Decoder.GetString(4000), StringResources.Decoder.GetString(4148));
      }
    }
  }
}
