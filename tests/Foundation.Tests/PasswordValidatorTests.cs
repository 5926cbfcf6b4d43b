/*
 * Tests salted password hashing. Encrypt produces a salt and a hash, and Verify checks a password
 * against them under a HashVersion setting that decides whether older SHA-1 hashes are accepted.
 */
using System.Security.Cryptography;
using System.Text;
using DORLALIA.Services.Foundation.Base.Security;
using DORLALIA.Services.Foundation.Common;
using Xunit;

namespace Foundation.Tests
{
    public class PasswordValidatorTests
    {
        // Hash with a fresh salt, then verify.
        [Fact]
        public void EncryptThenVerify()
        {
            var validator = new PasswordValidator();
            Assert.True(validator.Encrypt("Pa55!", out var salt, out var hash));
            // The hash is Base64 of SHA-256 over the UTF-8 bytes of the salt followed by the
            // password; 32 hash bytes make 44 Base64 characters.
            Assert.Equal(8, salt.Length);
            Assert.Equal(44, hash.Length);
            Assert.Equal(Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(salt + "Pa55!"))), hash);
            Assert.True(validator.Verify("Pa55!", salt, hash, HashVersion.SHA256));
            Assert.True(validator.Verify("Pa55!", salt, hash, HashVersion.SHA1orSHA256));
            Assert.False(validator.Verify("wrong", salt, hash, HashVersion.SHA256));
            // Every Encrypt call draws a new salt, so the same password hashes differently.
            validator.Encrypt("Pa55!", out var salt2, out var hash2);
            Assert.NotEqual(salt, salt2);
            Assert.NotEqual(hash, hash2);
        }

        [Fact]
        public void LegacySha1HashVerifiesOnlyUnderSha1orSha256()
        {
            // A 20-byte SHA-1 digest makes 28 Base64 characters. Such a hash is accepted under
            // SHA1orSHA256 and rejected under SHA256.
            var sha1 = Convert.ToBase64String(SHA1.HashData(Encoding.UTF8.GetBytes("saltPa55!")));
            Assert.Equal(28, sha1.Length);
            var validator = new PasswordValidator();
            Assert.True(validator.Verify("Pa55!", "salt", sha1, HashVersion.SHA1orSHA256));
            Assert.False(validator.Verify("Pa55!", "salt", sha1, HashVersion.SHA256));
        }

        [Theory]
        [InlineData(null, "s", "h")]
        [InlineData("p", "", "h")]
        [InlineData("p", "s", null)]
        public void VerifyRejectsMissingParts(string password, string salt, string hash)
        {
            // A missing password, an empty salt or a missing hash yields false rather than an
            // exception.
            Assert.False(new PasswordValidator().Verify(password, salt, hash, HashVersion.SHA256));
        }
    }
}
