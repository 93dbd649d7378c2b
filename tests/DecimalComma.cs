using System;
using System.Globalization;

namespace Tests
{
    /// <summary>
    /// Runs steps where the machine's regional settings write 1.5 as "1,5".
    /// </summary>
    internal static class DecimalComma
    {
        public static T Run<T>(Func<T> steps)
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                return steps();
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }
    }
}
