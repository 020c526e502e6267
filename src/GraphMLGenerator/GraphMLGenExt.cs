/*
 * Writes a GraphML file with y: graphics extension elements, all in one pass inside the
 * constructor. The constructor opens the target file and writes the XML header and the two data
 * key declarations. It then emits each node in the options' node list through GraphAddNode and
 * each pair through GraphAddEdge. Last, it writes the closing tags and closes the writer. Both
 * helpers share streamWriter, so they can only run between opening and closing, and nodes are
 * always written before edges. CalcSize maps metrics and connection counts onto ranges for node
 * sizes and edge widths.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace GraphMLGenerator
{
    public class GraphMLGenExt
    {
        /// <summary>
        /// Shared by the constructor and both add helpers. It is usable only while the constructor
        /// runs, because it is closed at the end.
        /// </summary>
        private StreamWriter streamWriter;
        /// <summary>
        /// Supplies each node's starting X and Y position. Each is drawn from 100 to 999, because
        /// Random.Next excludes the upper bound.
        /// </summary>
        private Random random = new Random();

        /// <summary>
        /// Builds and saves the whole file at once. pairs must hold GraphPair items and
        /// options.NodeList must hold GraphNode items, because the loops cast each element to those
        /// types. An existing file at saveFileName is overwritten, and the text is UTF-8 without a
        /// byte order mark.
        /// </summary>
        public GraphMLGenExt(ArrayList pairs, GraphOptions options, string saveFileName)
        {
            streamWriter = new StreamWriter(saveFileName, false, new UTF8Encoding(false));

            streamWriter.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            streamWriter.WriteLine("<graphml xmlns=\"http://graphml.graphdrawing.org/xmlns\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:y=\"http://www.yworks.com/xml/graphml\" xsi:schemaLocation=\"http://graphml.graphdrawing.org/xmlns http://www.yworks.com/xml/schema/graphml/1.1/ygraphml.xsd\">");
            // The d0 and d1 ids declared here are the keys that the node and edge data elements
            // refer to, so they must stay in step with GraphAddNode and GraphAddEdge.
            streamWriter.WriteLine("  <key for=\"node\" id=\"d0\" yfiles.type=\"nodegraphics\" />");
            streamWriter.WriteLine("  <key for=\"edge\" id=\"d1\" yfiles.type=\"edgegraphics\" />");
            streamWriter.WriteLine("  <graph edgedefault=\"directed\" id=\"G\">");

            foreach (GraphNode node in options.NodeList)
            {
                string nodeID = node.NodeReference;
                string nodeFillColor = options.NodeFillColor;
                string nodeShapeType = options.NodeShapeType;

                // Style overrides are matched by node reference. The loop does not stop at a
                // match, so when several styles share a reference, the last one in the list wins.
                if (options.VisualStyles != null)
                {
                    foreach (GraphVisualStyles vs in options.VisualStyles)
                    {
                        if (vs.Reference == nodeID)
                        {
                            nodeFillColor = vs.NodeFillColor;
                            nodeShapeType = vs.NodeShapeType;
                        }
                    }
                }

                int nodeGeometryWidth = options.NodeGeometryWidth;
                int nodeGeometryHeight = options.NodeGeometryHeight;

                int conn = 0;

                //get divider
                int divider = (options.NodeSizeScaleMult + 1) * 3;
                // The divider is (NodeSizeScaleMult + 1) * 3, with 12 and 15 replaced. Multipliers
                // 0, 1 and 2 give 3, 6 and 9; multiplier 3 gives 2 and multiplier 4 gives 1.
                if (divider == 12)
                    divider = 2;
                else if (divider == 15)
                    divider = 1;

                // Mode 1 scales by the node's connection count within NodeMinConn..NodeMaxConn,
                // and mode 2 scales by its mean value within MinMetric..MaxMetric. Any other mode
                // keeps the base geometry from the options.
                if (options.NodeSizeScale == 1)
                {
                    if (options.NodeMaxConn != options.NodeMinConn)
                    {
                        // CalcSize maps the count into
                        // NodeSizeScaleRangeFrom..NodeSizeScaleRangeTo and returns a rounded whole
                        // number as text, which is parsed back to an int here.
                        conn = Convert.ToInt32(CalcSize(node.NodeCount, options.NodeMaxConn, options.NodeMinConn, options.NodeSizeScaleRangeTo, options.NodeSizeScaleRangeFrom));
                        // This uses integer division, and the result is (1 + conn) slices of
                        // width/divider. With a width of 30, divider 3 and conn 2, it gives 10 +
                        // 10 * 2 = 30.
                        nodeGeometryWidth = nodeGeometryWidth / divider + (nodeGeometryWidth / divider) * conn;
                        nodeGeometryHeight = nodeGeometryHeight / divider + (nodeGeometryHeight / divider) * conn;
                    }
                    else
                    {
                        // With equal minimum and maximum the mapping would divide by zero. Sizes
                        // therefore stay at the base geometry, and only this message is recorded
                        // for the caller to read.
                        options.ErrorGenExt = "Node size invalid: all nodes have equal number of connections.";
                    }
                }
                else if (options.NodeSizeScale == 2)
                {
                    // There is no equal-range check here. If MaxMetric equals MinMetric, CalcSize
                    // returns "1" for the non-finite result, giving conn 1 and twice the divided
                    // size.
                    conn = Convert.ToInt32(CalcSize(node.NodeMeanValue, options.MaxMetric, options.MinMetric, options.NodeSizeScaleRangeTo, options.NodeSizeScaleRangeFrom));
                    nodeGeometryWidth = nodeGeometryWidth / divider + (nodeGeometryWidth / divider) * conn;
                    nodeGeometryHeight = nodeGeometryHeight / divider + (nodeGeometryHeight / divider) * conn;
                }

                string nodeLabel = "";
                // Label modes 0 to 3 show the node reference. Modes 1, 2 and 3 hide it on nodes
                // smaller than 20, 40 or 60 units in either dimension, and any other value leaves
                // the label empty.
                if (options.NodeShowLabels == 0 || options.NodeShowLabels == 1
                    || options.NodeShowLabels == 2 || options.NodeShowLabels == 3)
                {
                    nodeLabel = nodeID;
                    if (options.ShowDisplayColumns)
                    {
                        if (options.NodeGenes != null)
                        {
                            // A Hashtable holds at most one entry per key, so at most one display
                            // value is appended here.
                            foreach (DictionaryEntry de in options.NodeGenes)
                            {
                                if (nodeID == (string)de.Key)
                                {
                                    nodeLabel += "\n(" + de.Value + ")";
                                }
                            }
                        }
                        else
                        {
                            // Without a gene table, the display text comes from the first pair
                            // that names this node on either side, and the loop stops there.
                            foreach (GraphPair pair in pairs)
                            {
                                if (nodeID == pair.Ref1)
                                {
                                    nodeLabel += "\n(" + pair.Disp1 + ")";
                                    break;
                                }

                                if (nodeID == pair.Ref2)
                                {
                                    nodeLabel += "\n(" + pair.Disp2 + ")";
                                    break;
                                }
                            }
                        }

                        // The split runs on the whole label, so the reference and the opening
                        // parenthesis stay in the first piece. For "A\n(x /// y /// z /// w)" the
                        // pieces are "A\n(x", "y", "z" and "w)", and the result is "A\n(x, y, z,
                        // ...)". With two or three pieces, the last piece keeps its own closing
                        // parenthesis.
                        if (nodeLabel.Contains(" /// "))
                        {
                            string[] splitStr = System.Text.RegularExpressions.Regex.Split(nodeLabel, " /// ");
                            if (splitStr.Length == 2)
                            {
                                nodeLabel = splitStr[0] + ", " + splitStr[1];
                            }
                            if (splitStr.Length == 3)
                            {
                                nodeLabel = splitStr[0] + ", " + splitStr[1] + ", " + splitStr[2];
                            }
                            if (splitStr.Length > 3)
                            {
                                nodeLabel = splitStr[0] + ", " + splitStr[1] + ", " + splitStr[2] + ", ...)";
                            }
                        }
                    }

                    // These size checks use the geometry after scaling, so a node scaled down can
                    // lose a label it would otherwise show.
                    if (options.NodeShowLabels == 1)
                    {
                        if (nodeGeometryHeight < 20 || nodeGeometryWidth < 20)
                        {
                            nodeLabel = "";
                        }
                    }
                    if (options.NodeShowLabels == 2)
                    {
                        if (nodeGeometryHeight < 40 || nodeGeometryWidth < 40)
                        {
                            nodeLabel = "";
                        }
                    }
                    if (options.NodeShowLabels == 3)
                    {
                        if (nodeGeometryHeight < 60 || nodeGeometryWidth < 60)
                        {
                            nodeLabel = "";
                        }
                    }
                }

                // Positions are random, so each run places the nodes differently.
                GraphAddNode(nodeID, nodeLabel, nodeFillColor, nodeShapeType, nodeGeometryWidth, nodeGeometryHeight, random.Next(100, 1000), random.Next(100, 1000));
            }

            foreach (GraphPair pair in pairs)
            {
                string edgeLabel = "";
                // The label is the raw metric text. " / " and the rank are appended only when both
                // ShowEdgeLabel and ShowRankColumn are set; for metric "0.8" and rank "3" it reads
                // "0.8 / 3".
                if (options.ShowEdgeLabel)
                {
                    edgeLabel = pair.Metric;
                }
                if (options.ShowEdgeLabel && options.ShowRankColumn)
                {
                    edgeLabel = edgeLabel + " / " + pair.Rank;
                }

                string edgeLineWidth = "1.0";
                if (options.ShowEdgeWidth)
                {
                    // Maps the metric from MinMetric..MaxMetric onto widths 1 to 5. With metrics
                    // from 0 to 1, a metric of 0.5 gives 1 + 0.5 / 0.25 = 3, written as "3".
                    edgeLineWidth = CalcSize(Convert.ToDouble(pair.Metric), options.MaxMetric, options.MinMetric, 5, 1);
                }

                string edgeLineColor = options.EdgeLineColor;
                // The metric text is parsed as a double for every pair, whether or not widths or
                // labels are shown, so it must be numeric. Values below zero switch the edge to
                // the negative colour.
                if (Convert.ToDouble(pair.Metric) < 0)
                {
                    edgeLineColor = options.EdgeLineNegativeColor;
                }

                string edgeLineStyle = options.EdgeLineStyle;
                // Edge styles are looked up only by the source reference, Ref1, and again the last
                // matching style wins.
                if (options.VisualStyles != null)
                {
                    foreach (GraphVisualStyles vs in options.VisualStyles)
                    {
                        if (vs.Reference == pair.Ref1)
                        {
                            edgeLineStyle = vs.EdgeLineStyle;
                        }
                    }
                }

                GraphAddEdge(pair.Ref1, pair.Ref2, edgeLabel, edgeLineStyle, edgeLineWidth, edgeLineColor);
            }

            streamWriter.WriteLine("  </graph>");
            streamWriter.WriteLine("</graphml>");
            // After Close the shared writer can no longer be used, so this instance writes nothing
            // further.
            streamWriter.Flush();
            streamWriter.Close();
        }

        //Adds a new node to the graph.
        private void GraphAddNode(string nodeName, string nodeLabel, string nodeFillColor, string nodeShapeType, int nodeGeometryWidth, int nodeGeometryHeight, int nodeGeometryPositionX, int nodeGeometryPositionY)
        {
            // Node ids are escaped here, and GraphAddEdge escapes source and target the same way,
            // so edges reference exactly these ids.
            streamWriter.WriteLine("\t<node id=\"{0}\">", System.Security.SecurityElement.Escape(nodeName));
            streamWriter.WriteLine("\t  <data key=\"d0\">");
            streamWriter.WriteLine("\t\t<y:ShapeNode>");
            // Height comes before width in the argument order, matching the attribute order in the
            // format string.
            streamWriter.WriteLine("\t\t  <y:Geometry height=\"{0}\" width=\"{1}\" x=\"{2}\" y=\"{3}\" />", nodeGeometryHeight, nodeGeometryWidth, nodeGeometryPositionX, nodeGeometryPositionY);
            streamWriter.WriteLine("\t\t  <y:Fill color=\"{0}\" transparent=\"false\" />", nodeFillColor);
            streamWriter.WriteLine("\t\t  <y:BorderStyle type=\"line\" width=\"1.0\" color=\"#000000\" />");
            // An empty label, whether from the label mode or the size thresholds, leaves the
            // NodeLabel element out entirely.
            if (nodeLabel != "")
            {
                streamWriter.WriteLine("\t\t  <y:NodeLabel x=\"0.0\" y=\"0.0\" width=\"11.0\" height=\"20.0\" visible=\"true\" alignment=\"center\" fontFamily=\"Dialog\" fontSize=\"8\" fontStyle=\"plain\" textColor=\"#000000\" modelName=\"internal\" modelPosition=\"c\" autoSizePolicy=\"content\">{0}</y:NodeLabel>", System.Security.SecurityElement.Escape(nodeLabel));
            }
            streamWriter.WriteLine("\t\t  <y:Shape type=\"{0}\" />", nodeShapeType);
            streamWriter.WriteLine("\t\t</y:ShapeNode>");
            streamWriter.WriteLine("\t  </data>");
            streamWriter.WriteLine("\t</node>");
        }

        //Adds a new edge to the graph.
        private void GraphAddEdge(string edgeSource, string edgeTarget, string edgeLabel, string edgeLineStyle, string edgeLineWidth, string edgeLineColor)
        {
            // The edge id is the source and target joined by a hyphen, for example "A-B".
            streamWriter.WriteLine("\t<edge id=\"{0}\" source=\"{1}\" target=\"{2}\">", System.Security.SecurityElement.Escape(edgeSource + "-" + edgeTarget), System.Security.SecurityElement.Escape(edgeSource), System.Security.SecurityElement.Escape(edgeTarget));
            streamWriter.WriteLine("\t  <data key=\"d1\">");
            streamWriter.WriteLine("\t\t<y:PolyLineEdge>");
            streamWriter.WriteLine("\t\t  <y:Path sx=\"0.0\" sy=\"0.0\" tx=\"0.0\" ty=\"0.0\" />");
            streamWriter.WriteLine("\t\t  <y:LineStyle type=\"{0}\" width=\"{1}\" color=\"{2}\" />", edgeLineStyle, edgeLineWidth, edgeLineColor);
            // An empty label leaves the EdgeLabel element out.
            if (edgeLabel != "")
            {
                streamWriter.WriteLine("\t\t  <y:EdgeLabel x=\"0.0\" y=\"0.0\" width=\"21.0\" height=\"19.0\" visible=\"true\" alignment=\"center\" fontFamily=\"Dialog\" fontSize=\"10\" fontStyle=\"plain\" modelName=\"six_pos\" modelPosition=\"tail\" preferredPlacement=\"anywhere\" distance=\"2.0\" ratio=\"0.5\">{0}</y:EdgeLabel>", edgeLabel);
            }
            streamWriter.WriteLine("\t\t  <y:BendStyle smoothed=\"false\" />");
            streamWriter.WriteLine("\t\t</y:PolyLineEdge>");
            streamWriter.WriteLine("\t  </data>");
            streamWriter.WriteLine("\t</edge>");
        }

        // Calculates the size of a value falling in an old range within a new range.
        private string CalcSize(double value, double currMax, double currMin, double constMax, double constMin)
        {
            // With 0..10 mapped onto 1..5, this ratio is 10 / 4 = 2.5, so value 5 becomes 1 + 5 /
            // 2.5 = 3.
            double rangeRatio = (currMax - currMin) / (constMax - constMin);     // Old range per unit of the new range
            double newValue = constMin + (value - currMin) / rangeRatio; // Value placed in the new range
            // Equal current minimum and maximum make rangeRatio zero. The division then yields
            // infinity, or NaN when value equals the minimum, and both fall back to "1".
            if (Double.IsNaN(newValue) || Double.IsInfinity(newValue))
            {
                return "1";
            }
            // The "0" custom format rounds to a whole number with no decimals, so 2.6 becomes "3".
            // Callers either parse the result back to an int or write it straight into the width
            // attribute.
            return String.Format("{0:0}", newValue);
        }
    }
}
