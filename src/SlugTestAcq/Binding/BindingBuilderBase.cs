using System;

namespace SlugTestAcq.Binding
{
    /// <summary>
    /// Options a builder is created with.
    /// </summary>
    public class BindingOptions
    {
    }

    /// <summary>
    /// What a builder returns once its binding is made.
    /// </summary>
    public interface IConvertingBindingBuilder<TOwner, TSrc, TDst>
    {
    }

    public interface IFourSourceBindingBuilder<TOwner, TIn1, TIn2, TIn3, TIn4, TDst>
    {
        IFourSourceBindingBuilder<TOwner, TIn1, TIn2, TIn3, TIn4, TDst> WithUpdateCondition(Func<TIn1, TIn2, TIn3, TIn4, bool> predicate);

        IConvertingBindingBuilder<TOwner, TDst, TDst> WithFunc(Func<TIn1, TIn2, TIn3, TIn4, TDst> func);
    }

    /// <summary>
    /// Base of the builders that bind sources to one target of an owner. The sources' events keep
    /// a binding alive.
    /// </summary>
    public abstract class BindingBuilderBase<TOwner, TDst> : IConvertingBindingBuilder<TOwner, TDst, TDst>
    {
        private readonly IValueTarget<TDst> target;

        protected BindingBuilderBase(TOwner owner, IValueTarget<TDst> target, BindingOptions options)
        {
            this.target = target;
        }

        /// <summary>
        /// Connects the value to the target, which receives it at once; the builder then goes on
        /// as the converting builder.
        /// </summary>
        protected IConvertingBindingBuilder<TOwner, TDst, TDst> CreateBinding<TIn1, TIn2, TIn3, TIn4>(FourSourceFuncValue<TIn1, TIn2, TIn3, TIn4, TDst> value)
        {
            value.Bind(target);
            return this;
        }
    }
}
