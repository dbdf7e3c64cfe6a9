// Settings of CONTROL.DatabaseExt: the address of the sign-in (Auth) web service. It points at this
// machine; a run sets it to the stand-in's port with Settings.Default["..."] = url.
namespace CONTROL.DatabaseExt.Properties
{
    public sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:8080/ServiceManagerMessenger/Auth.asmx")]
        public string CONTROL_DatabaseExt_ServiceManagerMessenger_Auth
        {
            get { return (string)this["CONTROL_DatabaseExt_ServiceManagerMessenger_Auth"]; }
        }
    }
}
