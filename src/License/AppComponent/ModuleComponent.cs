namespace License
{
    /// <summary>
    /// module of application
    /// </summary>
    public class ModuleComponent : AppComponent
    {

    }

    /// <summary>
    /// ZWTraffic LT
    /// </summary>
    public class ZWTrafficLT : AppComponent
    {

        /// <summary>
        /// Derives from AppComponent directly, not ModuleComponent. Used as a module, this text
        /// becomes a registry path segment.
        /// </summary>
        public override string ToString()
        {
            return "LT";
        }

        public override string GetHash()
        {
            return "LT";
        }
    }
}
