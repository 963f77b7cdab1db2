/*
 * Turns an integer into a per-language result by reading the Language code from the same
 * current-user registry key that the password window reads.
 */
using System.Globalization;
using Microsoft.Win32;
using System.Runtime.Versioning;
using System.Management;
using System.Security.Principal;
using System.Windows;
using System.Data;
using System.Data.SqlClient;

namespace zenteVo
{
    class ClassLanguage
    {
        public static int numberconvert(int num)
        {
            // This is the result for DE, AE, any other unlisted code, and a missing key or value,
            // which throws into the catch.
            int testnumber = 15;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Soldavio\Protection", true);
                switch (key.GetValue("Language").ToString())
                {
                    case "US":
                        CultureInfo culture1 = new CultureInfo("en-GB");
                        // Formatting an int without a format string adds no group separators, so
                        // for 1234 the text is "1234" and the parse returns 1234.
                        testnumber = int.Parse(num.ToString(culture1));
                        break;
                    case "FR":
                        CultureInfo culture2 = new CultureInfo("fr-FR");
                        testnumber = int.Parse(num.ToString(culture2));
                        break;
                    case "ZH":
                        CultureInfo culture3 = new CultureInfo("zh-CN");
                        testnumber = int.Parse(num.ToString(culture3));
                        break;
                    case "RU":
                        CultureInfo culture4 = new CultureInfo("ru-RU");
                        testnumber = int.Parse(num.ToString(culture4));
                        break;
                    case "ES":
                        CultureInfo culture5 = new CultureInfo("es-ES");
                        testnumber = int.Parse(num.ToString(culture5));
                        break;
                    case "JP":
                        CultureInfo culture6 = new CultureInfo("ja-JP");
                        testnumber = int.Parse(num.ToString(culture6));
                        break;
                }
                return testnumber;
            }
            catch
            {
                return testnumber;
            }
        }
    }
}
