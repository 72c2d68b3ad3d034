namespace ObbeVo.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>
    /// Kind of CNC instruction held by CncCommandInfo. No file names a member yet.
    /// </summary>
    public enum CncCommand
    {
    }
}
