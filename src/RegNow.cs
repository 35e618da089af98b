/*
 * Finds the purchase URL for this application in the registry, checking the machine-wide key, then
 * the per-user key, and finally a fixed fallback address.
 */
using Microsoft.Win32;

namespace Common
{
    class RegNow
    {
        public static string GetBuyUrl()
        {
            return RegGetBuyURL("Ixrivio", Config.AppName, "0");
        }

        private static string RegGetBuyURL(string publisher, string appName, string appVer)
        {
            // Build the full subkey string
            string subKey = "\\SOFTWARE\\Digital River\\SoftwarePassport\\" + publisher + "\\" + appName + "\\" + appVer;


            // Read the BuyURL value
            string buyurl = Registry.GetValue("HKEY_LOCAL_MACHINE" + subKey, "BuyURL", null) as string;
            // Missing keys, missing values and non-string values all arrive as null here and fall
            // through to the next source.
            if (string.IsNullOrEmpty(buyurl))
            {
                buyurl = Registry.GetValue(@"HKEY_CURRENT_USER" + subKey,
                    "BuyURL", null) as string;
            }

            if (string.IsNullOrEmpty(buyurl))
            {
                buyurl = @"http://www.regnow.com/contact.html";
            }
            return buyurl;

        }
    }
}
