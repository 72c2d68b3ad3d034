// Stand-in for the host's API (Autodesk.Revit.DB geometry): points, and lines bound by two of them.
using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>
        /// Equal within the host's default tolerance of 1e-9 on each coordinate.
        /// </summary>
        public bool IsAlmostEqualTo(XYZ source)
        {
            return Math.Abs(X - source.X) <= 1e-9 && Math.Abs(Y - source.Y) <= 1e-9 && Math.Abs(Z - source.Z) <= 1e-9;
        }

        public override string ToString() => "(" + X + ", " + Y + ", " + Z + ")";
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ end0, XYZ end1)
        {
            _endPoints = new[] { end0, end1 };
        }

        public XYZ GetEndPoint(int index) => _endPoints[index];
    }

    public class Line : Curve
    {
        private Line(XYZ end0, XYZ end1) : base(end0, end1)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
    }
}
