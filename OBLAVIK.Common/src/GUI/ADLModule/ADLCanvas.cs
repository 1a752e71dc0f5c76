/*
 * Holds a style or configuration diagram, converts it to and from an XML element, and writes it
 * out as specification text. LoadFromXml reads attributes and then six child elements by position:
 * components, routes, instances, attachments, variables and inherit style. WriteToXml appends
 * those elements in the same order, so the two methods must change together. Duplicate copies a
 * canvas by loading Clone() into a new one. ToSpecificationString picks its header from IsStyle
 * and then writes the variables, components, route connectors, instances and attachments.
 */
using Microsoft.Msagl.Drawing;
using OBLAVIK.Common.GUI.Drawing;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Node = Microsoft.Msagl.Drawing.Node;

namespace OBLAVIK.Common.GUI.ADLModule
{
    public class ADLCanvas : LTSCanvas
    {
        public string GUIStyle = "";
        public string GUIConfiguration = "";
        /// <summary>
        /// These four fields are stored as the inner text of child elements, not as attributes, and
        /// go into the specification text as written.
        /// </summary>
        public string GUIVariables = "";
        public string GUIInstances = "";
        public string GUIAttachments = "";
        public string GUIInheritStyle = "";
        /// <summary>
        /// True gives a "Style" header using GUIStyle in ToSpecificationString; false gives a
        /// "Configuration" header using GUIConfiguration.
        /// </summary>
        public bool IsStyle = false;//style or configuration
        public const string GUISTYLE_NODE_NAME = "GUIStyle";
        public const string GUICONFIGURATION_NODE_NAME = "GUIConfiguration";
        public const string GUIVARIABLES_NODE_NAME = "GUIVariables";
        public const string GUIINSTANCES_NODE_NAME = "GUIInstances";
        public const string GUIATTACHMENTS_NODE_NAME = "GUIAttachments";
        public const string GUIINHERITSTYLE_NODE_NAME = "GUIInheritStyle";
        public const string ISSTYLE_NODE_NAME = "IsStyle";

        /// <summary>
        /// Load the adl canvas from a XmlElement
        /// </summary>
        /// <param name="elem"></param>
        public override void LoadFromXml(XmlElement elem)
        {
            Node.Text = elem.GetAttribute(NAME_PROCESS_NODE_NAME, "");
            GUIStyle = elem.GetAttribute(GUISTYLE_NODE_NAME, "");
            GUIConfiguration = elem.GetAttribute(GUICONFIGURATION_NODE_NAME, "");

            // Parsed with the invariant culture to match the invariant ToString in WriteToXml; a
            // missing attribute gives an empty string, which Single.Parse rejects with an
            // exception.
            Zoom = Single.Parse(elem.GetAttribute(ZOOM_PROCESS_NODE_NAME, ""), CultureInfo.InvariantCulture);
            // Convert.ToBoolean accepts the "True"/"False" text that bool.ToString writes; an
            // empty string throws FormatException.
            IsStyle = Convert.ToBoolean(elem.GetAttribute(ISSTYLE_NODE_NAME, ""));

            //without a state counter value, calculate the counter at run-time
            try
            {
                StateCounter = Int32.Parse(elem.GetAttribute(STATE_COUNTER));
            }
            catch
            {
                // When the counter attribute is missing or unparsable, it becomes the number of
                // component elements plus one, so three components give 4.
                StateCounter = elem.ChildNodes[0].ChildNodes.Count + 1;
            }

            //loop in component nodes
            XmlElement statesElem = (XmlElement)elem.ChildNodes[0];
            foreach (XmlElement each in statesElem.ChildNodes)
            {
                ADLComponent component = new ADLComponent(false, "");
                component.LoadFromXml(each);
                // The component is added first and its label items after it, so the labels also
                // appear on the canvas.
                AddSingleCanvasItem(component);

                //Need to add the label items to the canvas
                AddSingleCanvasItem(component.labelItems);
            }

            //load routes
            XmlElement routesElem = (XmlElement)elem.ChildNodes[1];

            foreach (XmlElement each in routesElem.ChildNodes)
            {
                ADLRoute adlroute = new ADLRoute(null, null, "single");
                adlroute.LoadRouteInADLModuleFromXML(each, this);
                // Each route is added as a link, and its nails and transition are then added as
                // separate canvas items, because WriteToXml stores only the route.
                AddSingleLink(adlroute);


                foreach (NailItem nail in adlroute.Nails)
                {
                    AddSingleCanvasItem(nail);
                }
                AddSingleCanvasItem(adlroute.Transition);

            }

            // The text fields are read by index (2 instances, 3 attachments, 4 variables, 5
            // inherit style), matching the order in which WriteToXml appends them.
            GUIInstances = elem.ChildNodes[2].InnerText;
            GUIAttachments = elem.ChildNodes[3].InnerText;
            GUIVariables = elem.ChildNodes[4].InnerText;
            GUIInheritStyle = elem.ChildNodes[5].InnerText;
        }

