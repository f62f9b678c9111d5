using System;


using Library;

namespace License
{
    /// <summary>
    /// time application is valid
    /// </summary>
    public abstract class TimeLicComponent : AppComponent
    {

    }


    /// <summary>
    /// time application is valid
    /// </summary>
    public class TimeBoxedLic : TimeLicComponent
    {
        private int _licPeriod;
        private DateTime _installDate;

        /// <summary>
        /// A zero period makes expiration equal to the installation date.
        /// </summary>
        public TimeBoxedLic()
        {
            _licPeriod = 0;
        }

        public TimeBoxedLic(int licPeriod)
        {
            _licPeriod = licPeriod;
        }

        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ExpirationDate().ToString("dd-MM-yyyy");
        }

        /// <summary>
        /// expiration date
        /// </summary>
        /// <returns></returns>
        public DateTime ExpirationDate()
        {
            // With no installation date set, the period counts from DateTime.MinValue.
            DateTime date = _installDate + new TimeSpan(_licPeriod, 0, 0, 0);
            return date;
        }

        /// <summary>
        /// get hash
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            // first character is a random data
            Random randomer = new Random();
            // Next excludes its upper bound, so this gives 10 to 15, while UnlimitedLic uses 1 to
            // 8.
            int rand_val = randomer.Next(10, 16);
            string hash = UIMath.DecToHex(rand_val, 1);

            //then a time license limit
            hash += _licPeriod.ToString("X3");

            // The period is written as at least three uppercase hex digits, for example 365 days
            // as "16D"; periods over 4095 produce more digits.
            return hash;
        }

        /// <summary>
        /// get licnese exppriation
        /// </summary>
        /// <returns></returns>
        public TimeSpan getLicensePeriod()
        {
            return new TimeSpan(_licPeriod, 0, 0, 0);
        }

        /// <summary>
        /// set instalation date
        /// </summary>
        /// <param name="dt"></param>
        public void SetInstalationDate(DateTime dt)
        {
            _installDate = dt;
        }
    }

    /// <summary>
    /// licObject with unlimited time
    /// </summary>
    public class UnlimitedLic : TimeLicComponent
    {      

        /// <summary>
        /// get Hash
        /// </summary>
        /// <returns></returns>
        public override string GetHash()
        {
            // first character is a random data
            Random randomer = new Random();
            // Next excludes its upper bound, so this gives 1 to 8, below the 10 to 15 used by
            // TimeBoxedLic.
            int rand_val = randomer.Next(1, 9);
            string hash = UIMath.DecToHex(rand_val, 1);

            //then a random filler
            hash += Randomize.calHex(4095);


            return hash;
        }

        /// <summary>
        /// to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shown in place of an expiration date.
            return "---";
        }
    }
}
