/*
 * Carries the column and its previous and new unit for the column-unit change event raised by
 * UnitSettings.SpecifyUnit(ColumnType, Unit).
 */
using Fennoro.Log.Data;
using System.Security;

namespace DRARENEX
{
    public class ColumnSpecifiedUnitChangedEventArgs
    {
        /// <summary>
        /// Both units may be null: OldUnit when the column had no entry before, NewUnit when the
        /// column's choice is being cleared.
        /// </summary>
        public readonly ColumnType Column;
        public readonly Unit OldUnit;
        public readonly Unit NewUnit;

        public ColumnSpecifiedUnitChangedEventArgs(ColumnType column, Unit oldUnit, Unit newUnit)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            Column = column;
            OldUnit = oldUnit;
            NewUnit = newUnit;
        }
    } 
}
