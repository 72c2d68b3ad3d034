using Autodesk.Revit.DB;

namespace ObbeVo.Geometry
{
  public static class LineUtils
  {
    /// <summary>
    /// True when end point 0 matches end point 0 and end point 1 matches end point 1, so a
    /// reversed segment is another line, as LineComparer's hash has it.
    /// </summary>
    public static bool AreLinesEqual(Line line1, Line line2)
    {
      return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
        && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
    }
  }
}
