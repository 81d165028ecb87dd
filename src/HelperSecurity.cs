using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;

namespace Veldazo
{
    public class HelperSecurity
    {
        //http://stackoverflow.com/questions/202011/encrypt-decrypt-string-in-net

        // The key of the one-argument overloads: the program's appSettings EncryptionKey, else the built-in one.
        private static readonly string defaultKey = ConfigurationManager.AppSettings["EncryptionKey"] ?? "REPLACE_WITH_ENCRYPTION_KEY";

        // The size of the password salt (in bytes).
        private const int PasswordSaltSize = 8;

        // This is the a plausible salt size - that is its actual size in bytes doesnt matter as its a plausablity check for type of object and not exact data
        private const int PasswordSaltLength = 12;

        public static string Encrypt(string strValue)
        {
            return Encrypt(strValue, defaultKey);
        }
        public static string Decrypt(string strValue)
        {
            return Decrypt(strValue, defaultKey);
        }

        /// <summary>
        /// Maps to private key of TRIPLEDES
        /// </summary>
        /// <param name="original">Original Text</param>
        /// <param name="keyString">Personal key, maps password for TRIPLEDES key</param>
        /// <returns>Encrypted Text</returns>
        public static string Encrypt(string original, string keyString)
        {
            string result;
            var md5 = new MD5CryptoServiceProvider();
            // The key string is hashed with MD5 into 16 bytes, so a key string of any length gives
            // a valid TripleDES key. Decrypt must derive its key the same way, or existing
            // ciphertext no longer decrypts.
            byte[] key = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(keyString));
            md5 = null;

            var tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = key;
            // Mode and padding must stay identical in Encrypt and Decrypt for stored values to
            // round-trip.
            tdes.Mode = CipherMode.ECB;
            // Convert the bytes to a string and return it.
            byte[] bytes = Encoding.UTF8.GetBytes(original);
            // The output is Base64 of the padded ciphertext. For example, 5 UTF-8 bytes pad to one
            // 8-byte block, which gives 12 Base64 characters.
            result = Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
            tdes = null;

            return result;
        }

        /// <summary>
        /// Decrypts a string using the given key.
        /// </summary>
        /// <param name="encryptedString"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        public static string Decrypt(string encryptedString, string keyString)
        {
            // Null or empty input returns "" without using the key. Input that is not Base64
            // throws from FromBase64String.
            if (string.IsNullOrEmpty(encryptedString))
                return "";

            string result;
            var md5 = new MD5CryptoServiceProvider();
            byte[] key = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(keyString));
            md5 = null;

            var tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = key;
            tdes.Mode = CipherMode.ECB;
            var textToDescrypt = Convert.FromBase64String(encryptedString);
            result = Encoding.UTF8.GetString(tdes.CreateDecryptor().TransformFinalBlock(textToDescrypt, 0, textToDescrypt.Length));
            tdes = null;

            return result;
        }

        #region ASP MemberShip Services

        // Password hashing with a random salt appended to the hash.
        public static string HashPassword(string password)
        {
            // An empty password also throws ArgumentNullException, not only null.
            if (String.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("password");
            }
            var rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            var saltBytes = new byte[PasswordSaltSize];
            rng.GetBytes(saltBytes);
            // 8 random bytes encode to 12 Base64 characters, which matches PasswordSaltLength.
            var passwordSalt = Convert.ToBase64String(saltBytes);
            var hashPassword = HashPassword(password, passwordSalt);
            return hashPassword;
        }
        private static string HashPassword(string password, string passwordSalt)
        {
            string result = FormsAuthentication.HashPasswordForStoringInConfigFile(password + passwordSalt, "SHA1");
            // The stored value is the 40-character SHA1 hex hash followed by the 12-character
            // salt, 52 characters in all. A check must take the last 12 characters as the salt and
            // hash again.
            return result + passwordSalt; //ensure salt is on end of hash
        }

        #endregion
    }
}
