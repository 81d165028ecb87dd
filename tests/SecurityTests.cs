/*
 * Checks the text encryption in HelperString and HelperSecurity, and the salted password hash. For
 * a given key, encrypting the same text twice gives the same result. The default key gives the
 * same output as passing the key string used below. The hash is 40 hex characters of SHA-1 over
 * the password followed by its Base64 salt, with that salt appended.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Veldazo.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void TextIsEncryptedAndDecryptedWithTheDefaultOrAGivenKey()
        {
            string secret = HelperString.Encrypt("account 42");

            Assert.NotEqual("account 42", secret);
            Assert.Equal("account 42", HelperString.Decrypt(secret));
            Assert.Equal("account 42", HelperSecurity.Decrypt(HelperSecurity.Encrypt("account 42", "other key"), "other key"));
            Assert.NotEqual(secret, HelperSecurity.Encrypt("account 42", "other key"));
            // Empty input decrypts to empty rather than failing.
            Assert.Equal("", HelperSecurity.Decrypt(""));
            Assert.Equal(HelperSecurity.Encrypt("account 42", "key from the settings"), secret);
            // Non-ASCII characters survive the round trip.
            Assert.Equal("Caf\u00e9 42", HelperString.Decrypt(HelperString.Encrypt("Caf\u00e9 42")));
        }

        [Fact]
        public void PasswordHashCarriesItsSalt()
        {
            string first = HelperSecurity.HashPassword("pa55word");
            string second = HelperSecurity.HashPassword("pa55word");

            // A new salt on each call makes two hashes of the same password differ.
            Assert.NotEqual(first, second);
            // Eight salt bytes are 12 Base64 characters after the 40 hex digits. The hash is taken
            // over the password text followed by that Base64 string.
            string salt = first.Substring(40);
            Assert.Equal(8, Convert.FromBase64String(salt).Length);
            byte[] hash = new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes("pa55word" + salt));
            Assert.Equal(BitConverter.ToString(hash).Replace("-", ""), first.Substring(0, 40));
            // An empty password is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => HelperSecurity.HashPassword(""));
        }
    }
}
