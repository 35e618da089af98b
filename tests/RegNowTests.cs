/*
 * Checks that RegNow.GetBuyUrl returns a BuyURL value stored under the current user's registry key
 * and otherwise returns the fixed contact page.
 */
using Common;
using Microsoft.Win32;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture]
    public class RegNowTests
    {
        const string SubKey = "SOFTWARE\\Digital River\\SoftwarePassport\\Ixrivio\\Mp3 Player\\0";

        [Test]
        public void ABuyUrlUnderThePerUserKeyIsReturned()
        {
            Registry.SetValue("HKEY_CURRENT_USER\\" + SubKey, "BuyURL", "http://buy.test/mp3");
            try
            {
                Assert.AreEqual("http://buy.test/mp3", RegNow.GetBuyUrl());
            }
            finally
            {
                // Only the last key of the path and what lies below it is deleted; the parent keys
                // that SetValue created remain.
                Registry.CurrentUser.DeleteSubKeyTree(SubKey);
            }
        }

        [Test]
        public void WithoutABuyUrlTheContactPageIsReturned()
        {
            Assert.AreEqual("http://www.regnow.com/contact.html", RegNow.GetBuyUrl());
        }
    }
}
