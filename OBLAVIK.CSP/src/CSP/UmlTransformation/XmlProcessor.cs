/*
 * Loads one XML file at construction and answers lookups on it: a breadth-first search for the
 * first node carrying a given attribute name and value, attribute reads from a node or from an
 * XPath query, and the root element. The loaded XmlDocument is the shared state, and none of the
 * methods modify it.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace OBLAVIK.CSP.UmlTransformation
{
    public class XmlProcessor
    {
        public XmlDocument document;
        public XmlProcessor(string docPath)
        {
            document = new XmlDocument();
            // With no resolver set, external resources referenced by the file, such as DTDs, are
            // not fetched during Load.
            document.XmlResolver = null;
        	document.Load(docPath);
        }
        // take target XMLNode as root
        public XmlNode GetNode(XmlNode targetNode, string attrName, string attrValue){
        	if(targetNode == null){
        		return null;
        	}
        	// The search is breadth-first, so the shallowest match wins, and among nodes at equal
        	// depth the first in document order wins.
        	Queue<XmlNode> queue = new Queue<XmlNode>();
        	queue.Enqueue(targetNode);
        	while (queue.Count > 0){
        		XmlNode node = queue.Dequeue();
        		bool isTarget = IsTheNode(node, attrName, attrValue);
        		if (isTarget) {
        			return node;
        		}
        		// Text and comment children are queued too; IsTheNode rejects them because their
        		// Attributes collection is null.
        		for(int i=0;i<node.ChildNodes.Count;i++){
        			XmlNode childNode = node.ChildNodes.Item(i);
        			queue.Enqueue(childNode);
        		}
        	}
        	return null;
        }
        private bool IsTheNode(XmlNode targetNode, string attrName, string attrValue){
            if (targetNode.Attributes == null)
            {
                return false;
            }
    		foreach(XmlAttribute roAttr in targetNode.Attributes){
    			// Both the name and the value comparison are exact and case-sensitive.
    			if(roAttr.Name.Equals(attrName) && roAttr.Value.Equals(attrValue)){
    				return true;
    			}
    		}
    		return false;
        }
        /// <summary>
        /// Get the attribute's value given a XML node
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attrName">Attribute name</param>
        /// <returns></returns>
        public string GetAttributeValue(XmlNode node, string attrName)
        {
            // Expects an element node, since Attributes is null for other node kinds.
            foreach (XmlAttribute roAttr in node.Attributes)
            {
                if (roAttr.Name.Equals(attrName))
                {
                    return roAttr.Value;
                }
            }
            // A missing attribute and one with an empty value both give an empty string.
            return "";
        }
        /// <summary>
        /// Get attribute value directly using XML Path string
        /// </summary>
        /// <param name="node">XML path string</param>
        /// <param name="attr">Attribute name</param>
        /// <returns></returns>
        public string GetAttributeValue(string node, string attr)
        {
            string res = "";
            try
            {
                // The XPath string is evaluated with the whole document as context, and only the
                // first match is used.
                XmlNode targetNode = document.SelectSingleNode(node);
                if (targetNode == null || targetNode.Attributes == null)
                {
                    return res;
                }
                // Attribute names are unique within an element, so at most one attribute matches.
                foreach (XmlAttribute roAttr in targetNode.Attributes)
                {
                    if (roAttr.Name.Equals(attr))
                    {
                        res = roAttr.Value;
                    }
                }
            }
            catch(XmlException e)
            {
                // Parse errors are only printed, and the caller still gets the empty default.
                Console.WriteLine(e.StackTrace);
            }
            return res;
        }
        /// <summary>
        /// Get the root node
        /// </summary>
        /// <returns>The root node</returns>
        public XmlNode GetRoot()
        {
            return document.DocumentElement;
        }
    }
}
