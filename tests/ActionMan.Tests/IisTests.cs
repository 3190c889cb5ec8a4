using System;
using System.Collections.Generic;
using System.IO;
using AppHostAdminLibrary;
using Microsoft.Win32;
using Xunit;

namespace ActionMan.Tests
{
    public class IisTests
    {
        /// <summary>
        /// Static, so it is created before the static constructor body uses it, and both tests
        /// share the same registry and configuration files.
        /// </summary>
        static readonly string Dir = Temp.NewDir();

        static IisTests()
        {
            // Mono's file-backed registry and the IIS stand-in's configuration file, both for this run only.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Environment.SetEnvironmentVariable("SOLDEVIO_APPHOSTCONFIG", Path.Combine(Dir, "applicationHost.config"));
        }

        /// <summary>
        /// The IIS actions read the IIS version from this key. The first test writes 10 and the
        /// second writes 5, so each test writes the version before it calls an action.
        /// </summary>
        static void SetIisVersion(int major)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\InetStp"))
            {
                key.SetValue("MajorVersion", major);
                key.SetValue("MinorVersion", 0);
            }
        }

        /// <summary>
        /// Reads the arguments as name, value pairs: Prms("name", "X", "path", "Web") gives two
        /// entries. Keys ignore case, and a repeated key keeps its last value. An odd count throws
        /// on the final name.
        /// </summary>
        static Dictionary<string, string> Prms(params string[] pairs)
        {
            var prms = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < pairs.Length; i += 2) prms[pairs[i]] = pairs[i + 1];
            return prms;
        }

        /// <summary>
        /// Uses a new manager on each call so it reads what the actions saved. Only the first site
        /// is searched, and null means no application has that path.
        /// </summary>
        static IAppHostElement FindApp(string path)
        {
            var sites = new AppHostWritableAdminManager().GetAdminSection("system.applicationHost/sites", "MACHINE/WEBROOT/APPHOST").Collection;
            var apps = sites[0].Collection;
            for (int i = 0; i < apps.Count; i++)
                if (apps[i].Properties["path"].StringValue == path) return apps[i];
            return null;
        }

        [Fact]
        public void WebApplication_AddedReadBackAuthSetAndRemoved()
        {
            SetIisVersion(10);
            ProgramLib.RootFolder = Dir;
            // The relative path "Web" is resolved against RootFolder, which is why the assert
            // below expects Dir\Web as the physical path.
            SetupActions.AddWebApplication(Prms("name", "SoldevioWeb", "path", "Web"));

            var app = FindApp("/SoldevioWeb");
            Assert.Equal("SoldevioWeb", app.Properties["applicationPool"].StringValue);
            Assert.Equal(Path.Combine(Dir, "Web"), app.Collection[0].Properties["physicalPath"].StringValue);
            var admin = new AppHostWritableAdminManager();
            Assert.Equal("SoldevioWeb", admin.GetAdminSection("system.applicationHost/applicationPools", "MACHINE/WEBROOT/APPHOST").Collection[0].Properties["name"].Value);
            Assert.Equal(true, admin.GetAdminSection("system.webServer/security/isapiCgiRestriction", "MACHINE/WEBROOT/APPHOST").Collection[0].Properties["allowed"].Value);

            // The lower-case name is still refused, so the existence check ignores case.
            var again = Assert.Throws<Exception>(() => SetupActions.AddWebApplication(Prms("name", "soldevioweb", "path", "Web")));
            Assert.Contains("already exists", again.Message);

            SetupActions.SetWebAuthMode(Prms("name", "SoldevioWeb", "anonymous", "false"));
            var anonymous = new AppHostWritableAdminManager().GetAdminSection(
                "system.webServer/security/authentication/anonymousAuthentication", "MACHINE/WEBROOT/APPHOST/Default Web Site/SoldevioWeb");
            Assert.Equal(false, anonymous.Properties["enabled"].Value);

            SetupActions.RemoveWebApplication(Prms("name", "SoldevioWeb"));
            Assert.Null(FindApp("/SoldevioWeb"));
            // Removing the application leaves the site's root application "/" in place.
            Assert.NotNull(FindApp("/"));
        }

        [Fact]
        public void WebApplication_UnsupportedIisVersionFails()
        {
            SetIisVersion(5);
            var e = Assert.Throws<Exception>(() => SetupActions.AddWebApplication(Prms("name", "Old", "path", "Web")));
            Assert.Equal("IIS init failed", e.Message);
            // A failed init leaves IISmanager.Loaded false, so a later call will not reuse a
            // half-loaded state.
            Assert.False(IISmanager.Loaded);
        }
    }
}
