/*
 * Reports a change of UnitSettings.DefaultUnitType. OldSystem is null when no system had been
 * stored before, even if the getter was then returning the fallback.
 */
using Fennoro.Log.Data;
using System.Security;

namespace DRARENEX
{
    public class DefaultUnitTypeChangedEventArgs
    {
        public readonly UnitSystem? OldSystem;
        public readonly UnitSystem NewSystem;

        public DefaultUnitTypeChangedEventArgs(UnitSystem? oldSystem, UnitSystem newSystem)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            OldSystem = oldSystem;
            NewSystem = newSystem;
        }
    } 
}
