/*
 * Pairs a name with a Unit as event data; both values are set once in the constructor and are only
 * readable afterwards, and neither is checked, so either may be null.
 */
using DRARENEX;
namespace DeviceModel.Core
{
    public class NamedUnitEventArgs : System.EventArgs
    {
        private string name;

        private Unit unit;

        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
        }

        public Unit Unit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.unit;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NamedUnitEventArgs(string name, Unit unit)
        {
            // Runs before any field is assigned, so it happens on every construction, even when
            // the arguments are null.
            RuntimeGuard.Instance.EnsureInitialized();
            this.name = name;
            this.unit = unit;
        }
    }
}
