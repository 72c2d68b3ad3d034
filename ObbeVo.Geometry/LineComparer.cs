/*
 * Equality comparer that lets Revit lines act as keys in hash-based collections, hashing each line
 * by the text of its two endpoints.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ObbeVo.Geometry
{
  public class LineComparer : IEqualityComparer<Line>
  {
    public bool Equals(Line x, Line y)
    {
      return LineUtils.AreLinesEqual(x, y);
    }

    public int GetHashCode(Line obj)
    {
      try
      {
        return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
      }
      catch { }
      // If reading either endpoint throws, the line falls back to its own hash code.
      return obj.GetHashCode();
    }
  }
}
