/*
 * Checks the GraphML that GraphMLGenExt writes straight from GraphOptions and pairs, without the
 * form. Options fixes the shape, the colours, a 90 by 90 geometry and a scale range of 1 to 7, and
 * takes the connection bounds from the nodes. Write runs the writer into a temporary file and
 * loads it back. Each test therefore sets only the options it studies, then reads node sizes,
 * labels and edge styles with the JobTests helpers and any note left in ErrorGenExt.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace GraphMLGenerator.Tests
{
    // The rules by which GraphMLGenExt sizes, labels and colours what it writes
    public class GraphMLGenExtTests
    {
        private static GraphOptions Options(params GraphNode[] nodes)
        {
            GraphOptions options = new GraphOptions();
            options.EdgeLineStyle = "line";
            options.EdgeLineColor = "#000000";
            options.EdgeLineNegativeColor = "#FF0000";
            options.NodeShapeType = "ellipse";
            options.NodeFillColor = "#FFCC00";
            options.NodeGeometryWidth = 90;
            options.NodeGeometryHeight = 90;
            options.NodeSizeScaleRangeFrom = 1;
            options.NodeSizeScaleRangeTo = 7;
            options.NodeList = new ArrayList(nodes);
            // Connection bounds come from the given nodes; Min and Max throw on an empty list, so
            // each test passes at least one node.
            options.NodeMinConn = nodes.Min(n => n.NodeCount);
            options.NodeMaxConn = nodes.Max(n => n.NodeCount);
            return options;
        }

        private static XDocument Write(GraphOptions options, params GraphPair[] pairs)
        {
            // GetTempFileName creates an empty file, and the constructor writes the graph to that
            // path; the file is deleted once it is loaded.
            string path = Path.GetTempFileName();
            new GraphMLGenExt(new ArrayList(pairs), options, path);
            XDocument graph = XDocument.Load(path);
            File.Delete(path);
            return graph;
        }

        private static string NodeWidth(XDocument graph, string id)
        {
            return JobTests.Attribute(JobTests.Node(graph, id), "Geometry", "width");
        }

        private static string NodeLabel(XDocument graph, string id)
        {
            // Null when the node has no label; more than one label throws.
            return JobTests.Node(graph, id).Descendants(FormDriver.Y + "NodeLabel").Select(l => l.Value).SingleOrDefault();
        }

        [Theory]
        [InlineData(0, 30)]
        [InlineData(3, 45)]
        [InlineData(4, 90)]
        public void NodeSizeScalesWithConnectionsByTheMultiplier(int multiplier, int unit)
        {
            // Connection counts 1, 2 and 3 span NodeMinConn to NodeMaxConn. Each width is
            // (position + 1) times the unit; for example, multiplier 3 gives X 2 * 45 = 90 and Z 8
            // * 45 = 360.
            GraphOptions options = Options(new GraphNode("X", 1, 0.5), new GraphNode("Y", 2, 0.5), new GraphNode("Z", 3, 0.5));
            options.NodeSizeScale = 1;
            options.NodeSizeScaleMult = multiplier;

            XDocument graph = Write(options);

            // connections 1, 2, 3 fall on 1, 4, 7 of the scale range
            Assert.Equal((2 * unit).ToString(), NodeWidth(graph, "X"));
            Assert.Equal((5 * unit).ToString(), NodeWidth(graph, "Y"));
            Assert.Equal((8 * unit).ToString(), NodeWidth(graph, "Z"));
            // No note is left when the connection counts differ.
            Assert.Null(options.ErrorGenExt);
        }

        [Fact]
        public void NodeSizeScalesWithMeanMetric()
        {
            GraphOptions options = Options(new GraphNode("X", 1, 0.3), new GraphNode("Y", 1, 0.6), new GraphNode("Z", 1, 0.9));
            options.NodeSizeScale = 2;
            options.MaxMetric = 0.9;
            options.MinMetric = 0.3;

            XDocument graph = Write(options);

            // The metrics 0.3, 0.6 and 0.9 lie at 1, 4 and 7 of the range between MinMetric and
            // MaxMetric; the widths 60, 150 and 240 are 2, 5 and 8 times 30, as in the theory's
            // first case.
            Assert.Equal("60", NodeWidth(graph, "X"));
            Assert.Equal("150", NodeWidth(graph, "Y"));
            Assert.Equal("240", NodeWidth(graph, "Z"));
        }

        [Fact]
        public void EqualConnectionsLeaveTheSizeAndLeaveANote()
        {
            GraphOptions options = Options(new GraphNode("X", 2, 0.5), new GraphNode("Y", 2, 0.5));
            options.NodeSizeScale = 1;

            XDocument graph = Write(options);

            // With equal counts there is no range to place nodes on, so the width stays at the 90
            // set in Options and the note says why.
            Assert.Equal("90", NodeWidth(graph, "X"));
            Assert.Equal("Node size invalid: all nodes have equal number of connections.", options.ErrorGenExt);
        }

        [Theory]
        [InlineData(0, 1, true)]
        [InlineData(1, 19, false)]
        [InlineData(1, 20, true)]
        [InlineData(2, 39, false)]
        [InlineData(2, 40, true)]
        [InlineData(3, 59, false)]
        [InlineData(3, 60, true)]
        [InlineData(4, 100, false)]
        public void NodeLabelsHideUnderTheChosenSize(int showLabels, int size, bool shown)
        {
            // Width is fixed at 100, so the height decides. Setting 0 shows every label; 1, 2 and
            // 3 hide the labels of nodes lower than 20, 40 and 60; 4 hides the label even at 100.
            GraphOptions options = Options(new GraphNode("X", 1, 0.5));
            options.NodeShowLabels = showLabels;
            options.NodeGeometryWidth = 100;
            options.NodeGeometryHeight = size;

            Assert.Equal(shown ? "X" : null, NodeLabel(Write(options), "X"));
        }

        [Fact]
        public void EdgesTakeWidthAndColourFromTheMetric()
        {
            GraphOptions options = Options(new GraphNode("X", 2, 0.5), new GraphNode("Y", 2, 0.5), new GraphNode("Z", 2, 0.5));
            options.ShowEdgeWidth = true;
            options.ShowEdgeLabel = true;
            options.MaxMetric = 0.9;
            options.MinMetric = -0.3;

            XDocument graph = Write(options, new GraphPair("0.9", "X", "Y"), new GraphPair("0.5", "Y", "Z"), new GraphPair("-0.3", "Z", "X"));

            // Width runs from 1 at MinMetric to 5 at MaxMetric, with 0.5 landing on 4; the
            // negative pair takes the negative colour, and the label is the metric text.
            Assert.Equal("5", JobTests.Attribute(JobTests.Edge(graph, "X-Y"), "LineStyle", "width"));
            Assert.Equal("4", JobTests.Attribute(JobTests.Edge(graph, "Y-Z"), "LineStyle", "width"));
            Assert.Equal("1", JobTests.Attribute(JobTests.Edge(graph, "Z-X"), "LineStyle", "width"));
            Assert.Equal("#000000", JobTests.Attribute(JobTests.Edge(graph, "Y-Z"), "LineStyle", "color"));
            Assert.Equal("#FF0000", JobTests.Attribute(JobTests.Edge(graph, "Z-X"), "LineStyle", "color"));
            Assert.Equal("-0.3", JobTests.Edge(graph, "Z-X").Descendants(FormDriver.Y + "EdgeLabel").Single().Value);
        }

        [Fact]
        public void EdgesWithoutLabelOrWidthOptionsArePlain()
        {
            GraphOptions options = Options(new GraphNode("X", 1, 0.5), new GraphNode("Y", 1, 0.5));
            options.ShowRankColumn = true;

            XDocument graph = Write(options, new GraphPair("0.5", "X", "Y"));

            // The rank column alone adds no edge label; without ShowEdgeWidth the width is the
            // fixed "1.0".
            Assert.Equal("1.0", JobTests.Attribute(JobTests.Edge(graph, "X-Y"), "LineStyle", "width"));
            Assert.Empty(graph.Descendants(FormDriver.Y + "EdgeLabel"));
        }

        [Fact]
        public void AnnotationListsAreShortenedToThreeEntries()
        {
            GraphOptions options = Options(new GraphNode("X", 1, 0.5), new GraphNode("Y", 1, 0.5));
            options.ShowDisplayColumns = true;
            // Entries are split at " /// " and joined by ", " in brackets under the id on a second
            // line. Lists of two and three keep every entry; the four-entry case in JobTests ends
            // in "..." after three.
            options.NodeGenes = new Hashtable();
            options.NodeGenes["X"] = "a /// b";
            options.NodeGenes["Y"] = "a /// b /// c";

            XDocument graph = Write(options);

            Assert.Equal("X\n(a, b)", NodeLabel(graph, "X"));
            Assert.Equal("Y\n(a, b, c)", NodeLabel(graph, "Y"));
        }
    }
}
