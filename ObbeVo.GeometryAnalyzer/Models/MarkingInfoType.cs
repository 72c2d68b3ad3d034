/*
 * Names two marking info kinds, Beam and Dummy; Beam is the enum's default value.
 */
namespace ObbeVo.GeometryAnalyzer.Models
{
    public enum MarkingInfoType
	{
        Beam,
        Dummy
	}
}
