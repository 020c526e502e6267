/*
 * Imports a delimited text table, lets the user filter it by a metric threshold and by reference
 * IDs, and turns the sorted rows into edge pairs and per-node statistics. These are passed, with
 * display options and a save path, to GraphMLGenExt. Opening a file builds _dataTable and fills
 * the column combos; View sets a RowFilter on its DefaultView; Generate sorts that same view by
 * descending metric, builds GraphPair objects, aggregates nodes in CollectGraphOptions and fills
 * the statistics tab. Optional loaders fill _htNodeGenes and the visual style lists. Selection and
 * generation stay disabled until an import succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

namespace GraphMLGenerator
{
    /// <summary>
    /// The Main Form of the GraphML Generator program.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        #region Variables
        
        /// <summary>
        /// Imported table; the main grid is bound to its DefaultView, so the RowFilter set by View
        /// and the Sort set by Generate act on the same rows that generation reads.
        /// </summary>
        private System.Data.DataTable _dataTable;
        /// <summary>
        /// Table read from the visual styles file, every column typed as string; shown in
        /// dataGridView2 and used only to build the two style lists below.
        /// </summary>
        private System.Data.DataTable _dataTable2;
        /// <summary>
        /// One GraphVisualStyles per row of the styles file, passed unchanged into
        /// GraphOptions.VisualStyles; stays null until a styles file loads.
        /// </summary>
        private System.Collections.ArrayList _visualStyles;
        /// <summary>
        /// ID Reference strings in the same order as _visualStyles; DataGridViewRefresh looks up
        /// text cells here to color them blue.
        /// </summary>
        private System.Collections.ArrayList _visualStylesReferences;
        /// <summary>
        /// Keys are every value found in the two selected reference columns, and values are the
        /// second tab field from the annotation file or null. The field is set to null again when
        /// nothing matched or loading failed, and when non-null it stops Generate from filling
        /// Disp1 and Disp2.
        /// </summary>
        private System.Collections.Hashtable _htNodeGenes;
        
        /// <summary>
        /// Shared out targets for TryParse calls across all handlers; only the success flag is
        /// used, and the numbers are parsed again with Convert where needed.
        /// </summary>
        private int _resParseInt32;
        private Double _resParseDouble;
        
        /// <summary>
        /// Directory of the running executable, computed once when the form is constructed.
        /// </summary>
        private System.String exePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        /// <summary>
        /// Path of the last saved graph; stays String.Empty until a save dialog succeeds, which is
        /// what btnOpenGraphYed_Click tests before opening it.
        /// </summary>
        private System.String _fileNameSave = System.String.Empty;
        
        /// <summary>
        /// Colors are kept as upper-case #RRGGBB strings; these defaults equal the BackColor of the
        /// matching buttons in InitializeComponent (255,204,0 gives #FFCC00).
        /// </summary>
        private System.String _nodeFillColor = "#FFCC00";
        private System.String _edgeLineColor = "#000000";
        private System.String _edgeLineNegativeColor = "#FF0000";

        #endregion
        #region Components

        /// <summary>
        /// Container released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelColumnTypes;
        private System.Windows.Forms.ComboBox comboColumnTypes;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.GroupBox groupImport;
        private System.Windows.Forms.ComboBox comboColumnNames;
        private System.Windows.Forms.Label labelColumnNames;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.ComboBox comboSeparator;
        /// <summary>
        /// Main grid showing the imported table; its DataBindingComplete event triggers the cell
        /// coloring.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.GroupBox groupSelect;
        private System.Windows.Forms.ComboBox comboMetric;
        private System.Windows.Forms.Label labelMetric;
        private System.Windows.Forms.Label labelRef1;
        private System.Windows.Forms.ComboBox comboRef1;
        private System.Windows.Forms.Label labelDisp2;
        private System.Windows.Forms.ComboBox comboDisp1;
        private System.Windows.Forms.Label labelDisp1;
        private System.Windows.Forms.ComboBox comboRef2;
        private System.Windows.Forms.Label labelRef2;
        private System.Windows.Forms.ComboBox comboDisp2;
        private System.Windows.Forms.ComboBox comboRank;
        private System.Windows.Forms.Label labelRank;
        private System.Windows.Forms.Label labelShowOnly;
        private System.Windows.Forms.TextBox textReference;
        private System.Windows.Forms.TextBox textThreshold;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.TextBox textRowsInSelection;
        private System.Windows.Forms.Label labelRowsInSelection;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.GroupBox groupGenerate;
        private System.Windows.Forms.CheckBox checkShowDisplayColumns;
        private System.Windows.Forms.CheckBox checkShowEdgeWidth;
        private System.Windows.Forms.CheckBox checkShowEdgeLabel;
        private System.Windows.Forms.TextBox textNumberOfPairs;
        private System.Windows.Forms.Label labelCorrelatedPairs;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.CheckBox checkShowRankColumn;
        /// <summary>
        /// Tab 0 holds import, selection and generation; tab 1 holds styles and statistics and is
        /// selected after a graph is saved.
        /// </summary>
        private System.Windows.Forms.TabControl FormTabControl;
        private System.Windows.Forms.TabPage MainTabPage;
        private System.Windows.Forms.TabPage AdditionalTabPage;
        private System.Windows.Forms.GroupBox groupVisualStyles;
        private System.Windows.Forms.Label labelEdgeLineNegativeColor;
        private System.Windows.Forms.Button btnEdgeLineNegativeColor;
        private System.Windows.Forms.GroupBox groupVisualStyles3;
        private System.Windows.Forms.Button btnEdgeLineColor;
        private System.Windows.Forms.Label labelEdgeLineColor;
        private System.Windows.Forms.ComboBox comboNodeShapeType;
        private System.Windows.Forms.Label labelNodeShapeType;
        private System.Windows.Forms.ComboBox comboEdgeLineStyle;
        private System.Windows.Forms.Label labelEdgeLineStyle;
        private System.Windows.Forms.Button btnNodeFillColor;
        private System.Windows.Forms.Label labelNodeFillColor;
        private System.Windows.Forms.TextBox textNodeGeometryHeight;
        private System.Windows.Forms.TextBox textNodeGeometryWidth;
        private System.Windows.Forms.Label labelNodeSize;
        private System.Windows.Forms.Button btnLoadVisualStyles;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label labelInfoVisualStyles2;
        private System.Windows.Forms.Button btnLoadGenes;
        private System.Windows.Forms.Label labelNodeSizeScaleRange;
        private System.Windows.Forms.ComboBox comboNodeSizeScaleMult;
        private System.Windows.Forms.Label labelNodeSizeScaleMult;
        private System.Windows.Forms.ComboBox comboNodeSizeScale;
        private System.Windows.Forms.Label labelNodeSizeScale;
        private System.Windows.Forms.TextBox textNodeSizeScaleRangeTo;
        private System.Windows.Forms.TextBox textNodeSizeScaleRangeFrom;
        private System.Windows.Forms.ComboBox comboNodeShowLabels;
        private System.Windows.Forms.Label labelNodeShowLabels;
        private System.Windows.Forms.GroupBox groupStatistics;
        private System.Windows.Forms.Label labelStat;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.GroupBox groupVisualStyles2;
        private System.Windows.Forms.Button btnOpenLastGraph;
        private System.Windows.Forms.Button btnAbout;
        
        #endregion
        #region MainForm

        /// <summary>
        /// Only builds the controls; default combo selections are applied later in MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        #endregion
        #region Main Form Events

        /// <summary>
        /// Runs once when the form loads; it fixes parsing culture and starting selections before
        /// any handler can read them.
        /// </summary>
        private void MainForm_Load(System.Object sender, System.EventArgs e)
        {
            // Options for displaying doubles
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            
            // Index 0 is "automatically detected" for all three import combos, matching the index
            // meanings used in btnOpenFile_Click.
            this.comboSeparator.SelectedIndex = 0;
            this.comboColumnNames.SelectedIndex = 0;
            this.comboColumnTypes.SelectedIndex = 0;
            // Both groups index _dataTable, so they stay disabled until btnOpenFile_Click succeeds
            // and enables them.
            this.groupSelect.Enabled = false;
            this.groupGenerate.Enabled = false;
            
            // CollectGraphOptions calls SelectedItem.ToString on these combos, so each needs a
            // selection before the first generation.
            this.comboNodeShapeType.SelectedIndex = 0;
            // Moving from no selection to index 0 raises SelectedIndexChanged, which disables the
            // multiplier and range inputs for "No scaling".
            this.comboNodeSizeScale.SelectedIndex = 0;
            this.comboNodeSizeScaleMult.SelectedIndex = 0;
            this.comboNodeShowLabels.SelectedIndex = 0;
            this.comboEdgeLineStyle.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Reads the chosen file into _dataTable, picking separator, header row and column types
        /// from the three import combos. It then binds the grid and repopulates the six column
        /// combos by type. Any failure is reported in a message box chosen by exception type, and
        /// the finally block closes the reader.
        /// </summary>
        private void btnOpenFile_Click(System.Object sender, System.EventArgs e)
        {
            // comboColumnTypes : 0"automatically detected", 1"detected from first line", 2"not detected"
            // comboColumnNames : 0"automatically detected", 1"at first row", 2"not present"
            // comboSeparator : 0"automatically detected", 1"tab \t", 2"comma ,"
            
            TextReader rawFileData = null;
            // Every exception thrown during reading, typing, table building or combo filling ends
            // in one of the message boxes below rather than leaving the form.
            try
            {
                // Open File
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                // Cancelling returns at once; finally still runs, but rawFileData is still null.
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                
                // Read file
                rawFileData = new StreamReader(openFileDialog.FileName);
                // At end of file ReadLine returns null and StartsWith throws
                // NullReferenceException, so an empty or comment-only file lands in the "file is
                // empty" handler.
                string fileLine = rawFileData.ReadLine();
                // Lines starting with '#', '!' or '^', and blank lines, are skipped only before
                // the first significant line; the line that stops the loop becomes the header or
                // the first data row.
                while (fileLine.StartsWith("#") || fileLine.StartsWith("!") || fileLine.StartsWith("^") || fileLine.Trim().Length == 0)
                {
                    fileLine = rawFileData.ReadLine();
                }
                
                //// Set separator char
                
                char separatorChar = '\t';
                // Tab is the default, used for index 1 and for auto mode when the line has neither
                // tab nor comma; in auto mode a line containing both splits on tab.
                if (comboSeparator.SelectedIndex == 0)
                //auto
                {
                    if (fileLine.Contains("\t"))
                    {
                        separatorChar = '\t';
                    }
                    else if (fileLine.Contains(","))
                    {
                        separatorChar = ',';
                    }
                    
                }
                else if (comboSeparator.SelectedIndex == 2)
                //comma ,
                {
                    separatorChar = ',';
                }
                
                //// Get column names
                
                string[] allColumnNames = fileLine.Split(separatorChar);
                string[] dataTableColumnNames = new string[allColumnNames.Length];
                ArrayList dataLines = new ArrayList();
                
                // Auto mode treats the first line as a header only if it contains "ID" or "id"
                // anywhere, so "GeneID\tscore" counts as a header while "Id\tscore" does not.
                if (comboColumnNames.SelectedIndex == 0)
                //auto
                {
                    if (fileLine.Contains("ID") || fileLine.Contains("id"))
                    // column names are the first line
                    {
                        for (int i = 0; i < allColumnNames.Length; i++)
                        {
                            dataTableColumnNames[i] = allColumnNames[i];
                        }
                    }
                    else
                    // it uses auto generated names instead of first line
                    {
                        for (int i = 0; i < allColumnNames.Length; i++)
                        {
                            dataTableColumnNames[i] = ("Column" + i);
                        }
                        // Without a header the first line is real data, so it is kept as the first
                        // data row under generated names Column0, Column1 and so on.
                        dataLines.Add(allColumnNames);
                    }
                    
                }
                else if (comboColumnNames.SelectedIndex == 1)
                //at first row
                {
                    for (int i = 0; i < allColumnNames.Length; i++)
                    {
                        dataTableColumnNames[i] = allColumnNames[i];
                    }
                }
                else if (comboColumnNames.SelectedIndex == 2)
                //desn't exist
                {
                    for (int i = 0; i < allColumnNames.Length; i++)
                    {
                        dataTableColumnNames[i] = "Column" + i;
                    }
                    dataLines.Add(allColumnNames);
                }
                
                //// Add lines of data to ArrayList
                
                fileLine = rawFileData.ReadLine();
                while (fileLine != null)
                {
                    if (!(fileLine.Trim().Length == 0))
                    {
                        dataLines.Add(fileLine.Split(separatorChar));
                    }
                    fileLine = rawFileData.ReadLine();
                }
                // Closed here as soon as reading ends; the finally block calls Close again on the
                // same reader.
                rawFileData.Close();
                
                //// Get column types
                
                string[] firstLineOfData = (string[])dataLines[0];
                // Sized by the first data row, so types are indexed by that row's field count
                // while names use the header's count.
                Type[] dataTableColumnTypes = new Type[firstLineOfData.Length];
                if (comboColumnTypes.SelectedIndex == 0)
                //auto
                {
                    // Auto mode scans every row and widens each column to the loosest type found,
                    // as traced in tableGetColumnTypes.
                    dataTableColumnTypes = tableGetColumnTypes(dataLines);
                }
                else if (comboColumnTypes.SelectedIndex == 1)
                //detected from first line
                {
                    for (int i = 0; i < firstLineOfData.Length; i++)
                    {
                        // Types come from the first data row only; a later cell that cannot
                        // convert to that type makes Rows.Add throw ArgumentException.
                        dataTableColumnTypes[i] = getObjectType(firstLineOfData[i]);
                    }
                }
                else if (comboColumnTypes.SelectedIndex == 2)
                //string
                {
                    for (int i = 0; i < firstLineOfData.Length; i++)
                    {
                        dataTableColumnTypes[i] = typeof(String);
                    }
                }
                
                //// Write data to dataTable                
                
                _dataTable = new DataTable();
                for (int i = 0; i < dataTableColumnNames.Length; i++)
                {
                    // Two header fields with the same name make Columns.Add throw
                    // DuplicateNameException.
                    _dataTable.Columns.Add(dataTableColumnNames[i], dataTableColumnTypes[i]);
                }
                for (int i = 0; i < dataLines.Count; i++)
                {
                    // The string fields are converted by DataTable to each column's type; a row
                    // with fewer fields leaves the remaining cells empty.
                    _dataTable.Rows.Add((string[])dataLines[i]);
                }
                // Binding raises DataBindingComplete, whose handler colors the cells.
                dataGridView.DataSource = _dataTable.DefaultView;
                // Grid columns are generated from the table in the same order, so index i
                // addresses the same column in both.
                for (int i = 0; i < dataTableColumnTypes.Length; i++)
                {
                    if (dataTableColumnTypes[i] == typeof(int))
                    {
                        dataGridView.Columns[i].Width = 50;
                    }
                    else
                    {
                        dataGridView.Columns[i].Width = 80;
                    }
                    if (dataTableColumnTypes[i] == typeof(int) || dataTableColumnTypes[i] == typeof(double))
                    {
                        dataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                // Only double columns become metric and rank choices and only string columns
                // become reference and display choices; Int32 columns appear in neither, so an
                // all-integer column cannot be picked as a metric.
                comboMetric.Items.Clear();
                comboRef1.Items.Clear();
                comboRef2.Items.Clear();
                comboRank.Items.Clear();
                comboDisp1.Items.Clear();
                comboDisp2.Items.Clear();
                for (int i = 0; i < _dataTable.Columns.Count; i++)
                {
                    if (dataTableColumnTypes[i] == typeof(double))
                    {
                        comboMetric.Items.Add(_dataTable.Columns[i].ColumnName);
                        // only one rank column will be displayed, but for every ref
                        comboRank.Items.Add(_dataTable.Columns[i].ColumnName);
                        
                    }
                    else if (dataTableColumnTypes[i] == typeof(string))
                    {
                        comboRef1.Items.Add(_dataTable.Columns[i].ColumnName);
                        comboRef2.Items.Add(_dataTable.Columns[i].ColumnName);                              
                        comboDisp1.Items.Add(_dataTable.Columns[i].ColumnName);                              
                        comboDisp2.Items.Add(_dataTable.Columns[i].ColumnName);                              
                    }
                }
                // Selecting index 0 in an empty combo throws ArgumentOutOfRangeException, so a
                // file with no double column or no string column ends in that handler.
                comboMetric.SelectedIndex = 0;
                comboRef1.SelectedIndex = 0;
                comboRef2.SelectedIndex = 0;
                comboRank.SelectedIndex = 0;
                comboDisp1.SelectedIndex = 0;
                comboDisp2.SelectedIndex = 0;
                
                // The button text then shows the loaded file's name without its directory.
                btnOpenFile.Text = openFileDialog.SafeFileName;
                // Before any filter the selection holds every row.
                textRowsInSelection.Text = _dataTable.Rows.Count.ToString();
                groupSelect.Enabled = true;
                groupGenerate.Enabled = true;
            }
            catch (NullReferenceException ex)
            {
                // Also reached for any other null dereference during import.
                MessageBox.Show("The file is empty or doesn't have enough lines." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so this handler must
                // stay before the next one to be reached.
                MessageBox.Show("There isn't a column with double value." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException ex)
            {
                // Covers rows longer than the header and cell values that fail conversion to their
                // column type.
                MessageBox.Show("The columns aren't consistent or the file is not a text file." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (DuplicateNameException ex)
            {
                // Raised by Columns.Add when a header repeats a name.
                MessageBox.Show("The file doesn't have column names." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unknown error." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Releases the file even when reading threw before the Close in the try block.
                if (rawFileData != null)
                {
                    rawFileData.Close();
                }
            }
            // NullReferenceException          rawFileData is null
            // ArgumentOutOfRangeException     first column doesn't have type double
            // ArgumentException               columns aren't consistent
            // DuplicateNameException          column  added more than once
        }
        
        // returns most restrictive type for all values of column(first line included)
        private Type[] tableGetColumnTypes(ArrayList dataLines)
        {
            // Starts each column at the type of the first data row, then rescans every row (the
            // first included) for columns not yet string. A string cell makes the column string; a
            // double cell turns an Int32 column into double; an Int32 cell never narrows a double
            // column. For example, cells "3", "2.5", "7" give Int32, then Double, and Double
            // stays; "3", "x" gives String. A row shorter than the first one throws
            // IndexOutOfRangeException, which ends in the import's "Unknown error" box.
            string[] firstLineOfData = (string[])dataLines[0];
            Type[] dataColumnTypes = new Type[firstLineOfData.Length];
            for (int i = 0; i < firstLineOfData.Length; i++)
            {
                dataColumnTypes[i] = getObjectType(firstLineOfData[i]);
                // this must be done if firstlineofdata is not the only real data line
            }
            for (int i = 0; i < firstLineOfData.Length; i++)
            {
                //if the column type is already string, 100% that is most restrictive
                if (dataColumnTypes[i] != typeof(string))
                {
                    for (int j = 0; j < dataLines.Count; j++)
                    {
                        Type cellType = getObjectType(((string[])dataLines[j])[i]);
                        if (dataColumnTypes[i] != cellType)
                        {
                            if (cellType == typeof(string))
                            {
                                dataColumnTypes[i] = typeof(string);
                            }
                            else if (cellType == typeof(double) && dataColumnTypes[i] != typeof(string))
                            {
                                dataColumnTypes[i] = typeof(double);
                            }
                        }
                    }
                }
            }
            return dataColumnTypes;
        }
        
        // returns type of column content: int, or double, or string
        private Type getObjectType(string str)
        {
            if (Int32.TryParse(str, out _resParseInt32))
            {
                return typeof(Int32);
            }
            else if (Double.TryParse(str, out _resParseDouble))
            {
                return typeof(Double);
            }
            else
            {
                return typeof(String);
            }
        }
        
        private void btnView_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string filterThreshold = "";
                string filterReference = "";
                
                // Filter Threshold
                if ((comboMetric.SelectedIndex != -1) && (textThreshold.Text != "") && Double.TryParse(textThreshold.Text, out _resParseDouble))
                {
                    // The column name is wrapped in backquotes as a quoted identifier and the
                    // threshold text is inserted verbatim; metric "corr" with threshold 0.8 gives
                    // "`corr` > 0.8".
                    filterThreshold = ("`" + comboMetric.SelectedItem.ToString() + "`" + " > " + textThreshold.Text);
                }
                
                // Filter ID Reference
                if ((comboRef1.SelectedIndex != -1) && (comboRef2.SelectedIndex != -1) && (textReference.Text != ""))
                {
                    // Entries are split on commas without trimming, so "A, B" looks for " B" with
                    // its leading space.
                    if (textReference.Text.Contains(","))
                    {
                        string[] references = Regex.Split(textReference.Text, ",");
                        if (references.Length > 0)
                        {
                            filterReference = "(";
                            for (int i = 0; i < references.Length; i++)
                            {
                                // Doubling single quotes keeps a reference such as O'Neil inside
                                // the expression's string literal.
                                string reference = references[i].Replace("'", "''");
                                // For "A,B" over columns R1 and R2 the result is "( `R1` = 'A' Or
                                // `R2` = 'A'  Or  `R1` = 'B' Or `R2` = 'B' )", matching a pair
                                // where either endpoint is listed.
                                filterReference += (" `" + comboRef1.SelectedItem.ToString() + "` = '" + reference + "' Or `" + comboRef2.SelectedItem.ToString() + "` = '" + reference + "' ");
                                if (i != (references.Length - 1))
                                {
                                    filterReference += (" Or ");
                                }
                            }
                            filterReference += ")";
                        }
                    }
                    else
                    {
                        string reference = textReference.Text.Replace("'", "''");
                        filterReference = ("(" + "`" + comboRef1.SelectedItem.ToString() + "`" + " = " + "'" + reference + "'" + " Or " + "`" + comboRef2.SelectedItem.ToString() + "`" + " = " + "'" + reference + "'" + ")");
                    }
                }
                
                // Filter data
                if (filterThreshold != "" && filterReference != "")
                {
                    // The reference part carries its own parentheses, so the And binds the
                    // threshold to the whole Or group.
                    _dataTable.DefaultView.RowFilter = (filterThreshold + " And " + filterReference);
                }
                else if (filterThreshold != "")
                {
                    _dataTable.DefaultView.RowFilter = (filterThreshold);
                }
                else if (filterReference != "")
                {
                    _dataTable.DefaultView.RowFilter = (filterReference);
                }
                else
                {
                    // No filter
                    _dataTable.DefaultView.RowFilter = ("");
                }
                
                // Mono rebuilds the rows of a filtered view without DataBindingComplete
                this.DataGridViewRefresh();
                
                // Set rows in selection
                textRowsInSelection.Text = _dataTable.DefaultView.Count.ToString();
            }
            catch (System.Data.SyntaxErrorException ex)
            {
                // Raised when the threshold passes Double.TryParse but not expression parsing; for
                // example "3,14" parses as 314 under en-US thousands grouping yet is invalid
                // inside the filter.
                MessageBox.Show("The program accepts Double numbers in this format: 3.14" + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unknown error." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Turns the current filtered view into GraphPair objects in descending metric order,
        /// limited to the requested count. It then collects options and checks node sizes, asks for
        /// a save path, creates GraphMLGenExt and fills the statistics tab. Any exception ends in
        /// the "Unknown error" box.
        /// </summary>
        private void btnGenerate_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Collect parameters
                string columnMetric = comboMetric.SelectedItem.ToString();
                string columnReference1 = comboRef1.SelectedItem.ToString();
                string columnReference2 = comboRef2.SelectedItem.ToString();
                string columnRank = comboRank.SelectedItem.ToString();
                string columnDisplay1 = comboDisp1.SelectedItem.ToString();
                string columnDisplay2 = comboDisp2.SelectedItem.ToString();
                // Zero, a negative number, empty text or text that does not parse all leave the
                // limit at 0, which means every row in the view is taken.
                int numberOfPairs = 0;
                if (textNumberOfPairs.Text != "" && Int32.TryParse(textNumberOfPairs.Text, out _resParseInt32))
                {
                    numberOfPairs = Convert.ToInt32(textNumberOfPairs.Text);
                }
                
                // Sort Descending
                _dataTable.DefaultView.Sort = columnMetric + " Desc ";
                this.DataGridViewRefresh();
                // pairs is graph list; create list of data pairs
                System.Collections.ArrayList pairs = new System.Collections.ArrayList();
                // With a limit of 3, rows 0, 1 and 2 are added and the loop breaks when i equals
                // 2.
                for (int i = 0; i < _dataTable.DefaultView.Count; i++)
                {
                    // Complete all data
                    GraphPair pair = new GraphPair(_dataTable.DefaultView[i][columnMetric].ToString(), _dataTable.DefaultView[i][columnReference1].ToString(), _dataTable.DefaultView[i][columnReference2].ToString());
                    if (checkShowRankColumn.Checked)
                    {
                        pair.Rank = _dataTable.DefaultView[i][columnRank].ToString();
                    }
                    // Loaded annotations take the place of the display columns, so Disp1 and Disp2
                    // stay unset whenever _htNodeGenes exists.
                    if (checkShowDisplayColumns.Checked && (_htNodeGenes == null))
                    {
                        pair.Disp1 = _dataTable.DefaultView[i][columnDisplay1].ToString();
                        pair.Disp2 = _dataTable.DefaultView[i][columnDisplay2].ToString();
                    }
                    pairs.Add(pair);
                    
                    // Take iterations until the number of pairs is reached
                    if (i == (numberOfPairs - 1) && numberOfPairs != 0)
                    {
                        break;
                    }
                }
                
                // Built before the save dialog so the size checks below can reject invalid input
                // before any path is chosen.
                GraphOptions myGraphOptions = CollectGraphOptions(pairs);
                // Because the view is sorted descending, the first pair holds the largest metric
                // and the last the smallest; an empty view throws inside CollectGraphOptions
                // first, ending in the "Unknown error" box.
                myGraphOptions.MaxMetric = Convert.ToDouble(((GraphPair)pairs[0]).Metric);
                myGraphOptions.MinMetric = Convert.ToDouble(((GraphPair)pairs[pairs.Count-1]).Metric);
                
                // The scale range is checked even when scaling is off; the fallback values 135,
                // 45, 1 and 7 all pass.
                if (myGraphOptions.NodeGeometryHeight < 1 || myGraphOptions.NodeGeometryWidth < 1 || myGraphOptions.NodeSizeScaleRangeFrom < 1 || myGraphOptions.NodeSizeScaleRangeTo < 1 || myGraphOptions.NodeSizeScaleRangeFrom >= myGraphOptions.NodeSizeScaleRangeTo)
                {
                    MessageBox.Show("Node size options: all parameters must be positive. Scale range is: from < to.",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                SaveFileDialog fileSaveDialog = new SaveFileDialog();
                fileSaveDialog.Filter = "GraphML files (*.graphml)|*.graphml|All files (*.*)|*.*";
                fileSaveDialog.DefaultExt = ".graphml";
                fileSaveDialog.AddExtension = true;
                fileSaveDialog.CheckPathExists = true;
                if (fileSaveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Must be set before Statistics, which reads _fileNameSave to label the
                    // open-last-graph button.
                    this._fileNameSave = fileSaveDialog.FileName;
                    // The code announces the file as created right after this constructor returns,
                    // with no other step writing it.
                    GraphMLGenExt graphMLGenerator = new GraphMLGenExt(pairs, myGraphOptions, _fileNameSave);
                    // Reads options after the generator ran, including ErrorGenExt.
                    Statistics(myGraphOptions);

                    // Shows only the part of the path after its last backslash.
                    if (MessageBox.Show("File '" + _fileNameSave.Substring(_fileNameSave.LastIndexOf('\\') + 1) + "' created." + "\nDo you want to view the graph?",
                                        "GraphML Generator Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Process.Start on a document path opens it with the program associated
                        // with its extension.
                        System.Diagnostics.Process.Start(_fileNameSave);
                    }
                    
                    // Switches to the Additional Options tab, where the statistics just filled are
                    // shown.
                    FormTabControl.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unknown error." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Copies the UI settings into a new GraphOptions and derives per-node data from the pairs.
        /// Each reference is counted once per pair it appears in, and its metrics are summed,
        /// giving NodeList plus the minimum and maximum connection counts.
        /// </summary>
        private GraphOptions CollectGraphOptions(ArrayList pairs)
        {
            GraphOptions myGraphOptions = new GraphOptions();
            
            myGraphOptions.ShowRankColumn = checkShowRankColumn.Checked;
            myGraphOptions.ShowDisplayColumns = checkShowDisplayColumns.Checked;
            myGraphOptions.ShowEdgeLabel = checkShowEdgeLabel.Checked;
            myGraphOptions.ShowEdgeWidth = checkShowEdgeWidth.Checked;

            // Item texts are lowercased, so "Dashed_Dotted" becomes "dashed_dotted" and
            // "RoundRectangle" becomes "roundrectangle".
            myGraphOptions.EdgeLineStyle = comboEdgeLineStyle.SelectedItem.ToString().ToLower();
            myGraphOptions.EdgeLineColor = _edgeLineColor;
            myGraphOptions.EdgeLineNegativeColor = _edgeLineNegativeColor;

            myGraphOptions.NodeShapeType = comboNodeShapeType.SelectedItem.ToString().ToLower();
            myGraphOptions.NodeFillColor = _nodeFillColor;
            
            // Unparsable or empty text falls back to the same values the text boxes start with;
            // negative numbers parse and are rejected later by the size check in
            // btnGenerate_Click.
            if ((textNodeGeometryWidth.Text != "") && Int32.TryParse(textNodeGeometryWidth.Text, out _resParseInt32))
            {
                myGraphOptions.NodeGeometryWidth = Convert.ToInt32(textNodeGeometryWidth.Text);
            }
            else
            {
                myGraphOptions.NodeGeometryWidth = 135;
            }
            
            if ((textNodeGeometryHeight.Text != "") && Int32.TryParse(textNodeGeometryHeight.Text, out _resParseInt32))
            {
                myGraphOptions.NodeGeometryHeight = Convert.ToInt32(textNodeGeometryHeight.Text);
            }
            else
            {
                myGraphOptions.NodeGeometryHeight = 45;
            }
            
            myGraphOptions.NodeSizeScale = comboNodeSizeScale.SelectedIndex; // 0none, 1numconn, 2meanmetric
            myGraphOptions.NodeSizeScaleMult = comboNodeSizeScaleMult.SelectedIndex; // 0normal, 1small, 2very small, 3large, 4very large
            
            if ((textNodeSizeScaleRangeFrom.Text != "") && Int32.TryParse(textNodeSizeScaleRangeFrom.Text, out _resParseInt32))
            {
                myGraphOptions.NodeSizeScaleRangeFrom = Convert.ToInt32(textNodeSizeScaleRangeFrom.Text);
            }
            else
            {
                myGraphOptions.NodeSizeScaleRangeFrom = 1;
            }
            
            if ((textNodeSizeScaleRangeTo.Text != "") && Int32.TryParse(textNodeSizeScaleRangeTo.Text, out _resParseInt32))
            {
                myGraphOptions.NodeSizeScaleRangeTo = Convert.ToInt32(textNodeSizeScaleRangeTo.Text);
            }
            else
            {
                myGraphOptions.NodeSizeScaleRangeTo = 7;
            }
            
            // Index into the five label options: 0 always show, 1 to 3 hide below 20, 40 or 60,
            // and 4 never show.
            myGraphOptions.NodeShowLabels = comboNodeShowLabels.SelectedIndex;
            
            // Number of connections. Mean Edge metrics ; => Node size
            //Prepare List from pairs

            ArrayList nodeList = new ArrayList();
            // htRefs maps each reference to its connection count and htRefsMean to the running sum
            // of metrics, which becomes a mean only when nodes are built.
            Hashtable htRefs = new Hashtable();
            Hashtable htRefsMean = new Hashtable();

            // For pairs (A,B,0.9) and (A,C,0.5), A gets count 2 and sum 1.4, while B gets 1 and
            // 0.9 and C gets 1 and 0.5; a pair whose two references are equal adds 2 to one key.
            for (int i = 0; i < pairs.Count; i++)
            {
                GraphPair current = (GraphPair)pairs[i];

                if (!htRefs.ContainsKey(current.Ref1))
                {
                    htRefs.Add(current.Ref1, 1); // count=1
                    // Metric strings are converted with the en-US culture set at load.
                    htRefsMean.Add(current.Ref1, Convert.ToDouble(current.Metric));
                }
                else
                {
                    htRefs[current.Ref1] = ((int)htRefs[current.Ref1]) + 1; // count++
                    htRefsMean[current.Ref1] = ((double)htRefsMean[current.Ref1]) + Convert.ToDouble(current.Metric);
                }

                if (!htRefs.ContainsKey(current.Ref2))
                {
                    htRefs.Add(current.Ref2, 1); // count=1
                    htRefsMean.Add(current.Ref2, Convert.ToDouble(current.Metric));
                }
                else
                {
                    htRefs[current.Ref2] = ((int)htRefs[current.Ref2]) + 1; // count++
                    htRefsMean[current.Ref2] = ((double)htRefsMean[current.Ref2]) + Convert.ToDouble(current.Metric);
                }
            }

            // Sorting the counts gives their minimum and maximum; in the example above these are 1
            // and 2. An empty pair list makes index 0 throw.
            int[] sortConnections = new int[htRefs.Count];
            htRefs.Values.CopyTo(sortConnections, 0);
            Array.Sort(sortConnections);
            myGraphOptions.NodeMinConn = sortConnections[0];
            myGraphOptions.NodeMaxConn = sortConnections[sortConnections.Length - 1];
            // Hashtable enumeration order is not defined, so NodeList and the statistics grid
            // follow no particular order.
            foreach (DictionaryEntry entry in htRefs)
            {
                // The mean is the metric sum divided by the count, so A above gets 1.4 / 2 = 0.7.
                GraphNode current = new GraphNode((string)entry.Key, (int)entry.Value, ((double)htRefsMean[entry.Key]) / ((int)entry.Value));
                nodeList.Add(current);
            }

            myGraphOptions.NodeList = nodeList;

            // Both optional inputs are passed through as they are, or as null when nothing was
            // loaded.
            if (this._visualStyles != null)
            {
                myGraphOptions.VisualStyles = this._visualStyles;
            }
            else
            {
                myGraphOptions.VisualStyles = null;
            }
            
            if (this._htNodeGenes != null)
            {
                myGraphOptions.NodeGenes = this._htNodeGenes;
            }
            else
            {
                myGraphOptions.NodeGenes = null;
            }
            
            return myGraphOptions;
        }
                
        /// <summary>
        /// Builds a key set from every row of _dataTable, ignoring any filter, using the two
        /// selected reference columns. It then reads a tab-separated file, taking the first field
        /// as the key and the second as the annotation and keeping only keys found in the table. It
        /// is reachable only after an import, because its group stays disabled until then.
        /// </summary>
        private void btnLoadGenes_Click(System.Object sender, System.EventArgs e)
        {
            TextReader rawFileData = null;
            try
            {
                // Open File
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Replaces any earlier annotations; every key starts as null, meaning not
                    // annotated.
                    _htNodeGenes = new Hashtable();
                    foreach (DataRow row in this._dataTable.Rows)
                    {
                        string reference1 = row[this.comboRef1.SelectedItem.ToString()].ToString();
                        string reference2 = row[this.comboRef2.SelectedItem.ToString()].ToString();
                        if (!this._htNodeGenes.ContainsKey(reference1))
                        {
                            this._htNodeGenes.Add(reference1, null);
                        }
                        if (!this._htNodeGenes.ContainsKey(reference2))
                        {
                            this._htNodeGenes.Add(reference2, null);
                        }
                    }
                    string[] keys = new String[this._htNodeGenes.Count];
                    this._htNodeGenes.Keys.CopyTo(keys, 0);
                    // A list copy of the keys supports a linear Contains test for each line read.
                    ArrayList keysAL = new ArrayList(keys);
                    
                    // Read everything and update hashtable where edges contains gene
                    rawFileData = new StreamReader(openFileDialog.FileName);
                    string fileLine = rawFileData.ReadLine();
                    // Only '#' lines and blank lines are skipped here; an empty file makes
                    // StartsWith throw on null, which resets _htNodeGenes in the catch.
                    while (fileLine.StartsWith("#") || fileLine.Trim().Length == 0)
                    {
                        fileLine = rawFileData.ReadLine();
                    }
                    while (fileLine != null)
                    {
                        if (!(fileLine.Trim().Length == 0))
                        {
                            // A non-blank line with no tab makes index [1] below throw, which ends
                            // loading with _htNodeGenes reset to null.
                            if (keysAL.Contains(fileLine.Split('\t')[0]))
                            {
                                // A key that appears on several lines keeps the value from the
                                // last one.
                                this._htNodeGenes[fileLine.Split('\t')[0]] = fileLine.Split('\t')[1];
                            }
                        }
                        fileLine = rawFileData.ReadLine();
                    }
                    rawFileData.Close();
                    int annotatedCount = 0;
                    foreach (DictionaryEntry entry in _htNodeGenes)
                    {
                        if (_htNodeGenes[entry.Key] != null)
                        {
                            annotatedCount++;
                        }
                    }
                    // With no match at all the table is dropped, so Generate goes back to using
                    // the display columns.
                    if (annotatedCount == 0)
                    {
                        _htNodeGenes = null;
                        MessageBox.Show("No affymetrix annotations found in the file.",
                                   "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Annotations replace the display columns, so their combos are disabled
                        // and the display checkbox is turned on.
                        comboDisp1.Enabled = false;
                        comboDisp2.Enabled = false;
                        checkShowDisplayColumns.Checked = true;
                        
                        MessageBox.Show("Affymetrix annotations loaded into memory.",
                                    "GraphML Generator Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }              
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves no partial annotation table behind.
                _htNodeGenes = null;
                MessageBox.Show("Unknown error." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (rawFileData != null)
                {
                    rawFileData.Close();
                }
            }
        }
        
        /// <summary>
        /// Reads a tab-separated styles file into _dataTable2 as all-string columns named by its
        /// first significant line, shows it in dataGridView2, and builds one GraphVisualStyles and
        /// one reference per row. The file must contain the columns ID Reference, Node shape, Node
        /// color and Edge style.
        /// </summary>
        private void btnLoadVisualStyles_Click(System.Object sender, System.EventArgs e)
        {
            TextReader rawFileData = null;
            try
            {
                // Open File
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Set before reading, so the button keeps the file's name even if reading then
                    // fails.
                    this.btnLoadVisualStyles.Text = openFileDialog.SafeFileName;
                    // Read file
                    rawFileData = new StreamReader(openFileDialog.FileName);
                    string fileLine = rawFileData.ReadLine();
                    while (fileLine.StartsWith("#") || fileLine.Trim().Length == 0)
                    {
                        fileLine = rawFileData.ReadLine();
                    }
                    string[] allColumnNames = fileLine.Split('\t');
                    this._dataTable2 = new System.Data.DataTable();
                    for (int i = 0; i < allColumnNames.Length; i++)
                    {
                        // all string type
                        this._dataTable2.Columns.Add(allColumnNames[i], typeof(string));
                    }
                    // Add lines of data to the table
                    fileLine = rawFileData.ReadLine();
                    while (fileLine != null)
                    {
                        if (!(fileLine.Trim().Length == 0))
                        {
                            // A row with more fields than the header makes Rows.Add throw
                            // ArgumentException.
                            this._dataTable2.Rows.Add(fileLine.Split('\t'));
                        }
                        fileLine = rawFileData.ReadLine();
                    }
                    rawFileData.Close();
                    this.dataGridView2.DataSource = this._dataTable2.DefaultView;
                    
                    // Read all visual styles from file
                    if (this._dataTable2 != null)
                    {
                        // The lists are replaced before the first row is read, so a missing
                        // required column throws at row 0 and leaves both lists empty.
                        this._visualStyles = new ArrayList();
                        this._visualStylesReferences = new ArrayList();
                        // The loop counts Rows but reads DefaultView; no sort or filter is set on
                        // this view, so both give the same order.
                        for (int j = 0; j < this._dataTable2.Rows.Count; j++)
                        {
                            GraphVisualStyles current = new GraphVisualStyles(
                                             this._dataTable2.DefaultView[j]["ID Reference"].ToString(),
                                             this._dataTable2.DefaultView[j]["Node shape"].ToString(),
                                             this._dataTable2.DefaultView[j]["Node color"].ToString(),
                                             this._dataTable2.DefaultView[j]["Edge style"].ToString()
                                             );
                            this._visualStyles.Add(current);
                            this._visualStylesReferences.Add(this._dataTable2.DefaultView[j]["ID Reference"].ToString());
                        }
                    }
                    
                    // Colorfy dataGridView
                    this.DataGridViewRefresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unknown error." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (rawFileData != null)
                {
                    rawFileData.Close();
                }
            }
        }
        
        /// <summary>
        /// Shared Click handler for the three color buttons; the sender's Name decides which color
        /// field is updated.
        /// </summary>
        private void btnColor_Click(System.Object sender, System.EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Color color = colorDialog.Color;
                // Only R, G and B are formatted, so alpha is dropped; 255, 204, 0 gives "#ffcc00",
                // which is upper-cased to "#FFCC00" next.
                string hexOfColor = String.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
                hexOfColor = hexOfColor.ToUpper();
                ((Button)sender).BackColor = color;
                ((Button)sender).Text = hexOfColor;
                
                if (((Button)sender).Name == this.btnNodeFillColor.Name)
                {
                    this._nodeFillColor = hexOfColor;
                }
                else if (((Button)sender).Name == this.btnEdgeLineColor.Name)
                {
                    this._edgeLineColor = hexOfColor;
                }
                else if (((Button)sender).Name == this.btnEdgeLineNegativeColor.Name)
                {
                    this._edgeLineNegativeColor = hexOfColor;
                }
            }
        }
        
        /// <summary>
        /// Recolors after each rebinding of the main grid, for example when a new table is
        /// imported.
        /// </summary>
        private void dataGridView_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            this.DataGridViewRefresh();
        }
        
        /// <summary>
        /// Walks every cell of the main grid. Any text that parses as a double and is below zero
        /// gets red text; otherwise text listed among the visual style references gets blue text.
        /// Other cells only get black selection text, so their normal ForeColor is left as it was.
        /// Every cell gets a light gray selection background.
        /// </summary>
        private void DataGridViewRefresh()
        {
            try
            {
                foreach(DataGridViewRow row in this.dataGridView.Rows)
                {
                    foreach(DataGridViewCell cell in row.Cells)
                    {
                        string cellStr = cell.Value.ToString();
                        
                        // Decision tree
                        if (Double.TryParse(cellStr, out this._resParseDouble)) // is number, color/nocolor
                        {
                            // Numeric text in a string column is tested the same way, so "-5"
                            // there also turns red.
                            if (Convert.ToDouble(cellStr) < 0)
                            {
                                cell.Style.ForeColor = Color.Red;
                                cell.Style.SelectionForeColor = Color.Red;
                            }
                            else
                            {
                                cell.Style.SelectionForeColor = Color.Black;
                            }
                        }
                        else // text, search in connections, color
                        {
                            if (this._visualStylesReferences != null)
                            {
                                if (this._visualStylesReferences.Contains(cellStr))
                                {
                                    cell.Style.ForeColor = Color.Blue;
                                    cell.Style.SelectionForeColor = Color.Blue;
                                }
                                else
                                {
                                    cell.Style.SelectionForeColor = Color.Black;
                                }
                            }
                            else
                            {
                                cell.Style.SelectionForeColor = Color.Black;
                            }
                        }
                        cell.Style.SelectionBackColor = Color.LightGray;
                    }
                }
            }
            catch (Exception ex)
            {
            	MessageBox.Show("Unknown error." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Fills the statistics tab from options.NodeList as a node, connections and mean table. It
        /// relies on _fileNameSave having been set by btnGenerate_Click just before the call.
        /// </summary>
        private void Statistics(GraphOptions options)
        {
            try
            {
                // Shows the file name after the last backslash of the saved path.
                btnOpenLastGraph.Text = "Open the Last Graph: " + this._fileNameSave.Substring(this._fileNameSave.LastIndexOf('\\') + 1);
                // ErrorGenExt is read after the GraphMLGenExt constructor ran, so whatever it
                // holds then appears under the node count.
                labelStat.Text = "Number of nodes: " + options.NodeList.Count + "\n" + options.ErrorGenExt;
                
                // Load into datagridview
                System.Data.DataTable dataTableStat = new System.Data.DataTable();
                dataTableStat.Columns.Add("Node ID", typeof(string));
                dataTableStat.Columns.Add("Connections", typeof(int));
                dataTableStat.Columns.Add("Mean metric value", typeof(double));
                
                foreach (GraphNode node in options.NodeList)
                {
                    dataTableStat.Rows.Add(node.NodeReference, node.NodeCount, node.NodeMeanValue);
                }
                dataGridView3.DataSource = dataTableStat.DefaultView;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unknown error." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Opens the last saved graph with its associated program and does nothing before the first
        /// save; any exception is reported as the viewer not being installed.
        /// </summary>
        private void btnOpenGraphYed_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // String.Empty is the marker for no graph saved yet in this session.
                if (this._fileNameSave != System.String.Empty)
                {
                    // open default program for viewing graphml files
                    System.Diagnostics.Process.Start(this._fileNameSave);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Program for viewing graphml files is not installed." + "\n[" + ex.Message + "]",
                               "GraphML Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Shows a fixed informational message box.
        /// </summary>
        private void btnAbout_Click(System.Object sender, System.EventArgs e)
        {
            MessageBox.Show("GraphML Generator\r\n\r\nVersion: 2.2\r\nBuild ID: 20121023T2037\r\nCompiled by: .NET Framework 2.0",
				"About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
         
        /// <summary>
        /// Inputs for the multiplier and the range are enabled only for index 1 (number of
        /// connections) or 2 (mean metric); their values are still read and checked at generation
        /// while disabled.
        /// </summary>
        private void comboNodeSizeScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.comboNodeSizeScale.SelectedIndex == 1 || this.comboNodeSizeScale.SelectedIndex == 2)
            {
                this.comboNodeSizeScaleMult.Enabled = true;
                this.textNodeSizeScaleRangeFrom.Enabled = true;
                this.textNodeSizeScaleRangeTo.Enabled = true;
            }
            else
            {
                this.comboNodeSizeScaleMult.Enabled = false;
                this.textNodeSizeScaleRangeFrom.Enabled = false;
                this.textNodeSizeScaleRangeTo.Enabled = false;
            }
        }
        
        #endregion
        #region Miscellaneous

        /// <summary>
        /// Releases the component container when disposing from code, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and lays out every control, filling combo items whose order defines the index
        /// meanings used by the handlers. It wires the Click, DataBindingComplete,
        /// SelectedIndexChanged and Load events, and the three color buttons share btnColor_Click.
        /// It sets the starting texts 135, 45, 1 and 7 that match the fallbacks in
        /// CollectGraphOptions. Layout is suspended while controls are added and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupImport = new System.Windows.Forms.GroupBox();
            this.comboColumnTypes = new System.Windows.Forms.ComboBox();
            this.labelColumnTypes = new System.Windows.Forms.Label();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.comboSeparator = new System.Windows.Forms.ComboBox();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.labelColumnNames = new System.Windows.Forms.Label();
            this.comboColumnNames = new System.Windows.Forms.ComboBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.groupSelect = new System.Windows.Forms.GroupBox();
            this.btnView = new System.Windows.Forms.Button();
            this.textRowsInSelection = new System.Windows.Forms.TextBox();
            this.labelRowsInSelection = new System.Windows.Forms.Label();
            this.textThreshold = new System.Windows.Forms.TextBox();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.textReference = new System.Windows.Forms.TextBox();
            this.labelShowOnly = new System.Windows.Forms.Label();
            this.comboRef2 = new System.Windows.Forms.ComboBox();
            this.labelRef2 = new System.Windows.Forms.Label();
            this.comboRef1 = new System.Windows.Forms.ComboBox();
            this.labelRef1 = new System.Windows.Forms.Label();
            this.comboMetric = new System.Windows.Forms.ComboBox();
            this.labelMetric = new System.Windows.Forms.Label();
            this.comboRank = new System.Windows.Forms.ComboBox();
            this.labelRank = new System.Windows.Forms.Label();
            this.comboDisp2 = new System.Windows.Forms.ComboBox();
            this.labelDisp2 = new System.Windows.Forms.Label();
            this.comboDisp1 = new System.Windows.Forms.ComboBox();
            this.labelDisp1 = new System.Windows.Forms.Label();
            this.groupGenerate = new System.Windows.Forms.GroupBox();
            this.btnLoadGenes = new System.Windows.Forms.Button();
            this.checkShowRankColumn = new System.Windows.Forms.CheckBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.textNumberOfPairs = new System.Windows.Forms.TextBox();
            this.labelCorrelatedPairs = new System.Windows.Forms.Label();
            this.checkShowEdgeWidth = new System.Windows.Forms.CheckBox();
            this.checkShowEdgeLabel = new System.Windows.Forms.CheckBox();
            this.checkShowDisplayColumns = new System.Windows.Forms.CheckBox();
            this.FormTabControl = new System.Windows.Forms.TabControl();
            this.MainTabPage = new System.Windows.Forms.TabPage();
            this.AdditionalTabPage = new System.Windows.Forms.TabPage();
            this.btnAbout = new System.Windows.Forms.Button();
            this.groupVisualStyles2 = new System.Windows.Forms.GroupBox();
            this.comboNodeShowLabels = new System.Windows.Forms.ComboBox();
            this.labelNodeSizeScale = new System.Windows.Forms.Label();
            this.labelNodeShowLabels = new System.Windows.Forms.Label();
            this.labelNodeSizeScaleRange = new System.Windows.Forms.Label();
            this.textNodeGeometryHeight = new System.Windows.Forms.TextBox();
            this.textNodeSizeScaleRangeTo = new System.Windows.Forms.TextBox();
            this.comboNodeSizeScale = new System.Windows.Forms.ComboBox();
            this.textNodeGeometryWidth = new System.Windows.Forms.TextBox();
            this.textNodeSizeScaleRangeFrom = new System.Windows.Forms.TextBox();
            this.labelNodeSizeScaleMult = new System.Windows.Forms.Label();
            this.comboNodeSizeScaleMult = new System.Windows.Forms.ComboBox();
            this.labelNodeSize = new System.Windows.Forms.Label();
            this.groupStatistics = new System.Windows.Forms.GroupBox();
            this.btnOpenLastGraph = new System.Windows.Forms.Button();
            this.labelStat = new System.Windows.Forms.Label();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.groupVisualStyles3 = new System.Windows.Forms.GroupBox();
            this.labelInfoVisualStyles2 = new System.Windows.Forms.Label();
            this.btnLoadVisualStyles = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.groupVisualStyles = new System.Windows.Forms.GroupBox();
            this.comboEdgeLineStyle = new System.Windows.Forms.ComboBox();
            this.labelEdgeLineStyle = new System.Windows.Forms.Label();
            this.btnEdgeLineColor = new System.Windows.Forms.Button();
            this.labelEdgeLineColor = new System.Windows.Forms.Label();
            this.labelEdgeLineNegativeColor = new System.Windows.Forms.Label();
            this.comboNodeShapeType = new System.Windows.Forms.ComboBox();
            this.btnNodeFillColor = new System.Windows.Forms.Button();
            this.labelNodeShapeType = new System.Windows.Forms.Label();
            this.btnEdgeLineNegativeColor = new System.Windows.Forms.Button();
            this.labelNodeFillColor = new System.Windows.Forms.Label();
            this.groupImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.groupSelect.SuspendLayout();
            this.groupGenerate.SuspendLayout();
            this.FormTabControl.SuspendLayout();
            this.MainTabPage.SuspendLayout();
            this.AdditionalTabPage.SuspendLayout();
            this.groupVisualStyles2.SuspendLayout();
            this.groupStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.groupVisualStyles3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupVisualStyles.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupImport
            // 
            this.groupImport.Controls.Add(this.comboColumnTypes);
            this.groupImport.Controls.Add(this.labelColumnTypes);
            this.groupImport.Controls.Add(this.btnOpenFile);
            this.groupImport.Controls.Add(this.comboSeparator);
            this.groupImport.Controls.Add(this.labelSeparator);
            this.groupImport.Controls.Add(this.labelColumnNames);
            this.groupImport.Controls.Add(this.comboColumnNames);
            this.groupImport.Location = new System.Drawing.Point(10, 10);
            this.groupImport.Name = "groupImport";
            this.groupImport.Size = new System.Drawing.Size(280, 150);
            this.groupImport.TabIndex = 1;
            this.groupImport.TabStop = false;
            this.groupImport.Text = "Import Options";
            // 
            // comboColumnTypes
            // 
            this.comboColumnTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumnTypes.FormattingEnabled = true;
            this.comboColumnTypes.Items.AddRange(new object[] {
            "automatically detected",
            "detected from first line",
            "not detected"});
            this.comboColumnTypes.Location = new System.Drawing.Point(120, 80);
            this.comboColumnTypes.Name = "comboColumnTypes";
            this.comboColumnTypes.Size = new System.Drawing.Size(150, 21);
            this.comboColumnTypes.TabIndex = 6;
            // 
            // labelColumnTypes
            // 
            this.labelColumnTypes.Location = new System.Drawing.Point(10, 80);
            this.labelColumnTypes.Name = "labelColumnTypes";
            this.labelColumnTypes.Size = new System.Drawing.Size(100, 20);
            this.labelColumnTypes.TabIndex = 5;
            this.labelColumnTypes.Text = "Column types are";
            this.labelColumnTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(10, 110);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(260, 25);
            this.btnOpenFile.TabIndex = 7;
            this.btnOpenFile.Text = "Open File";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // comboSeparator
            // 
            this.comboSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSeparator.FormattingEnabled = true;
            this.comboSeparator.Items.AddRange(new object[] {
            "automatically detected",
            "tab \\t",
            "comma ,"});
            this.comboSeparator.Location = new System.Drawing.Point(120, 20);
            this.comboSeparator.Name = "comboSeparator";
            this.comboSeparator.Size = new System.Drawing.Size(150, 21);
            this.comboSeparator.TabIndex = 2;
            // 
            // labelSeparator
            // 
            this.labelSeparator.Location = new System.Drawing.Point(10, 20);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(100, 20);
            this.labelSeparator.TabIndex = 1;
            this.labelSeparator.Text = "Column separator is";
            this.labelSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelColumnNames
            // 
            this.labelColumnNames.Location = new System.Drawing.Point(10, 50);
            this.labelColumnNames.Name = "labelColumnNames";
            this.labelColumnNames.Size = new System.Drawing.Size(100, 20);
            this.labelColumnNames.TabIndex = 3;
            this.labelColumnNames.Text = "Column names are";
            this.labelColumnNames.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboColumnNames
            // 
            this.comboColumnNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumnNames.Items.AddRange(new object[] {
            "automatically detected",
            "at first row",
            "not present"});
            this.comboColumnNames.Location = new System.Drawing.Point(120, 50);
            this.comboColumnNames.Name = "comboColumnNames";
            this.comboColumnNames.Size = new System.Drawing.Size(150, 21);
            this.comboColumnNames.TabIndex = 4;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.ColumnHeadersHeight = 25;
            this.dataGridView.Location = new System.Drawing.Point(10, 330);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(890, 290);
            this.dataGridView.TabIndex = 32;
            this.dataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            // 
            // groupSelect
            // 
            this.groupSelect.Controls.Add(this.btnView);
            this.groupSelect.Controls.Add(this.textRowsInSelection);
            this.groupSelect.Controls.Add(this.labelRowsInSelection);
            this.groupSelect.Controls.Add(this.textThreshold);
            this.groupSelect.Controls.Add(this.labelThreshold);
            this.groupSelect.Controls.Add(this.textReference);
            this.groupSelect.Controls.Add(this.labelShowOnly);
            this.groupSelect.Controls.Add(this.comboRef2);
            this.groupSelect.Controls.Add(this.labelRef2);
            this.groupSelect.Controls.Add(this.comboRef1);
            this.groupSelect.Controls.Add(this.labelRef1);
            this.groupSelect.Controls.Add(this.comboMetric);
            this.groupSelect.Controls.Add(this.labelMetric);
            this.groupSelect.Location = new System.Drawing.Point(300, 10);
            this.groupSelect.Name = "groupSelect";
            this.groupSelect.Size = new System.Drawing.Size(600, 150);
            this.groupSelect.TabIndex = 2;
            this.groupSelect.TabStop = false;
            this.groupSelect.Text = "Selection Options";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(280, 110);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(310, 25);
            this.btnView.TabIndex = 12;
            this.btnView.Text = "View Selection";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // textRowsInSelection
            // 
            this.textRowsInSelection.Location = new System.Drawing.Point(490, 80);
            this.textRowsInSelection.Name = "textRowsInSelection";
            this.textRowsInSelection.ReadOnly = true;
            this.textRowsInSelection.Size = new System.Drawing.Size(100, 20);
            this.textRowsInSelection.TabIndex = 11;
            // 
            // labelRowsInSelection
            // 
            this.labelRowsInSelection.Location = new System.Drawing.Point(280, 80);
            this.labelRowsInSelection.Name = "labelRowsInSelection";
            this.labelRowsInSelection.Size = new System.Drawing.Size(200, 20);
            this.labelRowsInSelection.TabIndex = 10;
            this.labelRowsInSelection.Text = "Rows in selection";
            this.labelRowsInSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textThreshold
            // 
            this.textThreshold.Location = new System.Drawing.Point(490, 20);
            this.textThreshold.Name = "textThreshold";
            this.textThreshold.Size = new System.Drawing.Size(100, 20);
            this.textThreshold.TabIndex = 7;
            // 
            // labelThreshold
            // 
            this.labelThreshold.Location = new System.Drawing.Point(280, 20);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(200, 20);
            this.labelThreshold.TabIndex = 6;
            this.labelThreshold.Text = "Set threshold value on selected metric";
            this.labelThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textReference
            // 
            this.textReference.Location = new System.Drawing.Point(490, 50);
            this.textReference.Name = "textReference";
            this.textReference.Size = new System.Drawing.Size(100, 20);
            this.textReference.TabIndex = 9;
            // 
            // labelShowOnly
            // 
            this.labelShowOnly.Location = new System.Drawing.Point(280, 50);
            this.labelShowOnly.Name = "labelShowOnly";
            this.labelShowOnly.Size = new System.Drawing.Size(200, 20);
            this.labelShowOnly.TabIndex = 8;
            this.labelShowOnly.Text = "Show only pairs with this ID Reference";
            this.labelShowOnly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRef2
            // 
            this.comboRef2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRef2.FormattingEnabled = true;
            this.comboRef2.Location = new System.Drawing.Point(120, 80);
            this.comboRef2.Name = "comboRef2";
            this.comboRef2.Size = new System.Drawing.Size(150, 21);
            this.comboRef2.TabIndex = 5;
            // 
            // labelRef2
            // 
            this.labelRef2.Location = new System.Drawing.Point(10, 80);
            this.labelRef2.Name = "labelRef2";
            this.labelRef2.Size = new System.Drawing.Size(100, 20);
            this.labelRef2.TabIndex = 4;
            this.labelRef2.Text = "ID Reference 2";
            this.labelRef2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRef1
            // 
            this.comboRef1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRef1.FormattingEnabled = true;
            this.comboRef1.Location = new System.Drawing.Point(120, 50);
            this.comboRef1.Name = "comboRef1";
            this.comboRef1.Size = new System.Drawing.Size(150, 21);
            this.comboRef1.TabIndex = 3;
            // 
            // labelRef1
            // 
            this.labelRef1.Location = new System.Drawing.Point(10, 50);
            this.labelRef1.Name = "labelRef1";
            this.labelRef1.Size = new System.Drawing.Size(100, 20);
            this.labelRef1.TabIndex = 2;
            this.labelRef1.Text = "ID Reference 1";
            this.labelRef1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboMetric
            // 
            this.comboMetric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMetric.FormattingEnabled = true;
            this.comboMetric.Location = new System.Drawing.Point(120, 20);
            this.comboMetric.Name = "comboMetric";
            this.comboMetric.Size = new System.Drawing.Size(150, 21);
            this.comboMetric.TabIndex = 1;
            // 
            // labelMetric
            // 
            this.labelMetric.Location = new System.Drawing.Point(10, 20);
            this.labelMetric.Name = "labelMetric";
            this.labelMetric.Size = new System.Drawing.Size(100, 20);
            this.labelMetric.TabIndex = 0;
            this.labelMetric.Text = "Metric";
            this.labelMetric.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRank
            // 
            this.comboRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRank.FormattingEnabled = true;
            this.comboRank.Location = new System.Drawing.Point(120, 20);
            this.comboRank.Name = "comboRank";
            this.comboRank.Size = new System.Drawing.Size(150, 21);
            this.comboRank.TabIndex = 1;
            // 
            // labelRank
            // 
            this.labelRank.Location = new System.Drawing.Point(10, 20);
            this.labelRank.Name = "labelRank";
            this.labelRank.Size = new System.Drawing.Size(100, 20);
            this.labelRank.TabIndex = 0;
            this.labelRank.Text = "Rank Column";
            this.labelRank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboDisp2
            // 
            this.comboDisp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDisp2.FormattingEnabled = true;
            this.comboDisp2.Location = new System.Drawing.Point(120, 80);
            this.comboDisp2.Name = "comboDisp2";
            this.comboDisp2.Size = new System.Drawing.Size(150, 21);
            this.comboDisp2.TabIndex = 5;
            // 
            // labelDisp2
            // 
            this.labelDisp2.Location = new System.Drawing.Point(10, 80);
            this.labelDisp2.Name = "labelDisp2";
            this.labelDisp2.Size = new System.Drawing.Size(100, 20);
            this.labelDisp2.TabIndex = 4;
            this.labelDisp2.Text = "Display Column 2";
            this.labelDisp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboDisp1
            // 
            this.comboDisp1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDisp1.FormattingEnabled = true;
            this.comboDisp1.Location = new System.Drawing.Point(120, 50);
            this.comboDisp1.Name = "comboDisp1";
            this.comboDisp1.Size = new System.Drawing.Size(150, 21);
            this.comboDisp1.TabIndex = 3;
            // 
            // labelDisp1
            // 
            this.labelDisp1.Location = new System.Drawing.Point(10, 50);
            this.labelDisp1.Name = "labelDisp1";
            this.labelDisp1.Size = new System.Drawing.Size(100, 20);
            this.labelDisp1.TabIndex = 2;
            this.labelDisp1.Text = "Display Column 1";
            this.labelDisp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupGenerate
            // 
            this.groupGenerate.Controls.Add(this.btnLoadGenes);
            this.groupGenerate.Controls.Add(this.checkShowRankColumn);
            this.groupGenerate.Controls.Add(this.btnGenerate);
            this.groupGenerate.Controls.Add(this.textNumberOfPairs);
            this.groupGenerate.Controls.Add(this.labelCorrelatedPairs);
            this.groupGenerate.Controls.Add(this.checkShowEdgeWidth);
            this.groupGenerate.Controls.Add(this.checkShowEdgeLabel);
            this.groupGenerate.Controls.Add(this.comboRank);
            this.groupGenerate.Controls.Add(this.checkShowDisplayColumns);
            this.groupGenerate.Controls.Add(this.labelRank);
            this.groupGenerate.Controls.Add(this.labelDisp1);
            this.groupGenerate.Controls.Add(this.comboDisp2);
            this.groupGenerate.Controls.Add(this.comboDisp1);
            this.groupGenerate.Controls.Add(this.labelDisp2);
            this.groupGenerate.Location = new System.Drawing.Point(10, 170);
            this.groupGenerate.Name = "groupGenerate";
            this.groupGenerate.Size = new System.Drawing.Size(890, 150);
            this.groupGenerate.TabIndex = 3;
            this.groupGenerate.TabStop = false;
            this.groupGenerate.Text = "Generate Options";
            // 
            // btnLoadGenes
            // 
            this.btnLoadGenes.Location = new System.Drawing.Point(10, 110);
            this.btnLoadGenes.Name = "btnLoadGenes";
            this.btnLoadGenes.Size = new System.Drawing.Size(260, 25);
            this.btnLoadGenes.TabIndex = 6;
            this.btnLoadGenes.Text = "Load Affy GeneChip Annotations";
            this.btnLoadGenes.UseVisualStyleBackColor = true;
            this.btnLoadGenes.Click += new System.EventHandler(this.btnLoadGenes_Click);
            // 
            // checkShowRankColumn
            // 
            this.checkShowRankColumn.Location = new System.Drawing.Point(290, 20);
            this.checkShowRankColumn.Name = "checkShowRankColumn";
            this.checkShowRankColumn.Size = new System.Drawing.Size(270, 20);
            this.checkShowRankColumn.TabIndex = 7;
            this.checkShowRankColumn.Text = "Add the Rank Column next to Metric in the graph";
            this.checkShowRankColumn.UseVisualStyleBackColor = true;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(570, 110);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(310, 25);
            this.btnGenerate.TabIndex = 13;
            this.btnGenerate.Text = "Generate Graph";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // textNumberOfPairs
            // 
            this.textNumberOfPairs.Location = new System.Drawing.Point(780, 20);
            this.textNumberOfPairs.Name = "textNumberOfPairs";
            this.textNumberOfPairs.Size = new System.Drawing.Size(100, 20);
            this.textNumberOfPairs.TabIndex = 12;
            // 
            // labelCorrelatedPairs
            // 
            this.labelCorrelatedPairs.Location = new System.Drawing.Point(570, 20);
            this.labelCorrelatedPairs.Name = "labelCorrelatedPairs";
            this.labelCorrelatedPairs.Size = new System.Drawing.Size(200, 20);
            this.labelCorrelatedPairs.TabIndex = 11;
            this.labelCorrelatedPairs.Text = "Take only this most correlated pairs";
            this.labelCorrelatedPairs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkShowEdgeWidth
            // 
            this.checkShowEdgeWidth.Checked = true;
            this.checkShowEdgeWidth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkShowEdgeWidth.Location = new System.Drawing.Point(290, 110);
            this.checkShowEdgeWidth.Name = "checkShowEdgeWidth";
            this.checkShowEdgeWidth.Size = new System.Drawing.Size(270, 20);
            this.checkShowEdgeWidth.TabIndex = 10;
            this.checkShowEdgeWidth.Text = "Add different thickness of edges based on Metric";
            this.checkShowEdgeWidth.UseVisualStyleBackColor = true;
            // 
            // checkShowEdgeLabel
            // 
            this.checkShowEdgeLabel.Checked = true;
            this.checkShowEdgeLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkShowEdgeLabel.Location = new System.Drawing.Point(290, 80);
            this.checkShowEdgeLabel.Name = "checkShowEdgeLabel";
            this.checkShowEdgeLabel.Size = new System.Drawing.Size(270, 20);
            this.checkShowEdgeLabel.TabIndex = 9;
            this.checkShowEdgeLabel.Text = "Add the selected Metric values as edge labels";
            this.checkShowEdgeLabel.UseVisualStyleBackColor = true;
            // 
            // checkShowDisplayColumns
            // 
            this.checkShowDisplayColumns.Location = new System.Drawing.Point(290, 50);
            this.checkShowDisplayColumns.Name = "checkShowDisplayColumns";
            this.checkShowDisplayColumns.Size = new System.Drawing.Size(270, 20);
            this.checkShowDisplayColumns.TabIndex = 8;
            this.checkShowDisplayColumns.Text = "Add the Display Columns next to ID References";
            this.checkShowDisplayColumns.UseVisualStyleBackColor = true;
            // 
            // FormTabControl
            // 
            this.FormTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FormTabControl.Controls.Add(this.MainTabPage);
            this.FormTabControl.Controls.Add(this.AdditionalTabPage);
            this.FormTabControl.Location = new System.Drawing.Point(5, 5);
            this.FormTabControl.Name = "FormTabControl";
            this.FormTabControl.SelectedIndex = 0;
            this.FormTabControl.Size = new System.Drawing.Size(925, 655);
            this.FormTabControl.TabIndex = 0;
            // 
            // MainTabPage
            // 
            this.MainTabPage.Controls.Add(this.groupImport);
            this.MainTabPage.Controls.Add(this.dataGridView);
            this.MainTabPage.Controls.Add(this.groupSelect);
            this.MainTabPage.Controls.Add(this.groupGenerate);
            this.MainTabPage.Location = new System.Drawing.Point(4, 22);
            this.MainTabPage.Name = "MainTabPage";
            this.MainTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabPage.Size = new System.Drawing.Size(917, 629);
            this.MainTabPage.TabIndex = 0;
            this.MainTabPage.Text = "Main Options";
            this.MainTabPage.UseVisualStyleBackColor = true;
            // 
            // AdditionalTabPage
            // 
            this.AdditionalTabPage.Controls.Add(this.btnAbout);
            this.AdditionalTabPage.Controls.Add(this.groupVisualStyles2);
            this.AdditionalTabPage.Controls.Add(this.groupStatistics);
            this.AdditionalTabPage.Controls.Add(this.groupVisualStyles3);
            this.AdditionalTabPage.Controls.Add(this.groupVisualStyles);
            this.AdditionalTabPage.Location = new System.Drawing.Point(4, 22);
            this.AdditionalTabPage.Name = "AdditionalTabPage";
            this.AdditionalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AdditionalTabPage.Size = new System.Drawing.Size(917, 629);
            this.AdditionalTabPage.TabIndex = 1;
            this.AdditionalTabPage.Text = "Additional Options";
            this.AdditionalTabPage.UseVisualStyleBackColor = true;
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(740, 165);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(150, 25);
            this.btnAbout.TabIndex = 5;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // groupVisualStyles2
            // 
            this.groupVisualStyles2.Controls.Add(this.comboNodeShowLabels);
            this.groupVisualStyles2.Controls.Add(this.labelNodeSizeScale);
            this.groupVisualStyles2.Controls.Add(this.labelNodeShowLabels);
            this.groupVisualStyles2.Controls.Add(this.labelNodeSizeScaleRange);
            this.groupVisualStyles2.Controls.Add(this.textNodeGeometryHeight);
            this.groupVisualStyles2.Controls.Add(this.textNodeSizeScaleRangeTo);
            this.groupVisualStyles2.Controls.Add(this.comboNodeSizeScale);
            this.groupVisualStyles2.Controls.Add(this.textNodeGeometryWidth);
            this.groupVisualStyles2.Controls.Add(this.textNodeSizeScaleRangeFrom);
            this.groupVisualStyles2.Controls.Add(this.labelNodeSizeScaleMult);
            this.groupVisualStyles2.Controls.Add(this.comboNodeSizeScaleMult);
            this.groupVisualStyles2.Controls.Add(this.labelNodeSize);
            this.groupVisualStyles2.Location = new System.Drawing.Point(350, 10);
            this.groupVisualStyles2.Name = "groupVisualStyles2";
            this.groupVisualStyles2.Size = new System.Drawing.Size(330, 180);
            this.groupVisualStyles2.TabIndex = 2;
            this.groupVisualStyles2.TabStop = false;
            this.groupVisualStyles2.Text = "Node Size Options";
            // 
            // comboNodeShowLabels
            // 
            this.comboNodeShowLabels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNodeShowLabels.FormattingEnabled = true;
            this.comboNodeShowLabels.Items.AddRange(new object[] {
            "Always show",
            "Hide when size < 20",
            "Hide when size < 40",
            "Hide when size < 60",
            "Never show"});
            this.comboNodeShowLabels.Location = new System.Drawing.Point(170, 140);
            this.comboNodeShowLabels.Name = "comboNodeShowLabels";
            this.comboNodeShowLabels.Size = new System.Drawing.Size(150, 21);
            this.comboNodeShowLabels.TabIndex = 11;
            // 
            // labelNodeSizeScale
            // 
            this.labelNodeSizeScale.Location = new System.Drawing.Point(10, 50);
            this.labelNodeSizeScale.Name = "labelNodeSizeScale";
            this.labelNodeSizeScale.Size = new System.Drawing.Size(150, 20);
            this.labelNodeSizeScale.TabIndex = 3;
            this.labelNodeSizeScale.Text = "Scale node size";
            this.labelNodeSizeScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNodeShowLabels
            // 
            this.labelNodeShowLabels.Location = new System.Drawing.Point(10, 140);
            this.labelNodeShowLabels.Name = "labelNodeShowLabels";
            this.labelNodeShowLabels.Size = new System.Drawing.Size(150, 20);
            this.labelNodeShowLabels.TabIndex = 10;
            this.labelNodeShowLabels.Text = "Node labels";
            this.labelNodeShowLabels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNodeSizeScaleRange
            // 
            this.labelNodeSizeScaleRange.Location = new System.Drawing.Point(10, 110);
            this.labelNodeSizeScaleRange.Name = "labelNodeSizeScaleRange";
            this.labelNodeSizeScaleRange.Size = new System.Drawing.Size(150, 20);
            this.labelNodeSizeScaleRange.TabIndex = 7;
            this.labelNodeSizeScaleRange.Text = "Scale range";
            this.labelNodeSizeScaleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textNodeGeometryHeight
            // 
            this.textNodeGeometryHeight.Location = new System.Drawing.Point(250, 20);
            this.textNodeGeometryHeight.Name = "textNodeGeometryHeight";
            this.textNodeGeometryHeight.Size = new System.Drawing.Size(70, 20);
            this.textNodeGeometryHeight.TabIndex = 2;
            this.textNodeGeometryHeight.Text = "45";
            this.textNodeGeometryHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textNodeSizeScaleRangeTo
            // 
            this.textNodeSizeScaleRangeTo.Location = new System.Drawing.Point(250, 110);
            this.textNodeSizeScaleRangeTo.Name = "textNodeSizeScaleRangeTo";
            this.textNodeSizeScaleRangeTo.Size = new System.Drawing.Size(70, 20);
            this.textNodeSizeScaleRangeTo.TabIndex = 9;
            this.textNodeSizeScaleRangeTo.Text = "7";
            this.textNodeSizeScaleRangeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboNodeSizeScale
            // 
            this.comboNodeSizeScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNodeSizeScale.FormattingEnabled = true;
            this.comboNodeSizeScale.Items.AddRange(new object[] {
            "No scaling",
            "Number of connections",
            "Mean metric values of edges"});
            this.comboNodeSizeScale.Location = new System.Drawing.Point(170, 50);
            this.comboNodeSizeScale.Name = "comboNodeSizeScale";
            this.comboNodeSizeScale.Size = new System.Drawing.Size(150, 21);
            this.comboNodeSizeScale.TabIndex = 4;
            this.comboNodeSizeScale.SelectedIndexChanged += new System.EventHandler(this.comboNodeSizeScale_SelectedIndexChanged);
            // 
            // textNodeGeometryWidth
            // 
            this.textNodeGeometryWidth.Location = new System.Drawing.Point(170, 20);
            this.textNodeGeometryWidth.Name = "textNodeGeometryWidth";
            this.textNodeGeometryWidth.Size = new System.Drawing.Size(70, 20);
            this.textNodeGeometryWidth.TabIndex = 1;
            this.textNodeGeometryWidth.Text = "135";
            this.textNodeGeometryWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textNodeSizeScaleRangeFrom
            // 
            this.textNodeSizeScaleRangeFrom.Location = new System.Drawing.Point(170, 110);
            this.textNodeSizeScaleRangeFrom.Name = "textNodeSizeScaleRangeFrom";
            this.textNodeSizeScaleRangeFrom.Size = new System.Drawing.Size(70, 20);
            this.textNodeSizeScaleRangeFrom.TabIndex = 8;
            this.textNodeSizeScaleRangeFrom.Text = "1";
            this.textNodeSizeScaleRangeFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNodeSizeScaleMult
            // 
            this.labelNodeSizeScaleMult.Location = new System.Drawing.Point(10, 80);
            this.labelNodeSizeScaleMult.Name = "labelNodeSizeScaleMult";
            this.labelNodeSizeScaleMult.Size = new System.Drawing.Size(150, 20);
            this.labelNodeSizeScaleMult.TabIndex = 5;
            this.labelNodeSizeScaleMult.Text = "Scale multiplier";
            this.labelNodeSizeScaleMult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboNodeSizeScaleMult
            // 
            this.comboNodeSizeScaleMult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNodeSizeScaleMult.FormattingEnabled = true;
            this.comboNodeSizeScaleMult.Items.AddRange(new object[] {
            "Normal",
            "Small",
            "Very small",
            "Large",
            "Very large"});
            this.comboNodeSizeScaleMult.Location = new System.Drawing.Point(170, 80);
            this.comboNodeSizeScaleMult.Name = "comboNodeSizeScaleMult";
            this.comboNodeSizeScaleMult.Size = new System.Drawing.Size(150, 21);
            this.comboNodeSizeScaleMult.TabIndex = 6;
            // 
            // labelNodeSize
            // 
            this.labelNodeSize.Location = new System.Drawing.Point(10, 20);
            this.labelNodeSize.Name = "labelNodeSize";
            this.labelNodeSize.Size = new System.Drawing.Size(150, 20);
            this.labelNodeSize.TabIndex = 0;
            this.labelNodeSize.Text = "Node size";
            this.labelNodeSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupStatistics
            // 
            this.groupStatistics.Controls.Add(this.btnOpenLastGraph);
            this.groupStatistics.Controls.Add(this.labelStat);
            this.groupStatistics.Controls.Add(this.dataGridView3);
            this.groupStatistics.Location = new System.Drawing.Point(460, 200);
            this.groupStatistics.Name = "groupStatistics";
            this.groupStatistics.Size = new System.Drawing.Size(440, 420);
            this.groupStatistics.TabIndex = 4;
            this.groupStatistics.TabStop = false;
            this.groupStatistics.Text = "Statistics about the Last Graph";
            // 
            // btnOpenLastGraph
            // 
            this.btnOpenLastGraph.Location = new System.Drawing.Point(10, 20);
            this.btnOpenLastGraph.Name = "btnOpenLastGraph";
            this.btnOpenLastGraph.Size = new System.Drawing.Size(420, 25);
            this.btnOpenLastGraph.TabIndex = 0;
            this.btnOpenLastGraph.Text = "Open the Last Graph";
            this.btnOpenLastGraph.UseVisualStyleBackColor = true;
            this.btnOpenLastGraph.Click += new System.EventHandler(this.btnOpenGraphYed_Click);
            // 
            // labelStat
            // 
            this.labelStat.Location = new System.Drawing.Point(10, 380);
            this.labelStat.Name = "labelStat";
            this.labelStat.Size = new System.Drawing.Size(420, 30);
            this.labelStat.TabIndex = 2;
            this.labelStat.Text = "List of nodes above";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.Location = new System.Drawing.Point(10, 50);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView3.Size = new System.Drawing.Size(420, 320);
            this.dataGridView3.TabIndex = 1;
            // 
            // groupVisualStyles3
            // 
            this.groupVisualStyles3.Controls.Add(this.labelInfoVisualStyles2);
            this.groupVisualStyles3.Controls.Add(this.btnLoadVisualStyles);
            this.groupVisualStyles3.Controls.Add(this.dataGridView2);
            this.groupVisualStyles3.Location = new System.Drawing.Point(10, 200);
            this.groupVisualStyles3.Name = "groupVisualStyles3";
            this.groupVisualStyles3.Size = new System.Drawing.Size(440, 420);
            this.groupVisualStyles3.TabIndex = 3;
            this.groupVisualStyles3.TabStop = false;
            this.groupVisualStyles3.Text = "Visual Styles from File";
            // 
            // labelInfoVisualStyles2
            // 
            this.labelInfoVisualStyles2.Location = new System.Drawing.Point(10, 380);
            this.labelInfoVisualStyles2.Name = "labelInfoVisualStyles2";
            this.labelInfoVisualStyles2.Size = new System.Drawing.Size(420, 30);
            this.labelInfoVisualStyles2.TabIndex = 2;
            this.labelInfoVisualStyles2.Text = "This loads custom visual styles. The file must be tab separated, with the followin" +
            "g column names on the first row: ID Reference, Node shape, Node color, Edge styl" +
            "e.";
            // 
            // btnLoadVisualStyles
            // 
            this.btnLoadVisualStyles.Location = new System.Drawing.Point(10, 20);
            this.btnLoadVisualStyles.Name = "btnLoadVisualStyles";
            this.btnLoadVisualStyles.Size = new System.Drawing.Size(420, 25);
            this.btnLoadVisualStyles.TabIndex = 0;
            this.btnLoadVisualStyles.Text = "Load Visual Styles from File";
            this.btnLoadVisualStyles.UseVisualStyleBackColor = true;
            this.btnLoadVisualStyles.Click += new System.EventHandler(this.btnLoadVisualStyles_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Location = new System.Drawing.Point(10, 50);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(420, 320);
            this.dataGridView2.TabIndex = 1;
            // 
            // groupVisualStyles
            // 
            this.groupVisualStyles.Controls.Add(this.comboEdgeLineStyle);
            this.groupVisualStyles.Controls.Add(this.labelEdgeLineStyle);
            this.groupVisualStyles.Controls.Add(this.btnEdgeLineColor);
            this.groupVisualStyles.Controls.Add(this.labelEdgeLineColor);
            this.groupVisualStyles.Controls.Add(this.labelEdgeLineNegativeColor);
            this.groupVisualStyles.Controls.Add(this.comboNodeShapeType);
            this.groupVisualStyles.Controls.Add(this.btnNodeFillColor);
            this.groupVisualStyles.Controls.Add(this.labelNodeShapeType);
            this.groupVisualStyles.Controls.Add(this.btnEdgeLineNegativeColor);
            this.groupVisualStyles.Controls.Add(this.labelNodeFillColor);
            this.groupVisualStyles.Location = new System.Drawing.Point(10, 10);
            this.groupVisualStyles.Name = "groupVisualStyles";
            this.groupVisualStyles.Size = new System.Drawing.Size(330, 180);
            this.groupVisualStyles.TabIndex = 1;
            this.groupVisualStyles.TabStop = false;
            this.groupVisualStyles.Text = "Visual Styles for Nodes and Edges";
            // 
            // comboEdgeLineStyle
            // 
            this.comboEdgeLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEdgeLineStyle.FormattingEnabled = true;
            this.comboEdgeLineStyle.Items.AddRange(new object[] {
            "Line",
            "Dashed",
            "Dotted",
            "Dashed_Dotted"});
            this.comboEdgeLineStyle.Location = new System.Drawing.Point(170, 80);
            this.comboEdgeLineStyle.Name = "comboEdgeLineStyle";
            this.comboEdgeLineStyle.Size = new System.Drawing.Size(150, 21);
            this.comboEdgeLineStyle.TabIndex = 5;
            // 
            // labelEdgeLineStyle
            // 
            this.labelEdgeLineStyle.Location = new System.Drawing.Point(10, 80);
            this.labelEdgeLineStyle.Name = "labelEdgeLineStyle";
            this.labelEdgeLineStyle.Size = new System.Drawing.Size(150, 20);
            this.labelEdgeLineStyle.TabIndex = 4;
            this.labelEdgeLineStyle.Text = "Edge line style";
            this.labelEdgeLineStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEdgeLineColor
            // 
            this.btnEdgeLineColor.BackColor = System.Drawing.Color.Black;
            this.btnEdgeLineColor.Location = new System.Drawing.Point(170, 110);
            this.btnEdgeLineColor.Name = "btnEdgeLineColor";
            this.btnEdgeLineColor.Size = new System.Drawing.Size(150, 20);
            this.btnEdgeLineColor.TabIndex = 7;
            this.btnEdgeLineColor.UseVisualStyleBackColor = false;
            this.btnEdgeLineColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labelEdgeLineColor
            // 
            this.labelEdgeLineColor.Location = new System.Drawing.Point(10, 110);
            this.labelEdgeLineColor.Name = "labelEdgeLineColor";
            this.labelEdgeLineColor.Size = new System.Drawing.Size(150, 20);
            this.labelEdgeLineColor.TabIndex = 6;
            this.labelEdgeLineColor.Text = "Edge line color";
            this.labelEdgeLineColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEdgeLineNegativeColor
            // 
            this.labelEdgeLineNegativeColor.Location = new System.Drawing.Point(10, 140);
            this.labelEdgeLineNegativeColor.Name = "labelEdgeLineNegativeColor";
            this.labelEdgeLineNegativeColor.Size = new System.Drawing.Size(150, 30);
            this.labelEdgeLineNegativeColor.TabIndex = 8;
            this.labelEdgeLineNegativeColor.Text = "Edge line color for negative metric values";
            // 
            // comboNodeShapeType
            // 
            this.comboNodeShapeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNodeShapeType.FormattingEnabled = true;
            this.comboNodeShapeType.Items.AddRange(new object[] {
            "Ellipse",
            "Rectangle",
            "Octagon",
            "Hexagon",
            "Triangle",
            "Diamond",
            "Parallelogram",
            "Rectangle3D",
            "RoundRectangle",
            "Trapezoid",
            "Trapezoid2"});
            this.comboNodeShapeType.Location = new System.Drawing.Point(170, 20);
            this.comboNodeShapeType.Name = "comboNodeShapeType";
            this.comboNodeShapeType.Size = new System.Drawing.Size(150, 21);
            this.comboNodeShapeType.TabIndex = 1;
            // 
            // btnNodeFillColor
            // 
            this.btnNodeFillColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.btnNodeFillColor.Location = new System.Drawing.Point(170, 50);
            this.btnNodeFillColor.Name = "btnNodeFillColor";
            this.btnNodeFillColor.Size = new System.Drawing.Size(150, 20);
            this.btnNodeFillColor.TabIndex = 3;
            this.btnNodeFillColor.UseVisualStyleBackColor = false;
            this.btnNodeFillColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labelNodeShapeType
            // 
            this.labelNodeShapeType.Location = new System.Drawing.Point(10, 20);
            this.labelNodeShapeType.Name = "labelNodeShapeType";
            this.labelNodeShapeType.Size = new System.Drawing.Size(150, 20);
            this.labelNodeShapeType.TabIndex = 0;
            this.labelNodeShapeType.Text = "Node shape type";
            this.labelNodeShapeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEdgeLineNegativeColor
            // 
            this.btnEdgeLineNegativeColor.BackColor = System.Drawing.Color.Red;
            this.btnEdgeLineNegativeColor.Location = new System.Drawing.Point(170, 140);
            this.btnEdgeLineNegativeColor.Name = "btnEdgeLineNegativeColor";
            this.btnEdgeLineNegativeColor.Size = new System.Drawing.Size(150, 20);
            this.btnEdgeLineNegativeColor.TabIndex = 9;
            this.btnEdgeLineNegativeColor.UseVisualStyleBackColor = false;
            this.btnEdgeLineNegativeColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // labelNodeFillColor
            // 
            this.labelNodeFillColor.Location = new System.Drawing.Point(10, 50);
            this.labelNodeFillColor.Name = "labelNodeFillColor";
            this.labelNodeFillColor.Size = new System.Drawing.Size(150, 20);
            this.labelNodeFillColor.TabIndex = 2;
            this.labelNodeFillColor.Text = "Node fill color";
            this.labelNodeFillColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 673);
            this.Controls.Add(this.FormTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(940, 700);
            this.Name = "MainForm";
            this.Text = "GraphML Generator 2.2";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupImport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.groupSelect.ResumeLayout(false);
            this.groupSelect.PerformLayout();
            this.groupGenerate.ResumeLayout(false);
            this.groupGenerate.PerformLayout();
            this.FormTabControl.ResumeLayout(false);
            this.MainTabPage.ResumeLayout(false);
            this.AdditionalTabPage.ResumeLayout(false);
            this.groupVisualStyles2.ResumeLayout(false);
            this.groupVisualStyles2.PerformLayout();
            this.groupStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.groupVisualStyles3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupVisualStyles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
