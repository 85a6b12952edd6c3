/*
 * Pairs one line of a view's outline with the OutLineSide value it belongs to; both values are
 * fixed at construction and exposed read-only.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using System.Windows.Forms;
using Autodesk.Windows;
using HYRevitAPIPro.RevitGraphic;

namespace ShowGridNumber
{
    public class ViewOutLineInfo
    {
        public Line ViewOutLine { get; private set; }
        public OutLineSide OutlineSide { get; private set; }

        public ViewOutLineInfo(Line lnViewOutline, OutLineSide outLineSide)
        {
            ViewOutLine = lnViewOutline;
            OutlineSide = outLineSide;
        }
    }
}
