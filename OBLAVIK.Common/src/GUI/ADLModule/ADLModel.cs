/*
 * Holds a declaration text and two lists of canvases, one for styles and one for configurations,
 * and converts them to and from XML and specification text. LoadADLFromXML parses an XML string
 * and fills each list from the children of the first Styles and Configurations elements, using
 * ADLCanvas.LoadFromXml. GenerateXML builds an ADL root containing Declaration, Styles and
 * Configurations with the names from Parsing. ToSpectNewFormat joins the declaration with each
 * canvas's specification text, styles before configurations.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Tools.Diagrams;
using Microsoft.Msagl.Drawing;
using OBLAVIK.Common.GUI.Drawing;
using System.Xml.Serialization;

namespace OBLAVIK.Common.GUI.ADLModule
{
    public class ADLModel
    {
        public string Declaration;

        //tab pages of the component style design canvas
        public List<ADLCanvas> Styles;

        //tab pages of the system configuration design canvas
        public List<ADLCanvas> Configurations;

        public ADLModel()
        {
            Declaration = "";
            Styles = new List<ADLCanvas>();
            Configurations = new List<ADLCanvas>();
        }

        /// <summary>
        /// The lists are stored as given, not copied, and are not checked for null.
        /// </summary>
        public ADLModel(string declare, List<ADLCanvas> styles, List<ADLCanvas> config)
        {
            Declaration = declare;
            Styles = styles;
            Configurations = config;
        }

        public static ADLModel LoadADLFromXML(string text)
        {
            ADLModel model = new ADLModel();

            XmlDataDocument xmldoc = new XmlDataDocument();
            // A null XmlResolver stops external resources referenced by the XML from being
            // resolved.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(text);
            XmlNodeList xmlnode = xmldoc.GetElementsByTagName("Declaration");

            // GetElementsByTagName searches the whole document, so when several Declaration
            // elements exist, the last one found wins.
            foreach (XmlElement element in xmlnode)
            {
                model.Declaration = element.InnerText;
            }

            xmlnode = xmldoc.GetElementsByTagName("Styles");
            if (xmlnode.Count > 0)
            {
                // Only the first Styles element is read, and each child must be an element in the
                // layout that ADLCanvas.LoadFromXml expects.
                foreach (XmlElement element in xmlnode[0].ChildNodes)
                {
                    ADLCanvas canvas = new ADLCanvas();
                    canvas.LoadFromXml(element);
                    model.Styles.Add(canvas);
                }
            }

            xmlnode = xmldoc.GetElementsByTagName("Configurations");
            if (xmlnode.Count > 0)
            {
                foreach (XmlElement element in xmlnode[0].ChildNodes)
                {
                    ADLCanvas canvas = new ADLCanvas();
                    canvas.LoadFromXml(element);
                    model.Configurations.Add(canvas);
                }
            }

            return model;
        }


        public XmlDocument GenerateXML()
        {
            {
                XmlDocument doc = new XmlDataDocument();
                XmlElement adlElem = doc.CreateElement(Parsing.ADL_NODE_NAME);
                doc.AppendChild(adlElem);

                //declaration
                XmlElement decElem = doc.CreateElement(Parsing.DECLARATION_NODE_NAME);
                decElem.InnerText = Declaration;
                adlElem.AppendChild(decElem);

                //styles
                XmlElement styleElem = doc.CreateElement(Parsing.STYLES_NODE_NAME);
                // Canvases are written in list order, so loading returns them in the same order.
                foreach (ADLCanvas canvas in Styles)
                {
                    styleElem.AppendChild(canvas.WriteToXml(doc));
                }

                adlElem.AppendChild(styleElem);

                //configurations
                XmlElement config = doc.CreateElement(Parsing.CONFIGURATIONS_NODE_NAME);
                foreach (ADLCanvas canvas in Configurations)
                {
                    config.AppendChild(canvas.WriteToXml(doc));
                }

                adlElem.AppendChild(config);
                return doc;
            }
        }

        /// <summary>
        /// map whole adl models into the concrete syntax of adl spec
        /// </summary>
        /// <returns></returns>
        public string ToSpectNewFormat()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Declaration);
            // Styles come before configurations, each followed by the line break that AppendLine
            // adds.
            foreach(ADLCanvas cv in Styles)
            {
                sb.AppendLine(cv.ToSpecificationString());
            }

            foreach(ADLCanvas cv in Configurations)
            {
                sb.AppendLine(cv.ToSpecificationString());
            }

            return sb.ToString();
        }
    }

}
