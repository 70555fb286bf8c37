/*
 * Caches the value of a member expression node: marking it dirty defers re-reading until Value is
 * next read, while a parent update re-reads at once and raises a change only when the value is
 * lost or differs from the cached one.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace SlugTestAcq.Binding {
    public class PropertyValueNode : MemberNode, IValueNode, IDisposable {
        private object _value;
        private bool _isDirty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyValueNode(MemberExpression expression) : base(expression) {
            BindingDiagnostics.Instance.Track();
        }

        public object Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_isDirty) {
                    _value = ReadValue();
                    _isDirty = false;
                }
                return _value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetValueDirty()
        {
            _isDirty = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateParent() {
            bool hadValue = HasValue;
            object oldValue = _value;
            base.UpdateParent();
            // Cleared because the value is re-read or reset just below, so the next Value get does
            // not read it again.
            _isDirty = false;
            if (!HasValue) {
                _value = null;
                if (hadValue) {
                    OnValueChanged();
                }
            } else {
                _value = ReadValue();
                // Null-safe comparison: null to null counts as unchanged, while null to any value
                // counts as changed.
                if (oldValue == null ? _value != null : !oldValue.Equals(_value)) {
                    OnValueChanged();
                }
            }
        }
    }
}
