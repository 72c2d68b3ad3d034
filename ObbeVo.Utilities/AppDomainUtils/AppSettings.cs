using System.Configuration;
using Microsoft.Win32;

namespace ObbeVo.Utilities.AppDomainUtils
{
    /// <summary>
    /// Reads and writes the appSettings section of the executable's configuration file.
    /// </summary>
    public class AppSettings
	{
        /// <summary>
        /// Служит для работы с App.config
        /// ConfigurationManager.AppSettings[key] - то же самое
        /// <![CDATA[
        /// <appSettings>
        ///     <add key="appSettingsNameKey" value="appSettingsValue"/>
        /// </appSettings>
        /// ]]>
        /// </summary>
        public static string GetValue(string key, string defaultValue)
        {
            string res=defaultValue;
            try
            {
                // A missing key gives defaultValue, and so does a section that throws when read.
                res=ConfigurationManager.AppSettings[key] ?? defaultValue;
            }
            catch
            { }
            return res;
        }

        /// <summary>
        /// The section is refreshed after saving so that the next GetValue sees the new value.
        /// Failures such as no write access to the config file are silently ignored.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            try
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = config.AppSettings.Settings;

                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
            }
            catch 
            {
                
            }
        }


    }
}
