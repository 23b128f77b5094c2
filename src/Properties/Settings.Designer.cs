// Written by hand in the form the settings designer gives (no settings generator runs here).
namespace Hoot.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("|DataDirectory|\\Hoot.mdb")]
        public System.String Database {
            get {
                return ((System.String)(this["Database"]));
            }
            set {
                this["Database"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Hoot.mdb;Persist Security Info=True")]
        public System.String HootConnectionString {
            get {
                return ((System.String)(this["HootConnectionString"]));
            }
            set {
                this["HootConnectionString"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public System.Int32 Lexicon {
            get {
                return ((System.Int32)(this["Lexicon"]));
            }
            set {
                this["Lexicon"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public System.Int32 User {
            get {
                return ((System.Int32)(this["User"]));
            }
            set {
                this["User"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public System.Int32 Game {
            get {
                return ((System.Int32)(this["Game"]));
            }
            set {
                this["Game"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public System.Int32 usrTileSet {
            get {
                return ((System.Int32)(this["usrTileSet"]));
            }
            set {
                this["usrTileSet"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public System.String usrFolder {
            get {
                return ((System.String)(this["usrFolder"]));
            }
            set {
                this["usrFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PeachPuff")]
        public System.Drawing.Color usrBgColor {
            get {
                return ((System.Drawing.Color)(this["usrBgColor"]));
            }
            set {
                this["usrBgColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public System.Drawing.Color usrTextColor {
            get {
                return ((System.Drawing.Color)(this["usrTextColor"]));
            }
            set {
                this["usrTextColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Teal")]
        public System.Drawing.Color usrTileColor {
            get {
                return ((System.Drawing.Color)(this["usrTileColor"]));
            }
            set {
                this["usrTileColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CornflowerBlue")]
        public System.Drawing.Color usrBtnColor {
            get {
                return ((System.Drawing.Color)(this["usrBtnColor"]));
            }
            set {
                this["usrBtnColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public System.Drawing.Color usrBtnFore {
            get {
                return ((System.Drawing.Color)(this["usrBtnFore"]));
            }
            set {
                this["usrBtnFore"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ubuntu, 12pt")]
        public System.Drawing.Font usrFont {
            get {
                return ((System.Drawing.Font)(this["usrFont"]));
            }
            set {
                this["usrFont"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ubuntu Mono, 10pt")]
        public System.Drawing.Font usrHookFont {
            get {
                return ((System.Drawing.Font)(this["usrHookFont"]));
            }
            set {
                this["usrHookFont"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NuTiles, 36pt, style=Bold")]
        public System.Drawing.Font usrTileFont {
            get {
                return ((System.Drawing.Font)(this["usrTileFont"]));
            }
            set {
                this["usrTileFont"] = value;
            }
        }
    }
}
