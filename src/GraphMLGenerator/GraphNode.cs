/*
 * Holds one node's data for the generator: its reference, which becomes the GraphML id and label,
 * plus a connection count and a mean value that drive node sizing.
 */
namespace GraphMLGenerator
{
    public class GraphNode
    {
        private string _nlNodeReference;
        private int _nlNodeCount;
        private double _nlNodeMeanValue;

        public GraphNode(string nlNodeReference, int nlNodeCount, double nlNodeMeanValue)
        {
            _nlNodeReference = nlNodeReference;
            _nlNodeCount = nlNodeCount;
            _nlNodeMeanValue = nlNodeMeanValue;
        }

        public string NodeReference
        {
            get { return _nlNodeReference; }
            set { _nlNodeReference = value; }
        }

        /// <summary>
        /// Scaled between NodeMinConn and NodeMaxConn when NodeSizeScale is 1.
        /// </summary>
        public int NodeCount
        {
            get { return _nlNodeCount; }
            set { _nlNodeCount = value; }
        }

        /// <summary>
        /// Scaled between MinMetric and MaxMetric when NodeSizeScale is 2.
        /// </summary>
        public double NodeMeanValue
        {
            get { return _nlNodeMeanValue; }
            set { _nlNodeMeanValue = value; }
        }
    }
}
