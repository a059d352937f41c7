/*
 * Checks that the translation plugin loads the embedded English texts. After a switch to a
 * language with no file, it still reports that language, serves English texts and returns an empty
 * string for unknown keys.
 */
using System.Reflection;
using Galnolio.MvvmCross.TranslatePlugin;
using Xunit;

namespace Belvarel.Tests
{
    public class TranslatePluginTests
    {
        [Fact]
        public void LoadsEmbeddedEnglishAndFallsBackToItForALanguageWithoutFile()
        {
            var plugin = new TranslatePlugin();
            plugin.Configure(new TranslatePluginConfiguration { DefaultNamespace = new AssemblyName("Belvarel"), DefaultLanguage = Language.en });
            Assert.Equal("Yes", plugin.GetText("Yes"));

            plugin.ChangeLanguage(Language.UNKNOWN);
            Assert.Equal(Language.UNKNOWN, plugin.CurrentLanguage);
            Assert.Equal("Downloading", plugin.GetText("Download"));
            Assert.Equal(string.Empty, plugin.GetText("NoSuchKey"));
        }
    }
}
