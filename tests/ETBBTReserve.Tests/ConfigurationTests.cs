/*
 * Tests the settings checks and the XML round trip of the window's settings, each inside its own
 * temporary folder.
 */
using System;
using System.IO;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.GUI;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.ETBBTReserve.Lib;
using Xunit;

namespace ETBBTReserve.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void CheckNamesEachProblemAndPassesGoodSettings()
        {
            using (TestFiles files = new TestFiles())
            {
                string message = "";
                // A fresh bean has both paths empty, so both not-set messages appear together.
                Assert.False(ConfigurationManager.Check(new ConfigurationBean(), ref message));
                Assert.Contains("Program.txtのPathが設定されていません", message);
                Assert.Contains("Schedule.iniのPathが設定されていません", message);

                string missingDir = Path.Combine(files.Dir, "none");
                // The Program.txt path is set but the file is not yet written, and the
                // Schedule.ini folder does not exist, so both messages now carry a path.
                ConfigurationBean conf = new ConfigurationBean { EpgTimerProgramTxtPath = files.ProgramTxt, BootTimerScheduleIniPath = Path.Combine(missingDir, "Schedule.ini") };
                Assert.False(ConfigurationManager.Check(conf, ref message));
                Assert.Contains("Program.txtが見つかりません。：" + files.ProgramTxt, message);
                Assert.Contains("Schedule.iniのフォルダが見つかりません。：" + missingDir, message);

                files.WriteProgramTxt();
                // Schedule.ini itself still does not exist; an existing folder is enough to pass.
                conf.BootTimerScheduleIniPath = files.ScheduleIni;
                Assert.True(ConfigurationManager.Check(conf, ref message));
                Assert.Equal("", message);
            }
        }

        [Fact]
        public void SettingsSavedToXmlLoadBack()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = Path.Combine(files.Dir, "ETBBTReserveGUI.exe.setting.xml");
                // A file that does not exist loads as null instead of throwing.
                Assert.Null(ConfigurationManager.DeserializeFromXml(path, typeof(GuiConfigurationBean)));
                // The values differ from the defaults, so a value that fell back to its default
                // would fail the asserts: margin 3 against 5, and Size alone against LastWrite and
                // Size.
                GuiConfigurationBean conf = new GuiConfigurationBean { EpgTimerProgramTxtPath = "Program.txt", ReserveMargin = 3, IsRunOnStartup = true, NotifyFiltersEnum = NotifyFilters.Size };
                conf.WatchingEpgDataCap_Bon.IsWatching = true;
                // The nested members are set through the instances that the constructor created.
                conf.SystemTimeChanged.ThresholdMin = 7;

                ConfigurationManager.SerializeToXml(conf, path);
                GuiConfigurationBean loaded = (GuiConfigurationBean)ConfigurationManager.DeserializeFromXml(path, typeof(GuiConfigurationBean));

                Assert.Equal("Program.txt", loaded.EpgTimerProgramTxtPath);
                Assert.Equal(3, loaded.ReserveMargin);
                Assert.True(loaded.IsRunOnStartup);
                Assert.Equal(NotifyFilters.Size, loaded.NotifyFiltersEnum);
                Assert.True(loaded.WatchingEpgDataCap_Bon.IsWatching);
                Assert.Equal(7, loaded.SystemTimeChanged.ThresholdMin);
            }
        }
    }
}
