using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace ObbeVo.Revit.Extentions.InsertElements.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The family instances of the space's document that belong to the host group groupID and
        /// stand in that space.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return new FilteredElementCollector(space.Document)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(instance => instance.GroupId.ToString() == groupID && instance.Space != null && instance.Space.Id.Equals(space.Id))
                .ToList();
        }
    }
}
