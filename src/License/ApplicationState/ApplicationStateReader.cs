using System;

namespace License
{
    /// <summary>
    /// state reader abstract based on the registry
    /// </summary>
    public class ApplicationStateReader : Apka
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="app"></param>
        public ApplicationStateReader(Apka app) : base(app) { }

        /// <summary>
        /// produce the registry path
        /// </summary>
        /// <returns></returns>
        protected string getRegPath()
        {
            // Layout is SOFTWARE\BRAMETIX\<app>\<version>[\<module>], for example
            // SOFTWARE\BRAMETIX\ZWTextile\2020\Plot.
            String path = "SOFTWARE\\BRAMETIX\\" + _app.ToString() + "\\" + _ver.ToString();
            // FullModule returns an empty string, so the full product reads the version key
            // itself.
            if (_module.ToString().Length > 0)
                path += "\\" + _module.ToString();
            return path;
        }
    }
}
