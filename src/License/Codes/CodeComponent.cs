using System;

using UserPC;
using Library;

namespace License
{
    /// <summary>
    /// Code simple component
    /// </summary>
    public class CodeComponent : AppComponent
    {
        private CodeExploded _code;

        /// <summary>
        /// ctor
        /// </summary>
        public CodeComponent()
        {
            _code = new CodeExploded("");
        }


        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="theCode"></param>
        public CodeComponent(String theCode)
        {
            _code = new CodeExploded(theCode);
        }


        /// <summary>
        /// license type getter
        /// </summary>
        /// <returns></returns>
        public LicTypes GetLicType()
        {
            
            // Invalid codes map to LicUnknown, which encodeLic treats as having nothing to apply.
            if(!_code.IsValid())
            {
                 return new LicUnknown();
            }
            return _code.GetLicType();
        }

        /// <summary>
        /// getTime tranformed licensce form code
        /// </summary>
        /// <returns></returns>
        public TimeLicComponent GetTime()
        {
            // Unlike GetLicType, this is not guarded by IsValid, so callers check the license type
            // first.
            return _code.GetTime();
        }

        /// <summary>
        /// licsense code as string for UI
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // LicenseReader.encodeLic parses this same string again to read the code's module.
            return _code.ToString();
        }
    }





}
