/*
 * Adds a ribbon button that places text notes naming each grid where it crosses an edge of the
 * active view's visible area, and removes them on the next use. OnStartup records the running
 * instance, checks the existing ribbon for certain command items, caches the UIApplication from
 * the Idling event and registers the button. ShowHideGridNumber depends on that cached
 * UIApplication. It toggles on m_GridNumberIds: it either deletes the notes it made last time, or
 * asks through a dialog whether linked grids count and then places new notes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Windows;
using HYRevitAPIPro.RevitGraphic;
using ShowGridNumber.Properties;

namespace ShowGridNumber
{
    public class ShowGridApplication : IExternalApplication
    {
        /// <summary>
        /// Holds the instance that OnStartup ran on.
        /// </summary>
        public static ShowGridApplication m_ThisApp;
        public static bool isExist;
        private UIApplication m_UIApp;
        /// <summary>
        /// Ids of the text notes made by the last show. A non-empty list makes the next call delete
        /// them instead of showing more. The list lives only in memory.
        /// </summary>
        private List<ElementId> m_GridNumberIds = new List<ElementId>();

        public Result OnStartup(UIControlledApplication application)
        {
            m_ThisApp = this;
            // True when some ribbon command item's Id contains View_Annotation but not
            // HideItemByView. With the ids View_Annotation%HideItemByView and
            // View_Annotation%TextNote the second one matches, while the first alone gives false.
            isExist = ComponentManager.Ribbon.Tabs.SelectMany(tab => tab.Panels).SelectMany(panel => panel.Source.Items).OfType<RibbonCommandItem>()
                .Any(item => item.Id.Contains("View_Annotation") && !item.Id.Contains("HideItemByView"));
            // ShowHideGridNumber reads m_UIApp, so an Idling event must have fired before it is
            // called; until then the field is null.
            application.Idling += (sender, e) => m_UIApp = (UIApplication)sender;
            PushButtonData buttonData = new PushButtonData("ShowGridNumber", "显示轴号", typeof(CmdShowGridNumber).Assembly.Location, typeof(CmdShowGridNumber).FullName);
            buttonData.LargeImage = Resources.LoadBitmap();
            application.CreateRibbonPanel("ShowGridNumber").AddItem(buttonData);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application) => Result.Succeeded;

        public void ShowHideGridNumber()
        {
            Document doc = m_UIApp.ActiveUIDocument.Document;
            using (Transaction trans = new Transaction(doc, "show grid number"))
            {
                if (m_GridNumberIds.Count > 0)
                {
                    trans.Start();
                    doc.Delete(m_GridNumberIds);
                    trans.Commit();
                    // Clearing after the commit makes the next call open the dialog and show notes
                    // again.
                    m_GridNumberIds.Clear();
                    return;
                }
                ShowGridLevelNumOKForm form = new ShowGridLevelNumOKForm();
                // On cancel nothing is written and the list stays empty, so the next click opens
                // the dialog again.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                List<DrawElement> drawElems = new List<DrawElement>();
                foreach (Grid grid in new FilteredElementCollector(doc).OfClass(typeof(Grid)))
                {
                    drawElems.Add(new DrawElement(grid, ElemType.Grid, false, null));
                }
                if (form.chkShowLink.Checked)
                {
                    foreach (RevitLinkInstance link in new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)))
                    {
                        foreach (Grid grid in new FilteredElementCollector(link.GetLinkDocument()).OfClass(typeof(Grid)))
                        {
                            // Linked grids get their curve moved into host coordinates here. In
                            // the example, grid A at y 5 with a link origin of (0,3,0) ends up at
                            // y 8, so it crosses the view's side edges at (-20,8) and (20,8).
                            drawElems.Add(new DrawElement(grid, ElemType.Grid, true, grid.Curve.CreateTransformed(link.GetTotalTransform())));
                        }
                    }
                }
                // First throws if no open UI view shows the active view. corners[0] is used as the
                // lower-left and corners[1] as the upper-right of the visible area.
                IList<XYZ> corners = m_UIApp.ActiveUIDocument.GetOpenUIViews().First(view => view.ViewId == doc.ActiveView.Id).GetZoomCorners();
                XYZ min = corners[0], max = corners[1];
                XYZ topLeft = new XYZ(min.X, max.Y, min.Z), bottomRight = new XYZ(max.X, min.Y, min.Z);
                // The edges run Left, Top, Right, Bottom around the rectangle, and that order sets
                // the order of each grid's notes.
                ViewOutLineInfo[] outLines =
                {
                    new ViewOutLineInfo(Line.CreateBound(min, topLeft), OutLineSide.Left),
                    new ViewOutLineInfo(Line.CreateBound(topLeft, max), OutLineSide.Top),
                    new ViewOutLineInfo(Line.CreateBound(max, bottomRight), OutLineSide.Right),
                    new ViewOutLineInfo(Line.CreateBound(bottomRight, min), OutLineSide.Bottom)
                };
                trans.Start();
                foreach (DrawElement drawElem in drawElems)
                {
                    Curve curve = drawElem.InLinkDoc ? drawElem.LinkGridCurve : ((Grid)drawElem.DrawElem).Curve;
                    foreach (ViewOutLineInfo outLine in outLines)
                    {
                        IntersectionResultArray results;
                        // A note goes at the first intersection point on every edge the grid
                        // crosses. A grid passing through the view gets two notes and one ending
                        // inside it gets one. With the view from -20 to 20, grid 1 from y -50 to
                        // 50 gives (0,20) then (0,-20), while grid 2, ending at y 5, gives only
                        // (10,-20).
                        if (curve.Intersect(outLine.ViewOutLine, out results) == SetComparisonResult.Overlap)
                        {
                            m_GridNumberIds.Add(TextNote.Create(doc, doc.ActiveView.Id, results[0].XYZPoint, drawElem.DrawElem.Name, doc.GetDefaultElementTypeId(ElementTypeGroup.TextNoteType)).Id);
                        }
                    }
                }
                trans.Commit();
            }
        }
    }
}
