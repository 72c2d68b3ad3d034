/*
 * Satisfies IGroupingManager by handing group lookups to the static RvtGroup helper, keeping no
 * state.
 */
using ObbeVo.Revit.Extentions.InsertElements.VirtualGrid.Grouping;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace ObbeVo.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            // Arguments pass through unchanged, so RvtGroup decides how null or unmatched IDs
            // behave.
            return InsertElements.Grouping.RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
