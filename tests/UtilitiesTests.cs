/*
 * Tests the application data paths, XML settings files, the write-permission check, the app-domain
 * settings and help links, exe-config app settings and the family library paths. The constructor
 * gives each test a fresh product name through InitAppDomain, and Dispose deletes the folders made
 * under that name together with the temporary folder. Parallel runs are turned off for the
 * assembly because the tests share app-domain values, the console and the exe config.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Autodesk.Revit.UI;
using ObbeVo.Utilities.AppDomainUtils;
using Xunit;
using FileExistsAction = ObbeVo.Utilities.AppDomainUtils.ApplicationData.FileExistsAction;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A public class with a public field, so XmlSerializer can write it and read it back.
/// </summary>
public class Settings
{
    public string Name;
}

/// <summary>
/// Each test runs in a product folder of its own, set through InitAppDomain, and removes it.
/// </summary>
public class UtilitiesTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own random product name
    /// and its own folders.
    /// </summary>
    private readonly string _product = "ObbeVoTests" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Only a path: tests that need this folder create it, or let the method under test create it.
    /// </summary>
    private readonly string _temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    private readonly string _appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

    public UtilitiesTests()
    {
        // The data folder becomes the roaming folder, then the product, then Sub, and ShowHelp
        // later shows this URL.
        ConfigAppDomain.InitAppDomain("en", _product, "Sub", "http://help.test/page");
    }

    public void Dispose()
    {
        // The hack key lives in the app domain, which outlives this instance, so it is cleared
        // here to keep it from redirecting later tests.
        ConfigAppDomain.SetValue("ApplicationData_SubProductC73_HACK", null);
        // Not every test creates all three folders, which is why each is checked before the
        // recursive delete.
        foreach (string folder in new[] { Path.Combine(_appData, _product), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _product), _temp })
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }

    [Fact]
    public void GetFileNameActsOnAnExistingFileAsAsked()
    {
        string path = ApplicationData.GetFileName("a.xml", FileExistsAction.None);
        File.WriteAllText(path, "x");

        Assert.Equal(path, ApplicationData.GetFileName("a.xml", FileExistsAction.None));
        Assert.True(File.Exists(path));

        // AddIndex takes the first free counter before the extension: a.xml exists, so a1.xml;
        // once a1.xml exists too, a2.xml.
        string first = ApplicationData.GetFileName("a.xml", FileExistsAction.AddIndex);
        Assert.EndsWith("a1.xml", first);
        File.WriteAllText(first, "x");
        Assert.EndsWith("a2.xml", ApplicationData.GetFileName("a.xml", FileExistsAction.AddIndex));

        // Delete removes the existing file and returns the original name.
        Assert.Equal(path, ApplicationData.GetFileName("a.xml", FileExistsAction.Delete));
        Assert.False(File.Exists(path));

        File.WriteAllText(path, "x");
        Assert.Equal(path, ApplicationData.GetFileName("a.xml", FileExistsAction.DeleteOrAddIndex));
        Assert.False(File.Exists(path));

        Directory.CreateDirectory(Path.Combine(_temp, "dir"));
        File.WriteAllText(Path.Combine(_temp, "dir", "n.xml"), "x");
        // The counter is added inside the given subfolder as well: n.xml exists there, so n1.xml.
        // GetFullPath takes the folder first and gives the same result.
        Assert.Equal(Path.Combine(_temp, "dir", "n1.xml"), ApplicationData.GetFileNameInFolder("dir\\n.xml", _temp, FileExistsAction.AddIndex));
        Assert.Equal(Path.Combine(_temp, "dir", "n1.xml"), ApplicationData.GetFullPath(_temp, "dir\\n.xml", FileExistsAction.AddIndex));
        string tools = Path.Combine(_appData, _product, "dir");
        Directory.CreateDirectory(tools);
        File.WriteAllText(Path.Combine(tools, "n.xml"), "x");
        // The tools folder is the product folder itself, without the Sub that
        // GetApplicationDataAndToolFolder adds.
        Assert.Equal(Path.Combine(tools, "n1.xml"), ApplicationData.GetFileNameInToolsFolder("dir\\n.xml", FileExistsAction.AddIndex));
    }

    [Fact]
    public void AppDomainFolderNamesOverrideTheResourcesAndTheHackKeyWins()
    {
        Assert.Equal(Path.Combine(_appData, _product, "Sub"), ApplicationData.GetApplicationDataAndToolFolder());

        // The hack key replaces the subfolder name, and GetFileName follows the replaced folder.
        ConfigAppDomain.SetValue("ApplicationData_SubProductC73_HACK", "Hack");
        Assert.Equal(Path.Combine(_appData, _product, "Hack"), ApplicationData.GetApplicationDataAndToolFolder());
        Assert.StartsWith(Path.Combine(_appData, _product, "Hack"), ApplicationData.GetFileName("b.xml", false));
    }

    [Fact]
    public void PathMethodsCreateTheirFolders()
    {
        ApplicationData.GetFileNameInUserLocal(_product + "\\Local", "c.xml", FileExistsAction.None);
        Assert.True(Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _product, "Local")));

        // _temp does not exist yet, so the call creates the whole chain down to sub.
        ApplicationData.GetFileNameInFolder("sub\\c.xml", _temp, FileExistsAction.None);
        Assert.True(Directory.Exists(Path.Combine(_temp, "sub")));

        string folder = ApplicationData.GetFolderNameInFolder("d\\e", _temp, FileExistsAction.None);
        Assert.True(Directory.Exists(folder));

        ApplicationData.GetFileNameInToolsFolder("t.xml", false);
        Assert.True(Directory.Exists(Path.Combine(_appData, _product)));
    }

    [Fact]
    public void SettingsAreSavedLoadedRenamedCopiedAndDeleted()
    {
        ApplicationData.SerializeXml(new Settings { Name = "one" }, "s.xml");
        Assert.Equal("one", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "s.xml")).Name);

        ApplicationData.RenameFile("s.xml", "r.xml");
        // A missing file reads as null with the default flags, while a file that is not XML
        // throws, as the next test shows.
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "s.xml"));
        Assert.Equal("one", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "r.xml")).Name);
        // With s.xml already gone, a second rename leaves r.xml and its content untouched.
        ApplicationData.RenameFile("s.xml", "r.xml");
        Assert.Equal("one", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "r.xml")).Name);

        string copy = ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("r.xml"), "c.xml");
        Assert.True(File.Exists(copy));
        // A missing source gives an empty string and leaves the earlier copy in place.
        Assert.Equal("", ApplicationData.CopyFile2IsolatedStorage(Path.Combine(_temp, "missing.xml"), "c.xml"));
        Assert.True(File.Exists(copy));

        ApplicationData.DeleteFile("c.xml");
        Assert.False(File.Exists(copy));

        // The product and subfolder arguments point both calls at another folder, so reading with
        // the same pair finds the file.
        ApplicationData.SerializeXml(new Settings { Name = "two" }, "o.xml", _product, "Other");
        Assert.Equal("two", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "o.xml", _product, "Other")).Name);
    }

    [Fact]
    public void AFileThatIsNotXmlGivesNullWhenExceptionsAreCaught()
    {
        File.WriteAllText(ApplicationData.GetFilePath("bad.xml"), "not xml");

        // With the catch flag the parse failure gives null; without it the exception reaches the
        // caller, and ThrowsAny accepts any exception type.
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "bad.xml", true));
        Assert.ThrowsAny<Exception>(() => ApplicationData.DeserializeXml(typeof(Settings), "bad.xml"));
    }

    [Fact]
    public void AWritableFolderPassesThePermissionCheck()
    {
        Directory.CreateDirectory(_temp);

        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(_temp));
        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
        // The check leaves no files behind in the folder it was given.
        Assert.Empty(Directory.GetFiles(_temp));
    }

    [Fact]
    public void ProcessSettingsLanguageHelpLinkAndComponentHelpAddress()
    {
        // A blank language is not kept: "en" from InitAppDomain still wins over the fallback "xx".
        ConfigAppDomain.SetDesiredLanguage(" ");
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));

        // The help link ends up on standard output here, so the console is captured.
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            ConfigAppDomain.ShowHelp();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("http://help.test/page", output.ToString());

        var component = new Ac.Products.Component();
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
        component.Parameters.Add(new Ac.Products.Parameter { Key = "AppGuid", Value = _product });
        // The address is looked up under the component's AppGuid value followed by HelpUrl;
        // without that parameter the result is "".
        ConfigAppDomain.SetValue(_product + "HelpUrl", "http://help.test/component");
        Assert.Equal("http://help.test/component", ConfigAppDomain.GetHelpAdress(component));
    }

    [Fact]
    public void AppSettingsAreWrittenToTheExeConfigAndAMissingKeyGivesTheDefault()
    {
        AppSettings.SetValue(_product, "value");

        // Mono refreshes no section that the running process has read already, so the value is
        // read back from the file, as the program's next start reads it.
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        Assert.Equal("value", config.AppSettings.Settings[_product].Value);
        Assert.Equal("default", AppSettings.GetValue("ObbeVoMissingKey", "default"));
        // Removing the key and saving keeps the exe config free of per-run keys.
        config.AppSettings.Settings.Remove(_product);
        config.Save(ConfigurationSaveMode.Full);
    }

    [Fact]
    public void LibraryPathsAreReplacedAndRemoved()
    {
        var application = new UIControlledApplication();
        application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string> { { "Doors", "a" }, { "T4R Doors", "b" }, { "Other", "c" } });

        ApplicationData.SetLibraryPaths(application, "Doors", "d");
        // Both Doors entries, plain and prefixed, are replaced by one entry under T4B Doors, and
        // Other stays. GetLibraryPaths returns a copy, so this result shows the list was written
        // back.
        Assert.Equal(new Dictionary<string, string> { { "Other", "c" }, { "T4B Doors", "d" } }, application.ControlledApplication.GetLibraryPaths());

        // Removal by the plain name Doors finds the prefixed key stored above.
        ApplicationData.RemoveFromLibraryPath(application, "Doors");
        Assert.Equal(new Dictionary<string, string> { { "Other", "c" } }, application.ControlledApplication.GetLibraryPaths());
    }
}
