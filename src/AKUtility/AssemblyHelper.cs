/*
 * Reads the product name and version from the assembly that holds this code, not necessarily the
 * started program; SettingsHelper names the settings folder after AssemblyProduct.
 */
using System;
using System.Reflection;

namespace AK.Utility
{
    /// <summary>
    /// Сведения о сборке программы
    /// </summary>
    public static class AssemblyHelper
    {
        public static String AssemblyProduct
        {
            get { return Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyProductAttribute>().Product; }
        }

        public static String AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
    }
}
