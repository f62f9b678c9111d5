namespace License
{
    /// <summary>
    /// rodzaj licencji
    /// </summary>
    public abstract class LicTypes : AppComponent
    {

    }

    /// <summary>
    /// Komercyjna, producent
    /// </summary>

    public class LicCommercial : LicTypes
    {
        /// <summary>
        /// hash for this type
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            // Type letters are unique only among LicTypes. K, R, E and T are also used by app
            // names, and C is also used by ZWTextileBase.
            return "K";
        }
    }
    /// <summary>
    /// licencja reseller
    /// </summary>
    public class LicReseller : LicTypes
    {
        /// <summary>
        /// hash for this type
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            return "R";
        }
    }
    /// <summary>
    /// licenceja edu
    /// </summary>
    public class LicEdu : LicTypes
    {
        /// <summary>
        /// hash for this type
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            return "E";
        }
    }
    /// <summary>
    /// czasowa licencja
    /// </summary>
    public class LicTime : LicTypes
    {
        private int _licPeriod;

        /// <summary>
        /// ctor
        /// </summary>
        public LicTime()
        {
            _licPeriod = 0;
        }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="licPeriod"></param>
        public LicTime(int licPeriod)
        {
            _licPeriod = licPeriod;
        }

        /// <summary>
        /// hash for this type
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            // This time license uses C; T belongs to LicTest.
            return "C";
        }
    }
    /// <summary>
    /// licencja testowa
    /// </summary>
    public class LicTest : LicTypes
    {
        /// <summary>
        /// hash for this type
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            // Same letter as ZWToolbox's name hash, so a letter's meaning depends on the kind of
            // component.
            return "T";
        }
    }

    /// <summary>
    /// typ nieoreslony
    /// </summary>
    public class LicUnknown : LicTypes
    {
    }
}
