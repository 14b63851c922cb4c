/*
 * Reads per-user shell folder paths from the current user's Explorer "Shell Folders" registry key.
 * The key is opened once in the constructor and kept in folders for every later lookup. Each named
 * accessor passes a registry value name to Customize.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace quaravel.Type
{
    /// <summary>
    /// 系统重要路径
    /// </summary>
    public class SystemPaths
    {
        private RegistryKey folders;

        public SystemPaths()
        {
            folders = OpenRegistryPath(Registry.CurrentUser, @"/Software/Microsoft/Windows/CurrentVersion/Explorer/Shell Folders");
        }

        public string Customize(string path)
        {
            // Throws if the key could not be opened or the value name is absent.
            return folders.GetValue(path).ToString();
        }

        private RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {
            // Drops the leading slash and appends one, so each segment ends in "/". For example,
            // "/A/B" becomes "A/B/", which opens A and then B.
            s = s.Remove(0, 1) + "/";
            RegistryKey start = root;
            while (s.IndexOf("/") != -1)
            {
                RegistryKey parent = root;
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("/")));
                // Intermediate keys are closed as the walk moves past them. The root passed in
                // stays open, and the last key opened is returned to the caller.
                if (parent != start) parent.Close();
                s = s.Remove(0, s.IndexOf("/") + 1);
            }

            return root;
        }

        public string Desktop()
        {
            return Customize("Desktop");
        }
        public string Cookies()
        {
            return Customize("Cookies");
        }
        public string MyDocuments()
        {
            // The Documents folder is stored under the value name "Personal".
            return Customize("Personal");
        }
        public string History()
        {
            return Customize("History");
        }
        public string Favorites()
        {
            return Customize("Favorites");
        }
        
    }
}
