/*
 * Names three relations between curves: None, AreEqual and Common; None is the enum's default
 * value.
 */
namespace ObbeVo.GeometryAnalyzer.Models
{
    public enum CurvesConnectionType
	{
        None,
        AreEqual,
        Common,
	}
}
