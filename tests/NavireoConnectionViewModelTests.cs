/*
 * Tests the Navireo connection screen's view model against a config store kept in a fresh
 * temporary folder. Each test builds a screen either directly or through ScreenHost.Open, which
 * runs the screen's refresh as opening does, and then reads back its path, status text and warning
 * flag. StorePath and WriteFile set up the saved config and the run-context files first; the
 * constructor points the store at the folder before any of them run, and Dispose deletes the
 * folder with everything written into it.
 */
using CloudStairsClientConfigUi;
using CloudStairsEndPointConfig.ApplicationServices;
using Navireo.Infrastructure.Wpf;
using Navireo.Resources;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    // One class, so the tests that share the config store never run at once.
    public class NavireoConnectionViewModelTests : IDisposable
    {
        /// <summary>
        /// A connection string with provider, server, catalog and credentials; the failure test's
        /// no-catalog file is this string without its Initial Catalog part.
        /// </summary>
        private const string GoodConnection = "Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db;User ID=u;Password=p";
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public NavireoConnectionViewModelTests()
        {
            Directory.CreateDirectory(_folder);
            // Folder is static, so every EndPointConfig built after this reads and writes this
            // test's folder; xUnit builds a new instance of the class for each test, so each test
            // gets its own folder.
            EndPointConfig.Folder = _folder;
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void OpeningTheScreenLoadsAndRatesTheSavedPath()
        {
            // With nothing saved, the path stays null and the screen asks for the data with a
            // warning; the next two steps save a missing file and then an existing one into that
            // same config.
            Assert.Equal((null, Strings.CompleteNaviConnectData, true), Status(OpenScreen()));

            var missing = Path.Combine(_folder, "missing.iqa");
            StorePath(missing);
            Assert.Equal((missing, Strings.FileNotExist, true), Status(OpenScreen()));

            var existing = WriteFile("context.iqa", GoodConnection);
            StorePath(existing);
            Assert.Equal((existing, Strings.CompletedNaviConnectData, false), Status(OpenScreen()));
        }

        [Fact]
        public void TestingAGoodRunContextFileReportsSuccess()
        {
            var screen = new NavireoConnectionViewModel { RunContextFilePath = WriteFile("context.iqa", GoodConnection) };

            screen.TestErpCommand.Execute(null);

            Assert.Equal(Strings.ConnectionSuccess, screen.ScreenActionText);
            Assert.False(screen.IsScreenWarningStatus);
        }

        [Fact]
        public void TestingABadRunContextFileReportsFailure()
        {
            var missing = Path.Combine(_folder, "missing.iqa");
            var noCatalog = WriteFile("nocatalog.iqa", "Provider=SQLOLEDB;Data Source=srv;User ID=u;Password=p");
            foreach (var path in new[] { missing, noCatalog })
            {
                var screen = new NavireoConnectionViewModel { RunContextFilePath = path };

                screen.TestErpCommand.Execute(null);

                Assert.Equal((Strings.ConnectionFailed, true), (screen.ScreenStatusText, screen.IsScreenWarningStatus));
                Assert.NotEqual(Strings.ConnectionSuccess, screen.ScreenActionText);
            }
        }

        [Fact]
        public void SavingStoresTheTypedPathOverTheOldOne()
        {
            StorePath(WriteFile("old.iqa", GoodConnection));
            var screen = OpenScreen();
            var typed = WriteFile("new.iqa", GoodConnection);
            screen.RunContextFilePath = typed;

            screen.SaveErpCommand.Execute(null);

            Assert.Equal((typed, Strings.CompletedNaviConnectData, false), Status(screen));
            // A fresh screen reads the store again, so this shows the typed path replaced the old
            // one in the file, not just in memory.
            Assert.Equal(typed, OpenScreen().RunContextFilePath);
        }

        private static NavireoConnectionViewModel OpenScreen()
        {
            var screen = new NavireoConnectionViewModel();
            ScreenHost.Open(screen);
            return screen;
        }

        private static (string, string, bool) Status(NavireoConnectionViewModel screen)
        {
            return (screen.RunContextFilePath, screen.ScreenStatusText, screen.IsScreenWarningStatus);
        }

        private static void StorePath(string path)
        {
            var environments = new EndPointConfig().Environments;
            // Reusing the first saved config makes a later call overwrite the same entry instead
            // of adding another; Single requires exactly one registered type.
            var config = environments.Configs.FirstOrDefault() ?? environments.Types.Single().NewOnPremisesConfig();
            config.Config.Data["RunContextFilePath"] = path;
            config.Save();
        }

        private string WriteFile(string name, string text)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
