/*
 * Switches the current thread's culture and UI culture to a named language for the life of a using
 * block. Dispose restores both previous cultures. Because it works on Thread.CurrentThread,
 * Dispose must run on the thread that created the object.
 */
using System;
using System.Globalization;
using System.Threading;

namespace System.Threading
{
    public class ThreadLanguage : IDisposable
    {
        private CultureInfo oldCulture;
        private CultureInfo oldUICulture;

        public ThreadLanguage(string language)
        {
            oldCulture = Thread.CurrentThread.CurrentCulture;
            oldUICulture = Thread.CurrentThread.CurrentUICulture;

            // An unknown name throws here, before the thread's cultures have been changed.
            CultureInfo culture = CultureInfo.GetCultureInfo(language);
            ChangeCulture(culture, culture);
        }

        //--------------------------------------------------------------------//

        public void Dispose()
        {
            ChangeCulture(oldCulture, oldUICulture);
        }

        //--------------------------------------------------------------------//

        private void ChangeCulture(CultureInfo culture, CultureInfo ui_culture)
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = ui_culture;
        }

        //--------------------------------------------------------------------//
    }
}
