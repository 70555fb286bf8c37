/*
 * Converts measured values between a value type's default unit for the native unit system and a
 * selectable current unit, and rounds and formats them. Changing NativeUnitSystem or CurrentUnit
 * sets a dirty flag and raises PropertyChanged. Each conversion or formatting call checks that
 * flag first and, if it is set, recomputes the cached factor and decimals through
 * UpdateConversion.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace DRARENEX
{
    public sealed class ValueConverter :
        IUnitConverter,
        INotifyPropertyChanged
    {
        private readonly MeasuredValueType valueType;
        private INumberFormatter formatter;
        /// <summary>
        /// When true, needsConversion, conversionFactor and decimals are stale. It starts true, so
        /// the first conversion computes them.
        /// </summary>
        private bool isDirty;
        private bool needsConversion;
        /// <summary>
        /// Maps native to current units: ConvertFromNative multiplies by it and ConvertToNative
        /// divides by it. It is only refreshed while needsConversion is true.
        /// </summary>
        private double conversionFactor;
        /// <summary>
        /// Precision of the current unit. A negative value skips rounding in ConvertFromNative, and
        /// the value is also passed to the formatter.
        /// </summary>
        private int decimals;
        private Fennoro.Log.Data.UnitSystem nativeUnitSystem;
        private Unit currentUnit;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValueConverter(
          MeasuredValueType valueType,
          INumberFormatter formatter)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            this.isDirty = true;
            if (valueType == null || formatter == null)
                throw new ArgumentNullException();
            this.valueType = valueType;
            this.formatter = formatter;
        }

        public Fennoro.Log.Data.UnitSystem NativeUnitSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.nativeUnitSystem;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning the same system does nothing: it neither marks the converter dirty nor
                // raises an event.
                if (value == this.nativeUnitSystem)
                    return;
                this.nativeUnitSystem = value;
                this.isDirty = true;
                ParameterExpression parameterExpression = Expression.Parameter(typeof(IUnitConverter), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12324));
                // The notified name comes from an expression selecting
                // IUnitConverter.NativeUnitSystem, not from a literal.
                this.OnPropertyChanged<Fennoro.Log.Data.UnitSystem>(Expression.Lambda<Func<IUnitConverter, Fennoro.Log.Data.UnitSystem>>(Expression.Property(parameterExpression, typeof(IUnitConverter).GetMethod("get_NativeUnitSystem", new Type[0])), new ParameterExpression[1]
                {
          parameterExpression
                }));
            }
        }

        public MeasuredValueType ValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.valueType;
            }
        }

        public Unit CurrentUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first read caches the default unit for the native system at that moment. A
                // later NativeUnitSystem change does not replace a unit that is already cached.
                return this.currentUnit ?? (this.currentUnit = this.ValueType.GetDefaultUnit(this.NativeUnitSystem));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // There is no equality check here, so assigning the same unit still marks the
                // converter dirty and raises the event.
                if (value == null)
                    throw new ArgumentNullException();
                // A unit of a different unit type than the value type's is rejected.
                if (value.UnitType != this.ValueType.UnitType)
                    throw new ArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12330));
                this.currentUnit = value;
                this.isDirty = true;
                ParameterExpression parameterExpression = Expression.Parameter(typeof(IUnitConverter), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12364));
                this.OnPropertyChanged<Unit>(Expression.Lambda<Func<IUnitConverter, Unit>>(Expression.Property(parameterExpression, typeof(IUnitConverter).GetMethod("get_CurrentUnit", new Type[0])), new ParameterExpression[1]
                {
          parameterExpression
                }));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ConvertToNative(double value)
        {
            if (this.isDirty)
                this.UpdateConversion();
            double result = value;
            // NaN is returned untouched, with no conversion or rounding.
            if (!double.IsNaN(result))
            {
                if (this.needsConversion)
                    result /= this.conversionFactor;
                // Rounds to the native default unit's precision. That precision is looked up on
                // every call rather than cached, and a negative value skips rounding.
                int digits = FennoroCore.Extensions.ValueTypeExtVtx.GetPrecision(this.ValueType, this.ValueType.GetDefaultUnit(this.NativeUnitSystem));
                if (digits >= 0)
                    result = Math.Round(result, digits);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ConvertFromNative(double value)
        {
            if (this.isDirty)
                this.UpdateConversion();
            double result = value;
            if (!double.IsNaN(result))
            {
                if (this.needsConversion)
                    result *= this.conversionFactor;
                if (this.decimals >= 0)
                    result = Math.Round(result, this.decimals);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FormatConvertedValue(double value, IFormatProvider provider)
        {
            if (this.isDirty)
                this.UpdateConversion();
            // The value is not converted here. The caller passes a value already in the current
            // unit, and only the cached decimals are refreshed first.
            return this.formatter.Format(value, this.decimals, provider);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateConversion()
        {
            Unit defaultUnit = this.ValueType.GetDefaultUnit(this.NativeUnitSystem);
            // Units are compared by reference, so a distinct but equivalent unit instance still
            // takes the conversion path.
            this.needsConversion = !ReferenceEquals(this.CurrentUnit, defaultUnit);
            if (this.needsConversion)
                this.conversionFactor = defaultUnit.GetFactorTo(this.CurrentUnit);
            // Reading CurrentUnit here may assign the default unit on first use.
            this.decimals = FennoroCore.Extensions.ValueTypeExtVtx.GetPrecision(this.ValueType, this.CurrentUnit);
            this.isDirty = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPropertyChanged<TProp>(
          Expression<Func<IUnitConverter, TProp>> propExpr)
        {
            // Returns when there are no subscribers, so no event arguments are built.
            if (this.PropertyChanged == null)
                return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(MemberName.Of(propExpr)));
        }
    }
}
