/*
 * Builds a small in-memory document, calls each public entry point of the suite once and prints
 * what it returns. The Revit helpers run first and need only that document. InitAppDomain runs
 * before the ApplicationData calls, which take their folders from the product name and subfolder
 * given to it. The settings file written by SerializeXml is read back under the same name.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using ObbeVo.Common.ValueProviders.Implementations.ElementValues;
using ObbeVo.Geometry;
using ObbeVo.Revit.Extentions.Calculate.Heating;
using ObbeVo.Revit.Extentions.Forms;
using ObbeVo.Revit.Extentions.InsertElements.VirtualGrid;
using ObbeVo.SmartBrowser.Mui;
using ObbeVo.Utilities.AppDomainUtils;

/// <summary>
/// A public class with a public field, so XmlSerializer can write it and read it back.
/// </summary>
public class ExampleSettings
{
    public string Name;
}

/// <summary>
/// Runs the suite's jobs once each on the host's stand-in and prints their results.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var document = new Document();
        var symbol = document.Add(new FamilySymbol());
        var space = document.Add(new Space());
        // Both instances carry group 7, but only this one stands in the space; the group query
        // leaves out the other, which has none, as the grouping test expects.
        document.Add(new FamilyInstance { Space = space, GroupId = new ElementId(7) });
        document.Add(new FamilyInstance { GroupId = new ElementId(7) });
        var swallower = new CantReplaceWarningSwallower();
        Console.WriteLine("radiator type: " + new RadiatorSymbolInfo(symbol, 1200, 800));
        // CannotMakeTypeCB among the messages makes the swallower roll the transaction back, while
        // the fresh id on the next line, with no attempted resolutions, lets it continue.
        Console.WriteLine("cannot make type: " + swallower.PreprocessFailures(new FailuresAccessor("Replace", new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB))));
        Console.WriteLine("another failure: " + swallower.PreprocessFailures(new FailuresAccessor("Replace", new FailureMessageAccessor(new FailureDefinitionId(Guid.NewGuid())))));
        Console.WriteLine("instances of group 7 in the space: " + new VirtualGridGroupingManager().GetGroupElementsVG(space, "7").Count);
        Console.WriteLine("appSetting Greeting: " + AppSettings.GetValue("Greeting", "(missing)"));

        ConfigAppDomain.InitAppDomain("en", "ObbeVoExample", "Settings", "https://help.example/obbevo");
        Console.Write("help: ");
        ConfigAppDomain.ShowHelp();
        // The bare name example.xml is placed in the data folder set up above, and GetFilePath
        // shows where it went.
        ApplicationData.SerializeXml(new ExampleSettings { Name = "saved" }, "example.xml");
        var loaded = (ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "example.xml");
        Console.WriteLine("settings file " + ApplicationData.GetFilePath("example.xml") + " holds " + loaded.Name);
        Console.WriteLine("can write to the application data folder: " + ApplicationData.CheckWritePermissionsInApplicationDataFolder());

        var application = new UIControlledApplication();
        // The new application holds no library paths, so this adds only the Doors entry, under the
        // prefixed key that the library-path test shows.
        ApplicationData.SetLibraryPaths(application, "Doors", "/families/doors");
        Console.WriteLine("library paths: " + string.Join(", ", application.ControlledApplication.GetLibraryPaths()));
        Console.WriteLine("localized title: " + SmartBrowserMui.GetString("Title", "Smart browser"));
        var line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));
        // Two lines built from the same end points count as one.
        Console.WriteLine("distinct lines: " + new[] { line, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)) }.Distinct(new LineComparer()).Count());
        // The FamilySymbol is an element type and is dropped, which leaves the two instances.
        Console.WriteLine("family instances: " + new ElementsProviderOfType(typeof(FamilyInstance)).Provide(document).Count);
    }
}
