using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Product.Tests
{
    /// <summary>
    /// Helpers the forms tests share: finding controls, the program's strings and menu items,
    /// keys, the test database and the shipped service type files.
    /// </summary>
    internal static class FormHelpers
    {
        private const int WM_KEYDOWN = 0x100;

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
            Message message = Message.Create(form.Handle, WM_KEYDOWN, (IntPtr)(int)key, IntPtr.Zero);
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
        /// The service type files the program ships, where ServiceType and the database upgrader
        /// look for them; the cached list of them is dropped so it is read again.
        /// </summary>
        public static void InstallServiceTypes()
        {
            Directory.CreateDirectory(ServiceType.SERVICE_TYPE_DIRECTORY);
            foreach (string file in Directory.GetFiles(RepositoryFile(Path.Combine("001_Product", "ServiceTypes"))))
            {
                File.Copy(file, Path.Combine(ServiceType.SERVICE_TYPE_DIRECTORY, Path.GetFileName(file)), true);
            }
            SpecialLists.ServiceTypeOptions.Clear();
        }
    }
}
