using System.Resources;

namespace ActionMan
{
    /// <summary>
    /// The wizard's strings (Strings.resx). A key with no string is returned as it is, so an
    /// exception message passed in comes back unchanged.
    /// </summary>
    static class Localizer
    {
        private static readonly ResourceManager MainResourse = new ResourceManager("ActionMan.Strings", typeof(Localizer).Assembly);

        public static string Localize(string name)
        {
            try
            {
                string str = MainResourse.GetString(name);
                return ((str == null) ? name : str);
            }
            catch
            {
                return name;
            }
        }
    }
}
