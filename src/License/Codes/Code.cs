/*
 * Parses and validates dash-separated license codes. The layout is seed, time part,
 * license/application part, checksum. Code holds the string without spaces and tabs and checks
 * only that it has at least four parts. CodeExploded splits the string into AppComponent objects,
 * each found by comparing a fragment with the GetHash of every known type. It also checks the last
 * part against HashPartCalculator. GetLicType, GetTime and GetApp are all read from that element
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UserPC;
using Library;

namespace License
{
    /// <summary>
    /// Code test and composition
    /// </summary>
    public static class CodeExploder
    {
        /// <summary>
        /// prepare application from code, extension function
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static Apka GetApp(this Code code)
        {
            // Throws on codes whose application or version is not recognised; see
            // CodeExploded.GetApp.
            return new CodeExploded(code).GetApp();
        }
    }

    /// <summary>
    /// base code class
    /// </summary>
    public class Code
    {
        ///character reserved for break
        public static String SEPARATOR = "-";
        /// <summary>
        /// data storage
        /// </summary>
        protected String _code;

        /// <summary>
        /// Ctor
        /// </summary>
        public Code()
        {
            // An empty code fails IsValid, and Validate reports it as EmptyCodeError.
            _code = "";
        }
        /// <summary>
        /// copyctor
        /// </summary>
        /// <param name="code"></param>
        public Code(Code code)
        {
            this._code = code._code;
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="code"></param>
        public Code(String code)
        {
            this._code = code;
            // Codes may be entered with spaces or tabs between groups; stripping them lets the
            // separator split work.
            this._code = this._code.Replace(" ", "");//usun spacje
            this._code = this._code.Replace("\t", "");//usun tabulatory
        }

        /// <summary>
        /// return as string for ui purpose
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _code;
        }

        /// <summary>
        /// check if code is valid
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            if (_code.Length == 0) return false;
            string[] parts = _code.Split(SEPARATOR.ToCharArray());
            // Only the part count is checked here. The checksum check is added by CodeExploded.
            if (parts.Length < 4) return false;
            return true;
        }

    }

    /// <summary>
    /// code explod to parts, validate
    /// </summary>
    public class CodeExploded : Code
    {
        /// <summary>
        /// Filled lazily by explode. The order is seed, time, license type, application, version,
        /// an optional module, then the last group.
        /// </summary>
        private List<AppComponent> _elems;


        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="theCode"></param>
        public CodeExploded(String theCode) : base(theCode) { }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="theCode"></param>
        public CodeExploded(Code theCode) : base(theCode) { }


        /// <summary>
        /// getLicType
        /// </summary>
        /// <returns></returns>
        public LicTypes GetLicType()
        {
            if (_elems == null)
                explode();
                // LicUnknown is itself a LicTypes, so an unrecognised type letter comes back as
                // LicUnknown here too.
                foreach(AppComponent a in _elems)
                    if (a as LicTypes != null)
                        return (LicTypes)a;
                return new LicUnknown();
        }

        /// <summary>
        /// getTime
        /// </summary>
        /// <returns></returns>
        public TimeLicComponent GetTime()
        {
            if (_elems == null)
                explode();
            // The time element sits at index 1. The UnlimitedLic fallback applies only if no
            // element is a TimeLicComponent.
            foreach (AppComponent a in _elems)
                if (a as TimeLicComponent != null)
                    return (TimeLicComponent)a;
            return new UnlimitedLic();
        }

        /// <summary>
        /// rozpładaj na elementy
        /// </summary>
        private void explode()
        {
            _elems = new List<AppComponent>();
            string[] parts = _code.Split(SEPARATOR.ToCharArray());
            if (parts.Length == 0) return;
            _elems.Add(new FixedValueAppComponent(parts[0]));
            _elems.Add(encodeTimeLicense(parts[1]));
            String licAppPart = parts[2];
            // The third part is read by position: character 0 is the license type, character 1 the
            // application, characters 2–3 the version, and anything after that the module.
            // Example: "KD18LT" gives LicCommercial, ZWTraffic, Ver2018 and "LT".
            _elems.Add(explodeLicType(licAppPart[0].ToString()));
            _elems.Add(explodeApplication(licAppPart[1].ToString()));
            _elems.Add(explodeVersion(licAppPart.Substring(2, 2)));
            if(licAppPart.Length > 4)
                _elems.Add(explodeModule(licAppPart.Substring(4)));
            // The element after the optional module holds the fourth part as plain text.
            _elems.Add(new FixedValueAppComponent(parts[3]));
        }

        /// <summary>
        /// Get AplicationFrom code
        /// </summary>
        /// <returns></returns>
        public Apka GetApp()
        {
            // The list is rebuilt on every call rather than reusing an earlier explode.
            explode();
            if (_elems.Count < 5) throw new Exception("invalid code");
            // An unmatched application letter becomes a FixedValueAppComponent, which fails this
            // AppName test.
            if (_elems[3] as AppName == null)
                throw new Exception("invalid code");
            AppName appName = (AppName)_elems[3];

            if (_elems[4] as AppVer == null)
                throw new Exception("invalid code");
            AppVer appVer = (AppVer)_elems[4];

            Apka app = new Apka(appName, appVer);
            // Without a module, index 5 holds the fourth-part element, a FixedValueAppComponent.
            // Only a ModuleComponent there replaces the FullModule default set by the Apka
            // constructor.
            if ((_elems.Count(x => true) > 5) && (_elems[5] as ModuleComponent != null))
                app.SetModule(_elems[5]);
            return app;            
        }

        /// <summary>
        /// zwraca licencje czasowa na podstawie fragmentu kodu
        /// </summary>
        public TimeLicComponent encodeTimeLicense(String hash)
        {
            // A leading '1' to '8' marks an unlimited license; IsDigit treats '0' and '9' as
            // non-digits. Any other first character means a time-boxed license.
            if (IsDigit(hash[0]))//na wypadek gdby na poczatku istnial ciąg losowy
            {
                return new UnlimitedLic();                
            }

            String time_code = hash.Substring(1);
            // TimeBoxedLic.GetHash writes the period as three hex digits after one leading
            // character, e.g. 30 days as "01E".
            int days = (int)UIMath.HexToDec(time_code);

            TimeBoxedLic timeLic = new TimeBoxedLic(days);
            return timeLic;
        }

        private bool IsDigit(char sign)
        {
            if (sign > '0' && sign < '9')
                return true;
            return false;
        }

        
        private AppComponent explodeLicType(String hash)
        {
            // Each candidate is tried in order, and the first type whose GetHash equals the
            // fragment wins.
            if (hash.Equals((new LicCommercial()).GetHash()))
                return new LicCommercial();
            if (hash.Equals((new LicEdu()).GetHash()))
                return new LicEdu();
            if (hash.Equals((new LicReseller()).GetHash()))
                return new LicReseller();
            if (hash.Equals((new LicTest()).GetHash()))
                return new LicTest();
            if (hash.Equals((new LicTime()).GetHash()))
                return new LicTime();
            return new LicUnknown();
        }

        private AppComponent explodeApplication(String hash)
        {
            if (hash.Equals((new ZWTraffic()).GetHash()))
                return new ZWTraffic();
            if (hash.Equals((new ZWTextile()).GetHash()))
                return new ZWTextile();
            if (hash.Equals((new ZWNesting()).GetHash()))
                return new ZWNesting();
            if (hash.Equals((new ZWToolbox()).GetHash()))
                return new ZWToolbox();
            if (hash.Equals((new ZWMetric()).GetHash()))
                return new ZWMetric();
            if (hash.Equals((new ZWGeo()).GetHash()))
                return new ZWGeo();
            if (hash.Equals((new ZWDraft()).GetHash()))
                return new ZWDraft();
            if (hash.Equals((new ZWDrill()).GetHash()))
                return new ZWDrill();
            if (hash.Equals((new ZWBlocks()).GetHash()))
                return new ZWBlocks();
            if (hash.Equals((new ZWGroupManager()).GetHash()))
                return new ZWGroupManager();
            if (hash.Equals((new ZWBlockManager()).GetHash()))
                return new ZWBlockManager();
            // For an unknown letter this returns an empty FixedValueAppComponent, which GetApp
            // rejects.
            return new FixedValueAppComponent();
        }

        private AppComponent explodeVersion(String hash)
        {
            if (hash.Equals((new Ver2018()).GetHash()))
                return new Ver2018();
            if (hash.Equals((new Ver2019()).GetHash()))
                return new Ver2019();
            if (hash.Equals((new Ver2020()).GetHash()))
                return new Ver2020();
            if (hash.Equals((new Ver2021()).GetHash()))
                return new Ver2021();
            // An unknown version keeps its two characters as a FixedValueAppComponent, which
            // GetApp then rejects.
            return new FixedValueAppComponent(hash);
        }

        private AppComponent explodeModule(String hash)
        {
            if (hash.Equals((new ZWTrafficLT()).GetHash()))
                return new ZWTrafficLT();
            if (hash.Equals((new ZWTextileBase()).GetHash()))
                return new ZWTextileBase();
            if (hash.Equals((new ZWTextilePlot()).GetHash()))
                return new ZWTextilePlot();
            if (hash.Equals((new ZWTextileLadiesGrids()).GetHash()))
                return new ZWTextileLadiesGrids();
            if (hash.Equals((new ZWTextileImport()).GetHash()))
                return new ZWTextileImport();
            // An unknown module tail is kept as text. It is not a ModuleComponent, so GetApp
            // ignores it.
            return new FixedValueAppComponent(hash);
        }





        /// <summary>
        /// test code integrity
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            
            if (!base.IsValid()) return false;
            //sprawdz checksume
            HashPartCalculator hcalc = new HashPartCalculator(_code);
            string[] parts = _code.Split(SEPARATOR.ToCharArray());
            // The last part must equal the four-digit value that HashPartCalculator computes from
            // the first three parts.
            if (hcalc.GetHash() != (parts.Last()))
            {
                return false;
            }
            return true;            
        }

        /// <summary>
        /// check if code is OK
        /// </summary>
        /// <returns></returns>
        public void Validate()
        {
            if (_code.Length == 0) throw new EmptyCodeError();
            // Validate throws instead of returning false. The empty case gets its own error type
            // before the checksum check runs.
            if(!IsValid()) throw new InvalidCodeError();
        }
    }
}
