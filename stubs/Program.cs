// The example, playing Revit: starts the add-in at args[0] on a small plan and clicks its button at each line read.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Windows;

public static class Program
{
    public static void Main(string[] args)
    {
        Autodesk.Windows.RibbonPanel panel = new Autodesk.Windows.RibbonPanel();
        panel.Source.Items.AddRange(args.Skip(1).Select(id => new RibbonCommandItem { Id = id }));
        ComponentManager.Ribbon = new RibbonControl { Tabs = { new RibbonTab { Panels = { panel } } } };
        Type start = Assembly.LoadFrom(args[0]).GetTypes().First(typeof(IExternalApplication).IsAssignableFrom);
        UIControlledApplication revit = new UIControlledApplication();
        ((IExternalApplication)Activator.CreateInstance(start)).OnStartup(revit);

        Document link = new Document { Elements = { new Grid { Name = "A", Curve = Line.CreateBound(new XYZ(-50, 5, 0), new XYZ(50, 5, 0)) } } };
        Document doc = new Document { ActiveView = new View() };
        doc.Elements.Add(new Grid { Name = "1", Curve = Line.CreateBound(new XYZ(0, -50, 0), new XYZ(0, 50, 0)) });
        doc.Elements.Add(new Grid { Name = "2", Curve = Line.CreateBound(new XYZ(10, -50, 0), new XYZ(10, 5, 0)) });
        doc.Elements.Add(new RevitLinkInstance { LinkDocument = link, TotalTransform = new Transform { Origin = new XYZ(0, 3, 0) } });
        XYZ[] corners = { new XYZ(-20, -20, 0), new XYZ(20, 20, 0) };
        UIView view = new UIView { ViewId = doc.ActiveView.Id, ZoomCorners = corners };
        UIApplication app = new UIApplication { ActiveUIDocument = new UIDocument { Document = doc, Views = { view } } };
        // Idling is raised once here, with the UIApplication as sender, whereas Revit raises it
        // repeatedly while idle. The add-in's cached UIApplication is therefore set only this one
        // time.
        revit.Idling(app, EventArgs.Empty);

        PushButtonData button = revit.Panel.Items[0];
        Console.WriteLine("Enter clicks the button.");
        while (Console.ReadLine() != null)
        {
            string message = null;
            ((IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName)).Execute(new ExternalCommandData { Application = app }, ref message, new ElementSet());
            Console.WriteLine(string.Join(" ", doc.Elements.OfType<TextNote>().Select(n => n.Text + "(" + n.Coord.X + "," + n.Coord.Y + ")")
                .Concat(app.PostedCommands.Select(c => "posted " + c.Name))));
            app.PostedCommands.Clear();
        }
    }
}
