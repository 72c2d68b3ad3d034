// Stand-in for the maker's Ac.Mui framework (not served by any registry): looks a code up in the
// given assembly's own resources.
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Ac.Mui
{
    public static class Localization
    {
        /// <summary>
        /// The string stored under code in the assembly's resources for culture (the current UI
        /// culture when null), else defaultValue. The two flags are passed as false by every
        /// caller and are not acted on here.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture, bool flag1, bool flag2)
        {
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(".resources"))
                {
                    continue;
                }
                var resourceManager = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                string value = resourceManager.GetString(code, culture ?? CultureInfo.CurrentUICulture);
                if (value != null)
                {
                    return value;
                }
            }
            return defaultValue;
        }
    }
}
