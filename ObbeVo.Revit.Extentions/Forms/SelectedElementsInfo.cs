using System.Runtime.CompilerServices;

namespace ObbeVo.Revit.Extentions.Forms
{
    /// <summary>
    /// Holds one Revit element's id, insertion point and host, plus optional facing, hand
    /// orientation and rotation; every value can be read and replaced through its property without
    /// any check, so nulls are kept as given.
    /// </summary>
    public class SelectedElementsInfo
    {
        private Autodesk.Revit.DB.ElementId _id;
        private Autodesk.Revit.DB.XYZ _insertionPoint;
        private Autodesk.Revit.DB.Element _host;
        private Autodesk.Revit.DB.XYZ _facingOrientation;
        private Autodesk.Revit.DB.XYZ _handOrientation;
        private double _rotation;
        public Autodesk.Revit.DB.XYZ HandOrientation { get => _handOrientation; set => _handOrientation = value; }
        public Autodesk.Revit.DB.XYZ FacingOrientation { get => _facingOrientation; set => _facingOrientation = value; }
        public double Rotation { get => _rotation; set => _rotation = value; }
        public Autodesk.Revit.DB.Element Host { get => _host; set => _host = value; }
        /// <summary>
        /// Leaves FacingOrientation and HandOrientation null and Rotation at 0, so an object built
        /// here cannot be told apart from one with a rotation of 0 given through the other
        /// constructor.
        /// </summary>
        public SelectedElementsInfo(Autodesk.Revit.DB.ElementId id, Autodesk.Revit.DB.XYZ insertionPoint, Autodesk.Revit.DB.Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// The rotation argument comes between facing and handOrientation, so callers must pass
        /// them in that order, not the order the fields are declared in.
        /// </summary>
        public SelectedElementsInfo(Autodesk.Revit.DB.ElementId id, Autodesk.Revit.DB.XYZ insertionPoint, Autodesk.Revit.DB.Element host, Autodesk.Revit.DB.XYZ facing, double rotation, Autodesk.Revit.DB.XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public Autodesk.Revit.DB.XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }
        public Autodesk.Revit.DB.ElementId Id { get => _id; set => _id = value; }
    }
}
