using System.Collections.Generic;

namespace ActionMan
{
    /// <summary>
    /// Reads the parameters ProgramLib.ParseLine gives a step or an action.
    /// </summary>
    public static class Parameters
    {
        /// <summary>
        /// The parameter written without a name ("Welcome Soldevio"), null when the line has none.
        /// </summary>
        public static string GetSingle(Dictionary<string, string> prms)
        {
            return GetOptional(prms, ProgramLib.SingleKey, null);
        }

        /// <summary>
        /// The parameter written as key=value, or defaultValue when the line has none.
        /// </summary>
        public static string GetOptional(Dictionary<string, string> prms, string key, string defaultValue)
        {
            string value;
            if (prms != null && prms.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }
    }
}
