/*
 * Holds an element together with its ElemType, a flag for whether it lives in a linked document,
 * and an associated grid curve, all set once in the constructor.
 */
using Autodesk.Revit.DB;

namespace ShowGridNumber
{
    public class DrawElement
    {
        public Element DrawElem { get; private set; }

        public ElemType DrawElemType { get; private set; }

        public Curve LinkGridCurve { get; private set; }

        public bool InLinkDoc { get; private set; }

        public DrawElement(Element elem, ElemType type, bool bLink, Curve cvGrid)
        {
            DrawElem = elem;
            DrawElemType = type;
            InLinkDoc = bLink;
            LinkGridCurve = cvGrid;
        }
    }
}
