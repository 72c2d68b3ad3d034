/*
 * Runs the Revit-side helpers on an in-memory document: the radiator type text, the failure
 * preprocessor's choice between rolling back and continuing, the query by space and group, line
 * de-duplication and the element provider. Each test builds its own document or inputs. The two
 * tests that change process-wide state, the current culture and the console output, restore it in
 * a finally block so later tests see the originals.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using ObbeVo.Common.ValueProviders.Implementations.ElementValues;
using ObbeVo.Geometry;
using ObbeVo.Revit.Extentions.Calculate.Heating;
using ObbeVo.Revit.Extentions.Forms;
using ObbeVo.Revit.Extentions.InsertElements.VirtualGrid;
using Xunit;

/// <summary>
/// ObbeVo.Revit.Extentions, ObbeVo.Geometry and ObbeVo.Common.ValueProviders.Implementations on the host's stand-in.
/// </summary>
public class RevitTests
{
    [Fact]
    public void RadiatorTypeIsDescribedByIdPowerAndLength()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The power 1.5 is formatted with the current culture, and the invariant culture makes it
        // "1.5" rather than "1,5" on a machine whose decimal separator is a comma.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            var symbol = new Document().Add(new FamilySymbol());
            // The symbol is the first element added to a fresh document, and the expected text
            // gives its id as 1.
            Assert.Equal("symbolId=1;Power=1.5;Length=600", new RadiatorSymbolInfo(symbol, 1.5, 600).ToString());
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void FailingTransactionRollsBackOnCannotMakeTypeOrAfterThreeResolutionsElseContinues()
    {
        var swallower = new CantReplaceWarningSwallower();
        var other = new FailureDefinitionId(Guid.NewGuid());

        // CannotMakeTypeCB comes second, after an unrelated failure, and still forces the
        // rollback, so the result does not rest on the first message alone.
        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(new FailuresAccessor("t",
            new FailureMessageAccessor(other), new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB))));
        // Two attempted resolutions on an unrelated failure are not yet enough to give up.
        Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(new FailuresAccessor("t",
            new FailureMessageAccessor(other, FailureResolutionType.Default, FailureResolutionType.DeleteElements))));
        Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(new FailuresAccessor("t")));

        // The rollback after three resolutions writes its notice to standard output, so the
        // console is captured in a buffer.
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(new FailuresAccessor("t",
                new FailureMessageAccessor(other, FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.FixElements))));
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Cannot resolve failures", output.ToString());
    }

    [Fact]
    public void GroupElementsAreTheGroupsInstancesInThatSpaceOnly()
    {
        var document = new Document();
        var space = document.Add(new Space());
        var otherSpace = document.Add(new Space());
        var inSpace = document.Add(new FamilyInstance { Space = space, GroupId = new ElementId(77) });
        // Each of the other three instances misses one condition: it stands in another space,
        // belongs to group 78, or has no space at all.
        document.Add(new FamilyInstance { Space = otherSpace, GroupId = new ElementId(77) });
        document.Add(new FamilyInstance { Space = space, GroupId = new ElementId(78) });
        document.Add(new FamilyInstance { GroupId = new ElementId(77) });

        Assert.Equal(new[] { inSpace }, new VirtualGridGroupingManager().GetGroupElementsVG(space, "77"));
    }

    [Fact]
    public void DistinctMergesEqualLinesAndKeepsADifferentOne()
    {
        var line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
        // A separate object with the same end points, so only the comparer, and not reference
        // equality, can merge it with line.
        var same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
        var different = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 4));

        // Distinct keeps the first of equal items in input order, so the result is line, then
        // different.
        Assert.Equal(new[] { line, different }, new[] { line, same, different }.Distinct(new LineComparer()));
    }

    [Fact]
    public void ProviderGivesTheElementsOfItsClassWithoutElementTypes()
    {
        var document = new Document();
        var symbol = document.Add(new FamilySymbol());
        var instance = document.Add(new FamilyInstance());
        var space = document.Add(new Space());

        Assert.Equal(new Element[] { instance }, new ElementsProviderOfType(typeof(FamilyInstance)).Provide(document));
        // Even when the class asked for is Element, the FamilySymbol is left out because it is an
        // element type; the instance and the space come back in the order they were added.
        Assert.Equal(new Element[] { instance, space }, new ElementsProviderOfType(typeof(Element)).Provide(document));
    }
}
