using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obvilia.Tests
{
    /// <summary>
    /// Round trips through both pairs, using text that mixes CJK and ASCII.
    /// </summary>
    public class PasswordTests
    {
        [Fact]
        public void EncryptedPasswordWithChineseTextDecryptsToItself()
        {
            string secret = "口令 Pwd-2026 密码";
            string stored = FormConfig.encryptPwd(secret);

            // The stored form must differ from the plain text.
            Assert.NotEqual(secret, stored);
            Assert.Equal(secret, FormConfig.decryptPwd(stored));
            Assert.Equal(secret, FormConfig.deArea(FormConfig.enArea(secret)));
        }
    }
}
