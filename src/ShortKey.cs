/*
 * Generates and checks keys shaped as four five-character groups: three random groups from a
 * 36-symbol alphabet, and a fourth taken from the SHA-1 hash of the first three plus a salt. A key
 * verifies only when recomputing the fourth group with the same salt reproduces it.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Common
{
    class ShortKey
    {
        const string dictionary = "ABCEDFGHIJKLMNOPQRSTUVWXYZ0123456789";
        RandomNumberGenerator r;


        string m_salt;
        public ShortKey(string salt)
        {
            m_salt = salt;
            r = RandomNumberGenerator.Create();
        }

        public string MakeAKey()
        {
            string group0 = GetKeyGroup();
            string group1 = GetKeyGroup();
            string group2 = GetKeyGroup();
            string group3 = Make4Key(group0, group1, group2);

            string result = string.Format("{0}-{1}-{2}-{3}", group0, group1, group2, group3);
            return result;

        }

        private string Make4Key(string key0, string key1, string key2)
        {
            string forHash = key0 + key1 + key2 + m_salt;

            // The helper returns the digest as uppercase hexadecimal, so the check group holds
            // only 0-9 and A-F.
            string hashResult = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(forHash, "SHA1");

            return hashResult.Substring(0, 5);
        }

        private string GetKeyGroup()
        {
            StringBuilder group = new StringBuilder();

            for (int i = 0; i < 5; ++i)
            {
                group.Append(GetRandomChar());
            }

            return group.ToString();
        }

        private char GetRandomChar()
        {
            byte[] buffer = new byte[1];
            // Rejection sampling: 256 % 36 = 4, so limit is 252 and bytes 252-255 are redrawn,
            // giving each symbol exactly 7 byte values and equal odds.
            int limit = 256 - 256 % dictionary.Length;
            int value;
            do
            {
                r.GetBytes(buffer);
                value = buffer[0];
            }
            while (value >= limit);

            return dictionary[value % dictionary.Length];
        }

        public bool Verify(string input)
        {
            // Upper-casing first lets lowercase input match both the pattern and the uppercase
            // hash group.
            input = input.ToUpper();

            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"([A-Z0-9]{5})-([A-Z0-9]{5})-([A-Z0-9]{5})-([A-Z0-9]{5})", System.Text.RegularExpressions.RegexOptions.Compiled);

            if (!r.IsMatch(input))
            {
                return false;
            }

            System.Text.RegularExpressions.Match m = r.Match(input);

            string key0 = m.Groups[1].Value;
            string key1 = m.Groups[2].Value;
            string key2 = m.Groups[3].Value;
            string key3 = m.Groups[4].Value;

            // The salt must equal the one used when the key was made.
            string computedKey3 = Make4Key(key0, key1, key2);

            if (key3 == computedKey3)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
