using System;

namespace License
{
    /// <summary>
    /// stałe elementy kodu, wartość zależy od kodu
    /// </summary>
    public class FixedValueAppComponent : AppComponent
    {
        private string _val;

        /// <summary>
        /// ctor
        /// </summary>
        public FixedValueAppComponent()
        {
            // By default it contributes an empty hash, like the base class.
            _val = "";
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="val"></param>
        public FixedValueAppComponent(String val)
        {
            _val = val;
        }

        /// <summary>
        /// wersja hash
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            // Returns the constructor argument unchanged, so it goes into the code as is.
            return _val;
        }
    }
}
