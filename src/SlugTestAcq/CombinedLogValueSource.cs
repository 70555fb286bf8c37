/*
 * Combines two LogValueSource objects behind one ILogValueSource. Setting Log gives the primary
 * source the log itself and gives the secondary source whatever secondary log that log currently
 * reports, then keeps the secondary in step through SecondaryLogChanged. Value-type changes from
 * either source are raised again as this object's single ValueTypeChanged event, with this object
 * as sender.
 */
using System;
using DataLog = Fennoro.Log.Data.Log_base;
using ValueTypeChangedEventArgs = DRARENEX.LogValueTypeChangedEventArgs;

namespace SlugTestAcq
{
    public class CombinedLogValueSource : ILogValueSource
    {
        readonly LogValueSource primarySource;
        readonly LogValueSource secondarySource;

        public CombinedLogValueSource(LogValueSource primary, LogValueSource secondary)
        {

            primarySource = primary;
            primarySource.ValueTypeChanged += HandlePrimaryValueTypeChanged;

            secondarySource = secondary;
            secondarySource.ValueTypeChanged += HandleSecondaryValueTypeChanged;
        }
        public DataLog Log {
            get { return primarySource.Log; }
            set
            {
                // Detaches from the outgoing log so it can no longer retarget the secondary
                // source. Log reads primarySource.Log, so this must run before the primary source
                // is given the new value.
                if (Log != null) Log.SecondaryLogChanged -= HandleSecondaryLogChanged;

                if (value != null)
                {
                    primarySource.Log = value;
                    secondarySource.Log = value.GetCurrentSecondaryLog();
                    value.SecondaryLogChanged += HandleSecondaryLogChanged;
                }
                else
                {
                    // Clearing both sources stops their sensor updates, and no handler is attached
                    // here, so a later assignment finds nothing to detach.
                    primarySource.Log = null;
                    secondarySource.Log = null;
                }
            }
        }
        public event EventHandler<ValueTypeChangedEventArgs> ValueTypeChanged;

        protected virtual void OnValueTypeChanged(ValueTypeChangedEventArgs e)
        {
            if (ValueTypeChanged != null) ValueTypeChanged(this, e);
        }
        void HandleSecondaryLogChanged(object sender, EventArgs e)
        {
            // Asks the current primary log for its secondary log instead of reading it from the
            // event arguments.
            secondarySource.Log = Log.GetCurrentSecondaryLog();
        }
        void HandlePrimaryValueTypeChanged(object sender, ValueTypeChangedEventArgs e)
        {
            OnValueTypeChanged(e);
        }
        void HandleSecondaryValueTypeChanged(object sender, ValueTypeChangedEventArgs e)
        {
            OnValueTypeChanged(e);
        }
    }
}
