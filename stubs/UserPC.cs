// Stand-in for the maker's UserPC assembly, which is not part of this project:
// only the member that License calls, handed on to Microsoft.Win32.Registry.
using System;
using Microsoft.Win32;

namespace UserPC
{
    /// <summary>
    /// registry access
    /// </summary>
    public static class Rejestr
    {
        /// <summary>
        /// value name under HKEY_LOCAL_MACHINE\path, null where the key or the value is missing
        /// </summary>
        public static String Read(String path, String name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key == null ? null : key.GetValue(name) as String;
            }
        }
    }
}
