/*
 * Checks that the server list survives a save and a reload with the most recently added name
 * first: adding a again after b puts it ahead of b.
 */
using GT;
using Xunit;

namespace Tests.GT
{
    public class SettingsTests
    {
        [Fact]
        public void SavedServerListLoadsBackMostRecentFirst()
        {
            var settings = new CommonSettings();
            settings.Load();
            settings.GetServerSettings().AddServer("settings-test-a");
            settings.GetServerSettings().AddServer("settings-test-b");
            settings.GetServerSettings().AddServer("settings-test-a");
            settings.Save();

            var loaded = new CommonSettings();
            loaded.Load();
            Assert.Equal("settings-test-a", loaded.GetServerSettings().servers[0]);
            Assert.Equal("settings-test-b", loaded.GetServerSettings().servers[1]);
        }
    }
}
