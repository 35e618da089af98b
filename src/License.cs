/*
 * Checks a license string as a Base64 RSA signature, using SHA-1, over the UTF-16 bytes of the
 * key, against the public key held in RsaKeys.
 */
using System;
using System.Text;
using System.Security.Cryptography;


namespace Common
{
    class License
    {
        private static bool VerifyData(string key, string license)
        {
            try
            {
                byte[] data = Encoding.Unicode.GetBytes(key);
                byte[] signature = Convert.FromBase64String(license);

                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.ImportParameters(RsaKeys.PublicKey);

                bool valid = rsa.VerifyData(data, new SHA1CryptoServiceProvider(), signature);

                return valid;
            }
            catch (Exception)
            {
            }

            // Reached after any exception, such as malformed Base64, so callers only ever see
            // false.
            return false;
           
        }
    }
}
