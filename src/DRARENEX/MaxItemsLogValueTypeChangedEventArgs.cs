/*
 * Carries a value-type change notification for a log along with an item count. The kind, log and
 * value type go to the base event arguments. The count is stored once, in the constructor, and can
 * only be read afterwards.
 */
namespace DRARENEX
{
    public class MaxItemsLogValueTypeChangedEventArgs : Fennoro.Data.Services.LogValueTypeChangedEventArgs
    {
        private int maxItemsCount;

        public int GetMaxItemsCount()
        {
            return this.maxItemsCount;
        }

        /// <summary>
        /// This setter is private, so the count cannot change after construction.
        /// </summary>
        private void SetMaxItemsCount(int value)
        {
            this.maxItemsCount = value;
        }

        public MaxItemsLogValueTypeChangedEventArgs(
          Fennoro.Log.Data.LogValueTypeChangedKind kind,
          Fennoro.Log.Data.LogInstance log,
          MeasuredValueType valueType,
          int maxItemsCount)
          : base(kind, log, valueType)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            this.SetMaxItemsCount(maxItemsCount);
        }
    }
}
