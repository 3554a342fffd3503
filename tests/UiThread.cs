using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MK9_System_Manager.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with a message loop, as Program.Main does.
    /// </summary>
    public static class Ui
    {
        private static Control marshal;

        static Ui()
        {
            // The test host's own config would be read and written otherwise: point at the
            // program's App.config, copied beside the tests.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ConfigurationFile = typeof(Ui).Assembly.Location + ".config";
            Type manager = typeof(System.Configuration.ConfigurationManager);
            manager.GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null,
                Activator.CreateInstance(manager.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            // As Program.Main: the log first, then the forms.
            MK9_System_Manager.Common.CommonLog.CLog.OpenLog();
            var ready = new ManualResetEvent(false);
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            marshal = control;
        }

        private static FormMainMenu mainMenu;

        /// <summary>The program's main menu, shown once as Program.Main shows it; it owns the shared TCP client.</summary>
        public static FormMainMenu MainMenu
        {
            get
            {
                if (mainMenu == null) mainMenu = Run(() => { var m = new FormMainMenu(); m.Show(); return m; });
                return mainMenu;
            }
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)marshal.Invoke(func);
        }

        public static void Run(Action action)
        {
            marshal.Invoke(action);
        }

        /// <summary>Posts an action without waiting, e.g. one that opens a modal dialog.</summary>
        public static void Post(Action action)
        {
            marshal.BeginInvoke(action);
        }

        /// <summary>Waits until the condition, evaluated on the UI thread, holds.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Run(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type != null)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
                type = type.BaseType;
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Closes the message box that is showing and returns its text, or null if none shows.</summary>
        public static string CloseMessageBox(int timeoutMs = 10000)
        {
            string text = null;
            WaitFor(() =>
            {
                Form box = OpenForm("MessageBoxForm");
                if (box == null) return false;
                text = Field<string>(box, "msgbox_text");
                box.Close();
                return true;
            }, timeoutMs);
            return text;
        }

        /// <summary>Presses a button ("OK", "Cancel") of the message box that is showing; returns its text, or null if none shows.</summary>
        public static string AnswerMessageBox(string answer = "OK", int timeoutMs = 10000)
        {
            string text = null;
            WaitFor(() =>
            {
                Form box = OpenForm("MessageBoxForm");
                if (box == null) return false;
                text = Field<string>(box, "msgbox_text");
                return PressButton(box, answer);
            }, timeoutMs);
            return text;
        }

        /// <summary>Enters a full path in the file dialog that is showing (Mono's form) and presses Save or Open.</summary>
        public static bool AnswerFileDialog(string path)
        {
            return WaitFor(() =>
            {
                Form dialog = OpenForm("DialogForm");
                if (dialog == null) return false;
                foreach (Control control in dialog.Controls)
                {
                    if (control is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = path;
                }
                return PressButton(dialog, "Save") || PressButton(dialog, "Open");
            });
        }

        private static bool PressButton(Form form, string text)
        {
            foreach (Control control in form.Controls)
            {
                if (control is Button button && button.Text == text) { button.PerformClick(); return true; }
            }
            return false;
        }

        public static Form OpenForm(string typeName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == typeName && form.Visible) return form;
            }
            return null;
        }
    }
}
