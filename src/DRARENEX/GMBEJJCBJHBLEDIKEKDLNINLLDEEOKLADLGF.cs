namespace DRARENEX
{
    public class GMBEJJCBJHBLEDIKEKDLNINLLDEEOKLADLGF : Fennoro.Data.Services.LogValueTypeChangedEventArgs
    {
        /// <summary>
        /// Upper item count set once at construction; no check on zero or negative values.
        /// </summary>
        private int maxItemsCount;

        public int GDAMCHDLGMKLCIJFLCIKBGPCGBMHNBNKACKC()
        {
            int count = this.maxItemsCount;
            return count;
        }

        private void SetMaxItemsCount(int value)
        {
            this.maxItemsCount = value;
        }

        public GMBEJJCBJHBLEDIKEKDLNINLLDEEOKLADLGF(
          Fennoro.Log.Data.LogValueTypeChangedKind kind,
          Fennoro.Log.Data.LogInstance log,
          KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType,
          int maxItemsCount)
          : base(kind, log, valueType)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            this.SetMaxItemsCount(maxItemsCount);
        }
    }
}
