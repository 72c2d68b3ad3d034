/*
 * Checks that a code missing from the assembly's resources yields the given default.
 */
using ObbeVo.SmartBrowser.Mui;
using Xunit;

public class SmartBrowserMuiTests
{
    [Fact]
    public void ACodeTheAssemblyDoesNotHoldGivesTheDefault()
    {
        Assert.Equal("Default", SmartBrowserMui.GetString("NoSuchCode", "Default"));
    }
}
