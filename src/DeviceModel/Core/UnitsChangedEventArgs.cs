/*
 * Base event data for a change of unit settings: it holds the new UnitSettings and by default
 * answers new-unit queries from them, while derived classes decide which quantities changed and
 * supply their old units.
 */
using DRARENEX;
using Quantity = DRARENEX.IQuantity;
namespace DeviceModel.Core
{
    public abstract class UnitsChangedEventArgs : System.EventArgs
    {
        protected readonly UnitSettings newUnits;

        public abstract bool UnitHasChanged(Quantity quantity);

        public abstract Unit GetOldUnit(Quantity quantity);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UnitsChangedEventArgs(UnitSettings settings)
        {
            RuntimeGuard.Instance.EnsureInitialized();
            // Rejecting null here means GetNewUnit can use newUnits without its own check.
            if (settings == null)
            {
                throw new System.ArgumentNullException(StringTable.Instance.Get(13276));
            }
            this.newUnits = settings;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Unit GetNewUnit(Quantity quantity)
        {
            return this.newUnits.GetUnit(quantity);
        }
    }
}
