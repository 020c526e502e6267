/*
 * Checks the import options and error paths of MainForm through FormDriver. It covers how column
 * types, separators and column names are chosen, which faults stop an import, how selection input
 * is checked, and how failed annotation and visual style loads are reported. Several tests open
 * the same file again with a different combo box setting and read each outcome before the next
 * import. After a failure, a test also opens the file with no sharing, which succeeds only if the
 * program has released it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GraphMLGenerator.Tests
{
    // The import, selection and generation rules of MainForm
    public class MainFormTests
    {
        private static string[] Items(FormDriver driver, string name)
        {
            // Cast throws if an item is not a string.
            return driver.Get<ComboBox>(name).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void ColumnTypesFollowTheChosenDetection()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Value mixes 1, 2.5 and 3, Count holds only whole numbers, P has NA among its
                // numbers, and ID2 has a 7 among its names.
                string table = driver.WriteFile("types.txt", "ID1\tID2\tValue\tCount\tP", "A\tB\t1\t1\t0.5", "B\tC\t2.5\t2\tNA", "C\t7\t3\t3\t0.25");

                driver.Click("btnOpenFile", table);
                // With the default detection, Value alone is a metric, Count goes into neither
                // list, and P and both IDs count as text.
                Assert.Equal(new string[] { "Value" }, Items(driver, "comboMetric"));
                Assert.Equal(new string[] { "ID1", "ID2", "P" }, Items(driver, "comboRef1"));

                driver.Get<ComboBox>("comboColumnTypes").SelectedIndex = 1;
                driver.Click("btnOpenFile", table);
                // The second detection setting rejects this table as inconsistent.
                Assert.StartsWith("GraphML Generator Error: The columns aren't consistent or the file is not a text file.", driver.Messages.Last());

                driver.Get<ComboBox>("comboColumnTypes").SelectedIndex = 2;
                driver.Click("btnOpenFile", table);
                // The third setting finds no double column; the first import raised no message, so
                // there are two messages in all.
                Assert.StartsWith("GraphML Generator Error: There isn't a column with double value.", driver.Messages.Last());
                Assert.Equal(2, driver.Messages.Count);
            }
        }

        [Fact]
        public void SeparatorIsDetectedOrChosen()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Comma-separated with a header; the default setting finds the commas.
                string table = driver.WriteFile("comma.csv", "probe_id1,probe_id2,r", "A,B,0.5", "B,C,0.25");

                driver.Click("btnOpenFile", table);
                Assert.Equal(new string[] { "r" }, Items(driver, "comboMetric"));

                driver.Get<ComboBox>("comboSeparator").SelectedIndex = 1;
                driver.Click("btnOpenFile", table);
                // Setting 1 does not split at the commas and leaves no numeric column; Single also
                // proves the default import was silent.
                Assert.StartsWith("GraphML Generator Error: There isn't a column with double value.", driver.Messages.Single());

                driver.Get<ComboBox>("comboSeparator").SelectedIndex = 2;
                driver.Click("btnOpenFile", table);
                // Setting 2 splits the line into its three columns.
                Assert.Equal(3, driver.Get<DataGridView>("dataGridView").Columns.Count);
            }
        }

        [Fact]
        public void ColumnNamesComeFromTheFirstRowOrAreMadeUp()
        {
            using (FormDriver driver = new FormDriver())
            {
                // There is no header row: the first line looks like data.
                string table = driver.WriteFile("names.txt", "A\tB\t0.5", "B\tC\t0.25");
                DataGridView grid = driver.Get<DataGridView>("dataGridView");

                driver.Click("btnOpenFile", table);
                // By default the first row is data and the names are made up; only the text
                // columns Column0 and Column1 reach the ID list, and both rows stay.
                Assert.Equal(new string[] { "Column0", "Column1" }, Items(driver, "comboRef1"));
                Assert.Equal(2, grid.Rows.Count);

                // Setting 1 takes the first row as names, which leaves one row.
                driver.Get<ComboBox>("comboColumnNames").SelectedIndex = 1;
                driver.Click("btnOpenFile", table);
                Assert.Equal(new string[] { "A", "B" }, Items(driver, "comboRef1"));
                Assert.Equal(1, grid.Rows.Count);

                // Setting 2 makes up the names whatever the first row holds.
                driver.Get<ComboBox>("comboColumnNames").SelectedIndex = 2;
                driver.Click("btnOpenFile", table);
                Assert.Equal(new string[] { "Column0", "Column1" }, Items(driver, "comboRef1"));
                Assert.Equal(2, grid.Rows.Count);
            }
        }

        /// <summary>
        /// The cases are an empty file, a row with four fields under three names, and two columns
        /// both named ID.
        /// </summary>
        [Theory]
        [InlineData("The file is empty or doesn't have enough lines.")]
        [InlineData("The columns aren't consistent or the file is not a text file.", "ID1\tID2\tr", "A\tB\t0.5", "A\tB\t0.5\t1")]
        [InlineData("The file doesn't have column names.", "ID\tID\tr", "A\tB\t0.5")]
        public void ImportErrorsAreReported(string message, params string[] lines)
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open("bad.txt", lines);

                Assert.StartsWith("GraphML Generator Error: " + message, driver.Messages.Single());
                // A failed import leaves the selection locked.
                Assert.False(driver.Get<GroupBox>("groupSelect").Enabled);
                // the file is closed again
                File.Open(Path.Combine(driver.Folder, "bad.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            }
        }

        [Fact]
        public void ViewSelectionEscapesQuotesAndReportsANumberItCannotFilterBy()
        {
            using (FormDriver driver = JobTests.OpenTable())
            {
                // An apostrophe in the reference list does not disturb the filter: A alone matches
                // three rows, and O'Brien matches none.
                driver.Get<TextBox>("textReference").Text = "O'Brien,A";
                driver.Click("btnView");
                Assert.Equal("3", driver.Get<TextBox>("textRowsInSelection").Text);

                // A comma decimal is rejected with a message instead of being used as a filter.
                driver.Get<TextBox>("textThreshold").Text = "1,5";
                driver.Click("btnView");
                Assert.StartsWith("GraphML Generator Error: The program accepts Double numbers in this format: 3.14", driver.Messages.Single());
            }
        }

        [Fact]
        public void InvalidNodeSizeOptionsWriteNothing()
        {
            using (FormDriver driver = JobTests.OpenTable())
            {
                // A range start of 7 fails the check that the message states.
                driver.Get<TextBox>("textNodeSizeScaleRangeFrom").Text = "7";

                // No answer is queued; Messages.Single also proves that no save dialog opened,
                // since FormDriver would have logged it as unexpected.
                driver.Click("btnGenerate");

                Assert.Equal("GraphML Generator Error: Node size options: all parameters must be positive. Scale range is: from < to.", driver.Messages.Single());
                Assert.Empty(Directory.GetFiles(driver.Folder, "*.graphml"));
            }
        }

        /// <summary>
        /// A file with only X, which the table lacks, gives no annotations; a line B without a tab
        /// makes the load fail outright.
        /// </summary>
        [Theory]
        [InlineData("No affymetrix annotations found in the file.", "X\tgene x")]
        [InlineData("Unknown error.", "A\tgene a", "B")]
        public void AnnotationsThatAreNotLoadedAreReportedAndDropped(string message, params string[] lines)
        {
            using (FormDriver driver = JobTests.OpenTable())
            {
                string annotations = driver.WriteFile("annotations.txt", lines);
                driver.Click("btnLoadGenes", annotations);

                Assert.StartsWith("GraphML Generator Error: " + message, driver.Messages.Single());
                // A failed load leaves the display column unlocked.
                Assert.True(driver.Get<ComboBox>("comboDisp1").Enabled);
                File.Open(annotations, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

                driver.Get<CheckBox>("checkShowDisplayColumns").Checked = true;
                // With the display option then checked, A's label repeats its id, and nothing is
                // kept from the failed file.
                Assert.Equal("A\n(A)", JobTests.Node(driver.Generate(), "A").Descendants(FormDriver.Y + "NodeLabel").Single().Value);
            }
        }

        [Fact]
        public void VisualStylesThatDoNotLoadAreReportedAndTheFileClosed()
        {
            using (FormDriver driver = JobTests.OpenTable())
            {
                // The data row has five fields under a header of four names.
                string styles = driver.WriteFile("styles.txt", "ID Reference\tNode shape\tNode color\tEdge style", "A\tdiamond\t#00FF00\tdotted\tdashed");
                driver.Click("btnLoadVisualStyles", styles);

                Assert.StartsWith("GraphML Generator Error: Unknown error.", driver.Messages.Single());
                // The style file is released after the failure.
                File.Open(styles, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            }
        }
    }
}
