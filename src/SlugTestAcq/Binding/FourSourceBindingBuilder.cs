/*
 * Builds a binding whose destination value is computed by a caller-supplied function of four value
 * sources. The constructor runs the access guard check and rejects null sources. WithFunc then
 * packs the function, any predicate stored by WithUpdateCondition and the sources into one value
 * for the base class's CreateBinding, so a condition set after WithFunc is not used.
 */
using System;

namespace SlugTestAcq.Binding
{
    public class FourSourceBindingBuilder<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> : BindingBuilderBase<TOwner, TDst>, IFourSourceBindingBuilder<TOwner, TIn1, TIn2, TIn3, TIn4, TDst>
    {
        private readonly IValueSource<TIn1> source1;
        private readonly IValueSource<TIn2> source2;
        private readonly IValueSource<TIn3> source3;
        private readonly IValueSource<TIn4> source4;
        private Func<TIn1, TIn2, TIn3, TIn4, bool> updateCondition;

        public FourSourceBindingBuilder(TOwner owner, IValueTarget<TDst> target, BindingOptions options, IValueSource<TIn1> param1, IValueSource<TIn2> param2, IValueSource<TIn3> param3, IValueSource<TIn4> param4) : base(owner, target, options)
        {
            AccessGuard.Current.Verify();

            if (param1 == null || param2 == null || param3 == null || param4 == null)
            {
                // The exception names no parameter, so it does not say which source was null.
                throw new ArgumentNullException();
            }

            source1 = param1;
            source2 = param2;
            source3 = param3;
            source4 = param4;
        }

        public IFourSourceBindingBuilder<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> WithUpdateCondition(Func<TIn1, TIn2, TIn3, TIn4, bool> predicate)
        {
            // A second call replaces the earlier predicate, and a null predicate is stored as
            // given.
            updateCondition = predicate;
            return this;
        }

        public IConvertingBindingBuilder<TOwner, TDst, TDst> WithFunc(Func<TIn1, TIn2, TIn3, TIn4, TDst> func)
        {
            return CreateBinding(new FourSourceFuncValue<TIn1, TIn2, TIn3, TIn4, TDst>(func, updateCondition, source1,
                source2, source3, source4));
        }
    }
}
