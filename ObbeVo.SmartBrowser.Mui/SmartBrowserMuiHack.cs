/*
 * Declares a public class with no state whose parameterless constructor does nothing.
 */
using System.Windows;

namespace ObbeVo.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
        public SmartBrowserMuiHack()
        {
        }
    }
}
