using System;

namespace DRARENEX
{
    public class FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH : OEAEJDAPFEHFIHACLJFEFPBHADFKCNHHFFHN
    {
        /// <summary>
        /// Index n holds the format for n decimals, for 0 through MaxDecimals.
        /// </summary>
        private static string[] formats;
        private const int MaxDecimals = 15;

        static FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH.formats = new string[16];
            FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH.formats[0] = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12370);
            FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH.formats[1] = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12376);
            // Each entry extends the previous one by one more decimal place.
            for (int index = 2; index < FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH.formats.Length; ++index)
                FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH.formats[index] = FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH.formats[index - 1] + EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12386);
        }

        public FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
        }

        public string HDJOHALKNMNFINBKPNIEENKIMKAJPCAIPONC(double value, int digits)
        {
            return this.HDJOHALKNMNFINBKPNIEENKIMKAJPCAIPONC(value, digits, (IFormatProvider)System.Globalization.CultureInfo.CurrentCulture);
        }

        public string HDJOHALKNMNFINBKPNIEENKIMKAJPCAIPONC(double value, int digits, IFormatProvider fp)
        {
            if (double.IsNaN(value))
                return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12392);
            // A negative digit count formats with the default culture and ignores fp.
            if (digits < 0)
                return value.ToString();
            // Digits above MaxDecimals index past the table and throw.
            return value.ToString(FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH.formats[digits], fp);
        }

        public int BODFKFNFGKPPMLHCBHNDHPJCOBONHJIHOECC()
        {
            return MaxDecimals;
        }
    }
}
