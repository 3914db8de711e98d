using System;
using Microsoft.Win32;

namespace GalviDex.Base
{
    /// <summary>
    /// Values that the GalviDex programs share with other programs of the product.
    /// </summary>
    public static class WTDataExchange
    {
        /// <summary>
        /// A value of a registry key named with its hive ("HKEY_LOCAL_MACHINE\Software\..."), or
        /// defaultValue when the key or the value is missing. The key is closed again, so that
        /// Mono's file registry reads it afresh the next time, also after another program changed it.
        /// </summary>
        public static object GetRegistry(string keyName, string valueName, object defaultValue)
        {
            int hiveEnd = keyName.IndexOf('\\');
            var hive = (RegistryHive)Enum.Parse(typeof(RegistryHive), keyName.Substring(5, hiveEnd - 5).Replace("_", ""), true);
            using (RegistryKey key = RegistryKey.OpenBaseKey(hive, RegistryView.Default).OpenSubKey(keyName.Substring(hiveEnd + 1)))
            {
                return key == null ? defaultValue : key.GetValue(valueName, defaultValue);
            }
        }
    }
}
