namespace License
{
    /// <summary>
    /// pełny ModułComponnet
    /// </summary>
    public class FullModule : ModuleComponent
    {
        /// <summary>
        /// zwraca pusty string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Empty text keeps the module segment out of the registry path.
            return "";
        }
    }
}
