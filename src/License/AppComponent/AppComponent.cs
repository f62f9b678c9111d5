namespace License
{
    /// <summary>
    /// application parts
    /// </summary>
    public abstract class AppComponent
    {
        /// <summary>
        /// getHS hash
        /// </summary>
        /// <returns></returns>
        public virtual string GetHash()
        {
            // Components without their own hash add nothing when hashes are concatenated.
            return "";
        }
    }
}
