/*
 * Reads and writes int and string settings in HKEY_CURRENT_USER under Software\app\section.
 * Loading opens the key read-only and falls back to the given default when the key or value is
 * missing or holds the other type; saving creates the key when needed and writes a DWORD or a
 * string.
 */
using Microsoft.Win32;

namespace NetTools
{
    /// <summary>
    /// Keeps a program's settings in the current user's registry, under Software\app\section.
    /// </summary>
    public static class RegistryTool
    {
        public static int LoadConfig(string app, string section, string key, int defaultValue)
        {
            object value = Load(app, section, key);
            // A value stored as a string gives the default rather than being converted; a DWORD
            // reads back as int.
            return value is int ? (int)value : defaultValue;
        }

        public static string LoadConfig(string app, string section, string key, string defaultValue)
        {
            string value = Load(app, section, key) as string;
            // A DWORD value is no string, so as gives null and the default is returned.
            return value ?? defaultValue;
        }

        public static void SaveConfig(string app, string section, string key, int value)
        {
            Save(app, section, key, value, RegistryValueKind.DWord);
        }

        public static void SaveConfig(string app, string section, string key, string value)
        {
            Save(app, section, key, value, RegistryValueKind.String);
        }

        private static string KeyName(string app, string section)
        {
            return "Software\\" + app + "\\" + section;
        }

        private static object Load(string app, string section, string key)
        {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(KeyName(app, section)))
            {
                // OpenSubKey gives null for a missing key, and GetValue gives null for a missing
                // name; both lead to the default.
                return regKey == null ? null : regKey.GetValue(key);
            }
        }

        private static void Save(string app, string section, string key, object value, RegistryValueKind kind)
        {
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(KeyName(app, section)))
            {
                regKey.SetValue(key, value, kind);
            }
        }
    }
}
