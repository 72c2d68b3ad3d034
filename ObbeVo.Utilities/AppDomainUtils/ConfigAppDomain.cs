/*
 * Keeps named settings for the running process in the current AppDomain's data slots through
 * SetValue and GetValue, so a value set by one component can be read by any other code in the same
 * domain. Nothing is saved to disk, and every value lasts only as long as the domain. GetValue
 * returns the stored object's ToString, or the given default when the slot is empty or the read
 * fails. InitAppDomain should run first, because ApplicationData reads the product and subproduct
 * names stored here and otherwise falls back to resource defaults.
 */
using System;
using System.Runtime.Versioning;
using System.Security.Principal;

namespace ObbeVo.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// These key names are public and writable, so changing one makes later reads and writes
        /// use a different slot.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // Reads the LibraryPathFull key, which no setter in this class writes; when that key
            // is absent the result is an empty string.
            return GetValue("PelreLiaRevitBidExtentionsC73.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                // Writes the LibraryPath key, not the LibraryPathFull key read by
                // GetComponentLibaryPathToMetricOrImperial.
                SetValue("PelreLiaRevitBidExtentionsC73.LibraryPath", path);
            }
            catch
            {                
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsC73.LibraryPath", "");                
        }


        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("ObbeVo.Domain.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("ObbeVo.Domain.LibraryPath", "");
            }
            catch
            {

            }
            return "";
        }


        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {

            }
            return "";
        }

        public static void SetValue(string code, string value)
        {
            try
            {
                // Storing null clears the value in effect, because GetValue then returns its
                // default.
                AppDomain.CurrentDomain.SetData(code,value);
            }
            catch
            {                
            }
        }

        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object obj = AppDomain.CurrentDomain.GetData(code);

                // Example: a stored integer 5 reads back as "5", and a key that was never set
                // returns defaulValue.
                if (obj != null)
                {
                    return obj.ToString();
                }
                return defaulValue;                
            }
            catch
            {                
            }
            return defaulValue;
        }

        public static void InitAppDomain(string LocalizationLanguage, 
            string ApplicationData_ProductC73, 
            string ApplicationData_SubProductC73, 
            string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsC73.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsC73.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductC73", ApplicationData_ProductC73);
                SetValue("ApplicationData_SubProductC73", ApplicationData_SubProductC73);
                // Runs between the four settings and the ActiveFunction reset. If it throws, the
                // exception is swallowed and ActiveFunction keeps its earlier value.
                Ac.ProgressBar.Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsC73.ActiveFunction", "");
            }
            catch (Exception ex)
            {
            }
        }

        public static void InitAppDomain(string LocalizationLanguage, 
            string ApplicationData_ProductC73,
            string ApplicationData_SubProductC73,
            string HelpURL, 
            string ComponentDisplayName)
        {            
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductC73, ApplicationData_SubProductC73, HelpURL);
            // The display name is stored after the other values, even when the first overload
            // swallowed an error.
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsC73.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsC73.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsC73.ComponentDisplayName", "");                 
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsC73.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsC73.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            // Unlike most getters here, this one returns a non-empty default when no component
            // name is set.
            return GetValue("PelreLiaRevitBidExtentionsC73.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsC73.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsC73.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsC73.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsC73.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                // GetHelpUrl defaults to an empty string, and no link is opened then. Any failure
                // to open the link is ignored.
                string url = GetHelpUrl();
                if (!string.IsNullOrEmpty(url))
                {
                    Ac.Gui.Controls.HttpLinkLauncher.OpenLink(url);
                }
            }
            catch(Exception ex)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue="")
        {
            return GetValue("PelreLiaRevitBidExtentionsC73.HelpURL", defaultValue);                
        }

        /// <summary>
        /// Единицы измерения семейства  metric imperial, mix
        /// </summary>
        /// <param name="unitType"></param>
        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Единицы измерения семейства  metric imperial, mix
        /// </summary>
        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                // The key is built from the AppGuid parameter value plus HelpUrl, so a value X
                // reads the key XHelpUrl. A missing parameter, a blank value or a blank stored
                // address all give an empty string.
                Ac.Products.Parameter p = component.Parameters.Find(x => x.Key == "AppGuid");
                if(p!=null && !string.IsNullOrWhiteSpace(p.Value))
                {
                string s=GetValue(p.Value+"HelpUrl","");
                    if(!string.IsNullOrWhiteSpace(s))
                    {
                        return s;
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }


        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Blank input, including whitespace only, is stored as en, so a missing language never
            // reaches the slot.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // Falls back to a fixed panel name when no vendor panel name is stored.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
