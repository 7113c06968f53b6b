namespace PressureDisk.Properties {

    /// <summary>User settings of the program (user.config), read and written through Default.</summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        public override void Save() {
            // Mono writes a value still at its default as empty text, which reads back as "" instead
            // of the default; giving each value again makes it write its real text.
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Language {
            get {
                return ((int)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CYNENIATemperatureInstrument {
            get {
                return ((int)(this["CYNENIATemperatureInstrument"]));
            }
            set {
                this["CYNENIATemperatureInstrument"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CYNENIATemperatureReference {
            get {
                return ((int)(this["CYNENIATemperatureReference"]));
            }
            set {
                this["CYNENIATemperatureReference"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CYNENIAPressureInstrument {
            get {
                return ((int)(this["CYNENIAPressureInstrument"]));
            }
            set {
                this["CYNENIAPressureInstrument"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CYNENIAPressureReference {
            get {
                return ((int)(this["CYNENIAPressureReference"]));
            }
            set {
                this["CYNENIAPressureReference"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CYNENIAHumidityInstrument {
            get {
                return ((int)(this["CYNENIAHumidityInstrument"]));
            }
            set {
                this["CYNENIAHumidityInstrument"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CYNENIAHumidityReference {
            get {
                return ((int)(this["CYNENIAHumidityReference"]));
            }
            set {
                this["CYNENIAHumidityReference"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CYNENIAOperator {
            get {
                return ((int)(this["CYNENIAOperator"]));
            }
            set {
                this["CYNENIAOperator"] = value;
            }
        }

        /// <summary>Connection to the lab records database (tables in db/CYNENIA.sql); application scope, set in PressureDisk.exe.config.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Server=127.0.0.1;Port=3306;Uid=labuser;Pwd=labuser;Database=CYNENIA")]
        public string CYNENIADatabase {
            get {
                return ((string)(this["CYNENIADatabase"]));
            }
        }

        /// <summary>Address of the online update server (TelnoNiaUpdate); application scope, set in PressureDisk.exe.config.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8735/")]
        public string UpdateServer {
            get {
                return ((string)(this["UpdateServer"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime LastUpdateCheck {
            get {
                return ((global::System.DateTime)(this["LastUpdateCheck"]));
            }
            set {
                this["LastUpdateCheck"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public uint LastRate {
            get {
                return ((uint)(this["LastRate"]));
            }
            set {
                this["LastRate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public double TemperatureSeparation {
            get {
                return ((double)(this["TemperatureSeparation"]));
            }
            set {
                this["TemperatureSeparation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastExportPath {
            get {
                return ((string)(this["LastExportPath"]));
            }
            set {
                this["LastExportPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CertificateTemplate {
            get {
                return ((string)(this["CertificateTemplate"]));
            }
            set {
                this["CertificateTemplate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CertificateHumidityTemplate {
            get {
                return ((string)(this["CertificateHumidityTemplate"]));
            }
            set {
                this["CertificateHumidityTemplate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CertificateSaveFolder {
            get {
                return ((string)(this["CertificateSaveFolder"]));
            }
            set {
                this["CertificateSaveFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TemperatureSystem {
            get {
                return ((string)(this["TemperatureSystem"]));
            }
            set {
                this["TemperatureSystem"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TemperatureReference {
            get {
                return ((string)(this["TemperatureReference"]));
            }
            set {
                this["TemperatureReference"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TemperatureSIT {
            get {
                return ((string)(this["TemperatureSIT"]));
            }
            set {
                this["TemperatureSIT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PressureSystem {
            get {
                return ((string)(this["PressureSystem"]));
            }
            set {
                this["PressureSystem"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PressureReference {
            get {
                return ((string)(this["PressureReference"]));
            }
            set {
                this["PressureReference"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PressureSIT {
            get {
                return ((string)(this["PressureSIT"]));
            }
            set {
                this["PressureSIT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HumiditySystem {
            get {
                return ((string)(this["HumiditySystem"]));
            }
            set {
                this["HumiditySystem"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HumidityReference {
            get {
                return ((string)(this["HumidityReference"]));
            }
            set {
                this["HumidityReference"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HumiditySIT {
            get {
                return ((string)(this["HumiditySIT"]));
            }
            set {
                this["HumiditySIT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Technician {
            get {
                return ((string)(this["Technician"]));
            }
            set {
                this["Technician"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPressureXMLProcess {
            get {
                return ((string)(this["LastPressureXMLProcess"]));
            }
            set {
                this["LastPressureXMLProcess"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TemplatePath {
            get {
                return ((string)(this["TemplatePath"]));
            }
            set {
                this["TemplatePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string XMLCertificatePath {
            get {
                return ((string)(this["XMLCertificatePath"]));
            }
            set {
                this["XMLCertificatePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProductCodesPath {
            get {
                return ((string)(this["ProductCodesPath"]));
            }
            set {
                this["ProductCodesPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProductImagesPath {
            get {
                return ((string)(this["ProductImagesPath"]));
            }
            set {
                this["ProductImagesPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_DAT_LoadDAT {
            get {
                return ((string)(this["Folder_DAT_LoadDAT"]));
            }
            set {
                this["Folder_DAT_LoadDAT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_DAT_PFile {
            get {
                return ((string)(this["Folder_DAT_PFile"]));
            }
            set {
                this["Folder_DAT_PFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_ODS_CHumidity {
            get {
                return ((string)(this["Folder_ODS_CHumidity"]));
            }
            set {
                this["Folder_ODS_CHumidity"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_ODS_CTemplate {
            get {
                return ((string)(this["Folder_ODS_CTemplate"]));
            }
            set {
                this["Folder_ODS_CTemplate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_TXT_CDevice {
            get {
                return ((string)(this["Folder_TXT_CDevice"]));
            }
            set {
                this["Folder_TXT_CDevice"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_TXT_CFile {
            get {
                return ((string)(this["Folder_TXT_CFile"]));
            }
            set {
                this["Folder_TXT_CFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_TXT_Rotronic {
            get {
                return ((string)(this["Folder_TXT_Rotronic"]));
            }
            set {
                this["Folder_TXT_Rotronic"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_XE2_LoadPE2 {
            get {
                return ((string)(this["Folder_XE2_LoadPE2"]));
            }
            set {
                this["Folder_XE2_LoadPE2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Folder_XLS_Rotronic {
            get {
                return ((string)(this["Folder_XLS_Rotronic"]));
            }
            set {
                this["Folder_XLS_Rotronic"] = value;
            }
        }
    }
}
