using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ObbeVo.ElementUtils
{
    public static class CollectorUtils
    {
        /// <summary>
        /// The document's elements of the given class, element types left out, as a new list.
        /// </summary>
        public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
        {
            return new List<Element>(new FilteredElementCollector(doc).OfClass(type).WhereElementIsNotElementType());
        }
    }
}
