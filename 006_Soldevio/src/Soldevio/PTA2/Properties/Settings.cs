using System.Configuration;

namespace Soldevio.PTA2.Properties
{
    /// <summary>
    /// Mono's LocalFileSettingsProvider ignores the userSettings defaults of the program's
    /// config and saves blank values, so the settings go through UserFileSettingsProvider.
    /// </summary>
    [SettingsProvider(typeof(UserFileSettingsProvider))]
    internal sealed partial class Settings
    {
    }
}
