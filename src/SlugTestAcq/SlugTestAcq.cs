/*
 * Runs a slug-test acquisition session on a form. The setup wizard supplies the sensor frequency,
 * regulator, directory, base file name, zero offset and numbering mode, and setting Started then
 * clears the graph and starts the serial sensor. Each averaged point from the sensor arrives in
 * ControllerDataPointCreated. There the zero value is subtracted and the point is converted,
 * displayed, written to the data logger, kept in graphData and plotted in red while recording or
 * blue otherwise. BeginButton_Click opens and closes log files through the data logger, and the
 * Recording setter updates the buttons and the file number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fennoro.Components.Graphing;
namespace SlugTestAcq
{
    public class SlugTestAcq : Form
    {
        #region Private Fields

        /// <summary>
        /// Side length in pixels of the square record icon built in the constructor.
        /// </summary>
        const float circleWidth = 10f;
        /// <summary>
        /// Icon shown on the begin button while a recording is running.
        /// </summary>
        Image circle;
        /// <summary>
        /// Every converted point since the last session start; Units replays it to redraw both
        /// lines in the other unit.
        /// </summary>
        private List<DigitalIO.PressureRefs> graphData;
        /// <summary>
        /// Base file name from the setup wizard; with auto numbering the Number setter appends the
        /// formatted number to it.
        /// </summary>
        string statusFilename;
        private int number;
        bool autoNumber;
        /// <summary>
        /// Offset subtracted from each raw Y value before conversion, taken from the setup wizard.
        /// </summary>
        float zeroValue;
        bool started;
        string filePath;
        bool recording;
        DataLogger dataLogger;
        DigitalIO.PressureRegulator regulator;
        private SlugTestUnits slugTestUnits;
        /// <summary>
        /// True after the graph auto-scales and false after the user sets an axis range; it decides
        /// how the X axis follows new points.
        /// </summary>
        private bool autoScaled;
        /// <summary>
        /// Recording state of the last plotted point; a mismatch with recording marks the first
        /// point after a switch.
        /// </summary>
        private bool wasRecording;
        /// <summary>
        /// Open annotation for the current non-recording stretch, or null while recording; its
        /// right edge is set when recording starts.
        /// </summary>
        private AnnotationLine rightBoundAnnotation;
        /// <summary>
        /// Line for points taken while recording.
        /// </summary>
        private GraphLine redLine;
        /// <summary>
        /// Line for points taken while not recording.
        /// </summary>
        private GraphLine blueLine;
        #endregion Private Fields

        #region Controls

        private System.ComponentModel.IContainer components;
        private BackgroundWorker backgroundWorker;
        private SingleLineGraph graph;
        private SerialSensor serialSensor;
        private Button beginButton;
        private Button startButton;
        private ValueDisplay hourBox;
        private ValueDisplay inMetersBox;
        private ValueDisplay readingBox;
        private ValueDisplay inFeetBox;
        private FileSystemWatcher fileSystemWatcher;
        private TextBox filenameTextBox;
        private Label filenameLabel;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem exitMenu;
        private ToolStripMenuItem unitsMenu;
        private ToolStripMenuItem feetMenu;
        private ToolStripMenuItem metersMenu;
        private Button refreshButton;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem aboutMenu;
        #endregion Controls

        /// <summary>
        /// Number has a private setter, so only this form changes it, and it starts at 1.
        /// </summary>
        public int Number
        {
            get { return number; }
            private set
            {
                // With manual names the setter leaves both the field and the text box alone, so
                // the increment after a recording has an effect only in auto mode.
                if (!autoNumber)
                {
                    return;
                }
                number = value;
                // Writing the text box raises TextChanged, so UpdateButtonEnabled runs again.
                filenameTextBox.Text = statusFilename + number.ToString(StringTable.Get(0));
            }
        }

        public bool Started
        {
            get { return started; }
            set
            {
                startButton.Text = value ? StringTable.Get(24) : StringTable.Get(8);
                // Uses value rather than Started because the field is only assigned further down.
                beginButton.Enabled = value && !string.IsNullOrEmpty(filenameTextBox.Text);
                if (beginButton.Enabled)
                {
                    beginButton.Focus();
                }
                started = value;
                // The file name box is editable only when names are not auto-numbered.
                filenameTextBox.Enabled = !autoNumber;
                // The label is auto-sized and its text depends on Directory, so it is moved to end
                // at the text box's left edge.
                filenameLabel.Left = filenameTextBox.Left - filenameLabel.Width;
                // Starting or stopping a session wipes both lines and all annotations and opens a
                // new annotation over the whole X range; the first recording start closes it.
                redLine.Clear();
                blueLine.Clear();
                graph.ClearAnnotations();
                rightBoundAnnotation = new AnnotationLine(float.NegativeInfinity, float.PositiveInfinity);
                graph.AddAnnotation(rightBoundAnnotation);
                graph.AutoScale();
                // graphData is cleared only on start, so after a stop the old points can still be
                // redrawn in the other unit.
                if (value)
                {
                    graphData.Clear();
                    serialSensor.StartRecording();
                }
                else
                {
                    serialSensor.StopRecording();
                }
            }
        }

        public string Directory
        {
            get
            {
                return filePath;
            }
            private set
            {
                filePath = value;
                // The label shows the directory between two fixed text pieces.
                filenameLabel.Text = StringTable.Get(38) + value + StringTable.Get(62);
            }
        }

        private bool Recording
        {
            get { return recording; }
            set
            {
                // Start/stop is locked while a file is being written, so a session cannot end
                // mid-recording.
                startButton.Enabled = !value;
                filenameTextBox.Enabled = !value && !autoNumber;
                // On stop the button loses the colours SetLightSwitch may have left. In manual
                // mode the name box is emptied, and through TextChanged that disables the begin
                // button until a new name is typed.
                if (!value)
                {
                    beginButton.Image = null;
                    beginButton.Text = StringTable.Get(68);
                    beginButton.ForeColor = Color.Black;
                    beginButton.BackColor = SystemColors.Control;
                    Number++;
                    if (!autoNumber)
                    {
                        filenameTextBox.Text = "";
                        filenameTextBox.Focus();
                    }
                }
                else
                {
                    // While recording the button shows the record icon, and SetLightSwitch flashes
                    // its colours.
                    beginButton.Text = StringTable.Get(86);
                    beginButton.Image = circle;
                }
                // The graph does not react here; ControllerDataPointCreated sees the change at the
                // next point by comparing with wasRecording.
                recording = value;
            }
        }

        private SlugTestUnits Units
        {
            get { return slugTestUnits; }
            set
            {
                // Selecting the current unit again does nothing, so the lines are not re-plotted.
                if (slugTestUnits == value)
                {
                    return;
                }
                // Both lines are rebuilt in the new unit from the stored data before the field
                // changes. Each point goes back onto the line that matches how it was taken,
                // recorded or not, and the first point after each switch also onto the other line,
                // where ControllerDataPointCreated makes the two lines meet.
                var wasRecorded = false;
                foreach (var data in graphData)
                {
                    if (data.Recorded)
                    {
                        redLine[data.Time] = value == SlugTestUnits.Feet ? data.Feet : data.Meters;
                    }
                    else
                    {
                        blueLine[data.Time] = value == SlugTestUnits.Feet ? data.Feet : data.Meters;
                    }
                    if (data.Recorded != wasRecorded)
                    {
                        (data.Recorded ? blueLine : redLine)[data.Time] = value == SlugTestUnits.Feet ? data.Feet : data.Meters;
                        wasRecorded = data.Recorded;
                    }
                }
                graph.YAxis.UnitText = value == SlugTestUnits.Feet ? StringTable.Get(118) : StringTable.Get(110);
                graph.AutoScale();
                // Assigned last; the loop above reads value, not the old field.
                slugTestUnits = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run before InitializeGraph and before the lines are added,
        /// because it creates the graph. The device handlers are attached before RefreshDevices, so
        /// the first port probe reaches them. Frequency 10 replaces the 0 set in
        /// InitializeComponent until the wizard sets its own.
        /// </summary>
        public SlugTestAcq()
        {
            InitializeAppColors.Initialize();
            circle = new Bitmap(Properties.Resources.record, new Size((int)circleWidth, (int)circleWidth));
            graphData = new List<DigitalIO.PressureRefs>();
            number = 1;
            filePath = "";
            slugTestUnits = SlugTestUnits.Feet;
            autoScaled = true;
            InitializeComponent();
            InitializeGraph();
            dataLogger = new DataLogger();
            serialSensor.Frequency = 10;
            regulator = DigitalIO.PressureRegulator.PR1;
            redLine = graph.GraphLines.Add();
            redLine.LineColor = Color.Red;
            blueLine = graph.GraphLines.Add();
            blueLine.LineColor = Color.Blue;
            serialSensor.DeviceFound += device_Connected;
            serialSensor.DeviceNotFound += device_ConnectionFailed;
            RefreshDevices();
        }

        /// <summary>
        /// Turns off nearly all user interaction with the graph, leaving only alternate Y axis
        /// zoom. It sets axis titles, fixes the Y axis at two decimals with a minimum of 0, and
        /// hooks the events that keep autoScaled current. It changes the permission objects that
        /// InitializeComponent assigned.
        /// </summary>
        private void InitializeGraph()
        {
            graph.UserPermissions.Grid.WheelScroll = false;
            graph.UserPermissions.Grid.MouseScroll = false;
            graph.UserPermissions.Grid.Zoom = false;
            graph.UserPermissions.WheelZoom = false;
            graph.UserPermissions.MouseZoom = false;
            graph.UserPermissions.Graph.Copy = false;
            graph.UserPermissions.Graph.Print = false;
            graph.UserPermissions.Graph.SaveImage = false;
            graph.UserPermissions.Graph.ExportData = false;
            graph.UserPermissions.Graph.Properties = false;
            graph.UserPermissions.Graph.Zoom = false;
            graph.UserPermissions.Graph.Measure = false;
            graph.UserPermissions.Graph.Annotate = false;
            graph.UserPermissions.Graph.Cursor = false;
            graph.UserPermissions.Graph.Legend = false;
            graph.UserPermissions.PrimaryHorizAxis.Scale = false;
            graph.UserPermissions.PrimaryHorizAxis.AutoScale = false;
            graph.UserPermissions.PrimaryHorizAxis.ZoomOut = false;
            graph.UserPermissions.PrimaryHorizAxis.Zoom = false;
            graph.UserPermissions.PrimaryVerticalAxis.Zoom = false;
            graph.UserPermissions.PrimaryVerticalAxis.Scale = false;
            graph.UserPermissions.PrimaryVerticalAxis.AutoScale = false;
            graph.UserPermissions.PrimaryVerticalAxis.ZoomOut = false;
            graph.UserPermissions.AltYVerticalAxis.Zoom = true;
            graph.UserPermissions.AltYVerticalAxis.ZoomOut = false;
            graph.UserPermissions.AltYVerticalAxis.Pan = false;
            graph.UserPermissions.AltYVerticalAxis.Scale = false;
            graph.UserPermissions.AltYVerticalAxis.AutoScale = false;
            graph.XAxis.Text = StringTable.Get(126);
            graph.XAxis.UnitText = StringTable.Get(138);
            graph.YAxis.Text = StringTable.Get(148);
            graph.YAxis.UnitText = StringTable.Get(160);
            graph.YAxis.Precision = 2;
            graph.YAxis.UsesAutoPrecision = false;
            graph.YAxis.Min = 0f;
            graph.ForeColor = Color.LightGray;
            graph.AnnotationsVisible = true;

            graph.XAxis.AxisRangeUpdatedManually += Axis_AxisRangeUpdatedManually;
            graph.YAxis.AxisRangeUpdatedManually += Axis_AxisRangeUpdatedManually;
            graph.AutoScaled += graph_AutoScaled;
        }

        private void graph_AutoScaled(object sender, EventArgs e)
        {
            autoScaled = true;
        }

        private void Axis_AxisRangeUpdatedManually(object sender, EventArgs e)
        {
            autoScaled = false;
        }

        /// <summary>
        /// The event may come from another thread, so the enable is marshalled to the button's
        /// thread when needed.
        /// </summary>
        private void device_ConnectionFailed(object sender, EventArgs e)
        {
            if (refreshButton.InvokeRequired)
            {
                refreshButton.Invoke(new Action(() => refreshButton.Enabled = true));
            }
            else
            {
                refreshButton.Enabled = true;
            }
            // Enabling the button here runs RefreshButton_EnabledChanged, which puts it back in its
            // retry state before the message is shown.
            MessageBox.Show(StringTable.Get(168));
        }

        /// <summary>
        /// A found device makes the start button usable and hides the refresh button; both changes
        /// are marshalled when raised off the UI thread.
        /// </summary>
        private void device_Connected(object sender, EventArgs e)
        {
            if (startButton.InvokeRequired)
            {
                startButton.Invoke(new Action(() => startButton.Enabled = true));
            }
            else
            {
                startButton.Enabled = true;
            }
            if (refreshButton.InvokeRequired)
            {
                refreshButton.Invoke(new Action(() => refreshButton.Visible = false));
            }
            else
            {
                refreshButton.Visible = false;
            }
        }

        private void ControllerDataPointCreated(object sender, PointF e)
        {
            // Points come from a serial-port thread; the rest of this runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<PointF>(ControllerDataPointCreated), sender, e);
                return;
            }
            // X is the elapsed time value; it is also the graph's X coordinate.
            hourBox.Value = e.X.ToString(StringTable.Get(252));
            var adjustedY = e.Y - zeroValue;

            // The current recording flag goes to the conversion with the time and zeroed reading.
            var data = regulator.DigitalToPressure(e.X, adjustedY, recording);
            readingBox.Value = data.Reading.ToString(StringTable.Get(260));
            inFeetBox.Value = data.Feet.ToString(StringTable.Get(268));
            inMetersBox.Value = data.Meters.ToString(StringTable.Get(276));

            dataLogger.Write(data);
            graphData.Add(data);
            // A point goes on the red line while recording and on the blue line otherwise.
            var currentLine = recording ? redLine : blueLine;
            var opposite = recording ? blueLine : redLine;
            currentLine.Add(e.X, Units == SlugTestUnits.Feet ? data.Feet : data.Meters);
            // At a switch the same point is also put on the line just left, so the two lines join.
            // A NaN value 0.001 later ends that line there. Example: recording starts at x = 42:
            // red gets (42, y), blue gets (42, y) and (42.001, NaN).
            if (recording != wasRecording)
            {
                opposite.Add(e.X, Units == SlugTestUnits.Feet ? data.Feet : data.Meters);
                opposite.Add(e.X + 0.001f, float.NaN);
                wasRecording = recording;
                // The annotation marks non-recording stretches. Stopping at x opens one from x to
                // +infinity; starting again at x' sets its right edge to x' and drops the
                // reference.
                if (rightBoundAnnotation == null)
                {
                    rightBoundAnnotation = new AnnotationLine(e.X, float.PositiveInfinity);
                    graph.AddAnnotation(rightBoundAnnotation);
                }
                else
                {
                    rightBoundAnnotation.Right = e.X;
                    rightBoundAnnotation = null;
                }
            }

            SetLightSwitch(e.X);

            // scroll X axis
            if (autoScaled)
            {
                graph.AutoScale();
                if (graph.XAxis.Range > 300f)
                {
                    graph.XAxis.Min = graph.XAxis.Max - 300f;
                }
            }
            else
            {
                if (e.X > graph.XAxis.Max)
                {
                    graph.XAxis.Max += 10f;
                }
                graph.Invalidate();
            }
        }

        /// <summary>
        /// Flashes the begin button once per whole X unit while recording: an even floor of x gives
        /// white on red, an odd one the default look. Example: x = 3.7 floors to 3, which is odd,
        /// so the default colours show.
        /// </summary>
        private void SetLightSwitch(float x)
        {
            if (!Recording)
            {
                return;
            }
            if ((int)Math.Floor(x) % 2 == 0)
            {
                beginButton.BackColor = Color.White;
                beginButton.ForeColor = Color.Red;
            }
            else
            {
                beginButton.BackColor = SystemColors.Control;
                beginButton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Starts recording to the file defined by <see cref="Directory"/> and the file name box, or stops a running recording.
        /// </summary>
        private void BeginButton_Click(object sender, EventArgs e)
        {
            // The logger is stopped before Recording is cleared, so the file is closed before the
            // button, name and number are reset.
            if (Recording)
            {
                dataLogger.Stop();
                Recording = false;
            }
            else
            {
                // The file path is the session directory joined with whatever the name box holds
                // at the moment of the click.
                var path = Path.Combine(Directory, filenameTextBox.Text);
                // Recording only starts if the data logger could open the file. If it couldn't,
                // Recording is set to false, and that also moves the file number on.
                Recording = dataLogger.Start(path, serialSensor.Frequency, regulator);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The serial sensor is disposed before the base close handling runs.
            serialSensor.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// Provides the <see cref="Button"/> for starting/stopping a session.
        /// </summary>
        private void StartStopSession_Click(object sender, EventArgs e)
        {
            // A running session is simply stopped; the wizard appears only when no session is
            // active.
            if (Started)
            {
                Started = false;
                return;
            }
            using (var setup = new Wizard.SlugTestSetup(serialSensor, false))
            {
                // Cancelling the wizard leaves the previous settings unchanged.
                if (setup.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                serialSensor.Frequency = setup.Frequency;
                regulator = setup.Sensor;
                Directory = setup.FilePath;
                statusFilename = setup.FileName;
                filenameTextBox.Text = statusFilename;
                zeroValue = setup.ZeroValue;
                // autoNumber must be set before Number = 1, because the Number setter ignores
                // values while it is false. With manual names the box keeps the plain wizard name.
                autoNumber = setup.AutoNumberName;
                Number = 1;
                // Set last, so it sees the final numbering mode and file name when it enables the
                // begin button.
                Started = true;
            }
        }

        /// <summary>
        /// TextChanged handler: beginning a recording needs an active session and a non-empty file
        /// name.
        /// </summary>
        private void UpdateButtonEnabled(object sender, EventArgs e)
        {
            beginButton.Enabled = Started && !string.IsNullOrEmpty(filenameTextBox.Text);
        }

        /// <summary>
        /// Triggers when Exit is clicked. Exits the program.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MeasureInFeetButton_Click(object sender, EventArgs e)
        {
            // Units redraws the lines first; then the check marks are swapped so only one is
            // checked.
            Units = SlugTestUnits.Feet;
            metersMenu.Checked = false;
            feetMenu.Checked = true;
        }

        private void MeasureInMetersButton_Click(object sender, EventArgs e)
        {
            Units = SlugTestUnits.Millimeter;
            metersMenu.Checked = true;
            feetMenu.Checked = false;
        }

        /// <summary>
        /// Refresh the devices.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            RefreshDevices();
        }

        /// <summary>
        /// Refresh the available devices.
        /// </summary>
        private void RefreshDevices()
        {
            refreshButton.Enabled = false;
            serialSensor.ConfigurePort();
        }

        /// <summary>
        /// Handles the <see cref="Control.EnabledChanged"/> event.
        /// </summary>
        private void RefreshButton_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled means a probe may be retried, with the highlight colour; disabled shows red
            // with white text while a probe runs.
            if (refreshButton.Enabled)
            {
                refreshButton.Text = StringTable.Get(284);
                refreshButton.BackColor = SystemColors.Highlight;
            }
            else
            {
                refreshButton.BackColor = Color.Red;
                refreshButton.Text = StringTable.Get(302);
                refreshButton.ForeColor = Color.White;
            }
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the application's product version in a message box.
            MessageBox.Show(Application.ProductVersion);
        }

        protected override void Dispose(bool disposing)
        {
            // Graph event handlers are removed before the components container is disposed;
            // nothing is unhooked when components is null.
            if (disposing && components != null)
            {
                graph.XAxis.AxisRangeUpdatedManually -= Axis_AxisRangeUpdatedManually;
                graph.YAxis.AxisRangeUpdatedManually -= Axis_AxisRangeUpdatedManually;
                graph.AutoScaled -= graph_AutoScaled;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. Both action buttons start disabled, until
        /// device_Connected and Started enable them. It also wires the sensor's PointAveraged event
        /// to ControllerDataPointCreated and the name box's TextChanged event to
        /// UpdateButtonEnabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var userPermissions = new UserPermissions();
            var altYHorizAxisPermissions = new AxisPermissions();
            var altYVerticalAxisPermissions = new AxisPermissions();
            var graphPermissions = new GraphPermissions();
            var gridPermissions = new GridPermissions();
            var menuPermissions = new MenuPermissions();
            var primaryHorizAxisPermissions = new AxisPermissions();
            var primaryVerticalAxisPermissions = new AxisPermissions();
            var resources = new ComponentResourceManager(typeof(SlugTestAcq));
            backgroundWorker = new BackgroundWorker();
            graph = new SingleLineGraph();
            beginButton = new Button();
            startButton = new Button();
            fileSystemWatcher = new FileSystemWatcher();
            filenameLabel = new Label();
            filenameTextBox = new TextBox();
            menuStrip = new MenuStrip();
            fileMenu = new ToolStripMenuItem();
            exitMenu = new ToolStripMenuItem();
            unitsMenu = new ToolStripMenuItem();
            feetMenu = new ToolStripMenuItem();
            metersMenu = new ToolStripMenuItem();
            refreshButton = new Button();
            readingBox = new ValueDisplay();
            inFeetBox = new ValueDisplay();
            inMetersBox = new ValueDisplay();
            hourBox = new ValueDisplay();
            serialSensor = new SerialSensor(components);
            helpMenu = new ToolStripMenuItem();
            aboutMenu = new ToolStripMenuItem();
            ((ISupportInitialize)fileSystemWatcher).BeginInit();
            menuStrip.SuspendLayout();
            SuspendLayout();
            graph.AltXAxis.CustomFormatter = null;
            graph.AltXAxis.Exponent = 0;
            graph.AltXAxis.ExponentIsAuto = true;
            graph.AltXAxis.ForeColor = SystemColors.ControlText;
            graph.AltXAxis.Max = 10f;
            graph.AltXAxis.Min = 0f;
            graph.AltXAxis.Precision = 0;
            graph.AltXAxis.Text = "";
            graph.AltXAxis.UnitText = "";
            graph.AltXAxis.UsesAutoPrecision = true;
            graph.AltXAxis.Visible = false;
            graph.AltYAxis.CustomFormatter = null;
            graph.AltYAxis.Exponent = 0;
            graph.AltYAxis.ExponentIsAuto = true;
            graph.AltYAxis.ForeColor = SystemColors.ControlText;
            graph.AltYAxis.Max = 10f;
            graph.AltYAxis.Min = 0f;
            graph.AltYAxis.Precision = 0;
            graph.AltYAxis.Text = "";
            graph.AltYAxis.UnitText = "";
            graph.AltYAxis.UsesAutoPrecision = true;
            graph.AltYAxis.Visible = false;
            graph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            graph.AnnotationsVisible = true;
            graph.DrawAltOffset = new SizeF(0f, 0f);
            graph.DrawFont = null;
            graph.DrawOffsetOverride = false;
            graph.DrawPriOffset = new SizeF(0f, 0f);
            graph.ElevationMode = false;
            graph.Enabled = true;
            graph.GraphBackColor = Color.White;
            graph.GridColor = Color.DarkGray;
            graph.GridVisible = true;
            graph.GridXSpacing = -1f;
            graph.GridYSpacing = -1f;
            graph.IsCrossSectGraph = false;
            graph.IsOverlayGraph = false;
            graph.Location = new Point(12, 27);
            graph.Logarithmic = false;
            graph.MouseMode = GraphMouseMode.Normal;
            graph.Name = StringTable.Get(332);
            graph.Size = new Size(698, 369);
            graph.TabIndex = 0;
            graph.Text = StringTable.Get(356);
            userPermissions.AltYHorizAxis = altYHorizAxisPermissions;
            userPermissions.AltYVerticalAxis = altYVerticalAxisPermissions;
            userPermissions.Graph = graphPermissions;
            userPermissions.Grid = gridPermissions;
            userPermissions.Menu = menuPermissions;
            userPermissions.PrimaryHorizAxis = primaryHorizAxisPermissions;
            userPermissions.PrimaryVerticalAxis = primaryVerticalAxisPermissions;
            graph.UserPermissions = userPermissions;
            graph.UsesAutoMargins = true;
            graph.XAxis.CustomFormatter = null;
            graph.XAxis.Exponent = 0;
            graph.XAxis.ExponentIsAuto = false;
            graph.XAxis.ForeColor = SystemColors.ControlText;
            graph.XAxis.Max = 10f;
            graph.XAxis.Min = 0f;
            graph.XAxis.Precision = 0;
            graph.XAxis.Text = "";
            graph.XAxis.UnitText = "";
            graph.XAxis.UsesAutoPrecision = true;
            graph.XAxis.Visible = true;
            graph.XAxisVertical = false;
            graph.YAxis.CustomFormatter = null;
            graph.YAxis.Exponent = 0;
            graph.YAxis.ExponentIsAuto = true;
            graph.YAxis.ForeColor = SystemColors.ControlText;
            graph.YAxis.Max = 10f;
            graph.YAxis.Min = 0f;
            graph.YAxis.Precision = 0;
            graph.YAxis.Text = "";
            graph.YAxis.UnitText = "";
            graph.YAxis.UsesAutoPrecision = true;
            graph.YAxis.Visible = true;
            beginButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            beginButton.Enabled = false;
            beginButton.Font = new Font(StringTable.Get(370), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            beginButton.Location = new Point(716, 332);
            beginButton.Name = StringTable.Get(414);
            beginButton.Size = new Size(129, 47);
            beginButton.TabIndex = 1;
            beginButton.Text = StringTable.Get(444);
            beginButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            beginButton.UseVisualStyleBackColor = true;
            beginButton.Click += BeginButton_Click;
            startButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            startButton.Enabled = false;
            startButton.Font = new Font(StringTable.Get(462), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            startButton.Location = new Point(716, 385);
            startButton.Name = StringTable.Get(506);
            startButton.Size = new Size(129, 47);
            startButton.TabIndex = 2;
            startButton.Text = StringTable.Get(534);
            startButton.UseVisualStyleBackColor = true;
            startButton.Click += StartStopSession_Click;
            fileSystemWatcher.EnableRaisingEvents = true;
            fileSystemWatcher.SynchronizingObject = this;
            filenameLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            filenameLabel.AutoSize = true;
            filenameLabel.Font = new Font(StringTable.Get(550), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            filenameLabel.Location = new Point(486, 405);
            filenameLabel.Name = StringTable.Get(594);
            filenameLabel.Size = new Size(69, 18);
            filenameLabel.TabIndex = 7;
            filenameLabel.Text = StringTable.Get(626);
            filenameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            filenameTextBox.Enabled = false;
            filenameTextBox.Font = new Font(StringTable.Get(648), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            filenameTextBox.Location = new Point(561, 402);
            filenameTextBox.Name = StringTable.Get(692);
            filenameTextBox.Size = new Size(141, 24);
            filenameTextBox.TabIndex = 8;
            filenameTextBox.TextChanged += UpdateButtonEnabled;
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, unitsMenu, helpMenu });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = StringTable.Get(720);
            menuStrip.Size = new Size(857, 24);
            menuStrip.TabIndex = 10;
            menuStrip.Text = StringTable.Get(744);
            fileMenu.DropDownItems.AddRange(new ToolStripItem[] { exitMenu });
            fileMenu.Name = StringTable.Get(768);
            fileMenu.Size = new Size(37, 20);
            fileMenu.Text = StringTable.Get(814);
            exitMenu.Name = StringTable.Get(826);
            exitMenu.Size = new Size(93, 22);
            exitMenu.Text = StringTable.Get(872);
            exitMenu.Click += ExitButton_Click;
            unitsMenu.DropDownItems.AddRange(new ToolStripItem[] { feetMenu, metersMenu });
            unitsMenu.Name = StringTable.Get(884);
            unitsMenu.Size = new Size(46, 20);
            unitsMenu.Text = StringTable.Get(932);
            feetMenu.Checked = true;
            feetMenu.CheckState = CheckState.Checked;
            feetMenu.Name = StringTable.Get(946);
            feetMenu.Size = new Size(112, 22);
            feetMenu.Text = StringTable.Get(998);
            feetMenu.Click += MeasureInFeetButton_Click;
            metersMenu.Name = StringTable.Get(1016);
            metersMenu.Size = new Size(112, 22);
            metersMenu.Text = StringTable.Get(1066);
            metersMenu.Click += MeasureInMetersButton_Click;
            refreshButton.Anchor = AnchorStyles.None;
            refreshButton.BackColor = SystemColors.Highlight;
            refreshButton.Font = new Font(StringTable.Get(1082), 26.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            refreshButton.ForeColor = SystemColors.Window;
            refreshButton.Location = new Point(242, 152);
            refreshButton.Name = StringTable.Get(1126);
            refreshButton.Size = new Size(290, 84);
            refreshButton.TabIndex = 11;
            refreshButton.Text = StringTable.Get(1158);
            refreshButton.UseVisualStyleBackColor = false;
            refreshButton.EnabledChanged += RefreshButton_EnabledChanged;
            refreshButton.Click += RefreshButton_Click;
            readingBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            readingBox.Location = new Point(703, 27);
            readingBox.Name = StringTable.Get(1176);
            readingBox.Size = new Size(152, 56);
            readingBox.TabIndex = 6;
            readingBox.Title = StringTable.Get(1202);
            inFeetBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            inFeetBox.Location = new Point(703, 78);
            inFeetBox.Name = StringTable.Get(1212);
            inFeetBox.Size = new Size(152, 56);
            inFeetBox.TabIndex = 5;
            inFeetBox.Title = StringTable.Get(1244);
            inMetersBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            inMetersBox.Location = new Point(703, 129);
            inMetersBox.Name = StringTable.Get(1268);
            inMetersBox.Size = new Size(152, 56);
            inMetersBox.TabIndex = 4;
            inMetersBox.Title = StringTable.Get(1300);
            hourBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            hourBox.Location = new Point(703, 180);
            hourBox.Name = StringTable.Get(1324);
            hourBox.Size = new Size(152, 56);
            hourBox.TabIndex = 3;
            hourBox.Title = StringTable.Get(1352);
            serialSensor.Frequency = 0;
            serialSensor.PointAveraged += new EventHandler<PointF>(ControllerDataPointCreated);
            helpMenu.DropDownItems.AddRange(new ToolStripItem[] { aboutMenu });
            helpMenu.Name = StringTable.Get(1376);
            helpMenu.Size = new Size(44, 20);
            helpMenu.Text = StringTable.Get(1422);
            aboutMenu.Name = StringTable.Get(1434);
            aboutMenu.Size = new Size(180, 22);
            aboutMenu.Text = StringTable.Get(1482);
            aboutMenu.Click += AboutMenuItem_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(857, 438);
            Controls.Add(refreshButton);
            Controls.Add(menuStrip);
            Controls.Add(filenameTextBox);
            Controls.Add(filenameLabel);
            Controls.Add(readingBox);
            Controls.Add(inFeetBox);
            Controls.Add(inMetersBox);
            Controls.Add(hourBox);
            Controls.Add(startButton);
            Controls.Add(beginButton);
            Controls.Add(graph);
            Cursor = Cursors.Arrow;
            Icon = (Icon)resources.GetObject(StringTable.Get(1496));
            MainMenuStrip = menuStrip;
            MinimumSize = new Size(700, 400);
            Name = StringTable.Get(1520);
            Text = StringTable.Get(1544);
            ((ISupportInitialize)fileSystemWatcher).EndInit();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
