/*
 * Fetches a localized string for a code, passing this assembly and a fallback value.
 */
using System.Runtime.CompilerServices;

namespace ObbeVo.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// NoInlining keeps GetExecutingAssembly resolving to this assembly rather than to an
        /// inlining caller's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
            => Ac.Mui.Localization.GetString(System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
    }
}
