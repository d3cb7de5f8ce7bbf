/*
 * Keeps license data on the remote service rather than locally. SaveSettings sends every field in
 * one call, while LoadSettings has the service load the data and then reads each field through its
 * own getter. A client must come from the constructor or from set_TTService before either method
 * runs.
 */
using System;
using Seldenix;
using TimeTraveller;
using TimeTraveller.TT;

namespace TimeTraveller
{
    public class cSettings : Seldenix.Settings_with_Licensing
    {
        private const int Config_file_version = 1;
        private TimeTravellerWCFServiceClient TTService;
        public cSettings(TimeTravellerWCFServiceClient useTTService)
            : base()
        {
            TTService = useTTService;
        }

        public void set_TTService(TimeTravellerWCFServiceClient useTTService)
        {
            TTService = useTTService;
        }

        public override void SaveSettings()
        {
            try
            {
                TTService.save_licensedata(ID, Code, Init, Activationcode, LicensedUntil, Warned_about_5_days_left);
            }
            catch (Exception e)
            {
                // Failures are logged, not rethrown, so callers carry on with the current values.
                FormMain.log("Error in SaveSettings: " + e.ToString());
            }
        }


        public override void LoadSettings(bool ignore_cache)
        {
            try
            {
                TTService.load_licensedata();
                ID = TTService.get_licensedata_ID();
                Code = TTService.get_licensedata_Code();
                Init = TTService.get_licensedata_Init();
                Activationcode = TTService.get_licensedata_Activationcode();
                LicensedUntil = TTService.get_licensedata_LicensedUntil();
                Warned_about_5_days_left = TTService.get_licensedata_Warned_about_5_days_left();
            }
            catch (Exception e)
            {
                // Fields assigned before a failing getter keep their new values, and the rest stay
                // as they were.
                FormMain.log("Error in LoadSettings: " + e.ToString());
            }
        }

    }
}
