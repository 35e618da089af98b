/*
 * Static holder for the RSA public key used by License; it must be assigned before any license
 * check.
 */
using System.Security.Cryptography;

namespace Common
{
    class RsaKeys
    {
        private static RSAParameters s_publicKey;
        public static RSAParameters PublicKey
        {
            get { return s_publicKey; }
            set { s_publicKey = value; }
        }
    }
}
