// The desktop client's user settings (the designer-generated class of Properties/Settings).
namespace Soldevio.Desktop.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Language
        {
            get { return ((string)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pages/PageTranslateText.xaml")]
        public string NavigationTab
        {
            get { return ((string)(this["NavigationTab"])); }
            set { this["NavigationTab"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pages/PageTranslateText.xaml")]
        public string TranslationTab
        {
            get { return ((string)(this["TranslationTab"])); }
            set { this["TranslationTab"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Pages/PageMyDictionary.xaml")]
        public string MyDataTab
        {
            get { return ((string)(this["MyDataTab"])); }
            set { this["MyDataTab"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowStartWindow
        {
            get { return ((bool)(this["ShowStartWindow"])); }
            set { this["ShowStartWindow"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UpgradedFromPreviousUserSettings
        {
            get { return ((bool)(this["UpgradedFromPreviousUserSettings"])); }
            set { this["UpgradedFromPreviousUserSettings"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SourceLang
        {
            get { return ((int)(this["SourceLang"])); }
            set { this["SourceLang"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.DictionaryIntInt TargetLangs
        {
            get { return ((global::System.Collections.Specialized.DictionaryIntInt)(this["TargetLangs"])); }
            set { this["TargetLangs"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.DictionaryIntGuid TopicIds
        {
            get { return ((global::System.Collections.Specialized.DictionaryIntGuid)(this["TopicIds"])); }
            set { this["TopicIds"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime UpsellDate
        {
            get { return ((global::System.DateTime)(this["UpsellDate"])); }
            set { this["UpsellDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpsellEnabled
        {
            get { return ((bool)(this["UpsellEnabled"])); }
            set { this["UpsellEnabled"] = value; }
        }
    }
}
