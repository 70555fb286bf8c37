/*
 * Subscribes a log to value-type updates from each sensor the provider reports as available for
 * it, and raises those updates again through ValueTypeChanged with this object as sender. Every
 * Log assignment stops updates for the old log before starting them for the new one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Sensor = DRARENEX.IDataRowsConnector;
using DataLog = Fennoro.Log.Data.Log_base;
using ValueTypeChangedEventArgs = DRARENEX.LogValueTypeChangedEventArgs;

namespace SlugTestAcq
{
    public class LogValueSource
    {
        readonly SensorProvider sensorProvider;
        IList<Sensor> activeSensors;
        DataLog log;

        public LogValueSource(SensorProvider provider)
        {
            sensorProvider = provider;
        }
        public DataLog Log {
            get { return log; }
            set {
                // Must run before the field changes, because StopUpdatesForLog is passed the same
                // log that RequestUpdatesForLog received.
                StopUpdates();
                log = value;
                StartUpdates();
            }
        }

        public event EventHandler<ValueTypeChangedEventArgs> ValueTypeChanged;
        void StartUpdates() {
            if (log == null) return;

            // Checks availability against the log that was just assigned and stores the filtered
            // list, so StopUpdates releases exactly these sensors even if the provider's list
            // changes later.
            activeSensors = sensorProvider.GetSensors().Where(IsSensorAvailable).ToList();

            foreach (Sensor sensor in activeSensors)
                sensor.RequestUpdatesForLog(log, HandleSensorValueTypeChanged);
        }
        void StopUpdates() {
            // With a null log StartUpdates never fills activeSensors, so this guard also keeps the
            // loop off an unset list.
            if (log == null) return;

            foreach (Sensor sensor in activeSensors)
                sensor.StopUpdatesForLog(log, HandleSensorValueTypeChanged);

            activeSensors = null;
        }
        void HandleSensorValueTypeChanged(object sender, ValueTypeChangedEventArgs e)
        {
            if (ValueTypeChanged != null) ValueTypeChanged(this, e);
        }
        bool IsSensorAvailable(Sensor sensor)
        {
            return sensor.IsAvailableForLog(log);
        }
    }
}
