/*
 * Works out an application's license from registry values under its path. Check reads the stored
 * code ("c") and the installation date ("t"), then encodeLic derives the type, expiration and
 * state. Until Check runs, the getters return the defaults set in the constructor. If a
 * module-specific reader ends up not active, Check repeats the work with a FullModule copy, which
 * reads the path without the module subkey, and takes over that copy's results.
 */
using System;
using System.Linq;

using UserPC;
using Library;

namespace License
{
    /// <summary>
    /// license state reader, basicly all logic for processing codes with rejestry resources
    /// </summary>
    public class LicenseReader : ApplicationStateReader
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="app"></param>
         public LicenseReader(Apka app) : base(app)
        {
            // Defaults stand for "no license read yet": unknown state and type, an empty code, and
            // no time limit.
            _licstate = new UnKnownState();
            _code = new CodeComponent();
            _lictype = new LicUnknown();
            _licexpiration = new UnlimitedLic();
        }

        private LicTypes _lictype;
        /// <summary>
        /// return licene type
        /// </summary>
        /// <returns></returns>
        public LicTypes GetLicType()
        {
            return _lictype;
        }

        private LicenseStateComponent _licstate;
        /// <summary>
        /// actual license states
        /// </summary>
        /// <returns>LicenseStateComponent</returns>
        public LicenseStateComponent GetState()
        {
            return _licstate;
        }

        private TimeLicComponent _licexpiration;
        /// <summary>
        /// extract license expiration date
        /// </summary>
        /// <returns></returns>
        public TimeLicComponent GetExpirationDate()
        {
            return _licexpiration;
        }

        private CodeComponent _code;
        /// <summary>
        /// extract license code
        /// </summary>
        /// <returns></returns>
        public CodeComponent GetCode()
        {
            return _code;
        }

        private DateTime _instalationDate;

        /// <summary>
        /// wywolaj aktualizacje stanu aplikacji
        /// </summary>
        public void Check()
        {
            readTheCode();
            readInstalationDate();   //musi wchodzic przed ustawieniami module
            encodeLic();
            
            // ExpiringState derives from ActiveState, so a license that is about to expire also
            // stops the fallback here.
            if (_licstate.IsActive()) return;
            if (_module as FullModule != null) return;
            {
                /*
                 * there is still chance that modular license code is store to ZWTraffic fullmodul area
                 * let's try to ange the reader
                 */
                LicenseReader reader = new LicenseReader(this);
                // FullModule.ToString is empty, so the copy's getRegPath drops the module subkey.
                // Only type, state, expiration and code are copied back; the installation date
                // keeps this reader's value.
                reader._module = new FullModule();
                reader.Check();

                this._lictype = reader._lictype;
                this._licstate = reader._licstate;
                this._licexpiration = reader._licexpiration;
                this._code = reader._code;
            }
        }

        private void readTheCode()
        {
            try
            {
                String code = Rejestr.Read(getRegPath(), "c");
                _code = new CodeComponent(code);
            }
            catch (Exception e)
            {
                // If reading fails, _code keeps its previous value, which is the empty default on
                // a fresh reader.
                Console.WriteLine(e.Message);
            }
        }
        private LicenseStateComponent GetLicState()
        {
            return _licstate;
        }

        private TimeLicComponent GetTimeLic()
        {
            return _licexpiration;
        }

       

        private void readInstalationDate()
        {
            try
            {
                String instalationDate = Rejestr.Read(getRegPath(), "t");
                encodeInstalationDate(instalationDate);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void encodeInstalationDate(String instalationDate)
        {
            instalationDate = instalationDate.Reverse();
            // The result is split as decimal digits in the form yyyymmdd, e.g. 20210315 gives
            // 2021, 3, 15. An impossible month or day makes the DateTime constructor throw.
            // readInstalationDate catches that, and _instalationDate keeps its earlier value.
            long date = UIMath.HexToDec(instalationDate);

            int year = (int)((date) / 10000);
            int month = (int)((date % 10000) / 100);
            int day = (int)((date % 100));


            _instalationDate = new DateTime(year, month, day, 0, 0, 0);
        }

        private void encodeLic()
        {
            
            // CodeComponent.GetLicType returns LicUnknown for a code that fails its checksum, so
            // an invalid code leaves the state as it was.
            _lictype = _code.GetLicType();

            if (_lictype as LicUnknown != null)
                return;

            CodeExploded exploded_code = new CodeExploded(_code.ToString());
            if(this._module as FullModule != null)
            {
                // A reader on the full-module path only accepts codes that carry no module of
                // their own.
                if(!(exploded_code.GetApp().GetModule() as FullModule != null))
                    return;
            }

            
            _licexpiration = _code.GetTime();

            // sprawdz czy licencja jescze jest aktualna
            if(_licexpiration as TimeBoxedLic != null)
            {
                TimeBoxedLic timeLic = (TimeBoxedLic) _licexpiration;
                timeLic.SetInstalationDate(_instalationDate);

                TimeSpan ts = timeLic.getLicensePeriod(); //okres licencji

                // Example: with a 30-day period, the expiration is the install day plus 30. The
                // state is Expired after that point and Expiring during the last 15 days before
                // it.
                if (DateTime.UtcNow > timeLic.ExpirationDate())
                {
                    _licstate = new ExpiredState();
                    return;
                }
                if (DateTime.UtcNow > (timeLic.ExpirationDate() - new TimeSpan(15,0,0,0)))
                {
                    _licstate = new ExpiringState();
                    return;
                }
            }
            _licstate = new ActiveState();
        }

        public DateTime GetInstalationDate()
        {
            // Each call runs Check again, re-reading the registry and recomputing every field.
            Check();
            return _instalationDate;
        }

    }
}
