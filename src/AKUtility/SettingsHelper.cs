/*
 * Builds the program's folder paths: the folder of the assembly holding this code, and a per-user
 * folder under ApplicationData named after AssemblyHelper.AssemblyProduct, into which settings
 * files are placed by file name.
 */
using System;
using System.IO;
using System.Reflection;

namespace AK.Utility
{
    /// <summary>
    /// Папка программы и папка её пользовательских настроек
    /// </summary>
    public static class SettingsHelper
    {
        public static String GetExePath()
        {
            return Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location );
        }

        public static String GetSettingsFolder()
        {
            return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), AssemblyHelper.AssemblyProduct );
        }

        public static void EnsureSettingsFolderExists()
        {
            // Does nothing when the folder already exists, so it can be called before every write.
            Directory.CreateDirectory( GetSettingsFolder() );
        }

        public static String GetSettingsFilePath( String fileName )
        {
            return Path.Combine( GetSettingsFolder(), fileName );
        }
    }
}
