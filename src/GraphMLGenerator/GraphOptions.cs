/*
 * Carries every setting the generator reads while writing a graph, plus ErrorGenExt, which the
 * generator writes back when connection-based sizing cannot run. The caller fills it in before
 * constructing GraphMLGenExt. The two lists hold GraphNode and GraphVisualStyles items, and
 * NodeGenes maps node references to display text.
 */
using System.Collections;

namespace GraphMLGenerator
{
    public class GraphOptions
    {
        private bool _showRankColumn;
        private bool _showDisplayColumns;
        private bool _showEdgeLabel;
        private bool _showEdgeWidth;
        private double _maxMetric;
        private double _minMetric;
        private string _edgeLineStyle;
        private string _edgeLineColor;
        private string _edgeLineNegativeColor;
        private string _nodeShapeType;
        private string _nodeFillColor;
        private int _nodeGeometryWidth;
        private int _nodeGeometryHeight;
        private int _nodeSizeScale;
        private int _nodeSizeScaleMult;
        private int _nodeSizeScaleRangeFrom;
        private int _nodeSizeScaleRangeTo;
        private int _nodeShowLabels;
        private int _nodeMaxConn;
        private int _nodeMinConn;
        private ArrayList _nodeList;
        private ArrayList _visualStyles;
        private Hashtable _htNodeGenes;
        private string _errorGenExt;

        /// <summary>
        /// Takes effect only together with ShowEdgeLabel, adding the pair's rank after the metric.
        /// </summary>
        public bool ShowRankColumn
        {
            get { return _showRankColumn; }
            set { _showRankColumn = value; }
        }

        /// <summary>
        /// Appends display text below each node label, taken from NodeGenes, or from the pairs when
        /// NodeGenes is null.
        /// </summary>
        public bool ShowDisplayColumns
        {
            get { return _showDisplayColumns; }
            set { _showDisplayColumns = value; }
        }

        public bool ShowEdgeLabel
        {
            get { return _showEdgeLabel; }
            set { _showEdgeLabel = value; }
        }

        /// <summary>
        /// When set, edge widths run from 1 to 5 by metric; otherwise every edge is 1.0 wide.
        /// </summary>
        public bool ShowEdgeWidth
        {
            get { return _showEdgeWidth; }
            set { _showEdgeWidth = value; }
        }

        /// <summary>
        /// MaxMetric and MinMetric bound both the edge width mapping and mode 2 node sizing. Equal
        /// values make CalcSize fall back to "1".
        /// </summary>
        public double MaxMetric
        {
            get { return _maxMetric; }
            set { _maxMetric = value; }
        }

        public double MinMetric
        {
            get { return _minMetric; }
            set { _minMetric = value; }
        }

        public string EdgeLineStyle
        {
            get { return _edgeLineStyle; }
            set { _edgeLineStyle = value; }
        }

        public string EdgeLineColor
        {
            get { return _edgeLineColor; }
            set { _edgeLineColor = value; }
        }

        /// <summary>
        /// Used instead of EdgeLineColor for pairs whose metric is below zero.
        /// </summary>
        public string EdgeLineNegativeColor
        {
            get { return _edgeLineNegativeColor; }
            set { _edgeLineNegativeColor = value; }
        }

        public string NodeShapeType
        {
            get { return _nodeShapeType; }
            set { _nodeShapeType = value; }
        }

        public string NodeFillColor
        {
            get { return _nodeFillColor; }
            set { _nodeFillColor = value; }
        }

        /// <summary>
        /// Base node size, which is divided by the NodeSizeScaleMult divider and multiplied up when
        /// NodeSizeScale is 1 or 2.
        /// </summary>
        public int NodeGeometryWidth
        {
            get { return _nodeGeometryWidth; }
            set { _nodeGeometryWidth = value; }
        }

        public int NodeGeometryHeight
        {
            get { return _nodeGeometryHeight; }
            set { _nodeGeometryHeight = value; }
        }

        /// <summary>
        /// 1 sizes nodes by connection count and 2 by mean value; any other value keeps the base
        /// size.
        /// </summary>
        public int NodeSizeScale
        {
            get { return _nodeSizeScale; }
            set { _nodeSizeScale = value; }
        }

        /// <summary>
        /// Turned into a divider of 3, 6, 9, 2 or 1 for values 0 to 4.
        /// </summary>
        public int NodeSizeScaleMult
        {
            get { return _nodeSizeScaleMult; }
            set { _nodeSizeScaleMult = value; }
        }

        /// <summary>
        /// Lower and upper bounds of the scale value that node sizing maps into.
        /// </summary>
        public int NodeSizeScaleRangeFrom
        {
            get { return _nodeSizeScaleRangeFrom; }
            set { _nodeSizeScaleRangeFrom = value; }
        }

        public int NodeSizeScaleRangeTo
        {
            get { return _nodeSizeScaleRangeTo; }
            set { _nodeSizeScaleRangeTo = value; }
        }

        /// <summary>
        /// 0 always labels nodes, while 1, 2 and 3 drop labels on nodes under 20, 40 or 60 units in
        /// either dimension. Other values show no labels.
        /// </summary>
        public int NodeShowLabels
        {
            get { return _nodeShowLabels; }
            set { _nodeShowLabels = value; }
        }

        /// <summary>
        /// Equal maximum and minimum skip mode 1 sizing and set ErrorGenExt.
        /// </summary>
        public int NodeMaxConn
        {
            get { return _nodeMaxConn; }
            set { _nodeMaxConn = value; }
        }

        public int NodeMinConn
        {
            get { return _nodeMinConn; }
            set { _nodeMinConn = value; }
        }

        public ArrayList NodeList
        {
            get { return _nodeList; }
            set { _nodeList = value; }
        }

        /// <summary>
        /// May be null. When several entries share a reference, later entries win.
        /// </summary>
        public ArrayList VisualStyles
        {
            get { return _visualStyles; }
            set { _visualStyles = value; }
        }

        /// <summary>
        /// Gives at most one display value per node, because keys are unique. A null table switches
        /// the lookup to the pairs.
        /// </summary>
        public Hashtable NodeGenes
        {
            get { return _htNodeGenes; }
            set { _htNodeGenes = value; }
        }

        /// <summary>
        /// Written only by the generator, and only when mode 1 finds equal connection bounds.
        /// </summary>
        public string ErrorGenExt
        {
            get { return _errorGenExt; }
            set { _errorGenExt = value; }
        }
    }
}
