/*
 * Runs each job of the program end to end through FormDriver on one small tab-separated table. The
 * jobs are opening the table, filtering the view, generating a graph with basic and additional
 * options, loading annotations and visual styles, reading statistics, viewing a graph and showing
 * the About box. Most tests start from OpenTable, which imports Table and sets the second ID
 * reference; they then set controls directly and press buttons through the driver. Generate writes
 * the graph into the driver's folder. The tests query it with Node, Edge and Attribute, which
 * MainFormTests and GraphMLGenExtTests reuse.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace GraphMLGenerator.Tests
{
    // One test for each job of the program, driving the real MainForm
    public class JobTests
    {
        /// <summary>
        /// A comment line and a blank line come before the header. The four rows give A three
        /// connections, B and C two each and D one, with a single negative correlation, -0.3, in
        /// the third row. Ä and &amp; check that symbols survive into the XML labels.
        /// </summary>
        public static readonly string[] Table =
        {
            "# correlations",
            "",
            "ID_REF1\tID_REF2\tCorrelation\tScore\tSymbol1\tSymbol2",
            "A\tB\t0.9\t2.5\tGÄ\tGB",
            "A\tC\t0.5\t1.5\tGÄ\tG&C",
            "B\tC\t-0.3\t0.5\tGB\tG&C",
            "D\tA\t0.7\t3.5\tGD\tGÄ",
        };

        // Opens Table with ID Reference 2 set to the second text column
        public static FormDriver OpenTable()
        {
            FormDriver driver = new FormDriver();
            driver.Open("table.txt", Table);
            driver.Get<ComboBox>("comboRef2").SelectedIndex = 1;
            return driver;
        }

        public static XElement Node(XDocument graph, string id)
        {
            // Single fails the test when the id is missing or repeated.
            return graph.Descendants(FormDriver.G + "node").Single(n => (string)n.Attribute("id") == id);
        }

        public static XElement Edge(XDocument graph, string id)
        {
            return graph.Descendants(FormDriver.G + "edge").Single(n => (string)n.Attribute("id") == id);
        }

        public static string Attribute(XElement element, string name, string attribute)
        {
            // The first element of that name in the Y namespace below the node or edge; null when
            // it lacks the attribute.
            return (string)element.Descendants(FormDriver.Y + name).Single().Attribute(attribute);
        }

        [Fact]
        public void StartShowsTheFormWithFirstOptionsAndLockedGroups()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.Equal("GraphML Generator 2.2", driver.Form.Text);
                Assert.NotNull(driver.Form.Icon);
                // Before any table is opened, every option list starts at its first entry and both
                // groups that need a table stay disabled.
                foreach (string name in new string[] { "comboSeparator", "comboColumnNames", "comboColumnTypes", "comboNodeShapeType", "comboNodeSizeScale", "comboNodeSizeScaleMult", "comboNodeShowLabels", "comboEdgeLineStyle" })
                {
                    Assert.Equal(0, driver.Get<ComboBox>(name).SelectedIndex);
                }
                Assert.False(driver.Get<GroupBox>("groupSelect").Enabled);
                Assert.False(driver.Get<GroupBox>("groupGenerate").Enabled);
            }
        }

        [Fact]
        public void ImportFillsTheGridAndTheColumnLists()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open("table.txt", Table);

                DataGridView grid = driver.Get<DataGridView>("dataGridView");
                // The comment and blank lines are skipped and the header gives the column names,
                // which leaves the four data rows.
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal("ID_REF1", grid.Columns[0].HeaderText);
                // Row 2 is B-C with -0.3: negative metric cells turn red, positive ones do not.
                Assert.Equal(Color.Red, grid.Rows[2].Cells[2].Style.ForeColor);
                Assert.NotEqual(Color.Red, grid.Rows[1].Cells[2].Style.ForeColor);
                // Numeric columns fill the metric and rank lists; text columns fill the ID
                // reference lists.
                Assert.Equal(new object[] { "Correlation", "Score" }, driver.Get<ComboBox>("comboMetric").Items.Cast<object>());
                Assert.Equal(new object[] { "Correlation", "Score" }, driver.Get<ComboBox>("comboRank").Items.Cast<object>());
                Assert.Equal(new object[] { "ID_REF1", "ID_REF2", "Symbol1", "Symbol2" }, driver.Get<ComboBox>("comboRef2").Items.Cast<object>());
                Assert.Equal(4, driver.Get<ComboBox>("comboDisp1").Items.Count);
                Assert.Equal("4", driver.Get<TextBox>("textRowsInSelection").Text);
                Assert.Equal("table.txt", driver.Get<Button>("btnOpenFile").Text);
                Assert.True(driver.Get<GroupBox>("groupSelect").Enabled);
                Assert.True(driver.Get<GroupBox>("groupGenerate").Enabled);
                Assert.Empty(driver.Messages);
            }
        }

        [Fact]
        public void ViewSelectionFiltersByThresholdAndIdReferences()
        {
            using (FormDriver driver = OpenTable())
            {
                // A threshold of 0.4 keeps 0.9, 0.5 and 0.7; -0.3 falls below it whether it is
                // judged by value or by magnitude.
                driver.Get<TextBox>("textThreshold").Text = "0.4";
                driver.Click("btnView");
                Assert.Equal("3", driver.Get<TextBox>("textRowsInSelection").Text);

                // With the threshold still at 0.4, A-C is the only one of the two rows holding C
                // that passes, because B-C has -0.3.
                driver.Get<TextBox>("textReference").Text = "C";
                driver.Click("btnView");
                Assert.Equal("1", driver.Get<TextBox>("textRowsInSelection").Text);
                Assert.Equal("C", driver.Get<DataGridView>("dataGridView").Rows[0].Cells[1].Value);

                // An empty threshold lifts the filter. B matches A-B and B-C and D matches D-A, so
                // a reference counts in either ID column and the list is split at commas.
                driver.Get<TextBox>("textThreshold").Text = "";
                driver.Get<TextBox>("textReference").Text = "B,D";
                driver.Click("btnView");
                DataGridView grid = driver.Get<DataGridView>("dataGridView");
                // B-C, the second of the three rows, keeps its red -0.3.
                Assert.Equal(-0.3, grid.Rows[1].Cells[2].Value);
                Assert.Equal(Color.Red, grid.Rows[1].Cells[2].Style.ForeColor);
                Assert.Equal("3", driver.Get<TextBox>("textRowsInSelection").Text);
                Assert.Empty(driver.Messages);
            }
        }

        [Fact]
        public void GenerateWritesTheMostCorrelatedPairs()
        {
            using (FormDriver driver = OpenTable())
            {
                // Rank is Score and the label columns are the third and fourth entries; only three
                // pairs are wanted.
                driver.Get<CheckBox>("checkShowRankColumn").Checked = true;
                driver.Get<ComboBox>("comboRank").SelectedIndex = 1;
                driver.Get<CheckBox>("checkShowDisplayColumns").Checked = true;
                driver.Get<ComboBox>("comboDisp1").SelectedIndex = 2;
                driver.Get<ComboBox>("comboDisp2").SelectedIndex = 3;
                driver.Get<TextBox>("textNumberOfPairs").Text = "3";

                XDocument graph = driver.Generate();

                // Pairs are ordered by the metric, 0.9, 0.7, 0.5, not by Score, which would put
                // D-A first; B-C with -0.3 is left out of the three.
                Assert.Equal(new string[] { "A-B", "D-A", "A-C" }, graph.Descendants(FormDriver.G + "edge").Select(e => (string)e.Attribute("id")));
                // The edge label is the metric and the rank joined by " / ".
                Assert.Equal("0.9 / 2.5", Edge(graph, "A-B").Descendants(FormDriver.Y + "EdgeLabel").Single().Value);
                // Widths span the written pairs: 0.5 gives 1, 0.9 gives 5 and 0.7, midway between
                // them, gives 3.
                Assert.Equal("5", Attribute(Edge(graph, "A-B"), "LineStyle", "width"));
                Assert.Equal("3", Attribute(Edge(graph, "D-A"), "LineStyle", "width"));
                Assert.Equal("1", Attribute(Edge(graph, "A-C"), "LineStyle", "width"));
                Assert.Equal("#000000", Attribute(Edge(graph, "A-C"), "LineStyle", "color"));
                // Node labels put the display column under the id; Ä and & come back unchanged
                // after the XML round trip.
                Assert.Equal("A\n(GÄ)", Node(graph, "A").Descendants(FormDriver.Y + "NodeLabel").Single().Value);
                Assert.Equal("C\n(G&C)", Node(graph, "C").Descendants(FormDriver.Y + "NodeLabel").Single().Value);
                Assert.Equal("ellipse", Attribute(Node(graph, "A"), "Shape", "type"));
                Assert.Equal("#FFCC00", Attribute(Node(graph, "A"), "Fill", "color"));
                // The question after saving is the only message, shown here with the folder
                // stripped from the path; FormDriver answered it with No.
                Assert.Equal(new string[] { "GraphML Generator Information: File 'graph.graphml' created.\nDo you want to view the graph?" },
                             driver.Messages.Select(m => m.Replace(driver.Folder + "/", "")));
                // Generation leaves the second tab selected.
                Assert.Equal(1, driver.Get<TabControl>("FormTabControl").SelectedIndex);
                DataGridView grid = driver.Get<DataGridView>("dataGridView");
                // The -0.3 row now sits at index 3 rather than 2, and it is still red.
                Assert.Equal(-0.3, grid.Rows[3].Cells[2].Value);
                Assert.Equal(Color.Red, grid.Rows[3].Cells[2].Style.ForeColor);
            }
        }

        [Fact]
        public void AdditionalOptionsReachTheWrittenFile()
        {
            using (FormDriver driver = OpenTable())
            {
                // Index 3 of the shape list and of the line style list, then three swatches picked
                // by number for the fill, edge and negative edge colours.
                driver.Get<ComboBox>("comboNodeShapeType").SelectedIndex = 3;
                driver.Get<ComboBox>("comboEdgeLineStyle").SelectedIndex = 3;
                driver.Click("btnNodeFillColor", "0");
                driver.Click("btnEdgeLineColor", "1");
                driver.Click("btnEdgeLineNegativeColor", "2");
                driver.Get<TextBox>("textNodeGeometryWidth").Text = "60";
                driver.Get<TextBox>("textNodeGeometryHeight").Text = "30";
                driver.Get<ComboBox>("comboNodeSizeScale").SelectedIndex = 1;
                // Scaling by connections enables the multiplier and the range end controls.
                Assert.True(driver.Get<ComboBox>("comboNodeSizeScaleMult").Enabled);
                Assert.True(driver.Get<TextBox>("textNodeSizeScaleRangeTo").Enabled);
                // Label setting 2 hides the labels of nodes lower than 40, as GraphMLGenExtTests
                // shows.
                driver.Get<ComboBox>("comboNodeShowLabels").SelectedIndex = 2;

                XDocument graph = driver.Generate();

                // The fill button shows the picked colour as hex, the same text that reaches the
                // file.
                Assert.Equal("#FF8080", driver.Get<Button>("btnNodeFillColor").Text);
                Assert.Equal("#FF8080", Attribute(Node(graph, "A"), "Fill", "color"));
                Assert.Equal("hexagon", Attribute(Node(graph, "A"), "Shape", "type"));
                Assert.Equal("#FFFF80", Attribute(Edge(graph, "A-B"), "LineStyle", "color"));
                // B-C is negative and takes the third swatch; A-B takes the second.
                Assert.Equal("#80FF80", Attribute(Edge(graph, "B-C"), "LineStyle", "color"));
                Assert.Equal("dashed_dotted", Attribute(Edge(graph, "A-B"), "LineStyle", "type"));
                // A has 3 connections, the most: 20 + 20 * 7 by 10 + 10 * 7; D has 1, the least
                Assert.Equal("160", Attribute(Node(graph, "A"), "Geometry", "width"));
                Assert.Equal("80", Attribute(Node(graph, "A"), "Geometry", "height"));
                Assert.Equal("A", Node(graph, "A").Descendants(FormDriver.Y + "NodeLabel").Single().Value);
                // D, at 20 high, falls below 40 and loses its label, while A, at 80 high, keeps
                // its label.
                Assert.Equal("20", Attribute(Node(graph, "D"), "Geometry", "height"));
                Assert.Empty(Node(graph, "D").Descendants(FormDriver.Y + "NodeLabel"));
            }
        }

        [Fact]
        public void AffymetrixAnnotationsBecomeNodeLabels()
        {
            using (FormDriver driver = OpenTable())
            {
                // The file starts with a comment line, and X has no node in the table.
                string annotations = driver.WriteFile("annotations.txt", "# annotations", "A\tgene a /// gene b /// gene c /// gene d", "B\tgene b", "X\tgene x");

                driver.Click("btnLoadGenes", annotations);
                XDocument graph = driver.Generate();

                // Loading checks the display option and locks the first display column, so labels
                // come from the annotations.
                Assert.Equal("GraphML Generator Information: Affymetrix annotations loaded into memory.", driver.Messages[0]);
                Assert.True(driver.Get<CheckBox>("checkShowDisplayColumns").Checked);
                Assert.False(driver.Get<ComboBox>("comboDisp1").Enabled);
                // A's four entries are cut to three and end with "...".
                Assert.Equal("A\n(gene a, gene b, gene c, ...)", Node(graph, "A").Descendants(FormDriver.Y + "NodeLabel").Single().Value);
                Assert.Equal("B\n(gene b)", Node(graph, "B").Descendants(FormDriver.Y + "NodeLabel").Single().Value);
            }
        }

        [Fact]
        public void VisualStylesFromAFileStyleTheirNodesAndEdges()
        {
            using (FormDriver driver = OpenTable())
            {
                string styles = driver.WriteFile("styles.txt", "ID Reference\tNode shape\tNode color\tEdge style", "A\tdiamond\t#00FF00\tdotted");

                driver.Click("btnLoadVisualStyles", styles);

                // The style file name shows on its button, and its one data row appears in the
                // second grid.
                Assert.Equal("styles.txt", driver.Get<Button>("btnLoadVisualStyles").Text);
                Assert.Equal(1, driver.Get<DataGridView>("dataGridView2").Rows.Count);
                DataGridView grid = driver.Get<DataGridView>("dataGridView");
                // Cells whose id has a style turn blue: A in the first column of row 0 does, and B
                // beside it does not.
                Assert.Equal(Color.Blue, grid.Rows[0].Cells[0].Style.ForeColor);
                Assert.NotEqual(Color.Blue, grid.Rows[0].Cells[1].Style.ForeColor);

                XDocument graph = driver.Generate();
                Assert.Equal("diamond", Attribute(Node(graph, "A"), "Shape", "type"));
                Assert.Equal("#00FF00", Attribute(Node(graph, "A"), "Fill", "color"));
                // Nodes without a style keep the defaults.
                Assert.Equal("ellipse", Attribute(Node(graph, "B"), "Shape", "type"));
                // A-B starts at A and is dotted, while D-A ends at A and stays a plain line, so
                // the edge style follows the first ID column.
                Assert.Equal("dotted", Attribute(Edge(graph, "A-B"), "LineStyle", "type"));
                Assert.Equal("line", Attribute(Edge(graph, "D-A"), "LineStyle", "type"));
            }
        }

        [Fact]
        public void StatisticsDescribeTheLastGraph()
        {
            using (FormDriver driver = OpenTable())
            {
                driver.Generate("last.graphml");

                // The four ids A to D each become a node.
                Assert.StartsWith("Number of nodes: 4\n", driver.Get<Label>("labelStat").Text);
                // The statistics text fits inside its container.
                Assert.True(driver.Get<Label>("labelStat").Parent.ClientRectangle.Contains(driver.Get<Label>("labelStat").Bounds));
                Assert.EndsWith("last.graphml", driver.Get<Button>("btnOpenLastGraph").Text);
                Assert.StartsWith("Open the Last Graph: ", driver.Get<Button>("btnOpenLastGraph").Text);
                DataGridView stat = driver.Get<DataGridView>("dataGridView3");
                Assert.Equal(4, stat.Rows.Count);
                DataGridViewRow a = stat.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "A");
                // A has 3 connections with correlations 0.9, 0.5 and 0.7, whose mean is 0.7; it is
                // compared to 10 places because the sum is computed in floating point.
                Assert.Equal(3, a.Cells[1].Value);
                Assert.Equal(0.7, (double)a.Cells[2].Value, 10);
            }
        }

        [Fact]
        public void ViewingAGraphWithoutAViewerShowsTheProgramsMessage()
        {
            using (FormDriver driver = OpenTable())
            {
                driver.Generate();
                // No answer is queued, so FormDriver closes the error box on its last button.
                driver.Click("btnOpenLastGraph");

                Assert.StartsWith("GraphML Generator Error: Program for viewing graphml files is not installed.", driver.Messages.Last());
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Click("btnAbout");

                // The About box is the only message, and its text uses CRLF line breaks.
                Assert.Equal("About: GraphML Generator\r\n\r\nVersion: 2.2\r\nBuild ID: 20121023T2037\r\nCompiled by: .NET Framework 2.0", driver.Messages.Single());
            }
        }
    }
}
