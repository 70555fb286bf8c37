using Fennoro.Log.Data;
using System.Security;

namespace DRARENEX
{
    /// <summary>
    /// Carries a per-quantity unit override change. OldUnit is null when the type had no entry
    /// before, and either unit may be null to mean "no override".
    /// </summary>
    public class TypeSpecifiedUnitChangedEventArgs
    {
        public readonly UnitType UnitType;
        public readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC OldUnit;
        public readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC NewUnit;

        public TypeSpecifiedUnitChangedEventArgs(UnitType unitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC newUnit)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            UnitType = unitType;
            OldUnit = oldUnit;
            NewUnit = newUnit;
        }
    } 
}
