/*
 * Checks that CryptographyManager turns a password with a non-ASCII letter into a different string
 * and that decrypting it gives the same password back.
 */
using Mitanor.MelnoRen.Cryptography;
using Xunit;

namespace Mitanor.Tests.Core
{
    public class CryptographyTests
    {
        [Fact]
        public void EncryptedPasswordDecryptsBack()
        {
            string secret = CryptographyManager.CryptPassword("pässword 42");
            Assert.NotEqual("pässword 42", secret);
            Assert.Equal("pässword 42", CryptographyManager.DecryptPassword(secret));
        }
    }
}
