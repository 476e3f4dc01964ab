/*
 * Sets the static current language to each sample name, checks IsCurrentLocaleLanguageSupported
 * against the expected answer, then restores the previous value.
 */
using VELRANOR;
using Xunit;

namespace VELRANOR.Tests
{
    public class TranslationUtilityTests
    {
        /// <summary>
        /// The third case is a name containing quote characters, expected to be unsupported.
        /// </summary>
        [Theory]
        [InlineData("English", true)]
        [InlineData("Klingon", false)]
        [InlineData("a'b\"c", false)]
        public void IsCurrentLocaleLanguageSupported_AgainstShippedDescriptors(string language, bool expected)
        {
            string before = TranslationUtility._currentLang;
            TranslationUtility._currentLang = language;
            try
            {
                Assert.Equal(expected, TranslationUtility.IsCurrentLocaleLanguageSupported());
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving the changed static
                // language in place for later tests.
                TranslationUtility._currentLang = before;
            }
        }
    }
}
