using DORLALIA.Services.Foundation.Base.Security;
using DORLALIA.Services.Foundation.Common;
using Xunit;

namespace Foundation.Tests
{
    public class PasswordValidatorTests
    {
        [Fact]
        public void EncryptThenVerify()
        {
            var validator = new PasswordValidator();
            Assert.True(validator.Encrypt("Pa55!", out var salt, out var hash));
            Assert.True(validator.Verify("Pa55!", salt, hash, HashVersion.SHA256));
            Assert.False(validator.Verify("wrong", salt, hash, HashVersion.SHA256));
        }
    }
}
