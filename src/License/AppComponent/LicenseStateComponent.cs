namespace License
{
    /// <summary>
    /// Callers look only at IsActive; the concrete type tells the states apart.
    /// </summary>
    public abstract class LicenseStateComponent : AppComponent
    {       
        public abstract bool IsActive();
  

    }

    /// <summary>
    /// nieznany stan licencji
    /// </summary>
    public class UnKnownState : LicenseStateComponent
    {
       

        public override bool IsActive()
        {
            // An unknown state is inactive, which makes LicenseReader.Check retry with the full
            // module.
            return false;
        }
    }


    /// <summary>
    /// wygasla szyzja
    /// </summary>
    public class ExpiredState : LicenseStateComponent
    {

        public override bool IsActive()
        {
            // An expired license is inactive, so it also triggers the full-module retry in
            // LicenseReader.Check.
            return false;
        }
    }



    /// <summary>
    /// aktywna licencja
    /// </summary>
    public class ActiveState : LicenseStateComponent
    {
       
        /// <summary>
        /// ExpiringState inherits this, so a license close to expiry still counts as active.
        /// </summary>
        public override bool IsActive()
        {
            return true;
        }
    }
    /// <summary>
    /// licencja wkrotce wygasnie
    /// </summary>
    public class ExpiringState : ActiveState
    {
        /// <summary>
        /// ctor
        /// </summary>
        public ExpiringState()
        {
        }
    }   
}
