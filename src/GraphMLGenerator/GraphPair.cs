namespace GraphMLGenerator
{
    /// <summary>
    /// One edge from Ref1 to Ref2, and both should match a GraphNode.NodeReference. Metric is kept
    /// as text: it is written verbatim as the label and parsed as a double for width and color.
    /// </summary>
    public class GraphPair
    {
        private string _repMetric;
        private string _repRef1;
        private string _repRef2;
        private string _repRank;
        private string _repDisp1;
        private string _repDisp2;

        public GraphPair(string repMetric, string repRef1, string repRef2)
        {
            _repMetric = repMetric;
            _repRef1 = repRef1;
            _repRef2 = repRef2;
        }

        // Setter and getter method for the GraphPair._repMetric variable
        public string Metric
        {
            get { return _repMetric; }
            set { _repMetric = value; }
        }

        // Setter and getter method for the GraphPair._repRef1 variable
        public string Ref1
        {
            get { return _repRef1; }
            set { _repRef1 = value; }
        }

        // Setter and getter method for the GraphPair._repRef2 variable
        public string Ref2
        {
            get { return _repRef2; }
            set { _repRef2 = value; }
        }

        // Setter and getter method for the GraphPair._repRank variable
        public string Rank
        {
            get { return _repRank; }
            set { _repRank = value; }
        }

        /// <summary>
        /// Display text for Ref1's node, used only when options.NodeGenes is null.
        /// </summary>
        public string Disp1
        {
            get { return _repDisp1; }
            set { _repDisp1 = value; }
        }

        public string Disp2
        {
            get { return _repDisp2; }
            set { _repDisp2 = value; }
        }
    }
}
