/*
 * Builds a Syncfusion diagram page on its first request. It sets up a symbol palette with four
 * named palettes, seeds the diagram with two labeled nodes joined by a connector, and fills a
 * drop-down with ids read from a database table. The three shape palettes come from one shared
 * builder, GenerateShapes, and the connector palette is built separately. The static fields hold
 * values from the database rows and are shared by every request in the application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Syncfusion.JavaScript.Models;
using Syncfusion.JavaScript;
using Syncfusion.JavaScript.Web;
using Syncfusion.JavaScript.DataVisualization.Models.Diagram;
using Syncfusion.JavaScript.DataVisualization.Models;
using System.Linq.Expressions;
using Syncfusion.JavaScript.DataVisualization;
using Syncfusion.JavaScript.DataVisualization.DiagramEnums;
using Label = Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label;

namespace WebApplication20
{    
    public partial class Data : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;
        protected Syncfusion.JavaScript.Web.SymbolPalette symbolpalette;
        protected Syncfusion.JavaScript.Web.Diagram Diagram1;
            
        /// <summary>
        /// These are static, so all requests and users share them. After the loading loop they hold
        /// only the last row enumerated, because each earlier row is overwritten.
        /// </summary>
        static string savedDiagram2, savedDiagram3, savedId;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip this block, so the palettes, seed nodes and drop-down items are added
            // only once.
            if (!Page.IsPostBack)
            {     
                InitializePalette();
                this.Diagram1.Model.Width = "100%";
                this.Diagram1.Model.Height = "100%";
                this.Diagram1.Model.PageSettings.PageWidth = 2000;
                this.Diagram1.Model.PageSettings.PageHeight = 2000;
                Node node1 = new  Node();
                node1.Name = "Rectangle";
                node1.Width = 50;
                node1.Height = 50;
                node1.OffsetX = 200;
                node1.OffsetY = 200;
                // Each node gets its own dictionary under the "roles" key, so changing one node's
                // extra data leaves the other unchanged.
                Dictionary<string, object> addInfo = new Dictionary<string, object>();
                addInfo.Add("roles", "role");
                node1.AddInfo = addInfo;
                node1.Shape = new Shape(Shapes.Rectangle);
                node1.Shape.CornerRadius = 5;
                Label label1 = new Label();
                label1.Text = "HeadNode";
                node1.Labels.Add(label1);
                Diagram1.Model.Nodes.Add(node1);
                Node node2 = new  Node();
                node2.Name = "Ellipse";
                node2.Width = 50;
                node2.Height = 50;
                node2.OffsetX = 400;
                node2.OffsetY = 200;
                Dictionary<string, object> addInfo1 = new Dictionary<string, object>();
                addInfo1.Add("roles", "role");
                node2.AddInfo = addInfo1;
                node2.Shape = new Shape(Shapes.Ellipse);
                Label label = new Label();
                label.Text = "TailNode";
                node2.Labels.Add(label);
                Diagram1.Model.Nodes.Add(node2);
                // This runs after both nodes have their names set, because the connector refers to
                // its endpoints by name only.
                connectnodes(node1, node2);
                // The SqlCE getter creates a new context on every read, so the query uses a local
                // variable to keep working against a single context.
                NorthWindDataContextDiagramEntities diagramcontext = SqlCE;
                // ToList loads every row of the table before the loop starts.
                var diagramlist = diagramcontext.SaveDatabases.ToList();
                foreach (SaveDatabase p in diagramlist )
                {
                    
                        savedDiagram2 = p.Diagram2;
                        savedDiagram3 = p.Diagram3;
                        savedId = p.Id.ToString();
                        // Each row's id becomes one drop-down item, in the order the query returns
                        // the rows.
                        DropDownList1.Items.Add(savedId);
                    
                }


            }
        }

      

        private void InitializePalette()
        {
            this.symbolpalette.Height = "100%";
            this.symbolpalette.Width = "250px";
            this.symbolpalette.PaletteItemHeight = 45;
            this.symbolpalette.PaletteItemWidth = 45;
            // This must match the name given in GenerateBasicShapes for that palette to open
            // first.
            this.symbolpalette.SelectedPaletteName = "Basic Shapes";
            this.symbolpalette.ShowPaletteItemText = false;
            // This ties the palette to the diagram control with the id "Diagram1".
            this.symbolpalette.DiagramId = "Diagram1";
            // The palettes appear in the order they are added here.
            this.symbolpalette.Model.Palettes.Add(GenerateBasicShapes());
            this.symbolpalette.Model.Palettes.Add(GenerateFlowShapes());
            this.symbolpalette.Model.Palettes.Add(GenerateElectricalShapes());
            this.symbolpalette.Model.Palettes.Add(GenerateConnectors());            
        }

        /// <summary>
        /// Each access returns a new context instance.
        /// </summary>
        private NorthWindDataContextDiagramEntities SqlCE { get { return new NorthWindDataContextDiagramEntities(); } }

        private void connectnodes(Node node1, Node node2)
        {
            // The connector's name joins the two node names, so "Rectangle" and "Ellipse" give
            // "RectangleEllipse". Its source and target must match names of nodes already in the
            // model.
            Diagram1.Model.Connectors.Add(new Connector { Name = node1.Name + node2.Name, SourceNode = node1.Name, TargetNode = node2.Name });
        }

        private Palette GenerateBasicShapes()
        {
            return GenerateShapes("Basic Shapes", Shapes.Rectangle, Shapes.Ellipse);
        }

        private Palette GenerateFlowShapes()
        {
            return GenerateShapes("Flow Shapes", Shapes.Process, Shapes.Decision);
        }

        private Palette GenerateElectricalShapes()
        {
            return GenerateShapes("Electrical Shapes", Shapes.Resistor, Shapes.Capacitor);
        }

        /// <summary>
        /// Each shape becomes a 45 by 45 node named after its enum value, so Shapes.Process gives
        /// "Process". Passing no shapes returns an empty palette.
        /// </summary>
        private Palette GenerateShapes(string name, params Shapes[] shapes)
        {
            Palette palette = new Palette { Name = name };
            foreach (Shapes shape in shapes)
            {
                palette.Items.Add(new Node { Name = shape.ToString(), Width = 45, Height = 45, Shape = new Shape(shape) });
            }
            return palette;
        }

        private Palette GenerateConnectors()
        {
            Palette palette = new Palette { Name = "Connectors" };
            // Each string is both the item's name and its segment type, which gives one straight
            // and one orthogonal connector.
            foreach (string segment in new[] { "Straight", "Orthogonal" })
            {
                palette.Items.Add(new Connector { Name = segment, Segment = segment });
            }
            return palette;
        }

    }
}
