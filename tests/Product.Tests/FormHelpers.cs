using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Product.Tests
{
    /// <summary>
    /// Helpers the forms tests share: finding controls, the program's strings and menu items,
    /// keys, the test database and the shipped service type files.
    /// </summary>
    internal static class FormHelpers
    {
        public static readonly FieldInfo DatabaseField = typeof(Program).GetField("m_database", BindingFlags.NonPublic | BindingFlags.Static);
        public static readonly string ConfigFile = (string)typeof(Configuration).GetField("CONFIG_FILE", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        public static T Find<T>(Control parent, string name) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child.Name == name && child is T)
                {
                    return (T)child;
                }
                T found = Find<T>(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static Action<Form> Write(string name, string text)
        {
            return delegate(Form form) { Find<TextBox>(form, name).Text = text; };
        }

        public static object Field(object instance, string name)
        {
            return instance.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(instance);
        }

        public static string Text(string name)
        {
            Type strings = typeof(Program).Assembly.GetType("Product.Resources.Strings", true);
            return (string)strings.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null, null);
        }

        public static int IndexOfItem(Ui.Menu menu, string text)
        {
            IEnumerable items = (IEnumerable)typeof(Ui.Menu).GetField("m_items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
            int i = 0;
            foreach (object item in items)
            {
                if ((string)item.GetType().GetField("Text").GetValue(item) == text)
                {
                    return i;
                }
                i++;
            }
            throw new InvalidOperationException(text + " is not on the menu");
        }

        /// <summary>
        /// Sends a key press to the form the way the message loop hands it over.
        /// </summary>
        public static void Press(Form form, Keys key)
        {
            Message message = Message.Create(form.Handle, WinApi.WindowsMessages.WM_KEYDOWN, (IntPtr)(int)key, IntPtr.Zero);
            form.PreProcessMessage(ref message);
        }

        public static void NonQuery(string sql)
        {
            TordeniaDatabase.PerformNonQuery(Program.Database.OpenConnection, sql);
            Program.Database.Close();
        }

        public static string RepositoryFile(string relative, [CallerFilePath] string thisFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(thisFile))), relative);
        }

        /// <summary>
        /// A data trend file as the analyzer writes it: its header (version 1.0, the titles, the
        /// setup's configuration string, the start time, FPGA ticks 0), then the records a second
        /// apart, value(record, field) giving each of a record's 44 values.
        /// </summary>
        public static void WriteTrendFile(string file, string configuration, DateTime start, int records, Func<int, int, float> value)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write(1);
                w.Write(0);
                w.Write(string.Join(",", new string[45]) + "FPGA TIME");
                w.Write(configuration);
                foreach (int part in new[] { start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second, start.Millisecond })
                {
                    w.Write(part);
                }
                w.Write(0UL);
                for (int record = 0; record < records; record++)
                {
                    for (int field = 0; field < 44; field++)
                    {
                        w.Write(value(record, field));
                    }
                    w.Write((ulong)record * DataTrendInterval.FPGA_TICKS_PER_SECOND);
                }
            }
        }

        /// <summary>
        /// The service type files the program ships, where ServiceType and the database upgrader
        /// look for them; the cached list of them is dropped so it is read again.
        /// </summary>
        public static void InstallServiceTypes()
        {
            Directory.CreateDirectory(ServiceType.SERVICE_TYPE_DIRECTORY);
            foreach (string file in Directory.GetFiles(RepositoryFile(Path.Combine("Product", "ServiceTypes"))))
            {
                File.Copy(file, Path.Combine(ServiceType.SERVICE_TYPE_DIRECTORY, Path.GetFileName(file)), true);
            }
            SpecialLists.ServiceTypeOptions.Clear();
        }
    }

    /// <summary>
    /// The forms tests' fixture: each test works in the en-US culture on a database of its own,
    /// put in place of Program.Database, with the shipped service type files and no site; the
    /// configuration file, the device settings and the culture are put back afterwards.
    /// </summary>
    public abstract class ProgramFixture : IDisposable
    {
        protected readonly string m_folder;
        protected readonly object m_programDatabase = FormHelpers.DatabaseField.GetValue(null);
        protected readonly TordeniaDatabase m_database;
        private readonly string m_savedSettings = Environment.GetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS");
        private readonly string m_savedConfig = File.Exists(FormHelpers.ConfigFile) ? File.ReadAllText(FormHelpers.ConfigFile) : null;
        private readonly CultureInfo m_savedCulture = Thread.CurrentThread.CurrentCulture;

        protected ProgramFixture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            m_folder = Path.Combine(Path.GetTempPath(), GetType().Name + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_folder);
            FormHelpers.InstallServiceTypes();
            m_database = new TordeniaDatabase(Path.Combine(m_folder, "PowerMasterDatabase.sdf"));
            FormHelpers.DatabaseField.SetValue(null, m_database);
            m_database.UpgradeSqlCeDatabaseFormatIfNecessary();
            TordeniaDatabaseUpgrader.EnsureDatabaseIsCurrentVersion(m_database, 300, "SN0001");
            Program.Current.Site = null;
            Program.Current.Component = null;
            Program.Current.TemporaryServiceType = null;
        }

        public virtual void Dispose()
        {
            Program.Current.Site = null;
            Program.Current.Component = null;
            Program.Current.TemporaryServiceType = null;
            if (File.Exists(m_database.DatabasePath))
            {
                m_database.Close();
            }
            FormHelpers.DatabaseField.SetValue(null, m_programDatabase);
            Environment.SetEnvironmentVariable("ANALYZER_DEVICE_SETTINGS", m_savedSettings);
            if (m_savedConfig == null)
            {
                File.Delete(FormHelpers.ConfigFile);
            }
            else
            {
                File.WriteAllText(FormHelpers.ConfigFile, m_savedConfig);
            }
            Configuration.Read();
            Thread.CurrentThread.CurrentCulture = m_savedCulture;
            if (Directory.Exists(m_folder))
            {
                Directory.Delete(m_folder, true);
            }
        }
    }
}
