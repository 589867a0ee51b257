// Test helpers: runs a test body on an STA thread, reaches the forms' private members, and
// answers the modal dialogs that the program opens.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalteNex.Tests
{
    static class Ui
    {
        public static string Root = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../../");
        public static string Sample = Root + "stubs/sample.pdr";

        /// <summary>Runs body on an STA thread; each modal dialog that opens meanwhile goes to
        /// onDialog (its title is recorded in Dialogs first) and is then closed.</summary>
        public static List<string> Run(Action body, Action<Form> onDialog = null)
        {
            var dialogs = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                    {
                        if (!f.Modal || !f.Visible || f.Tag as string == "seen") continue;
                        f.Tag = "seen";
                        dialogs.Add(f.Text);
                        // answered from the message loop, not in this tick, so that the timer
                        // also answers the dialogs that the answer opens; a dialog shown again,
                        // as the print dialog is, is answered again
                        f.BeginInvoke((Action)(() =>
                        {
                            try { onDialog?.Invoke(f); } catch (Exception ex) { error = error ?? ex; }
                            f.Close();
                            f.Tag = null;
                        }));
                    }
                };
                timer.Start();
                try { body(); } catch (Exception ex) { error = ex; }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception("UI test failed", error);
            return dialogs;
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        public static object Get(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static void Set(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>A shown main window, as the program starts it with the data file given.</summary>
        public static MainForm NewMainForm(string dataFile = null)
        {
            // the trace log of the one before is shared with this one's
            System.Diagnostics.Trace.Listeners.Clear();
            (last == null ? null : (System.IO.FileStream)Get(last, "traceLog"))?.Close();
            var form = last = new MainForm();
            Set(form, "importDataPath", (dataFile ?? Sample).ToLower());
            Call(form, "InitializeSelectionLists");
            form.Show();
            return form;
        }

        static MainForm last;

        public static string Output(MainForm form) => ((TextBox)Get(form, "tbxOutputWindow")).Text;

        public static ListView List(Form form, string name) => (ListView)Get(form, name);

        /// <summary>Runs body with a Notepad.exe first on PATH that records the name of the file it
        /// is given, and returns that name.</summary>
        public static string Notepad(Action body)
        {
            var dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            System.IO.File.WriteAllText(dir + "/Notepad.exe", "#!/bin/sh\nprintf '%s' \"$1\" > \"$(dirname \"$0\")/opened\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + dir + "/Notepad.exe").WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                body();
                for (int i = 0; i < 50 && !System.IO.File.Exists(dir + "/opened"); i++) Thread.Sleep(100);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            return System.IO.File.ReadAllText(dir + "/opened");
        }

        /// <summary>Picks path in the open file dialog of that title.</summary>
        public static void OpenFile(Form dialog, string title, string path)
        {
            if (!dialog.Text.StartsWith(title)) return;
            foreach (Control c in dialog.Controls)
                if (c is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = path;
            foreach (Control c in dialog.Controls)
                if (c is Button b && b.Text.Replace("&", "") == "Open") b.PerformClick();
        }

        /// <summary>Clicks a button of the form through its Click handler.</summary>
        public static void Click(Form form, string button) => ((Button)Get(form, button)).PerformClick();
    }
}
