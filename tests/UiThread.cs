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
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                // a screen being refilled may not hold what the condition reads yet
                if (Run(() => { try { return condition(); } catch (ArgumentOutOfRangeException) { return false; } })) return true;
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

        /// <summary>Closes the message box that is showing (or answers it with a button) and returns its
        /// text, or null if none shows. A box shown from a receive thread runs that thread's loop: it is
        /// answered by clicking its OK button, as a user does.</summary>
        public static string CloseMessageBox(int timeoutMs = 30000, DialogResult answer = DialogResult.None)
        {
            string text = null;
            bool otherThread = false;
            Form closed = null;
            WaitFor(() =>
            {
                Form box = OpenForm("MessageBoxForm");
                if (box == null) return false;
                text = Field<string>(box, "msgbox_text");
                if (box.InvokeRequired) otherThread = true;
                else if (answer == DialogResult.None) box.Close();
                else box.DialogResult = answer;
                closed = box;
                return true;
            }, timeoutMs);
            // its modal loop ends on its next turn: what the caller posts next must not run inside it
            if (closed != null && !otherThread) WaitFor(() => !closed.Visible, timeoutMs);
            if (otherThread)
            {
                foreach (string id in ProgramRun.Run("xdotool", "search --onlyvisible --name .").Split('\n'))
                {
                    if (id.Length > 0 && ProgramRun.Run("xdotool", "getwindowname " + id) == "OK")
                    {
                        ProgramRun.Run("xdotool", "mousemove --window " + id + " 5 5 click 1");
                        break;
                    }
                }
                WaitFor(() => OpenForm("MessageBoxForm") == null, timeoutMs);
            }
            return text;
        }

        /// <summary>Enters a file name in the file dialog that is showing (Mono's dialog form) and presses
        /// its Save/Open button.</summary>
        public static bool ChooseFile(string path, int timeoutMs = 30000)
        {
            return WaitFor(() =>
            {
                Form form = OpenForm("DialogForm");
                if (form == null) return false;
                object dialog = Field<object>(form, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            }, timeoutMs);
        }

        public static bool Enabled(Form form, string button)
        {
            return Field<Button>(form, button).Enabled;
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
