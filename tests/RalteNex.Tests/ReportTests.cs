/*
 * Tests for the exam data reports. The UI tests run the main window and the fire form through the
 * Ui helpers on an STA thread, handle each modal dialog in a callback, and then check the report
 * text in ReportView, the written report file, or the printed PDFs. The Write helper skips the
 * forms. It feeds a built DataTable to DataReport in the required order: CreateDataReportFile,
 * WriteDataTitle, WriteDataValue, CloseDataReportFile. The print test needs the lpstat and
 * pdftotext commands and a printer that saves jobs as PDFs under HOME/PDF.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ExamsDataReport;
using Xunit;

namespace RalteNex.Tests
{
    public class ReportTests
    {
        const string S1 = "0105030001001_06/15/2026", S2 = "0105030002001_06/20/2026", S3 = "0105040007002_07/01/2026";

        [Fact]
        public void DataReportShowsTheSelectedSettingsAndViewDataReportOpensItInNotepad()
        {
            // The dialog callback sets these on the UI thread. They are read only after Run has
            // joined that thread.
            string shown = null, title = null;
            // Notepad wraps Run so the recording Notepad.exe is first on PATH while
            // btnViewDataReport runs. The result is the file path that Notepad.exe was given.
            var opened = Ui.Notepad(() => Ui.Run(() =>
            {
                var form = Ui.NewMainForm();
                // The assertions below show the two clicks add two settings to the report and
                // leave the third out.
                Ui.Click(form, "btnAdd");
                Ui.Click(form, "btnAdd");
                Ui.Click(form, "btnCreateDataReport");
                ((Control)Ui.Get(form, "pnlDebugControls")).Visible = true;
                Ui.Click(form, "btnViewDataReport");
            }, dialog =>
            {
                // Run closes every other dialog unread.
                if (!(dialog is ReportView)) return;
                title = dialog.Text;
                shown = ((RichTextBox)Ui.Get(dialog, "richTextBox")).Text;
            }));
            // The title and the Notepad argument are compared in full-path form. The report body
            // keeps the path as written, as the next checks show.
            var report = Path.GetFullPath(@"c:\exams\dbloaderfiles\sample_drpt.txt");
            Assert.EndsWith(report, title);
            Assert.Equal(report, opened);
            Assert.Contains("Data Report File: " + @"c:\exams\dbloaderfiles\sample_drpt.txt", shown);
            // The PDR path appears in lower case because NewMainForm lowercases importDataPath.
            Assert.Contains("PDR Data File: " + Ui.Sample.ToLower(), shown);
            Assert.Contains("SETTING = 0105030001001 - 06/15/2026", shown);
            Assert.Contains("SETTING = 0105030002001 - 06/20/2026", shown);
            Assert.DoesNotContain("0105040007002", shown);
            Assert.Contains("11000 Mountain pine beetle", shown);
            Assert.Contains(" 2 Successful attack", shown);
            Assert.Contains("3 = Bark trace", shown);
            foreach (var title2 in new[] { "SETTING REMARKS", "SETTING DAMAGES", "SPECIES MGT INTEREST", "SAMPLE DESIGN & SELECTION CRITERIA",
                "PLOT MEASUREMENT", "PLOT HISTORY", "TREE MEASUREMENT", "WITNESS TREE", "TREE DAMAGE", "TREE REMARKS",
                "VEG COMPOSITION - COVER BY SPECIES", "GROUND SURFACE COVER", "DOWN WOODY MEASUREMENT (BROWNS)", "DOWN WOODY MEASUREMENT (PHOTO)" })
                Assert.Contains(title2, shown);
            // These checks match exact spacing, so changing the column widths of this table breaks
            // them.
            Assert.Contains("  0105030002001_06/20/2026    2            2              2              2", shown);
            Assert.Contains("                               4            4              4              4", shown);
        }

        [Fact]
        public void FireDataReportShowsTheSelectedFiresOnly()
        {
            // Starts at -1 so the check for 0 fails if CreateDataReport is never reached.
            int rc = -1;
            // Nothing is done in the body beyond creating the main window. The callback acts only
            // on the dialog titled FireForm, which opens during that time.
            Ui.Run(() => Ui.NewMainForm(), dialog =>
            {
                if (dialog.Text != "FireForm") return;
                var available = Ui.List(dialog, "lvwAvailableItems");
                // Clears any preselected rows so only the three chosen items are added.
                available.SelectedIndices.Clear();
                // F03's information row and its 14:00 observation, F04's 15:00 observation
                available.Items[2].Selected = true;
                available.Items[11].Selected = true;
                available.Items[15].Selected = true;
                Ui.Click(dialog, "btnAdd");
                // what its Data Report button does before it opens ReportView
                rc = (int)Ui.Call(dialog, "CreateDataReport");
            });
            // The file is read after Run has returned, when CreateDataReport has finished writing
            // it.
            var shown = File.ReadAllText(@"C:\exams\DbLoaderFiles\FireData_drpt.txt");
            Assert.Equal(0, rc);
            Assert.Contains(@"Data Report File: C:\exams\DbLoaderFiles\FireData_drpt.txt", shown);
            foreach (var title in new[] { "FIRE OBSERVATION", "SITE INFO", "BEHAVIOR", "WEATHER", "FUELS" })
                Assert.Contains("\n" + title + Environment.NewLine, shown);
            Assert.Contains("F03      Lone Pine             NAD83      15  N      Started by lightning", shown);
            Assert.Contains("F03      20260712   1400   Ridge Point 2", shown);
            Assert.Contains("F04      20260713   1500   Ridge Point 3", shown);
            // Unselected rows must stay out: F03's 15:00 observation, any 13:00 observation, and
            // all of F01.
            Assert.DoesNotContain("20260712   1500", shown);
            Assert.DoesNotContain("1300   Ridge", shown);
            Assert.DoesNotContain("F01", shown);
        }

        /// <summary>Writes one table through a DataReport with the sample's damage lookups and
        /// returns the lines written after the report header.</summary>
        static string[] Write(string title, string[] columns, params string[][] rows) => Write(Ui.Sample, title, columns, rows);

        /// <summary>
        /// Every column gets the format {0,-12}, justification "R" and a map entry to its own name.
        /// The expected lines show a 12-wide field plus two spaces, so "101" is followed by 11
        /// spaces.
        /// </summary>
        static string[] Write(string lookups, string title, string[] columns, params string[][] rows)
        {
            var table = new DataTable();
            var fields = new ArrayList();
            var formats = new ArrayList();
            var justify = new ArrayList();
            var map = new System.Collections.Specialized.StringDictionary();
            foreach (var column in columns)
            {
                table.Columns.Add(column);
                fields.Add(column);
                formats.Add("{0,-12}");
                justify.Add("R");
                map.Add(column, column);
            }
            foreach (var row in rows) table.Rows.Add(row);
            var file = new DataFile();
            // The DataFile opened on the lookups file supplies the damage agent and severity lists
            // the report translates with.
            file.OpenDataFile(lookups);
            var report = new DataReport(new TextBox());
            report.DamageAgents = file.arlDamageAgents;
            report.DamageSeverities = file.arlDamageSeverities;
            var path = Path.GetTempFileName();
            // Ui.Sample is passed as the data file named in the header, even when the lookups come
            // from another file.
            Assert.Equal(0, report.CreateDataReportFile(Ui.Sample, path));
            report.WriteDataTitle(title);
            Assert.Equal(0, report.WriteDataValue(fields, formats, justify, map, table.Select()));
            report.CloseDataReportFile();
            // Skip(5) drops the report header so index 0 is the first data row.
            return File.ReadAllLines(path).Skip(5).ToArray();
        }

        [Fact]
        public void DamageCodesAreTranslatedUnderTheDamageTitlesOnly()
        {
            string[] columns = { "TAG_ID", "CATEGORY_CODE", "AGENT_CODE", "TREE_PART_CODE", "SEVERITY_RATING_CODE" };
            var lines = Write("TREE DAMAGE", columns,
                new[] { "101", "11", "11000", "BO", "2" },
                // no lookup entries for category 30: the raw codes are printed
                new[] { "102", "30", "30001", "XX", "1" },
                new[] { "103", "99", "99001", "TO", "40" },
                // codes missing from their category's entry: raw too
                new[] { "104", "11", "11999", "BO", "7" });
            Assert.Equal("101           11 Bark Beetles  11000 Mountain pine beetle  BO Bole (other than top or base)   2 Successful attack", lines[0].TrimEnd());
            Assert.Equal("102           30 Fire       30001         XX            1", lines[1].TrimEnd());
            // Category 99 prints its severity as a percentage, so 40 becomes "40%".
            Assert.Equal("103           99 Physical Effects  99001         TO Top        40%", lines[2].TrimEnd());
            Assert.Equal("104           11 Bark Beetles  11999         BO Bole (other than top or base)  7", lines[3].TrimEnd());
            // lookups without their heading records: each list's first entry is found too
            var noHeadings = Path.GetTempFileName() + ".pdr";
            // Deletes every line that starts with "Category", together with the newline before it.
            File.WriteAllText(noHeadings, Regex.Replace(File.ReadAllText(Ui.Sample), @"\nCategory.*", ""));
            // The same row under SETTING DAMAGES translates exactly as under TREE DAMAGE.
            Assert.Equal(lines[0], Write(noHeadings, "SETTING DAMAGES", columns, new[] { "101", "11", "11000", "BO", "2" })[0]);
            // TREE DATA is not a damage title, so all five codes stay raw.
            Assert.Equal("101           11            11000         BO            2", Write("TREE DATA", columns, new[] { "101", "11", "11000", "BO", "2" })[0].TrimEnd());
        }

        [Fact]
        public void RowsPast150CharactersWrapOntoMarkedLines()
        {
            // The trace: "101" plus 11 spaces fills 14 characters, and 136 x's bring the line to
            // 150. Each continuation line has the 8-character "     >> " and 142 x's, also 150.
            // That leaves 300 - 136 - 142 = 22 x's plus the field's two trailing spaces.
            var lines = Write("TREE REMARKS", new[] { "TAG_ID", "REMARKS" }, new[] { "101", new string('x', 300) });
            Assert.Equal("101           " + new string('x', 136), lines[0]);
            Assert.Equal("     >> " + new string('x', 142), lines[1]);
            Assert.Equal("     >> " + new string('x', 22) + "  ", lines[2]);
            Assert.Equal(3, lines.Length);
        }

        [Fact]
        public void TheDecayClassLegendListsTheClassesFound()
        {
            // Classes 2, " 5" and 2 yield legend entries for 2 and 5 only, each listed once.
            var lines = string.Join("\n", Write("DOWN WOODY MEASUREMENT (PIECE)", new[] { "PIECE_COUNT", "DECAY_CLASS" },
                new[] { "1", "2" }, new[] { "1", " 5" }, new[] { "2", "2" }));
            Assert.Contains("Dec (Decay Class) Legend:\n-------------------------\n2 = Bark intact, twigs absent", lines);
            Assert.Contains("\n5 = Bark absent, twigs absent, soft|powdery pieces", lines);
            Assert.DoesNotContain("\n1 = ", lines);
            Assert.DoesNotContain("\n3 = ", lines);
            // The leading space of " 5" is gone in the printed row too.
            Assert.Contains("1             5             ", lines);
        }

        [Fact]
        public void PrintAndThePreviewsPrintButtonSendEveryLineOfTheReportToThePrinter()
        {
            // Files already in the PDF folder are recorded so only the jobs from this test are
            // counted.
            var pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            var before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs) : new string[0];
            string report = null;
            // Starts true so the check fails if the print button is never reached.
            bool keptAfterPrint = true;
            Ui.Run(() =>
            {
                var form = Ui.NewMainForm();
                Ui.Click(form, "btnAdd");
                Ui.Click(form, "btnCreateDataReport");
            }, dialog =>
            {
                if (dialog is ReportView)
                {
                    report = ((RichTextBox)Ui.Get(dialog, "richTextBox")).Text;
                    Ui.Click(dialog, "btnPrintReport");
                    // After printing, the local report file must no longer exist.
                    keptAfterPrint = File.Exists((string)Ui.Get(dialog, "localDataReportFilePath"));
                    Ui.Click(dialog, "btnPreviewReport");
                }
                else if (dialog is PrintPreviewDialog)
                {
                    var toolBar = dialog.Controls.OfType<ToolBar>().First();
                    // Clicks the toolbar button whose Tag is 0 by invoking the toolbar's protected
                    // OnButtonClick, since ToolBarButton has no click method of its own.
                    Ui.Call(toolBar, "OnButtonClick", new ToolBarButtonClickEventArgs(toolBar.Buttons.Cast<ToolBarButton>().First(b => 0.Equals(b.Tag))));
                }
                else if (dialog.Text == "Print")
                    dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            // Polls the print queue every 100 ms until it is empty, for at most 600 polls, about
            // 60 seconds.
            for (int i = 0; i < 600 && Read("lpstat", "-o") != ""; i++) Thread.Sleep(100);
            // Two PDFs are expected: one from btnPrintReport and one from the preview's print
            // button.
            var printed = Directory.GetFiles(pdfs).Except(before).OrderBy(File.GetLastWriteTime).ToArray();
            Assert.False(keptAfterPrint);
            Assert.Equal(2, printed.Length);
            foreach (var pdf in printed)
            {
                // every page begins with the header; the lines in order across the pages, spacing aside
                var raw = Read("pdftotext", "-layout " + pdf + " -");
                // Pages are split at form feeds. The trailing one is trimmed first so no empty
                // last page is produced.
                Assert.All(raw.TrimEnd('\f').Split('\f'), page => Assert.StartsWith("Exams Data Report", page.TrimStart()));
                // All whitespace is removed from both sides, so layout spacing is ignored. The
                // report lines must then appear in order, each searched from the end of the
                // previous match.
                var text = Regex.Replace(raw, @"\s", "");
                int at = 0;
                foreach (var line in report.Split('\n').Select(l => Regex.Replace(l, @"\s", "")).Where(l => l.Length > 0))
                {
                    at = text.IndexOf(line, at, StringComparison.Ordinal);
                    Assert.True(at >= 0, pdf + " lacks " + line);
                    at += line.Length;
                }
            }
        }

        /// <summary>
        /// Runs a command and returns its standard output. The output is read to the end before
        /// WaitForExit, so a full pipe cannot stall the child process.
        /// </summary>
        static string Read(string command, string arguments)
        {
            var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
