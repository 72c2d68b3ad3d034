namespace ObbeVo.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// The outline of a parsed part.
    /// </summary>
    public class ProfileByVectors
    {
    }
}
