using Autodesk.Revit.DB;

namespace ObbeVo.Geometry
{
  public static class CurveUtils
  {
    /// <summary>
    /// End point 0 or 1 of the curve.
    /// </summary>
    public static XYZ GetEndPoint(Curve curve, int index)
    {
      return curve.GetEndPoint(index);
    }
  }
}
