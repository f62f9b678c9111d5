/*
 * Module markers for the ZWTextile application. ToString gives the name that
 * ApplicationStateReader.getRegPath appends as a registry subkey. GetHash gives the letters that
 * CodeExploded.explodeModule matches in the module tail of a code's third part.
 */
namespace License
{
    /// <summary>
    /// Base modul
    /// </summary>
    public class ZWTextileBase : ModuleComponent
    {
        public override string ToString()
        {
            return "Base";
        }
        /// <summary>
        /// "C" is also LicTime's hash, but the two are read at different positions of the code, so
        /// they do not collide.
        /// </summary>
        public override string GetHash()
        {
            return "C";
        }
    }

    /// <summary>
    /// Plot modul
    /// </summary>
    public class ZWTextilePlot : ModuleComponent
    {
        public override string ToString()
        {
            return "Plot";
        }
        public override string GetHash()
        {
            return "P";
        }
    }


    /// <summary>
    /// LadiesGrids modul
    /// </summary>
    public class ZWTextileLadiesGrids : ModuleComponent
    {
        public override string ToString()
        {
            return "LadiesGrids";
        }
        public override string GetHash()
        {
            return "LG";
        }
    }

    /// <summary>
    /// Import modul
    /// </summary>
    public class ZWTextileImport : ModuleComponent
    {
        public override string ToString()
        {
            return "Import";
        }
        public override string GetHash()
        {
            return "I";
        }
    }
}
