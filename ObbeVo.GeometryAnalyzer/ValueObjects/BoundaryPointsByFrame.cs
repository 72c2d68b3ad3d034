namespace ObbeVo.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// The corner points of a parsed part, taken in its frame.
    /// </summary>
    public class BoundaryPointsByFrame
    {
    }
}
