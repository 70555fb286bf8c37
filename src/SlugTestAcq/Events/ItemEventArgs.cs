/*
 * Carries an item, its position and the sequence it came from as event data, fixed at construction
 * and only readable afterwards through three getter methods.
 */
using System;

namespace SlugTestAcq.Events
{
    public class ItemEventArgs : EventArgs
    {       
        private object item;
        /// <summary>
        /// Position of item within items; -1 when built with the parameterless constructor.
        /// </summary>
        private int index;   
        private System.Collections.IEnumerable items;

        /// <summary>
        /// Chains to the three-argument constructor with null, -1 and null, so the guard check runs
        /// there and then once more here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ItemEventArgs() : this(null, -1, null)
        {
            RuntimeGuard.Instance.Check();
        }

        /// <summary>
        /// Stores the arguments as given, without null or range checks, so index need not match
        /// items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ItemEventArgs(object item, int index, System.Collections.IEnumerable items)
        {
            RuntimeGuard.Instance.Check();
            this.item = item;
            this.index = index;
            this.items = items;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetItem()
        {
            return item;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetIndex()
        {
            return index;
        }

        /// <summary>
        /// Returns the stored reference itself, so handlers see later changes made to that
        /// sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Collections.IEnumerable GetItems()
        {
            return items;
        }        
    }
}
