/*
 * Checks the localized strings in Resources for en-US and ja-JP. The tests confirm that the
 * Japanese set covers every neutral key and that the language menu headers have exact text. They
 * also check that file dialog filter strings come in description and pattern pairs, and that
 * groups of strings stay distinct within each culture.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using ActiveGcodeChecker.Properties;
using Xunit;

namespace ActiveGcodeChecker.Tests
{
    public class ResourcesTests
    {
        private static readonly CultureInfo English = CultureInfo.GetCultureInfo("en-US");
        private static readonly CultureInfo Japanese = CultureInfo.GetCultureInfo("ja-JP");

        private static string Text(string key, CultureInfo culture)
        {
            // ResourceManager.GetString falls back to parent cultures and then to the neutral set,
            // so a missing Japanese entry would not make this return null.
            return Resources.ResourceManager.GetString(key, culture);
        }

        [Fact]
        public void JapaneseSetHoldsEveryKeyOfTheNeutralSet()
        {
            // With tryParents set to false, each set holds only the entries of that exact culture,
            // so fallback cannot hide a missing translation.
            ResourceSet neutral = Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            ResourceSet japanese = Resources.ResourceManager.GetResourceSet(Japanese, true, false);
            Assert.NotNull(japanese);

            var keys = neutral.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList();
            // Guards against an empty neutral set, which would let the loop pass without checking
            // anything.
            Assert.Contains("String197", keys);
            foreach (string key in keys)
            {
                // The key is passed as the failure message, so the missing entry is named.
                Assert.False(string.IsNullOrEmpty(japanese.GetString(key)), key);
            }
        }

        [Fact]
        public void LanguageMenuHeadersMatchWhatLanguageClickCompares()
        {
            // Exact text is compared, including the mnemonic suffix in parentheses.
            Assert.Equal("Japanese(J)", Text("String213", English));
            Assert.Equal("English(E)", Text("String214", English));
            Assert.Equal("日本語(J)", Text("String213", Japanese));
            Assert.Equal("英語(E)", Text("String214", Japanese));
        }

        [Theory]
        [InlineData("String658")]
        [InlineData("StrOutputFileFormat")]
        public void DialogFiltersAreTextAndPatternPairs(string key)
        {
            foreach (CultureInfo culture in new[] { English, Japanese })
            {
                // A dialog filter alternates description and pattern, separated by '|'.
                string[] parts = Text(key, culture).Split('|');
                // An even count means every description has its own pattern.
                Assert.True(parts.Length % 2 == 0, culture.Name);
                Assert.All(parts, part => Assert.False(string.IsNullOrWhiteSpace(part)));
                // Odd indices hold the patterns, for example "*.xml" after its description.
                Assert.All(parts.Where((part, i) => i % 2 == 1), pattern => Assert.StartsWith("*.", pattern));
            }
        }

        [Theory]
        [InlineData("String116", "String117", "String118")]
        [InlineData("String121", "String122")]
        [InlineData("String635", "String636")]
        public void ComparedValuesStayDistinct(params string[] keys)
        {
            foreach (CultureInfo culture in new[] { English, Japanese })
            {
                // Distinct count equals the key count only if no two keys translate to the same
                // text in this culture.
                Assert.Equal(keys.Length, keys.Select(key => Text(key, culture)).Distinct().Count());
            }
        }
    }
}
