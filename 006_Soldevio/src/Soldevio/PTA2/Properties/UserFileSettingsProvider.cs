using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Soldevio.PTA2.Properties
{
    /// <summary>
    /// Settings from the program's config (applicationSettings and the userSettings defaults),
    /// with the user's values kept in &lt;LocalApplicationData&gt;/Soldevio/&lt;config name&gt;.user.xml.
    /// </summary>
    internal class UserFileSettingsProvider : SettingsProvider
    {
        // Settings are saved from worker threads too (the connector's cookies).
        private static readonly object FileLock = new object();

        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(string.IsNullOrEmpty(name) ? "UserFileSettingsProvider" : name, config);
        }

        private static string UserFile
        {
            get
            {
                string config = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Soldevio", config + ".user.xml");
            }
        }

        private static bool IsUserScoped(SettingsProperty p)
        {
            return p.Attributes[typeof(UserScopedSettingAttribute)] != null;
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            string group = (string)context["GroupName"];
            var app = ConfigurationManager.GetSection("applicationSettings/" + group) as ClientSettingsSection;
            var user = ConfigurationManager.GetSection("userSettings/" + group) as ClientSettingsSection;
            XElement saved;
            lock (FileLock)
                saved = File.Exists(UserFile) ? XElement.Load(UserFile) : new XElement("settings");

            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty p in collection)
            {
                var value = new SettingsPropertyValue(p);
                var savedValue = saved.Elements("setting").FirstOrDefault(x => (string)x.Attribute("name") == p.Name);
                var section = IsUserScoped(p) ? user : app;
                var element = section == null ? null : section.Settings.Get(p.Name);

                if (IsUserScoped(p) && savedValue != null)
                    value.SerializedValue = savedValue.Value;
                else if (element != null)
                    value.SerializedValue = element.Value.ValueXml.InnerText;
                else
                    value.SerializedValue = p.DefaultValue;

                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            lock (FileLock)
            {
                XElement saved = File.Exists(UserFile) ? XElement.Load(UserFile) : new XElement("settings");
                foreach (SettingsPropertyValue value in collection)
                {
                    if (!IsUserScoped(value.Property) || !value.IsDirty)
                        continue;

                    saved.Elements("setting").Where(x => (string)x.Attribute("name") == value.Name).Remove();
                    saved.Add(new XElement("setting", new XAttribute("name", value.Name), value.SerializedValue as string ?? ""));
                    value.IsDirty = false;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(UserFile));
                saved.Save(UserFile);
            }
        }
    }
}