        /// <summary>
        /// Node.Parent must be set, because the new name is checked against every sibling tree
        /// node.
        /// </summary>
        public ADLCanvas Duplicate()
        {
            ADLCanvas adls = new ADLCanvas();
            adls.LoadFromXml(this.Clone());
            adls.Node.Text = this.Node.Text + "-Copy";

            // "-Copy" is appended until no sibling matches, ignoring case under the current
            // culture, and each rename restarts the scan. For example, "Pipe" with a sibling
            // "Pipe-Copy" becomes "Pipe-Copy-Copy".
            bool recheck = true;
            while (recheck)
            {
                recheck = false;
                foreach (TreeNode node in Node.Parent.Nodes)
                {
                    if (node.Text.Equals(adls.Node.Text, StringComparison.CurrentCultureIgnoreCase))
                    {
                        adls.Node.Text = adls.Node.Text + "-Copy";
                        recheck = true;
                        break;
                    }
                }
            }

            return adls;
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ADLCanvas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ADLCanvas";
            this.ResumeLayout(false);
            GUIStyle = Node.Text;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// write the canvas into xml
        /// </summary>
        /// <returns></returns>
        public override XmlElement WriteToXml(XmlDocument doc)
        {
            // Every attribute is formatted with the invariant culture so that LoadFromXml can
            // parse it back.
            XmlElement elem = doc.CreateElement(PROCESS_NODE_NAME);

            XmlAttribute attr = doc.CreateAttribute(NAME_PROCESS_NODE_NAME);
            attr.Value = this.Node.Text;
            elem.Attributes.Append(attr);

            attr = doc.CreateAttribute(ISSTYLE_NODE_NAME);
            attr.Value = this.IsStyle.ToString(CultureInfo.InvariantCulture);
            elem.Attributes.Append(attr);

            attr = doc.CreateAttribute(GUISTYLE_NODE_NAME);
            attr.Value = this.GUIStyle.ToString(CultureInfo.InvariantCulture);
            elem.Attributes.Append(attr);

            attr = doc.CreateAttribute(GUICONFIGURATION_NODE_NAME);
            attr.Value = this.GUIConfiguration.ToString(CultureInfo.InvariantCulture);
            elem.Attributes.Append(attr);

            attr = doc.CreateAttribute(ZOOM_PROCESS_NODE_NAME);
            attr.Value = this.Zoom.ToString(CultureInfo.InvariantCulture);
            elem.Attributes.Append(attr);

            attr = doc.CreateAttribute(STATE_COUNTER);
            attr.Value = StateCounter.ToString(CultureInfo.InvariantCulture);
            elem.Attributes.Append(attr);

            //append states
            XmlElement statesElem = doc.CreateElement(STATES_NODE_NAME);
            elem.AppendChild(statesElem);
            // Only items whose Item is a StateItem are written; labels, nails and transitions are
            // rebuilt from components and routes on load.
            foreach (CanvasItemData itemData in itemsList)
            {
                if (itemData.Item is StateItem)
                {
                    statesElem.AppendChild(itemData.Item.WriteToXml(doc));
                }
            }

            //append connections
            XmlElement linksElem = doc.CreateElement(LINKS_NODE_NAME);
            elem.AppendChild(linksElem);

            // The foreach casts each route, so every route in the router must be an ADLRoute.
            foreach (ADLRoute route in this.diagramRouter.Routes)
            {
                linksElem.AppendChild(route.WriteToADLXml(doc));
            }

            //global data

            XmlElement instElem = doc.CreateElement(GUIINSTANCES_NODE_NAME);
            // These elements follow the states and links elements, so they land at child indexes 2
            // to 5, where LoadFromXml looks for them.
            elem.AppendChild(instElem);
            instElem.InnerText = GUIInstances;

            XmlElement attElem = doc.CreateElement(GUIATTACHMENTS_NODE_NAME);
            elem.AppendChild(attElem);
            attElem.InnerText = GUIAttachments;

            XmlElement varElem = doc.CreateElement(GUIVARIABLES_NODE_NAME);
            elem.AppendChild(varElem);
            varElem.InnerText = GUIVariables;

            XmlElement inheritElem = doc.CreateElement(GUIINHERITSTYLE_NODE_NAME);
            elem.AppendChild(inheritElem);
            inheritElem.InnerText = GUIInheritStyle;

            return elem;
        }

        /// <summary>
        /// map a canvas into a style spec
        /// </summary>
        /// <returns></returns>
        public override string ToSpecificationString()
        {
            StringBuilder sb = new StringBuilder();

            // The static StateItem.StateCounterSpec is shared by all canvases and is reset here at
            // the start of every call.
            StateItem.StateCounterSpec = 0;
            string header = "";
            if (IsStyle)
            {
                // With GUIStyle "Pipe" the header is "Style Pipe{ " plus a newline, and AppendLine
                // adds a second line break after it.
                header = "Style " + GUIStyle + "{ " + Environment.NewLine;
            }
            else
            {
                header = "Configuration  " + GUIConfiguration + "{ " + Environment.NewLine;
            }
            sb.AppendLine(header);

            if (!string.IsNullOrEmpty(GUIVariables))
            {
                sb.AppendLine(GUIVariables);
            }

            //write nodes
            foreach (CanvasItemData item in itemsList)
            {
                if (item.Item is StateItem)
                {
                    // The as-cast yields null for a StateItem that is not an ADLComponent, so
                    // every StateItem here must be an ADLComponent.
                    sb.AppendLine(((item.Item as ADLComponent)).ToSpecificationString());
                }
            }

            //write links

            foreach (ADLRoute route in diagramRouter.Routes)
            {
                sb.AppendLine((route as ADLRoute).GetConnector().ToSpecificationString());
            }

            string inst = "";
            string att = "";
            if (!string.IsNullOrEmpty(GUIInstances))
            {
                inst = "Instances { " + GUIInstances + " }";
            }

            if (!string.IsNullOrEmpty(GUIAttachments))
            {
                att = "Attachments { " + GUIAttachments + " }";
            }

            // Empty instances or attachments still produce a blank line before the closing brace.
            sb.AppendLine(inst);
            sb.AppendLine(att);
            sb.AppendLine("}");

            return sb.ToString();
        }

    }
}
