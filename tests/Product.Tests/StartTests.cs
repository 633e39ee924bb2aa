/*
 * Tests of the program's start-up code, reached through public calls and, for private members,
 * through reflection. Several tests point the ANALYZER_DEVICE_SETTINGS environment variable at a
 * temporary settings file that describes the analyzer, and put it back in a finally block. The
 * time zone tests change values under HKEY_LOCAL_MACHINE and a file on disk, and restore them the
 * same way. The tests share process-wide state: that variable, static fields of Program and the
 * forms open in the application. ItemTexts reads a menu's item texts, and Tzi builds the binary
 * time zone record the registry tests write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static Product.Tests.FormHelpers;

namespace Product.Tests
{
    /// <summary>
    /// The program's start: the main menu it builds for the analyzer it runs on, the time check
    /// and the time zone correction.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The texts of a menu's items, in order (Ui.Menu keeps them in its private item list).
        /// </summary>
        private static List<string> ItemTexts(Ui.Menu menu)
        {
            List<string> texts = new List<string>();
            // m_items is private, so it is read by reflection; if it is renamed, GetField returns
            // null and the call throws.
            IEnumerable items = (IEnumerable)typeof(Ui.Menu).GetField("m_items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
            foreach (object item in items)
            {
                // Text is read from each item's runtime type, so any item class with a public Text
                // field works.
                texts.Add((string)item.GetType().GetField("Text").GetValue(item));
            }
            return texts;
        }

        /// <summary>
        /// Runs the start's steps before the main menu (configuration, low level) on an analyzer
        /// described by the device stand-in's settings, then builds the main menu.
        /// </summary>
        private static List<string> MainMenuOf(string settings)
        {
            // A GUID in the name keeps each call's settings file apart from the others in the
            // temporary folder.
            string file = Path.Combine(Path.GetTempPath(), "StartTests." + Guid.NewGuid().ToString("N") + ".settings");
            // The previous value is restored in finally; setting a variable to null removes it, so
            // an unset variable stays unset.
            string saved = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            File.WriteAllText(file, settings);
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
            try
            {
                Configuration.Read();
                DataAcquisition.Init();
                Program.Database.UpgradeSqlCeDatabaseFormatIfNecessary();
                // The upgrade takes the time zone bias and the analyzer serial number, so it runs
                // after DataAcquisition.Init has read the analyzer's settings.
                TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(Program.Database, WinApi.SystemTime.GetTimeZone().Bias,
                    DataAcquisition.AnalyzerSerialNumber);
                // With no site selected, the menu is built as for an analyzer without a site, as
                // the first assertion's case describes.
                Program.Current.Site = null;
                using (MnuMain menu = new MnuMain())
                {
                    // ItemTexts copies the texts into a new list, so the result stays valid after
                    // the menu is disposed.
                    return ItemTexts(menu);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", saved);
                File.Delete(file);
            }
        }

        [Fact]
        public void MainMenuOffersTheItemsOfTheAnalyzerSeries()
        {
            // A four-series analyzer without a site tests meters on their own.
            Assert.Equal(new[] { Text("TestMeterNoSite"), Text("DemandTestNoSite"), Text("CreepTest"), Text("Utilities"), Text("RecallData") },
                MainMenuOf("IsFourSeries=1\nIsEightSeries=0\nHasWfg=1\n"));

            // An eight-series analyzer measures and tests, and configures instead of utilities.
            Assert.Equal(new[] { Text("Measure"), Text("Test"), Text("Remote"), Text("Configure"), Text("RecallData") },
                MainMenuOf("IsFourSeries=0\nIsEightSeries=1\nHasWfg=0\n"));
        }

        [Fact]
        public void TimeCheckPassesOnAFirstStartAndFindsTheZoneOnceSet()
        {
            // The start compares the configured zone with the clock's; with neither set (a first
            // start) they agree, and once a zone is set its display name is what gets configured.
            object saved;
            // CreateSubKey opens the key, or creates it if missing, so the value can be saved and
            // removed even on a fresh system.
            using (RegistryKey time = Registry.LocalMachine.CreateSubKey("Time"))
            {
                saved = time.GetValue("TimeZoneInformation");
                // Passing false means a value that is already absent raises no exception.
                time.DeleteValue("TimeZoneInformation", false);
            }
            WinApi.TimeZoneList list = WinApi.SystemTime.GetTimeZoneList();
            try
            {
                Assert.Equal("", WinApi.SystemTime.GetTimeZoneDisplayName(list, WinApi.SystemTime.GetTimeZone()));

                WinApi.TimeZoneList.TimeZoneListItem berlin = list.FindTimeZone("(UTC+01:00) Europe/Berlin");
                WinApi.SystemTime.SetTimeZone(berlin.Info);
                Assert.Equal(berlin.DisplayName, WinApi.SystemTime.GetTimeZoneDisplayName(list, WinApi.SystemTime.GetTimeZone()));
                // Berlin keeps daylight time from the last Sunday of March to that of October.
                Assert.Equal(new[] { 3, 5, 10, 5 }, new int[] { berlin.Info.DaylightDate.Month, berlin.Info.DaylightDate.Day,
                    berlin.Info.StandardDate.Month, berlin.Info.StandardDate.Day });
                // Local time minus UTC gives the Berlin offset: 60 minutes in standard time or 120
                // in daylight time. The range 59 to 121 accepts both and allows for the time
                // between the two clock reads.
                TimeSpan offset = WinApi.SystemTime.GetLocalTime() - DateTime.UtcNow;
                Assert.InRange(offset.TotalMinutes, 59, 121);
            }
            finally
            {
                using (RegistryKey time = Registry.LocalMachine.CreateSubKey("Time"))
                {
                    // A value that was absent before the test is deleted again, so the registry is
                    // left as it was found.
                    if (saved == null)
                    {
                        time.DeleteValue("TimeZoneInformation", false);
                    }
                    else
                    {
                        time.SetValue("TimeZoneInformation", saved, RegistryValueKind.Binary);
                    }
                }
            }
        }

        [Fact]
        public void EasternZoneWithRulesBefore2007IsCorrectedFromTheUpdateFile()
        {
            // TZI: Bias, StandardBias, DaylightBias, then StandardDate and DaylightDate
            // (year, month, day of week, week, hour, minute, second, ms).
            short[] before2007 = { 0, 10, 0, 5, 2, 0, 0, 0, 0, 4, 0, 1, 2, 0, 0, 0 };
            short[] since2007 = { 0, 11, 0, 1, 2, 0, 0, 0, 0, 3, 0, 2, 2, 0, 0, 0 };
            // The update file has a fixed path; any existing content is kept so that finally can
            // write it back.
            string updateFile = @"\Flash\PowerMaster\timezones.xml";
            string savedUpdate = File.Exists(updateFile) ? File.ReadAllText(updateFile) : null;
            // The key must not exist beforehand, because finally deletes the whole subtree; this
            // assertion keeps a real zone from being deleted.
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"Time Zones\Eastern Standard Time"));
            try
            {
                using (RegistryKey eastern = Registry.LocalMachine.CreateSubKey(@"Time Zones\Eastern Standard Time"))
                {
                    // The bias is 300 minutes with the older rules, so the check below must report
                    // the zone as incorrect.
                    eastern.SetValue("TZI", Tzi(300, before2007), RegistryValueKind.Binary);
                }
                Assert.True(TimeZoneFix.EasternTimeZoneIncorrect());

                Directory.CreateDirectory(Path.GetDirectoryName(updateFile));
                // BitConverter.ToString writes bytes as "AA-BB-…", so removing the dashes leaves
                // plain hex as the appSettings value.
                File.WriteAllText(updateFile, "<configuration><appSettings><add key=\"Eastern Standard Time\" value=\""
                    + BitConverter.ToString(Tzi(300, since2007)).Replace("-", "") + "\" /></appSettings></configuration>");
                // Once the update has rewritten the registry from the file, the check must find
                // the zone correct.
                TimeZoneUpdates.UpdateTimeZoneRegistry();

                Assert.False(TimeZoneFix.EasternTimeZoneIncorrect());
            }
            finally
            {
                // The key is opened writable because DeleteSubKeyTree needs it; false means no
                // exception if the subtree is already gone.
                using (RegistryKey zones = Registry.LocalMachine.OpenSubKey("Time Zones", true))
                {
                    zones.DeleteSubKeyTree("Eastern Standard Time", false);
                }
                if (savedUpdate == null)
                {
                    File.Delete(updateFile);
                }
                else
                {
                    File.WriteAllText(updateFile, savedUpdate);
                }
            }
        }

        [Fact]
        public void LowBatteryNoticeShowsItsTextAndThenGoes()
        {
            // Off mains at 10 % (under the low mark, 15 %) the battery monitor signals low battery
            // every second, and the program's watcher shows the notice from its own thread.
            string file = Path.Combine(Path.GetTempPath(), "StartTests." + Guid.NewGuid().ToString("N") + ".settings");
            string saved = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            File.WriteAllText(file, "PluggedIntoAC=0\nBatteryPercent=10\nBatteryMonitorSeconds=1\n");
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
            // CreateBatteryWatchers is private static and runs before DataAcquisition.Init; the
            // watchers are then switched on through EnableBatteryWatchers.
            typeof(Program).GetMethod("CreateBatteryWatchers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            DataAcquisition.Init();
            Program.EnableBatteryWatchers = true;
            try
            {
                Ui.PopupMessageForm popup = null;
                // Polls every 100 ms for up to 100 rounds, that is 10 s, for the notice to open.
                for (int i = 0; i < 100 && popup == null; i++)
                {
                    Thread.Sleep(100);
                    popup = Application.OpenForms.OfType<Ui.PopupMessageForm>().FirstOrDefault();
                }
                // Switching the watchers off here stops further low-battery signals while the
                // screen is checked.
                Program.EnableBatteryWatchers = false;
                Thread.Sleep(1000);

                // What the screen shows where the message is: its text on the popup's colour.
                Label message = (Label)Field(popup, "m_message");
                Assert.Equal(Text("BatteryLowPleaseConnecttoOutletorShutDown"), message.Text);
                Rectangle area = message.RectangleToScreen(message.ClientRectangle);
                int back = 0, dark = 0;
                using (Bitmap screen = new Bitmap(area.Width, area.Height))
                {
                    using (Graphics g = Graphics.FromImage(screen))
                    {
                        // Copying from the screen checks what is really drawn, not only the
                        // label's Text property.
                        g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                    }
                    for (int x = 0; x < area.Width; x++)
                    {
                        for (int y = 0; y < area.Height; y++)
                        {
                            Color c = screen.GetPixel(x, y);
                            // Pixels that match the popup's BackColor exactly count as background;
                            // pixels with brightness under 0.3 count as text.
                            back += (c.ToArgb() == popup.BackColor.ToArgb()) ? 1 : 0;
                            dark += (c.GetBrightness() < 0.3) ? 1 : 0;
                        }
                    }
                }
                // For a 200 by 20 label (4000 pixels), more than 2000 must be background and more
                // than 100 dark; on failure the message reports both counts.
                Assert.True(back > area.Width * area.Height / 2 && dark > 100, back + " background and " + dark + " text pixels");

                // Waits up to 60 × 100 ms, that is 6 s, for the notice to close itself.
                for (int i = 0; i < 60 && !popup.IsDisposed; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(popup.IsDisposed);
            }
            finally
            {
                Program.EnableBatteryWatchers = false;
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", saved);
                File.Delete(file);
            }
        }

        [Fact]
        public void ManufacturersUpdateFileAddsEachManufacturerOnceToTheListsOfItsProducts()
        {
            // Each line of the start's update file is a manufacturer and the products it is for;
            // two spellings of one name are one manufacturer.
            string file = Path.Combine(Path.GetTempPath(), "StartTests." + Guid.NewGuid().ToString("N") + ".csv");
            // The second line is the first name in upper case, and the third is for the AMR
            // product, not METER.
            File.WriteAllText(file, "Acme Meters,METER\nACME METERS,METER\nOther Meters,AMR\n");
            try
            {
                // The loaded list is passed on unchanged as an object, because its type is private
                // to Program.
                object list = typeof(Program).GetMethod("LoadManufacturerUpdateFile", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file });
                using (PowerMasterDataSet.MeterManufacturerDataTable table = new PowerMasterDataSet.MeterManufacturerDataTable())
                {
                    Assert.True((bool)typeof(Program).GetMethod("UpdateManufacturerDatabase", BindingFlags.NonPublic | BindingFlags.Static)
                        .Invoke(null, new object[] { "METER", table, list }));
                    // Only one row may result for METER. It is compared in upper case because
                    // either spelling may be the one stored.
                    Assert.Equal(new[] { "ACME METERS" }, table.Rows.Cast<DataRow>().Select(row => ((string)row["Manufacturer"]).ToUpper()));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OverheatedLoadBoxIsReportedAndEndsTheProgram()
        {
            // An overheated amplifier overloads as soon as the load box drives its outputs; the
            // program's watcher stops it, tells the user and ends with the generator's panic code.
            string file = Path.Combine(Path.GetTempPath(), "StartTests." + Guid.NewGuid().ToString("N") + ".settings");
            string saved = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
            File.WriteAllText(file, "WfgAmplifierOverheated=1\nTimeScale=30\n");
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", file);
            try
            {
                // As in the battery test, the watchers are created before DataAcquisition.Init.
                typeof(Program).GetMethod("CreateWfgWatchers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                DataAcquisition.Init();
                float[] amps = { 2.5f, 2.5f, 2.5f, 0 }, volts = { 120, 120, 120, 0 }, angles = { 0, 240, 120, 0 };
                // Three phases at 2.5 A and 120 V with angles 0, 240 and 120, and the fourth
                // channel at zero; starting the drive is what makes the overheated amplifier
                // overload.
                LowLevel.DataDll.TORDENIA_SetupWfg(volts, angles, amps, angles, 0, 0, 60, 0, "ABC", false, false, true, 0);

                Ui.PromptForm prompt = null;
                for (int i = 0; i < 100 && prompt == null; i++)
                {
                    Thread.Sleep(100);
                    prompt = Application.OpenForms.OfType<Ui.PromptForm>().FirstOrDefault();
                }
                Assert.NotNull(prompt);
                string message = null;
                // The prompt belongs to another thread, so its message is read and F1 is pressed
                // on that thread through Invoke.
                prompt.Invoke((MethodInvoker)delegate
                {
                    message = prompt.Message;
                    Press(prompt, Keys.F1);
                });
                FieldInfo exitCode = typeof(Program).GetField("m_exitCode", BindingFlags.NonPublic | BindingFlags.Static);
                // Polls m_exitCode by reflection, for up to 50 × 100 ms, until the watcher sets it
                // to a non-zero value.
                for (int i = 0; i < 50 && (int)exitCode.GetValue(null) == 0; i++)
                {
                    Thread.Sleep(100);
                }

                Assert.Equal(Text("LoadBoxOverheatingPleasecyclepoweronthePowerMaster"), message);
                Assert.Equal(Ui.Constants.ExitCodes.WFG_PANIC, (int)exitCode.GetValue(null));
                bool running;
                // A false run state shows the watcher stopped the generator.
                LowLevel.DataDll.TORDENIA_WFGGetRunState(out running);
                Assert.False(running);
            }
            finally
            {
                // The quitting flags set by the panic are cleared so that later tests in the same
                // process do not see the program as quitting.
                Program.Quitting = false;
                Ui.Menu.Quitting = false;
                Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", saved);
                File.Delete(file);
            }
        }

        /// <summary>
        /// Builds the 44-byte binary record the TZI value holds: three 4-byte little-endian
        /// integers (Bias, StandardBias 0, DaylightBias -60), then 16 two-byte values for the two
        /// dates, 12 + 32 = 44.
        /// </summary>
        private static byte[] Tzi(int bias, short[] dates)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(bias);
            w.Write(0);
            w.Write(-60);
            foreach (short s in dates)
            {
                w.Write(s);
            }
            return ms.ToArray();
        }
    }
}
