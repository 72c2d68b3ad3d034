namespace ObbeVo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    /// <summary>
    /// One cut found on a parsed element, of any cut kind.
    /// </summary>
    public interface ICut
    {
    }
}
