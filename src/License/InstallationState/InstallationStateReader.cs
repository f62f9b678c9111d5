/*
 * Decides whether an application counts as uninstalled. It reads the install directory from the
 * "Path" value under the application's registry path. The application counts as installed only if
 * that directory exists and holds at least one file matching one of three name patterns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UserPC;

namespace License
{
    /// <summary>
    /// reader of installation 
    /// </summary>
    public class InstallationStateReader : ApplicationStateReader
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="app"></param>
        public InstallationStateReader(Apka app) : base(app) { }
        /// <summary>
        /// test if aplication is uninstaled
        /// </summary>
        /// <returns> OK or not</returns>
        public bool IsUnInstalled()
        {
            String key = Rejestr.Read(getRegPath(), "Path");
            // With no Path value there is nothing to inspect, so the application counts as
            // uninstalled.
            if (key == null)
                return true;

            // The patterns have no dot, so they match any file name ending in those letters. The
            // first match stops the search.
            if (hasFiles(key, "*zrx")) return false;
            if (hasFiles(key, "*zelx")) return false;
            if (hasFiles(key, "*pdf")) return false;

            return true;
        }

        private bool hasFiles(String path, String extension)
        {
            // A directory that is missing counts as having no files.
            if (!System.IO.Directory.Exists(path))
                return false;
            IEnumerable<string> files = System.IO.Directory.EnumerateFiles(path, extension);
            return files.Count() > 0;
        }

       
    }
}
