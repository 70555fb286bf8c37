using System;

namespace SlugTestAcq.Binding
{
    /// <summary>
    /// The function of four sources. Once bound, the target receives the function's value at
    /// once and again after every change of a source, each time only if the condition (when
    /// given) holds for the four current values.
    /// </summary>
    public class FourSourceFuncValue<TIn1, TIn2, TIn3, TIn4, TDst>
    {
        private readonly Func<TIn1, TIn2, TIn3, TIn4, TDst> func;
        private readonly Func<TIn1, TIn2, TIn3, TIn4, bool> condition;
        private readonly IValueSource<TIn1> source1;
        private readonly IValueSource<TIn2> source2;
        private readonly IValueSource<TIn3> source3;
        private readonly IValueSource<TIn4> source4;
        private IValueTarget<TDst> target;

        public FourSourceFuncValue(Func<TIn1, TIn2, TIn3, TIn4, TDst> func, Func<TIn1, TIn2, TIn3, TIn4, bool> condition, IValueSource<TIn1> source1, IValueSource<TIn2> source2, IValueSource<TIn3> source3, IValueSource<TIn4> source4)
        {
            this.func = func;
            this.condition = condition;
            this.source1 = source1;
            this.source2 = source2;
            this.source3 = source3;
            this.source4 = source4;
        }

        public void Bind(IValueTarget<TDst> valueTarget)
        {
            target = valueTarget;
            source1.ValueChanged += OnSourceChanged;
            source2.ValueChanged += OnSourceChanged;
            source3.ValueChanged += OnSourceChanged;
            source4.ValueChanged += OnSourceChanged;
            Update();
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
            Update();
        }

        private void Update()
        {
            TIn1 value1 = source1.Value;
            TIn2 value2 = source2.Value;
            TIn3 value3 = source3.Value;
            TIn4 value4 = source4.Value;
            if (condition == null || condition(value1, value2, value3, value4))
            {
                target.SetValue(func(value1, value2, value3, value4));
            }
        }
    }
}
