/*
 * Holds per-reference overrides read by the generator. A matching node takes this shape and fill
 * colour, and edges whose source reference matches take this line style. When several entries
 * share a reference, the last one in the list applies.
 */
namespace GraphMLGenerator
{
    public class GraphVisualStyles
    {
        private string _vsReference;
        private string _vsNodeShapeType;
        private string _vsNodeFillColor;
        private string _vsEdgeLineStyle;

        public GraphVisualStyles(string vsReference, string vsNodeShapeType, string vsNodeFillColor, string vsEdgeLineStyle)
        {
            _vsReference = vsReference;
            _vsNodeShapeType = vsNodeShapeType;
            _vsNodeFillColor = vsNodeFillColor;
            _vsEdgeLineStyle = vsEdgeLineStyle;
        }

        /// <summary>
        /// Compared with node references and with each pair's Ref1 by exact string equality.
        /// </summary>
        public string Reference
        {
            get { return _vsReference; }
            set { _vsReference = value; }
        }

        public string NodeShapeType
        {
            get { return _vsNodeShapeType; }
            set { _vsNodeShapeType = value; }
        }

        public string NodeFillColor
        {
            get { return _vsNodeFillColor; }
            set { _vsNodeFillColor = value; }
        }

        public string EdgeLineStyle
        {
            get { return _vsEdgeLineStyle; }
            set { _vsEdgeLineStyle = value; }
        }
    }
}
