/*
 * Finds and reads a serial measuring device that sends tab-separated hex readings, turning each
 * reading into volts and, while recording, into averaged points. ConfigurePort scans every port on
 * a new thread, and TryPort opens each one and feeds two lines to ProcessLine. ProcessLine answers
 * an MSR 148 greeting with a wake command and marks the device connected when the acknowledgment
 * arrives. After that, OnDataReceived, driven both by the port's DataReceived event and by a
 * polling thread, drains lines into ProcessLine, which raises LineReceived, ValueReceived and
 * PointAveraged. StartRecording must be called before points are averaged, and Dispose closes the
 * port on a separate thread after sending a clear command.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace SlugTestAcq
{
    class SerialSensor : Component
    {
        /// <summary>
        /// Sets the averaging window as 10 / Frequency samples in integer division: 1 gives 10, 2
        /// gives 5, 3 gives 3. It is read on every recorded sample, so a change takes effect at the
        /// next one.
        /// </summary>
        public int Frequency
        {
            get { return this.frequency; }
            set { this.frequency = value; }
        }

        /// <summary>
        /// Created in the constructor without a port name. ScanForPort assigns names in turn, and
        /// this one instance is reused for every port tried.
        /// </summary>
        private SerialPort serialPort;

        /// <summary>
        /// Chooses ProcessLine's branch: false while handshaking, true once OnDeviceReady has run
        /// and lines are parsed as readings.
        /// </summary>
        private bool connected;

        private bool disposed;

        private int frequency;

        private EventHandler<string> lineReceived;

        private EventHandler<float> valueReceived;

        private EventHandler<PointF> pointAveraged;

        private EventHandler deviceNotFound;

        private EventHandler deviceFound;

        /// <summary>
        /// A 0 or 1 flag swapped atomically, so only one caller of OnDataReceived reads the port at
        /// a time.
        /// </summary>
        private int receiving;

        /// <summary>
        /// Counts MSR 148 lines seen; once it passes 4 without a connection, the handshake gives up
        /// by throwing.
        /// </summary>
        private int wakeAttempts;

        /// <summary>
        /// This is the volts per count of the 16-bit reading; 65535 counts come to about 5 V.
        /// </summary>
        private const float VoltsPerCount = 7.629511e-05f;

        /// <summary>
        /// Pending readings of the current averaging window. The port thread and StartRecording
        /// both touch it, so it is guarded by locking the list itself.
        /// </summary>
        private List<float> samples = new List<float>();

        /// <summary>
        /// Readings taken since StartRecording, NaN ones included; scaled by 0.1 it becomes the x
        /// of each averaged point.
        /// </summary>
        private ulong sampleCount;

        /// <summary>
        /// Set and cleared from the caller's thread and read on the port thread. While it is false,
        /// readings are still raised but not stored.
        /// </summary>
        private bool recording;

        public event EventHandler<string> LineReceived
        {
            // Adds without a lock: Combine builds a new delegate from the value seen, and
            // CompareExchange stores it only if the field still holds that value. Otherwise the
            // loop retries with the newer value, so no concurrent add or remove is lost. The other
            // four events use the same pattern.
            add
            {
                EventHandler<string> current = this.lineReceived;
                EventHandler<string> expected;
                do
                {
                    expected = current;
                    EventHandler<string> updated = (EventHandler<string>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.lineReceived, updated, expected);
                }
                while (current != expected);
            }
            // Removal mirrors the add loop with Delegate.Remove; removing a handler that is not
            // attached leaves the list unchanged.
            remove
            {
                EventHandler<string> current = this.lineReceived;
                EventHandler<string> expected;
                do
                {
                    expected = current;
                    EventHandler<string> updated = (EventHandler<string>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.lineReceived, updated, expected);
                }
                while (current != expected);
            }
        }

        public event EventHandler<float> ValueReceived
        {
            add
            {
                EventHandler<float> current = this.valueReceived;
                EventHandler<float> expected;
                do
                {
                    expected = current;
                    EventHandler<float> updated = (EventHandler<float>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.valueReceived, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                EventHandler<float> current = this.valueReceived;
                EventHandler<float> expected;
                do
                {
                    expected = current;
                    EventHandler<float> updated = (EventHandler<float>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.valueReceived, updated, expected);
                }
                while (current != expected);
            }
        }

        public event EventHandler<PointF> PointAveraged
        {
            add
            {
                EventHandler<PointF> current = this.pointAveraged;
                EventHandler<PointF> expected;
                do
                {
                    expected = current;
                    EventHandler<PointF> updated = (EventHandler<PointF>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.pointAveraged, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                EventHandler<PointF> current = this.pointAveraged;
                EventHandler<PointF> expected;
                do
                {
                    expected = current;
                    EventHandler<PointF> updated = (EventHandler<PointF>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.pointAveraged, updated, expected);
                }
                while (current != expected);
            }
        }

        public event EventHandler DeviceNotFound
        {
            add
            {
                EventHandler current = this.deviceNotFound;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.deviceNotFound, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                EventHandler current = this.deviceNotFound;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.deviceNotFound, updated, expected);
                }
                while (current != expected);
            }
        }

        public event EventHandler DeviceFound
        {
            add
            {
                EventHandler current = this.deviceFound;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.deviceFound, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                EventHandler current = this.deviceFound;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.deviceFound, updated, expected);
                }
                while (current != expected);
            }
        }

        public SerialSensor()
            : this(null)
        {
        }

        /// <summary>
        /// Frequency defaults to 1, giving 10-sample windows. NewLine is a carriage return, so
        /// ReadLine splits the device's output at each \r and WriteLine ends each command with one.
        /// </summary>
        public SerialSensor(IContainer container)
        {
            this.frequency = 1;
            if (container != null)
            {
                container.Add(this);
            }
            this.serialPort = new SerialPort
            {
                NewLine = "\r",
                ReadTimeout = 500,
                WriteTimeout = 500,
                BaudRate = 9600
            };
        }

        ~SerialSensor()
        {
            // The finalizer disposes with disposing false. The port is not touched from the
            // finalizer thread.
            if (!this.disposed)
            {
                this.Dispose(false);
            }
        }

        /// <summary>
        /// Only explicit disposal closes the port. It does so on a new thread, so the caller does
        /// not wait on the clear command and the close.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.disposed = true;
                new Thread(this.ClosePort).Start();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns at once; the outcome arrives as DeviceFound or DeviceNotFound, raised on the
        /// scanning thread.
        /// </summary>
        public void ConfigurePort()
        {
            new Thread(this.ScanThread).Start();
        }

        private void ScanForPort()
        {
            // An already open port returns here without raising either event.
            if (this.serialPort.IsOpen)
            {
                return;
            }
            this.connected = false;
            string[] portNames = SerialPort.GetPortNames();
            for (int i = 0; i < portNames.Length; i++)
            {
                this.TryPort(portNames[i]);
                if (this.connected)
                {
                    EventHandler foundHandler = this.deviceFound;
                    if (foundHandler != null)
                    {
                        foundHandler(this, EventArgs.Empty);
                    }
                    return;
                }
                // A failed port is closed before the next name is assigned, since SerialPort
                // refuses a new PortName while open.
                if (this.serialPort.IsOpen)
                {
                    this.serialPort.Close();
                }
            }
            // Reached when no port name, or an empty list of names, produced a connection.
            EventHandler notFoundHandler = this.deviceNotFound;
            if (notFoundHandler != null)
            {
                notFoundHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Any failure is swallowed so the scan moves on to the next port: the port not opening, a
        /// 3 second read timeout, unparseable data, or the handshake giving up. Success is seen
        /// only through connected.
        /// </summary>
        private void TryPort(string portName)
        {
            try
            {
                this.serialPort.PortName = portName;
                this.serialPort.ReadTimeout = 3000;
                this.serialPort.Open();
                this.serialPort.DiscardInBuffer();
                // When the first line is MSR 148, ProcessLine reads the acknowledgment itself, so
                // the second line read here is already handled as a reading.
                for (int i = 0; i < 2; i++)
                {
                    this.ProcessLine(this.serialPort.ReadLine());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called both by the DataReceived event and by the polling thread from OnDeviceReady. The
        /// flag makes any second concurrent caller return at once rather than interleave reads.
        /// </summary>
        private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (Interlocked.Exchange(ref this.receiving, 1) == 1)
            {
                return;
            }
            // Unsubscribing while draining stops the event from queuing more calls for data this
            // loop will read anyway.
            this.serialPort.DataReceived -= this.OnDataReceived;
            // A read timeout or a malformed line ends the drain, and the remaining data waits for
            // the next call.
            try
            {
                while (this.serialPort.BytesToRead > 0)
                {
                    this.ProcessLine(this.serialPort.ReadLine());
                }
            }
            catch
            {
            }
            this.serialPort.DataReceived += this.OnDataReceived;
            Interlocked.Exchange(ref this.receiving, 0);
            // Bytes that arrived after the loop ended but before the flag was cleared may raise no
            // new event, so a direct call drains them here.
            if (this.serialPort.IsOpen && this.serialPort.BytesToRead > 0)
            {
                this.OnDataReceived(this, null);
            }
        }

        private void ProcessLine(string line)
        {
            if (this.connected)
            {
                EventHandler<string> lineHandler = this.lineReceived;
                if (lineHandler != null)
                {
                    lineHandler(this, line);
                }
                // A reading has five tab-separated fields: the second and third are the high and
                // low hex bytes and the fourth is their checksum. Example: 1A, F0, 0A passes since
                // (26 + 240) % 256 = 10, and 1AF0 = 6896 counts gives about 0.526 V. A field that
                // is not hex throws, ending the caller's read loop.
                string[] fields = line.Split('\t');
                if (fields.Length == 5)
                {
                    int high = int.Parse(fields[1], NumberStyles.HexNumber);
                    int low = int.Parse(fields[2], NumberStyles.HexNumber);
                    int checksum = int.Parse(fields[3], NumberStyles.HexNumber);
                    // A checksum mismatch makes the reading NaN. It is not raised, and while
                    // recording it takes its one slot in the averaging window.
                    bool valid = (high + low) % 256 == checksum;
                    float volts = valid ? int.Parse(fields[1] + fields[2], NumberStyles.HexNumber) * VoltsPerCount : float.NaN;
                    EventHandler<float> valueHandler = this.valueReceived;
                    if (valid && valueHandler != null)
                    {
                        valueHandler(this, volts);
                    }
                    if (!this.recording)
                    {
                        return;
                    }
                    lock (this.samples)
                    {
                        this.sampleCount += 1uL;
                        this.samples.Add(volts);
                        // With Frequency 2 the window is 5, so a point is raised on every fifth
                        // stored reading.
                        int windowLength = 10 / this.Frequency;
                        if (this.samples.Count >= windowLength)
                        {
                            // Only the first windowLength entries are averaged, and NaN slots are
                            // skipped. With 10 slots of which 2 are NaN, the mean is taken over
                            // the other 8; if all are NaN, the point's y is NaN.
                            IEnumerable<float> validSamples = from x in this.samples.Take(windowLength)
                                where !float.IsNaN(x)
                                select x;
                            float average;
                            if (validSamples.Count<float>() == 0)
                            {
                                average = float.NaN;
                            }
                            else
                            {
                                average = validSamples.Average();
                            }
                            EventHandler<PointF> pointHandler = this.pointAveraged;
                            if (pointHandler != null)
                            {
                                // With a 10-sample window the first point has x = 1.0 and the next
                                // x = 2.0.
                                pointHandler(this, new PointF(this.sampleCount * 0.1f, average));
                            }
                            // Only the samples that were averaged are dropped. Any extra entries
                            // carry over into the next window.
                            this.samples.RemoveRange(0, windowLength);
                            return;
                        }
                    }
                }
            }
            else if (line.StartsWith("MSR 148"))
            {
                // Each greeting gets the wake command and a longer 4 second timeout, and a
                // recursive call handles the reply. A reply that is another MSR 148 recurses
                // again. Once more than four greetings have been seen without connecting, the call
                // throws.
                this.wakeAttempts++;
                this.serialPort.ReadTimeout = 4000;
                this.Send("SET 1234 CD 00 04");
                this.ProcessLine(this.serialPort.ReadLine());
                if (!this.connected && this.wakeAttempts > 4)
                {
                    throw new OperationCanceledException("No response from the device. You may try to re-plug, we turned it on for you.");
                }
            }
            else if (line.StartsWith("SET 1234 CD 01 04"))
            {
                // The acknowledgment switches the sensor into reading mode.
                this.OnDeviceReady();
            }
        }

        /// <summary>
        /// Restores the 500 ms timeout the handshake had raised, subscribes to DataReceived, and
        /// sets connected so the lines that follow are parsed as readings.
        /// </summary>
        private void OnDeviceReady()
        {
            this.serialPort.ReadTimeout = 500;
            this.serialPort.DataReceived += this.OnDataReceived;
            this.connected = true;
            // Mono never raises DataReceived, so a loop feeds the same handler while the port
            // is open and bytes wait.
            new Thread(() =>
            {
                // The loop ends when the port closes, and a port error exits it silently. The
                // thread is background, so it does not keep the process alive.
                try
                {
                    while (this.serialPort.IsOpen)
                    {
                        if (this.serialPort.BytesToRead > 0)
                        {
                            this.OnDataReceived(this, null);
                        }
                        Thread.Sleep(20);
                    }
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void StartRecording()
        {
            // The window is shared with the port thread that fills it.
            lock (this.samples)
            {
                this.sampleCount = 0uL;
                this.samples.Clear();
            }
            // When recording was off, setting the flag only after the reset means no reading lands
            // in the old window.
            this.recording = true;
        }

        /// <summary>
        /// Leaves the partial window and the sample count in place; StartRecording clears them.
        /// </summary>
        public void StopRecording()
        {
            this.recording = false;
        }

        public void SendClear()
        {
            this.Send("CLR 1234");
        }

        /// <summary>
        /// Write errors, including the 500 ms write timeout, are ignored, so a command can fail
        /// without notice.
        /// </summary>
        private void Send(string command)
        {
            try
            {
                this.serialPort.WriteLine(command);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Detaches the handler first so no read starts on a closing port, and sends CLR 1234 only
        /// while the port is still open.
        /// </summary>
        private void ClosePort()
        {
            if (this.serialPort != null)
            {
                this.serialPort.DataReceived -= this.OnDataReceived;
                if (this.serialPort.IsOpen)
                {
                    this.SendClear();
                    this.serialPort.Close();
                }
                this.serialPort.Dispose();
            }
        }

        private void ScanThread()
        {
            this.ScanForPort();
        }
    }
}
