// Stand-in for the host's API (Autodesk.Revit.UI, Autodesk.Revit.ApplicationServices): the host
// application as an add-in sees it at start-up, holding only its family library paths, and the
// task dialog, written to standard output.
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// A copy: changing it changes nothing until it is handed to SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(_libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> libraryPaths)
        {
            _libraryPaths = new Dictionary<string, string>(libraryPaths);
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }

    public static class TaskDialog
    {
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
        }
    }
}
