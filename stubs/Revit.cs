// A stand-in for the part of Revit's API that the add-in calls, and for the maker's libraries. Unlike
// Revit's, LargeImage is a System.Drawing.Image, and Idling a plain EventHandler sent by the UIApplication.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }
    public class TransactionAttribute : Attribute { public TransactionAttribute(TransactionMode mode) { } }
}

namespace Autodesk.Revit.DB
{
    public class XYZ { public readonly double X, Y, Z; public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; } }
    public enum SetComparisonResult { Disjoint, Overlap }
    public class IntersectionResult { public XYZ XYZPoint; }
    public class IntersectionResultArray : List<IntersectionResult> { }
    public class Transform { public XYZ Origin; }

    public class Curve
    {
        internal XYZ P0, P1;

        /// <summary>
        /// Unlike Revit, which intersects curves in 3D, this works in the XY plane only. It gives
        /// at most one point, takes Z from this curve's start, and reports parallel lines as
        /// Disjoint.
        /// </summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            double dx = P1.X - P0.X, dy = P1.Y - P0.Y, ex = curve.P1.X - curve.P0.X, ey = curve.P1.Y - curve.P0.Y;
            double qx = curve.P0.X - P0.X, qy = curve.P0.Y - P0.Y, d = dx * ey - dy * ex;
            if (d == 0) return SetComparisonResult.Disjoint;
            double t = (qx * ey - qy * ex) / d, u = (qx * dy - qy * dx) / d;
            if (t < 0 || t > 1 || u < 0 || u > 1) return SetComparisonResult.Disjoint;
            resultArray.Add(new IntersectionResult { XYZPoint = new XYZ(P0.X + t * dx, P0.Y + t * dy, P0.Z) });
            return SetComparisonResult.Overlap;
        }

        /// <summary>
        /// Only Origin is added, so rotation is not applied, unlike Revit's full transform.
        /// </summary>
        public Curve CreateTransformed(Transform transform)
        {
            XYZ o = transform.Origin;
            return Line.CreateBound(new XYZ(P0.X + o.X, P0.Y + o.Y, P0.Z + o.Z), new XYZ(P1.X + o.X, P1.Y + o.Y, P1.Z + o.Z));
        }
    }

    public class Line : Curve
    {
        /// <summary>
        /// No minimum length check here, whereas Revit throws for endpoints that are too close.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line { P0 = endpoint1, P1 = endpoint2 };
    }

    /// <summary>
    /// Ids here carry no value and compare by reference, unlike Revit's, which compare by integer
    /// value.
    /// </summary>
    public class ElementId { }
    public class ElementSet { }
    public class Element { public ElementId Id = new ElementId(); public string Name; }
    public class Grid : Element { public Curve Curve; }
    public class View : Element { }

    public class RevitLinkInstance : Element
    {
        public Document LinkDocument;
        public Transform TotalTransform;
        public Document GetLinkDocument() => LinkDocument;
        public Transform GetTotalTransform() => TotalTransform;
    }

    public enum ElementTypeGroup { TextNoteType }

    public class TextNote : Element
    {
        public XYZ Coord;
        public string Text;

        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, ElementId typeId)
        {
            TextNote note = new TextNote { Coord = position, Text = text };
            document.Elements.Add(note);
            return note;
        }
    }

    public class Document
    {
        public List<Element> Elements = new List<Element>();
        public View ActiveView;
        public ElementId GetDefaultElementTypeId(ElementTypeGroup defaultTypeId) => new ElementId();

        public void Delete(ICollection<ElementId> elementIds) => Elements.RemoveAll(e => elementIds.Contains(e.Id));
    }

    /// <summary>
    /// Start and Commit do nothing here, whereas Revit throws when a document is changed outside a
    /// started transaction.
    /// </summary>
    public class Transaction : IDisposable
    {
        public Transaction(Document document, string name) { }
        public void Start() { }
        public void Commit() { }
        public void Dispose() { }
    }

    public class FilteredElementCollector : List<Element>
    {
        public FilteredElementCollector(Document document) : base(document.Elements) { }

        public FilteredElementCollector OfClass(Type type)
        {
            RemoveAll(e => !type.IsInstanceOfType(e));
            return this;
        }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public class ExternalCommandData { public UIApplication Application; }

    public class UIApplication
    {
        public UIDocument ActiveUIDocument;
        public List<RevitCommandId> PostedCommands = new List<RevitCommandId>();
        /// <summary>
        /// Always true here, while Revit checks whether the command can be posted.
        /// </summary>
        public bool CanPostCommand(RevitCommandId commandId) => true;
        public void PostCommand(RevitCommandId commandId) => PostedCommands.Add(commandId);
    }

    public class UIDocument
    {
        public Document Document;
        public List<UIView> Views = new List<UIView>();
        public IList<UIView> GetOpenUIViews() => Views;
    }

    public class UIView
    {
        public ElementId ViewId;
        public XYZ[] ZoomCorners;
        public IList<XYZ> GetZoomCorners() => ZoomCorners;
    }

    public class RevitCommandId
    {
        public string Name;
        public static RevitCommandId LookupCommandId(string name) => new RevitCommandId { Name = name };
    }

    public class UIControlledApplication
    {
        public EventHandler Idling;
        public RibbonPanel Panel;
        public RibbonPanel CreateRibbonPanel(string panelName) => Panel = new RibbonPanel();
    }

    public class RibbonPanel
    {
        public List<PushButtonData> Items = new List<PushButtonData>();
        public void AddItem(PushButtonData itemData) => Items.Add(itemData);
    }

    public class PushButtonData
    {
        public string AssemblyName, ClassName;
        public System.Drawing.Image LargeImage;
        public PushButtonData(string name, string text, string assemblyName, string className) { AssemblyName = assemblyName; ClassName = className; }
    }
}

namespace Autodesk.Windows
{
    public static class ComponentManager { public static RibbonControl Ribbon; }
    public class RibbonControl { public List<RibbonTab> Tabs = new List<RibbonTab>(); }
    public class RibbonTab { public List<RibbonPanel> Panels = new List<RibbonPanel>(); }
    public class RibbonPanel { public RibbonPanelSource Source = new RibbonPanelSource(); }

    public class RibbonPanelSource
    {
        public List<RibbonItem> Items = new List<RibbonItem>();
        public RibbonItemEnumerator GetItemEnumerator() => new RibbonItemEnumerator { items = Items.GetEnumerator() };
    }

    public class RibbonItemEnumerator
    {
        internal IEnumerator<RibbonItem> items;
        public bool MoveNext() => items.MoveNext();
        public RibbonItem Current => items.Current;
    }

    public class RibbonItem { public string Id; }
    public class RibbonCommandItem : RibbonItem { }
}

namespace WelviVio.LIB
{
    public class HYProcessTools { public void ShowInTaskbarChange(System.Windows.Forms.Form form) => form.ShowInTaskbar = false; }
}

namespace HYRevitAPIPro.RevitGraphic
{
    public enum OutLineSide { Left, Top, Right, Bottom }
}
