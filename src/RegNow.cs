using Microsoft.Win32;

namespace Common
{
    class RegNow
    {
        public static string GetBuyUrl()
        {
            string buyUrl = RegGetBuyURL("Ixrivio", Config.AppName, "0");
            return buyUrl;
        }

        /// <summary>
        /// Reads BuyURL under the vendor registry key, machine-wide first and then per-user,
        /// falling back to a fixed contact page.
        /// </summary>
        private static string RegGetBuyURL(string publisher, string appName, string appVer)
        {
            string subKey = null;
            // Build the full subkey string
            subKey = "\\SOFTWARE\\Digital River\\SoftwarePassport\\" + publisher + "\\" + appName + "\\" + appVer;


            string buyurl = null;


            // Read the BuyURL value
            buyurl = Registry.GetValue("HKEY_LOCAL_MACHINE" + subKey, "BuyURL", null) as string;
            // GetValue returns null when the key or value is absent, and a non-string value also
            // becomes null here.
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
