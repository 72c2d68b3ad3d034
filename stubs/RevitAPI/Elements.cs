// Stand-in for the host's API (Autodesk.Revit.DB, Autodesk.Revit.DB.Mechanical): a document that
// holds its elements, and a collector that filters them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public override string ToString() => IntegerValue.ToString();

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;

        public override int GetHashCode() => IntegerValue;
    }

    public class Element
    {
        public ElementId Id { get; internal set; }

        public Document Document { get; internal set; }

        /// <summary>
        /// The host group the element belongs to; -1 when it belongs to none.
        /// </summary>
        public ElementId GroupId { get; set; } = new ElementId(-1);
    }

    public class ElementType : Element
    {
    }

    public class FamilySymbol : ElementType
    {
    }

    public class FamilyInstance : Element
    {
        /// <summary>
        /// Settable here, unlike Revit, where this property is read-only and set by the host from
        /// where the instance stands.
        /// </summary>
        public Mechanical.Space Space { get; set; }
    }

    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();

        /// <summary>
        /// Puts the element into this document under the next free id.
        /// </summary>
        public T Add<T>(T element) where T : Element
        {
            // Ids run 1, 2, 3 in adding order here; a real Revit Document has no Add method, and
            // the host assigns ids when elements are created.
            element.Id = new ElementId(_elements.Count + 1);
            element.Document = this;
            _elements.Add(element);
            return element;
        }

        internal IEnumerable<Element> Elements => _elements;
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _elements = _elements.Where(e => !(e is ElementType));
            return this;
        }

        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : Element
    {
    }
}
