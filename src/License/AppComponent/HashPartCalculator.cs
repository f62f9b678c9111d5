/*
 * Computes the four-digit checksum that ends a license code, using the code's first three
 * dash-separated parts. Either constructor fills seed, time_hash and lic_hash. GetHash reads seed
 * plus time part as one hex number, divides it by a divisor built from the start of the lic/app
 * part, and keeps four digits of the fraction. CodeExploded.IsValid compares the result with the
 * code's last part.
 */
using System;
using System.Linq;

using Library;

namespace License
{
    /// <summary>
    /// AppComponent part of code like 3332211-3333-4444-xxxxxxxxxxxxxxxxxxxxxx-opr, time hash, license hash
    /// </summary>
    ///
    public class HashPartCalculator : AppComponent
    {
        private String seed;
        private String time_hash;
        private String lic_hash;

        public Library.Logger _log;

        /// <summary>
        ///  from code composition
        /// </summary>
        /// <param name="subcalculators"></param>
        public HashPartCalculator(System.Collections.ArrayList subcalculators)
        {
            seed = ((AppComponent)subcalculators[0]).GetHash();
            time_hash = ((AppComponent)subcalculators[2]).GetHash();
            // Index 0 supplies the seed and index 2 the time part. Each element from index 4 on is
            // appended to lic_hash.
            for(int i=4;i<subcalculators.Count;i++)
            {
                lic_hash += ((AppComponent)subcalculators[i]).GetHash();
            }
        }

        /// <summary>
        /// from a code itself
        /// </summary>
        /// <param name="code"></param>
        public HashPartCalculator(String code)
        {
            string[] parts = code.Split(Code.SEPARATOR.ToCharArray());
            // If there are fewer than three parts, the three fields stay unset.
            if(parts.Length >= 3)
            {
                seed = parts[0];
                time_hash = parts[1];
                lic_hash = parts[2];
            }
        }

        public override string GetHash()
        {

           
            
            
            long time_hash_dec = Convert.ToInt64(seed + time_hash, 16);
            
            if (lic_hash.Length < 3)
                return "";
            
            int license_hash_1 = (int)lic_hash[0];
            int license_hash_2 = (int)lic_hash[1];
            // The first two characters count by their character codes and the next two as a
            // decimal number. For "KD18" that gives 75, 68 and 18, so the divider is 18 + 6800 +
            // 750000 = 756818.
            int license_hash_3 = Convert.ToInt32(lic_hash.Substring(2, 2));

            double divider = license_hash_3 + license_hash_2 * 100 + license_hash_1 * 10000;


            double outdbl = time_hash_dec / divider;
            // The long is divided by a double, so the quotient keeps its fraction. Example: hex
            // "A1B" is 2587, and 2587 / 756818 ≈ 0.0034183. That fraction times 10000 floors to
            // 34, so OutVal is "0034".
            double dec = outdbl - System.Math.Floor(outdbl);
            double recalc = (System.Math.Floor(dec * 10000));
            String OutVal = String.Format("{0:0000}", recalc);


            if (_log != null)
            {
                _log.Print("timehashdec: " + time_hash_dec);
                _log.Print("lichash: " + divider);
                _log.Print("Outdbl: " + outdbl);
                _log.Print("dec: " + dec);
                _log.Print("recalc: " + recalc);
                _log.Print("OutVal: " + OutVal);
            }


            return OutVal;   
            




        }








    }
}
