/*
 * Contract for finding the family instances of one group standing in one space.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace ObbeVo.Revit.Extentions.InsertElements.VirtualGrid.Grouping
{
    public interface IGroupingManager
    {
        List<FamilyInstance> GetGroupElementsVG(Space space, string groupID);
    }
}
