// Stand-in for IIS 7+'s administration COM class AppHostAdminLibrary.AppHostWritableAdminManager.
// IIS is a host and is not rebuilt: this keeps the applicationHost configuration tree in an XML
// file (setting AppHostConfig, default <DataRoot>/IIS/applicationHost.config), so the sites,
// applications and pools a program creates can be read back. A missing file starts as a fresh
// IIS with ASP.NET 4: "Default Web Site" (id 1), DefaultAppPool, the ASP.NET v4.0 ISAPI
// restriction (not allowed yet).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AppHostAdminLibrary
{
    public class AppHostWritableAdminManager : IAppHostWritableAdminManager
    {
        const string Root = "MACHINE/WEBROOT/APPHOST";

        readonly XDocument _doc;

        public static string ConfigFile
        {
            get
            {
                string file = System.Configuration.ConfigurationManager.AppSettings["AppHostConfig"];
                if (string.IsNullOrEmpty(file)) file = Environment.GetEnvironmentVariable("SOLDEVIO_APPHOSTCONFIG");
                return string.IsNullOrEmpty(file)
                    ? Path.Combine(Soldevio.Configuration.ConfigurationManager.DataRoot, "IIS", "applicationHost.config")
                    : file;
            }
        }

        public string CommitPath { get; set; }

        public AppHostWritableAdminManager()
        {
            CommitPath = Root;
            _doc = File.Exists(ConfigFile) ? XDocument.Load(ConfigFile) : XDocument.Parse(FreshConfig);
        }

        public IAppHostElement GetAdminSection(string bstrSectionName, string bstrPath)
        {
            string path = (bstrPath ?? "").TrimEnd('/');
            if (!path.StartsWith(Root, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid configuration path: " + bstrPath);

            XElement scope = _doc.Root;
            string location = path.Substring(Root.Length).TrimStart('/');
            if (location.Length > 0)
            {
                XElement loc = scope.Elements("location").FirstOrDefault(x => (string)x.Attribute("path") == location);
                if (loc == null)
                {
                    loc = new XElement("location", new XAttribute("path", location));
                    scope.Add(loc);
                }
                scope = loc;
            }
            foreach (string part in bstrSectionName.Split('/'))
            {
                XElement child = scope.Element(part);
                if (child == null)
                {
                    child = new XElement(part);
                    scope.Add(child);
                }
                scope = child;
            }
            return new AppHostElement(scope);
        }

        /// <summary>Writes the whole tree to the file.</summary>
        public void CommitChanges()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ConfigFile)));
            _doc.Save(ConfigFile);
        }

        const string FreshConfig =
@"<configuration>
  <system.applicationHost>
    <applicationPools>
      <add name=""DefaultAppPool"" managedRuntimeVersion=""v4.0"" />
    </applicationPools>
    <sites>
      <site name=""Default Web Site"" id=""1"">
        <application path=""/"" applicationPool=""DefaultAppPool"">
          <virtualDirectory path=""/"" physicalPath=""%SystemDrive%\inetpub\wwwroot"" />
        </application>
        <bindings>
          <binding protocol=""http"" bindingInformation=""*:80:"" />
        </bindings>
      </site>
    </sites>
  </system.applicationHost>
  <system.webServer>
    <security>
      <isapiCgiRestriction>
        <add path=""%windir%\Microsoft.NET\Framework64\v4.0.30319\aspnet_isapi.dll"" allowed=""false"" groupId=""ASP.NET v4.0.30319"" description=""ASP.NET v4.0.30319"" />
      </isapiCgiRestriction>
    </security>
  </system.webServer>
</configuration>";
    }
}
