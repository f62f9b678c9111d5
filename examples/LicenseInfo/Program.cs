/*
 * Decodes the licence code given as the first argument and prints the result of the check, the
 * decoded application, version, module, licence type and time part, then what the registry holds
 * for that application. The check and the decoding are separate steps, so a code the check refuses
 * is still decoded and printed. The registry part runs only when decoding succeeds, because the
 * reader needs the decoded application.
 */
using System;
using License;

namespace LicenseInfo
{
    /// <summary>
    /// prints what the License library makes of a code: LicenseInfo &lt;code&gt;
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // With no argument the code is the empty string, which the check refuses and decoding
            // then fails on.
            CodeExploded code = new CodeExploded(args.Length > 0 ? args[0] : "");
            try
            {
                code.Validate();
                Console.WriteLine("check: valid");
            }
            catch (ActivationError e)
            {
                // Only the exception's type name is printed, so the reason the check refused the
                // code shows as a class name.
                Console.WriteLine("check: " + e.GetType().Name);
            }

            Apka app;
            try
            {
                app = code.GetApp();
                Console.WriteLine("application: " + app.GetApp() + " " + app.GetVersion() + " module " + app.GetModule().GetType().Name);
                Console.WriteLine("licence type: " + code.GetLicType().GetType().Name);
                TimeLicComponent time = code.GetTime();
                // Only a time-boxed part has a period, so other time parts print their type name
                // alone.
                TimeBoxedLic timeBoxed = time as TimeBoxedLic;
                Console.WriteLine("time: " + time.GetType().Name + (timeBoxed != null ? ", " + timeBoxed.getLicensePeriod().Days + " days" : ""));
            }
            catch (Exception e)
            {
                // Returning here matters: app would otherwise be unassigned for the registry
                // reader below.
                Console.WriteLine("cannot be decoded: " + e.Message);
                return;
            }

            LicenseReader reader = new LicenseReader(app);
            DateTime installed = reader.GetInstalationDate(); // runs Check()
            Console.WriteLine("registry state: " + reader.GetState().GetType().Name);
            Console.WriteLine("registry licence type: " + reader.GetLicType().GetType().Name);
            Console.WriteLine("registry expiration: " + reader.GetExpirationDate());
            Console.WriteLine("registry code: \"" + reader.GetCode() + "\"");
            Console.WriteLine("installation date: " + installed.ToString("yyyy-MM-dd"));
            // A fresh reader is built, so it does not share any state with the licence reader
            // above.
            Console.WriteLine("uninstalled: " + new InstallationStateReader(app).IsUnInstalled());
        }
    }
}
