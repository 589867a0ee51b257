using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalteNex.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartListsTheSettingsAndTheFileCreatorAfterTheFireForm()
        {
            MainForm form = null;
            var dialogs = Ui.Run(() => form = Ui.NewMainForm());
            var available = Ui.List(form, "lvwAvailableItems");
            Assert.Equal(3, available.Items.Count);
            Assert.Equal("0105030001001", available.Items[0].Text);
            Assert.Equal("06/15/2026", available.Items[0].SubItems[1].Text);
            Assert.Contains("Data File created by: 5.2.0.1 created by", Ui.Output(form));
            // the test runner's arguments are not one data file: the standalone message shows first
            Assert.True(dialogs.IndexOf("Exams Data Report - Standalone Usage Invalid") < dialogs.IndexOf("FireForm"));
        }

        [Fact]
        public void StartWithAMissingFileSaysSo()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var exe = typeof(MainForm).Assembly.Location;
            var prc = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\" /tmp/missing.pdr") { WorkingDirectory = dir, UseShellExecute = false });
            string log = Path.Combine(dir, @"C:\Exams\DbLoaderFiles\TraceLog.txt"), text = "";
            for (int i = 0; i < 100 && !text.Contains("does not exist"); i++)
            {
                Thread.Sleep(200);
                if (File.Exists(log)) using (var r = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) text = r.ReadToEnd();
            }
            prc.Kill();
            Assert.Contains("The PDR File, /tmp/missing.pdr, does not exist or is invalid!", text);
        }

        [Fact]
        public void AFileNotOfTheFormatIsInvalid()
        {
            var bad = Path.GetTempFileName() + ".pdr";
            File.WriteAllText(bad, "not a data file\r\n[SettingData]\r\n01 02\r\n");
            MainForm form = null;
            Ui.Run(() => form = Ui.NewMainForm(bad));
            Assert.Contains("PDR Data File, " + bad.ToLower() + ", is invalid!", Ui.Output(form));
            Assert.Empty(Ui.List(form, "lvwAvailableItems").Items);
        }

        [Fact]
        public void FireFormMovesFiresAndCloses()
        {
            int[] counts = new int[8];
            Ui.Run(() => Ui.NewMainForm(), dialog =>
            {
                if (dialog.Text != "FireForm") return;
                ListView available = Ui.List(dialog, "lvwAvailableItems"), selected = Ui.List(dialog, "lvwSelectedItems");
                counts[0] = available.Items.Count;
                Ui.Click(dialog, "btnAdd");
                counts[1] = selected.Items.Count;
                Ui.Click(dialog, "btnAddAll");
                counts[2] = available.Items.Count;
                Ui.Click(dialog, "btnRemove");
                counts[3] = selected.Items.Count;
                Ui.Click(dialog, "btnRemoveAll");
                counts[4] = selected.Items.Count;
                counts[5] = available.Items.Count;
                Ui.Click(dialog, "btnClose");
                counts[6] = dialog.Visible ? 1 : 0;
            });
            // 4 fire information rows and 12 observation rows
            Assert.Equal(new[] { 16, 1, 0, 15, 0, 16, 0, 0 }, counts);
        }

        [Fact]
        public void SettingsMoveBetweenTheLists()
        {
            int[] counts = new int[9];
            Ui.Run(() =>
            {
                var form = Ui.NewMainForm();
                ListView available = Ui.List(form, "lvwAvailableItems"), selected = Ui.List(form, "lvwSelectedItems");
                Ui.Click(form, "btnAdd");
                counts[0] = selected.Items.Count;
                counts[1] = available.Items.Count;
                Ui.Click(form, "btnAddAll");
                counts[2] = selected.Items.Count;
                Ui.Click(form, "btnRemove");
                counts[3] = available.Items.Count;
                Ui.Click(form, "btnRemoveAll");
                counts[4] = available.Items.Count;
                available.Items[0].Selected = false;
                available.Items[1].Selected = true;
                Ui.Call(form, "lvwAvailableItems_DoubleClick", form, EventArgs.Empty);
                counts[5] = selected.Items.Count;
                counts[6] = selected.Items[0].Text == "0105030002001" ? 1 : 0;
                selected.Items[0].Selected = true;
                Ui.Call(form, "lvwSelectedItems_DoubleClick", form, EventArgs.Empty);
                counts[7] = available.Items.Count;
                counts[8] = available.Items[2].SubItems[1].Text == "06/20/2026" ? 1 : 0;
            });
            Assert.Equal(new[] { 1, 2, 3, 1, 3, 1, 1, 3, 1 }, counts);
        }
    
        [Fact]
        public void OpenImportFileRebuildsTheLists()
        {
            var copy = Path.Combine(Path.GetTempPath(), "copy" + Guid.NewGuid().ToString("N") + ".pdr");
            File.WriteAllText(copy, File.ReadAllText(Ui.Sample).Replace("01 05 04 0007 002", "02 06 04 0009 003"));
            MainForm form = null;
            Ui.Run(() =>
            {
                form = Ui.NewMainForm();
                Ui.Call(form, "btnOpenImportFile_Click", form, EventArgs.Empty);
            }, dialog => Ui.OpenFile(dialog, "Select PDR File", copy));
            var available = Ui.List(form, "lvwAvailableItems");
            Assert.Equal(3, available.Items.Count);
            Assert.Equal("0206040009003", available.Items[2].Text);
        }

        [Fact]
        public void ViewTraceLogOpensItInNotepad()
        {
            var opened = Ui.Notepad(() => Ui.Run(() => Ui.Click(Ui.NewMainForm(), "btnViewTraceLog")));
            Assert.Equal(@"C:\Exams\DbLoaderFiles\TraceLog.txt", opened);
        }

        [Fact]
        public void CheckDbAccessPingsTheNameOfTheConnectionFile()
        {
            const string cnn = @"C:\exams\DbLoaderFiles\DbCnnString.txt";
            string unnamed = null, named = null;
            try
            {
                Ui.Run(() =>
                {
                    var form = Ui.NewMainForm();
                    Ui.Call(form, "CheckDbAccess");
                    unnamed = Ui.Output(form);
                    File.WriteAllText(cnn, "Data Source=EXAMSDB;User Id=exams@examsdb;Password=secret\r\n");
                    Ui.Call(form, "CheckDbAccess");
                    named = Ui.Output(form).Substring(unnamed.Length);
                });
            }
            finally { File.Delete(cnn); }
            Assert.Contains("FSVeg Database is not accessible", unnamed);
            Assert.DoesNotContain("is accessible", unnamed);
            Assert.Equal("FSVeg Database is accessible.\r\n", named);
        }

        [Fact]
        public void CheckVersionInfoTracesTheVersions()
        {
            string log = null;
            Ui.Run(() =>
            {
                var form = Ui.NewMainForm();
                var traceLog = (FileStream)Ui.Get(form, "traceLog");
                traceLog.SetLength(0);
                Ui.Call(form, "btnCheckVersionInfo_Click", form, EventArgs.Empty);
                log = File.ReadAllText(traceLog.Name);
            });
            Assert.Matches(@"^Application Version: \d+\.\d+\.\d+\.\d+\r?\nData File Version: 5\.2\.0\.1", log.TrimStart('\0'));
        }

        [Fact]
        public void OutputWindowCopiesAndDeletes()
        {
            string copied = null, left = null;
            var dialogs = Ui.Run(() =>
            {
                var form = Ui.NewMainForm();
                var output = (TextBox)Ui.Get(form, "tbxOutputWindow");
                Ui.Call(form, "menuItemCopyOutputText_Click", form, EventArgs.Empty);
                output.Select(output.Text.IndexOf("Data File"), 9);
                Ui.Call(form, "menuItemCopyOutputText_Click", form, EventArgs.Empty);
                copied = Clipboard.GetText();
                Ui.Call(form, "menuItemDeleteOutput_Click", form, EventArgs.Empty);
                left = output.Text;
            });
            Assert.Contains("Copy to Clipboard", dialogs);
            Assert.Equal("Data File", copied);
            Assert.Equal("", left);
        }

        [Fact]
        public void CloseEndsTheProgram()
        {
            MainForm form = null;
            FileStream traceLog = null;
            Ui.Run(() =>
            {
                form = Ui.NewMainForm();
                traceLog = (FileStream)Ui.Get(form, "traceLog");
                Ui.Click(form, "btnClose");
            });
            Assert.True(form.IsDisposed);
            Assert.False(traceLog.CanWrite);
        }
    }
}
