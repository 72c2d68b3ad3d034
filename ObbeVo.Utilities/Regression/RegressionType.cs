/*
 * Three regression kinds with fixed integer values, stable when stored or cast.
 */
namespace ObbeVo.Utilities.Regression
{
    public enum RegressionType
    {
        Linear = 0,
        Logarithmic = 1,
        Power = 2
    }
}
