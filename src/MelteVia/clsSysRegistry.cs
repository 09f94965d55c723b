using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;


namespace MelteVia
{
    class clsSysRegistry
    {
        /// <summary>
        /// Reads hive\subKey; a missing key or value and any type mismatch yield default(T), so a
        /// DWORD read as string returns null. (Mono hands back the default value for a missing key
        /// too, where Windows gives null, so the default value asked for is null.)
        /// </summary>
        public static T GetRegValue<T>(string subKey, string strValue, string hive = "HKEY_CURRENT_USER")
        {
            object val = Registry.GetValue(hive + @"\" + subKey, strValue, null);
            if (!(val is T)) return default(T);
            return (T)val;
        }

        public static void SetRegistryValue(string subKey, string valueName, object value, Microsoft.Win32.RegistryValueKind valueType = RegistryValueKind.String, string hive = "HKEY_CURRENT_USER")
        {
            // String kind stores value.ToString(), so numbers and bools persist as text; a null
            // value throws here.
            if (valueType == RegistryValueKind.String) value = value.ToString();
            Registry.SetValue(hive + @"\" + subKey, valueName, value, valueType);
        }
    }

    class FILETIME
    {
        public long dwLowDateTime = 0;
        public long dwHighDateTime = 0;
    }
}
