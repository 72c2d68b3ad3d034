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
        document.Add(new FamilyInstance { Space = space, GroupId = new ElementId(7) });
        document.Add(new FamilyInstance { GroupId = new ElementId(7) });
        var swallower = new CantReplaceWarningSwallower();
        Console.WriteLine("J1 radiator type: " + new RadiatorSymbolInfo(symbol, 1200, 800));
        Console.WriteLine("J2 cannot make type: " + swallower.PreprocessFailures(new FailuresAccessor("Replace", new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB))));
        Console.WriteLine("J2 another failure: " + swallower.PreprocessFailures(new FailuresAccessor("Replace", new FailureMessageAccessor(new FailureDefinitionId(Guid.NewGuid())))));
        Console.WriteLine("J4 instances of group 7 in the space: " + new VirtualGridGroupingManager().GetGroupElementsVG(space, "7").Count);
        Console.WriteLine("J6 appSetting Greeting: " + AppSettings.GetValue("Greeting", "(missing)"));

        ConfigAppDomain.InitAppDomain("en", "ObbeVoExample", "Settings", "https://help.example/obbevo");
        Console.Write("J7 help: ");
        ConfigAppDomain.ShowHelp();
        ApplicationData.SerializeXml(new ExampleSettings { Name = "saved" }, "example.xml");
        var loaded = (ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "example.xml");
        Console.WriteLine("J8, J9 " + ApplicationData.GetFilePath("example.xml") + " holds " + loaded.Name);
        Console.WriteLine("J10 can write to the application data folder: " + ApplicationData.CheckWritePermissionsInApplicationDataFolder());

        var application = new UIControlledApplication();
        ApplicationData.SetLibraryPaths(application, "Doors", "/families/doors");
        Console.WriteLine("J11 library paths: " + string.Join(", ", application.ControlledApplication.GetLibraryPaths()));
        Console.WriteLine("J13 localized title: " + SmartBrowserMui.GetString("Title", "Smart browser"));
        var line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));
        Console.WriteLine("J14 distinct lines: " + new[] { line, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)) }.Distinct(new LineComparer()).Count());
        Console.WriteLine("J15 family instances: " + new ElementsProviderOfType(typeof(FamilyInstance)).Provide(document).Count);
    }
}
