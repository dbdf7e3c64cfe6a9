namespace Melralia.BravoVex.SmartA.ExpansionPack.Properties
{
    /// <summary>
    /// 웹서비스 주소 설정. 기본값은 이 기계(127.0.0.1)의 서버이며, 설정 파일(app.config)이나
    /// Settings.Default["이름"] = 주소 로 바꿉니다.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8500/SmartFax/ws_PayMms.asmx")]
        public string Melralia_BravoVex_SmartA_ExpansionPack_MmsAPI_ws_PayMms
        {
            get { return ((string)(this["Melralia_BravoVex_SmartA_ExpansionPack_MmsAPI_ws_PayMms"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8500/SmartFax/SmartA.asmx")]
        public string Melralia_BravoVex_SmartA_ExpansionPack_SmartFaxAPI_SmartA
        {
            get { return ((string)(this["Melralia_BravoVex_SmartA_ExpansionPack_SmartFaxAPI_SmartA"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8500/SmartFax/wsCallbackNo.asmx")]
        public string Melralia_BravoVex_SmartA_ExpansionPack_SmartFaxCallBackNoAPI_wsCallbackNo
        {
            get { return ((string)(this["Melralia_BravoVex_SmartA_ExpansionPack_SmartFaxCallBackNoAPI_wsCallbackNo"])); }
        }
    }
}
