/*
 * Shows one of two fixed local XML files, each read with its XSD schema, in a single grid with a
 * read-only text box below it. Each context-menu item clears its own DataSet, checks that both
 * files exist, loads the schema before the data and then binds the whole DataSet to the grid. As
 * the current cell moves, the change handler looks up a SELCRIT_CN value from the
 * JALVELIN_DOWN_WOODY_MEASUREMENTS table in JALVELIN_SELECTION_CRITERIA and writes a summary of the matching
 * row, or the row's column error, into the text box. Closing the form empties both DataSets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace RalteNex
{
    public class XmlView : System.Windows.Forms.Form
    {

        private System.ComponentModel.Container components;

        /// <summary>
        /// Receives the Pdr files; it is kept apart from jalvelinDataSet so each menu item refills only
        /// its own data.
        /// </summary>
        private DataSet diskDataSet;
        private DataSet jalvelinDataSet;

        private System.Windows.Forms.DataGrid dataGrid;
        /// <summary>
        /// Read-only output for the selection-criteria summary or the row error, emptied on every
        /// cell change.
        /// </summary>
        private System.Windows.Forms.TextBox tbxSelcritData;

        private System.Windows.Forms.ContextMenu contextMenuDataGrid;
        private System.Windows.Forms.MenuItem menuItemDataGridLoadPdrXml;
        private System.Windows.Forms.MenuItem menuItemDataGridLoadJalvelinXml;


        public XmlView()
        {
            // The flag becomes true only after both initialisation steps return, so the finally
            // block disposes the form only when one of them threw, before that exception
            // propagates.
            bool initialized = false;

            try
            {
                InitializeComponent();

                this.InitializeDataSets();

                initialized = true;
            }
            finally
            {
                if (initialized == false)
                {
                    this.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            this.dataGrid = new System.Windows.Forms.DataGrid();
            this.contextMenuDataGrid = new System.Windows.Forms.ContextMenu();
            this.menuItemDataGridLoadPdrXml = new System.Windows.Forms.MenuItem();
            this.menuItemDataGridLoadJalvelinXml = new System.Windows.Forms.MenuItem();
            this.tbxSelcritData = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dataGrid.ContextMenu = this.contextMenuDataGrid;
            this.dataGrid.DataMember = "";
            this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid.Location = new System.Drawing.Point(4, 4);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(684, 492);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
            // 
            // contextMenuDataGrid
            // 
            this.contextMenuDataGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                this.menuItemDataGridLoadPdrXml,
                                                                                                this.menuItemDataGridLoadJalvelinXml});
            // 
            // menuItemDataGridLoadPdrXml
            // 
            this.menuItemDataGridLoadPdrXml.Index = 0;
            this.menuItemDataGridLoadPdrXml.Text = "Load Pdr Xml";
            this.menuItemDataGridLoadPdrXml.Click += new System.EventHandler(this.menuItemDataGridLoadPdrXml_Click);
            // 
            // menuItemDataGridLoadJalvelinXml
            // 
            this.menuItemDataGridLoadJalvelinXml.Index = 1;
            this.menuItemDataGridLoadJalvelinXml.Text = "Load Jalvelin Xml";
            this.menuItemDataGridLoadJalvelinXml.Click += new System.EventHandler(this.menuItemDataGridLoadJalvelinXml_Click);
            // 
            // tbxSelcritData
            // 
            this.tbxSelcritData.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tbxSelcritData.BackColor = System.Drawing.Color.White;
            this.tbxSelcritData.Location = new System.Drawing.Point(4, 500);
            this.tbxSelcritData.Name = "tbxSelcritData";
            this.tbxSelcritData.ReadOnly = true;
            this.tbxSelcritData.Size = new System.Drawing.Size(684, 20);
            this.tbxSelcritData.TabIndex = 1;
            this.tbxSelcritData.Text = "";
            // 
            // XmlView
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(692, 523);
            this.Controls.Add(this.tbxSelcritData);
            this.Controls.Add(this.dataGrid);
            this.MinimizeBox = false;
            this.Name = "XmlView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Xml View";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.XmlView_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }


        private void InitializeDataSets()
        {
            this.diskDataSet = new DataSet();
            this.jalvelinDataSet = new DataSet();
        }

        private void menuItemDataGridLoadPdrXml_Click(object sender, System.EventArgs e)
        {
            string xsdFilespec = null;
            string xmlFilespec = null;
            Exception exception = null;

            try
            {
                // Clear removes rows but keeps the tables, so a repeated load does not append
                // duplicates to earlier rows.
                this.diskDataSet.Clear();

                xsdFilespec = @"C:\Exams\DbLoaderFiles\PdrCseData.xsd";
                xmlFilespec = @"C:\Exams\DbLoaderFiles\PdrCseData.xml";

                if ((File.Exists(xsdFilespec) == true) &&
                    (File.Exists(xmlFilespec) == true))
                {
                    // The schema is read first so the tables and column types come from the XSD
                    // before ReadXml adds rows.
                    this.diskDataSet.ReadXmlSchema(xsdFilespec);
                    this.diskDataSet.ReadXml(xmlFilespec, XmlReadMode.Auto);

                    // An empty data member binds the whole DataSet, so the grid shows the set's
                    // tables.
                    this.dataGrid.SetDataBinding(this.diskDataSet, "");
                }
                else
                {
                    MessageBox.Show((File.Exists(xsdFilespec) ? xmlFilespec : xsdFilespec) + @" - does not exist.",
                                    "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception except)
            {
                exception = except;

                MessageBox.Show(exception.Message);
            }
        }

        private void menuItemDataGridLoadJalvelinXml_Click(object sender, System.EventArgs e)
        {
            string xsdFilespec = null;
            string xmlFilespec = null;
            Exception exception = null;


            try
            {
                // Same sequence as the Pdr load, but against jalvelinDataSet and the Jalvelin files; this is
                // the set that holds the tables the cell handler reads.
                this.jalvelinDataSet.Clear();

                xsdFilespec = @"C:\Exams\DbLoaderFiles\JalvelinCseData.xsd";
                xmlFilespec = @"C:\Exams\DbLoaderFiles\JalvelinCseData.xml";

                if ((File.Exists(xsdFilespec) == true) &&
                    (File.Exists(xmlFilespec) == true))
                {
                    this.jalvelinDataSet.ReadXmlSchema(xsdFilespec);
                    this.jalvelinDataSet.ReadXml(xmlFilespec, XmlReadMode.Auto);

                    this.dataGrid.SetDataBinding(this.jalvelinDataSet, "");
                }
                else
                {
                    MessageBox.Show(this, (File.Exists(xsdFilespec) ? xmlFilespec : xsdFilespec) + @" - does not exist.",
                                    "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception except)
            {
                exception = except;

                MessageBox.Show(exception.Message);
            }
        }


        private void XmlView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empties the rows of both sets so their data is not kept after the window closes.
            this.diskDataSet.Clear();
            this.jalvelinDataSet.Clear();
        }

        private void dataGrid_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGrid dataGrid = null;

            DataSet dataSet = null;
            DataTable dataTable = null;
            DataColumn dataColumn = null;
            DataColumnCollection dataColumns = null;
            DataRowCollection dataRows = null;
            DataRow dataRow = null;

            string selcritCn = null;
            DataRow[] selectionCriteriaRows = null;

            string dataItem = null;


            // Cleared first so details from the previous cell never remain when the new cell is
            // not a valid SELCRIT_CN.
            this.tbxSelcritData.Clear();

            dataGrid = sender as DataGrid;
            
            // Only the down woody measurements table is handled; any other data member leaves the
            // text box empty. Mono names a table reached from the data set with a leading dot.
            if (dataGrid.DataMember.TrimStart('.').Equals("JALVELIN_DOWN_WOODY_MEASUREMENTS") == true)
            {
                dataSet = dataGrid.DataSource as DataSet;

                dataTable = dataSet.Tables[dataGrid.DataMember.TrimStart('.')];

                dataColumns = dataTable.Columns;
                dataRows = dataTable.Rows;

                // The grid's blank new-row line has index equal to the row count, so this skips
                // it.
                if (dataGrid.CurrentCell.RowNumber < dataRows.Count)
                {
                    // The grid column index is used directly as the table column index, so both
                    // must keep the same order.
                    dataColumn = dataColumns[dataGrid.CurrentCell.ColumnNumber];

                    if (dataColumn.ColumnName.Equals("SELCRIT_CN") == true)
                    {
                        // The grid's row number counts rows in the grid's order, which a
                        // sort changes, so the row is taken from the grid's view.
                        dataRow = ((DataRowView)((CurrencyManager)dataGrid.BindingContext[dataGrid.DataSource, dataGrid.DataMember]).List[dataGrid.CurrentCell.RowNumber]).Row;

                        if (dataRow.HasErrors == false)
                        {
                            // A null cell gives DBNull, whose string is empty, so the length check
                            // that follows skips it.
                            selcritCn = dataGrid[dataGrid.CurrentCell].ToString();

                            if (selcritCn.Length > 0)
                            {
                                // Only an all-digit value goes into the filter, so the quoted text
                                // on the next line is always a plain number, e.g. "123" gives CN =
                                // '123'.
                                if (Regex.IsMatch(selcritCn, @"^[0-9]{1,}$") == true)
                                {
                                    selectionCriteriaRows = dataSet.Tables["JALVELIN_SELECTION_CRITERIA"].Select("CN = '" + selcritCn + @"'");

                                    // A value with no criteria row leaves the text box empty.
                                    if (selectionCriteriaRows.Length > 0)
                                    {
                                        // Joins the first match's fields with ", " and ends with
                                        // SUBPOP, then " - ", the minimum, " <=> " and the maximum.
                                        dataItem = selectionCriteriaRows[0]["DR_UID"] + ", " +
                                                   selectionCriteriaRows[0]["DESIGN_CN"] + ", " +
                                                   selectionCriteriaRows[0]["DR_PFLAG"] + ", " +
                                                   selectionCriteriaRows[0]["CN"] + ", " +
                                                   selectionCriteriaRows[0]["SUBPOP_CODE_VALUE"] + ", " +
                                                   selectionCriteriaRows[0]["SUBPOP"] + " - " +
                                                   selectionCriteriaRows[0]["SUBPOP_MIN_VALUE"] + " <=> " +
                                                   selectionCriteriaRows[0]["SUBPOP_MAX_VALUE"];

                                        this.tbxSelcritData.Text = dataItem;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For a row with errors, the SELCRIT_CN column's error text is shown
                            // in place of the lookup.
                            this.tbxSelcritData.Text = dataRow.GetColumnError("SELCRIT_CN");
                        }
                    }
                }
            }
        }

    }

}
