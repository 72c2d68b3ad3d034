namespace ObbeVo.GeometryAnalyzer.Models
{
    /// <summary>
    /// The cut data handed to the cut parsers.
    /// </summary>
    public class CutInfo
    {
    }
}
