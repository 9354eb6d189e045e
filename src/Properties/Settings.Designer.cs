namespace EldaRia.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=sql-dev.example\\SQLEXPRESS;Initial Catalog=NewDataSQL;Persist Security Info=True;" +
            "User ID=sa;Password=<password>")]
        public string NewDataSQLConnectionString {
            get {
                return ((string)(this["NewDataSQLConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=192.168.7.244;Initial Catalog=NewDataSQL;Persist Security Info=True;" +
            "User ID=sa")]
        public string NewDataSQLConnectionString3 {
            get {
                return ((string)(this["NewDataSQLConnectionString3"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dev-laptop.example\\SQLEXPRESS;Initial Catalog=FEROXTRAINING;Persist Security Info" +
            "=True;User ID=sa;Password=<password>")]
        public string FEROXTRAININGConnectionString {
            get {
                return ((string)(this["FEROXTRAININGConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dev-notebook.example;Initial Catalog=NewDataSQL;Persist Security Info=True;" +
            "User ID=sa")]
        public string NewDataSQLConnectionString4 {
            get {
                return ((string)(this["NewDataSQLConnectionString4"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dev-notebook.example;Initial Catalog=NewDataSQL;Persist Security Info=True;" +
            "User ID=sa;Password=<password>")]
        public string NewDataSQLConnectionString1 {
            get {
                return ((string)(this["NewDataSQLConnectionString1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=192.168.7.244,41901;Initial Catalog=NewDataSQL;Persist Security Info=" +
            "True;User ID=sa;Password=<password>")]
        public string NewDataSQLConnectionString2 {
            get {
                return ((string)(this["NewDataSQLConnectionString2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,41901;Initial Catalog=NewDataSQL;Persist Security Info=" +
            "True;User ID=sa;Password=<password>")]
        public string NewDataSQLConnectionString5 {
            get {
                return ((string)(this["NewDataSQLConnectionString5"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dev-notebook.example;Initial Catalog=FEROXTRAINING;Persist Security Info=True;U" +
            "ser ID=sa;Password=<password>")]
        public string FEROXTRAININGConnectionString1 {
            get {
                return ((string)(this["FEROXTRAININGConnectionString1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dev-notebook.example;Initial Catalog=NewDataSQL;Integrated Security=True;Encrypt" +
            "=False;TrustServerCertificate=True")]
        public string NewDataSQLConnectionString6 {
            get {
                return ((string)(this["NewDataSQLConnectionString6"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=203.0.113.10,41901;Initial Catalog=NewDataSQL;Persist Security Inf" +
            "o=True;User ID=sa;Password=<password>")]
        public string NewDataSQLConnectionString7 {
            get {
                return ((string)(this["NewDataSQLConnectionString7"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,41901;Initial Catalog=NewDataSQL;User ID=sa;Password=<pass" +
            "word>;Encrypt=False;TrustServerCertificate=True")]
        public string NewDataSQLConnectionString8 {
            get {
                return ((string)(this["NewDataSQLConnectionString8"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dev-workstation.example;Initial Catalog=NewDataSQL;Integrated Security=True;Encry" +
            "pt=False;TrustServerCertificate=True")]
        public string NewDataSQLConnectionString9 {
            get {
                return ((string)(this["NewDataSQLConnectionString9"]));
            }
        }
    }
}
