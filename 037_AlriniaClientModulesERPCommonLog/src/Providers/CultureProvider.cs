/*
 * Chooses the culture used for ERP requests: the thread's UI culture when the thread's culture
 * names a real language, otherwise the culture of the installed operating system.
 */
using System.Globalization;
using System.Threading;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers
{
    public class CultureProvider
    {
        public static CultureInfo ValidCultureInfo 
        {
            get
            {
                //Is required for swith from 7.3 (Oracle) to ATS.
                if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != CultureInfo.InvariantCulture.TwoLetterISOLanguageName)
                {
                    return Thread.CurrentThread.CurrentUICulture;
                }
                else
                {
                    // Used when the current culture's language code equals the invariant
                    // culture's, meaning no specific language is set.
                    return CultureInfo.InstalledUICulture;
                }
            }
        }

        public static string CultureName
        {                
            get
            {
                return ValidCultureInfo.Name;
            }
        }
    }
}
