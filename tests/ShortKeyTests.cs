/*
 * Checks that ShortKey makes keys of four hyphen-separated five-character groups, the last one
 * hex. Such a key must verify with the same salt in either case. It must fail with another salt,
 * with a changed check group, and without its hyphens.
 */
using Common;
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture]
    public class ShortKeyTests
    {
        [Test]
        public void AMadeKeyVerifiesWithTheSameSaltInAnyCase()
        {
            ShortKey shortKey = new ShortKey("salt");
            string key = shortKey.MakeAKey();

            StringAssert.IsMatch("^[A-Z0-9]{5}-[A-Z0-9]{5}-[A-Z0-9]{5}-[0-9A-F]{5}$", key);
            Assert.IsTrue(shortKey.Verify(key));
            Assert.IsTrue(new ShortKey("salt").Verify(key.ToLower()));
        }

        [Test]
        public void AnotherSaltAChangedCheckGroupOrAMalformedKeyFails()
        {
            string key = new ShortKey("salt").MakeAKey();
            // Index 18 is the first character of the last group; swapping in '0' or '1' keeps it
            // hex but breaks the check.
            string changed = key.Substring(0, 18) + (key[18] == '0' ? '1' : '0') + key.Substring(19);

            Assert.IsFalse(new ShortKey("pepper").Verify(key));
            Assert.IsFalse(new ShortKey("salt").Verify(changed));
            Assert.IsFalse(new ShortKey("salt").Verify(key.Replace("-", "")));
        }
    }
}
