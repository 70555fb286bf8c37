/*
 * Formats numbers with a fixed count of decimals, using a table of format strings built once per
 * type and indexed by that count. A negative count falls back to default formatting, NaN gives a
 * fixed text, and GetMaxDecimals reports the highest count the table holds.
 */
using System;

namespace DRARENEX
{
    public class DecimalFormatter : INumberFormatter
    {
        /// <summary>
        /// Entry n is the format for n decimals, so the sixteen entries cover 0 through
        /// MaxDecimals.
        /// </summary>
        private static string[] formats;
        private const int MaxDecimals = 15;

        static DecimalFormatter()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            DecimalFormatter.formats = new string[16];
            DecimalFormatter.formats[0] = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12370);
            DecimalFormatter.formats[1] = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12376);
            // From index 2 on, each entry is the previous one with the same piece appended, so
            // each extra decimal adds one piece.
            for (int index = 2; index < DecimalFormatter.formats.Length; ++index)
                DecimalFormatter.formats[index] = DecimalFormatter.formats[index - 1] + EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12386);
        }

        public DecimalFormatter()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
        }

        public string Format(double value, int digits)
        {
            return this.Format(value, digits, System.Globalization.CultureInfo.CurrentCulture);
        }

        public string Format(double value, int digits, IFormatProvider fp)
        {
            if (double.IsNaN(value))
                return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12392);
            // A negative count, such as the -1 of a unit without precision, formats in the current
            // culture and ignores fp.
            if (digits < 0)
                return value.ToString();
            // The digits must lie between 0 and 15 to index the table.
            return value.ToString(DecimalFormatter.formats[digits], fp);
        }

        public int GetMaxDecimals()
        {
            return MaxDecimals;
        }
    }
}
