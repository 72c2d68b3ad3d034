/*
 * Supplies a Revit document's elements through the value-provider interface, passing the type
 * fixed at construction to a collector helper.
 */
using System;
using System.Collections.Generic;
using ObbeVo.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;

using ObbeVo.ElementUtils;

namespace ObbeVo.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private Type _type;

        public ElementsProviderOfType(Type type)
        {
            // Stored without a null check, so a null type reaches the helper on every Provide
            // call.
            _type = type;
        }

        public List<Element> Provide(Document doc) => CollectorUtils.GetElementsOfCategoryClass(doc, _type);
    }
}
