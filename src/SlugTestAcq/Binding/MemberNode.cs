using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace SlugTestAcq.Binding
{
    /// <summary>
    /// A field or property read by reflection from its parent, the object that the member
    /// expression's inner expression evaluates to (none for a static member). There is a value
    /// while the parent is not null. A parent that raises PropertyChanged for the member (or for
    /// all members) marks the value dirty and raises ValueChanged; UpdateParent re-evaluates the parent
    /// after the object holding it has been replaced. Dispose stops listening to the parent.
    /// </summary>
    public abstract class MemberNode
    {
        private readonly Expression parentExpression;
        private readonly PropertyInfo property;
        private readonly FieldInfo field;
        private object parent;

        protected MemberNode(MemberExpression expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            property = expression.Member as PropertyInfo;
            field = expression.Member as FieldInfo;
            if (property == null && field == null)
            {
                throw new ArgumentException("The member is neither a field nor a property.", "expression");
            }

            parentExpression = expression.Expression;
            // Through the virtual path, so a subclass starts with the current value cached.
            UpdateParent();
        }

        public event EventHandler ValueChanged;

        public bool HasValue { get; private set; }

        public void Dispose()
        {
            DetachParent();
        }

        protected abstract void SetValueDirty();

        protected virtual void UpdateParent()
        {
            DetachParent();
            AttachParent();
        }

        protected object ReadValue()
        {
            if (!HasValue)
            {
                return null;
            }

            return property != null ? property.GetValue(parent, null) : field.GetValue(parent);
        }

        protected void OnValueChanged()
        {
            if (ValueChanged != null) { ValueChanged(this, EventArgs.Empty); }
        }

        private void AttachParent()
        {
            parent = Evaluate(parentExpression);
            HasValue = parentExpression == null || parent != null;
            var notifying = parent as INotifyPropertyChanged;
            if (notifying != null)
            {
                notifying.PropertyChanged += OnParentPropertyChanged;
            }
        }

        private void DetachParent()
        {
            var notifying = parent as INotifyPropertyChanged;
            if (notifying != null)
            {
                notifying.PropertyChanged -= OnParentPropertyChanged;
            }
        }

        private void OnParentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string name = property != null ? property.Name : field.Name;
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
            {
                SetValueDirty();
                OnValueChanged();
            }
        }

        /// <summary>
        /// Constants and member chains are read directly, a null link giving null rather than an
        /// exception; any other expression is compiled and run.
        /// </summary>
        private static object Evaluate(Expression expression)
        {
            if (expression == null)
            {
                return null;
            }

            var constant = expression as ConstantExpression;
            if (constant != null)
            {
                return constant.Value;
            }

            var member = expression as MemberExpression;
            if (member != null && (member.Member is PropertyInfo || member.Member is FieldInfo))
            {
                object owner = Evaluate(member.Expression);
                if (member.Expression != null && owner == null)
                {
                    return null;
                }

                var memberProperty = member.Member as PropertyInfo;
                return memberProperty != null ? memberProperty.GetValue(owner, null) : ((FieldInfo)member.Member).GetValue(owner);
            }

            return Expression.Lambda<Func<object>>(Expression.Convert(expression, typeof(object))).Compile()();
        }
    }
}
