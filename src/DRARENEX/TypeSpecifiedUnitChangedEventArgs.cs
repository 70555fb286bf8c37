/*
 * Carries the unit type and its previous and new unit for the type-unit change event raised by
 * UnitSettings.SpecifyUnit(UnitType, Unit).
 */
using Fennoro.Log.Data;
using System.Security;

namespace DRARENEX
{
    public class TypeSpecifiedUnitChangedEventArgs
    {
        public readonly UnitType UnitType;
        /// <summary>
        /// OldUnit is null on the first choice for a type, and NewUnit is null when the choice is
        /// cleared.
        /// </summary>
        public readonly Unit OldUnit;
        public readonly Unit NewUnit;

        public TypeSpecifiedUnitChangedEventArgs(UnitType unitType, Unit oldUnit, Unit newUnit)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            UnitType = unitType;
            OldUnit = oldUnit;
            NewUnit = newUnit;
        }
    } 
}
