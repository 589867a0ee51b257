/*
 * Shows a plain-text report file in a read-only rich text box and prints it with a header and page
 * numbers, deleting the file after printing. DataReportFilePath must be set before the form
 * loads, because ReportView_Load reads that path. Both print buttons go through
 * SelectAndSetupPrinter first, which picks the text and page window and resets the counters.
 * printDocument_PrintPage then uses those shared fields page by page, cutting text off the front
 * of bodyText. For a preview, the handler restores the text and counters after the last page, so
 * the preview's own print starts from the beginning again.
 */
namespace RalteNex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    
    public class ReportView : Form
    {
        //form constructor
        public ReportView()
        {
            // If setup fails partway, the form is disposed before the exception is passed on, so a
            // half-built window is not left open.
            try
            {
                InitializeComponent();

                //page setup; default page settings, form setup, print configuration,
                //print document paging
                this.printPreviewDialog = new PrintPreviewDialog();
                this.printPreviewDialog.AutoScrollMargin = new Size(0, 0);
                this.printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
                this.printPreviewDialog.ClientSize = new Size(400, 300);
                this.printPreviewDialog.Document = printDocument;
                this.printPreviewDialog.Enabled = true;
                this.printPreviewDialog.Location = new Point(247, 17);
                this.printPreviewDialog.MinimumSize = new Size(375, 250);
                this.printPreviewDialog.TransparencyKey = Color.Empty;
                this.printPreviewDialog.Visible = false;
                // Mono's preview toolbar has a print button (tag 0) that prints nothing; closing the
                // preview with OK instead lets btnPreviewReport_Click print the report.
                foreach (Control control in this.printPreviewDialog.Controls)
                {
                    if (control is ToolBar)
                    {
                        ((ToolBar)control).ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e)
                        {
                            if (0.Equals(e.Button.Tag)) { this.printPreviewDialog.DialogResult = DialogResult.OK; }
                        };
                    }
                }

                //default fonts and print settings
                this.documentFont = new Font("Lucida Console", 6F);

                //define Lucida Console, 6pt, as default use, and create the alignment objects
                bodyFmt = new StringFormat();
                // NoWrap keeps each text line to exactly one printed line, which is what
                // GetBodyCharCount relies on when it counts newlines to find where a page ends.
                bodyFmt.Trimming = StringTrimming.EllipsisCharacter;
                bodyFmt.FormatFlags = StringFormatFlags.NoWrap;

                //create header format, use near-top alignment
                headerFmt = new StringFormat();
                headerFmt.Alignment = StringAlignment.Near;
                headerFmt.LineAlignment = StringAlignment.Near;

                //create footer format, use near-bottom alignment
                footerFmt = new StringFormat();
                footerFmt.Alignment = StringAlignment.Near;
                footerFmt.LineAlignment = StringAlignment.Far;

                //define printer settings: allow page ranges and selections, no print to file
                printDialog.AllowSomePages = true;
                printDialog.AllowSelection = true;
                printDialog.PrintToFile = false;
                printDialog.ShowNetwork = true;
                printDialog.PrinterSettings.FromPage = 1;
                // This only pre-fills the dialog's page range; SelectAndSetupPrinter reads the
                // range the user actually confirms.
                printDialog.PrinterSettings.ToPage = 99;

                //define the margins of the paper
                Margins margins = new Margins(30, 30, 50, 50);
                printDocument.DefaultPageSettings.Margins = margins;
                printDocument.DefaultPageSettings.Landscape = true;

                //anticipate the need for a print preview
                richTextBox.WordWrap = false;
                printPreview = false;

                //add a form title
                formTitle = this.Text;

                //all pages will have the footer text "Page CurrentPage"
                footerText = "Page";
            }
            catch
            {
                // The exception is re-thrown after cleanup so the caller still sees why
                // construction failed.
                this.Dispose(true);
                throw;
            }
        }

        //set the report filepath member variable
        public string DataReportFilePath
        {
            set { this.localDataReportFilePath = value; }
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Button btnClose;
        private Button btnPreviewReport;
        private Button btnPrintReport;
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            this.pnlReportViewControl = new Panel();
            this.btnClose = new Button();
            this.btnPreviewReport = new Button();
            this.btnPrintReport = new Button();
            this.richTextBox = new RichTextBox();
            this.printDocument = new PrintDocument();
            this.printDialog = new PrintDialog();
            this.pnlReportViewControl.SuspendLayout();
            base.SuspendLayout();
            // 
            // pnlReportViewControl
            // 
            this.pnlReportViewControl.Anchor = AnchorStyles.Top;
            this.pnlReportViewControl.Controls.Add(this.btnClose);
            this.pnlReportViewControl.Controls.Add(this.btnPreviewReport);
            this.pnlReportViewControl.Controls.Add(this.btnPrintReport);
            this.pnlReportViewControl.Location = new Point(310, 4);
            this.pnlReportViewControl.Name = "pnlReportViewControl";
            this.pnlReportViewControl.Size = new Size(272, 0x20);
            this.pnlReportViewControl.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(0xbd, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnPreviewReport
            // 
            this.btnPreviewReport.Location = new Point(0x63, 4);
            this.btnPreviewReport.Name = "btnPreviewReport";
            this.btnPreviewReport.TabIndex = 1;
            this.btnPreviewReport.Text = "Preview";
            this.btnPreviewReport.Click += new EventHandler(this.btnPreviewReport_Click);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Location = new Point(9, 4);
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.TabIndex = 0;
            this.btnPrintReport.Text = "Print";
            this.btnPrintReport.Click += new EventHandler(this.btnPrintReport_Click);

            this.richTextBox.Anchor = (AnchorStyles.Bottom | (AnchorStyles.Top | (AnchorStyles.Right | AnchorStyles.Left)));
            this.richTextBox.AutoWordSelection = true;
            this.richTextBox.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.richTextBox.HideSelection = false;
            this.richTextBox.Location = new Point(4, 0x24);
            this.richTextBox.MaxLength = 0x400000;
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.ShowSelectionMargin = true;
            this.richTextBox.Size = new Size(0x374, 0x278);
            this.richTextBox.TabIndex = 1;
            this.richTextBox.Text = "";
            this.richTextBox.WordWrap = false;
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Exams Data Report";
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printDialog
            // 
            this.printDialog.AllowSelection = true;
            this.printDialog.AllowSomePages = true;
            this.printDialog.Document = this.printDocument;
            // 
            // ReportView
            // 
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x37c, 0x2a1);
            base.Controls.Add(this.richTextBox);
            base.Controls.Add(this.pnlReportViewControl);
            base.Name = "ReportView";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Exams Data Report";
            base.Load += new EventHandler(this.ReportView_Load);
            this.pnlReportViewControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        #endregion

        private void ReportView_Load(object sender, EventArgs e)
        {
            richTextBox.Clear();
            // File.Exists returns false for a null path, so a form shown without
            // DataReportFilePath takes the error branch.
            if (File.Exists(localDataReportFilePath))
            {
                //import the data report file
                richTextBox.LoadFile(localDataReportFilePath, RichTextBoxStreamType.PlainText);

                //update the title
                formTitle = this.Text;
                headerText = formTitle;
                this.Text = formTitle + " - " + localDataReportFilePath;
            }
            else
            {
                formTitle = this.Text;
                headerText = formTitle;
                this.Text = formTitle + " - " + "ERROR";
                richTextBox.Text = "ExamsDbLoader Data Report File, " + localDataReportFilePath + " does not exist!";
            }
        }

        //print command
        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            Exception exception= null;
            try
            {
                // Use the internal print dialog component.  Only print if the
                // user clicks the 'OK' button.
                int selectedValue = SelectAndSetupPrinter();
                // Print runs only when SelectAndSetupPrinter returns OK, because only then have
                // bodyText, startPage and pageCount been set for this run.
                if (selectedValue == (int)DialogResult.OK)
                {
                    printDocument.Print();

                    // delete the local report file
                    if (File.Exists(localDataReportFilePath))
                    {
                        // The file is deleted only after Print returns without throwing; the text
                        // is still in the text box, so it can be printed again.
                        File.Delete(localDataReportFilePath);
                    }
                }
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                MessageBox.Show(exception.Message);
            }
        }

        //print preview command
        private void btnPreviewReport_Click(object sender, EventArgs e)
        {
            // print preview the report file
            Exception exception;
            // Turns on the reload step at the end of printDocument_PrintPage, because building the
            // preview uses up bodyText.
            printPreview = true;
           int selectedValue = SelectAndSetupPrinter();
            if (selectedValue == (int)DialogResult.OK)
            {
                try
                {
                    printPreviewDialog.Text = headerText + " (Preview) - " + localDataReportFilePath;
                    printPreviewDialog.Size = this.Size;
                    printPreviewDialog.StartPosition = FormStartPosition.CenterParent;

                    DialogResult previewResult = printPreviewDialog.ShowDialog(this);
                    if (previewResult == DialogResult.OK)
                    {
                        // Printing from the preview works because the last preview page restored
                        // bodyText and reset the counters. Mono's preview left its own controller on
                        // the document, so the printer's is put back first.
                        printDocument.PrintController = new StandardPrintController();
                        printDocument.Print();

                        // delete the local report file
                        if (File.Exists(localDataReportFilePath))
                        {
                            File.Delete(localDataReportFilePath);
                        }
                    }
                }
                catch (Exception caughtException)
                {
                    exception = caughtException;
                    MessageBox.Show(exception.Message);
                }
            }
            // Clearing the flag stops a later plain print from reloading the text after its last
            // page.
            printPreview = false;
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private int SelectAndSetupPrinter()
        {
            // Runs the dialog, then keeps its settings on printDocument even when the user
            // cancels; the text and page window are chosen only on OK.
            int value = (int)printDialog.ShowDialog();
            if (value == (int)DialogResult.OK)
            {
                switch (printDialog.PrinterSettings.PrintRange)
                {
                    // print everything
                    case PrintRange.AllPages:
                        bodyText = richTextBox.Text;
                        startPage = 1;
                        // With all pages or the selection, the run ends when the text runs out or
                        // when MaximumPage pages have been printed, whichever comes first.
                        pageCount = printDialog.PrinterSettings.MaximumPage;
                        break;

                    // print selection only
                    case PrintRange.Selection:
                        bodyText = richTextBox.SelectedText;
                        startPage = 1;
                        pageCount = printDialog.PrinterSettings.MaximumPage;
                        break;

                    // print from page to page
                    case PrintRange.SomePages:
                        bodyText = richTextBox.Text;
                        startPage = printDialog.PrinterSettings.FromPage;
                        // For example, pages 3 to 5 give pageCount 3, and printDocument_PrintPage
                        // stops once pageCounter reaches 3 + 3 = 6.
                        pageCount = printDialog.PrinterSettings.ToPage - startPage + 1;
                        break;
                }
            }

            // Set the current page to page one and the running page total to page one
            pageCounter = 1;
            // pageCounter counts pages in the whole text, skipped ones included, while pageNumber
            // is the number printed in the footer.
            pageNumber = 1;
            printDocument.PrinterSettings = printDialog.PrinterSettings;
            // Mono's print dialog wraps the document's controller in one that its preview then
            // keeps, which sends a preview to the printer; a plain controller avoids that.
            printDocument.PrintController = new StandardPrintController();

            return value;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            float lineHeight = documentFont.GetHeight(e.Graphics);
            // Mono's printer graphics, the one with an empty clip, draws a hundredth of an inch as a
            // point, so it is scaled back to the page.
            bool monoPrinter = e.Graphics.VisibleClipBounds.IsEmpty;
            if (monoPrinter)
            {
                e.Graphics.ResetTransform();
                e.Graphics.ScaleTransform(0.72F, 0.72F);
            }

            RectangleF marginBounds = new RectangleF(0f, 0f, 0f, 0f);
            // A negative clip origin, or the empty clip Mono gives, means the graphics already match
            // the page, so the margins are used as they are; otherwise they are shifted by half the
            // unprintable border.
            if (e.Graphics.VisibleClipBounds.X < 0.0 || e.Graphics.VisibleClipBounds.IsEmpty)
            {
                //document graphic is standard
                marginBounds = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height);
            }
            else
            {
                //document graphic is centered
                marginBounds = new RectangleF(e.MarginBounds.Left - (e.PageBounds.Width - e.Graphics.VisibleClipBounds.Width) / 2.0F, e.MarginBounds.Top - (e.PageBounds.Height - e.Graphics.VisibleClipBounds.Height) / 2.0F, e.MarginBounds.Width, e.MarginBounds.Height);
            }

            //define the length (limited) of the body text
            RectangleF layoutRectangle = RectangleF.Inflate(marginBounds, 0, (float)(-2.0 * lineHeight));
            // Inflating by minus two lines moves the top down two lines and takes four lines off
            // the height, leaving room for the header and footer. The height is then cut to whole
            // lines: 400 / 9 gives 44 lines, so the height becomes 396.
            int maxLines = (int)Math.Floor(layoutRectangle.Height / lineHeight);
            layoutRectangle.Height = (float)((double)maxLines * (double)lineHeight);

            //cycle through the printout to get to the currect printable page
            while (pageCounter < startPage && bodyText.Length > 0)
            {
                // Pages before the chosen start are cut off without drawing, using the same line
                // count as printed pages, so page boundaries match a full print.
                int charFitted = GetBodyCharCount(bodyText, maxLines);
                bodyText = bodyText.Substring(charFitted);
                pageCounter++;
            }

            //end of printout
            if (bodyText.Length <= 0)
            {
                // Cancelling the page prints nothing further when no text is left, for example
                // after an empty selection.
                e.Cancel = true;
                return;
            }

            // print the current page: its lines only, since Mono fits fewer lines into the
            // rectangle than it draws, and so it is given a taller one
            int pageCharCount = GetBodyCharCount(bodyText, maxLines);
            if (monoPrinter)
            {
                layoutRectangle.Height = layoutRectangle.Height * 2;
            }
            e.Graphics.DrawString(bodyText.Substring(0, pageCharCount), documentFont, Brushes.Black, layoutRectangle, bodyFmt);
            e.Graphics.DrawString(headerText, documentFont, Brushes.Black, marginBounds, headerFmt);
            // pageNumber was never advanced while skipping, so a page range is numbered from 1.
            e.Graphics.DrawString(footerText + " " + pageNumber.ToString(), documentFont, Brushes.Black, marginBounds, footerFmt);

            // Increase the accumulated page count and the printed page number.
            // Removes exactly the lines just drawn, so the next page starts at the first line not
            // yet printed.
            bodyText = bodyText.Substring(pageCharCount);
            pageCounter++;
            pageNumber++;

            // More pages follow while text remains and the page range is not used up.
            if (bodyText.Length > 0 && pageCounter < startPage + pageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //restore the textbuffer to initiate another printout
            if (!e.HasMorePages && printPreview)
            {
                // The last page of a preview pass reloads the same text the dialog chose, so a
                // second pass renders identical pages.
                switch (printDialog.PrinterSettings.PrintRange)
                {
                    // print everything
                    case PrintRange.AllPages:
                        bodyText = richTextBox.Text;
                        break;

                    // print selection only
                    case PrintRange.Selection:
                        bodyText = richTextBox.SelectedText;
                        break;

                    // print from page to page
                    case PrintRange.SomePages:
                        bodyText = richTextBox.Text;
                        break;
                }
                // Set the current page to page one and the running page total to page one
                pageCounter = 1;
                pageNumber = 1;
            }
            return;
        }

        private static int GetBodyCharCount(string bodyText, int lineCount)
        {            
            // Returns how many characters make up the first lineCount lines, including each line's
            // newline, or the whole length if fewer newlines exist. For example, "a\nb\nc" with 2
            // lines gives 2 and then 4, leaving "c".
            int charCount = 0;
            for (int index = 0; index < lineCount; ++index)
            {
                //look for those nasty newlines (the enter key)
                charCount = bodyText.IndexOf('\n', charCount) + 1;
                // When IndexOf finds no newline it returns -1, so charCount becomes 0 and the rest
                // of the text counts as the last page.
                if (charCount == 0)
                {
                    return bodyText.Length;
                }
            }
            return charCount;
        }

        private Font documentFont;
        private StringFormat bodyFmt;
        private StringFormat headerFmt;
        private StringFormat footerFmt;
        private string localDataReportFilePath = null;
        private string formTitle = null;
        private string headerText = null;
        /// <summary>
        /// Remaining text to print; printDocument_PrintPage cuts it down page by page.
        /// </summary>
        private string bodyText = null;
        private string footerText = null;
        private bool printPreview;
        private int startPage;
        private int pageCount;
        private int pageCounter;
        private int pageNumber;
        private PrintPreviewDialog printPreviewDialog;
        private Panel pnlReportViewControl;
        private RichTextBox richTextBox;
        private PrintDocument printDocument;
        private PrintDialog printDialog;
    }
}
