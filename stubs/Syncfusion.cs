// Stand-in for the diagram controls library, which no registry here serves. In place of its browser
// script, each control renders the settings that the page gave it as JSON text.
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.UI;
using Syncfusion.JavaScript.DataVisualization.DiagramEnums;
using Syncfusion.JavaScript.DataVisualization.Models.Diagram;
using Syncfusion.JavaScript.Models;

namespace Syncfusion.JavaScript.DataVisualization.DiagramEnums
{
    public enum Shapes { Rectangle, Ellipse, Process, Decision, Resistor, Capacitor }
}

namespace Syncfusion.JavaScript.DataVisualization.Models.Diagram
{
    public class Label
    {
        public string Text;
    }

    public class Shape
    {
        public string Type;
        public double CornerRadius;

        public Shape()
        {
        }

        public Shape(Shapes type)
        {
            Type = type.ToString();
        }
    }

    public class Node
    {
        public string Name;
        public double Width, Height, OffsetX, OffsetY;
        public object AddInfo;
        public Shape Shape;
        public List<Label> Labels = new List<Label>();
    }

    public class Connector
    {
        public string Name, Segment, SourceNode, TargetNode;
    }

    public class PageSettings
    {
        public double PageWidth, PageHeight;
    }

    public class DiagramModel
    {
        public string Width, Height;
        public PageSettings PageSettings = new PageSettings();
        public List<Node> Nodes = new List<Node>();
        public List<Connector> Connectors = new List<Connector>();
    }
}

namespace Syncfusion.JavaScript.Models
{
    public class Palette
    {
        public string Name;
        public List<object> Items = new List<object>();
    }

    public class SymbolPaletteModel
    {
        public string Height, Width, SelectedPaletteName, DiagramId;
        public double PaletteItemHeight, PaletteItemWidth;
        public bool ShowPaletteItemText;
        public List<Palette> Palettes = new List<Palette>();
    }
}

namespace Syncfusion.JavaScript.Web
{
    public class ModelControl<T> : Control where T : new()
    {
        public T Model = new T();

        protected override void LoadViewState(object savedState)
        {
            Model = new JavaScriptSerializer().Deserialize<T>((string)savedState);
        }

        protected override object SaveViewState()
        {
            return new JavaScriptSerializer().Serialize(Model);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<pre id=\"{0}\">{1}</pre>", ClientID, SaveViewState());
        }
    }

    public class Diagram : ModelControl<DiagramModel>
    {
    }

    public class SymbolPalette : ModelControl<SymbolPaletteModel>
    {
        public string Height { get => Model.Height; set => Model.Height = value; }
        public string Width { get => Model.Width; set => Model.Width = value; }
        public double PaletteItemHeight { get => Model.PaletteItemHeight; set => Model.PaletteItemHeight = value; }
        public double PaletteItemWidth { get => Model.PaletteItemWidth; set => Model.PaletteItemWidth = value; }
        public string SelectedPaletteName { get => Model.SelectedPaletteName; set => Model.SelectedPaletteName = value; }
        public bool ShowPaletteItemText { get => Model.ShowPaletteItemText; set => Model.ShowPaletteItemText = value; }
        public string DiagramId { get => Model.DiagramId; set => Model.DiagramId = value; }
    }
}
