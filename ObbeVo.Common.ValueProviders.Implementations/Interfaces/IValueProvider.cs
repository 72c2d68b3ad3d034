namespace ObbeVo.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Gives a value of TOut for an input of TIn.
    /// </summary>
    public interface IValueProvider<TIn, TOut>
    {
        TOut Provide(TIn input);
    }
}
